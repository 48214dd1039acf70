/*
 * Asks the service for its API information and returns it by blocking or through a one-shot
 * callback. On completion, response.data goes to PostStatusComplete, which delivers to the queue
 * when Process created one and to the callback otherwise.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    class ApiInfoRest
        : RestApiBaseImplementation<ApiInfoResults>
    {
        private static readonly string APIINFO_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"getApiInfo\"{1}"
            + ", \"parameters\":{{ }} }}";

        /// <summary>
        /// Non-null only while Process waits in Take; ProcessAsync sets it to null so completion
        /// goes to the callback.
        /// </summary>
        private BlockingCollection<ApiInfoResults> m_StatusQueue;
        private event ApiInfoComplete OnStatusComplete;

        public ApiInfoRest(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
        }

        public override string BuildJSONRequest(string requestId)
        {
            return string.Format(APIINFO_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
        }

        public override bool BuildResultsAndFinish()
        {
            PostStatusComplete(response.data);
            return false;
        }

        public ApiInfoResults Process()
        {
            // Creating the queue and clearing the callback before queueing the request fixes the
            // delivery path before any reply can arrive.
            m_StatusQueue = new BlockingCollection<ApiInfoResults>();
            OnStatusComplete = null;
            m_Wrapper.QueueRest(this);
            ApiInfoResults sr = m_StatusQueue.Take();
            m_StatusQueue = null;
            return sr;
        }

        public bool ProcessAsync(ApiInfoComplete completionDelegate)
        {
            OnStatusComplete = completionDelegate;
            m_StatusQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

        private void PostStatusComplete(ApiInfoResults results)
        {
            // Setup...
            if (m_StatusQueue != null)
            {
                // Task wants to use Async/Await
                m_StatusQueue.Add(results);
            }
            else
            {
                // Delegate...
                OnStatusComplete(results);
                // Cleared after one call, so the same callback doesn't run again for a later
                // completion.
                OnStatusComplete = null;
            }
        }
    }
}
