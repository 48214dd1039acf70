/*
 * Fetches a device's connection configuration from the web service, using the same two delivery
 * modes as the other API requests. Process installs a fresh blocking queue, queues this request on
 * the wrapper and waits on Take until PostGetDeviceConfigComplete adds the parsed data.
 * ProcessAsync clears the queue and stores a callback instead. Whether the queue field is null is
 * the only switch between the modes, and the callback is dropped after one call.
 */
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal class GetDeviceConfigRest : RestApiBaseImplementation<GetDeviceConfigResults>
    {
        /// <summary>
        /// {0} is the request id and {1} the serial-number fragment. The parameters object is
        /// always empty.
        /// </summary>
        private static readonly string GETDEVICECONFIG_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"getDeviceConnectionConfiguration\"{1}, \"parameters\":{{ }} }}";

        private event GetDeviceConfigComplete OnGetDeviceConfigComplete;
        private BlockingCollection<GetDeviceConfigResults> m_GetDeviceConfigQueue;

        public GetDeviceConfigRest(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        { }

        override public string BuildJSONRequest(string requestId)
        {
            return string.Format(GETDEVICECONFIG_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
        }

        override public bool BuildResultsAndFinish()
        {
            PostGetDeviceConfigComplete(response.data);
            return false;
        }

        public GetDeviceConfigResults Process()
        {
            m_GetDeviceConfigQueue = new BlockingCollection<GetDeviceConfigResults>();
            OnGetDeviceConfigComplete = null;

            m_Wrapper.QueueRest(this);

            // Waits without a timeout until the response has been posted.
            GetDeviceConfigResults cr = m_GetDeviceConfigQueue.Take();
            m_GetDeviceConfigQueue = null;
            return cr;

        }

        public bool ProcessAsync(GetDeviceConfigComplete dc)
        {
            OnGetDeviceConfigComplete = dc;
            m_GetDeviceConfigQueue = null;

            m_Wrapper.QueueRest(this);
            return true;
        }

        private void PostGetDeviceConfigComplete(GetDeviceConfigResults cr)
        {
            if (null != m_GetDeviceConfigQueue)
            {
                m_GetDeviceConfigQueue.Add(cr);
            }
            else
            {
                // ProcessAsync must have stored a callback before this path is reached.
                OnGetDeviceConfigComplete(cr);
                OnGetDeviceConfigComplete = null;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute]
    public class GetDeviceConfigResults : CwsResultBase
    {
        [System.Runtime.Serialization.DataMember]
        public DeviceConnectionCriteria connectionCriteria;
    }
}
