/*
 * Carries a signature option string, serialized as signatureOption, whose value is not checked
 * here.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class OverrideCvmOptions
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string signatureOption { get; set; }
    }
}
