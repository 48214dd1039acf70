/*
 * Sends a transaction search to the local payment service and hands the parsed results either to a
 * blocking caller or to a one-shot callback. The constructor keeps the search arguments and their
 * gateway id. BuildJSONRequest serializes those arguments into the request. Once the reply is
 * parsed, BuildResultsAndFinish delivers response.data.paymentGatewayCommand. Process and
 * ProcessAsync pick the delivery route by setting either the queue or the callback field before
 * queueing the command, so only one of them is set when the result arrives.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    ////{
    // "title": "Transaction Search Results",
    // "details": [
    //   {
    //      "requestId": "111222",
    //      "message": "Get Transaction Search Data Coumpleted",
    //      "data": {
    //       }
    //    }
    //  ]
    // }
    internal class TransactionSearchRest : RestPaymentGatewayCommandBaseImplementation<CwsRestPaymentGatewayCommandResponseData<TransactionSearchResults>, TransactionSearchResults>
    {

        /// <summary>
        /// Doubled braces are literal braces for String.Format. Slot 1 follows the method name
        /// directly, so the device fragment must be empty or begin with a comma. Slot 2 receives a
        /// whole JSON object, not a quoted string.
        /// </summary>
        private static readonly string BACKEND_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"searchPaymentTransaction\"{1}, \"parameters\": {2} }}";

        private String m_PaymentGatewayId;
        private TransactionSearchArgs m_TransactionSearchArgs;
        private BlockingCollection<TransactionSearchResults> m_TransactionSearchQueue = null;
        private event TransactionSearchComplete OnTransactionSearchComplete = null;

        public TransactionSearchRest(CWS wrapper, string deviceSerialNumber, TransactionSearchArgs ts_args, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_TransactionSearchArgs = ts_args;
            m_PaymentGatewayId = m_TransactionSearchArgs.paymentGatewayId;
        }

        public override string BuildJSONRequest(String requestId)
        {
            JsonHandler jsonHandler = new JsonHandler();
            string argsJson = jsonHandler.Serialize(m_TransactionSearchArgs);
            return String.Format(BACKEND_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), argsJson);
        }
        public override bool /* ContinueProcessing */ BuildResultsAndFinish()
        {
            if (response.data == null)
            {
                response.data = new CwsRestPaymentGatewayCommandResponseData<TransactionSearchResults>();
                response.data.paymentGatewayCommand = new TransactionSearchResults();
                response.data.paymentGatewayCommand.Completed = response.completed;
                response.data.paymentGatewayCommand.StatusDetails = response.statusDetails;
            }

            // A non-null queue means Process is blocked waiting for this result; otherwise the
            // callback from ProcessAsync is used.
            if (m_TransactionSearchQueue != null)
            {
                m_TransactionSearchQueue.Add(response.data.paymentGatewayCommand);
            }
            else
            {
                if (OnTransactionSearchComplete != null)
                {
                    OnTransactionSearchComplete(response.data.paymentGatewayCommand);
                    // Clearing the event makes the callback one-shot, so a repeated completion
                    // does not notify twice.
                    OnTransactionSearchComplete = null;
                }
            }

            // False means the command is finished and no further status polling follows.
            return false;
        }

        public bool ProcessAsync(TransactionSearchComplete tsc)
        {
            OnTransactionSearchComplete = tsc;
            m_TransactionSearchQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

        public TransactionSearchResults Process()
        {
            OnTransactionSearchComplete = null;
            // The queue is created before QueueRest so that BuildResultsAndFinish already sees it
            // and takes the queue branch.
            m_TransactionSearchQueue = new BlockingCollection<TransactionSearchResults>();

            m_Wrapper.QueueRest(this);

            // Take blocks this thread until BuildResultsAndFinish adds the result. The queue is
            // then dropped.
            TransactionSearchResults results = m_TransactionSearchQueue.Take();
            m_TransactionSearchQueue = null;

            return results;
        }

        protected override TransactionSearchResults createPaymentGatewayCommand()
        {
            return new TransactionSearchResults();
        }
    }

    /// <summary>
    /// Maps the reply's transactionSearchResults member; getTransactionSearchData only returns that
    /// field.
    /// </summary>
    [DataContract]
    public class TransactionSearchResults : CwsResultBase
    {
        [DataMember(Name = "transactionSearchResults")]
        public TransactionSearchData TransactionSearchData;

        public TransactionSearchData getTransactionSearchData()
        {
            return TransactionSearchData;
        }
    }
}
