/*
 * Groups fixed string values for connection types, device provider types and device types. Each
 * field holds literal text, and each value here is identical to its field name.
 */
namespace CWSWrapper
{
	public class ConnectionType
	{
		public static readonly string USB = "USB";
		public static readonly string BT = "BT";
		public static readonly string IP = "IP";
	}

	public class DeviceProviderType
	{
		public static readonly string INGENICO_RBA_UPP = "INGENICO_RBA_UPP";
		public static readonly string STAR = "STAR";
	}

	public class DeviceType
	{
		public static readonly string CARD_READER = "CARD_READER";
		public static readonly string PRINTER = "PRINTER";
	}


} //CWSWrapper
