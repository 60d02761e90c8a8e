using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Mobile union traffic scenes that can be excluded: opens inside WeChat, rewarded media, and
	/// game or reading advertiser packages; the last three mirror members of EEmobileUnionIndustry
	/// with an _EXCLUDE suffix.
	/// </summary>
	public enum EExcludeMobileUnion
	{
		[AttachBinderData("优量汇第三方流量在微信内打开的场景")]
		MOBILE_UNION_IN_WECHAT,
		[AttachBinderData("激励媒体,含激励任务的 app、激活成本低且人群较下沉的流量场景")]
		MOBILE_UNION_REWARDED_MEDIA,
		[AttachBinderData("重度游戏广告主定制")]
		MOBILE_UNION_GAME_ADVERTISER_EXCLUDE,
		[AttachBinderData("轻度游戏广告主定制")]
		MOBILE_UNION_LIGHT_GAME_ADVERTISER_EXCLUDE,
		[AttachBinderData("阅读行业广告主定制")]
		MOBILE_UNION_READ_ADVERTISER_EXCLUDE
	}
}
