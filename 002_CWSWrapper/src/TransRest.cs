/*
 * Starts a card transaction on the reader and reports its outcome, either by blocking on a queue
 * or through a one-shot callback. BuildJSONRequest serializes the transaction arguments into the
 * start request. BuildJSONStatus builds the follow-up status query keyed by the original request
 * id, and IsCompleted decides when polling stops. On finish, BuildResultsAndFinish passes the
 * parsed TransResults to PostTransComplete, which uses the queue if Process set one and the
 * callback otherwise. Cancel and continue subclasses reuse this flow by overriding the request
 * builders and IsCancel.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    ////{
    // "title": "Transaction Results",
    // "details": [
    //   {
    //      "requestId": "999888",
    //      "message": "Get Transaction Data Completed",
    //      "data": {
    //       "cwsInfo": {
    //         "cwsVersion": "string"
    //       },
    //      "transaction":
    //          {
    //            "startTime" : 1399915111,
    //            "endTime" : 1399915888,
    //            "expirationDate": "2025-12-01T23:59:59.000Z",
    //            "cardEntryMode" : 22,
    //            "track2Data" : "4444444444444448D29121003090","track2Data_deleteme" : "",
    //            "csdkVersion" : "2.0.0","cdDueAmount": 3
    //          }
    //       }
    //    }
    //  ]
    // }
    [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
    internal class TransRest : RestPaymentGatewayCommandBaseImplementation<
        CwsRestPaymentGatewayCommandResponseData<TransResults>,
        TransResults>
    {
        private event TransComplete OnTransComplete = null;

        private static readonly string START_TRANS_JSON = " {{ \"requestId\":\"{0}\", \"method\":\"startTransactionOnCardReader\", \"parameters\": {1} }}";
        /// <summary>
        /// The status query carries the original request id in parameters.id; subclasses pass a
        /// transaction id into the same slot instead.
        /// </summary>
        private static readonly string STATUS_TRANS_JSON = " {{ \"requestId\":\"{0}\", \"method\":\"getTransactionStatusOnCardReader\", \"parameters\":{{ \"id\": \"{1}\" }} }}";

        private BlockingCollection<TransResults> m_TransQueue = null;

        private TransArgs m_TransArgs;

        public TransRest(CWS wrapper, TransArgs transargs, NotifyCWSEvent ne)
            : base(wrapper, ne)
        {
            m_TransArgs = transargs;
        }

        public override string BuildJSONRequest(String requestId)
        {
            JsonHandler jsonHandler = new JsonHandler();
            var transargsJson = jsonHandler.Serialize(m_TransArgs);
            return String.Format(START_TRANS_JSON, requestId, transargsJson);
        }

        public override String BuildJSONStatus(String requestId, String origRequestId)
        {
            return String.Format(STATUS_TRANS_JSON, requestId, origRequestId);
        }

        public override bool /* ContinueProcessing */ BuildResultsAndFinish()
        {
            if (response.data == null)
            {
                response.data = new CwsRestPaymentGatewayCommandResponseData<TransResults>();
                response.data.paymentGatewayCommand = new TransResults();
                response.data.paymentGatewayCommand.Completed = response.completed;
                response.data.paymentGatewayCommand.StatusDetails = response.statusDetails;
            }
            this.PostTransComplete(response.data.paymentGatewayCommand);

            return false;
        }

        /// <summary>
        /// Hook for subclasses: a cancel returns true, so a reply that asks for authorization is
        /// not treated as finished early.
        /// </summary>
        protected virtual bool IsCancel()
        {
            return false;
        }

        /// <summary>
        /// Polling ends as soon as the reader reports that the transaction needs authorization,
        /// unless this is a cancel. Any null link from response.data down to TransactionData falls
        /// through to the base test. Example: a start reply with needAuthorization true returns
        /// true here, so the result is delivered at that point rather than after further polling.
        /// </summary>
        protected override bool IsCompleted(String jsonResponseFromCws)
        {
            if (!IsCancel() && response.data != null && response.data.paymentGatewayCommand != null && response.data.paymentGatewayCommand.TransactionData != null && response.data.paymentGatewayCommand.TransactionData.needAuthorization)
            {
                return true;
            }
            return base.IsCompleted(jsonResponseFromCws);

        }

        public TransResults Process()
        {
            // The queue is set before QueueRest so that PostTransComplete takes the queue branch.
            // Take then blocks until the result is added.
            m_TransQueue = new BlockingCollection<TransResults>();
            OnTransComplete = null;

            m_Wrapper.QueueRest(this);

            TransResults tr = m_TransQueue.Take();
            m_TransQueue = null;

            return tr;
        }
        public Boolean ProcessAsync(TransComplete sc)
        {
            OnTransComplete = sc;
            m_TransQueue = null;

            m_Wrapper.QueueRest(this);

            return true;
        }

        protected override TransResults createPaymentGatewayCommand()
        {
            return new TransResults();
        }

        /// <summary>
        /// Routes exactly one result: into the queue for Process, or to the stored callback for
        /// ProcessAsync, which is cleared afterwards so it fires once.
        /// </summary>
        private void PostTransComplete(TransResults sc)
        {
            if (m_TransQueue != null)
            {
                m_TransQueue.Add(sc);
            }
            else
            {
                OnTransComplete(sc);
                OnTransComplete = null;
            }
        }
    }
}
