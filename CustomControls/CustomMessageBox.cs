/*
 * CustomMessageBox: the program's message box; shows the standard Windows Forms message box,
 * owned by the host's main window when called on its thread.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public static class CustomMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, Defaults.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Every other overload ends here; a null caption passes on as null through the ?.
        /// operator.
        /// </summary>
        public static DialogResult Show(string text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            Form owner = Defaults.MainForm;
            // The main window becomes the owner only if it exists, is not disposed and this call
            // runs on its thread (InvokeRequired false); otherwise the box is shown without an
            // owner.
            if (owner != null && !owner.IsDisposed && !owner.InvokeRequired)
                return MessageBox.Show(owner, text, caption?.ToString(), buttons, icon, defaultButton);
            return MessageBox.Show(text, caption?.ToString(), buttons, icon, defaultButton);
        }
    }
}
