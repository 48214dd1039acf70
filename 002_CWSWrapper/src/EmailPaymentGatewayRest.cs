/*
 * Builds the request that emails a receipt. It serializes the whole EmailPaymentArgs as the
 * payload of BuildJSONRequestWithPayload under the method name emailReceipt. The gateway id comes
 * from args.paymentGatewayId, so a null args throws in the constructor.
 */
using System;

namespace CWSWrapper
{
    internal class EmailPaymentGatewayRest : PaymentTransactionRest
    {
        private EmailPaymentArgs m_EmailBackEndArgs;

        public EmailPaymentGatewayRest(CWS wrapper, String devicSerialNumber, EmailPaymentArgs args, NotifyCWSEvent ne)
                : base(wrapper, devicSerialNumber, args.paymentGatewayId, ne)
        {
            m_EmailBackEndArgs = args;
        }

        public override String BuildJSONRequest(String requestId)
        {
            String parameters = new JsonHandler().Serialize<EmailPaymentArgs>(m_EmailBackEndArgs);
            return BuildJSONRequestWithPayload(requestId, "emailReceipt", parameters);
        }
    }
}
