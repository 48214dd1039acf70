/*
 * InputBoxInteger: the program's text box for whole-number entries.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public class InputBoxInteger : InputBox
    {
    }
}
