/*
 * Plain data holders that Newtonsoft.Json fills from a gateway reply: card details with their
 * verification result codes, EMV chip values, and an error block. Each JsonProperty ties a
 * snake_case JSON key to a property. Keys missing from the reply leave strings null and numbers at
 * zero.
 */
namespace IntegratedPayment
{
    public class GCUCI_Card
    {
        [Newtonsoft.Json.JsonProperty("brand")]
        public string Brand { get; set; }
        [Newtonsoft.Json.JsonProperty("masked_number_last4")]
        public string MaskedNumberLast4 { get; set; }
        [Newtonsoft.Json.JsonProperty("avs_postal_code_result")]
        public string AvsPostalCodeResult { get; set; }
        [Newtonsoft.Json.JsonProperty("auth_code")]
        public string AuthCode { get; set; }
        [Newtonsoft.Json.JsonProperty("cvv_result")]
        public string CvvResult { get; set; }
    }
    public class GCUCI_Emv
    {
        [Newtonsoft.Json.JsonProperty("arqc")]
        public string Arqc { get; set; }
        [Newtonsoft.Json.JsonProperty("cvm")]
        public string Cvm { get; set; }
        [Newtonsoft.Json.JsonProperty("aid")]
        public string Aid { get; set; }
        [Newtonsoft.Json.JsonProperty("tvr")]
        public string Tvr { get; set; }
        [Newtonsoft.Json.JsonProperty("tsi")]
        public string Tsi { get; set; }
    }
    public class GCUCI_Exception
    {
        [Newtonsoft.Json.JsonProperty("error_code")]
        public string ErrorCode { get; set; }
        /// <summary>
        /// This is a non-nullable long, so deserialization throws if the reply sends this key as
        /// JSON null. The string fields beside it simply take null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("detailed_error_code")]
        public long DetailedErrorCode { get; set; }
        [Newtonsoft.Json.JsonProperty("detailed_error_description")]
        public string DetailedErrorDescription { get; set; }
    }
}
