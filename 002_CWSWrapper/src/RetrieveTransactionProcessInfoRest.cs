/*
 * Asks the web service's on-demand target for transaction-process info and delivers the result
 * only by callback. A TransactionProcessRequest can be sent as the parameters. ProcessAsync stores
 * the callback and passes the request to QueueRestCond, returning its answer. When the reply is
 * finished, BuildResultsAndFinish makes sure a result object exists and posts it. Status polls use
 * a separate getTransactionProcessStatus request keyed by the original request id.
 */
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal class RetrieveTransactionProcessInfoRest : RestOnDemandCommandBaseImplementation<CwsRestOnDemandCommandResponseData<TransactionProcessInfoResultInternal>, TransactionProcessInfoResultInternal>
    {
        /// <summary>
        /// Used when no request info was given, so the parameters object is empty.
        /// </summary>
        private static readonly string START_TRANSACTION_PROCESS_JSON = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"retrieveTransactionProcessInfo\", \"parameters\":{{ }} }}";
        /// <summary>
        /// {1} is the serialized TransactionProcessRequest, inserted as the whole parameters object
        /// after JsonHandler has dropped its null members.
        /// </summary>
        private static readonly string START_TRANSACTION_PROCESS_JSON_P = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"retrieveTransactionProcessInfo\", \"parameters\": {1} }}";
        /// <summary>
        /// Status query: {0} is the new request id and {1} the id of the request being checked.
        /// </summary>
        private static readonly string BACKEND_STATUS_JSON = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"getTransactionProcessStatus\", \"parameters\":{{\"id\": \"{1}\" }} }}";

        private TransactionProcessRequest m_info;

        private event RetrieveTransactionProcessInfoCompleteInternal OnRetrieveTransactionProcessInfoComplete;
        private BlockingCollection<TransactionProcessInfoResultInternal> m_retrieveTransactionProcessInfoCompleteQueue;

        public RetrieveTransactionProcessInfoRest(TransactionProcessRequest info, CWS wrapper, NotifyCWSEvent ne) : base(wrapper, ne)
        {
            m_info = info;
        }

        override public string BuildJSONRequest(string requestId)
        {
            if (m_info == null)
            {
                return string.Format(START_TRANSACTION_PROCESS_JSON, requestId);
            }
            else 
            {
                // For example, deviceType null, serial "X" and port 0 become
                // {"deviceConnectionPort":0,"deviceSerialNumber":"X"}. The null type is removed
                // and the int port is kept.
                string info = new JsonHandler().Serialize<TransactionProcessRequest>(m_info);
                return string.Format(START_TRANSACTION_PROCESS_JSON_P, requestId, info);
            }
        }

        override public string BuildJSONStatus(string requestId, string origRequestId)
        {
            return string.Format(BACKEND_STATUS_JSON, requestId, origRequestId);
        }

        override public bool BuildResultsAndFinish()
        {
            if ( (null != response.data) && (null != response.data.onDemandCommand) )
            {                
                PostRetrieveTransactionProcessInfoComplete(response.data.onDemandCommand);
            }
            else
            {
                // A reply without data or without an on-demand result still produces a completed
                // result. Its Error comes from statusDetails, or is UNKNOWN when that is blank, so
                // the callback always receives an object.
                if (null == response.data)
                {
                    response.data = new CwsRestOnDemandCommandResponseData<TransactionProcessInfoResultInternal>();
                }

                response.data.onDemandCommand = new TransactionProcessInfoResultInternal();
                response.data.onDemandCommand.Completed = true;
                response.data.onDemandCommand.Error = string.IsNullOrWhiteSpace(response.statusDetails) ? "UNKNOWN" : response.statusDetails;

                PostRetrieveTransactionProcessInfoComplete(response.data.onDemandCommand);
            }
            return false;
        }

        public bool ProcessAsync ( RetrieveTransactionProcessInfoCompleteInternal sc )
        {
            OnRetrieveTransactionProcessInfoComplete = sc;
            m_retrieveTransactionProcessInfoCompleteQueue = null;
            // Unlike the other commands here, the return value comes from QueueRestCond instead of
            // always being true.
            return m_Wrapper.QueueRestCond(this);
        }

        private void PostRetrieveTransactionProcessInfoComplete(TransactionProcessInfoResultInternal sc)
        {
            if (null != m_retrieveTransactionProcessInfoCompleteQueue)
            {
                m_retrieveTransactionProcessInfoCompleteQueue.Add(sc);
            }
            else
            {
                OnRetrieveTransactionProcessInfoComplete(sc);
                m_retrieveTransactionProcessInfoCompleteQueue = null;
            }
        }
    }
}
