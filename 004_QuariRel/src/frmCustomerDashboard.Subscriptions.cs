/*
 * Customer dashboard handlers that read and change one customer's subscriptions through a single
 * SQLCtrl per operation, clearing its parameters between stored-procedure calls. The delete
 * buttons only remove grid rows and queue their IDs on shared CustomerInfo state as
 * comma-separated "rowGuid~SeriesCode" entries. btnSave_Click then saves customer attributes, runs
 * the queued subscription deletions, zeroes queued posting and special-order quantities, writes
 * every remaining grid row's attributes, and reloads all three grids. Printing renders the
 * subscription grid into the bmp field, which the PrintPage handler draws when the preview dialog
 * asks for a page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuariRel.Shared.RestHelperEntity;
using System.Collections.Generic;
using System.Data.SqlClient;
using CustomControls;

namespace QuariRel
{
    public partial class frmCustomerDashboard : CustomControls.CustomForm
    {
        private void chkSubPostAll_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this checkbox has focus, so Checked changes made in code don't
            // cascade into the three status filters or trigger another reload.
            if (!chkSubPostAll.Focused)
            {
                return;
            }

            if (chkSubPostAll.Checked)
            {
                // All three status filters follow the "all" box, so checking it shows on-order,
                // in-box and sold postings together.
                chkSubPostOnOrder.Checked = true;
                chkSubPostInBox.Checked = true;
                chkSubPostSold.Checked = true;
            }
            else
            {
                chkSubPostOnOrder.Checked = false;
                chkSubPostInBox.Checked = false;
                chkSubPostSold.Checked = false;
            }

            // Reloads once, after all three filters are set.
            loadSubscriptionsPostings();
        }

        public void btnSave_Click(System.Object sender, System.EventArgs e)
        {
            // Both the success path and the catch block hide this dialog.
            Utils.ShowLoader();//wait dialog, hidden at "Utils.HideLoader();"

            // Declared outside the try so the catch block can still close it. The same instance
            // runs every procedure below.
            CustomControls.SQLCtrl mySQL = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME, false);
            try
            {
                using (mySQL)
                {
                    // Customer-level preferences are saved first, before any queued deletions or
                    // per-row updates.
                    mySQL.AddParam(QuariRel.CustomerInfo.CustomerAcctNo, "@CustomerID", SqlDbType.Int);
                    mySQL.AddParam(QuariRel.CustomerInfo.StoreID, "@StoreID", SqlDbType.Int);
                    mySQL.AddParam(this.chkBag.Checked, "@IsBagBoard", SqlDbType.Bit);
                    mySQL.AddParam(this.chkSubEmails.Checked, "@IsSubEmails", SqlDbType.Bit);
                    mySQL.AddParam(this.chkBulkEmails.Checked, "@IsBulkEmails", SqlDbType.Bit);
                    // The radio pairs become strings: "Email" when the email radio is checked,
                    // otherwise "Phone". Likewise "Html" or "Plain Text".
                    mySQL.AddParam(this.rdbContactMethodEmail.Checked ? "Email" : "Phone", "@ContactMethod", SqlDbType.NVarChar);
                    mySQL.AddParam(this.rdbEmailTypeHtml.Checked ? "Html" : "Plain Text", "@EmailType", SqlDbType.NVarChar);
                    mySQL.AddParam(this.chkStdVarAll.Checked, "@IsStdVarAll", SqlDbType.Bit);
                    mySQL.AddParam(this.chkCardVarAll.Checked, "@IsCardVarAll", SqlDbType.Bit);
                    mySQL.AddParam(this.chkSuspended.Checked, "@IsSuspended", SqlDbType.Bit);
                    mySQL.AddParam(this.chkSubPostIssue.Checked, "@IsPostSubIssues", SqlDbType.Bit);
                    mySQL.AddParam(this.chkSubscriptionAddOns.Checked, "@IsSubscriptionAddOns", SqlDbType.Bit);
                    mySQL.RunProc("db_UpdateCustomerAttributeValues");

                    //Delete pending subscriptions
                    if (!string.IsNullOrWhiteSpace(QuariRel.CustomerInfo.CustomerDelSubsIDs))
                    {
                        // Entries come from the delete buttons. For example, two queued rows give
                        // two iterations. Each entry is split on '~' into the GUID ([0]) and the
                        // series code ([1]).
                        int loopOut = QuariRel.CustomerInfo.CustomerDelSubsIDs.Split(',').Length;
                        for (int i = 0; i < loopOut; i++)
                        {
                            // Clears the previous procedure's parameters so that only this call's
                            // values are sent.
                            mySQL.Parameters.Clear();
                            mySQL.AddParam(new Guid(QuariRel.CustomerInfo.CustomerDelSubsIDs.Split(',')[i].Split('~')[0]), "@rowGUID", SqlDbType.UniqueIdentifier);
                            mySQL.AddParam(QuariRel.CustomerInfo.CustomerDelSubsIDs.Split(',')[i].Split('~')[1], "@SeriesCode", SqlDbType.NVarChar);
                            mySQL.AddParam(QuariRel.CustomerInfo.CustomerAcctNo, "@CustomerID", SqlDbType.Int);

                            mySQL.RunProc("db_deleteSubscription");

                            // After the database delete, the series code and the customer's email
                            // go to the online store with the Subscription status and the WooPos
                            // source.
                            WooCommerceSubscriptionResponse wooResponse = Utils.subscriptionProduct(QuariRel.CustomerInfo.CustomerDelSubsIDs.Split(',')[i].Split('~')[1], QuariRel.CustomerInfo.CustomerEmail, Convert.ToInt32(SubscriptionStatus.Subscription), Convert.ToInt32(SubscriptionSource.WooPos));
                        }
                    }

                    //Delete pending subscriptions posting
                    if (!string.IsNullOrWhiteSpace(CustomerDelSubPosIDs))
                    {
                        // Unlike subscriptions, these are plain GUIDs with no series code. Removal
                        // sets the quantity to 0 instead of deleting the row.
                        int loopOut = CustomerDelSubPosIDs.Split(',').Length;
                        for (int i = 0; i < loopOut; i++)
                        {
                            mySQL.Parameters.Clear();
                            mySQL.AddParam(new Guid(CustomerDelSubPosIDs.Split(',')[i]), "@rowGuid", SqlDbType.UniqueIdentifier);
                            mySQL.AddParam(0, "@Qty", SqlDbType.Int);
                            mySQL.RunProc("db_UpdateSubscriptionQty");
                        }
                    }

                    //Delete pending special orders
                    if (!string.IsNullOrWhiteSpace(CustomerDelSOsIDs))
                    {
                        // Special orders go through the same zero-quantity procedure as postings.
                        int loopOut = CustomerDelSOsIDs.Split(',').Length;
                        for (int i = 0; i < loopOut; i++)
                        {
                            mySQL.Parameters.Clear();
                            mySQL.AddParam(new Guid(CustomerDelSOsIDs.Split(',')[i]), "@rowGuid", SqlDbType.UniqueIdentifier);
                            mySQL.AddParam(0, "@Qty", SqlDbType.Int);
                            mySQL.RunProc("db_UpdateSubscriptionQty");
                        }
                    }

                    //update subscriptionAttributes
                    int loopOutNext = this.dataGridViewSubscriptions.Rows.Count;
                    // Every remaining grid row is written twice with the same flags: once keyed by
                    // series code and customer, and once keyed by the row GUID.
                    for (int i1 = 0; i1 < loopOutNext; i1++)
                    {
                        mySQL.Parameters.Clear();
                        mySQL.AddParam(System.Convert.ToString(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnSeriesCode"].Value), "@SeriesCode", SqlDbType.NVarChar);
                        // The status type comes from the TransactionType.Subscription enum value.
                        mySQL.AddParam(System.Convert.ToInt32(QuariRel.CustomerInfo.TransactionType.Subscription), "@StatusTypeId", SqlDbType.Int);
                        mySQL.AddParam(System.Convert.ToInt32(QuariRel.CustomerInfo.CustomerAcctNo), "@CustomerID", SqlDbType.Int);
                        // Convert.ToBoolean and Convert.ToInt32 turn a null cell into false or 0.
                        // A non-numeric or non-boolean string throws, which the catch below
                        // reports.
                        mySQL.AddParam(System.Convert.ToBoolean(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnMainCvr"].Value), "@IsMainCvr", SqlDbType.Bit);
                        mySQL.AddParam(System.Convert.ToBoolean(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnStdVar"].Value), "@IsStdVar", SqlDbType.Bit);
                        mySQL.AddParam(System.Convert.ToBoolean(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnCardVar"].Value), "@IsCardVar", SqlDbType.Bit);
                        // IsEditVar is always sent as false. The grid values are not used for it.
                        mySQL.AddParam(false, "@IsEditVar", SqlDbType.Bit);
                        mySQL.AddParam(System.Convert.ToInt32(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnStartIssue"].Value), "@StartIssue", SqlDbType.Int);
                        mySQL.AddParam(System.Convert.ToInt32(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnEndIssue"].Value), "@EndIssue", SqlDbType.Int);
                        mySQL.AddParam(System.Convert.ToBoolean(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnPostSubIssues"].Value), "@PostSubIssue", SqlDbType.Bit);

                        mySQL.RunProc("[db_UpdateSubscriptionAttributes]");

                        mySQL.Parameters.Clear();
                        // The SubscriptionId cell must hold GUID text. A null value throws before
                        // this row's second procedure runs.
                        mySQL.AddParam(new Guid(dataGridViewSubscriptions.Rows[i1].Cells["SubscriptionId"].Value.ToString()), "@rowGuid", SqlDbType.UniqueIdentifier);
                        mySQL.AddParam(System.Convert.ToBoolean(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnMainCvr"].Value), "@IsMainCvr", SqlDbType.Bit);
                        mySQL.AddParam(System.Convert.ToBoolean(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnStdVar"].Value), "@IsStdVar", SqlDbType.Bit);
                        mySQL.AddParam(System.Convert.ToBoolean(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnCardVar"].Value), "@IsCardVar", SqlDbType.Bit);
                        mySQL.AddParam(false, "@IsEditVar", SqlDbType.Bit);
                        mySQL.AddParam(System.Convert.ToInt32(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnStartIssue"].Value), "@StartIssue", SqlDbType.Int);
                        mySQL.AddParam(System.Convert.ToInt32(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnEndIssue"].Value), "@EndIssue", SqlDbType.Int);
                        mySQL.AddParam(System.Convert.ToBoolean(this.dataGridViewSubscriptions.Rows[i1].Cells["SubColumnPostSubIssues"].Value), "@PostSubIssue", SqlDbType.Bit);

                        mySQL.RunProc("[db_UpdateSubsAttributes]");
                    }

                    // Closed explicitly before the reloads, which open their own connections.
                    mySQL.Close();
                }

                // Reloads all three grids from the database, so rows removed locally are now shown
                // as the database holds them. The deletions are done, so their queue is emptied as
                // loadCustomerData does; otherwise the next Save deletes a series added again since.
                CustomerInfo.SetCustomerDelSubsIDs(string.Empty);
                displaySubscriptions();
                loadSubscriptionsPostings();
                loadSpecialOrderPostings();

                // The wait dialog is hidden before the success message so it doesn't cover the
                // message box.
                Utils.HideLoader(); //waiting dialog

                CustomControls.CustomMessageBox.Show("Records updated successfully.", "Success",
                            MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                //store in action log and show error message.
                Utils.HideLoader();
                // Any failure stops the remaining loop iterations. Procedures that already ran are
                // not undone here. The message is logged with the form and method name.
                mySQL.Close();
                CustomControls.HelperMethods.addActionLog("frmCustomerDashboard btnSave_Click error " + ex.Message);
                CustomControls.CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        public void dataGridViewSubscriptions_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // DataGridView reuses its editing control across cells, so the handler is detached
            // first. Otherwise it would pile up, or stay attached while other columns are edited.
            e.Control.KeyPress -= new KeyPressEventHandler(Qty_KeyPress);

            // Matches columns by position, so the digit filter follows whatever columns sit at
            // indexes 4 to 6. Only TextBox editors get the filter.
            if (dataGridViewSubscriptions.CurrentCell.ColumnIndex == 4 || dataGridViewSubscriptions.CurrentCell.ColumnIndex == 5 || dataGridViewSubscriptions.CurrentCell.ColumnIndex == 6)
            {
                var tb = e.Control as TextBox;

                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Qty_KeyPress);
                }
            }
        }

        public void Qty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass through so the user can still erase.
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!Char.IsDigit(e.KeyChar))
            {
                // Marking the key handled drops it, so only digits 0-9 reach the cell.
                e.Handled = true;
            }
        }

        public void btnBatchSubEntry_Click(object sender, System.EventArgs e)
        {
            Utils.ShowLoader(); //waiting dialog

            // CustomerAcctNo is text. An empty or whitespace value means no customer is selected.
            if (string.IsNullOrWhiteSpace(QuariRel.CustomerInfo.CustomerAcctNo))
            {
                CustomControls.CustomMessageBox.Show("Please choose a customer from drop-down first.", "Info",
                   MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                Utils.HideLoader();
                return;
            }

            // This dashboard is passed to the batch form. The wait dialog is hidden before the
            // modal opens so it doesn't sit over it.
            using (frmBatchSubEntry frm = new frmBatchSubEntry(this))
            {
                Utils.HideLoader();
                frm.ShowDialog();
            }

            Utils.HideLoader(); //hide waiting dialog
        }

        private void dataGridViewSubscriptions_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Only clicks in the edit-variant column open the popup. The row's flag cells are read
            // as text, so they must hold "True" or "False".
            if (e.RowIndex >= 0 && e.ColumnIndex == dataGridViewSubscriptions.Columns["SubColumnEditVar"].Index)
            {
                using (frmVariantMaintancePopup frm = new frmVariantMaintancePopup())
                {
                    CustomControls.HelperMethods.re_locate(frm, 5, 94);
                    frm.loadSelectedData(
                        dataGridViewSubscriptions.Rows[e.RowIndex].Cells["SubscriptionId"].Value.ToString(),
                        Convert.ToInt32(CustomerInfo.CustomerAcctNo),
                        CustomerInfo.StoreID,
                        dataGridViewSubscriptions.Rows[e.RowIndex].Cells["SubColumnSeriesCode"].Value.ToString(),
                        dataGridViewSubscriptions.Rows[e.RowIndex].Cells["SubColumnDescription"].Value.ToString(),
                        Convert.ToBoolean(dataGridViewSubscriptions.Rows[e.RowIndex].Cells["SubColumnMainCvr"].Value.ToString()),
                        Convert.ToBoolean(dataGridViewSubscriptions.Rows[e.RowIndex].Cells["SubColumnStdVar"].Value.ToString()),
                        Convert.ToBoolean(dataGridViewSubscriptions.Rows[e.RowIndex].Cells["SubColumnCardVar"].Value.ToString()),
                        "Customer Dashboard"
                    );
                    // Modal. The popup is disposed when the using block ends.
                    frm.ShowDialog();
                }
            }
        }

        private void btnVariantManagement_Click(object sender, EventArgs e)
        {
            Utils.ShowLoader();

            using (var frm = new frmVariantManagement())
            {
                // Hidden before ShowDialog so the wait dialog doesn't stay up while the modal is
                // open.
                Utils.HideLoader();
                CustomControls.HelperMethods.re_locate(frm, 5, 94);
                frm.ShowDialog();
            }

            Utils.HideLoader();
        }

        private void loadCustomerList()
        {
            var lstUsers = new List<CommonComboBoxClass>();
            // Clearing first means a second call rebuilds the list instead of appending
            // duplicates.
            cbCustomerList.Items.Clear();

            SQLCtrl mySQL = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false);
            using (mySQL)
            {
                mySQL.RunProc("db_GetAllCustomers");

                while (mySQL.sqlReader.Read())
                {
                    // Customers without an email address are left out of the list entirely.
                    if (string.IsNullOrWhiteSpace(mySQL.sqlReader["Email"].ToString()))
                    {
                        continue;
                    }

                    string block = string.Empty;

                    // Builds "Last, First", or just one part when the other is empty. For example,
                    // LastName "Smith" with no first name gives "Smith, ".
                    string name = (string.IsNullOrEmpty(mySQL.sqlReader["LastName"].ToString()) ? string.Empty : $"{mySQL.sqlReader["LastName"]}, ") +
                                 (string.IsNullOrEmpty(mySQL.sqlReader["FirstName"].ToString()) ? string.Empty : mySQL.sqlReader["FirstName"].ToString());

                    block = name;

                    // Falls back to the email when no name is available. For example, a
                    // whitespace-only last name with an empty first name gives " , ", which trims
                    // to ",".
                    if (string.IsNullOrEmpty(block) || block.Trim() == ",")
                    {
                        block = mySQL.sqlReader["Email"].ToString();
                    }

                    // Each item carries the display text, the customer ID as an int and the email.
                    cbCustomerList.Items.Add(new CustomControls.TaggedText(block, CustomControls.HelperMethods.ConvertToInt(mySQL.sqlReader["CustomerID"]), mySQL.sqlReader["Email"].ToString()));
                }

                mySQL.Close();
            }

            try
            {
                if (cbCustomerList != null && cbCustomerList.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, so the first customer's data
                    // loads right away. An empty list selects nothing.
                    cbCustomerList.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CustomControls.HelperMethods.addActionLog("frmCustomerDashboard loadCustomerList error " + ex.Message);
            }
        }

        private void cbCustomerList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            loadCustomerData();
        }

        private void btnAddSpecialOrder_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(CustomerInfo.CustomerAcctNo))
            {
                // No customer selected: the popup is never opened, and no wait dialog has been
                // shown yet.
                DialogResult drx = CustomControls.CustomMessageBox.Show("Please choose a customer from drop-down first.", "Info",
                   MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                return;
            }

            Utils.ShowLoader();//wait dialog
            // Records on shared CustomerInfo state where the popup was opened from, before the
            // popup is created.
            CustomerInfo.SetCallFrom("SpecialOrders");

            using (frmPopupAddSpecialOrders frm = new frmPopupAddSpecialOrders())
            {
                Utils.HideLoader();
                // Sized before the popup is positioned; its minimum size governs.
                frm.Size = new System.Drawing.Size(250, 200);
                // Mono does not hold a form at its MinimumSize when its Size is set.
                frm.Size = frm.MinimumSize;
                CustomControls.HelperMethods.re_locate(frm, 5, 94);
                frm.ShowDialog();
            }

            Utils.HideLoader();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnDeleteSelected_Click(object sender, System.EventArgs e)
        {
            Utils.ShowLoader();

            int loopOut = dataGridViewSubscriptions.Rows.Count;
            // Runs backwards because RemoveAt shifts later rows up. A forward loop would skip the
            // row after each removal.
            for (int i = loopOut - 1; i >= 0; i--)
            {
                // Only rows whose delete checkbox is ticked are queued. A null cell converts to
                // false and is kept.
                if (System.Convert.ToBoolean(dataGridViewSubscriptions.Rows[i].Cells["SubColumnDelete"].Value))
                {
                    // The first entry starts the list. Later ones are appended with ", ". Nothing
                    // reaches the database until Save.
                    if (string.IsNullOrWhiteSpace(QuariRel.CustomerInfo.CustomerDelSubsIDs))
                        QuariRel.CustomerInfo.SetCustomerDelSubsIDs(System.Convert.ToString(dataGridViewSubscriptions.Rows[i].Cells["SubscriptionId"].Value) + "~" + System.Convert.ToString(dataGridViewSubscriptions.Rows[i].Cells["SubColumnSeriesCode"].Value));
                    else
                        QuariRel.CustomerInfo.SetCustomerDelSubsIDs(QuariRel.CustomerInfo.CustomerDelSubsIDs + ", " + System.Convert.ToString(dataGridViewSubscriptions.Rows[i].Cells["SubscriptionId"].Value) + "~" + System.Convert.ToString(dataGridViewSubscriptions.Rows[i].Cells["SubColumnSeriesCode"].Value));

                    dataGridViewSubscriptions.Rows.RemoveAt(i);
                }
            }

            Utils.HideLoader();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            Utils.ShowLoader();

            int loopOut = dataGridViewSubscriptions.Rows.Count;
            // Queues every row, whatever its delete checkbox says, again from the bottom up so
            // that RemoveAt doesn't shift pending rows.
            for (int i = loopOut - 1; i >= 0; i--)
            {
                if (string.IsNullOrWhiteSpace(QuariRel.CustomerInfo.CustomerDelSubsIDs))
                    QuariRel.CustomerInfo.SetCustomerDelSubsIDs(System.Convert.ToString(dataGridViewSubscriptions.Rows[i].Cells["SubscriptionId"].Value) + "~" + System.Convert.ToString(dataGridViewSubscriptions.Rows[i].Cells["SubColumnSeriesCode"].Value));
                else
                    QuariRel.CustomerInfo.SetCustomerDelSubsIDs(QuariRel.CustomerInfo.CustomerDelSubsIDs + ", " + System.Convert.ToString(dataGridViewSubscriptions.Rows[i].Cells["SubscriptionId"].Value) + "~" + System.Convert.ToString(dataGridViewSubscriptions.Rows[i].Cells["SubColumnSeriesCode"].Value));

                dataGridViewSubscriptions.Rows.RemoveAt(i);
            }

            Utils.HideLoader();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Original height, restored after drawing so the on-screen layout returns to normal.
            int h1 = dataGridViewSubscriptions.Height;
            // Grows the grid so that all rows fit in the capture. For example, 10 rows of 22px
            // template height give 440px.
            dataGridViewSubscriptions.Height = Math.Max(dataGridViewSubscriptions.RowCount, 1) *
            dataGridViewSubscriptions.RowTemplate.Height * 2;
            // Stored in a field because the PrintPage handler draws this same bitmap. It must be
            // set before the preview opens.
            if (bmp != null)
            {
                bmp.Dispose();
            }
            bmp = new Bitmap(this.dataGridViewSubscriptions.Width,
            this.dataGridViewSubscriptions.Height);
            dataGridViewSubscriptions.DrawToBitmap(bmp,
            new System.Drawing.Rectangle(0, 0, this.dataGridViewSubscriptions.Width,
            this.dataGridViewSubscriptions.Height));
            // Zoom 1 shows the preview at 100%.
            CustomerDashboardPrintPreviewDialog.PrintPreviewControl.Zoom = 1;
            dataGridViewSubscriptions.Height = h1;

            CustomerDashboardPrintPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// Draws the captured grid once at the page's top-left. HasMorePages is never set, so
        /// output stays on one page and anything beyond its edge is cut off.
        /// </summary>
        private void CustomerDashboardPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //for report
            e.Graphics.DrawImage(bmp, 0, 0);
        }
    }
}
