/*
 * Applies pending editor changes to a batch of plans by reading each plan's editor tag, joined
 * with its group, and sorting the plans into three paths. Plans tagged Delete are only counted.
 * Plans tagged Add are removed along with their editor, list, tag and child idea editor rows. Any
 * other tag is marked for deletion and gets a Delete tag parameter, inserted afterwards. Counts go
 * into the shared _Count, group ids into _ParentIds, and progress advances per row;
 * DeletePlanExState.ReadItem repeats the per-row sorting as a reader callback.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.v3;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        private sealed partial class BatchScope
        {
            /// <summary>
            /// Reads all rows for ids in one query, then runs the removal step before the update
            /// step; any exception is logged and swallowed, so the batch never throws to its
            /// caller.
            /// </summary>
            internal void ApplyPlanChanges(List<long> ids)
            {
                try
                {
                    // Checking cancel before the query skips the database round trip for a batch
                    // that has already been stopped.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Only the five columns read below are selected; the casts expect GroupId and
                    // PlanId as Int64 and EditorTag as a string.
                    Command _Editor = BPlanEditor.GetJoinCommand(new List<SqlColumn>() { PlanList.GroupId, PlanEditor.EditorTag, PlanEditor.PlanId, PlanEditor.LocalStatus, PlanEditor.RepeatTag });
                    _Editor.WhereBuilder = PlanEditor.PlanId == ids.ToArray();
                    DataReader _Reader = _Editor.ExecuteDataReader(_Index);
                    List<long> _NeedDeleteIds = new List<long>();
                    List<long> _UpdateIds = new List<long>();
                    List<Parameters> _TagParameter = new List<Parameters>();
                    foreach (DataReaderItem data in _Reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The progress value is read, incremented and written back under one
                            // lock, so two batches that both read 5 cannot both write 6 and lose a
                            // step.
                            lock (fieldPrefix)
                            {
                                Int32 y = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref y);
                                aProgress.SetValue(y);
                            }
                        }

                        // The group id is recorded for every row whatever its tag, including plans
                        // that are already deleted.
                        _ParentIds.Add((Int64)data[PlanList.GroupId]);

                        // An empty or non-numeric tag string becomes 0 before the cast to
                        // ETagType.
                        ETagType _ETagType = ((ETagType)MyConvert.ToInt((String)data[PlanEditor.EditorTag], 0));
                        if (_ETagType == ETagType.Delete)
                        {
                            // Already-deleted plans need no write and only add to the total.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (_ETagType == ETagType.Add)
                        {
                            // Plans tagged Add are removed outright rather than marked as deleted.
                            _NeedDeleteIds.Add((Int64)data[PlanEditor.PlanId]);
                        }
                        else
                        {
                            _UpdateIds.Add((Int64)data[PlanEditor.PlanId]);
                            // The Delete tag parameter is built while the row is still at hand,
                            // and is inserted only after the update step.
                            _TagParameter.Add(BPlanEditor.GetEditorTagParameter(data, (Int64)data[PlanEditor.PlanId], (Int64)data[PlanList.GroupId], ETagType.Delete, null));
                        }
                    }
                    if (_NeedDeleteIds != null && _NeedDeleteIds.Count > 0)
                    {
                        // y is the number of editor rows removed. The related bid and object rows
                        // are deleted only when at least one row went, and y is added to the
                        // shared count under _Lock.
                        Int32 y = BPlanEditor.Delete(_Index, _NeedDeleteIds);
                        if (y > 0)
                        {
                            BPlanEditor.Deletebid(_Index, _NeedDeleteIds);
                        }
                        if (y > 0)
                        {
                            BPlanEditor.DeleteObj(_Index, _NeedDeleteIds);
                        }
                        lock (_Lock)
                        {
                            _Count += y;
                        }
                        // List rows and plan tags are removed regardless of y.
                        BPlanList.Delete(_Index, _NeedDeleteIds);
                        BPlanEditor.DeletePlanTags(_Index, _NeedDeleteIds);
                        // Each removed plan's idea ids are queried one plan at a time and handed
                        // to ChildrenEditorDelete; a plan without ideas passes an empty list.
                        foreach (Int64 _PlanId in _NeedDeleteIds)
                        {
                            List<long> _IdeaIds = new List<long>();
                            Command _Command = IdeaList.Select(IdeaList.IdeaId);
                            _Command.WhereBuilder = IdeaList.PlanId == _PlanId;
                            foreach (DataReaderItem _IdeaData in _Command.ExecuteDataReader(_Index).Read())
                            {
                                _IdeaIds.Add((Int64)_IdeaData[IdeaList.IdeaId]);
                            }
                            ChildrenEditorDelete(_Index, _IdeaIds);
                        }
                    }
                    if (_UpdateIds != null && _UpdateIds.Count > 0)
                    {
                        // A shortfall between rows updated and ids requested is logged but does
                        // not stop the step. For example, 10 ids with 8 updated logs one error and
                        // still inserts all 10 tag parameters.
                        Int32 _Updated = BPlanEditor.UpdateToDelete(_Index, _UpdateIds);
                        lock (_Lock)
                        {
                            _Count += _Updated;
                        }
                        if (_UpdateIds != null && _Updated < _UpdateIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        foreach (Parameters dic in _TagParameter)
                        {
                            MyConvert.ToInt((String)QuaveNor.Extensions.Find(dic, PredicateCache.GroupIdTagParameterFilter ?? (PredicateCache.GroupIdTagParameterFilter = PredicateCache.Instance.MatchesGroupIdTagParameter)).Values[0], 0);
                            // The plan id is taken from the first value of the tag id parameter;
                            // each filter delegate is created once and then cached in
                            // PredicateCache.
                            Int64 _PlanId = MyConvert.ToInt((String)QuaveNor.Extensions.Find(dic, PredicateCache.TagIdParameterFilter ?? (PredicateCache.TagIdParameterFilter = PredicateCache.Instance.MatchesTagIdParameter)).Values[0], 0);
                            List<long> _ChildIds = new List<long>();
                            Command _Command = IdeaList.Select(IdeaList.IdeaId);
                            _Command.WhereBuilder = IdeaList.PlanId == _PlanId;
                            foreach (DataReaderItem _IdeaData in _Command.ExecuteDataReader(_Index).Read())
                            {
                                _ChildIds.Add((Int64)_IdeaData[IdeaList.IdeaId]);
                            }
                        }
                        // All collected tag parameters are inserted in a single call after every
                        // update has run.
                        BTag.InsertTag(_Index, _TagParameter);
                    }
                }
                catch (Exception ex)
                {
                    // Logging here instead of rethrowing means a failed batch shows up only in the
                    // log and in the partial counts.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144572), ex);
                }
            }
        }

        /// <summary>
        /// Holds one batch's progress, count and result lists as fields, so that the row sorting
        /// can run as a per-item reader callback.
        /// </summary>
        private sealed class DeletePlanExState
        {
            public Progress aProgress;
            public int _Count;
            public ConcurrentBag<long> _ParentIds;
            public List<long> _NeedDelteIds;
            public List<long> _UpdateIds;
            public List<Parameters> _TagParameter;

            /// <summary>
            /// Returns false only on cancel, to stop the reading loop. Every other row is sorted
            /// into the lists and returns true, and a Delete row returns before the Add and other
            /// branches.
            /// </summary>
            internal bool ReadItem(DataReaderItem item)
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return false;
                    }
                    lock (fieldPrefix)
                    {
                        Int32 i = MyConvert.ToInt(aProgress.Value, 0);
                        Interlocked.Increment(ref i);
                        aProgress.SetValue(i);
                    }
                }

                _ParentIds.Add((Int64)item[PlanList.GroupId]);

                ETagType _ETagType = ((ETagType)MyConvert.ToInt((String)item[PlanEditor.EditorTag], 0));
                if (_ETagType == ETagType.Delete)
                {
                    Interlocked.Increment(ref _Count);
                    return true;
                }
                if (_ETagType == ETagType.Add)
                {
                    _NeedDelteIds.Add((Int64)item[PlanEditor.PlanId]);
                }
                else
                {
                    _UpdateIds.Add((Int64)item[PlanEditor.PlanId]);
                    _TagParameter.Add(BPlanEditor.GetEditorTagParameter(item, (Int64)item[PlanEditor.PlanId], (Int64)item[PlanList.GroupId], ETagType.Delete, null));
                }
                return true;
            }
        }
    }
}
