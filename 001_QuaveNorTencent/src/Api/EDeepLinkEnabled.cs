using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Whether deep links are on or off; disabled is 0, the default.
	/// </summary>
	public enum EDeepLinkEnabled
	{
		[AttachBinderData("不开启")]
		DEEP_LINK_DISABLED,
		[AttachBinderData("开启")]
		DEEP_LINK_ENABLED
	}
}
