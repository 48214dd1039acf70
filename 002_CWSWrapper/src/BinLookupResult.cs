/*
 * Carries a single flag, read from the JSON member hsaCard and exposed as isHsaCard.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class BinLookupResult
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "hsaCard")]
        public bool isHsaCard { get; set; }
    }
}
