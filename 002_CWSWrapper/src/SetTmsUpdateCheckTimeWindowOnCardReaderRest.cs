/*
 * Builds setTmsUpdateCheckTimeWindowOnCardReader from a start time and duration given at
 * construction. The base command class sends the request and parses the reply into a results type
 * that has only the base fields.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
    /// <summary>
    /// Provides methods to set the Set TMS Update Time Window on a communication device.
    /// </summary>
    /// <remarks>
    /// Sample json request start configuration:
    /// <code>
    /// {
    ///     "requestId": "1123",
    ///     "method": "setTmsUpdateCheckTimeWindowOnCardReader",
    ///     "parameters": {
    ///         "startTime": "10:00",
    ///         "duration": "2"
    ///     }
    /// }
    /// </code>
    /// </remarks>
    class SetTmsUpdateCheckTimeWindowOnCardReaderRest :
        RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<SetTmsUpdateCheckTimeWindowOnCardReaderResults>, SetTmsUpdateCheckTimeWindowOnCardReaderResults>
    {
        /// <summary>
        /// Unlike the other templates here, {2} and {3} carry no quotes, so BuildJSONRequest must
        /// add them itself. This is what lets a missing start time be sent as a JSON null.
        /// </summary>
        private static readonly string SET_TMS_UPDATE_CHECK_TIME_WINDOW_JSON =
            " {{ \"requestId\":\"{0}\", \"method\":\"setTmsUpdateCheckTimeWindowOnCardReader\"{1}, \"parameters\":{{ \"startTime\": {2}, \"duration\": {3}}} }}";

        private string m_startTime;
        private int m_duration;

        public SetTmsUpdateCheckTimeWindowOnCardReaderRest(CWS wrapper, string deviceSerialNumber, string startTime, int duration, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        {
            this.m_startTime = startTime;
            this.m_duration = duration;
        }

        public override string BuildJSONRequest(string requestId)
        {
            // A null start time becomes the literal null. Any other value is wrapped in quotes
            // unchanged, so 10:00 becomes "10:00".
            string formatStartTime = m_startTime == null ? "null" : "\"" + m_startTime + "\"";
            string formatDuration = m_duration == 0 ? "1" : "\"" + m_duration + "\"";

            return string.Format(SET_TMS_UPDATE_CHECK_TIME_WINDOW_JSON,
                requestId,
                getDeviceSerialNumberAsJsonParameter(),
                formatStartTime,
                formatDuration);
        }
    }

    /// <summary>
    /// TMS update check time window results data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class SetTmsUpdateCheckTimeWindowOnCardReaderResults : CwsResultBase
    {
    }
}
