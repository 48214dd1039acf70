/*
 * Imports a customer-subscription file into a scratch SQL table and flags rows whose MemberID has
 * no Customers record. Each remaining row that has an email is then tied to its customer, its
 * series is resolved and the subscription is registered with the web store. When the store accepts
 * it, the subscription is recorded locally along with the customer's current qualifying issues.
 * The import stages must run in order: recreate the scratch table, fill it through the
 * column-matching dialog, add the ErrMsg and RowID columns, validate, then read it back. A second
 * handler emails a payment link for the current account, and the form keeps itself pinned to the
 * top-left corner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuariRel
{
    public partial class frmCustomerDashboard : CustomControls.CustomForm
    {
        /// <summary>
        /// Runs the whole import synchronously, one row after another. The progress window stays
        /// open during the long stages and is closed before every prompt, and also in the catch
        /// block.
        /// </summary>
        private void ImportSubscriberFile()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = "Excel or CSV Files|*.xls;*.xlsx;*.csv;*.txt|All Files|*.*";
            dialog.Title = CustomControls.HelperMethods.TranslateString("Select Subscriber File");
            dialog.ShowReadOnly = false;
            // Cancelling here returns before the scratch table is touched.
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            try
            {
                string rlocpath = dialog.FileName;
                CustomControls.SQLCtrl conn = new CustomControls.SQLCtrl(false, false, 1);
                // Drops and recreates TEMP_DefaultSubscriber so that each import starts from an
                // empty table holding only the six data columns. The matching dialog fills this
                // table next, so this step has to come first.
                var isSuccessful = conn.ExecuteNonQuery(@"if object_id('TEMP_DefaultSubscriber') is not null drop table TEMP_DefaultSubscriber 
                CREATE TABLE [dbo].[TEMP_DefaultSubscriber](
                    [MemberID] NVARCHAR(50),
                    [FirstName] NVARCHAR(200),
                    [LastName] NVARCHAR(200),
                    [Email] NVARCHAR(200),
                    [SeriesCode] NVARCHAR(20),
                    [SeriesName] NVARCHAR(500)
                    )");
                conn.Close();

                // The dialog maps the file's columns onto the scratch table and loads the rows
                // into it. Its result decides whether the import continues.
                PosFront.frmImportMatchColumns dlg = new PosFront.frmImportMatchColumns("TEMP_DefaultSubscriber", 42, rlocpath);
                bool breakloop = dlg.ShowDialog(null) != DialogResult.OK;
                string tempImportFilePath = "";
                int errcount = 0;

                System.IO.FileStream fsErrorLog;
                System.IO.StreamWriter swErrorLog;

                List<QuariRel.Shared.RestHelperEntity.Subscriber> dSubscribers;
                QuariRel.Shared.RestHelperEntity.CustomerDetailsResponse defaultuser;

                // The early return sits after the declarations, but nothing has been opened yet,
                // so there is nothing to close.
                if (breakloop) return;

                CustomControls.frmRunning.show("", CustomControls.HelperMethods.TranslateString("Importing Default Customer With Active Subscriptions..."));

                // The file name uses the time of day down to ten-thousandths of a second. For
                // example, at 14:05:30.9871 the name is TEMP_DefaultSubscriber14.05_309871.txt in
                // the temp folder.
                tempImportFilePath = System.Environment.GetEnvironmentVariable("temp") + @"\TEMP_DefaultSubscriber" + DateTime.Now.ToString("HH.mm_ssffff") + ".txt";
                // FileMode.CreateNew throws if the file already exists, so any leftover file with
                // the same name is removed first.
                if (System.IO.File.Exists(tempImportFilePath)) System.IO.File.Delete(tempImportFilePath);
                fsErrorLog = new System.IO.FileStream(tempImportFilePath, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
                swErrorLog = new System.IO.StreamWriter(fsErrorLog);


                conn = new CustomControls.SQLCtrl(false, false, 9999);
                conn.AddParam(CustomControls.Stores.StoreID, "@storeid", SqlDbType.Int);
                // ErrMsg and RowID are added only after the rows are loaded, so the import never
                // has to supply them. IDENTITY numbers the existing rows, and that number appears
                // as the line number in the error text.
                conn.ExecuteNonQuery("alter TABLE TEMP_DefaultSubscriber add [ErrMsg] nvarchar(200) NULL ");
                conn.ExecuteNonQuery("alter TABLE TEMP_DefaultSubscriber add RowID [int] IDENTITY(1,1) NOT NULL ");
                // The batch first turns null emails and series codes into empty strings so later
                // string checks work on text. It then writes a message on every row whose MemberID
                // is missing from Customers, for example "Line:3 User does not exist: First Last
                // mail". Finally it returns only the flagged rows.
                conn.ReaderQuery(@"update TEMP_DefaultSubscriber set Email='' where Email is null
                   update TEMP_DefaultSubscriber set SeriesCode='' where SeriesCode is null
                   update TEMP_DefaultSubscriber set SeriesName='' where SeriesCode is null
                   update TEMP_DefaultSubscriber set [ErrMsg]='Line:'+convert(varchar,RowID)+' User does not exist: '+[FirstName]+ ' '+[LastName]+ ' '+[Email]
                where MemberID not in (select MemberID from Customers WITH (NOLOCK))
                   select * from TEMP_DefaultSubscriber where len([ErrMsg])>0");
                errcount = 0;
                // Each flagged row adds one line to the log and one to errcount.
                while (conn.sqlReader.Read())
                {
                    string errMsg = conn.sqlReader["ErrMsg"].ToString();
                    swErrorLog.WriteLine(errMsg);
                    errcount++;
                }
                // The log is flushed and closed before Notepad opens it, so the viewer sees every
                // message.
                fsErrorLog.Flush();
                swErrorLog.Close();
                fsErrorLog.Close();
                conn.Close();

                CustomControls.frmRunning.close();
                // With errors, the log is shown and staff are asked whether to go on. Button2 (No)
                // is the default, so pressing Enter stops the import. Flagged rows are left out
                // either way by the next query.
                if (errcount > 0)
                {
                    CustomControls.HelperMethods.openFileInNotePad(tempImportFilePath);
                    if (CustomControls.CustomMessageBox.Show(errcount + " errors found. Would like to ignore errors and update default customer With Active Subscriptions?", "Continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        return;
                }
                dSubscribers = new List<QuariRel.Shared.RestHelperEntity.Subscriber>();
                conn = new CustomControls.SQLCtrl(false, false, 9999);
                // Reads back only the rows that passed the member check.
                conn.ReaderQuery("select * from TEMP_DefaultSubscriber where [ErrMsg] IS NULL");
                while (conn.sqlReader.Read())
                {
                    // Rows with a blank email or a single backtick are dropped here, before any
                    // customer lookup.
                    if (!string.IsNullOrWhiteSpace(conn.sqlReader["Email"].ToString()) && conn.sqlReader["Email"].ToString() != "`")
                    {
                        QuariRel.Shared.RestHelperEntity.Subscriber objsub = new QuariRel.Shared.RestHelperEntity.Subscriber();
                        objsub.MemberID = conn.sqlReader["MemberID"].ToString();
                        objsub.FirstName = conn.sqlReader["FirstName"].ToString();
                        objsub.LastName = conn.sqlReader["LastName"].ToString();
                        objsub.Email = conn.sqlReader["Email"].ToString();
                        objsub.SeriesCode = conn.sqlReader["SeriesCode"].ToString();
                        objsub.SeriesName = conn.sqlReader["SeriesName"].ToString();

                        dSubscribers.Add(objsub);
                    }
                }
                conn.Close();


                // iProcessed feeds the progress text.
                int iProcessed = 0;
                errcount = 0;
                CustomControls.frmRunning.show("", CustomControls.HelperMethods.TranslateString("Importing Subscriptions..."));
                // defaultuser starts empty, so the first row always triggers a customer lookup.
                defaultuser = new QuariRel.Shared.RestHelperEntity.CustomerDetailsResponse();
                foreach (QuariRel.Shared.RestHelperEntity.Subscriber dSub in dSubscribers)
                {
                    // With 10 subscribers and iProcessed at 3, the text reads "7 more records need
                    // to be processed."
                    CustomControls.frmRunning.message = CustomControls.HelperMethods.TranslateString("Importing Subscriptions. " + (dSubscribers.Count - iProcessed).ToString() + " more records need to be processed.");
                    CustomControls.frmRunning.UpdateProcessBar("UpdateProcessBar " + iProcessed.ToString() + " of " + dSubscribers.Count.ToString());

                    // The lookup runs only when the MemberID changes from the previous row.
                    // Adjacent rows for the same member share one lookup, while a member who
                    // reappears later is looked up again.
                    if (dSub.MemberID != defaultuser.MemberID)
                        defaultuser = Utils.getCustomerDetails(0, dSub.MemberID);

                    QuariRel.Shared.RestHelperEntity.SubscriptionDataResponse newsubscription = new QuariRel.Shared.RestHelperEntity.SubscriptionDataResponse();
                    // Starts from the customer's stored email and falls back to the file's email
                    // when the stored one is blank or a single backtick.
                    var email = defaultuser.Email;
                    if (string.IsNullOrWhiteSpace(defaultuser.Email) || defaultuser.Email == "`")
                    {
                        if (!string.IsNullOrWhiteSpace(dSub.Email))
                        {
                            email = dSub.Email;
                        }
                    }
                    // Rows whose customer lookup returned no CustomerID are skipped entirely.
                    if (!string.IsNullOrWhiteSpace(defaultuser.CustomerID))
                    {
                        newsubscription.site_id = CustomControls.Stores.WebStoreID;
                        newsubscription.user_id = Convert.ToInt32(defaultuser.CustomerID);
                        newsubscription.user_email = defaultuser.Email;
                        newsubscription.series_code = dSub.SeriesCode;
                        newsubscription.status = "1";
                        // Both timestamps are UTC, and ToString() formats them with the current
                        // culture.
                        newsubscription.created_at = DateTime.UtcNow.ToString();
                        newsubscription.updated_at = DateTime.UtcNow.ToString();
                        newsubscription.order_id = "";
                        newsubscription.flag = "1";
                        newsubscription.order_qty = 1;
                        string seriesContent = string.Empty;
                        string Id = string.Empty;
                        // First tries the code as a top-level series. If several rows match, the
                        // last one read wins.
                        if (!string.IsNullOrWhiteSpace(newsubscription.series_code))
                        {
                            CustomControls.SQLCtrl dt = new CustomControls.SQLCtrl(false, false, 1);
                            dt.Parameters.Clear();
                            dt.AddParam(newsubscription.series_code, "@SeriesCode", SqlDbType.NVarChar);
                            dt.ReaderQuery("select Id,SeriesContent from Series WITH (NOLOCK) where SeriesCode=@SeriesCode");
                            while (dt.sqlReader.Read())
                            {
                                seriesContent = dt.sqlReader["SeriesContent"].ToString();
                                Id = dt.sqlReader["Id"].ToString();
                            }
                            dt.Close();
                        }
                        // If no top-level series matched, the code is treated as a sub-series
                        // code. The join finds the parent Series and replaces series_code with the
                        // parent's code, so the web store and the local records get the parent.
                        // For example, a sub code ABC-V would become ABC.
                        if (string.IsNullOrWhiteSpace(Id))
                        {
                            CustomControls.SQLCtrl cmd2 = new CustomControls.SQLCtrl(false, false, 1);
                            cmd2.Parameters.Clear();
                            cmd2.AddParam(newsubscription.series_code, "@SeriesCode", SqlDbType.NVarChar);
                            cmd2.ReaderQuery("select s.Id, s.SeriesContent, s.SeriesCode FROM Series s WITH (NOLOCK) INNER JOIN SubSeries ss WITH(NOLOCK) ON s.Id = ss.Id where ss.SeriesCode = @SeriesCode");
                            while (cmd2.sqlReader.Read())
                            {
                                seriesContent = cmd2.sqlReader["SeriesContent"].ToString();
                                Id = cmd2.sqlReader["Id"].ToString();
                                newsubscription.series_code = cmd2.sqlReader["SeriesCode"].ToString();
                            }
                            cmd2.Close();
                        }
                        // When neither lookup finds a series, the web store is never called and
                        // the row ends without any message.
                        if (!string.IsNullOrWhiteSpace(Id))
                        {
                            // Registers the subscription with the web store, using the series code
                            // and the customer's stored email, with subscription status and POS
                            // source.
                            QuariRel.Shared.RestHelperEntity.WooCommerceSubscriptionResponse response = Utils.subscriptionProduct(newsubscription.series_code, defaultuser.Email, Convert.ToInt32(QuariRel.Shared.RestHelperEntity.SubscriptionStatus.Subscription), Convert.ToInt32(QuariRel.Shared.RestHelperEntity.SubscriptionSource.WooPos));
                            // Local records are written only after the web store reports success.
                            if (Convert.ToBoolean(response.success) == true)
                            {
                                // Records the series subscription locally with quantity 1. The
                                // customer's standard and cardstock variant flags and
                                // PostSubIssues are passed along, so local settings follow the
                                // customer record.
                                Utils.manageSeriesCodes(0, Id, false, newsubscription.series_code, seriesContent, newsubscription.order_qty, 0, 0, 1, Convert.ToInt32(defaultuser.StdVarAll), Convert.ToInt32(defaultuser.CardVarAll), 0, Convert.ToInt32(defaultuser.PostSubIssues), Convert.ToInt32(defaultuser.CustomerID), Convert.ToInt32(CustomerInfo.TransactionType.Subscription), Convert.ToInt32(defaultuser.StoreID), 0);
                                List<QuariRel.Shared.RestHelperEntity.SubscriptionItems> lstSubscription = new List<QuariRel.Shared.RestHelperEntity.SubscriptionItems>();
                                // Opens a separate connection with explicit credentials. The using
                                // block disposes it even if reading throws.
                                using (CustomControls.SQLCtrl dtpoptable = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME, false, 9999))
                                {
                                    dtpoptable.Parameters.Clear();
                                    dtpoptable.AddParam(defaultuser.CustomerID, "@CustomerID", SqlDbType.Int);
                                    dtpoptable.AddParam(Convert.ToInt32(defaultuser.StoreID), "@CustomerStoreID", SqlDbType.Int);
                                    dtpoptable.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusType", SqlDbType.Int);
                                    // The procedure returns this customer's subscribed issues for
                                    // the store and the subscription status type. Each row is
                                    // filtered below before it is kept.
                                    dtpoptable.RunProc("db_GetSubscriptionBySeriesCodeByCustomer");

                                    while (dtpoptable.sqlReader.Read())
                                    {
                                        string foc = string.Empty;
                                        DateTime? focdate = null;
                                        // An empty foc_date leaves foc blank and focdate null.
                                        // Values containing "T" (ISO style) have the T replaced by
                                        // a space and are parsed with the current culture. All
                                        // other values must match MM/dd/yyyy exactly, or they stay
                                        // unset.
                                        if (!string.IsNullOrWhiteSpace(dtpoptable.sqlReader["foc_date"].ToString()))
                                        {
                                            try
                                            {
                                                if (dtpoptable.sqlReader["foc_date"].ToString().Contains("T"))
                                                {
                                                    foc = Convert.ToDateTime(dtpoptable.sqlReader["foc_date"].ToString().Replace("T", " ")).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                    focdate = Convert.ToDateTime(dtpoptable.sqlReader["foc_date"].ToString().Replace("T", " "));
                                                }
                                                else
                                                {
                                                    if (DateTime.TryParseExact(dtpoptable.sqlReader["foc_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                                                    {
                                                        foc = date.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                        focdate = date;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The retry runs only for a format exception. It
                                                // converts the raw column value again, and any
                                                // failure in the retry leaves the date unset instead
                                                // of stopping the row.
                                                try
                                                {
                                                    if (ex.Message.Contains("String was not recognized as a valid "))
                                                    {
                                                        foc = Convert.ToDateTime(Convert.ToDateTime(dtpoptable.sqlReader["foc_date"]).ToString()).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                        focdate = Convert.ToDateTime(Convert.ToDateTime(dtpoptable.sqlReader["foc_date"]).ToString());
                                                    }
                                                }
                                                catch
                                                {
                                                    foc = string.Empty;
                                                    focdate = null;
                                                }
                                            }
                                        }
                                        string ship = string.Empty;
                                        DateTime? shipdate = null;
                                        // ship_date follows the same parsing rules as foc_date.
                                        if (!string.IsNullOrWhiteSpace(dtpoptable.sqlReader["ship_date"].ToString()))
                                        {
                                            try
                                            {
                                                if (dtpoptable.sqlReader["ship_date"].ToString().Contains("T"))
                                                {
                                                    ship = Convert.ToDateTime(dtpoptable.sqlReader["ship_date"].ToString().Replace("T", " ")).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                    shipdate = Convert.ToDateTime(dtpoptable.sqlReader["ship_date"].ToString().Replace("T", " "));
                                                }
                                                else
                                                {
                                                    if (DateTime.TryParseExact(dtpoptable.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date2))
                                                    {
                                                        // The ship text re-parses the same string. It comes
                                                        // out the same as date2 written as MM/dd/yyyy.
                                                        ship = DateTime.ParseExact(dtpoptable.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                        shipdate = date2;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                try
                                                {
                                                    if (ex.Message.Contains("String was not recognized as a valid "))
                                                    {
                                                        ship = Convert.ToDateTime(Convert.ToDateTime(dtpoptable.sqlReader["ship_date"]).ToString()).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                        shipdate = Convert.ToDateTime(Convert.ToDateTime(dtpoptable.sqlReader["ship_date"]).ToString());
                                                    }
                                                }
                                                catch
                                                {
                                                    ship = string.Empty;
                                                    shipdate = null;
                                                }
                                            }
                                        }


                                        // Main variants are always kept. Standard variants are
                                        // kept only when the customer has StdVarAll, and cardstock
                                        // only with CardVarAll. The comparison is case-insensitive
                                        // through ToLower.
                                        if (((dtpoptable.sqlReader["variantType"].ToString().ToLower() == "main") ||
                                            (defaultuser.StdVarAll == true && dtpoptable.sqlReader["variantType"].ToString().ToLower() == "standard") ||
                                            (defaultuser.CardVarAll == true && dtpoptable.sqlReader["variantType"].ToString().ToLower() == "cardstock")))
                                        {
                                            // Keeps issues that can still be supplied: FOC today
                                            // or later, a ship date not yet passed, or stock on
                                            // hand. For example, an issue whose FOC passed
                                            // yesterday but which ships tomorrow is still kept.
                                            if ((focdate != null && focdate >= DateTime.Now.Date) || (shipdate != null && DateTime.Now.Date <= shipdate) || (Convert.ToInt32(dtpoptable.sqlReader["QtyOnhand"]) > 0))
                                            {
                                                QuariRel.Shared.RestHelperEntity.SubscriptionItems os = new QuariRel.Shared.RestHelperEntity.SubscriptionItems();
                                                os.Id = dtpoptable.sqlReader["Id"].ToString();
                                                os._Id = dtpoptable.sqlReader["_Id"].ToString();
                                                // Every kept issue is marked as selected for the
                                                // save below.
                                                os.IsChecked = true;
                                                os.Description = dtpoptable.sqlReader["Description"].ToString();
                                                os.SeriesNo = dtpoptable.sqlReader["SeriesCode"].ToString();
                                                os.Sku = dtpoptable.sqlReader["sku"].ToString();
                                                // Price is rounded to two places with the default
                                                // to-even rule, so 3.985 becomes 3.98. A blank price
                                                // becomes "0".
                                                os.Price = !string.IsNullOrWhiteSpace(dtpoptable.sqlReader["price"].ToString()) ? Math.Round(Convert.ToDecimal(dtpoptable.sqlReader["price"].ToString()), 2).ToString() : "0";
                                                os.FocDate = foc;
                                                os.ShipDate = ship;
                                                os.IsAdjustOrder = false;
                                                // A blank Qty becomes 0 rather than failing the
                                                // conversion.
                                                os.Qty = !string.IsNullOrWhiteSpace(dtpoptable.sqlReader["Qty"].ToString()) ? Convert.ToInt32(dtpoptable.sqlReader["Qty"].ToString()) : 0;
                                                lstSubscription.Add(os);
                                            }
                                        }
                                    }

                                    // Closed and disposed explicitly so the reader is gone before
                                    // the save below. The using block disposes the object again
                                    // when it exits.
                                    dtpoptable.Close();
                                    dtpoptable.Dispose();
                                }

                                // Saves all kept issues for the customer in one call. An empty
                                // list is passed as well when no issue qualified.
                                Utils.AddMultipleSubscriptionItems(lstSubscription, Convert.ToInt32(defaultuser.CustomerID), Convert.ToInt32(defaultuser.StoreID), true, defaultuser.StdVarAll, defaultuser.CardVarAll, false, 0, 0, defaultuser.PostSubIssues, "Subscription", true);
                            }
                            else if (response.message == "User Not Found")
                            {
                                CustomControls.HelperMethods.addActionLog("btnBSEOk_Click User Not Found" + response.ToString());
                            }
                            else
                            {
                                // Any other failure shows a message for this row, and the loop
                                // continues with the next one.
                                CustomControls.CustomMessageBox.Show("Something went wrong. Please try again.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                        }
                        iProcessed++;
                    }

                }
                // The summary names the imported file, both in the action log and in the final
                // dialog.
                CustomControls.HelperMethods.addActionLog("Default customer With Active Subscriptions imported with " + errcount.ToString() + " errors " + rlocpath + " Please refer to the log table for more information.");
                CustomControls.frmRunning.close();
                CustomControls.CustomMessageBox.Show("The Default customer With Active Subscriptions file importing process finished with " + errcount.ToString() + " errors. Please refer to the log table for more information.", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                // An exception anywhere ends the import. Subscriptions already sent to the web
                // store or saved locally stay as they are.
                CustomControls.frmRunning.close();
                CustomControls.CustomMessageBox.Show(ex.Message, CustomControls.Defaults.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Builds a payment link for the current customer and emails it. Nothing happens when the
        /// link comes back empty.
        /// </summary>
        private void btnSendInvoice_Click(object sender, EventArgs e)
        {
            var StoreId = CustomControls.Stores.StoreID;
            // The control number is the store ID and account number joined by a hyphen, for
            // example 12-1005.
            var ctrlNum = StoreId + "-" + CustomerInfo.CustomerAcctNo;
            var link = CustomControls.HelperMethods.getPaymentLink(ctrlNum, true);
            string linkText = string.Empty;
            var sEmail = CustomerInfo.CustomerEmail;
            if (!string.IsNullOrWhiteSpace(link))
            {
                string mailto = sEmail.Trim().ToLowerInvariant();
                bool EmailValid = (!string.IsNullOrWhiteSpace(mailto) && Regex.IsMatch(mailto, @"(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)"));
                if (EmailValid)
                {
                    // Clears the EmailCCto local setting before sending.
                    CustomControls.HelperMethods.setLocalSettings("EmailCCto", "");
                    string mailsubject = CustomControls.Defaults.ProductShortName + " Outstanding AR Transactions " + CustomerInfo.CustomerAcctNo + " --- " + CustomControls.Stores.StoreName;

                    // The body is HTML, with the link used both as the anchor target and as its
                    // visible text.
                    string body = "Click on the payment link to pays the AR <a href='" + link + "'> " + link + "</a>" + "\r\n\r\n";
                    // Writes the body to the error log before sending, so the link sent is
                    // recorded.
                    CustomControls.HelperMethods.addErrorLog(body);
                    var result = CustomControls.HelperMethods.SendStoreEmailDirectly(mailto, mailsubject, body, null);
                    // A false result means the store mail call failed, and the recipient is named
                    // in the message.
                    if (!result)
                    {
                        CustomControls.CustomMessageBox.Show("Failed to send emails to " + mailto, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    CustomControls.CustomMessageBox.Show("Invalid Email Address!", CustomControls.Defaults.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Every move snaps the form back to the top-left corner. Assigning the same point again
        /// does not raise this event, so there is no loop.
        /// </summary>
        private void frmCustomerDashboard_LocationChanged(object sender, EventArgs e)
        {
            this.Location = new Point(0, 0);
        }

        #region DisposablePattern

        /// <summary>
        /// Disposes the designer components only when called from Dispose(), then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
