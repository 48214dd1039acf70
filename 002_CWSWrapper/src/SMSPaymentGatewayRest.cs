/*
 * Sends an SMS receipt through a payment gateway. The whole SMSPaymentArgs, with null members
 * stripped, becomes the payload of a smsReceipt request built by PaymentTransactionRest, and the
 * gateway id is also taken from those args.
 */
namespace CWSWrapper
{
    internal class SMSPaymentGatewayRest : PaymentTransactionRest
    {
        private SMSPaymentArgs m_SMSBackEndArgs;

        public SMSPaymentGatewayRest(CWS wrapper, string devicSerialNumber, SMSPaymentArgs args, NotifyCWSEvent ne) : base(wrapper, devicSerialNumber, args.paymentGatewayId, ne)
        {
            m_SMSBackEndArgs = args;
        }

        override public string BuildJSONRequest(string requestId)
        {
            return BuildJSONRequestWithPayload(requestId, "smsReceipt", new JsonHandler().Serialize<SMSPaymentArgs>(m_SMSBackEndArgs));
        }
    }
}
