namespace Prilarix.ExControl
{
	/// <summary>
	/// The attached names are the display labels for account, plan and unit, ordered from top to
	/// bottom.
	/// </summary>
	public enum EExBatchTreeType
	{
		[Prilarix.Common.AttachBinderData("账户")]
		Account,
		[Prilarix.Common.AttachBinderData("计划")]
		FirstLevel,
		[Prilarix.Common.AttachBinderData("单元")]
		SecondLevel,
		// The name BatchContain gives the plan level.
		[Prilarix.Common.AttachBinderData("计划")]
		Plan = FirstLevel,
		// BatchSelect's choice with no level named (its prompt reads only 请勾选); no value shown, numbered after SecondLevel.
		SelectRoot = 3,
		// 030 PlanControl's batch add with no level to pick below the plan; no value shown, numbered after SelectRoot.
		Not = 4,
		// 030 GroupControl's batch add of new groups; no value shown, numbered after Not.
		新建 = 5,
		// 030 BatchTreeHelper's hidden show modes (plan filter t1, group filter t2); no value shown, numbered after 新建.
		t1 = 6,
		t2 = 7,
		// 030 ModuleBatchCopy's group level (单元) and idea level; the idea level has no value shown, numbered after t2.
		[Prilarix.Common.AttachBinderData("单元")]
		Group = SecondLevel,
		[Prilarix.Common.AttachBinderData("创意")]
		Idea = 8,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		CP = 13,
		CPU = 14,
		CPUO = 15,
		EmptyGroup = 9,
		EmptyPlan = 10,
		None = 12,
		[Prilarix.Common.AttachBinderData("计划")] plan = Plan,
		// 033 BatchTreeHelper's show mode with group filters; no value shown, numbered after the largest.
		Canceled = 16,
		// 033 ModuleBatchAddAction and the senior controls' show modes; no value shown, numbered after the largest.
		KeywordPlan = 17,
		PlanGroup = 18,
		IdeaView = 19,
		// 030's crown screens: the group level of their copy and add trees (aliases, a choice).
		Adgroup = SecondLevel,
		AccountGroup = SecondLevel,
		// 033 SEMSeniorPanoramaControl's unit level: the group level (单元).
		[Prilarix.Common.AttachBinderData("单元")]
		Unit = SecondLevel,
		// 033 ComponentStructDescriptionControl's standard batch-create mode; no value shown, numbered after the largest.
		批量创建_标准 = 20,
		// 033 SEMSeniorAtlasControl's batch add over several picked levels; no value shown, numbered after the largest.
		MultiSelect = 21,
		// 033 ComponentLongText's tree type 4: the member numbered 4 (Not).
		ExTreeType4 = Not,
		// 033 SEMSeniorServerBookControl's batch add that picks the groups: the group level (单元).
		[Prilarix.Common.AttachBinderData("单元")]
		GroupSelect = SecondLevel,
		// 033 SEMHunterControl's batch-add tree; no value shown, numbered after the largest.
		SEMSeniorHunterTree = 22,
		// 033 SEMSeniorSupremeControl's batch-add tree; no value shown, numbered after the largest (a choice).
		Left = 29,
		// 033 ComponentHighLights' batch add over the unit tree: the group level (单元).
		[Prilarix.Common.AttachBinderData("单元")]
		UnitTree = SecondLevel,
		// 033 ComponentShortText's batch-add tree; no value shown, numbered after the largest.
		Component = 23,
		// 033 SEMSeniorArticleDetailsControl's batch add over plans only (仅计划): the plan level.
		[Prilarix.Common.AttachBinderData("计划")]
		仅计划 = FirstLevel,
		// 033 SEMSeniorHotspotControl's batch-add tree; no value shown, numbered after the largest.
		TrueOrFalse = 24,
		// 033 SEMSeniorImgLinkControl's preferred-idea add over shared groups; no value shown, numbered after the largest.
		共享推广组_准备好的创意 = 25,
		// 033 ComponentPhoneControl's batch add over one level; no value shown, numbered after the largest.
		One = 26,
		// 033 ComponentLongLabelChainControl's batch-add tree; no value shown, numbered after the largest.
		BatchLongLabelChain = 27,
		// 033 ComponentGoodsCardControl's batch-add tree; no value shown, numbered after the largest.
		DataTree = 28,
		// 033 ComponentAndroidAppControl's batch-operation tree (批量操作); no value shown, numbered after the largest.
		批量操作 = 30,
		// 033 SEMSeniorIndustrySeniorControl's batch-add tree; no value shown, numbered after the largest.
		Check = 31,
		// 033 ComponentSearchThreePicControl's batch-add tree; no value shown, numbered after the largest.
		匹配模式 = 32,
		// 033 ComponentSearchBigPic's dispatch tree (account and group); no value shown, numbered after the largest.
		SelectAccountGroup = 33,
		// 033 KeywordControl's keyword batch add: the keyword tree ModuleBatchAddAction names KeywordPlan.
		KEYWORD = KeywordPlan,
		// 033 PlanControl's batch adds (one pick in the tree); no value shown, numbered after the largest.
		RADIO = 34,
		// 033 ComponentGoodsHologramControl's batch add over the account tree (账户树): the account level.
		[Prilarix.Common.AttachBinderData("账户")]
		账户树 = Account,
		// 033 ComponentIosAppControl's (全部正常) and ComponentIosAppDetailControl's (下拉表选项) batch adds: no value shown,
		// numbered after the largest (a choice).
		全部正常 = 35,
		下拉表选项 = 36,
	}
}
