/*
 * Fetches one customer's record by e-mail address through the db_GetCustomerByEmail stored
 * procedure and copies the named columns into a CustomerDetailsResponse as text. Control runs from
 * GetCustomerByEmail through a new SQLCtrl: the e-mail is bound as a parameter, the procedure is run, and the
 * reader's rows are walked field by field. CustomerID, StoreID and CustomerTypeID fall back to
 * store defaults or "0" when their column is DBNull, while every other column falls back to an
 * empty string. The SQLCtrl is created and disposed within the one call, and the class keeps no
 * fields, so no state carries over between calls.
 */
using CustomControls;
using QuariRel.Shared;
using QuariRel.Shared.RestHelperEntity;
using System;
using System.Data;
using System.Data.SqlClient;

namespace QuariRel
{
    /// <summary>
    /// Holds only static members and no fields, so each call stands on its own.
    /// </summary>
    static partial class Utils
    {
        /// <summary>
        /// Always returns a non-null object. With zero rows the loop body never runs and the object
        /// comes back exactly as its constructor left it, so none of the DBNull fallbacks below are
        /// applied to it. There is no catch, so any exception from binding, running or reading
        /// reaches the caller after the finally block has run.
        /// </summary>
        public static CustomerDetailsResponse GetCustomerByEmail(string email) 
        {
            // Created before the try so there is always something to return. Every property
            // assigned in the loop overwrites whatever the constructor set.
            CustomerDetailsResponse customer = new CustomerDetailsResponse();
            // Built outside the try, so if this constructor throws there is nothing to dispose and
            // the exception goes straight to the caller.
            SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999);
            // The try covers parameter binding, execution and every read, so a failure at any of
            // these still reaches the Dispose in finally.
            try
            {
                // The e-mail is passed as an NVarChar value named @email and is added ahead of
                // RunProc, the call that executes the procedure.
                sql.AddParam(email, "@email", SqlDbType.NVarChar);
                sql.RunProc("db_GetCustomerByEmail");
                // Every row is read, and each row overwrites all fields. If the procedure returns
                // more than one row for the address, the last row wins: rows A then B leave only
                // B's values.
                while (sql.sqlReader.Read())
                {
                    // A DBNull CustomerID maps to the store's default customer ID, so the record
                    // points at the default customer instead of carrying empty text.
                    customer.CustomerID = sql.sqlReader["CustomerID"] is System.DBNull ? Stores.StoreDefaultCustomerID : sql.sqlReader["CustomerID"].ToString();
                    // The StoreID fallback is the default customer's store, which keeps it paired
                    // with the CustomerID fallback above.
                    customer.StoreID = sql.sqlReader["StoreID"] is System.DBNull ? Stores.StoreDefaultCustomerStoreID : sql.sqlReader["StoreID"].ToString();
                    // CustomerTypeID falls back to the text "0" rather than an empty string. It is
                    // the only field with a literal non-empty default.
                    customer.CustomerTypeID = sql.sqlReader["CustomerTypeID"] is System.DBNull ? "0" : sql.sqlReader["CustomerTypeID"].ToString();
                    // From here on, every DBNull column becomes string.Empty. The "is
                    // System.DBNull" test used here and the "!= System.DBNull.Value" test used
                    // from Address onward give the same result, because DBNull.Value is the only
                    // instance of DBNull.
                    customer.Salutation = sql.sqlReader["Salutation"] is System.DBNull ? string.Empty : sql.sqlReader["Salutation"].ToString();
                    customer.FirstName = sql.sqlReader["FirstName"] is System.DBNull ? string.Empty : sql.sqlReader["FirstName"].ToString();
                    customer.LastName = sql.sqlReader["LastName"] is System.DBNull ? string.Empty : sql.sqlReader["LastName"].ToString();
                    customer.Company = sql.sqlReader["Company"] is System.DBNull ? string.Empty : sql.sqlReader["Company"].ToString();
                    customer.Address = sql.sqlReader["Address"] != System.DBNull.Value ? sql.sqlReader["Address"].ToString() : string.Empty;
                    customer.City = sql.sqlReader["City"] != System.DBNull.Value ? sql.sqlReader["City"].ToString() : string.Empty;
                    customer.ProvState = sql.sqlReader["ProvState"] != System.DBNull.Value ? sql.sqlReader["ProvState"].ToString() : string.Empty;
                    customer.PostalZip = sql.sqlReader["PostalZip"] != System.DBNull.Value ? sql.sqlReader["PostalZip"].ToString() : string.Empty;
                    customer.Country = sql.sqlReader["Country"] != System.DBNull.Value ? sql.sqlReader["Country"].ToString() : string.Empty;
                    // Shipping fields are read independently of the billing address above. An
                    // empty ShippingAddress is not filled in from Address.
                    customer.ShippingAddress = sql.sqlReader["ShippingAddress"] != System.DBNull.Value ? sql.sqlReader["ShippingAddress"].ToString() : string.Empty;
                    customer.ShippingCity = sql.sqlReader["ShippingCity"] != System.DBNull.Value ? sql.sqlReader["ShippingCity"].ToString() : string.Empty;
                    customer.ShippingProvState = sql.sqlReader["ShippingProvState"] != System.DBNull.Value ? sql.sqlReader["ShippingProvState"].ToString() : string.Empty;
                    customer.ShippingPostalZip = sql.sqlReader["ShippingPostalZip"] != System.DBNull.Value ? sql.sqlReader["ShippingPostalZip"].ToString() : string.Empty;
                    customer.ShippingCountry = sql.sqlReader["ShippingCountry"] != System.DBNull.Value ? sql.sqlReader["ShippingCountry"].ToString() : string.Empty;
                    customer.Phone1 = sql.sqlReader["Phone1"] != System.DBNull.Value ? sql.sqlReader["Phone1"].ToString() : string.Empty;
                    customer.Phone1Ext = sql.sqlReader["Phone1Ext"] != System.DBNull.Value ? sql.sqlReader["Phone1Ext"].ToString() : string.Empty;
                    customer.Phone2 = sql.sqlReader["Phone2"] != System.DBNull.Value ? sql.sqlReader["Phone2"].ToString() : string.Empty;
                    customer.Phone2Ext = sql.sqlReader["Phone2Ext"] != System.DBNull.Value ? sql.sqlReader["Phone2Ext"].ToString() : string.Empty;
                    customer.CellPhone = sql.sqlReader["CellPhone"] != System.DBNull.Value ? sql.sqlReader["CellPhone"].ToString() : string.Empty;
                    customer.Fax = sql.sqlReader["Fax"] != System.DBNull.Value ? sql.sqlReader["Fax"].ToString() : string.Empty;
                    customer.Email = sql.sqlReader["Email"] != System.DBNull.Value ? sql.sqlReader["Email"].ToString() : string.Empty;
                    customer.MailingList = sql.sqlReader["MailingList"] != System.DBNull.Value ? sql.sqlReader["MailingList"].ToString() : string.Empty;
                    // Whatever .NET type the reader returns for a column, the value is kept as its
                    // ToString text. If SinceDate or LastDate come back as DateTime, they are
                    // formatted under the current culture, and a caller needing a date must parse
                    // them back.
                    customer.SinceDate = sql.sqlReader["SinceDate"] != System.DBNull.Value ? sql.sqlReader["SinceDate"].ToString() : string.Empty;
                    customer.LastDate = sql.sqlReader["LastDate"] != System.DBNull.Value ? sql.sqlReader["LastDate"].ToString() : string.Empty;
                    // Points, StoreCredit, AR and ARLimit also become text. A DBNull here yields
                    // an empty string, not "0", so any caller parsing these numbers must handle
                    // empty input.
                    customer.Points = sql.sqlReader["Points"] != System.DBNull.Value ? sql.sqlReader["Points"].ToString() : string.Empty;
                    customer.StoreCredit = sql.sqlReader["StoreCredit"] != System.DBNull.Value ? sql.sqlReader["StoreCredit"].ToString() : string.Empty;
                    customer.AR = sql.sqlReader["AR"] != System.DBNull.Value ? sql.sqlReader["AR"].ToString() : string.Empty;
                    customer.ARLimit = sql.sqlReader["ARLimit"] != System.DBNull.Value ? sql.sqlReader["ARLimit"].ToString() : string.Empty;
                    // Counts and totals are copied as the text of whatever value the procedure
                    // returns. No arithmetic is done on them here, so TotalProfit is not derived
                    // from TotalRevenue and TotalCost.
                    customer.NumTransactions = sql.sqlReader["NumTransactions"] != System.DBNull.Value ? sql.sqlReader["NumTransactions"].ToString() : string.Empty;
                    customer.TotalCost = sql.sqlReader["TotalCost"] != System.DBNull.Value ? sql.sqlReader["TotalCost"].ToString() : string.Empty;
                    customer.TotalRevenue = sql.sqlReader["TotalRevenue"] != System.DBNull.Value ? sql.sqlReader["TotalRevenue"].ToString() : string.Empty;
                    customer.TotalProfit = sql.sqlReader["TotalProfit"] != System.DBNull.Value ? sql.sqlReader["TotalProfit"].ToString() : string.Empty;
                    customer.TotalReturnsValue = sql.sqlReader["TotalReturnsValue"] != System.DBNull.Value ? sql.sqlReader["TotalReturnsValue"].ToString() : string.Empty;
                    customer.Notes = sql.sqlReader["Notes"] != System.DBNull.Value ? sql.sqlReader["Notes"].ToString() : string.Empty;
                    // The exempt flags keep the ToString text of the reader's value. A bit column
                    // read as bool gives "True" or "False", and DBNull gives an empty string, a
                    // third state distinct from either.
                    customer.Tax1Exempt = sql.sqlReader["Tax1Exempt"] != System.DBNull.Value ? sql.sqlReader["Tax1Exempt"].ToString() : string.Empty;
                    customer.Tax1Number = sql.sqlReader["Tax1Number"] != System.DBNull.Value ? sql.sqlReader["Tax1Number"].ToString() : string.Empty;
                    customer.Tax2Exempt = sql.sqlReader["Tax2Exempt"] != System.DBNull.Value ? sql.sqlReader["Tax2Exempt"].ToString() : string.Empty;
                    customer.Tax2Number = sql.sqlReader["Tax2Number"] != System.DBNull.Value ? sql.sqlReader["Tax2Number"].ToString() : string.Empty;
                    customer.Tax3Exempt = sql.sqlReader["Tax3Exempt"] != System.DBNull.Value ? sql.sqlReader["Tax3Exempt"].ToString() : string.Empty;
                    customer.Tax3Number = sql.sqlReader["Tax3Number"] != System.DBNull.Value ? sql.sqlReader["Tax3Number"].ToString() : string.Empty;
                    // UseCustomInterestRate and CustomInterestRate are copied separately. Nothing
                    // here requires the rate to be present when the flag is set.
                    customer.UseCustomInterestRate = sql.sqlReader["UseCustomInterestRate"] != System.DBNull.Value ? sql.sqlReader["UseCustomInterestRate"].ToString() : string.Empty;
                    customer.CustomInterestRate = sql.sqlReader["CustomInterestRate"] != System.DBNull.Value ? sql.sqlReader["CustomInterestRate"].ToString() : string.Empty;
                    customer.Active = sql.sqlReader["Active"] != System.DBNull.Value ? sql.sqlReader["Active"].ToString() : string.Empty;
                    customer.SubCustomerOnly = sql.sqlReader["SubCustomerOnly"] != System.DBNull.Value ? sql.sqlReader["SubCustomerOnly"].ToString() : string.Empty;
                    customer.SysTimeStamp = sql.sqlReader["SysTimeStamp"] != System.DBNull.Value ? sql.sqlReader["SysTimeStamp"].ToString() : string.Empty;
                    customer.LastUpdateTime = sql.sqlReader["LastUpdateTime"] != System.DBNull.Value ? sql.sqlReader["LastUpdateTime"].ToString() : string.Empty;
                    // If rowguid comes back as a Guid, ToString gives its hyphenated text form.
                    customer.rowguid = sql.sqlReader["rowguid"] != System.DBNull.Value ? sql.sqlReader["rowguid"].ToString() : string.Empty;
                    customer.EmailList = sql.sqlReader["EmailList"] != System.DBNull.Value ? sql.sqlReader["EmailList"].ToString() : string.Empty;
                    customer.LastUpdatedByClerkId = sql.sqlReader["LastUpdatedByClerkId"] != System.DBNull.Value ? sql.sqlReader["LastUpdatedByClerkId"].ToString() : string.Empty;
                    customer.LastUpdatedByClerkStoreId = sql.sqlReader["LastUpdatedByClerkStoreId"] != System.DBNull.Value ? sql.sqlReader["LastUpdatedByClerkStoreId"].ToString() : string.Empty;
                    customer.MemberID = sql.sqlReader["MemberID"] != System.DBNull.Value ? sql.sqlReader["MemberID"].ToString() : string.Empty;
                    customer.LastPaidToArDate = sql.sqlReader["LastPaidToArDate"] != System.DBNull.Value ? sql.sqlReader["LastPaidToArDate"].ToString() : string.Empty;
                    customer.FirstSaleClerkId = sql.sqlReader["FirstSaleClerkId"] != System.DBNull.Value ? sql.sqlReader["FirstSaleClerkId"].ToString() : string.Empty;
                    customer.FirstSaleClerkStoreId = sql.sqlReader["FirstSaleClerkStoreId"] != System.DBNull.Value ? sql.sqlReader["FirstSaleClerkStoreId"].ToString() : string.Empty;
                    customer.MemberSince = sql.sqlReader["MemberSince"] != System.DBNull.Value ? sql.sqlReader["MemberSince"].ToString() : string.Empty;
                    customer.FirstSaleStoreId = sql.sqlReader["FirstSaleStoreId"] != System.DBNull.Value ? sql.sqlReader["FirstSaleStoreId"].ToString() : string.Empty;
                    customer.GroupName = sql.sqlReader["GroupName"] != System.DBNull.Value ? sql.sqlReader["GroupName"].ToString() : string.Empty;
                    customer.SubGroupName = sql.sqlReader["SubGroupName"] != System.DBNull.Value ? sql.sqlReader["SubGroupName"].ToString() : string.Empty;
                    // SearchText is copied as returned. It is not rebuilt from the name or address
                    // fields here.
                    customer.SearchText = sql.sqlReader["SearchText"] != System.DBNull.Value ? sql.sqlReader["SearchText"].ToString() : string.Empty;
                    customer.LastUpdateTimeInfo = sql.sqlReader["LastUpdateTimeInfo"] != System.DBNull.Value ? sql.sqlReader["LastUpdateTimeInfo"].ToString() : string.Empty;
                    customer.LastUpdateTimeTransaction = sql.sqlReader["LastUpdateTimeTransaction"] != System.DBNull.Value ? sql.sqlReader["LastUpdateTimeTransaction"].ToString() : string.Empty;
                    customer.CustomerWebID = sql.sqlReader["CustomerWebID"] != System.DBNull.Value ? sql.sqlReader["CustomerWebID"].ToString() : string.Empty;
                    customer.LastResetRevenue = sql.sqlReader["LastResetRevenue"] != System.DBNull.Value ? sql.sqlReader["LastResetRevenue"].ToString() : string.Empty;
                    customer.LastEmailARDate = sql.sqlReader["LastEmailARDate"] != System.DBNull.Value ? sql.sqlReader["LastEmailARDate"].ToString() : string.Empty;
                    customer.SMSList = sql.sqlReader["SMSList"] != System.DBNull.Value ? sql.sqlReader["SMSList"].ToString() : string.Empty;
                    customer.AutoEmailInvoice = sql.sqlReader["AutoEmailInvoice"] != System.DBNull.Value ? sql.sqlReader["AutoEmailInvoice"].ToString() : string.Empty;
                    customer.AutoSMSTextInvoice = sql.sqlReader["AutoSMSTextInvoice"] != System.DBNull.Value ? sql.sqlReader["AutoSMSTextInvoice"].ToString() : string.Empty;
                    customer.Notifier = sql.sqlReader["Notifier"] != System.DBNull.Value ? sql.sqlReader["Notifier"].ToString() : string.Empty;
                    customer.PassHolder = sql.sqlReader["PassHolder"] != System.DBNull.Value ? sql.sqlReader["PassHolder"].ToString() : string.Empty;
                    customer.SalesClerk = sql.sqlReader["SalesClerk"] != System.DBNull.Value ? sql.sqlReader["SalesClerk"].ToString() : string.Empty;
                    customer.AutoPrintPackingSlip = sql.sqlReader["AutoPrintPackingSlip"] != System.DBNull.Value ? sql.sqlReader["AutoPrintPackingSlip"].ToString() : string.Empty;
                    customer.AutoPrintGiftReceipt = sql.sqlReader["AutoPrintGiftReceipt"] != System.DBNull.Value ? sql.sqlReader["AutoPrintGiftReceipt"].ToString() : string.Empty;
                    customer.EmailVerified = sql.sqlReader["EmailVerified"] != System.DBNull.Value ? sql.sqlReader["EmailVerified"].ToString() : string.Empty;
                    customer.LicenseExpiration = sql.sqlReader["LicenseExpiration"] != System.DBNull.Value ? sql.sqlReader["LicenseExpiration"].ToString() : string.Empty;
                    customer.ShippingCounty = sql.sqlReader["ShippingCounty"] != System.DBNull.Value ? sql.sqlReader["ShippingCounty"].ToString() : string.Empty;
                    // CustomerNameWithCompany is taken as the procedure returns it. It is not
                    // assembled from FirstName, LastName and Company here, so it can differ from
                    // them.
                    customer.CustomerNameWithCompany = sql.sqlReader["CustomerNameWithCompany"] != System.DBNull.Value ? sql.sqlReader["CustomerNameWithCompany"].ToString() : string.Empty;
                    customer.Picture = sql.sqlReader["Picture"] != System.DBNull.Value ? sql.sqlReader["Picture"].ToString() : string.Empty;
                    // CustomerTypeName is the last column read. A DBNull leaves it empty even
                    // though CustomerTypeID above defaults to "0", so the two fields can disagree.
                    customer.CustomerTypeName = sql.sqlReader["CustomerTypeName"] != System.DBNull.Value ? sql.sqlReader["CustomerTypeName"].ToString() : string.Empty;
                }
                // Close runs only when every read succeeded. On an exception, control jumps
                // straight to finally and skips this call.
                sql.Close();
            }
            finally
            {
                // Dispose runs on both the success and failure paths, after Close on the success
                // path, so the SQLCtrl is released even when a column read throws.
                if (sql != null) sql.Dispose();
            }
            // Returned after disposal. The record holds only strings copied out of the reader, so
            // its values stay readable once the SQLCtrl is gone.
            return customer;
        }
    }
}
