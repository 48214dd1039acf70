using System.Runtime.Serialization;

namespace CWSWrapper
{
	//==============================================================================
	/// <summary>
	/// CwsRestOnDemandCommandResponse ジェネリッククラス
	/// </summary>
	//==============================================================================
	[DataContract]
	class CwsRestOnDemandCommandResponse<T, V> : CwsRestResponseBase<T>
		where T : CwsRestOnDemandCommandResponseData<V>
		where V : CwsResultBase
	{
		// テンプレートクラスを具象クラスにテンプレート特殊化するために存在
	}
}
