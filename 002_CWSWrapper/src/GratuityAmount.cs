/*
 * A tip amount and its currency code, both held as strings rather than as Money.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class GratuityAmount
    {
        [DataMember()]
        public string currencyCode { get; set; }
        [DataMember()]
        public string value { get; set; }
    }

}
