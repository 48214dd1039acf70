using System.Windows.Forms;

namespace CustomControls
{
    public class InputBoxDecimal : InputBox
    {
    }
}
