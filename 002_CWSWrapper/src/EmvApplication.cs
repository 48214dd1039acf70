/*
 * Describes an EMV application by its aid and name. ToString shows the name, which is null if none
 * was read.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class EmvApplication
	{
		[DataMember(Name="aid")]
		public string Aid { get; set; }

		[DataMember(Name="name")]
		public string Name	{ get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
