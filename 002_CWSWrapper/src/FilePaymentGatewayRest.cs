/*
 * Builds the request that files a receipt. It serializes the whole PrintPaymentArgs as the payload
 * of BuildJSONRequestWithPayload under the method name fileReceipt. The gateway id comes from
 * args.paymentGatewayId, so a null args throws in the constructor.
 */
using System;

namespace CWSWrapper
{
    internal class FilePaymentGatewayRest : PaymentTransactionRest
    {
        private PrintPaymentArgs m_PrintBackEndArgs;

        public FilePaymentGatewayRest(CWS wrapper, String deviceSerialNumber, PrintPaymentArgs args, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, args.paymentGatewayId, ne)
        {
            m_PrintBackEndArgs = args;
        }

        public override String BuildJSONRequest(String requestId)
        {
            String parameters = new JsonHandler().Serialize<PrintPaymentArgs>(m_PrintBackEndArgs);
            return BuildJSONRequestWithPayload(requestId, "fileReceipt", parameters);
        }
    }
}
