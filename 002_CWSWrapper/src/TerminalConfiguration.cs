/*
 * Holds a terminal's country code and currency code as strings.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{

	[DataContract]
	public class TerminalConfiguration
	{
		[DataMember]
		public string countryCode { get; set; }

		[DataMember]
		public string currencyCode { get; set; }
	}
}
