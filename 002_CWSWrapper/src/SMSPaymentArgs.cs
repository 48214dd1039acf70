/*
 * Adds a phoneNumber string to the members inherited from PrintPaymentArgs.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class SMSPaymentArgs : PrintPaymentArgs
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string phoneNumber { get; set; }
    }
}
