/*
 * Runs batch restores across accounts behind a progress dialog, then shows a success tip, sends a
 * tracking click and calls DeleteManager.Refresh for the accounts involved. All three public
 * methods follow the same order: create a Progress, fetch the selection inside
 * ProgressHelper.ProgressCall, restore each account in parallel while summing success counts, and
 * call Finish unless cancelled. The code after ProgressCall reads the selection and count set
 * inside the callback, and an empty selection or a cancel skips the tip, tracking and refresh.
 * RestoreFeedIdea picks the business class from the material type, while Restore and Restore_New
 * take the per-account restore as a delegate.
 */
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Concurrent;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    public class RestoreManager
    {
        #region RestoreFeedIdea

        /// <summary>
        /// Restores the ideas chosen per account: aGetDic supplies account id to idea ids, and
        /// aMaxCount sets the progress total and the denominator of the success tip.
        /// </summary>
        public static void RestoreFeedIdea(Func<Dictionary<long, List<long>>> aGetDic, int aMaxCount, Action RefreshGrid, ELocalMateriayType materiayType)
        {
            #region Restore
            // Parallel workers share _Count, so each addition is made under _lock.
            int _Count = 0;
            object _lock = new object();
            try
            {
                Progress _Progress = null;
                string _message = ProgressTitle.批量还原;
                _Progress = new Progress(_message);
                Dictionary<long, List<long>> _Dic = null;
                ProgressHelper.ProgressCall(_Progress, _message, "正在还原...", customprogress =>
                {
                    customprogress.ReportProgress(0, aMaxCount);
                    _Progress.SetComplete(ProgressState.Execute);
                    _Progress.TotalValue = aMaxCount;
                    // With a null aGetDic this yields null and the callback returns at once,
                    // leaving the progress unfinished.
                    _Dic = aGetDic?.Invoke();
                    if (_Dic == null || _Dic.Count == 0)
                        return;
                    // The keys are copied to a list before the parallel loop, and each account is
                    // handled once; a cancel stops accounts not yet started, but running ones
                    // complete.
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        if (_Progress.IsCancel)
                            return;
                        int _SuccessCount = RestoreFeedIdea(account, _Dic[account], _Progress, materiayType);
                        lock (_lock)
                            _Count += _SuccessCount;
                    });
                    // The return inside the lambda only leaves the callback, which is why the same
                    // checks are repeated after ProgressCall.
                    if (_Progress.IsCancel)
                        return;
                    customprogress.Finish();
                });

                if (_Dic == null || _Dic.Count == 0)
                    return;
                if (_Progress.IsCancel)
                    return;
                // The tip compares successes with the requested total, for example 8 restored out
                // of aMaxCount 10.
                DeleteManager.ShowSuccessTip(_message, _Count, aMaxCount);
                TrackingManager.ClickAsync(ETrackCode.批量还原, 1009001, "批量还原函数", materiayType.GetAttachBinderData());
                // Every key of the selection is passed to the refresh, including accounts that
                // restored nothing.
                DeleteManager.Refresh?.Invoke(materiayType, _Dic.Keys.ToList());
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failure looks to the caller like a
                // normal return with no tip.
                ErrorLocalDbLogger.Error("RestoreIdea", ex);
            }
            #endregion
        }

        /// <summary>
        /// One account's share of RestoreFeedIdea: the type the idea screen passes picks the business class
        /// that restores the ids on the account's store.
        /// </summary>
        internal static int RestoreFeedIdea(long account, List<long> ids, Progress _Progress, ELocalMateriayType materiayType)
        {
            // A material type not listed below leaves the count at 0, so that account adds nothing
            // to the total.
            int _SuccessCount = 0;
            switch (materiayType)
            {
                case ELocalMateriayType.FeedIdea:
                    _SuccessCount = BIdea.RestoreIdea(account, ids, _Progress);//按账户还原创意
                    break;
                case ELocalMateriayType.SmallPic:
                    _SuccessCount = BSmallPic.RestoreIdea(account, ids, _Progress);//按账户还原创意
                    break;
                case ELocalMateriayType.VerPic:
                    _SuccessCount = IdeaVerPicManager.RestoreIdea(account, ids, _Progress);//按账户还原创意
                    break;
                case ELocalMateriayType.ThreePic:
                    _SuccessCount = BThreePic.RestoreIdea(account, ids, _Progress);//按账户还原创意
                    break;
                case ELocalMateriayType.HorVideo:
                    _SuccessCount = BIdeaHor.RestoreIdea(account, ids, _Progress);//按账户还原创意
                    break;
                case ELocalMateriayType.VerVideo:
                    _SuccessCount = BIdeaVer.RestoreIdea(account, ids, _Progress);//按账户还原创意
                    break;
                case ELocalMateriayType.TopViewVerVideo:
                    _SuccessCount = BIdeaTopViewVerVideo.RestoreIdea(account, ids, _Progress);//按账户还原创意
                    break;
                case ELocalMateriayType.ProceduralCreativityIdea:
                    _SuccessCount = BProceduralIdea.RestoreIdea(account, ids, _Progress);//按账户还原创意
                    break;
            }
            return _SuccessCount;
        }

        #endregion

        #region Restore

        /// <summary>
        /// Restore loop that takes the per-account restore as aFunc. Its return values are added
        /// up into _Count for the success tip.
        /// </summary>
        public static void Restore(Func<Dictionary<long, List<long>>> aGetDic, int aMaxCount, ELocalMateriayType aType, Func<long, List<long>, Progress, int> aFunc, Action RefreshGrid = null)
        {
            #region Restore
            try
            {
                // Unlike RestoreFeedIdea, this path does not call SetComplete before starting.
                int _Count = 0;
                // The title is the type's attached text plus the batch-restore suffix, and it also
                // heads the success tip.
                string _message = aType.GetAttachBinderData() + "批量还原";
                Progress _Progress = null;
                _Progress = new Progress(_message);
                Dictionary<long, List<long>> _Dic = null;
                ProgressHelper.ProgressCall(_Progress, _message, "正在还原...", customprogress =>
                {
                    customprogress.ReportProgress(0, aMaxCount);
                    _Progress.TotalValue = aMaxCount;
                    _Dic = aGetDic?.Invoke();
                    if (_Dic == null || _Dic.Count == 0)
                        return;
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        if (_Progress.IsCancel)
                            return;
                        // Interlocked.Add keeps the shared sum correct across workers, and a null
                        // aFunc adds 0 for each account.
                        Interlocked.Add(ref _Count, aFunc?.Invoke(account, _Dic[account], _Progress) ?? 0);
                    });
                    if (_Progress.IsCancel)
                        return;
                    customprogress.Finish();
                });

                if (_Dic == null || _Dic.Count == 0)
                    return;
                if (_Progress.IsCancel)
                    return;
                DeleteManager.ShowSuccessTip(_message, _Count, aMaxCount);
                TrackingManager.ClickAsync(ETrackCode.批量还原, 1009001, "批量还原函数", aType.GetAttachBinderData());
                DeleteManager.Refresh?.Invoke(aType, _Dic.Keys.ToList());
            }
            catch (Exception ex)
            {
                ErrorLocalDbLogger.Error("RestoreIdea", ex);
            }
            #endregion
        }
        #endregion

        #region Restore 程序化创意还原

        /// <summary>
        /// Restore variant for a grid selection: aGetDic builds a GetExSelectedModel from the grid
        /// and search conditions, and aFunc gets each account id together with the whole model.
        /// </summary>
        public static void Restore_New(Func<ExGridData, SearchIndex[], GetExSelectedModel> aGetDic, ExGridData dataGrid, SearchIndex[] mCondition
            , int aMaxCount, ELocalMateriayType aType, Func<long, GetExSelectedModel, Progress, int> aFunc)
        {
            #region Restore
            try
            {
                int _Count = 0;
                string _message = aType.GetAttachBinderData() + "批量还原";
                Progress _Progress = null;
                _Progress = new Progress(_message);
                GetExSelectedModel _Dic = null;
                // Gathers the ids of accounts actually visited so the refresh is limited to them.
                ConcurrentBag<long> accountIds = new ConcurrentBag<long>();
                ProgressHelper.ProgressCall(_Progress, _message, "正在还原...", customprogress =>
                {
                    customprogress.ReportProgress(0, aMaxCount);
                    _Progress.TotalValue = aMaxCount;
                    _Dic = aGetDic?.Invoke(dataGrid, mCondition);
                    // Only null is checked here; an empty mIndexs runs no workers and still
                    // reaches Finish and the tip with a count of 0.
                    if (_Dic == null)
                        return;
                    Parallel.ForEach(_Dic.mIndexs, account =>
                    {
                        if (_Progress.IsCancel)
                            return;
                        // Each call gets the full selection model, so aFunc must pick out the
                        // items for the account it is given.
                        Interlocked.Add(ref _Count, aFunc?.Invoke(account.Index.ID, _Dic, _Progress) ?? 0);

                        // The id is added even when aFunc restored nothing; a repeated id in
                        // mIndexs is processed twice and appears twice in the refresh list.
                        accountIds.Add(account.Index.ID);
                    });
                    if (_Progress.IsCancel)
                        return;
                    customprogress.Finish();
                });

                if (_Dic == null)
                    return;
                if (_Progress.IsCancel)
                    return;
                DeleteManager.ShowSuccessTip(_message, _Count, aMaxCount);
                TrackingManager.ClickAsync(ETrackCode.批量还原, 1009001, "批量还原函数", aType.GetAttachBinderData());
                // Accounts skipped because of a cancel would be missing here, but a cancel already
                // returns above.
                DeleteManager.Refresh?.Invoke(aType, accountIds.ToList());
            }
            catch (Exception ex)
            {
                ErrorLocalDbLogger.Error("RestoreIdea", ex);
            }
            #endregion
        }
        #endregion
    }
}
