/*
 * Licence entry: shown when no licence key is stored for this computer, or when the stored key was
 * refused (setMessge shows the service's answer). The user types a key and Activate hands it to
 * Utils.ActivateLicense, which stores the key only when the licence service accepts it.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using QuariRel.Shared.RestHelperEntity;

namespace QuariRel
{
    public partial class frmAddLicense : Form
    {
        public frmAddLicense()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overwrites lblMessage each time. The Activate handler also reports an empty key and a
        /// refused key through it, so only the latest message stays visible.
        /// </summary>
        public void setMessge(string message)
        {
            lblMessage.Text = message;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Trimming first means a key of only spaces counts as empty and is stopped here,
            // without calling the licence service.
            string licenseKey = txtLicenseKey.Text.Trim();
            if (licenseKey.Length == 0)
            {
                setMessge("Please enter a licence key.");
                return;
            }
            // ActivateLicense is called synchronously inside the click handler, so the loader
            // stays up until the service answers.
            Utils.ShowLoader();
            CommonResponse response = Utils.ActivateLicense(licenseKey);
            Utils.HideLoader();
            if (response.success)
            {
                CustomMessageBox.Show("The licence has been activated.", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // This OK result is the only thing that lets the caller tell a successful
                // activation from Cancel or the close box.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // A null or blank service message falls back to a fixed text, so a refused key always
            // leaves some explanation on the form.
            setMessge(string.IsNullOrWhiteSpace(response.message) ? "The licence could not be activated." : response.message);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Because AcceptButton and CancelButton are set below, Enter in the key box presses
        /// Activate and Escape presses Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Location = new System.Drawing.Point(12, 18);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Text = "Licence Key";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new System.Drawing.Point(92, 14);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(300, 20);
            this.txtLicenseKey.TabIndex = 0;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessage.Location = new System.Drawing.Point(12, 44);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(380, 40);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(186, 90);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(100, 28);
            this.btnActivate.TabIndex = 1;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(292, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmAddLicense
            // 
            this.AcceptButton = this.btnActivate;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 130);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnCancel;
    }
}
