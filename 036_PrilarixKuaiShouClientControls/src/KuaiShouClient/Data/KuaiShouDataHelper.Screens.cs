// The names the KuaiShou grid screens and their create/edit popups give this helper's look-ups (through
// the aliases EditInfoHelper in IdeaControl, SDKHelper in AdvProgramIdeaControl, DataBase in
// AdvProgramIdeaEditControl, ClientBll in AdvProgramIdeaCreateControl, StaticCacheHelper in IdeaCreateControl,
// AccountWhiteListManager in IdeaEditControl): each hands on to the look-up that does the same job.
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using EWhiteListType = Prilarix.KuaiShou.Client.Controls.EWhiteListType;

namespace KuaiShouClient.Data
{
	internal partial class KuaiShouDataHelper
	{
		internal static bool GetGroupEdit(long aid, long groupId, out GroupEdit group) => GetUnitInfoByUnitId(aid, groupId, out group);

		internal static bool GetPlanEdit(long aid, long planId, out PlanEdit plan) => GetProjectInfoByProjectId(aid, planId, out plan);

		internal static bool TryGetGroup(long aid, long groupId, out GroupEdit group) => GetUnitInfoByUnitId(aid, groupId, out group);

		internal static bool TryGetPlan(long aid, long planId, out PlanEdit plan) => GetProjectInfoByProjectId(aid, planId, out plan);

		internal static bool GetGroup(long aid, long groupId, out GroupEdit group) => GetUnitInfoByUnitId(aid, groupId, out group);

		internal static bool GetGroupTarget(long aid, long[] groupIds, out List<GroupEdit> groups) => GetGroupInfoByIds(aid, groupIds, out groups);

		internal static List<KeyValueItem> GetGroupTarget(long aid, int unitType, long planId) => GetGroupList(aid, unitType, planId);

		internal static List<KeyValueItem> GetPlanTarget2(long aid, int planType) => GetPlanList(aid, planType);

		internal static List<string> GetActionBars(long aid, EPlanType planType) => GetActionBarTexts(aid, planType);

		internal static List<string> GetActionBarText(long aid, EPlanType planType) => GetActionBarTexts(aid, planType);

		internal static bool IsWhiteListV2(long aid, EWhiteListType whiteListType) => IsWhiteListOpen(aid, whiteListType);

		internal static bool IsAssetMining(long aid, EWhiteListType whiteListType) => IsWhiteListOpen(aid, whiteListType);

		internal static List<KeyValueItem> GetCreativeCategoryV2(long aid) => GetCreativeCategories(aid);

		internal static List<KeyValueItem> GetAdType(long aid) => GetCreativeCategories(aid);

		// ModuleCopy's (as MAccount): the plans to copy and the target accounts.
		internal static List<PlanEdit> ListPlans(long aid, List<long> planIds) => GetPlanEdits(aid, planIds);

		internal static List<KeyValueItem> Find_Accounts() => GetAccountList();

		// The copy rows' look-ups in the target account (ModuleCopyGroup as AdpApi, ModuleCopyIdea as BGroupLinkUrl,
		// ModuleCopyAdvProgramIdea): landing pages, templates, audiences and creatives by name and back.
		internal static long GetLandingPageId(long aid, string pageName) => GetPageId(aid, pageName);

		internal static string GetLandingPageName(long aid, long pageId) => GetPageName(aid, pageId);

		internal static long GetLinkUrlId(long aid, string pageName) => GetPageId(aid, pageName);

		internal static string GetLinkUrl(long aid, long pageId) => GetPageName(aid, pageId);

		internal static long GetActivityId(long aid, string pageName) => GetPageId(aid, pageName);

		internal static string GetActivity(long aid, long pageId) => GetPageName(aid, pageId);

		internal static long GetTemplateId(long aid, string templateName) => GetTargetTemplateId(aid, templateName);

		internal static string GetTemplateName(long aid, long templateId) => GetTargetTemplateName(aid, templateId);

		internal static List<long> GetAudienceIds(long aid, List<string> names, bool isPaidAudience) => GetPopulationIds(aid, names, isPaidAudience);

		internal static List<string> GetAudienceNames(long aid, List<long> ids, bool isPaidAudience = false) => GetPopulationNames(aid, ids, isPaidAudience);

		internal static List<IdeaEdit> GetIdeas(long aid, long planId, long groupId) => GetIdeaEdits(aid, planId, groupId);

		internal static List<ProgramIdeaEdit> GetProgramIdeas(long aid, long groupId) => GetProgramIdeaEdits(aid, groupId);

		internal static long GetProgramIdeaId(long aid, long groupId, string name) => GetProgramIdeaIdByName(aid, groupId, name);

		// The hosting project screens' (HostingProjectCreateControl as KwaiAppManager, HostingProjectEditControl as
		// AppData): the account's apps, action-bar texts and landing page names (a form page, link type 2, is a
		// landing page too).
		internal static List<KeyValueItem> GetTargetApps(long aid, EPlatType platType) => GetAppList(aid, platType);

		internal static List<KeyValueItem> AppApps(long aid, EPlatType platType) => GetAppList(aid, platType);

		internal static List<string> GetPlacement(long aid, EPlanType planType) => GetActionBarTexts(aid, planType);

		internal static List<string> ProgramIdeaOptional(long aid, EPlanType planType) => GetActionBarTexts(aid, planType);

		internal static string LpName(long aid, long pageId) => GetPageName(aid, pageId);

		internal static string LpFormName(long aid, long pageId) => GetPageName(aid, pageId);

		internal static List<KeyValueItem> ListPlanItems(long aid, int planType) => GetPlanList(aid, planType);

		internal static List<KeyValueItem> ListGroupItems(long aid, int unitType, long planId) => GetGroupList(aid, unitType, planId);

		internal static bool TryListGroups(long aid, long[] groupIds, out List<GroupEdit> groups) => GetGroupInfoByIds(aid, groupIds, out groups);

		internal static bool Exist(long aid, EWhiteListType whiteListType) => IsWhiteListOpen(aid, whiteListType);

		internal static bool IsFunOpen(long aid, EWhiteListType whiteListType) => IsWhiteListOpen(aid, whiteListType);

		// The batch-add screens' names (BatchAddPreviewItem as WhiteListHelper, BatchAddPreviewItemGridData as KuaishouOcpx,
		// BatchAddIdeaProgram as EnumExtension, UserControlPopup_PreviewIdeaProgram as OperManager, PreviewIdeaCategoryTag as VideoCategory).
		internal static bool WhiteListType(long aid, EWhiteListType whiteListType) => IsWhiteListOpen(aid, whiteListType);

		internal static bool ExistAction(long aid, EWhiteListType whiteListType) => IsWhiteListOpen(aid, whiteListType);

		internal static List<string> GetActions(long aid, EPlanType planType) => GetActionBarTexts(aid, planType);

		internal static List<string> GetTextActions(long aid, EPlanType planType) => GetActionBarTexts(aid, planType);

		internal static List<KeyValueItem> ByAccId(long aid) => GetCreativeCategories(aid);

		internal static List<KeyValueItem> GetCategories(long aid) => GetCreativeCategories(aid);

		internal static List<KeyValueItem> GetSupportCreativeCategory(long aid) => GetCreativeCategories(aid);
	}
}
