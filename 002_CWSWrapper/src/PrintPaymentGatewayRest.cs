/*
 * Sends a printReceipt payment-gateway request. The whole PrintPaymentArgs object is serialized to
 * JSON and passed as the payload, and its paymentGatewayId goes to the base class with no device
 * serial number.
 */
namespace CWSWrapper
{
    class PrintPaymentGatewayRest
        : PaymentTransactionRest
    {

        private PrintPaymentArgs m_PrintBackEndArgs;

        public PrintPaymentGatewayRest(CWS wrapper, PrintPaymentArgs args, NotifyCWSEvent ne)
            : base(wrapper, null, args.paymentGatewayId, ne)
        {
            m_PrintBackEndArgs = args;
        }

        public override string BuildJSONRequest(string requestId)
        {
            JsonHandler jsonHandler = new JsonHandler();
            string sPrintBackEndParameters = jsonHandler.Serialize<PrintPaymentArgs>(m_PrintBackEndArgs);

            return BuildJSONRequestWithPayload(requestId, "printReceipt", sPrintBackEndParameters);
        }
    }
}
