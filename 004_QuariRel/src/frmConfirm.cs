/*
 * The Yes/No question that a screen asks before it saves: the message and title come from the
 * form that asks, Yes runs that form's Confirmed and closes with DialogResult.Yes, No closes with
 * DialogResult.No and changes nothing.
 */
using System;
using System.Windows.Forms;

namespace QuariRel
{
    public class frmConfirm : Form
    {
        /// <summary>
        /// The constructor is protected, so only a subclass can create the dialog, passing its own
        /// title and message.
        /// </summary>
        protected frmConfirm(string title, string message)
        {
            InitializeComponent();
            // This is set after InitializeComponent, which assigns "frmConfirm", so the form's
            // Name becomes the subclass's name, for example frmCreateSubscriptionOrderConfirm.
            Name = GetType().Name;
            Text = title;
            lblMessage.Text = message;
        }

        /// <summary>What Yes does, before the dialog closes.</summary>
        protected virtual void Confirmed()
        {
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Confirmed runs before DialogResult is set and before Close, so whatever a subclass
            // does there starts while this dialog is still open.
            Confirmed();
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            // Escape also ends here, because btnNo is the form's CancelButton.
            DialogResult = DialogResult.No;
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(320, 44);
                        // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(126, 62);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(100, 28);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(232, 62);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(100, 28);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // frmConfirm
            // 
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(344, 100);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfirm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
    }
}
