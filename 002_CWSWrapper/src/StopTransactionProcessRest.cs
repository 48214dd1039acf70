/*
 * Sends the stopTransactionProcess on-demand command and hands back a
 * TransactionProcessResultInternal, following the same flow as the start command. BuildJSONRequest
 * builds the request with or without serialized parameters, and BuildJSONStatus asks
 * getTransactionProcessStatus about the original request id. BuildResultsAndFinish passes the
 * reply's result to PostStopTransactionProcessComplete. That method chooses between the blocked
 * Process caller and the ProcessAsync callback by whether the result queue field is set at that
 * moment, so the two entry points differ only in how they leave that field and the event.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    /// <summary>
    /// This class provides the implementation for CWS stopTransactionProcess command
    /// </summary>
    internal class StopTransactionProcessRest : RestOnDemandCommandBaseImplementation<CwsRestOnDemandCommandResponseData<TransactionProcessResultInternal>, TransactionProcessResultInternal>
    {
        /// <summary>
        /// Optional parameters; null means the request carries an empty parameters object.
        /// </summary>
        private TransactionProcessRequest m_info;

        /// <summary>
        /// Set only by Process for the duration of its wait; a non-null value sends the result to
        /// the queue rather than to the callback.
        /// </summary>
        private BlockingCollection<TransactionProcessResultInternal> m_StopTransactionProcessCompleteQueue;
        /// <summary>
        /// Callback supplied to ProcessAsync; Process sets it to null.
        /// </summary>
        private event StopTransactionProcessCompleteInternal OnStopTransactionProcessComplete;

        /// <summary>
        /// With requestId "9", String.Format turns the doubled braces into single ones and produces
        /// a body whose parameters value is { }.
        /// </summary>
        private static readonly string STOP_TRANSACTION_PROCESS_JSON = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"stopTransactionProcess\", \"parameters\":{{ }} }}";
        /// <summary>
        /// {1} takes a serialized JSON object and is inserted without quotes.
        /// </summary>
        private static readonly string STOP_TRANSACTION_PROCESS_JSON_P = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"stopTransactionProcess\", \"parameters\": {1} }}";
        /// <summary>
        /// The status query targets getTransactionProcessStatus, with {1}, the original request's
        /// id, as a quoted string.
        /// </summary>
        private static readonly string BACKEND_STATUS_JSON = "{{ \"requestId\":\"{0}\", \"targetType\":\"onDemand\", \"method\":\"getTransactionProcessStatus\", \"parameters\":{{ \"id\": \"{1}\" }} }}";

        public StopTransactionProcessRest(TransactionProcessRequest info, CWS wrapper, NotifyCWSEvent ne)
            : base(wrapper, ne)
        {
            m_info = info;
        }

        public override string BuildJSONRequest(string requestId)
        {
            if (m_info == null)
            {
                return String.Format(STOP_TRANSACTION_PROCESS_JSON, requestId);
            }
            else
            {
                // JsonHandler serializes the whole request object, which becomes the parameters
                // value unchanged.
                string infoJson = new JsonHandler().Serialize(m_info);
                return String.Format(STOP_TRANSACTION_PROCESS_JSON_P, requestId, infoJson);
            }
        }

        /// <summary>
        /// This function builds the status request that will be sent to CWS to retrieve the final status of the stop of a transaction process
        /// </summary>
        /// <returns>
        /// A string containing the CWS status request
        /// </returns>
        public override string BuildJSONStatus(string requestId, string origRequestId)
        {
            return String.Format(BACKEND_STATUS_JSON, requestId, origRequestId);
        }

        /// <summary>
        /// Always posts exactly one result and returns false: the reply's own result when present,
        /// or a failed placeholder built from statusDetails.
        /// </summary>
        public override bool BuildResultsAndFinish()
        {
            if (this.response.data != null && this.response.data.onDemandCommand != null)
            {
                PostStopTransactionProcessComplete(this.response.data.onDemandCommand);
            }
            else
            {
                // couldn't find the response data we were looking for
                if (this.response.data == null)
                {
                    // A reply without data still needs a holder for the placeholder result.
                    this.response.data = new CwsRestOnDemandCommandResponseData<TransactionProcessResultInternal>();
                }
                // The placeholder is marked completed and kept in the response, so the posted
                // object and the response agree.
                this.response.data.onDemandCommand = new TransactionProcessResultInternal();
                this.response.data.onDemandCommand.Completed = true;
                // Example: statusDetails null or " " gives Error "UNKNOWN"; any other text is
                // copied as the error.
                this.response.data.onDemandCommand.Error = String.IsNullOrWhiteSpace(response.statusDetails) ? "UNKNOWN" : response.statusDetails;
                PostStopTransactionProcessComplete(this.response.data.onDemandCommand);
            }

            return false;
        }

        /// <summary>
        /// This function processes the stopTransactionProcess command synchronously
        /// </summary>
        public TransactionProcessResultInternal Process()
        {
            //
            // all commands to interact with Terminal are asynchronously. We need to switch them 
            // to be a synchronously call. The way we do so is to have the actual call block until it's complete.
            // the caller will use m_StopTransactionProcessCompleteQueue to wait for the completion of the transactions.
            //
            this.m_StopTransactionProcessCompleteQueue = new BlockingCollection<TransactionProcessResultInternal>();
            // Removes any callback left from an earlier ProcessAsync on this instance.
            OnStopTransactionProcessComplete = null;
            // The queue is already in place, so a reply arriving before Take still lands in it.
            this.m_Wrapper.QueueRest(this);
            // Waits here for the one result that PostStopTransactionProcessComplete adds.
            TransactionProcessResultInternal result = this.m_StopTransactionProcessCompleteQueue.Take();
            this.m_StopTransactionProcessCompleteQueue = null;
            return result;
        }

        /// <summary>
        /// Stores sc and clears the queue so the reply is delivered to sc; returns QueueRestCond's
        /// result.
        /// </summary>
        public bool ProcessAsync(StopTransactionProcessCompleteInternal sc)
        {
            OnStopTransactionProcessComplete = sc;
            m_StopTransactionProcessCompleteQueue = null;
            return this.m_Wrapper.QueueRestCond(this);
        }

        /// <summary>
        /// A present queue means a blocked Process call; otherwise the stored callback receives the
        /// result.
        /// </summary>
        private void PostStopTransactionProcessComplete(TransactionProcessResultInternal sc)
        {
            if (m_StopTransactionProcessCompleteQueue != null)
            {
                m_StopTransactionProcessCompleteQueue.Add(sc);
            }
            else
            {
                OnStopTransactionProcessComplete(sc);
                m_StopTransactionProcessCompleteQueue = null;
            }
        }
    }
}
