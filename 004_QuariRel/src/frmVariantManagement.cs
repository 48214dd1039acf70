/*
 * Shows customers' variant cover requests in a grid filtered by five drop-downs, and opens the
 * edit, search, add-by-item and print-preview dialogs from it. The constructor fills the
 * drop-downs from two stored procedures and from fixed lists, then loads the grid. Every drop-down
 * change, and every closed edit dialog, reloads the grid through GetVariantDetialsByFilter with
 * all five current selections. Each drop-down is bound to a dictionary, so its selected item is a
 * KeyValuePair whose key becomes a procedure parameter. The key types chosen in loadDefaulLists
 * must therefore match the casts in GetVariantDetialsByFilter.
 */
namespace QuariRel {
    using CommonShare;
    using CustomControls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmVariantManagement : Form {
        #region --- private member ---
        /// <summary>
        /// Snapshot of the whole grid drawn by btnPrint_Click; each print click replaces it with a
        /// new bitmap.
        /// </summary>
        private Bitmap bitmap;
        #endregion --- private member ---
        #region --- constructor ---
        public frmVariantManagement() {
            InitializeComponent();
            // Binding the drop-downs raises their SelectedValueChanged handlers, but the grid
            // query only runs once all five have a selection; the explicit call that follows loads
            // the grid regardless of what those events did.
            this.loadDefaulLists();
            GetVariantDetialsByFilter(); // get complete list when page load.
        }
        #endregion --- constructor ---

        /// <summary>
        /// Builds five lists, each headed by an "All" entry keyed 0 or "0", and binds them to the
        /// filter drop-downs with index 0 selected. All regions share one try, so an exception in
        /// any of them, such as a duplicate key from Dictionary.Add, is logged and leaves the later
        /// drop-downs without their bound lists.
        /// </summary>
        public void loadDefaulLists() 
        {
            var customer = new Dictionary<int, string>();
            var series = new Dictionary<string, string>();
            var variantType = new Dictionary<string, string>();
            Dictionary<int, string> orderType = new Dictionary<int, string>();
            var showQtyType = new Dictionary<int, string>();
            SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999);

            try {
                #region -- 1. load customer list --
                if (customer.Count == 0) {
                    string name = string.Empty;
                    customer.Clear();
                    customer.Add(0, "All Customers");
                    using (sqlCtrl) {
                        sqlCtrl.Parameters.Clear();
                        sqlCtrl.RunProc("db_GetAllCustomers");

                        while (sqlCtrl.sqlReader.Read()) {
                            // Rows with a blank CustomerID or Email are skipped, since the ID
                            // becomes the dictionary key and the email is the fallback display
                            // name.
                            if (!string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["CustomerID"].ToString()) && !string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["Email"].ToString())) {

                                name = string.Empty;
                                // Builds "Last, First": LastName "Doe" with FirstName "Jane" gives
                                // "Doe, Jane", FirstName "Jane" alone gives "Jane", and LastName
                                // "Doe" alone gives "Doe, ".
                                name = (string.IsNullOrEmpty(sqlCtrl.sqlReader["LastName"].ToString()) ? string.Empty : sqlCtrl.sqlReader["LastName"].ToString() + ", ") +
                                    (string.IsNullOrEmpty(sqlCtrl.sqlReader["FirstName"].ToString()) ? string.Empty : sqlCtrl.sqlReader["FirstName"].ToString());

                                // The "," test catches a whitespace-only LastName with no
                                // FirstName, which builds " , "; that case and an empty name both
                                // fall back to the email.
                                if (string.IsNullOrEmpty(name) || name.Trim() == ",") 
                                {
                                    name = sqlCtrl.sqlReader["Email"].ToString();
                                }
                                // A non-numeric CustomerID throws FormatException, and a repeated
                                // ID, or an ID of 0 that clashes with "All Customers", makes Add
                                // throw; either one ends the whole method in the catch.
                                customer.Add(Convert.ToInt32(sqlCtrl.sqlReader["CustomerID"].ToString()), name);
                            }
                        }
                    }
                    // Keeps one entry per customer ID, so two customers who both resolve to "Doe,
                    // Jane" both stay in the list. The lists below keep one entry per display
                    // text.
                    var newDict = customer
                    .GroupBy(kvp => kvp.Key)
                    .Select(g => g.First())
                    .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

                    // Setting the data source and the selected index raises SelectedValueChanged,
                    // which reaches GetVariantDetialsByFilter.
                    cbCustomers.DataSource = new BindingSource(newDict, null);
                    cbCustomers.DisplayMember = "Value";
                    cbCustomers.ValueMember = "Key";
                    cbCustomers.SelectedIndex = 0;
                }
                #endregion
                #region -- 2. load series code --            
                if (series.Count == 0) {
                    series.Clear();
                    series.Add("0", "All Series");
                    using (sqlCtrl)
                    {
                        sqlCtrl.Parameters.Clear();
                        sqlCtrl.AddParam(string.Empty, "@SearchFor", SqlDbType.NVarChar);
                        sqlCtrl.AddParam(null, "@IsActive", SqlDbType.Bit);
                        sqlCtrl.AddParam(string.Empty, "@SearchForCategory", SqlDbType.NVarChar);
                        sqlCtrl.RunProc("db_GetSeriesCodeList");
                        while (sqlCtrl.sqlReader.Read()) {
                            if (!string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["SeriesCode"].ToString()) && !string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["Description"].ToString())) {
                                // SeriesCode becomes the key sent as @SeriesCode; a repeated code,
                                // or a code of "0", makes Add throw and stops the remaining lists
                                // from loading.
                                series.Add(sqlCtrl.sqlReader["SeriesCode"].ToString(), sqlCtrl.sqlReader["Description"].ToString());
                            }
                        }
                    }
                    var newDict = series
                        .GroupBy(kvp => kvp.Value)
                        .Select(g => g.First())
                        .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                    cbSeries.DataSource = new BindingSource(newDict, null);
                    cbSeries.DisplayMember = "Value";
                    cbSeries.ValueMember = "Key";
                    cbSeries.SelectedIndex = 0;
                }
                #endregion
                #region -- 3.1 load Variant Type list --
                if (variantType.Count == 0) {
                    variantType.Clear();
                    // The keys, not the display texts, go to the procedure as @VariantType, with
                    // "0" for the All entry.
                    variantType.Add("0", "All Variant Type");
                    variantType.Add("standard", "Standard");
                    variantType.Add("cardStock", "CardStock");
                    variantType.Add("incentive", "Incentive");

                    var newDict = variantType
                        .GroupBy(kvp => kvp.Value)
                        .Select(g => g.First())
                        .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

                    cbVariantType.DataSource = new BindingSource(newDict, null);
                    cbVariantType.DisplayMember = "Value";
                    cbVariantType.ValueMember = "Key";
                    cbVariantType.SelectedIndex = 0;
                }
                #endregion
                #region -- 4. load Order Type list --
                if (orderType.Count == 0) {
                    orderType.Clear();
                    orderType.Add(0, "All Order Type");
                    // Keys are the integer values of the CustomerInfo.TransactionType members and
                    // are sent as @OrderType, with 0 for the All entry.
                    orderType.Add(Convert.ToInt32(CustomerInfo.TransactionType.Special_Order), "Special Order");
                    orderType.Add(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "Subscription");

                    var newDict = orderType
                        .GroupBy(kvp => kvp.Value)
                        .Select(g => g.First())
                        .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

                    cbOrderType.DataSource = new BindingSource(newDict, null);
                    cbOrderType.DisplayMember = "Value";
                    cbOrderType.ValueMember = "Key";
                    cbOrderType.SelectedIndex = 0;
                }
                #endregion
                #region -- 5. load show Qty type
                if (showQtyType.Count == 0) {
                    showQtyType.Clear();
                    // The integer keys 0, 1 and 2 are what GetVariantDetialsByFilter sends as
                    // @ShowQtyType.
                    showQtyType.Add(0, "All Qty");
                    showQtyType.Add(1, "Qty Req Only");
                    showQtyType.Add(2, "Qty Ord Only");

                    var newDict = showQtyType
                        .GroupBy(kvp => kvp.Value)
                        .Select(g => g.First())
                        .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

                    cbShowQty.DataSource = new BindingSource(newDict, null);
                    cbShowQty.DisplayMember = "Value";
                    cbShowQty.ValueMember = "Key";
                    cbShowQty.SelectedIndex = 0;
                }
                #endregion
            } catch (Exception ex) { HelperMethods.addActionLog("frmVariantManagement loadDefaulLists Error: " + ex.Message); }
        }

        /// <summary>
        /// Reloads the grid and both total labels from db_GetVariantdData using the five selected
        /// keys. Utils.ShowLoader runs before the query and
        /// Utils.HideLoader after it, and both run on every call even when the query is
        /// skipped. Errors go to Utils.LogAPIData and stop the load part-way, leaving whatever rows
        /// were already added.
        /// </summary>
        public void GetVariantDetialsByFilter() {
            try {

                Utils.ShowLoader();

                int reqTotal = 0, ordTotal = 0, intReqQty = 0, intOrdQty = 0;
                string strAutoment = string.Empty;

                // While any drop-down has no selection, as happens while loadDefaulLists is still
                // binding them, the grid and totals keep their current contents.
                if (cbCustomers.SelectedItem != null && cbSeries.SelectedItem != null && cbVariantType.SelectedItem != null && cbOrderType.SelectedItem != null && cbShowQty.SelectedItem != null) {
                    // Cleared first, so each reload replaces the rows instead of appending to
                    // them.
                    dgvVariantMgtMainGrid.Rows.Clear();

                    using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999)) {

                        // Each cast must match the dictionary type used for that drop-down in
                        // loadDefaulLists; a mismatch throws InvalidCastException, which the catch
                        // below logs.
                        sqlCtrl.AddParam(((KeyValuePair<int, string>)cbCustomers.SelectedItem).Key, "@CustomerId", SqlDbType.Int);
                        sqlCtrl.AddParam(((KeyValuePair<string, string>)cbSeries.SelectedItem).Key, "@SeriesCode", SqlDbType.NVarChar);
                        sqlCtrl.AddParam(((KeyValuePair<string, string>)cbVariantType.SelectedItem).Key, "@VariantType", SqlDbType.NVarChar);
                        sqlCtrl.AddParam(((KeyValuePair<int, string>)cbOrderType.SelectedItem).Key, "@OrderType", SqlDbType.Int);
                        sqlCtrl.AddParam(((KeyValuePair<int, string>)cbShowQty.SelectedItem).Key, "@ShowQtyType", SqlDbType.NVarChar);
                        sqlCtrl.RunProc("db_GetVariantdData");
                        while (sqlCtrl.sqlReader.Read()) {

                            // Marks the Auto column with "*" when Qty exceeds 1. A DBNull Qty
                            // leaves the Auto column empty.
                            if (sqlCtrl.sqlReader["Qty"] != DBNull.Value && Convert.ToInt32(sqlCtrl.sqlReader["Qty"]) > 1)
                                strAutoment = "*";
                            else
                                strAutoment = string.Empty;

                            intReqQty = sqlCtrl.sqlReader["Qty"] != DBNull.Value ? Convert.ToInt32(sqlCtrl.sqlReader["Qty"]) : 0;
                            intOrdQty = sqlCtrl.sqlReader["Qty"] != DBNull.Value ? Convert.ToInt32(sqlCtrl.sqlReader["Qty"]) : 0;

                            // Values fill the columns by position in designer order: Id,
                            // SeriesCode, MainCvr, StdVar, CardVar, EditVar (false), PostSubIssue,
                            // Void (1), Auto, Variant, Type, Customer, CustomerId, StoreId, SKU,
                            // Description, IssueNo, QtyReq, QtyOrd. The Edit button column takes
                            // its text from the column itself. Adding or moving a column means
                            // changing this array too.
                            dgvVariantMgtMainGrid.Rows.Add(new Object[] { sqlCtrl.sqlReader["rowguid"].ToString(), sqlCtrl.sqlReader["SeriesCode"].ToString(), Convert.ToInt32(sqlCtrl.sqlReader["MainCvr"]), 
                                                                          Convert.ToInt32(sqlCtrl.sqlReader["StdVar"]), Convert.ToInt32(sqlCtrl.sqlReader["CardVar"]), false,
                                                                          Convert.ToInt32(sqlCtrl.sqlReader["PostSubIssue"]), 1, strAutoment,
                                                                          sqlCtrl.sqlReader["VariantNumber"].ToString(), sqlCtrl.sqlReader["variantType"].ToString(),
                                                                          sqlCtrl.sqlReader["CustomerName"].ToString(), sqlCtrl.sqlReader["CustomerID"].ToString(), sqlCtrl.sqlReader["StoreID"].ToString(),
                                                                          sqlCtrl.sqlReader["Sku"].ToString(), sqlCtrl.sqlReader["Description"].ToString(), sqlCtrl.sqlReader["variantIssueNumber"].ToString(),
                                                                          intReqQty, intOrdQty });

                            // Running totals: rows with Qty 2 and 1 give 3. They reach the labels
                            // only after the reader is exhausted.
                            reqTotal = reqTotal + intReqQty;
                            ordTotal = ordTotal + intOrdQty;
                        }
                        sqlCtrl.Close();
                    }
                    lblQtyOrd.Text = ordTotal.ToString();
                    lblQtyReq.Text = reqTotal.ToString();
                }

                Utils.HideLoader();
            } catch (Exception ex) {
                Utils.LogAPIData(DateTime.Now, false, "Error: " + ex.Message, "GetVariantDetialsByFilter");
            }
        }
        #region -- Print Variant Management Report --
        /// <summary>
        /// Captures the grid as one bitmap, then opens the print preview at 100% zoom.
        /// </summary>
        private void btnPrint_Click(Object sender, EventArgs e) {
            //preview printing
            ////ensure grid fits on a single page
            int savedheight = dgvVariantMgtMainGrid.Height;

            // Stretches the grid to RowCount times the template row height so every row is drawn
            // into the bitmap, not just the visible ones, plus the column header height; for
            // example, 30 rows at 22 pixels gives 660 plus the header. With no rows only the
            // header is drawn.
            dgvVariantMgtMainGrid.Height = dgvVariantMgtMainGrid.ColumnHeadersHeight + dgvVariantMgtMainGrid.RowCount * dgvVariantMgtMainGrid.RowTemplate.Height;
            if (bitmap != null) bitmap.Dispose();
            bitmap = new Bitmap(dgvVariantMgtMainGrid.Width, dgvVariantMgtMainGrid.Height);
            dgvVariantMgtMainGrid.DrawToBitmap(bitmap, new Rectangle(0, 0, dgvVariantMgtMainGrid.Width, dgvVariantMgtMainGrid.Height));
            // Puts back the on-screen height after drawing, so the form layout is unchanged.
            dgvVariantMgtMainGrid.Height = savedheight;

            //display
            VariantMgtprintPreviewDialog.Document = VariantMgtprintDocument;
            VariantMgtprintPreviewDialog.PrintPreviewControl.Zoom = 1.0;
            VariantMgtprintPreviewDialog.ShowDialog();
        }
        #endregion
        #region -- btnVoidVarReq_Click --
        private void btnVoidVarReq_Click(Object sender, EventArgs e) {

        }
        #endregion
        #region -- btnSearch_Click --
        private void btnSearch_Click(Object sender, EventArgs e) {
            // Opens the search popup modally at offset (5, 94) through HelperMethods.re_locate;
            // the using block disposes it once it closes, and the grid keeps its current rows.
            using (VariantManagementSearchPopUp objSerach = new VariantManagementSearchPopUp()) {
                HelperMethods.re_locate(objSerach, 5, 94);
                objSerach.ShowDialog();
            }
        }
        #endregion
        #region -- btnAddByItem_Click --
        private void btnAddByItem_Click(Object sender, EventArgs e) {
            // Same pattern as the search popup: shown modally at the same offset and disposed
            // after it closes, without reloading the grid.
            using (frmVariantRequestByItem frmReqestByItem = new frmVariantRequestByItem()) {
                HelperMethods.re_locate(frmReqestByItem, 5, 94);
                frmReqestByItem.ShowDialog();
            }
        }
        #endregion
        #region -- btnSave_Click --
        /// <summary>
        /// Only closes the form; nothing is written from here.
        /// </summary>
        private void btnSave_Click(Object sender, EventArgs e) {
            this.Close();
        }
        #endregion
        #region -- dgvVariantMgtMainGrid_CellContentClick --
        /// <summary>
        /// The designer wires this handler to the grid's CellClick event, so a click anywhere in an
        /// Edit cell opens the editor, not only a click on the button. RowIndex -1 is the header
        /// row and is ignored.
        /// </summary>
        private void dgvVariantMgtMainGrid_CellContentClick(Object sender, DataGridViewCellEventArgs e) {

            if (e.RowIndex >= 0 && e.ColumnIndex == dgvVariantMgtMainGrid.Columns["dgvVariantMgtMainGridEdit"].Index) {
                // The row's SKU and Id are stored in CustomerInfo before the popup is created.
                CustomerInfo.SetVariantMgtSku(dgvVariantMgtMainGrid.Rows[e.RowIndex].Cells["dgvVariantMgtMainGridSKU"].Value.ToString());
                CustomerInfo.SetVariantMgtId(dgvVariantMgtMainGrid.Rows[e.RowIndex].Cells["dgvVariantMgtMainGridId"].Value.ToString());

                using (frmVariantMaintancePopup objVar = new frmVariantMaintancePopup()) {
                    // Set the selected data to the controls
                    HelperMethods.re_locate(objVar, 5, 94);
                    // Hidden columns supply the id, customer id, store id and series code. An
                    // empty id cell makes Convert.ToInt32 throw FormatException, and a null cell
                    // value throws on ToString; neither is caught here.
                    objVar.loadSelectedData(dgvVariantMgtMainGrid.Rows[e.RowIndex].Cells["dgvVariantMgtMainGridId"].Value.ToString(),
                                            Convert.ToInt32(dgvVariantMgtMainGrid.Rows[e.RowIndex].Cells["dgvVariantMgtMainGridCustomerId"].Value.ToString()),
                                            Convert.ToInt32(dgvVariantMgtMainGrid.Rows[e.RowIndex].Cells["dgvVariantMgtMainGridCustomerStoreId"].Value.ToString()),
                                            dgvVariantMgtMainGrid.Rows[e.RowIndex].Cells["dgvVariantMgtMainSeriesCode"].Value.ToString(),
                                            dgvVariantMgtMainGrid.Rows[e.RowIndex].Cells["dgvVariantMgtMainGridDescription"].Value.ToString(),
                                            true, true, true, "Variant Management");

                    objVar.ShowDialog();
                }
                // Reloads with the current filters after the editor closes, so changes made there
                // show in the grid and totals.
                GetVariantDetialsByFilter();
            }
        }
        #endregion
        #region -- cbCustomers_SelectedValueChanged --
        /// <summary>
        /// Any filter change re-runs the whole query with all five selections; this also fires
        /// while loadDefaulLists binds the lists.
        /// </summary>
        private void cbCustomers_SelectedValueChanged(Object sender, EventArgs e) {
            GetVariantDetialsByFilter();
        }
        #endregion
        #region -- cbSeries_SelectedValueChanged --
        private void cbSeries_SelectedValueChanged(Object sender, EventArgs e) {
            GetVariantDetialsByFilter();
        }
        #endregion
        #region -- cbVariantType_SelectedValueChanged --
        private void cbVariantType_SelectedValueChanged(Object sender, EventArgs e) {
            GetVariantDetialsByFilter();
        }
        #endregion
        #region -- cbOrderType_SelectedValueChanged --
        private void cbOrderType_SelectedValueChanged(Object sender, EventArgs e) {
            GetVariantDetialsByFilter();
        }
        #endregion
        #region -- cbShowQty_SelectedValueChanged --
        private void cbShowQty_SelectedValueChanged(Object sender, EventArgs e) {
            GetVariantDetialsByFilter();
        }
        #endregion
    }
}
