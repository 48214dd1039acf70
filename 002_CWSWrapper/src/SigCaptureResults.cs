/*
 * Signature capture result, with the captured signature read from the JSON key signatureData.
 */
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    [DataContract]
    public class SigCaptureResults
        : CwsResultBase
    {
        [DataMember(Name = "signatureData")]
        public SignatureData SignatureData;
    }
}
