/*
 * Wraps a card reader search result, of any CwsResultBase subtype, for use as the data payload of
 * a reply.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    //==============================================================================
    /// <summary>
    /// CwsRestCardReadersSearchResponseData ジェネリッククラス
    /// </summary>
    //==============================================================================
    [DataContract]
    class CwsRestCardReadersSearchResponseData<T>
		where T : CwsResultBase
	{
        /// <summary>
        /// Serialized under its field name, cardReadersSearch.
        /// </summary>
        [DataMember]
        public T cardReadersSearch;
    };
}
