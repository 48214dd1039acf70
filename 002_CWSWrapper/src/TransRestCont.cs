/*
 * Continues a paused card transaction by sending response data back to the reader, then reuses
 * TransRest's polling and delivery. The same serialized EmvResponseData object is wrapped under
 * emvResponseData or msdResponseData, depending on the isEmv flag. Status queries use the
 * transaction id instead of the original request id.
 */
using System;

namespace CWSWrapper
{
    internal class TransRestCont : TransRest
    {
        static readonly String CONT_EMV_TRANS_JSON = " {{ \"requestId\":\"{0}\", \"method\":\"continueTransactionOnCardReader\", \"parameters\":{{ \"id\":\"{1}\", \"responseData\": {{ \"emvResponseData\": {2} }} }} }}";
        static readonly String CONT_MSD_TRANS_JSON = " {{ \"requestId\":\"{0}\", \"method\":\"continueTransactionOnCardReader\", \"parameters\":{{ \"id\":\"{1}\", \"responseData\": {{ \"msdResponseData\": {2} }} }} }}";

        private EmvResponseData m_EmvResponseData = null;

        private string m_txnId = null;
        private Boolean m_IsEmv;

        public TransRestCont(CWS wrapper, string txnId, EmvResponseData erd, Boolean isEmv, NotifyCWSEvent ne)
            : base(wrapper, null, ne)
        {
            m_txnId = txnId;
            m_EmvResponseData = erd;
            m_IsEmv = isEmv;
        }

        public override string BuildJSONRequest(String requestId)
        {
            // The payload is serialized once for both branches and only the wrapping key differs.
            // For example, isEmv false gives "responseData": { "msdResponseData": {...} } with the
            // same object inside.
            string emvJson = CreateJSONFromEmvResponseData();
            if (m_IsEmv)
            {
                return String.Format(CONT_EMV_TRANS_JSON, requestId, m_txnId, emvJson);
            }
            else
            {
                return String.Format(CONT_MSD_TRANS_JSON, requestId, m_txnId, emvJson);
            }
        }

        /// <summary>
        /// Substituting m_txnId makes every status poll ask about the transaction being continued,
        /// not about this continue request.
        /// </summary>
        public override String BuildJSONStatus(String requestId, String origRequestId)
        {
            return base.BuildJSONStatus(requestId, m_txnId);
        }

        private String CreateJSONFromEmvResponseData()
        {
            JsonHandler jsonHandler = new JsonHandler();
            return jsonHandler.Serialize(m_EmvResponseData);
        }


    }
}
