/*
 * Confirmation shown after the add-series popup has added a series (or a group's series) to the
 * customer's subscriptions. Closing it refreshes the subscription list on the open customer
 * dashboard, so the new series shows there.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QuariRel
{
    public partial class frmAddSeriesConfirm : Form
    {
        public frmAddSeriesConfirm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// FormClosed fires however the dialog is dismissed, by OK, Enter or the close box, so the
        /// refresh does not depend on the button.
        /// </summary>
        private void frmAddSeriesConfirm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the first open dashboard found is refreshed. When none is open, the dialog just
            // closes.
            frmCustomerDashboard dashboard = Application.OpenForms.OfType<frmCustomerDashboard>().FirstOrDefault();
            if (dashboard != null)
                dashboard.displaySubscriptions();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(320, 44);
            this.lblMessage.Text = "The series has been added to the customer's subscriptions.";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(232, 62);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmAddSeriesConfirm
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(344, 100);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddSeriesConfirm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Series Added";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAddSeriesConfirm_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnOk;
    }
}
