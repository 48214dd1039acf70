using System.Runtime.Serialization;

namespace CWSWrapper
{
	//==============================================================================
	/// <summary>
	/// CwsRestCardReadersSearchResponse ジェネリッククラス
	/// </summary>
	//==============================================================================
	[DataContract]
	class CwsRestCardReadersSearchResponse<T, V> : CwsRestResponseBase<T>
		where T : CwsRestCardReadersSearchResponseData<V>
		where V : CwsResultBase
	{
		// テンプレートクラスを具象クラスにテンプレート特殊化するために存在
	}
}
