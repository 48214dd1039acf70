/*
 * The final outcome of a card transaction: result and error text, tsi and issuer script results as
 * strings, and a reversal flag.
 */
using System;

using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class Outcome
    {
        [DataMember()]
        public String result { get; set; }
        [DataMember()]
        public String tsi { get; set; }
        [DataMember()]
        public String issuerScriptResults { get; set; }
        [DataMember()]
        public Boolean reversal { get; set; }
        [DataMember()]
        public String error { get; set; }
    }
}
