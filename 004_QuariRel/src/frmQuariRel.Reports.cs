/*
 * Builds Crystal reports for the web store over a date range and either shows them in a maximized
 * viewer form or exports the first one to an Excel file. CustomReceivingReport is the entry point:
 * it stores the chosen report name in selectedreport, creates one viewer per store and asks
 * GetReport for the report class. GetReport first lets GetReportParam replace the viewer's
 * parameter set with the shared store, date, time zone and query fields, then appends the fields
 * for that report. The private fields are state shared between these calls, so selectedreport must
 * be set before GetReport runs.
 */
namespace QuariRel {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	
	using CommonShare;
	using CrystalDecisions.Shared;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Windows.Forms;
	using CustomControls;
	using ShoppingCarts;
	using PosFront;
	
	public partial class frmQuariRel : System.Windows.Forms.Form {
		/// <summary>
		/// Parallel to storeNames: index i of each array describes the same store, and
		/// CustomReceivingReport sizes both to one entry.
		/// </summary>
		private int[] storeIDs;
		private string[] storeNames;
		private string QueryString;
		private string QueryStringToDisplay;
		/// <summary>
		/// Report name that GetReport and GetReportParam compare to pick the report class and the
		/// start-date rule; it is set at the start of each report run.
		/// </summary>
		private string selectedreport;
		/// <summary>
		/// An empty string means show the viewer; any other value is a path that receives an Excel
		/// export instead. It must not be null, because its Length is read; a null value throws
		/// inside the try and is reported as a Report Error.
		/// </summary>
		public string DirectExportFileName;

        /// <summary>
        /// Shows the report options form modally and disposes it when the dialog closes.
        /// </summary>
        private void reportOptionToolStripMenuItem_Click()
        {
            using (frmOrdersPullReports oForm = new frmOrdersPullReports())
            {
                oForm.ShowDialog();
            }
        }

        /// <summary>
        /// Returns without building anything when Crystal Reports is missing; any exception after
        /// that check is caught and shown in a message box rather than passed to the caller.
        /// </summary>
        public void CustomReceivingReport(
            string typeofReport,
            string Status,
            string sortBy,
            bool hideAddress,
            bool hideSubTotals,
            bool hidePrices,
            bool hideComicSuiteNotes,
            bool hidePosNotes,
            bool hidePhoneNumber,
            bool pageBreakOnCustomer,
            System.Windows.Forms.DateTimePicker dtpStart, 
            System.Windows.Forms.DateTimePicker dtpEnd
            ) {
            if (!CSMethods.CrystalReportsInstalled()) {
                CustomMessageBox.Show("SAP Crystal Report has not been installed! \n"
                    + "Please wait for a while. If problem persists, please contact "
                    + CustomControls.Defaults.ProductCompanyShortName + " support for further assistance!",
                    CustomControls.Defaults.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
			try {
				// Only the web store is reported, so both arrays hold a single entry at index 0.
				storeIDs = new int[1];
				storeNames = new string[1];
				storeIDs[storeIDs.Length - 1] = HelperMethods.ConvertToInt(Stores.WebStoreID);
				storeNames[storeIDs.Length - 1] = Stores.StoreName;

				using (frmCrystalReport oForm = new frmCrystalReport()) {
					selectedreport = typeofReport;
                    oForm.Text = selectedreport;
					oForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
					using (frmRunning fRunning = new frmRunning()) {
						// The Loading form appears only in viewer mode; DoEvents lets it paint
						// before the slow report load blocks the UI thread.
						if (DirectExportFileName.Length == 0) {
							fRunning.setText("Loading", "Loading Report...Please Wait...");
							HelperMethods.SetForeground(fRunning);
							fRunning.Show();
							Application.DoEvents();
						}
						// One viewer per store, and GetReport gives each one its own parameter
						// set.
						CrystalReportViewer[] arrCRV = new CrystalReportViewer[storeIDs.Length];
						for (int i = 0; i < storeIDs.Length; i++) {
							arrCRV[i] = new CrystalReportViewer();
							arrCRV[i].Dock = System.Windows.Forms.DockStyle.Fill;
							arrCRV[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
							arrCRV[i].Location = new System.Drawing.Point(0, 0);
							arrCRV[i].Name = "CRV" + i.ToString();
							arrCRV[i].ReportSource = null;
							arrCRV[i].Size = new System.Drawing.Size(776, 594);
							// GetReport fills arrCRV[i].ParameterFieldInfo, so the viewer must
							// exist before this call.
							ReportClass report1 = GetReport(arrCRV[i],
								storeIDs[i],
                                typeofReport,
                                Status,
                                sortBy,
								hideAddress,
								hideSubTotals,
								hidePrices,
								hideComicSuiteNotes,
								hidePosNotes,
								hidePhoneNumber,
								pageBreakOnCustomer,
								dtpStart,
								dtpEnd);
							oForm.AddReportViewer(report1, storeNames[i], arrCRV[i]);
                            // Export mode deletes any existing file, writes the first store's
                            // report and returns, so the viewer dialog never opens; the using
                            // blocks still dispose both forms.
                            if (DirectExportFileName.Length > 0) {
								if (System.IO.File.Exists(DirectExportFileName)) System.IO.File.Delete(DirectExportFileName);
								report1.ExportToDisk(ExportFormatType.Excel, DirectExportFileName);
								return;
							}
						}
						// Closes the Loading form before the modal viewer appears, only in viewer
						// mode, where it was shown.
						if (DirectExportFileName.Length == 0) fRunning.Close();
					}
					HelperMethods.SetForeground(oForm);
					oForm.ShowDialog();
				}
			} catch (Exception ex) {
				CustomMessageBox.Show(ex.Message, "Report Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void ckManageOfflineSales_CheckedChanged(Object sender, System.EventArgs e) {
		}

		private void comboBoxValueType_SelectedIndexChanged(Object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Picks the report class by selectedreport and sets the viewer's parameters for it. Each
		/// branch calls GetReportParam first because that call replaces ParameterFieldInfo
		/// outright, so fields added before it would be lost.
		/// </summary>
		private ReportClass GetReport(CrystalReportViewer reportView, int customerStoreID, string reportName, string status, string sortBy,
			bool hideAddress, bool hideSubTotals, bool hidePrices, bool hideComicSuiteNotes, bool hidePosNotes, bool hidePhoneNumber, bool pageBreakOnCustomer,
			DateTimePicker dtpStart, DateTimePicker dtpEnd) {

			if (selectedreport == "Customers Listing") {
				GetReportParam(reportView, customerStoreID, reportName, status, sortBy, hideAddress, hideSubTotals, hidePrices, hideComicSuiteNotes, hidePosNotes, hidePhoneNumber, pageBreakOnCustomer, dtpStart, dtpEnd);

				// @SortBy is always sent empty here, whatever the sortBy argument holds.
				// @NoItemList is 1 here and 0 in the Customers By Item branch, which otherwise
				// sends the same fields.
				ParameterField rp = new ParameterField();
				rp.ParameterFieldName = "@SortBy";
				ParameterDiscreteValue pValue = new ParameterDiscreteValue();
				pValue.Value = "";
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);
				rp = new ParameterField();
				rp.ParameterFieldName = "@NoItemList";
				pValue = new ParameterDiscreteValue();
				pValue.Value = 1;
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);
				return new ReportLib.Reports.CustomerListing();
			}

			// Customer Listing - By Item subreport
			if (selectedreport == "Customers By Item") {
				GetReportParam(reportView, customerStoreID, reportName, status, sortBy, hideAddress, hideSubTotals, hidePrices, hideComicSuiteNotes, hidePosNotes, hidePhoneNumber, pageBreakOnCustomer, dtpStart, dtpEnd);

				ParameterField rp = new ParameterField();
				rp.ParameterFieldName = "@SortBy";
				ParameterDiscreteValue pValue = new ParameterDiscreteValue();
				pValue.Value = "";
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);
				rp = new ParameterField();
                rp.ParameterFieldName = "@NoItemList";
				pValue = new ParameterDiscreteValue();
				pValue.Value = 0;
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);
				return new ReportLib.Reports.CustomerListingByItem();
			}

			// Transactions Statement
			if (selectedreport.StartsWith("Transactions Statement")) {
				GetReportParam(reportView, customerStoreID, reportName, status, sortBy, hideAddress, hideSubTotals, hidePrices, hideComicSuiteNotes, hidePosNotes, hidePhoneNumber, pageBreakOnCustomer, dtpStart, dtpEnd);

				// StartsWith lets any name beginning with Transactions Statement reach this
				// branch. @CustomerID is 0, @CustomerStoreId carries the store being reported and
				// @showDetails is fixed at 1.
				ParameterField rp = new ParameterField();
				rp.ParameterFieldName = "@CustomerID";
				ParameterDiscreteValue pValue = new ParameterDiscreteValue();
				pValue.Value = 0;
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);

				rp = new ParameterField();
				rp.ParameterFieldName = "@CustomerStoreId";
				pValue = new ParameterDiscreteValue();
				pValue.Value = customerStoreID;
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);

				rp = new ParameterField();
				rp.ParameterFieldName = "@showDetails";
				pValue = new ParameterDiscreteValue();
				pValue.Value = 1;
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);
				return new ReportLib.Reports.TransactionStatement();
			}

			// These branches add a second @Query field holding the same QueryString that
			// GetReportParam already added. CustomReceivingReport passes the same string as both
			// selectedreport and reportName, so the last else-if matches every name not caught
			// earlier and returns SkusOnSpecialOrder.
			if (selectedreport == SharedMethods.getTransactionTypeName(Convert.ToInt32(CustomerInfo.TransactionType.Special_Order))) {
				GetReportParam(reportView, customerStoreID, reportName, status, sortBy, hideAddress, hideSubTotals, hidePrices, hideComicSuiteNotes, hidePosNotes, hidePhoneNumber, pageBreakOnCustomer, dtpStart, dtpEnd);
				ParameterField rp = new ParameterField();
				rp.ParameterFieldName = "@Query";
				ParameterDiscreteValue pValue = new ParameterDiscreteValue();
				pValue.Value = QueryString;
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);
				return new ReportLib.Reports.SkusOnSpecialOrder();
			} else if (selectedreport == SharedMethods.getTransactionTypeName(Convert.ToInt32(CustomerInfo.TransactionType.Subscription))) {
				GetReportParam(reportView, customerStoreID, reportName, status, sortBy, hideAddress, hideSubTotals, hidePrices, hideComicSuiteNotes, hidePosNotes, hidePhoneNumber, pageBreakOnCustomer, dtpStart, dtpEnd);
				ParameterField rp = new ParameterField();
				rp.ParameterFieldName = "@Query";
				ParameterDiscreteValue pValue = new ParameterDiscreteValue();
				pValue.Value = QueryString;
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);
				return new ReportLib.Reports.SkusOnSpecialOrder();
			} else if (selectedreport == reportName) {
				GetReportParam(reportView, customerStoreID, reportName, status, sortBy, hideAddress, hideSubTotals, hidePrices, hideComicSuiteNotes, hidePosNotes, hidePhoneNumber, pageBreakOnCustomer, dtpStart, dtpEnd);
				ParameterField rp = new ParameterField();
				rp.ParameterFieldName = "@Query";
				ParameterDiscreteValue pValue = new ParameterDiscreteValue();
				pValue.Value = QueryString;
				rp.CurrentValues.Add(pValue);
				reportView.ParameterFieldInfo.Add(rp);
				return new ReportLib.Reports.SkusOnSpecialOrder();
			}
			// Reached only when selectedreport differs from reportName, and yields a bare
			// ReportClass.
			return new ReportClass();
		}

		/// <summary>
		/// Builds a fresh ParameterFields collection and assigns it to the viewer, which discards
		/// any fields set on it earlier.
		/// </summary>
		private void GetReportParam(CrystalDecisions.Windows.Forms.CrystalReportViewer reportView, int storeID, string reportName, string status, string sortBy, bool hideAddress,
			bool hideSubTotals, bool hidePrices, bool hideComicSuiteNotes, bool hidePosNotes, bool hidePhoneNumber, bool pageBreakOnCustomer, System.Windows.Forms.DateTimePicker dtpStart, System.Windows.Forms.DateTimePicker dtpEnd) {
			DateTime d1;
			DateTime d2;
			// A picker that shows the time of day supplies exact bounds; otherwise the range
			// widens to whole days through BeginOfTheDay and EndOfTheDay. The format of dtpStart
			// alone decides this for both pickers.
			if (dtpStart.CustomFormat == "MMM dd, yyyy hh:mm tt") {
				d1 = dtpStart.Value;
				d2 = dtpEnd.Value;
			} else {
				d1 = HelperMethods.BeginOfTheDay(dtpStart.Value);
				d2 = HelperMethods.EndOfTheDay(dtpEnd.Value);
			}
			// Subtract half a second from an end time of 23:59:59 so that tenders of the next day are not included
			if (d2.Hour == 23 && d2.Minute == 59) {
				if (d2.Second == 59) {
					d2 = d2.AddMilliseconds(-500);
				}
			}

			ParameterFields rpFields = new ParameterFields();
			ParameterField rp = new ParameterField();
			rp.ParameterFieldName = "@storeID";
			ParameterDiscreteValue pValue = new ParameterDiscreteValue();
			pValue.Value = storeID;
			rp.CurrentValues.Add(pValue);
			rpFields.Add(rp);
			rp = new ParameterField();
			rp.ParameterFieldName = "@startDate";
			pValue = new ParameterDiscreteValue();
			// Names starting with Aged Receivables or Customer AR Summary By get a null start
			// date; every other report gets d1.
			if (selectedreport.StartsWith("Aged Receivables") ||
				selectedreport.StartsWith("Customer AR Summary By"))
				pValue.Value = null;
			else
				pValue.Value = d1;
			rp.CurrentValues.Add(pValue);
			rpFields.Add(rp);
			rp = new ParameterField();
			rp.ParameterFieldName = "@endDate";
			pValue = new ParameterDiscreteValue();
			pValue.Value = d2;
			rp.CurrentValues.Add(pValue);
			rpFields.Add(rp);
			// Parameter for Customer Query to convert time according to the timezone setting
			rp = new ParameterField();
			rp.ParameterFieldName = "@TimeZone";
			pValue = new ParameterDiscreteValue();
			pValue.Value = HelperMethods.GetTimeZone();
			rp.CurrentValues.Add(pValue);
			rpFields.Add(rp);
			// Parameter to display the query used on the report
			rp = new ParameterField();
			rp.ParameterFieldName = "@Query";
			pValue = new ParameterDiscreteValue();
            pValue.Value = this.QueryString;
			rp.CurrentValues.Add(pValue);
			rpFields.Add(rp);

			// Parameter for Customer Query - Tender to display the query according to one or more tenders selected
			rp = new ParameterField();
			rp.ParameterFieldName = "@QueryToDisplay";
			pValue = new ParameterDiscreteValue();
            pValue.Value = this.QueryStringToDisplay;
			rp.CurrentValues.Add(pValue);
			rpFields.Add(rp);

			// Parameter for Customer Listing/Vendor Listing to show only active entries
			rp = new ParameterField();
			// Always 1, for every report built here.
			rp.ParameterFieldName = "@VendorsShowActiveOnly";
			pValue = new ParameterDiscreteValue();
            pValue.Value = 1;
			rp.CurrentValues.Add(pValue);
			
			rpFields.Add(rp);

			// This assignment replaces the viewer's whole parameter set, which is why GetReport
			// appends its own fields only after this call returns.
			reportView.ParameterFieldInfo = rpFields;
		}
	}
}
