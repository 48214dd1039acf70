/*
 * Static network settings for a card-reader connection: address, net mask, gateway and two DNS
 * servers, all plain strings that are never checked for format.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class InetStaticSettings
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string address
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string netMask
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string gateway
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string dns1
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string dns2
        {
            get;
            set;
        }

        /// <summary>
        /// This is the only constructor, and it takes all five values. DataContractJsonSerializer
        /// does not run constructors when reading, so deserialized instances get their values
        /// straight from the JSON.
        /// </summary>
        public InetStaticSettings(string address, string netMask, string gateway, string dns1, string dns2)
        {
            this.address = address;
            this.netMask = netMask;
            this.gateway = gateway;
            this.dns1 = dns1;
            this.dns2 = dns2;
        }

    }
}
