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
		SymbolFields,
		// 013 BatchAddRuleIdeaGridItem.VStyle: the idea style table (1 video, 2 image, 7 text), IdeaStype.
		IdeaStyle = IdeaStype,
		// 013 IdeaItem.materialstyle/showmt: the material style (video, image, text) table, IdeaStype.
		材料样式 = IdeaStype,
		// 013 IdeaItem.ideatype: the creative style type, IdeaType.
		创意样式类型 = IdeaType,
		// 013 ModuleIdeaContent, ModuleIdeaContentNew and ModuleProceduralIdeaNew: the creative style names (101 …), IdeaType.
		material_style = IdeaType,
		// 013 ModuleIdeaappContent: the app creative's style names, IdeaType.
		AppCrea_Style = IdeaType,
		// 013 ModuleEditIdea: the creative style names, IdeaType (as CustomIdeas names them at the same step).
		Idea = IdeaType,
		CreateIdeaType = IdeaType,
		创意类型 = IdeaType,
		// 013 PlanItem.campaigntype: the campaign (plan) type table, PlanType.
		campaign_type = PlanType,
		// 013 Group/PriceSet: the group's pay (bid) type, GroupBidType.
		PayType = GroupBidType,
		// 013 GroupItem: the group-level names of tables above.
		BidType = GroupBidType,
		Campaigntype = PlanType,
		FlowType = FTypes,
		Subject = PlanSubject,
		// 013 GroupCreateControl: the plan subject's name as the default unit name (alias).
		Plan = PlanSubject,
		OcpcGroupTransForm = OcpcTransForm,
		OcpcGroupTransType = OcpcTransType,
		OcpcGroupDeepTransType = OcpcDeepTransType,
		AutoOptStrategies = GroupAutoOptStra,
		// 013 GroupItem: the audience tables, numbered after SymbolFields (a choice).
		Age = 23,
		Sex,
		Education,
		Device,
		Net,
		AndroidVersion,
		IosVersion,
		LifeStage,
		Intention,
		KeywordExt,
		UserActionType,
		ExcludeTrans,
		ExcludeTransFilterTime,
		MediaBindType,
		MediaCategoriesBindType,
		// 013 AccountItem: the account tables above, and the settlement method numbered after them (a choice).
		账户状态 = AccountStatus,
		套餐等级 = AccountBalancePackage,
		账户物料状态 = AccountUaStatus,
		账户结算方式 = 38,
		// 013 AccountControl's filters: the package and settlement tables above under the names it
		// gives them, and the account tag type numbered after them (a choice).
		AccountBalanceType = AccountBalancePackage,
		AccountPayType = 账户结算方式,
		AccountTagType = 39,
		// 013 PlanControl's plan columns: the status, campaign type and budget control tables above under the
		// names it gives them, and the landing page, frequency, ADX type and extended audience tables numbered
		// after them (a choice).
		StatusCode = PlanStatus,
		CampaignType = PlanType,
		ControlBudget = PlanBgtclType,
		PlanLandingPage = 40,
		Frequency,
		AdxType,
		ExtendAudience,
		// 013 PlanCreatecontrol's budget price types, numbered after the last member (a choice).
		BudgetPrice,
		// 013 ModuleConvert/ModuleCopyGroup: the conversion target and deep target tables above.
		TransType = OcpcTransType,
		DeepTransType = OcpcDeepTransType,
		OCPC转化标识 = OcpcTransType,
		// 013 TargetPackage: the qualification types of a targeting package, numbered after the last (a choice).
		AudiencePackageFtype = 45,
		// 013 ModuleTargetPackage decodes the same package Ftypes column under this name.
		EFtypes = AudiencePackageFtype,
		// 013 BatchAddStrategy: the strategy's optimization target table, numbered after the last (a choice).
		OptTarget = 46,
		// 013 GroupControl's columns: the flow type table above, and the product type and region tables
		// numbered after the last (a choice).
		Ftype = FTypes,
		ProductType = 47,
		Region,
		// 013 targeting modules: the age, sex, network, system version and exclude-conversion tables above
		// under the names they give them.
		ModuleAge = Age,
		Gender = Sex,
		性别 = Sex,
		DeviceCrowd = Net,
		网络情况 = Net,
		SUPPORTED_VERSION_SYS = AndroidVersion,
		IOS_VERSION_SYS = IosVersion,
		BIND_PIXEL_TYPE = ExcludeTrans,
		// 013 TargetPackageControl: the exclude-conversion table under the name it gives it.
		对商品近期有转化的人群 = ExcludeTrans,
		// 013 TargetCreateControl: the exclude-conversion table under the name it gives it.
		排除电商用户 = ExcludeTrans,
		// 013 ModuleMedia/TargetCreateControl: the media category table (the audience's MediaCategories),
		// numbered after the last (a choice).
		IndustryCategory = 49,
		媒体类型 = IndustryCategory,
		// 013 Group/GroupOcpcEditControl: the deep conversion targets, the deep trans type table above.
		AppConversion = OcpcDeepTransType,
		// 013 ExportHelper.SmartImport: the conversion and deep conversion tables above, and the shop property table numbered after the last (a choice).
		OCPC_API_TYPE = OcpcTransType,
		OCPC_DEEP_TRANS_TYPE = OcpcDeepTransType,
		SHOP_PROPERTIES_NEW = 50,
		// 013 BatchAddPlan/BatchAddPublishItem: the plan type (marketing subject) table above, under the names
		// their plan-name templates give it.
		TradeType安卓 = PlanSubject,
		Feed_ObjectiveType = PlanSubject,
		// 013 BatchAddPublishItem: the media category table above, under the name its exclusive-media edit gives it.
		ExclusiveMediaCategory = IndustryCategory,
		// 013 ModuleConvertNew: the conversion target table above, under the name it gives it.
		Trans = OcpcTransType,
		// 013 FastAdd.Images: the creative style names of a row's ideas (IdeaTypeInt), IdeaType.
		欲植入灵犀创意列表样式 = IdeaType,
		// 013 SmartCreate ProgrammedIdea: the programmed creative's style names (0 small, 1 big, 2 three
		// images, 3 video), numbered after the last (a choice).
		ProceduralIdeaType = 51,
		// 013 SmartCreate GroupOcpcControlNew: the conversion target and deep target tables above.
		转化目标 = OcpcTransType,
		深度转化目标 = OcpcDeepTransType
	}
	/// <summary>
	/// The Baidu feed classify tables (013 GroupItem, exports, app and crowd popups); no file
	/// shows their values, so they take their position from zero.
	/// </summary>
	public enum BaiduFeedClassifyEnum
	{
		ArticleCategoryV1,
		MediaIdsBindType,
		// 013 targeting modules: the group's article category under the names its picker (ArticleType) and
		// ModuleArticleType's labels give it; the app category tree (ModuleApp, ModuleAppNew, AppCategory) and
		// the interest tree (ModuleInterest, Interest, ModuleNewInterKeys) numbered after the last (a choice).
		ArticleType = ArticleCategoryV1,
		Classify_ProductType = ArticleCategoryV1,
		主题 = ArticleCategoryV1,
		AppType = 2,
		AppIndustry = AppType,
		Category = AppType,
		Interest = 3,
		INTEREST = Interest,
		ProfTag = Interest,
		// 013 ExportHelper.GetApp's behaviour-interest tree: the interest tree above.
		KS_USER_INTEREST = Interest,
		// 013 Eldscrowds' common-content table, numbered after the last (no part holds it: its tree is empty).
		百度预估与品类通用内容 = 4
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
		InsertIgnore,
		// The store-skipping value (Note) as Toutiao Report.Account reads it.
		Local = Note,
		// The only-returned value as 008 Sogou Report.AccountNow/Account read it (Baidu and QH360 test default(EDataType)).
		Http = Note,
		// Toutiao Idea.ListReadV2: the record is only returned, never stored; numbered as DataOperation.Select,
		// whose first five values this enum repeats.
		Select = 8,
		// Toutiao Group.ListData: the type whose rows are only returned, never stored (a Note auth is stored).
		Data = Select,
		// Data types whose results are not stored: the Baidu feed Report skips Diy, the feed
		// Group/Kuaishou Idea listings None, the feed Image calls Mock (the Baidu feed files treat
		// Note as storable, so these are values of their own).
		Diy = 170,
		None = 171,
		Mock = 172,
		// The Kuaishou App/Lp calls return without storing when the data type is All.
		All = 230,
		// Kuaishou Group.List (OnlyApi) and Video (NotSave): the record is only returned, never stored, as None.
		OnlyApi = None,
		NotSave = None,
		// Tencent Report.Account stores its rows only for this data type.
		Production = 231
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
