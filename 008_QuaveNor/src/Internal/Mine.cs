using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using AudienceInfo = QuaveNor.Feed.Lanmenia.Model.AudienceInfo;

namespace QuaveNor.Internal
{
	/// <summary>
	/// The initializer and its static constructor have empty bodies, so calling Initialize only
	/// forces the type's static setup.
	/// </summary>
	internal class ModuleInitializer
	{
		/// <summary>
		/// This flag is never read or written by the shown code.
		/// </summary>
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ModuleInitializer()
		{
		}
	}
}
namespace QuaveNor.Internal
{
	internal class MetadataTokenResolver
	{
		/// <summary>
		/// The handle is taken once, from the first module of the assembly that declares this
		/// class, so every token passed below is read against that module's metadata. A token from
		/// another module or assembly resolves to a different member or throws.
		/// </summary>
		internal static ModuleHandle moduleHandle = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
		/// <summary>
		/// NoInlining keeps each resolver a separate call frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			// The token must be a type token from this module's metadata table; it is not a
			// runtime type id.
			return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			// The token must be a field token from this module's metadata table.
			return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}
	}
}
namespace QuaveNor.Internal
{
	/// <summary>
	/// Gives back account report rows for one auth and report request, wrapped in ReturnArray.
	/// </summary>
	internal interface IAccountReportSource
	{
		ReturnArray<Model.AccountReport> Account(Auth auth, DownReport report);
	}
}
namespace QuaveNor.Internal
{
	/// <summary>
	/// The WithId variants take an id alongside the text. Revert is paired with Convert, and
	/// RevertWithId with ConvertWithId.
	/// </summary>
	internal interface ITextConverter
	{
		string ConvertWithId(string text, long id);
		string RevertWithId(string text, long id);
		string Convert(string text);
		string Revert(string text);
	}
}
namespace QuaveNor
{
	/// <summary>
	/// The callbacks in this file return int, and a store handler supplies that value to the
	/// caller.
	/// </summary>
	public delegate int AccountBfInfo_Add_Event(Auth auth, Model.AccountBfInfo account);
	public delegate int AccountBfInfo_Update_Event(Auth auth, Model.AccountBfInfo account);
	public delegate int AccountBfReport_AddArray_Event(Auth auth, Model.AccountBfReport[] data);
	public delegate int AccountHcInfo_Add_Event(Auth auth, Model.AccountHcInfo account);
	public delegate int AccountHcInfo_Update_Event(Auth auth, Model.AccountHcInfo account);
	public delegate int AccountHcReport_AddArray_Event(Auth auth, Model.AccountHcReport[] data);
	public delegate int AccountHourReport_AddArray_Event(Auth auth, Model.AccountHourReport[] data);
	/// <summary>
	/// Statistics are taken over the date range from startDate to endDate.
	/// </summary>
	public delegate int AccountHourReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);
	public delegate int AccountInfo_Add_Event(Auth auth, Model.AccountInfo account);
	public delegate int AccountInfo_Update_Event(Auth auth, Model.AccountInfo account);
	public delegate int AccountKsInfo_Add_Event(Auth auth, Model.AccountKsInfo account);
	public delegate int AccountKsInfo_Update_Event(Auth auth, Model.AccountKsInfo account);
	public delegate int AccountKsReport_AddArray_Event(Auth auth, Model.AccountKsReport[] data);
	public delegate int AccountRegionReport_AddArray_Event(Auth auth, Model.AccountRegionReport[] data);
	public delegate int AccountRegionReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);
	public delegate int AccountReport_AddArray_Event(Auth auth, Model.AccountReport[] data);
	/// <summary>
	/// Statistics are taken over the date range from sDate to eDate.
	/// </summary>
	public delegate int AccountReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
	public delegate int AccountTenInfo_Add_Event(Auth auth, Model.AccountTenInfo account);
	public delegate int AccountTenInfo_Update_Event(Auth auth, Model.AccountTenInfo account);
	public delegate int AccountTenReport_AddArray_Event(Auth auth, Model.AccountTenReport[] data);
	public delegate int AccountTtAvatarInfo_AddArray_Event(Auth auth, Model.AccountTtAvatarInfo[] data);
	public delegate int AccountTtInfo_Add_Event(Auth auth, Model.AccountTtInfo account);
	public delegate int AccountTtInfo_Update_Event(Auth auth, Model.AccountTtInfo account);
	public delegate int AccountTtReport_AddArray_Event(Auth auth, Model.AccountTtReport[] data);
	public delegate int ActionBarTextInfo_AddArrayEvent(Auth auth, Kuaishou.Model.ActionBarTextInfo[] infoArray);
	/// <summary>
	/// Takes no ids, so the delete is scoped only by the auth.
	/// </summary>
	public delegate int ActionBarTextInfo_DeleteArrayEvent(Auth auth);
	public delegate int AdConvertInfo_AddArray_Event(Auth auth, Model.ToolsAdConvertCreateInfo[] infoArray);
	/// <summary>
	/// Being params, the ids may be passed inline or as an array, and a call may pass none.
	/// </summary>
	public delegate int AdConvertInfo_DeleteArray_Event(Auth auth, params long[] infoArray);
	public delegate int AdConvertInfo_UpdateArray_Event(Auth auth, Model.ToolsAdConvertCreateInfo[] infoArray);
	public delegate int AdConvertType_AddArrayEvent(Auth auth, Model.AdConvertInfo[] infoArray);
	public delegate int AdConvertType_DeleteArrayEvent(Auth auth, params long[] ids);
	public delegate int AdvIdeaReport_AddArrayEvent(Auth auth, Model.AdvIdeaKsReport[] infoArray);
	public delegate int AdvProgramIdeaInfo_AddArrayEvent(Auth auth, Model.ProgramIdeaKsInfo[] infoArray);
	/// <summary>
	/// Targets are given by one IdeaDelete object instead of an id list.
	/// </summary>
	public delegate int AdvProgramIdeaInfo_DeleteArrayEvent(Auth auth, Model.IdeaDelete data);
	public delegate int AdvProgramIdeaInfo_UpdateArrayEvent(Auth auth, Model.ProgramIdeaKsInfo[] infoArray);
	public delegate int AdvertiserGoodsInfo_AddArray_Event(Auth auth, Model.ToolsAdvertiserGoodsListItem[] infoArray);
	public delegate int AndroidApp_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo[] infoArray);
	public delegate int AndroidApp_DeleteArrayEvent(Auth auth, params long[] ids);
	public delegate int AppCategory_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.AppCategoryType[] infoArray);
	public delegate int AppCategory_DeleteArrayEvent(Auth auth, params long[] ids);
	public delegate int AppInfo_AddArrayEvent(Auth auth, Kuaishou.Model.AppInfo[] infoArray);
	public delegate int AppInfo_UpdateArrayEvent(Auth auth, Kuaishou.Model.AppInfo[] infoArray);
	public delegate int AppKsInfo_DeleteArrayEvent(Auth auth, params long[] datas);
	public delegate int AppManagementInfo_AddArray_Event(Auth auth, Model.AppManagementInfo[] infoArray);
	/// <summary>
	/// Ids here are strings, unlike the long ids of most delete callbacks.
	/// </summary>
	public delegate int AppManagementInfo_DeleteArray_Event(Auth auth, params string[] infoArray);
	public delegate int AtpFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.AtpFeedInfo[] infoArray);
	public delegate int AtpFeedInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
	public delegate int AtpFeedInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.AtpFeedInfo[] infoArray);
	public delegate int AuFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.BfCrowdInfo[] infoArray);
	public delegate int AudiencePackageInfo_AddArray_Event(Auth auth, Model.AudiencePInfo[] infoArray);
	public delegate int AudiencePackageInfo_UpdateArray_Event(Auth auth, Model.AudiencePInfo[] infoArray);
	public delegate int AudiencePackages_DeleteArray_Event(Auth auth, params long[] infoArray);
	public delegate int Audience_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.AudienceInfo[] infoArray);
	public delegate int Audience_DeleteArrayEvent(Auth auth, params long[] ids);
	public delegate int Audience_UpdateArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.AudienceInfo[] infoArray);
	public enum BaiduFeedEnum
	{
		AccountBalancePackage,
		AccountUaStatus,
		AccountStatus,
		FTypes,
		PlanBgtclType,
		PlanSubject,
		PlanBsType,
		PlanType,
		PlanStatus,
		GroupProductTypes,
		GroupBidType,
		GroupAutoOptStra,
		GroupStatus,
		OcpcTransForm,
		OcpcTransType,
		OcpcPayMode,
		OcpcDeepTransType,
		IdeaStype,
		IdeaStatus,
		PlanObjective,
		IdeaType,
		IdeaWeb,
		SymbolFields
	}
	public delegate int BehaviorInfo_AddArrayEvent(Auth auth, Kuaishou.Model.BehaviorInterestItem[] infoArray);
	public delegate int BehaviorInfo_DeleteArrayEvent(Auth auth);
	public delegate int ConvCustomReport_AddArray_Event(Auth auth, Model.ConvCustomReport[] data);
	public delegate int ConvInfo_AddArrayEvent(Auth auth, Kuaishou.Model.ConvInfo[] infoArray);
	public delegate int ConvInfo_DeleteArrayEvent(Auth auth);
	public delegate int ConvReport_AddArray_Event(Auth auth, Model.ConvReport[] data);
	public delegate int ConvReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
	public delegate int ConvertMonitorType_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType[] infoArray);
	public delegate int ConvertMonitorType_DeleteArrayEvent(Auth auth, params long[] ids);
	public delegate int CreativeCategoryInfo_AddArrayEvent(Auth auth, Kuaishou.Model.CreativeCategoryInfo[] infoArray);
	public delegate int CreativeCategoryInfo_DeleteArrayEvent(Auth auth);
	public delegate int CreativeIndustryTree_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree[] infoArray);
	public delegate int CreativeIndustryTree_DeleteArrayEvent(Auth auth, params long[] ids);
	public delegate int CreativeWordInfo_AddArrayEvent(Auth auth, Kuaishou.Model.CreativeWordInfo[] infoArray);
	public delegate int CreativeWordInfo_DeleteArrayEvent(Auth auth);
	public delegate int CreativeWordsInfo_AddArray_Event(Auth auth, Model.ToolsCreativeWordInfo[] infoArray);
	public delegate int CreativeWordsInfo_DeleteArray_Event(Auth auth, params long[] infoArray);
	public delegate int CreativeWordsInfo_UpdateArray_Event(Auth auth, Model.ToolsCreativeWordInfo[] infoArray);
	public delegate int CrowdFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.CrowdFeedInfo[] infoArray);
	public delegate int CrowdFeedInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
	public delegate int CrowdFeedInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.CrowdFeedInfo[] infoArray);
	public delegate int CustomAudienceInfo_AddArray_Event(Auth auth, Model.CustomAudience[] infoArray);
	public delegate int CustomMPInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.CustomMPInfo[] infoArray);
	public delegate int CustomMPInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
	public delegate int CustomMPInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.CustomMPInfo[] infoArray);
	public delegate int DataSourceInfo_AddArray_Event(Auth auth, Model.DmpDataSourceReadItem[] infoArray);
	/// <summary>
	/// Data source ids are strings.
	/// </summary>
	public delegate int DataSourceInfo_DeleteArray_Event(Auth auth, params string[] ids);
	public delegate int DeepConvInfo_AddArrayEvent(Auth auth, Kuaishou.Model.DeepConvInfo[] infoArray);
	public delegate int DeepConvInfo_DeleteArrayEvent(Auth auth);
	public delegate int DmpDataCustomAudience_DeleteArray_Event(Auth auth, params long[] infoArray);
	public delegate int DmpInfo_AddArrayEvent(Auth auth, Kuaishou.Model.DmpInfo[] infoArray);
	public delegate int DmpInfo_UpdateArrayEvent(Auth auth, Kuaishou.Model.DmpInfo[] infoArray);
	public delegate int DmpKsInfo_DeleteArrayEvent(Auth auth, params long[] datas);
	public enum EAuthStatus
	{
		Normal,
		Cancel,
		// Read by Auth.ResetAuth (ReLogin, Error) and Toutiao ApiManager (Update).
		Update,
		ReLogin,
		Error
	}
	public enum EDataType
	{
		Note,
		Auto,
		Insert,
		Update,
		InsertIgnore
	}
	public enum EDownState
	{
		Success = 1,
		Progress,
		Fail
	}
	public enum EDownType
	{
		GetFile = 1,
		FileStatus,
		GetFilePath,
		DownFile,
		DownAccountFile,
		DownAccountReportFile,
		DownPlanFile,
		DownPlanReportFile,
		DownGroupFile,
		DownKeywordFile,
		DownIdeaFile,
		GetAccountInfo,
		GetAccountReport,
		GetPlanInfo,
		GetPlanWordInfo,
		GetGroupInfo,
		GetGroupWordInfo,
		GetKeywordInfo,
		GetIdeaInfo,
		GetListInfo,
		SavePlanInfo,
		SaveGroupInfo,
		SaveKeywordInfo,
		SaveIdeaInfo,
		DownGroupReportFile,
		DownIdeaReportFile,
		DownKeywordReportFile,
		DownSearchwordReportFile,
		DownConvReportFile,
		DownConvCustomReportFile,
		DownReport
	}
	public enum EReportType
	{
		[AttachBinderData("无")]
		None = -1,
		[AttachBinderData("账户")]
		Account,
		[AttachBinderData("推广计划")]
		Plan,
		[AttachBinderData("推广组")]
		Group,
		[AttachBinderData("创意")]
		Idea,
		[AttachBinderData("关键词")]
		Keyword,
		[AttachBinderData("搜索词")]
		Searchword,
		[AttachBinderData("转化")]
		Conv,
		[AttachBinderData("客服转化")]
		ConvCustom,
		[AttachBinderData("基木鱼")]
		Bribevik,
		[AttachBinderData("数据通")]
		Datalink,
		[AttachBinderData("安心理赔")]
		OcpcPaid,
		[AttachBinderData("安心保障")]
		OcpcPay,
		[AttachBinderData("安心赔付消费")]
		OcpcPayCost,
		/// <summary>
		/// The explicit 14 matches the implicit count, since OcpcPayCost is 13. AdvProgramIdea
		/// through PlanHour then follow as 15 to 21.
		/// </summary>
		[AttachBinderData("关键词小时报")]
		KeywordHourReport = 14,
		[AttachBinderData("快手程序化创意2.0报告")]
		AdvProgramIdea,
		[AttachBinderData("账户地域报告")]
		AccountRegion,
		[AttachBinderData("计划地域报告")]
		PlanRegion,
		[AttachBinderData("组地域报告")]
		GroupRegion,
		[AttachBinderData("关键词地域报告")]
		KeywordRegion,
		[AttachBinderData("账户小时报告")]
		AccountHour,
		[AttachBinderData("计划小时报告")]
		PlanHour,
		[AttachBinderData("关键词小时")]
		KeywordHour = 22,
		[AttachBinderData("Ocpc")]
		Ocpc = 23,
		[AttachBinderData("Ocpc")]
		Ocpcs = 24,
		[AttachBinderData("数据通计划小时")]
		DatalinkPlanHour = 25,
		[AttachBinderData("数据通计划城市")]
		DatalinkPlanCity = 26,
		[AttachBinderData("Ocpc")]
		Fengwu = 27,
		[AttachBinderData("组小时")]
		GroupHour = 28,
		[AttachBinderData("创意小时")]
		IdeaHour = 29,
		[AttachBinderData("搜索词小时")]
		SearchwordHour = 30,
		[AttachBinderData("账户省级地域")]
		AccountProvRegion = 31,
		[AttachBinderData("推广组省级地域")]
		GroupProvRegion = 32,
		[AttachBinderData("推广计划省级地域")]
		PlanProvRegion = 33,
		[AttachBinderData("直播间分析")]
		LiveRoomAnalysis = 34,
		[AttachBinderData("直播间流量来源")]
		LiveRoomFlowCategory = 35,
		[AttachBinderData("直播间商品分析")]
		LiveRoomProduct = 36,
		[AttachBinderData("直播间受众年龄分析")]
		LiveRoomAudienceAge = 37,
		[AttachBinderData("直播间受众城市分析")]
		LiveRoomAudienceCity = 38,
		[AttachBinderData("直播间受众性别分析")]
		LiveRoomAudienceGender = 39,
		[AttachBinderData("直播间受众用户设备分析")]
		LiveRoomAudiencePlatform = 40,
		[AttachBinderData("直播间受众省份分析")]
		LiveRoomAudienceProvince = 41,
		[AttachBinderData("创意-神马高创Android推广App")]
		SmIdeaAndroid = 300001001,
		[AttachBinderData("创意-神马高创IOS推广App")]
		SmIdeaIos = 300001005,
		[AttachBinderData("创意-神马高创推广电话")]
		SmIdeaPhone = 300001002,
		[AttachBinderData("创意-神马高创推广子链")]
		SmIdeaSublink = 300001003,
		[AttachBinderData("创意-神马高创亮点")]
		SmIdeaHighlight = 300001000,
		[AttachBinderData("创意-神马高创图文混排")]
		SmIdeaSeniorCss = 300000010,
		[AttachBinderData("创意-神马高创Android-App强样式")]
		SmIdeaSeniorAndroid = 300000011,
		[AttachBinderData("创意-神马高创图文双子链")]
		SmIdeaSeniorImgLink = 300000012,
		[AttachBinderData("创意-神马高创黄金地带")]
		SmIdeaSeniorGolden = 300000014,
		[AttachBinderData("创意-神马高创Android多APP")]
		SmIdeaSeniorAndroidMulti = 300000112,
		[AttachBinderData("创意-神马高创行业高级样式")]
		SmIdeaSeniorIndustryAdvancedStyle = 300000113,
		[AttachBinderData("创意-神马高创爆款展台")]
		SmIdeaSeniorBooth = 300000116,
		[AttachBinderData("创意-神马高创星云横幅")]
		SmIdeaSeniorBanner = 300000117,
		[AttachBinderData("创意-神马高创服务预订")]
		SmIdeaSeniorBooking = 300000118,
		[AttachBinderData("创意-神马高创产品详情")]
		SmIdeaSeniorDetail = 300000119,
		[AttachBinderData("创意-神马高创猎户")]
		SmIdeaSeniorHunter = 300000126,
		[AttachBinderData("创意-神马高创IOS-App强样式")]
		SmIdeaSeniorIos = 300000127,
		[AttachBinderData("创意-神马高创IOS多APP")]
		SmIdeaSeniorIosMulti = 300000128,
		[AttachBinderData("创意-神马高创商品橱窗")]
		SmIdeaSeniorGoodsWindow = 300000129,
		[AttachBinderData("创意-神马高创文章详情")]
		SmIdeaSeniorArticleDetail = 300000130,
		[AttachBinderData("创意-神马高创Android-App详情")]
		SmIdeaSeniorAndroidDetail = 300000131,
		[AttachBinderData("创意-神马高创Ios-App详情")]
		SmIdeaSeniorIosDetail = 300000133,
		[AttachBinderData("创意-神马高创全景大图")]
		SmIdeaSeniorPanorama = 300000134,
		[AttachBinderData("创意-神马高创商品全息图文")]
		SmIdeaSeniorHolography = 300000135,
		[AttachBinderData("创意-神马高创商品卡片")]
		SmIdeaSeniorCard = 300000136,
		[AttachBinderData("创意-神马高创热点优势导航")]
		SmIdeaSeniorHotspotGuide = 300000137,
		[AttachBinderData("创意-神马高创标签图文")]
		SmIdeaSeniorTagText = 300000138,
		[AttachBinderData("创意-神马高创标签摘要")]
		SmIdeaSeniorTagAbstract = 300000139,
		[AttachBinderData("创意-神马高创标签子链")]
		SmIdeaSeniorSubChain = 300000144,
		[AttachBinderData("创意-神马高创图集")]
		SmIdeaSeniorAtlas = 300000146,
		[AttachBinderData("创意-神马高创标题图集")]
		SmIdeaSeniorHeaderAtlas = 300000147,
		[AttachBinderData("创意-神马高创商品卡片标签子链")]
		SmIdeaSeniorGoodsCardSubChain = 300000148,
		[AttachBinderData("创意-神马高创商品卡片商品标语")]
		SmIdeaSeniorGoodsCardSlogan = 300000149,
		[AttachBinderData("创意-神马高创商品至尊")]
		SmIdeaSeniorSupremeGoods = 300000150,
		[AttachBinderData("创意-神马高创导航至尊")]
		SmIdeaSeniorNavigationSupremacy = 300000151,
		[AttachBinderData("创意-神马高创多App至尊Ios")]
		SmIdeaSeniorIosMultiSupremacy = 300000152,
		[AttachBinderData("创意-神马高创多App至尊Android")]
		SmIdeaSeniorAndroidMultiSupremacy = 300000153
	}
	public delegate int FlowPackageInfo_AddArray_Event(Auth auth, Model.FlowPackageInfo[] infoArray);
	public delegate int FlowPackageInfo_DeleteArray_Event(Auth auth, params long[] infoArray);
	public delegate int FlowPackageInfo_UpdateArray_Event(Auth auth, Model.FlowPackageInfo[] infoArray);
	/// <summary>
	/// Returns object, so callers must cast the header to the type their platform's client expects.
	/// </summary>
	public delegate object GetAuthHeader_Event(Auth auth);
	/// <summary>
	/// tokenType defaults to 0 when the caller omits it.
	/// </summary>
	public delegate Auth GetAuth_Event(EPlatform plat, long account, EDataType dataType, int tokenType = 0);
	/// <summary>
	/// Maps each requested plan id to a list of long ids. The params array allows a call with no
	/// ids.
	/// </summary>
	public delegate Dictionary<long, List<long>> GetHcTargetingRelation_Event(Auth auth, params long[] planIds);
	/// <summary>
	/// Returns a list of targeting entries for each plan id key.
	/// </summary>
	public delegate Dictionary<long, List<Model.TargetingHc>> GetHcTargeting_Event(Auth auth, params long[] planIds);
	public delegate AccountInvalidManager.LoginInfo GetLoginInfo_Event(Auth auth);
	public delegate string GetUserMaterialPath_Event(EPlatform plat, EForderType fType);
	public delegate int GroupBfInfo_AddArray_Event(Auth auth, Model.GroupBfInfo[] infoArray);
	public delegate int GroupBfInfo_UpdateArray_Event(Auth auth, Model.GroupBfInfo[] account);
	public delegate int GroupBfReport_AddArray_Event(Auth auth, Model.GroupBfReport[] data);
	public delegate int GroupHcInfo_AddArray_Event(Auth auth, Model.GroupHcInfo[] infoArray);
	public delegate int GroupHcInfo_UpdateArray_Event(Auth auth, Model.GroupHcInfo[] account);
	public delegate int GroupHcReport_AddArray_Event(Auth auth, Model.GroupHcReport[] data);
	public delegate int GroupInfo_AddArray_Event(Auth auth, Model.GroupInfo[] infoArray);
	/// <summary>
	/// Targets are given by one GroupDelete object instead of an id list.
	/// </summary>
	public delegate int GroupInfo_DeleteArray_Event(Auth auth, Model.GroupDelete data);
	public delegate int GroupInfo_UpdateArray_Event(Auth auth, Model.GroupInfo[] account);
	public delegate int GroupKsInfo_AddArray_Event(Auth auth, Model.GroupKsInfo[] infoArray);
	public delegate int GroupKsInfo_UpdateArray_Event(Auth auth, Model.GroupKsInfo[] account);
	public delegate int GroupKsReport_AddArray_Event(Auth auth, Model.GroupKsReport[] data);
	public delegate int GroupRegionReport_AddArray_Event(Auth auth, Model.GroupRegionReport[] data);
	public delegate int GroupRegionReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);
	public delegate int GroupReport_AddArray_Event(Auth auth, Model.GroupReport[] data);
	public delegate int GroupReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
	public delegate int GroupTenInfo_AddArray_Event(Auth auth, Model.GroupTenInfo[] infoArray);
	public delegate int GroupTenInfo_UpdateArray_Event(Auth auth, Model.GroupTenInfo[] account);
	public delegate int GroupTenReport_AddArray_Event(Auth auth, Model.GroupTenReport[] data);
	public delegate int GroupTtInfo_AddArray_Event(Auth auth, Model.GroupTtInfo[] infoArray);
	public delegate int GroupTtInfo_UpdateArray_Event(Auth auth, Model.GroupTtInfo[] account);
	public delegate int GroupTtReport_AddArray_Event(Auth auth, Model.GroupTtReport[] data);
}
