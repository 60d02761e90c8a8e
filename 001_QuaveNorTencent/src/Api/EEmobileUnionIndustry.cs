using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Mobile union traffic packages tailored to advertiser industries: education, long-tail
	/// quality traffic, heavy and light games, reading, finance, tourism and e-commerce, each with
	/// a Chinese label. EDUCATION_ADVERTISER is 0, so it is the default.
	/// </summary>
	public enum EEmobileUnionIndustry
	{
		[AttachBinderData("教育广告主定制")]
		MOBILE_UNION_EDUCATION_ADVERTISER,
		[AttachBinderData("行业优质流量包")]
		MOBILE_UNION_LONGTAIL_ADVERTISER,
		[AttachBinderData("重度游戏广告主定制")]
		MOBILE_UNION_GAME_ADVERTISER,
		[AttachBinderData("轻度游戏广告主定制")]
		MOBILE_UNION_LIGHT_GAME_ADVERTISER,
		[AttachBinderData("阅读行业广告主定制")]
		MOBILE_UNION_READ_ADVERTISER,
		[AttachBinderData("金融广告主定制")]
		MOBILE_UNION_FINANCE_ADVERTISER,
		[AttachBinderData("旅游广告主定制")]
		MOBILE_UNION_TOURISM_ADVERTISER,
		[AttachBinderData("电商广告主定制")]
		MOBILE_UNION_EC_ADVERTISER
	}
}
