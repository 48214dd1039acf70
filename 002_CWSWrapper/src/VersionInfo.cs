/*
 * Holds string choices for debit network preference, language and country. It also converts a
 * debit network choice from its UI text to its API text.
 */
namespace CWSWrapper
{
	public class DebitNetworkChoice
	{
		/// <summary>
		/// Each UI constant equals its API text, so "GLOBAL_NETWORK" returns "GLOBAL_NETWORK".
		/// Null, or any other string including one that differs only in case, returns null.
		/// </summary>
		public static string toApiValue(string uiValue)
		{
			if( uiValue == null)
				return null;
			else if( uiValue.CompareTo(NO_PREFERENCE)==0)
				return "NO_PREFERENCE";
			else if( uiValue.CompareTo(US_COMMON_DEBIT)==0)
				return "US_COMMON_DEBIT";
			else if(uiValue.CompareTo(GLOBAL_NETWORK)==0)		
				return "GLOBAL_NETWORK";
			else
				return null;
		}
		public static readonly string NO_PREFERENCE = "NO_PREFERENCE";
		public static readonly string US_COMMON_DEBIT = "US_COMMON_DEBIT";
		public static readonly string GLOBAL_NETWORK = "GLOBAL_NETWORK";
	}

	public class LanguageCode
	{
		public static readonly string UNSET = "UNSET";
		public static readonly string UNKNOWN = "UNKNOWN";
		public static readonly string ENGLISH = "EN";
		public static readonly string FRENCH = "FR";
		public static readonly string SPANISH = "ES";
	}

	public class CountryCode
	{
		public static readonly string UNSET = "UNSET";
		public static readonly string UNKNOWN = "UNKNOWN";
		public static readonly string US = "US";
		public static readonly string CA = "CA";
	}
} //CWSWrapper
