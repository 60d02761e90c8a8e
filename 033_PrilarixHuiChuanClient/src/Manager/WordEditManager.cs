/*
 * Fans a batch keyword edit out over selected accounts, running a caller-supplied action for each
 * account in parallel and then refreshing the view. The caller supplies a map from edit type to
 * action, and the edit model picks both the action and the sub-model passed to it. WordEdit takes
 * a per-account list of ids, while WordEdit_New takes a selection object whose index entries drive
 * the loop. After the loop, either the delete manager's refresh or the caller's callback runs,
 * depending on backup flags.
 */
using Prilarix.Control;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Login.V3;
using QuaveNor;
using QuaveNor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
// CommandManager.DeleteManager: the client's Controls.CommandManager namespace.
using CommandManager = Prilarix.HuiChuan.Client.Controls.CommandManager;

namespace Prilarix.HuiChuan.Client.Manager
{
    /// <summary>
    /// Stateless holder of the two static dispatch methods.
    /// </summary>
    public class WordEditManager
    {

        /// <summary>
        /// For each account key of aSelectedDic, the chosen action gets the progress, the account
        /// id, that account's id list and the sub-model for the edit type; for example, {1:[10,11],
        /// 2:[20]} with WordDeleteEdit gives two calls, (p,1,[10,11],WordDeleteEditModel) and
        /// (p,2,[20],WordDeleteEditModel), in no fixed order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEdit(ELocalMateriayType aType, Prilarix.Common.Progress aProgress, Dictionary<long, List<long>> aSelectedDic, Prilarix.ExControl.WordEditModel aModel, Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>> aActionDic, Action aRefresh = null)
        {
            try
            {
                // With no action registered for the edit type, the method returns before any work
                // or refresh.
                if (!aActionDic.TryGetValue(aModel.EWordEditType, out Action<Prilarix.Common.Progress, long, List<long>, object> _Action))
                {
                    return;
                }
                // An edit type not listed below runs no action but still reaches the refresh step.
                switch (aModel.EWordEditType)
                {
                    case EWordEditType.WordCommonEdit:
                        // At most four accounts are processed at once, so the action must tolerate
                        // concurrent calls.
                        Parallel.ForEach(aSelectedDic.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (acc) =>
                 {
                     // Cancellation is checked once per account before its action starts; accounts
                     // already running finish, and later ones are skipped.
                     if (aProgress != null && aProgress.IsCancel)
                     {
                         return;
                     }
                     var ttttt = aSelectedDic[acc];
                     _Action?.Invoke(aProgress, acc, ttttt, aModel.WordCommonEditModel);
                 });
                        break;
                    case EWordEditType.WordDeleteEdit:
                        Parallel.ForEach(aSelectedDic.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (acc) =>
                 {
                     if (aProgress != null && aProgress.IsCancel)
                     {
                         return;
                     }
                     var ttttt = aSelectedDic[acc];
                     _Action?.Invoke(aProgress, acc, ttttt, aModel.WordDeleteEditModel);
                 });

                        break;
                    case EWordEditType.WordReplaceEdit:
                        Parallel.ForEach(aSelectedDic.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (acc) =>
                 {
                     if (aProgress != null && aProgress.IsCancel)
                     {
                         return;
                     }
                     var ttttt = aSelectedDic[acc];
                     _Action?.Invoke(aProgress, acc, ttttt, aModel.WordReplaceEditModel);
                 });
                        break;
                    case EWordEditType.WordInsertEdit:
                        Parallel.ForEach(aSelectedDic.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (acc) =>
                 {
                     if (aProgress != null && aProgress.IsCancel)
                     {
                         return;
                     }
                     var ttttt = aSelectedDic[acc];
                     _Action?.Invoke(aProgress, acc, ttttt, aModel.WordInsertEditModel);
                 });
                        break;
                }
                //刷新处理一下
                if (aSelectedDic!=null) {
                    // The refresh is handed to InvokeHelper.Invoke only after all parallel work
                    // has finished, because Parallel.ForEach returns once every iteration is done.
                    InvokeHelper.Invoke(() =>
                    {
                        // All four sub-models' backup flags are checked, not just the one for the
                        // active edit type.
                        if (aModel.WordCommonEditModel?.NeedBackup is true ||
                        aModel.WordDeleteEditModel?.NeedBackup is true ||
                        aModel.WordInsertEditModel?.NeedBackup is true ||
                        aModel.WordReplaceEditModel?.NeedBackup is true)
                        {
                            // When backup is requested, the delete manager refresh receives the
                            // material type and the edited account ids, and aRefresh is not
                            // called.
                            CommandManager.DeleteManager.Refresh?.Invoke(aType, aSelectedDic.Keys.ToList());
                            return;
                        }
                        aRefresh?.Invoke();
                    });
                }


            }
            catch (Exception ex)
            {
                // Exceptions from the parallel loops arrive here as AggregateException and are
                // only logged, so the caller gets no error and no refresh runs.
                Log.WriteLog().Error("图片批量修改失败:", ex);
            }

        }
        /// <summary>
        /// Same dispatch as WordEdit, but the loop walks aSelectedDic.mIndexs, and each call
        /// receives the entry's Index.ID together with the whole selection object rather than a
        /// per-account id list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEdit_New(ELocalMateriayType aType, Prilarix.Common.Progress aProgress, GetExSelectedModel aSelectedDic, Prilarix.ExControl.WordEditModel aModel, Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, GetExSelectedModel, object>> aActionDic, Action aRefresh = null)
        {
            try
            {
                if (!aActionDic.TryGetValue(aModel.EWordEditType, out Action<Prilarix.Common.Progress, long, GetExSelectedModel, object> _Action))
                {
                    return;
                }
                switch (aModel.EWordEditType)
                {
                    case EWordEditType.WordCommonEdit:
                        // Each mIndexs entry yields one call, again at most four at a time, so a
                        // repeated ID in mIndexs makes the action run more than once for that id.
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (acc) =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            _Action?.Invoke(aProgress, acc.Index.ID, aSelectedDic, aModel.WordCommonEditModel);
                        });
                        break;
                    case EWordEditType.WordDeleteEdit:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (acc) =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            _Action?.Invoke(aProgress, acc.Index.ID, aSelectedDic, aModel.WordDeleteEditModel);
                        });

                        break;
                    case EWordEditType.WordReplaceEdit:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (acc) =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            _Action?.Invoke(aProgress, acc.Index.ID, aSelectedDic, aModel.WordReplaceEditModel);
                        });
                        break;
                    case EWordEditType.WordInsertEdit:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (acc) =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            _Action?.Invoke(aProgress, acc.Index.ID, aSelectedDic, aModel.WordInsertEditModel);
                        });
                        break;
                }
                //刷新处理一下
                if (aSelectedDic!=null) {
                    InvokeHelper.Invoke(() =>
                    {
                        if (aModel.WordCommonEditModel?.NeedBackup is true ||
                        aModel.WordDeleteEditModel?.NeedBackup is true ||
                        aModel.WordInsertEditModel?.NeedBackup is true ||
                        aModel.WordReplaceEditModel?.NeedBackup is true)
                        {
                            // Unlike WordEdit, a backup request here skips refreshing entirely.
                            return;
                        }
                        aRefresh?.Invoke();
                    });
                }


            }
            catch (Exception ex)
            {
                Log.WriteLog().Error("图片批量修改失败:", ex);
            }

        }


    }
}
