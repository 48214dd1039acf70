/*
 * Starts connection configuration on a card reader by serializing a CardReaderConnection object as
 * the request's parameters, addressed to the cardReader target. The base command class sends the
 * request and parses the reply.
 */
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
    /// <summary>
    /// Provides methods to configure the connection the the card reader.
    /// </summary>
    /// <remarks>
    /// Sample json request start configuration:
    /// <code>
    /// {
    ///     "requestId":"123",
    ///     "method":"startConnectionConfigurationOnCardReader",
    ///     "parameters":
    ///     {   
    ///         "posPortID":"COM1",
    ///         "useConfiguredCredentialsForPairing":"true",
    ///         "posCsdkTerminalID":"CsdkTerminalId",
    ///         "posCsdkProcessorID":"CsdkProcessorId",
    ///         "posCsdkGroupID":"CsdkGroupId",
    ///         "posCsdkCredential":"CsdkCredential",
    ///         "posProperties":""
    ///     }
    /// }
    /// </code>
    /// </remarks>

    class ConfigureCardReaderConnectionRest :
        RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<ConfigureCardReaderConnectionResults>, ConfigureCardReaderConnectionResults>
    {
        private static readonly string CONFIGURECONNECTION_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"cardReader\", \"method\":\"startConnectionConfigurationOnCardReader\"{1}, \"parameters\": {2} }}";


        private CardReaderConnection m_cardReaderConnection;

        /// <summary>
        /// Takes the serial number first and the wrapper third, unlike the other commands, but
        /// passes them to the base in the usual order.
        /// </summary>
        public ConfigureCardReaderConnectionRest(string deviceSerialNumber, CardReaderConnection args, CWS wrapper, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        {
            m_cardReaderConnection = args;

        }

        public override string BuildJSONRequest(string requestId)
        {
            // A null connection object sends an empty parameters object instead of serializing
            // null.
            string parameters = "{ }";

            if(m_cardReaderConnection != null)
            {
                // The field names of CardReaderConnection, as serialized by JsonHandler, become
                // the parameter keys, so they must match the names the service reads.
                parameters = new JsonHandler().Serialize(m_cardReaderConnection);
            }

            return string.Format(CONFIGURECONNECTION_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), parameters);
        }

    }
}
