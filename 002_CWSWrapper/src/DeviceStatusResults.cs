/*
 * Carries the device status the service returns, read from the deviceStatusData field on top of
 * the common result fields.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class DeviceStatusResults:CwsResultBase
	{
		public DeviceStatusResults() {  }
		[DataMember(Name = "deviceStatusData")]
		public DeviceStatusData DeviceStatusData;
	} //DeviceStatusResults
} //CWSWrapper
