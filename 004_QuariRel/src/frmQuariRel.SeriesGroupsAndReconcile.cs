/*
 * Backs two parts of the comic dialog: user-defined series groups and the distributor reconcile
 * grid. Adding or renaming a group sends a code and the typed name to one stored procedure, then
 * refreshes the group list. Choosing a distributor loads its pending lines into two stores filled
 * from the same reader rows. The _ReconCileGridEntity list is what saving and posting use. A
 * DataTable bound to dgvReconcileInvoice is what staff see and tick. Posting first checks every
 * line's min and max against its reorder point, then writes each line to inventory, and passes the
 * same list as JSON to the receiving dialog.
 */
using CustomControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PosFront;
using QuariRel.Shared.RestHelperEntity;
using Newtonsoft.Json;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {
        //Add User Defined Series Group
        private void btnUsrDefSerGrpAddGroup_Click(object sender, EventArgs e)
        {
            // Any exception is logged with the handler's name and shown. The list refresh and
            // success message sit after the procedure call, so a failing call leaves the list as
            // it was.
            try
            {
                // Because of the trim, a name made only of spaces counts as empty.
                if (txtUsrDefSerGrpName.Text.Trim() == "")
                {
                    CustomMessageBox.Show("Please enter a name for group.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The flag starts false and is only ever set to true, so a single matching row is
                // enough to block the save.
                bool exists = false;
                //Check series group exist or not
                foreach (ListViewItem i in ltvUserDefinedSeriesGroup.Items)
                {
                    // With no row selected this is an add. The typed name, trimmed, is compared
                    // with each row's name column (SubItems[1]) using an exact, case-sensitive
                    // match. With a row selected, the same match is made against every other row,
                    // so a group may keep its own name.
                    if (ltvUserDefinedSeriesGroup.SelectedItem == null)
                    {
                        if (i.SubItems[1].Text == txtUsrDefSerGrpName.Text.Trim())
                            exists = true;
                    }
                    else if (i.Text != ltvUserDefinedSeriesGroup.SelectedItem.Text && i.SubItems[1].Text == txtUsrDefSerGrpName.Text.Trim())
                    {
                        exists = true;
                        break;
                    }
                }
                // A duplicate stops the handler before any database call, and the textbox keeps
                // the typed name.
                if (exists)
                {
                    CustomMessageBox.Show("A series group with this name already exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string msg = "User series group added successfully.";
                // Code 0 pairs with the "added" message. With a row selected, its first column is
                // parsed as an int and pairs with the "updated" message. A non-numeric first
                // column would throw here and end in the catch below.
                if (ltvUserDefinedSeriesGroup.SelectedItem == null)
                    selectedCode = 0;
                else
                {
                    selectedCode = Convert.ToInt32(ltvUserDefinedSeriesGroup.SelectedItem.Text);
                    msg = "User series group updated successfully.";
                }
                using (var sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    sql.AddParam(selectedCode, "@Code", System.Data.SqlDbType.Int);
                    // The untrimmed textbox text is sent, so spaces typed around the name go to
                    // the procedure as entered.
                    sql.AddParam(txtUsrDefSerGrpName.Text, "@Description", System.Data.SqlDbType.VarChar);
                    sql.RunProc("db_AddUpdateUserDefinedSeriesGroup");
                    // The textbox is cleared only after RunProc returns, so a failed call keeps
                    // the name for another try.
                    txtUsrDefSerGrpName.Text = string.Empty;
                    sql.Close();
                }
                // Puts the button caption back to its add wording after either an add or an
                // update.
                btnUsrDefSerGrpAddGroup.Text = "Add New Group";
                LoadExistingUsrDfnSerGrp();
                CustomMessageBox.Show(msg, "Success", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                // Logs first and then shows the message, so the log entry exists even if the
                // dialog is dismissed unread.
                HelperMethods.addActionLog("btnUsrDefSerGrpAddGroup_Click error " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Edit Group
        private void btnUsrDefSerGrpEditGroup_Click(object sender, EventArgs e)
        {
            // Editing needs a selected row. The maintenance dialog then receives that group's name
            // from the second column, not its numeric code.
            if (ltvUserDefinedSeriesGroup.SelectedItem == null)
            {
                CustomMessageBox.Show("Please select group from List", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Utils.ShowLoader();

            // The using disposes the dialog once the modal ShowDialog returns. Nothing from it is
            // read back, and the group list is not refreshed here.
            using (frmGroupSubscriptionMaintenance frnGrpMaintenance = new frmGroupSubscriptionMaintenance(ltvUserDefinedSeriesGroup.SelectedItems[0].SubItems[1].Text))
            {
                frnGrpMaintenance.ShowDialog();
            }
        }

        #region Reconcile Invoice
        /// <summary>
        /// Each change of distributor rebuilds the grid and list from the database. Accept and deny
        /// choices that were not saved are replaced by the stored values.
        /// </summary>
        private void cmbRecInvDistributores_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadReconcileDefaultData();
        }

        /// <summary>
        /// Ticks the Accept column (the last of the bound columns) and the matching entry of the
        /// _ReconCileGridEntity list, which saving serializes; grid rows and list entries share
        /// their index.
        /// </summary>
        private void btnReinvoiceAcceptAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvReconcileInvoice.Rows)
            {
                row.Cells[14].Value = true;
                _ReconCileGridEntity[row.Index].Accept = true;
            }
        }

        /// <summary>
        /// As with Accept All, but clearing the Accept column and the list entries.
        /// </summary>
        private void btnReinvoiceDenyAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvReconcileInvoice.Rows)
            {
                row.Cells[14].Value = false;
                _ReconCileGridEntity[row.Index].Accept = false;
            }
        }
        #region Database Operations
        /// <summary>
        /// Loads the selected distributor's pending lines for the current store. Nothing loads when
        /// no distributor is selected or when the combo holds a single item. In those cases the
        /// grid keeps its previous contents, but frmRunning.close() still runs at the end.
        /// </summary>
        public void LoadReconcileDefaultData()
        {
            if (cmbRecInvDistributores.SelectedItem != null)
            {
                bool showNotification = cmbRecInvDistributores.Items.Count > 1;
                if (showNotification)
                {
                    frmRunning.show("Comic Module", "Loading data. Please Wait...");

                    // The list is replaced rather than appended to, so it holds only the lines
                    // from the latest load.
                    _ReconCileGridEntity = new List<ReconCileGridEntity>();
                    dgvReconcileInvoice.AllowUserToDeleteRows = true;
                    // DataSource is cleared before Rows.Clear() because a data-bound DataGridView
                    // does not let its rows be cleared directly.
                    dgvReconcileInvoice.DataSource = null;
                    dgvReconcileInvoice.Rows.Clear();
                    DataTable dwCopy = new DataTable();

                    int totalCols = _reconcileColumns.Split(',').Length;

                    for (int i = 0; i < totalCols; i++)
                    {
                        if (i == totalCols - 1)
                        {
                            // Column names are lower-cased here. Header captions are set later
                            // from the original-case list.
                            dwCopy.Columns.Add(_reconcileColumns.Split(',')[i].ToLower(), typeof(bool));
                        }
                        else
                            dwCopy.Columns.Add(_reconcileColumns.Split(',')[i].ToLower(), typeof(string));
                    }
                    using (SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 120))
                    {
                        sql.Parameters.Clear();
                        // The combo items are KeyValuePair<string, string>, and the Value part is
                        // what the procedure receives as the distributor type.
                        sql.AddParam(((KeyValuePair<string, string>)cmbRecInvDistributores.SelectedItem).Value, "@DistributorType", SqlDbType.NVarChar);
                        sql.AddParam(Stores.StoreID, "@StoreId", SqlDbType.Int);
                        sql.RunProc("db_GetReconcileTempData");

                        while (sql.sqlReader.Read())
                        {
                            // A Qty that is blank after RemoveSpecial becomes 0. Cost and Price
                            // are rounded to two places and kept as strings. TotalCost multiplies
                            // the integer Qty by the already-rounded cost and rounds again: Qty 3
                            // with Cost 2.499 gives 2.50, then 7.50. StoreId takes
                            // Stores.WebStoreID, while the query above was filtered by
                            // Stores.StoreID.
                            ReconCileGridEntity item = new ReconCileGridEntity()
                            {
                                Sku = RemoveSpecial(sql.sqlReader["Sku"].ToString()),
                                ItemNumber = RemoveSpecial(sql.sqlReader["ItemNumber"].ToString()),
                                Description = sql.sqlReader["Description"].ToString(),
                                Qty = string.IsNullOrWhiteSpace(RemoveSpecial(sql.sqlReader["Qty"].ToString())) ? 0 : Convert.ToInt32(RemoveSpecial(sql.sqlReader["Qty"].ToString())),
                                Cost = Math.Round(Convert.ToDecimal(RemoveSpecial(sql.sqlReader["Cost"].ToString())), 2).ToString(),
                                Price = Math.Round(Convert.ToDecimal(RemoveSpecial(sql.sqlReader["Price"].ToString())), 2).ToString(),
                                TotalCost = (Math.Round(Convert.ToInt32(sql.sqlReader["Qty"].ToString()) * Math.Round(Convert.ToDecimal(RemoveSpecial(sql.sqlReader["Cost"].ToString())), 2), 2)).ToString(),
                                PONumber = sql.sqlReader["PONumber"].ToString(),
                                ReorderPointOldQty = Convert.ToInt32(sql.sqlReader["ReorderPointOldQty"].ToString()),
                                ReorderPointNewQty = Convert.ToInt32(sql.sqlReader["ReorderPointNewQty"].ToString()),
                                RestockLevelOldMinQty = Convert.ToInt32(sql.sqlReader["RestockLevelOldMinQty"].ToString()),
                                RestockLevelNewMinQty = Convert.ToInt32(sql.sqlReader["RestockLevelNewMinQty"].ToString()),
                                RestockLevelOldMaxQty = Convert.ToInt32(sql.sqlReader["RestockLevelOldMaxQty"].ToString()),
                                RestockLevelNewMaxQty = Convert.ToInt32(sql.sqlReader["RestockLevelNewMaxQty"].ToString()),
                                StoreId = Stores.WebStoreID
                            };
                            // The list entry and the DataRow come from the same reader row. The
                            // list and the table therefore hold the same lines in the same load
                            // order.
                            _ReconCileGridEntity.Add(item);

                            DataRow dr = dwCopy.NewRow();
                            // The grid order differs from the entity's property order. After the
                            // two reorder points come old min, old max, new min and new max, which
                            // is the layout ResetReconcileInvoiceGridUI labels. Index 13 holds the
                            // Sku as read, without RemoveSpecial, unlike the list's Sku.
                            for (int i = 0; i < totalCols; i++)
                            {
                                if (i == 0)
                                    dr[i] = RemoveSpecial(sql.sqlReader["ItemNumber"].ToString());
                                else if (i == 1)
                                    dr[i] = sql.sqlReader["Description"].ToString();
                                else if (i == 2)
                                    dr[i] = RemoveSpecial(sql.sqlReader["Qty"].ToString());
                                else if (i == 3)
                                    dr[i] = Math.Round(Convert.ToDecimal(RemoveSpecial(sql.sqlReader["Cost"].ToString())), 2).ToString();
                                else if (i == 4)
                                    dr[i] = Math.Round(Convert.ToDecimal(RemoveSpecial(sql.sqlReader["Price"].ToString())), 2).ToString();
                                else if (i == 5)
                                    dr[i] = (Math.Round(Convert.ToInt32(sql.sqlReader["Qty"].ToString()) * Math.Round(Convert.ToDecimal(RemoveSpecial(sql.sqlReader["Cost"].ToString())), 2), 2)).ToString();
                                else if (i == 6)
                                    dr[i] = sql.sqlReader["PONumber"].ToString();
                                else if (i == 7)
                                    dr[i] = sql.sqlReader["ReorderPointOldQty"].ToString();
                                else if (i == 8)
                                    dr[i] = sql.sqlReader["ReorderPointNewQty"].ToString();
                                else if (i == 9)
                                    dr[i] = sql.sqlReader["RestockLevelOldMinQty"].ToString();
                                else if (i == 10)
                                    dr[i] = sql.sqlReader["RestockLevelOldMaxQty"].ToString();
                                else if (i == 11)
                                    dr[i] = sql.sqlReader["RestockLevelNewMinQty"].ToString();
                                else if (i == 12)
                                    dr[i] = sql.sqlReader["RestockLevelNewMaxQty"].ToString();
                                else if (i == 13)
                                    dr[i] = sql.sqlReader["Sku"].ToString();
                                else if (i == 14)
                                    dr[i] = Convert.ToBoolean(sql.sqlReader["Accept"]);
                            }
                            dwCopy.Rows.Add(dr);
                        }
                        // The reader is closed before binding. The DataTable is already complete,
                        // so binding needs no open connection.
                        sql.Close();
                        // Binding auto-generates the grid columns, which
                        // ResetReconcileInvoiceGridUI then styles by position. Sku stays in the
                        // table, so it travels with each row, but it is hidden from view.
                        dgvReconcileInvoice.DataSource = dwCopy;
                        dgvReconcileInvoice.Columns["sku"].Visible = false;
                        // Removes the blank new-entry row, so the row loops in Accept All and Deny
                        // All see only loaded lines.
                        dgvReconcileInvoice.AllowUserToAddRows = false;

                        ResetReconcileInvoiceGridUI();
                    }
                }
            }
            frmRunning.close();
        }

        /// <summary>
        /// Styles columns by position, so it must run after binding and assumes the same 15-column
        /// order the loader builds. With fewer bound columns, Columns[i] throws. Captions come from
        /// _reconcileColumns, except the reorder-point and min/max columns, which get short Old/New
        /// labels.
        /// </summary>
        public void ResetReconcileInvoiceGridUI()
        {
            int totalCols = _reconcileColumns.Split(',').Length;
            for (int i = 0; i < totalCols; i++)
            {
                // Item number, PO number and the hidden Sku share one left-aligned width of 90.
                if (i == 0 || i == 6 || i == 13)
                {
                    dgvReconcileInvoice.Columns[i].Width = 90;
                    dgvReconcileInvoice.Columns[i].HeaderText = _reconcileColumns.Split(',')[i];
                    dgvReconcileInvoice.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                    dgvReconcileInvoice.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (i == 1)
                {
                    dgvReconcileInvoice.Columns[i].Width = 320;
                    dgvReconcileInvoice.Columns[i].HeaderText = _reconcileColumns.Split(',')[i];
                    dgvReconcileInvoice.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                    dgvReconcileInvoice.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (i == 2 || i == 3 || i == 4)
                {
                    // Quantity, cost and price are narrow and right-aligned so their digits line
                    // up.
                    dgvReconcileInvoice.Columns[i].Width = 50;
                    dgvReconcileInvoice.Columns[i].HeaderText = _reconcileColumns.Split(',')[i];
                    dgvReconcileInvoice.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                    dgvReconcileInvoice.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (i == 5)
                {
                    dgvReconcileInvoice.Columns[i].Width = 80;
                    dgvReconcileInvoice.Columns[i].HeaderText = _reconcileColumns.Split(',')[i];
                    dgvReconcileInvoice.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                    dgvReconcileInvoice.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                }
                else if (i == 7 || i == 8)
                {
                    // These two columns are the old and new reorder points from indexes 7 and 8 of
                    // the loader.
                    if (i == 7)
                        dgvReconcileInvoice.Columns[i].HeaderText = "Old";
                    else
                        dgvReconcileInvoice.Columns[i].HeaderText = "New";
                    dgvReconcileInvoice.Columns[i].Width = 50;
                    dgvReconcileInvoice.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                    dgvReconcileInvoice.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (i == 9 || i == 10 || i == 11 || i == 12)
                {
                    // The caption order Old Min, Old Max, New Min, New Max must match the order in
                    // which the loader fills indexes 9 to 12.
                    if (i == 9)
                        dgvReconcileInvoice.Columns[i].HeaderText = "Old Min";
                    else if (i == 10)
                        dgvReconcileInvoice.Columns[i].HeaderText = "Old Max";
                    else if (i == 11)
                        dgvReconcileInvoice.Columns[i].HeaderText = "New Min";
                    else if (i == 12)
                        dgvReconcileInvoice.Columns[i].HeaderText = "New Max";
                    dgvReconcileInvoice.Columns[i].Width = 50;
                    dgvReconcileInvoice.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                    dgvReconcileInvoice.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (i == 14)
                {
                    // The last column is the bool Accept checkbox, so it stays narrow.
                    dgvReconcileInvoice.Columns[i].Width = 60;
                    dgvReconcileInvoice.Columns[i].HeaderText = _reconcileColumns.Split(',')[i];
                    dgvReconcileInvoice.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                    dgvReconcileInvoice.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    dgvReconcileInvoice.Columns[i].HeaderText = _reconcileColumns.Split(',')[i];
                    dgvReconcileInvoice.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                    dgvReconcileInvoice.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }

        private void btnReinvoiceSaveChanges_Click(object sender, EventArgs e)
        {
            // Saves the entity list, not the grid. The whole _ReconCileGridEntity list becomes one
            // JSON string, which is passed with the distributor value to db_SaveReconcileTempData.
            // The cast of SelectedItem needs a distributor to be selected.
            string rowItem = JsonConvert.SerializeObject(_ReconCileGridEntity);
            using (SQLCtrl sql = new SQLCtrl(false, false, 1))
            {
                sql.Parameters.Clear();
                sql.AddParam(((KeyValuePair<string, string>)cmbRecInvDistributores.SelectedItem).Value, "@DistributorType", SqlDbType.NVarChar);
                sql.AddParam(rowItem, "@json", SqlDbType.NVarChar);
                sql.RunProc("db_SaveReconcileTempData");
                sql.Close();
                // The success message appears once RunProc returns, inside the using block.
                CustomMessageBox.Show("Record(s) saved successfully.", "Success", MessageBoxButtons.OK);
            }
        }
        private void btnReinvoicePost_Click(object sender, EventArgs e)
        {
            string title = "Comic Module";
            string message = "Saving Changes.\r\nPlease Wait...";
            // The busy form stays up while posting runs, and the 500 ms pause keeps it on screen
            // briefly afterward.
            CustomControls.frmRunning.show(title, message);
            bool posted = PostReconcileInventory();
            Thread.Sleep(500);
            CustomControls.frmRunning.close();

            // The receiving dialog opens only when PostReconcileInventory did not stop at a
            // validation message. Serializing after posting means any min or max values adjusted
            // during posting reach the receiving dialog.
            if (!posted) return;
            string rowItems = JsonConvert.SerializeObject(_ReconCileGridEntity);
            using (frmReceiving2Popup receivingPopup = new frmReceiving2Popup())
            {
                // The receiving dialog gets the lines and the distributor value before it is shown
                // modally, and it is disposed when closed.
                receivingPopup.loadDataBySeries(rowItems, ((KeyValuePair<string, string>)cmbRecInvDistributores.SelectedItem).Value);
                receivingPopup.ShowDialog();
            }
        }
        /// <summary>
        /// Works in two passes: the first checks every line, the second writes. Because all checks
        /// finish before any write, one failing line stops the post before any line reaches
        /// inventory, and false is returned.
        /// </summary>
        private bool PostReconcileInventory()
        {
            foreach (ReconCileGridEntity item in _ReconCileGridEntity)
            {
                // The rule is new min ≤ reorder point ≤ new max. When Defaults.Switch(5, false) is
                // true, out-of-range levels are set to the reorder point instead of being
                // rejected. For example, reorder point 5 with min 8 and max 3 becomes min 5 and
                // max 5. Otherwise the first failing line shows an error and the method returns.
                if (HelperMethods.ConvertToDecimal(item.RestockLevelNewMinQty) > HelperMethods.ConvertToDecimal(item.ReorderPointNewQty))
                {
                    if (Defaults.Switch(5, false))
                        item.RestockLevelNewMinQty = item.ReorderPointNewQty;
                    else
                    {
                        CustomMessageBox.Show("Reorder Point should greater than or equal to Minimum Quantity!", "Reorder Point", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                // Runs even after the min was adjusted above, so one line can have both its min
                // and its max moved to the reorder point.
                if (HelperMethods.ConvertToDecimal(item.RestockLevelNewMaxQty) < HelperMethods.ConvertToDecimal(item.ReorderPointNewQty))
                {
                    if (Defaults.Switch(5, false))
                        item.RestockLevelNewMaxQty = item.ReorderPointNewQty;
                    else
                    {
                        CustomMessageBox.Show("Reorder Point should less than or equal to Maximum Quantity!", "Reorder Point", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            // Each line gets its own connection and transaction and commits before the next line
            // begins. A failure part-way through leaves the earlier lines written.
            foreach (ReconCileGridEntity item in _ReconCileGridEntity)
            {
                SQLCtrl sql = new SQLCtrl(false, false, 1);
                sql.BeginTransaction();
                sql.AddParam(Stores.StoreID, "@StoreID", SqlDbType.Int);

                // The clerk recorded depends on where the dialog runs: inside the POS it is the
                // current cashier, otherwise the logged-in user's clerk id.
                if (Defaults.isInPos)
                {
                    sql.AddParam(Users.CurrentCashierID, "@ClerkID", SqlDbType.Int);
                    sql.AddParam(Users.CurrentCashierStoreID, "@ClerkStoreID", SqlDbType.Int);
                }
                else
                {
                    sql.AddParam(Users.CurrentUserClerkID, "@ClerkID", SqlDbType.Int);
                    sql.AddParam(Users.CurrentUserClerkStoreID, "@ClerkStoreID", SqlDbType.Int);
                }

                sql.AddParam(item.Sku, "@Sku", SqlDbType.NVarChar);
                // Dim1 to Dim4 are passed as-is with every line's Sku, so all lines use the same
                // dimension aliases.
                sql.AddParam(Dim1, "@Dim1Alias", SqlDbType.NVarChar);
                sql.AddParam(Dim2, "@Dim2Alias", SqlDbType.NVarChar);
                sql.AddParam(Dim3, "@Dim3Alias", SqlDbType.NVarChar);
                sql.AddParam(Dim4, "@Dim4Alias", SqlDbType.NVarChar);
                // The inventory row is addressed by the web store id, while @StoreID above carries
                // the local store id.
                sql.AddParam(Stores.WebStoreID, "@InventoryStoreID", SqlDbType.Int);
                // The new max, min and reorder point go in after any adjustment made in the first
                // pass.
                sql.AddParam(HelperMethods.ConvertToDecimal(item.RestockLevelNewMaxQty), "@QtyMax", SqlDbType.Decimal);
                sql.AddParam(HelperMethods.ConvertToDecimal(item.RestockLevelNewMinQty), "@QtyMin", SqlDbType.Decimal);
                sql.AddParam(HelperMethods.ConvertToDecimal(item.ReorderPointNewQty), "@QtyReorderPoint", SqlDbType.Decimal);
                // The line's quantity is sent as @NewQty, with adjustment reason 0 and empty
                // details.
                sql.AddParam(HelperMethods.ConvertToDecimal(item.Qty), "@NewQty", SqlDbType.Decimal);
                sql.AddParam(0, "@InventoryAdjustmentReasonID", SqlDbType.Int);
                sql.AddParam(string.Empty, "@AdjustmentDetails", SqlDbType.NVarChar);
                sql.RunProc("UpdateInventoryItem");
                sql.Parameters.Clear();

                sql.AddParam(item.Sku, "@Sku", SqlDbType.NVarChar);
                sql.AddParam(Dim1, "@Dim1Alias", SqlDbType.NVarChar);
                sql.AddParam(Dim2, "@Dim2Alias", SqlDbType.NVarChar);
                sql.AddParam(Dim3, "@Dim3Alias", SqlDbType.NVarChar);
                sql.AddParam(Dim4, "@Dim4Alias", SqlDbType.NVarChar);
                sql.AddParam(HelperMethods.ConvertToInt(Stores.StoreID), "@StoreID", SqlDbType.Int);
                // Commit runs only after UpdateInventoryItem returns, so the refresh below runs
                // only for lines whose update completed.
                sql.Commit();
                sql.Close();
                // Runs once per line, after that line's commit, with the line's Sku.
                SharedMethods.updateInventoryThread(item.Sku);
            }
            return true;
        }
        #endregion
        #endregion
    }
}
