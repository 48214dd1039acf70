/*
 * Describes one payment terminal lane as read from JSON. A nested status object carries a text
 * status and the time it was stamped.
 */
using System;

namespace IntegratedPayment
{
    public class TriPOSLane
    {
        /// <summary>
        /// The lane ID is an int while the terminal ID is a string, so a non-numeric lane ID in the
        /// JSON fails to deserialize.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("laneId")]
        public int laneId { get; set; }
        [Newtonsoft.Json.JsonProperty("terminalId")]
        public string TerminalId { get; set; }
        [Newtonsoft.Json.JsonProperty("serialNumber")]
        public string SerialNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("modelNumber")]
        public string ModelNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }
        [Newtonsoft.Json.JsonProperty("connectionStatus")]
        public TriPOSLaneConnectionStatus ConnectionStatus { get; set; }
    }
    public class TriPOSLaneConnectionStatus
    {
        [Newtonsoft.Json.JsonProperty("timeStamp")]
        public DateTime TimeStamp { get; set; }
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }
    }
}
