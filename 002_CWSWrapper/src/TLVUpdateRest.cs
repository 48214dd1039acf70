/*
 * Sends a tlvUpdate payment-gateway request for a card reader. The TLVArgs object is serialized as
 * the payload, and its paymentGatewayId and the serial number go to the base class.
 */
namespace CWSWrapper
{
    class TLVUpdateRest
        : PaymentTransactionRest
    {

        private TLVArgs m_TLVArgs;

        public TLVUpdateRest(CWS wrapper, string deviceSerialNumber, TLVArgs args, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, args.paymentGatewayId, ne)
        {
            m_TLVArgs = args;
        }

        public override string BuildJSONRequest(string requestId)
        {
            JsonHandler jsonHandler = new JsonHandler();
            string sTLVUpdateParameters = jsonHandler.Serialize<TLVArgs>(m_TLVArgs);

            return BuildJSONRequestWithPayload(requestId, "tlvUpdate", sTLVUpdateParameters);
        }
    }
}
