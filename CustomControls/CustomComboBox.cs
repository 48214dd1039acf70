using System.Windows.Forms;

namespace CustomControls
{
    public class CustomComboBox : ComboBox
    {
    }
}
