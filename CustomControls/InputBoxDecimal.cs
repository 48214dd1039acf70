/*
 * InputBoxDecimal: the program's text box for decimal entries.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public class InputBoxDecimal : InputBox
    {
    }
}
