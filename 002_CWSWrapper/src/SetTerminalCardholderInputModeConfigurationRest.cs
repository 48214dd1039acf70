/*
 * Sends the setTerminalCardholderInputMode api command with a
 * TerminalCardholderInputModeConfiguration serialized as its parameters, and returns the reply
 * data as SetTerminalCardholderInputModeConfigurationResults. BuildResultsAndFinish hands that
 * data to PostStatusComplete. PostStatusComplete puts it on the queue when Process is blocked
 * waiting, or calls the callback stored by ProcessAsync. Both entry points set up the queue field
 * and the event before the command is queued, and the queue's presence alone decides the route.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal class SetTerminalCardholderInputModeConfigurationRest : RestApiBaseImplementation<SetTerminalCardholderInputModeConfigurationResults>
    {
        /// <summary>
        /// {2} takes the serialized configuration object unquoted; {1} is the device serial
        /// fragment appended straight after the method value.
        /// </summary>
        private static readonly string SETTERMINALCARDHOLDERINPUTMODECONFIGURATION_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"setTerminalCardholderInputMode\"{1}, \"parameters\": {2} }}";

        /// <summary>
        /// Non-null only while Process waits; its presence selects the queue over the callback.
        /// </summary>
        private BlockingCollection<SetTerminalCardholderInputModeConfigurationResults> m_SetTerminalCardholderInputModeConfigurationResultsQueue; // used when waiting for reply from CWS
        /// <summary>
        /// Configuration sent as the parameters; it is serialized each time a request is built.
        /// </summary>
        private TerminalCardholderInputModeConfiguration m_terminalCardholderInputModeConfiguration;
        /// <summary>
        /// Set by ProcessAsync; cleared by Process and again after its one call.
        /// </summary>
        private event SetTerminalCardholderInputModeConfigurationComplete OnSetTerminalCardholderInputModeConfigurationComplete;

        public SetTerminalCardholderInputModeConfigurationRest(string deviceSerialNumber, TerminalCardholderInputModeConfiguration configuration, CWS wrapper, NotifyCWSEvent ne) 
            : base(wrapper, deviceSerialNumber, ne) 
        {
            m_terminalCardholderInputModeConfiguration = configuration;
        }

        public override string BuildJSONRequest(string requestId)
        {
            // The serializer's output is used as the whole parameters object.
            String terminalCardholderInputModeConfigurationJson = new JsonHandler().Serialize(m_terminalCardholderInputModeConfiguration);
            return String.Format(SETTERMINALCARDHOLDERINPUTMODECONFIGURATION_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), terminalCardholderInputModeConfigurationJson);
        }

        public override bool BuildResultsAndFinish()
        {
            // The reply's data is passed on as parsed, with no placeholder for a missing result.
            PostStatusComplete(this.response.data);
            return false;
        }

        /// <summary>
        /// This function processes the setTerminalCardholderInputModeConfiguration command synchronously:
        /// </summary>
        public SetTerminalCardholderInputModeConfigurationResults Process()
        {
            //
            // all commands to interact with Terminal are asynchronously. We need to switch them 
            // to be a synchronous call. The way we do so is to have the actual call block until it's complete.
            // the caller will use m_SetTerminalCardholderInputModeConfigurationResultsQueue to wait for the completion of the transactions.
            //
            this.m_SetTerminalCardholderInputModeConfigurationResultsQueue = new BlockingCollection<SetTerminalCardholderInputModeConfigurationResults>();
            // Leaves no callback from an earlier ProcessAsync, so only the queue can receive the
            // result.
            OnSetTerminalCardholderInputModeConfigurationComplete = null;
            // The queue already exists here, so even an immediate reply is caught by it.
            this.m_Wrapper.QueueRest(this);
            // Blocks until PostStatusComplete adds the result.
            SetTerminalCardholderInputModeConfigurationResults ret = this.m_SetTerminalCardholderInputModeConfigurationResultsQueue.Take();
            // Nulling the field returns the instance to callback routing.
            this.m_SetTerminalCardholderInputModeConfigurationResultsQueue = null;
            return ret;
        }

        /// <summary>
        /// The callback runs when the reply is posted; the method itself always returns true.
        /// </summary>
        public bool ProcessAsync(SetTerminalCardholderInputModeConfigurationComplete stcimcc)
        {
            OnSetTerminalCardholderInputModeConfigurationComplete = stcimcc;
            m_SetTerminalCardholderInputModeConfigurationResultsQueue = null;
            this.m_Wrapper.QueueRest(this);
            return true;
        }

        /// <summary>
        /// Queue set means a waiting Process call; otherwise the callback is invoked and then
        /// cleared.
        /// </summary>
        void PostStatusComplete(SetTerminalCardholderInputModeConfigurationResults stcimcr)
        {
            if (m_SetTerminalCardholderInputModeConfigurationResultsQueue != null)
            {
                m_SetTerminalCardholderInputModeConfigurationResultsQueue.Add(stcimcr);
            }
            else
            {
                OnSetTerminalCardholderInputModeConfigurationComplete(stcimcr);
                OnSetTerminalCardholderInputModeConfigurationComplete = null;
            }
        }
    }
}
