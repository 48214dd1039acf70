/*
 * Carries the response fields returned for an EMV transaction, all kept as strings with no parsing
 * or checking, and tied to a transaction by its id. When this data is written as JSON through
 * MaskedTraceListener.WriteLine, the atc, arc and csn values are masked, because those key names
 * are in its pattern.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class EmvResponseData
    {
        [DataMember()]
        public string transactionId { get; set; }
        [DataMember()]
        public string atc { get; set; }
        [DataMember()]
        public string arc { get; set; }
        [DataMember()]
        public string result { get; set; }
        [DataMember()]
        public string issuerAuthData { get; set; }
        [DataMember()]
        public string issuerResponse { get; set; }
        [DataMember()]
        public string csn { get; set; }
        [DataMember()]
        public string issuerScript { get; set; }
        [DataMember()]
        public string macValue { get; set; }
        [DataMember()]
        public string macAmount { get; set; }
        [DataMember()]
        public string sysTraceAuditNo { get; set; }
        [DataMember()]
        public string debitResponseCode { get; set; }
        [DataMember()]
        public string responseCode { get; set; }
    }
}
