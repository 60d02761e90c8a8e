/*
 * Undoes and copies local edits to ad groups and their child materials (keywords, ideas and the
 * four crown-style kinds). Every method reads group rows step by step and sends each row through a
 * branch chosen by its Tag value: 0 is unchanged, 1 is locally added (the file's own comments),
 * anything else is edited. The resulting delete, restore, insert and tag commands are gathered in
 * a shared list and passed to BTag.ExequteCommand during the loop and once more afterwards. For
 * each group, the matching work on child materials is then run in parallel.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// Rolls back local changes for the groups selected by _SelectSourceCommand. Added groups
        /// are deleted and edited groups are restored from a re-read of the same command. The
        /// result is true only if every row read was handled. When Ischesk is set, child material
        /// tags are removed for every row, not only for deleted groups.
        /// </summary>
        public static bool DeleteToLocal(long accountingId,Command _SelectSourceCommand, Progress aProgress, bool Ischesk = false)
        {
            DBIndex _Index = CommonFunction.GetAccountIndex(accountingId);
            int i = 0;
            // The counter i starts the progress at 0 and is then increased once per row, so
            // BTag.Report sees a running row count.
            aProgress?.Report(i++);
            int _SuccessCount = 0;
            List<Command> commands = new List<Command>();
            List<long> planIds = new List<long>();
            // The callback runs once per row, and the trailing 1000 is the step size passed to the
            // reader. Returning false ends processing early, and those rows are then missing from
            // _SuccessCount.
            _SelectSourceCommand.ExecuteDataReaderByStep(_Index,item => {
                i++;
                bool IsDelete = false;
                if(!BTag.Report(aProgress, aProgress?.Message, ref i, 10000))
                {
                    return false;
                }
                // A Tag of 0 has no local change to undo, so the row counts as a success at once.
                if ((int)item[GroupEditor.Tag] == 0)
                {
                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                }
                else
                {
                    // A locally added group has nothing to restore, so it is removed from both the
                    // editor table and the list table, and IsDelete is set so its child tags are
                    // cleared below.
                    if (((int)item[GroupEditor.Tag]) == 1)//新增
                    {
                        commands.Add(BGroupEditor.DeleteCommand(new List<long> {(long)item[GroupEditor.GroupId]}));
                        commands.Add(BGroupList.DeleteCommand(new List<long> {(long)item[GroupEditor.GroupId]}));
                        planIds.Add((long)item[GroupList.PlanId]);
                        IsDelete = true;
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    }
                    else//编辑
                    {
                        // The caller's WhereBuilder is swapped for a filter on this one group and
                        // put back straight after the read. If the put-back is skipped, later uses
                        // of the command see only this group.
                        var _SourceWhere = _SelectSourceCommand.WhereBuilder;
                        _SelectSourceCommand.WhereBuilder = Group.GroupId == (string)item[GroupEditor.GroupId];
                        DataReader reader = _SelectSourceCommand.ExecuteDataReader(_Index);
                        _SelectSourceCommand.WhereBuilder = _SourceWhere;
                        // With no row to restore from, the group is skipped without being counted.
                        // This alone makes the method return false.
                        if (reader == null)
                        {
                            return true;
                        }
                        planIds.Add((long)item[GroupList.PlanId]);
                        commands.Add(BGroupEditor.RestoreCommand(reader,(long)item[GroupEditor.GroupId]));
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    }
                    // The group's tag row is removed in both the added and the edited branch, so
                    // the undone group no longer shows as changed.
                    commands.Add(BTag.DeleteTagCommand(new List<long>{ (long)item[GroupEditor.GroupId]},ELocalMateriayType.Group,true));
                    // planIds is only de-duplicated here; the method never reads it after the
                    // loop.
                    if (BTag.ExequteCommand(commands, _Index, 10000))
                    {
                        planIds = planIds.Distinct().ToList();
                    }
                }

                // Child materials of an edited group keep their tags unless Ischesk is set. The
                // five child kinds are handled in parallel, each with the same account, group id
                // and progress object.
                if (Ischesk || IsDelete)
                {
                    Parallel.Invoke(
                        () => { BKeyword.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); },
                        () => { BIdea.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); },
                        () => { BCrownStyle.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); },
                        () => { BCrownList.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); },
                        () => { BCrownCommonKey.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); });
                }
                return true;
            }, 1000);
            // The shared list is handed over once more with 0 after the loop, in addition to the
            // per-row calls made with 10000.
            BTag.ExequteCommand(commands, _Index, 0);

            // Example: 5 rows are read, 4 are handled and one edited group's re-read returns null;
            // then 4 != 5 and the result is false.
            return _SuccessCount == _SelectSourceCommand.ReadCount;
        }

        /// <summary>
        /// 同步 新增 子物料
        /// </summary>
        /// <param name="accountingId"></param>
        /// <param name="_SourceCommand"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static bool AddMaterialToLocal(long accountingId, Command _SourceCommand, Progress aProgress)
        {
            // Follows the same paths as DeleteToLocal, with two differences: child tags are
            // cleared for every row, and the result is always true.
            DBIndex _Index = CommonFunction.GetAccountIndex(accountingId);
            int i = 0;
            List<Command> commands = new List<Command>();
            aProgress?.Report(i++);
            _SourceCommand.ExecuteDataReaderByStep(_Index, item => {
                i++;
                if (!BTag.Report(aProgress, aProgress?.Message, ref i, 10000))
                {
                    return false;
                }
                // Rows with Tag 0 skip the group commands entirely but still reach the child
                // cleanup below.
                if ((int)item[GroupEditor.Tag] != 0)
                {
                    if ((int)item[GroupEditor.Tag] == 1)
                    {
                        commands.Add(BGroupEditor.DeleteCommand(new List<long> { (long)item[GroupEditor.GroupId] }));
                        commands.Add(BGroupList.DeleteCommand(new List<long> { (long)item[GroupEditor.GroupId] }));
                    }
                    else
                    {
                        // This narrows the caller's command to one group, and the caller's
                        // WhereBuilder is put back after the read.
                        var _SourceWhere = _SourceCommand.WhereBuilder;
                        _SourceCommand.WhereBuilder = GroupList.GroupId == (string)item[GroupEditor.GroupId];
                        DataReader reader = _SourceCommand.ExecuteDataReader(_Index);
                        _SourceCommand.WhereBuilder = _SourceWhere;
                        // A null reader ends the row here, so neither the group's tag nor its
                        // child tags are removed.
                        if (reader == null)
                        {
                            return true;
                        }
                        commands.Add(BGroupEditor.RestoreCommand(reader, (long)item[GroupEditor.GroupId]));
                    }
                    commands.Add(BTag.DeleteTagCommand(new List<long> { (long)item[GroupEditor.GroupId] }, ELocalMateriayType.Group, true));
                    // The commands for this row go to the shared list, which is passed with 10000
                    // per row and with 0 after the loop.
                    BTag.ExequteCommand(commands, _Index, 10000);
                }

                // This runs for every row that got this far, Tag 0 included, with no flag to limit
                // it.
                Parallel.Invoke(
                                    () => { BKeyword.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); },
                                    () => { BIdea.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); },
                                    () => { BCrownStyle.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); },
                                    () => { BCrownList.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); },
                                    () => { BCrownCommonKey.DeleteMaterialTagCommand(accountingId, (long)item[GroupEditor.GroupId], aProgress); });
                return true;
            }, 1000);
            BTag.ExequteCommand(commands, _Index, 0);


            // The result is true whatever happened, even after early stops or skipped rows.
            return true;
        }


        /// <summary>
        /// 复用
        /// </summary>
        /// <param name="accountingId"></param>
        /// <param name="targetAccountingId"></param>
        /// <param name="targetPlans"></param>
        /// <param name="_SourceCommand"></param>
        /// <param name="_Progress"></param>
        /// <returns></returns>
        public static bool ReuseMaterialToLocal(long accountingId, long targetAccountingId, List<long> targetPlans, Command _SourceCommand, Progress _Progress)
        {
            // Copies the selected source groups into each plan of targetPlans in another account,
            // and each copy gets a new group id there. Child materials are then copied into each
            // new group.
            DBIndex _SourceIndex = CommonFunction.GetAccountIndex(accountingId);
            DBIndex _TargetIndex = CommonFunction.GetAccountIndex(targetAccountingId);
            List<Command> _TargetCommands = new List<Command>();
            // Each call receives one batch of ids, with 1000 as the step size. A cancelled
            // progress skips the batch without a result.
            _SourceCommand.ExecuteDataReaderByStep(_SourceIndex, ids =>
            {
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }
                // Re-selects the batch with the caller's needed columns, joined to the list and
                // plan tables so each row carries plan and group data.
                Command command = GroupEditor.Select(_SourceCommand.NeedColumns.ToArray());
                command.InnerJoin(GroupList, new ColumnPair(GroupEditor.GroupId, GroupList.GroupId));
                command.InnerJoin(PlanEditor, new ColumnPair(GroupList.PlanId, PlanEditor.PlanId));
                // Comparing with an array filters on the whole batch of ids at once.
                command.WhereBuilder = GroupEditor.GroupId == ids.ToArray();
                // The row counter is reset for every batch, so progress is reported per batch with
                // a threshold of 100.
                int i = 0;
                command.ExecuteDataReader(_SourceIndex, item =>
                {
                    i++;
                    if (!BTag.Report(_Progress, _Progress?.Message, ref i, 100))
                    {
                        return false;
                    }
                    // Each target plan gets its own new group. Example: 3 source groups and 2
                    // target plans give 6 new groups, each with its own id from AddMaterialID.
                    foreach (long _NewPlanId in targetPlans)
                    {
                        long _NewGroupId = AddMaterialID.GetAddID(targetAccountingId, ELocalMateriayType.Group);
                        _TargetCommands.Add(GroupEditor.Insert(BGroupEditor.GetInsertParameter(item, _NewGroupId)));
                        // The copy is tagged as Add in the target account, tied to its new plan
                        // and group ids.
                        _TargetCommands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item, _NewGroupId, _NewPlanId, ETagType.Add)));
                        _TargetCommands.Add(BGroupList.InsertCommand(_NewGroupId, _NewPlanId, (string)item[GroupEditor.GroupName]));
                        BTag.ExequteCommand(_TargetCommands, _TargetIndex, 10000);
                        // Children of the source group are copied under the new group in parallel.
                        // Source ids come from item and target ids from this loop pass.
                        Parallel.Invoke(
                            () => { BKeyword.Reuse(_Progress, accountingId, (long)item[GroupEditor.GroupId], targetAccountingId, _NewPlanId, _NewGroupId); },
                            () => { BIdea.Reuse(_Progress, accountingId, (long)item[GroupEditor.GroupId], targetAccountingId, _NewPlanId, _NewGroupId); },
                            () => { BCrownStyle.Reuse(_Progress, accountingId, (long)item[GroupEditor.GroupId], targetAccountingId, _NewPlanId, _NewGroupId); },
                            () => { BCrownList.Reuse(_Progress, accountingId, (long)item[GroupEditor.GroupId], targetAccountingId, _NewPlanId, _NewGroupId); },
                            () => { BCrownCommonKey.Reuse(_Progress, accountingId, (long)item[GroupEditor.GroupId], targetAccountingId, _NewPlanId, _NewGroupId); });

                    }

                    return true;

                }, 10000, true);
                // The batch's target commands are handed over with 0 and progress is reported with
                // 0 before the next batch starts.
                BTag.ExequteCommand(_TargetCommands, _TargetIndex, 0);
                BTag.Report(_Progress, _Progress?.Message, ref i, 0);
            }, 1000);

            // Always returns true, whether a batch was cancelled or not.
            return true;
        }

        /// <summary>
        /// 同步默认对比账户到其他账户
        /// </summary>
        /// <param name="_Progress"></param>
        /// <param name="accountingId">默认对比账户</param>
        /// <param name="targetAccountingId">目标账户</param>
        /// <param name="targetPlans">目标计划</param>
        /// <param name="_NeedColumns"></param>
        /// <returns></returns>
        public static bool SyncMaterial(long accountingId, long targetAccountingId, List<long> targetPlans, List<SqlColumn> _NeedColumns, Progress _Progress)
        {
            // Moves the groups of the source account into each target plan of the target account.
            // Every group is copied into all target plans, and in the source it is deleted or
            // marked for deletion, depending on its Tag.
            DBIndex _SourceIndex = CommonFunction.GetAccountIndex(accountingId);
            DBIndex _TargetIndex = CommonFunction.GetAccountIndex(targetAccountingId);
            ConcurrentBag<long> _SourcePlanIds = new ConcurrentBag<long>();
            // The caller's column list is changed in place, so the caller sees both added columns
            // after the call.
            _NeedColumns.Add(GroupList.GroupId);
            _NeedColumns.Add(GroupList.PlanId);
            DataReader _SourceReader = BGroupList.GetGroupList(accountingId, _NeedColumns, _Progress);
            ////1000条一次
            _SourceReader.StepItem((list) =>
            {
                // Ids of this step's rows, used to re-select them with the joined columns.
                List<long> ids = list.Select(o => (long)o[GroupList.GroupId]).ToList();
                List<Command> _sourcecommands = new List<Command>();
                List<Command> _targetcommands = new List<Command>();
                // A cancel ends this batch but returns true to StepItem.
                if (_Progress != null && _Progress.IsCancel)
                {
                    return true;
                }
                Command _SourceSelect = BGroupEditor.GetJoinCommand(_NeedColumns);
                _SourceSelect.InnerJoin(PlanEditor, new ColumnPair(PlanEditor.PlanId, GroupList.PlanId));
                _SourceSelect.WhereBuilder = GroupEditor.GroupId == ids.ToArray();
                int i = 0;
                _SourceSelect.ExecuteDataReader(_SourceIndex, item =>
                {
                    i++;
                    if (!BTag.Report(_Progress, "正在处理", ref i, 10000))
                    {
                        return false;
                    }
                    // Source plan ids are gathered in a thread-safe bag because the callbacks run
                    // alongside parallel child work.
                    _SourcePlanIds.Add((long)item[GroupList.PlanId]);
                    // A group added locally has never been uploaded, so it is removed outright
                    // together with its tag.
                    if ((int)item[GroupEditor.Tag] == 1)
                    {
                        _sourcecommands.Add(BGroupEditor.DeleteCommand(new List<long> { (long)item[GroupEditor.GroupId] }));
                        _sourcecommands.Add(BGroupList.DeleteCommand(new List<long> { (long)item[GroupEditor.GroupId] }));
                        _sourcecommands.Add(BTag.DeleteTagCommand(new List<long> { (long)item[GroupEditor.GroupId] }, ELocalMateriayType.Group, true));
                    }
                    else
                    {
                        // Other groups are only marked as deleted, and a Delete tag records the
                        // plan, local status and repeat tag so the removal can be sent on later.
                        _sourcecommands.Add(BGroupEditor.UpdateToDeleteCommand(new List<long> { (long)item[GroupEditor.GroupId] }));
                        _sourcecommands.Add(BTag.InsertTagCommand((long)item[GroupEditor.GroupId], 0L, (long)item[GroupList.PlanId], ETagType.Delete, ELocalMateriayType.Group, (string)item[GroupEditor.LocalStatus], (string)item[GroupEditor.RepeatTag]));
                    }
                    // The counter i grows for each target plan as well as each row, so the
                    // progress count runs ahead of the row count.
                    foreach (var newPlanId in targetPlans)
                    {
                        long _CreateGroupId = AddMaterialID.GetAddID(targetAccountingId, ELocalMateriayType.Group);
                        if (!BTag.Report(_Progress, "正在处理" + _CreateGroupId + "", ref i, 10000))
                        {
                            return false;
                        }
                        // The copy takes the source field values but gets Tag 1 and the status
                        // from GetEffectStatus, so the target treats it as a new local group.
                        _targetcommands.Add(GroupEditor.Insert(GroupEditor.GroupId == _CreateGroupId,
                                                               GroupEditor.GroupName == (string)item[GroupEditor.GroupName],
                                                               GroupEditor.MaxPrice == (string)item[GroupEditor.MaxPrice],
                                                               GroupEditor.NegativeWords == (string)item[GroupEditor.NegativeWords],
                                                               GroupEditor.NegativeWordsCount == (string)item[GroupEditor.NegativeWordsCount],
                                                               GroupEditor.ExactNegativeWords == (string)item[GroupEditor.ExactNegativeWords],
                                                               GroupEditor.ExactNegativeWordsCount == (string)item[GroupEditor.ExactNegativeWordsCount],
                                                               GroupEditor.PriceRatio == (string)item[GroupEditor.PriceRatio],
                                                               GroupEditor.Pause == (string)item[GroupEditor.Pause],
                                                               GroupEditor.RepeatTag == (string)item[GroupEditor.RepeatTag],
                                                               GroupEditor.Repeat == (string)item[GroupEditor.Repeat],
                                                               GroupEditor.Tag == 1,
                                                               GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.GROUP)));
                        _targetcommands.Add(BGroupList.InsertCommand(_CreateGroupId, newPlanId, (string)item[GroupEditor.GroupName]));
                        _targetcommands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item, _CreateGroupId, newPlanId, ETagType.Add)));
                        // Target commands are handed over after each copy is queued, before the
                        // children are synced into it.
                        BTag.ExequteCommand(_targetcommands, _TargetIndex, 10000);

                        // Child materials are synced from the source plan and group into the new
                        // plan and group, in parallel across the five kinds.
                        Parallel.Invoke(
                             () => { BKeyword.SyncMaterial(_Progress, accountingId, (long)item[GroupList.PlanId], (long)item[GroupEditor.GroupId], targetAccountingId, newPlanId, _CreateGroupId); },
                             () => { BIdea.SyncMaterial(_Progress, accountingId, (long)item[GroupList.PlanId], (long)item[GroupEditor.GroupId], targetAccountingId, newPlanId, _CreateGroupId); },
                             () => { BCrownStyle.SyncMaterial(_Progress, accountingId, (long)item[GroupList.PlanId], (long)item[GroupEditor.GroupId], targetAccountingId, newPlanId, _CreateGroupId); },
                             () => { BCrownList.SyncMaterial(_Progress, accountingId, (long)item[GroupList.PlanId], (long)item[GroupEditor.GroupId], targetAccountingId, newPlanId, _CreateGroupId); },
                             () => { BCrownCommonKey.SyncMaterial(_Progress, accountingId, (long)item[GroupList.PlanId], (long)item[GroupEditor.GroupId], targetAccountingId, newPlanId, _CreateGroupId); });
                    }
                    // Source commands are handed over with 0 for each row, after all of the row's
                    // target copies are queued.
                    BTag.ExequteCommand(_sourcecommands, _SourceIndex, 0);
                    return true;
                }, 10000, true);
                // Both lists are handed over again with 0 at the end of the batch, then progress
                // is reported.
                BTag.ExequteCommand(_targetcommands, _TargetIndex, 0);
                BTag.ExequteCommand(_sourcecommands, _SourceIndex, 0);
                BTag.Report(_Progress, "正在处理", ref i, 0);
                return true;

            }, consoleTime: 100);
            // Always returns true, whatever was cancelled or skipped.
            return true;
        }
    }
}
