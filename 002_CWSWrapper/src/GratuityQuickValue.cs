/*
 * One preset gratuity choice, sent as three strings: a type, its value and a currency code.
 * Nothing here checks or converts them.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class GratuityQuickValue
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string type;

        [System.Runtime.Serialization.DataMemberAttribute]
        public string value;

        [System.Runtime.Serialization.DataMemberAttribute]
        public string currencyCode;
    }
}
