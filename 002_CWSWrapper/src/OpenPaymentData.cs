/*
 * The result of opening the gateway: a result string and the paymentGatewayId that later argument
 * objects carry.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class OpenPaymentData
    {
        [DataMember()]
        public String result { get; set; }
        [DataMember()]
        public String paymentGatewayId { get; set; }
    }
}
