/*
 * Writes a serial-numbered sale line by first reading the SKU's cost, prices and tax flags and
 * then inserting a transaction detail and resetting that SKU's inventory quantities. Sends series
 * subscription changes to the store's web service as JSON, with the domain and path fields derived
 * from WCMethods.StoreUrl by getDomainName and getPath, which split the same string at its last
 * path segment. Also starts a repeating ten-minute timer, runs the Upgrade and CreateSP scripts
 * followed by a default-attribute procedure, and creates or finds a variation SKU inside a
 * database transaction. Shared state comes from static members such as Stores, Users, CustomerInfo
 * and WCMethods.StoreUrl.
 */
using CustomControls;
using Newtonsoft.Json;
using QuariRel.Shared.RestHelperEntity;
using ShoppingCarts;
using CommonShare;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using static ShoppingCarts.WCMethods;

namespace QuariRel
{
    internal static partial class Utils
    {
        /// <summary>
        /// Reads the SKU once, then writes one detail line for transaction tguid and resets
        /// inventory for the SKU. tguid must parse as a Guid, or new Guid throws after the lookup
        /// has already run and before anything is inserted. stg is sent as both the store and the
        /// transaction store, and the line number is always 1.
        /// </summary>
        public static void addSerializationTransactionLine(string tguid, string sku, string serialNumber, int stg, int qty, string transcationLineStatus)
        {
            // These defaults stay if GetSku_BySku returns no row, so an unknown SKU is still
            // inserted with an empty description, zero cost and prices, and no tax flags.
            bool taxable1 = false;
            bool taxable2 = false;
            bool taxable3 = false;
            Decimal avgCost = 0m;
            Decimal currentPrice = 0m;
            Decimal systemPrice = 0m;
            string description = string.Empty;
            SQLCtrl skuQuery = new SQLCtrl(false, false, (decimal)2);
            try
            {
                skuQuery.AddParam(sku, "@Sku", SqlDbType.NVarChar);
                skuQuery.AddParam(Stores.StoreID, "@StoreID", SqlDbType.Int);
                skuQuery.AddParam(DBNull.Value, "@TransactionGUID", SqlDbType.UniqueIdentifier);
                skuQuery.AddParam(Stores.WebStoreID, "@WebStoreID", SqlDbType.Int);
                skuQuery.RunProc("GetSku_BySku");
                // Only the first row is read. Prices are rounded to two places with Math.Round's
                // default to-even rule, so 2.345 becomes 2.34 and 2.355 becomes 2.36.
                if (skuQuery.sqlReader.Read())
                {
                    description = skuQuery.sqlReader["Description"].ToString();
                    avgCost = Math.Round(Convert.ToDecimal(skuQuery.sqlReader["AvgCost"]), 2);
                    currentPrice = Math.Round(Convert.ToDecimal(skuQuery.sqlReader["CurrentPrice"]), 2);
                    systemPrice = Math.Round(Convert.ToDecimal(skuQuery.sqlReader["Price1"]), 2);
                    taxable1 = Convert.ToBoolean(skuQuery.sqlReader["Taxable1"]);
                    taxable2 = Convert.ToBoolean(skuQuery.sqlReader["Taxable2"]);
                    taxable3 = Convert.ToBoolean(skuQuery.sqlReader["Taxable3"]);
                }
                skuQuery.Close();
            }
            finally
            {
                if (skuQuery != null) skuQuery.Dispose();
            }

            SQLCtrl inserted = new SQLCtrl(false, false, (decimal)2);
            try
            {
                // Only this parameter's Value is used. The transaction GUID goes into both
                // @TransactionGUID and @refRowGuid.
                SqlParameter transactionGuidParam = new SqlParameter("@TransactionGUID", SqlDbType.UniqueIdentifier)
                {
                    Direction = ParameterDirection.InputOutput,
                    Value = new Guid(tguid)
                };
                inserted.Parameters.Clear();
                inserted.AddParam(1, "@LineNumber", SqlDbType.Int);
                inserted.AddParam(stg, "@StoreID", SqlDbType.Int);
                inserted.AddParam(transactionGuidParam.Value, "@TransactionGUID", SqlDbType.UniqueIdentifier);
                inserted.AddParam(stg, "@TransactionStoreID", SqlDbType.Int);
                inserted.AddParam(sku, "@Sku", SqlDbType.NVarChar);
                inserted.AddParam(string.Empty, "@Dim1Alias", SqlDbType.NVarChar);
                inserted.AddParam(string.Empty, "@Dim2Alias", SqlDbType.NVarChar);
                inserted.AddParam(string.Empty, "@Dim3Alias", SqlDbType.NVarChar);
                inserted.AddParam(string.Empty, "@Dim4Alias", SqlDbType.NVarChar);
                inserted.AddParam(description, "@Description", SqlDbType.NVarChar);
                inserted.AddParam(avgCost, "@AvgCost", SqlDbType.Decimal);
                inserted.AddParam(Convert.ToDecimal(qty), "@Qty", SqlDbType.Decimal);
                inserted.AddParam(Convert.ToDecimal(0), "@QtyBackOrder", SqlDbType.Decimal);
                inserted.AddParam(currentPrice, "@Price1", SqlDbType.Decimal);
                inserted.AddParam(systemPrice, "@SystemPrice", SqlDbType.Decimal);
                inserted.AddParam(currentPrice, "@Price", SqlDbType.Decimal);
                inserted.AddParam(string.Empty, "@Location", SqlDbType.NVarChar);
                // A cashier ID or cashier store ID of 0 is replaced by 1, so the line never
                // carries a zero clerk.
                inserted.AddParam((Users.CurrentCashierID == 0 ? 1 : Users.CurrentCashierID), "@SalesClerkID", SqlDbType.Int);
                inserted.AddParam((Users.CurrentCashierStoreID == 0 ? 1 : Users.CurrentCashierStoreID), "@SalesClerkStoreID", SqlDbType.Int);
                inserted.AddParam(taxable1, "@Taxable1", SqlDbType.Bit);
                inserted.AddParam(taxable2, "@Taxable2", SqlDbType.Bit);
                inserted.AddParam(taxable3, "@Taxable3", SqlDbType.Bit);
                // Tax amounts, rates, taxable amounts and codes are all zero or empty here. Only
                // the three Taxable flags come from the SKU row.
                inserted.AddParam(0m, "@TaxAmount1", SqlDbType.Decimal);
                inserted.AddParam(0m, "@TaxAmount2", SqlDbType.Decimal);
                inserted.AddParam(0m, "@TaxAmount3", SqlDbType.Decimal);
                inserted.AddParam(0m, "@TaxRate1", SqlDbType.Decimal);
                inserted.AddParam(0m, "@TaxRate2", SqlDbType.Decimal);
                inserted.AddParam(0m, "@TaxRate3", SqlDbType.Decimal);
                inserted.AddParam(0m, "@TaxableAmount1", SqlDbType.Decimal);
                inserted.AddParam(0m, "@TaxableAmount2", SqlDbType.Decimal);
                inserted.AddParam(0m, "@TaxableAmount3", SqlDbType.Decimal);
                inserted.AddParam(string.Empty, "@TaxCode1", SqlDbType.NVarChar);
                inserted.AddParam(string.Empty, "@TaxCode2", SqlDbType.NVarChar);
                inserted.AddParam(string.Empty, "@TaxCode3", SqlDbType.NVarChar);
                inserted.AddParam(0m, "@Points", SqlDbType.Decimal);
                inserted.AddParam(0m, "@Spiff", SqlDbType.Decimal);
                inserted.AddParam(string.Empty, "@Note", SqlDbType.NVarChar);
                inserted.AddParam(0, "@DiscountReasonCodeId", SqlDbType.Int);
                inserted.AddParam(string.Empty, "@DisCountReasonCodeDetail", SqlDbType.NVarChar);
                inserted.AddParam(transactionGuidParam.Value, "@refRowGuid", SqlDbType.UniqueIdentifier);
                inserted.AddParam(serialNumber, "@SerialNumber", SqlDbType.NVarChar);
                // Each call gives the line a fresh row GUID. Upper-casing the string does not
                // change the parsed Guid value.
                SqlParameter rowGuidParam = new SqlParameter("@RowGuid", SqlDbType.UniqueIdentifier)
                {
                    Direction = ParameterDirection.InputOutput,
                    Value = new Guid(Guid.NewGuid().ToString().ToUpper())
                };
                inserted.AddParam(rowGuidParam);
                inserted.AddParam(string.Empty, "@SpecialPointsName", SqlDbType.NVarChar);
                // The value SpecialOrders is stored as OnSpecialOrder. Any other status, including
                // an empty string, is passed through unchanged.
                if (transcationLineStatus == "SpecialOrders")
                {
                    inserted.AddParam("OnSpecialOrder", "@ItemStatus", SqlDbType.NVarChar);
                }
                else
                {
                    inserted.AddParam(transcationLineStatus, "@ItemStatus", SqlDbType.NVarChar);
                }
                inserted.AddParam(string.Empty, "@LeadingSku", SqlDbType.NVarChar);
                inserted.AddParam(string.Empty, "@SkuOption", SqlDbType.NVarChar);
                inserted.AddParam(string.Empty, "@DisplayGroup", SqlDbType.NVarChar);
                inserted.RunProc("InsertTransactionDetails");
                // Clearing first keeps the insert's many parameters from being sent along with
                // @Sku to ResetInventoryQuantitiesBySku.
                inserted.Parameters.Clear();
                inserted.AddParam(sku, "@Sku", SqlDbType.NVarChar);
                inserted.RunProc("ResetInventoryQuantitiesBySku");
                inserted.Close();
            }
            finally
            {
                if (inserted != null) inserted.Dispose();
            }
        }

        /// <summary>
        /// Creates webOrderTimer and starts it. AutoReset is left at its default and no
        /// SynchronizingObject is set, so WebOrderTimer_Elapsed fires repeatedly on a thread-pool
        /// thread rather than the UI thread.
        /// </summary>
        public static void initTimer()
        {
            webOrderTimer = new System.Timers.Timer();
            webOrderTimer.Elapsed += new ElapsedEventHandler(WebOrderTimer_Elapsed);
            // 10 * 1000 * 60 = 600000 milliseconds, one tick every ten minutes. The first tick
            // comes ten minutes after Start, not at once.
            webOrderTimer.Interval = 10 * 1000 * 60;    // Timer Durationu is as minute
            webOrderTimer.Start();
        }

        /// <summary>
        /// Posts a subscription change for seriesCode and userEmail and blocks until the reply
        /// arrives. If the task yields null, the empty response created at the start is returned
        /// and nothing is logged. An exception inside the task surfaces from Wait wrapped in an
        /// AggregateException.
        /// </summary>
        public static WooCommerceSubscriptionResponse subscriptionProduct(string seriesCode, string userEmail, int status, int source)
        {
            StringContent httpContent; WooCommerceSubscriptionResponse returnData = new WooCommerceSubscriptionResponse();
            // domain_name and path are the two halves of the store URL split at its last segment;
            // for example, host/shop gives host and shop.
            string domain_string = getDomainName();
            string path_string = getPath();
            var content = new SubscribeProductStatus
            {
                domain_name = domain_string,
                path = path_string,
                user_email = userEmail,
                series_code = seriesCode,
                status = status,
                source = source,
                license_key = CustomerInfo.licenseKey,
                internal_request = true

            };
            var serializedString = JsonConvert.SerializeObject(content);
            httpContent = new StringContent(serializedString, Encoding.UTF8, "application/json");
            //We now use this StringContent as the request body.
            var task = Task.Run(() => ApiSubscribeProduct(httpContent));
            // ApiSubscribeProduct runs on a thread-pool thread while the calling thread waits, so the method
            // stays synchronous for its callers.
            task.Wait();
            if (task?.Result != null)
            {
                // The reply text is deserialized into the response type. Its success value is
                // converted to bool for the action log, which also records the reply's message.
                returnData = JsonConvert.DeserializeObject<WooCommerceSubscriptionResponse>(task.Result.ToString());
                LogAPIData(DateTime.Now, Convert.ToBoolean(returnData.success), "UpdateSubscriptionStatus " + seriesCode + " status:" + status.ToString() + " source:" + source.ToString() + " user_email:" + CustomerInfo.CustomerEmail, returnData.message);
            }

            return returnData;
        }

        public static string getDomainName()
        {
            string siteUrl = string.Empty;
            string retVal = string.Empty;
            string domain = string.Empty;
            if (WCMethods.StoreUrl.Contains("https://"))
            {
                siteUrl = WCMethods.StoreUrl.Replace("https://", string.Empty);
            }
            else if (WCMethods.StoreUrl.Contains("https:/"))
            {
                siteUrl = WCMethods.StoreUrl.Replace("https:/", string.Empty);
            }

            if (siteUrl.EndsWith("/"))
            {
                string trimstr = siteUrl.Remove(siteUrl.Length - 1);

                // The slashes are counted on the untrimmed string, so more than one means a
                // segment comes before the trailing slash. That segment is cut off trimstr; retVal
                // itself is not returned.
                if (siteUrl.ToCharArray().Count(c => c == '/') > 1)
                {
                    retVal = trimstr.Substring(trimstr.LastIndexOf("/") + 1);
                    trimstr = trimstr.Substring(0, trimstr.LastIndexOf("/"));
                }
                return trimstr;
            }
            else if (siteUrl.LastIndexOf("/") > -1)
            {
                // Without a trailing slash, everything before the last slash is the domain. If the
                // text after that slash is blank, as in host followed by a slash and a space,
                // domain stays empty and is returned empty, because the next branch is skipped.
                retVal = siteUrl.Substring(siteUrl.LastIndexOf("/") + 1);
                if (!string.IsNullOrWhiteSpace(retVal))
                {
                    domain = siteUrl.Substring(0, siteUrl.LastIndexOf("/"));
                }
            }
            else if (string.IsNullOrWhiteSpace(domain))
            {
                // This branch is reached only when siteUrl has no slash. domain is still empty at
                // that point, so the whole host becomes the domain.
                domain = siteUrl;
            }
            return domain;
        }

        /// <summary>
        /// Returns the last path segment of the store URL, the counterpart of getDomainName.
        /// host/shop/ and host/shop give shop, host/ and host give an empty string, and host/a/b/
        /// gives b. The scheme is stripped the same way, so a URL without https:/ yields an empty
        /// path.
        /// </summary>
        public static string getPath()
        {
            string siteUrl = string.Empty;
            string partitionValue = string.Empty;
            if (WCMethods.StoreUrl.Contains("https://"))
            {
                siteUrl = WCMethods.StoreUrl.Replace("https://", string.Empty);
            }
            else if (WCMethods.StoreUrl.Contains("https:/"))
            {
                siteUrl = WCMethods.StoreUrl.Replace("https:/", string.Empty);
            }

            if (siteUrl.EndsWith("/"))
            {
                string trimstr = siteUrl.Remove(siteUrl.Length - 1);

                if (siteUrl.ToCharArray().Count(c => c == '/') > 1)
                {
                    partitionValue = trimstr.Substring(trimstr.LastIndexOf("/") + 1);
                }
            }
            else if (siteUrl.LastIndexOf("/") > -1)
            {
                partitionValue = siteUrl.Substring(siteUrl.LastIndexOf("/") + 1);
            }

            return partitionValue;
        }

        /// <summary>
        /// Runs the Upgrade script, then CreateSP, then db_AddDefaultAttributeType, in that order.
        /// Any exception skips the remaining steps and is written to both action logs rather than
        /// rethrown, so callers cannot tell from the call whether the steps completed.
        /// </summary>
        public static void RunDefault()
        {
            try
            {
                RunSQL RunMeases = new RunSQL(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME);
                RunMeases.RunSQLBatch(QuariRel.Properties.Resources.Upgrade, "Upgrade");
                RunMeases.RunSQLBatch(QuariRel.Properties.Resources.CreateSP, "CreateSP");

                using (SQLCtrl SQL = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    SQL.RunProc("db_AddDefaultAttributeType");
                    SQL.Close();
                }
            }
            catch (Exception ex)
            {
                CustomControls.HelperMethods.addActionLog("Utils RunDefault Error: " + ex.Message);
                LogAPIData(DateTime.Now, false, ex.Message, "RunDefault Main try catch block ");
            }
        }

        /// <summary>
        /// Calls CreateVariationSku inside a transaction and returns the VariationSku it reports.
        /// When bHideParent is set and the result lacks the Existing: prefix, a Global_Settings
        /// attribute named HideVar_ plus that SKU is set to Y and reading stops. Otherwise the last
        /// row read wins, and no rows give an empty string.
        /// </summary>
        private static string createVariationSKu(string ItemSku, string VariationDetail, string VariationSKu, Boolean bHideParent)
        {
            // This module create returns a new variation sku if an exact match is not found on variation table
            // If sku does not exists in Skus table then VariationSku will be set to "Existing:ItemSku"

            String a_ret = "";

            try
            {
                using (CustomControls.SQLCtrl SQLtest = new CustomControls.SQLCtrl(false, false, 1))
                {
                    SQLtest.BeginTransaction();

                    SQLtest.AddParam(ItemSku, "@Sku", System.Data.SqlDbType.NVarChar);
                    SQLtest.AddParam(VariationSKu, "@variationSku", System.Data.SqlDbType.NVarChar);
                    SQLtest.AddParam(VariationDetail, "@VariationDetail", System.Data.SqlDbType.NVarChar);
                    SQLtest.AddParam(Stores.StoreID, "@StoreID", System.Data.SqlDbType.Int);

                    SQLtest.RunProc("CreateVariationSku");

                    while (SQLtest.sqlReader.Read())
                    {
                        a_ret = SQLtest.sqlReader["VariationSku"].ToString();
                        if (bHideParent && !a_ret.StartsWith("Existing:"))
                        {
                            // Clearing keeps the four CreateVariationSku parameters from being
                            // sent with the SetAttribute call.
                            SQLtest.Parameters.Clear();
                            SQLtest.AddParam("Global_Settings", "@table");
                            SQLtest.AddParam("HideVar_" + a_ret, "@pkey");
                            SQLtest.AddParam("StringValue", "@name");
                            SQLtest.AddParam("Y", "@value");
                            SQLtest.RunProc("SetAttribute");
                            break;
                        }
                    }
                    // Commit is reached only when every earlier step succeeded; an exception jumps
                    // past it.
                    SQLtest.Commit();
                    SQLtest.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, the transaction is not committed, and an empty string
                // is returned.
                a_ret = "";
                CustomControls.HelperMethods.addActionLog("Utils createVariationSKu Error: " + ex.Message);
            }

            return a_ret;
        }
    }
}
