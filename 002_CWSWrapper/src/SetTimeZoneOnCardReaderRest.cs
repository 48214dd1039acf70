/*
 * Sends a card-reader command that sets the POS time zone. Its result type adds no fields to the
 * common ones.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    internal class SetTimeZoneOnCardReaderRest : RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<SetTimeZoneOnCardReaderResults>, SetTimeZoneOnCardReaderResults>
    {
        private static readonly string SET_TIME_ZONE_JSON = " {{ \"requestId\":\"{0}\", \"method\":\"setTimeZoneOnCardReader\"{1}, \"parameters\":{{ \"posTimeZone\": {2} }} }}";

        private string m_timeZone;

        public SetTimeZoneOnCardReaderRest(CWS wrapper, string deviceSerialNumber, string timeZone, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        {
            m_timeZone = timeZone;
        }

        override public string BuildJSONRequest(string requestId)
        {
            // A given zone is placed between quotes unchanged, so UTC becomes "posTimeZone":
            // "UTC". A null zone is written as the literal null.
            string timeZone = (null != m_timeZone) ? ("\"" + m_timeZone + "\"") : "null";
            return string.Format(SET_TIME_ZONE_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), timeZone);
        }
    }

    [DataContractAttribute]
    public class SetTimeZoneOnCardReaderResults : CwsResultBase
    {
    }
}
