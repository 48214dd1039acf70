/*
 * Wraps one HealthcareAmount under the JSON member healthcareAmount.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class HandleBinLookupResultInfo
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public HealthcareAmount healthcareAmount { get; set; }
    }
}
