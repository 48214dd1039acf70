/*
 * Holds the arguments of a payment request as DataContract members that become its JSON
 * parameters. The default constructor sets the starting flags. The copy constructor runs the
 * default constructor first and then takes most members from another instance, so a prepared
 * request can be reused, for example for a follow-up transaction, without building it again.
 */
using System.Runtime.Serialization;
using System;

namespace CWSWrapper
{
    [DataContract]
    public class PaymentArgs
    {
        /// <summary>
        /// Entry types are plain strings, so any name can be set. The default constructor leaves
        /// this null.
        /// </summary>
        [DataMember]
        public String[] cardEntryTypes;

        /// <summary>
        /// Of these assignments, only requireAvsForManualKeyTransaction = true differs from the
        /// type default; the rest restate false and null. DataContract deserialization does not run
        /// constructors, so an instance read back from JSON without that member would hold false
        /// instead.
        /// </summary>
        public PaymentArgs()
        {
            generateToken = false;
            addToken = false;
            gratuityFlowEnabled = false;
            cardEntryTypes = null;
            forceTransaction = false;
            requireAvsForManualKeyTransaction = true;
        }

        /// <summary>
        /// A null copy throws NullReferenceException at the first field read, after this() has
        /// already run. Array members such as taxAmounts, discountAmounts and cardEntryTypes are
        /// assigned by reference, so changing an element of copy.taxAmounts also changes it in the
        /// new instance.
        /// </summary>
        public PaymentArgs(PaymentArgs copy)
            : this()
        {
            paymentGatewayId = copy.paymentGatewayId;
            transactionType = copy.transactionType;
            tenderType = copy.tenderType;
            baseTransactionAmount = copy.baseTransactionAmount;
            tenderedAmount = copy.tenderedAmount;
            taxAmounts = copy.taxAmounts;
            gratuityAmount = copy.gratuityAmount;
            discountAmounts = copy.discountAmounts;
            forceTransaction = copy.forceTransaction;
            generateToken = copy.generateToken;
            addToken = copy.addToken;
            cardEntryTypes = copy.cardEntryTypes;
            tokenizedCardNumber = copy.tokenizedCardNumber;
            tokenExpirationDate = copy.tokenExpirationDate;
            originalTransId = copy.originalTransId;
            avsFields = copy.avsFields;
            cardType = copy.cardType;
            note = copy.note;
            merchantTransactionReference = copy.merchantTransactionReference;
            invoiceNumber = copy.invoiceNumber;
            isTaxInclusive = copy.isTaxInclusive;
            verifyTipAdjustByIssuer = copy.verifyTipAdjustByIssuer;
            skipAmountOnCardEntryPrompt = copy.skipAmountOnCardEntryPrompt;
            partialApprovalAllowed = copy.partialApprovalAllowed;
            gratuityFlowEnabled = copy.gratuityFlowEnabled;
            gratuityCustomAmountEntryAllowed = copy.gratuityCustomAmountEntryAllowed;
            gratuityQuickSelections = copy.gratuityQuickSelections;
            signatureOption = copy.signatureOption;
            octRefNumber = copy.octRefNumber;
            laneNumber = copy.laneNumber;
            oarData = copy.oarData;
            ps2000Data = copy.ps2000Data;
            healthcareAmount = copy.healthcareAmount;
            posTimeZone = copy.posTimeZone;
            requireAvsForManualKeyTransaction = copy.requireAvsForManualKeyTransaction;
        }

        [DataMember]
        public String paymentGatewayId { get; set; }
        [DataMember]
        public String transactionType { get; set; }
        [DataMember]
        public String tenderType { get; set; }
        [DataMember]
        public Money baseTransactionAmount { get; set; }
        [DataMember]
        public Money tenderedAmount { get; set; }
        /// <summary>
        /// Tax and discount amounts are arrays, so a request can carry several lines of each. The
        /// copy constructor shares these arrays rather than cloning them.
        /// </summary>
        [DataMember]
        public Money[] taxAmounts { get; set; }
        [DataMember]
        public Money ivuMunicipalTax { get; set; }
        [DataMember]
        public Money ivuStateTax { get; set; }
        [DataMember]
        public Money gratuityAmount { get; set; }
        [DataMember]
        public Money[] discountAmounts { get; set; }
        /// <summary>
        /// The bool flags are value types, so with DataMember's default settings each one is
        /// written as true or false even when it was never set.
        /// </summary>
        [DataMember]
        public bool forceTransaction { get; set; }
        [DataMember]
        public bool generateToken { get; set; }
        [DataMember]
        public bool addToken { get; set; }
        /// <summary>
        /// cardPresent is a String, unlike the bool flags around it, so its value is sent as
        /// whatever text the caller sets.
        /// </summary>
        [DataMember]
        public String cardPresent { get; set; }
        [DataMember]
        public bool requireAvsForManualKeyTransaction { get; set; }
        [DataMember]
        public String tokenizedCardNumber { get; set; }
        [DataMember]
        public String tokenExpirationDate { get; set; }
        [DataMember]
        public String originalTransId { get; set; }
        [DataMember]
        public AvsFields avsFields { get; set; }
        [DataMember]
        public String cardType { get; set; }
        [DataMember]
        public String note { get; set; }
        [DataMember]
        public String merchantTransactionReference { get; set; }
        [DataMember]
        public String invoiceNumber { get; set; }
        [DataMember]
        public bool isTaxInclusive { get; set; }
        [DataMember]
        public bool verifyTipAdjustByIssuer { get; set; }
        [DataMember]
        public bool skipAmountOnCardEntryPrompt { get; set; }
        [DataMember]
        public bool partialApprovalAllowed { get; set; }
        /// <summary>
        /// gratuityCustomAmountEntryAllowed and gratuityQuickSelections are copied together with
        /// gratuityFlowEnabled. The constructor starts gratuityFlowEnabled at false.
        /// </summary>
        [DataMember]
        public bool gratuityFlowEnabled { get; set; }
        [DataMember]
        public bool gratuityCustomAmountEntryAllowed { get; set; }
        [DataMember]
        public QuickSelection gratuityQuickSelections { get; set; }
        [DataMember]
        public String signatureOption { get; set; }
        [DataMember]
        public String octRefNumber { get; set; }
        [DataMember]
        public String laneNumber { get; set; }
        [DataMember]
        public String oarData { get; set; }
        [DataMember]
        public String ps2000Data { get; set; }
        [DataMember]
        public HealthcareAmount healthcareAmount { get; set; }
        [DataMember]
        public String posTimeZone { get; set; }
    }
}
