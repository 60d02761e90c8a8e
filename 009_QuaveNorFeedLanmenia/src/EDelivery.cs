using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Implicit numbering gives Uniform 0 through CostFirst 4; inserting a member shifts the rest.
	/// </summary>
	public enum EDelivery
	{
		[AttachBinderData("匀速")]
		Uniform = 0,
		[AttachBinderData("加速")]
		SpeedUp,
		[AttachBinderData("优先跑量")]
		LaunchFirst,
		[AttachBinderData("均衡投放")]
		EqLaunch,
		[AttachBinderData("成本优先")]
		CostFirst,
		// The name the HuiChuan client's plan editor (033 ModulePlanEditItem) starts a plan at: the standard, uniform delivery.
		Standard = Uniform,
		// 032 CsvImportHelperHuiChuan.TryParseDelivery: its default, the feeds list page placement
		FeedsListPage = 5,
		// 033 BatchAddManager's time slots (HuiChuan EPlanDelivery's names, which its conversion carries
		// over); no values shown: numbered after the largest, in the HuiChuan order (Open above Ext and Limitless).
		Ext = 6,
		Limitless = 7,
		Open = 8,
		Free = 9,
		// 029 CsvImportHelperHuiChuan.TryParseDelivery: its default; no value shown, numbered after the largest.
		auto = 10,
		// 033 MFastAdd.Valid: the search and recommendation (推荐) deliveries; no value shown and no member of the same
		// meaning, numbered after the largest (a choice).
		Search = 12,
		Lit = 13,
		// 033 SmartCreateMaterialMatch: the WeChat mini-program landing page; no value shown, numbered after the largest.
		微信小程序落地页 = 11
	}
}
