/*
 * Holds a phone number as entered, serialized as number.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class PhoneData
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string number { get; set; }
    }
}
