/*
 * Overrides the terminal's default language on the service's api target and returns the reported
 * language and country codes, blocking or by callback. BuildJSONRequest serializes the
 * OverrideDefaultTerminalLanguage object as the parameters. BuildResultsAndFinish passes
 * response.data unchanged to PostStatusComplete. The queue or callback set by Process or
 * ProcessAsync decides where the result goes.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    internal class OverrideLanguageRest : RestApiBaseImplementation<OverrideLanguageResults>
    {
        /// <summary>
        /// Slot 2 takes the serialized language object as a whole JSON object, and slot 1 must be
        /// empty or start with a comma.
        /// </summary>
        private static readonly String OVERRIDELANGUAGE_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"overrideDefaultTerminalLanguage\"{1}, \"parameters\": {2} }}";


        private event OverrideDefaultTerminalLanguageComplete OnOverrideLanguageComplete = null;

        private BlockingCollection<OverrideLanguageResults> m_OverrideLanguageQueue = null;
        private OverrideDefaultTerminalLanguage m_OverrideDefaultTerminalLanguage;


        public OverrideLanguageRest(String deviceSerialNumber, OverrideDefaultTerminalLanguage langInfo, CWS wrapper, NotifyCWSEvent ne) 
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_OverrideDefaultTerminalLanguage = langInfo;
        }

        public override string BuildJSONRequest(String requestId)
        {
            JsonHandler jsonHandler = new JsonHandler();
            string argsJson = jsonHandler.Serialize(m_OverrideDefaultTerminalLanguage);
            return String.Format(OVERRIDELANGUAGE_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), argsJson);
        }

        public override bool /* ContinueProcessing */ BuildResultsAndFinish()
        {

            PostStatusComplete(response.data);

            return false;
        }

        public OverrideLanguageResults Process()
        {
            // The queue must exist before QueueRest so the completion path finds it. Take then
            // blocks the calling thread until the reply is delivered.
            m_OverrideLanguageQueue = new BlockingCollection<OverrideLanguageResults>();
            OnOverrideLanguageComplete = null;

            m_Wrapper.QueueRest(this);

            OverrideLanguageResults results = m_OverrideLanguageQueue.Take();
            m_OverrideLanguageQueue = null;

            return results;
        }

        public Boolean ProcessAsync(OverrideDefaultTerminalLanguageComplete olc)
        {
            OnOverrideLanguageComplete = olc;
            m_OverrideLanguageQueue = null;

            m_Wrapper.QueueRest(this);

            return true;
        }

        private void PostStatusComplete(OverrideLanguageResults olr)
        {
            if (m_OverrideLanguageQueue != null)
            {
                m_OverrideLanguageQueue.Add(olr);
            }
            else
            {
                // Cleared after invoking so the callback fires only once.
                OnOverrideLanguageComplete(olr);
                OnOverrideLanguageComplete = null;
            }
        }
    }

    /// <summary>
    /// DataMember without a Name uses the property name, so these map reply members named
    /// languageCode and countryCode.
    /// </summary>
    [DataContract]
    public class OverrideLanguageResults : CwsResultBase
    {
        [DataMember]
        public string languageCode
        {
            get;
            set;
        }

        [DataMember]
        public string countryCode
        {
            get;
            set;
        }
    }
}
