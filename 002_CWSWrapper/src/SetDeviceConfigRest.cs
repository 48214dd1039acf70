/*
 * Sends a setDeviceConnectionConfiguration request that carries the connection criteria and
 * terminal management settings, and returns the result by blocking or by callback. The request
 * object is queued on the wrapper by Process or ProcessAsync. BuildResultsAndFinish passes the
 * response data to PostSetDeviceConfigComplete, which picks the queue if one is set and the
 * callback otherwise.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Microsoft.Win32;


namespace CWSWrapper
{
	class SetDeviceConfigRest : RestApiBaseImplementation<SetDeviceConfigResults>
	{
		public SetDeviceConfigRest(string deviceSerialNumber, DeviceConfigArgs args, CWS wrapper, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
		{
			m_DeviceConfigArgs = args;
		}

		public override string BuildJSONRequest(string requestId)
		{
			// The serialized args are the whole parameters object rather than a named field inside
			// it.
			string jsonDeviceConfigPayload = new JsonHandler().Serialize(m_DeviceConfigArgs);
			return String.Format(DEVICESETTINGS_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), jsonDeviceConfigPayload);
		}

		public override bool BuildResultsAndFinish()
		{
			PostSetDeviceConfigComplete(response.data);
			return false;
		}

		/// <summary>
		/// Setting the queue before QueueRest means a fast response is held for Take instead of
		/// being lost.
		/// </summary>
		public SetDeviceConfigResults Process()
		{
			m_SetDeviceConfigQueue = new BlockingCollection<SetDeviceConfigResults>();
			OnSetDeviceConfigComplete = null;
			m_Wrapper.QueueRest(this);
			SetDeviceConfigResults result = m_SetDeviceConfigQueue.Take();
			m_SetDeviceConfigQueue = null;
			return result;
		}

		/// <summary>
		/// With the queue null, the result goes to sc, which is then cleared after its one call.
		/// </summary>
		public bool ProcessAsync(SetDeviceConfigComplete sc)
		{
			OnSetDeviceConfigComplete = sc;
			m_SetDeviceConfigQueue = null;
			m_Wrapper.QueueRest(this);
			return true;
		}

		void PostSetDeviceConfigComplete(SetDeviceConfigResults sc)
		{
			if (m_SetDeviceConfigQueue != null)
				m_SetDeviceConfigQueue.Add(sc);
			else {
				OnSetDeviceConfigComplete(sc);
				OnSetDeviceConfigComplete = null;
			}
		}

		BlockingCollection<SetDeviceConfigResults> m_SetDeviceConfigQueue;
		event SetDeviceConfigComplete OnSetDeviceConfigComplete;
		DeviceConfigArgs m_DeviceConfigArgs;

		private static readonly string DEVICESETTINGS_JSON
			= " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"setDeviceConnectionConfiguration\"{1}, \"parameters\": {2} }}";

	}; // SetDeviceConfigRest

	/// <summary>
	/// This class declares no members of its own, so everything it carries comes from
	/// CwsResultBase.
	/// </summary>
	[DataContract]
	public class SetDeviceConfigResults : CwsResultBase
	{
		public SetDeviceConfigResults() { }
	}
} //CWSWrapper
