/*
 * Asks the service for environment information about one device and returns it by blocking or by
 * callback. The response fills the version and SDK details in EnvironmentInfoResults.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
	class EnvironmentInfoRest : RestApiBaseImplementation<EnvironmentInfoResults>
	{
		public EnvironmentInfoRest(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
		{
		}

		public override string BuildJSONRequest(string requestId)
		{
			return String.Format(ENVIRONMENTINFO_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
		}
		public override bool BuildResultsAndFinish()
		{
			PostStatusComplete(response.data);
			return false;
		}

		/// <summary>
		/// The queue is created before the request is queued, so a result posted early is kept.
		/// Take waits for exactly one result.
		/// </summary>
		public EnvironmentInfoResults Process()
		{
			m_StatusQueue = new BlockingCollection<EnvironmentInfoResults>();
			OnStatusComplete = null;
			m_Wrapper.QueueRest(this);
			EnvironmentInfoResults results = m_StatusQueue.Take();
			m_StatusQueue = null;
			return results;
		}

		/// <summary>
		/// Nulling the queue makes PostStatusComplete call completionDelegate instead.
		/// </summary>
		public bool ProcessAsync(EnvironmentInfoComplete completionDelegate)
		{
			OnStatusComplete = completionDelegate;
			m_StatusQueue = null;
			m_Wrapper.QueueRest(this);
			return true;
		}

		/// <summary>
		/// The callback is cleared after one use, so a second result would need a new ProcessAsync
		/// call.
		/// </summary>
		void PostStatusComplete(EnvironmentInfoResults results)
		{
			if (m_StatusQueue != null)
				m_StatusQueue.Add(results);
			else
			{
				OnStatusComplete(results);
				OnStatusComplete = null;
			}
		}

		BlockingCollection<EnvironmentInfoResults> m_StatusQueue;
		event EnvironmentInfoComplete OnStatusComplete;

		private static readonly string ENVIRONMENTINFO_JSON
			= " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"getEnvironmentInfo\"{1}, \"parameters\":{{ }} }}";
	}
} //CWSWrapper
