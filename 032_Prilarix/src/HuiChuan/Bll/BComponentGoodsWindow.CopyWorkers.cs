/*
 * Batch workers for the component goods window that copy, move, delete or re-insert component rows
 * in bounded groups of IDs. Each worker object is filled with accounts, database indexes, a select
 * command and an optional Progress before one of its methods is called with a list of component
 * IDs. The method reads the matching rows from a source index and then either queues insert
 * commands for the target or issues deletes and tag updates directly. Per-row helper objects
 * supply the parameter-building delegates for the three inserts each component needs: editor row,
 * component list entry and tag record. Cancellation is checked through Progress.IsCancel, and
 * progress values are advanced under a lock on a shared text field.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ComponentGoodsWindowData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentGoodsWindow
    {
        [Serializable]
        private sealed class ParameterLookup
        {
            public static readonly ParameterLookup Instance = new ParameterLookup();
            public static Func<Parameter, bool> Filter;

            /// <summary>
            /// Compares by column name only, so a Parameter whose column has the same name as
            /// LocalStatus passes whichever table that column belongs to.
            /// </summary>
            internal bool MatchesLocalStatus(Parameter a)
            {
                return a.Column.Name.Equals(HuiChuan.ComponentGoodsWindowEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Predicate holder whose AccountId must be set before MatchesAccount is used.
        /// </summary>
        private sealed class AccountMatcher
        {
            public long AccountId;

            /// <summary>
            /// True only when the item's Aid equals AccountId exactly.
            /// </summary>
            internal bool MatchesAccount(AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// Target-side settings for a paste-copy; CopyComponents reads every field without null
        /// checks, so all four must be set before it runs.
        /// </summary>
        private sealed class PasteCopyState
        {
            public long aTargetAccount;
            public Progress aProgress;
            /// <summary>
            /// Its column list decides what each source row carries into the new inserts;
            /// CopyComponents overwrites its WhereBuilder on every call, so the command keeps only
            /// the filter of the latest batch.
            /// </summary>
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class PasteCopySourceState
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public PasteCopyState Target;

            /// <summary>
            /// Reads the rows for one batch of IDs from _SourceIndex, gives each a fresh component
            /// ID from the target account's ID source, and queues three inserts per row for
            /// _TargetIndex. Commands are executed in chunks so one batch never holds an unbounded
            /// list; the last call flushes whatever is left.
            /// </summary>
            internal void CopyComponents(List<long> ids)
            {
                // One context serves the whole batch, so every row's BuildEditorParameters sees
                // the same override dictionary.
                ColumnValueContext context = new ColumnValueContext();
                context.Owner = this;
                // Restricts the select to the given IDs; each ID is matched against ComponentID in
                // the source table.
                Target._SelectCommand.WhereBuilder = HuiChuan.ComponentGoodsWindowEditor.ComponentID == ids.ToArray();
                DataReader reader = Target._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                string imagePath = "";
                // The dictionary is created once per batch and its entries are overwritten row by
                // row, never cleared.
                context.keyValuePairs = new Dictionary<SqlColumn, object>();
                foreach (DataReaderItem current in reader.Read())
                {
                    ComponentCopyRow row = new ComponentCopyRow();
                    row.Context = context;
                    row.item = current;
                    row._NewComponentID = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(Target.aTargetAccount, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea);
                    // Image paths and binding are rewritten only across accounts; within one
                    // account the dictionary stays empty and the source values are used as they
                    // are.
                    if (_SourceAccount != Target.aTargetAccount)
                    {
                        imagePath = BTag.ConvertImagePath(Target.aTargetAccount, _SourceAccount, (string)row.item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_1]);
                        row.Context.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_1] = imagePath;
                        imagePath = BTag.ConvertImagePath(Target.aTargetAccount, _SourceAccount, (string)row.item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_2]);
                        row.Context.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_2] = imagePath;
                        imagePath = BTag.ConvertImagePath(Target.aTargetAccount, _SourceAccount, (string)row.item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_3]);
                        row.Context.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_3] = imagePath;
                        imagePath = BTag.ConvertImagePath(Target.aTargetAccount, _SourceAccount, (string)row.item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_4]);
                        row.Context.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_4] = imagePath;
                        // Binds the copy to the target account at account level, replacing the
                        // source's binding.
                        row.Context.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.ComponentBindings] = Target.aTargetAccount;
                        row.Context.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    // Each row adds exactly three commands, in the order editor, component list,
                    // tag; the delegates are handed over instead of finished parameter arrays.
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentGoodsWindowEditor, new Func<Parameter[]>(row.BuildEditorParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentList, new Func<Parameter[]>(row.BuildComponentListParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuan.Tag, new Func<Parameter[]>(row.BuildTagParameters)));
                    // Because commands grow by three, the first flush comes at 10002, not 10000:
                    // after 3333 rows there are 9999 commands, and row 3334 brings it to 10002, so
                    // 10002 / 3 = 3334 rows are reported.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Target._TargetIndex, commands, Target.aProgress, ExportHeaderText, new int?(commands.Count / 3));
                        commands.Clear();
                    }
                }
                // Flushes the remainder; the call is made even when the list is empty, for example
                // when the batch matched no rows or ended exactly on a chunk boundary.
                BCommandHelper.ExCommand(Target._TargetIndex, commands, Target.aProgress, ExportHeaderText, new int?(commands.Count / 3));
            }
        }

        /// <summary>
        /// Column overrides shared by the rows of one batch, plus a back reference so rows can
        /// reach the target account.
        /// </summary>
        private sealed class ColumnValueContext
        {
            public Dictionary<SqlColumn, object> keyValuePairs;
            public PasteCopySourceState Owner;
        }

        /// <summary>
        /// One source row of a paste-copy together with the new ID it is inserted under.
        /// </summary>
        private sealed class ComponentCopyRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ColumnValueContext Context;

            internal Parameter[] BuildEditorParameters()
            {
                // Passes null as the third argument, where the cut path passes an empty string.
                return ComponentGoodsQueries.BuildComponentValues(item, _NewComponentID, null, Context.keyValuePairs);
            }

            internal Parameter[] BuildComponentListParameters()
            {
                // The list entry is created under the new ID and the target account, not the
                // source account.
                return BComponentList.GetParameter(_NewComponentID, 105008, Context.Owner.Target.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                // A fresh Add tag for the new ID carries over the source row's LocalStatus text.
                return ComponentGoodsQueries.BuildTagValues(_NewComponentID, ETagType.Add, (string)item[HuiChuan.ComponentGoodsWindowEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Target-side settings for a paste-cut; the same fields as PasteCopyState and the same
        /// need to set them all first.
        /// </summary>
        private sealed class PasteCutState
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Source side of a paste-cut: inserts copies into the target, then clears the originals
        /// from the source.
        /// </summary>
        private sealed class ComponentSyncContext
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public PasteCutState Target;

            /// <summary>
            /// Runs the same chunked insert as CopyComponents, and while reading it also splits the
            /// source rows by EditorTag. After every insert has been flushed it marks the edited
            /// originals and adds delete tags for them, and removes the added originals together
            /// with their tags, all on _SourceIndex.
            /// </summary>
            internal void SyncComponents(List<long> ids)
            {
                SyncValueContext context = new SyncValueContext();
                context.Owner = this;
                // Cancellation is checked only here; once reading starts, the batch runs to its
                // end.
                if (Target.aProgress != null && Target.aProgress.IsCancel)
                {
                    return;
                }
                List<Command> commands = new List<Command>();
                Target._SelectCommand.WhereBuilder = HuiChuan.ComponentGoodsWindowEditor.ComponentID == ids.ToArray();
                DataReader reader = Target._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Parameters> deleteTags = new List<Parameters>();
                List<long> editedIDs = new List<long>();
                List<long> addedIDs = new List<long>();
                string imagePath = "";
                context.keyValuePairs = new Dictionary<SqlColumn, object>();
                foreach (DataReaderItem current in reader.Read())
                {
                    SyncComponentRow row = new SyncComponentRow();
                    row.Owner = context;
                    row.item = current;
                    row._NewComponentID = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(Target.aTargetAccount, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea);
                    // EditorTag is read as an int here; a value of 1 puts the original in the
                    // removal list, any other value puts it in the marking list.
                    if ((int)row.item[HuiChuan.ComponentGoodsWindowEditor.EditorTag] == 1)
                    {
                        addedIDs.Add((long)row.item[HuiChuan.ComponentGoodsWindowEditor.ComponentID]);
                    }
                    else
                    {
                        editedIDs.Add((long)row.item[HuiChuan.ComponentGoodsWindowEditor.ComponentID]);
                        // The delete tag uses the original ID, not the new one, because it
                        // describes the source row that stays behind.
                        deleteTags.Add((Parameters)ComponentGoodsQueries.BuildTagValues((long)row.item[HuiChuan.ComponentGoodsWindowEditor.ComponentID], ETagType.Delete, (string)row.item[HuiChuan.ComponentGoodsWindowEditor.LocalStatus]));
                    }
                    // As in the copy path, only a cross-account move rewrites image paths and
                    // binding.
                    if (_SourceAccount != Target.aTargetAccount)
                    {
                        imagePath = BTag.ConvertImagePath(Target.aTargetAccount, _SourceAccount, (string)row.item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_1]);
                        row.Owner.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_1] = imagePath;
                        imagePath = BTag.ConvertImagePath(Target.aTargetAccount, _SourceAccount, (string)row.item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_2]);
                        row.Owner.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_2] = imagePath;
                        imagePath = BTag.ConvertImagePath(Target.aTargetAccount, _SourceAccount, (string)row.item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_3]);
                        row.Owner.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_3] = imagePath;
                        imagePath = BTag.ConvertImagePath(Target.aTargetAccount, _SourceAccount, (string)row.item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_4]);
                        row.Owner.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_4] = imagePath;
                        row.Owner.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.ComponentBindings] = Target.aTargetAccount;
                        row.Owner.keyValuePairs[HuiChuan.ComponentGoodsWindowEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentGoodsWindowEditor, new Func<Parameter[]>(row.BuildEditorParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuan.ComponentList, new Func<Parameter[]>(row.BuildComponentListParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(HuiChuan.Tag, new Func<Parameter[]>(row.BuildTagParameters)));
                    // Same chunk rule as the copy path: flushes happen at 10002 commands, 3334
                    // rows.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Target._TargetIndex, commands, Target.aProgress, ExportFooterText, new int?(commands.Count / 3));
                        commands.Clear();
                    }
                }
                // The final flush must run before the source changes below, so the originals are
                // still there while the copies are written.
                BCommandHelper.ExCommand(Target._TargetIndex, commands, Target.aProgress, ExportFooterText, new int?(commands.Count / 3));
                // Edited originals are kept but get a new editor tag and a delete tag record
                // instead of being removed.
                if (editedIDs.Count > 0)
                {
                    ComponentGoodsQueries.SetEditorTagForIdList(_SourceIndex, editedIDs);
                    BTag.InsertTag(_SourceIndex, deleteTags);
                }
                // Added originals are removed from the source and their tags are deleted, with
                // true and no extra condition passed to DeleteTag.
                if (addedIDs.Count > 0)
                {
                    ComponentGoodsQueries.DeleteComponentsByIds(_SourceIndex, addedIDs);
                    BTag.DeleteTag(_SourceIndex, addedIDs, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentGoodsWindow, true, null);
                }
            }
        }

        /// <summary>
        /// Column overrides and back reference for the rows of one cut batch.
        /// </summary>
        private sealed class SyncValueContext
        {
            public Dictionary<SqlColumn, object> keyValuePairs;
            public ComponentSyncContext Owner;
        }

        /// <summary>
        /// One source row of a paste-cut and the new ID it is inserted under.
        /// </summary>
        private sealed class SyncComponentRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public SyncValueContext Owner;

            internal Parameter[] BuildEditorParameters()
            {
                // Passes an empty string as the third argument, where the copy path passes null.
                return ComponentGoodsQueries.BuildComponentValues(item, _NewComponentID, "", Owner.keyValuePairs);
            }

            internal Parameter[] BuildComponentListParameters()
            {
                // Reaches the target account through two owner hops: context, then sync state.
                return BComponentList.GetParameter(_NewComponentID, 105008, Owner.Owner.Target.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                return ComponentGoodsQueries.BuildTagValues(_NewComponentID, ETagType.Add, (string)item[HuiChuan.ComponentGoodsWindowEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Delete worker for one index; _Count gathers results across batches and _Lock guards part
        /// of that counting.
        /// </summary>
        private sealed class DeleteState
        {
            public Progress aProgress;
            public List<long> list;
            /// <summary>
            /// Accumulates rows counted as deleted: those already tagged Delete, plus the row
            /// counts returned by the delete and update calls.
            /// </summary>
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            /// <summary>
            /// Sorts one batch of IDs by their EditorTag and handles each group: already deleted
            /// rows are only counted, added rows are removed outright with their list entries and
            /// tags, and all others are marked and given delete tags. Any exception is logged and
            /// swallowed, so whatever happened before it stays in place.
            /// </summary>
            internal void ProcessTags(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Only the three columns needed to sort and tag the rows are read.
                    Command command = HuiChuan.ComponentGoodsWindowEditor.Select(
                        HuiChuan.ComponentGoodsWindowEditor.EditorTag,
                        HuiChuan.ComponentGoodsWindowEditor.ComponentID,
                        HuiChuan.ComponentGoodsWindowEditor.LocalStatus);
                    command.WhereBuilder = HuiChuan.ComponentGoodsWindowEditor.ComponentID == ids.ToArray();
                    DataReader reader = command.ExecuteDataReader(_Index);
                    List<long> addedIDs = new List<long>();
                    List<long> editedIDs = new List<long>();
                    List<Parameters> deleteTags = new List<Parameters>();
                    ETagType tagType;
                    foreach (DataReaderItem row in reader.Read())
                    {
                        // Progress is advanced and checked per row, so a cancel stops mid-batch
                        // before any delete or update below runs.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // Holding a lock on ReplaceStatusText across the read and the write
                            // keeps the increments of callers locking the same object from
                            // overwriting each other.
                            lock (ReplaceStatusText)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }
                        // EditorTag is read as a string and parsed; text that does not parse falls
                        // back to 0.
                        tagType = (ETagType)MyConvert.ToInt((string)row[HuiChuan.ComponentGoodsWindowEditor.EditorTag], 0);
                        if (tagType == ETagType.Delete)
                        {
                            // Rows already tagged Delete need no work and are only counted.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            // Rows tagged Add are removed from the tables below rather than
                            // marked.
                            addedIDs.Add((long)row[HuiChuan.ComponentGoodsWindowEditor.ComponentID]);
                        }
                        else
                        {
                            // Every other tag value keeps the row, marks it and records a delete
                            // tag for it.
                            editedIDs.Add((long)row[HuiChuan.ComponentGoodsWindowEditor.ComponentID]);
                            deleteTags.Add((Parameters)ComponentGoodsQueries.BuildTagValues((long)row[HuiChuan.ComponentGoodsWindowEditor.ComponentID], ETagType.Delete, (string)row[HuiChuan.ComponentGoodsWindowEditor.LocalStatus]));
                        }
                    }
                    if (addedIDs != null && addedIDs.Count > 0)
                    {
                        int deleted = ComponentGoodsQueries.DeleteComponentsByIds(_Index, addedIDs);
                        lock (_Lock)
                        {
                            _Count += deleted;
                        }
                        BComponentList.Delete(_Index, addedIDs);
                        // Tags are removed with false and a condition matching Tag.Id against the
                        // same IDs.
                        BTag.DeleteTag(_Index, addedIDs, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentGoodsWindow, false, HuiChuan.Tag.Id == addedIDs.ToArray());
                    }
                    if (editedIDs != null && editedIDs.Count > 0)
                    {
                        int updated = ComponentGoodsQueries.SetEditorTagForIdList(_Index, editedIDs);
                        lock (_Lock)
                        {
                            _Count += updated;
                        }
                        // Fewer updated rows than requested is logged, but the delete tags are
                        // still written for the whole list.
                        if (editedIDs != null && updated < editedIDs.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, deleteTags);
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged without rethrowing, so the caller sees no failure for
                    // this batch.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128720), ex);
                }
            }
        }

        /// <summary>
        /// Re-inserts components of one account under new IDs and then deletes the originals;
        /// _SuccessCount counts successful inserts across batches.
        /// </summary>
        private sealed class DeleteReAddState
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;

            /// <summary>
            /// For each selected row it inserts a copy under a new ID, adds an Add tag and a
            /// component list entry for it, and records the original ID. After the loop it deletes
            /// the recorded originals and advances progress by the batch size.
            /// </summary>
            internal void CopyTags(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Source and target are the same index, taken from AccountId.
                    DBIndex index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(AccountId);
                    Command command = HuiChuan.ComponentGoodsWindowEditor.Select(PasteSelectColumns.ToArray());
                    // A null or empty list leaves the select without a filter, so every row of the
                    // table is read.
                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = HuiChuan.ComponentGoodsWindowEditor.ComponentID == ids.ToArray();
                    }
                    var copiedIds = new List<long>();
                    foreach (DataReaderItem row in command.ExecuteDataReader(index).Read())
                    {
                        // A cancel here returns before the Delete below, so rows already
                        // re-inserted in this batch keep their originals too.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        long newComponentID = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(AccountId, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea);
                        // A failed insert is logged and the row is skipped, so no tag or list
                        // entry is written for it and its original is kept.
                        if (ComponentGoodsQueries.InsertComponent(index, row, newComponentID, null) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184720), row[HuiChuan.ComponentGoodsWindowEditor.ComponentID]));
                            continue;
                        }
                        // Counted as soon as the component insert succeeds, even if the tag or
                        // list insert below fails.
                        Interlocked.Increment(ref _SuccessCount);
                        copiedIds.Add((long)row[HuiChuan.ComponentGoodsWindowEditor.ComponentID]);
                        // A failed tag insert is only logged; the original is still scheduled for
                        // deletion.
                        if (BTag.InsertTag(index, newComponentID, 0L, 0L, ETagType.Add, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentGoodsWindow, (string)row[HuiChuan.ComponentGoodsWindowEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), row[HuiChuan.ComponentGoodsWindowEditor.ComponentID]));
                        }
                        // A failed list insert is only logged as well.
                        if (BComponentList.Insert(index, newComponentID, 105008) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), row[HuiChuan.ComponentAndroidAppEditor.ComponentID]));
                        }
                    }
                    // The originals that were re-inserted are deleted only after all of them have
                    // been re-inserted under new IDs. That order keeps a component present at
                    // every point.
                    BComponentGoodsWindow.Delete(AccountId, copiedIds, null);
                    if (aProgress != null)
                    {
                        lock (DeleteStatusText)
                        {
                            // Progress grows by the number of IDs requested, not the number
                            // actually copied.
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value += ids.Count;
                            aProgress.SetValue(value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed; originals not yet deleted stay in
                    // place.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            }
        }

        private sealed partial class CommonEditWorker
        {
            /// <summary>
            /// Fields of an edit worker on one account's index; the columns and the edit model set
            /// which values it changes.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;
        }
    }
}
