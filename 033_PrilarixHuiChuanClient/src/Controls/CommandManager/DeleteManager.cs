/*
 * Runs batch delete and re-add operations over the accounts a caller selects, each under a
 * Progress dialog whose submit action spreads the per-account work across threads with
 * Parallel.ForEach. Every public entry point follows the same order: build a title, show the
 * progress, fetch the selection inside the submit action, and sum the per-account success counts
 * under a lock. Unless the user cancelled, it then calls ShowSuccessTip, posts a tracking click
 * and raises the static Refresh callback with the accounts covered. Delete and DeleReAdd take the
 * per-account work as a delegate, and DeleteIdea picks it by material type through PerAccount. The
 * _New variants read accounts from a grid selection model instead of a dictionary, and exceptions
 * that reach any public method are logged and swallowed.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    /// <summary>
    /// All members are static, so the callbacks below are shared by every caller and every run.
    /// </summary>
    public class DeleteManager
    {
        /// <summary>
        /// Assigned from outside and invoked with a null-conditional call, so leaving it unset is
        /// allowed. It fires after a run that was not cancelled, with the material type and the
        /// account ids the run covered, or an empty list when the selection was empty.
        /// </summary>
        public static Action<ELocalMateriayType, List<long>> Refresh;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<long>>, FontWeight> SetFont;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<long>>, string> SetTreeName;
        public static Action<ELocalMateriayType, ConcurrentDictionary<long, List<KeyValueItem>>> SetTreeNewName;

        /// <summary>
        /// 删除方法
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Delete(Func<Dictionary<long, List<long>>> aGetDic, int aMaxCount, ELocalMateriayType aType, Func<long, List<long>, Progress, int> aFunc)
        {
            try
            {
                // Guards _Count, which the parallel account workers update; += is a
                // read-modify-write and would lose increments without the lock.
                var _lock = new object();

                //大标题
                var aTitle = "删除" + aType.GetAttachBinderData();
                //计数
                var _Count = 0;

                // Filled inside the submit action and passed to Refresh afterwards. It stays empty
                // when the selection is null or empty, and in that case the tip and Refresh still
                // run with a count of 0 and an empty list.
                var _Keys = new List<long>();
                //进度条
                var _Progress = new Progress(aTitle);
                // The work runs inside aSubmitAction, which captures _Count and _Keys; both are
                // read once Show returns. customprogress reports the overall start and finish,
                // while _Progress is handed to each account worker and its IsCancel is checked
                // between steps.
                _Progress.Show(aTitle, Prilarix.Common.Properties.Resources.MKT_Share_Tips_Operation_Deleting, aSubmitAction: (customprogress) =>
                {
                    //报告进度条开始数量
                    customprogress.ReportProgress(0, aMaxCount);
                    //进度条总数量
                    _Progress.TotalValue = aMaxCount;
                    _Progress.SetValue(0);

                    //遍历账号
                    var _Dic = aGetDic?.Invoke();
                    // The selection is fetched inside the submit action rather than before Show. A
                    // null aGetDic or an empty dictionary ends the action without ReportFinish.
                    if (_Dic == null || _Dic.Count == 0)
                        return;
                    // Keys are kept for Refresh; the loop below iterates its own ToList copy and
                    // only reads the dictionary, one account's id list per worker.
                    _Keys = _Dic.Keys.ToList();

                    //遍历账号
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        //取消后这个账号不再进行处理
                        if (_Progress.IsCancel)
                        {
                            // Cancellation is checked only when an account starts. Accounts
                            // already inside aFunc run to completion, and their counts are still
                            // added.
                            return;
                        }
                        //账号操作
                        var _SuccessCount = aFunc?.Invoke(account, _Dic[account], _Progress);

                        lock (_lock)
                        {
                            // Example: with accounts 101 -> [1,2,3] and 202 -> [4,5] and aMaxCount
                            // 5, if aFunc returns 3 and 1, _Count ends at 4 whichever account
                            // finishes first.
                            _Count = _Count + (int)_SuccessCount;
                        }
                    });

                    //取消后不再报完成，再造场景应该直接关闭
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    //报告进度条更新完成
                    customprogress.ReportFinish();

                }, nCloseWaitingTimer: 0);
                // A cancelled run ends here with no success tip, no tracking click and no Refresh,
                // even for accounts that were already processed.
                if (_Progress.IsCancel)
                {
                    return;
                }

                // aMaxCount is the caller's expected total and is not derived from the dictionary;
                // the tip receives it next to the summed successes.
                ShowSuccessTip(aTitle, _Count, aMaxCount);
                //记录点击数
                TrackingManager.ClickAsync(ETrackCode.DisCode, 1005002, "再造删除按钮点击数", aType.GetAttachBinderData());
                Refresh?.Invoke(aType, _Keys);
            }
            catch (Exception e)
            {
                // Exceptions from Show, the tracking call or Refresh land here, and worker
                // failures arrive as an AggregateException if Show lets them through. Nothing is
                // rethrown, and no tip or Refresh follows.
                LogHelper.GetLogger("MessageBoxX").Error("", e);
            }
        }


        /// <summary>
        /// 删除方法
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DeleteIdea(Func<Dictionary<long, List<long>>> aGetDic, int aMaxCount, ELocalMateriayType materiayType)
        {
            try
            {
                var _lock = new object();

                //计数
                var _Count = 0;

                var _Keys = new List<long>();
                // Fixed title, unlike Delete, which builds its title from the material type's
                // bound text.
                var aTitle = "删除创意";
                //进度条
                var _Progress = new global::Prilarix.Common.Progress(aTitle);
                // Same flow as Delete, but it sets neither TotalValue nor SetValue(0) and passes
                // no nCloseWaitingTimer. The per-account work is chosen by materiayType instead of
                // a caller delegate.
                _Progress.Show(aTitle, Prilarix.Common.Properties.Resources.MKT_Share_Tips_Operation_Deleting, aSubmitAction: (customprogress) =>
                {
                    //报告进度条开始数量
                    customprogress.ReportProgress(0, aMaxCount);

                    //遍历账号
                    var _Dic = aGetDic?.Invoke();
                    if (_Dic == null || _Dic.Count == 0)
                        return;
                    _Keys = _Dic.Keys.ToList();

                    // Each account's ids go to one worker, and the same cancel check as in Delete
                    // runs before any work starts.
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        //取消后这个账号不再进行处理
                        if (_Progress.IsCancel)
                        {
                            return;
                        }

                        // This call returns a plain int, so no nullable cast is needed; material
                        // types that PerAccount does not handle add 0.
                        var _SuccessCount = PerAccount.DeleteIdea(account, _Dic[account], _Progress, materiayType);

                        lock (_lock)
                        {
                            _Count = _Count + _SuccessCount;
                        }
                    });

                    //取消后不再报完成，再造场景应该直接关闭
                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    //报告进度条更新完成
                    customprogress.ReportFinish();
                });
                // Same cancel rule as Delete: a cancelled run skips the tip, the tracking click
                // and Refresh.
                if (_Progress.IsCancel)
                {
                    return;
                }

                ShowSuccessTip(aTitle, _Count, aMaxCount);
                //记录点击数
                TrackingManager.ClickAsync(ETrackCode.DisCode, 1005002, "再造删除按钮点击数", materiayType.GetAttachBinderData());
                // Refresh gets every selected account, including those for which PerAccount
                // returned 0.
                Refresh?.Invoke(materiayType, _Keys);
            }
            catch (Exception e)
            {
                LogHelper.GetLogger("MessageBoxX").Error("", e);
            }
        }


        /// <summary>
        /// One account's share of DeleteIdea: the type the idea screen passes picks the business class that
        /// deletes the ids on the account's store. (A class of its own: it needs none of the screen events above.)
        /// </summary>
        internal static class PerAccount
        {
            /// <summary>
            /// Called concurrently, once per account, from DeleteIdea's parallel loop. ids is that
            /// account's list, and _Progress is the dialog shared by all workers.
            /// </summary>
            internal static int DeleteIdea(long account, List<long> ids, Progress _Progress, ELocalMateriayType materiayType)
            {
                var _SuccessCount = 0;
                //账号操作
                switch (materiayType)
                {
                    // Each case hands the ids to one business class and takes its return value as
                    // the success count.
                    case ELocalMateriayType.WebIdea:
                        _SuccessCount = BIdea.DeleteIdea(account, ids, _Progress);
                        break;
                    case ELocalMateriayType.SXDM:
                        _SuccessCount = BSmallPic.DeleteIdea(account, ids, _Progress);
                        break;
                    case ELocalMateriayType.SXDM_SX:
                        _SuccessCount = IdeaVerPicManager.DeleteIdea(account, ids, _Progress);
                        break;
                    case ELocalMateriayType.SXDM_SP:
                        _SuccessCount = BThreePic.DeleteIdea(account, ids, _Progress);
                        break;
                    case ELocalMateriayType.SXDM_Banner:
                        _SuccessCount = BIdeaHor.DeleteIdea(account, ids, _Progress);
                        break;
                    case ELocalMateriayType.SXDM_FC:
                        _SuccessCount = BIdeaVer.DeleteIdea(account, ids, _Progress);
                        break;
                    case ELocalMateriayType.SXDM_BF:
                        _SuccessCount = BIdeaTopViewVerVideo.DeleteIdea(account, ids, _Progress);
                        break;
                    case ELocalMateriayType.ProceduraIdea:
                        _SuccessCount = BProceduralIdea.DeleteIdea(account, ids, _Progress);
                        break;
                    // ZJZS, SPZS and any type without a case leave the count at 0 and delete
                    // nothing here.
                    case ELocalMateriayType.ZJZS:
                        break;
                    case ELocalMateriayType.SPZS:
                        break;
                }
                return _SuccessCount;
            }
        }

        /// <summary>
        /// （删除再添加）（包括创意）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DeleReAdd(Func<Dictionary<long, List<long>>> aGetDic, int aMaxCount, ELocalMateriayType aType, Func<long, List<long>, Progress, int> aFunc)
        {
            try
            {
                var _lock = new object();
                //计数
                var _Count = 0;

                // Here the material type's bound text comes before the phrase, the reverse of
                // Delete's order; the title appears in the dialog and is passed to the tip.
                var aTitle = aType.GetAttachBinderData() + "正在(重新)添加到再造成功列表";
                var _Keys = new List<long>();
                //进度条
                var _Progress = new global::Prilarix.Common.Progress(aTitle);
                // Same flow as Delete but with the re-add resource message, and without
                // SetValue(0) or nCloseWaitingTimer.
                _Progress.Show(aTitle, Prilarix.Common.Properties.Resources.MKT_Share_Tips_Operation_ReAdding, aSubmitAction: (customprogress) =>
                {
                    //报告进度条开始数量
                    customprogress.ReportProgress(0, aMaxCount);
                    //进度条总数量
                    _Progress.TotalValue = aMaxCount;

                    //遍历账号
                    var _Dic = aGetDic?.Invoke();
                    if (_Dic == null || _Dic.Count == 0)
                        return;
                    _Keys = _Dic.Keys.ToList();

                    //遍历账号
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        //取消后这个账号不再进行处理
                        if (_Progress.IsCancel)
                        {
                            return;
                        }

                        //账号操作
                        int? _SuccessCount = aFunc?.Invoke(account, _Dic[account], _Progress);

                        lock (_lock)
                        {
                            // Same locked sum as in Delete, and the total is later handed to
                            // ShowSuccessTip with aMaxCount.
                            _Count = _Count + (int)_SuccessCount;
                        }
                    });

                    //取消后不再报完成，再造场景应该直接关闭
                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportFinish();
                });
                if (_Progress.IsCancel)
                {
                    return;
                }

                ShowSuccessTip(aTitle, _Count, aMaxCount);
                // Re-add runs report tracking code 1005003, while the delete methods report
                // 1005002.
                TrackingManager.ClickAsync(ETrackCode.DisCode, 1005003, "再造表格中固定一个时间段重新添加的按钮点击数", aType.GetAttachBinderData());
                Refresh?.Invoke(aType, _Keys);
            }
            catch (Exception e)
            {
                LogHelper.GetLogger("MessageBoxX").Error("", e);
            }
        }



        /// <summary>
        /// （删除再添加）（包括创意）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DeleReAdd_New(Func<ExGridData, SearchIndex[], GetExSelectedModel> aGetDic, ExGridData dataGrid, SearchIndex[] mCondition, int aMaxCount, ELocalMateriayType aType, Func<long, GetExSelectedModel, Progress, int> aFunc)
        {
            try
            {
                var _lock = new object();
                //计数
                var _Count = 0;

                var aTitle = aType.GetAttachBinderData() + "正在(重新)添加到再造成功列表";
                // A ConcurrentBag is used because the parallel workers add ids to it; its ToList
                // order need not match the selection order.
                ConcurrentBag<long> accountIds = new ConcurrentBag<long>();
                //进度条
                var _Progress = new global::Prilarix.Common.Progress(aTitle);
                _Progress.Show(aTitle, Prilarix.Common.Properties.Resources.MKT_Share_Tips_Operation_ReAdding, aSubmitAction: (customprogress) =>
                {
                    //报告进度条开始数量
                    customprogress.ReportProgress(0, aMaxCount);
                    //进度条总数量
                    _Progress.TotalValue = aMaxCount;
                    // The selector receives the grid and the search conditions and returns one
                    // model, which every account's aFunc call shares in place of a per-account id
                    // list.
                    var _Dic = aGetDic?.Invoke(dataGrid, mCondition);
                    // An empty GetDic ends the action only when IsExceptSelected is false; when it
                    // is true, the loop still runs over mIndexs. Example: Count 0 with
                    // IsExceptSelected false returns here, but with it true iteration goes on.
                    if (_Dic == null || (_Dic.GetDic.Count == 0 && !_Dic.IsExceptSelected))
                        return;
                    //遍历账号
                    Parallel.ForEach(_Dic.mIndexs, account =>
                    {
                        //取消后这个账号不再进行处理
                        if (_Progress.IsCancel)
                        {
                            return;
                        }

                        //账号操作
                        int? _SuccessCount = aFunc?.Invoke(account.Index.ID, _Dic, _Progress);
                        // The id is added after aFunc returns, whereas Delete_New adds it before
                        // the call; a repeated id in mIndexs is added twice.
                        accountIds.Add(account.Index.ID);

                        lock (_lock)
                        {
                            _Count = _Count + (int)_SuccessCount;
                        }
                    });

                    //取消后不再报完成，再造场景应该直接关闭
                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportFinish();
                });
                // A cancelled run returns without the tip, the tracking click or Refresh, so the
                // collected accountIds are dropped.
                if (_Progress.IsCancel)
                {
                    return;
                }

                ShowSuccessTip(aTitle, _Count, aMaxCount);
                TrackingManager.ClickAsync(ETrackCode.DisCode, 1005003, "再造表格中固定一个时间段重新添加的按钮点击数", aType.GetAttachBinderData());
                // Refresh receives the ids of the accounts whose worker ran, taken from mIndexs
                // rather than from the keys of a dictionary.
                Refresh?.Invoke(aType, accountIds.ToList());
            }
            catch (Exception e)
            {
                LogHelper.GetLogger("MessageBoxX").Error("", e);
            }
        }


        /// <summary>
        /// 删除方法
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Delete_New(Func<ExGridData, SearchIndex[], GetExSelectedModel> aGetDic, ExGridData dataGrid, SearchIndex[] mCondition, int aMaxCount, ELocalMateriayType aType, Func<long, GetExSelectedModel, Progress, int> aFunc)
        {
            try
            {
                var _lock = new object();

                //大标题
                var aTitle = "删除" + aType.GetAttachBinderData();
                //计数
                var _Count = 0;
                // Collects the account ids for Refresh from the parallel workers.
                ConcurrentBag<long> accountIds = new ConcurrentBag<long>();
                //进度条
                var _Progress = new Progress(aTitle);
                _Progress.Show(aTitle, Prilarix.Common.Properties.Resources.MKT_Share_Tips_Operation_Deleting, aSubmitAction: (customprogress) =>
                {
                    //报告进度条开始数量
                    customprogress.ReportProgress(0, aMaxCount);
                    //进度条总数量
                    _Progress.TotalValue = aMaxCount;
                    _Progress.SetValue(0);

                    //遍历账号
                    var _Dic = aGetDic?.Invoke(dataGrid, mCondition);
                    // Only a null model stops here; unlike DeleReAdd_New, an empty GetDic still
                    // runs the loop over mIndexs.
                    if (_Dic == null)
                        return;
                    //遍历账号
                    Parallel.ForEach(_Dic.mIndexs, account =>
                    {
                        //取消后这个账号不再进行处理
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        // The id is recorded before aFunc runs, so each account that passed the
                        // cancel check is listed even if its count comes back as 0.
                        accountIds.Add(account.Index.ID);
                        //账号操作
                        var _SuccessCount = aFunc?.Invoke(account.Index.ID, _Dic, _Progress);

                        lock (_lock)
                        {
                            _Count = _Count + (int)_SuccessCount;
                        }
                    });

                    //取消后不再报完成，再造场景应该直接关闭
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    //报告进度条更新完成
                    customprogress.ReportFinish();

                });
                // Same cancel rule as the other methods: no tip, tracking click or Refresh after a
                // cancel.
                if (_Progress.IsCancel)
                {
                    return;
                }

                ShowSuccessTip(aTitle, _Count, aMaxCount);
                //记录点击数
                TrackingManager.ClickAsync(ETrackCode.DisCode, 1005002, "再造删除按钮点击数", aType.GetAttachBinderData());
                Refresh?.Invoke(aType, accountIds.ToList());
            }
            catch (Exception e)
            {
                // Errors are logged with an empty message to the same named logger that every
                // method here uses, and the caller gets no exception.
                LogHelper.GetLogger("MessageBoxX").Error("", e);
            }
        }
        /// <summary>
        /// Called by each method after a run that was not cancelled, with the title, the summed
        /// success count and the caller's aMaxCount, for example ("删除…", 4, 5).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowSuccessTip(string aTitle, int aSuccessCount, int aMaxCount)
        {

        }
    }
}
