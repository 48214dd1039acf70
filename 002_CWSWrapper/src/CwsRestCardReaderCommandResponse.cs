using System.Runtime.Serialization;

namespace CWSWrapper
{
	//==============================================================================
	/// <summary>
	/// CwsRestCardReaderCommandResponse ジェネリッククラス
	/// </summary>
	//==============================================================================
	[DataContract]
	class CwsRestCardReaderCommandResponse<T, V> : CwsRestResponseBase<T>
		where T : CwsRestCardReaderCommandResponseData<V>
		where V : CwsResultBase
    {
		// テンプレートクラスを具象クラスにテンプレート特殊化するために存在
    }
}
