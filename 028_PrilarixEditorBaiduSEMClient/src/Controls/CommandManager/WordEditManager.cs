/*
 * Applies a word edit, chosen by the model's EWordEditType, to a selection of plans, groups,
 * keywords or ideas, and then refreshes the affected rows. WordEdit picks one of four private
 * workers by material type. Each worker runs the matching BPlan, BGroup, BKeyword or BIdea call
 * over the selection's mIndexs with Parallel.ForEach, at most four entries at a time, and collects
 * the IDs those calls report. The plan worker returns a flat ID list that goes to
 * DeleteManager.Refresh. The other three return a map from each entry's Index.ID to a list of IDs,
 * which goes to DeleteManager.RefreshMater. Exceptions are caught and logged at each level instead
 * of being rethrown.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    /// <summary>
    /// Holds no fields; all state lives in the locals of each call, so concurrent calls share
    /// nothing held by this class.
    /// </summary>
    public class WordEditManager
    {
        /// <summary>
        /// Dispatches on aType and waits for the chosen worker to finish. Then, only when
        /// aSelectedDic is not null, it runs the refresh and the optional aRefresh callback through
        /// InvokeHelper.Invoke. A type outside the four handled cases leaves keys empty, so
        /// RefreshMater is still called but with no IDs. A null aSelectedDic makes the worker throw
        /// when it reads mIndexs; the worker logs that and returns an empty result, and the refresh
        /// is skipped.
        /// </summary>
        public static void WordEdit(ELocalMateriayType aType, Prilarix.Common.Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, Action aRefresh = null)
        {
            try
            {
                // Starts empty so the later RefreshMater call gets a non-null map even when no
                // case below assigns it.
                Dictionary<long, List<long>> keys = new Dictionary<long, List<long>>();
                switch (aType)
                {
                    case ELocalMateriayType.计划:
                        List<long> accid;
                        // Plans come back as a flat list rather than a map, so this case refreshes
                        // through DeleteManager.Refresh and returns early instead of reaching the
                        // shared RefreshMater step below.
                        WordEditCommon(aProgress, aSelectedDic, aModel, out accid);
                        if (aSelectedDic != null)
                        {
                            InvokeHelper.Invoke(() =>
                            {
                                DeleteManager.Refresh(aType, accid);
                                if (aRefresh != null)
                                {
                                    aRefresh();
                                }
                            });
                        }

                        // Returning here keeps the plan case from also calling RefreshMater with
                        // the still-empty keys map.
                        return;
                    case ELocalMateriayType.推广组:
                        Dictionary<long, List<long>> dic;
                        // The group, keyword and idea workers each build a fresh map and hand it
                        // back through their out parameter. That map replaces keys, so the refresh
                        // below sees exactly what the worker collected.
                        WordEditGroup(aProgress, aSelectedDic, aModel, out dic);
                        keys = dic;
                        break;
                    case ELocalMateriayType.关键词:
                        Dictionary<long, List<long>> dic2;
                        WordEditKeyword(aProgress, aSelectedDic, aModel, out dic2);
                        keys = dic2;
                        break;
                    case ELocalMateriayType.创意:
                        Dictionary<long, List<long>> dic3;
                        WordEditIdea(aProgress, aSelectedDic, aModel, out dic3);
                        keys = dic3;
                        break;
                }
                // Reached only for the three map cases and unmatched types. Parallel.ForEach
                // inside the worker has already returned, so every iteration has ended before the
                // refresh runs.
                if (aSelectedDic != null)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        DeleteManager.RefreshMater(aType, keys);
                        if (aRefresh != null)
                        {
                            aRefresh();
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Errors inside the workers are logged and swallowed there, so this handler only
                // sees exceptions raised by the dispatch itself or by the InvokeHelper.Invoke
                // call.
                Log.Ic.Error("更改计算结果出错", ex);
            }
        }

        /// <summary>
        /// Runs the plan-level edit for each entry of mIndexs whose Index.ID is a key of GetDic,
        /// and reports those IDs through aCampids. EWordEditType decides which BPlan method runs
        /// and which sub-model of aModel it gets. 插入 pairs with WordEditCommon and
        /// WordCommonEditModel, 删除 with WordEditDelete, 替换 with WordEditReplace, and 普通 with
        /// WordEditInsert and WordInsertEditModel. Any other value runs nothing and yields an empty
        /// list.
        /// </summary>
        static void WordEditCommon(Prilarix.Common.Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out List<long> aCampids)
        {
            // Assigned before the try so the out parameter is set even if the body throws; in that
            // case it stays empty.
            aCampids = new List<long>();
            try
            {
                // Gathers IDs from the parallel iterations; aCampids is filled from it only after
                // the loop has finished without error.
                List<long> _camid = new List<long>();

                switch (aModel.EWordEditType)
                {
                    case EWordEditType.插入:
                        // MaxDegreeOfParallelism caps concurrent BPlan calls at four. An exception
                        // in any iteration stops further iterations from starting. It surfaces as
                        // an AggregateException once the running ones end, and the catch below
                        // takes it.
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            // Cancellation is checked once per entry before its work starts, so
                            // entries already running still finish. Entries skipped here, by
                            // cancellation or by a missing GetDic key, are neither edited nor
                            // reported. Example: mIndexs with IDs 1, 2 and 3 and GetDic keyed by 1
                            // and 3 edits and reports only 1 and 3.
                            if ((aProgress != null && aProgress.IsCancel) || !aSelectedDic.GetDic.Keys.Contains(acc.Index.ID))
                            {
                                return;
                            }
                            // List<long> is not thread-safe and up to four iterations add at once,
                            // so every Add goes through this lock. The resulting order follows
                            // completion, not the order of mIndexs.
                            lock (_camid)
                            {
                                _camid.Add(acc.Index.ID);
                            }
                            // Runs after the lock is released, so edits of different entries
                            // overlap while only the ID list is serialised.
                            Prilarix.Editor.BaiduSEM.Bll.BPlan.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic, aModel.WordCommonEditModel);
                        });
                        break;
                    // The remaining cases repeat the filter, lock and record steps above and
                    // differ only in the BPlan method and sub-model they pass.
                    case EWordEditType.删除:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if ((aProgress != null && aProgress.IsCancel) || !aSelectedDic.GetDic.Keys.Contains(acc.Index.ID))
                            {
                                return;
                            }
                            lock (_camid)
                            {
                                _camid.Add(acc.Index.ID);
                            }
                            Prilarix.Editor.BaiduSEM.Bll.BPlan.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic, aModel.WordDeleteEditModel);
                        });
                        break;
                    case EWordEditType.替换:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if ((aProgress != null && aProgress.IsCancel) || !aSelectedDic.GetDic.Keys.Contains(acc.Index.ID))
                            {
                                return;
                            }
                            lock (_camid)
                            {
                                _camid.Add(acc.Index.ID);
                            }
                            Prilarix.Editor.BaiduSEM.Bll.BPlan.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic, aModel.WordReplaceEditModel);
                        });
                        break;
                    case EWordEditType.普通:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if ((aProgress != null && aProgress.IsCancel) || !aSelectedDic.GetDic.Keys.Contains(acc.Index.ID))
                            {
                                return;
                            }
                            lock (_camid)
                            {
                                _camid.Add(acc.Index.ID);
                            }
                            Prilarix.Editor.BaiduSEM.Bll.BPlan.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic, aModel.WordInsertEditModel);
                        });
                        break;
                }
                // Reached only when the switch finished without an exception. On any failure
                // aCampids stays the empty list created above, so no plan in the batch is
                // reported.
                aCampids.AddRange(_camid);
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so WordEdit goes on to refresh with whatever aCampids
                // holds.
                Log.Ic.Error("计划操作出错", ex);
            }
        }

        /// <summary>
        /// Group-level worker. For each entry of mIndexs, the BGroup method chosen by EWordEditType
        /// edits it and returns the affected IDs, which are stored under that entry's Index.ID.
        /// Unlike the plan worker, entries are not filtered against GetDic; only cancellation skips
        /// them. Edit types pair with methods and sub-models as in the plan worker.
        /// </summary>
        static void WordEditGroup(Prilarix.Common.Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out Dictionary<long, List<long>> aGroupids)
        {
            // Assigned before the try so callers always get a non-null map; keys replaces it only
            // when every iteration succeeds.
            aGroupids = new Dictionary<long, List<long>>();
            try
            {
                // Shared by up to four iterations, so every read and write of it happens under
                // lock(keys).
                Dictionary<long, List<long>> keys = new Dictionary<long, List<long>>();

                switch (aModel.EWordEditType)
                {
                    case EWordEditType.插入:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            // Checked once before each entry's edit. A cancelled entry gets no map
                            // entry at all, so RefreshMater receives nothing for it.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _groupkey;
                            // The BGroup call runs outside the lock so edits of separate entries
                            // overlap; only the map update is serialised.
                            BGroup.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic, aModel.WordCommonEditModel, out _groupkey);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                // Duplicates are dropped and first-seen order is kept: a returned
                                // list of 5, 5, 7 is stored as 5, 7. If the same Index.ID occurs
                                // twice in mIndexs, the iteration that finishes later wins.
                                keys[acc.Index.ID] = _groupkey.Distinct().ToList();
                            }
                        });

                        break;
                    // The delete, replace and 普通 cases repeat this pattern with
                    // BGroup.WordEditDelete, WordEditReplace and WordEditInsert and their matching
                    // sub-models.
                    case EWordEditType.删除:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _groupkey;
                            BGroup.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic, aModel.WordDeleteEditModel, out _groupkey);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                keys[acc.Index.ID] = _groupkey.Distinct().ToList();
                            }
                        });
                        break;
                    case EWordEditType.替换:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _groupkey;
                            BGroup.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic, aModel.WordReplaceEditModel, out _groupkey);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                keys[acc.Index.ID] = _groupkey.Distinct().ToList();
                            }
                        });
                        break;
                    case EWordEditType.普通:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _groupkey;
                            BGroup.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic, aModel.WordInsertEditModel, out _groupkey);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                keys[acc.Index.ID] = _groupkey.Distinct().ToList();
                            }
                        });
                        break;
                }
                // Only reached if no iteration threw; a failure leaves aGroupids as the empty map
                // from the top and drops the IDs collected so far.
                aGroupids = keys;
            }
            catch (Exception ex)
            {
                // Swallowed so WordEdit still calls RefreshMater, with an empty map in this case.
                Log.Ic.Error("单元更改出错", ex);
            }
        }

        /// <summary>
        /// Keyword-level worker with the same structure as the group worker, using BKeyword
        /// methods. Each returned ID list is stored as is, without Distinct, so any duplicates
        /// reach RefreshMater.
        /// </summary>
        static void WordEditKeyword(Prilarix.Common.Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out Dictionary<long, List<long>> akeywords)
        {
            akeywords = new Dictionary<long, List<long>>();
            try
            {
                // Maps each entry's Index.ID to the keyword IDs its edit reported; guarded by
                // lock(keys) because up to four iterations write it.
                Dictionary<long, List<long>> keys = new Dictionary<long, List<long>>();

                switch (aModel.EWordEditType)
                {
                    case EWordEditType.插入:

                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _keywordIDs;
                            // The cancellation check and the BKeyword call run outside the lock;
                            // only the store below is serialised.
                            BKeyword.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic, aModel.WordCommonEditModel, out _keywordIDs);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                // Stores the list reference BKeyword handed back; a null result is
                                // stored as null.
                                keys[acc.Index.ID] = _keywordIDs;
                            }
                        });

                        break;
                    // The other cases repeat this pattern with BKeyword.WordEditDelete,
                    // WordEditReplace and WordEditInsert.
                    case EWordEditType.删除:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _keywordIDs;
                            BKeyword.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic, aModel.WordDeleteEditModel, out _keywordIDs);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                keys[acc.Index.ID] = _keywordIDs;
                            }
                        });
                        break;
                    case EWordEditType.替换:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _keywordIDs;
                            BKeyword.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic, aModel.WordReplaceEditModel, out _keywordIDs);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                keys[acc.Index.ID] = _keywordIDs;
                            }
                        });
                        break;
                    case EWordEditType.普通:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _keywordIDs;
                            BKeyword.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic, aModel.WordInsertEditModel, out _keywordIDs);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                keys[acc.Index.ID] = _keywordIDs;
                            }
                        });
                        break;
                }
                // Only set when the parallel loop completed; otherwise akeywords stays the empty
                // map from the top.
                akeywords = keys;
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so WordEdit still refreshes, here with an empty map.
                Log.Ic.Error("关键词更改出错", ex);
            }
        }

        /// <summary>
        /// Idea-level worker using BIdea methods. Edit types pair with methods and sub-models as in
        /// the other workers, with no GetDic filter and no deduplication of the returned IDs.
        /// </summary>
        static void WordEditIdea(Prilarix.Common.Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out Dictionary<long, List<long>> aideas)
        {
            aideas = new Dictionary<long, List<long>>();
            try
            {
                // Maps each entry's Index.ID to the idea IDs its edit reported, written under
                // lock(keys).
                Dictionary<long, List<long>> keys = new Dictionary<long, List<long>>();

                switch (aModel.EWordEditType)
                {
                    case EWordEditType.插入:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _ideaIDs;
                            BIdea.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic, aModel.WordCommonEditModel, out _ideaIDs);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                // When two iterations share an Index.ID, the one that finishes
                                // later overwrites the earlier one's list.
                                keys[acc.Index.ID] = _ideaIDs;
                            }
                        });

                        break;
                    // Delete, replace and 普通 follow the same pattern with BIdea.WordEditDelete,
                    // WordEditReplace and WordEditInsert.
                    case EWordEditType.删除:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _ideaIDs;
                            BIdea.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic, aModel.WordDeleteEditModel, out _ideaIDs);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                keys[acc.Index.ID] = _ideaIDs;
                            }
                        });
                        break;
                    case EWordEditType.替换:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _ideaIDs;
                            BIdea.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic, aModel.WordReplaceEditModel, out _ideaIDs);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                keys[acc.Index.ID] = _ideaIDs;
                            }
                        });
                        break;
                    case EWordEditType.普通:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> _ideaIDs;
                            BIdea.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic, aModel.WordInsertEditModel, out _ideaIDs);
                            lock (keys)
                            {
                                if (!keys.ContainsKey(acc.Index.ID))
                                {
                                    keys[acc.Index.ID] = new List<long>();
                                }
                                keys[acc.Index.ID] = _ideaIDs;
                            }
                        });
                        break;
                }
                // Replaces the empty map from the top only when no iteration threw.
                aideas = keys;
            }
            catch (Exception ex)
            {
                // Swallowed, so a failure here shows up for the caller only as an empty refresh
                // map and a log entry.
                Log.Ic.Error("关键词更改出错", ex);
            }
        }
    }
}
