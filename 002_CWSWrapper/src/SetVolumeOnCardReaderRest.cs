/*
 * Sends setVolumeOnCardReader with a single volume value. The reply maps to a results type that
 * holds only the base fields.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    class SetVolumeOnCardReaderRest :
        RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<SetVolumeOnCardReaderResults>, SetVolumeOnCardReaderResults>
    {
        private static readonly string SET_VOLUME_JSON =
    " {{ \"requestId\":\"{0}\", \"method\":\"setVolumeOnCardReader\"{1}, \"parameters\":{{ " +
    "\"volume\": {2} " +
     "}} " +
     "}}";

        private string m_volume;

        public SetVolumeOnCardReaderRest(CWS wrapper, string deviceSerialNumber, string volume, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        {
            this.m_volume = volume;
        }

        public override string BuildJSONRequest(string requestId)
        {
            // A null volume is sent as JSON null rather than as an empty string. Any other value
            // is quoted as given, so HIGH becomes "HIGH".
            string volume = m_volume == null ? "null" : "\"" + m_volume + "\"";


            return string.Format(SET_VOLUME_JSON,
                requestId,
                getDeviceSerialNumberAsJsonParameter(),
                volume);
        }
    }

    [System.Runtime.Serialization.DataContractAttribute()]
    public class SetVolumeOnCardReaderResults : CwsResultBase
    {

    }
}
