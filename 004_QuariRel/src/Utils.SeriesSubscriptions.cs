/*
 * Loads a customer's stored record into a response object, records a series code against a
 * customer, and opens an empty subscription transaction tagged with that code. manageSeriesCodes
 * first looks for an existing row with the same code, the same customer and status 210. Only when
 * none is found does it run the insert procedure, and for the subscription status it then calls
 * CreateSubcriptionOrder. That method inserts a zero-total, unfinalized transaction inside a
 * database transaction, reads back the number and GUID, commits, and then saves the series code as
 * an attribute over a second connection. Each method opens its own SQLCtrl from the shared
 * DBConnections settings, so no connection or reader is shared between calls.
 */
using CustomControls;
using QuariRel.Shared;
using PosFront;
using ShoppingCarts;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using static CustomControls.DataEntity.CustomerInfo;

namespace QuariRel
{
    internal static partial class Utils
    {
        /// <summary>
        /// Runs db_GetCustomerDetails with both identifiers and copies every column of the result
        /// into a CustomerDetailsResponse as text or bool. Missing values are replaced with
        /// defaults column by column rather than left null. Each named column must be present in
        /// the result set, because the SqlDataReader indexer throws IndexOutOfRangeException for an
        /// unknown column name.
        /// </summary>
        public static Shared.RestHelperEntity.CustomerDetailsResponse getCustomerDetails(int CustomerWebID, string CustomerMemberID)
        {
            // Created before the query so that a result with no rows still returns an object,
            // carrying only whatever defaults the response type itself sets.
            Shared.RestHelperEntity.CustomerDetailsResponse customerDetails = new Shared.RestHelperEntity.CustomerDetailsResponse();
            using (var sqlctrl = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME))
            {
                // Parameters are added before RunProc, which sends them with the procedure call.
                sqlctrl.AddParam(CustomerMemberID, "@CustomerMemberID", SqlDbType.NVarChar);
                // The integer CustomerWebID is declared as NVarChar, so the procedure receives its
                // text form, for example 4821 arrives as "4821".
                sqlctrl.AddParam(CustomerWebID, "@CustomerWebID", SqlDbType.NVarChar);
                sqlctrl.RunProc("db_GetCustomerDetails");
                // Every row overwrites the same object, so if the procedure returns several rows
                // the last one read wins.
                while (sqlctrl.sqlReader.Read())
                {
                    // A null CustomerID or StoreID falls back to the store's default customer
                    // values from Stores rather than to an empty string, so callers always get
                    // some customer and store identifier.
                    customerDetails.CustomerID = (sqlctrl.sqlReader["CustomerID"] == DBNull.Value ? Stores.StoreDefaultCustomerID : Convert.ToString(sqlctrl.sqlReader["CustomerID"]));
                    customerDetails.StoreID = (sqlctrl.sqlReader["StoreID"] == DBNull.Value ? Stores.StoreDefaultCustomerStoreID : Convert.ToString(sqlctrl.sqlReader["StoreID"]));
                    // A null customer type becomes the text "0" instead of empty, which keeps the
                    // value parseable as a number.
                    customerDetails.CustomerTypeID = (sqlctrl.sqlReader["CustomerTypeID"] == DBNull.Value ? "0" : Convert.ToString(sqlctrl.sqlReader["CustomerTypeID"]));
                    // From here on, a null column becomes an empty string and any other value goes
                    // through Convert.ToString, so callers never see DBNull or null.
                    customerDetails.Salutation = (sqlctrl.sqlReader["Salutation"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Salutation"]));
                    customerDetails.FirstName = (sqlctrl.sqlReader["FirstName"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["FirstName"]));
                    customerDetails.LastName = (sqlctrl.sqlReader["LastName"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastName"]));
                    customerDetails.Company = (sqlctrl.sqlReader["Company"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Company"]));
                    customerDetails.Address = (sqlctrl.sqlReader["Address"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Address"]));
                    customerDetails.City = (sqlctrl.sqlReader["City"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["City"]));
                    customerDetails.ProvState = (sqlctrl.sqlReader["ProvState"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["ProvState"]));
                    customerDetails.PostalZip = (sqlctrl.sqlReader["PostalZip"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["PostalZip"]));
                    customerDetails.Country = (sqlctrl.sqlReader["Country"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Country"]));
                    customerDetails.ShippingAddress = (sqlctrl.sqlReader["ShippingAddress"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["ShippingAddress"]));
                    customerDetails.ShippingCity = (sqlctrl.sqlReader["ShippingCity"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["ShippingCity"]));
                    customerDetails.ShippingProvState = (sqlctrl.sqlReader["ShippingProvState"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["ShippingProvState"]));
                    customerDetails.ShippingPostalZip = (sqlctrl.sqlReader["ShippingPostalZip"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["ShippingPostalZip"]));
                    customerDetails.ShippingCountry = (sqlctrl.sqlReader["ShippingCountry"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["ShippingCountry"]));
                    customerDetails.Phone1 = (sqlctrl.sqlReader["Phone1"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Phone1"]));
                    customerDetails.Phone1Ext = (sqlctrl.sqlReader["Phone1Ext"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Phone1Ext"]));
                    customerDetails.Phone2 = (sqlctrl.sqlReader["Phone2"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Phone2"]));
                    customerDetails.Phone2Ext = (sqlctrl.sqlReader["Phone2Ext"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Phone2Ext"]));
                    customerDetails.CellPhone = (sqlctrl.sqlReader["CellPhone"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["CellPhone"]));
                    customerDetails.Fax = (sqlctrl.sqlReader["Fax"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Fax"]));
                    customerDetails.Email = (sqlctrl.sqlReader["Email"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Email"]));
                    customerDetails.MailingList = (sqlctrl.sqlReader["MailingList"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["MailingList"]));
                    // Dates and amounts are turned into text with the current culture, so their
                    // format depends on the machine's regional settings, for example a decimal
                    // 12.5 becomes "12.5" under en-US and "12,5" under fr-FR.
                    customerDetails.SinceDate = (sqlctrl.sqlReader["SinceDate"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["SinceDate"]));
                    customerDetails.LastDate = (sqlctrl.sqlReader["LastDate"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastDate"]));
                    customerDetails.Points = (sqlctrl.sqlReader["Points"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Points"]));
                    customerDetails.StoreCredit = (sqlctrl.sqlReader["StoreCredit"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["StoreCredit"]));
                    customerDetails.AR = (sqlctrl.sqlReader["AR"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["AR"]));
                    customerDetails.ARLimit = (sqlctrl.sqlReader["ARLimit"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["ARLimit"]));
                    customerDetails.NumTransactions = (sqlctrl.sqlReader["NumTransactions"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["NumTransactions"]));
                    customerDetails.TotalCost = (sqlctrl.sqlReader["TotalCost"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["TotalCost"]));
                    customerDetails.TotalRevenue = (sqlctrl.sqlReader["TotalRevenue"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["TotalRevenue"]));
                    customerDetails.TotalProfit = (sqlctrl.sqlReader["TotalProfit"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["TotalProfit"]));
                    customerDetails.TotalReturnsValue = (sqlctrl.sqlReader["TotalReturnsValue"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["TotalReturnsValue"]));
                    customerDetails.Notes = (sqlctrl.sqlReader["Notes"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Notes"]));
                    customerDetails.Tax1Exempt = (sqlctrl.sqlReader["Tax1Exempt"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Tax1Exempt"]));
                    customerDetails.Tax1Number = (sqlctrl.sqlReader["Tax1Number"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Tax1Number"]));
                    customerDetails.Tax2Exempt = (sqlctrl.sqlReader["Tax2Exempt"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Tax2Exempt"]));
                    customerDetails.Tax2Number = (sqlctrl.sqlReader["Tax2Number"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Tax2Number"]));
                    customerDetails.Tax3Exempt = (sqlctrl.sqlReader["Tax3Exempt"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Tax3Exempt"]));
                    customerDetails.Tax3Number = (sqlctrl.sqlReader["Tax3Number"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Tax3Number"]));
                    customerDetails.UseCustomInterestRate = (sqlctrl.sqlReader["UseCustomInterestRate"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["UseCustomInterestRate"]));
                    customerDetails.CustomInterestRate = (sqlctrl.sqlReader["CustomInterestRate"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["CustomInterestRate"]));
                    customerDetails.Active = (sqlctrl.sqlReader["Active"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["Active"]));
                    customerDetails.SubCustomerOnly = (sqlctrl.sqlReader["SubCustomerOnly"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["SubCustomerOnly"]));
                    customerDetails.SysTimeStamp = (sqlctrl.sqlReader["SysTimeStamp"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["SysTimeStamp"]));
                    customerDetails.LastUpdateTime = (sqlctrl.sqlReader["LastUpdateTime"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastUpdateTime"]));
                    customerDetails.rowguid = (sqlctrl.sqlReader["rowguid"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["rowguid"]));
                    customerDetails.EmailList = (sqlctrl.sqlReader["EmailList"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["EmailList"]));
                    customerDetails.LastUpdatedByClerkId = (sqlctrl.sqlReader["LastUpdatedByClerkId"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastUpdatedByClerkId"]));
                    customerDetails.LastUpdatedByClerkStoreId = (sqlctrl.sqlReader["LastUpdatedByClerkStoreId"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastUpdatedByClerkStoreId"]));
                    customerDetails.MemberID = (sqlctrl.sqlReader["MemberID"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["MemberID"]));
                    customerDetails.LastPaidToArDate = (sqlctrl.sqlReader["LastPaidToArDate"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastPaidToArDate"]));
                    customerDetails.FirstSaleClerkId = (sqlctrl.sqlReader["FirstSaleClerkId"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["FirstSaleClerkId"]));
                    customerDetails.FirstSaleClerkStoreId = (sqlctrl.sqlReader["FirstSaleClerkStoreId"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["FirstSaleClerkStoreId"]));
                    customerDetails.MemberSince = (sqlctrl.sqlReader["MemberSince"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["MemberSince"]));
                    customerDetails.FirstSaleStoreId = (sqlctrl.sqlReader["FirstSaleStoreId"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["FirstSaleStoreId"]));
                    customerDetails.GroupName = (sqlctrl.sqlReader["GroupName"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["GroupName"]));
                    customerDetails.SubGroupName = (sqlctrl.sqlReader["SubGroupName"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["SubGroupName"]));
                    customerDetails.SearchText = (sqlctrl.sqlReader["SearchText"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["SearchText"]));
                    customerDetails.LastUpdateTimeInfo = (sqlctrl.sqlReader["LastUpdateTimeInfo"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastUpdateTimeInfo"]));
                    customerDetails.LastUpdateTimeTransaction = (sqlctrl.sqlReader["LastUpdateTimeTransaction"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastUpdateTimeTransaction"]));
                    customerDetails.CustomerWebID = (sqlctrl.sqlReader["CustomerWebID"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["CustomerWebID"]));
                    customerDetails.LastResetRevenue = (sqlctrl.sqlReader["LastResetRevenue"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastResetRevenue"]));
                    customerDetails.LastEmailARDate = (sqlctrl.sqlReader["LastEmailARDate"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["LastEmailARDate"]));
                    customerDetails.SMSList = (sqlctrl.sqlReader["SMSList"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["SMSList"]));
                    customerDetails.AutoEmailInvoice = (sqlctrl.sqlReader["AutoEmailInvoice"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["AutoEmailInvoice"]));
                    customerDetails.AutoSMSTextInvoice = (sqlctrl.sqlReader["AutoSMSTextInvoice"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["AutoSMSTextInvoice"]));
                    customerDetails.CustomerTypeName = (sqlctrl.sqlReader["CustomerTypeName"] == DBNull.Value ? string.Empty : Convert.ToString(sqlctrl.sqlReader["CustomerTypeName"]));
                    // These flags are true only when the column's text is exactly "1". A DBNull
                    // value gives an empty string, and any other text such as "0" or "True" gives
                    // false.
                    customerDetails.BagBoard = (sqlctrl.sqlReader["BagBoard"].ToString() == "1");
                    customerDetails.SubEmails = (sqlctrl.sqlReader["SubEmails"].ToString() == "1");
                    customerDetails.BulkEmails = (sqlctrl.sqlReader["BulkEmails"].ToString() == "1");
                    // With no stored preference, the contact method defaults to "Email".
                    customerDetails.ContactMethod = (sqlctrl.sqlReader["ContactMethod"] == DBNull.Value ? "Email" : Convert.ToString(sqlctrl.sqlReader["ContactMethod"]));
                    // With no stored email format, the format defaults to "Html".
                    customerDetails.EmailType = (sqlctrl.sqlReader["EmailType"] == DBNull.Value ? "Html" : Convert.ToString(sqlctrl.sqlReader["EmailType"]));
                    customerDetails.StdVarAll = (sqlctrl.sqlReader["StdVarAll"].ToString() == "1");
                    customerDetails.CardVarAll = (sqlctrl.sqlReader["CardVarAll"].ToString() == "1");
                    customerDetails.Suspended = (sqlctrl.sqlReader["Suspended"].ToString() == "1");
                    customerDetails.PostSubIssues = (sqlctrl.sqlReader["PostSubIssues"].ToString() == "1");
                    customerDetails.SubscriptionAddOns = (sqlctrl.sqlReader["SubscriptionAddOns"].ToString() == "1");
                    customerDetails.MainCvr = (sqlctrl.sqlReader["MainCvr"].ToString() == "1");

                }
                // Closes the reader and connection before the using block disposes the controller.
                sqlctrl.Close();
            }
            // The result is returned even if no row matched, so callers cannot tell "not found"
            // from an empty record except by its field values.
            return customerDetails;
        }
        /// <summary>
        /// Returns true when a row for this series code and customer with status 210 already
        /// exists, and then inserts nothing. Returns false after it has inserted a new row through
        /// db_InsertCustomerSeriesCode. CustomerStoreID is not sent to the insert procedure; it is
        /// used only when a subscription transaction is created.
        /// </summary>
        public static bool manageSeriesCodes(int id, string idText, bool IsDelete, string SeriesCode, string Description, int qty, int StartIssue, int EndIssue, int MainCvr, int StdVar, int CardVar, int EditVar, int PostSubIssue, int CustomerID, int StatusTypeId, int CustomerStoreID, int orderID)
        {
            // Starts as true, so the "already exists" path needs no further assignment.
            bool result = true;
            using (var sqlctrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME))
            {
                // Clears the controller's parameter list before the lookup so that the query sees
                // only the two parameters it uses.
                sqlctrl.Parameters.Clear();
                sqlctrl.AddParam(SeriesCode, "@SeriesCode", SqlDbType.NVarChar);
                sqlctrl.AddParam(CustomerID, "@CustomerID", SqlDbType.Int);
                // NOLOCK reads without taking shared locks, so the check can see rows that other
                // sessions have not yet committed. Only the existence of a row matters here, which
                // is why it selects a constant.
                sqlctrl.ReaderQuery(string.Format("SELECT 'x' FROM CustomerSeriesCode WITH (NOLOCK) WHERE SeriesCode = @SeriesCode AND CustomerID = @CustomerID AND StatusTypeId = 210;"));
                // Read returning false means no row matched, and only then does the insert go
                // ahead.
                if (!sqlctrl.sqlReader.Read())
                {
                    // The lookup's parameters are removed so they are not sent a second time, or
                    // clash, in the procedure call.
                    sqlctrl.Parameters.Clear();
                    sqlctrl.AddParam(id, "@Id", SqlDbType.Int);
                    sqlctrl.AddParam(idText, "@_id", SqlDbType.NVarChar);
                    // IsDelete is passed through as a bit; this method still calls the insert
                    // procedure whatever its value.
                    sqlctrl.AddParam(IsDelete, "@IsDelete", SqlDbType.Bit);
                    sqlctrl.AddParam(SeriesCode, "@SeriesCode", SqlDbType.NVarChar);
                    sqlctrl.AddParam(Description, "@Description", SqlDbType.NVarChar);
                    sqlctrl.AddParam(qty, "@Qty", SqlDbType.Int);
                    sqlctrl.AddParam(StartIssue, "@StartIssue", SqlDbType.Int);
                    sqlctrl.AddParam(EndIssue, "@EndIssue", SqlDbType.Int);
                    // MainCvr and CardVar are ints sent as Bit, so the database receives 0 for
                    // zero and 1 for any other value, for example 2 arrives as 1.
                    sqlctrl.AddParam(MainCvr, "@MainCvr", SqlDbType.Bit);
                    sqlctrl.AddParam(StdVar, "@StdVar", SqlDbType.Int);
                    sqlctrl.AddParam(CardVar, "@CardVar", SqlDbType.Bit);
                    sqlctrl.AddParam(EditVar, "@EditVar", SqlDbType.Int);
                    sqlctrl.AddParam(PostSubIssue, "@PostSubIssue", SqlDbType.Int);
                    sqlctrl.AddParam(CustomerID, "@CustomerID", SqlDbType.Int);
                    sqlctrl.AddParam(StatusTypeId, "@StatusTypeId", SqlDbType.Int);
                    sqlctrl.AddParam(orderID, "@orderID", SqlDbType.Int);
                    // The insert runs on the same controller whose lookup reader was used for the
                    // existence check.
                    sqlctrl.RunProc("db_InsertCustomerSeriesCode");
                    // Only when the status equals the integer value of
                    // TransactionType.Subscription is a transaction also opened for the customer.
                    if (StatusTypeId == Convert.ToInt32(TransactionType.Subscription))
                    {
                        // The returned transaction response is not used, and any failure inside
                        // that method is handled there and never reaches this caller.
                        CreateSubcriptionOrder(StatusTypeId, SeriesCode, CustomerID, CustomerStoreID);
                    }
                    // False signals to the caller that a new series code row was written.
                    result = false;
                }
                sqlctrl.Close();
            }
            // Returns true if a row already existed, false if one was inserted.
            return result;
        }

        /// <summary>
        /// Inserts an empty, unfinalized transaction with zero totals for the customer through
        /// InsertTransaction, then, for the subscription type, stores the series code as an
        /// attribute of that transaction. Errors are logged, shown in a message box and not
        /// rethrown, so the caller always receives a response. TransactionID and TransactionNumber
        /// are filled only if the procedure returned.
        /// </summary>
        public static Shared.RestHelperEntity.CommonOrderResponse CreateSubcriptionOrder(int transactionTypeId, string seriesCode, int customerId, int customerStoreId)
        {
            // Created outside the try block so it can be returned even when the insert fails.
            Shared.RestHelperEntity.CommonOrderResponse transactionResponse = new Shared.RestHelperEntity.CommonOrderResponse();
            using (var sqlctrl = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME))
            {
                try
                {
                    // The insert runs inside a database transaction so that a failure can be
                    // rolled back in the catch block.
                    sqlctrl.BeginTransaction();
                    SqlParameter sqlparamTransactionNumber = null;
                    SqlParameter sqlparamTransactionGUID = null;
                    sqlctrl.Parameters.Clear();
                    // Both the transaction number and the GUID are InputOutput: the proposed
                    // values go in, and whatever the procedure leaves in them is read back after
                    // RunProc.
                    sqlparamTransactionNumber = new SqlParameter("@TransactionNumber", SqlDbType.Int);
                    sqlparamTransactionNumber.Direction = ParameterDirection.InputOutput;
                    // A new GUID is created as a string and parsed back below, so the same
                    // identifier is used for the parameter and later for the attribute key.
                    var tg = Guid.NewGuid().ToString();
                    // Asks HelperMethods for the next transaction number to propose; the procedure
                    // may change it through the output direction.
                    var nGid = HelperMethods.getNextTransactionNumber(false, 1, 1);
                    sqlparamTransactionNumber.Value = nGid;
                    sqlparamTransactionGUID = new SqlParameter("@TransactionGUID", SqlDbType.UniqueIdentifier);
                    sqlparamTransactionGUID.Direction = ParameterDirection.InputOutput;
                    sqlparamTransactionGUID.Value = new Guid(tg);

                    sqlctrl.AddParam(sqlparamTransactionNumber);
                    sqlctrl.AddParam(sqlparamTransactionGUID);

                    // Store and till come from the current session state, not from the customer's
                    // own store.
                    sqlctrl.AddParam(CustomerInfo.StoreID, "@StoreID", SqlDbType.Int);
                    sqlctrl.AddParam(CustomControls.Locals.TillNumber, "@TillNumber", SqlDbType.Int);
                    sqlctrl.AddParam(transactionTypeId, "@TransactionTypeID", SqlDbType.Int);
                    sqlctrl.AddParam(customerId, "@CustomerID", SqlDbType.Int);
                    sqlctrl.AddParam(customerStoreId, "@CustomerStoreID", SqlDbType.Int);
                    // The billing customer is also used as the shipping customer.
                    sqlctrl.AddParam(customerId, "@ShippingCustomerId", SqlDbType.Int);
                    sqlctrl.AddParam(customerStoreId, "@ShippingCustomerStoreId", SqlDbType.Int);
                    sqlctrl.AddParam(CustomControls.Users.CurrentUserClerkID, "@UserClerkID", SqlDbType.Int);
                    sqlctrl.AddParam(CustomControls.Users.CurrentUserClerkStoreID, "@UserClerkStoreID", SqlDbType.Int);
                    // A cashier ID or store ID of 0 is replaced by 1, for example CurrentCashierID
                    // 0 is sent as 1 and 7 is sent as 7.
                    sqlctrl.AddParam((CustomControls.Users.CurrentCashierID == 0 ? 1 : CustomControls.Users.CurrentCashierID), "@CashierClerkID", SqlDbType.Int);
                    sqlctrl.AddParam((CustomControls.Users.CurrentCashierStoreID == 0 ? 1 : CustomControls.Users.CurrentCashierStoreID), "@CashierClerkStoreID", SqlDbType.Int);
                    // All tax rates, tax amounts and totals are sent as zero, because the
                    // transaction starts with no items.
                    sqlctrl.AddParam(0m, "@TaxRate1", SqlDbType.Decimal);
                    sqlctrl.AddParam(0m, "@TaxRate2", SqlDbType.Decimal);
                    sqlctrl.AddParam(0m, "@TaxRate3", SqlDbType.Decimal);
                    sqlctrl.AddParam(0m, "@TaxAmount1", SqlDbType.Decimal);
                    sqlctrl.AddParam(0m, "@TaxAmount2", SqlDbType.Decimal);
                    sqlctrl.AddParam(0m, "@TaxAmount3", SqlDbType.Decimal);
                    sqlctrl.AddParam(0m, "@TransactionSubTotal", SqlDbType.Decimal);
                    sqlctrl.AddParam(0m, "@TransactionTotal", SqlDbType.Decimal);
                    // Change due, memo, invoice note, expiry date and PO number are read from the
                    // frmpayment form's current controls, so that form's fields must hold valid
                    // values when this runs.
                    sqlctrl.AddParam(frmpayment.ChangeDue, "@ChangeDue", SqlDbType.Decimal);
                    sqlctrl.AddParam(frmpayment.txtInternalNotes.Text, "@Memo", SqlDbType.NVarChar);
                    sqlctrl.AddParam(frmpayment.txtInvoiceNotes.Text, "@InvoiceNote", SqlDbType.NVarChar);
                    sqlctrl.AddParam(false, "@Finalized", SqlDbType.Bit);
                    // The expiry is the end of the chosen day, converted from store time with
                    // ToUTCFromStore, and then moved back by one second.
                    sqlctrl.AddParam(CustomControls.HelperMethods.EndOfTheDay(frmpayment.dtpTransactionExpiryDate.Value).ToUTCFromStore().AddSeconds(-1), "@TransactionExpiryDate", SqlDbType.DateTime);
                    // The till name is the local computer name.
                    sqlctrl.AddParam(CustomControls.HelperMethods.GetComputerName(), "@TillName", SqlDbType.NVarChar);
                    sqlctrl.AddParam(frmpayment.txtPONumber.Text, "@PONumber", SqlDbType.NVarChar);
                    // No reason is given: the reason ID is 0 and the details are sent as a
                    // database null.
                    sqlctrl.AddParam(0, "@ReasonID", SqlDbType.Int);
                    sqlctrl.AddParam(DBNull.Value, "@ReasonDetails", SqlDbType.NVarChar);
                    sqlctrl.AddParam(0, "@TotalItems", SqlDbType.Int);

                    // After the procedure runs, the InputOutput parameters hold the final number
                    // and GUID.
                    var result = sqlctrl.RunProc("InsertTransaction");
                    // The GUID is stored as text and becomes the transaction ID in the response.
                    transactionResponse.TransactionID = Convert.ToString(sqlparamTransactionGUID.Value);
                    // Convert.ToInt32 throws if the procedure leaves the number null, and the
                    // catch block then handles it.
                    transactionResponse.TransactionNumber = Convert.ToInt32(sqlparamTransactionNumber.Value);

                    // Committing before the attribute is written means the transaction row stays
                    // in place even if saving the attribute fails later.
                    sqlctrl.Commit();
                    sqlctrl.Close();
                    // Only subscription transactions get the series code attribute.
                    if (transactionTypeId == Convert.ToInt32(TransactionType.Subscription))
                    {
                        // A separate controller, created with the extra arguments false and 120,
                        // writes the attribute outside the committed transaction.
                        using (var sqlctrlUD = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME, false, 120))
                        {
                            // The series code is saved against the Transactions row whose key is
                            // the GUID, under the attribute name SubscriptionSeriesCode.
                            CustomControls.HelperMethods.saveAttribute(sqlctrlUD, "Transactions", Convert.ToString(sqlparamTransactionGUID.Value), "SubscriptionSeriesCode", seriesCode);
                            sqlctrlUD.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rolls back the database transaction, logs the message through addActionLog
                    // and shows it to the user, and does not rethrow.
                    sqlctrl.Rollback();
                    CustomControls.HelperMethods.addActionLog("CreateSubscription error " + ex.Message);
                    // The error dialog is modal, so the calling code waits until the user
                    // dismisses it.
                    CustomControls.CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

            }
            // Returns the response with the ID and number filled if the insert finished, or with
            // only its defaults otherwise.
            return transactionResponse;
        }
    }
}
