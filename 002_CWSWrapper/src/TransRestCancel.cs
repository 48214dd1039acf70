/*
 * Cancels a card-reader transaction by id. It reuses TransRest's polling and delivery but sends a
 * cancelTransactionOnCardReader request, and its status queries use the transaction id rather than
 * the cancel's own request id. Because IsCancel returns true, a needs-authorization reply does not
 * end the poll early.
 */
using System;

namespace CWSWrapper
{
    internal class TransRestCancel : TransRest
    {
        static readonly String CONT_TRANS_JSON = " {{ \"requestId\":\"{0}\", \"method\":\"cancelTransactionOnCardReader\", \"parameters\":{{ \"id\":\"{1}\" }} }}";

        private string m_txnId = null;

        public TransRestCancel(CWS wrapper, string txnId, NotifyCWSEvent ne)
            : base(wrapper, null, ne)
        {
            m_txnId = txnId;
        }

        public override string BuildJSONRequest(String requestId)
        {
            return String.Format(CONT_TRANS_JSON, requestId, m_txnId);
        }

        public override String BuildJSONStatus(String requestId, String origRequestId)
        {
            return base.BuildJSONStatus(requestId, m_txnId);
        }

        protected override bool IsCancel()
        {
            return true;
        }
    }
}
