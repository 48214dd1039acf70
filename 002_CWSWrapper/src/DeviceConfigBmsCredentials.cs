/*
 * Data contract for gateway credentials, environment and proxy settings. Each property name is
 * used unchanged as its serialized key.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class DeviceConfigBmsCredentials
    {
        [DataMember]
        public string bmsUsername { get; set; }

        [DataMember]
        public string bmsPassword { get; set; }

        [DataMember]
        public string paymentGatewayEnvironment { get; set; }

        [DataMember]
        public ProxyInfo proxyInfo { get; set; }
	}
}
