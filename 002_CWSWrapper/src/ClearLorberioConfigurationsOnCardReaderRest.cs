/*
 * Sends clearLorberioConfigurationsOnCardReader with the list of configuration types supplied at
 * construction, written as a JSON string array. The results type carries only the base result
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
    class ClearLorberioConfigurationsOnCardReaderRest :
        RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<ClearLorberioConfigurationsOnCardReaderResults>, ClearLorberioConfigurationsOnCardReaderResults>
    {
        private static readonly string REQUEST_JSON_TEMPLATE =
        " {{ \"requestId\":\"{0}\", \"method\":\"clearLorberioConfigurationsOnCardReader\"{1}, " +
        "\"parameters\":{{ \"lorberioConfigurations\": [{2}]}} " +
        "}}";

        List<LorberioConfigurationType> m_lorberioConfigratins;

        public ClearLorberioConfigurationsOnCardReaderRest(CWS wrapper, string deviceSerialNumber, List<LorberioConfigurationType> lorberioConfigratins, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        {
            m_lorberioConfigratins = lorberioConfigratins;
        }

        public override String BuildJSONRequest(string requestId)
        {
            return String.Format(REQUEST_JSON_TEMPLATE,
                requestId,
                getDeviceSerialNumberAsJsonParameter(),
                createJsonForLorberioConfigurations());
        }

        private string createJsonForLorberioConfigurations()
        {
            // A null or empty list yields an empty string, so the request carries
            // "lorberioConfigurations": [] instead of failing.
            if(m_lorberioConfigratins == null || m_lorberioConfigratins.Count == 0)
            {
                return "";
            }

            string resJson = "";
            // Each item is written as its ToString() text in quotes, with a comma before every
            // item except the first. For example, two items whose text is A and B give "A","B".
            foreach(LorberioConfigurationType ect in m_lorberioConfigratins)
            {
                if(resJson.Length != 0)
                {
                    resJson +=",";
                }
                resJson += "\"" + ect.ToString() +"\"";
            }
            
            return resJson;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute()]
    public class ClearLorberioConfigurationsOnCardReaderResults : CwsResultBase
    {

    }
}
