/*
 * Requests printer information and returns it either by blocking or through a one-shot callback.
 * Process and ProcessAsync both queue this object on the wrapper. When the response completes,
 * BuildResultsAndFinish passes response.data to PostInfoComplete, which picks the delivery path by
 * whether the blocking queue is set.
 */
using System.Collections.Concurrent;

namespace CWSWrapper
{
    class PrinterInfoRest
        : RestApiBaseImplementation<PrinterInfoResults>
    {
        private static readonly string APIINFO_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"getPrinterInfo\"{1}"
            + ", \"parameters\":{{ }} }}";

        /// <summary>
        /// Non-null only while Process is waiting; its presence tells PostInfoComplete to deliver
        /// through the queue rather than the callback.
        /// </summary>
        private BlockingCollection<PrinterInfoResults> m_InfoQueue;
        private event PrinterInfoComplete OnInfoComplete;

        public PrinterInfoRest(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
        }

        public override string BuildJSONRequest(string requestId)
        {
            return string.Format(APIINFO_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
        }


        public override bool BuildResultsAndFinish()
        {
            PostInfoComplete(response.data);
            return false;
        }

        public PrinterInfoResults Process()
        {
            m_InfoQueue = new BlockingCollection<PrinterInfoResults>();
            OnInfoComplete = null;
            m_Wrapper.QueueRest(this);
            PrinterInfoResults ir = m_InfoQueue.Take();
            m_InfoQueue = null;
            return ir;
        }

        public bool ProcessAsync(PrinterInfoComplete completionDelegate)
        {
            OnInfoComplete = completionDelegate;
            m_InfoQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

        private void PostInfoComplete(PrinterInfoResults results)
        {
            if (m_InfoQueue != null)
            {
                m_InfoQueue.Add(results);
            }
            else
            {
                // The callback is cleared after one use, so another completion needs a new
                // ProcessAsync call.
                OnInfoComplete(results);
                OnInfoComplete = null;
            }
        }
    }
}
