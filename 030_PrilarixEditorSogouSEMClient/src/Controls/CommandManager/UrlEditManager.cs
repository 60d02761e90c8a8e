/*
 * Applies one URL edit to every selected entry of a single material type, then flags the affected
 * plans and groups in the tree. For each selected entry, the business class that matches the type
 * is called on up to four threads, and it returns plan and group ID lists through out parameters.
 * Those lists are gathered into concurrent dictionaries keyed by the entry's ID. Afterwards, on
 * the UI dispatcher, both dictionaries are passed with bold weight to DeleteManager.SetTreeFont,
 * and then the caller's refresh callback runs. Any exception is logged and swallowed.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager
{
    // Prilarix.Common.Progress, named plainly: the sibling namespace Controls.Progress (CustomProgress) hides it
    using Progress = Prilarix.Common.Progress;

    public class UrlEditManager
    {
        /// <summary>
        /// 编辑Url
        /// </summary>
        public static void UrlEdit(ELocalMateriayType aType, Progress aProgress, GetExSelectedModel aSelectedDic,
            URLEditModel aModel, Action aRefresh)
        {
            //全部ID列表
            var PlanIds = new ConcurrentDictionary<long, List<long>>();
            // ConcurrentDictionary lets the parallel workers add results without a lock. Each key
            // is a selected entry's ID, and each value is the list that entry's edit returned.
            var GroupIds = new ConcurrentDictionary<long, List<long>>();
            try
            {
                // Only the five types below do any work. Any other type leaves both dictionaries
                // empty, but the tree update and refresh below still run.
                switch (aType)
                {
                    case ELocalMateriayType.Keyword:
                        // MaxDegreeOfParallelism = 4 caps concurrency. With 10 selected entries,
                        // at most 4 calls to BKeyword.UrlEdit run at the same time.
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 },
                            (acc) =>
                            {
                                // Cancellation is checked only when an entry starts. Entries
                                // already in progress finish, so a cancel can leave some entries
                                // edited and others not. With a null progress, every entry is
                                // processed.
                                if ((aProgress != null) && aProgress.IsCancel)
                                    return;
                                List<long> PlanIdArr = null;
                                List<long> GroupIdArr = null;
                                // The plan and group lists are produced by the business layer and
                                // come back through out parameters, which is why both locals start
                                // as null.
                                BKeyword.UrlEdit(aProgress, acc.Index.ID, aSelectedDic, aModel, out PlanIdArr, out GroupIdArr);
                                // If two selected entries share an ID, TryAdd keeps the first
                                // entry's lists and ignores the second.
                                PlanIds.TryAdd(acc.Index.ID, PlanIdArr);
                                GroupIds.TryAdd(acc.Index.ID, GroupIdArr);
                            });
                        break;

                    // Creatives, crown styles, crown lists and crown common keys follow the same
                    // steps as keywords; only the business class called differs.
                    case ELocalMateriayType.Idea:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 },
                            (acc) =>
                            {
                                if ((aProgress != null) && aProgress.IsCancel)
                                    return;
                                List<long> PlanIdArr = null;
                                List<long> GroupIdArr = null;
                                BIdea.UrlEdit(aProgress, acc.Index.ID, aSelectedDic, aModel, out PlanIdArr, out GroupIdArr);
                                PlanIds.TryAdd(acc.Index.ID, PlanIdArr);
                                GroupIds.TryAdd(acc.Index.ID, GroupIdArr);
                            });
                        break;

                    case ELocalMateriayType.CrownStyle:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 },
                            (acc) =>
                            {
                                if ((aProgress != null) && aProgress.IsCancel)
                                    return;
                                List<long> PlanIdArr = null;
                                List<long> GroupIdArr = null;
                                BCrownStyle.UrlEdit(aProgress, acc.Index.ID, aSelectedDic, aModel, out PlanIdArr, out GroupIdArr);
                                PlanIds.TryAdd(acc.Index.ID, PlanIdArr);
                                GroupIds.TryAdd(acc.Index.ID, GroupIdArr);
                            });
                        break;

                    case ELocalMateriayType.CrownList:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 },
                            (acc) =>
                            {
                                if ((aProgress != null) && aProgress.IsCancel)
                                    return;
                                List<long> PlanIdArr = null;
                                List<long> GroupIdArr = null;
                                BCrownList.UrlEdit(aProgress, acc.Index.ID, aSelectedDic, aModel, out PlanIdArr, out GroupIdArr);
                                PlanIds.TryAdd(acc.Index.ID, PlanIdArr);
                                GroupIds.TryAdd(acc.Index.ID, GroupIdArr);
                            });
                        break;

                    case ELocalMateriayType.CrownCommonKey:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 },
                            (acc) =>
                            {
                                if ((aProgress != null) && aProgress.IsCancel)
                                    return;
                                List<long> PlanIdArr = null;
                                List<long> GroupIdArr = null;
                                BCrownCommonKey.UrlEdit(aProgress, acc.Index.ID, aSelectedDic, aModel, out PlanIdArr, out GroupIdArr);
                                PlanIds.TryAdd(acc.Index.ID, PlanIdArr);
                                GroupIds.TryAdd(acc.Index.ID, GroupIdArr);
                            });
                        break;
                }
                if (aSelectedDic != null)
                {        
                    // Changing tree fonts and refreshing both touch UI objects, so this work is
                    // sent through InvokeHelper at Normal dispatcher priority. It runs only after
                    // every parallel loop has returned.
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        // Plans are updated before groups, and both before the refresh, so the
                        // refreshed view already shows the bold nodes.
                        DeleteManager.SetTreeFont((ELocalMateriayType.Plan), PlanIds, System.Windows.FontWeights.Bold);
                        DeleteManager.SetTreeFont((ELocalMateriayType.Group), GroupIds, System.Windows.FontWeights.Bold);
                        aRefresh();
                    }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
                }
            }
            catch(Exception ex)
            {
                // Errors from the loops or the UI update end here, including ones Parallel.ForEach
                // wraps in an AggregateException. They are logged under ConstTag.mInit and not
                // rethrown, so the caller never sees the failure.
                LogHelper.Error(ConstTag.mInit, ex);
            }
        }
    }
}
