/*
 * Carries the merchant account settings returned with a result: name, address and contact details,
 * the currency, which payment features are enabled, and the surcharge, service-fee and
 * pinless-debit limits. The service fee type is stored as its raw JSON string, so any value the
 * server sends still deserializes. The serviceFeeType property converts between that string and
 * the ServiceFeeType enum only when someone reads or sets it.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class AccountInfo
    {
        [DataMember]
        public String name { get; set; }
        [DataMember]
        public String currencyCode { get; set; }
        [DataMember]
        public String businessEmail { get; set; }
        [DataMember]
        public String address1 { get; set; }
        [DataMember]
        public String city { get; set; }
        [DataMember]
        public String stateProvince { get; set; }
        [DataMember]
        public String postalCode { get; set; }
        [DataMember]
        public String contactPhone { get; set; }
        /// <summary>
        /// DataContract deserialization leaves members that are missing from the JSON at their
        /// defaults. So each Boolean flag reads false, and each number reads 0, when the server
        /// omits it.
        /// </summary>
        [DataMember]
        public Boolean isGratuitySupported { get; set; }
        [DataMember]
        public String marketSegment { get; set; }
        [DataMember]
        public Boolean isCvvEnabled { get; set; }
        [DataMember]
        public Boolean isAvsEnabled { get; set; }
        [DataMember]
        public Boolean isOctDisbursementEnabled { get; set; }
        [DataMember]
        public Boolean isOctFundingEnabled { get; set; }
        [DataMember]
        public Boolean isCashAdvanceEnabled { get; set; }
        [DataMember]
        public Boolean isFoodStampEnabled { get; set; }
        [DataMember]
        public Boolean isCashBenefitEnabled { get; set; }
        [DataMember]
        public Boolean isHealthcareEnabled { get; set; }
        [DataMember]
        public Boolean isPinlessDebitEnabled { get; set; }
        /// <summary>
        /// Each limit is an Int64 amount paired with its own currency string. The two must be read
        /// together.
        /// </summary>
        [DataMember]
        public String pinlessDebitThresholdCurrency { get; set; }
        [DataMember]
        public Int64 pinlessDebitThresholdAmount { get; set; }
        [DataMember]
        public Boolean isCreditSurchargeAllowed { get; set; }
        [DataMember]
        public Double creditSurchargePercent { get; set; }
        [DataMember]
        public String creditSurchargeMaxCurrency { get; set; }
        [DataMember]
        public Int64 creditSurchargeMaxAmount { get; set; }
        [DataMember]
        public String signatureOptionTerminal { get; set; }
        [DataMember]
        public String signatureOption { get; set; }
        [DataMember]
        public Boolean isServiceFeeAllowed { get; set; }
        /// <summary>
        /// Mapped under the JSON name serviceFeeType, so DataContract reads and writes this string,
        /// not the enum property.
        /// </summary>
        [DataMember(Name = "serviceFeeType")]
        public String serviceFeeTypeStringValue { get; set; }
        [DataMember]
        public Double serviceFeePercent { get; set; }
        [DataMember]
        public Int64 serviceFeeAmount { get; set; }
        [DataMember]
        public Boolean serviceFeeAllowRefund { get; set; }
        /*! \ingroup Change [Csdk changes]
         *  \if ChangeEN
         *  \token dcc
         *  \else
         *  \token dcc_JP
         *  \endif
         *  \version 5.6.0
         *  \since 5.6.0 \jp [dynamic currency conversion] サポート
         *  \en Dynamic Currency Conversion
         */
        [DataMember]
        [CsdkChange(CsdkChange.Type.Add, "5.6.0")]
        public Boolean isDccEnabled { get; set; }

        /// <summary>
        /// Not a DataMember, so serialization ignores it. Reading returns UNKNOWN when no string is
        /// set and otherwise parses the string ignoring case; an empty or unrecognized string
        /// throws ArgumentException. Setting stores the enum member's name, so setting UNKNOWN
        /// stores "UNKNOWN".
        /// </summary>
        public ServiceFeeType serviceFeeType
        {
            get
            {
                if (serviceFeeTypeStringValue == null)
                {
                    return ServiceFeeType.UNKNOWN;
                }
                return (ServiceFeeType)Enum.Parse(typeof(ServiceFeeType), serviceFeeTypeStringValue, true);
            }
            set
            {
                serviceFeeTypeStringValue = value.ToString();
            }
        }
    }
}
