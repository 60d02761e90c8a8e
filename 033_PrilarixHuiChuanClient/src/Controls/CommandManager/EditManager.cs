/*
 * Runs batch edits over grid rows grouped by account ID, and builds the edit dialogs that feed
 * them. Most batch methods share one flow: open a progress dialog through
 * ShellWindow.ProgressDialogZero, fetch the selection inside its callback, and call a
 * caller-supplied per-account action in parallel while summing its returned counts under a lock.
 * After the dialog they refresh the grid unless the run was cancelled or nothing was selected. The
 * edit methods also collect the group and plan IDs of the edited ideas, so DeleteManager.SetFont
 * can mark those nodes bold. ShowEditPhone stores the selection in static fields that GetPhoneEdit
 * later reads, so those two must run in that order.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using Per = QuaveNor.Ellanix.PermissionService;

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    /// <summary>
    /// Holds only static members. The two phone-edit fields are the only state that persists
    /// between calls.
    /// </summary>
    public class EditManager
    {
        /// <summary>
        /// Applies one value to aColumn across the selection. aAction is called once per
        /// SelectedIndex entry with that entry's account ID, its key list, the column, aValue and
        /// the shared progress, and it returns a count. GetSelectedCount must be supplied, because
        /// a null delegate leaves _MaxCount null and its .Value read throws. GetSearchKeys is
        /// accepted but not read here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EditorMethod(Column aColumn, object aValue, Func<int> GetSelectedCount, Func<List<SelectedIndex<long>>> GetSelectedKey, Action RefreshGrid, Func<long, List<long>, Column, object, Prilarix.Common.Progress, int> aAction, Func<List<SearchKey>> GetSearchKeys = null)
        {
            try
            {
                // A string literal used as a lock object is interned, so every method here that
                // locks on this same text shares one monitor.
                var _lock = "批量修改_1";

                // Running total of the counts returned by aAction. The loop body runs on several
                // threads, so the total is only updated inside lock(_lock).
                int _Count = 0;

                // Nullable because of the ?.Invoke. It sets the initial progress range and the
                // progress TotalValue.
                var _MaxCount = GetSelectedCount?.Invoke();

                // The same Progress instance is handed to the dialog and to every aAction call.
                // Its IsCancel flag is what the loop and the code after the dialog check.
                var _Progress = new Prilarix.Common.Progress("批量修改");

                // Assigned inside the dialog callback and read again after ProgressDialogZero
                // returns, to decide whether to bold nodes and refresh.
                List<SelectedIndex<long>> _Indexs = null;

                // Filled by GetGroupAndPlanIds as account ID to distinct group IDs of the selected
                // ideas, and later passed to SetFont.
                ConcurrentDictionary<long, List<long>> GroupIds = null;

                ConcurrentDictionary<long, List<long>> PlanIds = null;

                ShellWindow.ProgressDialogZero(_Progress, "批量修改", "请稍后...", (customprogress) =>
                {
                    // Starts the bar at 0 out of the selected count. The matching
                    // ReportProgress(100, 100) below only runs when the loop completes without
                    // cancellation.
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    _Progress.TotalValue = _MaxCount.Value;

                    // 获取选中的数据
                    _Indexs = GetSelectedKey?.Invoke();

                    // Runs before the empty check. GetGroupAndPlanIds itself returns empty
                    // dictionaries for a null or empty list, so both out values are always
                    // assigned.
                    GetGroupAndPlanIds(_Indexs, out GroupIds, out PlanIds);

                    // An empty selection leaves the callback without a final progress report. The
                    // same test after the dialog then skips both the bolding and the refresh.
                    if (_Indexs == null || _Indexs.Count == 0)
                    {
                        return;
                    }

                    // One iteration per SelectedIndex, with no cap on parallelism. Iterations may
                    // finish in any order, so aAction must not depend on account order.
                    Parallel.ForEach(_Indexs, (item) =>
                    {
                        // Cancellation is only checked before each account starts, so accounts
                        // already running in aAction still complete.
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        // For example, with entries {accId 5, keys [11, 12]} and {accId 9, keys
                        // [30]}, aAction runs as (5, [11,12], …) and (9, [30], …). If it returns 2
                        // and 1, _Count ends at 3.
                        var tempCount = aAction(item.accId, item.keys,
                            aColumn, aValue, _Progress);

                        lock (_lock)
                        {
                            _Count += tempCount;
                        }
                    });

                    // Leaves the callback without reporting 100 when cancelled. The check after
                    // the dialog then returns before bolding or refreshing.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportProgress(100, 100);
                });

                if (_Progress.IsCancel)
                {
                    return;
                }

                if (_Indexs == null || _Indexs.Count == 0)
                {
                    return;
                }

                // 信息控与计划加粗
                DeleteManager.SetFont(ELocalMateriayType.层级_信息控, GroupIds, FontWeights.Bold);
                // Both calls receive dictionaries keyed by account ID. If GetGroupAndPlanIds
                // failed and logged, they receive empty ones.
                DeleteManager.SetFont(ELocalMateriayType.层级_计划, PlanIds, FontWeights.Bold);

                // Runs last, so the grid redraw also shows the bold fonts that were just set.
                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                // Exceptions raised in this method are logged under a fixed tag and not rethrown,
                // so callers get no failure signal.
                Client.JLogger.Instance.Log.Error("B43FCE", ex);
            }
        }

        /// <summary>
        /// Same flow as EditorMethod, except the value is per account: aDic[item.accId] is passed
        /// to aAction. aDic must hold a key for every selected account ID, or the indexer throws
        /// KeyNotFoundException inside the parallel loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EditBatchMethod(Column aColumn, Dictionary<long, string> aDic, Func<int> GetSelectedCount, Func<List<SelectedIndex<long>>> GetSelectedKey, Action RefreshGrid, Func<long, List<long>, Column, object, Prilarix.Common.Progress, int> aAction, Func<List<SearchKey>> GetSearchKeys = null)
        {
            try
            {
                var _lock = "批量修改_1";

                int _Count = 0;

                var _MaxCount = GetSelectedCount?.Invoke();

                var _Progress = new Prilarix.Common.Progress("批量修改");

                List<SelectedIndex<long>> _Indexs = null;

                ConcurrentDictionary<long, List<long>> GroupIds = null;

                ConcurrentDictionary<long, List<long>> PlanIds = null;

                // This call passes no Progress object and never sets _Progress.TotalValue.
                // _Progress is therefore shared only with aAction and the IsCancel checks.
                ShellWindow.ProgressDialogZero("批量修改", "请稍后...", (customprogress) =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);

                    // 获取选中的数据
                    _Indexs = GetSelectedKey?.Invoke();

                    GetGroupAndPlanIds(_Indexs, out GroupIds, out PlanIds);

                    if (_Indexs == null || _Indexs.Count == 0)
                    {
                        return;
                    }

                    Parallel.ForEach(_Indexs, (item) =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        // For example, aDic {5: "a", 9: "b"} sends "a" with account 5's keys and
                        // "b" with account 9's keys.
                        var tempCount = aAction(item.accId, item.keys,
                            aColumn, aDic[item.accId], _Progress);

                        lock (_lock)
                        {
                            _Count += tempCount;
                        }
                    });

                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customprogress.ReportProgress(100, 100);
                });

                if (_Progress.IsCancel)
                {
                    return;
                }

                if (_Indexs == null || _Indexs.Count == 0)
                {
                    return;
                }

                // 信息控与计划加粗
                DeleteManager.SetFont(ELocalMateriayType.层级_信息控, GroupIds, FontWeights.Bold);
                DeleteManager.SetFont(ELocalMateriayType.层级_计划, PlanIds, FontWeights.Bold);

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("B43FCE", ex);
            }
        }

        /// <summary>
        /// Grid-model form of the link operation. It gets a GetExSelectedModel, checks
        /// IsOpenDataLink for every index ID, may stop or ask for confirmation, and then calls
        /// aAction once per mIndexs entry with at most four running at once. Each call receives the
        /// whole model and urlParam alongside the entry's ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddPara(int aMaxCount, Func<ExGridData, SearchIndex[], GetExSelectedModel> GetSelectedKeys, ExGridData exGridData, SearchIndex[] searchIndices, Action RefreshGrid, MUrlParam urlParam, Func<long, GetExSelectedModel, MUrlParam, Prilarix.Common.Progress, int> aAction)
        {
            try
            {
                // A zero count shows an info box and returns before any dialog opens. RefreshGrid
                // is not called in that case.
                if (aMaxCount == 0)
                {
                    MsgBox.Info("没有选择对象，请选择后重试");
                    return;
                }

                var _lock = "构建链接_2";

                int _Count = 0;

                var _Progress = new Prilarix.Common.Progress("构建链接");

                GetExSelectedModel _Dic = null;

                ShellWindow.ProgressDialogZero(_Progress, "构建链接", "请稍后...", (customprogress) =>
                {
                    if (aMaxCount == 0)
                    {
                        return;
                    }

                    // GetSelectedKeys must return a model, because mIndexs is read directly below
                    // with no null check.
                    _Dic = GetSelectedKeys?.Invoke(exGridData, searchIndices);

                    int count1 = 0; // 没有权限的ID个数
                    int count2 = 0; // 有权限的ID个数
                    // The loop can stop early. Once at least one ID without permission and one
                    // with permission have been seen, the mixed case is settled, so count1 and
                    // count2 may be partial. For example, [no, yes, no] stops at the second ID
                    // with count1 1. Because the break test sits only in the permitted branch,
                    // [yes, no, no] runs to the end with count1 2.
                    foreach (var searchKey in _Dic.mIndexs)
                    {
                        if (!Per.IsOpenDataLink(Prilarix.Common.EPlatform.呼唤之星PC, searchKey.Index.ID))
                        {
                            count1++;
                        }
                        else
                        {
                            count2++;
                            if (count2 != 0 && count1 != 0)
                            {
                                break;
                            }
                        }
                    }
                    // count1 equals the total only when the loop never found a permitted ID, for
                    // example [no, no] with count1 2. An empty mIndexs also matches, since 0
                    // equals 0, and shows the same tip.
                    if (count1 == _Dic.mIndexs.Count)
                    {
                        // The tip is shown through InvokeHelper.Invoke. The bar is then filled and
                        // the callback returns without calling aAction. _Dic is non-null, so the
                        // grid is still refreshed afterwards.
                        InvokeHelper.Invoke(() =>
                        {
                            new TrackParaTip() { Owner = Application.Current.MainWindow }.ShowDialog();
                        });
                        customprogress.ReportProgress(100, 100);
                        return;
                    }
                    else if (count1 > 0)
                    {
                        // Assigned inside the invoked delegate and read immediately after, so
                        // InvokeHelper.Invoke must have run the delegate by then.
                        Result<bool> result = null;
                        InvokeHelper.Invoke(() =>
                        {
                            var tip = new ParaCheckTip();
                            // Dismissing the popup counts as a Fail result, so the operation stops
                            // the same way as a negative answer.
                            if (!ShellWindow.PopupShowDialog("提示", tip, Application.Current.MainWindow))
                            {
                                result = new Result<bool>() { State = ResultState.Fail };
                                return;
                            }
                            result = tip.Result;
                        });
                        // Continues only on State Success with Data true. Any other answer fills
                        // the bar and ends the callback without running aAction.
                        if (result.State != ResultState.Success || !result.Data)
                        {
                            customprogress.ReportProgress(100, 100);
                            return;
                        }
                    }

                    // The progress range is reset to aMaxCount only after the permission stage has
                    // passed.
                    customprogress.ReportProgress(0, aMaxCount);
                    _Progress.TotalValue = aMaxCount;

                    // MaxDegreeOfParallelism 4 caps concurrent aAction calls. All mIndexs entries
                    // are visited after a confirmation, including those whose ID lacked
                    // permission.
                    Parallel.ForEach(_Dic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (item) =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        var tempCount = aAction(item.Index.ID, _Dic, urlParam, _Progress);
                        lock (_lock)
                        {
                            _Count += tempCount;
                        }
                    });

                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportProgress(100, 100);
                });

                if (_Progress.IsCancel)
                {
                    return;
                }

                // _Dic stays null if GetSelectedKeys is null. The code above would already have
                // thrown on mIndexs in that case.
                if (_Dic == null)
                {
                    return;
                }

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("B43FCEF", ex);
            }
        }

        /// <summary>
        /// Dictionary form of the link operation. Keys are account IDs checked with IsOpenDataLink,
        /// values are the key lists passed to aAction. Permission counting, tips and confirmation
        /// behave as in the grid-model overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddPara(int aMaxCount, Func<Dictionary<long, List<long>>> GetSelectedKeys, Action RefreshGrid, MUrlParam urlParam, Func<long, List<long>, MUrlParam, Prilarix.Common.Progress, int> aAction)
        {
            try
            {
                if (aMaxCount == 0)
                {
                    MsgBox.Info("没有选择对象，请选择后重试");
                    return;
                }

                var _lock = "构建链接_2";

                int _Count = 0;

                var _Progress = new Prilarix.Common.Progress("构建链接");

                Dictionary<long, List<long>> _Dic = null;

                ShellWindow.ProgressDialogZero(_Progress, "构建链接", "请稍后...", (customprogress) =>
                {
                    if (aMaxCount == 0)
                    {
                        return;
                    }

                    // A null result throws at _Dic.Keys below. An empty dictionary makes count1
                    // and Keys.Count both 0, so the no-permission tip is shown.
                    _Dic = GetSelectedKeys?.Invoke();

                    int count1 = 0; // 没有权限的ID个数
                    int count2 = 0; // 有权限的ID个数
                    foreach (var accId in _Dic.Keys)
                    {
                        if (!Per.IsOpenDataLink(Prilarix.Common.EPlatform.呼唤之星PC, accId))
                        {
                            count1++;
                        }
                        else
                        {
                            count2++;
                            if (count2 != 0 && count1 != 0)
                            {
                                break;
                            }
                        }
                    }
                    if (count1 == _Dic.Keys.Count)
                    {
                        InvokeHelper.Invoke(() =>
                        {
                            new TrackParaTip() { Owner = Application.Current.MainWindow }.ShowDialog();
                        });
                        customprogress.ReportProgress(100, 100);
                        return;
                    }
                    else if (count1 > 0)
                    {
                        Result<bool> result = null;
                        InvokeHelper.Invoke(() =>
                        {
                            var tip = new ParaCheckTip();
                            if (!ShellWindow.PopupShowDialog("提示", tip, Application.Current.MainWindow))
                            {
                                result = new Result<bool>() { State = ResultState.Fail };
                                return;
                            }
                            result = tip.Result;
                        });
                        if (result.State != ResultState.Success || !result.Data)
                        {
                            customprogress.ReportProgress(100, 100);
                            return;
                        }
                    }

                    customprogress.ReportProgress(0, aMaxCount);
                    _Progress.TotalValue = aMaxCount;

                    // Each account is processed once with its own list from _Dic[item], at most
                    // four at a time.
                    Parallel.ForEach(_Dic.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (item) =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        var tempCount = aAction(item, _Dic[item], urlParam, _Progress);
                        lock (_lock)
                        {
                            _Count += tempCount;
                        }
                    });

                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportProgress(100, 100);
                });

                if (_Progress.IsCancel)
                {
                    return;
                }

                // Unlike the grid-model overload, this also skips the refresh when the dictionary
                // is empty.
                if (_Dic == null || _Dic.Count == 0)
                {
                    return;
                }

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("B43FCEF", ex);
            }
        }

        /// <summary>
        /// Grid-model form with the same progress and parallel flow as AddPara, but with no
        /// permission check and no URL parameter. aAction gets each mIndexs ID together with the
        /// whole model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeletePara(int aMaxCount, Func<ExGridData, SearchIndex[], GetExSelectedModel> GetSelectedKeys, ExGridData exGridData, SearchIndex[] searchIndices, Action RefreshGrid, Func<long, GetExSelectedModel, Prilarix.Common.Progress, int> aAction)
        {
            try
            {
                if (aMaxCount == 0)
                {
                    MsgBox.Info("没有选择对象，请选择后重试");
                    return;
                }

                var _lock = "跳转链接_2";
                int _Count = 0;
                var _Progress = new Prilarix.Common.Progress("跳转链接");
                // Starts as an empty model and is replaced inside the callback by whatever
                // GetSelectedKeys returns.
                GetExSelectedModel _Dic = new GetExSelectedModel();
                ShellWindow.ProgressDialogZero(_Progress, "跳转链接", "请稍后...", (customprogress) =>
                {
                    if (aMaxCount == 0)
                    {
                        return;
                    }

                    _Dic = GetSelectedKeys?.Invoke(exGridData, searchIndices);

                    customprogress.ReportProgress(0, aMaxCount);
                    _Progress.TotalValue = aMaxCount;

                    // Up to four entries are processed concurrently, and the per-entry counts are
                    // summed under this method's lock text.
                    Parallel.ForEach(_Dic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (item) =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        var tempCount = aAction(item.Index.ID, _Dic, _Progress);
                        lock (_lock)
                        {
                            _Count += tempCount;
                        }
                    });

                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportProgress(100, 100);
                });

                if (_Progress.IsCancel)
                {
                    return;
                }

                if (_Dic == null)
                {
                    return;
                }

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("B43FCEF", ex);
            }
        }

        /// <summary>
        /// Dictionary form of DeletePara. Each account key is passed with its own list from
        /// _Dic[item], and the grid is refreshed only when the dictionary is non-empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeletePara(int aMaxCount, Func<Dictionary<long, List<long>>> GetSelectedKeys, Action RefreshGrid, Func<long, List<long>, Prilarix.Common.Progress, int> aAction)
        {
            try
            {
                if (aMaxCount == 0)
                {
                    MsgBox.Info("没有选择对象，请选择后重试");
                    return;
                }

                var _lock = "跳转链接_2";
                int _Count = 0;
                var _Progress = new Prilarix.Common.Progress("跳转链接");
                Dictionary<long, List<long>> _Dic = null;
                ShellWindow.ProgressDialogZero(_Progress, "跳转链接", "请稍后...", (customprogress) =>
                {
                    if (aMaxCount == 0)
                    {
                        return;
                    }

                    _Dic = GetSelectedKeys?.Invoke();

                    customprogress.ReportProgress(0, aMaxCount);
                    _Progress.TotalValue = aMaxCount;

                    Parallel.ForEach(_Dic.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (item) =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        var tempCount = aAction(item, _Dic[item], _Progress);
                        lock (_lock)
                        {
                            _Count += tempCount;
                        }
                    });

                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportProgress(100, 100);
                });

                if (_Progress.IsCancel)
                {
                    return;
                }

                // A null _Dic would already have thrown at _Dic.Keys inside the callback. This
                // check stops the refresh after an empty selection.
                if (_Dic == null || _Dic.Count == 0)
                {
                    return;
                }

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("B43FCEF", ex);
            }
        }

        /// <summary>
        /// 编辑追踪参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EditTrackParameter(Func<ExGridData, SearchIndex[], GetExSelectedModel> GetSelectedDic, ExGridData exGridData,
            SearchIndex[] searchIndices, int aMaxCount, ELocalMateriayType aType, MConditionTemplate aTemplate, Action action)
        {
            // Reports its progress through _Progress.SetTotalValue and SetValue rather than the
            // TotalValue property. Work happens only for aType 账户, where BKeyword.SetTrackURL runs
            // once per mIndexs entry with the whole model and aTemplate. Every other type simply
            // completes the bar.
            try
            {
                var _Progress = new Prilarix.Common.Progress("设置");

                ShellWindow.ProgressDialogZero(_Progress, "设置", "请稍后...", (customProgress) =>
                {
                    customProgress.ReportProgress(0, aMaxCount);
                    // Resets the shared progress to 0 out of aMaxCount before the selection is
                    // fetched.
                    _Progress.SetTotalValue(aMaxCount);
                    _Progress.SetValue(0);

                    var _Dic = GetSelectedDic?.Invoke(exGridData, searchIndices);

                    // A null model completes the bar and returns. An empty mIndexs falls through
                    // and the loop simply has nothing to run.
                    if (_Dic == null)
                    {
                        customProgress.ReportProgress(100, 100);
                        return;
                    }

                    switch (aType)
                    {
                        case ELocalMateriayType.账户:
                            // At most four SetTrackURL calls run concurrently. Cancellation is
                            // checked before each entry starts.
                            Parallel.ForEach(_Dic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (acc) =>
                            {
                                if (_Progress.IsCancel)
                                {
                                    return;
                                }
                                BKeyword.SetTrackURL(acc.Index.ID, _Dic, aTemplate, _Progress);
                            });
                            break;
                        case ELocalMateriayType.计划:
                            break;
                    }

                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customProgress.ReportProgress(100, 100);

                }, null, 0);

                // Runs after the dialog whether the run finished, was cancelled or found no
                // selection, because the returns above only leave the callback.
                action?.Invoke();
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("6D23D44DAED8AEB", ex);
            }
        }

        // SetTrackUrl (033 KeywordControl's 监控URL button): the tracking-parameter edit above, under the name the screen calls.
        internal static void SetTrackUrl(Func<ExGridData, SearchIndex[], GetExSelectedModel> GetSelectedDic, ExGridData exGridData,
            SearchIndex[] searchIndices, int aMaxCount, ELocalMateriayType aType, MConditionTemplate aTemplate, Action action)
            => EditTrackParameter(GetSelectedDic, exGridData, searchIndices, aMaxCount, aType, aTemplate, action);

        /// <summary>
        /// 编辑追踪参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EditTrackParameter(Func<Dictionary<long, List<long>>> GetSelectedDic, int aMaxCount,
            ELocalMateriayType aType, MConditionTemplate aTemplate, Action action)
        {
            // Dictionary form that reports progress the same way as the grid-model
            // EditTrackParameter.
            try
            {
                var _Progress = new Prilarix.Common.Progress("设置");

                ShellWindow.ProgressDialogZero(_Progress, "设置", "请稍后...", (customProgress) =>
                {
                    customProgress.ReportProgress(0, aMaxCount);
                    _Progress.SetTotalValue(aMaxCount);
                    _Progress.SetValue(0);

                    var _Dic = GetSelectedDic?.Invoke();

                    // A null or empty dictionary completes the bar and returns from the callback.
                    if (_Dic == null || _Dic.Count == 0)
                    {
                        customProgress.ReportProgress(100, 100);
                        return;
                    }

                    switch (aType)
                    {
                        case ELocalMateriayType.账户:
                            break;
                        case ELocalMateriayType.计划:
                            break;
                    }

                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customProgress.ReportProgress(100, 100);

                }, null, 0);

                // As in the other overload, this runs after cancellation or an empty selection
                // too.
                action?.Invoke();
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("6D23D44DAED8AEB", ex);
            }
        }

        /// <summary>
        /// 编辑绑定类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EditBindType(int GetSelectedCount, ComponentBindRelations aRelations, Func<Dictionary<long, List<long>>> GetSelectedKey, Action RefreshGrid, Func<long, List<long>, EComponentBindLevel, string, Prilarix.Common.Progress, int> aAction)
        {
            // Sends each selected account's keys to aAction with a JSON list of IDs built from
            // aRelations. With acc 7 and BindID[7] = {100: [1, 2], 200: null}, 无绑定 gives [7], 批次
            // gives [100, 200] and 按账户 gives [1, 2] because null lists are skipped. Other bind
            // types give an empty list. Accounts missing from BindID, or mapped to null, are
            // skipped and add nothing to _Count.
            try
            {
                var _lock = "修改绑定类型_1";

                int _Count = 0;

                // Wrapped in int? so the flow matches EditorMethod. It can never be null here.
                int? _MaxCount = GetSelectedCount;

                var _Progress = new Prilarix.Common.Progress("修改绑定类型");

                Dictionary<long, List<long>> _Indexs = null;

                ShellWindow.ProgressDialogZero(_Progress, "修改绑定类型", "请稍后...", (customprogress) =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);

                    // 获取选中的数据
                    _Indexs = GetSelectedKey?.Invoke();

                    // An empty selection ends the callback without a final progress report. The
                    // later check then skips the refresh.
                    if (_Indexs == null || _Indexs.Count == 0)
                    {
                        return;
                    }

                    Parallel.ForEach(_Indexs.Keys, (acc) =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }

                        // Accounts with no bind entry return here before aAction, so they are not
                        // edited at all.
                        if (!aRelations.BindID.TryGetValue(acc, out var bindIds))
                        {
                            return;
                        }

                        if (bindIds == null)
                        {
                            return;
                        }

                        var ids = new List<long>();
                        switch (aRelations.BindType)
                        {
                            case EComponentBindLevel.无绑定:
                                ids.Add(acc);
                                break;
                            case EComponentBindLevel.批次:
                                // Reads the same entry as bindIds. The result is the entry's keys,
                                // without its values.
                                var bind = aRelations.BindID[acc].Keys.ToList();
                                ids.AddRange(bind);
                                break;
                            case EComponentBindLevel.按账户:
                                foreach (var bindKey in bindIds.Keys)
                                {
                                    if (bindIds[bindKey] != null)
                                        ids.AddRange(bindIds[bindKey]);
                                }
                                break;
                            default:
                                break;
                        }

                        // _Indexs[acc] is the key list of the account being iterated, so the
                        // lookup always succeeds. ids is serialised with
                        // MyJson.SerializeObject(ids, "").
                        var tempCount = aAction(acc, _Indexs[acc], aRelations.BindType, MyJson.SerializeObject(ids, ""), _Progress);
                        lock (_lock)
                        {
                            _Count += tempCount;
                        }
                    });

                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportProgress(100, 100);
                });

                if (_Progress.IsCancel)
                {
                    return;
                }

                if (_Indexs == null || _Indexs.Count == 0)
                {
                    return;
                }

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("B43FCE", ex);
            }
        }

        /// <summary>
        /// 修改绑定类型窗口
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowEditBindType(int aMaxCount, ELocalMateriayType aType, Action aRefreshGrid, Window aWindow, Func<Dictionary<long, List<long>>> GetSelectedKey, Func<long, List<long>, EComponentBindLevel, string, Prilarix.Common.Progress, int> aAction)
        {
            // Shows ModuleComponentBindTypes for the selected accounts and runs EditBindType with
            // the dialog's result only when the popup returns true. GetSelectedKey is called here
            // to list the accounts and again inside EditBindType.
            try
            {
                if (aMaxCount == 0)
                {
                    MsgBox.Info("没有选择对象，请选择后重试");
                    return;
                }

                var ids = new List<long>();
                // GetSelectedKey is invoked directly here, so it must not be null and must not
                // return null.
                foreach (var acc in GetSelectedKey().Keys)
                {
                    ids.Add(acc);
                }

                var ctrl = new ModuleComponentBindTypes(aType, ids);
                // The popup title is the type's attached binder text followed by a fixed suffix.
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(aType) + "修改绑定类型", ctrl, aWindow))
                {
                    // ctrl.Result.Data becomes the aRelations that EditBindType reads for BindType
                    // and BindID.
                    EditBindType(aMaxCount, ctrl.Result.Data, GetSelectedKey, aRefreshGrid, aAction);
                }
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("修改绑定类型_1", ex);
            }
        }

        /// <summary>
        /// 修改电话
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowEditPhone(Func<int> GetSelectedCount, ELocalMateriayType aType, Action aRefreshGrid, Window aWindow, Func<List<SelectedIndex<long>>> GetSelectedKey, Func<long, List<long>, Column, object, Prilarix.Common.Progress, int> aAction)
        {
            // Collects one phone choice per account through an EditorBox and then applies all of
            // them with EditorMethod. The column is ComponentPhoneEditor.PhoneLibRelations, or the
            // SEM senior column for SEM_高级行业高级推广.
            try
            {
                if (GetSelectedCount() == 0)
                {
                    MsgBox.Info("没有选择对象，请选择后重试");
                    return;
                }

                // Both static fields must be set before the box is created, because GetPhoneEdit,
                // attached as getConent, reads them to build the per-account editors.
                EditManager._PhoneEditIndexs = GetSelectedKey();
                EditManager._PhoneEditType = aType;
                var ctrl = new EditorBox();
                ctrl.getConent += GetPhoneEdit;
                ctrl.MaxHeight = 700;
                ctrl.Width = 500;
                if (ShellWindow.PopupShowDialog("修改电话回拨号", ctrl, Window.GetWindow(aWindow)))
                {
                    // Each entry pairs an accId with a Result. A null list means there is nothing
                    // to apply.
                    var result = ctrl.Result.Data;

                    if (result == null)
                    {
                        return;
                    }

                    var values = new Dictionary<long, PhoneModel>();
                    foreach (var item in result)
                    {
                        // Every Result must be a Result<ModulePhoneEdit.PhoneModel>. Any other
                        // type gives null here, and reading .Data then throws.
                        var value = item.Result as Result<ModulePhoneEdit.PhoneModel>;
                        var phone = new PhoneModel();
                        phone.PhoneId = value.Data.PhoneId;
                        phone.TelPhone = value.Data.TelPhone;
                        // Dictionary.Add throws if two entries carry the same accId.
                        values.Add(item.accId, phone);
                    }


                    Column aColumn = ComponentPhoneEditor.PhoneLibRelations;
                    if (aType == ELocalMateriayType.SEM_高级行业高级推广)
                    {
                        aColumn = SEMSeniorIndustrySeniorEditor.PhoneLibRelation;
                    }

                    // The whole account-to-phone dictionary is passed as the single aValue, so
                    // every aAction call receives all accounts' phones and must choose its own by
                    // account ID.
                    EditorMethod(aColumn, values, GetSelectedCount, GetSelectedKey, aRefreshGrid, aAction, null);
                }
            }
            catch (Exception ex)
            {
                Client.JLogger.Instance.Log.Error("6D23D44DAED8AEB", ex);
            }
        }

        /// <summary>
        /// Selection saved by ShowEditPhone for GetPhoneEdit. It is static, so all callers share it
        /// and the last ShowEditPhone call wins.
        /// </summary>
        private static List<SelectedIndex<long>> _PhoneEditIndexs = null;

        /// <summary>
        /// Decides which table GetPhoneEdit reads the current phone from. Only 推广_组件电话 and
        /// SEM_高级行业高级推广 read anything.
        /// </summary>
        private static ELocalMateriayType _PhoneEditType = ELocalMateriayType.推广_组件电话;

        /// <summary>
        /// Builds one ModulePhoneEdit per selected account found in AppConfig.AccountList, loaded
        /// with that account's phone library. Returns account ID to a one-entry dictionary that
        /// maps a "name-id" label to the control. The current phone is preselected only when an
        /// account has exactly one selected key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<long, Dictionary<string, object>> GetPhoneEdit()
        {
            // Relies on ShowEditPhone having stored a non-null selection, since it is iterated
            // directly.
            var accounts = _PhoneEditIndexs;
            var _aAccs = new List<AccItem>();
            var _PhoneInfo = new Dictionary<long, ModulePhoneEdit.PhoneModel>();
            foreach (var acc in accounts)
            {
                // Selected accounts that are not in AppConfig.AccountList are dropped and get no
                // editor.
                var account = AppConfig.AccountList.Find(a => a.Aid == acc.accId);
                if (account != null)
                {
                    _aAccs.Add(account);
                    // With several keys selected under one account, no current value is read, so
                    // that account's editor starts unset.
                    if (acc.keys.Count == 1)
                    {
                        var componentId = acc.keys[0];
                        if (_PhoneEditType == ELocalMateriayType.推广_组件电话)
                        {
                            var dr = ComponentPhoneEditor.Select(ComponentPhoneEditor.PhoneLibRelations, ComponentPhoneEditor.Telphone);
                            dr.WhereBuilder = ComponentPhoneEditor.ComponentID == componentId;
                            var rd = dr.ExecuteDataReader(DBKeyHelper.GetDBIndex(account.Aid));
                            var phoneData = new ModulePhoneEdit.PhoneModel();
                            // Takes the first returned row. A component with no matching row makes
                            // First() throw, and this method has no catch.
                            phoneData.PhoneId = (long)rd.Read().First()[ComponentPhoneEditor.PhoneLibRelations];
                            phoneData.TelPhone = (string)rd.Read().First()[ComponentPhoneEditor.Telphone];
                            // Add throws if the same account appears in two selection entries that
                            // each hold a single key.
                            _PhoneInfo.Add(account.Aid, phoneData);
                        }
                        else if (_PhoneEditType == ELocalMateriayType.SEM_高级行业高级推广)
                        {
                            var dr = SEMSeniorIndustrySeniorEditor.Select(SEMSeniorIndustrySeniorEditor.PhoneLibRelation, SEMSeniorIndustrySeniorEditor.Telphone);
                            dr.WhereBuilder = SEMSeniorIndustrySeniorEditor.IdeaId == componentId;
                            var rd = dr.ExecuteDataReader(DBKeyHelper.GetDBIndex(account.Aid));
                            var phoneData = new ModulePhoneEdit.PhoneModel();
                            phoneData.PhoneId = (long)rd.Read().First()[SEMSeniorIndustrySeniorEditor.PhoneLibRelation];
                            phoneData.TelPhone = (string)rd.Read().First()[SEMSeniorIndustrySeniorEditor.Telphone];
                            _PhoneInfo.Add(account.Aid, phoneData);
                        }
                    }
                }
            }

            var result = new Dictionary<long, Dictionary<string, object>>();

            // Caches account names so BAccount.GetAccountName is called once per account, even
            // when _aAccs lists an account more than once.
            var aAccName = new Dictionary<long, string>();

            foreach (var account in _aAccs)
            {
                if (!aAccName.TryGetValue(account.Aid, out var accName))
                {
                    accName = BAccount.GetAccountName(account.Aid, true);
                    aAccName[account.Aid] = accName;
                }

                var ctrl = new ModulePhoneEdit();
                ctrl.SetPhoneLib(account.Aid);
                // pm is null for accounts that had no single-key lookup, and the control is then
                // left unset.
                _PhoneInfo.TryGetValue(account.Aid, out var pm);

                if (pm != null)
                {
                    ctrl.SetValue(pm.PhoneId);
                }
                // For example, account 123 named "Shop" yields the label "Shop-123". A repeated
                // account overwrites its earlier entry.
                result[account.Aid] = new Dictionary<string, object>() { { $"{accName}-{account.Aid}", ctrl } };
            }
            return result;
        }

        /// <summary>
        /// 根据选中的数据整理分类信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetGroupAndPlanIds(List<SelectedIndex<long>> result, out ConcurrentDictionary<long, List<long>> GroupIds, out ConcurrentDictionary<long, List<long>> PlanIds)
        {
            // Treats every selected key as an IdeaList IdeaId. For each account it queries the
            // GroupId and PlanId of those ideas and collects the distinct values per account. With
            // ideas 11 and 12 under account 5 in group 40 and plans 7 and 8, the result is
            // GroupIds {5: [40]} and PlanIds {5: [7, 8]}.
            try
            {
                // Both out parameters are assigned first, so the early return below leaves them
                // empty rather than unassigned.
                GroupIds = new ConcurrentDictionary<long, List<long>>();
                PlanIds = new ConcurrentDictionary<long, List<long>>();
                var _SelectedIndexs = result;

                // HashSets collapse duplicates while rows arrive from several chunks. They are
                // copied into the concurrent dictionaries at the end.
                var GroupIdsDic = new Dictionary<long, HashSet<long>>();
                var PlanIdsDic = new Dictionary<long, HashSet<long>>();

                if (_SelectedIndexs == null || _SelectedIndexs.Count == 0)
                {
                    return;
                }

                #region 分类找出信息控

                // Accounts are processed one after another. Within each account, the key list is
                // split into chunks by AppConfig.TaskCount and the chunks are queried in parallel.
                for (int i = 0; i < _SelectedIndexs.Count; i++)
                {
                    var accId = _SelectedIndexs[i].accId;
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(_SelectedIndexs[i].keys, AppConfig.TaskCount), (ids) =>
                    {
                        var dr = IdeaList.Select(IdeaList.GroupId, IdeaList.PlanId);
                        dr.WhereBuilder = IdeaList.IdeaId == ids.ToArray();
                        // Each account's rows come from the database index that
                        // DBKeyHelper.GetDBIndex returns for that account ID.
                        var dataReader = dr.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read();

                        // One lock on GroupIdsDic guards updates to both dictionaries, since
                        // parallel chunks of the same account write to the same entries.
                        lock (GroupIdsDic)
                        {
                            foreach (DataReaderItem item in dataReader)
                            {
                                if (!GroupIdsDic.ContainsKey(accId))
                                {
                                    GroupIdsDic[accId] = new HashSet<long>();
                                }
                                GroupIdsDic[accId].Add((long)item[IdeaList.GroupId]);
                            }
                            foreach (DataReaderItem item in dataReader)
                            {
                                if (!PlanIdsDic.ContainsKey(accId))
                                {
                                    PlanIdsDic[accId] = new HashSet<long>();
                                }
                                PlanIdsDic[accId].Add((long)item[IdeaList.PlanId]);
                            }
                        }
                    });
                }

                // Runs after every parallel chunk has finished, so each account's set is complete
                // before it becomes a list.
                foreach (var item in GroupIdsDic)
                {
                    GroupIds.TryAdd(item.Key, item.Value.ToList());
                }

                foreach (var item in PlanIdsDic)
                {
                    PlanIds.TryAdd(item.Key, item.Value.ToList());
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure resets both outputs to empty dictionaries, so callers mark nothing
                // bold, and logs the error.
                GroupIds = new ConcurrentDictionary<long, List<long>>();
                PlanIds = new ConcurrentDictionary<long, List<long>>();
                Client.JLogger.Instance.Log.Error("D7830F0", ex);
            }
        }
    }
}
