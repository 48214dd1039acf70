/*
 * TriStateTreeView: the program's tree view for choosing categories.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public class TriStateTreeView : TreeView
    {
    }
}
