/*
 * Requests version information from the service's api target and returns it, blocking or by
 * callback. BuildJSONRequest sends empty parameters plus the optional device fragment. When the
 * reply is parsed, BuildResultsAndFinish stamps the wrapper's own product version onto the results
 * before delivering them. VersionInfoResults maps the reply's cwsInfo, conconInfo and csdkInfo
 * members, while wrapperVersion is filled locally.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    ////{
    // "title": "Version Info Results with Conversion Service Version 1.7.7 Long Form",
    // "details": [
    //   {
    //      "requestId": "999888",
    //      "message": "Version Info Completed",
    //      "data": {
    //       "cwsInfo": {
    //         "cwsVersion": "string"
    //       },
    //       "conconInfo":
    //         {
    //             "conconVersion": "1.7.7"
    //          },
    //       "csdkVersion": "3.0.0",
    //       "csdkInfo":[{
    //         "version":"x",
    //         "componentName":"Payment Service SDK",
    //         "versionDetails":{
    //           "versionDetail":[{
    //                 "version":"y",
    //                 "name":"EmvPaymentServiceRequestVersion"
    //                 }
    //             ]
    //           },
    //        "dependentVersionDetails":{
    //           "dependentVersionDetail": [{
    //                 "version":"z",
    //                 "name":"EpxsdkVersion"
    //                }
    //            ]
    //          }
    //        }
    //      ]
    //    }
    //  }
    // ]
    //}
    internal class VersionInfoRest : RestApiBaseImplementation<VersionInfoResults>
    {
        /// <summary>
        /// Slot 1 follows the method name directly, so the device fragment must be empty or start
        /// with a comma to keep the JSON valid.
        /// </summary>
        private static readonly String APIINFO_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"getVersionInfo\"{1}, \"parameters\":{{ }} }}";
        private BlockingCollection<VersionInfoResults> m_StatusQueue = null;

        private event VersionInfoComplete OnStatusComplete = null;

        public VersionInfoRest(CWS wrapper, String deviceSerialNumber, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
        }

        public override string BuildJSONRequest(String requestId)
        {
            return String.Format(APIINFO_JSON, requestId, getDeviceSerialNumberAsJsonParameter());
        }

        public override bool /* ContinueProcessing */ BuildResultsAndFinish()
        {
            // note wrapper version is just made up on the fly and not sent back 
            // by actual CWSWrapper since cwrapper manages its own version.

            if (response.data != null)
                response.data.wrapperVersion = m_Wrapper.GetProductVersion();

            // Delivery happens after the stamp, so both callback and blocking readers see
            // wrapperVersion set.
            PostStatusComplete(response.data);

            return false;
        }

        public VersionInfoResults Process()
        {
            // The queue is set and the callback cleared before queueing, so PostStatusComplete
            // takes the queue branch. Take then returns the single result and the queue is
            // dropped.
            m_StatusQueue = new BlockingCollection<VersionInfoResults>();
            OnStatusComplete = null;

            m_Wrapper.QueueRest(this);

            VersionInfoResults vr = m_StatusQueue.Take();
            m_StatusQueue = null;

            return vr;
        }

        public Boolean ProcessAsync(VersionInfoComplete completionDelegate)
        {
            OnStatusComplete = completionDelegate;
            m_StatusQueue = null;

            m_Wrapper.QueueRest(this);

            return true;
        }

        /// <summary>
        /// Exactly one route per result: the queue when Process is waiting, otherwise the
        /// ProcessAsync callback, which is cleared after use so it fires once.
        /// </summary>
        private void PostStatusComplete(VersionInfoResults results)
        {
            if (m_StatusQueue != null)
            {
                m_StatusQueue.Add(results);
            }
            else
            {
                OnStatusComplete(results);
                OnStatusComplete = null;
            }
        }
    }

    [DataContract]
    public class VersionInfoResults : CwsResultBase
    {
        [DataMember(Name = "cwsInfo")]
        public CWSInfo CWSInfo;

        [DataMember(Name = "conconInfo")]
        public ConConInfo ConConInfo;

        /// <summary>
        /// An array, because the reply's csdkInfo lists one entry per component, each with its own
        /// version details.
        /// </summary>
        [DataMember(Name = "csdkInfo")]
        public VersionInfo[] csdkInfo;

        /// <summary>
        /// No DataMember attribute, so the DataContract reader never fills it from the reply;
        /// BuildResultsAndFinish sets it.
        /// </summary>
        public string wrapperVersion
        {
            get;
            set;
        }
    }
}
