/*
 * A printer's device name and whether it is online.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class PrinterData
    {
        [DataMember()]
        public string deviceName { get; set; }
        [DataMember()]
        public bool online { get; set; }
    }
}
