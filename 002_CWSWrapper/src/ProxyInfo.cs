/*
 * Holds proxy address, port, user and password. All four are set only by the constructor and are
 * serialized as data members. The port is kept as a string.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
	[DataContract]
	public class ProxyInfo
	{
		public ProxyInfo(string address, string port, string user, string password)
		{
			this.address = address;
			this.port = port;
			this.user = user;
			this.password = password;
		}
		[DataMember]
		public string address {get; private set; }
		[DataMember]
		public string port {get; private set; }
		[DataMember]
		public string user {get; private set; }
		[DataMember]
		public string password {get; private set; }
	} // class ProxyInfo
} // namespace
