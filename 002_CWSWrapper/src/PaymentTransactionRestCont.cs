/*
 * Builds the JSON request that continues a payment transaction, in one of two shapes chosen by the
 * constructor that was used. The dictionary constructor writes chanId and paymentGatewayId into
 * the caller's dictionary and sends the whole dictionary as the parameters object. The
 * HandleBinLookupResultInfo constructor sets a flag, so the request instead nests that object,
 * serialized, beside the channel and gateway ids.
 */
using System;
using System.Collections.Generic;

namespace CWSWrapper
{
    internal class PaymentTransactionRestCont : PaymentTransactionRest
    {
        private Dictionary<String, String> m_RequiredInfo;
        private String m_ChanId;
        private HandleBinLookupResultInfo m_HandleBinLookupResultInfo;
        /// <summary>
        /// True only when the HandleBinLookupResultInfo constructor was used. BuildJSONRequest
        /// checks it first to pick the request shape.
        /// </summary>
        private Boolean handleBinLookupResultInfo;

        public PaymentTransactionRestCont(CWS wrapper, String deviceSerialNumber, String paymentGatewayId, String chanid,
                                            Dictionary<String, String> info, 
                                            NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, paymentGatewayId, ne)
        {
            m_RequiredInfo = info;
            m_ChanId = chanid;
            m_PaymentGatewayId = paymentGatewayId;
            // Writes into the caller's own dictionary, so the caller sees these two keys added or
            // overwritten. A null dictionary throws NullReferenceException here.
            m_RequiredInfo["chanId"] = chanid;
            m_RequiredInfo["paymentGatewayId"] = paymentGatewayId;
        }

        public PaymentTransactionRestCont(CWS wrapper, String deviceSerialNumber, String paymentGatewayId, String chanid,
                                            HandleBinLookupResultInfo info,
                                            NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, paymentGatewayId, ne)
        {
            handleBinLookupResultInfo = true;
            m_HandleBinLookupResultInfo = info;    
            m_ChanId = chanid;
            m_PaymentGatewayId = paymentGatewayId;
        }

        public override String BuildJSONRequest(String requestId)
        {
            if (handleBinLookupResultInfo)
            {
                var json = new JsonHandler().Serialize<HandleBinLookupResultInfo>(m_HandleBinLookupResultInfo);               
                return String.Format(BACKEND_HANDLE_BIN_LOOKUP_RESULT_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), m_ChanId, m_PaymentGatewayId, json);
            }

            // In this branch chanId and paymentGatewayId reach the request only as dictionary
            // entries, because the constructor put them there.
            String parameters = new JsonHandler().SerializeDictionary(m_RequiredInfo, true);
            return String.Format(BACKEND_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), parameters);
        }


        /// <summary>
        /// {2} receives the serialized dictionary as it is, so it must already be a complete JSON
        /// object.
        /// </summary>
        private static readonly string BACKEND_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"continuePaymentTransaction\"{1}, \"parameters\": {2} }}";
        private static readonly string BACKEND_HANDLE_BIN_LOOKUP_RESULT_JSON = " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"continuePaymentTransaction\"{1}, \"parameters\": {{ \"chanId\": \"{2}\", \"paymentGatewayId\": \"{3}\", \"HandleBinLookupResult\": {4} }} }}";
    }
}
