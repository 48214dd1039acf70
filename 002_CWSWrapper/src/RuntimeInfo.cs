/*
 * One name/value pair of runtime information reported by the service.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class RuntimeInfo
	{
		[DataMember]
		public string name { get; set; }

		[DataMember]
		public string value { get; set; }
	}
}
