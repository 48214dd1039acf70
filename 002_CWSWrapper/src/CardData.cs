/*
 * Carries what a card read returns: the cardholder name and expiry, the encrypted track and PIN
 * data with their key serial numbers, the masked card number, EMV TLV data and several format and
 * type codes. Every member is a string, so values such as expirationDate, fallback and accountType
 * stay in the text form the server sent and are parsed, if at all, by the caller.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class CardData
    {
        [DataMember]
        public String lastName { get; set; }

        [DataMember]
        public String expirationDate { get; set; }

        [DataMember]
        public String encryptedTrack2Data { get; set; }

        [DataMember]
        public String firstName { get; set; }

        [DataMember]
        public String ksn { get; set; }

        [DataMember]
        public String encryptedTrack1Data { get; set; }

        [DataMember]
        public String fallback { get; set; }

        [DataMember]
        public String encryptedCombineTrack1Data { get; set; }

        [DataMember]
        public String trackDataFormat { get; set; }

        [DataMember]
        public String cardEncryptionFormat { get; set; }

        [DataMember]
        public String maskedPan { get; set; }

        [DataMember]
        public String source { get; set; }

        [DataMember]
        public String formatCode { get; set; }

        [DataMember]
        public String serviceCode { get; set; }

        [DataMember]
        public String paymentType { get; set; }

        [DataMember]
        public String pinKsn { get; set; }

        [DataMember]
        public String encryptedPin { get; set; }

        [DataMember]
        public String accountType { get; set; }

        /// <summary>
        /// The TLV data is one string and is not split into its tags here.
        /// </summary>
        [DataMember]
        public String tlvData { get; set; }

        [DataMember]
        public String processingCode { get; set; }

        [DataMember]
        public String macValue { get; set; }

        [DataMember]
        public String pinBlock { get; set; }
    }
}
