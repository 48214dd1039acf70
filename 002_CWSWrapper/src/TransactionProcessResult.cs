/*
 * Describes a transaction process. The public form adds a server address to the two port numbers,
 * while the internal form holds only the ports as read from the service.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class TransactionProcessResult : CwsResultBase
    {

        [System.Runtime.Serialization.DataMemberAttribute]
        public string cwsServerAddress { get; set; }

        /// <summary>
        /// Both ports are ints, so a member missing from the JSON leaves them at 0 instead of null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int deviceConnectionPort { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public int transactionProcessWebServicePort { get; set; }
    }


    [System.Runtime.Serialization.DataContractAttribute]
    internal class TransactionProcessResultInternal : CwsResultBase
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public int deviceConnectionPort { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public int transactionProcessWebServicePort { get; set; }
    }
}
