/*
 * Holds an amount in ISO 4217 minor units together with its currency, and serves as the type for
 * every monetary field in the transaction and refund models. The amount lives in one nullable
 * long, which the amount and value members both read and write. The currency is stored as a
 * CurrencyCode enum but exchanged as its name string.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class Money
    {
        public Money() 
        {
            _amount = 0;
            value = 0;
            theCurrencyCode = CurrencyCode.UNKNOWN;
        }

        /// <summary>
        /// Construct a Money object from a CurrencyCode and a string-ized (ISO 4217 minor units) amount.
        /// </summary>
        public Money(CurrencyCode cc, string amount)
        {
            _amount = ParseLong(amount);
            theCurrencyCode = cc;
        }

        public Money(CurrencyCode cc, long amount)
        {
            _amount = amount;
            theCurrencyCode = cc;
        }

        public Money(CurrencyCode cc, long? amount)
        {
            _amount = amount;
            theCurrencyCode = cc;
        }

        /// <summary>
        /// Both amount and value are serialized and both map onto _amount. A null amount therefore
        /// reads as 0 through either member, and setting one changes the other.
        /// </summary>
        [DataMember()]
        public long amount 
        {
            get
            {
                return _amount ?? 0;
            }
            set
            {
                _amount = value;
            }   
        }

        [DataMember()]
        public long value
        {
            get
            {
                return _amount ?? 0;
            }
            set
            {
                _amount = value;
            }
        }

        [DataMember()]
        public string currencyCode
        {
            get
            {
                return theCurrencyCode.ToString();
            }
            set
            {
                theCurrencyCode = CurrencyCodefromString(value);
            }
        }

        static public CurrencyCode CurrencyCodefromString(string text)
        {
            CurrencyCode cc;
            // Matching ignores case. Any text that is not a member name, including null, yields
            // CurrencyCode.UNKNOWN instead of an exception.
            if (Enum.TryParse<CurrencyCode>(text, true, out cc))
            {
                return cc;
            }
            return CurrencyCode.UNKNOWN;
        }

        public long getAmountInMinorUnits()
        {
            return value;
        }

        /// <summary>
        /// Any parse failure gives 0. For example, "1050" becomes 1050, while "10.50" and null both
        /// become 0 because long.Parse rejects them.
        /// </summary>
        static long ParseLong(string somevalue) {
            try {
                return long.Parse(somevalue);
            }
            catch {
            }
            
            return 0;
        }

        private long? _amount;
        private CurrencyCode theCurrencyCode;
    }

}
