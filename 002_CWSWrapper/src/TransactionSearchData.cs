/*
 * Holds a transaction search reply: the matching Transaction records, a status string and any
 * messages returned with them.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;


namespace CWSWrapper
{
    [DataContract()]
    public class TransactionSearchData
    {

        [DataMember()]
        public Transaction[] transactions { get; set; }
        [DataMember()]
        public string status { get; set; }
        [DataMember()]
        public String[] messages { get; set; }


    }

}
