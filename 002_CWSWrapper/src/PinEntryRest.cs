/*
 * Starts PIN entry on a card reader for a given masked card number. Only the start request is
 * built here; the response type and result handling come from the card-reader command base class.
 */
using System.Diagnostics.CodeAnalysis;

namespace CWSWrapper
{
    class PinEntryRest
        : RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<PinEntryResults>, PinEntryResults>
    {
        private static readonly string START_JSON =
            " {{ \"requestId\":\"{0}\", \"method\":\"startPinEntryOnCardReader\"{1}"
            + ", \"parameters\":{{ \"maskedPan\":\"{2}\" }} }}";
        private string m_MaskedPan;

        public PinEntryRest(CWS wrapper, string deviceSerialNumber, string maskedPan, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_MaskedPan = maskedPan;
        }

        public override string BuildJSONRequest(string requestId)
        {
            // A null masked PAN is formatted as an empty string, giving "maskedPan":"".
            return string.Format(START_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), m_MaskedPan);
        }
    }
}
