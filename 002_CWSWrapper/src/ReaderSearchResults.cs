/*
 * Reader search result; the reader list comes from the JSON key cardReaders, not readers.
 */
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    [DataContract]
    public class ReaderSearchResults
        : CwsResultBase
    {
        [DataMember(Name = "cardReaders")]
        public string[] readers { get; set; }
    }
}
