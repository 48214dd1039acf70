/*
 * Builds a validateBmsCredentials request whose only parameter is the payment gateway id and
 * inherits everything else from PaymentTransactionRest. The id is placed between quotes as given,
 * so id g1 gives { "paymentGatewayId": "g1" }.
 */
using System;

namespace CWSWrapper
{
    internal class ValidateBmsCredentialsRest : PaymentTransactionRest
    {
        public ValidateBmsCredentialsRest(CWS wrapper, String deviceSerialNumber, String paymentGatewayId, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, paymentGatewayId, ne)
        {
        }

        public override string BuildJSONRequest(String requestId)
        {
            string parameters = String.Format("{{ \"paymentGatewayId\": \"{0}\" }}", m_PaymentGatewayId);
            return BuildJSONRequestWithPayload(requestId, "validateBmsCredentials", parameters);
        }
    }
}
