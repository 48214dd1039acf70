/*
 * Preference update result: flags read from the JSON keys setReader and setPrinter tell which
 * preference changed.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class SetPrefsResults
        : CwsResultBase
    {
        [DataMember(Name = "setReader")]
        public bool readerUpdated;
        
        [DataMember(Name = "setPrinter")]
        public bool printerUpdated;
    }
}
