/*
 * Response handling shared by on-demand commands, whose result sits at data.onDemandCommand in the
 * reply. It parses replies into the on-demand response type and copies the top-level statusDetails
 * and the raw text onto the result. It also forwards the result's queued events and decides when a
 * command has completed. These commands are built without a device serial number.
 */
namespace CWSWrapper
{
    internal abstract class RestOnDemandCommandBaseImplementation<T, V> : RestBaseImplementation<T>
        where T : CwsRestOnDemandCommandResponseData<V>
        where V : CwsResultBase
    {
        public RestOnDemandCommandBaseImplementation(CWS wrapper, NotifyCWSEvent ne) : base(wrapper, null, ne)
        { }

        override protected void AddEvents()
        {
            // Every link down to the event array is checked, so a reply with no result or no
            // events adds nothing.
            if ((null != response) && (null != response.data) && (null != response.data.onDemandCommand) && (null != response.data.onDemandCommand.CWSEvents))
            {
                foreach (CWSEvent cwsEvent in response.data.onDemandCommand.CWSEvents)
                {
                    AddEvent(cwsEvent);
                }
            }
        }

        override protected void CreateFailedResponse(string failedJsonString)
        {
            response = new JsonHandler().Deserialize<CwsRestOnDemandCommandResponse<T, V>>(failedJsonString);
        }

        override protected void CreateResponse(string jsonResponseFromCws)
        {
            response = new JsonHandler().Deserialize<CwsRestOnDemandCommandResponse<T, V>>(jsonResponseFromCws);

            if ((null != response.data) && (null != response.data.onDemandCommand))
            {
                response.data.onDemandCommand.StatusDetails = response.statusDetails;
                response.data.onDemandCommand.RawJSON = jsonResponseFromCws;
            }
        }

        override protected bool IsCompleted(string jsonResponseFromCws)
        {
            if (base.IsCompleted(jsonResponseFromCws))
            {
                return true;
            }

            // A command is complete if the base says so, if the envelope or the inner result is
            // flagged completed, or if the raw text contains "completed":true written with no
            // spaces. The text test also works when response is still null.
            return ((null != response) && (response.completed || ((null != response.data) && (null != response.data.onDemandCommand) && (response.data.onDemandCommand.Completed))))
                || (-1 != jsonResponseFromCws.IndexOf("\"completed\":true"));
        }
    }
}
