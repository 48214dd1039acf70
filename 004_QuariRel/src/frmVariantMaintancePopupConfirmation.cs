/*
 * Asks before saving the Variant Maintenance quantities. Yes runs the open variant popup's
 * UpdateVariantSubscription, which stores the changed quantities, adds new issues to the
 * customer's subscription or special orders and reloads the dashboard; No saves nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QuariRel
{
    public partial class frmVariantMaintancePopupConfirmation : Form
    {
        public frmVariantMaintancePopupConfirmation()
        {
            InitializeComponent();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            frmVariantMaintancePopup variantPopup = Application.OpenForms.OfType<frmVariantMaintancePopup>().LastOrDefault();
            if (variantPopup != null)
                variantPopup.UpdateVariantSubscription();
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
            this.lblMessage.Text = "Save the changed quantities? Issues with a new quantity are added to the customer's orders.";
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
            // frmVariantMaintancePopupConfirmation
            // 
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(344, 100);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVariantMaintancePopupConfirmation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Save Variants";
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
    }
}
