/*
 * Parameters for retrieving transaction-process info: device type, serial number and connection
 * port. RetrieveTransactionProcessInfoRest serializes the whole object as the parameters of its
 * request.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class TransactionProcessRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string deviceType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string deviceSerialNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public int deviceConnectionPort { get; set; }

    }
}
