using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Group = QuaveNor.Feed.Kuaishou.Group;
using Idea = QuaveNor.Feed.Kuaishou.Idea;

namespace Prilarix.KuaiShou.Client.Common
{
    /// <summary>
    /// Reads the plans, groups and ideas EasyCopyHelper copies, as edit models: plans from the client's
    /// data layer (KuaiShouDataHelper.GetPlanEdits), groups and ideas from the service, each info read
    /// into its edit model by the fields the two share (as 003's answers are read into the client's types).
    /// An answer that fails gives an empty list.
    /// </summary>
    internal static class AdmCodeHelper
    {
        internal static List<PlanEdit> GetPlans(long accId, List<long> planIds)
            => KuaiShouClient.Data.KuaiShouDataHelper.GetPlanEdits(accId, planIds);

        internal static List<GroupEdit> GetGroups(long accId, long planId)
            => ToEdits<GroupInfo, GroupEdit>(Group.List(accId, new GroupList { PlanId = planId }, DataOperation.NoCache));

        internal static List<GroupEdit> GetGroupsById(long accId, long groupId)
            => ToEdits<GroupInfo, GroupEdit>(Group.List(accId, new GroupList { Ids = new[] { groupId } }, DataOperation.NoCache));

        internal static List<IdeaEdit> GetIdeas(long accId, long planId, long groupId)
            => ToEdits<IdeaInfo, IdeaEdit>(Idea.List(accId, new IdeaList { PlanId = planId, GroupId = groupId }));

        internal static List<IdeaEdit> GetIdeas(long accId, long ideaId)
            => ToEdits<IdeaInfo, IdeaEdit>(Idea.List(accId, new IdeaList { Ids = new[] { ideaId } }));

        // A group's programmatic creative is listed by the group's id.
        internal static List<ProgramIdeaEdit> GetProgramIdeas(long accId, long groupId)
            => ToEdits<ProgramIdeaInfo, ProgramIdeaEdit>(Idea.List(accId, new ProgramIdeaList { Ids = new[] { groupId } }));

        private static List<TEdit> ToEdits<TInfo, TEdit>(ReturnArray<TInfo> answer) where TInfo : class, new()
        {
            if (answer == null || answer.Status != EStatus.Success || answer.Datas == null)
            {
                return new List<TEdit>();
            }
            return answer.Datas.Select(info => MyJson.SerializeObject(info).Deserialize<TEdit>()).ToList();
        }
    }
}
