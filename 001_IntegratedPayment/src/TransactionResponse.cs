/*
 * Object graph that Newtonsoft.Json builds from a payment gateway transaction reply. The root
 * carries payment or refund IDs, the terminal and operator, the order, any refunds, the card and
 * the operations the payment supports. The order nests a breakdown that holds the tip and
 * surcharge beside the subtotal. Any object missing from the JSON stays null, so callers must
 * check Order, Card, Breakdown and the nested objects before walking down. All amounts are whole
 * numbers held in long.
 */
using System;
using Newtonsoft.Json;

namespace IntegratedPayment
{
    public class PayRocResponseClass
    {
        [Newtonsoft.Json.JsonProperty("paymentId")]
        public string PaymentId { get; set; }

        [Newtonsoft.Json.JsonProperty("refundId")]
        public string RefundId { get; set; }

        [Newtonsoft.Json.JsonProperty("processingTerminalId")]
        public string ProcessingTerminalId { get; set; }

        [Newtonsoft.Json.JsonProperty("operator")]
        public string Operator { get; set; }

        [Newtonsoft.Json.JsonProperty("order")]
        public PayRocOrder Order { get; set; }

        /// <summary>
        /// This is null when the reply has no refunds key and an empty array when the key holds an
        /// empty list, so code reading it must handle both.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("refunds")]
        public PayRocRefund[] Refunds { get; set; }

        [Newtonsoft.Json.JsonProperty("card")]
        public PayRocCard Card { get; set; }

        /// <summary>
        /// Operation names stay raw strings, and nothing here checks them against a fixed set.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("supportedOperations")]
        public string[] SupportedOperations { get; set; }

        [Newtonsoft.Json.JsonProperty("transactionResult")]
        public PayRocTransactionResult TransactionResult { get; set; }
    }
    public class PayRocCard
    {
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type { get; set; }

        [Newtonsoft.Json.JsonProperty("entryMethod")]
        public string EntryMethod { get; set; }

        [Newtonsoft.Json.JsonProperty("cardholderName")]
        public string CardholderName { get; set; }

        [Newtonsoft.Json.JsonProperty("cardholderSignature")]
        public string CardholderSignature { get; set; }

        [Newtonsoft.Json.JsonProperty("cardNumber")]
        public string CardNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("expiryDate")]
        public string ExpiryDate { get; set; }

        [Newtonsoft.Json.JsonProperty("securityChecks")]
        public PayRocSecurityChecks SecurityChecks { get; set; }

        /// <summary>
        /// Each tag pairs a hex tag name with its value, both as strings. Repeated tags in the
        /// reply stay as separate entries in array order.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("emvTags")]
        public PayRocEmvTag[] EmvTags { get; set; }
    }
    public class PayRocRefund
    {
        [Newtonsoft.Json.JsonProperty("refundId")]
        public string RefundId { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the offset sent in the JSON, so two times given in different zones
        /// still compare as the same instant.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("dateTime")]
        public DateTimeOffset DateTime { get; set; }

        [Newtonsoft.Json.JsonProperty("amount")]
        public long Amount { get; set; }

        [Newtonsoft.Json.JsonProperty("currency")]
        public string Currency { get; set; }

        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }

        [Newtonsoft.Json.JsonProperty("link")]
        public PayRocLink Link { get; set; }
    }
    public class PayRocLink
    {
        [Newtonsoft.Json.JsonProperty("rel")]
        public string Rel { get; set; }

        [Newtonsoft.Json.JsonProperty("method")]
        public string Method { get; set; }

        [Newtonsoft.Json.JsonProperty("href")]
        public Uri Href { get; set; }
    }
    public class PayRocEmvTag
    {
        [Newtonsoft.Json.JsonProperty("hex")]
        public string Hex { get; set; }

        [Newtonsoft.Json.JsonProperty("value")]
        public string Value { get; set; }
    }
    public class PayRocSecurityChecks
    {
        [Newtonsoft.Json.JsonProperty("avsResult")]
        public string AvsResult { get; set; }
    }
    public class PayRocOrder
    {
        [Newtonsoft.Json.JsonProperty("orderId")]
        public string OrderId { get; set; }

        [Newtonsoft.Json.JsonProperty("dateTime")]
        public DateTimeOffset DateTime { get; set; }

        [Newtonsoft.Json.JsonProperty("amount")]
        public long Amount { get; set; }

        [Newtonsoft.Json.JsonProperty("currency")]
        public string Currency { get; set; }

        [Newtonsoft.Json.JsonProperty("breakdown")]
        public PayRocBreakdown Breakdown { get; set; }
    }
    public class PayRocBreakdown
    {
        /// <summary>
        /// The subtotal sits beside the tip and surcharge, and nothing in this class adds them up
        /// or checks them against the order Amount.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("subtotal")]
        public long Subtotal { get; set; }

        [Newtonsoft.Json.JsonProperty("tip")]
        public PayRocTip Tip { get; set; }

        [Newtonsoft.Json.JsonProperty("surcharge")]
        public PayRocSurcharge Surcharge { get; set; }
    }
    public class PayRocTip
    {
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type { get; set; }

        [Newtonsoft.Json.JsonProperty("mode")]
        public string Mode { get; set; }

        [Newtonsoft.Json.JsonProperty("amount")]
        public long Amount { get; set; }

        /// <summary>
        /// The tip and surcharge each carry both an amount and a percentage as whole numbers. A key
        /// missing from the JSON leaves its value at zero, which reads the same as a zero that was
        /// sent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("percentage")]
        public long Percentage { get; set; }
    }
    public class PayRocSurcharge
    {
        /// <summary>
        /// This is a bool, so a missing bypass key reads as false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bypass")]
        public bool ByPass { get; set; }

        [Newtonsoft.Json.JsonProperty("amount")]
        public long Amount { get; set; }

        [Newtonsoft.Json.JsonProperty("percentage")]
        public long Percentage { get; set; }
    }
}
