using System.Windows.Forms;

namespace CustomControls
{
    public class InputBox : TextBox
    {
    }
}
