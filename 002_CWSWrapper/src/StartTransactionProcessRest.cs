/*
 * Sends the startTransactionProcess on-demand command and returns its
 * TransactionProcessResultInternal, either by blocking the caller or through a callback. The
 * wrapper's queue calls BuildJSONRequest, which serializes the request parameters into the JSON
 * when they are present. It later calls BuildResultsAndFinish, which hands the reply's result to
 * PostStartTransactionProcessComplete. The delivery path depends only on whether the result queue
 * field is non-null when the reply arrives: Process creates the queue, while ProcessAsync clears
 * it and stores the callback instead.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal class StartTransactionProcessRest : RestOnDemandCommandBaseImplementation<CwsRestOnDemandCommandResponseData<TransactionProcessResultInternal>, TransactionProcessResultInternal>
    {
        /// <summary>
        /// Optional request parameters; when null, the request is sent with an empty parameters
        /// object.
        /// </summary>
        private TransactionProcessRequest m_info;

        /// <summary>
        /// Non-null only while Process is waiting; its presence is what routes the result to the
        /// blocked caller instead of the callback.
        /// </summary>
        private BlockingCollection<TransactionProcessResultInternal> m_StartTransactionProcessCompleteQueue;
        private event StartTransactionProcessCompleteInternal OnStartTransactionProcessComplete;

        /// <summary>
        /// Doubled braces are literal braces for String.Format, so requestId "7" yields {
        /// "requestId":"7", ... "parameters":{ } }.
        /// </summary>
        private static readonly string START_TRANSACTION_PROCESS_JSON = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"startTransactionProcess\", \"parameters\":{{ }} }}";
        /// <summary>
        /// Same request, but {1} receives an already serialized JSON object and is inserted
        /// unquoted.
        /// </summary>
        private static readonly string START_TRANSACTION_PROCESS_JSON_P = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"startTransactionProcess\", \"parameters\": {1} }}";
        /// <summary>
        /// {1} is the requestId of the original start request, quoted as the id of the process
        /// whose status is requested.
        /// </summary>
        private static readonly string BACKEND_STATUS_JSON = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"getTransactionProcessStatus\", \"parameters\":{{\"id\": \"{1}\" }} }}";

        public StartTransactionProcessRest(TransactionProcessRequest info, CWS wrapper, NotifyCWSEvent ne)
            : base(wrapper, ne)
        {
            m_info = info;
        }

        public override string BuildJSONRequest(string requestId)
        {
            if (m_info == null)
            {
                return String.Format(START_TRANSACTION_PROCESS_JSON, requestId);
            }
            else
            {
                // The JsonHandler output is placed verbatim as the parameters value.
                string infoJson = new JsonHandler().Serialize(m_info);
                return String.Format(START_TRANSACTION_PROCESS_JSON_P, requestId, infoJson);
            }
        }

        /// <summary>
        /// This function builds the status request that will be sent to CWS to retrieve the initial status of the start of a transaction process
        /// </summary>
        /// <returns>
        /// A string containing the CWS status request
        /// </returns>
        public override string BuildJSONStatus(string requestId, string origRequestId)
        {
            return String.Format(BACKEND_STATUS_JSON, requestId, origRequestId);
        }

        /// <summary>
        /// Always posts exactly one result and returns false: the reply's own result, or a
        /// synthesized failed result when the reply has none, so a waiting Process call or callback
        /// always receives a value.
        /// </summary>
        public override bool BuildResultsAndFinish()
        {
            if (this.response.data != null && this.response.data.onDemandCommand != null)
            {
                PostStartTransactionProcessComplete(this.response.data.onDemandCommand);
            }
            else
            {
                // couldn't find the response data we were looking for
                if (this.response.data == null)
                {
                    this.response.data = new CwsRestOnDemandCommandResponseData<TransactionProcessResultInternal>();
                }
                // The synthesized result is stored back into the response, so later readers of the
                // response see the same object the caller receives.
                this.response.data.onDemandCommand = new TransactionProcessResultInternal();
                this.response.data.onDemandCommand.Completed = true;
                // Blank or whitespace-only status details, for example "  ", give "UNKNOWN";
                // otherwise the server's statusDetails text becomes the error.
                this.response.data.onDemandCommand.Error = String.IsNullOrWhiteSpace(response.statusDetails) ? "UNKNOWN" : response.statusDetails;
                PostStartTransactionProcessComplete(this.response.data.onDemandCommand);
            }

            return false;
        }

        /// <summary>
        /// Blocking entry point; returns once the reply for this command has been posted.
        /// </summary>
        public TransactionProcessResultInternal Process()
        {
            // The queue must exist before the command is queued; otherwise a reply arriving
            // quickly would find the field null and take the callback path, where no callback is
            // set.
            this.m_StartTransactionProcessCompleteQueue = new BlockingCollection<TransactionProcessResultInternal>();
            OnStartTransactionProcessComplete = null;
            this.m_Wrapper.QueueRest(this);
            // Take blocks the calling thread until PostStartTransactionProcessComplete adds the
            // one result.
            TransactionProcessResultInternal result = this.m_StartTransactionProcessCompleteQueue.Take();
            // Clearing the field returns the instance to callback routing.
            this.m_StartTransactionProcessCompleteQueue = null;
            return result;
        }

        /// <summary>
        /// Non-blocking entry point; sc is invoked from BuildResultsAndFinish with the result, and
        /// the return value is whatever QueueRestCond reports.
        /// </summary>
        public bool ProcessAsync(StartTransactionProcessCompleteInternal sc)
        {
            OnStartTransactionProcessComplete = sc;
            m_StartTransactionProcessCompleteQueue = null;
            return this.m_Wrapper.QueueRestCond(this);
        }

        /// <summary>
        /// Routes one result: into the queue when Process is waiting, otherwise to the stored
        /// callback.
        /// </summary>
        private void PostStartTransactionProcessComplete(TransactionProcessResultInternal sc)
        {
            if (m_StartTransactionProcessCompleteQueue != null)
            {
                m_StartTransactionProcessCompleteQueue.Add(sc);
            }
            else
            {
                OnStartTransactionProcessComplete(sc);
                m_StartTransactionProcessCompleteQueue = null;
            }
        }
    }
}
