/*
 * Loads catalog data and online subscription orders from the web service into the point-of-sale
 * database, and reports results back to the subscription service. Each catalog loader fetches one
 * list, serializes it to a single JSON string and passes it to one stored procedure. Departments
 * are first flattened depth-first into the shared categoryListdata list. Pending subscription
 * entries are either turned into in-store orders through manageSeriesCodes and AddMultipleSubscriptionItems, or
 * deleted from the store and reported back. Every remote call runs on a thread-pool task and is
 * waited on, so all of these methods block their caller until the work is done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CustomControls;
using QuariRel.Shared.RestHelperEntity;
using CommonShare;
using CrystalDecisions.CrystalReports.Engine;
using ShoppingCarts;
using System.IO.Compression;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;

namespace QuariRel
{
    internal static partial class Utils
    {

        public static void CallManufacturers()
        {
            var lresponse = FetchManufacturers();
            if (lresponse == null)
            {
                return;
            }

            if (lresponse.Count > 0)
            {
                // Serializing the whole list means the database gets every manufacturer in one
                // procedure call rather than one call per row.
                var lSend = JsonConvert.SerializeObject(lresponse);

                using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 120))
                {
                    // Clearing first ensures @json is the only parameter the procedure receives.
                    sqlCtrl.Parameters.Clear();
                    sqlCtrl.AddParam(lSend, "@json", SqlDbType.NVarChar);
                    sqlCtrl.RunProc("db_AddUpdateManufacturers");
                    sqlCtrl.sqlReader.Read();
                    sqlCtrl.Close();
                }
            }
        }

        public static void CallBrands()
        {
            var lresponse = FetchBrands();
            if (lresponse == null)
            {
                return;
            }

            if (lresponse.Count > 0)
            {
                // The brand list is sent exactly as it came back from FetchBrands, with no filtering
                // or reshaping.
                var lSend = JsonConvert.SerializeObject(lresponse);

                using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 120))
                {
                    sqlCtrl.Parameters.Clear();
                    sqlCtrl.AddParam(lSend, "@json", SqlDbType.NVarChar);
                    sqlCtrl.RunProc("db_AddUpdateBrands");
                    sqlCtrl.sqlReader.Read();
                    sqlCtrl.Close();
                }
            }
        }

        /// <summary>
        /// Flattens the department tree into categoryListdata and sends that flat list to
        /// db_AddUpdateDepartments in one call. The shared list is reset before anything else, so
        /// each run starts empty and a null response leaves it empty rather than holding the
        /// previous run's departments.
        /// </summary>
        public static void CallDepartments()
        {
            categoryListdata = new List<CategoryDetail>();
            var lresponse = FetchCategories();
            if (lresponse == null)
            {
                return;
            }

            if (lresponse.Count > 0)
            {
                // Each top-level department is added before its descendants, which gives a
                // depth-first pre-order list. For example, A with children B and C, where B has
                // child D, yields A, B, D, C. Every entry keeps its parent value, so the hierarchy
                // can be rebuilt from the flat list.
                foreach (CategoryList item in lresponse)
                {
                    CategoryDetail cd = new CategoryDetail();
                    cd._id = item._id;
                    cd.name = item.name;
                    cd.parent = item.parent;
                    categoryListdata.Add(cd);
                    GetCategoryLists(item.children_recursive);
                }

                // Only the flattened CategoryDetail records are serialized, with _id, name and
                // parent, not the nested CategoryList objects.
                var lSend = JsonConvert.SerializeObject(categoryListdata);

                using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 120))
                {
                    sqlCtrl.Parameters.Clear();
                    sqlCtrl.AddParam(lSend, "@json", SqlDbType.NVarChar);
                    sqlCtrl.RunProc("db_AddUpdateDepartments");
                    sqlCtrl.sqlReader.Read();
                    sqlCtrl.Close();
                }
            }
        }

        /// <summary>
        /// Appends each node, then recursively its children, to the shared categoryListdata. A null
        /// children list ends that branch. Recursion depth equals tree depth. The method depends on
        /// CallDepartments having reset the list first, because it only appends.
        /// </summary>
        private static void GetCategoryLists(List<CategoryList> cats)
        {
            if (cats == null)
            {
                return;
            }

            foreach (CategoryList item in cats)
            {
                CategoryDetail cd = new CategoryDetail();
                cd._id = item._id;
                cd.name = item.name;
                cd.parent = item.parent;
                categoryListdata.Add(cd);
                GetCategoryLists(item.children_recursive);
            }
        }

        /// <summary>
        /// Fetches pending subscription entries from the subscription service and acts on each one.
        /// Entries with status "1" become in-store subscription orders for the matching customer.
        /// Every other entry is deleted from the online store and reported back. Any exception not
        /// caught by the inner handlers is written to the action log and ends the run.
        /// </summary>
        public static void CreateWooCommerceOrders(bool isContinue)
        {
            try
            {
                // Nothing happens unless a store URL is configured.
                if (!string.IsNullOrWhiteSpace(WCMethods.StoreUrl))
                {
                    // A blank license key is fetched through GetLicenseFrDB and stored in CustomerInfo
                    // so later calls reuse it. If it is still blank afterwards, the method does
                    // nothing.
                    if (string.IsNullOrWhiteSpace(CustomerInfo.licenseKey))
                    {
                        string lKey = GetLicenseFrDB();
                        CustomerInfo.SetlicenseKey(lKey);
                    }

                    if (!string.IsNullOrWhiteSpace(CustomerInfo.licenseKey))
                    {
                        // The request selects entries for this license key, machine name and
                        // product id, with source wpwc and status Pending, ordered by id.
                        usersSubscriptionRequest lParam = new usersSubscriptionRequest();
                        lParam.license_key = CustomerInfo.licenseKey;
                        lParam.domain = getDomainName();
                        lParam.path = getPath();
                        lParam.source = Convert.ToInt32(SubscriptionSource.wpwc);
                        lParam.status = Convert.ToInt32(SubscriptionStatus.Pending);
                        lParam.order_by = "id";

                        string lParam1 = JsonConvert.SerializeObject(lParam);
                        StringContent httpContent = new StringContent(lParam1, System.Text.Encoding.UTF8, "application/json");
                        // Wait blocks until the service call returns, so the whole method runs
                        // synchronously on the caller's thread.
                        Task<string> answer = Task.Run(() => ApiGetUserSubscriptions(httpContent));
                        answer.Wait();
                        // A null result skips all processing for this run.
                        if (answer != null ? answer.Result != null : false)
                        {
                            try
                            {
                                UserSubscriptionResponse lResponse = JsonConvert.DeserializeObject<UserSubscriptionResponse>(answer.Result.ToString());
                                if (lResponse.success)
                                {
                                    // Status is compared as the string "1". Any other value,
                                    // including null, sends the entry down the delete path.
                                    foreach (SubscriptionDataResponse item in lResponse.data)
                                    {
                                        if (item.status == "1")
                                        {
                                            // The customer is matched by email first and, if no
                                            // CustomerID comes back, by the store's user id. If
                                            // neither lookup yields a CustomerID, the entry is
                                            // skipped without being reported.
                                            var ldata = GetCustomerByEmail(item.user_email);
                                            if (string.IsNullOrWhiteSpace(ldata.CustomerID))
                                            {
                                                ldata = getCustomerDetails(item.user_id, string.Empty);
                                            }
                                            if (!string.IsNullOrWhiteSpace(ldata.CustomerID))
                                            {
                                                // lSeriesData stays empty unless the customer has
                                                // this series code under the subscription
                                                // transaction type. Its _Id decides below whether
                                                // anything is saved or ordered.
                                                var lSeriesData = new SubscriptionItems();
                                                using (SQLCtrl sqlCtrls = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                                                {
                                                    sqlCtrls.AddParam(Convert.ToInt32(ldata.CustomerID), "@CustomerID", SqlDbType.Int);
                                                    sqlCtrls.AddParam(item.series_code, "@SeriesCode", SqlDbType.NVarChar);
                                                    sqlCtrls.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusTypeId", SqlDbType.Int);
                                                    // If the procedure returns several rows, the values
                                                    // from the last row read are kept. Qty always comes
                                                    // from the online entry's order_qty, not from the
                                                    // database.
                                                    sqlCtrls.RunProc("db_CheckSubscriptonExistByCustomer");
                                                    while (sqlCtrls.sqlReader.Read())
                                                    {
                                                        lSeriesData._Id = sqlCtrls.sqlReader["_Id"].ToString();
                                                        lSeriesData.SeriesNo = sqlCtrls.sqlReader["SeriesCode"].ToString();
                                                        lSeriesData.Description = HtmlToText(sqlCtrls.sqlReader["Description"].ToString());
                                                        lSeriesData.Qty = Convert.ToInt32(item.order_qty);
                                                    }
                                                    sqlCtrls.Close();
                                                }

                                                // A series the customer does not have leaves _Id
                                                // blank, so nothing is saved or ordered for that
                                                // entry.
                                                if (!string.IsNullOrWhiteSpace(lSeriesData._Id))
                                                {
                                                    // Records the series as kept for this customer and
                                                    // store with the online quantity. It passes the
                                                    // customer's StdVarAll, CardVarAll and PostSubIssues
                                                    // settings and the subscription transaction type,
                                                    // before the customer's issues are read back.
                                                    manageSeriesCodes(0, lSeriesData._Id, false, lSeriesData.SeriesNo, lSeriesData.Description, Convert.ToInt32(lSeriesData.Qty), 0, 0, 1, Convert.ToInt32(ldata.StdVarAll), Convert.ToInt32(ldata.CardVarAll), 0, Convert.ToInt32(ldata.PostSubIssues), Convert.ToInt32(ldata.CustomerID), Convert.ToInt32(CustomerInfo.TransactionType.Subscription), Convert.ToInt32(ldata.StoreID), 0);

                                                    List<SubscriptionItems> lItemSubs = new List<SubscriptionItems>();
                                                    using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                                                    {
                                                        sqlCtrl.Parameters.Clear();
                                                        sqlCtrl.AddParam(ldata.CustomerID, "@CustomerID", SqlDbType.Int);
                                                        sqlCtrl.AddParam(Convert.ToInt32(ldata.StoreID), "@CustomerStoreID", SqlDbType.Int);
                                                        sqlCtrl.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusType", SqlDbType.Int);
                                                        // Reads every subscription issue for this customer
                                                        // and store. Each row is filtered below by variant
                                                        // type and by date or stock before it is added to
                                                        // the order list.
                                                        sqlCtrl.RunProc("db_GetSubscriptionBySeriesCodeByCustomer");
                                                        while (sqlCtrl.sqlReader.Read())
                                                        {
                                                            // foc_date may come back either as a string with a T
                                                            // between date and time or as MM/dd/yyyy. Both forms
                                                            // are normalized to an en-US MM/dd/yyyy string for
                                                            // display and a DateTime for comparison. A blank
                                                            // value leaves both empty and null.
                                                            var lFoDate = string.Empty;
                                                            DateTime? lFoDates = null;
                                                            if (!string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["foc_date"].ToString()))
                                                            {
                                                                try
                                                                {
                                                                    // Replacing the T with a space lets
                                                                    // Convert.ToDateTime parse the value using the
                                                                    // current culture.
                                                                    if (sqlCtrl.sqlReader["foc_date"].ToString().Contains("T"))
                                                                    {
                                                                        lFoDate = Convert.ToDateTime(sqlCtrl.sqlReader["foc_date"].ToString().Replace("T", " ")).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                                        lFoDates = Convert.ToDateTime(sqlCtrl.sqlReader["foc_date"].ToString().Replace("T", " "));
                                                                    }
                                                                    else
                                                                    {
                                                                        DateTime result;
                                                                        // A value without a T must match MM/dd/yyyy exactly.
                                                                        // Any other text leaves both variables empty without
                                                                        // throwing.
                                                                        if (DateTime.TryParseExact(sqlCtrl.sqlReader["foc_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                                                                        {
                                                                            lFoDate = result.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                                            lFoDates = result;
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    try
                                                                    {
                                                                        // When parsing throws a format error, the raw column
                                                                        // value is converted directly instead, which
                                                                        // succeeds if the reader already holds a date value.
                                                                        // If that also fails, both variables are cleared, so
                                                                        // a bad date never stops the loop.
                                                                        if (ex.Message.Contains("String was not recognized as a valid "))
                                                                        {
                                                                            lFoDate = Convert.ToDateTime(Convert.ToDateTime(sqlCtrl.sqlReader["foc_date"]).ToString()).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                                            lFoDates = Convert.ToDateTime(Convert.ToDateTime(sqlCtrl.sqlReader["foc_date"]).ToString());
                                                                        }
                                                                    }
                                                                    catch
                                                                    {
                                                                        lFoDate = string.Empty;
                                                                        lFoDates = null;
                                                                    }
                                                                }
                                                            }

                                                            // ship_date goes through the same parsing rules as
                                                            // foc_date and produces a display string and a
                                                            // nullable DateTime.
                                                            var lShipDate = string.Empty;
                                                            DateTime? lshipDates = null;

                                                            if (!string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["ship_date"].ToString()))
                                                            {
                                                                try
                                                                {
                                                                    if (sqlCtrl.sqlReader["ship_date"].ToString().Contains("T"))
                                                                    {
                                                                        lShipDate = Convert.ToDateTime(sqlCtrl.sqlReader["ship_date"].ToString().Replace("T", " ")).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                                        lshipDates = Convert.ToDateTime(sqlCtrl.sqlReader["ship_date"].ToString().Replace("T", " "));
                                                                    }
                                                                    else
                                                                    {
                                                                        DateTime results;
                                                                        if (DateTime.TryParseExact(sqlCtrl.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out results))
                                                                        {
                                                                            lShipDate = DateTime.ParseExact(sqlCtrl.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                                            lshipDates = results;
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    try
                                                                    {
                                                                        if (ex.Message.Contains("String was not recognized as a valid "))
                                                                        {
                                                                            lShipDate = Convert.ToDateTime(Convert.ToDateTime(sqlCtrl.sqlReader["ship_date"]).ToString()).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                                                            lshipDates = Convert.ToDateTime(Convert.ToDateTime(sqlCtrl.sqlReader["ship_date"]).ToString());
                                                                        }
                                                                    }
                                                                    catch
                                                                    {
                                                                        lShipDate = string.Empty;
                                                                        lshipDates = null;
                                                                    }
                                                                }
                                                            }
                                                            // An issue qualifies by variant type, compared
                                                            // case-insensitively. Main issues always qualify,
                                                            // standard variants only when the customer's
                                                            // StdVarAll is set, and cardstock variants only when
                                                            // CardVarAll is set. Any other variant type is never
                                                            // ordered.
                                                            if (sqlCtrl.sqlReader["variantType"].ToString().ToLower() == "main" || (ldata.StdVarAll && sqlCtrl.sqlReader["variantType"].ToString().ToLower() == "standard") || (ldata.CardVarAll && sqlCtrl.sqlReader["variantType"].ToString().ToLower() == "cardstock"))
                                                            {
                                                                // A qualifying issue is kept only if the FOC date is
                                                                // today or later, the ship date has not passed, or
                                                                // stock is on hand. The FOC test compares against
                                                                // today's date, while the ship test compares against
                                                                // the current time. So a ship date parsed without a
                                                                // time stops counting once that day begins. An issue
                                                                // with both dates past and QtyOnhand 0 is dropped.
                                                                if ((lFoDates.HasValue && lFoDates >= DateTime.Now.Date) || (lshipDates.HasValue && DateTime.Now.Date <= lshipDates) || Convert.ToInt32(sqlCtrl.sqlReader["QtyOnhand"]) > 0)
                                                                {
                                                                    // Price is rounded to two decimals, with a blank
                                                                    // price stored as "0". A blank Qty becomes 0. Each
                                                                    // item starts checked and is not marked as an
                                                                    // adjusted order.
                                                                    SubscriptionItems Childdt = new SubscriptionItems()
                                                                    {
                                                                        Id = sqlCtrl.sqlReader["Id"].ToString(),
                                                                        _Id = sqlCtrl.sqlReader["_Id"].ToString(),
                                                                        IsChecked = true,
                                                                        Description = sqlCtrl.sqlReader["Description"].ToString(),
                                                                        SeriesNo = sqlCtrl.sqlReader["SeriesCode"].ToString(),
                                                                        Sku = sqlCtrl.sqlReader["sku"].ToString(),
                                                                        Price = string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["price"].ToString()) ? "0" : Math.Round(Convert.ToDecimal(sqlCtrl.sqlReader["price"].ToString()), 2).ToString(),
                                                                        FocDate = lFoDate,
                                                                        ShipDate = lShipDate,
                                                                        IsAdjustOrder = false,
                                                                        Qty = string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(sqlCtrl.sqlReader["Qty"].ToString())
                                                                    };
                                                                    lItemSubs.Add(Childdt);
                                                                }
                                                            }
                                                        }
                                                        sqlCtrl.Close();
                                                    }
                                                    // AddMultipleSubscriptionItems is called even when no issue passed
                                                    // the filters. It gets the filtered list, customer
                                                    // and store ids, the variant flags, the
                                                    // post-sub-issues setting and the Subscription
                                                    // label.
                                                    AddMultipleSubscriptionItems(lItemSubs, Convert.ToInt32(ldata.CustomerID), Convert.ToInt32(ldata.StoreID), true, ldata.StdVarAll, ldata.CardVarAll, false, 0, 0, ldata.PostSubIssues, "Subscription", true);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Deletes the online order. On success, the order id
                                            // is written to a file and the subscription service is
                                            // sent the entry id and order id, so the entry is
                                            // reported as handled.
                                            try
                                            {
                                                if (WCMethods.deleteOrder(Convert.ToInt32(item.order_id)))
                                                {
                                                    writeWooCommerceOrderToFile(Convert.ToInt32(item.order_id));
                                                    updateSubscriptionRequest lUpdateParam = new updateSubscriptionRequest()
                                                    {
                                                        license_key = CustomerInfo.licenseKey,
                                                        id = item.id,
                                                        order_id = Convert.ToInt32(item.order_id)
                                                    };
                                                    string lUpdateParam1 = JsonConvert.SerializeObject(lUpdateParam);
                                                    StringContent _httpContent = new StringContent(lUpdateParam1, System.Text.Encoding.UTF8, "application/json");
                                                    Task<string> rans = Task.Run(() => ApiUpdateSubscription(_httpContent));
                                                    // Waiting keeps the report in step with the loop, so
                                                    // each entry is reported before the next one is
                                                    // processed. The reply itself is not read.
                                                    rans.Wait();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Every deletion failure is written to the action
                                                // log first, whatever its cause.
                                                CustomControls.HelperMethods.addActionLog("Utils CreteWooCommerceOrders Error: " + ex.Message);
                                                // An error mentioning "Invalid ID" is handled as if
                                                // the order were already gone. The same file write
                                                // and report happen, but through
                                                // ApiUpdateSubscription. Any other error is only
                                                // logged to file, and that entry is not reported
                                                // back.
                                                if (ex.Message.Contains("Invalid ID"))
                                                {
                                                    writeWooCommerceOrderToFile(Convert.ToInt32(item.order_id));
                                                    updateSubscriptionRequest lUpdateParam = new updateSubscriptionRequest()
                                                    {
                                                        license_key = CustomerInfo.licenseKey,
                                                        id = item.id,
                                                        order_id = Convert.ToInt32(item.order_id)
                                                    };
                                                    string lUpdateParam1 = JsonConvert.SerializeObject(lUpdateParam);
                                                    StringContent _httpContent = new StringContent(lUpdateParam1, System.Text.Encoding.UTF8, "application/json");
                                                    Task<string> rans = Task.Run(() => ApiUpdateSubscription(_httpContent));
                                                    rans.Wait();
                                                }
                                                else
                                                {
                                                    LogAPIData(DateTime.Now, false, "CreteWooCommerceOrders", "WCMethods.deleteOrder : " + item.order_id + " Exception : " + ex.Message);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                CustomControls.HelperMethods.addActionLog("Utils CreteWooCommerceOrders Main try Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Uploads the store transaction to the online store, then sends the returned order id to
        /// the subscription service, with statusId as the entry id. Returns true only when that
        /// service replies with success. Otherwise it logs the transaction id and statusId to file
        /// and returns false. The loop body runs once, because every path ends in a return or a
        /// break.
        /// </summary>
        public static bool uploadWooPOSOrder(string TransactionId, int statusId)
        {
            bool answer = false;
            while (true)
            {
                string lOrderId = WCMethods.uploadWooCommerceOrder(TransactionId, false, statusId.ToString());
                updateSubscriptionRequest lParam = new updateSubscriptionRequest();
                lParam.license_key = CustomerInfo.licenseKey;
                lParam.id = statusId;
                // Convert.ToInt32 turns a null upload result into 0 and throws on non-numeric
                // text. That exception is not caught here, so it reaches the caller.
                lParam.order_id = Convert.ToInt32(lOrderId);

                string lParam1 = JsonConvert.SerializeObject(lParam);
                StringContent _httpContent = new StringContent(lParam1, System.Text.Encoding.UTF8, "application/json");
                Task<string> rans = Task.Run(() => ApiUpdateSubscription(_httpContent));
                rans.Wait();
                // A null reply or a reply whose success flag is false falls through to the file
                // log.
                if (rans != null ? rans.Result != null : false)
                {
                    var Response = JsonConvert.DeserializeObject<CommonResponse>(rans.Result.ToString());
                    if (Response.success)
                    {
                        // Returning here skips the file log, so only unsuccessful reports are
                        // written to file.
                        return true;
                    }
                }

                if (!answer)
                {
                    LogAPIData(DateTime.Now, false, "uploadWooPOSOrder", "transactionid : " + TransactionId + " Order ID: " + statusId.ToString());
                }
                break;
            }
            return answer;
        }
    }
}
