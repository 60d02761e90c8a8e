/*
 * Runs the bulk delete and delete-and-re-add commands for plans, groups, keywords and ideas across
 * every account in a selection model. Each public command opens a CustomProgress run and checks
 * the selection. Where the command needs it, it computes a progress total. It then calls a
 * per-level Bll method for each account in parallel and adds up the returned success counts under
 * a lock. After the run, a cancelled command stops silently. Otherwise it shows a toast through
 * ShowSuccessTip and fires one of the static refresh hooks so the left-hand tree can reload the
 * affected accounts or plans.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager
{
    /// <summary>
    /// Holds only static members, so the refresh hooks are shared process-wide and each command is
    /// a self-contained static call.
    /// </summary>
    public class DeleteManager
    {
        /// <summary>
        /// The out parameter sits in the third position, before the last input. A call therefore
        /// reads f(a, b, out c, d), matching the Bll delete-and-re-add methods that DeleReAdd
        /// receives.
        /// </summary>
        public delegate R MyDelegate<T1, T2, T3, OU1, R>(T1 obj1, T2 obj2, out OU1 output1, T3 obj3);

        /// <summary>
        /// Receives a material type and a map from account id to the distinct plan ids touched. The
        /// group, keyword and idea commands fire it; it is skipped when no handler is assigned.
        /// </summary>
        public static Action<ELocalMateriayType, Dictionary<long, List<long>>> RefreshMater;
        /// <summary>
        /// Receives a material type and the list of account ids that were processed. The plan-level
        /// and generic commands use it, and keyword de-duplication uses it too.
        /// </summary>
        public static Action<ELocalMateriayType, List<long>> Refresh;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<long>>, bool> SetTreePause;

        /// <summary>
        ///     传入账户，计划修改后缀名
        /// </summary>
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<long>>, string> SetTreeName;

        /// <summary>
        /// Unlike SetTreeName, this takes per-account key/value items rather than bare ids plus one
        /// shared string.
        /// </summary>
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<KeyValueItem>>> SetTreeNewName;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<long>>, FontWeight> SetTreeFont;

        /// <summary>
        ///     删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
            Delete(Func<GetExSelectedModel> aGetDic, int aMaxCount, ELocalMateriayType aType,
                Func<long, GetExSelectedModel, Prilarix.Common.Progress, int> aFunc)
        {
            try
            {
                // A single lock object guards both shared accumulators (_Count and _Keys) that the
                // parallel loop writes.
                var _lock = GlobalVars.v_Data_CopyDeleteModify_Lock;
                var title = "删除" + EnumExtensions.GetAttachBinderData(aType);
                var _Count = 0;
                var _Dic = new GetExSelectedModel();
                var _Keys = new List<long>();
                var _Progress = new Prilarix.Common.Progress(title);

                // The worker lambda fills _Dic, _Keys and _Count through closure capture. The code
                // after Run reads them to build the tip and the refresh.
                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    progress.ReportProgress(0, aMaxCount);
                    // A null aGetDic leaves _Dic null, and the guard below then returns without
                    // doing work.
                    _Dic = aGetDic?.Invoke();
                    // The nested ifs return when the model is null, or when it is empty and
                    // IsExceptSelected is not true. An empty model with IsExceptSelected set still
                    // proceeds over mIndexs. A null model yields a null comparison, which is not
                    // equal to true, so it also returns.
                    if (_Dic == null || _Dic.GetDic.Count == 0) if (_Dic?.IsExceptSelected != true) return;

                    // ToList takes a snapshot of the account indexes, so the parallel loop
                    // iterates a fixed list. Each account's work runs concurrently with the
                    // others.
                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        if (_Progress.IsCancel) return;
                        // The account id is recorded before its delete runs. It is therefore part
                        // of the refresh list even if aFunc deletes nothing for it.
                        lock (_lock) _Keys.Add(account.Index.ID); //传递账户信息到左侧
                        // aFunc gets the account id, the whole selection model and the shared
                        // progress object. It returns the number of items it removed for that
                        // account.
                        var _Count1 = aFunc?.Invoke(account.Index.ID, _Dic, _Progress);
                        lock (_lock) _Count += _Count1.Value;
                    });
                    if (_Progress.IsCancel) return;
                    progress.Complete();
                }, null, 100);

                // On cancellation neither the tip nor the refresh runs, so the tree keeps its
                // previous state.
                if (_Progress.IsCancel) return;

                // If the selection guard returned early, _Count is still 0, and the tip shows the
                // "nothing executable" message.
                ShowSuccessTip(title, _Count, aMaxCount);

                // Only the account ids are passed, so the handler reloads whole accounts rather
                // than individual items.
                Refresh?.Invoke(aType, _Keys);
            }
            catch (Exception ex)
            {
                // Exceptions that reach this method are logged instead of rethrown, so a failed
                // delete ends with no tip and no refresh.
                GlobalVars.Logger.Error(GlobalVars.v_Data_CopyDeleteModify_Lock, ex);
            }
        }

        /// <summary>
        ///     删除计划
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
            DeletePlan(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                // A compile-time string constant is the lock object here, and every lock statement
                // in this method uses the same one.
                const string _lock = GlobalVars.v_Xiaolu_WebSiteViewModel_LOCK;

                var _Count = 0;
                var title = "删除计划";
                var _Keys = new List<long>();
                var _Progress = new Prilarix.Common.Progress(title);

                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    // The selection model is fetched inside the worker, so any cost of building it
                    // is covered by the progress dialog.
                    var _Dic = aGetDic?.Invoke();

                    if (_Dic == null || _Dic.GetDic.Count == 0)
                        if (_Dic?.IsExceptSelected != true)
                            return;

                    // The progress total starts at the caller's count and grows by the dependent
                    // rows that deleting each plan also removes.
                    var _MaxCount = aMaxCount;
                    // One select command is built for PlanId and Tag and reused for every account.
                    // Only its WhereBuilder is replaced on each pass.
                    var mCommand = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.Tag);
                    foreach (SearchIndex index in _Dic.mIndexs)
                    {
                        var _PlanIds = new List<long>();
                        // The where clause is rebuilt per account from that account's id and the
                        // shared selection, so rows from one account never reach the next query.
                        mCommand.WhereBuilder = BTag.GetExWhere(index.Index.ID, Sem.PlanEditor.PlanId, _Dic);
                        // Only plans whose Tag column equals 1 count toward the extra total; rows
                        // with other tags are read but ignored.
                        foreach (DataReaderItem item in mCommand.ExecuteDataReader(index.Index).Read())
                            if ((int)item[Sem.PlanEditor.Tag] == 1)
                                _PlanIds.Add((long)item[Sem.PlanEditor.PlanId]);

                        // Example: with aMaxCount 2 and, in one account, tagged plans holding 3
                        // groups, 5 ideas and 10 keywords, _MaxCount becomes 2 + 18 = 20.
                        _MaxCount += GetCount(index.Index.ID, _PlanIds);
                    }

                    // The enlarged total replaces the progress object's total and resets its value
                    // to 0 before the parallel deletes start reporting into it.
                    _Progress.TotalValue = _MaxCount;
                    _Progress.SetValue(0);
                    progress.ReportProgress(0, _MaxCount);

                    // Each account's plans are deleted in parallel. BPlan.DeletePlan receives the
                    // shared progress object and reports into it.
                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        if (_Progress != null && _Progress.IsCancel) return;

                        lock (_lock)
                            _Keys.Add(account.Index.ID); //传递账户信息到左侧


                        var _Count1 = BPlan.DeletePlan(account.Index.ID, _Dic, _Progress);

                        lock (_lock)
                            _Count += _Count1;
                    });

                    if (_Progress.IsCancel) return;

                    progress.Complete();
                }, null);

                // The null test always passes, because _Progress is assigned before Run and never
                // cleared; only the cancel flag decides.
                if (_Progress != null && _Progress.IsCancel) return;

                // The tip compares the success count with aMaxCount, not with the enlarged
                // _MaxCount that drove the progress bar.
                ShowSuccessTip(title, _Count, aMaxCount);

                // The refresh is sent as Plan level, whatever the plans' dependants were.
                Refresh?.Invoke(ELocalMateriayType.Plan, _Keys);
            }
            catch (Exception ex)
            {
                GlobalVars.Logger.Error(GlobalVars.v_Xiaolu_WebSiteViewModel_LOCK, ex);
            }
        }

        /// <summary>
        ///     删除还原计划
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
            DeleReAddPlan(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                // The lock object is the value of GlobalVars.v_Sem_LastJobResult, shared by the
                // key list and the count in this method.
                var _lock = GlobalVars.v_Sem_LastJobResult;

                var _Count = 0;
                var title = "删除还原计划";
                var _Keys = new List<long>();
                var _Progress = new Prilarix.Common.Progress(title);

                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    var _Dic = aGetDic?.Invoke();

                    if (_Dic == null || _Dic.GetDic.Count == 0)
                        if (_Dic?.IsExceptSelected != true)
                            return;

                    // The total is built as in DeletePlan, but from the opposite set of plans, as
                    // the filter below shows.
                    var _MaxCount = aMaxCount;
                    var mCommand = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.Tag);
                    foreach (SearchIndex index in _Dic.mIndexs)
                    {
                        var _PlanIds = new List<long>();
                        mCommand.WhereBuilder = BTag.GetExWhere(index.Index.ID, Sem.PlanEditor.PlanId, _Dic);
                        // Here a plan counts when its Tag is neither 1 nor 3, the complement of
                        // DeletePlan's Tag == 1 test apart from 3.
                        foreach (DataReaderItem item in mCommand.ExecuteDataReader(index.Index).Read())
                            if ((int)item[Sem.PlanEditor.Tag] != 1 && (int)item[Sem.PlanEditor.Tag] != 3)
                                _PlanIds.Add((long)item[Sem.PlanEditor.PlanId]);

                        _MaxCount += GetCount(index.Index.ID, _PlanIds);
                    }

                    _Progress.TotalValue = _MaxCount;
                    _Progress.SetValue(0);
                    progress.ReportProgress(0, _MaxCount);

                    // The per-account calls use BPlan.DeleteReAddPlan, and their returned counts
                    // are summed the same way as for deletion.
                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        // In this loop the account id is added before the cancel check, so an
                        // account skipped by cancellation still lands in _Keys. _Keys is only used
                        // when the run was not cancelled.
                        lock (_lock)
                            _Keys.Add(account.Index.ID); //传递账户信息到左侧

                        if (_Progress.IsCancel) return;


                        var _Count1 = BPlan.DeleteReAddPlan(account.Index.ID, _Dic, _Progress);

                        lock (_lock)
                            _Count += _Count1;
                    });
                    if (_Progress.IsCancel) return;

                    progress.Complete();
                }, null);

                if (_Progress.IsCancel) return;

                ShowSuccessTip(title, _Count, aMaxCount);

                Refresh?.Invoke(ELocalMateriayType.Plan, _Keys);
            }
            catch (Exception ex)
            {
                GlobalVars.Logger.Error(GlobalVars.v_Sem_LastJobResult, ex);
            }
        }

        /// <summary>
        ///     删除推广组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
            DeleteGroup(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                // Maps each account id to the distinct plan ids the group deletes touched, for the
                // RefreshMater hook.
                var PlanIds = new Dictionary<long, List<long>>();

                var _lock = GlobalVars.v_Xiaolu_WebListCrawlViewModel_LOCK;

                var _Count = 0;
                var title = "删除推广组";
                Prilarix.Common.Progress _Progress = default;

                _Progress = new Prilarix.Common.Progress(title);

                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    var _Dic = aGetDic?.Invoke();

                    if (_Dic == null || _Dic.GetDic.Count == 0)
                        if (_Dic?.IsExceptSelected != true)
                            return;

                    var _MaxCount = aMaxCount;
                    // Group-level total: the same query pattern as the plan commands, but over the
                    // GroupEditor table with GroupId and Tag.
                    var mCommand = Sem.GroupEditor.Select(Sem.GroupEditor.GroupId, Sem.GroupEditor.Tag);
                    foreach (SearchIndex index in _Dic.mIndexs)
                    {
                        var _GroupIds = new List<long>();
                        mCommand.WhereBuilder = BTag.GetExWhere(index.Index.ID, Sem.GroupEditor.GroupId, _Dic);
                        foreach (DataReaderItem item in mCommand.ExecuteDataReader(index.Index).Read())
                            if ((int)item[Sem.GroupEditor.Tag] == 1)
                                _GroupIds.Add((long)item[Sem.GroupEditor.GroupId]);

                        // Adds the ideas and keywords under each selected group whose Tag is 1.
                        _MaxCount += GetGroupCount(index.Index.ID, _GroupIds);
                    }

                    _Progress.TotalValue = _MaxCount;
                    _Progress.SetValue(0);
                    progress.ReportProgress(0, _MaxCount);

                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        if (_Progress.IsCancel) return;
                        List<long> planIds;

                        // Besides the count, BGroup.DeleteGroup reports through planIds which
                        // plans held the deleted groups.
                        var _Count1 = BGroup.DeleteGroup(account.Index.ID, _Dic, out planIds, _Progress);

                        lock (_lock)
                        {
                            _Count += _Count1;

                            // The entry ends up as the distinct plan ids from this call, replacing
                            // any list stored for the account.
                            if (!PlanIds.ContainsKey(account.Index.ID))
                                PlanIds[account.Index.ID] = new List<long>();

                            PlanIds[account.Index.ID] = planIds.Distinct().ToList();
                        }
                    });
                    if (_Progress.IsCancel) return;

                    progress.Complete();
                }, null);

                if (_Progress.IsCancel) return;

                ShowSuccessTip(title, _Count, aMaxCount);

                // The refresh carries plan ids per account, so the tree can reload only the plans
                // whose groups changed.
                RefreshMater?.Invoke(ELocalMateriayType.Group, PlanIds);
            }
            catch (Exception ex)
            {
                GlobalVars.Logger.Error(GlobalVars.v_Xiaolu_WebListCrawlViewModel_LOCK, ex);
            }
        }

        /// <summary>
        ///     删除还原推广组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
            DeleReAddGroup(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                // Same shape as in DeleteGroup. The lock is the value of
                // GlobalVars.v_Xiaolu_DomainSuccessfulViewModel_LOCK, which DeleReAddKeyword and
                // DeleReAddIdea also use.
                var PlanIds = new Dictionary<long, List<long>>();

                var _lock = GlobalVars.v_Xiaolu_DomainSuccessfulViewModel_LOCK;

                var _Count = 0;
                var title = "删除还原推广组";
                Prilarix.Common.Progress _Progress = default;

                _Progress = new Prilarix.Common.Progress(title);

                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    var _Dic = aGetDic?.Invoke();

                    if (_Dic == null || _Dic.GetDic.Count == 0)
                        if (_Dic?.IsExceptSelected != true)
                            return;

                    var _MaxCount = aMaxCount;
                    var mCommand = Sem.GroupEditor.Select(Sem.GroupEditor.GroupId, Sem.GroupEditor.Tag);
                    foreach (SearchIndex index in _Dic.mIndexs)
                    {
                        var _GroupIds = new List<long>();
                        mCommand.WhereBuilder = BTag.GetExWhere(index.Index.ID, Sem.GroupEditor.GroupId, _Dic);
                        // Groups count toward the total when their Tag is neither 1 nor 3,
                        // mirroring DeleReAddPlan.
                        foreach (DataReaderItem item in mCommand.ExecuteDataReader(index.Index).Read())
                            if ((int)item[Sem.GroupEditor.Tag] != 1 && (int)item[Sem.GroupEditor.Tag] != 3)
                                _GroupIds.Add((long)item[Sem.GroupEditor.GroupId]);

                        _MaxCount += GetGroupCount(index.Index.ID, _GroupIds);
                    }

                    _Progress.TotalValue = _MaxCount;
                    _Progress.SetValue(0);
                    progress.ReportProgress(0, _MaxCount);

                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        if (_Progress.IsCancel) return;
                        List<long> planIds;
                        // BGroup.DeleteReAddGroup fills planIds with the plans it touched for this
                        // account.
                        var _Count1 = BGroup.DeleteReAddGroup(account.Index.ID, _Dic, out planIds, _Progress);

                        lock (_lock)
                        {
                            _Count += _Count1;

                            if (!PlanIds.ContainsKey(account.Index.ID))
                                PlanIds[account.Index.ID] = new List<long>();

                            PlanIds[account.Index.ID] = planIds.Distinct().ToList();
                        }
                    });
                    if (_Progress.IsCancel) return;

                    progress.Complete();
                }, null);

                if (_Progress.IsCancel) return;

                ShowSuccessTip(title, _Count, aMaxCount);

                RefreshMater?.Invoke(ELocalMateriayType.Group, PlanIds);
            }
            catch (Exception ex)
            {
                GlobalVars.Logger.Error(GlobalVars.v_Xiaolu_DomainSuccessfulViewModel_LOCK, ex);
            }
        }

        /// <summary>
        ///     删除关键词
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
            DeleteKeyword(Func<GetExSelectedModel> aGetDic, Func<int> aMaxCountFunc)
        {
            try
            {
                // Account id to distinct plan ids whose keywords were deleted.
                var PlanIds = new Dictionary<long, List<long>>();

                var _lock = GlobalVars.v_Xiaolu_DomainCrawlViewModel_LOCK;

                var _Count = 0;
                var title = "删除关键词";
                var _Progress = new Prilarix.Common.Progress(title);
                var _MaxCount = 0;

                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    // The total comes from a callback run inside the dialog. A null callback gives
                    // 0, and the later tip compares against this value.
                    _MaxCount = aMaxCountFunc?.Invoke() ?? 0;
                    _Progress.SetValue(0);
                    progress.ReportProgress(0, _MaxCount);

                    // Unlike the plan and group commands, the total is reported before the
                    // selection is fetched and is not enlarged from the database.
                    var _Dic = aGetDic?.Invoke();

                    if (_Dic == null || _Dic.GetDic.Count == 0)
                        if (_Dic?.IsExceptSelected != true)
                            return;
                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        if (_Progress != null && _Progress.IsCancel) return;

                        List<long> planIds;


                        // BKeyword.DeleteKeyword returns the removed count and, through planIds,
                        // the plans those keywords belonged to.
                        var _Count1 = BKeyword.DeleteKeyword(account.Index.ID, _Dic, out planIds, _Progress);

                        lock (_lock)
                        {
                            _Count += _Count1;


                            if (!PlanIds.ContainsKey(account.Index.ID))
                                PlanIds[account.Index.ID] = new List<long>();

                            PlanIds[account.Index.ID] = planIds.Distinct().ToList();
                        }
                    });
                    if (_Progress.IsCancel) return;
                    progress.Complete();
                }, null);

                if (_Progress.IsCancel) return;

                ShowSuccessTip(title, _Count, _MaxCount);

                // This refresh goes through RestoreManager's hook, not this class's RefreshMater,
                // so a handler must be set there for the tree to update.
                RestoreManager.RefreshMater?.Invoke(ELocalMateriayType.Keyword, PlanIds);
            }
            catch (Exception ex)
            {
                GlobalVars.Logger.Error(GlobalVars.v_Xiaolu_DomainCrawlViewModel_LOCK, ex);
            }
        }

        /// <summary>
        ///     删除还原关键词
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
            DeleReAddKeyword(Func<GetExSelectedModel> aGetDic, int aMaxCount, Func<int> aGetCount)
        {
            try
            {
                var PlanIds = new Dictionary<long, List<long>>();

                var _lock = GlobalVars.v_Xiaolu_DomainSuccessfulViewModel_LOCK;

                var _Count = 0;
                var title = "删除还原关键词";
                Prilarix.Common.Progress _Progress = default;

                _Progress = new Prilarix.Common.Progress(title);

                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    // When aGetCount is given, its result overwrites the aMaxCount parameter. The
                    // lambda captures that parameter, so the later tip compares against the new
                    // value too.
                    if (aGetCount != null)
                        aMaxCount = aGetCount.Invoke();
                    progress.ReportProgress(0, aMaxCount);

                    var _Dic = aGetDic?.Invoke();

                    if (_Dic == null || _Dic.GetDic.Count == 0)
                        if (_Dic?.IsExceptSelected != true)
                            return;
                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        if (_Progress.IsCancel) return;
                        List<long> planIds;
                        var _Count1 = BKeyword.DeleteReAddKeyword(account.Index.ID, _Dic, out planIds, _Progress);

                        lock (_lock)
                        {
                            _Count += _Count1;

                            if (!PlanIds.ContainsKey(account.Index.ID))
                                PlanIds[account.Index.ID] = new List<long>();

                            PlanIds[account.Index.ID] = planIds.Distinct().ToList();
                        }
                    });
                    if (_Progress.IsCancel) return;

                    progress.Complete();
                }, null, 100);

                if (_Progress.IsCancel) return;

                // Example: aGetCount returns 10 and the Bll calls remove 7, so the tip reports 7
                // succeeded and 3 not.
                ShowSuccessTip(title, _Count, aMaxCount);

                RefreshMater?.Invoke(ELocalMateriayType.Keyword, PlanIds);
            }
            catch (Exception ex)
            {
                GlobalVars.Logger.Error(GlobalVars.v_Xiaolu_DomainSuccessfulViewModel_LOCK, ex);
            }
        }

        /// <summary>
        ///     删除创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
            DeleteIdea(Func<GetExSelectedModel> aGetDic, Func<int> aMaxCount)
        {
            try
            {
                var PlanIds = new Dictionary<long, List<long>>();

                var _lock = GlobalVars.v_Xiaolu_BaiduThemeManagerViewModel_LOCK;

                var _Count = 0;
                var title = "删除创意";
                Prilarix.Common.Progress _Progress = default;

                _Progress = new Prilarix.Common.Progress(title);

                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    // The total from the callback is only shown on the dialog and kept nowhere
                    // else.
                    progress.ReportProgress(0, aMaxCount?.Invoke() ?? 0);

                    var _Dic = aGetDic?.Invoke();

                    if (_Dic == null || _Dic.GetDic.Count == 0)
                        if (_Dic?.IsExceptSelected != true)
                            return;
                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        if (_Progress.IsCancel) return;
                        List<long> planIds;
                        // BIdea.DeleteIdea reports the plans of the removed ideas through planIds.
                        var _Count1 = BIdea.DeleteIdea(account.Index.ID, _Dic, out planIds, _Progress);

                        lock (_lock)
                        {
                            _Count += _Count1;

                            if (!PlanIds.ContainsKey(account.Index.ID))
                                PlanIds[account.Index.ID] = new List<long>();

                            PlanIds[account.Index.ID] = planIds.Distinct().ToList();
                        }
                    });
                    if (_Progress.IsCancel) return;

                    progress.Complete();
                }, null);

                if (_Progress.IsCancel) return;

                // No success tip is shown for ideas; after a run that was not cancelled, only the
                // Idea refresh hook fires.
                RefreshMater?.Invoke(ELocalMateriayType.Idea, PlanIds);
            }
            catch (Exception ex)
            {
                GlobalVars.Logger.Error(GlobalVars.v_Xiaolu_BaiduThemeManagerViewModel_LOCK, ex);
            }
        }

        /// <summary>
        ///     删除还原创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
            DeleReAddIdea(Func<GetExSelectedModel> aGetDic, Func<int> aMaxCount)
        {
            try
            {
                var PlanIds = new Dictionary<long, List<long>>();

                var _lock = GlobalVars.v_Xiaolu_DomainSuccessfulViewModel_LOCK;

                var _Count = 0;
                var title = "删除还原创意";
                Prilarix.Common.Progress _Progress = default;

                _Progress = new Prilarix.Common.Progress(title);

                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    // As in DeleteIdea, the callback total only feeds the dialog.
                    progress.ReportProgress(0, aMaxCount?.Invoke() ?? 0);

                    var _Dic = aGetDic?.Invoke();

                    if (_Dic == null || _Dic.GetDic.Count == 0)
                        if (_Dic?.IsExceptSelected != true)
                            return;
                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        if (_Progress.IsCancel) return;
                        List<long> planIds;
                        var _Count1 = BIdea.DeleteReAddIdea(account.Index.ID, _Dic, out planIds, _Progress);

                        lock (_lock)
                        {
                            _Count += _Count1;

                            if (!PlanIds.ContainsKey(account.Index.ID))
                                PlanIds[account.Index.ID] = new List<long>();

                            PlanIds[account.Index.ID] = planIds.Distinct().ToList();
                        }
                    });
                    if (_Progress.IsCancel) return;

                    progress.Complete();
                }, null);

                if (_Progress.IsCancel) return;

                // Refreshes at Idea level with the per-account plan ids, and shows no tip.
                RefreshMater?.Invoke(ELocalMateriayType.Idea, PlanIds);
            }
            catch (Exception ex)
            {
                GlobalVars.Logger.Error(GlobalVars.v_Xiaolu_DomainSuccessfulViewModel_LOCK, ex);
            }
        }

        /// <summary>
        /// The crown screens' delete and re-add: the level's Bll (DeleteReAdd) for every selected account, in
        /// the form of DeleReAddIdea; the plans it touched are refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleReAdd(Func<GetExSelectedModel> aGetDic, Func<int> aMaxCount, ELocalMateriayType aType,
            MyDelegate<long, GetExSelectedModel, Prilarix.Common.Progress, List<long>, int> aDeleReAdd)
        {
            try
            {
                // Guarded by locking on the dictionary itself rather than a shared global object.
                var PlanIds = new Dictionary<long, List<long>>();
                var title = "删除还原" + aType.GetAttachBinderData();
                var _Progress = new Prilarix.Common.Progress(title);
                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    progress.ReportProgress(0, aMaxCount?.Invoke() ?? 0);
                    var _Dic = aGetDic?.Invoke();
                    // This single condition has the same meaning as the nested ifs in the other
                    // commands: it returns on null, or on an empty model without IsExceptSelected.
                    if (_Dic == null || (_Dic.GetDic.Count == 0 && !_Dic.IsExceptSelected))
                        return;
                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        if (_Progress.IsCancel) return;
                        // The int the delegate returns is dropped, so this command neither counts
                        // successes nor shows a tip.
                        aDeleReAdd(account.Index.ID, _Dic, out List<long> planIds, _Progress);
                        // Dictionary writes from parallel iterations must be serialised, and
                        // locking the dictionary confines that to this method.
                        lock (PlanIds)
                        {
                            // A null out list is stored as an empty list, so every processed
                            // account gets an entry, de-duplicated like the other commands.
                            PlanIds[account.Index.ID] = (planIds ?? new List<long>()).Distinct().ToList();
                        }
                    });
                    if (_Progress.IsCancel) return;
                    progress.Complete();
                }, null);

                if (_Progress.IsCancel) return;
                // The refresh level follows aType, so the same method serves every material level
                // passed in.
                RefreshMater?.Invoke(aType, PlanIds);
            }
            catch (Exception ex)
            {
                // Logged under the method's own name rather than a global lock key.
                GlobalVars.Logger.Error(nameof(DeleReAdd), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowSuccessTip(string aTitle, int aSuccessCount, int aMaxCount)
        {
            // A zero count, including when the selection guard returned early, gives the "nothing
            // executable, check status or stored data" toast instead of a success message.
            if (aSuccessCount == 0)
            {
                ToastWindow.Show("提示", "未有可执行的" + aTitle + "，请检查状态或者基本数据是否已经入库");
                return;
            }

            // Builds "succeeded" followed by the title and the count, e.g. 成功删除计划7个 for title 删除计划
            // and count 7.
            var txt =
                "成功" + aTitle + aSuccessCount + "个";

            // Only when the counts differ is the failure part appended, with aMaxCount minus
            // aSuccessCount. With 10 and 7, that appends 3.
            if (aSuccessCount != aMaxCount)
            {
                txt +=
                    "，未成功" + aTitle + (aMaxCount - aSuccessCount) + "个未能成功" + aTitle + "";
            }
            ToastWindow.Show("提示", txt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteRepeatKeyword(int aMaxCount, WhereBuilder where, GetExSelectedModel list,
            EDelRepeatKeywordType _type, bool isSave, DelRepeatKeywordSetting aType)
        {
            try
            {
                // Unlike the other commands, the model comes in directly rather than through a
                // callback, and the caller supplies the total.
                var _lock = GlobalVars.LOCK_KeywordManager;

                var _Count = 0;
                var title = "删除重复关键词";
                List<long> _Keys = default;
                Prilarix.Common.Progress _Progress = default;

                _Keys = new List<long>();
                _Progress = new Prilarix.Common.Progress(title);

                CustomProgress.Run(_Progress, title, "正在准备数据！", progress =>
                {
                    progress.ReportProgress(0, aMaxCount);
                    // No selection guard runs here, so every account index in list is processed.
                    Parallel.ForEach(list.mIndexs.ToList(), account =>
                    {
                        if (_Progress != null && _Progress.IsCancel) return;
                        // The filter, the de-duplication mode, the save flag and the setting's
                        // TargetType all go through unchanged to BKeyword.DeleteRepeatKeyword,
                        // which returns the number removed.
                        var _Count1 = BKeyword.DeleteRepeatKeyword(account.Index.ID, where, list,
                            _type, isSave, aType.TargetType, _Progress);

                        lock (_lock)
                            _Count += _Count1;
                        // The account is recorded for refresh only if the run was still live after
                        // its delete, though its count is already added.
                        if (_Progress.IsCancel) return;
                        lock (_lock)
                            _Keys.Add(account.Index.ID);

                        progress.Complete();
                    });
                }, null, 100);

                if (_Progress.IsCancel) return;

                ShowSuccessTip(title, _Count, aMaxCount);

                Refresh?.Invoke(ELocalMateriayType.Keyword, _Keys);
            }
            catch (Exception ex)
            {
                GlobalVars.Logger.Error(GlobalVars.v_Xiaolu_DomainCrawlViewModel_LOCK, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetGroupCount(long aAccountId, List<long> aList)
        {
            // Counts the ideas and keywords under the given groups in one account: the rows that
            // deleting those groups also affects.
            var _Count = 0;

            var mCommand = Sem.IdeaList.SelectCount();
            // The condition matches the GroupId column against the whole id array in one query.
            mCommand.WhereBuilder = Sem.IdeaList.GroupId == aList.ToArray();
            // DBKeyHelper maps the account id to the table index that holds that account's rows.
            _Count += mCommand.ExecuteCount(DBKeyHelper.GetTableIndex(aAccountId));


            var mCommand1 = Sem.KeywordList.SelectCount();
            mCommand1.WhereBuilder = Sem.KeywordList.GroupId == aList.ToArray();
            _Count += mCommand1.ExecuteCount(DBKeyHelper.GetTableIndex(aAccountId));

            return _Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetCount(long aAccountId, List<long> aList)
        {
            // Counts groups, ideas and keywords under the given plans in one account, for the plan
            // commands' progress total.
            var _Count = 0;

            var mCommand = Sem.GroupList.SelectCount();
            mCommand.WhereBuilder = Sem.GroupList.PlanId == aList.ToArray();
            _Count += mCommand.ExecuteCount(DBKeyHelper.GetTableIndex(aAccountId));

            var mCommand1 = Sem.IdeaList.SelectCount();
            mCommand1.WhereBuilder = Sem.IdeaList.PlanId == aList.ToArray();
            _Count += mCommand1.ExecuteCount(DBKeyHelper.GetTableIndex(aAccountId));

            var mCommand2 = Sem.KeywordList.SelectCount();
            mCommand2.WhereBuilder = Sem.KeywordList.PlanId == aList.ToArray();
            // The result is the sum of the three counts; e.g. 3 groups, 5 ideas and 10 keywords
            // give 18.
            _Count += mCommand2.ExecuteCount(DBKeyHelper.GetTableIndex(aAccountId));

            return _Count;
        }
    }
}
