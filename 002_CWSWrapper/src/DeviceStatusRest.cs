/*
 * Builds the startDeviceStatusOnCardReader request for one device. Response parsing and delivery
 * of DeviceStatusResults come from the card-reader command base.
 */
using System;
using System.Collections.Concurrent;

using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	class DeviceStatusRest : RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<DeviceStatusResults>,DeviceStatusResults>
	{
    	public DeviceStatusRest(string deviceSerialNumber, CWS wrapper, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
		{
		}

		/// <summary>
		/// The template has no targetType field and always sends empty parameters.
		/// </summary>
		public override string BuildJSONRequest(string requestId)
		{
			return String.Format(START_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
		}

		private static readonly string START_JSON
			= " {{ \"requestId\":\"{0}\", \"method\":\"startDeviceStatusOnCardReader\"{1}, \"parameters\":{{ }} }}";
	} // DeviceStatusRest
} //CWSWrapper
