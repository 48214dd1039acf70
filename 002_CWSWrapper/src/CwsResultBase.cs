/*
 * Fields shared by every command result: the completion flag, queued events, channel and print
 * ids, error text, warnings and device serial number.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class CwsResultBase
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "completed")]
        public bool Completed;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "eventQueue")]
        public CWSEvent[] CWSEvents;

        [System.Runtime.Serialization.DataMemberAttribute]
        public string chanId;

        [System.Runtime.Serialization.DataMemberAttribute]
        public string printRequestId;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "error")]
        public string Error;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "warnings")]
        public string[] Warnings;

        [System.Runtime.Serialization.DataMemberAttribute]
        public string deviceSerialNumber;

        /// <summary>
        /// StatusDetails and RawJSON are not data members, so they are never read from or written
        /// to JSON. Code fills them after deserializing, as
        /// RestOnDemandCommandBaseImplementation.CreateResponse does.
        /// </summary>
        public string StatusDetails;

        public string RawJSON;
    }
}
