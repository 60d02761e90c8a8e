// The local group/plan/creative layer EasyCopyHelper reads and re-keys, which no part holds: written from
// its calls, handing on to the built readers (TouTiaoDbQuery.GetGroupEdits, Plan.List, IdeaDal.GetIdeaMain)
// and writing on the V3 TouTiao tables.
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Helper;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;

namespace Prilarix.TouTiao.Client.Common
{
    internal static class feedGroup
    {
        internal static List<GroupEdit> SelectWithNoCondition(long accId, List<long> groupIds)
            => global::TouTiaoClient.Queries.TouTiaoDbQuery.GetGroupEdits(accId, groupIds);
    }

    internal static class feedPlan
    {
        // The local plan readers (SQL.TouTiao.GetPlanInfo, qR13RY7To7It9cT0iQ.GetPlanEdits) are written for
        // another plan model; the plans are read as the platform holds them, each as its edit.
        internal static List<PlanEdit> SelectById(long accId, long planId)
            => ToEdits(QuaveNor.Toutiao.Plan.List(accId, new QuaveNor.Model.PlanTtList { ids = new[] { planId } }));

        internal static List<PlanEdit> SelectWithNoConditionGroups(long accId, long groupId)
            => ToEdits(QuaveNor.Toutiao.Plan.List(accId, new QuaveNor.Model.PlanTtList { groupId = groupId }));

        // Each edit keeps the plan's behaviour targeting as the local reader gave it (an ActionItem, which the
        // plan create reads); ToEdit leaves it out.
        private static List<PlanEdit> ToEdits(QuaveNor.ReturnArray<QuaveNor.Model.PlanTtInfo> plans)
            => plans?.Datas?.Where(p => p != null).Select(p => { var e = p.ToEdit(); e.Actions = p.Actions ?? new QuaveNor.Model.ActionItem(); return e; }).ToList() ?? new List<PlanEdit>();

        /// <summary>Re-keys the local group (isGroup) or plan row from oldId to newId.</summary>
        internal static void UpdateGroupId(long accId, long? oldId, long targetAccId, long? newId, bool isGroup)
        {
            var idx = DBKeyHelper.GetDBIndex(targetAccId);
            if (isGroup)
            {
                TouTiaoDb.Group.Update(new Parameters(new Parameter[] { TouTiaoDb.Group.GroupId == newId }), TouTiaoDb.Group.GroupId == oldId).ExecuteNonQuery(idx);
                TouTiaoDb.GroupList.Update(new Parameters(new Parameter[] { TouTiaoDb.GroupList.GroupId == newId }), TouTiaoDb.GroupList.GroupId == oldId).ExecuteNonQuery(idx);
            }
            else
            {
                TouTiaoDb.Plan.Update(new Parameters(new Parameter[] { TouTiaoDb.Plan.PlanId == newId }), TouTiaoDb.Plan.PlanId == oldId).ExecuteNonQuery(idx);
            }
        }

        /// <summary>Re-keys the local plan list row from oldId to newId under the group parentId.</summary>
        internal static void UpdateParentId(long accId, long? oldId, long targetAccId, long? newId, long parentId)
        {
            TouTiaoDb.PlanList.Update(new Parameters(new Parameter[] { TouTiaoDb.PlanList.PlanId == newId, TouTiaoDb.PlanList.GroupId == parentId }),
                TouTiaoDb.PlanList.PlanId == oldId).ExecuteNonQuery(DBKeyHelper.GetDBIndex(targetAccId));
        }
    }

    internal static class feedIdea
    {
        /// <summary>The creative of a plan, read as the copy screens read it (CopyPlanHelper.GetIdeas); ideaId 0 reads them all.</summary>
        internal static List<IdeaEdit> SelectByPlanId(long accId, long planId, bool isNotPro, long ideaId = 0)
            => IdeaDal.GetIdeaMain(accId, planId, isNotPro, ideaId);
    }
}
