/*
 * Records whether an app is installed; NOT_INSTALLED is 0 and so the default.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum EAppInstallStatus
	{
		[AttachBinderData("未安装")]
		NOT_INSTALLED,
		[AttachBinderData("已安装")]
		INSTALLED
	}
}
