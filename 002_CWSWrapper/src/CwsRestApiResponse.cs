using System.Runtime.Serialization;

namespace CWSWrapper
{
    //==============================================================================
    /// <summary>
    /// CwsRestApiResponse ジェネリッククラス
    /// </summary>
    //==============================================================================
    [DataContract]
    public class CwsRestApiResponse<T> : CwsRestResponseBase<T>
		where T : CwsResultBase
    {
    }
}
