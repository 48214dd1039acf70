using System.Windows.Forms;

namespace CustomControls
{
    public class CustomButton : Button
    {
    }
}
