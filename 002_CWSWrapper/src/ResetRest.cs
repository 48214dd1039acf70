/*
 * Sends a parameterless reset command to a card reader, optionally addressed by serial number;
 * result handling comes from the card-reader command base class.
 */
namespace CWSWrapper
{
    class ResetRest
        : RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<ResetResults>, ResetResults>
    {
        private static readonly string START_JSON =
            " {{ \"requestId\":\"{0}\", \"method\":\"startResetOnCardReader\"{1}"
            + ", \"parameters\":{{ }} }}";

        /// <summary>
        /// Takes the serial number before the wrapper, the reverse of the base constructor's order.
        /// </summary>
        public ResetRest(string deviceSerialNumber, CWS wrapper, NotifyCWSEvent ne)
                : base(wrapper, deviceSerialNumber, ne)
        {
        }

        public override string BuildJSONRequest(string requestId)
        {
            return string.Format(START_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
        }
    }    
}
