/*
 * Base for api-target commands whose reply is a single result object of type T. It parses replies
 * into CwsRestApiResponse<T> and copies the result's Completed flag onto the response. A reply
 * counts as finished when either the base check or that flag says so.
 */
namespace CWSWrapper
{
    internal abstract class RestApiBaseImplementation<T> : RestBaseImplementation<T> where T : CwsResultBase
    {
        public RestApiBaseImplementation(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne) 
            : base(wrapper, deviceSerialNumber, ne)
        {
        }

        /// <summary>
        /// Api replies carry no events to forward, so nothing is added.
        /// </summary>
        protected override void AddEvents()
        {
        }

        protected override void CreateFailedResponse(string failedJsonString)
        {
            response = (new JsonHandler()).Deserialize<CwsRestApiResponse<T>>(failedJsonString);
        }

        protected override void CreateResponse(string jsonResponseFromCws)
        {
            response = (new JsonHandler()).Deserialize<CwsRestApiResponse<T>>(jsonResponseFromCws);
            if (response != null && response.data != null)
            {
                // Copying the flag here is what lets IsCompleted finish on the result's own
                // Completed value.
                response.completed = response.data.Completed;
            }
        }

        protected override bool IsCompleted(string jsonResponseFromCws)
        {
            if (base.IsCompleted(jsonResponseFromCws)) return true;

            if (response != null && response.completed) return true;

            return false;
        }
    }
}
