/*
 * Base for card reader search commands: it parses replies into CwsRestCardReadersSearchResponse
 * and exposes the cardReadersSearch result with its events, status text and raw reply. Completion
 * is judged only from that parsed reply and the raw text; this base does not first ask
 * base.IsCompleted.
 */
namespace CWSWrapper
{
    internal abstract class RestCardReadersSearchBaseImplementation<T, V> : RestBaseImplementation<T>
        where T : CwsRestCardReadersSearchResponseData<V>
        where V : CwsResultBase
    {
        public RestCardReadersSearchBaseImplementation(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
        }

        protected override void AddEvents()
        {
            // Forwards every event of the search result; a reply lacking data, the search result
            // or its event list adds none.
            if (this.response != null && this.response.data != null && this.response.data.cardReadersSearch != null && this.response.data.cardReadersSearch.CWSEvents != null)
            {
                foreach (CWSEvent ev in this.response.data.cardReadersSearch.CWSEvents)
                {
                    AddEvent(ev);
                }
            }
        }

        protected override void CreateFailedResponse(string failedJsonString)
        {
            response = (new JsonHandler()).Deserialize<CwsRestCardReadersSearchResponse<T, V>>(failedJsonString);
        }

        protected override void CreateResponse(string jsonResponseFromCws)
        {
            response = (new JsonHandler()).Deserialize<CwsRestCardReadersSearchResponse<T, V>>(jsonResponseFromCws);
            if (response.data != null && response.data.cardReadersSearch != null)
            {
                // The envelope's statusDetails and the raw reply are copied onto the search
                // result; nothing is copied when data or the search result is absent.
                response.data.cardReadersSearch.StatusDetails = response.statusDetails;
                response.data.cardReadersSearch.RawJSON = jsonResponseFromCws;
            }
        }

        protected override bool IsCompleted(string jsonResponseFromCws)
        {
            // A reply is finished when either the envelope or the search result reports
            // completion.
            if (response != null && (response.completed || ((response.data != null && response.data.cardReadersSearch != null) && response.data.cardReadersSearch.Completed)))
                return true;

            // Raw-text fallback that finds only the exact sequence "completed":true, with no
            // whitespace.
            if (jsonResponseFromCws.IndexOf("\"completed\":true") != -1) return true;

            return false;
        }
    }
}
