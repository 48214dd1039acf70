/*
 * Defines the result for reading a card reader's daily reboot time and the request that asks for
 * it. The request class only builds its JSON. The shared card-reader command base it derives from
 * handles the generic response data and delivery.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class GetDailyRebootTimeResults : CwsResultBase
	{
		public GetDailyRebootTimeResults()
		{ 
		}
		[DataMember] public DailyRebootTimeData dailyRebootTimeData;
	} // class GetDailyRebootTimeResults

	class GetDailyRebootTimeRest : RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<GetDailyRebootTimeResults>,GetDailyRebootTimeResults>
	{
		public GetDailyRebootTimeRest(CWS wrapper, string deviceSerialNumber, NotifyCWSEvent ne) :
		 		 base(wrapper, deviceSerialNumber, ne)
		{
		}

		/// <summary>
		/// Unlike the api requests, this template has no targetType field, and its parameters
		/// object is always empty.
		/// </summary>
		public override string BuildJSONRequest(string requestId)
		{
			return string.Format(GETDAILYREBOOT_JSON,requestId, 
				getDeviceSerialNumberAsJsonParameter());
		}

		private static readonly string GETDAILYREBOOT_JSON =
			" {{ \"requestId\":\"{0}\", \"method\":\"getDailyRebootTimeOnCardReader\"{1}, \"parameters\":{{ }} }}";
	} // class GetDailyRebootTimeRest
} // namespace
