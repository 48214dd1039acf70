/*
 * Result of a PIN entry command, with the PIN data read from the JSON key pinData.
 */
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    [DataContract]
    public class PinEntryResults
        : CwsResultBase
    {
        [DataMember(Name = "pinData")]
        public PinData PinData;
    }


}
