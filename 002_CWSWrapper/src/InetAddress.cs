/*
 * Holds a host and port for a network connection, plus an encryption scheme and a server-mode
 * flag.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
    public class InetAddress
    {
		public InetAddress(string host, int port, bool csdkServerMode = false)
		{
			this.host = host;
			this.port = port;
            // Defaulting to NONE sets the backing string, so it is never left unset after this
            // constructor.
            encryptionScheme = EncryptionScheme.NONE;
			this.csdkServerMode = csdkServerMode;
		}
		[DataMember]
		public string host { get; set; }
		[DataMember]
		public int port { get; set; }
		/// <summary>
		/// The scheme is serialized as this string. The enum property below is not a data member
		/// and reads and writes through it.
		/// </summary>
		[DataMember(Name = "encryptionScheme")]
		public string encryptionSchemeStringValue;
        public EncryptionScheme encryptionScheme
        {
            get
            {
                // Parsing ignores case, so "none" returns EncryptionScheme.NONE.
                return (EncryptionScheme)Enum.Parse(typeof(EncryptionScheme), encryptionSchemeStringValue, true);
            }
            set
            {
                encryptionSchemeStringValue = value.ToString();
            }
        }
		[DataMember]
		public bool csdkServerMode {get; set; }
    }
}
