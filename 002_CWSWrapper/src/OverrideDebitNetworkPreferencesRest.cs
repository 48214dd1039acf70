/*
 * Sends an overrideDebitNetworkPreferences request carrying the visa, mastercard and discover
 * choices, and returns the result by blocking or by callback. Process or ProcessAsync queues this
 * object on the wrapper. BuildResultsAndFinish hands the response data to PostStatusComplete,
 * which uses the queue if one is set and the callback otherwise.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.Serialization.Json;


namespace CWSWrapper
{
	class OverrideDebitNetworkPreferencesRest : RestApiBaseImplementation<OverrideDebitNetworkPreferencesResults>
	{
		public OverrideDebitNetworkPreferencesRest(string deviceSerialNumber, OverrideDebitNetworkPreferences debitNetworkPreferences, CWS wrapper, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
		{
			m_DebitNetworkPreferences = debitNetworkPreferences;
		}

		public override string BuildJSONRequest(string requestId)
		{
			// The serialized preferences are the whole parameters object, giving for example
			// "parameters": {"visa":"YES",…}.
			string debitNetworkPreferencesJson = new JsonHandler().Serialize(m_DebitNetworkPreferences);
			return String.Format(OVERRIDE_DEBIT_NETWORK_PREFERENCES_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), debitNetworkPreferencesJson);
		}

		public override bool BuildResultsAndFinish()
		{
			PostStatusComplete(response.data);
			return false;
		}

		/// <summary>
		/// The queue is in place before QueueRest, so a result posted early still reaches Take.
		/// </summary>
		public OverrideDebitNetworkPreferencesResults Process()
		{
			m_OverrideDebitNetworkPreferencesQueue = new BlockingCollection<OverrideDebitNetworkPreferencesResults>();
			OnOverrideDebitNetworkPreferencesComplete = null;
			m_Wrapper.QueueRest(this);
			OverrideDebitNetworkPreferencesResults results = m_OverrideDebitNetworkPreferencesQueue.Take();
			m_OverrideDebitNetworkPreferencesQueue = null;
			return results;
		}

		/// <summary>
		/// Nulling the queue routes the result to odnpc. This method always returns true.
		/// </summary>
		public bool ProcessAsync(OverrideDebitNetworkPreferencesComplete odnpc)
		{
			OnOverrideDebitNetworkPreferencesComplete = odnpc;
			m_OverrideDebitNetworkPreferencesQueue = null;
			m_Wrapper.QueueRest(this);
			return true;
		}

		/// <summary>
		/// The callback is cleared after one call, so each ProcessAsync delivers one result.
		/// </summary>
		void PostStatusComplete(OverrideDebitNetworkPreferencesResults odnpr)
		{
			if (m_OverrideDebitNetworkPreferencesQueue != null)
				m_OverrideDebitNetworkPreferencesQueue.Add(odnpr);
			else
			{
				OnOverrideDebitNetworkPreferencesComplete(odnpr);
				OnOverrideDebitNetworkPreferencesComplete = null;
			}
		}

		BlockingCollection<OverrideDebitNetworkPreferencesResults> m_OverrideDebitNetworkPreferencesQueue;
		OverrideDebitNetworkPreferences m_DebitNetworkPreferences;
		event OverrideDebitNetworkPreferencesComplete OnOverrideDebitNetworkPreferencesComplete;

		private static readonly string OVERRIDE_DEBIT_NETWORK_PREFERENCES_JSON
			= " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"overrideDebitNetworkPreferences\"{1}, \"parameters\": {2} }}";

	};
} //CWSWrapper
