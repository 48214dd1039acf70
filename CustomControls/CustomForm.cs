using System.Windows.Forms;

namespace CustomControls
{
    public class CustomForm : Form
    {
    }
}
