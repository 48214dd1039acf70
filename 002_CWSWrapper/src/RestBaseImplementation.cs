/*
 * Common request lifecycle for commands sent to the service. A derived class supplies the start
 * and status JSON and the deserialization. ParseJSONResults takes each reply, deserializes it,
 * records events and lets the subclass peek at it. It then completes, cancels or asks for another
 * poll. A return of true means keep polling, and BuildResultsAndFinish returns false to stop.
 * Events go to the optional callback and are also kept in a list.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;


namespace CWSWrapper
{
    abstract class RestBaseImplementation<T>
        : RestApiInterface
    {
        private static readonly string STATUS_JSON =
             " {{ \"requestId\":\"{0}\", \"method\":\"getCommandStatusOnCardReader\"{1}"
           + ", \"parameters\":{{ \"id\": \"{2}\" }} }}";

        /// <summary>
        /// A synthetic failure reply: the given text becomes statusDetails and completed is true,
        /// so the failure ends the command.
        /// </summary>
        private static readonly string FAILED_JSON =
            " {{ \"statusDetails\":\"{0}\",\"completed\":true }}";

        protected CWS m_Wrapper;
        internal CwsRestResponseBase<T> response;
        private bool m_Cancel;
        private event NotifyCWSEvent OnCWSEvent;
        protected List<CWSEvent> m_CWSEvents;


        /// <summary>
        /// Stays empty when no serial number is given, so templates that insert it after the method
        /// field simply omit it.
        /// </summary>
        private string m_deviceSerialNumberAsJsonParameter = "";

        public RestBaseImplementation( CWS wrapper , string deviceSerialNumber, NotifyCWSEvent ne)
        {
            m_Wrapper = wrapper;
            setDeviceSerialNumberAsJsonParameter(deviceSerialNumber);
            OnCWSEvent = ne;
            m_CWSEvents = new List<CWSEvent>();
        }

        public CWSEvent[] CWSEvents
        {
            get
            {
                return m_CWSEvents.ToArray();
            }
        }

        private void setDeviceSerialNumberAsJsonParameter(string deviceSerialNumber)
        {
            if (!String.IsNullOrEmpty(deviceSerialNumber))
            {
                // The leading comma lets this drop straight in after the method field. Example:
                // serial ABC gives , "deviceSerialNumber": "ABC".
                m_deviceSerialNumberAsJsonParameter = ", \"deviceSerialNumber\": \"" + deviceSerialNumber + "\"";
            }
        }

        protected string getDeviceSerialNumberAsJsonParameter()
        {
            return m_deviceSerialNumberAsJsonParameter;
        }

        public virtual string BuildJSONRequest(string requestId)
        {
            return null;
        }

        public virtual string BuildJSONStatus(string requestId, string origRequestId)
        {
            // Default status poll for card-reader commands: it asks for the status of the command
            // whose id is origRequestId.
            return string.Format(STATUS_JSON, requestId, m_deviceSerialNumberAsJsonParameter, origRequestId);
        }

        public virtual bool Cancel()
        {
            // Only sets a flag. The cancel takes effect in the next ParseJSONResults call, and
            // only if that reply did not already complete the command.
            m_Cancel = true;

            // We hope that the next time we try to
            // send a status request, that we can cancel
            // it, then...
            return true;
        }

        public abstract bool BuildResultsAndFinish();

        private bool _Complete()
        {
            // If BuildResultsAndFinish throws, the exception is logged and a failed response is
            // delivered instead; if that throws too, polling stops.
            bool ret = true;

            try
            {
                ret = BuildResultsAndFinish();
            }
            catch (Exception e)
            {
                Logger.Error("_Complete exception", e);
                Logger.Info(e.ToString());
                try
                {
                    ret = RestException(e);
                }
                catch (Exception failed)
                {
                    Logger.Error("_Complete exception", failed);
                    ret = false;
                }
            }

            return ret;
        }

        protected abstract void AddEvents();

        protected virtual void AddEvent(CWSEvent cwsEvent)
        {
            // The callback sees the event before it is stored in the list.
            NotifyEvent(cwsEvent);
            m_CWSEvents.Add(cwsEvent);
        }

        protected bool RestException(Exception e)
        {
            // The failed response is delivered at once through BuildResultsAndFinish, so a blocked
            // Process call receives a result instead of waiting.
            string failed = string.Format(FAILED_JSON, EscapeJsonString(e.ToString()));
            CreateFailedResponse(failed);

            // Do not proceed...
            return BuildResultsAndFinish();
        }

        protected static string EscapeJsonString(string s)
        {
            if (s == null) return null;
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                if (c == '"' || c == '\\')
                {
                    sb.Append('\\').Append(c);
                }
                else if (c < ' ')
                {
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        protected abstract void CreateResponse(string jsonResponseFromCws);
        protected abstract void CreateFailedResponse(string failedJsonResponse);

        protected virtual bool IsCompleted(string jsonResponseFromCws)
        {
            if (String.IsNullOrEmpty(jsonResponseFromCws))
            {
                response.completed = true;
                return true; // Can't do anything else...
            }

            // A plain substring match, so it recognizes only this exact spelling with no spaces
            // around the colon.
            if (jsonResponseFromCws.Contains("\"statusDetails\":\"INVALID_REQUEST_FORMAT\""))
            {
                response.completed = true;
                return true; // Nothing more we can do...
            }

            return false;
        }

        protected virtual void NotifyEvent(CWSEvent cwsevent)
        {
            if (OnCWSEvent != null)
            {
                OnCWSEvent(cwsevent);
            }
        }

        protected virtual void PeekAtJSON()
        {
        }

        public virtual bool ParseJSONResults(string jsonResponseFromCws)
        {
            try
            {
                
                // Deserialize the JSON stream into an object...
                CreateResponse(jsonResponseFromCws);

                // Order matters here. The response must exist before AddEvents and PeekAtJSON read
                // it, and PeekAtJSON runs before the completion check so subclasses also capture
                // ids from the final reply.
                AddEvents();

                PeekAtJSON();


                // Completed?
                if (IsCompleted(jsonResponseFromCws))
                {
                    return _Complete();
                }

                // Cancelled?
                if (m_Cancel)
                {
                    // The cancel is checked after completion, so a command that finishes in the
                    // same reply returns its real result rather than a cancellation.
                    CWSEvent ce = new CWSEvent();
                    ce.timeStamp = String.Format("{0}", CWS.CurrentTimeMillis());
                    ce.statusDetails = Errors.Canceled;
                    AddEvent(ce);

                    return RestException(new OperationCanceledException());
                }

                return true;
            }
            catch (Exception e)
            {
                Logger.Error("ParseJsonResults exception", e);
                Logger.Info(e.ToString());

                CWSEvent ce = new CWSEvent();
                ce.timeStamp = String.Format("{0}", CWS.CurrentTimeMillis());
                ce.statusDetails = e.ToString();
                AddEvent(ce);

                return RestException(e);
            }
        }
    }
}
