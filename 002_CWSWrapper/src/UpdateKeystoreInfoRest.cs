/*
 * Asks the service's on-demand target to update keystore information and reports the outcome
 * through a callback. BuildJSONRequest sends empty parameters when no request object was given and
 * the serialized request otherwise. Status queries go to getTransactionProcessStatus under the
 * original id. BuildResultsAndFinish always produces a result: the service's own command data when
 * present, or otherwise a synthesized completed result whose Error carries the status details.
 * PostStartTransactionProcessComplete then hands that result on.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal class UpdateKeystoreInfoRest : RestOnDemandCommandBaseImplementation<
        CwsRestOnDemandCommandResponseData<CwsResultBase>,
        CwsResultBase>
    {

        private event UpdateKeystoreInfoComplete OnUpdateKeystorInfoComplete = null;

        private static readonly String UPDATE_KEYSTORE_INFO_JSON = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"updateKeystoreInfo\", \"parameters\": {{ }} }}";
        private static readonly String UPDATE_KEYSTORE_INFO_JSON_P = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"updateKeystoreInfo\", \"parameters\": {1} }}";
        private static readonly String BACKEND_STATUS_JSON = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"getTransactionProcessStatus\", \"parameters\":{{\"id\": \"{1}\" }} }}";

        private BlockingCollection<CwsResultBase> m_updateKeystorInfoCompleteQueue = null;
        private UpdateKeystoreInfoRequest m_request;

        public UpdateKeystoreInfoRest(UpdateKeystoreInfoRequest request, CWS wrapper, NotifyCWSEvent ne)
            : base(wrapper, ne)
        {
            m_request = request;
        }

        public override string BuildJSONRequest(String requestId)
        {
            // A null request yields "parameters": { } rather than serializing null, so the service
            // always receives an object.
            if( m_request == null)
            {
                return String.Format(UPDATE_KEYSTORE_INFO_JSON, requestId);
            }
            var jsonHandler = new JsonHandler();
            var payload = jsonHandler.Serialize(m_request);
            return String.Format(UPDATE_KEYSTORE_INFO_JSON_P, requestId, payload);
        }

        public override String BuildJSONStatus(String requestId, String origRequestId)
        {
            return String.Format(BACKEND_STATUS_JSON, requestId, origRequestId);
        }

        public override bool /* ContinueProcessing */ BuildResultsAndFinish()
        {
            // Uses the service's command data only when both the data object and its
            // onDemandCommand are present.
            if(response.data != null && response.data.onDemandCommand != null)
            {
                PostStartTransactionProcessComplete(response.data.onDemandCommand);
            }
            else
            {
                // The reply may carry no data object, so one is created first to hold the
                // synthesized result.
                if(response.data == null)
                {
                    response.data = new CwsRestOnDemandCommandResponseData<CwsResultBase>();
                }
                response.data.onDemandCommand = new TransactionProcessResultInternal();
                response.data.onDemandCommand.Completed = true;
                // Error falls back to UNKNOWN when statusDetails is null, empty or whitespace. For
                // example, a reply with statusDetails "" and no command data delivers Completed
                // true and Error "UNKNOWN".
                response.data.onDemandCommand.Error = String.IsNullOrWhiteSpace(response.statusDetails) ? "UNKNOWN" : response.statusDetails;
                PostStartTransactionProcessComplete(response.data.onDemandCommand);
            }
            // False ends processing, so the synthesized or received result is final.
            return false; // do not poll
        }

        /// <summary>
        /// The queue branch runs only when the queue field is set. ProcessAsync clears that field,
        /// so on its path the stored callback is invoked.
        /// </summary>
        private void PostStartTransactionProcessComplete(CwsResultBase sc)
        {
            if (m_updateKeystorInfoCompleteQueue != null)
            {
                m_updateKeystorInfoCompleteQueue.Add(sc);
            }
            else
            {
                OnUpdateKeystorInfoComplete.Invoke(sc);
                m_updateKeystorInfoCompleteQueue = null;
            }
        }

        /// <summary>
        /// queues the command for async processing
        /// </summary>
        /// <param name="sc"></param>
        /// <returns>whether or not the operation is successful/conditionallySuccessful</returns>
        public Boolean ProcessAsync(UpdateKeystoreInfoComplete sc)
        {
            OnUpdateKeystorInfoComplete = sc;
            m_updateKeystorInfoCompleteQueue = null;

            // The return value is passed through from QueueRestCond rather than fixed at true as
            // in the other commands shown, so callers should check it.
            return m_Wrapper.QueueRestCond(this);
        }
    }
}
