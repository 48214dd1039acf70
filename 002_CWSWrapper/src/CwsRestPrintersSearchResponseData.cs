/*
 * Wraps a printer search result, of any CwsResultBase subtype, for use as the data payload of a
 * reply.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    //==============================================================================
    /// <summary>
    /// CwsRestPrintersSearchResponseData ジェネリッククラス
    /// </summary>
    //==============================================================================
    [DataContract]
    class CwsRestPrintersSearchResponseData<T>
		where T : CwsResultBase
	{
        /// <summary>
        /// Serialized under its field name, printersSearch.
        /// </summary>
        [DataMember]
        public T printersSearch;
    };
}
