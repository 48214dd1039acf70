/*
 * Clients of the licence service on the GCID base address. The caller sets httpContent to the JSON
 * request (machine name and licence key); ActivateLic or VerifyLic posts it and returns the reply
 * text, or null when the service does not answer with success. The key is judged by the service
 * alone: nothing here accepts a key.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace QuariRel.Shared
{
    public class LicenseActivation
    {
        public HttpContent httpContent;

        public Task<string> ActivateLic() => Utils.CallAPI("api/license-activation", "GCID", httpContent, "Post");
    }

    public class LicenseVerification
    {
        public HttpContent httpContent;

        public Task<string> VerifyLic() => Utils.CallAPI("api/license-verification", "GCID", httpContent, "Post");
    }
}
