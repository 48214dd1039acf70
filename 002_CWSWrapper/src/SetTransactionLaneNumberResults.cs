/*
 * Lane number result; GetLaneNumber holds the value from the JSON key laneNumber.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class SetTransactionLaneNumberResults
        : CwsResultBase
    {
        [DataMember(Name = "laneNumber")]
        public string GetLaneNumber;

    }
}
