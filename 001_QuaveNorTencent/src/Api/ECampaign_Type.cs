/*
 * Wider set of campaign types, adding search and WeChat official accounts; CAMPAIGN_TYPE_NORMAL is
 * 1 here but 0 in ECampaignType, so converting between the two by number picks the wrong member.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum ECampaign_Type
	{
		[AttachBinderData("搜索广告")]
		CAMPAIGN_TYPE_SEARCH,
		[AttachBinderData("普通展示广告")]
		CAMPAIGN_TYPE_NORMAL,
		[AttachBinderData("微信公众号广告")]
		CAMPAIGN_TYPE_WECHAT_OFFICIAL_ACCOUNTS,
		[AttachBinderData("微信朋友圈广告")]
		CAMPAIGN_TYPE_WECHAT_MOMENTS,
		[AttachBinderData("暂不支持的类型")]
		CAMPAIGN_TYPE_UNSUPPORTED
	}
}
