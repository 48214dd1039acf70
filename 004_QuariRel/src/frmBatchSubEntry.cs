/*
 * Lets staff build a customer's subscription list by moving comic series between two grids and
 * then saving it. The constructor fills the subscribed grid first and the available grid second,
 * and the available grid leaves out every series code already in the subscribed grid. Every move,
 * search or refresh rebuilds the available grid this way, so the subscribed grid is the state both
 * grids share. Saving walks the subscribed rows, skips series the customer already holds, and
 * sends the rest as order data before it opens the subscription order form. Printing renders the
 * subscribed grid to a bitmap that the page handler draws.
 */
using CustomControls;
using QuariRel.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace QuariRel
{
    public class frmBatchSubEntry : CustomForm
    {
        frmCustomerDashboard _frmCustomerDashboard;
        public frmBatchSubEntry(frmCustomerDashboard fCD)
        {
            InitializeComponent();
            this.Text = "Subscription Entry (Batch Mode)  for " + CustomerInfo.CustomerName;
            // The subscribed grid must be filled before the available grid, because
            // BindAvailableSeriesGrid reads its series codes to leave those series out.
            BindSubscribedSeriesGrid();
            BindAvailableSeriesGrid();

            _frmCustomerDashboard = fCD;
            CustomerInfo.SetCallFrom("Subscription");
        }


        /// <summary>
        /// Clears and reloads the available grid from db_GetSeriesList, filtered by the search box
        /// text. Any series whose code is already in the subscribed grid is left out, so a series
        /// never shows in both grids. Every move, search and refresh calls this method, so rows
        /// added to the available grid by hand last only until it runs.
        /// </summary>
        public void BindAvailableSeriesGrid()
        {

            dgvBSEAvailableSeries.Rows.Clear();

            using (SQLCtrl dbConn = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
            {
                // Joins the subscribed codes with commas and then splits them again. With an empty
                // subscribed grid the split gives one empty string, which matches nothing because
                // rows with a blank SeriesCode are skipped below.
                string codes = string.Empty;
                foreach (DataGridViewRow row in dgvBSESubscribeSeries.Rows)
                {
                    if (string.IsNullOrWhiteSpace(codes))
                    {
                        codes = row.Cells["columnSSSeriesCode"].Value.ToString();
                    }
                    else
                    {
                        codes += "," + row.Cells["columnSSSeriesCode"].Value.ToString();
                    }
                }
                string[] arrSelectedCodes = codes.Split(',');

                // A blank account number is sent as "0", so the Int parameter always gets a
                // number.
                dbConn.AddParam(string.IsNullOrWhiteSpace(CustomerInfo.CustomerAcctNo) ? "0" : CustomerInfo.CustomerAcctNo, "@CustomerID", SqlDbType.Int);
                dbConn.AddParam(txtBSEJumpTo.Text, "@SearchFor", SqlDbType.NVarChar);
                dbConn.AddParam(null, "@IsActive", SqlDbType.Bit);
                dbConn.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusTypeId", SqlDbType.Int);
                dbConn.AddParam(string.Empty, "@Category", SqlDbType.NVarChar);

                dbConn.RunProc("db_GetSeriesList");
                while (dbConn.sqlReader.Read())
                {
                    // Rows with a blank description or series code are never shown.
                    if (!string.IsNullOrWhiteSpace(dbConn.sqlReader["Description"].ToString()) && !string.IsNullOrWhiteSpace(dbConn.sqlReader["SeriesCode"].ToString()))
                    {
                        if (!arrSelectedCodes.Contains(dbConn.sqlReader["SeriesCode"].ToString()))
                        {
                            // The last value, 1, goes into the Max# column for every series.
                            dgvBSEAvailableSeries.Rows.Add(dbConn.sqlReader["_Id"].ToString(),
                                                        Utils.HtmlToText(dbConn.sqlReader["Description"].ToString()),
                                                        dbConn.sqlReader["SeriesCode"].ToString(),
                                                        dbConn.sqlReader["Frequency"].ToString(),
                                                        1
                                                    );
                        }
                    }
                }
                dgvBSEAvailableSeries.AutoGenerateColumns = false;
                dgvBSEAvailableSeries.AllowUserToAddRows = false;

                dbConn.Close();
            }

        }

        /// <summary>
        /// Clears and reloads the customer's current subscriptions from db_GetSubscriptions. Date
        /// range, series, query and time zone are sent as DBNull, and showActiveOnly is 0. The
        /// Frequency cell is filled with "-" and Qty takes the stored quantity.
        /// </summary>
        protected void BindSubscribedSeriesGrid()
        {

            dgvBSESubscribeSeries.Rows.Clear();

            using (SQLCtrl dbConn = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
            {

                var pCustomerId = dbConn.AddParam(CustomerInfo.CustomerAcctNo, "@CustomerID", SqlDbType.Int);
                var pStoreId = dbConn.AddParam(CustomerInfo.StoreID, "@CustomerStoreID", SqlDbType.Int);
                var pStartDate = dbConn.AddParam(DBNull.Value, "@startdate", SqlDbType.DateTime);
                var pEndDate = dbConn.AddParam(DBNull.Value, "@enddate", SqlDbType.DateTime);
                var pStoreId1 = dbConn.AddParam(CustomerInfo.StoreID, "@StoreID", SqlDbType.Int);
                var pSeriesCode = dbConn.AddParam(DBNull.Value, "@SeriesCode", SqlDbType.NVarChar);
                var pSearchFor = dbConn.AddParam(DBNull.Value, "@query", SqlDbType.NVarChar);
                var pTimeZone = dbConn.AddParam(DBNull.Value, "@timezone", SqlDbType.Decimal);
                var pIsActive = dbConn.AddParam(0, "@showActiveOnly", SqlDbType.Bit);

                dbConn.RunProc("db_GetSubscriptions");

                while (dbConn.sqlReader.Read())
                {
                    dgvBSESubscribeSeries.Rows.Add(dbConn.sqlReader["Id"].ToString(),
                        Utils.HtmlToText(dbConn.sqlReader["Description"].ToString()),
                            dbConn.sqlReader["SeriesCode"].ToString(), "-",
                            dbConn.sqlReader["Qty"].ToString());
                }
                dgvBSESubscribeSeries.AutoGenerateColumns = false;
                dgvBSESubscribeSeries.AllowUserToAddRows = false;

                dbConn.Close();
            }
        }

        

        /// <summary>
        /// The "&gt;" button: copies the current available row into the subscribed grid with Qty 1,
        /// removes it, and then rebuilds the available grid. The rebuild also leaves the series out
        /// because its code is now in the subscribed grid.
        /// </summary>
        private void btnBSEBack_Click(object sender, EventArgs e)
        {
            Utils.ShowLoader();
            // Both grids have MultiSelect off, so this count is 0 or 1.
            int selectedCount = dgvBSEAvailableSeries.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (selectedCount > 0)
            {
                dgvBSESubscribeSeries.Rows.Add(dgvBSEAvailableSeries.CurrentRow.Cells["column_Id"].Value,
                                            dgvBSEAvailableSeries.CurrentRow.Cells["columnDescription"].Value,
                                            dgvBSEAvailableSeries.CurrentRow.Cells["columnSeriesCode"].Value,
                                            dgvBSEAvailableSeries.CurrentRow.Cells["columnFrequency"].Value,
                                            1
                                           );

                // remove
                for (int i = 0; i < selectedCount; i++)
                {
                    // Index 0 is read each time because each RemoveAt drops a row from the
                    // selection.
                    dgvBSEAvailableSeries.Rows.RemoveAt(dgvBSEAvailableSeries.SelectedRows[0].Index);
                }

                // Refresh grid
                BindAvailableSeriesGrid();

            }
            else
            {
                CustomMessageBox.Show("Please select atleast one record.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Utils.HideLoader();
        }

        /// <summary>
        /// The "&lt;&lt;" button: copies every subscribed row into the available grid and then
        /// empties the subscribed grid. The rebuild that follows reloads the available grid from
        /// the database with nothing excluded, so the copied rows are replaced by whatever matches
        /// the current search text.
        /// </summary>
        private void ForwardAll_Click(object sender, EventArgs e)
        {
            try
            {
                Utils.ShowLoader();

                int rowCount;
                // rowCount is taken before any row is removed, so the removal loop below runs once
                // for each original row.
                if ((rowCount = dgvBSESubscribeSeries.Rows.Count) > 0)
                {

                    // Transfer records from source datagrid to target grid
                    foreach (DataGridViewRow row in dgvBSESubscribeSeries.Rows)
                    {
                        dgvBSEAvailableSeries.Rows.Add(row.Cells["columnSS_Id"].Value,
                                                    row.Cells["columnSSDescription"].Value,
                                                    row.Cells["columnSSSeriesCode"].Value,
                                                    row.Cells["columnSSFrequency"].Value,
                                                    1);
                    }

                    // remove transferred records from source grid 
                    for (int i = 0; i < rowCount; i++)
                    {
                        // Always removes index 0, because the remaining rows shift up after each
                        // removal.
                        dgvBSESubscribeSeries.Rows.RemoveAt(0);
                    }

                    // Refresh grid
                    BindAvailableSeriesGrid();
                }
                else
                {
                    CustomMessageBox.Show("No record exits.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Utils.HideLoader();

            }
            catch (Exception ex)
            {
                Utils.HideLoader();
                HelperMethods.addActionLog("btnBSEForwardAll_Click error " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The "&lt;" button: copies the current subscribed row back to the available grid, removes
        /// it from the subscribed grid, and rebuilds the available grid. After the rebuild the
        /// series shows only if db_GetSeriesList returns it for the current search text.
        /// </summary>
        private void ForwardOne_Click(object sender, EventArgs e)
        {
            Utils.ShowLoader();
            int selectedCount = dgvBSESubscribeSeries.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (selectedCount > 0)
            {

                dgvBSEAvailableSeries.Rows.Add(dgvBSESubscribeSeries.CurrentRow.Cells["columnSS_Id"].Value,
                                            dgvBSESubscribeSeries.CurrentRow.Cells["columnSSDescription"].Value,
                                            dgvBSESubscribeSeries.CurrentRow.Cells["columnSSSeriesCode"].Value,
                                            dgvBSESubscribeSeries.CurrentRow.Cells["columnSSFrequency"].Value,
                                            1
                                           );

                // remove
                for (int i = 0; i < selectedCount; i++)
                {
                    dgvBSESubscribeSeries.Rows.RemoveAt(dgvBSESubscribeSeries.SelectedRows[0].Index);
                }

                // Refresh grid
                BindAvailableSeriesGrid();

            }
            else
            {
                CustomMessageBox.Show("Please select atleast one record.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            Utils.HideLoader();
        }

        private void btnBSMJumpTo_Click(object sender, EventArgs e)
        {

            // Reruns the available-grid query with the search box text as @SearchFor.
            BindAvailableSeriesGrid();
        }

        private void btnBSESortSubSeries_Click(object sender, EventArgs e)
        {

            // Sorts the subscribed rows by series code, descending. InitializeComponent keeps this
            // button hidden.
            dgvBSESubscribeSeries.Sort(columnSSSeriesCode, ListSortDirection.Descending);

        }

        /// <summary>
        /// Holds the snapshot taken by btnPOPrint_Click. BatchSubEntryPrintDocument_PrintPage draws
        /// this same bitmap.
        /// </summary>
        Bitmap bmp;
        /// <summary>
        /// The grid is made taller for a moment so DrawToBitmap captures all of its rows, and then
        /// it is set back. For example, 10 rows with a row height of 22 give 10 × 22 × 2 = 440
        /// pixels of height.
        /// </summary>
        private void btnPOPrint_Click(object sender, EventArgs e)
        {
            int height = dgvBSESubscribeSeries.Height;
            dgvBSESubscribeSeries.Height = Math.Max(dgvBSESubscribeSeries.RowCount, 1) * dgvBSESubscribeSeries.RowTemplate.Height * 2;
            if (bmp != null)
            {
                bmp.Dispose();
            }
            bmp = new Bitmap(dgvBSESubscribeSeries.Width, dgvBSESubscribeSeries.Height);
            dgvBSESubscribeSeries.DrawToBitmap(bmp, new Rectangle(0, 0, dgvBSESubscribeSeries.Width, dgvBSESubscribeSeries.Height));
            dgvBSESubscribeSeries.Height = height;
            // A zoom of 1 shows the preview at full size.
            BatchSubEntryPrintPreviewDialog.PrintPreviewControl.Zoom = 1;
            BatchSubEntryPrintPreviewDialog.ShowDialog();
        }

        private void btnBSECancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBSEOk_Click(object sender, EventArgs e)
        {

            try
            {
                SQLCtrl dbConn = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999);
                Utils.ShowLoader();

                // Check if subscription exists
                string customerId = CustomerInfo.CustomerAcctNo;
                foreach (DataGridViewRow row in dgvBSESubscribeSeries.Rows)
                {
                    using (SQLCtrl dbConn1 = dbConn)
                    {
                        dbConn1.Parameters.Clear();
                        dbConn1.AddParam(row.Cells["columnSSSeriesCode"].Value.ToString(), "@SeriesCode", SqlDbType.NVarChar);
                        dbConn1.AddParam(Convert.ToInt32(CustomerInfo.CustomerAcctNo), "@CustomerID", SqlDbType.Int);
                        // @IsExist is an output parameter, so its value can be read from
                        // Parameters after RunProc.
                        dbConn1.AddParam("@IsExist", SqlDbType.Int, ParameterDirection.Output);

                        dbConn1.RunProc("db_CheckIfSubscriptionExist");

                        bool flagAddToCart = (Convert.ToInt32(dbConn1.Parameters["@IsExist"].Value) == 0);

                        if (flagAddToCart)
                        {
                            // Rows with a blank _Id are looked up as user-defined groups by their
                            // series code.
                            if (string.IsNullOrWhiteSpace(row.Cells["ColumnSS_Id"].Value.ToString()))
                            {
                                #region User Defined Series
                                // Logic to check if series code exists in any valid user defined group
                                dbConn1.Parameters.Clear();
                                dbConn1.AddParam(row.Cells["columnSSSeriesCode"].Value.ToString(), "@GroupCode", SqlDbType.NVarChar);
                                dbConn1.RunProc("db_getUserDefinedSeriesAlreadyInGroup");
                                // Sends one order line for each series that the group query
                                // returns. Each line uses the query's Id, code and description,
                                // with the quantity taken from the grid row.
                                while (dbConn1.sqlReader.Read())
                                {
                                    // Add to Cart
                                    Utils.manageSeriesCodes(0,
                                        dbConn1.sqlReader["Id"].ToString(),
                                        false,
                                        Utils.HtmlToText(dbConn1.sqlReader["SeriesCode"].ToString()),
                                        dbConn1.sqlReader["Description"].ToString(),
                                        Convert.ToInt32(row.Cells["columnSSQty"].Value.ToString()),
                                        0,
                                        0,
                                        1,
                                        Convert.ToInt32(CustomerInfo.IsStdVar),
                                        Convert.ToInt32(CustomerInfo.IsCardVar),
                                        0,
                                        Convert.ToInt32(CustomerInfo.PostSubIssues),
                                        Convert.ToInt32(CustomerInfo.CustomerAcctNo),
                                        Convert.ToInt32(CustomerInfo.TransactionType.Subscription),
                                        CustomerInfo.StoreID,
                                        0
                                        );
                                }
                                #endregion
                            }
                            else
                            {
                                #region Auto-Generated Series
                                Shared.RestHelperEntity.WooCommerceSubscriptionResponse WooRes;
                                if (!string.IsNullOrWhiteSpace(row.Cells["ColumnSS_Id"].Value.ToString()))
                                {
                                    WooRes = Utils.subscriptionProduct(row.Cells["columnSSSeriesCode"].Value.ToString(),
                                        CustomerInfo.CustomerEmail.ToString(),
                                        Convert.ToInt32(Shared.RestHelperEntity.SubscriptionStatus.Subscription), Convert.ToInt32(Shared.RestHelperEntity.SubscriptionSource.WooPos));
                                    // success is run through Convert.ToBoolean, so the response
                                    // must hold a value that converts to bool.
                                    if (Convert.ToBoolean(WooRes.success))
                                    {
                                        // Add to Cart
                                        Utils.manageSeriesCodes(0,
                                             row.Cells["ColumnSS_Id"].Value.ToString(),
                                             false,
                                             row.Cells["columnSSSeriesCode"].Value.ToString(),
                                             row.Cells["columnSSDescription"].Value.ToString(),
                                             Convert.ToInt32(row.Cells["columnSSQty"].Value.ToString()),
                                             0,
                                             0,
                                             1,
                                             Convert.ToInt32(CustomerInfo.IsStdVar),
                                             Convert.ToInt32(CustomerInfo.IsCardVar),
                                             0,
                                             Convert.ToInt32(CustomerInfo.PostSubIssues),
                                             Convert.ToInt32(CustomerInfo.CustomerAcctNo),
                                             Convert.ToInt32(CustomerInfo.TransactionType.Subscription),
                                             CustomerInfo.StoreID,
                                             0
                                             );
                                    }
                                    else if (WooRes.message == "User Not Found")
                                    {
                                        // A "User Not Found" reply is only logged. No message is
                                        // shown and the loop goes on to the next row.
                                        HelperMethods.addActionLog("btnBSEOk_Click User Not Found" + WooRes.ToString());
                                    }
                                    else
                                    {
                                        // Any other failure shows a warning for this row, and the
                                        // loop still carries on with the remaining rows.
                                        CustomMessageBox.Show("Something went wrong. Please try again.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
                dbConn.Close();
                // The "Please Wait" window is shown while this form closes. It is closed again
                // just before the order form opens modally.
                frmRunning.show("Order Data", "Preparing Data.  Please Wait . . . ");
                // Closed, not disposed here: Mono ends the next ShowDialog at once when the form
                // running it was disposed; the dashboard's using block disposes this form.
                CustomerInfo.closeFormByName("frmBatchSubEntry");

                using (frmCreateSubscriptionOrder orderForm = new frmCreateSubscriptionOrder())
                {
                    frmRunning.close();
                    orderForm.ShowDialog();
                }
                frmRunning.close();
            }
            catch (Exception ex)
            {
                Utils.HideLoader();
                HelperMethods.addActionLog("btnBSEOk_Click error " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Utils.HideLoader();
        }

        /// <summary>
        /// Draws the saved grid bitmap at the page's top-left corner. HasMorePages is never set, so
        /// the printout is always a single page.
        /// </summary>
        private void BatchSubEntryPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(bmp, 0, 0);
        }

        /// <summary>
        /// The search box is multiline, so Enter is suppressed to keep it from adding a new line.
        /// Instead, Enter runs the same search as the Jump To button.
        /// </summary>
        private void txtBSEJumpTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnBSMJumpTo_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Clears the search text before the rebuild, so the available grid shows every series
        /// except those already subscribed.
        /// </summary>
        private void btnBSMRefresh_Click(object sender, EventArgs e)
        {
            Utils.ShowLoader();
            txtBSEJumpTo.Text = string.Empty;
            BindAvailableSeriesGrid();
            Utils.HideLoader();
        }

        private DataGridView dgvBSEAvailableSeries;
        private DataGridView dgvBSESubscribeSeries;
        private Button btnBSEBack;
        private Button btnBSEForwardAll;
        private Button btnBSEForward;
        private Button btnBSEOk;
        private Button btnBSMJumpTo;
        private TextBox txtBSEJumpTo;
        private Button btnBSECancel;
        private Button btnBSEPrintSubSeries;
        private Button btnBSESortSubSeries;
        private DataGridViewTextBoxColumn Column_Id;
        private DataGridViewTextBoxColumn columnDescription;
        private DataGridViewTextBoxColumn columnSeriesCode;
        private DataGridViewTextBoxColumn columnFrequency;
        /// <summary>
        /// Receives the constant 1 for every row added to the available grid.
        /// </summary>
        private DataGridViewTextBoxColumn columnMaxQty;
        private DataGridViewTextBoxColumn ColumnSS_Id;
        private DataGridViewTextBoxColumn columnSSDescription;
        private DataGridViewTextBoxColumn columnSSSeriesCode;
        private DataGridViewTextBoxColumn columnSSFrequency;
        /// <summary>
        /// The only subscribed column that is not read-only, so staff can change the quantity that
        /// Save sends.
        /// </summary>
        private DataGridViewTextBoxColumn columnSSQty;
        private PrintPreviewDialog BatchSubEntryPrintPreviewDialog;
        private PrintDocument BatchSubEntryPrintDocument;
        private Button btnBSMRefresh;
        private Label lblBSMSearchFor;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (bmp != null))
            {
                bmp.Dispose();
                bmp = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: two fixed-size grids with full-row, single-row selection and no
        /// new-row line, the three move buttons between them, the search controls under the
        /// available grid, and the Save, Sort, Print and Cancel buttons under the subscribed grid.
        /// Each button's Click event and the search box's KeyDown event are wired to the handlers
        /// above, and the print preview dialog is bound to the print document whose PrintPage event
        /// draws the bitmap.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBatchSubEntry));
            this.dgvBSEAvailableSeries = new DataGridView();
            this.Column_Id = new DataGridViewTextBoxColumn();
            this.columnDescription = new DataGridViewTextBoxColumn();
            this.columnSeriesCode = new DataGridViewTextBoxColumn();
            this.columnFrequency = new DataGridViewTextBoxColumn();
            this.columnMaxQty = new DataGridViewTextBoxColumn();
            this.dgvBSESubscribeSeries = new DataGridView();
            this.ColumnSS_Id = new DataGridViewTextBoxColumn();
            this.columnSSDescription = new DataGridViewTextBoxColumn();
            this.columnSSSeriesCode = new DataGridViewTextBoxColumn();
            this.columnSSFrequency = new DataGridViewTextBoxColumn();
            this.columnSSQty = new DataGridViewTextBoxColumn();
            this.btnBSEBack = new Button();
            this.btnBSEForwardAll = new Button();
            this.btnBSEForward = new Button();
            this.btnBSEOk = new Button();
            this.btnBSMJumpTo = new Button();
            this.txtBSEJumpTo = new TextBox();
            this.btnBSECancel = new Button();
            this.btnBSEPrintSubSeries = new Button();
            this.btnBSESortSubSeries = new Button();
            this.BatchSubEntryPrintPreviewDialog = new PrintPreviewDialog();
            this.BatchSubEntryPrintDocument = new PrintDocument();
            this.btnBSMRefresh = new Button();
            this.lblBSMSearchFor = new Label();
            ((ISupportInitialize)(this.dgvBSEAvailableSeries)).BeginInit();
            ((ISupportInitialize)(this.dgvBSESubscribeSeries)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBSEAvailableSeries
            // 
            this.dgvBSEAvailableSeries.AllowUserToAddRows = false;
            this.dgvBSEAvailableSeries.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBSEAvailableSeries.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_Id,
            this.columnDescription,
            this.columnSeriesCode,
            this.columnFrequency,
            this.columnMaxQty});
            this.dgvBSEAvailableSeries.Location = new Point(10, 24);
            this.dgvBSEAvailableSeries.MultiSelect = false;
            this.dgvBSEAvailableSeries.Name = "dgvBSEAvailableSeries";
            this.dgvBSEAvailableSeries.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBSEAvailableSeries.Size = new Size(555, 397);
            this.dgvBSEAvailableSeries.TabIndex = 0;
            // 
            // Column_Id
            // 
            this.Column_Id.Frozen = true;
            this.Column_Id.HeaderText = "_Id";
            this.Column_Id.Name = "Column_Id";
            this.Column_Id.Visible = false;
            this.Column_Id.Width = 5;
            // 
            // columnDescription
            // 
            this.columnDescription.Frozen = true;
            this.columnDescription.HeaderText = "Description";
            this.columnDescription.Name = "columnDescription";
            this.columnDescription.ReadOnly = true;
            this.columnDescription.Width = 280;
            // 
            // columnSeriesCode
            // 
            this.columnSeriesCode.Frozen = true;
            this.columnSeriesCode.HeaderText = "Series Cd";
            this.columnSeriesCode.Name = "columnSeriesCode";
            this.columnSeriesCode.ReadOnly = true;
            this.columnSeriesCode.Width = 90;
            // 
            // columnFrequency
            // 
            this.columnFrequency.Frozen = true;
            this.columnFrequency.HeaderText = "Frequency";
            this.columnFrequency.Name = "columnFrequency";
            this.columnFrequency.ReadOnly = true;
            this.columnFrequency.Width = 80;
            // 
            // columnMaxQty
            // 
            this.columnMaxQty.Frozen = true;
            this.columnMaxQty.HeaderText = "Max#";
            this.columnMaxQty.Name = "columnMaxQty";
            this.columnMaxQty.ReadOnly = true;
            this.columnMaxQty.Width = 40;
            // 
            // dgvBSESubscribeSeries
            // 
            this.dgvBSESubscribeSeries.AllowUserToAddRows = false;
            this.dgvBSESubscribeSeries.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBSESubscribeSeries.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnSS_Id,
            this.columnSSDescription,
            this.columnSSSeriesCode,
            this.columnSSFrequency,
            this.columnSSQty});
            this.dgvBSESubscribeSeries.Location = new Point(633, 24);
            this.dgvBSESubscribeSeries.MultiSelect = false;
            this.dgvBSESubscribeSeries.Name = "dgvBSESubscribeSeries";
            this.dgvBSESubscribeSeries.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBSESubscribeSeries.Size = new Size(524, 397);
            this.dgvBSESubscribeSeries.TabIndex = 1;
            // 
            // ColumnSS_Id
            // 
            this.ColumnSS_Id.Frozen = true;
            this.ColumnSS_Id.HeaderText = "_Id";
            this.ColumnSS_Id.Name = "ColumnSS_Id";
            this.ColumnSS_Id.Visible = false;
            this.ColumnSS_Id.Width = 5;
            // 
            // columnSSDescription
            // 
            this.columnSSDescription.Frozen = true;
            this.columnSSDescription.HeaderText = "Description";
            this.columnSSDescription.Name = "columnSSDescription";
            this.columnSSDescription.ReadOnly = true;
            this.columnSSDescription.Width = 260;
            // 
            // columnSSSeriesCode
            // 
            this.columnSSSeriesCode.Frozen = true;
            this.columnSSSeriesCode.HeaderText = "Series Cd";
            this.columnSSSeriesCode.Name = "columnSSSeriesCode";
            this.columnSSSeriesCode.ReadOnly = true;
            this.columnSSSeriesCode.Width = 90;
            // 
            // columnSSFrequency
            // 
            this.columnSSFrequency.Frozen = true;
            this.columnSSFrequency.HeaderText = "Frequency";
            this.columnSSFrequency.Name = "columnSSFrequency";
            this.columnSSFrequency.ReadOnly = true;
            this.columnSSFrequency.Width = 80;
            // 
            // columnSSQty
            // 
            this.columnSSQty.Frozen = true;
            this.columnSSQty.HeaderText = "Qty";
            this.columnSSQty.Name = "columnSSQty";
            this.columnSSQty.Width = 40;
            // 
            // btnBSEBack
            // 
            this.btnBSEBack.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBSEBack.Location = new Point(571, 114);
            this.btnBSEBack.Name = "btnBSEBack";
            this.btnBSEBack.Size = new Size(55, 33);
            this.btnBSEBack.TabIndex = 2;
            this.btnBSEBack.Text = ">";
            this.btnBSEBack.UseVisualStyleBackColor = true;
            this.btnBSEBack.Click += new EventHandler(this.btnBSEBack_Click);
            // 
            // btnBSEForwardAll
            // 
            this.btnBSEForwardAll.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBSEForwardAll.Location = new Point(571, 216);
            this.btnBSEForwardAll.Name = "btnBSEForwardAll";
            this.btnBSEForwardAll.Size = new Size(55, 36);
            this.btnBSEForwardAll.TabIndex = 3;
            this.btnBSEForwardAll.Text = "<<";
            this.btnBSEForwardAll.UseVisualStyleBackColor = true;
            this.btnBSEForwardAll.Click += new EventHandler(this.ForwardAll_Click);
            // 
            // btnBSEForward
            // 
            this.btnBSEForward.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBSEForward.Location = new Point(571, 316);
            this.btnBSEForward.Name = "btnBSEForward";
            this.btnBSEForward.Size = new Size(55, 33);
            this.btnBSEForward.TabIndex = 4;
            this.btnBSEForward.Text = "<";
            this.btnBSEForward.UseVisualStyleBackColor = true;
            this.btnBSEForward.Click += new EventHandler(this.ForwardOne_Click);
            // 
            // btnBSEOk
            // 
            this.btnBSEOk.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBSEOk.Location = new Point(618, 432);
            this.btnBSEOk.Name = "btnBSEOk";
            this.btnBSEOk.Size = new Size(75, 23);
            this.btnBSEOk.TabIndex = 5;
            this.btnBSEOk.Text = "Save";
            this.btnBSEOk.UseVisualStyleBackColor = true;
            this.btnBSEOk.Click += new EventHandler(this.btnBSEOk_Click);
            // 
            // btnBSMJumpTo
            // 
            this.btnBSMJumpTo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBSMJumpTo.Location = new Point(383, 432);
            this.btnBSMJumpTo.Name = "btnBSMJumpTo";
            this.btnBSMJumpTo.Size = new Size(75, 23);
            this.btnBSMJumpTo.TabIndex = 6;
            this.btnBSMJumpTo.Text = "Jump To";
            this.btnBSMJumpTo.UseVisualStyleBackColor = true;
            this.btnBSMJumpTo.Click += new EventHandler(this.btnBSMJumpTo_Click);
            // 
            // txtBSEJumpTo
            // 
            this.txtBSEJumpTo.Location = new Point(108, 432);
            this.txtBSEJumpTo.Multiline = true;
            this.txtBSEJumpTo.Name = "txtBSEJumpTo";
            this.txtBSEJumpTo.Size = new Size(257, 23);
            this.txtBSEJumpTo.TabIndex = 7;
            this.txtBSEJumpTo.KeyDown += new KeyEventHandler(this.txtBSEJumpTo_KeyDown);
            // 
            // btnBSECancel
            // 
            this.btnBSECancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBSECancel.Location = new Point(1082, 431);
            this.btnBSECancel.Name = "btnBSECancel";
            this.btnBSECancel.Size = new Size(75, 23);
            this.btnBSECancel.TabIndex = 8;
            this.btnBSECancel.Text = "Cancel";
            this.btnBSECancel.UseVisualStyleBackColor = true;
            this.btnBSECancel.Click += new EventHandler(this.btnBSECancel_Click);
            // 
            // btnBSEPrintSubSeries
            // 
            this.btnBSEPrintSubSeries.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBSEPrintSubSeries.Location = new Point(898, 431);
            this.btnBSEPrintSubSeries.Name = "btnBSEPrintSubSeries";
            this.btnBSEPrintSubSeries.Size = new Size(164, 23);
            this.btnBSEPrintSubSeries.TabIndex = 9;
            this.btnBSEPrintSubSeries.Text = "Print Subscribed Series";
            this.btnBSEPrintSubSeries.UseVisualStyleBackColor = true;
            this.btnBSEPrintSubSeries.Click += new EventHandler(this.btnPOPrint_Click);
            // 
            // btnBSESortSubSeries
            // 
            this.btnBSESortSubSeries.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBSESortSubSeries.Location = new Point(705, 432);
            this.btnBSESortSubSeries.Name = "btnBSESortSubSeries";
            this.btnBSESortSubSeries.Size = new Size(171, 23);
            this.btnBSESortSubSeries.TabIndex = 10;
            this.btnBSESortSubSeries.Text = "Sort Subscribed Series";
            this.btnBSESortSubSeries.UseVisualStyleBackColor = true;
            this.btnBSESortSubSeries.Visible = false;
            this.btnBSESortSubSeries.Click += new EventHandler(this.btnBSESortSubSeries_Click);
            // 
            // BatchSubEntryPrintPreviewDialog
            // 
            this.BatchSubEntryPrintPreviewDialog.AutoScrollMargin = new Size(0, 0);
            this.BatchSubEntryPrintPreviewDialog.AutoScrollMinSize = new Size(0, 0);
            this.BatchSubEntryPrintPreviewDialog.ClientSize = new Size(400, 300);
            this.BatchSubEntryPrintPreviewDialog.Document = this.BatchSubEntryPrintDocument;
            this.BatchSubEntryPrintPreviewDialog.Enabled = true;
            this.BatchSubEntryPrintPreviewDialog.Icon = ((Icon)(resources.GetObject("BatchSubEntryPrintPreviewDialog.Icon")));
            this.BatchSubEntryPrintPreviewDialog.Name = "BatchSubEntryPrintPreviewDialog";
            this.BatchSubEntryPrintPreviewDialog.Visible = false;
            // 
            // BatchSubEntryPrintDocument
            // 
            this.BatchSubEntryPrintDocument.PrintPage += new PrintPageEventHandler(this.BatchSubEntryPrintDocument_PrintPage);
            // 
            // btnBSMRefresh
            // 
            this.btnBSMRefresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBSMRefresh.Location = new Point(488, 433);
            this.btnBSMRefresh.Name = "btnBSMRefresh";
            this.btnBSMRefresh.Size = new Size(75, 23);
            this.btnBSMRefresh.TabIndex = 11;
            this.btnBSMRefresh.Text = "Refresh";
            this.btnBSMRefresh.UseVisualStyleBackColor = true;
            this.btnBSMRefresh.Click += new EventHandler(this.btnBSMRefresh_Click);
            // 
            // lblBSMSearchFor
            // 
            this.lblBSMSearchFor.AutoSize = true;
            this.lblBSMSearchFor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBSMSearchFor.Location = new Point(32, 436);
            this.lblBSMSearchFor.Name = "lblBSMSearchFor";
            this.lblBSMSearchFor.Size = new Size(70, 13);
            this.lblBSMSearchFor.TabIndex = 12;
            this.lblBSMSearchFor.Text = "Search for:";
            // 
            // frmBatchSubEntry
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            this.ClientSize = new Size(1157, 459);
            this.Controls.Add(this.lblBSMSearchFor);
            this.Controls.Add(this.btnBSMRefresh);
            this.Controls.Add(this.btnBSESortSubSeries);
            this.Controls.Add(this.btnBSEPrintSubSeries);
            this.Controls.Add(this.btnBSECancel);
            this.Controls.Add(this.txtBSEJumpTo);
            this.Controls.Add(this.btnBSMJumpTo);
            this.Controls.Add(this.btnBSEOk);
            this.Controls.Add(this.btnBSEForward);
            this.Controls.Add(this.btnBSEForwardAll);
            this.Controls.Add(this.btnBSEBack);
            this.Controls.Add(this.dgvBSESubscribeSeries);
            this.Controls.Add(this.dgvBSEAvailableSeries);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(1173, 498);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1173, 498);
            this.Name = "frmBatchSubEntry";
            this.Text = "Subscription Entry (Batch Mode)  for ";
            ((ISupportInitialize)(this.dgvBSEAvailableSeries)).EndInit();
            ((ISupportInitialize)(this.dgvBSESubscribeSeries)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
