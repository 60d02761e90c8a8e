// The lookups the copy screens (ModuleCopyGroup, ModuleCopyPlan) call through CopyPlanHelper and
// CopyDataService, which no part holds: each hands on to the built reader that does the same work.
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Common;
using Reader = global::aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ;
using DbQuery = global::TouTiaoClient.Queries.TouTiaoDbQuery;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;

namespace Prilarix.TouTiao.Client.Controls.Copy
{
    internal static class CopyPlanHelper
    {
        internal static int? GetLandingType(long? accountId, long? planId) => DbQuery.GetLandingTypeByPlanId(accountId, planId);

        internal static DataReader GetConvertById(long? accountId, long? convertId) => IdeaDal.GetMaterialToolsAdConvertNameById(accountId, convertId);

        internal static DataReader GetConvertByName(long? accountId, string name) => IdeaDal.GetMaterialToolsAdConvertNameByName(accountId, name);

        internal static DataReader GetPlanByName(long accountId, long groupId, string planName) => IdeaDal.GetIdeaNameByNameAndGroupId(accountId, groupId, planName);

        internal static string GetAudiencePackageName(long accountId, long packageId, string name) => Reader.GetTargetingPackageName(accountId, packageId, name);

        internal static List<string> GetAudienceNames(long accountId, List<long> audienceIds) => Reader.GetCustomAudienceNames(accountId, audienceIds);

        internal static List<CustomCreativeList> GetCreativeList(long accountId, long planId, long ideaId) => IdeaDal.GetCreativeList(accountId, planId, ideaId);

        internal static List<IdeaEdit> GetIdeas(long accountId, long planId, bool isListCopy, long ideaId) => IdeaDal.GetIdeaMain(accountId, planId, isListCopy, ideaId);

        /// <summary>The creative's tag text: its third-level industry as the industry picker shows it, then its keywords.</summary>
        internal static string GetIdeaTagName(long accountId, long? thirdIndustryId, List<string> adKeywords)
        {
            var industry = thirdIndustryId == null ? null : Reader.GetIndustryItems(accountId, thirdIndustryId, 3).FirstOrDefault()?.Value;
            var words = adKeywords == null || adKeywords.Count == 0 ? null : string.Join(",", adKeywords);
            return string.Join(" ", new[] { industry, words }.Where(text => !string.IsNullOrEmpty(text)));
        }
    }

    internal sealed class CopyDataService
    {
        internal static CopyDataService Instance { get; } = new CopyDataService();

        internal List<PlanEdit> GetPlans(long accountId, long groupId) => feedPlan.SelectWithNoConditionGroups(accountId, groupId);

        internal DataReader GetGroupByName(long accountId, string groupName) => DbQuery.GetGroupsByName(accountId, groupName);
    }
}

namespace Prilarix.TouTiao.Client.Controls.Copy
{
    // The tooltip message window ModuleCopyPlan names, which no part holds: the TouTiao message box.
    internal sealed class Window_Tooltip
    {
        internal static Window_Tooltip Instance { get; } = new Window_Tooltip();

        internal void ShowMessageBox(string title, string text) => Prilarix.Control.JwMessageBox.Show(text, title);
    }
}

namespace Prilarix.TouTiao.Client.Controls.Copy
{
    // The data calls ModuleCopy makes through DataHelper and its log through ShellApp, which no part holds:
    // each is the call EasyCopyHelper makes for the same step (feedGroup, feedPlan, feedIdea) or the
    // client's account list and log.
    internal static class DataHelper
    {
        internal static List<QuaveNor.Model.GroupTtEdit> GetGroups(long accountId, List<long> groupIds) => feedGroup.SelectWithNoCondition(accountId, groupIds);

        internal static void Create(long sourceAccountId, long sourceId, long targetAccountId, long targetId, bool isGroup)
            => feedPlan.UpdateGroupId(sourceAccountId, sourceId, targetAccountId, targetId, isGroup);

        internal static void Create(long sourceAccountId, long sourcePlanId, long targetAccountId, long targetPlanId, long targetGroupId)
            => feedPlan.UpdateParentId(sourceAccountId, sourcePlanId, targetAccountId, targetPlanId, targetGroupId);

        internal static List<IdeaEdit> GetIdeaList(long accountId, long planId, bool isListCopy) => feedIdea.SelectByPlanId(accountId, planId, isListCopy);

        internal static List<Prilarix.Common.KeyValueItem> AccountOf() => global::ClientData.ItemQuery.GetAccountItems();
    }

    internal static class ShellApp
    {
        internal static log4net.ILog Log => LogHelper.Logger;
    }
}
