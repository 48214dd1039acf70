/*
 * Result of a printer info request, with printer details read from the JSON key printerInfo.
 */
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    [DataContract]
    public class PrinterInfoResults
        : CwsResultBase
    {
        [DataMember(Name = "printerInfo")]
        public PrinterInfo PrinterInfo;
    }
}
