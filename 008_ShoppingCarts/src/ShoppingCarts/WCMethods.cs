/*
 * The WooCommerce web-store client: deletes store orders and uploads point-of-sale transactions
 * as store orders through the store's REST API (wp-json/wc/v3) at StoreUrl. The store address and
 * the API key pair come from the local settings WC_STORE_URL, WC_CONSUMER_KEY and
 * WC_CONSUMER_SECRET. A call that the store refuses throws an exception carrying the store's
 * message (for example "Invalid ID." for an unknown order).
 */
using System;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using CustomControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ShoppingCarts
{
    public static class WCMethods
    {
        /// <summary>The store's base address, or "" when no store is set up.</summary>
        public static string StoreUrl => HelperMethods.getLocalSettings("WC_STORE_URL");

        /// <summary>
        /// Deletes the store order for good. False when no store is set up; throws with the store's
        /// message when the store refuses.
        /// </summary>
        public static bool deleteOrder(int orderId)
        {
            if (string.IsNullOrWhiteSpace(StoreUrl))
                return false;
            Send(HttpMethod.Delete, "orders/" + orderId + "?force=true", null);
            return true;
        }

        /// <summary>
        /// Creates a store order from the transaction with this rowguid: the customer's name and
        /// e-mail as billing details and one line per transaction line. Returns the store's order
        /// id.
        /// </summary>
        public static string uploadWooCommerceOrder(string transactionId, bool setPaid, string status)
        {
            JObject billing = new JObject();
            JArray lines = new JArray();
            using (SQLCtrl sql = new SQLCtrl())
            {
                sql.AddParam(new Guid(transactionId), "@rowguid", SqlDbType.UniqueIdentifier);
                sql.ReaderQuery("SELECT c.FirstName, c.LastName, c.Email FROM Transactions t INNER JOIN Customers c " +
                                "ON c.CustomerID = t.CustomerID AND c.StoreID = t.CustomerStoreID WHERE t.rowguid = @rowguid");
                if (sql.sqlReader.Read())
                {
                    billing["first_name"] = sql.sqlReader["FirstName"].ToString();
                    billing["last_name"] = sql.sqlReader["LastName"].ToString();
                    billing["email"] = sql.sqlReader["Email"].ToString();
                }
                sql.ReaderQuery("SELECT Sku, Description, Qty, Price FROM TransactionDetails WHERE TransactionsRowguid = @rowguid");
                while (sql.sqlReader.Read())
                {
                    decimal qty = Convert.ToDecimal(sql.sqlReader["Qty"]);
                    lines.Add(new JObject
                    {
                        ["sku"] = sql.sqlReader["Sku"].ToString(),
                        ["name"] = sql.sqlReader["Description"].ToString(),
                        ["quantity"] = (int)qty,
                        ["total"] = (qty * Convert.ToDecimal(sql.sqlReader["Price"])).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                    });
                }
                sql.Close();
            }
            JObject order = new JObject
            {
                ["status"] = status,
                ["set_paid"] = setPaid,
                ["transaction_id"] = transactionId,
                ["billing"] = billing,
                ["line_items"] = lines
            };
            return (string)Send(HttpMethod.Post, "orders", order)["id"];
        }

        /// <summary>Sends one request to wp-json/wc/v3/path and returns the JSON reply.</summary>
        private static JToken Send(HttpMethod method, string path, JObject body)
        {
            using (HttpClient client = new HttpClient())
            {
                HttpRequestMessage request = new HttpRequestMessage(method, StoreUrl.TrimEnd('/') + "/wp-json/wc/v3/" + path);
                string key = HelperMethods.getLocalSettings("WC_CONSUMER_KEY");
                if (key.Length > 0)
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(
                        Encoding.UTF8.GetBytes(key + ":" + HelperMethods.getLocalSettings("WC_CONSUMER_SECRET"))));
                if (body != null)
                    request.Content = new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.SendAsync(request).GetAwaiter().GetResult();
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                JToken reply = string.IsNullOrWhiteSpace(text) ? new JObject() : JToken.Parse(text);
                if (!response.IsSuccessStatusCode)
                    throw new Exception((string)reply["message"] ?? response.ReasonPhrase);
                return reply;
            }
        }
    }
}
