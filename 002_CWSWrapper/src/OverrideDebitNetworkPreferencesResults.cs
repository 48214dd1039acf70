/*
 * A result for overriding debit network preferences. It adds no fields to CwsResultBase.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class OverrideDebitNetworkPreferencesResults : CwsResultBase
	{
		public OverrideDebitNetworkPreferencesResults()
		{
		}
	}
}
