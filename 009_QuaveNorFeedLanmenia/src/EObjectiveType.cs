using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Single-bit values allow objective types to be combined as flags.
	/// </summary>
	public enum EObjectiveType
	{
		LandingPage = 1,
		IOSApp = 2,
		AndroidApp = 4,
		Goods = 8,
		SongTaShop = 0x10,
		TianMaoShop = 0x20,
		// 032 PlanValid.ValidObjective/GetObjType: card page, app and mini-game objectives
		卡片页 = 0x40,
		应用 = 0x80,
		小游戏 = 0x100,
		// 032 CsvImportHelperHuiChuan.TryParseObjectiveType: its default when no description matches
		DELIVERY = 0x200,
		// 032 BPlan.AddAuto Add_auto: its web objective, a landing page
		web_universal = LandingPage,
		// 032 HuiChuanCsvImport.RecordHelpers GetObjectiveLabel: website (a landing page) and product (goods)
		WebSite = LandingPage,
		Product = Goods,
		// 033 SmartCreate/Platform SetObjectiveType: the two objectives that fix its platform list (the next free bits)
		UNKNOWN = 0x400,
		SHOP_URL = 0x800,
		// 032 BPlan.ObjectiveSync SyncObjective: App fills the iOS creative tables, AndroidAppDownload the Android ones
		App = IOSApp,
		AndroidAppDownload = AndroidApp,
		// 033 ModuleBatchAddRule: the link objective, a landing page
		linktotarget = LandingPage,
		// 033 BatchAddMode: the native feed objective; no value shown: the next free bit (a choice)
		NativeFeed = 0x1000,
		// 033 ModuleGroupSelect: its objective before one is set; no value shown: the next free bit (a choice)
		Msg = 0x2000,
		// 033 ModuleIdeaContentNew (GDT-style names): no value shown and no member of the same meaning, the next free bits
		OBJECTIVE_TYPE_CLASSIC = 0x4000,
		OBJECTIVE_TYPE_MOBILE_APPS = 0x8000,
		OBJECTIVE_TYPE_CUSTOM = 0x10000,
		// 029 CsvImportHelperHuiChuan.TryParseObjectiveType: its default; no value shown, the next free bit.
		brand = 0x20000,
		// 033 BaseReportPlanStaticItem's objective codes: sites links a landing page, application promotion an app (as App);
		// the others no member of the same meaning, the next free bits
		SitesLinks = LandingPage,
		ApplicationPromotion = IOSApp,
		CommodityBroadcasting = 0x40000,
		StoreVisits = 0x80000,
		PotentialApplication = 0x100000,
		WeChatPotentialApplications = 0x200000,
		// 033 ModuleAndroidIOSApp's two branches: LINK the Android app and link panels, MOBILE_APPS the iOS app panel
		// (its callers ModuleNewCopy.UrlEdits pass AndroidApp and IOSApp for these), aliases (a choice).
		LINK = AndroidApp,
		MOBILE_APPS = IOSApp,
		// 033 SEMSeniorIosDetailControl's app picker: the iOS app's download, the iOS branch (alias).
		ST_APP_DOWNURL = IOSApp,
		// 033 ComponentAndroidAppControl's app picker: the Android app's download (应用下载), the Android branch (alias).
		应用下载 = AndroidApp,
		// 033 SEMSeniorAndroidControl's app picker: the Android app's download link (下载链接), the Android branch (alias).
		下载链接 = AndroidApp,
		// 033 GroupCreateControl's starting objective, the link to a marketing target: a landing page (alias, as linktotarget).
		MARKETING_TARGET_LINK = LandingPage,
		// 033 BatchAddGroup's and BatchAddGroupList's starting objectives before one is set: no value shown, the next free bits (a choice)
		X1 = 0x400000,
		AD = 0x800000,
		// 033 BatchAddPublishAccountItem: the overall-promotion (整体推广) app channel; no value shown, the next free bit (a choice)
		Module_AndroidIOSApp = 0x1000000,
		// 033 SEMSeniorIosAppControl's app picker (its app type fixed to the App Store): the iOS app, the iOS branch (alias).
		SEMApplication = IOSApp,
		// 033 GroupEdit's objectives left out of its target list: the store (store visits) and the app download (as AndroidAppDownload), aliases;
		// IM shows no value and no member of the same meaning, the next free bit (a choice)
		STORE = StoreVisits,
		APP_DOWNLOAD = AndroidAppDownload,
		IM = 0x2000000,
		// 033 ModuleCopyPlan: the Android and iOS app objectives under their upper-case names (aliases); ReadAdvPromote
		// shows no value and no member of the same meaning, the next free bit (a choice).
		ANDROID_APP = AndroidApp,
		IOS_APP = IOSApp,
		ReadAdvPromote = 0x4000000,
		// 033 IdeaCreateControl's starting objective (SALES) and IdeaEditControl's objective for the add target
		// (PreciseAudience): no value shown and no member of the same meaning, the next free bits (a choice).
		SALES = 0x8000000,
		PreciseAudience = 0x10000000,
		// 033 ProceduralIdeaControl's objective (the search promotion it lists): no value shown and no member of the same
		// meaning, the next free bit (a choice).
		Search = 0x20000000,
		// 033 FeedIdeaControl's style screens (Idea_BigPic/HorVideo/SmallPic/ThreePic/TopViewVerVideo/VerPic/VerVideo): each one's
		// starting objective; no value shown and no member of the same meaning, numbered after the largest (a choice).
		CarInfo = 0x20000001,
		Title = 0x20000002,
		Keyword = 0x20000003,
		ImageSign = 0x20000004,
		视频号 = 0x20000005,
		UnifiedPlan = 0x20000006,
		热点借势 = 0x20000007,
		// 033 batch-add drawer family (BatchAddMain, BatchAddPublish, BatchAddStrategy, BatchAddTarget, the BatchAdd lists,
		// BatchAddRule, ModulePlatform): the landing-page, site and app names are aliases; 信息流 the native feed, 应用推广
		// the Android app (SmartCreate's Android branch), AppInstall (APP推广) the app promotion, MarketProducts the product objective; the starting objectives 常规投放,
		// MpDistribution and DEFAULT, the shop site, the official account and lead generation (线索推广) show no value and
		// no member of the same meaning, numbered after the largest (a choice).
		SITE = LandingPage,
		WEB_SITE = LandingPage,
		WEBSITE = LandingPage,
		LANDING_PAGE = LandingPage,
		IOS_APP_DOWN = IOSApp,
		ANDROID_APP_DOWN = AndroidApp,
		信息流 = NativeFeed,
		应用推广 = AndroidApp,
		AppInstall = ApplicationPromotion,
		MarketProducts = Product,
		常规投放 = 0x20000008,
		MpDistribution = 0x20000009,
		DEFAULT = 0x2000000A,
		SITE_VSHOP = 0x2000000B,
		公众号 = 0x2000000C,
		LeadGeneration = 0x2000000D,
		// 033 ModuleTargetSelect's web objective, a landing page (alias); ModuleStrategySelect's (CpcObjective) and
		// ModuleIdeaSelect's (一般场景) starting objectives show no value and no member of the same meaning (a choice).
		WEB = LandingPage,
		CpcObjective = 0x2000000E,
		一般场景 = 0x2000000F,
		// 033 ModuleFastIdeaContent's starting objective (travel promotion) and its WeChat-ad and smart-mall branches: no
		// value shown and no member of the same meaning, numbered after the largest (a choice).
		旅游推广 = 0x20000010,
		微信广告 = 0x20000011,
		智慧商城 = 0x20000012,
		// 033 ComponentIosAppControl's (APP下载) and ComponentIosAppDetailControl's (APP_IOS) app pickers: the iOS app's
		// download, the iOS branch (aliases, as ST_APP_DOWNURL).
		APP下载 = IOSApp,
		APP_IOS = IOSApp,
		// 033 SmartCreate AddObjective/SmartCreateObjectiveDetails: web-page and iOS promotion are LandingPage and IOSApp
		// (aliases; app promotion is 应用推广 above); the mini-program objective shows no value, numbered after the largest.
		推广网页 = LandingPage,
		IOS推广 = IOSApp,
		小程序唤起 = 0x20000013,
		// 033 FastAdd.InitiateRequests: the marketing objectives its publish checks (no value shown, numbered after the largest).
		MARKETING = 0x20000014,
		MARKETINGDETAIL = 0x20000015,
		// 033 FastAdd.ImportColumns's objective counts: leads, visits and orders; no values shown, numbered after the largest.
		Leads = 0x20000016,
		Visited = 0x20000017,
		SalesOrder = 0x20000018,
		// 033 FastAdd.BatchModify's app edit: the iOS and Android app-download objectives (its iOS and Android branches), aliases;
		// the discovery objective (no app details) shows no value, numbered after the largest (a choice).
		期望APP下载_IOS = IOSApp,
		期望APP下载_安卓 = AndroidApp,
		期望发现 = 0x20000019,
		// 033 TargetingAdd: the message objective it starts on (as Msg, alias); live marketing and shopping show no
		// value and no member of the same meaning, numbered after the largest (a choice).
		UserMessage = Msg,
		LiveMarketing = 0x2000001A,
		Shopping = 0x2000001B,
		// 033 TargetingEditor's starting objective, the web (a landing page, as WEB; alias).
		Web = LandingPage,
		// 033 DeepBidEditor's starting objective before one is set: no value shown, numbered after the largest (a choice).
		Base = 0x2000001C,
		// 033 Plan/PlanAdd, PlanCreateControl and PlanEditControl: the landing-page (Mobile, VisWebSite, SiteDelivery: the
		// link branch), Android (Android, MAdr; Application, the APK-tracked app branch) and iOS (Ios, MIos) objectives under
		// their names (aliases); SiteConsult shows no value and no member of the same meaning, numbered after the largest (a choice).
		Mobile = LandingPage,
		Android = AndroidApp,
		Ios = IOSApp,
		VisWebSite = LandingPage,
		MAdr = AndroidApp,
		MIos = IOSApp,
		SiteDelivery = LandingPage,
		Application = AndroidApp,
		SiteConsult = 0x2000001D,
		// 033 objective editors (ModuleObjective, ObjectiveAdd, ObjectiveEditor, NewTargetingEditor, DataHelper): the link
		// objective, direct visit and link promotion are the landing page; SDK (app id) and API (package name) apps the iOS
		// and Android app; app download and app promotion the Android app; leads and live-room promotion as Leads and
		// LiveMarketing (aliases). Traffic-and-conversion, performance delivery (效果投放) and the app deep link (AppURL)
		// show no value and no member of the same meaning, numbered after the largest (a choice).
		Link = LandingPage,
		DirectVisit = LandingPage,
		链接推广目标 = LandingPage,
		SDKApp = IOSApp,
		APIApp = AndroidApp,
		AppDownload = AndroidApp,
		应用推广目标 = 应用推广,
		Lead = Leads,
		销售线索 = Leads,
		直播间推广 = LiveMarketing,
		TrafficAndConversion = 0x2000001E,
		效果投放 = 0x2000001F,
		AppURL = 0x20000020
	}
}
