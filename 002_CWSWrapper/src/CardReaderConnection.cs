/*
 * Describes how a card reader is reached. The connection type and boot protocol are kept as
 * unparsed strings next to an address object and static network settings, all serialized under
 * their property names.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class CardReaderConnection
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string connectionTypeStr
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public InetAddress inetAddress { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string inetBootProtocolStr
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public InetStaticSettings inetStaticSettings { get; set; }
    }
}
