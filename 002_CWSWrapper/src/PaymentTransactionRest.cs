/*
 * Starts a payment transaction through the payment gateway, or asks for the status of one, and
 * returns the gateway command result by blocking or by callback. PeekAtJSON keeps the first chanId
 * seen in a response. BuildJSONStatus puts that chanId and the gateway id into the status request.
 * IsCompleted lets a response that carries requiredInformation end the wait. BuildResultsAndFinish
 * then builds a result even when no gateway data came back and routes it to the queue or callback
 * set by Process or ProcessAsync.
 */
using System;
using System.Collections.Concurrent;

using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	class PaymentTransactionRest : RestPaymentGatewayCommandBaseImplementation<CwsRestPaymentGatewayCommandResponseData<PaymentTransactionResults>,PaymentTransactionResults>
	{
		public PaymentTransactionRest(CWS wrapper, string deviceSerialNumber, PaymentArgs beargs, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
		{
			m_BackEndArgs = beargs;
			// beargs must not be null because it is read here at once. The gateway id is copied so
			// that status requests depend only on this field.
			m_PaymentGatewayId = m_BackEndArgs.paymentGatewayId;
		}

		// constructor used when doing a GetStatus
		public PaymentTransactionRest(CWS wrapper, string deviceSerialNumber, string paymentGatewayId, NotifyCWSEvent ne) : base(wrapper, deviceSerialNumber, ne)
		{
			// No payment args are kept, so this instance builds status requests. m_ChanId stays
			// null until a response sets it.
			m_BackEndArgs = null;
			m_PaymentGatewayId = paymentGatewayId;
		}

		public override string BuildJSONRequest(string requestId)
		{
			string args = new JsonHandler().Serialize(m_BackEndArgs);
			return String.Format(BACKEND_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), args);
		}

		/// <summary>
		/// origRequestId is not used. If no chanId has been seen yet, String.Format writes null as
		/// an empty string, giving "chanId": "".
		/// </summary>
		public override string BuildJSONStatus(string requestId,string origRequestId)
		{
			return String.Format(BACKEND_STATUS_JSON, requestId, getDeviceSerialNumberAsJsonParameter(), m_ChanId, m_PaymentGatewayId);
		}

		/// <summary>
		/// This uses the same envelope as BACKEND_JSON, but the method name is passed in. The
		/// payload must already be JSON because it is inserted unquoted as the parameters value.
		/// </summary>
		protected string BuildJSONRequestWithPayload(string requestId, string commandName, string payload)
		{
			return String.Format(BACKEND_WITH_COMMAND_NAME_JSON, requestId, commandName, getDeviceSerialNumberAsJsonParameter(), payload);
		}

		/// <summary>
		/// Only the first non-null chanId is kept. A later different one is logged and never
		/// replaces it. Missing gateway data or a missing chanId is logged and leaves m_ChanId as
		/// it was.
		/// </summary>
		protected override void PeekAtJSON()
		{
			if ((response.data != null) && (response.data.paymentGatewayCommand != null))
			{
				string chanId = response.data.paymentGatewayCommand.chanId;
				if (chanId != null)
				{
					if (m_ChanId == null)
						m_ChanId = chanId;
					else
					{
                        if (!chanId.Equals(m_ChanId))
							Logger.Error("PeekAtJSON - chanIds differ");
					}
				}
				else
					Logger.Error("PeekAtJSON - no chanId");
			}
			else
				Logger.Error("PeekAtJSON - no paymentGatewayData");
		}

		public override bool BuildResultsAndFinish()
		{
			// response.data.paymentGatewayCommand may be null in the case where a cancel is done before cws responds with any data in the data section
			// this way we ensure that response.data.paymentGatewayCommand exists and is setup with current completed and statusDetails data
			if (response.data == null)
			{
				response.data = new CwsRestPaymentGatewayCommandResponseData<PaymentTransactionResults>();
				response.data.paymentGatewayCommand = new PaymentTransactionResults();
				response.data.paymentGatewayCommand.Completed = response.completed;
			}
			else if (response.data.paymentGatewayCommand == null)
			{
				response.data.paymentGatewayCommand = new PaymentTransactionResults();
				response.data.paymentGatewayCommand.Completed = response.completed;
			}
			// These fields are copied in every case, overwriting any values the gateway command
			// carried with the envelope's status details and serial number.
			response.data.paymentGatewayCommand.StatusDetails = response.statusDetails;
            response.data.paymentGatewayCommand.deviceSerialNumber = response.deviceSerialNumber;

			PostBackEndComplete(response.data.paymentGatewayCommand);

			return false;
		}
			
		protected override void AddEvent(CWSEvent cwsEvent)
		{
			NotifyEvent(cwsEvent); // doesn't get added to memory because it has a requestId
			m_CWSEvents.Add(cwsEvent); // so that this event gets in the transaction log
		}

		/// <summary>
		/// Once the gateway command carries requiredInformation, this response counts as completed
		/// and is delivered as the result. Otherwise the base check decides.
		/// </summary>
		protected override bool IsCompleted(string jsonResponseFromCws) 
		{
			if  (response.data != null && response.data.paymentGatewayCommand != null && response.data.paymentGatewayCommand.requiredInformation != null)
				return true;
			else
				return base.IsCompleted(jsonResponseFromCws);
		}

		/// <summary>
		/// Blocks the calling thread until BuildResultsAndFinish posts to the queue. The queue is
		/// set before QueueRest so an early result is kept.
		/// </summary>
		public PaymentTransactionResults Process()
		{
			m_BackEndQueue = new BlockingCollection<PaymentTransactionResults>();
			OnBackEndComplete = null;
			m_Wrapper.QueueRest(this);
			PaymentTransactionResults results = m_BackEndQueue.Take();
			m_BackEndQueue = null;
			return results;
		}

		/// <summary>
		/// With the queue null, the result goes to sc together with the result's Warnings.
		/// </summary>
		public bool ProcessAsync(PaymentTransactionComplete sc)
		{
			OnBackEndComplete = sc;
			m_BackEndQueue = null;
			m_Wrapper.QueueRest(this);
			return true;
		}
		
		protected override PaymentTransactionResults createPaymentGatewayCommand()
		{
			return new PaymentTransactionResults();
		}

		/// <summary>
		/// If neither a queue nor a callback is set, the result is dropped. The callback is cleared
		/// after one use.
		/// </summary>
		void PostBackEndComplete(PaymentTransactionResults sc)
		{
			if (m_BackEndQueue != null)
				m_BackEndQueue.Add(sc);
			else
			{
				if (OnBackEndComplete != null)
				{
					OnBackEndComplete(sc, (sc).Warnings);
					OnBackEndComplete = null;
				}
			}
		}

		BlockingCollection<PaymentTransactionResults> m_BackEndQueue;
		PaymentArgs m_BackEndArgs;
		/// <summary>
		/// This field is set once by PeekAtJSON and read by BuildJSONStatus.
		/// </summary>
		string m_ChanId;
		protected string m_PaymentGatewayId;
		event PaymentTransactionComplete OnBackEndComplete;

		private static readonly string BACKEND_JSON
			= " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"startPaymentTransaction\"{1}, \"parameters\": {2} }}";

		private static readonly string BACKEND_WITH_COMMAND_NAME_JSON
			= " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"{1}\"{2}, \"parameters\": {3} }}";

		/// <summary>
		/// Both parameter slots sit inside quotes, so chanId and paymentGatewayId are sent as JSON
		/// strings.
		/// </summary>
		protected  static readonly string BACKEND_STATUS_JSON
			= " {{ \"requestId\":\"{0}\", \"targetType\":\"paymentGatewayConverge\", \"method\":\"getPaymentTransactionStatus\"{1}, \"parameters\":{{ \"chanId\": \"{2}\", \"paymentGatewayId\": \"{3}\" }} }}";
	}
} //CWSWrapper
