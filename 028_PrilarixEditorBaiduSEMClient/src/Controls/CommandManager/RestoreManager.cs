/*
 * Restores plans, groups, keywords, ideas, industry URLs and OCPC settings for a set of accounts.
 * All methods except RestoreIndustryUrl open a Progress dialog and, inside its callback, run
 * Parallel.ForEach over the accounts, passing each account ID to the matching B* business method
 * and gathering per-account results under a lock. Once the dialog step is done, and only if it was
 * not cancelled, the grid is notified. That happens through a static callback (this class's
 * RefreshMater, or DeleteManager.Refresh or RefreshMater) or through the RefreshGrid delegate
 * passed in. RestoreIndustryUrl instead hands one Progress per account to
 * BatchOperation.RunParallel. Exceptions are caught and logged, never rethrown.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    using Progress = Prilarix.Common.Progress;

    /// <summary>
    /// Every method is static and builds its own Progress, accumulators and result map on each
    /// call, so calls share no results; the only shared member is RefreshMater.
    /// </summary>
    public class RestoreManager
    {
        /// <summary>
        /// Static subscriber notified by RestoreKeyword and RestoreIdea with the material type and
        /// a map from account ID to the distinct IDs returned for it; when nothing is subscribed
        /// the null-conditional call skips the notification.
        /// </summary>
        public static System.Action<ELocalMateriayType, Dictionary<long, List<long>>> RefreshMater;
        /// <summary>
        /// 还原计划
        /// </summary>
        public static void RestorePlan(GetExSelectedModel aDic, int aMaxCount, bool Ischeak)
        {
            try
            {
                // A string literal is interned, so every call of RestorePlan locks the same
                // object, even concurrent ones.
                object _lock = "RestorePlan";
                int _Count = 0;

                string aTitle = "恢复计划";
                // Account IDs are added before the cancel check, so Acc lists every account the
                // loop reached; it is only passed on when the run was not cancelled.
                List<long> Acc = new List<long>();
                Progress _Progress = new Progress(aTitle, null);

                // Declared outside the callback so the code after StarProgressUI can read what the
                // callback assigned.
                GetExSelectedModel _Dic = null;
                _Progress.StarProgressUI(aTitle, "默认使用账户级选择账户下所有计划", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    _Dic = aDic;
                    // A null model ends the callback. An empty GetDic ends it unless
                    // IsExceptSelected is set; for example, an empty GetDic with IsExceptSelected
                    // true still restores for every entry in mIndexs.
                    if (_Dic == null || _Dic.GetDic.Count == 0)
                    {
                        if (_Dic == null || !_Dic.IsExceptSelected)
                        {
                            return;
                        }
                    }
                    // ToList iterates a new list, so the loop does not enumerate mIndexs itself;
                    // each entry's Index.ID is the account ID handed to BPlan.
                    Parallel.ForEach(_Dic.mIndexs.ToList(), account =>
                    {
                        lock (_lock)
                        {
                            Acc.Add(account.Index.ID);
                        }
                        // Cancellation only stops accounts that have not started; calls already
                        // inside BPlan.RestorePlan run to their end.
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        int ttt = BPlan.RestorePlan(account.Index.ID, _Dic, _Progress, Ischeak);
                        lock (_lock)
                        {
                            _Count += ttt;
                        }
                    });
                    // CloseProgressUI is reached only on normal completion; a cancelled run leaves
                    // closing the dialog to the Progress itself.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    p.CloseProgressUI();
                }, null, 100);
                if (_Progress.IsCancel)
                {
                    return;
                }
                // The plan grid is refreshed with the list of visited account IDs, not with
                // per-account ID lists as the other methods use.
                DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, Acc);
            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller gets no result or error signal.
                LogHelper.Error("XXXXX", ex);
            }
        }
        /// <summary>
        /// 还原单元
        /// </summary>
        public static void RestoreGroup(GetExSelectedModel model, int aMaxCount, bool Ischeak)
        {
            try
            {
                Dictionary<long, List<long>> _Mater = new Dictionary<long, List<long>>();
                object _lock = "RestoreGroup";
                int _Count = 0;
                string aTitle = "恢复单元";
                Progress _Progress = new Progress(aTitle, null);

                Dictionary<long, List<long>> _Dic = null;
                _Progress.StarProgressUI(aTitle, "默认使用账户级选择账户下所有单元", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    // The selection is kept in _Dic so the same empty-selection test can be
                    // repeated after the dialog step.
                    _Dic = model.GetDic;
                    if (_Dic == null || _Dic.Count == 0)
                    {
                        if (!model.IsExceptSelected)
                        {
                            return;
                        }
                    }
                    Parallel.ForEach(model.mIndexs.ToList(), account =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                             List<long> Pla;
                        // BGroup.RestoreGroup returns a count and, through Pla, the IDs it reports
                        // for that account.
                        int ttt = BGroup.RestoreGroup(account.Index.ID, model, out Pla, _Progress, Ischeak);
                        lock (_lock)
                        {
                            _Count += ttt;
                            // The ContainsKey branch is overwritten on the next line, so each
                            // entry always ends up as the distinct Pla; for example, Pla [5, 5, 7]
                            // is stored as [5, 7]. If an account ID appears twice in mIndexs, the
                            // call that finishes last wins.
                            if(!_Mater.ContainsKey(account.Index.ID))
                            {
                                _Mater[account.Index.ID] = new List<long>();
                            }
                            _Mater[account.Index.ID] = Pla.Distinct().ToList();
                        }
                    });
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    p.CloseProgressUI();
                }, null, 0);

                // An empty selection skips the refresh unless IsExceptSelected is set, in which
                // case everything was restored and the grid is refreshed.
                if ((_Dic == null || _Dic.Count == 0) && !model.IsExceptSelected)
                {
                    return;
                }

                if (_Progress.IsCancel)
                {
                    return;
                }
                // Group results go to DeleteManager.RefreshMater under PotionName, not to this
                // class's RefreshMater.
                DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.PotionName, _Mater);
            }
            catch (Exception ex)
            {
                LogHelper.Error("XXXXX", ex);
            }
        }
        /// <summary>
        /// 还原关键词
        /// </summary>
        public static void RestoreKeyword(GetExSelectedModel _model, int aMaxCount,  Action RefreshGrid, Func<int> aGetCount)
        {
            try
            {
                Dictionary<long, List<long>> _Mater = new Dictionary<long, List<long>>();
                object _lock = "RestoreKeyword";
                int _Count = 0;

                string aTitle = "恢复关键词";
                Progress _Progress = new Progress(aTitle, null);

                Dictionary<long, List<long>> _Dic = null;
                _Progress.StarProgressUI(aTitle, "默认使用账户级选择账户下所有关键词", p =>
                {
                    // When aGetCount is supplied, it replaces the aMaxCount argument at the moment
                    // the dialog runs; otherwise the passed value is used as is.
                    if (aGetCount != null)
                    {
                        aMaxCount = aGetCount();
                    }
                    p.ReportProgress(0, aMaxCount);
                    _Dic = _model.GetDic;
                    if (_Dic == null || _Dic.Count == 0)
                    {

                        if (!_model.IsExceptSelected)
                        {
                            return;
                        }
                    }
                    Parallel.ForEach(_model.mIndexs.ToList(), account =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        List<long> Pla;
                        // Unlike plans and groups, keyword restore takes no Ischeak flag.
                        int ttt = BKeyword.RestoreKeyword(account.Index.ID, _model, out  Pla, _Progress);
                        lock (_lock)
                        {
                            _Count += ttt;
                            if (!_Mater.ContainsKey(account.Index.ID))
                            {
                                _Mater[account.Index.ID] = new List<long>();
                            }
                            _Mater[account.Index.ID] = Pla.Distinct().ToList();
                        }

                    });
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    p.CloseProgressUI();
                }, null, 0);


                if (_Progress.IsCancel)
                {
                    return;
                }
                // Keyword results are published through this class's RefreshMater, so only its
                // subscriber sees them.
                RefreshMater?.Invoke(ELocalMateriayType.Keyword, _Mater);
            }
            catch (Exception ex)
            {
                LogHelper.Error("XXXXX", ex);
            }
        }

        /// <summary>
        /// 还原创意
        /// </summary>
        public static void RestoreIdea(GetExSelectedModel model, int aMaxCount, Action RefreshGrid)
        {
            try
            {
                Dictionary<long, List<long>> _Mater = new Dictionary<long, List<long>>();


                string aTitle = "恢复创意";
                Progress _Progress = new Progress(aTitle, null);

                Dictionary<long, List<long>> _Dic = null;
                _Progress.StarProgressUI(aTitle, "默认使用账户级选择账户下所有创意", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    _Dic = model.GetDic;
                    if (_Dic == null || _Dic.Count == 0)
                    {
                        if (!model.IsExceptSelected)
                        {
                            return;
                        }
                    }
                    // mIndexs is enumerated directly, without a ToList copy, so it must not change
                    // while the loop runs.
                    Parallel.ForEach(model.mIndexs, account =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        List<long> Pla;
                        // The return value is ignored; only the IDs in Pla are collected.
                        BIdea.RestoreIdea(account.Index.ID, model,out Pla, _Progress);

                        // Locks the per-call result map itself, because this method has no
                        // separate lock object.
                        lock (_Mater)
                        {
                            if (!_Mater.ContainsKey(account.Index.ID))
                            {
                                _Mater[account.Index.ID] = new List<long>();
                            }
                            _Mater[account.Index.ID] = Pla.Distinct().ToList();
                        }
                        
                    });
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    p.CloseProgressUI();
                }, null, 0);
                if (_Progress.IsCancel)
                {
                    return;
                }
                RefreshMater?.Invoke(ELocalMateriayType.Idea, _Mater);

            }
            catch (Exception ex)
            {
                LogHelper.Error("XXXXX", ex);
            }
        }
        /// <summary>
        /// 还原行业URL
        /// </summary>
        public static void RestoreIndustryUrl(Dictionary<long, List<long>> aDic, int aMaxCount, Action RefreshGrid)
        {
            try
            {
                // This is the same interned literal as RestoreOcpc's lock, so the two methods
                // share one lock object.
                object _lock = "RestoreOcpc";
                int _Count = 0;

                // The factory builds one Progress per account key; its StartRunFunction restores
                // that account's ID list from aDic and adds the returned count to _Count.
                BatchOperation.RunParallel(aDic.Keys.ToList(), account => new Progress
                {
                    StartRunFunction = (p, parent) =>
                    {
                        int Count = Prilarix.Editor.BaiduSEM.Bll.BIndustryUrl.RestoreIndustryUrl(account, aDic[account]);
                        lock (_lock)
                        {
                            _Count += Count;
                        }
                        // Success is reported whatever the count, including zero.
                        return ProgressState.Success;
                    }
                }, "还原行业URL", "");
                // RefreshGrid is called after RunParallel returns, with no cancellation or result
                // check.
                if (RefreshGrid != null)
                {
                    RefreshGrid();
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("XXXXX", ex);
            }
        }
        /// <summary>
        /// 还原OCPC
        /// </summary>
        public static void RestoreOcpc(Dictionary<long, List<long>> aDic, int aMaxCount, Action RefreshGrid)
        {
            try
            {
                object _lock = "RestoreOcpc";
                int _Count = 0;

                string aTitle = "还原OCPC";
                Progress _Progress = new Progress(aTitle, null);

                Dictionary<long, List<long>> _Dic = null;
                _Progress.StarProgressUI(aTitle, "默认使用账户级选择账户下所有OCPC设置", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    _Dic = aDic;
                    // There is no IsExceptSelected path here: a null or empty dictionary means
                    // nothing is restored.
                    if (_Dic == null || _Dic.Count == 0)
                    {
                        return;
                    }
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        // Each account key is passed with its own ID list from the dictionary.
                        int ttt = BOcpc.RestoreOcpc(account, _Dic[account], _Progress);
                        lock (_lock)
                        {
                            _Count += ttt;
                        }
                    });
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    p.CloseProgressUI();
                }, null, 0);
                // Repeats the empty-input test outside the callback so RefreshGrid is not called
                // when nothing was selected.
                if (_Dic == null || _Dic.Count == 0)
                {
                    return;
                }

                if (_Progress.IsCancel)
                {
                    return;
                }
                // RefreshGrid is optional; a null delegate skips the refresh.
                if (RefreshGrid != null)
                {
                    RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("XXXXX", ex);
            }
        }
    }
}
