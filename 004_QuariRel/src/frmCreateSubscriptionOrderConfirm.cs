/*
 * Asks before posting from the Create Subscription Order screen. Yes runs that screen's
 * CreateOrder, which puts the ticked issues on the customer's orders and closes it on success;
 * No leaves everything as it was.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QuariRel
{
    public partial class frmCreateSubscriptionOrderConfirm : Form
    {
        public frmCreateSubscriptionOrderConfirm()
        {
            InitializeComponent();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            frmCreateSubscriptionOrder orderScreen = Application.OpenForms.OfType<frmCreateSubscriptionOrder>().LastOrDefault();
            // Run once this dialog is gone: Mono does not end the screen's own ShowDialog when
            // CreateOrder closes it while this dialog is still open.
            if (orderScreen != null)
                orderScreen.BeginInvoke((Action)orderScreen.CreateOrder);
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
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
            this.lblMessage.Text = "Post the ticked issues to the customer's orders?";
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
            // frmCreateSubscriptionOrderConfirm
            // 
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(344, 100);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateSubscriptionOrderConfirm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Post Orders";
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
    }
}
