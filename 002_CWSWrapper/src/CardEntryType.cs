/*
 * Lists card entry type values. Several differ from their field names: MAGNETIC_STRIPE_SWIPE is
 * "SWIPE" and MAGNETIC_STRIPE_CONTACTLESS is "PROXIMITY".
 */
namespace CWSWrapper
{
	public class CardEntryType
	{
		public static readonly string Default = "Default";
		public static readonly string MAGNETIC_STRIPE_SWIPE = "SWIPE";
		public static readonly string MANUALLY_ENTERED = "MANUALLY_ENTERED";
		public static readonly string MAGNETIC_STRIPE_CONTACTLESS = "PROXIMITY";
		public static readonly string EMV_CONTACT = "EMV_CONTACT";
		public static readonly string EMV_PROXIMITY = "EMV_PROXIMITY";
		public static readonly string MOBILE = "MOBILE";
		public static readonly string TOKEN = "TOKEN";
	}
} //CWSWrapper
