/*
 * Builds the tipAdjust request for the paymentGatewayConverge target, which names an earlier
 * transaction by id and carries the gratuity amount; handling of the reply is inherited from
 * PaymentTransactionRest.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal class TipAdjustRest : PaymentTransactionRest
    {
        private String origTransId;
        private Money tipAmount;
        private bool verifyTipAdjustByIssuer;

        /// <summary>
        /// {1} is spliced right after the method value without a comma, so the fragment from
        /// getDeviceSerialNumberAsJsonParameter must be empty or bring its own leading comma for
        /// the JSON to stay valid; {4} is unquoted JSON.
        /// </summary>
        private static readonly string BACKEND_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"tipAdjust\"{1}, \"parameters\":{{ \"originalTransId\": \"{2}\", \"verifyTipAdjustByIssuer\": \"{3}\", \"gratuityAmount\": {4}, \"paymentGatewayId\": \"{5}\" }} }}";

         public TipAdjustRest(CWS wrapper, string deviceSerialNumber, string paymentGatewayId, String origTransId, Money tipAmount, bool verifyTipAdjustByIssuer, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, paymentGatewayId, ne)
        {
            this.origTransId = origTransId;
            this.tipAmount = tipAmount;
            this.verifyTipAdjustByIssuer = verifyTipAdjustByIssuer;
        }

        public override string BuildJSONRequest(string requestId)
        {
            // A missing amount is sent as a JSON null literal rather than as an object.
            String tipAmountString = "null";
            if (tipAmount != null)
            {
                tipAmountString = (new JsonHandler()).Serialize(tipAmount);
            }
            // A bool formats as True or False, so verifyTipAdjustByIssuer is sent as the string
            // "True" or "False".
            return String.Format(BACKEND_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), origTransId, verifyTipAdjustByIssuer, tipAmountString, m_PaymentGatewayId);
        }
    }
}
