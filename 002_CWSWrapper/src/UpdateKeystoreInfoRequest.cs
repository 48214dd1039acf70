/*
 * Sets the keystore path and password, plus a flag for whether the password is persisted. All
 * three are serialized under their property names.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class UpdateKeystoreInfoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string keystorePath { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string keystorePassword { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool persistKeystorePassword { get; set; }
    }
}
