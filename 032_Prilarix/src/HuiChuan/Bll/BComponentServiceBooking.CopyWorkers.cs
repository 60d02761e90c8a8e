/*
 * Holds the worker objects that each process one batch of component ids for booking-editor
 * records. They copy rows to a target account under new ids, reconcile edit tags, re-add an
 * account's records under new ids, or apply a common edit in place. Each worker reads its batch
 * with a ComponentID filter, then either queues insert commands and runs them in chunks against a
 * target DBIndex, or issues direct updates, inserts and deletes. Context objects carry the
 * progress, target account, reused select command and target index, and small row objects pair one
 * reader item with its new id so their Build methods can serve as parameter delegates. Counters
 * and progress values shared between batches are changed with Interlocked or under shared lock
 * keys.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ComponentBookingOps;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentServiceBooking
    {
        /// <summary>
        /// Whether the row read before the update was untouched (EditorTag 0): such a row has no tag yet, so its
        /// Update tag is inserted; a tagged row's tag is updated instead.
        /// </summary>
        private static bool HasZeroEditorTag(DBIndex index, DataReaderItem item)
        {
            return (int)item[HuiChuanTables.ComponentServiceBookingEditor.EditorTag] == 0;
        }

        /// <summary>
        /// Predicate holder that picks out the LocalStatus parameter among a row's parameters, with
        /// one shared Instance.
        /// </summary>
        [Serializable]
        private sealed class LocalStatusFilter
        {
            public static readonly LocalStatusFilter Instance = new LocalStatusFilter();
            public static Func<Parameter, bool> ParameterFilter;

            internal bool MatchesLocalStatus(Parameter parameter)
            {
                // string.Equals is ordinal and case-sensitive, and it compares only the column
                // name, so a parameter from any table whose column carries the same name also
                // matches.
                return parameter.Column.Name.Equals(HuiChuanTables.ComponentServiceBookingEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Predicate holder for account items, and AccountId must be set before MatchesAccount is
        /// used, because it matches only items whose Aid equals it.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem item)
            {
                return item.Aid == AccountId;
            }
        }

        /// <summary>
        /// State shared by every ComponentCopyBatch of one copy run: the account receiving the
        /// copies, the progress reporter, the select command reused by each batch and the index the
        /// inserts run against.
        /// </summary>
        private sealed class CopyContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            /// <summary>
            /// One command object for the whole run, and each batch overwrites its WhereBuilder
            /// just before executing it.
            /// </summary>
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Copies one batch of components from the source index to the target account, queuing
        /// three inserts per source row under a newly allocated id: the editor row, a component
        /// list entry and an Add tag.
        /// </summary>
        private sealed class ComponentCopyBatch
        {
            public DBIndex _SourceIndex;
            /// <summary>
            /// Column overrides handed to BuildBookingParameters for every copied editor row of
            /// this batch.
            /// </summary>
            public Dictionary<SqlColumn, object> keyValuePairs;
            public CopyContext Context;

            internal void CopyComponents(List<long> ids)
            {
                // Narrows the shared select to exactly the ids given to this batch.
                Context._SelectCommand.WhereBuilder = (WhereBuilder)(HuiChuanTables.ComponentServiceBookingEditor.ComponentID == ids.ToArray());
                DataReader reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    ComponentCopyRow row = new ComponentCopyRow();
                    row.Batch = this;
                    row.item = item;
                    // A new id is allocated from the target account for every source row, so a
                    // copy never reuses the source ComponentID, and the row object keeps that id
                    // for all three of its builders.
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // Passing the row object's method groups binds each delegate to this row's
                    // item and new id, whenever GetInsertCommand invokes it.
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.ComponentServiceBookingEditor, row.BuildComponentParameters));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.ComponentList, row.BuildListParameters));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.Tag, row.BuildTagParameters));
                    // Each row adds exactly three commands, so the count is always a multiple of
                    // three: 3333 rows give 9999, and the 3334th row reaches 10002 and triggers a
                    // flush, with 10002 / 3 = 3334 rows reported.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, deleteLockKey, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Runs whatever remains after the loop, and when no rows were read the list is
                // empty and the row count passed is 0.
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, deleteLockKey, commands.Count / 3);
            }
        }

        /// <summary>
        /// Pairs one source reader item with its new id and its batch so the three Build methods
        /// can act as parameter delegates for the copy inserts.
        /// </summary>
        private sealed class ComponentCopyRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ComponentCopyBatch Batch;

            internal Parameter[] BuildComponentParameters()
            {
                // Passes null as the third argument and the batch's column overrides as the
                // fourth, whereas ComponentTagRow passes an empty string and no overrides.
                return BookingCommands.BuildBookingParameters(item, _NewComponentID, null, Batch.keyValuePairs);
            }

            internal Parameter[] BuildListParameters()
            {
                // The list entry is created for the new id under the target account with code
                // 105020, the same code ComponentImporter uses for its list inserts.
                return BComponentList.GetParameter(_NewComponentID, 105020, Batch.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                // The Add tag is keyed by the new id and carries the source row's LocalStatus
                // text.
                return BookingCommands.BuildTagFilterParameters(_NewComponentID, ETagType.Add, (string)item[HuiChuanTables.ComponentServiceBookingEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Shared state for the ComponentTagSync2 batches of one run. It has the same fields as
        /// CopyContext.
        /// </summary>
        private sealed class ComponentUpdateContext
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Copies one batch to the target account, then reconciles the source rows by EditorTag:
        /// rows with EditorTag 1 are removed from the source, and every other row is marked pending
        /// and given a Delete tag.
        /// </summary>
        private sealed class ComponentTagSync2
        {
            public DBIndex _SourceIndex;
            public ComponentUpdateContext Context;

            internal void SyncTags(List<long> ids)
            {
                // Cancellation is checked once, before anything is read, so a batch that has
                // started reading runs to its end.
                if (Context.aProgress != null && Context.aProgress.IsCancel)
                {
                    return;
                }
                List<Command> commands = new List<Command>();
                Context._SelectCommand.WhereBuilder = (WhereBuilder)(HuiChuanTables.ComponentServiceBookingEditor.ComponentID == ids.ToArray());
                DataReader reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Parameters> deleteTags = new List<Parameters>();
                List<long> pendingIds = new List<long>();
                List<long> addedIds = new List<long>();
                foreach (DataReaderItem item in reader.Read())
                {
                    ComponentTagRow row = new ComponentTagRow();
                    row.Sync = this;
                    row.item = item;
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // EditorTag 1 sends a row to the source-deletion list. Any other value,
                    // including 0 and 2, sends it to the pending list and gives it a Delete tag.
                    if ((int)row.item[HuiChuanTables.ComponentServiceBookingEditor.EditorTag] == 1)
                    {
                        addedIds.Add((long)row.item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID]);
                    }
                    else
                    {
                        pendingIds.Add((long)row.item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID]);
                        // The Delete tag uses the source row's own ComponentID and LocalStatus,
                        // not the newly allocated id.
                        deleteTags.Add((Parameters)BookingCommands.BuildTagFilterParameters((long)row.item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID], ETagType.Delete, (string)row.item[HuiChuanTables.ComponentServiceBookingEditor.LocalStatus]));
                    }
                    // Every row gets the same three inserts under its new id, whatever its
                    // EditorTag.
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.ComponentServiceBookingEditor, row.BuildComponentParameters));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.ComponentList, row.BuildListParameters));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.Tag, row.BuildTagParameters));
                    if (commands.Count >= 10000)
                    {
                        // The chunking works as in the copy batch: a flush at 10000 or more queued
                        // commands, with commands / 3 reported as rows, but it runs under
                        // wordEditLockKey.
                        BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, wordEditLockKey, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, wordEditLockKey, commands.Count / 3);
                // The source-side changes run only after all target inserts have been executed, so
                // source rows are marked or removed only once their copies have been sent.
                if (pendingIds.Count > 0)
                {
                    BookingCommands.MarkEditorTagPending(_SourceIndex, pendingIds);
                    BTag.InsertTag(_SourceIndex, deleteTags);
                }
                if (addedIds.Count > 0)
                {
                    // Removes the editor rows, list entries and tags of the EditorTag 1 ids. The
                    // tag delete passes true and no filter, whereas ComponentStatusSync passes
                    // false and an Id filter.
                    BookingCommands.DeleteByComponentIds(_SourceIndex, addedIds);
                    BComponentList.Delete(_SourceIndex, addedIds);
                    BTag.DeleteTag(_SourceIndex, addedIds, ELocalMateriayType.ComponentServiceBooking, true, null);
                }
            }
        }

        /// <summary>
        /// Counterpart of ComponentCopyRow for ComponentTagSync2: it passes an empty string and no
        /// overrides to BuildBookingParameters and uses list code 105050.
        /// </summary>
        private sealed class ComponentTagRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ComponentTagSync2 Sync;

            internal Parameter[] BuildComponentParameters()
            {
                return BookingCommands.BuildBookingParameters(item, _NewComponentID, "", null);
            }

            internal Parameter[] BuildListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, 105050, Sync.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                return BookingCommands.BuildTagFilterParameters(_NewComponentID, ETagType.Add, (string)item[HuiChuanTables.ComponentServiceBookingEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Reconciles one batch in place on _Index by EditorTag. Delete-tagged rows are only
        /// counted, Add-tagged rows are removed along with their list entries and tags, and any
        /// other row is marked pending and gets a Delete tag.
        /// </summary>
        private sealed class ComponentStatusSync
        {
            public Progress aProgress;
            public List<long> list;
            /// <summary>
            /// Counter shared by all batches of a run: single rows are added with
            /// Interlocked.Increment, and bulk results are added under _Lock.
            /// </summary>
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            internal void SyncStatuses(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command command = HuiChuanTables.ComponentServiceBookingEditor.Select(new SqlColumn[]
                    {
                        HuiChuanTables.ComponentServiceBookingEditor.EditorTag,
                        HuiChuanTables.ComponentServiceBookingEditor.ComponentID,
                        HuiChuanTables.ComponentServiceBookingEditor.LocalStatus
                    });
                    // The filter is built from the ids argument passed to this method.
                    command.WhereBuilder = (WhereBuilder)(HuiChuanTables.ComponentServiceBookingEditor.ComponentID == ids.ToArray());
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<long> addedIds = new List<long>();
                    List<long> changedIds = new List<long>();
                    List<Parameters> deleteTags = new List<Parameters>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (replaceLockKey)
                            {
                                // Progress moves by one for each row read. The read, increment and
                                // write happen together under replaceLockKey so concurrent batches
                                // do not overwrite each other's steps. The current value is
                                // converted with 0 as the fallback.
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value++;
                                aProgress.SetValue(value);
                            }
                        }
                        // The EditorTag value is read as text and converted with fallback 0 before
                        // being mapped onto ETagType.
                        ETagType tagType = (ETagType)MyConvert.ToInt((string)item[HuiChuanTables.ComponentServiceBookingEditor.EditorTag], 0);
                        if (tagType == ETagType.Delete)
                        {
                            // A row already tagged Delete needs no change here and only adds one
                            // to _Count.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            addedIds.Add((long)item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID]);
                        }
                        else
                        {
                            changedIds.Add((long)item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID]);
                            deleteTags.Add((Parameters)BookingCommands.BuildTagFilterParameters((long)item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID], ETagType.Delete, (string)item[HuiChuanTables.ComponentServiceBookingEditor.LocalStatus]));
                        }
                    }
                    if (addedIds != null && addedIds.Count > 0)
                    {
                        // The number of editor rows actually deleted, not the number of ids
                        // collected, is what gets added to _Count.
                        int deleted = BookingCommands.DeleteByComponentIds(_Index, addedIds);
                        lock (_Lock)
                        {
                            _Count += deleted;
                        }
                        BComponentList.Delete(_Index, addedIds);
                        BTag.DeleteTag(_Index, addedIds, ELocalMateriayType.ComponentServiceBooking, false, (WhereBuilder)(HuiChuanTables.Tag.Id == addedIds.ToArray()));
                    }
                    if (changedIds != null && changedIds.Count > 0)
                    {
                        // The number of rows actually marked is added to _Count. If it is below
                        // the number of ids collected, an error is logged, but Delete tags are
                        // still inserted for every collected id.
                        int marked = BookingCommands.MarkEditorTagPending(_Index, changedIds);
                        lock (_Lock)
                        {
                            _Count += marked;
                        }
                        if (changedIds != null && marked < changedIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, deleteTags);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends only this batch: it is logged and not rethrown, and the
                    // work this batch had already done stays in place.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(131200), ex);
                }
            }
        }

        /// <summary>
        /// Re-adds one batch of an account's booking records: each row is inserted again under a
        /// fresh id and given an Add tag and a list entry, and the originals are then deleted.
        /// </summary>
        private sealed class ComponentImporter
        {
            public Progress aProgress;
            public long AccountId;
            /// <summary>
            /// Incremented with Interlocked for every row read, whether or not that row's insert
            /// succeeded.
            /// </summary>
            public int _SuccessCount;

            internal void ImportComponents(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // The index is resolved from the account, so every read, insert and delete of
                    // the batch goes to that account's database.
                    DBIndex index = DBKeyHelper.GetDBIndex(AccountId);
                    Command command = HuiChuanTables.ComponentServiceBookingEditor.Select(selectColumns.ToArray());
                    // With a null or empty ids list no ComponentID filter is set on the select.
                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = (WhereBuilder)(HuiChuanTables.ComponentServiceBookingEditor.ComponentID == ids.ToArray());
                    }
                    List<long> insertedIds = new List<long>();
                    bool insertFailed = false;
                    foreach (DataReaderItem item in command.ExecuteDataReader(index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        // A result of zero or less counts as a failed insert: the original id is
                        // logged and insertFailed is set, yet the tag and list entry are still
                        // attempted under the new id.
                        if (BookingCommands.InsertBookingRecordColumns(index, item, newId, null) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(185160), item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID]));
                            insertFailed = true;
                        }
                        else
                        {
                            insertedIds.Add((long)item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID]);
                        }
                        Interlocked.Increment(ref _SuccessCount);
                        // A failed tag or list insert is only logged. It does not set
                        // insertFailed, so it does not keep the original row from being deleted.
                        if (BTag.InsertTag(index, newId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentServiceBooking, (string)item[HuiChuanTables.ComponentServiceBookingEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID]));
                        }
                        if (BComponentList.Insert(index, newId, 105020) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID]));
                        }
                    }
                    // The original rows are deleted after all re-inserts under new ids have been
                    // attempted; only originals whose re-insert succeeded are deleted.
                    if (!insertFailed)
                    {
                        BComponentServiceBooking.Delete(AccountId, ids, null);
                    }
                    else if (insertedIds.Count > 0)
                    {
                        // After any failure only ids recorded in insertedIds are deleted, so with
                        // ids 1, 2 and 3 and a failed insert for 2, Delete receives 1 and 3.
                        BComponentServiceBooking.Delete(AccountId, insertedIds, null);
                    }
                    lock (reAddLockKey)
                    {
                        // Progress moves by the batch size ids.Count, not by rows read, and it is
                        // changed under reAddLockKey so parallel batches add their counts without
                        // losing updates.
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += ids.Count;
                        aProgress.SetValue(value);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            }
        }

        /// <summary>
        /// Applies a common edit model to each component of a batch on _Index. ApplyCommonEdit
        /// builds the parameters for a row, and when it reports a change the row is either backed
        /// up through InsertParameters or updated in place and its tag inserted or updated.
        /// </summary>
        private sealed class ComponentUpdater
        {
            public Progress aProgress;
            public long acc;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            internal void UpdateComponents(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in BookingCommands.QueryBookingReader(_Index, _Columns.ToArray(), (WhereBuilder)(HuiChuanTables.ComponentServiceBookingEditor.ComponentID == list.ToArray())).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[HuiChuanTables.ComponentServiceBookingEditor.LocalStatus];
                    // ApplyCommonEdit fills the parameters by ref, and rows for which it returns
                    // false are left untouched.
                    if (ApplyCommonEdit(acc, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        // The tag value is derived from the row's LocalStatus together with the
                        // new parameters.
                        string value = GetParameterValue(localStatus, parameters);
                        if (wordCommonEditModel.NeedBackup)
                        {
                            // When the model asks for a backup, the parameters go through
                            // InsertParameters instead of the in-place update and tag step below.
                            InsertParameters(_Index, parameters, (long)item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID], value);
                        }
                        else
                        {
                            // An untouched row (EditorTag 0) is set to EditorTag 2 in the same
                            // update, and rows with any other tag keep the one they have.
                            if ((int)item[HuiChuanTables.ComponentServiceBookingEditor.EditorTag] == 0)
                            {
                                parameters.Add(HuiChuanTables.ComponentServiceBookingEditor.EditorTag, (int?)2, false);
                            }
                            BookingCommands.UpdateBookingRecords(_Index, (WhereBuilder)(HuiChuanTables.ComponentServiceBookingEditor.ComponentID == (string)item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID]), new Parameters[] { (Parameters)parameters });
                            // Decided from the tag read before the update, so a row just set to 2
                            // still takes the insert branch. For example, EditorTag 0 inserts an
                            // Update tag, while EditorTag 1 updates the existing tag, passing 1
                            // and the row's Repeat value.
                            if (HasZeroEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, BookingCommands.BuildTagFilterParameters((long)item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID], ETagType.Update, value));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[HuiChuanTables.ComponentServiceBookingEditor.ComponentID], ELocalMateriayType.ComponentServiceBooking, (int)item[HuiChuanTables.ComponentServiceBookingEditor.EditorTag], value, (long)item[HuiChuanTables.ComponentServiceBookingEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress moves by the batch size once the loop ends. A cancel inside the loop
                // returns before this line, so a cancelled batch adds nothing.
                BCommandHelper.ReportProgress(aProgress, list.Count, restoreLockKey);
            }
        }

        private sealed partial class ComponentDeleteContext
        {
            /// <summary>
            /// State for one delete run: the progress reporter, the ids to process, the index, the
            /// columns to read and the delete edit model.
            /// </summary>
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
        }
    }
}
