/*
 * Sends the setLogLevel api command and returns the reply's data as SetCwsLogLevelResults, which
 * carries the logLevel value the reply reports. Process waits on m_SetCwsLogLevelQueue until
 * PostStatusComplete adds the result. ProcessAsync instead leaves the queue null, so
 * PostStatusComplete calls the stored callback once and clears it.
 */
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal class SetCwsLogLevelRest : RestApiBaseImplementation<SetCwsLogLevelResults>
    {
        /// <summary>
        /// The level is quoted as a JSON string: logLevel "debug" becomes "logLevel": "debug"; {1}
        /// is the device serial fragment placed straight after the method value.
        /// </summary>
        private static readonly string LOG_LEVEL_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"setLogLevel\"{1}, \"parameters\":{{ \"logLevel\": \"{2}\" }} }}";
        private BlockingCollection<SetCwsLogLevelResults> m_SetCwsLogLevelQueue; // used when waiting for reply from CWS
        private string m_logLevel;
        private event SetCwsLogLevelComplete OnSetCwsLogLevelComplete;

        public SetCwsLogLevelRest(string deviceSerialNumber, string logLevel, CWS wrapper, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_logLevel = logLevel;
        }

        public override string BuildJSONRequest(string requestId)
        {
            return string.Format(LOG_LEVEL_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), m_logLevel);
        }

        public override bool BuildResultsAndFinish()
        {
            // The reply's data is posted as parsed, with no placeholder for a missing result.
            PostStatusComplete(this.response.data);
            return false;
        }

        /// <summary>
        /// This function processes the log level command synchronously:
        /// </summary>
        public SetCwsLogLevelResults Process()
        {
            // The queue is created before QueueRest, so the reply is routed to it even if it
            // arrives at once.
            m_SetCwsLogLevelQueue = new BlockingCollection<SetCwsLogLevelResults>();
            OnSetCwsLogLevelComplete = null;
            m_Wrapper.QueueRest(this);
            // Blocks until the reply is posted.
            SetCwsLogLevelResults ret = m_SetCwsLogLevelQueue.Take();
            m_SetCwsLogLevelQueue = null;
            return ret;
        }

        /// <summary>
        /// Stores the callback and clears the queue, so the reply goes to sc; always returns true.
        /// </summary>
        public bool ProcessAsync(SetCwsLogLevelComplete sc)
        {
            OnSetCwsLogLevelComplete = sc;
            m_SetCwsLogLevelQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

        /// <summary>
        /// Queue present means a waiting Process call; on the callback path the callback is cleared
        /// after its single call.
        /// </summary>
        private void PostStatusComplete(SetCwsLogLevelResults sc)
        {
            if (m_SetCwsLogLevelQueue != null)
            {
                m_SetCwsLogLevelQueue.Add(sc);
            }
            else
            {
                OnSetCwsLogLevelComplete(sc);
                OnSetCwsLogLevelComplete = null;
            }
        }
    }

    [DataContract]
    public class SetCwsLogLevelResults : CwsResultBase
    {
        /// <summary>
        /// Holds the logLevel value from the reply.
        /// </summary>
        [DataMember(Name = "logLevel")]
        public string GetLogLevel;
    }
}
