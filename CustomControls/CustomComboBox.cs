/*
 * CustomComboBox: the program's combo box.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public class CustomComboBox : ComboBox
    {
    }
}
