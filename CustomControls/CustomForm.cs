/*
 * CustomForm: the base class of the program's windows.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public class CustomForm : Form
    {
    }
}
