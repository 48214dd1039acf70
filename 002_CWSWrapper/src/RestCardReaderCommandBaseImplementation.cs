/*
 * Base for card reader commands: it parses replies into CwsRestCardReaderCommandResponse, forwards
 * the command's events, decides completion, and delivers one RESULT to the caller. A reply that
 * lacks a cardReaderCommand is rebuilt from a failure template, so the parsed result normally
 * carries StatusDetails and the raw reply text. BuildResultsAndFinish posts the result through
 * PostOperationeComplete, which uses m_resultQueue when Process is waiting and completionDelegate
 * otherwise. Process and ProcessAsync set up these two fields before queueing the command on the
 * wrapper.
 */
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal abstract class RestCardReaderCommandBaseImplementation<T, RESULT> : RestBaseImplementation<T>
        where T : CwsRestCardReaderCommandResponseData<RESULT>
        where RESULT : CwsResultBase
    {
        /// <summary>
        /// {0} appears twice, so statusDetails "Timeout" yields a reply whose top-level
        /// statusDetails and cardReaderCommand both say "Timeout", with both marked completed.
        /// </summary>
        private static string FAILED_JSON = " {{ \"statusDetails\":\"{0}\", \"completed\":true, \"data\":{{\"cardReaderCommand\":{{\"StatusDetails\":\"{0}\", \"completed\":true}}}} }}";

        /// <summary>
        /// Non-null only from the start to the end of Process.
        /// </summary>
        protected BlockingCollection<RESULT> m_resultQueue; // used when waiting for reply from CWS
        /// <summary>
        /// Set by setOperationCompleteEvent or ProcessAsync, and cleared after one delivery.
        /// </summary>
        protected event OnDemandCardReaderOperationComplete<RESULT> completionDelegate;

        public RestCardReaderCommandBaseImplementation(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
        }

        /// <summary>
        /// A delegate set here is discarded if Process is called afterwards, because Process clears
        /// it.
        /// </summary>
        public void setOperationCompleteEvent(OnDemandCardReaderOperationComplete<RESULT> completionDelegate)
        {
            this.completionDelegate = completionDelegate;
        }

        public override bool BuildResultsAndFinish()
        {
            // When the reply or its data is missing, default(RESULT) is posted, which is null
            // because RESULT is a class type.
            RESULT result = (response != null && response.data != null) ? response.data.cardReaderCommand : default(RESULT);
            PostOperationeComplete(result);
            return false;
        }

        public RESULT Process()
        {
            //
            // all commands to interact with Terminal are asynchronously. We need to switch them 
            // to be a synchronously call. The way we do so is to have the actual call block until it's complete.
            // the caller will use m_resultQueue to wait for the completion of the transactions.
            //
            m_resultQueue = new BlockingCollection<RESULT>();
            // Clearing the delegate leaves the queue as the only destination.
            completionDelegate = null;
            // The queue exists before the command is queued, so an early reply still finds it.
            m_Wrapper.QueueRest(this);
            // Waits for the single result posted by BuildResultsAndFinish.
            RESULT result = m_resultQueue.Take();
            m_resultQueue = null;

            return result;
        }

        /// <summary>
        /// Reports true regardless of how queueing went; the result later reaches the given
        /// delegate.
        /// </summary>
        public bool ProcessAsync(OnDemandCardReaderOperationComplete<RESULT> result)
        {
            this.completionDelegate = result;
            m_resultQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

        protected override void AddEvents()
        {
            // Each level is checked, so a reply without a command or without events adds nothing.
            if (this.response != null && this.response.data != null && this.response.data.cardReaderCommand != null && this.response.data.cardReaderCommand.CWSEvents != null)
            {
                foreach (CWSEvent ev in this.response.data.cardReaderCommand.CWSEvents)
                {
                    AddEvent(ev);
                }
            }
        }

        protected override void CreateFailedResponse(string failedJsonString)
        {
            response = (new JsonHandler()).Deserialize<CwsRestCardReaderCommandResponse<T, RESULT>>(failedJsonString);
        }

        protected override void CreateResponse(string jsonResponseFromCws)
        {
            response = (new JsonHandler()).Deserialize<CwsRestCardReaderCommandResponse<T, RESULT>>(jsonResponseFromCws);
            // Copies the top-level statusDetails and the raw JSON onto the result, so callers see
            // both without the envelope.
            if (response.data != null && response.data.cardReaderCommand != null)
            {
                response.data.cardReaderCommand.StatusDetails = response.statusDetails;
                response.data.cardReaderCommand.RawJSON = jsonResponseFromCws;
            }
            else
            {
                // String.Format writes a null statusDetails as empty text, giving
                // "statusDetails":"" in the template.
                string jsonFailed = string.Format(FAILED_JSON, EscapeJsonString(response.statusDetails));
                // Reparsing the template replaces the original response, so a completed result
                // object exists; the RawJSON kept is still the server's own reply text.
                response = (new JsonHandler()).Deserialize<CwsRestCardReaderCommandResponse<T, RESULT>>(jsonFailed);
                if (response.data != null && response.data.cardReaderCommand != null)
                {
                    response.data.cardReaderCommand.StatusDetails = response.statusDetails;
                    response.data.cardReaderCommand.RawJSON = jsonResponseFromCws;
                }
            }
        }

        protected override bool IsCompleted(string jsonResponseFromCws)
        {
            if (base.IsCompleted(jsonResponseFromCws)) return true;

            // Finishes on the envelope's completed flag or on the command's own Completed flag.
            if (response != null && (response.completed || ((response.data != null && response.data.cardReaderCommand != null) && response.data.cardReaderCommand.Completed)))
                return true;

            // Fallback on the raw text; it matches only the exact form with no space after the
            // colon.
            if (jsonResponseFromCws.IndexOf("\"completed\":true") != -1) return true;

            return false;
        }

        /// <summary>
        /// Delivers one result: to the waiting queue if present, otherwise to the delegate, which
        /// is then cleared.
        /// </summary>
        private void PostOperationeComplete(RESULT result)
        {
            if (m_resultQueue != null)
            {
                m_resultQueue.Add(result);
            }
            else
            {
                completionDelegate(result);
                completionDelegate = null;
            }
        }
    }
}
