/*
 * Holds the cwsInfo, conconInfo and cardReaderInfo blocks, the csdkInfo version list, and the
 * preferred reader and printer. The last two have no Name, so their property names are the JSON
 * keys.
 */
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    [DataContract]
    public class ApiInfoResults
        : CwsResultBase
    {
        [DataMember(Name = "cwsInfo")]
        public CWSInfo CWSInfo;

        [DataMember(Name = "conconInfo")]
        public ConConInfo ConConInfo;

        [DataMember(Name = "csdkInfo")]
        public VersionInfo[] csdkInfo;

        [DataMember(Name = "cardReaderInfo")]
        public CardReaderInfo CardReaderInfo;

        [DataMember]
        public string preferredReader { get; set; }

        [DataMember]
        public string preferredPrinter { get; set; }
    }
}
