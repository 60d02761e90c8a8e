using System.Text.RegularExpressions;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
	/// <summary>
	/// 本地维度的数据类型
	/// </summary>
	public enum ELocalMateriayType
	{
		/// <summary>
		/// Most values are explicit, while Group (3) and EditorLog (15) are implicit.
		/// </summary>
		[AttachBinderData("无效")]
		NONE,
		[AttachBinderData("账户")]
		Account = 1,
		[AttachBinderData("推广计划")]
		Plan = 2,
		[AttachBinderData("推广组")]
		Group,
		[AttachBinderData("创意")]
		Idea = 4,
		[AttachBinderData("关键词")]
		Keyword = 5,
		[AttachBinderData("计算机皇冠样式")]
		CrownStyle = 6,
		[AttachBinderData("计算机皇冠列表")]
		CrownList = 7,
		[AttachBinderData("计算机皇冠通用词")]
		CrownCommonKey = 8,
		[AttachBinderData("多图样式")]
		MultigraphStyle = 9,
		[AttachBinderData("计算机超级皇冠关键词")]
		PCSuperCrownKey = 10,
		[AttachBinderData("计算机超级皇冠创意")]
		PCSuperCrownIdea = 11,
		[AttachBinderData("移动超级皇冠关键词")]
		MSuperCrownKey = 12,
		[AttachBinderData("移动超级皇冠创意")]
		MSuperCrownIdea = 13,
		[AttachBinderData("标记")]
		Tabs = 14,
		[AttachBinderData("日志")]
		EditorLog,
		[AttachBinderData("移动皇冠通用词")]
		MCrownCommonKey = 16,
		[AttachBinderData("移动皇冠样式")]
		MCrownStyle = 17,
		[AttachBinderData("移动皇冠列表")]
		MCrownList = 18,
		[AttachBinderData("移动超级皇冠创意普通样式")]
		MSuperCrownIdeaNormal = 19,
		/// <summary>
		/// SubChain and SubPic are negative so that they stay outside the positive range.
		/// </summary>
		[AttachBinderData("子链状态")]
		SubChain = -1,
		[AttachBinderData("图片")]
		SubPic = -2,
		[AttachBinderData("子链")]
		Sublink = 20,
		/// <summary>
		/// Phone and Image follow Sublink implicitly as 21 and 22.
		/// </summary>
		[AttachBinderData("电话直呼")]
		Phone,
		[AttachBinderData("图库图片")]
		Image,
		[AttachBinderData("凤舞橱窗")]
		Windows = 23,
		/// <summary>
		/// Guides to ShortGuides run implicitly from 24 to 29, ahead of Android at 30.
		/// </summary>
		[AttachBinderData("凤舞导航")]
		Guides,
		[AttachBinderData("凤舞长子链")]
		Links,
		[AttachBinderData("凤舞列表")]
		Lists,
		[AttachBinderData("凤舞短子链")]
		PCShortSublinks,
		[AttachBinderData("凤舞移动短子链")]
		MobileShortSublinks,
		[AttachBinderData("凤舞短导航")]
		ShortGuides,
		[AttachBinderData("Android推广App")]
		Android = 30,
		/// <summary>
		/// Ios is implicitly 31.
		/// </summary>
		[AttachBinderData("IOS推广App")]
		Ios,
		[AttachBinderData("推广电话")]
		Phone_Velsalix = 32,
		[AttachBinderData("推广子链")]
		Sublink_Velsalix = 33,
		[AttachBinderData("亮点")]
		Highlight = 34,
		[AttachBinderData("图文混排")]
		SeniorCss = 35,
		[AttachBinderData("Android-App强样式")]
		SeniorAndroid = 36,
		[AttachBinderData("图文双子链")]
		SeniorImgLink = 37,
		/// <summary>
		/// SeniorGolden to SeniorDetail are implicit values from 38 to 43, and SeniorIos restarts
		/// explicitly at 44.
		/// </summary>
		[AttachBinderData("黄金地带")]
		SeniorGolden,
		[AttachBinderData("Android多APP")]
		SeniorAndroidMulti,
		[AttachBinderData("爆款展台")]
		SeniorBooth,
		[AttachBinderData("星云横幅")]
		SeniorBanner,
		[AttachBinderData("服务预订")]
		SeniorBooking,
		[AttachBinderData("产品详情")]
		SeniorDetail,
		[AttachBinderData("IOS-App强样式")]
		SeniorIos = 44,
		/// <summary>
		/// SeniorIosMulti to SeniorIndustryAdvancedStyle are implicitly 45 to 47.
		/// </summary>
		[AttachBinderData("IOS多APP")]
		SeniorIosMulti,
		[AttachBinderData("猎户")]
		SeniorHunter,
		[AttachBinderData("行业高级样式")]
		SeniorIndustryAdvancedStyle,
		[AttachBinderData("长子链")]
		LongSubchain = 48,
		[AttachBinderData("长子链组合")]
		LongSubchainComb = 49,
		[AttachBinderData("短子链")]
		ShortSubchain = 50,
		/// <summary>
		/// ShortSubchainComb is implicitly 51.
		/// </summary>
		[AttachBinderData("短子链组合")]
		ShortSubchainComb,
		/// <summary>The name BCrownStyleEditor filters the crown style tags by.</summary>
		[AttachBinderData("计算机皇冠样式")]
		CrownStyleEditor = CrownStyle,
		/// <summary>The names the 030 client uses: ControlHelper (KeyWord), CommonDataSource (自定义表格皇冠*),
		/// ColumnConfig (账户, 计划, 单元, 创意, 关键词), UploadManager (计划, 组); 单元 and 组 are the 推广组 level.</summary>
		[AttachBinderData("关键词")]
		KeyWord = Keyword,
		[AttachBinderData("计算机皇冠样式")]
		自定义表格皇冠样式 = CrownStyle,
		[AttachBinderData("计算机皇冠列表")]
		自定义表格皇冠榜单 = CrownList,
		[AttachBinderData("计算机皇冠通用词")]
		自定义表格皇冠关键词 = CrownCommonKey,
		[AttachBinderData("账户")]
		账户 = Account,
		[AttachBinderData("推广计划")]
		计划 = Plan,
		[AttachBinderData("推广组")]
		单元 = Group,
		[AttachBinderData("推广组")]
		组 = Group,
		[AttachBinderData("创意")]
		创意 = Idea,
		[AttachBinderData("关键词")]
		关键词 = Keyword,
		/// <summary>030 ParaEditManager: the plan level whose tree font it sets.</summary>
		[AttachBinderData("推广计划")]
		PlanPc = Plan,
		// Chosen: no file shows these values; numbered after the largest (51), Creative as the idea's other name,
		// Crown the crown list's (030 ParaEditManager's 皇冠 case runs BCrownList).
		[AttachBinderData("计算机皇冠列表")]
		Crown = CrownList,
		[AttachBinderData("创意与关键词")]
		创意与关键词 = 53,
		[AttachBinderData("媒体")]
		媒体 = 54,
		Creative = Idea,
		/// <summary>The names the 030 crown screens and add popups use: 短语关键词 and 皇冠公共词 the crown common
		/// keys, 王冠图 the crown list, Unit/AdGroup/推广组 the group level, Campaign/推广计划 the plan, 无 none.</summary>
		[AttachBinderData("计算机皇冠通用词")]
		短语关键词 = CrownCommonKey,
		[AttachBinderData("计算机皇冠通用词")]
		皇冠公共词 = CrownCommonKey,
		[AttachBinderData("计算机皇冠列表")]
		王冠图 = CrownList,
		// 030 ModuleBatchCopy.SetType's switch treats Unit (plan targets) and Group (group targets) apart,
		// so Unit has its own number (chosen: numbered after the largest).
		[AttachBinderData("推广组")]
		Unit = 56,
		[AttachBinderData("推广组")]
		AdGroup = Group,
		[AttachBinderData("推广组")]
		推广组 = Group,
		[AttachBinderData("推广计划")]
		Campaign = Plan,
		[AttachBinderData("推广计划")]
		推广计划 = Plan,
		[AttachBinderData("无效")]
		无 = NONE,
		// Chosen: 030 WordEditManager switches on it beside CrownCommonKey; numbered after the largest (54).
		[AttachBinderData("通用词")]
		CommonWord = 55,
		// Chosen: the hidden levels 030 BatchTreeHelper filters its trees by, and the idea
		// kinds and mobile level 030 ModuleBatchCopy names; no file shows them, numbered after Unit (56).
		n3 = 57,
		n4 = 58,
		n5 = 59,
		n6 = 60,
		n7 = 61,
		n8 = 62,
		[AttachBinderData("创意")]
		IdeaCommon = 63,
		[AttachBinderData("创意")]
		IdeaMaterial = 64,
		[AttachBinderData("创意")]
		IdeaReference = 65,
		[AttachBinderData("移动")]
		Mobile = 66,
		// 030 KeywordAdd's names (chosen aliases): the keyword level it adds and refreshes, and
		// the group level its target tree goes down to.
		[AttachBinderData("关键词")]
		Zone = Keyword,
		[AttachBinderData("推广组")]
		Cell = Group,
		// 030's crown screens (chosen aliases): CrownStyleAdd's level and its target tree's group level,
		// the group and plan levels whose tree font CrownCommonKeyEdit and CrownListEdit set.
		[AttachBinderData("计算机皇冠样式")]
		ADTPLCAL = CrownStyle,
		[AttachBinderData("推广组")]
		SNRCFG = Group,
		[AttachBinderData("推广组")]
		Txt = Group,
		[AttachBinderData("推广计划")]
		CreativeGroup = Plan,
		[AttachBinderData("推广计划")]
		CrownListCreative = Plan,
		// Chosen: 030 IdeaEdit marks the touched groups in the tree under it; no value shown,
		// numbered after the largest (66).
		[AttachBinderData("素材")]
		素材 = 67,
		// 030 UploadSaveManager: the tag data types of each level, as the built tag deletes write them ((int)ELocalMateriayType.Plan).
		[AttachBinderData("账户")]
		CpcaccountTag = Account,
		[AttachBinderData("推广计划")]
		CpcplanTag = Plan,
		[AttachBinderData("推广组")]
		CpcgroupTag = Group,
		[AttachBinderData("关键词")]
		CpckeywordTag = Keyword,
		[AttachBinderData("创意")]
		CpcideaTag = Idea,
		[AttachBinderData("计算机皇冠样式")]
		CpcCrownstyleTag = CrownStyle,
		[AttachBinderData("计算机皇冠列表")]
		CpcCrownListTag = CrownList,
		[AttachBinderData("计算机皇冠通用词")]
		CpcCrownCommonKeyTag = CrownCommonKey,
		// 030 UploadManager.CrownStyles names the crown styles so.
		[AttachBinderData("计算机皇冠样式")]
		SuperDynamic = CrownStyle
	}
}
