/*
 * Builds a validateAccount request whose only parameter is the payment gateway id and inherits
 * everything else from PaymentTransactionRest. The id is inserted between quotes as given, without
 * escaping.
 */
using System;

namespace CWSWrapper
{
    internal class ValidateAccountRest : PaymentTransactionRest
    {
        public ValidateAccountRest(CWS wrapper, String deviceSerialNumber, String paymentGatewayId, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, paymentGatewayId, ne)
        {
        }

        public override string BuildJSONRequest(String requestId)
        {
            string parameters = String.Format("{{ \"paymentGatewayId\": \"{0}\" }}", m_PaymentGatewayId);
            return BuildJSONRequestWithPayload(requestId, "validateAccount", parameters);
        }
    }
}
