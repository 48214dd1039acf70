/*
 * Starts signature capture on a card reader with no parameters, optionally addressed by serial
 * number. Result handling comes from the card-reader command base class, and the result type
 * carries the signature data.
 */
namespace CWSWrapper
{
    class SigCaptureRest
        : RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<SigCaptureResults>, SigCaptureResults>
    {
        private static readonly string START_JSON =
            " {{ \"requestId\":\"{0}\", \"method\":\"startSignatureCaptureOnCardReader\"{1}"
            + ", \"parameters\":{{ }} }}";

        public SigCaptureRest(string deviceSerialNumber, CWS wrapper, NotifyCWSEvent ne)
                : base(wrapper, deviceSerialNumber, ne)
        {
        }
            
        public override string BuildJSONRequest(string requestId)
        {
            return string.Format(START_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
        }
    }
}
