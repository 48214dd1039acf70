/*
 * Holds cardholder name, street, city, state, zip, country and email as plain strings, serialized
 * under the upper-case member names set on each attribute rather than under the C# field names.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class AvsFields
    {
        /// <summary>
        /// The Name values, not the field names, decide the JSON keys. Renaming a field leaves the
        /// JSON unchanged, while editing a Name changes the key the service receives.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "CARDHOLDER_FIRST_NAME")]
        public string cardHolderFirstName;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "CARDHOLDER_LAST_NAME")]
        public string cardHolderLastName;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "CARDHOLDER_ADDRESS")]
        public string cardHolderAddress;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "CARDHOLDER_CITY")]
        public string cardHolderCity;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "CARDHOLDER_STATE")]
        public string cardHolderState;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "CARDHOLDER_ZIP")]
        public string cardHolderZip;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "CARDHOLDER_COUNTRY")]
        public string cardHolderCountry;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "CARDHOLDER_EMAIL")]
        public string cardHolderEmail;
    }
}
