/*
 * Asks the service for card reader information about one device and returns it by blocking or by
 * callback. The request has an empty parameters object. The cardReaderInfo field of the response
 * fills CardReaderInfoResults.
 */
using System;
using System.Collections.Concurrent;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	class CardReaderInfoRest : RestApiBaseImplementation<CardReaderInfoResults>
	{
		public CardReaderInfoRest(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
		{
		}

		/// <summary>
		/// For example, requestId "7" with an empty serial fragment gives { "requestId":"7",
		/// "targetType":"api", "method":"getCardReaderInfo", "parameters":{ } }.
		/// </summary>
		public override string BuildJSONRequest(string requestId)
		{
			return String.Format(READERINFO_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
		}

		public override bool BuildResultsAndFinish()
		{
			PostStatusComplete(response.data);
			return false;
		}

		/// <summary>
		/// Blocks until PostStatusComplete adds the result. The queue exists before QueueRest, so
		/// an early result waits in it.
		/// </summary>
		public CardReaderInfoResults Process()
		{
			m_StatusQueue = new BlockingCollection<CardReaderInfoResults>();
			OnStatusComplete = null;
			m_Wrapper.QueueRest(this);
			CardReaderInfoResults results = m_StatusQueue.Take();
			m_StatusQueue = null;
			return results;
		}

		public bool ProcessAsync(CardReaderInfoComplete completionDelegate)
		{
			OnStatusComplete = completionDelegate;
			m_StatusQueue = null;
			m_Wrapper.QueueRest(this);
			return true;
		}

		/// <summary>
		/// The queue is used if one is set; otherwise the callback is called once and then cleared.
		/// </summary>
		void PostStatusComplete(CardReaderInfoResults results)
		{
			if (m_StatusQueue != null)
				m_StatusQueue.Add(results);
			else {
				OnStatusComplete(results);
				OnStatusComplete = null;
			}
		}

		BlockingCollection<CardReaderInfoResults> m_StatusQueue;
		event CardReaderInfoComplete OnStatusComplete;

		private static readonly string READERINFO_JSON
			= " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"getCardReaderInfo\"{1}, \"parameters\":{{ }} }}";
	}

	[DataContract]
	public class CardReaderInfoResults : CwsResultBase
	{
		public CardReaderInfoResults() { }
		[DataMember(Name = "cardReaderInfo")]
		public CardReaderInfo CardReaderInfo;
	} //CardReaderInfoResults
} //CWSWrapper
