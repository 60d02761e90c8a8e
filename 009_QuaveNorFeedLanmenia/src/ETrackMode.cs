using Prilarix.Common;
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Values range from -2 to 8 with 6 and 7 unused; declaration order does not match numeric
	/// order.
	/// </summary>
	public enum ETrackMode
	{
		[AttachBinderData("第三方咨询")]
		AskTool = 8,
		[AttachBinderData("锦帆建站")]
		JfSite = -2,
		[AttachBinderData("下载数据")]
		DownLoadData = -1,
		[AttachBinderData("未设置")]
		None = 0,
		[AttachBinderData("代码监测")]
		CodeMonitoring = 1,
		[AttachBinderData("路径监测")]
		PathMonitoring = 2,
		/// <summary>
		/// WebpageApi and ActiveApi share the label, so a label cannot tell them apart.
		/// </summary>
		[AttachBinderData("API")]
		WebpageApi = 3,
		[AttachBinderData("API")]
		ActiveApi = 4,
		[AttachBinderData("SDK")]
		AppDownloadSDK = 5,
		// 032 BPlan.ObjectiveSync SyncObjective: link tracking (008's HuichuanEnum calls PathMonitoring the monitoring link); a link list is new
		Link = PathMonitoring,
		LinkList = 9,
		// 033 ModuleConvert's promotion code and conversion monitor items: no values shown, numbered after the largest
		ConvCode = 10,
		ConvMonitor = 11,
		// 033 ModuleDeepConvertBidList: not set, and the canvas-only and canvas-and-landing-page modes (numbered after the largest)
		Undefined = None,
		CanvasOnly = 12,
		CanvasAndLandingPageOnly = 13,
		// 033 ConvertEditor's track methods: path, code and web API monitoring under their names; the
		// WeChat, SMS and shop ones show no values, numbered after the largest.
		[AttachBinderData("路径监测")] 路径监测 = PathMonitoring,
		[AttachBinderData("代码监测")] 代码监测 = CodeMonitoring,
		[AttachBinderData("API")] WebAPI = WebpageApi,
		微信转化 = 14,
		短信监测 = 15,
		店铺监测 = 16,
		// 033 BatchAddPublishItem: manual optimisation and no optimisation (手动优化/不预优化), which keep the stored
		// convert id; no value shown, numbered after the largest (a choice).
		MANUAL_OPTIMIZATION = 17,
		NO_OPTIMIZATION = 18,
		// 033 MFastAdd.Valid: the two track modes that need no convert id (NoWxQ reads the convert type instead); no
		// value shown, numbered after the largest (a choice).
		NoWxQ = 19,
		NoXcx = 20,
		// 033 SmartCreateObjectiveDetails' track methods: activation API, app SDK, JS SDK (code), web API and path are the
		// modes above (aliases); the computed one shows no value, numbered after the largest.
		激活API = ActiveApi,
		APPSDK对接 = AppDownloadSDK,
		JSSDK对接 = CodeMonitoring,
		webapi对接 = WebpageApi,
		路径判断 = PathMonitoring,
		计算判断 = 21,
		// 033 ConvControl syncs the account's conversions of these track modes (oCPC, widget, HTTP GET/POST, oCPA, PX game) and
		// CreateConv posts back by APP download link or landing-page open: no values shown, numbered after the largest (a choice).
		oCPC = 22,
		Widget = 23,
		HTTP_GET = 24,
		HTTP_POST = 25,
		oCPA = 26,
		PXGame = 27,
		跟踪APP下载链接 = 28,
		跟踪落地页打开 = 29,
		// 033 FastAdd.ConvertGoal: the track mode of a cleared conversion goal, not set (as None, alias).
		[AttachBinderData("未设置")] Unknow = None,
		// 033 Plan/PlanEditControl's default conversion groups: APK and web tracking are the groups PlanCreateControl picks
		// at the same step (4 the activation API, 3 the web API), the deep-unused site group its site-page group (-2,
		// JfSite) (aliases). The analysis and deep-site modes, and the modes whose conversion id PlanAdd (Optimize,
		// LearnAdjust) and PlanCreateControl (Auto, NotUse) leave off, show no values, numbered after the largest (a choice).
		[AttachBinderData("API")] APKTrack = ActiveApi,
		[AttachBinderData("API")] WebTrack = WebpageApi,
		[AttachBinderData("锦帆建站")] DeepUnUsed = JfSite,
		Analysis = 30,
		DeepSiteUsed = 31,
		Optimize = 32,
		LearnAdjust = 33,
		Auto = 34,
		NotUse = 35,
		// 033 ModuleObjective/ObjectiveEditor: a site conversion is the JF site's (锦帆建站), JS code the code monitoring,
		// the webhook the web-page API, the promotion path the path monitoring, none not set (aliases); the system preset
		// plan, easy monitoring, experience and none_max show no values, numbered after the largest (a choice).
		SiteConvert = JfSite,
		[AttachBinderData("代码监测")] JS代码 = CodeMonitoring,
		[AttachBinderData("API")] Webhook监测 = WebpageApi,
		[AttachBinderData("路径监测")] 推广路径 = PathMonitoring,
		[AttachBinderData("未设置")] none = None,
		系统预置方案 = 36,
		EasyMonitor = 37,
		Experience = 38,
		none_max = 39
	}
}
