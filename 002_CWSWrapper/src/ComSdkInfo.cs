/*
 * Lists SDK component versions and runtime name/value details as returned by the service.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{

	[DataContract]
	public class ComSdkInfo
	{
		[DataMember]
		public VersionInfo[] componentVersions { get; set; }

		[DataMember]
		public RuntimeInfo[] runtimeInformation { get; set; }
	}
}
