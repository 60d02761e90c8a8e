// HuichuanStaticService: the local reads 033 ModuleCopyGroup makes of the source plans and the target group,
// handing on to the built PlanUtil readers that do the same work.
using System.Collections.Generic;
using Prilarix.Data.V3;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class HuichuanStaticService
    {
        // The source group's plans, as the copy lists them.
        internal static List<PlanEdit> GetPlanEdits(long accountId, long groupId) => PlanUtil.QueryPlanByGroupId(accountId, groupId);

        // The target account's group of that name (id and objective), or null.
        internal static DataReaderItem? FindGroupByName(long accountId, string groupName) => PlanUtil.GetGroupByName(accountId, groupName);
    }
}
