/*
 * Applies one bulk word edit (common, delete, replace or insert, chosen by the model's
 * EWordEditType) to the selected items of one material type, then updates the tree for what
 * changed. WordEdit picks one collector per material type. Each collector runs the matching
 * business call over aSelectedDic.mIndexs in parallel and gathers, per selected ID, the plan and
 * group ID lists it reports, plus new names for plans and groups. WordEdit then either passes
 * those IDs to DeleteManager's refresh calls, when any sub-model asks for a backup, or renames and
 * bolds the tree nodes and runs the optional callback. Errors are logged and not rethrown, so a
 * failed collector gives empty results.
 */
#region using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

#endregion
namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager
{
    // Prilarix.Common.Progress, named plainly: the sibling namespace Controls.Progress (CustomProgress) hides it
    using Progress = Prilarix.Common.Progress;

    /// <summary>
    /// The class keeps no fields. All results travel through dictionaries created inside each call
    /// and handed back through out parameters.
    /// </summary>
    public class WordEditManager
    {
        /// <summary>
        /// Runs the edit for aType and then updates the tree. Plan and Group return from inside
        /// their cases because they also carry renamed nodes. The five other handled material types
        /// fall through to the shared finish below the switch. An aType that matches no case skips
        /// the switch and reaches that finish with the two empty dictionaries created here, so the
        /// tree calls get nothing to mark. Exceptions raised in this body are logged under the
        /// method's name and never reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEdit(ELocalMateriayType aType, Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, Action aRefresh = null)
        {
            try
            {
                // These start empty so the shared finish always has non-null dictionaries, even
                // when aType matches no case. Each of the five collector cases replaces them
                // through its out arguments.
                var sPlanIds = new ConcurrentDictionary<long, List<long>>();
                var sGroupIds = new ConcurrentDictionary<long, List<long>>();
                switch (aType)
                {
                    case ELocalMateriayType.Plan:
                        {
                            // PlanIds maps each edited plan's ID to the ID list that BPlan
                            // returned for it, and Names maps the same ID to its KeyValueItem
                            // list. Both are empty if the collector hit an exception or the edit
                            // type was unhandled.
                            GetByPlanId(aProgress, aSelectedDic, aModel, out var PlanIds, out var Names);
                            // With a null selection the collector has nothing to walk, so neither
                            // a refresh nor any tree work follows.
                            if (aSelectedDic != null)
                            {
                                // A null sub-model counts as false, because ?. gives null and null
                                // == true is false. All four sub-models are tested, not only the
                                // one for the chosen edit type. Example: a Replace edit whose
                                // WordCommonEditModel.NeedBackup is true still takes the refresh
                                // branch. With WordCommonEditModel null,
                                // WordReplaceEditModel.NeedBackup false and the rest null, the
                                // test is false and the rename-and-bold branch runs.
                                if (aModel.WordCommonEditModel?.NeedBackup
                                    == true
                                    || aModel.WordDeleteEditModel?.NeedBackup
                                    == true
                                    || aModel.WordInsertEditModel?.NeedBackup
                                    == true
                                    || aModel.WordReplaceEditModel?.NeedBackup
                                    == true)
                                {
                                    // Only the plan IDs, which are the dictionary keys, are passed
                                    // here. The per-plan ID lists and the names are not used on
                                    // this path, and the callback is not invoked.
                                    DeleteManager.Refresh(
                                        aType, PlanIds.Keys.ToList());
                                }
                                else
                                {
                                    // Names are applied first, then fonts, and the optional
                                    // callback runs last, all inside one delegate handed to
                                    // InvokeHelper.Invoke.
                                    InvokeHelper.Invoke(() =>
                                    {
                                        DeleteManager.SetTreeNewName(ELocalMateriayType.Plan, Names);
                                        // The whole PlanIds dictionary is passed, keys and ID
                                        // lists together, to mark the edited plan nodes bold.
                                        DeleteManager.SetTreeFont(ELocalMateriayType.Plan,
                                            PlanIds, FontWeights.Bold);
                                        aRefresh?.Invoke();
                                    });
                                }
                            }
                        }
                        // Returning here skips the shared finish below the switch, which would
                        // otherwise run a second tree update on the still-empty sPlanIds and
                        // sGroupIds.
                        return;
                    case ELocalMateriayType.Group:
                        {
                            // Every output is keyed by the selected group's ID. PlanIds holds the
                            // plan ID list that BGroup returned, GroupIds the group ID list, and
                            // Names the renamed entries.
                            GetByGroupId(aProgress, aSelectedDic, aModel, out var PlanIds, out var GroupIds, out var Names);
                            if (aSelectedDic != null)
                            {
                                // This is the same four-way backup test as in the Plan case.
                                if (aModel.WordCommonEditModel?.NeedBackup
                                    == true
                                    || aModel.WordDeleteEditModel?.NeedBackup
                                    == true
                                    || aModel.WordInsertEditModel?.NeedBackup
                                    == true
                                    || aModel.WordReplaceEditModel?.NeedBackup
                                    == true)
                                {
                                    // The list passed is the keys of PlanIds. Every collector keys
                                    // its output by acc.Index.ID, so here those keys are the
                                    // selected group IDs.
                                    DeleteManager.Refresh(
                                        aType, PlanIds.Keys.ToList());
                                }
                                // This block has no else. After a backup refresh the tree is still
                                // renamed and bolded, which differs from the Plan case where the
                                // two branches exclude each other.
                                InvokeHelper.Invoke(() =>
                                {
                                    DeleteManager.SetTreeNewName(
                                        ELocalMateriayType.Group, Names);
                                    // Both levels are bolded: plan nodes from PlanIds and group
                                    // nodes from GroupIds, each passed as a full dictionary.
                                    DeleteManager.SetTreeFont(ELocalMateriayType.Plan,
                                        PlanIds, FontWeights.Bold);
                                    DeleteManager.SetTreeFont(ELocalMateriayType.Group,
                                        GroupIds, FontWeights.Bold);
                                    aRefresh?.Invoke();
                                });
                            }
                        }
                        return;
                    // The remaining material types share one pattern. The collector overwrites
                    // sPlanIds and sGroupIds, then control breaks out to the common finish after
                    // the switch.
                    case ELocalMateriayType.Keyword:
                        GetByKeywordId(aProgress, aSelectedDic, aModel, out sPlanIds, out sGroupIds);
                        break;
                    // CrownList selections go to GetByCrownStyleId, whose loops call BCrownList.
                    case ELocalMateriayType.CrownList:
                        GetByCrownStyleId(aProgress, aSelectedDic, aModel, out sPlanIds, out sGroupIds);
                        break;
                    case ELocalMateriayType.Idea:
                        GetByIdeaId(aProgress, aSelectedDic, aModel, out sPlanIds, out sGroupIds);
                        break;
                    // CrownStyle and CommonWord share GetByWordId, and its loops call BCrownStyle
                    // for both.
                    case ELocalMateriayType.CrownStyle:
                    case ELocalMateriayType.CommonWord:
                        GetByWordId(aProgress, aSelectedDic, aModel, out sPlanIds, out sGroupIds);
                        break;
                    // CrownCommonKey has its own collector, backed by BCrownCommonKey.
                    case ELocalMateriayType.CrownCommonKey:
                        GetByCrownCommonKeyId(aProgress, aSelectedDic, aModel, out sPlanIds, out sGroupIds);
                        break;
                }
                // This shared finish serves the five material types that return no names. It also
                // serves an unmatched aType, which arrives here with empty dictionaries.
                if (aSelectedDic != null)
                {
                    // This is the same backup test as in the Plan and Group cases, applied once
                    // for whichever collector ran.
                    if (aModel.WordCommonEditModel?.NeedBackup
                        == true
                           || aModel.WordDeleteEditModel?.NeedBackup
                        == true
                        || aModel.WordInsertEditModel?.NeedBackup
                        == true
                        || aModel.WordReplaceEditModel?.NeedBackup
                        == true)
                    {
                        // ToDictionary copies the concurrent map into a plain Dictionary with the
                        // same keys and the same list references for RefreshMater. Only the plan
                        // data is passed; sGroupIds is not used on this branch.
                        var sm = sPlanIds.ToDictionary(k => k.Key, v => v.Value);
                        DeleteManager.RefreshMater(aType, sm);
                    }
                    else
                    {
                        // Without a backup, plan and group nodes are bolded from the collected
                        // maps and the callback runs. Nothing is renamed, because these collectors
                        // return no names.
                        InvokeHelper.Invoke(() =>
                        {
                            DeleteManager.SetTreeFont(ELocalMateriayType.Plan,
                                sPlanIds, FontWeights.Bold);
                            DeleteManager.SetTreeFont(ELocalMateriayType.Group,
                                sGroupIds, FontWeights.Bold);
                            aRefresh?.Invoke();
                        });
                    }
                }
            }
            catch (Exception e)
            {
                // The log entry carries the method's name and the exception. The method then
                // returns normally.
                var a = nameof(WordEdit);
                L.log.Error(a, e);
            }
        }

        /// <summary>
        /// Runs the plan-level business call for each selected index whose ID is also a key of
        /// aSelectedDic.GetDic, at most four at a time. It records, per plan ID, the returned ID
        /// list and names. Example: with mIndexs IDs 5 and 7 and GetDic holding only 5, both maps
        /// end with the single key 5, and 7 is skipped without a call. This is the only collector
        /// that applies the GetDic filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void GetByPlanId(Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out ConcurrentDictionary<long, List<long>> aPlanIds, out ConcurrentDictionary<long, List<KeyValueItem>> aNames)
        {
            // The out parameters are assigned before the try because the catch swallows the
            // exception and returns normally. C# requires them to be assigned on that path too,
            // and callers then get empty, non-null maps after an error.
            aPlanIds = new ConcurrentDictionary<long, List<long>>();
            aNames = new ConcurrentDictionary<long, List<KeyValueItem>>();
            try
            {
                // Results go into locals and reach the out parameters only after the switch
                // completes. A loop that throws therefore leaves the caller with the empty maps
                // from above, never a partial set.
                var PlanIds = new ConcurrentDictionary<long, List<long>>();
                var Names = new ConcurrentDictionary<long, List<KeyValueItem>>();
                // Any EWordEditType other than the four handled ones falls to default and returns
                // empty maps without calling BPlan.
                switch (aModel.EWordEditType)
                {
                    case EWordEditType.Common:
                        // Parallel.ForEach returns only after every item is done, and it runs at
                        // most four bodies at once. If a body throws, the loop raises an
                        // AggregateException that lands in the catch below. The results of items
                        // that did finish are then discarded.
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            // Cancellation is checked per item. Returning ends only this item, so
                            // plans already handled keep their results and items not yet started
                            // are skipped one by one. A null aProgress turns the check off.
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            // An index whose ID is not a key of GetDic is dropped before any
                            // business call, so it gets no entry in either map.
                            if (!aSelectedDic.GetDic.Keys.Contains(acc.Index.ID))
                            {
                                return;
                            }
                            // Every call receives the same aSelectedDic instance, so it is passed
                            // to up to four concurrent calls.
                            BPlan.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordCommonEditModel,
                                out List<long> ids,
                                out List<KeyValueItem> names);
                            // ConcurrentDictionary is required because up to four bodies add at
                            // once. TryAdd keeps the first entry per ID: if mIndexs lists ID 5
                            // twice, both calls run, but the later TryAdd is ignored. Since the
                            // two TryAdds are separate, PlanIds and Names may keep results from
                            // different runs for that ID.
                            PlanIds.TryAdd(acc.Index.ID, ids);
                            Names.TryAdd(acc.Index.ID, names);
                        });
                        break;
                    case EWordEditType.Delete:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            if (!aSelectedDic.GetDic.Keys.Contains(acc.Index.ID))
                            {
                                return;
                            }
                            // The loop has the same shape as the Common case. Only the business
                            // call and the sub-model, WordDeleteEditModel, differ.
                            BPlan.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordDeleteEditModel,
                                out List<long> ids,
                                out List<KeyValueItem> names);
                            PlanIds.TryAdd(acc.Index.ID, ids);
                            Names.TryAdd(acc.Index.ID, names);
                        });
                        break;
                    case EWordEditType.Replace:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            if (!aSelectedDic.GetDic.Keys.Contains(acc.Index.ID))
                            {
                                return;
                            }
                            // This is the Replace variant, driven by WordReplaceEditModel, with
                            // the same GetDic filter and cancellation check.
                            BPlan.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordReplaceEditModel,
                                out List<long> ids,
                                out List<KeyValueItem> names);
                            PlanIds.TryAdd(acc.Index.ID, ids);
                            Names.TryAdd(acc.Index.ID, names);
                        });
                        break;
                    case EWordEditType.Insert:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            if (!aSelectedDic.GetDic.Keys.Contains(acc.Index.ID))
                            {
                                return;
                            }
                            // This is the Insert variant, driven by WordInsertEditModel. The first
                            // result per ID wins here as well.
                            BPlan.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordInsertEditModel,
                                out List<long> ids,
                                out List<KeyValueItem> names);
                            PlanIds.TryAdd(acc.Index.ID, ids);
                            Names.TryAdd(acc.Index.ID, names);
                        });
                        break;
                    default:
                        break;
                }
                // These assignments are reached only when the chosen loop finished without an
                // exception.
                aPlanIds = PlanIds;
                aNames = Names;
            }
            catch (Exception xx)
            {
                // On failure the error is logged under this method's name, and the caller receives
                // the empty maps assigned at the top.
                var a = nameof(GetByPlanId);
                L.log.Error(a, xx);
            }
        }

        /// <summary>
        /// Runs the group-level business call for every selected index, at most four at a time. It
        /// records three results per selected ID: plan IDs, group IDs and new names. Unlike
        /// GetByPlanId there is no GetDic filter, so every entry of mIndexs gets a call unless
        /// cancellation skips it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void GetByGroupId(Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out ConcurrentDictionary<long, List<long>> aPlanIds, out ConcurrentDictionary<long, List<long>> aGroupIds, out ConcurrentDictionary<long, List<KeyValueItem>> aNames)
        {
            // These are pre-assigned for the same reason as in GetByPlanId: the catch returns
            // normally, and the out parameters must still hold empty, non-null maps.
            aPlanIds = new ConcurrentDictionary<long, List<long>>();
            aGroupIds = new ConcurrentDictionary<long, List<long>>();
            aNames = new ConcurrentDictionary<long, List<KeyValueItem>>();
            try
            {
                var PlanIds = new ConcurrentDictionary<long, List<long>>();
                var GroupIds = new ConcurrentDictionary<long, List<long>>();
                var Names = new ConcurrentDictionary<long, List<KeyValueItem>>();
                // An unhandled edit type leaves all three maps empty.
                switch (aModel.EWordEditType)
                {
                    case EWordEditType.Common:
                        // Cancellation, the limit of four parallel bodies and the exception
                        // behaviour match GetByPlanId.
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }

                            // BGroup reports the plan IDs and group IDs touched for this group,
                            // plus its new names.
                            BGroup.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordCommonEditModel,
                                out List<long> pids,
                                out List<long> gids,
                                out List<KeyValueItem> names);
                            // These are three independent TryAdd calls. For an ID listed twice in
                            // mIndexs, the three maps may each keep the entry from a different
                            // call.
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                            Names.TryAdd(acc.Index.ID, names);
                        });
                        break;
                    case EWordEditType.Delete:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            // This is the Delete variant with WordDeleteEditModel; nothing else
                            // changes.
                            BGroup.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordDeleteEditModel,
                                out List<long> pids,
                                out List<long> gids,
                                out List<KeyValueItem> names);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                            Names.TryAdd(acc.Index.ID, names);
                        });
                        break;
                    case EWordEditType.Replace:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            // This is the Replace variant with WordReplaceEditModel.
                            BGroup.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordReplaceEditModel,
                                out List<long> pids,
                                out List<long> gids,
                                out List<KeyValueItem> names);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                            Names.TryAdd(acc.Index.ID, names);
                        });
                        break;
                    case EWordEditType.Insert:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            // This is the Insert variant with WordInsertEditModel.
                            BGroup.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordInsertEditModel,
                                out List<long> pids,
                                out List<long> gids,
                                out List<KeyValueItem> names);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                            Names.TryAdd(acc.Index.ID, names);
                        });
                        break;
                    default:
                        break;
                }
                // The three maps are copied out together, only after the loop ended without
                // throwing.
                aPlanIds = PlanIds;
                aGroupIds = GroupIds;
                aNames = Names;
            }
            catch (Exception xx)
            {
                // The error is logged under this method's name, and all three outputs stay empty.
                var a = nameof(GetByGroupId);
                L.log.Error(a, xx);
            }
        }

        /// <summary>
        /// This is the keyword-level collector. For each selected ID it stores the plan and group
        /// ID lists that BKeyword reports. It returns no names, so WordEdit can only bold, not
        /// rename, after a keyword edit. Like every collector except GetByPlanId, it calls once per
        /// entry of mIndexs with no GetDic filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void GetByKeywordId(Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out ConcurrentDictionary<long, List<long>> aPlanIds, out ConcurrentDictionary<long, List<long>> aGroupIds)
        {
            // These are pre-assigned so that the logging catch below still returns empty, non-null
            // maps.
            aPlanIds = new ConcurrentDictionary<long, List<long>>();
            aGroupIds = new ConcurrentDictionary<long, List<long>>();
            try
            {
                var PlanIds = new ConcurrentDictionary<long, List<long>>();
                var GroupIds = new ConcurrentDictionary<long, List<long>>();
                // The four handled edit types each pass their own sub-model. Any other value
                // leaves both maps empty.
                switch (aModel.EWordEditType)
                {
                    case EWordEditType.Common:
                        // At most four keyword calls run at once. The loop waits for all of them,
                        // and one exception discards every result.
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            // Cancellation skips only the items not yet started; results already
                            // added stay in the maps.
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            // The call reports the plan IDs and group IDs whose tree nodes
                            // WordEdit later bolds.
                            BKeyword.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordCommonEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            // TryAdd keeps the first result per selected ID, and later duplicates
                            // are ignored.
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Delete:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BKeyword.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordDeleteEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Replace:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BKeyword.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordReplaceEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Insert:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BKeyword.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordInsertEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    default:
                        break;
                }
                // The maps are handed out only after the loop completed without throwing.
                aPlanIds = PlanIds;
                aGroupIds = GroupIds;
            }
            catch (Exception xx)
            {
                // The error is logged under this method's name, and the caller sees empty maps.
                var a = nameof(GetByKeywordId);
                L.log.Error(a, xx);
            }
        }
        /// <summary>
        /// This collector has the same shape as GetByKeywordId but calls BIdea. It applies no
        /// GetDic filter and returns no names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void GetByIdeaId(Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out ConcurrentDictionary<long, List<long>> aPlanIds, out ConcurrentDictionary<long, List<long>> aGroupIds)
        {
            aPlanIds = new ConcurrentDictionary<long, List<long>>();
            aGroupIds = new ConcurrentDictionary<long, List<long>>();
            try
            {
                var PlanIds = new ConcurrentDictionary<long, List<long>>();
                var GroupIds = new ConcurrentDictionary<long, List<long>>();
                switch (aModel.EWordEditType)
                {
                    case EWordEditType.Common:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            // Each edit type passes its matching sub-model: WordCommonEditModel
                            // here, then the Delete, Replace and Insert models in the cases below.
                            BIdea.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordCommonEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            // The two maps share the selected ID as key, so each ID maps to the
                            // plan list in one and the group list in the other.
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Delete:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BIdea.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordDeleteEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Replace:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BIdea.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordReplaceEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Insert:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BIdea.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordInsertEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    default:
                        break;
                }
                // These are reached only without an exception, and partial results are never
                // handed out.
                aPlanIds = PlanIds;
                aGroupIds = GroupIds;
            }
            catch (Exception xx)
            {
                // The catch logs under this method's name and leaves the outputs empty.
                var a = nameof(GetByIdeaId);
                L.log.Error(a, xx);
            }
        }
        /// <summary>
        /// This collector serves both the CrownStyle and the CommonWord material types. Its loops
        /// call BCrownStyle and return plan and group ID lists per selected ID, without names or a
        /// GetDic filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void GetByWordId(Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out ConcurrentDictionary<long, List<long>> aPlanIds, out ConcurrentDictionary<long, List<long>> aGroupIds)
        {
            aPlanIds = new ConcurrentDictionary<long, List<long>>();
            aGroupIds = new ConcurrentDictionary<long, List<long>>();
            try
            {
                var PlanIds = new ConcurrentDictionary<long, List<long>>();
                var GroupIds = new ConcurrentDictionary<long, List<long>>();
                switch (aModel.EWordEditType)
                {
                    case EWordEditType.Common:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            // There is one BCrownStyle call per selected index, whichever of the
                            // two material types started the edit.
                            BCrownStyle.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordCommonEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            // The first result per selected ID is kept, and concurrent adds are
                            // handled by ConcurrentDictionary.
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Delete:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BCrownStyle.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordDeleteEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Replace:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BCrownStyle.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordReplaceEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Insert:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BCrownStyle.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordInsertEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    default:
                        break;
                }
                // The maps are copied out after the loop ends without throwing. Otherwise the
                // caller gets the empty maps from the top.
                aPlanIds = PlanIds;
                aGroupIds = GroupIds;
            }
            catch (Exception xx)
            {
                var a = nameof(GetByIdeaId);
                L.log.Error(a, xx);
            }
        }
        /// <summary>
        /// This is the collector for CrownCommonKey selections. It calls BCrownCommonKey once per
        /// selected index, at most four at a time, and stores plan and group ID lists keyed by the
        /// selected ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void GetByCrownCommonKeyId(Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out ConcurrentDictionary<long, List<long>> aPlanIds, out ConcurrentDictionary<long, List<long>> aGroupIds)
        {
            aPlanIds = new ConcurrentDictionary<long, List<long>>();
            aGroupIds = new ConcurrentDictionary<long, List<long>>();
            try
            {
                var PlanIds = new ConcurrentDictionary<long, List<long>>();
                var GroupIds = new ConcurrentDictionary<long, List<long>>();
                switch (aModel.EWordEditType)
                {
                    case EWordEditType.Common:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            // The business call gets the sub-model that matches the edit type,
                            // together with the shared selection.
                            BCrownCommonKey.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordCommonEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Delete:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BCrownCommonKey.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordDeleteEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Replace:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BCrownCommonKey.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordReplaceEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Insert:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BCrownCommonKey.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordInsertEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    default:
                        break;
                }
                // The out parameters receive the locals only when the switch finished normally.
                aPlanIds = PlanIds;
                aGroupIds = GroupIds;
            }
            catch (Exception xx)
            {
                var a = nameof(GetByIdeaId);
                L.log.Error(a, xx);
            }
        }
        /// <summary>
        /// This collector is used for CrownList selections. Its loops call BCrownList and return
        /// per-ID plan and group lists that WordEdit bolds or passes to RefreshMater.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void GetByCrownStyleId(Progress aProgress, GetExSelectedModel aSelectedDic, WordEditModel aModel, out ConcurrentDictionary<long, List<long>> aPlanIds, out ConcurrentDictionary<long, List<long>> aGroupIds)
        {
            aPlanIds = new ConcurrentDictionary<long, List<long>>();
            aGroupIds = new ConcurrentDictionary<long, List<long>>();
            try
            {
                var PlanIds = new ConcurrentDictionary<long, List<long>>();
                var GroupIds = new ConcurrentDictionary<long, List<long>>();
                switch (aModel.EWordEditType)
                {
                    case EWordEditType.Common:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            // There is one BCrownList call per selected index, and up to four run
                            // concurrently against the same aSelectedDic.
                            BCrownList.WordEditCommon(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordCommonEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            // TryAdd ignores a second result for the same ID, so duplicates in
                            // mIndexs leave only one entry.
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Delete:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BCrownList.WordEditDelete(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordDeleteEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Replace:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BCrownList.WordEditReplace(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordReplaceEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    case EWordEditType.Insert:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null
                                && aProgress.IsCancel)
                            {
                                return;
                            }
                            BCrownList.WordEditInsert(aProgress, acc.Index.ID, aSelectedDic
                                , aModel.WordInsertEditModel,
                                out List<long> pids,
                                out List<long> gids);
                            PlanIds.TryAdd(acc.Index.ID, pids);
                            GroupIds.TryAdd(acc.Index.ID, gids);
                        });
                        break;
                    default:
                        break;
                }
                // The maps are copied out only after every item has finished.
                aPlanIds = PlanIds;
                aGroupIds = GroupIds;
            }
            catch (Exception xx)
            {
                var a = nameof(GetByIdeaId);
                L.log.Error(a, xx);
            }
        }
    }
}
