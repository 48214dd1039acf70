/*
 * Pushes a set of card reader keys with their key date to the reader and returns the service's
 * response, blocking or by callback. BuildJSONRequest builds the keys array by hand through
 * BuildJSONKeys and AppendKeyData instead of a serializer. It then places the array, the key date
 * and the optional device fragment into the start template. BuildResultsAndFinish passes
 * response.data straight through as UpdateKeysResults. PostUpdateKeysComplete delivers it to the
 * queue set by Process or the callback set by ProcessAsync.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    ////{
    // "title": "Update Keys Results",
    // "details": [
    //   {
    //      "requestId": "111222",
    //      "message": "Update Keys Completed",
    //      "data": {
    //       "responseData": "stringData"
    //       }
    //    }
    //  ]
    // }
    [Obsolete("Obsolete - marked as obsolete in 5.7.0.  To be removed in upcoming release.")]
    internal class UpdateKeysRest : RestApiBaseImplementation<UpdateKeysResults>
    {
        private event UpdateKeysComplete OnUpdateKeysComplete = null;

        /// <summary>
        /// Slot 2 is placed inside quotes and slot 3 inside the brackets, so the key date is sent
        /// as a JSON string and the keys as an array of objects. Slot 1 must be empty or begin with
        /// a comma.
        /// </summary>
        private static readonly String START_JSON = " {{ \"requestId\":\"{0}\", \"method\":\"updateKeysOnCardReader\"{1}, \"parameters\":{{\"keyDate\":\"{2}\", \"keys\": [ {3} ] }} }}";

        private BlockingCollection<UpdateKeysResults> m_UpdateKeysQueue = null;

        private string m_KeyDate;
        private KeyData[] m_KeyData;

        public UpdateKeysRest(CWS wrapper, string keydate, KeyData[] keydata, NotifyCWSEvent ne)
            : base(wrapper, null, ne)
        {
            m_KeyDate = keydate;
            m_KeyData = keydata;
        }

        public override string BuildJSONRequest(String requestId)
        {
            var keyDateJson = BuildJSONKeys();

            return String.Format(START_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), m_KeyDate, keyDateJson);
        }

        /// <summary>
        /// Joins one object per key with commas, and the first flag keeps a leading comma out.
        /// Example: two keys give {"rId":"a",...},{"rId":"b",...}, while an empty array gives an
        /// empty string and so "keys": [  ].
        /// </summary>
        private String BuildJSONKeys()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            Boolean first = true;
            // m_KeyData must not be null; foreach over a null array throws.
            foreach (KeyData kd in m_KeyData)
            {
                if (!first)
                {
                    sb.Append(",");
                }
                sb.Append("{");
                AppendKeyData(kd, sb);
                sb.Append("}");
                first = false;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes seven fields in fixed order, each value wrapped in quotes as a string. Values are
        /// inserted without escaping, so they must hold no quote or backslash characters to keep
        /// the JSON valid. A null field is formatted as an empty string, and only the last field
        /// has no trailing comma.
        /// </summary>
        private  void AppendKeyData(KeyData kd, System.Text.StringBuilder sb)
        {
            sb.Append("\"rId\":");
            sb.Append(String.Format("\"{0}\",", kd.rId));
            sb.Append("\"hashId\":");
            sb.Append(String.Format("\"{0}\",", kd.hashId));
            sb.Append("\"cAPublicKeyIndex\":");
            sb.Append(String.Format("\"{0}\",", kd.cAPublicKeyIndex));
            sb.Append("\"digitalSignatureId\":");
            sb.Append(String.Format("\"{0}\",", kd.digitalSignatureId));
            sb.Append("\"cAPublicKey\":");
            sb.Append(String.Format("\"{0}\",", kd.cAPublicKey));
            sb.Append("\"exponent\":");
            sb.Append(String.Format("\"{0}\",", kd.exponent));
            sb.Append("\"checkSum\":");
            sb.Append(String.Format("\"{0}\"", kd.checkSum));
        }

        public override bool /* ContinueProcessing */ BuildResultsAndFinish()
        {

            // response.data is already an UpdateKeysResults, so it is delivered without copying
            // fields.
            this.PostUpdateKeysComplete(response.data);

            return false;
        }

        public UpdateKeysResults Process()
        {
            // The queue is set before QueueRest so that PostUpdateKeysComplete takes the queue
            // branch. Take then blocks until the result is added.
            m_UpdateKeysQueue = new BlockingCollection<UpdateKeysResults>();
            OnUpdateKeysComplete = null;

            m_Wrapper.QueueRest(this);

            UpdateKeysResults vr = m_UpdateKeysQueue.Take();
            m_UpdateKeysQueue = null;

            return vr;
        }

        public Boolean ProcessAsync(UpdateKeysComplete sc)
        {
            OnUpdateKeysComplete = sc;
            m_UpdateKeysQueue = null;

            m_Wrapper.QueueRest(this);

            return true;
        }

        /// <summary>
        /// Exactly one route per result: the queue when Process is waiting, otherwise the
        /// ProcessAsync callback, which is cleared so it fires once.
        /// </summary>
        private void PostUpdateKeysComplete(UpdateKeysResults sc)
        {
            if (m_UpdateKeysQueue != null)
            {
                m_UpdateKeysQueue.Add(sc);
            }
            else
            {
                OnUpdateKeysComplete(sc);
                OnUpdateKeysComplete = null;
            }
        }
    }
}
