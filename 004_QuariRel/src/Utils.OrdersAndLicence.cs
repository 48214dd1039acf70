/*
 * Turns a customer's subscription to a series into an unfinalized store transaction, and offers
 * smaller helpers for logging service calls, deleting an order, stripping HTML and reading local
 * JSON files. CreateOrderForWeb reads the series' upcoming SKUs, reuses an order already linked to
 * that series and customer, and otherwise inserts a new transaction with its lines inside one
 * database transaction, tagging it afterward so the next call finds it. The licence methods call a
 * remote activation or verification service and block until it answers. On success they cache the
 * key through CustomerInfo; activation also stores it against this computer's name, which
 * GetLicenseFrDB reads back.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using QuariRel.Shared.RestHelperEntity;
using PosFront;
using CustomControls;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using Newtonsoft.Json;
using QuariRel.Shared;
using System.Threading.Tasks;

namespace QuariRel
{
    static partial class Utils
    {
        /// <summary>
        /// Shared payment form. CreateOrderForWeb reads change due, memo, invoice note, expiry date
        /// and PO number from it when it inserts a new transaction, so it must refer to a form
        /// whenever that path runs.
        /// </summary>
        static frmPayment frmpayment => _frmpayment ?? (_frmpayment = new frmPayment());

        /// <summary>
        /// Returns the GUID of the order for this series and customer, or an empty string if no
        /// order was found or created and an error was caught. Calling it twice for the same series
        /// and customer returns the first order rather than a second one, because of the attribute
        /// saved at the end.
        /// </summary>
        public static string CreateOrderForWeb(int transactionTypeID, SubscriptionDataResponse res, CustomerDetailsResponse cDetails)
        {
            string transactionGUID = "";

            decimal tdue = 0;
            int totalItems = 0;
            List<SkuDetails> listSku = new List<SkuDetails>();

            // Created outside the try block so the catch block can call Rollback on it.
            SQLCtrl sql = new SQLCtrl(false, false, 999);
            try
            {
                SQLCtrl sql3;
                using (sql3 = new SQLCtrl(false, false, 999))
                {
                    sql3.AddParam(res.series_code, "@SeriesCode", SqlDbType.NVarChar);
                    sql3.RunProc("db_getSkuBySeriesCode");

                    while (sql3.sqlReader.Read())
                    {
                        var dr = sql3.sqlReader;
                        // Rows with no SKU or no ship date are skipped before any parsing, so
                        // ConvertToDateTime never sees an empty value.
                        if (string.IsNullOrWhiteSpace(dr["Sku"].ToString())) {
                            continue;
                        }

                        if (string.IsNullOrWhiteSpace(dr["shipdate"].ToString()))
                        {
                            continue;
                        }

                        var shipDate = HelperMethods.ConvertToDateTime(dr["shipdate"].ToString());

                        // Only issues shipping strictly after the current UTC time are ordered; a
                        // ship date equal to now or earlier is skipped.
                        if (!(shipDate > DateTime.UtcNow))
                        {
                            continue;
                        }

                        // The lowercase variant type chooses the branch. Main issues are always
                        // taken, while standard, cardstock and incentive variants are taken only
                        // when the customer's matching flag is set. Any other type is ignored.
                        // Example: a main at 3.99 and an incentive at 9.99, with IncVarAll false,
                        // gives totalItems 1 and tdue 3.99.
                        var variantType = dr["variantType"].ToString().ToLower();
                        if (variantType == "main")
                        {
                            totalItems++;
                            // tdue adds the unrounded Price1 once per SKU, while the stored
                            // _Price1 is rounded to two places; res.order_qty is applied only when
                            // the lines are inserted below.
                            tdue += Convert.ToDecimal(dr["Price1"].ToString());
                            listSku.Add(new SkuDetails
                            {
                                _Sku = dr["Sku"].ToString(),
                                _Description = dr["Description"].ToString(),
                                _AvgCost = Math.Round(Convert.ToDecimal(dr["AvgCost"]), 2),
                                _Price1 = Math.Round(Convert.ToDecimal(dr["Price1"]), 2),
                                _CurrentPrice = Math.Round(Convert.ToDecimal(dr["CurrentPrice"]), 2),
                                _Taxable1 = Convert.ToBoolean(dr["Taxable1"]),
                                _Taxable2 = Convert.ToBoolean(dr["Taxable2"]),
                                _Taxable3 = Convert.ToBoolean(dr["Taxable3"]),
                            });
                        }
                        else if (cDetails.StdVarAll && variantType == "standard")
                        {
                            totalItems++;
                            tdue += Convert.ToDecimal(dr["Price1"].ToString());
                            listSku.Add(new SkuDetails
                            {
                                _Sku = dr["Sku"].ToString(),
                                _Description = dr["Description"].ToString(),
                                _AvgCost = Math.Round(Convert.ToDecimal(dr["AvgCost"]), 2),
                                _Price1 = Math.Round(Convert.ToDecimal(dr["Price1"]), 2),
                                _CurrentPrice = Math.Round(Convert.ToDecimal(dr["CurrentPrice"]), 2),
                                _Taxable1 = Convert.ToBoolean(dr["Taxable1"]),
                                _Taxable2 = Convert.ToBoolean(dr["Taxable2"]),
                                _Taxable3 = Convert.ToBoolean(dr["Taxable3"]),
                            });
                        }
                        else if (cDetails.CardVarAll && variantType == "cardstock")
                        {
                            totalItems++;
                            tdue += Convert.ToDecimal(dr["Price1"].ToString());
                            listSku.Add(new SkuDetails
                            {
                                _Sku = dr["Sku"].ToString(),
                                _Description = dr["Description"].ToString(),
                                _AvgCost = Math.Round(Convert.ToDecimal(dr["AvgCost"]), 2),
                                _Price1 = Math.Round(Convert.ToDecimal(dr["Price1"]), 2),
                                _CurrentPrice = Math.Round(Convert.ToDecimal(dr["CurrentPrice"]), 2),
                                _Taxable1 = Convert.ToBoolean(dr["Taxable1"]),
                                _Taxable2 = Convert.ToBoolean(dr["Taxable2"]),
                                _Taxable3 = Convert.ToBoolean(dr["Taxable3"]),
                            });
                        }
                        else if (cDetails.IncVarAll && variantType == "incentive")
                        {
                            totalItems++;
                            tdue += Convert.ToDecimal(dr["Price1"].ToString());
                            listSku.Add(new SkuDetails
                            {
                                _Sku = dr["Sku"].ToString(),
                                _Description = dr["Description"].ToString(),
                                _AvgCost = Math.Round(Convert.ToDecimal(dr["AvgCost"]), 2),
                                _Price1 = Math.Round(Convert.ToDecimal(dr["Price1"]), 2),
                                _CurrentPrice = Math.Round(Convert.ToDecimal(dr["CurrentPrice"]), 2),
                                _Taxable1 = Convert.ToBoolean(dr["Taxable1"]),
                                _Taxable2 = Convert.ToBoolean(dr["Taxable2"]),
                                _Taxable3 = Convert.ToBoolean(dr["Taxable3"]),
                            });
                        }
                    }
                    sql3.Close();
                }

                using (SQLCtrl getCscOrder = new SQLCtrl(false, false, 10))
                {
                    getCscOrder.AddParam(res.series_code, "@SeriesCode", SqlDbType.NVarChar);
                    getCscOrder.AddParam(cDetails.CustomerID, "@CustomerID", SqlDbType.NVarChar);

                    // GetAttribute matches transactions whose SubscriptionSeriesCode attribute
                    // equals the series code. Only the first row is read, and NOLOCK lets the
                    // query see rows that are not yet committed.
                    getCscOrder.ReaderQuery("SELECT t.rowguid, t.TransactionNumber FROM CustomerSeriesCode  CSC WITH (NOLOCK)\r\n                                INNER JOIN Transactions T WITH(NOLOCK) ON csc.SeriesCode = DBO.GetAttribute('Transactions', t.rowguid, 'SubscriptionSeriesCode')\r\n                                WHERE csc.SeriesCode = @SeriesCode and csc.CustomerID = @CustomerID and t.CustomerID = csc.CustomerID");

                    if (getCscOrder.sqlReader.Read())
                    {
                        transactionGUID = getCscOrder.sqlReader["rowguid"].ToString();
                    }

                    getCscOrder.Close();
                }

                // A new order is built only when no existing one was found; otherwise the found
                // GUID is returned unchanged and no lines are added.
                if (string.IsNullOrWhiteSpace(transactionGUID))
                {
                    using (sql)
                    {
                        sql.Parameters.Clear();
                        // The header insert and every line insert share this transaction, so a
                        // failure before Commit leaves no partial order for the catch block's
                        // Rollback to keep.
                        sql.BeginTransaction();

                        SqlParameter tranNumberParam = null, transGuidParam = null;
                        tranNumberParam = new SqlParameter("@TransactionNumber", SqlDbType.Int);
                        // Number and GUID are InputOutput, so the procedure can replace the values
                        // sent; the GUID is read back from transGuidParam.Value after the call
                        // rather than from the local GUID.
                        tranNumberParam.Direction = ParameterDirection.InputOutput;
                        Guid GUID = Guid.NewGuid();
                        int transactionID = HelperMethods.getNextTransactionNumber(false, 1, 1);
                        tranNumberParam.Value = transactionID;

                        transGuidParam = new SqlParameter("@TransactionGUID", SqlDbType.UniqueIdentifier);
                        transGuidParam.Direction = ParameterDirection.InputOutput;
                        transGuidParam.Value = new Guid(GUID.ToString());

                        sql.AddParam(tranNumberParam);
                        sql.AddParam(transGuidParam);

                        sql.AddParam(Stores.StoreID, "@StoreID", SqlDbType.Int);
                        sql.AddParam(Locals.TillNumber, "@TillNumber", SqlDbType.Int);
                        sql.AddParam(transactionTypeID, "@TransactionTypeID", SqlDbType.Int);
                        sql.AddParam(cDetails.CustomerID, "@CustomerID", SqlDbType.Int);
                        sql.AddParam(cDetails.StoreID, "@CustomerStoreID", SqlDbType.Int);
                        sql.AddParam(cDetails.CustomerID, "@ShippingCustomerId", SqlDbType.Int);
                        sql.AddParam(cDetails.StoreID, "@ShippingCustomerStoreId", SqlDbType.Int);
                        sql.AddParam(Users.CurrentUserClerkID, "@UserClerkID", SqlDbType.Int);
                        sql.AddParam(Users.CurrentUserClerkStoreID, "@UserClerkStoreID", SqlDbType.Int);
                        // A cashier ID or store ID of 0 is sent as 1, so the procedure never
                        // receives 0 for these two parameters.
                        sql.AddParam(Users.CurrentCashierID == 0 ? 1 : Users.CurrentCashierID, "@CashierClerkID", SqlDbType.Int);
                        sql.AddParam(Users.CurrentCashierStoreID == 0 ? 1 : Users.CurrentCashierStoreID, "@CashierClerkStoreID", SqlDbType.Int);

                        // All tax rates and amounts are sent as zero, so the subtotal and the
                        // total both equal tdue.
                        sql.AddParam(0m, "@TaxRate1", SqlDbType.Decimal);
                        sql.AddParam(0m, "@TaxRate2", SqlDbType.Decimal);
                        sql.AddParam(0m, "@TaxRate3", SqlDbType.Decimal);
                        sql.AddParam(0m, "@TaxAmount1", SqlDbType.Decimal);
                        sql.AddParam(0m, "@TaxAmount2", SqlDbType.Decimal);
                        sql.AddParam(0m, "@TaxAmount3", SqlDbType.Decimal);
                        sql.AddParam(HelperMethods.ConvertToDecimal(tdue), "@TransactionSubTotal", SqlDbType.Decimal);
                        sql.AddParam(HelperMethods.ConvertToDecimal(tdue), "@TransactionTotal", SqlDbType.Decimal);

                        sql.AddParam(frmpayment.ChangeDue, "@ChangeDue", SqlDbType.Decimal);
                        sql.AddParam(frmpayment.txtInternalNotes.Text, "@Memo", SqlDbType.NVarChar);
                        sql.AddParam(frmpayment.txtInvoiceNotes.Text, "@InvoiceNote", SqlDbType.NVarChar);
                        sql.AddParam(false, "@Finalized", SqlDbType.Bit);
                        // The expiry is one second before the store-local end of the chosen day,
                        // after conversion to UTC with ToUTCFromStore.
                        sql.AddParam(HelperMethods.EndOfTheDay(frmpayment.dtpTransactionExpiryDate.Value).ToUTCFromStore().AddSeconds(-1), "@TransactionExpiryDate", SqlDbType.DateTime);
                        sql.AddParam(HelperMethods.GetComputerName(), "@TillName", SqlDbType.NVarChar);
                        sql.AddParam(frmpayment.txtPONumber.Text, "@PONumber", SqlDbType.NVarChar);
                        sql.AddParam(0, "@ReasonID", SqlDbType.Int);
                        sql.AddParam(DBNull.Value, "@ReasonDetails", SqlDbType.NVarChar);
                        sql.AddParam(HelperMethods.ConvertToInt(totalItems), "@TotalItems", SqlDbType.Int);

                        if (!sql.RunProc("InsertTransaction"))
                        {
                            throw new Exception("The transaction could not be inserted.");
                        }

                        foreach (SkuDetails sd in listSku)
                        {
                            // Each collected SKU becomes a line against the web store, with the
                            // subscription's order quantity and the "Subscription" source label.
                            addSerializationTransactionLine(Convert.ToString(transGuidParam.Value), sd._Sku, res.series_code,Stores.WebStoreID, res.order_qty, "Subscription");
                        }

                        sql.Commit();
                        transactionGUID = Convert.ToString(transGuidParam.Value);

                        sql.Close();
                    }

                    // The series-code attribute is what the lookup query above joins on. It is
                    // saved only for subscription transactions, on a fresh connection after
                    // Commit, so later calls for this series and customer return this order.
                    if (transactionTypeID == Convert.ToInt32(CustomerInfo.TransactionType.Subscription))
                    {
                        sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 120M);
                        using (sql)
                        {
                            HelperMethods.saveAttribute(sql, "Transactions", transactionGUID, "SubscriptionSeriesCode", res.series_code);
                            sql.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                sql.Rollback();
                HelperMethods.addActionLog("Utils CreateOrderForWeb Error: " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                sql.Dispose();
            }

            return transactionGUID;
        }

        /// <summary>
        /// Runs db_deleteOrder for the given transaction number; errors are logged and shown to the
        /// user, not rethrown.
        /// </summary>
        public static void DeleteWooPOSOrder(int transactionNumber)
        {
            SQLCtrl sql = new SQLCtrl(false, false, 2);

            try
            {
                using (sql)
                {
                    sql.AddParam(transactionNumber, "@TransactionNumber", SqlDbType.Int);
                    sql.RunProc("db_deleteOrder");
                    sql.Close();
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils DeleteWooPOSOrder Error: " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes one service-call record through db_InsertLogs; a failure is logged and shown in a
        /// message box, and the caller never sees an exception.
        /// </summary>
        public static void LogAPIData(DateTime time, bool isSuccess, string Description, string requestedFrom)
        {
            try
            {
                using (var sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    sql.AddParam(time, "@time", SqlDbType.DateTime);

                    sql.AddParam(isSuccess, "@isSuccess", SqlDbType.Bit);
                    sql.AddParam(Description, "@Description", SqlDbType.NVarChar);
                    sql.AddParam(requestedFrom, "@requestedFrom", SqlDbType.NVarChar);

                    sql.RunProc("db_InsertLogs");
                    sql.Close();
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils LogAPIData Error: " + ex.Message);
                CustomMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Strips tags and non-breaking-space entities, trims, then collapses whitespace. Example:
        /// "&lt;p&gt;Hi&amp;nbsp;  there&lt;/p&gt;" gives "Hi  there" after step one and "Hi there"
        /// after step two. Other entities such as &amp;amp; are left as they are, and a single
        /// newline survives because only runs of two or more are replaced.
        /// </summary>
        public static string HtmlToText(string html)
        {
            var StepOne = Regex.Replace(html, @"<[^>]+>|&nbsp;", "").Trim();
            // Remove repeating speces becuase browsers ignore them
            return Regex.Replace(StepOne,
                                  @"\s{2,}", " ");
        }

        /// <summary>
        /// Reads the whole file as text, so a missing path throws from StreamReader to the caller.
        /// </summary>
        public static string GetJsonDataFrLocal(string FilePath)
        {
            var jsonData = string.Empty;

            using (StreamReader r = new StreamReader(FilePath))
            {
                jsonData = r.ReadToEnd();
            }
            
            // Removes every "000Z" from the text. Example: "2021-01-01T00:00:00.000Z" becomes
            // "2021-01-01T00:00:00.".
            jsonData = jsonData.Replace("000Z", "");

            return jsonData;
        }

        /// <summary>
        /// Looks up the licence stored for this computer's name. If several rows come back, the
        /// last one wins; with no rows, or a blank value, the result is an empty string.
        /// </summary>
        public static string GetLicenseFrDB()
        {
            SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999);
            var licskey = string.Empty;
            using (sql)
            {
                sql.AddParam(HelperMethods.GetComputerName(), "@ComputerName", SqlDbType.NVarChar);
                sql.RunProc("db_getLicenseDetails");
                while (sql.sqlReader.Read())
                {
                    licskey = string.IsNullOrWhiteSpace(sql.sqlReader["LicenseNumber"].ToString()) ? string.Empty : sql.sqlReader["LicenseNumber"].ToString();
                }
                sql.Close();
            }
            return licskey;
        }

        /// <summary>
        /// Stores the key for this computer's name and caches it through
        /// CustomerInfo.SetlicenseKey. It returns true once RunProc returns, whatever RunProc
        /// reports; an exception leaves this method uncaught.
        /// </summary>
        public static bool UpdateLicenseFrDB(string licenseKey)
        {
            bool success = false;
            SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999);
            using (sql)
            {
                sql.AddParam(licenseKey, "@LicenseNumber", SqlDbType.VarChar);
                sql.AddParam(HelperMethods.GetComputerName(), "@ComputerName", SqlDbType.VarChar);

                bool isSuccess = sql.RunProc("db_UpdateLicenseDetails");
                var varlicensekey = licenseKey;
                CustomerInfo.SetlicenseKey(varlicensekey);
                success = true;
                sql.Close();
            }
            
            return success;
        }

        /// <summary>
        /// The result has success true only when the service reports success and the key has been
        /// saved to the database; message carries the service's text. Any failure is logged, and
        /// the default response is returned.
        /// </summary>
        public static CommonResponse ActivateLicense(string licenseKey)
        {
            CommonResponse res = new CommonResponse();
            try
            {
                var apiController = new LicenseActivation();
                var request = new CommonRequest();

                request.machineName = HelperMethods.GetComputerName();
                request.license_key = licenseKey;
                var content = JsonConvert.SerializeObject(request);

                apiController.httpContent = new System.Net.Http.StringContent(content, Encoding.UTF8, "application/json");
                // Task.Run starts ActivateLic on a thread-pool thread, so its awaits do not need
                // to resume on the calling UI thread that Wait blocks. A failure surfaces from
                // Wait as an AggregateException, which the catch block logs.
                var v = Task.Run(new Func<Task<string>>(apiController.ActivateLic));

                v.Wait();
                if (v != null && v.Result != null)
                {
                    // success is reset to false before parsing, so only a successful service reply
                    // followed by the database update can set it to true.
                    res.success = false;
                    var resLic = JsonConvert.DeserializeObject<licensesResponse>(v.Result.ToString());
                    if (Convert.ToBoolean(resLic.success))
                    {
                        res.success = UpdateLicenseFrDB(licenseKey);
                    }
                    res.message = resLic.message;
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils ActivateLicense Error: " + ex.Message);
            }
            return res;
        }

        /// <summary>
        /// Sends the same machine name and key shape to the verification service, and returns the
        /// service's reply as parsed. On success the key is only cached through CustomerInfo, not
        /// written to the database. Errors are logged, and the current response is returned.
        /// </summary>
        public static CommonResponse VerifyLicense(string licenseKey)
        {
            CommonResponse resp = new CommonResponse();
            try
            {
                var apiController = new LicenseVerification();
                var request = new ActivateLicenseRequest();
                
                request.machineName = HelperMethods.GetComputerName();
                request.license_key = licenseKey;
                var content = JsonConvert.SerializeObject(request);

                apiController.httpContent = new System.Net.Http.StringContent(content, Encoding.UTF8, "application/json");
                var v = Task.Run(new Func<Task<string>>(apiController.VerifyLic));

                v.Wait();
                if (v != null && v.Result != null)
                {
                    // The service's JSON replaces the default response entirely, so its success
                    // and message fields come straight from the remote reply.
                    resp = JsonConvert.DeserializeObject<CommonResponse>(v.Result.ToString());
                    if (Convert.ToBoolean(resp.success))
                    {
                        CustomerInfo.SetlicenseKey(licenseKey);
                    }
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils VerifyLicense Error: " + ex.Message);
            }
            return resp;
        }
    }
}
