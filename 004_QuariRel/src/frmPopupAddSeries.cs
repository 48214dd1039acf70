/*
 * Lets staff search comic series and add one series, or every series in a group, to the current
 * customer's subscriptions. The constructor fills the category combo before the grid, because the
 * grid query reads the combo's selected item. BindAddSeriesGridView is the one query path. Find,
 * Enter in the search box, the Active Only box, New Search and both Select branches all rebuild
 * the grid through it from the text box, combo and checkbox. Select reads the single selected row
 * and either posts the series through Utils.subscriptionProduct or expands a
 * group from the database. It then hands each series to Utils.manageSeriesCodes.
 */
using CustomControls;
using QuariRel.Shared.RestHelperEntity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace QuariRel
{
    public partial class frmPopupAddSeries : CustomForm //Form
    {
        public frmPopupAddSeries()
        {
            InitializeComponent();
            // .NET scales the minimum and maximum size with the form's font and Mono does not, so
            // under Mono's larger font they would cut the buttons off: both are the scaled size.
            MinimumSize = MaximumSize = Size;
            txtSearchFor.Text = string.Empty;
            // loadCategoryList must run first. With no selected item, the cast of
            // CbxSMCategory.SelectedItem to KeyValuePair throws, and the bind logs the error and
            // leaves an empty grid.
            loadCategoryList();
            BindAddSeriesGridView();
        }

        /// <summary>
        /// Rebuilds the grid from scratch from the current filters. Any exception, such as a
        /// conversion error on the account number, is logged and leaves the grid with whatever rows
        /// were added before it.
        /// </summary>
        public void BindAddSeriesGridView()
        {
            try
            {
                Utils.ShowLoader();
                // Unchecked sends NULL rather than false, so the active flag sent is only ever
                // true or NULL.
                bool? isActiveAddSeries = null;
                if (chkActiveOnly.Checked == true)
                {
                    isActiveAddSeries = true;
                }
                string category = string.Empty;
                // The filter sent is the category's display name (the dictionary Value), not its
                // code. The "All Category" entry is turned into an empty string.
                category = ((KeyValuePair<string, string>)CbxSMCategory.SelectedItem).Value.ToString();
                if (((KeyValuePair<string, string>)CbxSMCategory.SelectedItem).Value.ToString() == "All Category")
                {
                    category = string.Empty;
                }
                // Rows are cleared before the query, so a failing query leaves the grid empty
                // rather than showing stale results.
                dataGridViewAddSeries.Rows.Clear();
                using (SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    // A blank account number is sent as 0. A non-numeric one makes Convert.ToInt32
                    // throw into the catch below.
                    sql.AddParam((string.IsNullOrWhiteSpace(CustomerInfo.CustomerAcctNo)) ? 0 : Convert.ToInt32(CustomerInfo.CustomerAcctNo), "@CustomerID", SqlDbType.Int);
                    sql.AddParam(txtSearchFor.Text, "@SearchFor", SqlDbType.NVarChar);
                    sql.AddParam(isActiveAddSeries, "@IsActive", SqlDbType.Bit);
                    sql.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusTypeId", SqlDbType.Int);
                    sql.AddParam(category, "@Category", SqlDbType.NVarChar);
                    sql.RunProc("db_GetSeriesList");
                    while (sql.sqlReader.Read())
                    {
                        // Rows with a blank description or series code are dropped. A row with a
                        // blank _Id is kept, and btnSelect treats it as a group.
                        if (!string.IsNullOrWhiteSpace(sql.sqlReader["Description"].ToString()) && !string.IsNullOrWhiteSpace(sql.sqlReader["SeriesCode"].ToString()))
                        {
                            // Cell order must match the designer's column order: _Id, series code,
                            // description, category, frequency, qty.
                            string[] row = { sql.sqlReader["_Id"].ToString(), sql.sqlReader["SeriesCode"].ToString(), Utils.HtmlToText(sql.sqlReader["Description"].ToString()), sql.sqlReader["CategoryName"].ToString(), sql.sqlReader["Frequency"].ToString(), sql.sqlReader["Qty"].ToString() };
                            dataGridViewAddSeries.Rows.Add(row);
                        }
                    }
                    sql.Close();
                }
            }
            catch (System.Exception ex)
            {
                Utils.HideLoader();
                HelperMethods.addActionLog("frmPopupAddSeries BindAddSeriesGridView error " + ex.Message);
            }
            Utils.HideLoader();
        }

        private void loadCategoryList()
        {
            try
            {
                // Keyed by category code, with the display name as value. Key "0" is added first
                // so it becomes the first item, which SelectedIndex = 0 picks below.
                Dictionary<string, string> allCategory = new Dictionary<string, string>();
                allCategory.Add("0", "All Category");
                using (SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    sql.Parameters.Clear();
                    sql.RunProc("db_GetCategoryList");
                    while (sql.sqlReader.Read())
                    {
                        // Only rows with a blank ParentClassID are listed. A repeated category
                        // code makes Add throw, which skips the binding below and leaves the combo
                        // without items.
                        if (!string.IsNullOrWhiteSpace(sql.sqlReader["category"].ToString()) && string.IsNullOrWhiteSpace(sql.sqlReader["ParentClassID"].ToString()))
                        {
                            allCategory.Add(sql.sqlReader["category"].ToString(), sql.sqlReader["categoryName"].ToString());
                        }
                    }
                    sql.Close();

                }
                // Keeps the first code for each display name. For example, codes A1 and B2 both
                // named Marvel leave only A1.
                var catItems = allCategory.GroupBy(x => x.Value).Select(grp => grp.First()).ToDictionary(x => x.Key, x => x.Value); //get distinct value
                var myCategory = catItems.GroupBy(x => x.Value).Select(grp => grp.First()).ToDictionary(x => x.Key, x => x.Value);
                // DataSource is cleared before Items.Clear because a bound combo's Items can't be
                // changed directly.
                CbxSMCategory.DataSource = null;
                CbxSMCategory.Items.Clear();
                CbxSMCategory.DataSource = new BindingSource(myCategory, null);
                CbxSMCategory.DisplayMember = "Value";
                CbxSMCategory.ValueMember = "Key";
                CbxSMCategory.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils loadCategoryList Error: " + ex.Message);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // The bind also calls Utils.ShowLoader and Utils.HideLoader itself, so this pair wraps around
            // that one. The finally runs endscro whatever the bind does.
            Utils.ShowLoader();
            try
            {
                BindAddSeriesGridView();
            }
            finally
            {
                Utils.HideLoader();
            }
        }

        private void txtSearchFor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from reaching the single-line text box,
                // and the same search as Find then runs.
                e.SuppressKeyPress = true;
                btnFind_Click(this, new EventArgs());
            }
        }

        private void chkSelectQty_CheckedChanged(object sender, EventArgs e)
        {
            chkSelectQty_CheckedChanged((CheckBox)sender);
        }

        /// <summary>
        /// Only toggles visibility of the Qty column, which the designer hides. Select reads the
        /// quantity from that column whether or not it is shown.
        /// </summary>
        private void chkSelectQty_CheckedChanged(CheckBox sender)
        {
            if (chkSelectQty.Checked)
            {
                dataGridViewAddSeries.Columns["ASColumnQty"].Visible = true;
            }
            else
            {
                dataGridViewAddSeries.Columns["ASColumnQty"].Visible = false;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            Utils.ShowLoader();
            try
            {
                // MultiSelect is off and selection covers whole rows, so SelectedRows[0] is the
                // only selection.
                if (dataGridViewAddSeries.SelectedRows.Count > 0)
                {
                    // A non-blank _Id means a single series. A blank _Id means the series code is
                    // a group code, which the else branch handles.
                    if (!string.IsNullOrWhiteSpace(dataGridViewAddSeries.SelectedRows[0].Cells["ASColumn_Id"].Value.ToString()))
                    {
                        // The subscription is posted by series code and customer email as Pending
                        // from the WooPos source. The local list changes only when
                        // response.success is true.
                        var response = Utils.subscriptionProduct(dataGridViewAddSeries.SelectedRows[0].Cells["ASColumnSeriesCode"].Value.ToString(), CustomerInfo.CustomerEmail, Convert.ToInt32(SubscriptionStatus.Pending), Convert.ToInt32(SubscriptionSource.WooPos));
                        if (response.success == true)
                        {
                            // Quantity comes from the Qty cell, filled from the query's Qty value.
                            // A non-numeric value throws, and with no catch here the exception
                            // leaves the method after the finally runs.
                            bool success = Utils.manageSeriesCodes(0, dataGridViewAddSeries.SelectedRows[0].Cells["ASColumn_Id"].Value.ToString()
                                , false
                                , dataGridViewAddSeries.SelectedRows[0].Cells["ASColumnSeriesCode"].Value.ToString()
                                , dataGridViewAddSeries.SelectedRows[0].Cells["ASColumnSeriesDescription"].Value.ToString()
                                , Convert.ToInt32(dataGridViewAddSeries.SelectedRows[0].Cells["ASColumnQty"].Value.ToString()), 0, 0, 1
                                , Convert.ToInt32(CustomerInfo.IsStdVar), Convert.ToInt32(CustomerInfo.IsCardVar), 0, Convert.ToInt32(CustomerInfo.PostSubIssues), Convert.ToInt32(CustomerInfo.CustomerAcctNo), Convert.ToInt32(CustomerInfo.TransactionType.Subscription), CustomerInfo.StoreID
                                , 0
                                );
                            // Resetting the filters and rebinding clears the search. Unchecking
                            // Active Only also fires its handler, which rebinds once more if the
                            // box was checked.
                            txtSearchFor.Text = string.Empty;
                            chkSelectQty.Checked = false;
                            chkActiveOnly.Checked = false;

                            BindAddSeriesGridView();
                            using (frmAddSeriesConfirm frmAddSeriesConfirm = new frmAddSeriesConfirm())
                            {
                                // endscro runs before the modal confirmation opens, and again in
                                // the finally.
                                Utils.HideLoader();
                                frmAddSeriesConfirm.ShowDialog();

                            }
                        }
                        else
                        {
                            CustomControls.CustomMessageBox.Show("Something went wrong. Please try again.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        using (SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 1))
                        {
                            // The group's member series are read from the database, and each is
                            // added with the group row's quantity. This branch posts nothing
                            // through insertSubscriptionByGroupCodeparrallel.
                            sql.AddParam(dataGridViewAddSeries.SelectedRows[0].Cells["ASColumnSeriesCode"].Value, "@GroupCode", SqlDbType.NVarChar);
                            sql.RunProc("db_getUserDefinedSeriesAlreadyInGroup");
                            while (sql.sqlReader.Read())
                            {
                                // Here the series code goes through trimSignature and the
                                // description doesn't, the reverse of the grid binding.
                                bool success = Utils.manageSeriesCodes(0, sql.sqlReader["Id"].ToString()
                               , false
                               , Utils.HtmlToText(sql.sqlReader["SeriesCode"].ToString())
                               , sql.sqlReader["Description"].ToString()
                               , Convert.ToInt32(dataGridViewAddSeries.SelectedRows[0].Cells["ASColumnQty"].Value.ToString()), 0, 0, 1
                               , Convert.ToInt32(CustomerInfo.IsStdVar), Convert.ToInt32(CustomerInfo.IsCardVar), 0, Convert.ToInt32(CustomerInfo.PostSubIssues), Convert.ToInt32(CustomerInfo.CustomerAcctNo), Convert.ToInt32(CustomerInfo.TransactionType.Subscription), CustomerInfo.StoreID
                               , 0
                               ); // add group series in grid
                            }
                            sql.Close();
                        }
                        txtSearchFor.Text = string.Empty;
                        chkSelectQty.Checked = false;
                        chkActiveOnly.Checked = false;

                        BindAddSeriesGridView();

                        using (frmAddSeriesConfirm frmAddSeriesConfirm = new frmAddSeriesConfirm())
                        {
                            Utils.HideLoader();
                            frmAddSeriesConfirm.ShowDialog();
                        }
                    }
                }
                else
                {
                    CustomControls.CustomMessageBox.Show("Please select a row.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            finally
            {
                Utils.HideLoader();
            }
        }

        private void btnNewSearch_Click(object sender, EventArgs e)
        {
            // Same reset as after a selection. The filters are cleared, chkSelectQty's handler
            // hides the Qty column, and the grid reloads.
            txtSearchFor.Text = string.Empty;
            chkSelectQty.Checked = false;
            chkActiveOnly.Checked = false;
            BindAddSeriesGridView();
        }

        private void chkActiveOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling re-queries at once. A category change has no handler and takes effect on
            // the next query.
            BindAddSeriesGridView();
        }

        private void dataGridViewAddSeries_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
