using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Two campaign types, normal display and WeChat Moments, each with a Chinese label.
	/// </summary>
	public enum ECampaignType
	{
		[AttachBinderData("普通展示广告")]
		CAMPAIGN_TYPE_NORMAL,
		[AttachBinderData("微信朋友圈广告")]
		CAMPAIGN_TYPE_WECHAT_MOMENTS
	}
}
