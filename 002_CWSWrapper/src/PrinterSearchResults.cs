/*
 * Printer search result, listing the found printers under the JSON key printerData.
 */
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    [DataContract]
    public class PrinterSearchResults
        : CwsResultBase
    {
        [DataMember]
        public PrinterData[] printerData {get;set;}
    }


}
