/*
 * Arguments naming a payment gateway and the base amount from which an extra charge is calculated.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class CalculateExtraChargeArgs
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string paymentGatewayId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Money baseTransactionAmount { get; set; }
    }
}
