/*
 * Wraps a card reader command result, of any CwsResultBase subtype, for use as the data payload of
 * a reply.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    //==============================================================================
    /// <summary>
    /// CwsRestCardReaderCommandResponseData ジェネリッククラス
    /// </summary>
    //==============================================================================
    [DataContract]
    public class CwsRestCardReaderCommandResponseData<T>
		where T : CwsResultBase
    {
        /// <summary>
        /// Serialized under its field name, cardReaderCommand.
        /// </summary>
        [DataMember]
        public T cardReaderCommand;
    };
}
