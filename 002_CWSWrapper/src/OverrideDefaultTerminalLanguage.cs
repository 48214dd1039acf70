/*
 * Wraps language information as the single languageInformation field.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class OverrideDefaultTerminalLanguage
	{
		[DataMember]
		public LanguageInformation languageInformation;
	}
}
