/*
 * Converts the UI text for each card brand's debit network choice into API text. It also defines
 * the visa, mastercard and discover fields sent to the service.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
	public class TriState
	{
		public static readonly string YES = "Remove";
		public static readonly string NO = "Don't Remove";
		public static readonly string UNKNOWN = "Unset";

		/// <summary>
		/// The mapping is from UI text to API words, so "Remove" returns "YES", "Don't Remove"
		/// returns "NO" and "Unset" returns "UNKNOWN". Null or any other text returns null.
		/// </summary>
		public static string toApiValue(string uiValue)
		{
			if (uiValue == null)
				return null;
			else if (uiValue.CompareTo(UNKNOWN)==0)
				return "UNKNOWN";
			else if (uiValue.CompareTo(YES)==0)
				return "YES";
			else if (uiValue.CompareTo(NO)==0)		
				return "NO";
			else
				return null;
		}
	}

	[DataContract]
	public class OverrideDebitNetworkPreferences
	{
		[DataMember]
		public string visa; 

		[DataMember]
		public string mastercard;

		[DataMember]
		public string discover;
	} // class OverrideDebitNetworkPreferences
} // namespace
