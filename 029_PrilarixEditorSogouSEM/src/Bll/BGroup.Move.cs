using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System.Collections.Generic;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// The group steps that BPlan's revoke, merge, move and copy call per plan, in the form of
    /// BPlan.MoveProcess/MoveCopy: each group of the plan goes through BGroupEditor's command
    /// lists, flushed by BTag.ExequteCommand.
    /// </summary>
    public partial class BGroup
    {
        static string GroupMoveLock = "GroupMoveLock";

        /// <summary> Copies the plan's groups into the target account under new ids and the new plan id; the source is not changed. </summary>
        public static void Move(Progress aProgress, long soucreAccount, long aPlanId, long targetAccount, long aNewPlanId)
        {
            MoveGroups(aProgress, soucreAccount, aPlanId, targetAccount, aNewPlanId, false);
        }

        /// <summary> Like Move, and the source groups are retired (added ones removed, others flagged deleted). </summary>
        public static void GroupCopy(Progress aProgress, long soucreAccount, long aPlanId, long targetAccount, long aNewPlanId)
        {
            MoveGroups(aProgress, soucreAccount, aPlanId, targetAccount, aNewPlanId, true);
        }

        private static void MoveGroups(Progress aProgress, long soucreAccount, long aPlanId, long targetAccount, long aNewPlanId, bool aRetire)
        {
            if (aProgress != null && aProgress.IsCancel) return;
            var _SourceIndex = DBKeyHelper.GetTableIndex(soucreAccount);
            var _TargetIndex = DBKeyHelper.GetTableIndex(targetAccount);
            var sourcecommands = new List<Command>();
            var targetcommands = new List<Command>();
            var cc = BGroupEditor.GetJoinCommand(mAllSource);
            cc.WhereBuilder = GroupList.PlanId == (Value)aPlanId;
            var i = 0;
            cc.ExecuteDataReader(_SourceIndex, item =>
            {
                i++;
                if (!BTag.Report(aProgress, GroupMoveLock, ref i, 10000)) return false;
                var aAddId = AddMaterialID.GetAddID(targetAccount, ELocalMateriayType.Group);
                targetcommands.AddRange(BGroupEditor.Add(aAddId, aNewPlanId, item));
                if (aRetire)
                    sourcecommands.AddRange(BGroupEditor.Delete((long)item[GroupList.GroupId], aPlanId, item));
                BTag.ExequteCommand(targetcommands, _TargetIndex, 10000);
                BTag.ExequteCommand(sourcecommands, _SourceIndex, 10000);
                return true;
            }, 10000, true);
            BTag.ExequteCommand(targetcommands, _TargetIndex, 0);
            BTag.ExequteCommand(sourcecommands, _SourceIndex, 0);
        }

        /// <summary> Moves the plan's groups to the new plan id in the same account: each is re-added under a new id and the old one retired. </summary>
        public static void UpdateToMove(long acc, long aOldPlanId, long aNewPlanId, Progress aProgress)
        {
            if (aProgress != null && aProgress.IsCancel) return;
            var _Index = DBKeyHelper.GetTableIndex(acc);
            var commands = new List<Command>();
            var cc = BGroupEditor.GetJoinCommand(mAllSource);
            cc.WhereBuilder = GroupList.PlanId == (Value)aOldPlanId;
            var i = 0;
            cc.ExecuteDataReader(_Index, item =>
            {
                i++;
                if (!BTag.Report(aProgress, GroupMoveLock, ref i, 10000)) return false;
                var aAddId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Group);
                commands.AddRange(BGroupEditor.DeleteReAddCommand(aAddId, aNewPlanId, (long)item[GroupList.GroupId], aOldPlanId, item));
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }, 10000, true);
            BTag.ExequteCommand(commands, _Index, 0);
        }

        /// <summary>
        /// Reverts the plan's tagged groups as BPlan.RevokePlans reverts plans: added groups are
        /// deleted, the rest restored from the Group source table; their tag rows are removed.
        /// </summary>
        public static void Revoke(long acc, long aPlanId, Progress aProgress)
        {
            if (aProgress != null && aProgress.IsCancel) return;
            var _Index = DBKeyHelper.GetTableIndex(acc);
            var commands = new List<Command>();
            var _SelectSourceCommand = _Index.SelectHelpCommand(Group);
            var cc = BGroupEditor.GetJoinCommand(mAllSource);
            cc.WhereBuilder = GroupList.PlanId == (Value)aPlanId & GroupEditor.Tag != (int)ETagType.None;
            var i = 0;
            cc.ExecuteDataReader(_Index, item =>
            {
                i++;
                if (!BTag.Report(aProgress, GroupMoveLock, ref i, 10000)) return false;
                var _List = new List<long>() { (long)item[GroupList.GroupId] };
                if ((int)item[GroupEditor.Tag] == (int)ETagType.Add)
                {
                    commands.Add(BGroupEditor.DeleteCommand(_List));
                    commands.Add(BGroupList.DeleteCommand(_List));
                }
                else
                {
                    _SelectSourceCommand.WhereBuilder = Group.GroupId == (Value)(long)item[GroupList.GroupId];
                    var reader = _SelectSourceCommand.ExecuteDataReader(_Index);
                    if (reader == null) return true;
                    commands.Add(BGroupEditor.RestoreCommand(reader, (long)item[GroupList.GroupId]));
                }
                commands.Add(BTag.DeleteTagCommand(_List, ELocalMateriayType.Group, true, null));
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }, 10000, true);
            BTag.ExequteCommand(commands, _Index, 0);
        }
    }
}
