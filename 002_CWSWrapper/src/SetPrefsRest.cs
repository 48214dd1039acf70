/*
 * Sets the preferred printer, card reader and port on the service and reports whether each was
 * updated, by blocking or through a one-shot callback. The request is one fixed template. On
 * completion, response.data goes to PostStatusComplete, which uses the queue when Process is
 * waiting and the callback otherwise.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    class SetPrefsRest
        : RestApiBaseImplementation<SetPrefsResults>
    {
        /// <summary>
        /// All three values are sent as JSON strings. Port 8080 becomes "port": "8080", and a null
        /// printer or reader becomes an empty string.
        /// </summary>
        private static readonly string PREFS_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"setPreferences\"{1}"
          + ", \"parameters\":{{ \"printer\": \"{2}\", \"reader\": \"{3}\", \"port\": \"{4}\" }} }}";

        private BlockingCollection<SetPrefsResults> m_SetPrefsQueue;
        private event SetPrefsComplete OnSetPrefsComplete;

        private string m_Printer;
        private string m_Reader;
        private int    m_Port;

        public SetPrefsRest(
                string deviceSerialNumber
                , string printer
                , string reader
                , int port
                , CWS wrapper
                , NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_Printer = printer;
            m_Reader = reader;
            m_Port = port;
        }

        public override string BuildJSONRequest(string requestId)
        {
            return string.Format(PREFS_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), m_Printer, m_Reader, m_Port);            
        }

        public override bool BuildResultsAndFinish()
        {
            PostStatusComplete(response.data);
            return false;
        }

        public SetPrefsResults Process()
        {
            // Set before the request is queued so the completion path finds it. Take then blocks
            // until the result is added, and the queue is dropped afterwards.
            m_SetPrefsQueue = new BlockingCollection<SetPrefsResults>();
            OnSetPrefsComplete = null;
            m_Wrapper.QueueRest(this);
            SetPrefsResults srr = m_SetPrefsQueue.Take();
            m_SetPrefsQueue = null;
            return srr;
        }

        public bool ProcessAsync(SetPrefsComplete sc)
        {
            OnSetPrefsComplete = sc;
            m_SetPrefsQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

        private void PostStatusComplete(SetPrefsResults sc)
        {
            // Setup...
            if (m_SetPrefsQueue != null)
            {
                // Task wants to use Async/Await
                m_SetPrefsQueue.Add(sc);
            }
            else
            {
                // Delegate...
                OnSetPrefsComplete(sc);
                // Cleared after one call, so later completions need a fresh ProcessAsync.
                OnSetPrefsComplete = null;
            }
        }
    }
}
