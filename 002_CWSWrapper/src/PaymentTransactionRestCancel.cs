/*
 * Builds the JSON request that cancels a payment transaction. It sends the channel id and the
 * payment gateway id as the only parameters, together with the request id and the device
 * serial-number text.
 */
using System;

namespace CWSWrapper
{
    internal class PaymentTransactionRestCancel : PaymentTransactionRest
    {
        private String m_ChanId;
        public PaymentTransactionRestCancel(CWS wrapper, String deviceSerialNumber, String paymentGatewayId, String chanid, 
                                            NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, paymentGatewayId, ne)
        {
            m_ChanId = chanid;
            m_PaymentGatewayId = paymentGatewayId;
        }

        public override String BuildJSONRequest(String requestId)
        {
            return String.Format(BACKEND_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), m_ChanId, m_PaymentGatewayId);
        }

 
        /// <summary>
        /// Doubled braces are literal braces for String.Format. {1} sits right after the method
        /// entry with no comma, so the serial-number text must bring its own separator or be empty.
        /// </summary>
        private static readonly string BACKEND_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"cancelPaymentTransaction\"{1}, \"parameters\":{{ \"chanId\": \"{2}\", \"paymentGatewayId\": \"{3}\" }} }}";
    }
}
