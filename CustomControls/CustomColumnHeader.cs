using System.Windows.Forms;

namespace CustomControls
{
    public class CustomColumnHeader : ColumnHeader
    {
    }
}
