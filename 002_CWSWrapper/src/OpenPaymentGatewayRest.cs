/*
 * Sends the openPaymentGateway command and hands its result back to a caller that blocks until it
 * arrives. Process creates a blocking queue, queues this command on the wrapper and waits. When
 * the response comes in, BuildResultsAndFinish puts the results on that queue, building them from
 * the response status if no data came back. Process then clears the field.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace CWSWrapper
{
    class OpenPaymentGatewayRest : RestPaymentGatewayCommandBaseImplementation<CwsRestPaymentGatewayCommandResponseData<OpenPaymentGatewayResults>, OpenPaymentGatewayResults>
    {

        #region JSON formats

        /// <summary>
        /// Doubled braces are literal. {1} is the device-serial fragment and {2} is the serialized
        /// OpenPaymentArgs object, inserted as-is.
        /// </summary>
        private static readonly string BACKEND_JSON = " {{ " + "\"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"openPaymentGateway\"{1}, "
            + "\"parameters\": {2} }}";

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for an "openPaymentGateway" request.
        /// The Wrapper is responsible to send them in order.
        /// </summary>
        public OpenPaymentGatewayRest(CWS wrapper, String deviceSerialNumber, OpenPaymentArgs beargs, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_OpenBackEndArgs = beargs;
        }
        #endregion

        public override string BuildJSONRequest(string requestId)
        {
            string serializedArgs = new JsonHandler().Serialize<OpenPaymentArgs>(m_OpenBackEndArgs);
            return String.Format(BACKEND_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), serializedArgs);
        }

        public override bool BuildResultsAndFinish()
        {
            // With no waiting caller, the results are dropped.
            if (m_BackEndQueue != null)
            {
                // Without response data, results are built from the response's completed flag and
                // status details, so the waiting caller still gets an answer.
                if (response.data == null)
                {
                    response.data = new CwsRestPaymentGatewayCommandResponseData<OpenPaymentGatewayResults>();
                    response.data.paymentGatewayCommand = new OpenPaymentGatewayResults();
                    response.data.paymentGatewayCommand.Completed = response.completed;
                    response.data.paymentGatewayCommand.StatusDetails = response.statusDetails;
                }

                m_BackEndQueue.Add(response.data.paymentGatewayCommand);
            }
            return false;
        }

        #region command specific
        /// <summary>
        /// Open the merchant's CWS account. 
        /// Blocking. Will wait for completion of the operation.
        /// This must be called successfully before any ticket transactions may be made.
        /// </summary>
        /// <returns></returns>
        public OpenPaymentGatewayResults Process()
        {
            // The queue must exist before the command is queued; otherwise an early completion
            // would find it null and drop the result.
            m_BackEndQueue = new BlockingCollection<OpenPaymentGatewayResults>();
            m_Wrapper.QueueRest(this);
            // Take blocks, with no timeout, until BuildResultsAndFinish adds an item.
            OpenPaymentGatewayResults ret = m_BackEndQueue.Take();
            m_BackEndQueue = null;
            return ret;
        }

        #endregion

        override protected OpenPaymentGatewayResults createPaymentGatewayCommand()
        {
            return new OpenPaymentGatewayResults();
        }

        #region member variables
        private OpenPaymentArgs m_OpenBackEndArgs;
        #endregion

        private BlockingCollection<OpenPaymentGatewayResults> m_BackEndQueue;
    }
}
