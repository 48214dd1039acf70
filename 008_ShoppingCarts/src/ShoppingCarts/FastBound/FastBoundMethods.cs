/*
 * The FastBound client: reads the store's FastBound inventory (api/Items at the address in the
 * local setting FASTBOUND_URL, with the API key in FASTBOUND_API_KEY) and adds each item that the
 * Skus table lacks as a product, with its serial number as the SKU.
 */
using System;
using System.Data;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using CustomControls;
using Newtonsoft.Json.Linq;

namespace ShoppingCarts.FastBound
{
    public static class FastBoundMethods
    {
        /// <summary>
        /// Adds the items acquired on or before asOf that are not yet products and counts them in
        /// productsAdded. With updateExisting, items already present get their description and
        /// model number refreshed. showProgress shows the busy window while it runs; showResult
        /// tells the user how many products were added.
        /// </summary>
        public static void downloadFastBoundProducts(bool showProgress, bool updateExisting, DateTime asOf, ref int productsAdded, bool showResult)
        {
            if (showProgress)
                frmRunning.show("FastBound", "Downloading FastBound products...");
            try
            {
                foreach (JToken item in GetItems())
                {
                    DateTime acquired;
                    if (DateTime.TryParse((string)item["acquireDate"], CultureInfo.InvariantCulture, DateTimeStyles.None, out acquired) && acquired > asOf)
                        continue;
                    string sku = (string)item["serial"];
                    string description = string.Join(" ", (string)item["manufacturer"], (string)item["model"], (string)item["caliber"]).Trim();
                    using (SQLCtrl sql = new SQLCtrl())
                    {
                        sql.AddParam(sku, "@Sku", SqlDbType.NVarChar);
                        sql.AddParam(description, "@Description", SqlDbType.NVarChar);
                        sql.AddParam((string)item["model"] ?? "", "@ProductNumber", SqlDbType.NVarChar);
                        sql.ReaderQuery("SELECT Sku FROM Skus WHERE Sku = @Sku");
                        bool exists = sql.sqlReader.Read();
                        if (!exists)
                        {
                            sql.ExecuteNonQuery("INSERT INTO Skus (Sku, Description, ProductNumber) VALUES (@Sku, @Description, @ProductNumber)");
                            productsAdded++;
                        }
                        else if (updateExisting)
                            sql.ExecuteNonQuery("UPDATE Skus SET Description = @Description, ProductNumber = @ProductNumber WHERE Sku = @Sku");
                        sql.Close();
                    }
                }
            }
            finally
            {
                if (showProgress)
                    frmRunning.close();
            }
            if (showResult)
                CustomMessageBox.Show(productsAdded + " FastBound products added.", "FastBound", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The "items" list of the inventory reply.</summary>
        private static JArray GetItems()
        {
            using (HttpClient client = new HttpClient())
            {
                string key = HelperMethods.getLocalSettings("FASTBOUND_API_KEY");
                if (key.Length > 0)
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(key + ":")));
                HttpResponseMessage response = client.GetAsync(HelperMethods.getLocalSettings("FASTBOUND_URL").TrimEnd('/') + "/api/Items").GetAwaiter().GetResult();
                response.EnsureSuccessStatusCode();
                JObject reply = JObject.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                return (JArray)reply["items"] ?? new JArray();
            }
        }
    }
}
