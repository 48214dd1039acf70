/*
 * Asks the web service for its current log level, optionally for one device, and returns the
 * result either to a waiting caller or to a callback. Process creates a blocking queue, queues
 * this request on the wrapper and waits until BuildResultsAndFinish posts the response data into
 * that queue. ProcessAsync stores a callback and leaves the queue null instead. Whether the queue
 * exists is the only thing PostStatusComplete checks, so the two entry points must not overlap on
 * one instance.
 */
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal class GetCwsLogLevelRest : RestApiBaseImplementation<GetCwsLogLevelResults>
    {
        /// <summary>
        /// {0} is the request id and {1} is the fragment from getDeviceSerialNumberAsJsonParameter,
        /// placed before parameters. Doubled braces come out as single literal braces under
        /// string.Format.
        /// </summary>
        private static readonly string GET_LOG_LEVEL_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"getLogLevel\"{1}, \"parameters\":{{ }} }}";

        private event GetCwsLogLevelComplete OnGetCwsLogLevelComplete;

        private BlockingCollection<GetCwsLogLevelResults> m_GetCwsLogLevelQueue;

        public GetCwsLogLevelRest(string deviceSerialNumber, CWS wrapper, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        {
        }

        override public string BuildJSONRequest(string requestId)
        {
            return string.Format(GET_LOG_LEVEL_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
        }

        override public bool BuildResultsAndFinish()
        {
            PostStatusComplete(response.data);
            return false;
        }

        public GetCwsLogLevelResults Process()
        {
            m_GetCwsLogLevelQueue = new BlockingCollection<GetCwsLogLevelResults>();
            OnGetCwsLogLevelComplete = null;

            m_Wrapper.QueueRest(this);

            // Blocks the calling thread with no timeout until PostStatusComplete adds the result.
            GetCwsLogLevelResults cr = m_GetCwsLogLevelQueue.Take();
            m_GetCwsLogLevelQueue = null;
            return cr;
        }

        public bool ProcessAsync(GetCwsLogLevelComplete sc)
        {
            OnGetCwsLogLevelComplete = sc;
            m_GetCwsLogLevelQueue = null;

            m_Wrapper.QueueRest(this);
            return true;
        }

        private void PostStatusComplete(GetCwsLogLevelResults sc)
        {
            if (null != m_GetCwsLogLevelQueue)
            {
                m_GetCwsLogLevelQueue.Add(sc);
            }
            else
            {
                // Only ProcessAsync reaches this path. The callback is cleared after one call, so
                // each async request reports exactly once.
                OnGetCwsLogLevelComplete(sc);
                OnGetCwsLogLevelComplete = null;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute]
    public class GetCwsLogLevelResults : CwsResultBase
    {

        [System.Runtime.Serialization.DataMemberAttribute(Name = "logLevel")]
        public string GetLogLevel;
    }
}
