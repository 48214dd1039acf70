/*
 * Identifies a transaction to print a receipt for, by gateway id and transaction id. It also
 * carries the date, currency format, extra receipt terms as key-value text, account and language
 * details, and who requested the receipt. EmailPaymentArgs extends it for e-mailed receipts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace CWSWrapper
{
    [DataContract]
    public class PrintPaymentArgs
    {
        [DataMember()]
        public String paymentGatewayId { get; set; }
        [DataMember()]
        public String transactionId { get; set; }
        [DataMember()]
        public String utcDate { get; set; }
        [DataMember()]
        public String currencyFormatPattern { get; set; }
        [DataMember()]
        public Dictionary<String, String> receiptTerms { get; set; }
        [DataMember()]
        public AccountInfo accountInfo { get; set; }
        [DataMember()]
        public String receiptRequestor { get; set; }
        [DataMember()]
        public LanguageInformation languageInformation { get; set; }
    }
}
