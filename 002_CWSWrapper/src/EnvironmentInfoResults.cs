/*
 * Carries version details read from the cwsInfo and conconInfo fields, and SDK details from
 * comsdkInfo.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class EnvironmentInfoResults : CwsResultBase
	{
		public EnvironmentInfoResults() { }
		[DataMember(Name = "cwsInfo")]
		public VersionInfo CWSInfo;
		[DataMember(Name = "conconInfo")]
		public VersionInfo ConConInfo;
		[DataMember(Name = "comsdkInfo")]
		public ComSdkInfo ComSdkInfo;
	} //EnvironmentInfoResults
}//CWSWrapper
