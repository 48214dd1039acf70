/*
 * Holds a device's connection, battery and model status as read from the service. The battery
 * level is a number, and the other states are strings.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class DeviceStatusData
	{
		[DataMember]
		public string connectionStatus { get; set; }

		[DataMember]
		public string batteryChargingState { get; set; }

		[DataMember]
		public string batteryChargeLevelState { get; set; }

		[DataMember]
		public long batteryChargeLevel { get; set; }

		[DataMember]
		public string model { get; set; }
	}
}
