/*
 * Per-batch workers for bulk operations on component-form rows: copying, cut-and-paste, deleting,
 * delete-and-re-add, and applying a common word edit. Each worker is a small object whose fields
 * the caller fills before calling its single method with one batch of component ids. That method
 * selects the batch's rows from a DB index and builds insert, update, delete or tag commands for
 * them. It executes those commands and then advances a shared Progress under one of
 * BComponentForm's lock objects. Copy and cut-and-paste share a context object across their
 * per-source-account batches, so the context must be fully set before any batch runs.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using ComponentFormData;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
namespace Prilarix.HuiChuan.Bll
{
       public partial class BComponentForm 
       {
        /// <summary>
        /// Holds one shared Instance; MatchesStatusColumn is true only for a parameter whose column
        /// name equals the LocalStatus column's name, so it can be passed as a predicate over
        /// Parameter collections.
        /// </summary>
        private sealed class ColumnFilter
        {
            public static readonly ColumnFilter Instance = new ColumnFilter();
            public static Func<Parameter, bool> ColumnPredicate;

            internal bool MatchesStatusColumn(Parameter aParameter)
            {
                return aParameter.Column.Name.Equals(ComponentFormEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Captures an account id so MatchesAccount can be handed out as a predicate that keeps
        /// only items whose Aid equals it.
        /// </summary>
        private sealed class AccountMatcher
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem aItem)
            {
                return aItem.Aid == AccountId;
            }
        }

        /// <summary>
        /// Settings shared by every CopyBatch of one copy run: the destination account, the
        /// progress shown to the user, the select command reused for each batch, and the
        /// destination DB index.
        /// </summary>
        private sealed class CopyContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Copies the rows of one source account, read from _SourceIndex, into the destination
        /// described by Context.
        /// </summary>
        private sealed class CopyBatch
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public CopyContext Context;

            /// <summary>
            /// Reads the rows for the given ids and queues three insert commands per row. It runs
            /// the queue against the destination index in chunks while reading, then runs whatever
            /// is left once the reader is exhausted.
            /// </summary>
            internal void CopyComponents(List<long> ids)
            {
                // The shared select command's filter is replaced on each call, so the reader
                // returns only this batch's ids.
                Context._SelectCommand.WhereBuilder = ComponentFormEditor.ComponentID == ids.ToArray();
                DataReader _DataReader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> _List = new List<Command>();
                foreach (DataReaderItem item in _DataReader.Read())
                {
                    CopyRow _Row = new CopyRow();
                    _Row.Batch = this;
                    _Row.item = item;
                    // Each copied row gets a fresh id allocated for the destination account; the
                    // source id is never reused.
                    _Row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    int _Level = (int)item[ComponentFormEditor.ComponentLevel];
                    string _Bindings = (string)item[ComponentFormEditor.ComponentBindings];
                    // A copy into a different account starts at level 1 and gets bindings rebuilt
                    // from two looked-up messages around the destination account id. A copy within
                    // the same account keeps the source row's level and bindings.
                    if (Context.aTargetAccount != _SourceAccount)
                    {
                        _Level = 1;
                        _Bindings = StringResources.StringLookup.GetMessage(8710) + Context.aTargetAccount.ToString() + StringResources.StringLookup.GetMessage(8716);
                    }
                    // These two values override the row's own columns when
                    // BuildComponentParameters builds the component insert.
                    _Row.CustomDic = new Dictionary<SqlColumn, object>();
                    _Row.CustomDic.Add(ComponentFormEditor.ComponentLevel, _Level);
                    _Row.CustomDic.Add(ComponentFormEditor.ComponentBindings, _Bindings);

                    // Every row adds exactly three commands in this order (component, list entry,
                    // tag), so _List.Count / 3 passed to ExCommand is the number of rows in the
                    // chunk.
                    _List.Add(BCommandHelper.GetInsertCommand(ComponentFormEditor, _Row.BuildComponentParameters));
                    _List.Add(BCommandHelper.GetInsertCommand(ComponentList, _Row.BuildListParameters));
                    _List.Add(BCommandHelper.GetInsertCommand(Tag, _Row.BuildTagParameters));

                    // Rows are added three commands at a time, so the first flush happens after
                    // 3334 rows, at 10002 commands, reported to ExCommand as 3334 rows.
                    if (_List.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, _List, Context.aProgress, BComponentForm.deleteLockTag, _List.Count / 3);
                        _List.Clear();
                    }
                }
                // Runs the commands left over after the last full chunk; these are all of them
                // when the batch never reached the threshold.
                BCommandHelper.ExCommand(Context._TargetIndex, _List, Context.aProgress, BComponentForm.deleteLockTag, _List.Count / 3);
            }
        }

        /// <summary>
        /// One source row plus its new id. A new instance is created per row, so the three builder
        /// methods handed to GetInsertCommand each read their own row's data.
        /// </summary>
        private sealed class CopyRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public Dictionary<SqlColumn, object> CustomDic;
            public CopyBatch Batch;

            internal Parameter[] BuildComponentParameters()
            {
                // Builds the component row from the source reader item under the new id, applying
                // CustomDic. It passes null as the third argument, where SyncRow passes an empty
                // string.
                return ComponentFormQueries.BuildComponentParameters(item, _NewComponentID, null, CustomDic);
            }

            internal Parameter[] BuildListParameters()
            {
                // List entry for the new id, created under the destination account.
                return BComponentList.GetParameter(_NewComponentID, 105007, Batch.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                // Add tag for the new id, carrying the source row's LocalStatus value.
                return ComponentFormQueries.BuildNewTagParameters(_NewComponentID, ETagType.Add, (string)item[ComponentFormEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Settings shared by every PasteCutItemState of one cut-and-paste run, with the same roles
        /// as the CopyContext fields.
        /// </summary>
        private sealed class PasteCutState
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Moves one source account's rows. It copies them to the destination exactly as CopyBatch
        /// does, then removes or marks the originals in the source index.
        /// </summary>
        private sealed class PasteCutItemState
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public PasteCutState Context;

            /// <summary>
            /// The source index is changed only after all destination inserts for the batch have
            /// been executed. A row is therefore removed from the source only after its copy has
            /// been queued and run.
            /// </summary>
            internal void ProcessBatch(List<long> ids)
            {
                // A run cancelled before this batch starts leaves both source and destination
                // untouched for it.
                if (Context.aProgress != null && Context.aProgress.IsCancel)
                {
                    return;
                }
                List<Command> _List = new List<Command>();
                Context._SelectCommand.WhereBuilder = ComponentFormEditor.ComponentID == ids.ToArray();
                DataReader _DataReader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                // _Parameters holds the Delete tags for the ids in ct, which will be marked for
                // deletion; ct1 collects ids to be deleted outright.
                List<Parameters> _Parameters = new List<Parameters>();
                List<long> ct = new List<long>();
                List<long> ct1 = new List<long>();
                foreach (DataReaderItem item in _DataReader.Read())
                {
                    SyncRow _Row = new SyncRow();
                    _Row.Batch = this;
                    _Row.item = item;
                    _Row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    int _Level = (int)item[ComponentFormEditor.ComponentLevel];
                    string _Bindings = (string)item[ComponentFormEditor.ComponentBindings];
                    if (Context.aTargetAccount != _SourceAccount)
                    {
                        _Level = 1;
                        _Bindings = StringResources.StringLookup.GetMessage(8710) + Context.aTargetAccount.ToString() + StringResources.StringLookup.GetMessage(8716);
                    }
                    _Row.CustomDic = new Dictionary<SqlColumn, object>();
                    _Row.CustomDic.Add(ComponentFormEditor.ComponentLevel, _Level);
                    _Row.CustomDic.Add(ComponentFormEditor.ComponentBindings, _Bindings);

                    // Rows that carry an Add tag were never synced as live items, so
                    // they are removed from the source outright. Every other row is only marked
                    // for deletion and tagged Delete, so the removal can be synced later.
                    if ((int)item[ComponentFormEditor.EditorTag] == (int)ETagType.Add)
                    {
                        ct1.Add((long)item[ComponentFormEditor.ComponentID]);
                    }
                    else
                    {
                        ct.Add((long)item[ComponentFormEditor.ComponentID]);
                        _Parameters.Add(ComponentFormQueries.BuildNewTagParameters((long)item[ComponentFormEditor.ComponentID], ETagType.Delete, (string)item[ComponentFormEditor.LocalStatus]));
                    }

                    _List.Add(BCommandHelper.GetInsertCommand(ComponentFormEditor, _Row.BuildComponentParameters));
                    _List.Add(BCommandHelper.GetInsertCommand(ComponentList, _Row.BuildListParameters));
                    _List.Add(BCommandHelper.GetInsertCommand(Tag, _Row.BuildTagParameters));

                    if (_List.Count >= 10000)
                    {
                        // Same chunking as CopyBatch (three commands per row), but run under
                        // restoreLockTag rather than deleteLockTag.
                        BCommandHelper.ExCommand(Context._TargetIndex, _List, Context.aProgress, BComponentForm.restoreLockTag, _List.Count / 3);
                        _List.Clear();
                    }
                }
                BCommandHelper.ExCommand(Context._TargetIndex, _List, Context.aProgress, BComponentForm.restoreLockTag, _List.Count / 3);

                // Marking and Delete-tag insertion go together, so every marked row also gets its
                // Delete tag.
                if (ct.Count > 0)
                {
                    ComponentFormQueries.MarkForDeletionBatch(_SourceIndex, ct);
                    BTag.InsertTag(_SourceIndex, _Parameters);
                }
                if (ct1.Count > 0)
                {
                    // Deletes the rows and their tags outright. The DeleteTag call passes true as
                    // the fourth argument, where DeleteState passes false together with an id
                    // filter.
                    ComponentFormQueries.DeleteComponents(_SourceIndex, ct1);
                    BTag.DeleteTag(_SourceIndex, ct1, ELocalMateriayType.ComponentForm, true, null);
                }
            }
        }

        /// <summary>
        /// Per-row counterpart of CopyRow for cut-and-paste; it reaches the destination account
        /// through PasteCutItemState and passes an empty string instead of null when building the
        /// component row.
        /// </summary>
        private sealed class SyncRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public Dictionary<SqlColumn, object> CustomDic;
            public PasteCutItemState Batch;

            internal Parameter[] BuildComponentParameters()
            {
                return ComponentFormQueries.BuildComponentParameters(item, _NewComponentID, "", CustomDic);
            }

            internal Parameter[] BuildListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, 105007, Batch.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                return ComponentFormQueries.BuildNewTagParameters(_NewComponentID, ETagType.Add, (string)item[ComponentFormEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// State shared by the batches of one delete run. _Count accumulates the rows treated as
        /// deleted, _Index is the database worked on, and _Lock guards the additions to _Count.
        /// </summary>
        private sealed class DeleteState
        {
            public Progress aProgress;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            /// <summary>
            /// Sorts each selected row by its EditorTag. Rows already tagged Delete are only
            /// counted. Rows tagged Add are removed together with their list entries and tags.
            /// Every other row is marked for deletion and given a Delete tag.
            /// </summary>
            internal void ProcessStatusChanges(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Only the tag, id and status columns are read, since these are all that the
                    // classification and the Delete tags need.
                    Command _SelectCommand = ComponentFormEditor.Select(new SqlColumn[] { ComponentFormEditor.EditorTag, ComponentFormEditor.ComponentID, ComponentFormEditor.LocalStatus });
                    // The filter uses the ids passed to this batch, so each batch selects only
                    // its own rows.
                    _SelectCommand.WhereBuilder = ComponentFormEditor.ComponentID == ids.ToArray();
                    DataReader _DataReader = _SelectCommand.ExecuteDataReader(_Index);
                    List<long> _AddedIds = new List<long>();
                    List<long> _OtherIds = new List<long>();
                    List<Parameters> _Parameters = new List<Parameters>();
                    foreach (DataReaderItem dr in _DataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The progress value is read, raised by one and written back inside
                            // copyLockTag, so batches running side by side step it once per row.
                            lock (BComponentForm.copyLockTag)
                            {
                                int a = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref a);
                                aProgress.SetValue(a);
                            }
                        }
                        // The stored tag is parsed with a fallback of 0 when it cannot be read as
                        // a number.
                        ETagType _TagType = (ETagType)MyConvert.ToInt((string)dr[ComponentFormEditor.EditorTag], 0);
                        if (_TagType == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (_TagType == ETagType.Add)
                        {
                            _AddedIds.Add((long)dr[ComponentFormEditor.ComponentID]);
                        }
                        else
                        {
                            _OtherIds.Add((long)dr[ComponentFormEditor.ComponentID]);
                            _Parameters.Add(ComponentFormQueries.BuildNewTagParameters((long)dr[ComponentFormEditor.ComponentID], ETagType.Delete, (string)dr[ComponentFormEditor.LocalStatus]));
                        }
                    }
                    if (_AddedIds != null && _AddedIds.Count > 0)
                    {
                        // Adds to the count the number of rows the delete call reports, which can
                        // differ from the number of ids passed.
                        int _Deleted = ComponentFormQueries.DeleteComponents(_Index, _AddedIds);
                        lock (_Lock)
                        {
                            _Count += _Deleted;
                        }
                        BComponentList.Delete(_Index, _AddedIds);
                        // The tag deletion is limited to tags whose Id is one of the removed
                        // component ids.
                        BTag.DeleteTag(_Index, _AddedIds, ELocalMateriayType.ComponentForm, false, Tag.Id == _AddedIds.ToArray());
                    }
                    if (_OtherIds != null && _OtherIds.Count > 0)
                    {
                        int _Marked = ComponentFormQueries.MarkForDeletionBatch(_Index, _OtherIds);
                        lock (_Lock)
                        {
                            _Count += _Marked;
                        }
                        // Logs an error when fewer rows were marked than were requested; the
                        // Delete tags are still inserted for all of them.
                        if (_OtherIds != null && _Marked < _OtherIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, _Parameters);
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged and not rethrown, so the remaining steps of this
                    // batch are skipped and _Count keeps only what was added before the failure.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(132630), ex);
                }
            }
        }

        /// <summary>
        /// Re-creates each component of the given ids under a new id in the same account, then
        /// deletes the originals whose copies were inserted. _SuccessCount counts the successful
        /// inserts.
        /// </summary>
        private sealed class DeleteReAddState
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;

            /// <summary>
            /// For each row, the component is inserted first, then its Add tag, then its list
            /// entry. The originals are deleted once the loop ends.
            /// </summary>
            internal void MigrateComponents(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // The DB index is looked up from the account, so the reads, inserts and
                    // deletes all use that account's database.
                    DBIndex _Index = DBKeyHelper.GetDBIndex(AccountId);
                    Command _SelectCommand = ComponentFormEditor.Select(BComponentForm.selectColumns.ToArray());
                    List<long> _FailedIds = new List<long>();
                    // With a null or empty id list, no filter is set on the select command.
                    if (ids != null && ids.Count > 0)
                    {
                        _SelectCommand.WhereBuilder = ComponentFormEditor.ComponentID == ids.ToArray();
                    }
                    foreach (DataReaderItem item in _SelectCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        long _NewComponentID = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        // An insert that reports zero or fewer rows is treated as a failure; the
                        // old id is recorded so that row is left out of the deletion below.
                        if (ComponentFormQueries.InsertComponentFromReader(_Index, item, _NewComponentID, null) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(185452), item[ComponentFormEditor.ComponentID]));
                            _FailedIds.Add((long)item[ComponentFormEditor.ComponentID]);
                            continue;
                        }
                        // The success counter is raised only for rows whose insert succeeded.
                        Interlocked.Increment(ref _SuccessCount);
                        // Tag and list-entry failures are only logged. The row still counts as a
                        // success and its original is still deleted.
                        if (BTag.InsertTag(_Index, _NewComponentID, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentForm, (string)item[ComponentFormEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[ComponentFormEditor.ComponentID]));
                        }
                        if (BComponentList.Insert(_Index, _NewComponentID, 105007) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), item[ComponentFormEditor.ComponentID]));
                        }
                    }
                    // The originals are deleted only after all of their copies have been inserted;
                    // a row whose copy failed is kept, so it exists under its old id or its new one.
                    BComponentForm.Delete(AccountId, _FailedIds.Count == 0 ? ids : ids.FindAll(id => !_FailedIds.Contains(id)), null);
                    // Progress advances by the whole batch size in one step after the batch, under
                    // cutLockTag, rather than once per row.
                    lock (BComponentForm.cutLockTag)
                    {
                        int mm = MyConvert.ToInt(aProgress.Value, 0);
                        mm += ids.Count;
                        aProgress.SetValue(mm);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown. Rows copied before the failure stay,
                    // and their originals are not deleted by this call.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            }
        }

        /// <summary>
        /// Applies a common word edit to one batch of components, reading the columns in _Columns
        /// from _Index and writing either a backup or an in-place update.
        /// </summary>
        private sealed class UpdateTask
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            /// <summary>
            /// For each row, ApplyCommonWordEdit fills result by reference. Only rows for which it
            /// returns true are written, together with a matching tag change.
            /// </summary>
            internal void ProcessUpdates(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem dr1 in ComponentFormQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentFormEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray result = new ParameterArray();
                    string lLocalStatus = (string)dr1[ComponentFormEditor.LocalStatus];
                    if (BComponentForm.ApplyCommonWordEdit(AccountId, lLocalStatus, dr1, wordCommonEditModel, ref result))
                    {
                        // The value taken from the edited parameters becomes the tag's status
                        // value for both the backup and the tag insert or update.
                        string _MID = BComponentForm.GetParameterValue(lLocalStatus, result);
                        // With NeedBackup, the edited parameters are stored through
                        // InsertParameters and the row itself is not updated here.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BComponentForm.InsertParameters(_Index, result, (long)dr1[ComponentFormEditor.ComponentID], _MID);
                        }
                        else
                        {
                            // An Unchanged row is switched to Update. A row that already has
                            // another tag, such as Add, keeps it, so an unsynced new row is not
                            // reclassified.
                            if ((int)dr1[ComponentFormEditor.EditorTag] == (int)ETagType.Unchanged)
                            {
                                result.Add(ComponentFormEditor.EditorTag, (int)ETagType.Update, false);
                            }
                            ComponentFormQueries.ExecuteUpdate(_Index, ComponentFormEditor.ComponentID == (string)dr1[ComponentFormEditor.ComponentID], new Parameters[] { result });
                            // A new Update tag is inserted when the row has none. Otherwise the
                            // existing tag is updated with the row's current tag type and Repeat
                            // value.
                            if (BComponentForm.HasNoEditorTag(_Index, dr1))
                            {
                                BTag.InsertTag(_Index, ComponentFormQueries.BuildNewTagParameters((long)dr1[ComponentFormEditor.ComponentID], ETagType.Update, _MID));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)dr1[ComponentFormEditor.ComponentID], ELocalMateriayType.ComponentForm, (int)dr1[ComponentFormEditor.EditorTag], _MID, (long)dr1[ComponentFormEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress advances by the batch size only when the loop finishes; a cancellation
                // inside the loop returns before this.
                if (aProgress != null)
                lock (BComponentForm.updateLockTag)
                {
                    int mm = MyConvert.ToInt(aProgress.Value, 0);
                    mm += list.Count;
                    aProgress.SetValue(mm);
                }
            }
        }

        private sealed partial class DeleteEditWorker
        {
            /// <summary>
            /// Inputs for one delete-edit run: progress, the component ids, the DB index, the
            /// columns to read, and the word-delete edit model.
            /// </summary>
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
        }
    }
}
