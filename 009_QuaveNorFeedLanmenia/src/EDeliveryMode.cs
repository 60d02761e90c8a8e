using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Values are powers of two, so modes can be tested as flags.
	/// </summary>
	public enum EDeliveryMode
	{
		[AttachBinderData("搜索模式")]
		Search = 1,
		[AttachBinderData("信息流模式")]
		Feed = 2,
		[AttachBinderData("优选模式")]
		Preference = 4,
		[AttachBinderData("混合模式")]
		Mixture = 8,
		// The members below are used by the HuiChuan Bll (032) and declared nowhere else. The
		// code shows no values for them, so they go on with the powers of two; the spellings that
		// differ only in case name the same mode.
		Standard = 16,
		STANDARD = Standard,
		standard = Standard,
		Smart = 32,
		smart = Smart,
		Normal = 64,
		标准投放 = 128,
		ACCELERATED = 256,
		FLASH = 512,
		OCPA = 1024,
		OCPC = 2048,
		A2OTransformOTO = 4096,
		SearchContain = 8192,
		Manual = 16384,
		// The retargeting and contextual modes that Mapper switches on: no values shown, the next powers of two.
		DmoovRetargetingAuto = 32768,
		DmoovContextual = 65536,
		// 033 CommonDataSource's advanced and accurate modes: no values shown, the next powers of two.
		AdvanceMode = 131072,
		AccurateMode = 262144,
		// 033 PlanLandingPage's dynamic and Template/MultiTime's custom modes: no values shown, the next powers of two.
		Dynamic = 524288,
		Custom = 1048576,
		// 033 ModuleTree's group filters: the keyword mode is the search mode, the dynamic-idea mode
		// the dynamic one; the friends-pulse and phone-only modes show no values, the next powers of two.
		[AttachBinderData("搜索模式")] 关键词 = Search,
		动态创意 = Dynamic,
		朋友脉搏 = 2097152,
		手机专享 = 4194304,
		// 033 BatchAddManager's group delivery modes (real-time, next-day and timed publishing) and the
		// HuiChuan plan mode Price that its conversions carry over: no values shown, the next powers of two.
		NonMobile = 8388608,
		Latest = 16777216,
		Schedule = 33554432,
		Price = 67108864,
		// 029 CsvImportHelperHuiChuan.TryParseDeliveryMode: its default; no value shown, the next power of two.
		Wide = 134217728,
		// 033 GroupEdit: the scheduled delivery mode, as Schedule (alias).
		SCHEDULE = Schedule,
		// 033 EasyCopyHelper: the plans whose search (SEM) creatives and keywords it copies, the search mode (alias).
		[AttachBinderData("搜索模式")] SEM = Search,
		// 033 PlanEditBase: the plans delivered through the API (no schedule to edit); no value shown, the next power of two.
		DeliveryByApi = 268435456,
		// 033 PlanEditTargeting: the intelligent delivery mode, as Smart (alias).
		Intelligent = Smart,
		// 033 PlanControl's mode for a plan with none stored: the even (standard) pacing, as Standard (alias).
		EVEN = Standard,
		// 033 FastAdd.InitiateRequests: the explore delivery mode; no value shown, the next power of two.
		EXPLORE = 536870912,
		// 033 TargetingAdd/FastAdd.BatchModify: the feed (Moment) mode opens the feed targeting editor, as Feed; the keyword-auto
		// mode FastAdd.BatchModify fixes opens the keyword (search) editor, as 关键词 (aliases).
		[AttachBinderData("信息流模式")] Moment = Feed,
		[AttachBinderData("搜索模式")] 关键词自动 = Search,
		// 033 DeepBidEditor: the accelerated and the uniform (even) delivery, as ACCELERATED and Standard (aliases).
		Accelerate = ACCELERATED,
		Uniform = Standard,
		// 033 ModuleSetPrice: the automatic bid mode beside Manual; no value shown, the next power of two.
		Auto = 1073741824,
		// 033 Plan/PlanEditControl: the targeting (feed) mode beside Search, as Feed (alias). Plan/NewPlanAdd's, PlanAdd's
		// and PlanCreateControl's account and plan modes show no values; past the last power of two, numbered after the
		// largest (a choice).
		[AttachBinderData("信息流模式")] Target = Feed,
		Compaign = 1073741825,
		IntentRecommend = 1073741826,
		ProductRecommend = 1073741827,
		XiaoLu = 1073741828,
		Convert = 1073741829,
		Story = 1073741830,
		Xiaolv = 1073741831,
		Template = 1073741832,
		RsaMode = 1073741833,
		// 033 objective/targeting editors: smart and keyword targeting are Smart and 关键词 (aliases); the site and fan
		// delivery (ModuleObjective), specified and region targeting (NewTargetingEditor, DataHelper) and the delayed and
		// real-time play (ObjectiveEditor) show no values; the powers of two that fit an int are used up, so they are
		// numbered after the largest (a choice).
		智能定向 = Smart,
		[AttachBinderData("搜索模式")] 关键词定向 = 关键词,
		Site = 1073741834,
		Fan = 1073741835,
		指定定向 = 1073741836,
		地域定向 = 1073741837,
		DelayPlay = 1073741838,
		RealTime = 1073741839,
		// 033 StampParser's plans of the OCPM mode: no value shown, the last free bit (bit 31).
		OCPM = int.MinValue
	}
}
