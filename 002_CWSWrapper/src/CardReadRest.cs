/*
 * Builds the JSON request that starts a card read on the card reader. It sends the serialized
 * CardReadArgs as the parameters, with the request id and the device serial-number text.
 */
using System;

namespace CWSWrapper
{
    internal class CardReadRest : RestCardReaderCommandBaseImplementation<
    CwsRestCardReaderCommandResponseData<CardReadResults>, CardReadResults>
    {
        private CardReadArgs m_CardReadArgs;

        public CardReadRest(String deviceSerialNumber, CardReadArgs args,
                                        CWS wrapper, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_CardReadArgs = args;
        }

        public override string BuildJSONRequest(String requestId)
        {
            // A null args still produces a valid parameters member, because an empty JSON object
            // is sent instead.
            String args = "{ }";
            if (m_CardReadArgs != null)
            {
                args = new JsonHandler().Serialize<CardReadArgs>(m_CardReadArgs);
            }
            return String.Format(CARDREAD_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), args);
        }

        /// <summary>
        /// Has no targetType member, unlike the payment-gateway requests. {1} follows the method
        /// entry directly, so the serial-number text must supply its own separator.
        /// </summary>
        private static readonly string CARDREAD_JSON = " {{ \"requestId\":\"{0}\", \"method\":\"startCardReadOnCardReader\"{1}, \"parameters\": {2} }}";
    }
}
