/*
 * Runs the calculateExtraCharge command against the paymentGatewayConverge target and delivers one
 * PaymentTransactionResults, either to a blocking caller or to a callback. The first request
 * carries the serialized CalculateExtraChargeArgs. PeekAtJSON captures the chanId from replies,
 * and later getCalculatedExtraChargeOutcome status requests send that chanId together with the
 * gateway id. When the exchange ends, BuildResultsAndFinish hands the result to
 * PostBackEndComplete, which picks the delivery path by whether Process created m_BackEndQueue.
 */
using System.Collections.Concurrent;

namespace CWSWrapper
{
    class CalculateExtraChargeRest : RestPaymentGatewayCommandBaseImplementation<CwsRestPaymentGatewayCommandResponseData<PaymentTransactionResults>, PaymentTransactionResults>
    {
        private static readonly string BACKEND_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"calculateExtraCharge\"{1}, \"parameters\": {2} }}";

        private event PaymentTransactionComplete OnBackEndComplete;

        /// <summary>
        /// Non-null only while Process is waiting. Its presence is what makes PostBackEndComplete
        /// queue the result instead of raising the callback.
        /// </summary>
        private BlockingCollection<PaymentTransactionResults> m_BackEndQueue;

        private CalculateExtraChargeArgs m_BackEndArgs;

        /// <summary>
        /// Taken from the first reply that carries a chanId and never replaced. Until then, status
        /// requests insert an empty string here, because String.Format renders a null argument as
        /// empty.
        /// </summary>
        private string m_ChanId;

        protected string m_PaymentGatewayId;

        public CalculateExtraChargeRest(CWS wrapper, string deviceSerialNumber, CalculateExtraChargeArgs beargs, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        {
            m_BackEndArgs = beargs;
            m_PaymentGatewayId = m_BackEndArgs.paymentGatewayId;
        }

        public override string BuildJSONRequest(string requestId)
        {
            JsonHandler jsonHandler = new JsonHandler();
            // The whole args object becomes the parameters value, so its serialized field names
            // are the parameter names the gateway receives.
            string parameters = jsonHandler.Serialize(m_BackEndArgs);            

            return string.Format(BACKEND_JSON,
            requestId,
            getDeviceSerialNumberAsJsonParameter(),
            parameters);
        }

        private static readonly string BACKEND_STATUS_JSON =
    " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"getCalculatedExtraChargeOutcome\"{1}, " +
      "\"parameters\":{{ " +
      "\"chanId\": \"{2}\", " +
      "\"paymentGatewayId\": \"{3}\" " +
      "}} " +
     "}}";

        public override string BuildJSONStatus(string requestId, string origRequestId)
        {
            return string.Format(BACKEND_STATUS_JSON,
            requestId,
            getDeviceSerialNumberAsJsonParameter(),
            m_ChanId,
            m_PaymentGatewayId);
        }


        protected override void PeekAtJSON()
        {
            if (response.data != null && response.data.paymentGatewayCommand != null)
            {
                string chanId = response.data.paymentGatewayCommand.chanId;
                if (chanId != null)
                {
                    // Only the first chanId is kept. A later, different one is logged and ignored,
                    // so status requests keep using the original value.
                    if (m_ChanId == null)
                        m_ChanId = chanId;
                    else
                    {
                        if (!chanId.Equals(m_ChanId))
                            Logger.Error("PeekAtJSON - chanIds differ");
                    }
                }
                else
                {
                    Logger.Error("PeekAtJSON - no chanId");
                }
            }
            else
            {
                Logger.Error("PeekAtJSON - no paymentGatewayData");
            }
        }

        public override bool BuildResultsAndFinish()
        {
            // When the reply has no data, a result is built that carries only the reply's
            // completed flag and statusDetails, so the caller always receives a non-null result.
            if (response.data == null)
            {
                response.data = new CwsRestPaymentGatewayCommandResponseData<PaymentTransactionResults>();
                response.data.paymentGatewayCommand = new PaymentTransactionResults();
                response.data.paymentGatewayCommand.Completed = response.completed;
                response.data.paymentGatewayCommand.StatusDetails = response.statusDetails;
            }
            PostBackEndComplete(response.data.paymentGatewayCommand);
            return false;
        }

        protected override void AddEvent(CWSEvent cwsEvent)
        {
            // Subscribers are notified before the event is stored in m_CWSEvents.
            NotifyEvent(cwsEvent);
            m_CWSEvents.Add(cwsEvent);
        }

        protected override bool IsCompleted(string jsonResponseFromCws)
        {
            return base.IsCompleted(jsonResponseFromCws);
        }

        public PaymentTransactionResults Process()
        {
            // Each call gets a fresh queue. Take blocks this thread until PostBackEndComplete adds
            // the result, and the queue is then dropped so that a later completion follows the
            // callback path.
            m_BackEndQueue = new BlockingCollection<PaymentTransactionResults>();
            OnBackEndComplete = null;
            m_Wrapper.QueueRest(this);
            PaymentTransactionResults res = m_BackEndQueue.Take();
            m_BackEndQueue = null;
            return res;
        }

        public bool ProcessAsync(PaymentTransactionComplete sc)
        {
            // Clearing the queue routes the completion to sc. PostBackEndComplete invokes sc once
            // with the result and its Warnings, then clears it.
            OnBackEndComplete = sc;
            m_BackEndQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

        protected override PaymentTransactionResults createPaymentGatewayCommand()
        {
            return new PaymentTransactionResults();
        }

        private void PostBackEndComplete(PaymentTransactionResults sc)
        {
            if (m_BackEndQueue != null)
            {
                m_BackEndQueue.Add(sc);
            }
            else
            {
                OnBackEndComplete(sc, sc.Warnings);
                OnBackEndComplete = null;
            }
        }




    }
}
