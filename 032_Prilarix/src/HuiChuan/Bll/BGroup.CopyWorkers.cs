/*
 * Nested state holders and per-batch workers copy, move (cut), export, rebuild and delete groups
 * between account databases. Each batch method takes a list of group ids and reads the matching
 * GroupEditor rows from a source DBIndex. For each row it allocates a new group id in the target
 * account, writes an editor row, a group-list row and a tag row, and then copies or moves that
 * group's plans to the new id. Move and delete paths then retire the source rows: rows whose
 * EditorTag marks them one way are hard-deleted, and the rest are flagged and given a Delete tag
 * record. Progress counters are updated under locks on shared objects, and a cancelled Progress
 * stops the row loop.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using HcData = Prilarix.Data.V3.HuiChuan;
using BGroupList = Prilarix.LanmeNia.Bll.BGroupList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// Holds one shared Instance and static delegate slots next to instance predicates. The
        /// predicates match a column or parameter by exact comparison of its Name with the
        /// GroupEditor column's Name. The four SqlColumn methods have identical bodies.
        /// </summary>
        private sealed class EditPredicateCache
        {
            public static readonly EditPredicateCache Instance = new EditPredicateCache();
            public static Predicate<SqlColumn> GroupNameMatchInSelect;
            public static Predicate<SqlColumn> GroupNameMatchInUpdate;
            public static Predicate<SqlColumn> GroupNameMatchInTags;
            public static Predicate<SqlColumn> GroupNameMatchInRepeat;
            public static Func<Parameter, bool> ParameterGroupNameFilter;
            public static Func<Parameter, bool> ParameterLocalStatusFilter;

            internal bool IsGroupNameColumn(SqlColumn column)
            {
                // A null column, or a column whose Name is null, throws here rather than returning
                // false.
                return column.Name.Equals(HcData.GroupEditor.GroupName.Name);
            }

            internal bool IsGroupNameColumnForUpdate(SqlColumn column)
            {
                return column.Name.Equals(HcData.GroupEditor.GroupName.Name);
            }

            internal bool IsGroupNameColumnForTags(SqlColumn column)
            {
                return column.Name.Equals(HcData.GroupEditor.GroupName.Name);
            }

            internal bool IsGroupNameColumnForRepeat(SqlColumn column)
            {
                return column.Name.Equals(HcData.GroupEditor.GroupName.Name);
            }

            internal bool IsParameterGroupName(Parameter parameter)
            {
                // Goes through parameter.Column, so a parameter without a column throws instead of
                // being filtered out.
                return parameter.Column.Name.Equals(HcData.GroupEditor.GroupName.Name);
            }

            internal bool IsParameterLocalStatus(Parameter parameter)
            {
                // The only predicate that tests LocalStatus instead of GroupName.
                return parameter.Column.Name.Equals(HcData.GroupEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Predicate holder for AccItem lists. AccountId must be set before MatchesAccountId is
        /// used, or it compares against 0.
        /// </summary>
        private sealed class AccountIdFilter
        {
            public long AccountId;

            internal bool MatchesAccountId(AccItem item)
            {
                return item.Aid == AccountId;
            }
        }

        /// <summary>
        /// State shared by one export run. Rows append to _Builder, so it must be non-null before
        /// any row is written, and aProgress may be null to skip progress reporting.
        /// </summary>
        private sealed class AccountExportContext
        {
            public long AccountId;
            public Progress aProgress;
            public StringBuilder _Builder;

            internal bool MatchesAccountIdForExport(AccItem item)
            {
                return item.Aid == AccountId;
            }
        }

        /// <summary>
        /// Pairs one account's display name with an export context. State is a reference, so
        /// several scopes can write into the same builder and progress.
        /// </summary>
        private sealed class CopyNewScope
        {
            public string _AccountName;
            public AccountExportContext State;

            /// <summary>
            /// Row callback for an export read: returning false on cancel tells the reader loop to
            /// stop, and true continues. Each row is written as a line break, the account name,
            /// then every mCopyColumn value, each followed by separator message 26018. For example,
            /// with two copy columns a row becomes newline, name, sep, v1, sep, v2, sep, ending
            /// with a separator.
            /// </summary>
            internal bool WriteExportRow(DataReaderItem item)
            {
                if (State.aProgress != null)
                {
                    if (State.aProgress.IsCancel)
                    {
                        return false;
                    }
                    // The increment works on a local copy of Value, so the lock is what serialises
                    // the read, add and SetValue steps among callers that use the same lock.
                    lock (ProgressLock)
                    {
                        int value = MyConvert.ToInt(State.aProgress.Value, 0);
                        Interlocked.Increment(ref value);
                        State.aProgress.SetValue(value);
                    }
                }
                // The line break comes first, so the builder's content starts with a newline and
                // no row ends with one.
                State._Builder.AppendLine();
                State._Builder.Append(_AccountName);
                State._Builder.Append(StringResources.StringLookup.GetMessage(26018));
                foreach (SqlColumn column in mCopyColumn)
                {
                    State._Builder.Append(GetColumnDisplayValue(column, item));
                    State._Builder.Append(StringResources.StringLookup.GetMessage(26018));
                }
                return true;
            }
        }

        /// <summary>
        /// Same account-id match as AccountIdFilter, as a separate holder with its own AccountId.
        /// </summary>
        private sealed class AccountIdMatcher
        {
            public long AccountId;

            internal bool MatchesAccountIdForSync(AccItem item)
            {
                return item.Aid == AccountId;
            }
        }

        /// <summary>
        /// Target-side state shared by every CopyGroupWorker batch of one copy run.
        /// </summary>
        private sealed class CopyGroupState
        {
            public Progress aProgress;
            public long aTargetAccount;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Source-side half of a copy. One worker per source account and index, pointing at shared
        /// target state.
        /// </summary>
        private sealed class CopyGroupWorker
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public CopyGroupState State;

            /// <summary>
            /// Selects every mAllSource column for the batch ids and copies each row to the target.
            /// Cancel returns at once: rows already handled stay copied with their plans, and the
            /// rest of the batch is skipped.
            /// </summary>
            internal void CopyBatch(List<long> ids)
            {
                Command command = HcData.GroupEditor.Select(mAllSource.ToArray());
                command.WhereBuilder = (WhereBuilder)(HcData.GroupEditor.GroupId == ids.ToArray());
                DataReader reader = command.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (State.aProgress != null)
                    {
                        if (State.aProgress.IsCancel)
                        {
                            return;
                        }
                        lock (HeaderText)
                        {
                            int value = MyConvert.ToInt(State.aProgress.Value, 0);
                            Interlocked.Increment(ref value);
                            State.aProgress.SetValue(value);
                        }
                    }
                    // The id is allocated per target account, so the copy never reuses the source
                    // group id.
                    long newId = AddMaterialID.GetAddID(State.aTargetAccount, ELocalMateriayType.Group);
                    commands.Add(HcData.GroupEditor.Insert(BGroupEditor.GetInsertParameter(item, newId)));
                    // Keys the group-list row by the target index's ID, whereas MoveBatch passes
                    // the target account number.
                    commands.Add(BGroupList.InsertCommand(State._TargetIndex.ID, newId, (string)item[HcData.GroupEditor.GroupName]));
                    commands.Add(HcData.Tag.Insert(BGroupEditor.GetEditorTagParameter(item, ETagType.Add, newId)));
                    // The three inserts for one row run in a single call, then the list is cleared
                    // so the next row does not resend them.
                    Operation.ExecuteNonQuery(State._TargetIndex, commands.ToArray());
                    commands.Clear();
                    // Plans are copied only after the new group exists, looked up by the source
                    // group id and attached to newId. Passing aProgress lets plan copying share
                    // the same counter and cancel flag.
                    BPlan.CopyPlansToGroup(_SourceAccount, (long)item[HcData.GroupEditor.GroupId], State.aTargetAccount, newId, State.aProgress);
                }
            }
        }

        /// <summary>
        /// Shared across move batches. _SelectCommand is one object whose WhereBuilder each batch
        /// replaces just before executing it.
        /// </summary>
        private sealed class CutWithProgressContext
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutSourceWithProgressWorker
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public CutWithProgressContext State;

            /// <summary>
            /// Copies each row to the target like CopyBatch, then retires the source rows in one
            /// ExecuteNonQuery after the loop. If a target write throws, the source-side step is
            /// never reached, and the source rows of the whole batch stay untouched.
            /// </summary>
            internal void MoveBatch(List<long> ids)
            {
                State._SelectCommand.WhereBuilder = (WhereBuilder)(HcData.GroupEditor.GroupId == ids.ToArray());
                DataReader reader = State._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Parameters> tagParameters = new List<Parameters>();
                List<Command> commands = new List<Command>();
                List<long> updateIds = new List<long>();
                List<long> deleteIds = new List<long>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (State.aProgress != null && State.aProgress.IsCancel)
                    {
                        // Leaving the loop still runs the source-side updates below, so groups
                        // already copied to the target are retired in the source.
                        break;
                    }
                    long newId = AddMaterialID.GetAddID(State.aTargetAccount, ELocalMateriayType.Group);
                    // EditorTag 1 sends the source row to hard deletion. Any other value keeps the
                    // row, flags it and records a Delete tag for it.
                    if ((int)item[HcData.GroupEditor.EditorTag] == 1)
                    {
                        deleteIds.Add((long)item[HcData.GroupEditor.GroupId]);
                    }
                    else
                    {
                        updateIds.Add((long)item[HcData.GroupEditor.GroupId]);
                        tagParameters.Add((Parameters)BGroupEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[HcData.GroupEditor.GroupId]));
                    }
                    commands.Add(HcData.GroupEditor.Insert(BGroupEditor.GetInsertParameter(item, newId)));
                    commands.Add(BGroupList.InsertCommand(State.aTargetAccount, newId, (string)item[HcData.GroupEditor.GroupName]));
                    // The target tag is built from newId alone with type Add, not from the source
                    // row as in CopyBatch.
                    commands.Add(BTag.InsertTagCommand(newId, 0L, newId, ETagType.Add, ELocalMateriayType.Group, null, null));
                    Operation.ExecuteNonQuery(State._TargetIndex, commands.ToArray());
                    commands.Clear();
                    BPlan.MovePlansToGroup(_SourceAccount, (long)item[HcData.GroupEditor.GroupId], State.aTargetAccount, newId, State.aProgress);
                }
                // Source changes are collected per row but issued once per batch, one update or
                // delete covering all ids of that kind.
                if (updateIds.Count > 0)
                {
                    // Flags all kept source rows with EditorTag 3 in a single update, then inserts
                    // their Delete tag records in one insert.
                    commands.Add(HcData.GroupEditor.Update((Parameters)new Parameter[] { HcData.GroupEditor.EditorTag == (Value)3 }, (WhereBuilder)(HcData.GroupEditor.GroupId == updateIds.ToArray())));
                    commands.Add(HcData.Tag.Insert(tagParameters.ToArray()));
                }
                if (deleteIds.Count > 0)
                {
                    commands.Add(HcData.GroupEditor.Delete((WhereBuilder)(HcData.GroupEditor.GroupId == deleteIds.ToArray())));
                    // Only tag rows with both a matching Id and DataTypes 4 are removed for the
                    // hard-deleted groups.
                    commands.Add(HcData.Tag.Delete(HcData.Tag.Id == deleteIds.ToArray() & HcData.Tag.DataTypes == (Value)4));
                }
                // commands was cleared after every row, so here it holds only the source-side
                // commands added just above.
                Operation.ExecuteNonQuery(_SourceIndex, commands.ToArray());
                // Progress advances by the requested id count once per batch, not per row read. A
                // batch of 50 ids that finds 48 rows still adds 50, and a cancelled batch adds its
                // full count too.
                lock (SeparatorText)
                {
                    int value = MyConvert.ToInt(State.aProgress.Value, 0);
                    value += ids.Count;
                    State.aProgress.SetValue(value);
                }
            }
        }

        /// <summary>
        /// Target state for the untimed-progress copy path: no Progress, so plans are copied with
        /// null progress.
        /// </summary>
        private sealed class CopyContext
        {
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CopySourceWorker
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public CopyContext State;

            /// <summary>
            /// Copies rows one at a time through separate helper calls rather than a combined
            /// command list. Each row's total time, including plan copying, is written to the
            /// console.
            /// </summary>
            internal void TimedCopyBatch(List<long> ids)
            {
                State._SelectCommand.WhereBuilder = (WhereBuilder)(HcData.GroupEditor.GroupId == ids.ToArray());
                DataReader reader = State._SelectCommand.ExecuteDataReader(_SourceIndex);
                Stopwatch stopwatch = new Stopwatch();
                foreach (DataReaderItem item in reader.Read())
                {
                    // Restart zeroes and starts the watch, so each printed time covers one row
                    // only.
                    stopwatch.Restart();
                    long newId = AddMaterialID.GetAddID(State.aTargetAccount, ELocalMateriayType.Group);
                    BGroupEditor.Insert(State._TargetIndex, item, newId);
                    BGroupList.Insert(State._TargetIndex, newId, (string)item[HcData.GroupEditor.GroupName]);
                    BTag.InsertTag(State._TargetIndex, BGroupEditor.GetEditorTagParameter(item, ETagType.Add, newId));
                    BPlan.CopyPlansToGroup(_SourceAccount, (long)item[HcData.GroupEditor.GroupId], State.aTargetAccount, newId, null);
                    stopwatch.Stop();
                    // The group id printed here is read with the GroupList.GroupId column from a
                    // GroupEditor row.
                    Console.WriteLine(string.Format(StringResources.StringLookup.GetMessage(185714), item[HcData.GroupList.GroupId], stopwatch.ElapsedMilliseconds));
                }
            }
        }

        /// <summary>
        /// Shared state for the plain cut path, with no Progress and no cancel check.
        /// </summary>
        private sealed class CutContext
        {
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutSourceWorker
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public CutContext State;

            /// <summary>
            /// Same split as MoveBatch (EditorTag 1 is deleted, others are flagged), but through
            /// per-call helpers and without progress or cancellation. Source retirement runs after
            /// all rows are written to the target.
            /// </summary>
            internal void SyncBatch(List<long> ids)
            {
                State._SelectCommand.WhereBuilder = (WhereBuilder)(HcData.GroupEditor.GroupId == ids.ToArray());
                DataReader reader = State._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Parameters> tagParameters = new List<Parameters>();
                List<long> updateIds = new List<long>();
                List<long> deleteIds = new List<long>();
                foreach (DataReaderItem item in reader.Read())
                {
                    long newId = AddMaterialID.GetAddID(State.aTargetAccount, ELocalMateriayType.Group);
                    if ((int)item[HcData.GroupEditor.EditorTag] == 1)
                    {
                        deleteIds.Add((long)item[HcData.GroupEditor.GroupId]);
                    }
                    else
                    {
                        updateIds.Add((long)item[HcData.GroupEditor.GroupId]);
                        tagParameters.Add((Parameters)BGroupEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[HcData.GroupEditor.GroupId]));
                    }
                    BGroupEditor.Insert(State._TargetIndex, item, newId);
                    BGroupList.Insert(State._TargetIndex, newId, (string)item[HcData.GroupEditor.GroupName]);
                    BTag.InsertTag(State._TargetIndex, BGroupEditor.GetEditorTagParameter(item, ETagType.Add, newId));
                    BPlan.MovePlansToGroup(_SourceAccount, (long)item[HcData.GroupEditor.GroupId], State.aTargetAccount, newId, null);
                }
                if (updateIds.Count > 0)
                {
                    // Kept source rows are flagged first, then given their Delete tag records.
                    BGroupEditor.UpdateToDelete(_SourceIndex, updateIds);
                    BTag.InsertTag(_SourceIndex, tagParameters);
                }
                if (deleteIds.Count > 0)
                {
                    // Hard deletion removes both the editor rows and their group tags in the
                    // source.
                    BGroupEditor.Delete(_SourceIndex, deleteIds);
                    BTag.DeleteTag(_SourceIndex, deleteIds, ELocalMateriayType.Group, true, null);
                }
            }
        }

        /// <summary>
        /// Shared across delete batches on one index. _Count accumulates how many groups ended up
        /// deleted or flagged, and _Lock guards the additions made after each bulk call.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            public List<long> list;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            /// <summary>
            /// Classifies each row by EditorTag. Rows already tagged Delete are only counted,
            /// Add-tagged rows are hard-deleted with their list and tag rows, and all others are
            /// flagged for deletion with a Delete tag record. Exceptions are logged and not
            /// rethrown to the caller.
            /// </summary>
            internal void ProcessTagChanges(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command command = HcData.GroupEditor.Select(new SqlColumn[] { (SqlColumn)HcData.GroupEditor.EditorTag, (SqlColumn)HcData.GroupEditor.GroupId, (SqlColumn)HcData.GroupEditor.LocalStatus, (SqlColumn)HcData.GroupEditor.RepeatTag });
                    command.WhereBuilder = (WhereBuilder)(HcData.GroupEditor.GroupId == ids.ToArray());
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<long> deleteIds = new List<long>();
                    List<long> updateIds = new List<long>();
                    List<Parameters> tagParameters = new List<Parameters>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                // Returning here skips the delete and update steps below, so a
                                // batch cancelled mid-read applies none of its changes.
                                return;
                            }
                            lock (FooterText)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }
                        // EditorTag is cast to string and parsed, with 0 used when it cannot be
                        // converted.
                        ETagType tagType = (ETagType)MyConvert.ToInt((string)item[HcData.GroupEditor.EditorTag], 0);
                        if (tagType == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            deleteIds.Add((long)item[HcData.GroupEditor.GroupId]);
                        }
                        else
                        {
                            updateIds.Add((long)item[HcData.GroupEditor.GroupId]);
                            tagParameters.Add((Parameters)BGroupEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[HcData.GroupEditor.GroupId]));
                        }
                    }
                    if (deleteIds != null && deleteIds.Count > 0)
                    {
                        // The row count returned by Delete, not deleteIds.Count, is added to the
                        // total. List rows and tags are removed afterwards.
                        int deleted = BGroupEditor.Delete(_Index, deleteIds);
                        lock (_Lock)
                        {
                            _Count += deleted;
                        }
                        BGroupList.Delete(_Index, deleteIds);
                        BGroupEditor.DeleteGroupTags(_Index, deleteIds);
                    }
                    if (updateIds != null && updateIds.Count > 0)
                    {
                        int updated = BGroupEditor.UpdateToDelete(_Index, updateIds);
                        lock (_Lock)
                        {
                            _Count += updated;
                        }
                        // A short update count is logged, but Delete tag records are still
                        // inserted for every collected id.
                        if (updateIds != null && updated < updateIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144572), ex);
                }
            }
        }

        /// <summary>
        /// Row-callback form of the delete classification. Ids and tag parameters are only
        /// collected into the lists, and nothing is written here, so the lists must be non-null
        /// before the first row.
        /// </summary>
        private sealed class DeleteSelectedContext
        {
            public Progress aProgress;
            public int _Count;
            public List<long> _NeedDelteIds;
            public List<long> _UpdateIds;
            public List<Parameters> _TagParameter;

            internal bool CollectTagChange(DataReaderItem item)
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        // Returning false on cancel stops the reader. The lists keep whatever was
                        // collected so far.
                        return false;
                    }
                    lock (FooterText)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        Interlocked.Increment(ref value);
                        aProgress.SetValue(value);
                    }
                }
                ETagType tagType = (ETagType)MyConvert.ToInt((string)item[HcData.GroupEditor.EditorTag], 0);
                if (tagType == ETagType.Delete)
                {
                    Interlocked.Increment(ref _Count);
                    // Already-deleted rows are counted and return early, so they never enter
                    // either list.
                    return true;
                }
                if (tagType == ETagType.Add)
                {
                    _NeedDelteIds.Add((long)item[HcData.GroupEditor.GroupId]);
                }
                else
                {
                    _UpdateIds.Add((long)item[HcData.GroupEditor.GroupId]);
                    _TagParameter.Add((Parameters)BGroupEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[HcData.GroupEditor.GroupId]));
                }
                return true;
            }
        }

        /// <summary>
        /// Rebuilds groups of one account under fresh ids in the same database. Each old group is
        /// deleted, its replacement inserts are queued in _Command, and its plans are migrated.
        /// </summary>
        private sealed class DeleteReAddContext
        {
            public long AccountId;
            public Progress aProgress;
            public int ProcessedCount;
            public List<Command> _Command;
            public DBIndex _Index;

            internal bool RebuildGroupRecord(DataReaderItem item)
            {
                // Counts every row, including skipped ones. The count is reset after each flush so
                // ExCommand receives only the rows since the last flush.
                ProcessedCount++;
                // The id is taken before the EditorTag check, so skipped rows also consume one.
                long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Group);
                if (MyConvert.ToInt((string)item[HcData.GroupEditor.EditorTag], 0) == 1)
                {
                    return true;
                }
                // DeleteGroup runs immediately, while the replacement inserts are only queued.
                // Until a flush, the old group is gone and the new one is not yet written.
                DeleteGroup(AccountId, new List<long>() { (long)item[HcData.GroupEditor.GroupId] }, null);
                _Command.Add(HcData.GroupEditor.Insert(BGroupEditor.GetInsertParameter(item, newId)));
                _Command.Add(BGroupList.InsertCommand(_Index.ID, newId, (string)item[HcData.GroupEditor.GroupName]));
                _Command.Add(BTag.InsertTagCommand(BGroupEditor.GetEditorTagParameter(item, ETagType.Add, newId)));
                // Each row queues three commands, so the first flush happens after 3334 rows
                // (10002 commands). Fewer than that remain in _Command after the last row.
                if (_Command.Count >= 10000)
                {
                    BCommandHelper.ExCommand(_Index, _Command, aProgress, EmptyText, ProcessedCount);
                    ProcessedCount = 0;
                }
                // Plans are migrated right away, even when this row's new group inserts are still
                // queued.
                BPlan.MigratePlanGroup(AccountId, (long)item[HcData.GroupEditor.GroupId], newId, aProgress);
                return true;
            }
        }
    }
}
