/*
 * InputBox: the program's text box.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public class InputBox : TextBox
    {
    }
}
