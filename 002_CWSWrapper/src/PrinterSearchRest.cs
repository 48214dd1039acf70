/*
 * Searches for printers and returns the results by blocking or through a callback. The start
 * request and the status poll are both fixed templates with no device serial number. The poll
 * ignores the original request id, so each poll asks the service for the current search results.
 * On completion, response.data.printersSearch goes to whichever path Process or ProcessAsync set
 * up.
 */
using System.Collections.Concurrent;


namespace CWSWrapper
{
    class PrinterSearchRest
        : RestPrintersSearchBaseImplementation<CwsRestPrintersSearchResponseData<PrinterSearchResults>,PrinterSearchResults>
    {
        private static readonly string START_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"printer\", \"method\":\"startPrintersSearch\" }}";

        private static readonly string STATUS_JSON =
             " {{ \"requestId\":\"{0}\", \"targetType\":\"printer\", \"method\":\"getPrintersSearchResults\", \"parameters\":{{  }} }}";

        private BlockingCollection<PrinterSearchResults> m_PrinterSearchQueue;
        private event PrinterSearchComplete OnPrinterSearchComplete;

        public PrinterSearchRest(CWS wrapper,NotifyCWSEvent ne)
            : base(wrapper, ne)
        {

        }

        public override string BuildJSONRequest(string requestId)
        {
            return string.Format(START_JSON, requestId);
        }

        public override string BuildJSONStatus(string requestId, string origRequestId)
        {
            // origRequestId is not used; only the new request id is inserted.
            return string.Format(STATUS_JSON, requestId);
        }

        public override bool BuildResultsAndFinish()
        {
            PrinterSearchResults results = response.data != null
                ? response.data.printersSearch
                : new PrinterSearchResults { StatusDetails = response.statusDetails };

            if (m_PrinterSearchQueue != null)
            {
                m_PrinterSearchQueue.Add(results);
            }
            else
            {
                OnPrinterSearchComplete(results);
                OnPrinterSearchComplete = null;
            }

            return false; // don't keep going
        }

        public PrinterSearchResults Process()
        {
            // The queue is created before the request is queued, so BuildResultsAndFinish adds to
            // it instead of calling the cleared callback. Take then blocks until that result
            // arrives.
            m_PrinterSearchQueue = new BlockingCollection<PrinterSearchResults>();
            OnPrinterSearchComplete = null;
            m_Wrapper.QueueRest(this);
            PrinterSearchResults rs = m_PrinterSearchQueue.Take();
            m_PrinterSearchQueue = null;
            return rs;
        }

        public bool ProcessAsync(PrinterSearchComplete sc)
        {
            OnPrinterSearchComplete = sc;
            m_PrinterSearchQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

    }
}
