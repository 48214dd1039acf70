/*
 * Runs the comic screen's list views: the form's Load lists the series, choosing a series loads
 * its issues, and a subscription
 * search fills the subscription list. Selecting a subscription loads the transactions linked to
 * it, and the Item Details and View Transaction buttons act on the selected or only transaction
 * row. Each transaction row's Tag holds a string array, and element 4 is the transaction rowguid
 * the buttons use. The subscription search reads the single customer held in cbxCustomerName,
 * which only the customer picker's events fill or clear. Changing tabs calls the matching loader,
 * chosen by the tab's exact caption.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CustomControls;
using CommonShare;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {
        private void btnItemDetails_Click(object sender, EventArgs e)
        {
            // The supervisor check runs before the row is resolved, so staff are asked to approve
            // even when the click then stops for lack of a selection.
            if (!PosFront.SharedMethods.askSupervisor("040121000000", CustomControls.Defaults.isInPos, "Recall transaction->Item Details"))
            {
                return;
            }
            ListViewItem selectedItem = ltvTransactionList.SelectedItem;
            // With no selection, a list holding exactly one row selects that row. With zero or
            // several rows, the click shows a message and returns.
            if (selectedItem == null)
            {
                if (ltvTransactionList.Items.Count == 1)
                {
                    ltvTransactionList.Items[0].Selected = true;
                    selectedItem = ltvTransactionList.Items[0];
                }
                else
                {
                    CustomMessageBox.Show("Please select a transaction.", "No Transaction selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            using (PosFront.frmPointOfSaleRecallItemsDetails itemDetails = new PosFront.frmPointOfSaleRecallItemsDetails())
            {
                // The item itself is not passed. The details form gets the whole list view, and
                // the selection set above stays on it.
                itemDetails.SourcelistView = ltvTransactionList;
                // Both this form and the customer picker use the offsets 5 and 94.
                CustomControls.HelperMethods.re_locate(itemDetails, 5, 94);
                itemDetails.ShowDialog(null);
            }
        }

        private void btnViewTransaction_Click(object sender, EventArgs e)
        {
            // Resolves the row the same way as Item Details: the current selection, else the only
            // row, else a message and return.
            ListViewItem selectedItem = ltvTransactionList.SelectedItem;
            if (selectedItem == null)
            {
                if (ltvTransactionList.Items.Count == 1)
                {
                    ltvTransactionList.Items[0].Selected = true;
                    selectedItem = ltvTransactionList.Items[0];
                }
                else
                {
                    CustomMessageBox.Show("Please select a transaction.", "No Transaction selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            // Element 4 of the Tag array is the transaction rowguid stored when the list was
            // filled. If the sync check fails, the method returns before the supervisor prompt.
            if (!CustomControls.HelperMethods.isTransactionSyncDone(((string[])selectedItem.Tag)[4]))
            {
                return;
            }
            if (!PosFront.SharedMethods.askSupervisor("040101000000", CustomControls.Defaults.isInPos, "View transaction"))
            {
                return;
            }
            try
            {
                // The invoice form is shown modeless with Show, not ShowDialog, so the click
                // returns while the invoice stays open.
                PosFront.frmPointOfSalePrintInvoice printInvoice = new PosFront.frmPointOfSalePrintInvoice();
                CustomControls.frmRunning.show("Comic Module", "Preparing Report.  Please Wait . . . ");
                printInvoice.TransactionGUID = ((string[])selectedItem.Tag)[4];
                printInvoice.LoadInvoice(false, false, CustomControls.Defaults.isInPos);
                CustomControls.frmRunning.close();
                // Sizes the invoice relative to this form. For example, an 800x600 form gives a
                // 770x660 invoice.
                printInvoice.Size = new Size(Size.Width - 30, Size.Height + 60);
                CustomControls.HelperMethods.re_locate(printInvoice, 32, 60);
                Thread.Sleep(200);
                this.Focus();
                CustomControls.HelperMethods.SetForeground(printInvoice);
                printInvoice.Show();
                Application.DoEvents();
                // The rowguid is embedded in the queued text with each apostrophe doubled, so it
                // stays one quoted literal. The command is only queued here, after the invoice has
                // been shown.
                CustomListView.SQLCommandQueue.Enqueue("exec resetPaymentReferences '" + ((string[])selectedItem.Tag)[4].Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {
                CustomControls.frmRunning.close();
                CustomControls.HelperMethods.addActionLog("frmQuariRel btnViewTransaction_Click Print Invoice Crystal Report Error:  " + ex.Message);
                CustomControls.CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// ltvFinder1 serves both the series and issue lists. Whichever list last got focus becomes
        /// the one it searches.
        /// </summary>
        private void ltvSeries_Enter(object sender, EventArgs e)
        {
            ltvFinder1.SetListView(ltvSeries);
        }

        private void ltvIssues_Enter(object sender, EventArgs e)
        {
            ltvFinder1.SetListView(ltvIssues);
        }

        private void ltvSubsription_Enter(object sender, EventArgs e)
        {
            // ltvFinder2 is shared in the same way, between the subscription and transaction
            // lists.
            ltvFinder2.SetListView(ltvSubsription);
        }

        private void ltvTransactionList_Enter(object sender, EventArgs e)
        {
            ltvFinder2.SetListView(ltvTransactionList);
        }

        /// <summary>
        /// Routing compares the full caption, including its four trailing spaces. A caption edited
        /// without them would match no branch, and the tab would load nothing. A tab with no
        /// matching caption does nothing.
        /// </summary>
        private void tabComic_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabComic.SelectedTab.Text == "Series Maintenance    ")
            {
                // The search text is cleared before the two calls below run for the Series
                // Maintenance tab.
                txtFindSearch.Text = string.Empty;
                LoadCategoryList();
                LoadMaintainSeriesGridView();
                return;
            }
            if (tabComic.SelectedTab.Text == "Authorized Returns    ")
            {
                BindAuthorizedReturnGridView();
                return;
            }
            if (tabComic.SelectedTab.Text == "Maintain Subscription By Series    ")
            {
                LoadMSBSSeriesCodeList();
                loadMSBSAvailableCustomer();
                loadMSBSSubscribedCustomer();
                return;
            }
            if (tabComic.SelectedTab.Text == "Cycle Sheet    ")
            {
                loadCycleSheetSeriesCodeList();
                return;
            }
            if (tabComic.SelectedTab.Text == "Final Order CutOff    ")
            {
                LoadCycleSheetFileTyeList();
                return;
            }
            if (tabComic.SelectedTab.Text == "Receiving Entry - Weekly Invoice    ")
            {
                BindReconcileEntryDistributor();
                return;
            }
            if (tabComic.SelectedTab.Text == "User Defined Series Group    ")
            {
                LoadExistingUsrDfnSerGrp();
                return;
            }
            if (tabComic.SelectedTab.Text == "Reconcile Invoice    ")
            {
                // Reconcile Invoice is the only tab whose branch also calls a named loader after
                // its first call.
                BindReconcileInvoice();
                LoadReconcileDefaultData();
                return;
            }
            if (tabComic.SelectedTab.Text == "Pull Reports    ")
            {
                reportOptionToolStripMenuItem_Click();
            }
        }

        /// <summary>
        /// Reloads the subscription list from GetSubscriptions and keeps the user's selection
        /// across the reload. The row whose rowguid matches the one selected before is selected
        /// again. If none matches, the last row is selected.
        /// </summary>
        private void LoadSubscriptions()
        {
            Utils.ShowLoader();
            // The old selection is read before the list is cleared, because clearing removes the
            // item that holds the rowguid.
            string selectedRowguid = "";
            if (ltvSubsription.SelectedItem != null)
            {
                selectedRowguid = ltvSubsription.SelectedItem.Tag.ToString();
            }
            // The sorter is off and drawing is suspended while rows are added. Both are restored
            // after the reader is done.
            ltvSubsription.ColumnSorterOff();
            ltvSubsription.BeginUpdate();
            ltvSubsription.Items.Clear();
            using (CustomControls.SQLCtrl sql = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME, false, new decimal(9999)))
            {
                // BeginOfTheDay and EndOfTheDay widen the picked dates to whole days. Picking the
                // same day in both boxes still covers that full day.
                sql.AddParam(CustomControls.HelperMethods.BeginOfTheDay(dtpFrom.Value), "@StartDate", SqlDbType.DateTime);
                sql.AddParam(CustomControls.HelperMethods.EndOfTheDay(dtpTo.Value), "@EndDate", SqlDbType.DateTime);
                sql.AddParam(CustomControls.HelperMethods.GetTimeZone(), "@TimeZone", SqlDbType.Decimal);
                sql.AddParam(txtSeriesCode.Text, "@SeriesCode", SqlDbType.NVarChar);
                // Customer parameters are sent only when the combo holds an entry. After the
                // picker is canceled the combo is empty, so the search runs without a customer
                // filter.
                if (cbxCustomerName.Items.Count > 0)
                {
                    CustomControls.TaggedText customer = (CustomControls.TaggedText)cbxCustomerName.SelectedItem;
                    // Tag carries the customer ID and Tag1 the customer store ID. This matches the
                    // order in which CustomerList_Selected builds the TaggedText.
                    sql.AddParam(CustomControls.HelperMethods.ConvertToInt(customer.Tag.ToString()), "@CustomerID", SqlDbType.Int);
                    sql.AddParam(CustomControls.HelperMethods.ConvertToInt(customer.Tag1.ToString()), "@CustomerStoreID", SqlDbType.Int);
                }
                sql.RunProc("GetSubscriptions");
                while (sql.sqlReader.Read())
                {
                    ListViewItem item = new ListViewItem();
                    item.UseItemStyleForSubItems = false;
                    item.Text = sql.sqlReader["Sku"].ToString();
                    item.SubItems.Add(sql.sqlReader["Description"].ToString());
                    item.SubItems.Add(sql.sqlReader["TransactionNumber"].ToString());
                    item.SubItems.Add(sql.sqlReader["StoreID"].ToString());
                    item.SubItems.Add(sql.sqlReader["TransactionNumber"].ToString());
                    item.SubItems.Add(sql.sqlReader["Company"].ToString());
                    item.SubItems.Add(sql.sqlReader["Name"].ToString());
                    item.SubItems.Add(sql.sqlReader["Email"].ToString());
                    // The time is converted to store time and written as yyyy-MM-dd HH:mm:ss with
                    // the en-US culture. The text then sorts as text in time order whatever
                    // culture the machine uses.
                    item.SubItems.Add(CustomControls.CustomExtensions.ToStoreTime(CustomControls.HelperMethods.ConvertToDateTime(sql.sqlReader["TransactionTime"])).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
                    item.SubItems.Add(sql.sqlReader["Memo"].ToString());
                    item.SubItems.Add(sql.sqlReader["InvoiceNote"].ToString());
                    item.SubItems.Add(sql.sqlReader["Phone1"].ToString() + " " + sql.sqlReader["CellPhone"].ToString());
                    // The rowguid stored here is what the selection restore compares against.
                    // ltvSubsription_SelectedIndexChanged also uses it to find the linked
                    // transactions.
                    item.Tag = sql.sqlReader["Rowguid"].ToString();
                    ltvSubsription.Items.Add(item);
                    if (selectedRowguid == sql.sqlReader["Rowguid"].ToString())
                    {
                        item.Selected = true;
                    }
                }
                sql.Close();
            }
            ltvSubsription.ColumnSorterOn();
            ltvSubsription.EndUpdate();
            // A total line is added only when there are at least two rows.
            if (ltvSubsription.Items.Count > 1)
            {
                ltvSubsription.addTotalLine();
            }
            // This runs only when no earlier row matched the saved rowguid. In that case the last
            // item is selected, so the transaction list follows it.
            if (ltvSubsription.Items.Count > 0 && ltvSubsription.SelectedItem == null)
            {
                ltvSubsription.Items[ltvSubsription.Items.Count - 1].Selected = true;
            }
            if (ltvSubsription.SelectedItem != null)
            {
                ltvSubsription.SelectedItem.EnsureVisible();
            }
            Utils.HideLoader();
        }

        /// <summary>
        /// Lists every series, code and description, so that one can be picked to see its issues.
        /// </summary>
        private void frmQuariRel_Load(object sender, EventArgs e)
        {
            using (CustomControls.SQLCtrl sql = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME, false, decimal.One))
            {
                sql.AddParam(string.Empty, "@SearchFor", SqlDbType.NVarChar);
                sql.AddParam(null, "@IsActive", SqlDbType.Bit);
                sql.AddParam(string.Empty, "@SearchForCategory", SqlDbType.NVarChar);
                sql.RunProc("db_GetSeriesCodeList");
                while (sql.sqlReader.Read())
                {
                    ltvSeries.Items.Add(new ListViewItem(new[] { sql.sqlReader["SeriesCode"].ToString(), sql.sqlReader["Description"].ToString() }));
                }
                sql.Close();
            }
        }

        /// <summary>
        /// Loads every SKU whose Series Code attribute equals the selected series row's text. Each
        /// SKU is listed with its price and, for permitted users, its list cost.
        /// </summary>
        private void ltvSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ltvSeries.SelectedItem == null)
            {
                return;
            }
            ltvIssues.Items.Clear();
            // Grid lines are turned off for the fill and back on at the end, together with the
            // sorter and drawing.
            ltvIssues.GridLines = false;
            ltvIssues.BeginUpdate();
            ltvIssues.ColumnSorterOff();
            using (CustomControls.SQLCtrl sql = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME, false, decimal.One))
            {
                sql.AddParam(ltvSeries.SelectedItem.Text, "@SeriesCode", SqlDbType.NVarChar);
                // The subquery picks the attribute type named Series Code on the Skus table. Only
                // attribute values of that type, keyed by the SKU, are matched against the series
                // code.
                sql.ReaderQuery("select *,dbo.getDepartmentName(ClassID) as DepartmentName from Skus s with (nolock) inner join attributeValues v with (nolock) on s.sku=v.pkey \r\n                    where v.attributeValue=@SeriesCode and attributeTypeID in (select attributeTypeID from attributeTypes with (nolock) where [Table]='Skus' and [Name]='Series Code')");
                while (sql.sqlReader.Read())
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = sql.sqlReader["Sku"].ToString();
                    item.SubItems.Add(sql.sqlReader["Description"].ToString());
                    item.SubItems.Add(sql.sqlReader["ProductNumber"].ToString());
                    item.SubItems.Add(sql.sqlReader["DepartmentName"].ToString());
                    // The three taxable flags and PriceIncludeTax produce a factor that Price1 is
                    // multiplied by. For example, a factor of 1.13 shows a Price1 of 10.00 as
                    // 11.30.
                    decimal taxRate = CustomControls.HelperMethods.getRatePriceIncludeTax((bool)sql.sqlReader["PriceIncludeTax"], (bool)sql.sqlReader["Taxable1"], (bool)sql.sqlReader["Taxable2"], (bool)sql.sqlReader["Taxable3"]);
                    item.SubItems.Add(CustomControls.HelperMethods.ConvertToMoneyStringLTV(CustomControls.HelperMethods.ConvertToDecimal(sql.sqlReader["Price1"]) * taxRate));
                    // Without the permission, the cost cell is still added as an empty string.
                    // Every row then keeps the same number of columns.
                    if (CustomControls.Users.GetPermission(CustomControls.Defaults.isInPos, "040301000000"))
                    {
                        item.SubItems.Add(CustomControls.HelperMethods.ConvertToMoneyStringLTV(sql.sqlReader["ListCost"]));
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }
                    ltvIssues.Items.Add(item);
                }
                sql.Close();
            }
            ltvIssues.GridLines = true;
            ltvIssues.ColumnSorterOn();
            ltvIssues.EndUpdate();
        }

        private void btnSearchSubscriptions_Click(object sender, EventArgs e)
        {
            LoadSubscriptions();
        }

        /// <summary>
        /// Loads the transactions linked to the selected subscription by its rowguid. Each row is
        /// coloured by its transaction type and the amount owing.
        /// </summary>
        private void ltvSubsription_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ltvSubsription.SelectedItem == null)
            {
                return;
            }
            string subscriptionRowguid = ltvSubsription.SelectedItem.Tag.ToString();
            ltvTransactionList.ColumnSorterOff();
            ltvTransactionList.BeginUpdate();
            ltvTransactionList.Items.Clear();
            using (CustomControls.SQLCtrl sql = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME, false, new decimal(9999)))
            {
                // The @Query parameter carries a filter fragment as text, and the rowguid is
                // written into it with apostrophes doubled. It selects transactions whose rowguid
                // is linked in RowGuidLink to this subscription under LinkTable 'Subscription'.
                sql.AddParam("t.rowguid in (select invoicerowguid from RowGuidLink with (nolock) where refRowguid='" + subscriptionRowguid.Replace("'", "''") + "' and LinkTable='Subscription')", "@Query", SqlDbType.NVarChar);
                sql.RunProc("GetTransactionListing");
                while (sql.sqlReader.Read())
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = sql.sqlReader["TransactionType"].ToString();
                    item.SubItems.Add(sql.sqlReader["StoreID"].ToString());
                    item.SubItems.Add(sql.sqlReader["TransactionNumber"].ToString());
                    item.SubItems.Add(sql.sqlReader["CustomerStoreID"].ToString() + "-" + sql.sqlReader["CustomerID"].ToString());
                    item.SubItems.Add(sql.sqlReader["Company"].ToString());
                    item.SubItems.Add(sql.sqlReader["Name"].ToString());
                    item.SubItems.Add(sql.sqlReader["Email"].ToString());
                    item.SubItems.Add(CustomControls.CustomExtensions.ToStoreTime(CustomControls.HelperMethods.ConvertToDateTime(sql.sqlReader["TransactionTime"])).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
                    item.SubItems.Add(sql.sqlReader["WebOrderStatus"].ToString());
                    // A null total or payment shows as a zero money string rather than an empty
                    // cell.
                    if (sql.sqlReader["TransactionTotal"] != DBNull.Value)
                    {
                        item.SubItems.Add(CustomControls.HelperMethods.ConvertToMoneyString(CustomControls.HelperMethods.ConvertToDecimal(sql.sqlReader["TransactionTotal"])));
                    }
                    else
                    {
                        item.SubItems.Add(CustomControls.HelperMethods.ConvertToMoneyString(0));
                    }
                    if (sql.sqlReader["PaymentAmount"] != DBNull.Value)
                    {
                        item.SubItems.Add(CustomControls.HelperMethods.ConvertToMoneyString(CustomControls.HelperMethods.ConvertToDecimal(sql.sqlReader["PaymentAmount"])));
                    }
                    else
                    {
                        item.SubItems.Add(CustomControls.HelperMethods.ConvertToMoneyString(0));
                    }
                    item.SubItems.Add(sql.sqlReader["PmtType"].ToString());
                    item.SubItems.Add(CustomControls.HelperMethods.ConvertToMoneyString(CustomControls.HelperMethods.ConvertToDecimal(sql.sqlReader["TotalPaid"])));
                    item.SubItems.Add(CustomControls.HelperMethods.ConvertToMoneyString(CustomControls.HelperMethods.ConvertToDecimal(sql.sqlReader["TotalOwing"])));
                    item.SubItems.Add(sql.sqlReader["TransactionReferenceNumber"].ToString());
                    item.SubItems.Add(sql.sqlReader["Memo"].ToString());
                    item.SubItems.Add(sql.sqlReader["InvoiceNote"].ToString());
                    item.SubItems.Add(sql.sqlReader["TransactionReason"].ToString());
                    item.SubItems.Add(sql.sqlReader["GroupName"].ToString());
                    item.SubItems.Add(sql.sqlReader["SubGroupName"].ToString());
                    item.SubItems.Add(sql.sqlReader["ShippingCompany"].ToString());
                    item.SubItems.Add(sql.sqlReader["ShippingFirstName"].ToString() + " " + sql.sqlReader["ShippingLastName"].ToString());
                    item.SubItems.Add(sql.sqlReader["ShippingAddress"].ToString() + " " + sql.sqlReader["ShippingCity"].ToString() + " " + sql.sqlReader["ShippingProvState"].ToString() + " " + sql.sqlReader["ShippingPostalZip"].ToString() + " " + sql.sqlReader["ShippingCountry"].ToString());
                    item.SubItems.Add(sql.sqlReader["ShippingStatus"].ToString());
                    if (sql.sqlReader["LastModifiedTime"] != DBNull.Value)
                    {
                        item.SubItems.Add(CustomControls.CustomExtensions.ToStoreTime(CustomControls.HelperMethods.ConvertToDateTime(sql.sqlReader["LastModifiedTime"])).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }
                    item.SubItems.Add(sql.sqlReader["TillName"].ToString());
                    item.SubItems.Add(sql.sqlReader["PONumber"].ToString());
                    item.SubItems.Add(sql.sqlReader["Phone1"].ToString() + " " + sql.sqlReader["CellPhone"].ToString());
                    item.SubItems.Add(sql.sqlReader["ShopifySource"].ToString());
                    item.SubItems.Add(sql.sqlReader["Attribute1"].ToString());
                    item.SubItems.Add(sql.sqlReader["Attribute2"].ToString());
                    item.SubItems.Add(sql.sqlReader["Attribute3"].ToString());
                    item.SubItems.Add(sql.sqlReader["Attribute4"].ToString());
                    item.SubItems.Add(sql.sqlReader["Attribute5"].ToString());
                    // Literal backslash-n pairs in TotalPaidDetails become real line breaks. Then
                    // the last character is dropped, so a value such as "Cash\n" becomes "Cash".
                    // The length check skips the removal when the value is empty.
                    string paidDetails = sql.sqlReader["TotalPaidDetails"].ToString().Replace("\\n", "\n");
                    if (paidDetails.Length > 0)
                    {
                        paidDetails = paidDetails.Remove(paidDetails.Length - 1, 1);
                    }
                    string transactionTypeId = sql.sqlReader["TransactionTypeID"].ToString();
                    // The Tag array's positions are fixed, because both buttons read element 4 as
                    // the transaction rowguid. Inserting an entry before it would break them.
                    item.Tag = new string[] { "", sql.sqlReader["OriginalTransactionID"].ToString(), paidDetails, transactionTypeId, sql.sqlReader["Rowguid"].ToString(), sql.sqlReader["Ref2RowGuid"].ToString(), sql.sqlReader["Finalized"].ToString() };
                    ltvTransactionList.Items.Add(item);
                    // These colours apply only while the row still owes something.
                    if (CustomControls.HelperMethods.ConvertToDecimal(sql.sqlReader["TotalOwing"]) != decimal.Zero)
                    {
                        // The semicolons around the ID force a whole-ID match. For ID 10, the
                        // search is for ";10;", which ";1;101;103;" does not contain. Without the
                        // delimiters, "10" would match inside "101".
                        if (";1;101;103;".IndexOf(";" + transactionTypeId + ";") >= 0)
                        {
                            item.ForeColor = CustomControls.Defaults.LightTheme ? Color.DarkRed : Color.RosyBrown;
                        }
                        if (";201;220;221;".IndexOf(";" + transactionTypeId + ";") >= 0)
                        {
                            item.ForeColor = CustomControls.Defaults.LightTheme ? Color.DarkGreen : Color.LightGreen;
                        }
                        if (";203;".IndexOf(";" + transactionTypeId + ";") >= 0)
                        {
                            item.ForeColor = CustomControls.Defaults.LightTheme ? Color.DarkBlue : Color.LightBlue;
                        }
                    }
                    // Rows of type 207 are coloured green whatever they owe.
                    if (";207;".IndexOf(";" + transactionTypeId + ";") >= 0)
                    {
                        item.ForeColor = CustomControls.Defaults.LightTheme ? Color.DarkGreen : Color.LightGreen;
                    }
                    // Selects the first row as soon as it is added. Later rows leave the selection
                    // alone, so after the load the first row read is selected.
                    if (ltvTransactionList.Items.Count == 1)
                    {
                        ltvTransactionList.Items[0].Selected = true;
                    }
                }
                sql.Close();
            }
            // A total line needs both the switch and at least two rows.
            if (CustomControls.Defaults.Switch(8, false) && ltvTransactionList.Items.Count > 1)
            {
                ltvTransactionList.addTotalLine();
            }
            ltvTransactionList.ColumnSorterOn();
            ltvTransactionList.EndUpdate();
            if (ltvTransactionList.SelectedItem != null)
            {
                ltvTransactionList.SelectedItem.EnsureVisible();
            }
        }

        /// <summary>
        /// Opens the customer picker as a modal dialog. The picker reports back through its
        /// Selected and Canceled events rather than a return value.
        /// </summary>
        private void cbxCustomerName_MouseClick(object sender, MouseEventArgs e)
        {
            PosFront.frmPointOfSaleCustomers customerList = new PosFront.frmPointOfSaleCustomers(false);
            customerList.Selected += new PosFront.frmPointOfSaleCustomers.SelectedEventHandler(CustomerList_Selected);
            customerList.Canceled += new PosFront.frmPointOfSaleCustomers.CloseEventHandler(CustomerList_Canceled);
            CustomControls.HelperMethods.re_locate(customerList, 5, 94);
            CustomControls.TaggedText selectedCustomer = cbxCustomerName.SelectedItem as CustomControls.TaggedText;
            if (selectedCustomer != null)
            {
                // The preselection is written as store ID, dash, customer ID. For example, store 2
                // and customer 15 give "2-15", the same order as the customer column in the
                // transaction list.
                customerList.preSelectedCustID = selectedCustomer.Tag1.ToString() + "-" + selectedCustomer.Tag.ToString();
            }
            customerList.Load_CustomerList(false);
            customerList.ShowDialog(null);
        }

        /// <summary>
        /// Canceling empties the combo, so the next subscription search is not filtered by
        /// customer.
        /// </summary>
        private void CustomerList_Canceled()
        {
            cbxCustomerName.Items.Clear();
        }

        private void CustomerList_Selected(int customerId, int customerStoreId, string customerName)
        {
            // The combo holds at most one entry: the picked customer replaces any earlier one.
            cbxCustomerName.Items.Clear();
            // The constructor's argument order sets Tag to the customer ID and Tag1 to the store
            // ID. LoadSubscriptions and the preselection string both depend on that order.
            CustomControls.TaggedText customer = new CustomControls.TaggedText(customerName, customerId, customerStoreId);
            cbxCustomerName.Items.Add(customer);
            cbxCustomerName.SelectedIndex = 0;
        }
    }
}
