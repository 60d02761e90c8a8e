/*
 * Runs the parameter commands for the editor's material lists (adding parameters, deleting them
 * and template URL tracking), each inside a CustomProgress dialog that first reads a total count
 * and the current selection. It then calls the matching business class (BKeyword, BIdea,
 * BCrownStyle, BCrownList or BCrownCommonKey) once per account in mIndexs, at most four accounts
 * at a time. Add and delete collect, per account ID, the group and plan IDs each call reports,
 * then pass them to DeleteManager.SetTreeFont to bold those tree nodes before invoking the refresh
 * callback. One Progress object carries cancellation, checked before each account starts.
 * ClearParameter, BatchEdit and CopyParameter only forward to other entry points.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager
{
    public partial class ParaEditManager
    {
        /// <summary>
        /// 批量添加参数
        /// </summary>
        public static void AddParameter(Func<GetExSelectedModel> GetSelectedDic, Func<int> aMaxCount, ELocalMateriayType aType, Action aRefresh, MUrlParam mUrl, ref bool _result)
        {
            // The same title is used as the Progress caption and as the dialog title passed to
            // CustomProgress.Run.
            var title = "批量添加参数";
            // This Progress instance is shared by all parallel workers and is passed into every
            // business call; its IsCancel flag is the only cancellation signal this method checks.
            Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title); //进度条
            GetExSelectedModel _Dic = null;
            // Captured by the progress callback and passed by ref into every business call, so all
            // accounts write the same flag; its final value is copied to _result after Run.
            bool result = false;
            // Maps account ID to the group IDs the business call reported. Each account writes
            // only its own key, and the concurrent type is needed because up to four workers write
            // at once. For example, if account 11 reports null and account 12 reports {5, 6}, the
            // dictionary ends as {11: [], 12: [5, 6]}.
            ConcurrentDictionary<long, List<long>> GroupIds = new ConcurrentDictionary<long, List<long>>();
            ConcurrentDictionary<long, List<long>> PlanIds = new ConcurrentDictionary<long, List<long>>();
            // The lines after this call read result, GroupIds and PlanIds, which are filled inside
            // this callback, so they see the collected IDs only once the callback has run.
            CustomProgress.Run(_Progress, title, "正在添加参数", (customProgress) =>
            {
                // A null count delegate yields 0, so the dialog starts as ReportProgress(0, 0).
                var maxCount = aMaxCount?.Invoke() ?? 0;
                customProgress.ReportProgress(0, maxCount);
                _Progress.SetValue(0);
                _Dic = GetSelectedDic?.Invoke();
                // The method exits early on a null selection, or on an empty GetDic when
                // IsExceptSelected is false. An empty GetDic with IsExceptSelected set still goes
                // on to process every entry in mIndexs.
                if (_Dic == null || (_Dic.GetDic.Count == 0 && (!_Dic.IsExceptSelected))) //数据异常或没有选择的账户
                {
                    customProgress.Completed();
                    return;
                }
                //遍历所有账户数据
                switch (aType)
                {
                    case ELocalMateriayType.Keyword: //关键词
                        // The work fans out across the selected accounts, with at most four
                        // running concurrently. A type not listed in this switch runs no work and
                        // goes straight to Completed.
                        Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            // Cancellation is checked only when an account starts. An account that
                            // has already begun runs its business call to the end.
                            if (_Progress.IsCancel) return;

                            List<long> RefPlanIDs;
                            List<long> RefGroupIDs;
                            // The business call receives the whole selection plus the account ID,
                            // reports progress through _Progress, and returns the affected group
                            // and plan IDs through the out lists.
                            BKeyword.AddParameter(_Progress, acc.Index.ID, _Dic, maxCount, mUrl, ref result, out RefGroupIDs, out RefPlanIDs);
                            // A null list is stored as an empty list, so every account that ran
                            // has a non-null entry for SetTreeFont. Accounts skipped by
                            // cancellation get no entry at all.
                            GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                            PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                        });
                        break;
                    case ELocalMateriayType.Idea: //创意
                        Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (_Progress.IsCancel) return;

                            List<long> RefPlanIDs;
                            List<long> RefGroupIDs;
                            BIdea.AddParameter(_Progress, acc.Index.ID, _Dic, maxCount, mUrl, ref result, out RefGroupIDs, out RefPlanIDs);
                            GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                            PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                        });
                        break;
                    case ELocalMateriayType.CrownStyle: //皇冠样式
                        Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (_Progress.IsCancel) return;
                            List<long> RefPlanIDs;
                            List<long> RefGroupIDs;
                            BCrownStyle.AddParameter(_Progress, acc.Index.ID, _Dic, maxCount, mUrl, ref result, out RefGroupIDs, out RefPlanIDs);
                            GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                            PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                        });
                        break;
                    case ELocalMateriayType.Crown: //皇冠
                        Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (_Progress.IsCancel) return;
                            List<long> RefPlanIDs;
                            List<long> RefGroupIDs;
                            BCrownList.AddParameter(_Progress, acc.Index.ID, _Dic, maxCount, mUrl, ref result, out RefGroupIDs, out RefPlanIDs);
                            GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                            PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                        });
                        break;
                    case ELocalMateriayType.CrownCommonKey: //皇冠通用词
                        Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (_Progress.IsCancel) return;
                            List<long> RefPlanIDs;
                            List<long> RefGroupIDs;
                            BCrownCommonKey.AddParameter(_Progress, acc.Index.ID, _Dic, maxCount, mUrl, ref result, out RefGroupIDs, out RefPlanIDs);
                            GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                            PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                        });
                        break;
                }

                // After a cancel the callback returns without calling Completed, unlike the normal
                // and empty-selection paths.
                if (_Progress.IsCancel) return;
                customProgress.Completed();
            });
            // The shared flag is published to the caller only here, after Run, and not from inside
            // the workers.
            _result = result;
            // The collected IDs are bolded in the tree, groups first and then plans, using the
            // account-keyed dictionaries built above. This also happens after a cancel, with
            // whatever accounts finished.
            DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.Group, GroupIds, FontWeights.Bold);
            DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.PlanPc, PlanIds, FontWeights.Bold);
            // Refresh runs last, after the tree fonts change. A null callback is skipped.
            if (aRefresh != null) aRefresh.Invoke();


        }


        /// <summary>
        /// The clear (批量删除参数) under the name IdeaControl calls: hands on to DeleteParameter below.
        /// </summary>
        internal static void ClearParameter(Func<GetExSelectedModel> GetSelectedDic, Func<int> aMaxCount, ELocalMateriayType aType, Action aRefresh)
        {
            // Forwards unchanged, so clearing and deleting behave identically, including the
            // logging of exceptions.
            DeleteParameter(GetSelectedDic, aMaxCount, aType, aRefresh);
        }

        /// <summary>
        /// 批量删除参数
        /// </summary>
        internal static void DeleteParameter(Func<GetExSelectedModel> GetSelectedDic, Func<int> aMaxCount, ELocalMateriayType aType, Action aRefresh)
        {
            // The whole command sits in this try, so exceptions that reach this method are logged
            // rather than rethrown. AddParameter has no such guard.
            try
            {
                var title = "批量删除参数";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title); //进度条
                GetExSelectedModel _Dic = null;
                ConcurrentDictionary<long, List<long>> GroupIds = new ConcurrentDictionary<long, List<long>>();
                ConcurrentDictionary<long, List<long>> PlanIds = new ConcurrentDictionary<long, List<long>>();
                CustomProgress.Run(_Progress, title, "正在删除参数", (customProgress) =>
                {
                    var maxCount = aMaxCount?.Invoke() ?? 0;
                    customProgress.ReportProgress(0, maxCount);
                    _Progress.SetValue(0);
                    _Dic = GetSelectedDic?.Invoke();
                    // The same early-exit rule applies as in AddParameter: a null selection, or an
                    // empty GetDic without IsExceptSelected, completes at once.
                    if (_Dic == null || (_Dic.GetDic.Count == 0 && (!_Dic.IsExceptSelected))) //数据异常或没有选择的账户
                    {
                        customProgress.Completed();
                        return;
                    }
                    //遍历所有账户数据
                    switch (aType)
                    {
                        case ELocalMateriayType.Keyword: //关键词
                            Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                if (_Progress.IsCancel) return;

                                List<long> RefPlanIDs;
                                List<long> RefGroupIDs;
                                // Unlike the add path, deletion takes no count, URL options or
                                // result flag; maxCount serves only the initial progress report.
                                BKeyword.DeleteParameter(_Progress, acc.Index.ID, _Dic, out RefGroupIDs, out RefPlanIDs);
                                GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                                PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                            });
                            break;
                        case ELocalMateriayType.Idea: //创意
                            Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                if (_Progress.IsCancel) return;

                                List<long> RefPlanIDs;
                                List<long> RefGroupIDs;
                                BIdea.DeleteParameter(_Progress, acc.Index.ID, _Dic, out RefGroupIDs, out RefPlanIDs);
                                GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                                PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                            });
                            break;
                        case ELocalMateriayType.CrownStyle: //皇冠样式
                            Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                if (_Progress.IsCancel) return;
                                List<long> RefPlanIDs;
                                List<long> RefGroupIDs;
                                BCrownStyle.DeleteParameter(_Progress, acc.Index.ID, _Dic, out RefGroupIDs, out RefPlanIDs);
                                GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                                PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                            });
                            break;
                        case ELocalMateriayType.Crown: //皇冠
                            Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                if (_Progress.IsCancel) return;
                                List<long> RefPlanIDs;
                                List<long> RefGroupIDs;
                                BCrownList.DeleteParameter(_Progress, acc.Index.ID, _Dic,  out RefGroupIDs, out RefPlanIDs);
                                GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                                PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                            });
                            break;
                        case ELocalMateriayType.CrownCommonKey: //皇冠通用词
                            Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                if (_Progress.IsCancel) return;
                                List<long> RefPlanIDs;
                                List<long> RefGroupIDs;
                                BCrownCommonKey.DeleteParameter(_Progress, acc.Index.ID, _Dic, out RefGroupIDs, out RefPlanIDs);
                                GroupIds[acc.Index.ID] = RefGroupIDs == null ? new List<long>() : RefGroupIDs;
                                PlanIds[acc.Index.ID] = RefPlanIDs == null ? new List<long>() : RefPlanIDs;
                            });
                            break;
                    }

                    if (_Progress.IsCancel) return;
                    customProgress.Completed();
                });
                // These are called directly rather than through Invoke as in AddParameter; the
                // effect is the same.
                DeleteManager.SetTreeFont(ELocalMateriayType.Group, GroupIds, FontWeights.Bold);
                DeleteManager.SetTreeFont(ELocalMateriayType.PlanPc, PlanIds, FontWeights.Bold);
                if (aRefresh != null) aRefresh();
            }
            catch (Exception ex)
            {
                // Failures go to the "操作" log under this command's title, and nothing is shown or
                // returned to the caller.
                log4net.LogManager.GetLogger("操作").Error("批量删除参数", ex);
            }
        }

        /// <summary> CrownListControl's batch edit: the client's batch popup (ModuleBatchAdd, whose editor is BatchEdit), as KeywordControl's. </summary>
        internal static void BatchEdit(Func<GetExSelectedModel> GetSelectedDic, Func<int> aMaxCount, ELocalMateriayType aType, Action aRefresh) =>
            OpenBatchAdd(GetSelectedDic, aMaxCount, aType, aRefresh);

        /// <summary>
        /// CrownCommonKeyControl's copy of the parameters (复制参数): no file shows its work; it adds the tracking
        /// parameters (DefaultValueConfig) to both URLs of the selected rows, at their end, through AddParameter (a choice).
        /// </summary>
        internal static void CopyParameter(Func<GetExSelectedModel> GetSelectedDic, Func<int> aMaxCount, ELocalMateriayType aType, Action aRefresh)
        {
            // This local exists only to satisfy the ref parameter; it is not read afterwards, so
            // callers get no success status.
            bool result = false;
            // The fixed MUrlParam values are passed as they stand; everything else, including the
            // refresh, follows AddParameter's path.
            AddParameter(GetSelectedDic, aMaxCount, aType, aRefresh, new MUrlParam { Type = new List<int> { 0, 1 }, Position = 0 }, ref result);
        }

        /// <summary>
        /// 模板追踪URL后缀
        /// </summary>
        internal static void Edit(Func<GetExSelectedModel> GetSelectedDic, int aMaxCount, ELocalMateriayType aType, MConditionTemplate aTemplate, Action aRefresh, Func<int> aGetCount = null)
        {
            // Exceptions that reach this method are logged under the command title and not
            // rethrown.
            try
            {
                var title = "模板追踪URL后缀";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title); //进度条
                // This placeholder is replaced inside the callback by the delegate's result, which
                // may be null.
                GetExSelectedModel getExSelected = new GetExSelectedModel();
                CustomProgress.Run(_Progress, title, "正在追踪...", (customProgress) =>
                {
                    // When aGetCount is given, it replaces the passed aMaxCount inside the
                    // callback, so the count is read when the dialog runs rather than at call
                    // time.
                    if (aGetCount != null) aMaxCount = aGetCount();
                    customProgress.ReportProgress(0, aMaxCount);
                    _Progress.SetValue(0);
                    getExSelected = GetSelectedDic?.Invoke();
                    // Unlike add and delete, a null GetDic also counts as no selection here.
                    if (getExSelected == null || getExSelected.GetDic == null || (getExSelected.GetDic.Count == 0 && (!getExSelected.IsExceptSelected))) //数据异常或没有选择的账户
                    {
                        customProgress.Completed();
                        return;
                    }
                    //遍历所有账户数据
                    switch (aType)
                    {
                        // An Idea selection runs no per-account step here, and the callback
                        // proceeds straight to Completed.
                        case ELocalMateriayType.Idea: //创意
                            break;
                        case ELocalMateriayType.Keyword: //关键词
                            Parallel.ForEach(getExSelected.mIndexs, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                if (_Progress.IsCancel) return;
                                // TrackURL returns no group or plan IDs, so this command bolds no
                                // tree nodes and only refreshes.
                                BKeyword.TrackURL(acc.Index.ID, aTemplate, getExSelected, _Progress);
                            });
                            break;
                    }

                    if (_Progress.IsCancel) return;
                    customProgress.Completed();
                });
                // Refresh runs after Run, including after a cancel or an empty selection.
                if (aRefresh != null) aRefresh();
            }
            catch (Exception ex)
            {
                // The logger name matches the one DeleteParameter uses, with this command's title
                // as the message.
                log4net.LogManager.GetLogger("操作").Error("模板追踪URL后缀", ex);
            }
        }





    }
}
