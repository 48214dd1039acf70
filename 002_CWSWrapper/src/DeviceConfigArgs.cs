/*
 * Carries the parameters for device connection setup: the criteria for finding a device and the
 * terminal management credentials.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class DeviceConfigArgs
	{
		[DataMember]
		public DeviceConnectionCriteria connectionCriteria;

		[DataMember]
		public DeviceConfigBmsCredentials terminalManagementSystem { get; set; }
	}
}
