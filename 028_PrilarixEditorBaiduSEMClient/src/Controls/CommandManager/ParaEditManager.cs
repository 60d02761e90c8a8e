/*
 * Runs batch URL edits on selected keywords or ideas, each inside a progress window. Every batch
 * method takes a callback for the current selection, optionally recomputes the total count,
 * reports zero progress, and hands each selected index ID to the keyword or idea business class
 * across up to four parallel workers. The workers check the shared Progress object's cancel flag
 * before each item. When a run finishes without cancellation it closes the window with _Over, and
 * after Process returns the optional refresh action runs. EditPara and AddOrModifyHostParameter
 * are entry points that gather input or remap the type before delegating.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    /// <summary>
    /// Holds only static methods; all state lives in locals captured by each progress callback.
    /// </summary>
    public class ParaEditManager
    {
        #region 批量修改URl参数
        /// <summary>
        /// 批量修改URl参数
        /// </summary>
        public static void AddParameter(
            Func<GetExSelectedModel> GetSelectedDic,
            int aMaxCount, ELocalMateriayType aType,
            Action aRefresh, MUrlParam mUrl, ref bool _result, Func<int> GetCount = null
            )
        {
            // The same Progress instance goes to the window and to each business call, so its
            // IsCancel flag and value are shared by the UI and all workers.
            var Progress = new Prilarix.Common.Progress("批量修改URL参数", null);
            // A ref parameter can't be captured by a lambda, so the workers write to this local,
            // and it is copied to _result after Process returns.
            var result = false;
            Control.Progress.CustomProgressWindow.Process(Progress, "批量修改URL参数", "", (c) =>
            {
                // When GetCount is given, its value replaces the caller's aMaxCount as the
                // progress maximum; otherwise aMaxCount stands.
                if (GetCount != null)
                {
                    aMaxCount = GetCount?.Invoke() ?? 0;
                }
                c.ReportProgress(0, aMaxCount);

                Progress.SetValue(0);

                var _Dic = GetSelectedDic?.Invoke();
                // A null selection, or an empty dictionary that is not an exclude-selection, means
                // there is nothing to do, so the window is closed at once; with IsExceptSelected
                // set, an empty dictionary still goes on to processing.
                if (_Dic == null || (_Dic.GetDic.Count == 0 && !_Dic.IsExceptSelected))
                {
                    c._Over();
                    return;
                }
                // Only Keyword and Idea have cases; any other type skips the loop and closes the
                // window.
                switch (aType)
                {
                    //关键词
                    case ELocalMateriayType.Keyword:
                        {
                            // Each mIndexs entry is handled on one of at most four threads; cancel
                            // is checked per item before it starts, so items already running still
                            // finish.
                            Parallel.ForEach(_Dic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                if (Progress.IsCancel)
                                    return;
                                // result is passed by reference to every call, so all threads
                                // write the same captured variable.
                                BKeyword.AddParameter(Progress, acc.Index.ID, _Dic, aMaxCount, mUrl, ref result);
                            });
                        }
                        break;
                    //创意
                    case ELocalMateriayType.Idea:
                        {
                            Parallel.ForEach(_Dic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                if (Progress.IsCancel)
                                    return;
                                BIdea.AddParameter(Progress, acc.Index.ID, _Dic, aMaxCount, mUrl, ref result);
                            });
                        }
                        break;
                }

                // A cancelled run returns without calling _Over.
                if (Progress.IsCancel)
                    return;
                c._Over();

            }, null, 0);

            _result = result;

            // Refresh runs once Process returns, whether the run was cancelled, found nothing or
            // completed.
            if (aRefresh != null)
                aRefresh();
        }

        #endregion

        #region 批量删除URl参数
        /// <summary>
        /// 批量删除URl参数
        /// </summary>
        internal static void DeleteParameter(
            Func<GetExSelectedModel> GetSelectedDic,
            int aMaxCount, ELocalMateriayType aType,
            Action aRefresh, Func<int> GetCount = null
            )
        {

            // Unlike AddParameter, exceptions from the whole batch, including the refresh and
            // RefreshMater, are caught and logged rather than thrown to the caller.
            try
            {

                var Progress = new Prilarix.Common.Progress("批量修改URL参数", null);
                // Maps each index ID to the list its delete call returns through the out
                // parameter; RefreshMater reads it after the batch.
                var _Mater = new Dictionary<long, List<long>>();
                Control.Progress.CustomProgressWindow.Process(Progress, "批量修改URL参数", "", (c) =>
                {
                    if (GetCount != null)
                    {
                        aMaxCount = GetCount?.Invoke() ?? 0;
                    }
                    c.ReportProgress(0, aMaxCount);

                    Progress.SetValue(0);

                    var _Dic = GetSelectedDic?.Invoke();
                    if (_Dic == null || (_Dic.GetDic.Count == 0 && !_Dic.IsExceptSelected))
                    {
                        c._Over();
                        return;
                    }
                    switch (aType)
                    {
                        //关键词
                        case ELocalMateriayType.Keyword:
                            {
                                Parallel.ForEach(_Dic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                                {
                                    if (Progress.IsCancel)
                                        return;
                                    List<long> _list = null;
                                    BKeyword.DeleteParameter(Progress, acc.Index.ID, _Dic, out _list);
                                    // Dictionary isn't thread-safe, so writes from the parallel
                                    // workers are serialized under this lock; the returned list
                                    // replaces any earlier entry, so an ID appearing twice keeps
                                    // only the last finished result.
                                    lock (_Mater)
                                    {
                                        if (!_Mater.ContainsKey(acc.Index.ID))
                                            _Mater[acc.Index.ID] = new List<long>();
                                        _Mater[acc.Index.ID] = _list;
                                    }
                                });
                            }
                            break;
                        //创意
                        case ELocalMateriayType.Idea:
                            {
                                Parallel.ForEach(_Dic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                                {
                                    if (Progress.IsCancel)
                                        return;
                                    List<long> _list = null;
                                    BIdea.DeleteParameter(Progress, acc.Index.ID, _Dic, out _list);
                                    lock (_Mater)
                                    {
                                        if (!_Mater.ContainsKey(acc.Index.ID))
                                            _Mater[acc.Index.ID] = new List<long>();
                                        _Mater[acc.Index.ID] = _list;
                                    }
                                });
                            }
                            break;
                    }

                    if (Progress.IsCancel)
                        return;
                    c._Over();

                }, null, 0);

                if (aRefresh != null)
                    aRefresh();
                // Runs after the caller's refresh, and also after a cancelled run, passing
                // whatever entries had been gathered by then.
                DeleteManager.RefreshMater(aType, _Mater);
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量删除URL参数", ex);
            }
        }

        #endregion

        #region 批量跟踪URL
        /// <summary>
        /// 批量修改跟踪URL
        /// </summary>
        internal static void TrackURL(
            Func<GetExSelectedModel> GetSelectedDic,
            int aMaxCount, ELocalMateriayType aType,
            MConditionTemplate aTemplate, Action aRefresh, Func<int> GetCount = null
            )
        {

            try
            {

                var Progress = new Prilarix.Common.Progress("批量修改跟踪URL", null);
                Control.Progress.CustomProgressWindow.Process(Progress, "批量修改跟踪URL", "", (c) =>
                {
                    if (GetCount != null)
                    {
                        // GetCount is invoked directly here; the branch is only taken when it is
                        // non-null.
                        aMaxCount = GetCount.Invoke();
                    }
                    c.ReportProgress(0, aMaxCount);

                    Progress.SetValue(0);

                    var getExSelected = GetSelectedDic?.Invoke();
                    // Also stops when GetDic itself is null, a check the other two batch methods
                    // don't make before reading Count.
                    if (getExSelected == null || getExSelected.GetDic == null || (getExSelected.GetDic.Count == 0 && !getExSelected.IsExceptSelected))
                    {
                        c._Over();
                        return;
                    }

                    // Only keywords are handled; Idea and any other type do no work before the
                    // window closes.
                    switch (aType)
                    {
                        //关键词
                        case ELocalMateriayType.Keyword:
                            {
                                Parallel.ForEach(getExSelected.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                                {
                                    if (Progress.IsCancel)
                                        return;
                                    // The argument order differs from the parameter methods: ID,
                                    // template, selection, then Progress.
                                    BKeyword.TrackURL(acc.Index.ID, aTemplate, getExSelected, Progress);
                                });

                            }
                            break;
                    }

                    if (Progress.IsCancel)
                        return;
                    c._Over();

                }, null, 0);

                if (aRefresh != null)
                    aRefresh();
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量删除URL参数", ex);
            }
        }

        #endregion
    
        /// <summary>
        /// 编辑URL参数: KeywordControl's form, the URL-parameter popup and then AddParameter on the
        /// selection with what it returns.
        /// </summary>
        public static void EditPara(Func<GetExSelectedModel> GetSelectedDic, int aMaxCount, ELocalMateriayType aType, Action aRefresh, Func<int> GetCount = null)
        {
            // The dialog fills urlParam; Result.Data is read only when PopupShowDialog returns
            // true, so a dismissed dialog changes nothing.
            var urlParam = new ModuleUrlParam();
            if (!ShellWindow.PopupShowDialog("批量修改URL参数", urlParam, Application.Current.MainWindow))
            {
                return;
            }
            // The outcome written back by AddParameter is not used further here.
            bool result = false;
            AddParameter(GetSelectedDic, aMaxCount, aType, aRefresh, urlParam.Result.Data, ref result, GetCount);
        }

        /// <summary>
        /// 监控参数: KeywordControl's monitor (chuc_super_link, its keywords' links) with the SetTrackUrl
        /// template, as the keyword tracking-URL edit.
        /// </summary>
        internal static void AddOrModifyHostParameter(Func<GetExSelectedModel> GetSelectedDic, int aMaxCount, ELocalMateriayType aType,
            MConditionTemplate aTemplate, Action aRefresh, Func<int> GetCount = null)
        {
            // chuc_super_link is mapped to Keyword so that TrackURL's only case runs; any other
            // type passes through unchanged and does work only if it is already Keyword.
            TrackURL(GetSelectedDic, aMaxCount, aType == ELocalMateriayType.chuc_super_link ? ELocalMateriayType.Keyword : aType, aTemplate, aRefresh, GetCount);
        }
    }
}
