/*
 * Wraps an on-demand command result, of any CwsResultBase subtype, for use as the data payload of
 * a reply.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    //==============================================================================
    /// <summary>
    /// CwsRestOnDemandCommandResponseData ジェネリッククラス
    /// </summary>
    //==============================================================================
    [DataContract]
    public class CwsRestOnDemandCommandResponseData<T>
		where T : CwsResultBase
    {
        /// <summary>
        /// Serialized under its field name, onDemandCommand.
        /// </summary>
        [DataMember]
        public T onDemandCommand;
    };
}
