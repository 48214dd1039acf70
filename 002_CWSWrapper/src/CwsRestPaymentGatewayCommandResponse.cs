/*
 * Response shapes for payment-gateway commands: the common response envelope, whose data holds the
 * command's typed result under paymentGatewayCommand. The outer class only fixes the generic
 * types.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    internal class CwsRestPaymentGatewayCommandResponse<T, V> : CwsRestResponseBase<T>
        where T : CwsRestPaymentGatewayCommandResponseData<V>
        where V : CwsResultBase
    {
    }

    [System.Runtime.Serialization.DataContractAttribute]
    internal class CwsRestPaymentGatewayCommandResponseData<T> where T : CwsResultBase
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public T paymentGatewayCommand;
    }
}
