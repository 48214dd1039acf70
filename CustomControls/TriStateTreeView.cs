using System.Windows.Forms;

namespace CustomControls
{
    public class TriStateTreeView : TreeView
    {
    }
}
