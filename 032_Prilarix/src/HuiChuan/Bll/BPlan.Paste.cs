/*
 * Pastes ad plans from one or more source accounts into target groups of a target account, either
 * as a copy or as a cut. For each mode, the method builds one shared job holding the target
 * account, target groups, progress object, target database index and a joined plan query. It then
 * creates one job per source account and runs that job's CopyPlans over chunks of the account's
 * plan ids with Parallel.ForEach. Tag repetition is refreshed for the target groups at the end,
 * and for cuts also for the groups collected from each source account.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BPlan
    {
        /// <summary>
        /// 粘贴广告计划
        /// </summary>
        /// <param name="aTargetAcc">目标账户ID</param>
        /// <param name="sourceDic">
        /// Key: 广告账户id;
        /// Value : 计划ID列表;
        /// </param>
        public static void Paste(long aTargetAcc, List<long> targetGroups, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // Only Copy and Cut are handled; any other edit type returns without doing anything.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetGroups, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetGroups, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// 计划的粘贴操作.
        /// </summary>
        /// <param name="aTargetAcc">复制的目标账户id.</param>
        /// <param name="sourceDic">复制的计划id.</param>
        private static void CopyPlans(long aTargetAcc, List<long> targetGroups, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // This job is shared by every source job and every parallel chunk, so its fields are
            // all set before any chunk starts.
            var lPC = new CopyPlanJob();
            lPC.targetGroups = targetGroups;
            lPC._Progress = aProgress;
            lPC.aTargetAcc = aTargetAcc;
            try
            {
                // A cancel seen here, or before any later source account, returns early, which
                // also skips the final tag update.
                if (lPC._Progress?.IsCancel == true) return;

                // The target database index is resolved once and reused by all chunks.
                lPC._TargetIndex = DBKeyHelper.GetDBIndex(lPC.aTargetAcc);

                List<SqlColumn> lSource = new();
                lSource.AddRange(mAllSource);
                // The query starts from the plan editor rows with the mAllSource columns; the
                // joins below add group, bid type and objective data to the same command.
                lPC._PlanCommand = HuiChuan.PlanEditor.Select(lSource.ToArray());

                {
                    #region join
                    // 这里需要join Group信息，因为下面用于创建计划的时候需要GroupId信息
                    var lPlanGroup = HuiChuan.PlanList;
                    var lGroup = HuiChuan.GroupList;
                    var lGroupEditor = HuiChuan.GroupEditor;
                    // 这里需要 Bid 的信息
                    var lPlanEditorBidType = HuiChuan.PlanEditorBidType;
                    var lplanObjective = HuiChuan.PlanEditorObjective;
                    var lMaterialAdConvert = HuiChuan.MaterialAdConvert;
                    var lMaterialConvertMonitor = HuiChuan.MaterialConvertMonitor;

                    // Inner joins drop any plan that lacks a group link, a group editor row, a bid
                    // type row or an objective row, so such plans are never copied.
                    lPC._PlanCommand.InnerJoin(lPlanGroup, new ColumnPair(HuiChuan.PlanEditor.PlanId, lPlanGroup.PlanId));
                    lPC._PlanCommand.InnerJoin(lGroup, new ColumnPair(lPlanGroup.GroupId, lGroup.GroupId));
                    lPC._PlanCommand.InnerJoin(lGroupEditor, new ColumnPair(lGroup.GroupId, lGroupEditor.GroupId));
                    lPC._PlanCommand.InnerJoin(lPlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, lPlanEditorBidType.PlanId));
                    lPC._PlanCommand.InnerJoin(lplanObjective, new ColumnPair(HuiChuan.PlanEditor.PlanId, lplanObjective.PlanId));
                    // Left joins keep plans whose objective has no matching ad convert or convert
                    // monitor; those columns are simply empty.
                    lPC._PlanCommand.LeftJoin(lMaterialAdConvert, new ColumnPair(lplanObjective.AdConvertId, lMaterialAdConvert.Id));
                    lPC._PlanCommand.LeftJoin(lMaterialConvertMonitor, new ColumnPair(lplanObjective.ConvertType, lMaterialConvertMonitor.Id));

                    #endregion

                }

                // Source accounts are processed one after another, and each account's chunks run
                // in parallel.
                foreach (var lSourceAcc in sourceDic.Keys)
                {
                    var lSourceJob = new CopySourceJob();
                    lSourceJob.State = lPC;
                    lSourceJob._sourceAcc = lSourceAcc;
                    // Cancellation is checked only between accounts; chunks already started by
                    // Parallel.ForEach are not stopped here.
                    if (lSourceJob.State._Progress?.IsCancel == true) return;
                    lSourceJob._SourceIndex = DBKeyHelper.GetDBIndex(lSourceJob._sourceAcc);
                    // The account's plan id list is split according to AppConfig.TaskCount so the
                    // chunks can be processed concurrently.
                    var splitList = ListSplitHelper<long>.SplitByCount(sourceDic[lSourceAcc], AppConfig.TaskCount);
                    // ForEach blocks until every chunk of this account has finished, so the next
                    // account starts only after the previous one is done.
                    Parallel
                        .ForEach(splitList, new Action<List<long>>(lSourceJob.CopyPlans));
                }

                // Runs once after all accounts, against the target database and the requested
                // target groups.
                BPlanEditor.UpdateTagRepeat(lPC._TargetIndex, lPC.targetGroups);
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so the caller gets no signal that the paste
                // failed partway.
                AppLogger.Logger.Error("计划复制失败", e);
            }
        }

        /// <summary>
        /// 计划的粘贴操作.
        /// </summary>
        /// <param name="aTargetAcc">复制的目标账户id.</param>
        /// <param name="sourceDic">复制的计划id.</param>
        private static void CutPlans(long aTargetAcc, List<long> targetGroups, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // Same shape as the copy path, but the query comes from BPlanEditor.GetJoinCommand and
            // includes the BaseSourceColumns.
            var lPC = new CutPlanJob();
            lPC._Progress = aProgress;
            lPC.targetGroups = targetGroups;
            lPC.aTargetAcc = aTargetAcc;
            try
            {
                // Unlike the copy path, there is no cancel check before this point, so the target
                // index and the query are always built.
                lPC._TargetIndex = DBKeyHelper.GetDBIndex(lPC.aTargetAcc);
                List<SqlColumn> lSource = new();
                lSource.AddRange(BaseSourceColumns);
                lSource.AddRange(mAllSource);
                // The group join below uses HuiChuan.PlanList.GroupId, and this method never joins
                // PlanList itself, so it relies on that table already being in the command
                // returned here.
                lPC._PlanCommand = BPlanEditor.GetJoinCommand(lSource);

                {
                    #region join
                    // 这里需要 Bid 的信息
                    var lplanObjective = HuiChuan.PlanEditorObjective;
                    var lMaterialAdConvert = HuiChuan.MaterialAdConvert;
                    var lMaterialConvertMonitor = HuiChuan.MaterialConvertMonitor;
                    // 这里需要join Group信息
                    var lGroup = HuiChuan.GroupList;
                    var lGroupEditor = HuiChuan.GroupEditor;


                    // The inner joins drop plans without a group, group editor, bid type or
                    // objective row, as in the copy path.
                    lPC._PlanCommand.InnerJoin(lGroup, new ColumnPair(HuiChuan.PlanList.GroupId, lGroup.GroupId));
                    lPC._PlanCommand.InnerJoin(lGroupEditor, new ColumnPair(lGroup.GroupId, lGroupEditor.GroupId));

                    lPC._PlanCommand.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId));
                    lPC._PlanCommand.InnerJoin(lplanObjective, new ColumnPair(HuiChuan.PlanEditor.PlanId, lplanObjective.PlanId));
                    lPC._PlanCommand.LeftJoin(lMaterialAdConvert, new ColumnPair(lplanObjective.AdConvertId, lMaterialAdConvert.Id));
                    lPC._PlanCommand.LeftJoin(lMaterialConvertMonitor, new ColumnPair(lplanObjective.ConvertType, lMaterialConvertMonitor.Id));

                    #endregion
                }

                // Each source account gets its own job, database index and group-id bag.
                foreach (var lSourceAcc in sourceDic.Keys)
                {
                    var lSourceJob = new CutSourceJob();
                    lSourceJob.Target = lPC;
                    lSourceJob._sourceAcc = lSourceAcc;
                    // Cancellation between accounts returns early and skips both the remaining
                    // source tag updates and the target tag update.
                    if (lSourceJob.Target._Progress?.IsCancel == true) return;
                    lSourceJob._SourceIndex = DBKeyHelper.GetDBIndex(lSourceJob._sourceAcc);
                    var splitList = ListSplitHelper<long>.SplitByCount(sourceDic[lSourceAcc], AppConfig.TaskCount);
                    // A new ConcurrentBag is created for each account and read only after that
                    // account's parallel pass, so group ids never mix between accounts, and
                    // parallel chunks can add to it concurrently.
                    lSourceJob._SourceGroupIds = new ConcurrentBag<long>();
                    Parallel
                        .ForEach(splitList, new Action<List<long>>(lSourceJob.CopyPlans));

                    // Refreshes tag repetition in the source account's database for the groups
                    // gathered from that account, right after its plans are processed.
                    BPlanEditor.UpdateTagRepeat(lSourceJob._SourceIndex, lSourceJob._SourceGroupIds.ToList());//source表_账户_计划数据
                }

                // Finally refreshes tag repetition for the target groups in the target database.
                BPlanEditor.UpdateTagRepeat(lPC._TargetIndex, lPC.targetGroups);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("计划复制失败", e);
            }
        }

    }
}
