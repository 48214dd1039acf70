/*
 * Stand-in for the host point-of-sale program's e-mail address prompt: an address and a CC field
 * with OK and Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PosFront
{
    public class frmEmailAddress : Form
    {
        public TextBox txtEmail = new TextBox { Location = new Point(60, 10), Width = 250 };
        public TextBox txtCC = new TextBox { Location = new Point(60, 40), Width = 250 };

        public frmEmailAddress()
        {
            Text = "Email Address";
            ClientSize = new Size(320, 110);
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 75) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 75) };
            Controls.AddRange(new Control[] {
                new Label { Text = "Email", Location = new Point(10, 13), AutoSize = true }, txtEmail,
                new Label { Text = "CC", Location = new Point(10, 43), AutoSize = true }, txtCC,
                btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
