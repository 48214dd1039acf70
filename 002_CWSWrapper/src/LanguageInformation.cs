/*
 * Pairs a language code with a country code for terminal language settings.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class LanguageInformation
	{
		[DataMember]
		public string languageCode { get; set; }

		[DataMember]
		public string countryCode { get; set; }

	}
}
