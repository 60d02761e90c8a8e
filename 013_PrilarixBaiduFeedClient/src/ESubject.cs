using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client;

/// <summary>
/// IOSAPP is 2, AndroidAPP 3 and Ecommercestore 7, matching the SDK ESubject numbers. Unknown (0)
/// has no SDK counterpart.
/// </summary>
public enum ESubject
{
	[AttachBinderData("未知")]
	Unknown,
	[AttachBinderData("网站链接")]
	Websitelinks,
	[AttachBinderData("IOS应用")]
	IOSAPP,
	[AttachBinderData("Android应用")]
	AndroidAPP,
	[AttachBinderData("电商店铺")]
	Ecommercestore = 7,
	// Named by 013 MFastAdd.Verify and ExportHelper.FastImport; numbered after the largest value.
	Application,
	Store,
	Game,
	App,
	Keyword,
	Effect,
	// 013 ModuleCrowdPackageNew's name for the e-commerce store subject.
	电商店铺 = Ecommercestore,
	// 013 ExportHelper.SmartImport's names of the web and Android subjects (ExportHelper.GetToPlan's same branch tests 1 and 3).
	Milktea = Websitelinks,
	Gamebox = AndroidAPP
}
