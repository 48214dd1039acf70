/*
 * Receipt-print arguments plus the e-mail address to send to and whether to save it.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract()]
    public class EmailPaymentArgs
        : PrintPaymentArgs
    {
        [DataMember()]
        public String emailAddress { get; set; }
        [DataMember()]
        public Boolean saveEmail { get; set; }
    }
}
