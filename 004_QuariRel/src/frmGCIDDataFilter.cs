/*
 * Catalogue (GCID) download screen, opened once the licence has been verified. The user ticks the
 * distributors whose catalogue files to fetch; Download passes their names, comma separated, to
 * Utils.SyncDataIntoDbFromAPI, which imports the files and then restarts the program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;

namespace QuariRel
{
    public partial class frmGCIDDataFilter : Form
    {
        public frmGCIDDataFilter()
        {
            InitializeComponent();
        }

        private void frmGCIDDataFilter_Load(object sender, EventArgs e)
        {
            // Clearing first means the list holds only the names returned by Utils.LoadVendorList,
            // with no leftover entries.
            clbDistributors.Items.Clear();
            foreach (KeyValuePair<string, string> vendor in Utils.LoadVendorList())
            {
                // Only each pair's Value is shown and the key is dropped, so the checked texts
                // sent on Download are these display values.
                clbDistributors.Items.Add(vendor.Value);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The checked items' texts are joined with commas, so ticking "A" and "B" gives "A,B".
            // With nothing ticked, Join returns an empty string, which the check below catches
            // before any sync starts.
            string types = string.Join(",", clbDistributors.CheckedItems.Cast<object>().Select(i => i.ToString()));
            if (types.Length == 0)
            {
                CustomMessageBox.Show("Please tick at least one distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Utils.ShowLoader();
            // The override checkbox goes in as the first argument. The distributor list goes in as
            // the last one, after four empty strings.
            Utils.SyncDataIntoDbFromAPI(chkOverride.Checked, string.Empty, string.Empty, string.Empty, string.Empty, types);
            Utils.HideLoader();
            // The form closes only after SyncDataIntoDbFromAPI has returned.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblDistributors = new System.Windows.Forms.Label();
            this.clbDistributors = new System.Windows.Forms.CheckedListBox();
            this.chkOverride = new System.Windows.Forms.CheckBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDistributors
            // 
            this.lblDistributors.AutoSize = true;
            this.lblDistributors.Location = new System.Drawing.Point(12, 12);
            this.lblDistributors.Name = "lblDistributors";
            this.lblDistributors.Text = "Download catalogue data for:";
            // 
            // clbDistributors
            // 
            this.clbDistributors.CheckOnClick = true;
            this.clbDistributors.Location = new System.Drawing.Point(12, 32);
            this.clbDistributors.Name = "clbDistributors";
            this.clbDistributors.Size = new System.Drawing.Size(320, 184);
            this.clbDistributors.TabIndex = 0;
            // 
            // chkOverride
            // 
            this.chkOverride.AutoSize = true;
            this.chkOverride.Location = new System.Drawing.Point(12, 224);
            this.chkOverride.Name = "chkOverride";
            this.chkOverride.TabIndex = 1;
            this.chkOverride.Text = "Override existing data";
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(126, 252);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 28);
            this.btnDownload.TabIndex = 2;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(232, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmGCIDDataFilter
            // 
            this.ClientSize = new System.Drawing.Size(344, 292);
            this.Controls.Add(this.lblDistributors);
            this.Controls.Add(this.clbDistributors);
            this.Controls.Add(this.chkOverride);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGCIDDataFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catalogue Data";
            this.Load += new System.EventHandler(this.frmGCIDDataFilter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblDistributors;
        private System.Windows.Forms.CheckedListBox clbDistributors;
        private System.Windows.Forms.CheckBox chkOverride;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnCancel;
    }
}
