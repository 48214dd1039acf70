/*
 * Event notification data: a timestamp, status details, and the channel and device serial number
 * it concerns, all carried as strings.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class CWSEvent
    {
        [DataMember]
        public String timeStamp { get; set; }
        [DataMember]
        public String statusDetails { get; set; }
        [DataMember]
        public String chanId { get; set; }
        [DataMember]
        public String deviceSerialNumber { get; set; }
    }
}
