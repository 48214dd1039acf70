/*
 * Starts phone-number entry on a card reader, and the typed number comes back in
 * PhoneEntryResults. Response handling comes from the card-reader command base; this class only
 * supplies the request JSON and refuses cancellation.
 */
namespace CWSWrapper
{
    internal class PhoneEntryRest : RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<PhoneEntryResults>, PhoneEntryResults>
    {
        private static readonly string START_JSON = " {{ \"requestId\":\"{0}\", \"method\":\"startPhoneEntryOnCardReader\"{1}, \"parameters\":{{ }} }}";

        public PhoneEntryRest(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        { }

        override public string BuildJSONRequest(string requestId)
        {
            return string.Format(START_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
        }

        /// <summary>
        /// Always reports that phone entry cannot be cancelled.
        /// </summary>
        override public bool Cancel()
        {
            return false;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute]
    public class PhoneEntryResults : CwsResultBase
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "phoneData")]
        public PhoneData PhoneData;
    }
}
