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
        #region ok

        /// <summary>
        /// 获取计划类型
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <param name="value">计划类型</param>
        /// <returns>true,false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetPlanType(List<SelectedIndex<long>> keys, out int? value)
        {
            try
            {
                // The out value is cleared first because every exit path, including a null list,
                // must leave it null unless all selected plans share one non-ordinary type.
                value = null;
                if (keys == null) return false;
                int i = 0;
                int type = -1;

                foreach (var key in keys)
                {
                    var accDB = DBKeyHelper.GetDBIndex(key.accId);

                    var reader = PlanEditor.Select(PlanEditor.Type)
                        .Group(PlanEditor.Type)
                        .Where(PlanEditor.PlanId == key.keys.ToArray())
                        .ExecuteDataReader(accDB);
                    if (reader == null || reader.Count == 0)
                    {
                        value = null;
                        return false;
                    }
                    // The query is grouped by type, so each account yields one row per distinct
                    // type; only the first row is read, so an account whose plans mix several
                    // types is judged by whichever row comes first.
                    int newType = (int)reader.Read().First()[PlanEditor.Type];

                    // 普通
                    if (newType == 1)
                    {
                        value = null;
                        return false;
                    }

                    // The first account sets the reference type; every later account must match
                    // it, so accounts with types 2, 2, 4 return false at the third.
                    if (i == 0)
                    {
                        type = newType;
                        value = newType;
                        i++;
                    }
                    else
                    {
                        if (type != newType)
                        {
                            // 多选含有不同类型直接无
                            value = null;
                            return false;
                        }
                    }
                }
                // An empty key list reaches here with value still null but returns true, so
                // callers must check value as well as the result.
                return true;
            }
            catch (Exception ex)
            {
                value = null;
                AppLogger.Logger.Error("BPlan.GetPlanType->", ex);
                return false;
            }
        }


        /// <summary>
        /// 获取计划优化标签
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <returns>相同时返回该值,否则null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? GetPlanOpt(List<SelectedIndex<long>> keys)
        {
            try
            {
                // Unlike GetPlanType, this method has no out value: null means either a null list,
                // a mismatch, or a caught exception, and callers cannot tell these apart.
                if (keys == null) return null;

                var i = 0;
                var target = -1;
                foreach (var key in keys)
                {
                    var accDB = DBKeyHelper.GetDBIndex(key.accId);

                    // The column read is the group's delivery mode while the query is built from
                    // the plan table, so the value depends on how the data layer resolves the
                    // group column.
                    var reader = PlanEditor.Select(GroupEditor.DeliveryMode)
                        .Where(PlanEditor.PlanId == key.keys.ToArray())
                        .ExecuteDataReader(accDB);

                    if (i == 0)
                    {
                        // The reference value is taken from the first row of the first account
                        // only; if that account has no rows, First throws and the catch returns
                        // null.
                        target = (int)reader.Read().First()[GroupEditor.DeliveryMode];
                        i++;
                    }

                    // Rows are not grouped here, so every plan row of every account is compared,
                    // including the first row again, which always matches itself.
                    foreach (var item in reader.Read())
                    {
                        if (target != (int)item[GroupEditor.DeliveryMode])
                        {
                            return null;
                        }
                    }
                }

                // With an empty key list the loop never runs and -1 is returned rather than null.
                return target;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BPlan.GetPlanOpt->", ex);
                return null;
            }
        }


        /// <summary>
        /// 获取计划优化方向
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <returns>相同时返回该值,否则null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? GetPlanDelivery(List<SelectedIndex<long>> keys)
        {
            try
            {
                if (keys == null) return null;

                var i = 0;
                var delivery = -1;
                foreach (var key in keys)
                {
                    var accDB = DBKeyHelper.GetDBIndex(key.accId);

                    // This reads the optimization target column; the same column is read by
                    // GetPlanConvert, but there the rows are grouped and only the presence of
                    // value 3 matters.
                    var reader = PlanEditor.Select(PlanEditor.OptTarget)
                        .Where(PlanEditor.PlanId == key.keys.ToArray())
                        .ExecuteDataReader(accDB);

                    if (i == 0)
                    {
                        // As in GetPlanOpt, an account with no matching plans makes First throw,
                        // which ends in the catch and returns null.
                        delivery = (int)reader.Read().First()[PlanEditor.OptTarget];
                        i++;
                    }

                    foreach (var item in reader.Read())
                    {
                        if (delivery != (int)item[PlanEditor.OptTarget])
                        {
                            return null;
                        }
                    }
                }
                // An empty key list returns -1, not null.
                return delivery;
            }
            catch (Exception ex)
            {
                // The log tag names GetPlanOpt, so errors from this method appear under that name
                // in the log.
                AppLogger.Logger.Error("BPlan.GetPlanOpt->", ex);
                return null;
            }
        }


        /// <summary>
        /// 获取账户白名单
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <returns>true,false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetAccWhiteList(List<SelectedIndex<long>> keys)
        {
            // There is no null check or try block here, so a null list throws to the caller; an
            // empty list returns true.
            foreach (var key in keys)
            {
                if (AppConfig.GetAccountWhiteList(key.accId) == false)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 获取计划转化目标
        /// </summary>
        /// <param name="keys">选中账户的计划id</param>
        /// <param name="value">转化目标</param>
        /// <returns>true,false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetPlanConvert(List<SelectedIndex<long>> keys, out int? value)
        {
            try
            {
                // The out value is never assigned anything but null in this method; only the
                // boolean result carries information.
                value = null;
                if (keys == null) return false;
                foreach (var key in keys)
                {
                    var accDB = DBKeyHelper.GetDBIndex(key.accId);

                    var reader = PlanEditor.Select(PlanEditor.OptTarget)
                        .Group(PlanEditor.OptTarget)
                        .Where(PlanEditor.PlanId == key.keys.ToArray())
                        .ExecuteDataReader(accDB);

                    List<int> list = new List<int>();
                    //只有一种转化目标
                    if (reader.Datas.Count <= 1)
                    {
                        return true;
                    }

                    //有多重转化目标
                    foreach (var item in reader.Read())
                    {
                        list.Add((int)item[PlanEditor.OptTarget]);
                    }
                    // An account with several distinct targets fails only when one of them is 3;
                    // targets 1 and 2 together keep the loop going.
                    if (list.Contains(3))
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BPlan.GetPlanOpt->", ex);
                value = null;
                return false;
            }
        }

        #endregion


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
            // The context is shared by every per-plan item below so the parallel save methods see
            // the same account, new group and progress.
            MigrationContext context = new MigrationContext();
            context.Account = accountId;
            context.aNewGroupId = newGroupId;
            context.aProgress = aProgress;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                var accDB = DBKeyHelper.GetDBIndex(accountId);

                // Source plan ids are collected before any copy is made so the originals can be
                // deleted once all copies exist.
                DataReader readerPlan = PlanList.Select(PlanList.PlanId)
                                                .Where(PlanList.GroupId == groupId)
                                                .ExecuteDataReader(accDB);

                List<long> ltsource = new List<long>();
                foreach (var item in readerPlan.Read())
                {
                    ltsource.Add((long)item[PlanList.PlanId]);
                }

                List<SqlColumn> colums = new List<SqlColumn>();
                colums.AddRange(mAllSource);
                colums.Add(PlanEditor.PlanId);

                var command = BPlanEditor.GetJoinCommand(colums.ToArray());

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
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    PlanItemContext planItem = new PlanItemContext();
                    planItem.Context = context;
                    planItem.item = item;
                    // Each copied plan gets a fresh local id; that id, not the source id, is
                    // written to the editor, tag and list tables.
                    planItem.TargetId = AddMaterialID.GetAddID(accountId, ELocalMateriayType.Plan);
                    string extent;
                    bool bidtart, isDegree;
                    int PromotedObject;

                    extent = ValidPastPlan(accountId, item, newGroupId, out bidtart, out isDegree, out PromotedObject);

                    // Insert failures are only logged; the loop still writes tags, list rows and
                    // attachments for the new id.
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

                    // The progress counter is read, incremented by one and written back under a
                    // lock; the increment acts on a local copy, so the lock is what keeps the read
                    // and write together.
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

                // A cancel after the last plan still skips deletion, leaving both originals and
                // copies in place.
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // The originals are removed only after every plan was copied; an exception earlier
                // skips this and leaves both sets.
                DeletePlan(accountId, ltsource);
            }
            catch (Exception ex)
            {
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

                // Each plan's edit tag decides how it is reverted: 0 means unedited, 1 means
                // created locally, any other value means an edited server plan.
                DataReader readerEditor = BPlanEditor.GetJoinCommand(new List<SqlColumn> { PlanEditor.PlanId, PlanEditor.EditorTag })
                                                .Where(PlanList.GroupId == groupId)
                                                .ExecuteDataReader(accDB);

                List<long> LtAll = new List<long>();
                List<long> LtLocal = new List<long>();
                List<long> LtSource = new List<long>();

                // The restore query is built once here and filtered later with the ids of edited
                // server plans only.
                Command cmdPlanList = PlanList.Select(RestoreColumns.ToArray())
                                            .InnerJoin(Plan, new ColumnPair(PlanList.PlanId, Plan.PlanId))
                                            .InnerJoin(PlanObjective, new ColumnPair(PlanList.PlanId, PlanObjective.PlanId))
                                            .InnerJoin(PlanBidType, new ColumnPair(PlanList.PlanId, PlanBidType.PlanId));

                foreach (var item in readerEditor.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    PlanRemoveJob removeJob = new PlanRemoveJob();
                    removeJob.Context = context;
                    removeJob.item = item;

                    // Plans with tag 0 are not added to any list, yet their attachment edits are
                    // still removed and synced below.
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

                // Locally created plans have no server copy to restore from, so their rows are
                // deleted from the editor, list, bid and objective tables.
                if (LtLocal.Count > 0)
                {
                    BPlanEditor.Delete(accDB, LtLocal);
                    BPlanList.Delete(accDB, LtLocal);
                    BPlanEditor.Deletebid(accDB, LtLocal);
                    BPlanEditor.DeleteObj(accDB, LtLocal);
                }

                // Edited server plans are restored from the stored server data; every restore
                // command is collected first and run in one batch.
                if (LtSource.Count > 0)
                {
                    cmdPlanList.Where(Plan.PlanId == LtSource.ToArray());

                    var dataReader = cmdPlanList.ExecuteDataReader(accDB);

                    List<Command> cmdLst = new List<Command>();
                    foreach (var item in dataReader.Read())
                    {
                        List<Command> cmd = BPlanEditor.RestoreCommand(item, (long)item[Plan.PlanId]);

                        if (cmd != null)
                            cmdLst.AddRange(cmd);
                    }

                    if (cmdLst.Count > 0)
                        Operation.ExecuteNonQuery(accDB, cmdLst.ToArray());
                }

                // Tags are dropped for every edited plan, local or server, after both lists are
                // handled.
                BTag.DeleteTag(accDB, LtAll, ELocalMateriayType.Plan);

                BPlanEditor.UpdateTagRepeat(accDB, groupId);
            }
            catch (Exception ex)
            {
                // The log tag names Merge_Plans, so failures here appear under that name in the
                // log.
                AppLogger.Logger.Error("BPlan.Merge_Plans->", ex);
            }
        }


        #endregion



        /// <summary>
        /// 获取计划组下的计划
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="groupId">计划组ID</param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader LeftTreeSelect(long accId, long groupId, params SqlColumn[] columns)
        {
            // Only plans that have an editor row and belong to the group are returned, because of
            // the inner join.
            Command command = PlanEditor.Select(columns).InnerJoin(PlanList, new ColumnPair(PlanEditor.PlanId, PlanList.PlanId))
                                .Where(PlanList.GroupId == groupId);

            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
    }
}
