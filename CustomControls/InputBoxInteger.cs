using System.Windows.Forms;

namespace CustomControls
{
    public class InputBoxInteger : InputBox
    {
    }
}
