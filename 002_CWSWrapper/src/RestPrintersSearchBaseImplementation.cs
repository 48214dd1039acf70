/*
 * Base for printer search commands: replies are parsed into CwsRestPrintersSearchResponse, and the
 * printersSearch result is given the status text and raw reply. The result's events are forwarded,
 * and completion is decided in three steps.
 */
namespace CWSWrapper
{
    internal abstract class RestPrintersSearchBaseImplementation<T, V> : RestBaseImplementation<T>
        where T : CwsRestPrintersSearchResponseData<V>
        where V : CwsResultBase
    {
        /// <summary>
        /// Printer searches are never bound to a device, so a null serial number is always passed
        /// to the base.
        /// </summary>
        public RestPrintersSearchBaseImplementation(CWS wrapper, NotifyCWSEvent ne)
            : base(wrapper, null, ne)
        {
        }

        protected override void AddEvents()
        {
            // Any missing level, from the response down to the event list, means no events are
            // added.
            if (this.response != null && this.response.data != null && this.response.data.printersSearch != null && this.response.data.printersSearch.CWSEvents != null)
            {
                foreach (CWSEvent ev in this.response.data.printersSearch.CWSEvents)
                {
                    AddEvent(ev);
                }
            }
        }

        protected override void CreateFailedResponse(string failedJsonString)
        {
            response = (new JsonHandler()).Deserialize<CwsRestPrintersSearchResponse<T, V>>(failedJsonString);
        }

        protected override void CreateResponse(string jsonResponseFromCws)
        {
            response = (new JsonHandler()).Deserialize<CwsRestPrintersSearchResponse<T, V>>(jsonResponseFromCws);
            // Status text and raw reply are attached only when data and printersSearch are both
            // present.
            if (response.data != null && response.data.printersSearch != null)
            {
                response.data.printersSearch.StatusDetails = response.statusDetails;
                response.data.printersSearch.RawJSON = jsonResponseFromCws;
            }
        }

        protected override bool IsCompleted(string jsonResponseFromCws)
        {
            // Completion is checked in order: the base class rule, then the parsed flags, then the
            // raw text.
            if (base.IsCompleted(jsonResponseFromCws)) return true;

            if (response != null && (response.completed || ((response.data != null && response.data.printersSearch != null) && response.data.printersSearch.Completed)))
                return true;

            // Matches only the literal text, with no whitespace around the colon.
            if (jsonResponseFromCws.IndexOf("\"completed\":true") != -1) return true;

            return false;
        }
    }
}
