/*
 * Report options for the Pull Reports tab: the user picks a report, a date range and the print
 * options, then previews the report or exports it to an Excel file. The comic screen that opened
 * this form builds the report: getQueryColumnList sets up the report's query, then
 * CustomReceivingReport shows it, or writes it to DirectExportFileName when that is not empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;

namespace QuariRel
{
    public partial class frmOrdersPullReports : Form
    {
        public frmOrdersPullReports()
        {
            InitializeComponent();
            // RunReport passes the selected item's text as the report name. The fourth and fifth
            // entries take their text from getTransactionTypeName rather than a literal.
            cmbReport.Items.AddRange(new object[] {
                "Customers Listing",
                "Customers By Item",
                "Transactions Statement",
                PosFront.SharedMethods.getTransactionTypeName(Convert.ToInt32(CustomerInfo.TransactionType.Special_Order)),
                PosFront.SharedMethods.getTransactionTypeName(Convert.ToInt32(CustomerInfo.TransactionType.Subscription)),
                "Receiving",
                "Received Purchase Orders Summary",
                "PO On Order"});
            // The list is DropDownList, so selecting index 0 means cmbReport.Text is never empty
            // when a button is first clicked.
            cmbReport.SelectedIndex = 0;
            // Only the start date gets a value here. It comes from HelperMethods.BeginOfTheMonth
            // applied to the current time, while dtpEnd keeps the picker's own default.
            dtpStart.Value = HelperMethods.BeginOfTheMonth(DateTime.Now);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // An empty export name makes the comic screen show the report instead of writing a
            // file.
            RunReport(string.Empty);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel (*.xls)|*.xls";
                // The suggested file name is the report name plus ".xls", so "Receiving" becomes
                // "Receiving.xls". If the dialog is cancelled, nothing runs.
                sfd.FileName = cmbReport.Text + ".xls";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    RunReport(sfd.FileName);
                }
            }
        }

        /// <summary>
        /// An empty exportFileName shows the report; a path exports it there instead.
        /// </summary>
        private void RunReport(string exportFileName)
        {
            // This form holds no reference to the comic screen, so it looks up the first open
            // frmQuariRel on each run.
            frmQuariRel comicScreen = Application.OpenForms.OfType<frmQuariRel>().FirstOrDefault();
            if (comicScreen == null)
            {
                CustomMessageBox.Show("Reports are run from the Comic Module.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string report = cmbReport.Text;
            comicScreen.getQueryColumnList(report);
            // DirectExportFileName is set on every run, even to an empty string. This keeps a path
            // left over from an earlier export from turning a later preview into a file write.
            comicScreen.DirectExportFileName = exportFileName;
            // The seven flags are positional bools, so their order must match the parameter order;
            // swapping two would silently swap those options. The date pickers are passed as
            // controls, not as their values.
            comicScreen.CustomReceivingReport(report, string.Empty, string.Empty,
                chkHideAddress.Checked, chkHideSubTotals.Checked, chkHidePrices.Checked, chkHideComicSuiteNotes.Checked,
                chkHidePosNotes.Checked, chkHidePhoneNumber.Checked, chkPageBreakOnCustomer.Checked, dtpStart, dtpEnd);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblReport = new System.Windows.Forms.Label();
            this.cmbReport = new System.Windows.Forms.ComboBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.chkHideAddress = new System.Windows.Forms.CheckBox();
            this.chkHideSubTotals = new System.Windows.Forms.CheckBox();
            this.chkHidePrices = new System.Windows.Forms.CheckBox();
            this.chkHideComicSuiteNotes = new System.Windows.Forms.CheckBox();
            this.chkHidePosNotes = new System.Windows.Forms.CheckBox();
            this.chkHidePhoneNumber = new System.Windows.Forms.CheckBox();
            this.chkPageBreakOnCustomer = new System.Windows.Forms.CheckBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblReport
            // 
            this.lblReport.AutoSize = true;
            this.lblReport.Location = new System.Drawing.Point(12, 16);
            this.lblReport.Name = "lblReport";
            this.lblReport.Text = "Report";
            // 
            // cmbReport
            // 
            this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReport.Location = new System.Drawing.Point(90, 12);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new System.Drawing.Size(300, 21);
            this.cmbReport.TabIndex = 0;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(12, 48);
            this.lblStart.Name = "lblStart";
            this.lblStart.Text = "From";
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(90, 44);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(120, 20);
            this.dtpStart.TabIndex = 1;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(226, 48);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Text = "To";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(270, 44);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(120, 20);
            this.dtpEnd.TabIndex = 2;
            // 
            // chkHideAddress
            // 
            this.chkHideAddress.AutoSize = true;
            this.chkHideAddress.Location = new System.Drawing.Point(15, 80);
            this.chkHideAddress.Name = "chkHideAddress";
            this.chkHideAddress.TabIndex = 3;
            this.chkHideAddress.Text = "Hide Address";
            // 
            // chkHideSubTotals
            // 
            this.chkHideSubTotals.AutoSize = true;
            this.chkHideSubTotals.Location = new System.Drawing.Point(210, 80);
            this.chkHideSubTotals.Name = "chkHideSubTotals";
            this.chkHideSubTotals.TabIndex = 4;
            this.chkHideSubTotals.Text = "Hide Sub Totals";
            // 
            // chkHidePrices
            // 
            this.chkHidePrices.AutoSize = true;
            this.chkHidePrices.Location = new System.Drawing.Point(15, 104);
            this.chkHidePrices.Name = "chkHidePrices";
            this.chkHidePrices.TabIndex = 5;
            this.chkHidePrices.Text = "Hide Prices";
            // 
            // chkHideComicSuiteNotes
            // 
            this.chkHideComicSuiteNotes.AutoSize = true;
            this.chkHideComicSuiteNotes.Location = new System.Drawing.Point(210, 104);
            this.chkHideComicSuiteNotes.Name = "chkHideComicSuiteNotes";
            this.chkHideComicSuiteNotes.TabIndex = 6;
            this.chkHideComicSuiteNotes.Text = "Hide Comic Notes";
            // 
            // chkHidePosNotes
            // 
            this.chkHidePosNotes.AutoSize = true;
            this.chkHidePosNotes.Location = new System.Drawing.Point(15, 128);
            this.chkHidePosNotes.Name = "chkHidePosNotes";
            this.chkHidePosNotes.TabIndex = 7;
            this.chkHidePosNotes.Text = "Hide POS Notes";
            // 
            // chkHidePhoneNumber
            // 
            this.chkHidePhoneNumber.AutoSize = true;
            this.chkHidePhoneNumber.Location = new System.Drawing.Point(210, 128);
            this.chkHidePhoneNumber.Name = "chkHidePhoneNumber";
            this.chkHidePhoneNumber.TabIndex = 8;
            this.chkHidePhoneNumber.Text = "Hide Phone Number";
            // 
            // chkPageBreakOnCustomer
            // 
            this.chkPageBreakOnCustomer.AutoSize = true;
            this.chkPageBreakOnCustomer.Location = new System.Drawing.Point(15, 152);
            this.chkPageBreakOnCustomer.Name = "chkPageBreakOnCustomer";
            this.chkPageBreakOnCustomer.TabIndex = 9;
            this.chkPageBreakOnCustomer.Text = "Page Break On Customer";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 188);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(120, 28);
            this.btnPreview.TabIndex = 10;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(140, 188);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 28);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "Export to Excel";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(270, 188);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 28);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOrdersPullReports
            // 
            this.ClientSize = new System.Drawing.Size(404, 230);
            this.Controls.Add(this.lblReport);
            this.Controls.Add(this.cmbReport);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.chkHideAddress);
            this.Controls.Add(this.chkHideSubTotals);
            this.Controls.Add(this.chkHidePrices);
            this.Controls.Add(this.chkHideComicSuiteNotes);
            this.Controls.Add(this.chkHidePosNotes);
            this.Controls.Add(this.chkHidePhoneNumber);
            this.Controls.Add(this.chkPageBreakOnCustomer);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOrdersPullReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pull Reports";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblReport;
        private System.Windows.Forms.ComboBox cmbReport;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.CheckBox chkHideAddress;
        private System.Windows.Forms.CheckBox chkHideSubTotals;
        private System.Windows.Forms.CheckBox chkHidePrices;
        private System.Windows.Forms.CheckBox chkHideComicSuiteNotes;
        private System.Windows.Forms.CheckBox chkHidePosNotes;
        private System.Windows.Forms.CheckBox chkHidePhoneNumber;
        private System.Windows.Forms.CheckBox chkPageBreakOnCustomer;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
    }
}
