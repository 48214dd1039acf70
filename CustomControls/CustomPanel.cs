/*
 * CustomPanel: the program's panel, used to group settings.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public class CustomPanel : Panel
    {
    }
}
