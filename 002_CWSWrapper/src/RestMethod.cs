/*
 * Defines the data contracts for gateway requests and results: TLV data to send, transaction
 * search criteria, version information, and the Transaction record that searches return inside
 * TransactionSearchData. All are plain serialized property bags except Transaction's AVS response
 * code. That code is kept as the raw string for serialization and exposed as an enum through a
 * parsing property. Monetary fields use Money, so each carries minor units plus a currency name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    /// <summary>
    /// Pairs a gateway id with TLV entries keyed by string.
    /// </summary>
    [DataContract()]
    public class TLVArgs
    {
        [DataMember()]
        public String paymentGatewayId { get; set; }
        [DataMember()]
        public Dictionary<String, String> tlvList { get; set; }
    }

    /// <summary>
    /// Search criteria in which every field is optional text. Dates are passed as strings, not
    /// DateTime, so no formatting or checking happens here.
    /// </summary>
    [DataContract()]
    public class TransactionSearchArgs
    {
        [DataMember()]
        public String paymentGatewayId { get; set; }
        [DataMember()]
        public String creditCard { get; set; }
        [DataMember()]
        public String last4CC { get; set; }
        [DataMember()]
        public String first6CC { get; set; }
        [DataMember()]
        public String beginDate { get; set; }
        [DataMember()]
        public String endDate { get; set; }
        [DataMember()]
        public String note { get; set; }
        [DataMember()]
        public String merchantTransactionReference { get; set; }
        [DataMember()]
        public String transId { get; set; }
        [DataMember()]
        public String utcDate { get; set; }
    }

    [DataContract()]
    public class VersionInfo
    {
        [DataMember()]
        public String name { get; set; }
        [DataMember()]
        public String version { get; set; }
    }


    /// <summary>
    /// Any reference-typed member missing from the data stays null, so callers must check Money
    /// members before reading their amount or value.
    /// </summary>
    [CsdkChange(CsdkChange.Type.Update, "6.1.0")]
    [DataContract()]
    public class Transaction
    {
        [DataMember()]
        public string id{get; set;}
        [DataMember()]
        public string result { get; set; }
        [DataMember()]
        public string transactionType { get; set; }
        [DataMember()]
        public string tenderType { get; set; }
        [DataMember()]
        public string maskedPan { get; set; }
        [DataMember()]
        public string cardScheme { get; set; }
        [DataMember()]
        public string cardType { get; set; }
        [DataMember()]
        public string firstName { get; set; }
        [DataMember()]
        public string lastName { get; set; }
        /// <summary>
        /// isFallback is a bool, so an absent value reads as false.
        /// </summary>
        [DataMember()]
        public bool isFallback { get; set; }
        [DataMember()]
        public string date { get; set; }
        [DataMember()]
        public Money amount { get; set; }
        [DataMember()]
        public Money amountRefundable { get; set; }
        [DataMember()]
        public Money amountRefunded { get; set; }
        [DataMember()]
        public Money totalSurchargeAmount { get; set; }
        [DataMember()]
        public Money surchargeAmountRefunded { get; set; }
        [DataMember()]
        public string authCode { get; set; }
        [DataMember()]
        public string merchantTransactionReference { get; set; }
        [DataMember()]
        public string note { get; set; }
        [DataMember()]
        public Money tax { get; set; }
        [DataMember()]
        public Money discount { get; set; }
        [DataMember()]
        public string expDate { get; set; }
        /// <summary>
        /// voidable, tipAdjustable and refundable are strings, not booleans, and are passed through
        /// without interpretation.
        /// </summary>
        [DataMember()]
        public string voidable { get; set; }
        [DataMember()]
        public string tipAdjustable { get; set; }
        [DataMember()]
        public string refundable { get; set; }
        [DataMember()]
        public string iccAppName { get; set; }
        [DataMember()]
        public string iccAid { get; set; }
        [DataMember()]
        public string iccTvr { get; set; }
        [DataMember()]
        public string iccTsi { get; set; }
        [DataMember()]
        public string iccCvmr { get; set; }
        [DataMember()]
        public string iccMode { get; set; }
        [DataMember()]
        public string iccAc { get; set; }
        [DataMember()]
        public string iccArc { get; set; }
        [DataMember()]
        public string iccAtc { get; set; }
        [DataMember()]
        public string iccCsn { get; set; }
        [DataMember()]
        public string iccIad { get; set; }
        [DataMember()]
        public string cardEntryType { get; set; }
        [DataMember()]
        public signatureBitmap signatureBitmap { get; set; }
        /// <summary>
        /// gratuityAmount is a Money here, unlike TransactionData's GratuityAmount, which holds its
        /// value as a string.
        /// </summary>
        [DataMember()]
        public Money gratuityAmount { get; set; }


        [DataMember()]
        public string avsResponse { get; set; }


        /// <summary>
        /// The code is stored as received under the JSON name avsResponseCode; the enum property
        /// below is not serialized.
        /// </summary>
        [DataMember(Name = "avsResponseCode")]
        public string avsResponseCodeString { get; set; }

        [CsdkChange(CsdkChange.Type.Add, "6.1.0")]
        public AvsResponseCode avsResponseCode
        {
            get
            {

                // A missing code reads as UNSET instead of throwing.
                if (avsResponseCodeString == null) return AvsResponseCode.UNSET;
                // Parsing is case-sensitive, unlike OpenPaymentArgs' input mode. A code that
                // differs from a member name only in case, or that names no member, throws
                // ArgumentException.
                return (AvsResponseCode)Enum.Parse(typeof(AvsResponseCode), avsResponseCodeString);
            }
            set
            {
                // Setting UNSET stores the string "UNSET", which then parses back to UNSET rather
                // than reading as missing.
                avsResponseCodeString = value.ToString();
            }
        }


 
        [DataMember()]
        public string state { get; set; }
        [DataMember()]
        public string invoiceNumber { get; set; }
        [DataMember()]
        public string laneNumber { get; set; }
        [DataMember()]
        public Money ivuMunicipalTax { get; set; }
        [DataMember()]
        public Money ivuStateTax { get; set; }
        [DataMember()]
        public string ivuControlNumber { get; set; }
        [DataMember()]
        public string serviceFeeTransactionId { get; set; }
        [DataMember()]
        public string serviceFeeTransactionApprovalCode { get; set; }
        [DataMember()]
        public string serviceFeeTransactionDate { get; set; }
        [DataMember()]
        public Money serviceFeeAmount { get; set; }
        [DataMember()]
        public Money refundedServiceFeeAmount { get; set; }
        [DataMember()]
        public string octRefNumber { get; set; }
        [DataMember()]
        public string oarData { get; set; }
        [DataMember()]
        public string ps2000Data { get; set; }
        [DataMember()]
        public Money tipAmount { get; set; }
        [DataMember()]
        public Money baseAmount { get; set; }
        [DataMember()]
        public Money accountBalance { get; set; }
        [DataMember()]
        public string referenceNumber { get; set; }
        [DataMember()]
        public string debitAccountType { get; set; }
        /// <summary>
        /// The amounts from overTheCounterAmount to transitAmount are separate Money members, each
        /// null when absent, and nothing here checks them against amount.
        /// </summary>
        [DataMember()]
        public Money overTheCounterAmount { get; set; }
        [DataMember()]
        public Money prescriptionAmount { get; set; }
        [DataMember()]
        public Money clinicAmount { get; set; }
        [DataMember()]
        public Money dentalAmount { get; set; }
        [DataMember()]
        public Money visionAmount { get; set; }
        [DataMember()]
        public Money transitAmount { get; set; }
    }
}
