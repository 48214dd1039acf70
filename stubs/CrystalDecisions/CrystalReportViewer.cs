/*
 * Stand-in for the Crystal Reports runtime (CrystalDecisions.Windows.Forms.CrystalReportViewer):
 * a control that shows its report as read-only text. Like the real viewer, it runs the report with
 * its own parameter fields, so setting ReportSource (or the fields afterwards) hands them to the
 * report.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Control
    {
        private readonly TextBox txtReport = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private ParameterFields parameterFieldInfo = new ParameterFields();
        private object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(txtReport);
        }

        public ParameterFields ParameterFieldInfo
        {
            get { return parameterFieldInfo; }
            set { parameterFieldInfo = value ?? new ParameterFields(); ShowReport(); }
        }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; ShowReport(); }
        }

        private void ShowReport()
        {
            ReportClass report = reportSource as ReportClass;
            if (report == null)
            {
                txtReport.Text = string.Empty;
                return;
            }
            report.ParameterFields = parameterFieldInfo;
            txtReport.Text = report.ToText();
        }
    }
}
