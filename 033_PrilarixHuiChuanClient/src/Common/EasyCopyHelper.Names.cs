// Bll.CopyMove (033 EasyCopyHelper's 批量复制编号): the source group, plan, search creative and keyword edits it adds again,
// read by the built readers that do the same work for the copy popups (ModuleCopyGroup's plan reads in PlanUtil, ModuleCopyPlan's
// hidden creative and keyword reads, the group read BGroupEditor.QueryGroups hands on to).
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia.Model;
using HC = Prilarix.Data.V3.HuiChuan;
using ClientQueries = HuiChuanClientData.HuiChuanClientQueries;

namespace Prilarix.HuiChuan.Bll
{
    internal static class CopyMove
    {
        internal static List<GroupEdit> GetGroupEdits(long accountId, List<long> groupIds) => ClientQueries.GetGroupEdits(accountId, groupIds);

        internal static List<PlanEdit> GetPlans(long accountId, long groupId) => Prilarix.HuiChuan.Client.PlanUtil.QueryPlanByGroupId(accountId, groupId);

        internal static List<PlanEdit> GetPlanEdits(long accountId, long planId) => Prilarix.HuiChuan.Client.PlanUtil.GetOnePlanBy(accountId, planId);

        internal static List<IdeaEdit> GetSEMIdeaEdits(long accountId, long planId) => ClientQueries.ReadSEMIdeaEdits(accountId, planId);

        internal static List<KeywordEdit> GetKeywordEdits(long accountId, long planId) => ClientQueries.ReadKeywordEdits(accountId, planId);

        // The one search creative: its plan's search creatives, as GetSEMIdeaEdits reads them, kept to that id.
        internal static List<IdeaEdit> GetSemIdeaEdits(long accountId, long ideaId)
        {
            Command command = HC.IdeaList.Select(HC.IdeaList.PlanId);
            command.WhereBuilder = HC.IdeaList.IdeaId == ideaId;
            foreach (DataReaderItem item in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                return ClientQueries.ReadSEMIdeaEdits(accountId, Prilarix.Common.MyConvert.ToLong(item[HC.IdeaList.PlanId].Value, 0)).FindAll(idea => idea.IdeaId == ideaId);
            }
            return new List<IdeaEdit>();
        }
    }
}
