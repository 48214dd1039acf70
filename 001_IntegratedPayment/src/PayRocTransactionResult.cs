/*
 * Defines the classes that Newtonsoft.Json fills when it reads a gateway or terminal reply; each
 * property is tied to its JSON key by JsonProperty, so a C# name can be renamed freely but a
 * changed key string stops that value from loading. There are three top-level shapes: a
 * transaction result, an error body holding a list of messages, and a terminal response that nests
 * signature, processor and link objects. No type has methods or shared state. A key the JSON lacks
 * leaves its property at the default value.
 */
using Newtonsoft.Json;
using System;

namespace IntegratedPayment
{
    /// <summary>
    /// AuthorizedAmount is a long here while TriPOSResponseClass uses decimal, so amounts from the
    /// two shapes cannot be mixed without a conversion the caller chooses.
    /// </summary>
    public class PayRocTransactionResult 
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("approvalCode")]
        public string ApprovalCode { get; set; }

        /// <summary>
        /// When the key is absent this stays 0. A JSON null makes Newtonsoft throw, because long is
        /// not nullable.
        /// </summary>
        [JsonProperty("authorizedAmount")]
        public long AuthorizedAmount { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("responseCode")]
        public string ResponseCode { get; set; }

        [JsonProperty("responseMessage")]
        public string ResponseMessage { get; set; }

        [JsonProperty("processorResponseCode")]
        public string ProcessorResponseCode { get; set; }
    }

    /// <summary>
    /// This is a plain data class, not derived from Exception, so it cannot be thrown and only
    /// carries a parsed error body.
    /// </summary>
    public class PayrocWebException 
    {
        /// <summary>
        /// The reply's string is turned into a Uri object during reading rather than kept as text.
        /// </summary>
        [JsonProperty("type")]
        public Uri Type { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("status")]
        public long Status { get; set; }

        [JsonProperty("detail")]
        public string Detail { get; set; }

        /// <summary>
        /// This stays null when the key is missing, so a loop over it needs a null check first.
        /// </summary>
        [JsonProperty("errors")]
        public WebExceptionError[] Errors { get; set; }
    }

    public class WebExceptionError 
    {
        [JsonProperty("message")]
        public string Message { get; set; }
    }


    public class TriPOSResponseClass
    {
        [JsonProperty("cashbackAmount")]
        public decimal CashbackAmount { get; set; }

        [JsonProperty("debitSurchargeAmount")]
        public decimal DebitSurchargeAmount { get; set; }

        [JsonProperty("approvedAmount")]
        public decimal ApprovedAmount { get; set; }

        [JsonProperty("convenienceFeeAmount")]
        public decimal ConvenienceFeeAmount { get; set; }

        [JsonProperty("subTotalAmount")]
        public decimal SubTotalAmount { get; set; }

        [JsonProperty("tipAmount")]
        public decimal TipAmount { get; set; }

        [JsonProperty("emv")]
        public Emv Emv { get; set; }

        [JsonProperty("fsaCard")]
        public string FsaCard { get; set; }

        [JsonProperty("accountNumber")]
        public string AccountNumber { get; set; }

        [JsonProperty("binValue")]
        public string BinValue { get; set; }

        [JsonProperty("cardHolderName")]
        public string CardHolderName { get; set; }

        [JsonProperty("cardLogo")]
        public string CardLogo { get; set; }

        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty("entryMode")]
        public string EntryMode { get; set; }

        [JsonProperty("expirationYear")]
        public string ExpirationYear { get; set; }

        [JsonProperty("expirationMonth")]
        public string ExpirationMonth { get; set; }

        [JsonProperty("paymentType")]
        public string PaymentType { get; set; }

        /// <summary>
        /// Like the other bool fields, this reads false when the key is absent, so false cannot
        /// tell a missing key from a stated false.
        /// </summary>
        [JsonProperty("pinVerified")]
        public bool PinVerified { get; set; }

        [JsonProperty("signature")]
        public Signature Signature { get; set; }

        [JsonProperty("terminalId")]
        public string TerminalId { get; set; }

        [JsonProperty("totalAmount")]
        public decimal TotalAmount { get; set; }

        [JsonProperty("approvalNumber")]
        public string ApprovalNumber { get; set; }

        [JsonProperty("isApproved")]
        public bool IsApproved { get; set; }

        /// <summary>
        /// The underscore key names map only through these attributes, so editing the key string
        /// breaks the mapping without any compile error.
        /// </summary>
        [JsonProperty("_processor")]
        public Processor Processor { get; set; }

        [JsonProperty("statusCode")]
        public string StatusCode { get; set; }

        /// <summary>
        /// A missing key leaves DateTime.MinValue rather than null.
        /// </summary>
        [JsonProperty("transactionDateTime")]
        public DateTime TransactionDateTime { get; set; }

        [JsonProperty("transactionId")]
        public string TransactionId { get; set; }

        [JsonProperty("merchantId")]
        public string MerchantId { get; set; }

        [JsonProperty("isOffline")]
        public bool IsOffline { get; set; }

        /// <summary>
        /// Each element becomes a JToken for a JSON object or array, or a plain value for a
        /// primitive, so readers must check the runtime type.
        /// </summary>
        [JsonProperty("_errors")]
        public object[] Errors { get; set; }

        /// <summary>
        /// This flag is read on its own. Nothing here keeps it consistent with Errors.
        /// </summary>
        [JsonProperty("_hasErrors")]
        public bool HasErrors { get; set; }

        [JsonProperty("_links")]
        public Link[] Links { get; set; }

        [JsonProperty("_logs")]
        public object[] Logs { get; set; }

        [JsonProperty("_type")]
        public string Type { get; set; }

        [JsonProperty("_warnings")]
        public object[] Warnings { get; set; }

    }

    /// <summary>
    /// Only statusCode is mapped. Newtonsoft ignores other keys by default.
    /// </summary>
    public class Signature
    {
        [JsonProperty("statusCode")]
        public string StatusCode { get; set; }
    }

    public class Processor
    {
        [JsonProperty("processorLogs")]
        public string[] ProcessorLogs { get; set; }

        [JsonProperty("processorRawResponse")]
        public string ProcessorRawResponse { get; set; }

        [JsonProperty("processorReferenceNumber")]
        public string ProcessorReferenceNumber { get; set; }

        /// <summary>
        /// This flag and ProcessorRequestWasApproved are separate and both read false when absent.
        /// </summary>
        [JsonProperty("processorRequestFailed")]
        public bool ProcessorRequestFailed { get; set; }

        [JsonProperty("processorRequestWasApproved")]
        public bool ProcessorRequestWasApproved { get; set; }

        [JsonProperty("processorResponseCode")]
        public string ProcessorResponseCode { get; set; }

        [JsonProperty("processorResponseMessage")]
        public string ProcessorResponseMessage { get; set; }

        [JsonProperty("expressResponseCode")]
        public string ExpressResponseCode { get; set; }

        [JsonProperty("expressResponseMessage")]
        public string ExpressResponseMessage { get; set; }

        [JsonProperty("hostResponseCode")]
        public string HostResponseCode { get; set; }

        [JsonProperty("hostResponseMessage")]
        public string HostResponseMessage { get; set; }

        /// <summary>
        /// Logs and RawResponse map different keys from ProcessorLogs and ProcessorRawResponse, and
        /// either pair may be filled or empty on its own.
        /// </summary>
        [JsonProperty("logs")]
        public string[] Logs { get; set; }

        [JsonProperty("rawResponse")]
        public string RawResponse { get; set; }
    }

    /// <summary>
    /// Href is kept as a string, unlike the Uri used for PayrocWebException.Type, so no URI parsing
    /// happens here.
    /// </summary>
    public class Link
    {
        [JsonProperty("href")]
        public string Href { get; set; }

        [JsonProperty("method")]
        public string Method { get; set; }

        [JsonProperty("rel")]
        public string Rel { get; set; }
    }
}
