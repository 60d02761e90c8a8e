/*
 * Copies, syncs, reconciles, migrates and edits short-label-chain component rows one batch of
 * component ids at a time. Each nested state class carries the settings shared by one operation,
 * and most expose a method that takes a List<long> of ids. Copy and sync read the batch from a
 * source index and queue three inserts per row into a target index: an editor row, a
 * component-list row and a tag row. Sync, tag sync and migration then clean up the originals by
 * deleting them or by retagging them with a Delete tag. Each method checks the Progress for
 * cancellation and advances its value inside a lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ComponentData3;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentShortlabelchain
    {
        /// <summary>
        /// Matches a Parameter when its column name equals the editor table's LocalStatus column
        /// name. Instance is one shared object whose MatchesLocalStatus can be bound as a
        /// Func&lt;Parameter, bool&gt;.
        /// </summary>
        [Serializable]
        private sealed class LocalStatusFilter
        {
            public static readonly LocalStatusFilter Instance = new LocalStatusFilter();
            public static Func<Parameter, bool> LocalStatusPredicate;

            internal bool MatchesLocalStatus(Parameter a)
            {
                return a.Column.Name.Equals(HuiChuanTables.ComponentShortlabelchainEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Set AccountId before binding MatchesAccount as a predicate. It keeps only account items
        /// whose Aid equals that id.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(QuaveNor.Ellanix.Account.AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// Shared by every CopyBatchState call of one copy. The target account supplies the new ids
        /// and list rows, and _TargetIndex receives the inserts. _SelectCommand is reused, and each
        /// batch overwrites its WhereBuilder.
        /// </summary>
        private sealed class CopyContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CopyBatchState
        {
            public DBIndex _SourceIndex;
            public Dictionary<SqlColumn, object> keyValuePairs;
            public CopyContext Context;

            /// <summary>
            /// Reads the batch's rows from _SourceIndex and queues three inserts per row against
            /// the target. Commands are flushed whenever 10000 are pending. For example, with 4000
            /// rows the list reaches 10002 commands after row 3334 and is flushed as 3334 rows; the
            /// last 666 rows (1998 commands) go out in the final flush.
            /// </summary>
            internal void CopyComponents(List<long> ids)
            {
                // Overwrites the shared command's filter, so this read returns only the ids in
                // this batch.
                Context._SelectCommand.WhereBuilder = (WhereBuilder)(HuiChuanTables.ComponentShortlabelchainEditor.ComponentID == ids.ToArray());
                DataReader reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem current in reader.Read())
                {
                    CopyRowItem row = new CopyRowItem();
                    row.Parent = this;
                    row.item = current;
                    // Each source row gets a fresh ComponentIdea id from the target account, and
                    // the editor, list and tag inserts for that row all carry it.
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // Exactly three commands are queued per row, which is what makes
                    // commands.Count / 3 the number of rows in each flush.
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.ComponentShortlabelchainEditor, new Func<Parameter[]>(row.GetEditorParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.ComponentList, new Func<Parameter[]>(row.GetListParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.Tag, new Func<Parameter[]>(row.GetTagParameters)));
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, CopyHeaderText, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Runs even when the reader returned no rows, in which case it sends an empty list
                // with a count of 0.
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, CopyHeaderText, commands.Count / 3);
            }
        }

        /// <summary>
        /// Binds one reader row to its new id, so the insert delegates can build their parameters
        /// from that row.
        /// </summary>
        private sealed class CopyRowItem
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public CopyBatchState Parent;

            internal Parameter[] GetEditorParameters()
            {
                // The copy path passes null as the third argument together with the batch's
                // keyValuePairs. The sync path passes "" and null instead.
                return ComponentQueries.BuildComponentParameters(item, _NewComponentID, null, Parent.keyValuePairs);
            }

            internal Parameter[] GetListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, 105003, Parent.Context.aTargetAccount);
            }

            internal Parameter[] GetTagParameters()
            {
                // The new tag row is an Add for the new id and carries the source row's
                // LocalStatus text.
                return ComponentQueries.BuildTagParametersById(_NewComponentID, ETagType.Add, (string)item[HuiChuanTables.ComponentShortlabelchainEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Plays the same role as CopyContext for sync. The select command is reused across
        /// batches, with its filter replaced on each call.
        /// </summary>
        private sealed class SyncContext
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class SyncBatchState
        {
            public DBIndex _SourceIndex;
            public SyncContext Context;

            /// <summary>
            /// Copies the batch to the target the same way CopyComponents does, then reconciles the
            /// source. Cancellation is checked only once, before the batch starts. Source cleanup
            /// runs only after the final flush of this batch's inserts.
            /// </summary>
            internal void SyncComponents(List<long> ids)
            {
                if (Context.aProgress != null && Context.aProgress.IsCancel)
                {
                    return;
                }
                List<Command> commands = new List<Command>();
                Context._SelectCommand.WhereBuilder = (WhereBuilder)(HuiChuanTables.ComponentShortlabelchainEditor.ComponentID == ids.ToArray());
                DataReader reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Parameters> tagParameters = new List<Parameters>();
                List<long> editedIds = new List<long>();
                List<long> addedIds = new List<long>();
                foreach (DataReaderItem current in reader.Read())
                {
                    SyncRowItem row = new SyncRowItem();
                    row.Parent = this;
                    row.item = current;
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // Rows with EditorTag 1 are removed from the source later, and every other
                    // value marks the row as edited. For example, rows tagged 1, 0 and 2 put one
                    // id in addedIds and two in editedIds.
                    if ((int)row.item[HuiChuanTables.ComponentShortlabelchainEditor.EditorTag] == 1)
                    {
                        addedIds.Add((long)row.item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID]);
                    }
                    else
                    {
                        editedIds.Add((long)row.item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID]);
                        // This Delete tag is keyed by the source row's original id, not by the new
                        // target id.
                        tagParameters.Add((Parameters)ComponentQueries.BuildTagParametersById((long)row.item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID], ETagType.Delete, (string)row.item[HuiChuanTables.ComponentShortlabelchainEditor.LocalStatus]));
                    }
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.ComponentShortlabelchainEditor, new Func<Parameter[]>(row.GetEditorParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.ComponentList, new Func<Parameter[]>(row.GetListParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuanTables.Tag, new Func<Parameter[]>(row.GetTagParameters)));
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, CopyRowSeparator, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, CopyRowSeparator, commands.Count / 3);
                // Edited rows stay in the source. Their editor tag is updated and the collected
                // Delete tags are inserted.
                if (editedIds.Count > 0)
                {
                    ComponentQueries.UpdateEditorTagForIds(_SourceIndex, editedIds);
                    BTag.InsertTag(_SourceIndex, tagParameters);
                }
                // Rows tagged 1 are deleted from the source together with their tags.
                if (addedIds.Count > 0)
                {
                    ComponentQueries.DeleteComponentsByIds(_SourceIndex, addedIds);
                    BTag.DeleteTag(_SourceIndex, addedIds, ELocalMateriayType.ComponentShortlabelchain, true, null);
                }
            }
        }

        private sealed class SyncRowItem
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public SyncBatchState Parent;

            internal Parameter[] GetEditorParameters()
            {
                // Sync editor parameters pass "" and no key-value overrides, unlike CopyRowItem.
                return ComponentQueries.BuildComponentParameters(item, _NewComponentID, "", null);
            }

            internal Parameter[] GetListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, 105003, Parent.Context.aTargetAccount);
            }

            internal Parameter[] GetTagParameters()
            {
                return ComponentQueries.BuildTagParametersById(_NewComponentID, ETagType.Add, (string)item[HuiChuanTables.ComponentShortlabelchainEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Shared by the SyncTags calls of one pass. _Count accumulates rows counted, deleted and
        /// updated, and its += additions are made under _Lock.
        /// </summary>
        private sealed class TagSyncState
        {
            public Progress aProgress;
            public List<long> list;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            /// <summary>
            /// Reads EditorTag, ComponentID and LocalStatus for the batch from _Index, then sorts
            /// each row by its tag type. Delete rows are only counted. Add rows are deleted along
            /// with their list and tag rows. All other rows get their editor tag updated and a
            /// Delete tag inserted.
            /// </summary>
            internal void SyncTags(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command command = HuiChuanTables.ComponentShortlabelchainEditor.Select(new SqlColumn[]
                    {
                        HuiChuanTables.ComponentShortlabelchainEditor.EditorTag,
                        HuiChuanTables.ComponentShortlabelchainEditor.ComponentID,
                        HuiChuanTables.ComponentShortlabelchainEditor.LocalStatus
                    });
                    // Filters on the ids argument, so each call selects only its own batch.
                    command.WhereBuilder = (WhereBuilder)(HuiChuanTables.ComponentShortlabelchainEditor.ComponentID == ids.ToArray());
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<long> addedIds = new List<long>();
                    List<long> updatedIds = new List<long>();
                    List<Parameters> tagParameters = new List<Parameters>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (CopyNullText)
                            {
                                // The read-add-write of the progress value runs inside a lock, so
                                // callers sharing the same lock object cannot interleave between
                                // the read and SetValue.
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }
                        ETagType tagType = (ETagType)MyConvert.ToInt((string)item[HuiChuanTables.ComponentShortlabelchainEditor.EditorTag], 0);
                        if (tagType == ETagType.Delete)
                        {
                            // Rows already tagged Delete need no database work here and only add
                            // one to _Count.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            addedIds.Add((long)item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID]);
                        }
                        else
                        {
                            updatedIds.Add((long)item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID]);
                            tagParameters.Add((Parameters)ComponentQueries.BuildTagParametersById((long)item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID], ETagType.Delete, (string)item[HuiChuanTables.ComponentShortlabelchainEditor.LocalStatus]));
                        }
                    }
                    if (addedIds != null && addedIds.Count > 0)
                    {
                        // The number of rows actually deleted, not the number requested, is what
                        // gets added to _Count.
                        int deleted = ComponentQueries.DeleteComponentsByIds(_Index, addedIds);
                        lock (_Lock)
                        {
                            _Count += deleted;
                        }
                        BComponentList.Delete(_Index, addedIds);
                        // The tag deletion is narrowed to Tag.Id values matching the added ids.
                        BTag.DeleteTag(_Index, addedIds, ELocalMateriayType.ComponentShortlabelchain, false, (WhereBuilder)(HuiChuanTables.Tag.Id == addedIds.ToArray()));
                    }
                    if (updatedIds != null && updatedIds.Count > 0)
                    {
                        int updated = ComponentQueries.UpdateEditorTagForIds(_Index, updatedIds);
                        lock (_Lock)
                        {
                            _Count += updated;
                        }
                        // When fewer rows were updated than requested, the shortfall is logged,
                        // but tags are still inserted for every collected parameter set.
                        if (updatedIds != null && updated < updatedIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed. The rest of this batch is skipped,
                    // and the caller sees no exception.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(132286), ex);
                }
            }
        }

        /// <summary>
        /// _SuccessCount counts successfully reinserted rows across calls and is incremented with
        /// Interlocked.
        /// </summary>
        private sealed class MigrationState
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;

            /// <summary>
            /// Re-creates each selected row in the same account's index under a new id, giving it
            /// an Add tag and a component-list entry. Only the rows that were re-created are
            /// deleted afterwards.
            /// </summary>
            internal void MigrateComponents(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex index = DBKeyHelper.GetDBIndex(AccountId);
                    Command command = HuiChuanTables.ComponentShortlabelchainEditor.Select(SelectColumns.ToArray());
                    // A null or empty ids list leaves the select without a filter, so every row in
                    // the editor table is read.
                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = (WhereBuilder)(HuiChuanTables.ComponentShortlabelchainEditor.ComponentID == ids.ToArray());
                    }
                    List<long> addedIds = new List<long>();
                    foreach (DataReaderItem item in command.ExecuteDataReader(index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        long newComponentId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        // Only a positive insert result counts as success. Failures of the later
                        // tag or list inserts are logged, but the row still counts as migrated and
                        // its original is still deleted.
                        if (ComponentQueries.InsertComponentDefault(index, item, newComponentId, null) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(185370), item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID]));
                            // The row is skipped and keeps its original.
                            continue;
                        }
                        Interlocked.Increment(ref _SuccessCount);
                        addedIds.Add((long)item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID]);
                        if (BTag.InsertTag(index, newComponentId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentShortlabelchain, (string)item[HuiChuanTables.ComponentShortlabelchainEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID]));
                        }
                        if (BComponentList.Insert(index, newComponentId, 105003) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), item[HuiChuanTables.ComponentAndroidAppEditor.ComponentID]));
                        }
                    }
                    // Old rows are deleted only after every selected row has been reinserted, and
                    // only those reinserted. A cancel before this point leaves the originals in place.
                    if (addedIds.Count > 0)
                    {
                        // Removes the originals through the enclosing class's Delete, using the
                        // account id.
                        Delete(AccountId, addedIds, null);
                    }
                    lock (ZeroValueText)
                    {
                        // Progress advances by the batch size, not by the number of successes. For
                        // a batch of 500 with 3 failed inserts, progress grows by 500 while
                        // _SuccessCount grows by 497.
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

        private sealed class UpdateState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            /// <summary>
            /// Applies the common word edit to each row in the batch. Rows the edit does not change
            /// are skipped. When NeedBackup is set, changed rows are written through
            /// InsertParameters; otherwise they are updated in place and their tag is inserted or
            /// refreshed.
            /// </summary>
            internal void UpdateComponents(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), (WhereBuilder)(HuiChuanTables.ComponentShortlabelchainEditor.ComponentID == list.ToArray())).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[HuiChuanTables.ComponentShortlabelchainEditor.LocalStatus];
                    // A false return means the edit produced nothing for this row, so the row is
                    // skipped.
                    if (ApplyCommonWordEdit(AccountId, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        // The new status is derived from the row's current LocalStatus and the
                        // edit parameters, and it is what the tag rows receive.
                        string newStatus = ResolveParameterValue(localStatus, parameters);
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertParameters(_Index, parameters, (long)item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID], newStatus);
                        }
                        else
                        {
                            if ((int)item[HuiChuanTables.ComponentShortlabelchainEditor.EditorTag] == 0)
                            {
                                // Only rows whose EditorTag is still 0 are set to 2. Rows already
                                // carrying a nonzero tag, such as 1, which sync treats as new,
                                // keep it.
                                parameters.Add(HuiChuanTables.ComponentShortlabelchainEditor.EditorTag, new int?(2), false);
                            }
                            ComponentQueries.UpdateWhere(_Index, (WhereBuilder)(HuiChuanTables.ComponentShortlabelchainEditor.ComponentID == (string)item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID]), new Parameters[] { (Parameters)parameters });
                            // The check runs after the update but is passed the row as it was
                            // first read. It decides between inserting a new Update tag and
                            // updating the existing tag with the row's old EditorTag and Repeat.
                            if (IsEditorTagClear(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentQueries.BuildTagParametersById((long)item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID], ETagType.Update, newStatus));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[HuiChuanTables.ComponentShortlabelchainEditor.ComponentID], ELocalMateriayType.ComponentShortlabelchain, (int)item[HuiChuanTables.ComponentShortlabelchainEditor.EditorTag], newStatus, (long)item[HuiChuanTables.ComponentShortlabelchainEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress grows by the full batch size once the loop completes. An early return
                // on cancellation leaves progress unchanged for this batch.
                if (aProgress != null)
                {
                    lock (DefaultValueText)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += list.Count;
                        aProgress.SetValue(value);
                    }
                }
            }
        }

        private sealed partial class DeleteState
        {
            /// <summary>
            /// Holds the progress, the ids to delete, the index, the selected columns and the
            /// delete edit model for one delete pass.
            /// </summary>
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
        }
    }
}
