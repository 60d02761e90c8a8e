using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Says what a charge is billed on: clicks, impressions or app installs, each with a Chinese
	/// label.
	/// </summary>
	public enum EBillingEvent
	{
		[AttachBinderData("按点击扣费")]
		BILLINGEVENT_CLICK,
		[AttachBinderData("按展示扣费")]
		BILLINGEVENT_IMPRESSION,
		[AttachBinderData("按照应用安装扣费")]
		BILLINGEVENT_APP_DOWNLOAD
	}
}
