/*
 * Builds the linkedRefund command, which refunds an earlier transaction, identified by its id, for
 * a given amount through the payment gateway.
 */
using System;

namespace CWSWrapper
{
	class LinkedRefundRest : PaymentTransactionRest
    {
        /// <summary>
        /// Doubled braces print as single braces in String.Format. {6} is left unquoted so the
        /// amount goes out as a JSON number in minor units.
        /// </summary>
        private static readonly string BACKEND_JSON = " {{ "
            + "\"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"linkedRefund\"{1}, "
            + "\"parameters\":{{ "
            + "\"originalTransId\": \"{2}\", \"tenderType\": \"{3}\", \"cardType\": \"{4}\", \"note\": \"{5}\", "
            + "\"baseTransactionAmount\": {{ \"value\": {6}, \"currencyCode\": \"{7}\" }}, "
            + "\"paymentGatewayId\": \"{8}\" "
            + "}} }}";

        private String origTransId;
        private String tenderType;
        private String cardType;
        private Money amount;
        private String note;

        public LinkedRefundRest(CWS wrapper, String deviceSerialNumber, String paymentGatewayId, String origTransId, string tenderType, String cardType, Money amount, String note, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, paymentGatewayId, ne)
        {
            this.origTransId = origTransId;
            this.tenderType = tenderType;
            this.cardType = cardType;
            this.amount = amount;
            this.note = note;
        }

        public override String BuildJSONRequest(String requestId)
        {
            // Arguments follow the placeholder order. A default Money renders as "value": 0,
            // "currencyCode": "UNKNOWN". The other strings are inserted verbatim between quotes.
            return String.Format(BACKEND_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), origTransId, tenderType, cardType, note, amount.value,
                                               amount.currencyCode, m_PaymentGatewayId);
        }
    }
}
