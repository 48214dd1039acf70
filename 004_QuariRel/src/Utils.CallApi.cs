/*
 * Sends one HTTP request with Basic authentication to either the WooCommerce base address or the
 * GCID base address, and returns the response body as text, or null when the status is not a
 * success. CallAPI builds a new client on each call, picks the base URL, appends the relative
 * path, sets the JSON headers and credentials, then issues a GET or a POST.
 */
using System;
using Newtonsoft.Json;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace QuariRel
{
    static partial class Utils
    {
        public async static Task<string> CallAPI(string apiURL, string callFor, HttpContent httpContent, string callType)
        {
            string result = string.Empty;
            Uri uri;
            uri = new Uri(Utils.GCIDAPIUrl);
            // The match is exact and case-sensitive, so any other callFor value keeps the GCID
            // base address.
            if (callFor == "WooCommerce")
            {
                uri = new Uri(Utils.WooCommerceUrl);
            }

            System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient();
            httpClient.Timeout = TimeSpan.FromSeconds(5 * 60);
            httpClient.BaseAddress = uri;
            httpClient.DefaultRequestHeaders.Accept.Clear();
            bool b = httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json; charset=utf-8");
            httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            httpClient.DefaultRequestHeaders.Add("User-Agent", "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0)  (compatible; MSIE 6.0; Windows    NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)");
            // This is plain string concatenation, so a base ending in "/" plus "orders" gives
            // ".../orders"; with no slash on either side, the two segments run together.
            uri = new Uri(uri?.ToString() + apiURL);

            // This also runs for GET, so httpContent must never be null.
            httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            System.Net.Http.HttpResponseMessage httpResponse = new System.Net.Http.HttpResponseMessage();
            byte[] cred = Encoding.ASCII.GetBytes("<consumer-key>:<consumer-secret>");
            System.Net.Http.Headers.AuthenticationHeaderValue authHeader = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(cred));
            httpClient.DefaultRequestHeaders.Authorization = authHeader;
            try
            {
                // Only the exact string "Get" sends a GET; every other value posts httpContent.
                if (callType == "Get")
                    httpResponse = await httpClient.GetAsync(uri);
                else
                    httpResponse = await httpClient.PostAsync(uri, httpContent);

                if (httpResponse.IsSuccessStatusCode)
                {
                    result = await httpResponse.Content.ReadAsStringAsync();
                    if (result != null)
                        return result;
                }

                // This is reached when the status code is not a success.
                return null;
            }
            finally
            {
                httpResponse.Dispose();
                httpClient.Dispose();
            }
        }
    }
}
