using System.Collections.Generic;
using Prilarix.Data.V3;
using PlanInfo = QuaveNor.Model.PlanInfo;
using GroupInfo = QuaveNor.Model.GroupInfo;

namespace Prilarix.Editor.SogouSEM.Client
{
    /// <summary>
    /// The forms 030's UploadManager pieces call (RULINGS 3), each handing on to the save step of the same job.
    /// </summary>
    public partial class UploadSaveManager
    {
        // Plans (UploadManager.cs): deleted, added (local id to platform id), edited.
        internal static int DelPlanValues(DBIndex aIndex, List<long> planIds) => DELETE_PLAN_BY_PLANID(aIndex, planIds);
        internal static int UpdateOldId(long oldPlanId, long newPlanId, int? status, List<Command> command) => UPDATE_PLANID(oldPlanId, newPlanId, status, command);
        internal static int UpdateArrayOldId(PlanInfo[] plans, List<Command> command) => INSERT_PLAN(plans, command);

        // Groups (UploadManager.StepWorkOper.v3.Group.cs): added (local id to platform id), edited, deleted.
        internal static int SaveGroup_1(long oldGroupId, long newGroupId, int? status, List<Command> command) => UPDATE_GROUPID(oldGroupId, newGroupId, status, command);
        internal static int SaveGroup_2(GroupInfo[] groups, List<Command> command) => INSERT_GROUP(groups, command);
        internal static int SaveGroup_3(DBIndex aIndex, List<long> groupIds) => DELETE_GROUP_BY_GROUPID(aIndex, groupIds);
    }
}
