/*
 * Wraps a WebClient to post JSON strings encoded as UTF-8 and return the response body as a
 * string, exposed through ICsdkWebClient.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Text;

namespace CWSWrapper
{
    public class CsdkWebClient : ICsdkWebClient, IDisposable
    {
        // tells consuming code that this dipose method has been called. Cannot be set to private 
        // due to it being exposed in referencing code - which this member would be accessed from
        // The referring code would be an extension method
        internal bool IsDisposed;

        internal readonly WebClient WebClient = new WebClient();

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "documenation is covered.")]
        public CsdkWebClient()
        {
            WebClient.Encoding = System.Text.Encoding.UTF8;
            // The header is set once here and reused by every Post made on this instance.
            WebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
        }

        public string Post(string address, string data)
        {
            // UploadString sends a POST and throws WebException on an HTTP or network failure
            // instead of returning an error body.
            return this.WebClient.UploadString(address, data);
        }

        public void Dispose()
        {
            this.WebClient.Dispose();
            // Set after the inner WebClient is released, so readers see true only once disposal
            // has run.
            this.IsDisposed = true;
        }
    }
}
