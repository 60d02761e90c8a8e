/*
 * Configured status of an ad, normal or suspended, each labelled in Chinese.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum EConfiguredStatus
	{
		[AttachBinderData("有效")]
		AD_STATUS_NORMAL,
		[AttachBinderData("暂停")]
		AD_STATUS_SUSPEND
	}
}
