/*
 * The web-service wrappers that the rest of Utils calls, the catalogue file sync, the ten-minute
 * web-order timer tick and the writer of subscription issues into customer orders. Every wrapper
 * posts its JSON body through CallAPI to one path below a base address read from the settings, and
 * returns the reply text, or null when the service does not answer with success.
 *
 * HTTP paths (all POST of JSON, reply JSON; base G = GCIDAPIUrl, W = WooCommerceUrl, each ending in "/"):
 *  G api/get-item-list           GetJsonData{previous_release_id,previous_request_date,type,license_key,file_id,internal_request}
 *                                -> {success,message,data:[{_id,file_name,release_id,type_id,type,file_extension,release_type,created_at}]}
 *  G api/get-file                GetJsonData{type,file_id=<item _id>,license_key,internal_request:true}
 *                                -> {success,message,flag,url,generate_time,expire_time,expire_format,img_base_url};
 *                                url is then fetched with GET: a zip holding <name>.json at its root, where
 *                                the item's file_name ends in <name>.json (e.g. "gcid/<name>.json")
 *  G api/get-list                {type:"manufacturers"|"brand",license_key,internal_request,limit,offset,machineName}
 *                                -> {data:[{name}]}; an empty page ends the paging
 *  G api/get-category            {type:"category",license_key,internal_request,limit,offset,machineName}
 *                                -> {data:[{_id,name,parent,children_recursive:[same shape]}]}
 *  G api/get-vendors             {license_key,internal_request,machineName} -> [{_id,name}]
 *  G api/get-standard-attribute  {type:"AttributeType"} -> {data:[{AttributeType,AttributeOption:[{Option,Alias}]}]}
 *                                {type:"AttributeSet"}  -> {data:[{AttributeSet,Group:[{GroupName,AttributeTypeName:[{AttributeType}]}]}]}
 *  G api/license-activation      {license_key,internal_request,machineName} -> {success,message}
 *  G api/license-verification    {type,license_key,internal_request,limit,offset,machineName} -> {success,message}
 *  W api/get-user-subscriptions  {license_key,domain,path,source:0,status:0,order_by:"id"}
 *                                -> {success,data:[{id,user_id,user_email,series_code,status,order_id,order_qty,site_id,flag,created_at,updated_at}]};
 *                                status "1" means: make an in-store order; any other: delete the web order
 *  W api/update-subscription     {license_key,id,order_id} -> {success,message}
 *  W api/subscribe-product       {domain_name,path,user_email,series_code,status,source,license_key,internal_request:true}
 *                                -> {success,message}
 * status: 0 Pending, 1 Subscription; source: 0 wpwc, 1 WooPos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using CustomControls;
using Newtonsoft.Json;
using QuariRel.Shared.RestHelperEntity;

namespace QuariRel
{
    static partial class Utils
    {
        /// <summary>Lists the catalogue files of one type (GetJsonData body).</summary>
        public static Task<string> ApiGetItemList(HttpContent httpContent) => CallAPI("api/get-item-list", "GCID", httpContent, "Post");

        /// <summary>One page of manufacturers or brands.</summary>
        public static Task<string> ApiGetList(HttpContent httpContent) => CallAPI("api/get-list", "GCID", httpContent, "Post");

        /// <summary>The vendor list.</summary>
        public static Task<string> ApiGetVendors(HttpContent httpContent) => CallAPI("api/get-vendors", "GCID", httpContent, "Post");

        /// <summary>One page of the department tree.</summary>
        public static Task<string> ApiGetCategory(HttpContent httpContent) => CallAPI("api/get-category", "GCID", httpContent, "Post");

        /// <summary>Posts to a path given by the caller, on the base address that callFor picks.</summary>
        public static Task<string> PostToPath(string url, string callFor, HttpContent httpContent) => CallAPI(url, callFor, httpContent, "Post");

        /// <summary>The store's web subscriptions (usersSubscriptionRequest body).</summary>
        public static Task<string> ApiGetUserSubscriptions(HttpContent httpContent) => CallAPI("api/get-user-subscriptions", "WooCommerce", httpContent, "Post");

        /// <summary>Reports a web subscription entry as handled by an order (updateSubscriptionRequest body).</summary>
        public static Task<string> ApiUpdateSubscription(HttpContent httpContent) => CallAPI("api/update-subscription", "WooCommerce", httpContent, "Post");

        /// <summary>Sets a customer's subscription to a series on the web store (SubscribeProductStatus body).</summary>
        public static Task<string> ApiSubscribeProduct(HttpContent httpContent) => CallAPI("api/subscribe-product", "WooCommerce", httpContent, "Post");

        /// <summary>
        /// Fetches one catalogue file listed by the service and hands its JSON to
        /// db_AddUpdateGCIDData with the requested type and the four import settings. The image
        /// base address the service names is kept for later use. A failed request is logged and
        /// the item skipped; database errors reach the caller, which retries on a deadlock.
        /// </summary>
        public static void SyncDataFromAPI(ItemList item, string firstSetting, string secondSetting, string thirdSetting, string fourthSetting)
        {
            var request = new GetJsonData { type = item.type, file_id = item._id, license_key = CustomerInfo.licenseKey, internal_request = true };
            var httpContent = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            Task<string> reply = Task.Run(() => CallAPI("api/get-file", "GCID", httpContent, "Post"));
            reply.Wait();
            FileResponse file = reply.Result == null ? null : JsonConvert.DeserializeObject<FileResponse>(reply.Result);
            if (file == null || !file.success || string.IsNullOrWhiteSpace(file.url))
            {
                LogAPIData(DateTime.Now, false, "No file for " + item.file_name + ": " + file?.message, "SyncDataFromAPI");
                return;
            }
            if (!string.IsNullOrWhiteSpace(file.img_base_url))
                imageBaseURL = file.img_base_url;

            string json = GetJsonDataFrLocal(DownloadCatalogueFile(file.url, item.file_name));
            using (SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
            {
                sql.AddParam(json, "@json", SqlDbType.NVarChar);
                sql.AddParam(item.requestFiletype, "@Type", SqlDbType.NVarChar);
                sql.AddParam(firstSetting, "@FirstSetting", SqlDbType.NVarChar);
                sql.AddParam(secondSetting, "@SecondSetting", SqlDbType.NVarChar);
                sql.AddParam(thirdSetting, "@ThirdSetting", SqlDbType.NVarChar);
                sql.AddParam(fourthSetting, "@FourthSetting", SqlDbType.NVarChar);
                sql.RunProc("db_AddUpdateGCIDData");
                sql.Close();
            }
            LogAPIData(DateTime.Now, true, item.file_name, "SyncDataFromAPI");
        }

        /// <summary>Appends the id of a web order deleted from the store to a list in the temp folder.</summary>
        public static void writeWooCommerceOrderToFile(int orderId)
        {
            File.AppendAllText(Path.Combine(Path.GetTempPath(), "WooCommerceDeletedOrders.txt"), DateTime.Now.ToString("s") + " " + orderId + Environment.NewLine);
        }

        /// <summary>Tick of the ten-minute timer started by initTimer: turns new web subscriptions into orders.</summary>
        private static void WebOrderTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            CreateWooCommerceOrders(false);
        }

        /// <summary>
        /// Puts the ticked issues on the customer's order for each series: the open order tagged
        /// with the series code for subscriptions (opened when the customer has none), a new order
        /// for special orders (callFrom "SpecialOrders"). Each issue not yet on the order becomes
        /// one line with its quantity and the callFrom status. The subscription settings (covers,
        /// variants, issue range, posting) come with the call: the callers registered the series
        /// with them and picked the issues by them. Errors are logged, and shown unless silent is set (the timer
        /// and import paths).
        /// </summary>
        public static void AddMultipleSubscriptionItems(List<SubscriptionItems> items, int customerId, int customerStoreId, bool mainCvr, bool stdVar, bool cardVar, bool editVar, int startIssue, int endIssue, bool postSubIssues, string callFrom, bool silent)
        {
            try
            {
                bool specialOrder = callFrom == "SpecialOrders";
                int typeId = Convert.ToInt32(specialOrder ? CustomerInfo.TransactionType.Special_Order : CustomerInfo.TransactionType.Subscription);
                foreach (var series in items.Where(i => i.IsChecked).GroupBy(i => i.SeriesNo))
                {
                    string transactionGUID = specialOrder ? string.Empty : GetSeriesOrder(series.Key, customerId);
                    if (string.IsNullOrWhiteSpace(transactionGUID))
                        transactionGUID = CreateSubcriptionOrder(typeId, series.Key, customerId, customerStoreId).TransactionID;
                    if (string.IsNullOrWhiteSpace(transactionGUID))
                        continue;
                    foreach (SubscriptionItems item in series.Where(i => !OrderHasSku(transactionGUID, i.Sku)))
                        addSerializationTransactionLine(transactionGUID, item.Sku, string.Empty, Stores.StoreID, item.Qty, callFrom);
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils AddMultipleSubscriptionItems Error: " + ex.Message);
                if (!silent)
                    CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>Whether the order already has a line for the Sku: a repeated sync or save adds no issue twice.</summary>
        private static bool OrderHasSku(string transactionGUID, string sku)
        {
            using (SQLCtrl sql = new SQLCtrl(false, false, 9999))
            {
                sql.AddParam(new Guid(transactionGUID), "@TransactionGUID", SqlDbType.UniqueIdentifier);
                sql.AddParam(sku, "@Sku", SqlDbType.NVarChar);
                sql.ReaderQuery("SELECT dbo.isTransactionIncludeSku(@TransactionGUID, @Sku)");
                bool found = sql.sqlReader.Read() && Convert.ToInt32(sql.sqlReader[0]) == 1;
                sql.Close();
                return found;
            }
        }

        /// <summary>The GUID of the customer's order tagged with the series code, or an empty string.</summary>
        private static string GetSeriesOrder(string seriesCode, int customerId)
        {
            string transactionGUID = string.Empty;
            using (SQLCtrl sql = new SQLCtrl(false, false, 9999))
            {
                sql.AddParam(seriesCode, "@SeriesCode", SqlDbType.NVarChar);
                sql.AddParam(customerId, "@CustomerID", SqlDbType.Int);
                sql.ReaderQuery("select Rowguid from Transactions WITH (NOLOCK) where DBO.GetAttribute('Transactions',rowguid,'SubscriptionSeriesCode')= @SeriesCode AND CustomerID = @CustomerID");
                if (sql.sqlReader.Read())
                    transactionGUID = sql.sqlReader["Rowguid"].ToString();
                sql.Close();
            }
            return transactionGUID;
        }
    }
}
