/*
 * Sets the transaction lane number on the service and returns the result by blocking or through a
 * one-shot callback. Process and ProcessAsync choose the delivery path before queueing the
 * request. When the command completes, PostStatusComplete follows whichever path is set.
 */
using System;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    class SetTransactionLaneNumberRest
        : RestApiBaseImplementation<SetTransactionLaneNumberResults>
    {
        /// <summary>
        /// {2} has no quotes in the template, so BuildJSONRequest supplies either a quoted string
        /// or the bare JSON literal null.
        /// </summary>
        private static readonly string SET_LANE_NUMBER_JSON =
            " {{ \"requestId\":\"{0}\", \"targetType\":\"api\", \"method\":\"setTransactionLaneNumber\"{1}"
          + ", \"parameters\":{{ \"laneNumber\": {2} }} }}";

        private BlockingCollection<SetTransactionLaneNumberResults> m_SetTransactionLaneNumberQueue;
        private event SetTransactionLaneNumberComplete OnSetTransactionLaneNumberComplete;

        private string m_LaneNumber;

        public SetTransactionLaneNumberRest(
                string deviceSerialNumber
                , string laneNumber
                , CWS wrapper
                , NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
            m_LaneNumber = laneNumber;
        }

        public override string BuildJSONRequest(string requestId)
        {
            // Example: lane 12 becomes "laneNumber": "12", and a null lane sends "laneNumber":
            // null. An empty string sends "" rather than null.
            string theLaneNumberParam = m_LaneNumber == null ? "null" : String.Format("\"{0}\"", m_LaneNumber);

            return string.Format(SET_LANE_NUMBER_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), theLaneNumberParam);
        }

        public override bool BuildResultsAndFinish()
        {
            PostStatusComplete(response.data);
            return false;
        }

        public SetTransactionLaneNumberResults Process()
        {
            // The queue is created and the callback cleared before the request is queued, so the
            // result lands in the queue and Take returns it.
            m_SetTransactionLaneNumberQueue = new BlockingCollection<SetTransactionLaneNumberResults>();
            OnSetTransactionLaneNumberComplete = null;
            m_Wrapper.QueueRest(this);
            SetTransactionLaneNumberResults srr = m_SetTransactionLaneNumberQueue.Take();
            m_SetTransactionLaneNumberQueue = null;
            return srr;
        }

        public bool ProcessAsync(SetTransactionLaneNumberComplete stlnc)
        {
            OnSetTransactionLaneNumberComplete = stlnc;
            m_SetTransactionLaneNumberQueue = null;
            m_Wrapper.QueueRest(this);
            return true;
        }

        private void PostStatusComplete(SetTransactionLaneNumberResults stlnr)
        {
            // Setup...
            if (m_SetTransactionLaneNumberQueue != null)
            {
                // Task wants to use Async/Await
                m_SetTransactionLaneNumberQueue.Add(stlnr);
            }
            else
            {
                // Delegate...
                OnSetTransactionLaneNumberComplete(stlnr);
                // One-shot: cleared after it runs.
                OnSetTransactionLaneNumberComplete = null;
            }
        }


    }
}
