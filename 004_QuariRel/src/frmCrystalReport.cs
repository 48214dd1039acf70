/*
 * Report window for the Pull Reports tab: each viewer handed to AddReportViewer gets its own tab,
 * named after the store it reports on, and shows the report it is given.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace QuariRel
{
    public partial class frmCrystalReport : Form
    {
        public frmCrystalReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The viewer already holds its parameter fields, so setting its ReportSource last runs the
        /// report with them.
        /// </summary>
        public void AddReportViewer(ReportClass report, string storeName, CrystalReportViewer viewer)
        {
            TabPage page = new TabPage(storeName);
            viewer.Dock = DockStyle.Fill;
            page.Controls.Add(viewer);
            tabReports.TabPages.Add(page);
            viewer.ReportSource = report;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.tabReports = new System.Windows.Forms.TabControl();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tabReports
            // 
            this.tabReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabReports.Name = "tabReports";
            this.tabReports.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(800, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCrystalReport
            // 
            this.ClientSize = new System.Drawing.Size(800, 630);
            this.Controls.Add(this.tabReports);
            this.Controls.Add(this.btnClose);
            this.Name = "frmCrystalReport";
            this.Text = "Report";
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TabControl tabReports;
        private System.Windows.Forms.Button btnClose;
    }
}
