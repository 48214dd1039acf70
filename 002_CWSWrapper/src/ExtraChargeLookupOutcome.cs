/*
 * Result of an extra-charge lookup: an operation status, whether an extra charge is allowed, its
 * percentage and the total, extra and base amounts. The lookup type arrives as a string under one
 * of two JSON names. The extraChargeLookupType property turns whichever name is present into an
 * ExtraChargeType.
 */
using System;

namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class ExtraChargeLookupOutcome
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public OperationResult operationResult { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "extraChargeLookupType")]
        public string extraChargeLookupTypeStringValue { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "extraChargeType")]
        public string extraChargeTypeStringValue { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool allowExtraCharge { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public double extraChargePercent { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Money totalAmount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Money extraChargeAmount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Money baseAmount { get; set; }

        /// <summary>
        /// Not serialized. A read prefers extraChargeLookupType over extraChargeType, parses it
        /// case-insensitively, and returns UNKNOWN only when both strings are null. A string that
        /// names no enum member makes Enum.Parse throw. A write sets only the first string.
        /// </summary>
        public ExtraChargeType extraChargeLookupType
        {
            get
            {
                if (extraChargeLookupTypeStringValue != null)
                {
                    return (ExtraChargeType)Enum.Parse(typeof(ExtraChargeType), extraChargeLookupTypeStringValue, true);

                }
                else if (extraChargeTypeStringValue != null)
                {
                    return (ExtraChargeType)Enum.Parse(typeof(ExtraChargeType), extraChargeTypeStringValue, true);

                }

                return ExtraChargeType.UNKNOWN;
            }
            set
            {
                extraChargeLookupTypeStringValue = value.ToString();
            }
        }
    }
}
