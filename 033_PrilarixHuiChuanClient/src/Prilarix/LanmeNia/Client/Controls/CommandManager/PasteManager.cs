/*
 * Pastes copied or cut items under a set of target parents while a progress dialog is shown. One
 * method handles mind-map topics and the other handles courseware documents. Each method first
 * sizes the progress total. It then gives every target parent to the caller's aAction callback in
 * parallel, passing the source map and one shared Progress object that holds both the counter and
 * the cancel flag. When the dialog run returns, DeleteManager.Refresh is raised for the target
 * parents, and for a cut also for the source keys. Failures are logged and swallowed, so callers
 * get no exception back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.Common;
using Prilarix.LanmeNia.Model;
using Log = Prilarix.Common.Log;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.LanmeNia.Client.Controls.CommandManager
{
    /// <summary>
    /// Holds no state of its own; everything shared lives in locals captured by the progress
    /// lambdas.
    /// </summary>
    public class PasteManager
    {
        /// <summary>
        ///  粘贴主题 ,  拷贝模式or剪切模式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteIdea(string aTitle, Dictionary<long, List<Int64>> _SourceDic, Dictionary<long, Dictionary<long, List<Int64>>> _TargetParent, CopyCutPasteModel data, Action<long, Dictionary<long, List<long>>, CopyCutPasteType, Dictionary<long, List<long>>, Prilarix.Common.Progress> aAction)
        {
            #region 方法复制

            try
            {

                // The same Progress instance goes to the dialog and to every aAction call, so
                // aAction advances it and reads IsCancel from it.
                var _Progress = new Prilarix.Common.Progress(aTitle);
                Prilarix.LanmeNia.Client.Controls.ProgressDialog.Run(_Progress,
                    aTitle
                    , Language.Translate("复制思维导图")
                    , new Action<CustomProgress>((customProgress) =>
                     {
                         //计算总进度
                         int totalVlaue = 0;
                         foreach (var s in _SourceDic.Values)
                         {
                             totalVlaue += s.Count;
                         }
                         int totalVlaue1 = 0;
                         foreach (var s1 in _TargetParent)
                         {
                             foreach (var s2 in s1.Value)
                             {
                                 totalVlaue1 += s2.Value.Count;
                             }
                         }
                         // The total is the source item count times the count of ids under all
                         // target parents. For example, sources {1:[a,b],2:[c]} give 3 and one
                         // target with inner map {7:[p,q]} gives 2, so the total is 6. An empty
                         // side makes the total 0.
                         var totalVlaue2 = totalVlaue * totalVlaue1;
                         customProgress.ReportProgress(0, totalVlaue2);
                         _Progress.TotalValue = totalVlaue2;
                         _Progress.SetValue(0);
                         // Up to four target parents run at once, so aAction is called
                         // concurrently and shares _SourceDic and _Progress across threads.
                         Parallel.ForEach(_TargetParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                          {
                              // Cancel is checked only before a parent starts, so parents already
                              // inside aAction run to the end of their call.
                              if (_Progress.IsCancel)
                              {
                                  return;
                              }
                              var list = _TargetParent[item];
                              //将idlist绑定到父节点 执行copy
                              aAction(item, list, data.EditType, _SourceDic, _Progress);
                          });
                         // On cancel the dialog is not completed, but the refresh after Run still
                         // happens for whatever was already pasted.
                         if (_Progress.IsCancel)
                         {
                             return;
                         }
                         customProgress.CompleteProgress();
                     }));

                // Refresh is null-checked, so nothing is refreshed when no handler is attached.
                Prilarix.LanmeNia.Client.Controls.CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.MindMap, _TargetParent.Keys.ToList());
                // A cut refreshes the source keys as well; a copy leaves them out.
                if (data.EditType == CopyCutPasteType.Cut)
                { 
                    Prilarix.LanmeNia.Client.Controls.CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.MindMap, _SourceDic.Keys.ToList());
                }

            }
            catch (Exception ex)
            {
                // The error is only logged and is not rethrown.
                Prilarix.Common.Log.Log4Manager.LanmeNiaLogger.Error("复制失败", ex);
            }

            #endregion


        }
        /// <summary>
        /// 粘贴课件材料 ,  拷贝模式or剪切模式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteComponet(string aTitle, Dictionary<long, List<Int64>> _SourceDic, Dictionary<long, Dictionary<long, List<Int64>>> _TargetParent, CopyCutPasteModel data, Action<long, CopyCutPasteType, Dictionary<long, List<Int64>>, Prilarix.Common.Progress> aAction)
        {
            #region 方法复制

            try
            {

                var _Progress = new Prilarix.Common.Progress(aTitle);
                Prilarix.LanmeNia.Client.Controls.ProgressDialog.Run(_Progress,
                    aTitle
                    , Language.Translate("复制文档")
                    , new Action<CustomProgress>((customProgress) =>
                    {
                        //计算总进度
                        int totalVlaue = 0;
                        foreach (var s in _SourceDic.Values)
                        {
                            totalVlaue += s.Count;
                        }
                        // Here the total is the source item count times the number of target
                        // parents, and the inner lists are not counted. For example, 3 source
                        // items under 2 parents give 6.
                        int totalVlaue1 = _TargetParent.Keys.Count;
                        var totalVlaue2 = totalVlaue * totalVlaue1;
                        customProgress.ReportProgress(0, totalVlaue2);
                        _Progress.TotalValue = totalVlaue2;
                        _Progress.SetValue(0);
                        // Unlike PasteIdea, aAction receives only the parent id and not that
                        // parent's inner map.
                        Parallel.ForEach(_TargetParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                        {
                            if (_Progress.IsCancel)
                            {
                                return;
                            }
                            var list = _TargetParent[item];
                            //将idlist绑定到父节点 执行copy
                            aAction(item, data.EditType, _SourceDic, _Progress);
                        });
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        customProgress.CompleteProgress();
                    }));

                // As in PasteIdea, this refresh runs after Run returns, even when the paste was
                // cancelled.
                Prilarix.LanmeNia.Client.Controls.CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.MindMap, _TargetParent.Keys.ToList());
                if (data.EditType == CopyCutPasteType.Cut)
                {
                    Prilarix.LanmeNia.Client.Controls.CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.MindMap, _SourceDic.Keys.ToList());
                }


            }
            catch (Exception ex)
            {
                Prilarix.Common.Log.Log4Manager.LanmeNiaLogger.Error("复制失败", ex);
            }

            #endregion
        }
    }
}
