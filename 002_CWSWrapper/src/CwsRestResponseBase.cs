/*
 * Common reply envelope made of fixed status fields and a generic data payload, each serialized
 * under its field name.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    //==============================================================================
    /// <summary>
    /// CwsRestResponseBase ジェネリッククラス
    /// </summary>
    //==============================================================================
    [DataContract]
	public class CwsRestResponseBase<T>
    {
        [DataMember]
        public string requestId;

        [DataMember]
        public string statusDetails;

        [DataMember]
        public bool completed;

        [DataMember]
        public string deviceSerialNumber;

        /// <summary>
        /// Holds the reply-specific payload; derived reply classes constrain T to a matching data
        /// wrapper.
        /// </summary>
        [DataMember]
        public T data;
    }
}
