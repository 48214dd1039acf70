/*
 * Points the program's settings at the web-services and mail stand-in that tests/run.sh starts
 * (stubs/WebServices): its address and ports come from the environment variables WEBSERVICES_URL,
 * SMTP_HOST, SMTP_PORT and WEBSERVICES_MAIL (the folder each received mail is written to).
 * WaitForMail reads back the mail whose text holds a given word.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using CustomControls;

namespace Tests.WebServices
{
    internal static class WebServicesSetup
    {
        private static string Env(string name) =>
            Environment.GetEnvironmentVariable(name) ?? throw new InvalidOperationException(name + " is not set: run the tests with tests/run.sh");

        public static void Apply()
        {
            string url = Env("WEBSERVICES_URL");
            foreach (string key in new[] { "GCIDAPIUrl", "WooCommerceUrl", "WC_STORE_URL", "FASTBOUND_URL" })
                HelperMethods.setLocalSettings(key, url);
            HelperMethods.setLocalSettings("SMTP_HOST", Env("SMTP_HOST"));
            HelperMethods.setLocalSettings("SMTP_PORT", Env("SMTP_PORT"));
            HelperMethods.setLocalSettings("EmailFrom", "store@example.com");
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
