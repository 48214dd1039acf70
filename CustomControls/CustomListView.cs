using System.Windows.Forms;

namespace CustomControls
{
    public class CustomListView : ListView
    {
    }
}
