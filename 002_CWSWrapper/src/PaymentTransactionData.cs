/*
 * Extends Transaction with the outcome of a payment: errors, approval, the card token and its
 * expiry, the balance due, the authorized amount, the credit surcharge, and OCT funding counts and
 * totals.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class PaymentTransactionData : Transaction
    {
        [DataMember]
        public String[] errors { get; set; }
        /// <summary>
        /// approved is a string, not a bool, so it holds the text the server sent and callers must
        /// compare it as text.
        /// </summary>
        [DataMember]
        public String approved { get; set; }
        [DataMember]
        public String tokenizedCard { get; set; }
        [DataMember]
        public String tokenExpirationDate { get; set; }
        [DataMember]
        public Money balanceDue { get; set; }
		[DataMember]
		public Money amountAuthorized { get; set; }
        [DataMember]
        public String creditSurchargeStatus { get; set; }
        [DataMember]
        public Money creditSurcharge { get; set; }
        /// <summary>
        /// Counts are strings while the matching totals are Money, so a count has to be parsed
        /// before any arithmetic.
        /// </summary>
        [DataMember]
        public String octFundingTxnCount { get; set; }
        [DataMember]
        public Money octFundingTxnAmount { get; set; }
        [DataMember]
        public String octFundingGiftCardCount { get; set; }
        [DataMember]
        public Money octFundingGiftCardAmount { get; set; }
    }
}
