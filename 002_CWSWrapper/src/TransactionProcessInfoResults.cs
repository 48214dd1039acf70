/*
 * Public and internal results for transaction-process info, each holding an array. The internal
 * type reads the service's transactionProcessInfo member into items that have no server address
 * field.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class TransactionProcessInfoResult : CwsResultBase
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public TransactionProcessResult[] transactionProcessResult { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute]
    internal class TransactionProcessInfoResultInternal : CwsResultBase
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public TransactionProcessResultInternal[] transactionProcessInfo { get; set; }
    }
}
