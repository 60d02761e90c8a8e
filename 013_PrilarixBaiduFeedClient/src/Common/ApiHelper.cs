using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// Reads plans, groups and ideas from the Baidu feed API as edit objects, so that
    /// EasyCopyHelper can add them again as copies. Written from its callers.
    /// </summary>
    internal static class ApiHelper
    {
        internal static List<PlanBfEdit> GetPlans(long accId, List<long> planIds)
        {
            return ToEdits<PlanBfInfo, PlanBfEdit>(QuaveNor.Baidu.Feed.Plan.List(accId, planIds.ToArray()));
        }

        internal static List<GroupBfEdit> GetGroupsByPlan(long accId, long planId)
        {
            return ToEdits<GroupBfInfo, GroupBfEdit>(QuaveNor.Baidu.Feed.Group.List(accId, EIdType.Plan, planId));
        }

        internal static List<GroupBfEdit> GetGroups(long accId, long groupId)
        {
            return ToEdits<GroupBfInfo, GroupBfEdit>(QuaveNor.Baidu.Feed.Group.List(accId, EIdType.Group, groupId));
        }

        internal static List<IdeaBfEdit> GetIdeas(long accId, long ideaId)
        {
            return ToEdits<IdeaBfInfo, IdeaBfEdit>(QuaveNor.Baidu.Feed.Idea.List(accId, EIdType.Idea, ideaId));
        }

        /// <summary>
        /// The ideas of one group; the group id alone selects them, the plan id is the group's plan.
        /// </summary>
        internal static List<IdeaBfEdit> GetIdeasByGroup(long accId, long groupId, long planId)
        {
            return ToEdits<IdeaBfInfo, IdeaBfEdit>(QuaveNor.Baidu.Feed.Idea.List(accId, EIdType.Group, groupId));
        }

        /// <summary>
        /// A failed read gives an empty list. Each info is carried over to its edit form by its
        /// property names.
        /// </summary>
        private static List<TEdit> ToEdits<TInfo, TEdit>(ReturnArray<TInfo> result)
            where TInfo : class, new()
        {
            if (result == null || result.Status != EStatus.Success || result.Datas == null)
            {
                return new List<TEdit>();
            }
            return result.Datas.Select(info => MyJson.Deserialize<TEdit>(MyJson.SerializeObject(info))).ToList();
        }
    }
}
