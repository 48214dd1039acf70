/*
 * Base for payment gateway commands: replies are parsed into CwsRestPaymentGatewayCommandResponse.
 * The paymentGatewayCommand result receives the status text and the raw reply, and each of its
 * events receives the command's channel id. When a reply has data but no command, a subclass
 * supplies an empty result through createPaymentGatewayCommand, so those fields still have a
 * target.
 */
using System.Collections.Concurrent;

namespace CWSWrapper
{
    internal abstract class RestPaymentGatewayCommandBaseImplementation<T, V> : RestBaseImplementation<T>
        where T : CwsRestPaymentGatewayCommandResponseData<V>
        where V : CwsResultBase
    {
        /// <summary>
        /// Commands not tied to a device pass a null serial number on to the full constructor.
        /// </summary>
        public RestPaymentGatewayCommandBaseImplementation(CWS wrapper, NotifyCWSEvent ne)
            : this(wrapper, null, ne)
        {
        }

        public RestPaymentGatewayCommandBaseImplementation(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne)
            : base(wrapper, deviceSerialNumber, ne)
        {
        }

        protected override void AddEvents()
        {
            if (this.response != null && this.response.data != null && this.response.data.paymentGatewayCommand != null && this.response.data.paymentGatewayCommand.CWSEvents != null)
            {
                foreach (CWSEvent ev in this.response.data.paymentGatewayCommand.CWSEvents)
                {
                    // Overwrites any chanId the event already had with the command's own before
                    // forwarding it.
                    ev.chanId = response.data.paymentGatewayCommand.chanId;
                    AddEvent(ev);
                }
            }
        }

        protected override void CreateFailedResponse(string failedJsonString)
        {
            response = (new JsonHandler()).Deserialize<CwsRestPaymentGatewayCommandResponse<T, V>>(failedJsonString);
        }

        protected override void CreateResponse(string jsonResponseFromCws)
        {
            response = (new JsonHandler()).Deserialize<CwsRestPaymentGatewayCommandResponse<T, V>>(jsonResponseFromCws);
            if (response.data != null)
            {
                if (response.data.paymentGatewayCommand == null)
                {
                    // Only reached when data exists; a reply without data is left untouched and
                    // gets no result object.
                    response.data.paymentGatewayCommand = this.createPaymentGatewayCommand();
                }
                response.data.paymentGatewayCommand.StatusDetails = response.statusDetails;
                response.data.paymentGatewayCommand.RawJSON = jsonResponseFromCws;
            }
        }

        protected override bool IsCompleted(string jsonResponseFromCws)
        {
            // Completion is checked in order: the base rule, then the parsed flags, then the raw
            // text.
            if (base.IsCompleted(jsonResponseFromCws)) return true;

            if (response != null && (response.completed || ((response.data != null && response.data.paymentGatewayCommand != null) && response.data.paymentGatewayCommand.Completed)))
                return true;

            // Last resort on the raw text, requiring the exact form "completed":true without
            // spaces.
            if (jsonResponseFromCws.IndexOf("\"completed\":true") != -1) return true;

            return false;
        }

        /// <summary>
        /// Must return a new result instance; CreateResponse then fills in its StatusDetails and
        /// RawJSON.
        /// </summary>
        protected abstract V createPaymentGatewayCommand();
    }
}
