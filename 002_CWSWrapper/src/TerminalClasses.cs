/*
 * Data contracts for terminal data exchanged as JSON: key material, PIN data and the result of a
 * payment gateway call. Members marked DataMember without a Name are serialized under their own
 * member names, so renaming one of those properties also changes its JSON key.
 */
using System.Runtime.Serialization;

// Terminal command classes
namespace CWSWrapper
{
    [DataContract]
    public class KeyData
    {
        [DataMember]
        public string rId { get; set; }

        [DataMember]
        public string hashId { get; set; }

        [DataMember]
        public string cAPublicKeyIndex { get; set; }

        [DataMember]
        public string digitalSignatureId { get; set; }

        [DataMember]
        public string cAPublicKey { get; set; }

        [DataMember]
        public string exponent { get; set; }
        
        [DataMember]
        public string checkSum { get; set; }
    }

    [DataContract]
    public class PinData
    {
        [DataMember]
        public string ksn { get; set; }

        [DataMember]
        public string pin { get; set; }

        [DataMember]
        public string encryptionMethod { get; set; }
    }

    [DataContract]
    public class OpenPaymentGatewayResults : CwsResultBase
    {
        /// <summary>
        /// The JSON keys are camelCase and the fields are PascalCase, so the Name values, not the
        /// field names, must match the service.
        /// </summary>
        [DataMember(Name = "openPaymentGatewayData")]
        public OpenPaymentData OpenPaymentData;

        [DataMember(Name = "accountInfo")]
        public AccountInfo AccountInfo;
    }
}
