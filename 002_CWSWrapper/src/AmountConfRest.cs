/*
 * Builds the startAmountConfirmationOnCardReader request for one card reader. The amount,
 * currency, type and reset flag are fixed when the object is constructed. The inherited
 * card-reader command machinery sends the request and parses replies into AmountConfResults, whose
 * amountConfirmationData member carries the outcome.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization.Json;


namespace CWSWrapper
{
    class AmountConfRest : RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<AmountConfResults>, AmountConfResults>
    {
        /// <summary>
        /// Braces are doubled because the text is a String.Format template. {1} receives the
        /// serial-number fragment from getDeviceSerialNumberAsJsonParameter and sits right after
        /// the method name with no comma of its own, so any comma must come from that fragment.
        /// </summary>
        private static readonly string START_JSON =
    " {{ \"requestId\":\"{0}\", \"method\":\"startAmountConfirmationOnCardReader\"{1}, \"parameters\":{{ " +
    "\"amount\":\"{2}\", " +
    "\"currency\":\"{3}\", " +
    "\"type\":\"{4}\",   " +
      "\"resetCardReader\":\"{5}\"}} " +
     "}}";

        private string m_Amount, m_Currency, m_Type;
        private bool m_ResetCardReader;

        public AmountConfRest(CWS wrapper, string deviceSerialNumber, string amount, string currency, string type, bool resetCardReader, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
        {
            m_Amount = amount;
            m_Currency = currency;
            m_Type = type;
            m_ResetCardReader = resetCardReader;
        }

        public override String BuildJSONRequest(string requestId)
        {
            // The flag goes out as the quoted string 1 or 0, never as true or false. Amount,
            // currency and type are placed between quotes exactly as given.
            return String.Format(START_JSON,
                requestId,
                getDeviceSerialNumberAsJsonParameter(),
                m_Amount,
                m_Currency,
                m_Type,
                (m_ResetCardReader ? 1 : 0));
        }
    }

    [System.Runtime.Serialization.DataContractAttribute()]
    public class AmountConfResults : CwsResultBase
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name ="amountConfirmationData")]
        public AmountConfirmationData AmountConfirmationData;
    }
}
