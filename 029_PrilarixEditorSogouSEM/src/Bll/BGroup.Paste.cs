/*
 * Copies, moves, restores and creates group rows across plans and accounts, in tables that are
 * picked per account through DBKeyHelper.GetTableIndex. Most operations read source rows through a
 * join command built from GroupEditor, GroupList and Group columns, mostly the mAllSource list.
 * Each row becomes one or more insert, update or delete Command objects, which are gathered in a
 * list and run in batches by BTag.ExequteCommand. Most methods then report progress with
 * BTag.Report and call BGroupEditor.UpdateTagRepeat on the affected plans. Progress.IsCancel is
 * checked between steps, and Paste passes work to PasteCopy or PasteCut, which handle up to four
 * chunks of source ids in parallel.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using QuaveNor;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BGroup
    {
        #region 方法

        /// <summary>
        /// 迁移推广组到新计划
        /// </summary>
        /// <param name="acc">账户</param>
        /// <param name="planId">原计划id</param>
        /// <param name="newPlanId">新计划id</param>
        /// <param name="aProgress">进度</param>
        internal static void MoveToPlan(long acc, long planId, long newPlanId, Progress aProgress)
        {
            // Every read and write in this method goes through the index of the one account, so
            // the source and destination plans must both belong to acc.
            var _Index = DBKeyHelper.GetTableIndex(acc);

            // The ids of all groups under the source plan are collected before anything changes.
            // They are read into a list so the reader is finished before the delete call runs.
            Prilarix.Data.V3.Command selectGroup = GroupList.Select(GroupList.GroupId);
            selectGroup.WhereBuilder = GroupList.PlanId == planId;
            var sGroupDataReader = selectGroup.ExecuteDataReader(_Index);

            var gIds = new List<long>();
            foreach (var sGroup in sGroupDataReader.Read())
            {
                gIds.Add((long)sGroup[GroupList.GroupId]);
            }

            // A cancel at this point returns before any row is deleted or updated.
            if (aProgress != null && aProgress.IsCancel) return;

            // This runs before the join query below, which reads the same plan's groups again by
            // PlanId. The update batch is therefore built from whatever rows remain after this
            // call.
            DeleteGroup(acc, gIds, null, false);

            // The join needs mAllSource plus the editor table's GroupId, because that id keys the
            // per-row update built in the callback.
            var needColumns = new List<SqlColumn>();
            needColumns.AddRange(mAllSource);
            needColumns.Add(Prilarix.Data.V3.Sem.GroupEditor.GroupId);

            var command = BGroupEditor.GetJoinCommand(needColumns.ToArray());
            command.WhereBuilder = GroupList.PlanId == planId;

            List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
            int progress = 0;
            // The callback runs once per row, and returning false stops the read. Commands are
            // only collected here and executed after the read ends.
            command.ExecuteDataReader(_Index, (dr) =>
            {
                progress++;
                // Here `==` builds an assignment parameter rather than comparing values. Each row
                // yields one update that sets PlanId to newPlanId, limited by the WHERE clause to
                // that single group id.
                Prilarix.Data.V3.Command c = GroupList.Update(GroupList.PlanId == newPlanId);
                c.WhereBuilder = GroupList.GroupId == (long)dr[Prilarix.Data.V3.Sem.GroupEditor.GroupId];
                commands.Add(c);

                if (aProgress != null && aProgress.IsCancel) return false;
                return true;
            }, 10000, true);
            // A cancel during the read discards the collected updates, so no group is moved.
            if (aProgress != null && aProgress.IsCancel) return;

            BTag.ExequteCommand(commands, _Index, 0);
            // progress holds the number of rows read and is passed by reference for the final
            // report.
            BTag.Report(aProgress, o8dj3RUooj, ref progress, 0);
        }

        /// <summary>
        /// 恢复推广组
        /// </summary>
        public static int RestoreGroup(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress, bool Ischesk)
        {
            // oPlanIds is set before any check, so every early return still hands back an empty
            // list.
            oPlanIds = new List<long>();
            // By operator precedence this is `cancelled || (!contains && !except)`. A call returns
            // 0 when cancelled, or when acc is missing from the selection dictionary and the
            // selection is not an exclude selection. With an exclude selection, an account that is
            // not in the dictionary still goes on.
            if ((aProgress != null && aProgress.IsCancel) || !list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected) return 0;

            int _SuccessCount = 0;
            var _Index = DBKeyHelper.GetTableIndex(acc);
            List<long> planIds = new List<long>();

            if (aProgress != null && aProgress.IsCancel) return 0;

            // The join selects the group id from both the list and editor tables, with plan id and
            // tag. The WHERE clause comes from BTag.GetExWhere, which turns the selection model
            // into a filter on GroupEditor.GroupId.
            var selectGroup = BGroupEditor.GetJoinCommand(new List<SqlColumn>()
            {
                GroupList.GroupId,
                GroupList.PlanId,
                GroupEditor.GroupId,
                GroupEditor.Tag
            });
            selectGroup.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, list);

            Prilarix.Data.V3.Command _SelectSourceCommand = GroupList.Select(ANKjP25xt7.ToArray());
            _SelectSourceCommand.LeftJoin(Sem.Group, new ColumnPair(GroupList.GroupId, Sem.Group.GroupId));

            List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
            int progress = 0;
            selectGroup.ExecuteDataReader(_Index, (dr) =>
            {
                progress++;
                // GroupEditor.Restore receives id, plan, name, max price and account as raw reader
                // values. The loop below appends the other source columns to the same command.
                Prilarix.Data.V3.Command insert = GroupEditor.Restore(
                  dr[GroupEditor.GroupId.Name]
                  , dr[GroupList.PlanId.Name]
                  , dr[GroupEditor.GroupName.Name]
                  , dr[Sem.Group.MaxPrice.Name]
                  , acc);

                commands.Add(insert);
                // One entry is added per row, so a plan with several groups appears several times
                // until Distinct at the end.
                planIds.Add((long)dr[GroupList.PlanId.Name]);

                // GroupId and PlanId are skipped because Restore already received them. All other
                // columns in mAllSource are copied from the row.
                foreach (var item in mAllSource)
                {
                    if (item == Prilarix.Data.V3.Sem.GroupList.GroupId || item == Prilarix.Data.V3.Sem.GroupList.PlanId) continue;
                    // The Tag column is not copied as stored. BTag.GetStatus builds it from the
                    // stored tag, the pause value and the Ischesk flag.
                    if (item == Prilarix.Data.V3.Sem.GroupEditor.Tag)
                    {
                        insert.Add(BTag.GetStatus((int)dr[GroupEditor.Tag.Name], (int)dr[GroupEditor.Pause.Name], Ischesk));
                        continue;
                    }

                    var o = dr[item.Name];
                    insert.Add(new Value().SetParameter(item, o));
                }
                // The cancel check comes before the increment, so the row being read when cancel
                // is seen does not count toward _SuccessCount.
                if (aProgress != null && aProgress.IsCancel) return false;

                _SuccessCount++;
                return true;
            }, 10000, true);
            // The commands gathered so far are executed even when the read stopped because of a
            // cancel.
            BTag.ExequteCommand(commands, _Index, 0);
            BTag.Report(aProgress, duOjfVGQxG, ref progress, 0);

            // After a cancelled run the method returns 0 and oPlanIds stays empty, although the
            // collected restores have already been executed.
            if (aProgress != null && aProgress.IsCancel) return 0;

            // Duplicate plan ids are removed, so UpdateTagRepeat runs once per plan. For example,
            // rows in plans 5, 5 and 7 give a list of 5 and 7.
            oPlanIds = planIds.Distinct().ToList();
            BGroupEditor.UpdateTagRepeat(_Index, oPlanIds);

            return _SuccessCount;
        }

        /// <summary>
        /// Restores every group under one plan in the given account. It works like RestoreGroup but
        /// filters by plan instead of by a selection, has no success count and checks no cancel
        /// before executing.
        /// </summary>
        internal static void RecoveryRecyclebin(long acc, long planId, Progress aProgress)
        {
            var _Index = DBKeyHelper.GetTableIndex(acc);

            var selector = BGroupEditor.GetJoinCommand(new List<SqlColumn>()
            {
                GroupEditor.GroupId,
                GroupEditor.Tag
            });
            // This filter replaces the selection filter used in RestoreGroup. Only groups listed
            // under planId are read.
            selector.WhereBuilder = GroupList.PlanId == planId;
            Prilarix.Data.V3.Command _SourceCommand = GroupList.Select(ANKjP25xt7.ToArray());
            _SourceCommand.InnerJoin(Sem.Group, new ColumnPair(GroupList.GroupId, Sem.Group.GroupId));

            List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
            int progress = 0;
            selector.ExecuteDataReader(_Index, (dr) =>
            {
                progress++;
                // As in RestoreGroup, the restore command starts from id, plan, name and max
                // price, and the loop appends the rest.
                Prilarix.Data.V3.Command insert = GroupEditor.Restore(
                     dr[GroupEditor.GroupId.Name]
                     , dr[GroupList.PlanId.Name]
                     , dr[GroupEditor.GroupName.Name]
                     , dr[Sem.Group.MaxPrice.Name]
                     , acc);
                commands.Add(insert);

                foreach (var item in mAllSource)
                {
                    if (item == Prilarix.Data.V3.Sem.GroupList.GroupId || item == Prilarix.Data.V3.Sem.GroupList.PlanId) continue;
                    if (item == Prilarix.Data.V3.Sem.GroupEditor.Tag)
                    {
                        // This uses the two-argument GetStatus overload, so no Ischesk flag takes
                        // part in the status.
                        insert.Add(BTag.GetStatus((int)dr[GroupEditor.Tag.Name], (int)dr[GroupEditor.Pause.Name]));
                        continue;
                    }

                    var o = dr[item.Name];

                    insert.Add(new Value().SetParameter(item, o));
                }

                // Returning false stops the read, but the rows collected up to that point are
                // still executed below.
                if (aProgress != null && aProgress.IsCancel) return false;
                return true;
            }, 10000, true);
            // Execution, reporting and the tag-repeat update run whether or not the read was
            // cancelled.
            BTag.ExequteCommand(commands, _Index, 0);
            BTag.Report(aProgress, o8dj3RUooj, ref progress, 0);
            // Only the single restored plan is passed for the tag-repeat update.
            BGroupEditor.UpdateTagRepeat(_Index, new List<long>() { planId });
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="_Progress">进度</param>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="targetPlans">目标计划id</param>
        /// <param name="editType">编辑类型：复制/剪切</param>
        /// <param name="sourceDic">源账户和要粘贴的group</param>
        public static void Paste(Progress _Progress, long aTargetAcc, List<long> targetPlans, CopyCutPasteType editType
            , Dictionary<long, List<long>> sourceDic)
        {
            // Only Copy and Cut are handled. Any other CopyCutPasteType value returns without
            // doing anything.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    PasteCopy(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                case CopyCutPasteType.Cut:
                    PasteCut(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
            }
        }

        /// <summary>
        /// 复制粘贴
        /// </summary>
        private static void PasteCopy(Progress _Progress, long aTargetAcc, List<long> targetPlans
            , Dictionary<long, List<long>> sourceDic)
        {
            // Every exception is caught and logged under Tip.Group_PasteError, so the caller gets
            // no sign that a paste failed.
            try
            {
                if (_Progress != null && _Progress.IsCancel) return;
                // All inserts go to the target account's index, while rows are read from each
                // source account's index inside the loop.
                var _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();

                //推广组Id 计划出价方式
                _NeedColumns.Add(GroupEditor.GroupId);
                // PlanEditor.BidPrefer is read from each row and converted with ColumnValue before
                // it is passed to GroupEditor.Insert.
                _NeedColumns.Add(PlanEditor.BidPrefer);
                _NeedColumns.AddRange(mAllSource);

                // Source accounts are handled one after another, and the chunks within one account
                // run in parallel.
                foreach (var _sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel) return;

                    var _SourceIndex = DBKeyHelper.GetTableIndex(_sourceAcc);
                    // ListSplitHelper splits the account's group ids into lists based on
                    // AppConfig.TaskCount, and each list becomes one parallel work item.
                    var dic = ListSplitHelper<long>.SplitByCount(sourceDic[_sourceAcc], AppConfig.TaskCount).ToList();
                    // At most four chunks run at once. Each chunk builds its own selector,
                    // DataTable and _Insertcmds list.
                    Parallel.ForEach(dic, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (item) =>
                    {
                        List<Prilarix.Data.V3.Command> _Insertcmds = new List<Prilarix.Data.V3.Command>();
                        var selector = GroupEditor.Join_Group(_NeedColumns);
                        // The WHERE clause limits the join to the ids in this chunk.
                        selector.WhereBuilder = GroupList.GroupId.In(item.ToArray());

                        // The chunk is loaded fully into a DataTable from the source account
                        // before any insert is built.
                        var group_list = selector.ExecuteDataTable(_SourceIndex);

                        // The distinct source group ids are passed to SelectManyPlanRepeat
                        // together with the target account.
                        var ids = group_list.AsEnumerable().Select(r => (long)r[GroupEditor.GroupId.Name]).Distinct().ToList();
                        var psrepeat = BGroupMonitor.PlanRepeatService.SelectManyPlanRepeat(aTargetAcc, ids, 2).ToList();

                        Dictionary<long, List<long>> parentIds = new Dictionary<long, List<long>>();
                        Dictionary<long, int> repeats = new Dictionary<long, int>();

                        foreach (var dr in group_list.AsEnumerable())
                        {
                            // A new id is requested from the target account for each source row.
                            // That one addId links the editor row, the list row and the tag row
                            // built below.
                            var addId = AddMaterialID.GetAddIDBatch(aTargetAcc, ELocalMateriayType.Group);

                            var g_id = (long)dr[GroupEditor.GroupId.Name];
                            // The copy keeps the source row's plan id, so it is inserted under
                            // that plan id in the target account. targetPlans is used only for the
                            // final tag-repeat update.
                            var planId = (long)dr[GroupList.PlanId.Name];
                            //添加group
                            Prilarix.Data.V3.Command insert = GroupEditor.Insert(aTargetAcc
                                  , addId
                                  , planId
                                  , PlanEditor.BidPrefer.ColumnValue(dr[PlanEditor.BidPrefer.Name])
                                  , dr[GroupEditor.GroupName.Name]
                                  , dr[Sem.Group.MaxPrice.Name]);
                            _Insertcmds.Add(insert);


                            // The list-table row ties the new id to the plan and stores the name,
                            // which is cast to string, so a null name fails the cast.
                            Prilarix.Data.V3.Command insertList = GroupList.InsertWithId(planId
                                , addId
                                , (string)dr[GroupEditor.GroupName.Name]);
                            _Insertcmds.Add(insertList);

                            foreach (var column in mAllSource)
                            {
                                // PlanId, GroupId and Tag are skipped because the insert already
                                // sets them. All other mAllSource values are copied from the
                                // source row.
                                if (column == GroupList.PlanId || column == GroupEditor.GroupId || column == GroupEditor.Tag) continue;

                                var o = dr[column.Name];
                                insert.Add(new Value().SetParameter(column, o));
                            }

                            // The tag record links the new id addId to the source id g_id as an
                            // Add entry, with empty status strings.
                            Prilarix.Data.V3.Command insertrettag = BTag.InsertTagCommand(addId, g_id, planId, ETagType.Add, ELocalMateriayType.Group, "", "");
                            _Insertcmds.Add(insertrettag);


                            List<long> value;
                            if (!parentIds.TryGetValue(planId, out value))
                            {
                                value = new List<long>();
                            }
                            value.Add(addId);


                            // SetRetTag takes the source row's tag, pause and reach-cap values and
                            // the tag-insert command, with DateTime.MinValue as the time argument.
                            Prilarix.Data.V3.Command cmretCmd = BTag.SetRetTag((int)dr[GroupEditor.Tag.Name], (int)dr[GroupEditor.Pause.Name], (int)dr[GroupEditor.ReachCap.Name]
                                , QuaveNor.EMaterialType.Group, DateTime.MinValue, insertrettag);

                            commands.Add(cmretCmd);
                            commands.Add(insert);
                        }

                        commands.AddRange(_Insertcmds);
                        _Insertcmds.Clear();
                        BTag.ExequteCommand(commands, _TargetIndex, 0);

                        List<Prilarix.Data.V3.Command> repeatCmd = new List<Prilarix.Data.V3.Command>();

                        //更新复插数
                        repeats = psrepeat.ToDictionary(p => p.GPID, v => v.Repeat > 0 ? 1 : 0);
                        foreach (var g in parentIds)
                        {
                            if (!repeats.ContainsKey(g.Key))
                            {
                                repeats.Add(g.Key, 0);
                            }
                            else
                            {
                                repeats[g.Key]++;
                            }
                            repeatCmd.Add(GroupList.Update(GroupList.Repeat == repeats[g.Key]).Where(GroupList.PlanId == g.Key));

                        }
                        repeatCmd.ExequteCommand(_TargetIndex);
                    });
                }

                // This check runs after all source accounts are done, and a cancel skips only the
                // final tag-repeat update.
                if (_Progress != null && _Progress.IsCancel) return;

                // The tag-repeat update runs on the target index for the plan ids the caller
                // passed in.
                BGroupEditor.UpdateTagRepeat(_TargetIndex, targetPlans);
            }
            catch (Exception e)
            {
                // The log entry is the only result of a failure, and work that was already
                // executed is not rolled back.
                AppClient.Logger.Error(Tip.Group_PasteError, e);
            }
        }

        /// <summary>
        /// 剪切粘贴
        /// </summary>
        private static void PasteCut(Progress _Progress, long aTargetAcc, List<long> targetPlans
           , Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel) return;

                var _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();

                // GroupList.PlanId is requested explicitly here because the source plan of each
                // row is collected for a tag-repeat update on the source account.
                _NeedColumns.Add(GroupList.PlanId);
                _NeedColumns.Add(GroupEditor.GroupId);
                _NeedColumns.Add(PlanEditor.BidPrefer);
                _NeedColumns.AddRange(mAllSource);
                foreach (var _sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel) return;

                    var _SourceIndex = DBKeyHelper.GetTableIndex(_sourceAcc);
                    var dic = ListSplitHelper<long>.SplitByCount(sourceDic[_sourceAcc], AppConfig.TaskCount).ToList();
                    // A ConcurrentBag is used because the parallel chunks add to it at the same
                    // time. Duplicate plan ids are kept, one per row.
                    ConcurrentBag<long> SourcePlanIds = new ConcurrentBag<long>();
                    Parallel.ForEach(dic, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (item) =>
                    {
                        List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                        List<Prilarix.Data.V3.Command> targetCommands = new List<Prilarix.Data.V3.Command>();

                        var selector = GroupEditor.Join_Group(_NeedColumns);
                        selector.WhereBuilder = GroupList.GroupId.In(item.ToArray());

                        var group_List = selector.ExecuteDataTable(_SourceIndex);

                        var ids = group_List.AsEnumerable().Select(r => (long)r[GroupEditor.GroupId.Name]).Distinct().ToList();
                        var psrepeat = BGroupMonitor.PlanRepeatService.SelectManyPlanRepeat(aTargetAcc, ids, 2).ToList();

                        Dictionary<long, List<long>> parentIds = new Dictionary<long, List<long>>();
                        Dictionary<long, int> repeats = new Dictionary<long, int>();

                        Dictionary<long, int> _TargetRepeats = new Dictionary<long, int>();

                        foreach (var dr in group_List.AsEnumerable())
                        {
                            var sourcePId = (long)dr[GroupList.PlanId.Name];
                            SourcePlanIds.Add(sourcePId);
                            var gid = (long)dr[GroupList.GroupId.Name];
                            // One new id is allocated per source row and reused for every target
                            // plan. For example, 3 rows pasted into 2 plans give 6 editor inserts
                            // that share 3 ids.
                            var addId = AddMaterialID.GetAddIDBatch(aTargetAcc, ELocalMateriayType.Group);
                            targetPlans.ForEach((targetPId) =>
                            {
                                //添加group
                                Prilarix.Data.V3.Command insert = !ReferenceEquals(PlanEditor.BidPrefer, null) ? GroupEditor.Insert(aTargetAcc
                                       , addId, targetPId
                                       , PlanEditor.BidPrefer.ColumnValue(dr[PlanEditor.BidPrefer.Name]), dr[GroupEditor.GroupName.Name]
                                       , dr[GroupEditor.MaxPrice.Name]) :
                                    GroupEditor.Insert(aTargetAcc
                                       , addId
                                       , targetPId
                                       , dr[GroupEditor.GroupName.Name]
                                       , dr[GroupEditor.MaxPrice.Name]);

                                Prilarix.Data.V3.Command insertList = GroupList.InsertWithId(targetPId
                                    , addId
                                    , (string)dr[GroupEditor.GroupName.Name]);

                                targetCommands.Add(insert);
                                targetCommands.Add(insertList);

                                foreach (var column in mAllSource)
                                {
                                    // Unlike PasteCopy, both the group and plan Status columns are
                                    // also skipped, so the source status is not copied onto the
                                    // pasted row.
                                    if (column == GroupList.PlanId || column == GroupEditor.Tag || column == GroupList.GroupId 
                                        || column == GroupEditor.Status || column == Prilarix.Data.V3.Sem.PlanEditor.Status) continue;

                                    var o = dr[column.Name];
                                    insert.Add(new Value().SetParameter(column, o));
                                }

                                // The tag record links the shared new id to the source group id
                                // gid under the current target plan.
                                Prilarix.Data.V3.Command insertrettag = BTag.InsertTagCommand(addId, gid, targetPId, ETagType.Add, Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group
                                  , "", "");
                                targetCommands.Add(insertrettag);

                                // The tag, pause and reach-cap values come from the source row, as
                                // in PasteCopy.
                                Prilarix.Data.V3.Command cmretCmd = BTag.SetRetTag((int)dr[GroupEditor.Tag.Name], (int)dr[GroupEditor.Pause.Name], (int)dr[GroupEditor.ReachCap.Name]
                                  , QuaveNor.EMaterialType.Group, DateTime.MinValue, insertrettag);

                                commands.Add(cmretCmd);
                                commands.Add(insert);

                                List<long> value;
                                if (!parentIds.TryGetValue(targetPId, out value))
                                {
                                    value = new List<long>();
                                }
                                value.Add(addId);
                            });
                        }

                        // The list and editor inserts in targetCommands run first through the
                        // extension method, then the tag-related commands go through
                        // BTag.ExequteCommand. Both run on the target index.
                        targetCommands.ExequteCommand(_TargetIndex);
                        BTag.ExequteCommand(commands, _TargetIndex, 0);
                        targetPlans.Clear();

                        List<Prilarix.Data.V3.Command> repeatCmd = new List<Prilarix.Data.V3.Command>();

                        //更新复插数
                        repeats = psrepeat.ToDictionary(p => p.GPID, v => v.Repeat > 0 ? 1 : 0);
                        foreach (var g in parentIds)
                        {
                            if (!repeats.ContainsKey(g.Key))
                            {
                                repeats.Add(g.Key, 0);
                            }
                            else
                            {
                                repeats[g.Key]++;
                            }
                            repeatCmd.Add(GroupList.Update(GroupList.Repeat == repeats[g.Key]).Where(GroupList.PlanId == g.Key));
                        }

                        repeatCmd.ExequteCommand(_TargetIndex);
                    });

                    // After every chunk of this account is done, the tag-repeat update runs in the
                    // source account's tables for every source plan seen.
                    BGroupEditor.UpdateTagRepeat(_SourceIndex, SourcePlanIds.ToList<long>());
                }

                // The target-side tag-repeat update runs once, after all source accounts are done.
                BGroupEditor.UpdateTagRepeat(_TargetIndex, targetPlans);
            }
            catch (Exception e)
            {
                AppClient.Logger.Error(Tip.Group_PasteError, e);
            }
        }

        /// <summary>
        /// 复制计划下的推广组到新计划
        /// </summary>
        /// <param name="_Progress">进度</param>
        /// <param name="aSourceAccount">源账户</param>
        /// <param name="aSourcePlanId">源计划id</param>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="newPlanId">新计划id</param>
        internal static void CopyToPlan(Progress _Progress, long aSourceAccount, long aSourcePlanId, long aTargetAcc, long newPlanId)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel) return;

                var _SourceIndex = DBKeyHelper.GetTableIndex(aSourceAccount);
                var _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);

                // The column list is the editor GroupId followed by mAllSource.
                List<SqlColumn> _NeedColumns = new List<SqlColumn>() { GroupEditor.GroupId };
                _NeedColumns.AddRange(mAllSource);
                Prilarix.Data.V3.Command selector = BGroupEditor.GetJoinCommand(_NeedColumns);
                // Every group listed under the source plan is copied, and no selection filter is
                // applied.
                selector.WhereBuilder = GroupList.PlanId == aSourcePlanId;

                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                int progress = 0;
                selector.ExecuteDataReader(_SourceIndex, (dr) =>
                {
                    progress++;
                    long groupId = (long)dr[GroupEditor.GroupId.Name];
                    // The new id comes from the target account, because the copy is written into
                    // that account's tables.
                    long addId = AddMaterialID.GetAddIDBatch(aTargetAcc, ELocalMateriayType.Group);

                    //添加group
                    Prilarix.Data.V3.Command insert = GroupEditor.Insert(new Prilarix.Data.V3.Parameter[]
                    {
                        GroupEditor.GroupId == addId,
                        GroupEditor.Tag == (short)1
                    });
                    foreach (var column in mAllSource)
                    {
                        // Columns are matched by name here, not by column object. Any column in
                        // mAllSource that shares a name with PlanId, GroupId or Tag is skipped.
                        if (column.Name == GroupList.PlanId.Name || column.Name == GroupEditor.GroupId.Name || column.Name == GroupEditor.Tag.Name) continue;

                        insert.Add(new Value().SetParameter(column, dr[column.Name]));
                    }
                    commands.Add(insert);
                    // The list-table row places the copy under newPlanId, whatever plan the source
                    // belonged to.
                    commands.Add(BGroupList.InsertCommand(addId, newPlanId, (string)dr[GroupEditor.GroupName.Name]));
                    // The tag record keeps the link from the new id back to the source groupId.
                    commands.Add(BTag.InsertTagCommand(addId, groupId, newPlanId, ETagType.Add, ELocalMateriayType.Group, "", ""));

                    if (_Progress != null && _Progress.IsCancel) return false;
                    return true;
                }, 10000, true);
                // All rows are read from the source index first, then all inserts run in one batch
                // on the target index.
                BTag.ExequteCommand(commands, _TargetIndex, 0);
                BTag.Report(_Progress, hVyjT6vtt9, ref progress, 0);

                // A cancel after the batch has run skips only the tag-repeat update of the new
                // plan.
                if (_Progress != null && _Progress.IsCancel) return;

                BGroupEditor.UpdateTagRepeat(_TargetIndex, newPlanId);
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so the caller cannot tell a partial copy
                // from a complete one.
                AppClient.Logger.Error("复制推广组到计划出错", e);
            }
        }

        /// <summary>
        /// 剪切计划下的推广组到新计划
        /// </summary>
        /// <param name="_Progress">进度</param>
        /// <param name="aSourceAccount">源账户</param>
        /// <param name="aSourcePlanId">源计划id</param>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="newPlanId">新计划id</param>
        internal static void CutToPlan(Progress _Progress, long aSourceAccount, long aSourcePlanId, long aTargetAcc, long newPlanId)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel) return;

                var _SourceIndex = DBKeyHelper.GetTableIndex(aSourceAccount);
                var _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);

                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                // The columns from k33jtciATg come before mAllSource in the select list.
                _NeedColumns.AddRange(k33jtciATg);
                _NeedColumns.AddRange(mAllSource);
                Prilarix.Data.V3.Command selector = BGroupEditor.GetJoinCommand(_NeedColumns);
                selector.WhereBuilder = GroupList.PlanId == aSourcePlanId;

                // Two lists are kept because the inserts go to the target index and the deletes go
                // to the source index.
                List<Prilarix.Data.V3.Command> _sorucecommands = new List<Prilarix.Data.V3.Command>();
                List<Prilarix.Data.V3.Command> _targetcommands = new List<Prilarix.Data.V3.Command>();
                int progress = 0;
                selector.ExecuteDataReader(_SourceIndex, (dr) =>
                {
                    progress++;
                    long groupId = (long)dr[GroupEditor.GroupId.Name];
                    // The new id is allocated in the target account, while groupId remains the id
                    // in the source account.
                    long addId = AddMaterialID.GetAddIDBatch(aTargetAcc, ELocalMateriayType.Group);

                    //添加group
                    Prilarix.Data.V3.Command insert = GroupEditor.Insert(new Prilarix.Data.V3.Parameter[]
                    {
                        GroupEditor.GroupId == addId,
                        GroupEditor.Tag == (short)1
                    });
                    foreach (var column in mAllSource)
                    {
                        if (column.Name == GroupList.PlanId.Name || column.Name == GroupEditor.GroupId.Name || column.Name == GroupEditor.Tag.Name) continue;

                        insert.Add(new Value().SetParameter(column, dr[column.Name]));
                    }
                    _targetcommands.Add(insert);
                    _targetcommands.Add(BGroupList.InsertCommand(addId, newPlanId, (string)dr[GroupEditor.GroupName.Name]));
                    _targetcommands.Add(BTag.InsertTagCommand(addId, groupId, newPlanId, ETagType.Add, ELocalMateriayType.Group, "", ""));

                    //删除源推广组
                    _sorucecommands.Add(GroupList.Delete().Where(GroupList.GroupId == groupId));
                    // Each source group is removed from both the list table and the editor table.
                    _sorucecommands.Add(GroupEditor.Delete().Where(GroupEditor.GroupId == groupId));

                    if (_Progress != null && _Progress.IsCancel) return false;
                    return true;
                }, 10000, true);
                // Target inserts run before source deletes. If the first batch throws, control
                // reaches the catch and the source deletes are not run.
                BTag.ExequteCommand(_targetcommands, _TargetIndex, 0);
                BTag.ExequteCommand(_sorucecommands, _SourceIndex, 0);
                BTag.Report(_Progress, o8dj3RUooj, ref progress, 0);

                // A cancel here comes after both batches have run, so it skips only the two
                // tag-repeat updates.
                if (_Progress != null && _Progress.IsCancel) return;

                // The source plan and the new plan are updated separately, each in its own
                // account's index.
                BGroupEditor.UpdateTagRepeat(_SourceIndex, aSourcePlanId);
                BGroupEditor.UpdateTagRepeat(_TargetIndex, newPlanId);
            }
            catch (Exception e)
            {
                AppClient.Logger.Error("复制推广组到计划出错", e);
            }
        }

        /// <summary>
        /// 批量添加推广组到多个计划
        /// </summary>
        /// <param name="_Progress">进度</param>
        /// <param name="acc">账户</param>
        /// <param name="mGroup">推广组</param>
        /// <param name="plans">计划id</param>
        /// <param name="parentIds">计划id和新增的推广组id</param>
        public static void Add(Progress _Progress, long acc, MGroup mGroup, List<long> plans, out ConcurrentDictionary<long, List<long>> parentIds)
        {
            // parentIds is assigned before the try, so the out value exists even after an early
            // return or an exception.
            parentIds = new ConcurrentDictionary<long, List<long>>();
            try
            {
                if (_Progress != null && _Progress.IsCancel) return;

                // Only the negative-word fields are validated. A non-null result is turned into
                // the localStatus string that is stored on every inserted group, and a null result
                // leaves it empty.
                ValidResult _Valid = GroupValid.ValidColumn(GroupEditor.NegativeWords, mGroup.NegativeWords, mGroup.ExactNegativeWords, acc, null);
                string localStatus = "";
                if (_Valid != null)
                {
                    localStatus = TMtjoVO6K9(_Valid, new List<LocalStatusModel>(), _Valid.ColumnName);
                }

                // This method uses the two-argument overload of GetTableIndex, unlike the other
                // methods in this class.
                Prilarix.Data.V3.DBIndex _Index = DBKeyHelper.GetTableIndex(2, acc);
                int progress = 0;
                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                for (int index = 0; index < plans.Count; index++)
                {
                    Interlocked.Increment(ref progress);
                    // When Report returns false, the method returns at once, and commands still in
                    // the list are not executed.
                    if (!BTag.Report(_Progress, o8dj3RUooj, ref progress, 10000)) return;

                    // Each plan gets its own copy, and PlanId is set on that copy rather than on
                    // mGroup.
                    MGroup group = mGroup.Copy();
                    group.PlanId = plans[index];
                    long addId = AddMaterialID.GetAddIDBatch(acc, ELocalMateriayType.Group);

                    // Tag is set to 1, Status comes from BTag.GetEffectStatus and Repeat from
                    // BTag.RepeatTagOf of the name. Pause is read through .Value, so a Pause with
                    // no value throws.
                    commands.Add(GroupEditor.Insert(new Prilarix.Data.V3.Parameter[]
                    {
                        GroupEditor.GroupId == addId,
                        GroupEditor.GroupName == group.GroupName,
                        GroupEditor.MaxPrice == group.MaxPrice,
                        GroupEditor.NegativeWords == group.NegativeWords,
                        GroupEditor.ExactNegativeWords == group.ExactNegativeWords,
                        GroupEditor.NegativeWordsCount == group.NegativeCount,
                        GroupEditor.ExactNegativeWordsCount == group.ExactNegatieCount,
                        GroupEditor.Pause == (short)group.Pause.Value,
                        GroupEditor.Tag == (short)1,
                        GroupEditor.Status == BTag.GetEffectStatus(QuaveNor.EMaterialType.Group),
                        GroupEditor.Repeat == BTag.RepeatTagOf(group.GroupName),
                        GroupEditor.LocalStatus == localStatus
                    }));
                    commands.Add(BGroupList.InsertCommand(addId, group.PlanId, group.GroupName));
                    // The tag record uses 0L as the source id because the group has no source row.
                    commands.Add(BTag.InsertTagCommand(addId, 0L, group.PlanId, ETagType.Add, ELocalMateriayType.Group, localStatus, ""));
                    BTag.ExequteCommand(commands, _Index, 10000);

                    // The new list is stored in the dictionary before the id is added. A plan
                    // listed twice in plans therefore collects both new ids in one list, for
                    // example plans 4 and 4 map 4 to two ids.
                    List<long> value;
                    if (!parentIds.TryGetValue(group.PlanId, out value))
                    {
                        value = new List<long>();
                        parentIds[group.PlanId] = value;
                    }
                    value.Add(addId);
                }

                BTag.Report(_Progress, o8dj3RUooj, ref progress, 0);
                // A final call with threshold 0 runs whatever commands remain after the loop.
                BTag.ExequteCommand(commands, _Index, 0);
                // The tag-repeat update uses the plans list as given, including any duplicates.
                BGroupEditor.UpdateTagRepeat(_Index, plans);
            }
            catch (Exception e)
            {
                AppClient.Logger.Error("添加推广组出错", e);
            }
        }

        /// <summary>
        /// 自动添加
        /// </summary>
        public static long AddGroup_Auto(long acc, MGroup data)
        {
            try
            {
                // The single-argument overload picks the account's index, unlike the two-argument
                // call in Add.
                Prilarix.Data.V3.DBIndex _Index = DBKeyHelper.GetTableIndex(acc);

                //检测是否重名,如果同计划下重名，则本地冲突
                var repeat = GroupEditor.Select(GroupEditor.GroupName);
                // The inner join limits the name check to groups linked in the list table, so the
                // plan filter below can apply.
                repeat.InnerJoin(GroupList, new ColumnPair(GroupEditor.GroupId, GroupList.GroupId));
                List<long> planIds = new List<long>();

                // The id is allocated before the duplicate check, and a duplicate name does not
                // stop the insert.
                var addID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Group);
                repeat.WhereBuilder = GroupEditor.GroupName == data.GroupName;
                // The PlanId condition is added to the WHERE clause, so a group with the same name
                // in another plan does not match.
                repeat.WhereBuilder.And(GroupList.PlanId == data.PlanId);
                planIds.Add(data.PlanId);

                // ExecuteScalar gives the first column of the first row, or null when no row
                // matches.
                var v = repeat.ExecuteScalar(_Index);

                // res stays 0 when no match is found. It is stored as RepeatTag and also passed to
                // the tag record as text.
                int res = 0;
                if (v != null)
                {
                    res = 901411;
                }

                Prilarix.Data.V3.Command insert =
                    GroupEditor.Insert(new Prilarix.Data.V3.Parameter[]
                    {
                        GroupEditor.GroupId == addID,
                        GroupEditor.GroupName == data.GroupName,
                        GroupEditor.MaxPrice == data.MaxPrice,
                        GroupEditor.NegativeWords == data.NegativeWords,
                        GroupEditor.ExactNegativeWords == data.ExactNegativeWords,
                        GroupEditor.NegativeWordsCount == data.NegativeCount,
                        GroupEditor.ExactNegativeWordsCount == data.ExactNegatieCount,
                        GroupEditor.Pause == (short)data.Pause.Value,
                        GroupEditor.Tag == (short)1,
                        GroupEditor.RepeatTag == res,
                        GroupEditor.Status == BTag.GetEffectStatus(QuaveNor.EMaterialType.Group),
                        GroupEditor.Repeat == BTag.RepeatTagOf(data.GroupName)
                    });

                // A negative result from the editor insert returns 0 before the list row or tag
                // row is written.
                if (insert.ExecuteNonQuery(_Index) < 0) return 0;

                if (BGroupList.Insert(_Index, addID, data.PlanId, data.GroupName) < 0) return 0;

                BTag.InsertTag(_Index, addID, 0L, data.PlanId, ETagType.Add, ELocalMateriayType.Group, "", res.ToString());
                // The return value is the new id, and 0 is returned for a failed insert or an
                // exception.
                return addID;

            }
            catch (Exception e)
            {
                AppClient.Logger.Error(Tip.AddErro, e);
                return 0;
            }
        }

        /// <summary>
        /// 一键修改推广组
        /// </summary>
        public static int UpdataEditor(long accId, Prilarix.Data.V3.Column aColumn, object aValue, Progress aProgress
            , GetExSelectedModel isExselect, out List<long> oPlanIds, out List<long> oGroupIds, out List<long> oChangeTreeIds)
        {
            // All three out lists are set first, so early returns and the catch block still return
            // empty lists.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            oChangeTreeIds = new List<long>();

            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;

                List<long> planIds = new List<long>();
                List<long> groupIds = new List<long>();
                List<long> changeTreeIds = new List<long>();
                List<long> parentIds = new List<long>();

                // The new value is validated once, and the result decides how LocalRepeat rows are
                // handled inside the callback.
                var _Valid = GroupValid.ValidColumn(aColumn, aValue, null, null, null);

                var _Index = DBKeyHelper.GetTableIndex(accId);
                int _SuccessCount = 0;


                if (aProgress != null && aProgress.IsCancel) return 0;

                // SelectGroups builds the query from the selection model and requests the edited
                // column.
                Prilarix.Data.V3.Command selector = SelectGroups(new List<SqlColumn>() { aColumn }, accId, isExselect);

                if (aProgress != null && aProgress.IsCancel) return 0;

                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                int? _Status = null;
                // A status is derived only when the Pause column is edited: a value that converts
                // to 0 maps to Not_Pause and any other value to Pause. For example, aValue 1 gives
                // Pause, and _Status stays null for other columns.
                if (aColumn.Name.Equals(GroupEditor.Pause.Name))
                {
                    if (MyConvert.ToShort(aValue, 0) == 0)
                    {
                        _Status = (short)AdgroupPauseStatus.Not_Pause;
                    }
                    else
                    {
                        _Status = (short)AdgroupPauseStatus.Pause;
                    }
                }

                int progress = 0;
                selector.ExecuteDataReader(_Index, (dr) =>
                {
                    progress++;

                    long tag = (long)dr[GroupEditor.Tag.Name];
                    long groupId = (long)dr[GroupEditor.GroupId.Name];
                    long planId = (long)dr[GroupList.PlanId.Name];
                    int oldPause = (int)dr[GroupEditor.Pause.Name];
                    // The two branches differ only for LocalRepeat rows, which get AddEditor when
                    // the value is valid and AddLocalTemplate when it is not. Rows with any other
                    // tag status are skipped and not counted.
                    if ((_Valid != null && _Valid.IsValid))
                    {
                        var _tagvalid = BTag.VaildTag(tag);
                        if (_tagvalid.Status == TagStatus.Normal
                       || _tagvalid.Status == TagStatus.LocalNotRepeat)
                        {
                            AddEditor(commands, groupId, tag, aColumn.Name, aValue, _Status);

                            // planIds is kept distinct with Contains. A plan is added to parentIds
                            // only the first time it is seen, and only if that row's group is not
                            // a newly inserted one.
                            if (!planIds.Contains(planId))
                            {
                                planIds.Add(planId);
                                if (!tag.IsGroupInserted()) AddChangeTree(parentIds, planId);
                            }

                            // Groups whose tag reports IsGroupInserted are edited and counted but
                            // not added to the change tree.
                            if (!tag.IsGroupInserted()) AddChangeTree(changeTreeIds, groupId);
                            groupIds.Add(groupId);
                            ++_SuccessCount;
                        }
                        else if (_tagvalid.Status == TagStatus.LocalRepeat)
                        {
                            AddEditor(commands, groupId, tag, aColumn.Name, aValue, _Status);
                            groupIds.Add(groupId);

                            if (!planIds.Contains(planId))
                            {
                                planIds.Add(planId);
                                AddChangeTree(parentIds, planId);
                            }
                            AddChangeTree(changeTreeIds, groupId);
                            ++_SuccessCount;
                        }
                    }
                    else
                    {
                        var _tagvalid = BTag.VaildTag(tag);
                        if (_tagvalid.Status == TagStatus.Normal
                       || _tagvalid.Status == TagStatus.LocalNotRepeat)
                        {
                            AddEditor(commands, groupId, tag, aColumn.Name, aValue, _Status);

                            if (!planIds.Contains(planId))
                            {
                                planIds.Add(planId);
                                if (!tag.IsGroupInserted()) AddChangeTree(parentIds, planId);
                            }

                            if (!tag.IsGroupInserted()) AddChangeTree(changeTreeIds, groupId);
                            groupIds.Add(groupId);

                            ++_SuccessCount;
                        }
                        else if (_tagvalid.Status == TagStatus.LocalRepeat)
                        {
                            // When the value is invalid, a LocalRepeat row goes through
                            // AddLocalTemplate instead of AddEditor, but it is still counted as a
                            // success.
                            AddLocalTemplate(commands, groupId, tag, aColumn.Name, aValue, _Status);

                            groupIds.Add(groupId);
                            if (!planIds.Contains(planId))
                            {
                                planIds.Add(planId);
                                AddChangeTree(parentIds, planId);
                            }
                            AddChangeTree(changeTreeIds, groupId);
                            ++_SuccessCount;
                        }

                    }

                    // The callback always returns true, so a cancel does not stop the read. Cancel
                    // is checked only after the batch has run.
                    return true;
                }, 10000, true);

                // All collected edits run in one batch before the out lists are filled.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, o8dj3RUooj, ref progress, 0);
                oPlanIds = planIds.Distinct().ToList();
                oGroupIds = groupIds;
                oChangeTreeIds = changeTreeIds;
                // A cancel seen after the batch returns 0, but the out lists have already been
                // filled and the edits executed.
                if (aProgress != null && aProgress.IsCancel) return 0;
                // Only plans added to parentIds get the tag-repeat update, that is plans whose
                // first-seen row was a non-inserted group or a LocalRepeat row.
                BGroupEditor.UpdateTagRepeat(_Index, parentIds);

                return _SuccessCount;
            }
            catch (Exception er)
            {
                // Errors are logged under Tip.Group_UpdateError and 0 is returned, so 0 means
                // either no matches, a cancel or a failure.
                AppClient.Logger.Error(Tip.Group_UpdateError, er);
                return 0;
            }

        }

        #endregion
    }
}
