/*
 * Starts a card reader search with caller-supplied arguments, polls its status by command id, and
 * returns the found readers by blocking or through a callback. The search arguments are serialized
 * with JsonHandler and inserted as the whole parameters object. When response data is present,
 * completion always delivers a results object, even if the service sent no search section.
 */
using System.Collections.Concurrent;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
    class ReaderSearchRest
        : RestCardReadersSearchBaseImplementation<CwsRestCardReadersSearchResponseData<ReaderSearchResults>, ReaderSearchResults>
    {
        private static readonly string START_JSON =
            " {{ \"requestId\":\"{0}\", \"method\":\"startCardReadersSearch\"{1}"
          + ", \"parameters\":{2} }}";

        private static readonly string STATUS_JSON =
             " {{ \"requestId\":\"{0}\", \"method\":\"getCardReadersSearchStatus\"{1}"
           + ", \"parameters\":{{ \"commandId\":\"{2}\"  }} }}";

        private BlockingCollection<ReaderSearchResults> m_ReaderSearchQueue;
        private event ReaderSearchComplete OnReaderSearchComplete;

        private CardReaderSearchArgs m_searchArgs;

        public ReaderSearchRest(CWS wrapper
                , string deviceSerialNumber
                , CardReaderSearchArgs searchArgs
                , NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_searchArgs = searchArgs;
        }

        public override string BuildJSONRequest(string requestId)
        {
            JsonHandler jsonHandler = new JsonHandler();
            string args = jsonHandler.Serialize<CardReaderSearchArgs>(m_searchArgs);

            return string.Format(START_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), args);
        }

        public override string BuildJSONStatus(string requestId, string origRequestId)
        {
            // The original request's id is sent as commandId, so the poll refers to that search.
            return string.Format(STATUS_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), origRequestId);
        }

        public override bool BuildResultsAndFinish()
        {
            // A reply with data but no cardReadersSearch section gets an empty results object
            // carrying the top-level statusDetails, so the caller sees the status instead of null.
            if (response.data != null && response.data.cardReadersSearch == null)
            {
                response.data.cardReadersSearch = new ReaderSearchResults();
                response.data.cardReadersSearch.StatusDetails = response.statusDetails;
            }

            ReaderSearchResults results = response.data != null
                ? response.data.cardReadersSearch
                : new ReaderSearchResults { StatusDetails = response.statusDetails };

            // Reader search...
            if (m_ReaderSearchQueue != null)
            {
                m_ReaderSearchQueue.Add(results);
            }
            else
            {
                OnReaderSearchComplete(results);
                OnReaderSearchComplete = null;
            }

            return false; // don't keep going
        }

        public ReaderSearchResults Process()
        {
            // The queue exists before the request is queued, so the completion path adds to it;
            // Take blocks until then.
            m_ReaderSearchQueue = new BlockingCollection<ReaderSearchResults>();
            OnReaderSearchComplete = null;
            m_Wrapper.QueueRest(this);
            ReaderSearchResults rs = m_ReaderSearchQueue.Take();
            m_ReaderSearchQueue = null;
            return rs;
        }

        public bool ProcessAsync(ReaderSearchComplete sc)
        {
            // The callback runs once on completion and is then cleared.
            OnReaderSearchComplete = sc;
            m_ReaderSearchQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }
    }
}
