using System.Windows.Forms;

namespace CustomControls
{
    public class CustomPanel : Panel
    {
    }
}
