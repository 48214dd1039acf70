/*
 * Holds an hour and minute value, the result type for setting a card reader's daily reboot time,
 * and the request that sends it. The request serializes the Time as the rebootTime parameter.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
	[DataContractAttribute]
	public class Time
	{ 
		public Time() { }

		/// <summary>
		/// No range check is made, so values such as 25 or -1 are stored and sent as given.
		/// </summary>
		public Time(int hour, int minute)
		{ 
			this.hour = hour;
			this.minute = minute;
		}

		/// <summary>
		/// The private setters keep the value fixed once constructed. Because the property is a
		/// data member, the data contract serializer still fills it.
		/// </summary>
		[DataMember]
		public int hour
		{
			get; private set;
		}

		[DataMember]
		public int minute
		{
			get; private set;
		}
	} // class Time

	[DataContractAttribute]
	public class SetDailyRebootTimeResults : CwsResultBase
	{
		public SetDailyRebootTimeResults()
		{ 
		}
	} // class SetDailyRebootTimeResults

	class SetDailyRebootTimeRest : RestCardReaderCommandBaseImplementation<CwsRestCardReaderCommandResponseData<SetDailyRebootTimeResults>,SetDailyRebootTimeResults>
	{
		public SetDailyRebootTimeRest(CWS wrapper, string deviceSerialNumber, Time rebootTime, NotifyCWSEvent ne) :
		 		 base(wrapper, deviceSerialNumber, ne)
		{
			m_RebootTime = rebootTime;
		}

		public override string BuildJSONRequest(string requestId)
		{
			// A null time is written as the JSON literal null, giving "parameters":{ "rebootTime":
			// null }.
			string rebootTimeJson = ((m_RebootTime==null)?"null":(new JsonHandler().Serialize(m_RebootTime)));
			return string.Format(SETDAILYREBOOT_JSON,requestId, 
				getDeviceSerialNumberAsJsonParameter(), rebootTimeJson);
		}

		Time m_RebootTime;

		private static readonly string SETDAILYREBOOT_JSON =
			" {{ \"requestId\":\"{0}\", \"method\":\"setDailyRebootTimeOnCardReader\"{1}, \"parameters\":{{ \"rebootTime\": {2} }} }}";
	} // class SetDailyRebootTimeRest
} // namespace
