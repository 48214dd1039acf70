/*
 * Holds the deserialized result of a payment transaction step: the transaction data, the
 * extra-charge and bin lookups, the information still required, the EMV application list, the
 * account info and three selection lists. The selection lists arrive as strings under their JSON
 * names. The getters turn them into enum arrays through ConvertStringArrayToEnumArray. The private
 * typed arrays are never set in this class, so every getter call parses the strings again.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class PaymentTransactionResults : CwsResultBase
    {
        private PaymentType[] paymentTypeSelectionList;
        private AccountType[] accountTypeSelectionList;
        private PaymentAndAccountType[] paymentAndAccountTypeSelectionList;

        [DataMember(Name = "paymentTransactionData")]
        public PaymentTransactionData PaymentTransactionData;
        [DataMember]
        public ExtraChargeLookupOutcome extraChargeLookupOutcome;
        [DataMember]
        public BinLookupResult binLookupResult;
        [DataMember]
        public String[] requiredInformation;
        [DataMember]
        public EmvApplication[] emvApplicationSelectionList;
        /// <summary>
        /// The JSON name paymentTypeSelectionList maps to this string array, not to the private
        /// enum array of the same name.
        /// </summary>
        [DataMember(Name = "paymentTypeSelectionList")]
        public String[] paymentTypeSelectionListStringValues;
        [DataMember(Name = "accountTypeSelectionList")]
        public String[] accountTypeSelectionListStringValues;
        [DataMember(Name = "paymentAndAccountTypeSelectionList")]
        public String[] paymentAndAccountTypeSelectionListStringValues;
        [DataMember(Name = "accountInfo")]
        public AccountInfo AccountInfo;

        public String[] GetRequiredInformation()
        {
            return requiredInformation;
        }
        
        public ExtraChargeLookupOutcome GetExtraChargeLookupOutcome()
        {
            return extraChargeLookupOutcome;
        }

        public BinLookupResult GetBinLookupResult()
        {
            return binLookupResult;
        }

        public EmvApplication[] GetEmvApplicationSelectionList()
        {
            return emvApplicationSelectionList;
        }

        public PaymentType[] GetPaymentTypeSelectionList()
        {
            return ConvertStringArrayToEnumArray<PaymentType>(paymentTypeSelectionList, paymentTypeSelectionListStringValues);
        }

        public PaymentAndAccountType[] GetPaymentAndAccountTypeSelectionList()
        {
            return ConvertStringArrayToEnumArray<PaymentAndAccountType>(paymentAndAccountTypeSelectionList, paymentAndAccountTypeSelectionListStringValues);
        }

        public AccountType[] GetAccountTypeSelectionList()
        {
            return ConvertStringArrayToEnumArray<AccountType>(accountTypeSelectionList, accountTypeSelectionListStringValues);
        }
        
        /// <summary>
        /// chanId is not declared here, so it comes from CwsResultBase.
        /// </summary>
        public String GetChannelId()
        {
            return chanId;
        }

        /// <summary>
        /// Returns originalEnumArray unchanged when it is non-null or when stringArray is null, so
        /// a missing list gives null rather than an empty array. Otherwise it parses each string
        /// into T ignoring case, so "sale" and "SALE" match the same member. An unknown name, or a
        /// T that is not an enum, makes Enum.Parse throw ArgumentException.
        /// </summary>
        private T[] ConvertStringArrayToEnumArray<T>(T[] originalEnumArray, String[] stringArray)
        {
            if (originalEnumArray == null && stringArray != null)
            {
                T[] finalEnumArray = new T[stringArray.Length];
                for (int i = 0; i < stringArray.Length; i++)
                    finalEnumArray[i] = (T)Enum.Parse(typeof(T), stringArray[i], true);
                return finalEnumArray;
            }
            return originalEnumArray;
        }
    }
}
