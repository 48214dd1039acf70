/*
 * Asks a card reader for its current volume with an empty parameters object and maps the reply's
 * cardReaderVolumeData into GetCardReaderVolumeResults.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    class GetCardReaderVolumeRest :
        RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<GetCardReaderVolumeResults>, GetCardReaderVolumeResults>
    {
        /// <summary>
        /// The command needs no parameters, so the template fills only the request id and the
        /// serial-number fragment.
        /// </summary>
        private static readonly string GETVOLUME_JSON =
    " {{ \"requestId\":\"{0}\", \"method\":\"getVolumeOnCardReader\"{1}, \"parameters\":{{ }} " +
     "}}"; 

        public GetCardReaderVolumeRest(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        {
        }

        public override string BuildJSONRequest(string requestId)
        {
            return string.Format(GETVOLUME_JSON,
                requestId,
                getDeviceSerialNumberAsJsonParameter()
                );
        }
        }


    [System.Runtime.Serialization.DataContractAttribute()]
    public class GetCardReaderVolumeResults : CwsResultBase
    {
        /// <summary>
        /// With no Name given, each field's own name is its JSON key, here and in volumeLevel
        /// below, so renaming a field changes the key expected in the reply.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardReaderVolumeData cardReaderVolumeData;
    }


    [System.Runtime.Serialization.DataContractAttribute()]
    public class CardReaderVolumeData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string volumeLevel;

    }
}
