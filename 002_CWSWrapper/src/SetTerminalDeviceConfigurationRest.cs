/*
 * Sends one setTerminalDeviceConfiguration request for a device and returns its result either by
 * blocking or through a callback. Process or ProcessAsync queues this object on the wrapper, and
 * the wrapper then calls BuildJSONRequest. When the response is in, BuildResultsAndFinish hands
 * the response data to PostStatusComplete. PostStatusComplete delivers it to whichever path the
 * chosen call left set: the blocking queue or the callback.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.Serialization.Json;


namespace CWSWrapper
{
	class SetTerminalDeviceConfigurationRest : RestApiBaseImplementation<SetTerminalDeviceConfigurationResults>
	{
		public SetTerminalDeviceConfigurationRest(string deviceSerialNumber, TerminalDeviceConfiguration configuration, CWS wrapper, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
		{
			m_TerminalDeviceConfiguration = configuration;
		}

		/// <summary>
		/// The serialized configuration becomes the terminalDeviceConfiguration value. The serial
		/// fragment sits right after the method name, so it must be empty or begin with a comma to
		/// keep the JSON valid.
		/// </summary>
		public override string BuildJSONRequest(string requestId)
		{
			string terminalDeviceConfigurationJson = new JsonHandler().Serialize(m_TerminalDeviceConfiguration);
			return String.Format(SETTERMINALDEVICECONFIGURATION_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), terminalDeviceConfigurationJson);
		}

		public override bool BuildResultsAndFinish()
		{
			PostStatusComplete(response.data);
			return false;
		}

		/// <summary>
		/// The queue is created and the callback cleared before QueueRest. A result posted before
		/// Take runs then waits in the queue, and Take blocks until it arrives.
		/// </summary>
		public SetTerminalDeviceConfigurationResults Process()
		{
			m_SetTerminalDeviceConfigurationQueue = new BlockingCollection<SetTerminalDeviceConfigurationResults>();
			OnSetTerminalDeviceConfigurationComplete = null;
			m_Wrapper.QueueRest(this);
			SetTerminalDeviceConfigurationResults results = m_SetTerminalDeviceConfigurationQueue.Take();
			m_SetTerminalDeviceConfigurationQueue = null;
			return results;
		}

		/// <summary>
		/// Nulling the queue sends the result to the callback instead. This method always returns
		/// true.
		/// </summary>
		public bool ProcessAsync(SetTerminalDeviceConfigurationComplete stdcc)
		{
			OnSetTerminalDeviceConfigurationComplete = stdcc;
			m_SetTerminalDeviceConfigurationQueue = null;
			m_Wrapper.QueueRest(this);
			return true;
		}

		/// <summary>
		/// The callback is cleared after one call, so it serves a single request only.
		/// </summary>
		void PostStatusComplete(SetTerminalDeviceConfigurationResults stdcr)
		{
			if (m_SetTerminalDeviceConfigurationQueue != null)
				m_SetTerminalDeviceConfigurationQueue.Add(stdcr);
			else {
				OnSetTerminalDeviceConfigurationComplete(stdcr);
				OnSetTerminalDeviceConfigurationComplete = null;
			}
		}

		BlockingCollection<SetTerminalDeviceConfigurationResults> m_SetTerminalDeviceConfigurationQueue;
		TerminalDeviceConfiguration m_TerminalDeviceConfiguration;
		event SetTerminalDeviceConfigurationComplete OnSetTerminalDeviceConfigurationComplete;

		private static readonly string SETTERMINALDEVICECONFIGURATION_JSON
			= " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"setTerminalDeviceConfiguration\"{1}, \"parameters\":{{ \"terminalDeviceConfiguration\": {2} }} }}";

	};
} //CWSWrapper
