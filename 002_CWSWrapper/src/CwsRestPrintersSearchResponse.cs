using System.Runtime.Serialization;

namespace CWSWrapper
{
	//==============================================================================
	/// <summary>
	/// CwsRestPrintersSearchResponse ジェネリッククラス
	/// </summary>
	//==============================================================================
	[DataContract]
	class CwsRestPrintersSearchResponse<T, V> : CwsRestResponseBase<T>
		where T : CwsRestPrintersSearchResponseData<V>
		where V : CwsResultBase
    {
		// テンプレートクラスを具象クラスにテンプレート特殊化するために存在
    }
}
