/*
 * Sends the overrideCvmOptions api command with an OverrideCvmOptions object serialized as its
 * parameters, and returns the reply's data as OverrideCvmOptionsResults. Process blocks on a queue
 * that PostStatusComplete fills when BuildResultsAndFinish runs. ProcessAsync instead stores a
 * callback and clears the queue, so PostStatusComplete calls the callback once and then drops it.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    class OverrideCvmOptionsRest : RestApiBaseImplementation<OverrideCvmOptionsResults>
    {
        /// <summary>
        /// {2} receives the serialized options object unquoted; {1} holds the device serial
        /// fragment, placed directly after the method value.
        /// </summary>
        private static readonly string OVERRIDECVMOPTIONS_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"overrideCvmOptions\"{1}, \"parameters\": {2} }}";

        private BlockingCollection<OverrideCvmOptionsResults> m_OverrideCvmOptionsQueue; // used when waiting for reply from CWS
        private OverrideCvmOptions m_OverrideCvmOptions;
        private event OverrideCvmOptionsComplete OnOverrideCvmOptionsComplete;

        public OverrideCvmOptionsRest(string deviceSerialNumber, OverrideCvmOptions overrideCvmOptions, CWS wrapper, NotifyCWSEvent ne) 
            : base(wrapper, deviceSerialNumber, ne) 
        {
            m_OverrideCvmOptions = overrideCvmOptions;
        }

        public override string BuildJSONRequest(string requestId)
        {
            // The serialized options become the parameters value as they are.
            string overrideCvmOptionsJson = new JsonHandler().Serialize(m_OverrideCvmOptions);
            return String.Format(OVERRIDECVMOPTIONS_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), overrideCvmOptionsJson);
        }

        public override bool BuildResultsAndFinish()
        {
            // The reply's data is posted without a placeholder, so the receiver gets whatever was
            // parsed, including null.
            PostStatusComplete(this.response.data);
            return false;
        }

        /// <summary>
        /// This function processes the overrideCvmOptions command synchronously:
        /// </summary>
        public OverrideCvmOptionsResults Process()            
        {
            //
            // all commands to interact with Terminal are asynchronously. We need to switch them 
            // to be a synchronously call. The way we do so is to have the actual call block until it's complete.
            // the caller will use m_OverrideCvmOptionsQueue to wait for the completion of the transactions.
            //
            this.m_OverrideCvmOptionsQueue = new BlockingCollection<OverrideCvmOptionsResults>();
            // Drops any callback left from an earlier ProcessAsync, so the result can only reach
            // the queue.
            OnOverrideCvmOptionsComplete = null;
            this.m_Wrapper.QueueRest(this);
            // Blocks until PostStatusComplete adds the result.
            OverrideCvmOptionsResults ret = this.m_OverrideCvmOptionsQueue.Take();
            this.m_OverrideCvmOptionsQueue = null;
            return ret;
        }

        public bool ProcessAsync(OverrideCvmOptionsComplete ococ)
        {
            OnOverrideCvmOptionsComplete = ococ;
            m_OverrideCvmOptionsQueue = null;
            // Always reports true; QueueRest's outcome is not passed back.
            this.m_Wrapper.QueueRest(this);
            return true;
        }

        /// <summary>
        /// The callback is cleared after one call, so each ProcessAsync delivers at most one
        /// result.
        /// </summary>
        void PostStatusComplete(OverrideCvmOptionsResults ocor)
        {
            if (m_OverrideCvmOptionsQueue != null)
            {
                m_OverrideCvmOptionsQueue.Add(ocor);
            }
            else
            {
                OnOverrideCvmOptionsComplete(ocor);
                OnOverrideCvmOptionsComplete = null;
            }
        }
    }

    /// <summary>
    /// Declares no data members beyond those of CwsResultBase.
    /// </summary>
    [DataContract]
    public class OverrideCvmOptionsResults : CwsResultBase
    {
        public OverrideCvmOptionsResults()
        {
        }
    }
}
