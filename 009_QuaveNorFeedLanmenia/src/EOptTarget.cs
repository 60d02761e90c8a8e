namespace QuaveNor.Feed.Lanmenia
{
	public enum EOptTarget
	{
		/// <summary>
		/// Show is 2 and Conv 3.
		/// </summary>
		Click = 1,
		Show,
		Conv,
		// The members below are used by the HuiChuan Bll (032) and declared nowhere else. The
		// code shows a value only for EOptTarget_UNKNOWN (the fallback for a missing stored
		// value, read as 0); the others are numbered on from Conv.
		EOptTarget_UNKNOWN = 0,
		Conversion = 4,
		AppActive = 5,
		CustomPlacement = 6,
		POST_CLICK_CONVERT = 7,
		商品 = 8,
		激活 = 9,
		表单 = 10,
		CARMaximization = 11,
		CPAConvertMaximization = 12,
		CPAConvertPriority = 13,
		Ch = 14,
		LowPriceSingle = 15,
		Smart = 16,
		TikTokDouyinDirect = 17,
		TuanLocalDay1 = 18,
		PromotionWords = 19,
		Access = 20,
		Other = 21,
		优先上下文优化 = 22,
		优先转化 = 23,
		优先粉丝关注 = 24,
		// 021 DataMethods: 转化量 is the conversion target (Conv); 成本控制 and 产品 show no value in
		// the code and take numbers no other member uses.
		转化量 = Conv,
		成本控制 = 150,
		产品 = 151,
		// 033 ObjectiveModel.DefaultModel (new targets start as CPA): cost per action, the conversion target.
		CPA = Conv,
		// 033 screens' names for the conversion, click, show and unknown targets.,
		Convert = Conv,
		convert = Conv,
		CONVERT = Conv,
		OPT_CONVERT = Conv,
		click = Click,
		点击 = Click,
		EXPOSURE = Show,
		NONE = EOptTarget_UNKNOWN,
		// Targets 033's screens name whose values the code does not show: numbered after 产品 (a choice).,
		关键词组合 = 152,
		activation = 153,
		CampaignSet = 154,
		提交即写入 = 155,
		CreateAndOldAd = 156,
		TargetPackage = 157,
		CvcOpt = 158,
		Visit = 159,
		clickrate = 160,
		IdeaAdd = 161,
		App = 162,
		Page = 163,
		ADD = 164,
		商品购买金额 = 165,
		线索提单单价 = 166,
		视频完播单价 = 167,
		CP_ACTIVE = 168,
		Form = 169,
		Normal = 170,
		Traffic = 171,
		V1_TwoConvertTargetControl = 172,
		PC = 173,
		Api = 174,
		Consult = 175,
		ConvertType = 176,
		AcquireDeepConvert = 177,
		AcquisitionTraffic = 178,
		TargetingClickConversion = 179,
		OPT_CONVERT_ROI = 180,
		BrowseDLinkConversion = 181,
		// 033 CommonDataSource's plan targets (create, create with group, group): numbered after the largest (a choice).
		Create = 182,
		CreateAndGroup = 183,
		Group = 184,
		// 029 CsvImportHelperHuiChuan.TryParseOptTarget: its default when no description matches; no value shown, numbered after the largest.
		Url = 185,
		// 033 ModuleCopyPlan: the deep-conversion target (its default when none is stored); no value shown, numbered after the largest.
		DeepConvert = 186,
		// 033 IdeaCreateControl: the idea-add target, as IdeaEditControl names it at the same step (alias).
		IDEA = IdeaAdd,
		// 033 BatchAddStrategy/BatchAddMain/BatchAddTarget: click, smart and deep conversion under upper-case names
		// (aliases); page views (浏览量) and store traffic show no value and no member of the same meaning, numbered after
		// the largest (a choice).
		CLICK = Click,
		SMARTTARGET = Smart,
		DEEPCONVERSION = DeepConvert,
		浏览量 = 190,
		StoreTraffic = 191,
		// 033 SmartCreate: OptConvert is the conversion target (alias); the others show no values, numbered after the largest.
		OptConvert = Conv,
		ConvertMax = 187,
		销售线索收集 = 188,
		// 033 ModuleNewCopy.UploadModes GetPlanUploadModes: the leads mini-app target (the plan keeps its stored bid and convert
		// info for it); no value shown, numbered after the largest.
		leadsMiniApp = 189,
		// 033 FastAdd.ChangeFields/.InitiateRequests: the standard target (no value shown, numbered after the largest) and the form-component
		// target, the form target (alias).
		STD = 192,
		表单组件 = 表单,
		// 033 TargetingAdd's starting target (ad-group level data): no value shown, numbered after the largest (a choice).
		AdGroupLevelData = 193,
		// 033 TargetingEditor's starting target (show or click): no value shown, numbered after the largest (a choice).
		showORclick = 194,
		// 033 ModuleSetPrice: CONV is the conversion target (alias); ACT (its interaction-rate cost, priced per
		// thousand impressions) shows no value and no member of the same meaning, numbered after the largest (a choice).
		CONV = Conv,
		ACT = 195,
		// 033 Plan/NewPlanAdd, PlanAdd, PlanCreateControl and PlanEditControl: the CPM-billed show target (CPM, Hits), the
		// click target (WebDisplayUv, 提升点击), the conversion target (WebSendCnvCount, 提升转化) and the form target
		// (FormSubmit) under their names (aliases); WebBuyCnvCount and PageLink show no value and no member of the same
		// meaning, numbered after the largest (a choice).
		CPM = Show,
		Hits = Show,
		WebDisplayUv = Click,
		WebSendCnvCount = Conv,
		FormSubmit = 表单,
		WebBuyCnvCount = 196,
		PageLink = 197,
		// 033 ModuleObjective/NewTargetingEditor: visiting the website and the consult cost are Visit and Consult (aliases).
		VisitWebsite = Visit,
		咨询成本 = Consult
	}
}
