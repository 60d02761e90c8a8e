using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

/// <summary>
/// Optimisation target / bid type of the Baidu feed screens, written from the client's callers (no part held it).
/// CPC, CPM and OCPC carry the platform's bid type codes 1, 2 and 3, since the screens cast a stored Bidtype to
/// this enum; every other member has its own value, as the screens switch over them.
/// </summary>
public enum EOptTarget
{
	[AttachBinderData("默认")]
	默认 = 0,
	[AttachBinderData("点击出价(CPC)")]
	CPC = 1,
	[AttachBinderData("展现出价(CPM)")]
	CPM = 2,
	[AttachBinderData("目标转化出价(oCPC)")]
	OCPC = 3,
	[AttachBinderData("全部")]
	All = 4,
	[AttachBinderData("全部单元")]
	AllUnit = 5,
	[AttachBinderData("普通单元")]
	FCommonUnit = 6,
	[AttachBinderData("点击")]
	Click = 7,
	[AttachBinderData("展现")]
	Show = 8,
	[AttachBinderData("落地页")]
	Land = 9,
	[AttachBinderData("监测")]
	Monitor = 10,
	[AttachBinderData("转化")]
	Transform = 11,
	[AttachBinderData("优化")]
	Optimize = 12,
	[AttachBinderData("深度转化")]
	DeepTransType = 13,
	[AttachBinderData("站点转化")]
	SiteTransType = 14,
	[AttachBinderData("转化成本优化")]
	ShortTarget = 15,
	[AttachBinderData("深度转化成本优化")]
	LongTarget = 16,
	[AttachBinderData("点击")]
	HoldClick = 17,
	[AttachBinderData("展现")]
	HoldImpression = 18,
	[AttachBinderData("OCPC/OCPM")]
	OCPC_OCPM = 19,
	[AttachBinderData("获客转化")]
	HUOKE_CONVERT = 20,
	[AttachBinderData("OCPC")]
	EOptTargetOCPC = 21,
	[AttachBinderData("OCPA")]
	ocpa = 22,
	[AttachBinderData("最大化")]
	Max = 23,
	[AttachBinderData("最小化")]
	Min = 24,
	[AttachBinderData("应用")]
	APP2 = 25,
	[AttachBinderData("网页")]
	WEB2_WAIL = 26,
	[AttachBinderData("直达链接")]
	DirectUrl = 27,
	[AttachBinderData("链接")]
	link = 28,
	[AttachBinderData("计划")]
	plan = 29,
	[AttachBinderData("单元")]
	unit = 30,
	[AttachBinderData("媒体")]
	MediaId = 31,
	[AttachBinderData("浏览量")]
	ViewCount = 32,
	[AttachBinderData("单个")]
	One = 33,
	[AttachBinderData("联盟用户")]
	UnionUser = 34,
	[AttachBinderData("产品")]
	EProduct = 35,
	[AttachBinderData("注册广告")]
	RegtAd = 36,
	[AttachBinderData("金融广告")]
	FinanceAd = 37,
	[AttachBinderData("加粉")]
	加粉 = 38,
	[AttachBinderData("应用下载")]
	应用下载 = 39,
	[AttachBinderData("微信小程序")]
	微信小程序 = 40,
	[AttachBinderData("移动应用推广")]
	移动应用推广 = 41,
	[AttachBinderData("通投推广")]
	通投推广 = 42
}

/// <summary> 013 BatchAddRuleStrategyGridItem shows a bid type by its text (the text the member carries). </summary>
public static class EOptTargetExtensions
{
	public static string ToDesc(this EOptTarget data) => Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(data);
}
