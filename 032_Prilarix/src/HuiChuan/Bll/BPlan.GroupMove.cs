/*
 * Moves or resets the plans of one plan group inside an account's database, reporting to an
 * optional progress object. MigratePlanGroup copies each plan's editor, bid type and objective
 * data into a new group under fresh IDs. It fans out the saving of each copy's attached data in
 * parallel, then hands the original plan IDs to DeletePlan. ClearPlanGroup discards edits in a
 * group: it removes or syncs each plan's attached data in parallel, deletes locally added plans,
 * restores edited ones from the base tables, and then clears their tags. Both methods return early
 * on cancellation, and they log and swallow any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Ellanix;


namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {


        #region add copy plan


        /// <summary>
        /// 计划复制
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="groupId">计划组ID</param>
        /// <param name="newGroupId">新的计划组ID</param>
        /// <param name="aProgress">进度条</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MigratePlanGroup(long accountId, long groupId, long newGroupId, Progress aProgress)
        {
            // One context is shared by every PlanItemContext built below, so each parallel save
            // sees the same account, target group and progress object.
            MigrationContext context = new MigrationContext();
            context.Account = accountId;
            context.aNewGroupId = newGroupId;
            context.aProgress = aProgress;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // The account ID chooses which database every later query and insert in this
                // method runs against.
                var accDB = DBKeyHelper.GetDBIndex(accountId);

                // The source plan IDs are gathered before anything is copied, because copies go to
                // newGroupId and so cannot enter this list.
                DataReader readerPlan = PlanList.Select(PlanList.PlanId)
                                                .Where(PlanList.GroupId == groupId)
                                                .ExecuteDataReader(accDB);

                List<long> ltsource = new List<long>();
                foreach (var item in readerPlan.Read())
                {
                    ltsource.Add((long)item[PlanList.PlanId]);
                }

                // The join command reads mAllSource plus the editor's PlanId, which is the full
                // row that BPlanEditor.Insert and the save methods take as item.
                List<SqlColumn> colums = new List<SqlColumn>();
                colums.AddRange(mAllSource);
                colums.Add(PlanEditor.PlanId);

                var command = BPlanEditor.GetJoinCommand(colums.ToArray());

                // Inner joins return only plans that have group editor, bid type and objective
                // rows. Left joins keep plans that have no ad-convert or convert-monitor row.
                command.InnerJoin(GroupList, new ColumnPair(PlanList.GroupId, GroupList.GroupId))
                        .InnerJoin(GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId))
                       .InnerJoin(PlanEditorBidType, new ColumnPair(PlanEditor.PlanId, PlanEditorBidType.PlanId))
                       .InnerJoin(PlanEditorObjective, new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId))
                       .LeftJoin(MaterialAdConvert, new ColumnPair(PlanEditorObjective.AdConvertId, MaterialAdConvert.Id))
                       .LeftJoin(MaterialConvertMonitor, new ColumnPair(PlanEditorObjective.ConvertType, MaterialConvertMonitor.Id))
                       .Where(PlanList.GroupId == groupId);

                var readerSource = command.ExecuteDataReader(accDB);

                foreach (var item in readerSource.Read())
                {
                    // If cancelled partway, the copies inserted so far stay in place, and
                    // DeletePlan is never reached, so the source plans also remain.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    PlanItemContext planItem = new PlanItemContext();
                    planItem.Context = context;
                    planItem.item = item;
                    // The copy gets a new local plan ID, and every insert and save below for this
                    // item uses that ID instead of the source PlanId.
                    planItem.TargetId = AddMaterialID.GetAddID(accountId, ELocalMateriayType.Plan);
                    string extent;
                    bool bidtart, isDegree;
                    int PromotedObject;

                    // ValidPastPlan returns the extent text and the promoted-object value that
                    // BPlanEditor.Insert takes next, based on the source row and the target group.
                    extent = ValidPastPlan(accountId, item, newGroupId, out bidtart, out isDegree, out PromotedObject);

                    // A failed insert is only logged. The loop still goes on to the tag and list
                    // inserts and the attached-data saves for this plan.
                    if (BPlanEditor.Insert(accDB, item, planItem.TargetId, ref extent, false, false, PromotedObject) <= 0)
                    {
                        AppLogger.Logger.Error(string.Format("复制计划--插入计划学习中心:{0}", item[PlanEditor.PlanName]));
                    }

                    if (BTag.InsertTag(accDB, BPlanEditor.GetEditorTagParameter(item, planItem.TargetId, newGroupId, ETagType.Add)) <= 0)
                    {
                        AppLogger.Logger.Error("复制计划--插入标签基础数据信息");
                    }

                    if (BPlanList.Insert(accDB, planItem.TargetId, newGroupId, (string)item[PlanEditor.PlanName]) <= 0)
                    {
                        AppLogger.Logger.Error(string.Format("复制计划--插入批量结果信息信息:{0}", item[PlanEditor.PlanName]));
                    }

                    // 计划附加数据
                    Parallel.Invoke
                    (
                        planItem.SaveEditorKeyword,
                        planItem.SaveEditorIdea,
                        planItem.SaveEditorHunter,
                        planItem.SaveEditorTagAbstract,
                        planItem.SaveEditorSubChain,
                        planItem.SaveEditorGoldenzone,
                        planItem.SaveEditorImgLink,
                        planItem.SaveEditorIdeaBase,
                        planItem.SaveEditorSmallPic,
                        planItem.SaveEditorThreePic,
                        planItem.SaveEditorVerPic,
                        planItem.SaveEditorIdeaHor,
                        planItem.SaveEditorIdeaVer,
                        planItem.SaveEditorTopViewVerVideo,
                        planItem.SaveEditorLabeltext,
                        planItem.SaveEditorPopularBooth,
                        planItem.SaveEditorPTMixed,
                        planItem.SaveEditorWindow,
                        planItem.SaveEditorIndustrySenior,
                        planItem.SaveEditorProductDetails,
                        planItem.SaveEditorPanorama,
                        planItem.SaveEditorGoodsHologram,
                        planItem.SaveEditorAtlas,
                        planItem.SaveEditorTitleAtlas,
                        planItem.SaveEditorNavigationSupreme,
                        planItem.SaveEditorAndroidDetail,
                        planItem.SaveEditorAndroid,
                        planItem.SaveEditorArticleDetails,
                        planItem.SaveEditorCard,
                        planItem.SaveEditorCardSubChain,
                        planItem.SaveEditorHotspot,
                        planItem.SaveEditorIosApp,
                        planItem.SaveEditorIosDetail,
                        planItem.SaveEditorNebulaBanner,
                        planItem.SaveEditorServerBook,
                        planItem.SaveEditorSupreme,
                        planItem.SaveEditorProceduralIdea
                    );

                    // Progress is read, raised by one and written back. The lock keeps this
                    // read-modify-write from overlapping with other code that holds
                    // CommandLockKey.
                    lock (CommandLockKey)
                    {
                        if (aProgress != null)
                        {
                            int progress = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref progress);
                            aProgress.SetValue(progress);
                        }
                    }
                }

                if (aProgress != null && aProgress.IsCancel)
                    return;

                // Source plans are removed only after every row has been copied and no
                // cancellation was seen.
                DeletePlan(accountId, ltsource);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller cannot tell a failed migration
                // from a completed one.
                AppLogger.Logger.Error("BPlan.CopyPlans->", ex);
            }
        }


        /// <summary>
        /// 撤销计划组下计划的编辑
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="groupId">计划组ID</param>
        /// <param name="aProgress">进度条</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPlanGroup(long accountId, long groupId, Progress aProgress)
        {
            EditorContext context = new EditorContext();
            context.Account = accountId;
            context.aProgress = aProgress;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                var accDB = DBKeyHelper.GetDBIndex(accountId);

                // Only PlanId and EditorTag are read here, because they are enough to sort each
                // plan and to drive its remove job.
                DataReader readerEditor = BPlanEditor.GetJoinCommand(new List<SqlColumn> { PlanEditor.PlanId, PlanEditor.EditorTag })
                                                .Where(PlanList.GroupId == groupId)
                                                .ExecuteDataReader(accDB);

                // LtAll holds every plan with a non-zero EditorTag. LtLocal holds the plans whose
                // tag is 1, and LtSource holds those with any other non-zero tag.
                List<long> LtAll = new List<long>();
                List<long> LtLocal = new List<long>();
                List<long> LtSource = new List<long>();

                // This restore query is built before the loop, but its filter is added only later,
                // and it runs only when LtSource is not empty.
                Command cmdPlanList = PlanList.Select(RestoreColumns.ToArray())
                                            .InnerJoin(Plan, new ColumnPair(PlanList.PlanId, Plan.PlanId))
                                            .InnerJoin(PlanObjective, new ColumnPair(PlanList.PlanId, PlanObjective.PlanId))
                                            .InnerJoin(PlanBidType, new ColumnPair(PlanList.PlanId, PlanBidType.PlanId));

                foreach (var item in readerEditor.Read())
                {
                    // A cancellation here returns before any delete or restore below, so plans
                    // whose remove jobs have already run keep their base rows.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    PlanRemoveJob removeJob = new PlanRemoveJob();
                    removeJob.Context = context;
                    removeJob.item = item;

                    // Example: tags 0, 1 and 2 on three plans give LtAll = {second, third},
                    // LtLocal = {second} and LtSource = {third}. The tag-0 plan still runs its
                    // remove job.
                    if ((int)item[PlanEditor.EditorTag] != 0)
                    {
                        LtAll.Add((long)item[PlanEditor.PlanId]);

                        switch ((int)item[PlanEditor.EditorTag])
                        {
                            case 1:

                                LtLocal.Add((long)item[PlanEditor.PlanId]);
                                break;
                            default:
                                LtSource.Add((long)item[PlanEditor.PlanId]);
                                break;
                        }
                    }
                    /// 启动并行任务
                    Parallel.Invoke
                    (
                        removeJob.RemoveEditorKeyword,
                        removeJob.RemoveEditorIdea,
                        removeJob.RemoveEditorHunter,
                        removeJob.RemoveEditorTagAbstract,
                        removeJob.RemoveEditorSubChain,
                        removeJob.RemoveEditorGoldenzone,
                        removeJob.RemoveEditorImgLink,
                        removeJob.SyncLabeltext,
                        removeJob.SyncPopularBooth,
                        removeJob.SyncPtMixed,
                        removeJob.SyncWindow,
                        removeJob.SyncIndustrySenior,
                        removeJob.SyncProductDetails,
                        removeJob.SyncPanorama,
                        removeJob.SyncGoodsHologram,
                        removeJob.SyncAtlas,
                        removeJob.SyncTitleAtlas,
                        removeJob.SyncNavigationSupreme,
                        removeJob.SyncAndroidDetail,
                        removeJob.SyncAndroid,
                        removeJob.SyncArticleDetails,
                        removeJob.SyncCard,
                        removeJob.SyncCardSubChain,
                        removeJob.SyncHotspot,
                        removeJob.SyncIosApp,
                        removeJob.SyncIosDetail,
                        removeJob.SyncNebulaBanner,
                        removeJob.SyncServerBook,
                        removeJob.SyncSupreme,
                        removeJob.SyncIdea,
                        removeJob.SyncSmallPic,
                        removeJob.SyncThreePic,
                        removeJob.SyncVerPic,
                        removeJob.SyncIdeaHor,
                        removeJob.SyncIdeaVer,
                        removeJob.SyncIdeaTopViewVerVideo,
                        removeJob.SyncProceduralIdea
                    );

                    // ProgressLock guards this counter update, not CommandLockKey, so it does not
                    // exclude the migration's progress update.
                    lock (ProgressLock)
                    {
                        if (aProgress != null)
                        {
                            int progress = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref progress);
                            aProgress.SetValue(progress);
                        }
                    }
                }

                // Locally added plans have no base row to return to, so their editor, list, bid
                // and objective rows are deleted.
                if (LtLocal.Count > 0)
                {
                    BPlanEditor.Delete(accDB, LtLocal);
                    BPlanList.Delete(accDB, LtLocal);
                    BPlanEditor.Deletebid(accDB, LtLocal);
                    BPlanEditor.DeleteObj(accDB, LtLocal);
                }

                // Edited source plans are reset from the base Plan, PlanObjective and PlanBidType
                // rows, which the restore command joins by plan ID.
                if (LtSource.Count > 0)
                {
                    cmdPlanList.Where(Plan.PlanId == LtSource.ToArray());

                    var dataReader = cmdPlanList.ExecuteDataReader(accDB);

                    List<Command> cmdLst = new List<Command>();
                    foreach (var item in dataReader.Read())
                    {
                        // Each base row may produce several restore commands. A null result is
                        // skipped, and all commands are sent in one ExecuteNonQuery call.
                        List<Command> cmd = BPlanEditor.RestoreCommand(item, (long)item[Plan.PlanId]);

                        if (cmd != null)
                            cmdLst.AddRange(cmd);
                    }

                    if (cmdLst.Count > 0)
                        Operation.ExecuteNonQuery(accDB, cmdLst.ToArray());
                }

                // Tags are removed for every tagged plan, covering both local and source plans.
                // This call runs even when LtAll is empty.
                BTag.DeleteTag(accDB, LtAll, ELocalMateriayType.Plan);

                // The group's tag-repeat state is recomputed only after all deletes and restores
                // are done.
                BPlanEditor.UpdateTagRepeat(accDB, groupId);
            }
            catch (Exception ex)
            {
                // As in the migration, an exception is logged and swallowed, which can leave the
                // group partly cleared.
                AppLogger.Logger.Error("BPlan.Merge_Plans->", ex);
            }
        }


        #endregion



    }
}
