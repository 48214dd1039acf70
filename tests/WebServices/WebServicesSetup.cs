/*
 * Points the program's settings at the web-services and mail stand-in that tests/run.sh starts
 * (stubs/WebServices): its address and ports come from the environment variables WEBSERVICES_URL,
 * SMTP_HOST, SMTP_PORT and WEBSERVICES_MAIL (the folder each received mail is written to). They
 * are written as the test assembly loads, because the comic module reads its base addresses once.
 * Also: reading and posting to the stand-in as the web store does, and reading back a mail by a
 * word in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using CustomControls;
using Newtonsoft.Json.Linq;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests.WebServices
{
    internal static class WebServicesSetup
    {
        public static string Url => Env("WEBSERVICES_URL");

        private static string Env(string name) =>
            Environment.GetEnvironmentVariable(name) ?? throw new InvalidOperationException(name + " is not set: run the tests with tests/run.sh");

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Apply()
        {
            if (Environment.GetEnvironmentVariable("WEBSERVICES_URL") == null) return;
            foreach (string key in new[] { "GCIDAPIUrl", "WooCommerceUrl", "WC_STORE_URL", "FASTBOUND_URL" })
                HelperMethods.setLocalSettings(key, Url);
            HelperMethods.setLocalSettings("SMTP_HOST", Env("SMTP_HOST"));
            HelperMethods.setLocalSettings("SMTP_PORT", Env("SMTP_PORT"));
            HelperMethods.setLocalSettings("EmailFrom", "store@example.com");
        }

        /// <summary>The JSON reply of a GET (body null) or POST to path on the stand-in; null for a refusal.</summary>
        public static JToken Call(string path, object body = null)
        {
            using (var client = new HttpClient())
            {
                HttpResponseMessage reply = body == null ? client.GetAsync(Url + path).Result
                    : client.PostAsync(Url + path, new StringContent(JToken.FromObject(body).ToString(), Encoding.UTF8, "application/json")).Result;
                return reply.IsSuccessStatusCode ? JToken.Parse(reply.Content.ReadAsStringAsync().Result) : null;
            }
        }

        public static string WaitForMail(string word)
        {
            for (int i = 0; i < 50; i++)
            {
                string found = Directory.GetFiles(Env("WEBSERVICES_MAIL"), "*.eml").Select(File.ReadAllText).FirstOrDefault(m => m.Contains(word));
                if (found != null) return found;
                Thread.Sleep(100);
            }
            return null;
        }
    }
}
