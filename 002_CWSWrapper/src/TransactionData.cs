/*
 * Reports the state of a running card transaction: its numeric id, any error, and whether it has
 * completed or needs authorization or a signature. It also carries the card data, outcome,
 * captured signature and gratuity amount gathered so far.
 */
using System;

using System.Runtime.Serialization;


namespace CWSWrapper
{
    [DataContract]
    public class TransactionData
    {
        [DataMember()]
        public int id { get; set; }
        [DataMember()]
        public String error { get; set; }
        [DataMember()]
        public Boolean completed { get; set; }
        [DataMember()]
        public Boolean needAuthorization { get; set; }
        [DataMember()]
        public String needSignatureReason { get; set; }
        [DataMember()]
        public CardData cardData { get; set; }
        [DataMember()]
        public Outcome outcome { get; set; }
        [DataMember()]
        public SignatureData signatureData { get; set; }
        [DataMember()]
        public GratuityAmount gratuityAmount { get; set; }
    }
}
