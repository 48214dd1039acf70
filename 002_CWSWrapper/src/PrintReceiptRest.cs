/*
 * Prints a receipt, then polls its status, and can cancel or continue the print between polls. The
 * start request sends formatted text and a base64 image. Every response is peeked to capture the
 * service's printRequestId, and each later poll names that id. SetCancel or SetContinue, called
 * from any thread, arms a one-shot flag that turns the next poll into a cancel or continue
 * request. On completion, the result goes to the blocking queue or the callback, whichever Process
 * or ProcessAsync set up.
 */
using System;
using System.Collections.Concurrent;


namespace CWSWrapper
{
    class PrintReceiptRest
        : RestApiBaseImplementation<PrintReceiptResults>
    {
        /// <summary>
        /// Both values are inserted verbatim inside JSON string quotes; a null value becomes an
        /// empty string.
        /// </summary>
        private static readonly string START_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"printer\", \"method\":\"startPrintReceiptOnPrinter\"{1}"
          + ", \"parameters\":{{ \"receipt\":{{ \"formattedText\":\"{2}\", \"base64EncodedImage\":\"{3}\" }} }} }}";

        private static readonly string STATUS_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"printer\", \"method\":\"getPrintReceiptStatusOnPrinter\"{1}"
          + ", \"parameters\":{{ \"printRequestId\": \"{2}\" }} }}";

        private static readonly string CANCEL_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"printer\", \"method\":\"cancelPrintReceiptOnPrinter\"{1}"
          + ", \"parameters\":{{ \"printRequestId\": \"{2}\" }} }}";

        private static readonly string CONTINUE_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"printer\", \"method\":\"continuePrintReceiptOnPrinter\"{1}"
          + ", \"parameters\":{{ \"printRequestId\": \"{2}\" }} }}";

        private BlockingCollection<PrintReceiptResults> m_PrintReceiptQueue;
        private event PrintReceiptComplete OnPrintReceiptComplete;

        private string m_Formatted;
        private string m_Base64;

        /// <summary>
        /// Set from every response in PeekAtJSON. Until a response supplies it, the status
        /// templates format it as an empty string.
        /// </summary>
        private string m_PrintRequestId;
        /// <summary>
        /// These flags are separate from the base class's private flag that Cancel() sets. They are
        /// read and reset only through the locked accessors below.
        /// </summary>
        private bool m_Cancel;
        private bool m_Continue;

        public PrintReceiptRest(
                CWS wrapper
                , string deviceSerialNumber
                , string formatted
                , string base64
                , NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_Formatted = formatted;
            m_Base64 = base64;
        }

        public override string BuildJSONStatus(string requestId, string origRequestId)
        {
            string status;
            // Cancel is checked before continue, and each Get call clears its flag, so an armed
            // request is sent once and later polls return to plain status. Example: after
            // SetContinue(true), the next poll is continuePrintReceiptOnPrinter and the one after
            // it is getPrintReceiptStatusOnPrinter.
            if (GetCancel())
            {
                status = string.Format(CANCEL_JSON,
                                requestId,
                                getDeviceSerialNumberAsJsonParameter(),
                                m_PrintRequestId);
            }
            else if (GetContinue())
            {
                status = string.Format(CONTINUE_JSON,
                                requestId,
                                getDeviceSerialNumberAsJsonParameter(),
                                m_PrintRequestId);
            }
            else
            {
                status = string.Format(STATUS_JSON,
                                requestId,
                                getDeviceSerialNumberAsJsonParameter(),
                                m_PrintRequestId);
            }
            return status;
        }

        protected override void PeekAtJSON()
        {
            // Runs for every parsed response, before the completion check, so the id is current
            // when BuildJSONStatus builds the next poll.
            m_PrintRequestId = response.data.printRequestId;
        }


        public override string BuildJSONRequest(string requestId)
        {
            return string.Format(START_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), m_Formatted, m_Base64);
        }


        public override bool BuildResultsAndFinish()
        {
            PostPrintReceiptComplete(response.data);
            return false;
        }

        public PrintReceiptResults Process()
        {
            m_PrintReceiptQueue = new BlockingCollection<PrintReceiptResults>();
            OnPrintReceiptComplete = null;
            m_Wrapper.QueueRest(this);
            PrintReceiptResults sr = m_PrintReceiptQueue.Take();
            m_PrintReceiptQueue = null;
            return sr;
        }

        public bool ProcessAsync(PrintReceiptComplete sc)
        {
            OnPrintReceiptComplete = sc;
            m_PrintReceiptQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

        private void PostPrintReceiptComplete(PrintReceiptResults sc)
        {
            // Setup...
            if (m_PrintReceiptQueue != null)
            {
                // Task wants to use Async/Await
                m_PrintReceiptQueue.Add(sc);
            }
            else
            {
                // Delegate...
                OnPrintReceiptComplete(sc);
                OnPrintReceiptComplete = null;
            }
        }

        /// <summary>
        /// Arming cancel clears continue, so at most one of the two is pending; SetCancel(false)
        /// clears both.
        /// </summary>
        public void SetCancel(bool cancel)
        {
            lock(this)
            {
                m_Continue = false;
                m_Cancel = cancel;
            }
        }

        public void SetContinue(bool cont)
        {
            // The same rule the other way round: arming continue drops any pending cancel.
            lock (this)
            {
                m_Continue = cont;
                m_Cancel = false;
            }
        }

        private bool GetCancel()
        {
            bool cancel = false;
            // The flag is read and reset in one locked step, so a set from another thread can't
            // land between the read and the clear.
            lock (this)
            {
                cancel = m_Cancel;
                m_Cancel = false;
            }

            return cancel;
        }

        private bool GetContinue()
        {
            bool cont = false;
            lock (this)
            {
                cont = m_Continue;
                m_Continue = false;
            }

            return cont;
        }

    }
}
