using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Whether feed interaction is supported; disabled is 0, the default.
	/// </summary>
	public enum EFeedsInteractionEnabled
	{
		[AttachBinderData("不支持")]
		INTERACTION_DISABLED,
		[AttachBinderData("支持")]
		INTERACTION_ENABLED
	}
}
