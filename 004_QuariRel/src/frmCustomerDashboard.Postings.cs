/*
 * Turns the staff's picks in two grids into actions: one grid of subscription postings and one of
 * special-order postings. The select, deselect and remove buttons work on each grid's check
 * column. Removing rows also records their IDs in comma-separated strings kept on the form.
 * Creating an order takes the next PO name from a sequence, inserts the order header, and then
 * adds every subscription row with a nonzero quantity inside one transaction. The remaining
 * handlers pick a customer, email the store, draw a grid to a bitmap for print preview, and offer
 * a permission-gated import menu.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomControls;
using Newtonsoft.Json;

namespace QuariRel
{
    public partial class frmCustomerDashboard : CustomControls.CustomForm
    {
        /// <summary>
        /// Asks how to send, then either sends directly to an address typed by the user or hands
        /// off to the mail app. The subject is the form's caption, with the store name added for
        /// direct sends. There are no attachments. "Cancel", or any other answer, does nothing.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            // Starts empty, so the address dialog opens blank and the mail-app path is called with
            // no recipient.
            string Email = "";
            string[] attachments = null;

            CustomControls.MessageBoxEx me;
            me = CustomControls.MessageBoxExManager.CreateMessageBox("BulkSendCrystalEmail");
            me.Caption = "Send email directly?";
            me.Text = "Would you like to send email?";

            CustomControls.MessageBoxExButton button1 = new CustomControls.MessageBoxExButton();
            button1.Text = "Direct";
            button1.Value = "Yes";
            button1.HelpText = "Send email directly without editing";

            CustomControls.MessageBoxExButton button2 = new CustomControls.MessageBoxExButton();
            button2.Text = "App";
            button2.Value = "No";
            button2.HelpText = "Preview and edit email using email app before sending";

            CustomControls.MessageBoxExButton button3 = new CustomControls.MessageBoxExButton();
            button3.Text = "Cancel";
            button3.Value = "Cancel";
            button3.HelpText = "Don't send email";

            me.AddButton(button1);
            me.AddButton(button2);
            me.AddButton(button3);

            me.Icon = CustomControls.MessageBoxExIcon.Question;
            me.SaveResponseText = "Don't ask me again";
            me.AllowSaveResponse = true;

            // Defaults to "Yes" so that remote desktop sessions and stores whose name starts with
            // "Sample Shop" skip the choice and always go the direct way.
            string ret = "Yes";
            if (!CustomControls.Defaults.isRemoteDesktop && !CustomControls.Stores.StoreName.StartsWith("Sample Shop"))
                ret = me.Show();
            string status = "";
            if (ret == "Yes")
            {
                using (PosFront.frmEmailAddress frmEmail = new PosFront.frmEmailAddress())
                {
                    frmEmail.txtEmail.Text = Email;
                    CustomControls.HelperMethods.re_locate(frmEmail, 550, 195);
                    if (frmEmail.ShowDialog(CustomControls.Defaults.MainForm) == System.Windows.Forms.DialogResult.Cancel)
                        return;
                    Email = frmEmail.txtEmail.Text;

                    // An address passes only if it contains "@" and has no space and no
                    // apostrophe. For example, "a b@x" and "o'neil@x" are both rejected with an
                    // error box.
                    if (!(Email.Contains("@") && !Email.Contains(" ")) || Email.Contains("'"))
                    { CustomControls.CustomMessageBox.Show("Invalid email address " + Email, CustomControls.Defaults.ProductShortName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1); return; }
                    if (Email.Trim().Length > 0)
                        CustomControls.HelperMethods.SendStoreEmailDirectly(Email, Text + " --- " + CustomControls.Stores.StoreName, "", attachments, true, ref status, frmEmail.txtCC.Text);
                }
                return;
            }
            else if (ret == "No")
            {
                // Success or failure of the mail-app hand-off is only written to the error log;
                // the user sees no message.
                if (CustomControls.HelperMethods.SendEmailManually(Email, Text, "", attachments, ""))
                { CustomControls.HelperMethods.addErrorLog("Succeed SendEmailManually: " + Text + "-- - " + CustomControls.Stores.StoreName); }
                else { CustomControls.HelperMethods.addErrorLog("Error SendEmailManually: " + Text + "-- - " + CustomControls.Stores.StoreName); }
            }
        }
       
        /// <summary>
        /// Ticks the check cell of every subscription row so a following Remove drops them all.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            Utils.ShowLoader();
            for (int i = 0; i < dataGridViewSubPostrings.Rows.Count; i++)
            {
                dataGridViewSubPostrings.Rows[i].Cells["ColumnSubPostVoid"].Value = true;
            }
            Utils.HideLoader();
        }

        /// <summary>
        /// Clears the check cell of every subscription row.
        /// </summary>
        void btnDeSelectAll_Click(object e, EventArgs m)
        {

            Utils.ShowLoader();
            for (int i = 0; i < dataGridViewSubPostrings.Rows.Count; i++)
            {
                dataGridViewSubPostrings.Rows[i].Cells["ColumnSubPostVoid"].Value = false;
            }
            Utils.HideLoader();
        }

        /// <summary>
        /// Deletes every ticked subscription row. Each removed row's ColumnSubPostId is appended to
        /// CustomerDelSubPosIDs, separated by ", ". The loop walks from the last row to the first
        /// so that RemoveAt never shifts a row that has not been checked yet. For example, with
        /// rows 0 to 2 and rows 0 and 2 ticked, row 2 goes first, then row 0, giving the IDs in
        /// bottom-up order.
        /// </summary>
        void btnRemove_Click(object e, EventArgs m)
        {
            Utils.ShowLoader();
            for (int i = dataGridViewSubPostrings.Rows.Count; i > 0; i--)
            {
               
                // The check cell here is read by column index 1, not by name.
                if (Convert.ToBoolean(dataGridViewSubPostrings.Rows[i-1].Cells[1].Value))
                {
                    // The first ID starts the list bare, and later ones are joined with ", ". This
                    // avoids a leading separator, and a list that holds only whitespace also
                    // counts as empty here.
                    if (string.IsNullOrWhiteSpace(CustomerDelSubPosIDs))
                    {
                        CustomerDelSubPosIDs = Convert.ToString(dataGridViewSubPostrings.Rows[i - 1].Cells["ColumnSubPostId"].Value);
                    }
                    else
                    {
                        CustomerDelSubPosIDs = CustomerDelSubPosIDs + ", " + Convert.ToString(dataGridViewSubPostrings.Rows[i - 1].Cells["ColumnSubPostId"].Value);
                    }
                    dataGridViewSubPostrings.Rows.RemoveAt(i - 1);
                    
                }
            }
            Utils.HideLoader();
 
        }


        /// <summary>
        /// Ticks the ColumnSplOrdPostVoid cell of every special-order row.
        /// </summary>
        void btnSelectAllSpecialOrd_Click(object e, EventArgs m)
        {

            Utils.ShowLoader();
            for (int i = 0; i < dataGridViewSpecialOrdPosting.Rows.Count; i++)
            {
                dataGridViewSpecialOrdPosting.Rows[i].Cells["ColumnSplOrdPostVoid"].Value = true;
            }
            Utils.HideLoader();
        }

        /// <summary>
        /// Clears the ColumnSplOrdPostVoid cell of every special-order row.
        /// </summary>
        void btnDeSelectAllSpecialOrd_Click(object e, EventArgs m)
        {

            Utils.ShowLoader();
            for (int i = 0; i < dataGridViewSpecialOrdPosting.Rows.Count; i++)
            {
                dataGridViewSpecialOrdPosting.Rows[i].Cells["ColumnSplOrdPostVoid"].Value = false;
            }
            Utils.HideLoader();
        }

        /// <summary>
        /// Deletes ticked special-order rows from the bottom up, so that removals do not shift
        /// unvisited rows. Their ColumnSplOrdPostId values are collected into CustomerDelSOsIDs in
        /// the same ", "-joined form as the subscription list.
        /// </summary>
        void btnRemoveSpecialOrd_Click(object e, EventArgs m)
        {
            Utils.ShowLoader();
            for (int i = dataGridViewSpecialOrdPosting.Rows.Count; i > 0; i--)
            {

                if (Convert.ToBoolean(dataGridViewSpecialOrdPosting.Rows[i - 1].Cells["ColumnSplOrdPostVoid"].Value))
                {
                    if (string.IsNullOrWhiteSpace(CustomerDelSOsIDs))
                    {
                        CustomerDelSOsIDs = Convert.ToString(dataGridViewSpecialOrdPosting.Rows[i - 1].Cells["ColumnSplOrdPostId"].Value);
                    }
                    else
                    {
                        CustomerDelSOsIDs = CustomerDelSOsIDs + ", " + Convert.ToString(dataGridViewSpecialOrdPosting.Rows[i - 1].Cells["ColumnSplOrdPostId"].Value);
                    }
                    dataGridViewSpecialOrdPosting.Rows.RemoveAt(i - 1);
                    
                   }
            }
            Utils.HideLoader();

        }

        /// <summary>
        /// Only calls PCMethods.UpdateLicenseDetails; nothing on this form is reloaded.
        /// </summary>
        private void btnSyncData_Click(object sender, EventArgs e)
        {
            PCMethods.UpdateLicenseDetails();
        }

        /// <summary>
        /// Opens the customer picker as a modal dialog with its full list loaded. Its Selected
        /// event drives FindCustomerSelected. Any exception is written to the action log rather
        /// than shown to the user.
        /// </summary>
        private void btnFindCustomer_Click(object sender, EventArgs e)
        {
            try {

                PosFront.frmPointOfSaleCustomers frmCustomer = new PosFront.frmPointOfSaleCustomers(false);
                frmCustomer.Selected += new PosFront.frmPointOfSaleCustomers.SelectedEventHandler(FindCustomerSelected);
                frmCustomer.Canceled += new PosFront.frmPointOfSaleCustomers.CloseEventHandler(FindCustomerCanceled);
                    
                HelperMethods.re_locate(frmCustomer, 5, 94);
                frmCustomer.Load_CustomerList(false);
                frmCustomer.ShowDialog();
            } catch (Exception ex) {
                HelperMethods.addActionLog("frmCustomerDashboard btnFindCustomer_Click error " + ex.Message);
            }
        }

        /// <summary>
        /// Handler for the picker's cancel event; it leaves the current selection unchanged.
        /// </summary>
        private void FindCustomerCanceled()
        {
            
        }

        /// <summary>
        /// Moves cbCustomerList to the picked customer. It first assigns a new TaggedText built
        /// from the picker's values. It then scans the items comparing each Tag with CustomerId as
        /// integers, and the last matching index it reaches becomes the selection.
        /// </summary>
        private void FindCustomerSelected(int CustomerId, int SalePersonId, string Name)
        {
            TaggedText tagged = new TaggedText(Name, CustomerId, SalePersonId);
            cbCustomerList.SelectedItem = tagged;
            for (int MyCount = 0; MyCount < cbCustomerList.Items.Count; MyCount++)
            {
                if ( (CustomControls.HelperMethods.ConvertToInt(((TaggedText)cbCustomerList.Items[MyCount]).Tag) ==
                CustomControls.HelperMethods.ConvertToInt(CustomerId)) )
                {
                   cbCustomerList.SelectedIndex = MyCount;
                }
            }
        }

        /// <summary>
        /// Creates a purchase order from the subscription grid. It gets a name from the "PO"
        /// pattern sequence, inserts the order header with tax print flags, and passes the new
        /// order ID on to add the line items. The busy form opened first is closed on every return
        /// path shown.
        /// </summary>
        void btnCreateOrder_Click(object sender, EventArgs e)
        {
            CustomControls.frmRunning.show("Loading", "Creating order...");
            string server = CustomControls.DBConnections.DB_IP;
            bool useCloud;
            // The sequence runs against the cloud database only when it is reachable and not
            // blank; otherwise it uses the local DB_IP.
            if (CustomControls.HelperMethods.isDatabaseAvailable(
                    CustomControls.DBConnections.CLOUD_IP, "", "",
                    CustomControls.DBConnections.DB_NAME))
            {
                useCloud = !CommonShare.DataSync.CloudDatabaseIsBlank();
            }
            else
            {
                useCloud = false;
            }
            if (useCloud)
                server = CustomControls.DBConnections.CLOUD_IP;

            //Get Next Order Name From Sequence. 
            CustomControls.SQLCtrl sc = new CustomControls.SQLCtrl(server, "", "", DBConnections.DB_NAME);
            sc.AddParam("PO", "@Type", System.Data.SqlDbType.VarChar);
            sc.AddParam("", "@NewSku", System.Data.SqlDbType.NVarChar,
                System.Data.ParameterDirection.Output);
            // The output parameter needs an explicit size. Here the returned name is capped at 15
            // characters.
            sc.Parameters["@NewSku"].Size = 15;
            sc.RunProc("getNextPatternNumber");
            string InventoryOrderName = sc.Parameters["@NewSku"].Value.ToString();
            // An empty name means the pattern has no numbers left, so the order is abandoned.
            if (InventoryOrderName.Length == 0)
            {
                CustomControls.CustomMessageBox.Show("The specified pattern seems to be used up!\nEither specify a new pattern, or extend the\npattern (if possible), or manually create the Order Name.",
                                "Pattern is used up!",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                CustomControls.frmRunning.close();
                return;
            }

            if (InventoryOrderName.Length > 0)
            {
                int storeID = Stores.WebStoreID;
                
                CustomControls.SQLCtrl sl = new CustomControls.SQLCtrl(false, false);
                sl.AddParam(InventoryOrderName, "@InventoryOrderName", System.Data.SqlDbType.NVarChar);
                sl.AddParam(storeID, "@StoreID", System.Data.SqlDbType.Int);
                sl.AddParam(Users.CurrentUserClerkID, "@ClerkID", System.Data.SqlDbType.Int);
                sl.AddParam(Users.CurrentUserClerkStoreID, "@ClerkStoreID", System.Data.SqlDbType.Int);
                // Each tax flag comes from its local setting when one is stored. Without a
                // setting, tax 1 is on only when the store country is "Canada", and taxes 2 and 3
                // are off.
                if (HelperMethods.getLocalSettings("PO_PRINTTAX1").Length > 0)
                    sl.AddParam(Convert.ToBoolean(HelperMethods.getLocalSettings("PO_PRINTTAX1")), "@printTax1", System.Data.SqlDbType.Bit);
                else
                    if (Stores.StoreCountry == "Canada")
                        sl.AddParam(1, "@printTax1", System.Data.SqlDbType.Bit);
                    else
                        sl.AddParam(0, "@printTax1", System.Data.SqlDbType.Bit);
                if (HelperMethods.getLocalSettings("PO_PRINTTAX2").Length > 0)
                    sl.AddParam(Convert.ToBoolean(HelperMethods.getLocalSettings("PO_PRINTTAX2")), "@printTax2", System.Data.SqlDbType.Bit);
                else
                    sl.AddParam(0, "@printTax2", System.Data.SqlDbType.Bit);
                if (HelperMethods.getLocalSettings("PO_PRINTTAX3").Length > 0)
                    sl.AddParam(Convert.ToBoolean(HelperMethods.getLocalSettings("PO_PRINTTAX3")), "@printTax3", System.Data.SqlDbType.Bit);
                else
                    sl.AddParam(0, "@printTax3", System.Data.SqlDbType.Bit);
                sl.AddParam("@InventoryOrderID", System.Data.SqlDbType.Int, System.Data.ParameterDirection.Output);
                sl.AddParam("RETURN_VALUE", System.Data.SqlDbType.Int,System.Data.ParameterDirection.ReturnValue);
                sl.RunProc("InsertInventoryOrder");

              
                // A nonzero return value from InsertInventoryOrder is treated as a duplicate order
                // name, and no lines are added.
                if ((int)sl.Parameters["RETURN_VALUE"].Value != 0)
                {
                    CustomControls.CustomMessageBox.Show("An Order with that name " + InventoryOrderName + " already exists!\nPlease specify another name.",
                            "Specified name already used!",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    sl.Close();
                    CustomControls.frmRunning.close();

                     return;
                }

                // The output @InventoryOrderID ties every inserted line to the header just
                // created.
                Inventory_Order_New_POSSales((int)sl.Parameters["@InventoryOrderID"].Value, storeID);
                
                sl.Close();
            }
            else
            {
                CustomControls.CustomMessageBox.Show("An Order must have a name... Please specify one!", "Specify a name!",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            } 
            CustomControls.frmRunning.close();
        }

        /// <summary>
        /// Adds one order line per subscription row with a nonzero quantity, all in a single
        /// transaction. It then stamps the order with the current clerk and commits. Special-order
        /// rows are not read here.
        /// </summary>
        void Inventory_Order_New_POSSales(int InventoryOrderID, int StoreID)
        {
            decimal qty = 0;

            CustomControls.SQLCtrl sh = new CustomControls.SQLCtrl(false, false);

            sh.BeginTransaction();

            // For example, rows with quantities 3, 0 and 2 produce two InsertInventoryOrderItem
            // calls, for the first and third rows.
            for (int i = 0; i < dataGridViewSubPostrings.Rows.Count; i++)
            {
                qty = HelperMethods.ConvertToDecimal(dataGridViewSubPostrings.Rows[i].Cells["ColumnSubPostQty"].Value);
                if (qty != 0)
                {
                    // The same SQLCtrl is reused for each row, so the previous row's parameters
                    // must be cleared before adding new ones.
                    sh.Parameters.Clear();
                    sh.AddParam(InventoryOrderID, "@InventoryOrderID", System.Data.SqlDbType.Int);
                    sh.AddParam(StoreID, "@InventoryOrderStoreID", System.Data.SqlDbType.Int);
                    // The row's ColumnSubPostItem value is sent as the SKU, and all four dimension
                    // aliases are left empty.
                    sh.AddParam(dataGridViewSubPostrings.Rows[i].Cells["ColumnSubPostItem"].Value, "@Sku", System.Data.SqlDbType.NVarChar);
                    sh.AddParam("", "@Dim1Alias", System.Data.SqlDbType.NVarChar);
                    sh.AddParam("", "@Dim2Alias", System.Data.SqlDbType.NVarChar);
                    sh.AddParam("", "@Dim3Alias", System.Data.SqlDbType.NVarChar);
                    sh.AddParam("", "@Dim4Alias", System.Data.SqlDbType.NVarChar);
                    sh.AddParam(Stores.WebStoreID, "@OrderForStoreID", System.Data.SqlDbType.Int);
                    sh.AddParam(false, "@AddNewLine", System.Data.SqlDbType.Bit);
                    sh.AddParam(qty, "@Qty", System.Data.SqlDbType.Decimal);
                    sh.AddParam(false, "@BottleDeposit", System.Data.SqlDbType.Bit);
                    sh.AddParam(Users.CurrentUserClerkID, "@ClerkId", System.Data.SqlDbType.Int);
                    sh.AddParam(Users.CurrentUserClerkStoreID, "@ClerkStoreId", System.Data.SqlDbType.Int);
                    // The procedure reports problems through @errmsg. It is sized to 200
                    // characters so that the returned text fits.
                    sh.AddParam("", "@errmsg", System.Data.SqlDbType.NVarChar, System.Data.ParameterDirection.InputOutput);
                    sh.Parameters["@errmsg"].Size = 200;
                    
                    sh.RunProc("InsertInventoryOrderItem");

                    string nedit = sh.Parameters["@errmsg"].Value.ToString();
                    // Any error text rolls back every line added so far and closes the connection.
                    // The clerk update and the commit are then skipped, and the order header
                    // already inserted is left as it is.
                    if ((nedit).Length > 0)
                    {
                        sh.Rollback();
                        sh.Close();
                        CustomControls.CustomMessageBox.Show(nedit, "Error Found",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        return;
                    }
                }
            }

            //finish
            sh.Parameters.Clear();

            sh.AddParam(InventoryOrderID, "@InventoryOrderID", System.Data.SqlDbType.Int);
            sh.AddParam(StoreID, "@StoreID", System.Data.SqlDbType.Int);

            sh.AddParam(Users.CurrentUserClerkID, "@ClerkID", System.Data.SqlDbType.Int);
            sh.AddParam(Users.CurrentUserClerkStoreID, "@ClerkStoreID", System.Data.SqlDbType.Int);
            // Runs only after every line has succeeded, still inside the same transaction, so the
            // lines and the clerk stamp commit together.
            sh.RunProc("UpdateInventoryOrder_Clerk");

            sh.Commit();

            sh.Close();
        }



        /// <summary>
        /// Snapshots the special-order grid into bmp for the print preview dialog.
        /// </summary>
        private new void ExportToPreview_dataGridViewSpecialOrdPosting_click(object sender, EventArgs e)
        {
            int curHight = dataGridViewSpecialOrdPosting.Height;
            // The grid is made tall enough to draw every row before capture. For example, 10 rows
            // with a 22-pixel template give a height of 440. The old height is put back before the
            // dialog opens.
            dataGridViewSpecialOrdPosting.Height = Math.Max(dataGridViewSpecialOrdPosting.RowCount, 1) * dataGridViewSpecialOrdPosting.RowTemplate.Height * 2;
            if (bmp != null) bmp.Dispose();
            bmp = new Bitmap(this.dataGridViewSpecialOrdPosting.Width, this.dataGridViewSpecialOrdPosting.Height);
            this.dataGridViewSpecialOrdPosting.DrawToBitmap(bmp, new Rectangle(0, 0, this.dataGridViewSpecialOrdPosting.Width, this.dataGridViewSpecialOrdPosting.Height));

            CustomerDashboardPrintPreviewDialog.PrintPreviewControl.Zoom = 1;
            dataGridViewSpecialOrdPosting.Height = curHight;
            CustomerDashboardPrintPreviewDialog.ShowDialog();
        }


        /// <summary>
        /// Snapshots the subscription grid into bmp the same way, with a temporary height of twice
        /// the row count times the row height.
        /// </summary>
        private new void ExportToPreview_dataGridViewSubPostrings_click(object sender, EventArgs e)
        {
            int curHight = dataGridViewSubPostrings.Height;
            dataGridViewSubPostrings.Height = Math.Max(dataGridViewSubPostrings.RowCount, 1) * dataGridViewSubPostrings.RowTemplate.Height * 2;
            if (bmp != null) bmp.Dispose();
            bmp = new Bitmap(this.dataGridViewSubPostrings.Width, this.dataGridViewSubPostrings.Height);
            this.dataGridViewSubPostrings.DrawToBitmap(bmp, new Rectangle(0, 0, this.dataGridViewSubPostrings.Width, this.dataGridViewSubPostrings.Height));

            CustomerDashboardPrintPreviewDialog.PrintPreviewControl.Zoom = 1;
            dataGridViewSubPostrings.Height = curHight;
            CustomerDashboardPrintPreviewDialog.ShowDialog();
        }

        // show context menu 
        private void btnImport_MouseDown(object sender, MouseEventArgs e)
        {
             // The menu is rebuilt on every click. A user without the permission code gets an
             // empty menu at the click point.
             contextMenu1.MenuItems.Clear();

             if (Users.GetPermission("010125010000"))
             {
                 contextMenu1.MenuItems.Add("Import Subscriber List", importSubscriberList);
             }

             HelperMethods.enlargeContextMenuFont(contextMenu1);

             // The menu opens at the click position, in the coordinates of the button that raised
             // the event.
             contextMenu1.Show((Control)sender, new Point(e.X, e.Y));
        }

        /// <summary>
        /// One handler serves several menu entries, and it dispatches on the clicked item's
        /// caption. If the sender is not a MenuItem, the cast fails and the caption stays empty, so
        /// nothing runs.
        /// </summary>
        void importSubscriberList(object sender, EventArgs e)
        {
            string customer = "";
            try
            {
                customer = ((MenuItem)sender).Text;
            }

            catch
            {
            }
            if (customer == "Import Subscriber List")
            {
                // Subscriber lists are imported from an Excel file through
                // openExcelSubscriberList.
                ImportSubscriberFile();
            }
            else if (customer == "Import FastBound Products List")
            {
                // The download call fills this count through its ref argument.
                int productAdded = 0;
                ShoppingCarts.FastBound.FastBoundMethods.downloadFastBoundProducts(true, true, System.DateTime.Now, ref productAdded, true);//download fb produts
            }


        }
      
        
    }
}
