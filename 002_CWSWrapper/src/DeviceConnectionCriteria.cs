/*
 * Describes which devices to match by provider, connection and device type, plus an optional
 * network address. It also holds card reader search options.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class DeviceConnectionCriteria
	{
		[DataMember]
		public string[] providerTypes { get; set; }

		[DataMember]
		public string[] connectionTypes { get; set; }

		[DataMember]
		public string[] deviceTypes { get; set; }

		[DataMember]
		public InetAddress inetAddress { get; set; }
	}

	[DataContract]
	public class CardReaderSearchArgs
	{
		/// <summary>
		/// These options are nullable, so a value that was not set serializes as null instead of 0
		/// or false.
		/// </summary>
		[DataMember]
		public int? timeout { get; set; }

		[DataMember]
		public bool? updateIfNecessary { get; set; }

		[DataMember]
		public bool? connect { get; set; }
	}
}
