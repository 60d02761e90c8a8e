/*
 * Worker classes that run batched operations on ComponentHotGuideEditor rows: copying them to
 * another account, moving them, deleting them, re-adding them under new component IDs, and
 * applying a common edit. Each worker keeps its settings in public fields and has one method that
 * takes a list of component IDs, selects the matching editor rows and writes the results. Settings
 * for a whole run, such as the Progress object, the select command that batches clone and the
 * running counters, are shared by every batch of that run. The copy and move workers build three
 * insert commands per row, for the editor row, the component list and the tag, each with a newly
 * requested component ID, and send them in chunks; the move worker then marks or deletes the
 * source rows. Progress values and counters are changed under locks or Interlocked, so batches
 * running on different threads keep consistent totals, and most workers stop early when Progress
 * reports cancellation.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Diagnostics;
using HotGuideData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 热门入口
    /// </summary>
    public partial class BComponentHotGuide
    {
        /// <summary>
        /// Exposes a predicate that picks out parameters bound to the editor table's LocalStatus
        /// column, matched by column name; Instance gives one shared object whose method can back a
        /// Func&lt;Parameter, bool&gt;, and ParameterFilter is a static slot of that delegate type.
        /// </summary>
        private sealed class LocalStatusFilter
        {
            public static readonly LocalStatusFilter Instance = new LocalStatusFilter();
            public static Func<Parameter, bool> ParameterFilter;

            internal bool IsLocalStatusColumn(Parameter a)
            {
                // string.Equals(string) is ordinal and case-sensitive, so a column whose name
                // differs only in letter case does not match.
                return a.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Set AccountId before using MatchesAccount as a predicate; an item matches only when its
        /// Aid equals AccountId exactly.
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
        /// Settings shared by every CopyBatch of one copy run: the account that new component IDs
        /// are requested for, the progress reporter, the select command each batch clones with its
        /// own filter, and the index that receives the inserts.
        /// </summary>
        private sealed class CopyContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Reads one group of rows from _SourceIndex and writes copies into the context's target
        /// index; keyValuePairs are passed to the editor parameter builder of every row in the
        /// batch.
        /// </summary>
        private sealed class CopyBatch
        {
            public DBIndex _SourceIndex;
            public Dictionary<SqlColumn, object> keyValuePairs;
            public CopyContext Context;

            /// <summary>
            /// Unlike the move, delete and update workers, this method never checks Progress for
            /// cancellation, so a started batch always runs through every row read.
            /// </summary>
            internal void RunCopy(List<long> ids)
            {
                // Each batch runs its own select over the shared command's columns, so parallel
                // batches cannot overwrite each other's filter.
                Command selectCommand = Context._SelectCommand.Copy(Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID == ids.ToArray());
                DataReader reader = selectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem current in reader.Read())
                {
                    // A separate row object per record keeps the reader item and its new ID
                    // together, so each parameter builder bound below sees its own row whenever
                    // the delegate is called.
                    CopyRowItem row = new CopyRowItem();
                    row.Owner = this;
                    row.item = current;
                    // The source ComponentID is not carried over; a new ID is requested for the
                    // target account, and the editor, list and tag inserts for this row all use
                    // it.
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor, new Func<Parameter[]>(row.BuildEditorParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentList, new Func<Parameter[]>(row.BuildListParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.Tag, new Func<Parameter[]>(row.BuildTagParameters)));
                    // Commands are added in threes, so the first flush happens at 10002 commands
                    // and reports 10002 / 3 = 3334 rows; clearing the list afterwards makes the
                    // next chunk start empty.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, BComponentHotGuide.ColumnNameKeyB, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Sends whatever remains after the reader is exhausted: with 5 rows left this is
                // 15 commands reported as 5 rows, and if the last row landed exactly on a flush it
                // is called with an empty list and a count of 0.
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, BComponentHotGuide.ColumnNameKeyB, commands.Count / 3);
            }
        }

        private sealed class CopyRowItem
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public CopyBatch Owner;

            /// <summary>
            /// Passes null as the third argument and the batch's keyValuePairs, where the move
            /// worker passes an empty string and null.
            /// </summary>
            internal Parameter[] BuildEditorParameters()
            {
                return HotGuideQueries.BuildEditorValues(item, _NewComponentID, null, Owner.keyValuePairs);
            }

            internal Parameter[] BuildListParameters()
            {
                // The list entry is created under the new ID and the target account, not the
                // source account.
                return BComponentList.GetParameter(_NewComponentID, 105016, Owner.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                // The new row gets an Add tag carrying the source row's LocalStatus text.
                return HotGuideQueries.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Settings shared by every batch of one move run; unlike CopyContext it carries no
        /// column/value pairs.
        /// </summary>
        private sealed class CutState
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutSourceContext
        {
            public DBIndex _SourceIndex;
            public CutState Context;

            /// <summary>
            /// Target inserts for the batch are all sent before the source rows are touched, so
            /// source rows are changed only after their copies have been written.
            /// </summary>
            internal void RunMove(List<long> ids)
            {
                // Cancellation is checked once, before reading; a batch that has started reads and
                // moves every selected row.
                if (Context.aProgress != null && Context.aProgress.IsCancel)
                {
                    return;
                }
                List<Command> commands = new List<Command>();
                Command selectCommand = Context._SelectCommand.Copy(Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID == ids.ToArray());
                DataReader reader = selectCommand.ExecuteDataReader(_SourceIndex);
                List<Parameters> tagParameters = new List<Parameters>();
                List<long> markIds = new List<long>();
                List<long> removeIds = new List<long>();
                foreach (DataReaderItem current in reader.Read())
                {
                    MoveRowItem row = new MoveRowItem();
                    row.Owner = this;
                    row.item = current;
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // A source row with EditorTag 1 is removed outright together with its tags;
                    // every other source row is kept but marked deleted, and a Delete tag built
                    // from its source ComponentID and LocalStatus is queued.
                    if ((int)row.item[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag] == 1)
                    {
                        removeIds.Add((long)row.item[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID]);
                    }
                    else
                    {
                        markIds.Add((long)row.item[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID]);
                        tagParameters.Add((Parameters)HotGuideQueries.BuildTagParameters((long)row.item[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID], ETagType.Delete, (string)row.item[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus]));
                    }
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor, new Func<Parameter[]>(row.BuildEditorParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentList, new Func<Parameter[]>(row.BuildListParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.Tag, new Func<Parameter[]>(row.BuildTagParameters)));
                    // Same chunking as the copy worker: flushes at 10002 commands, reported as
                    // 3334 rows.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, BComponentHotGuide.ColumnNameKeyC, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, BComponentHotGuide.ColumnNameKeyC, commands.Count / 3);
                // Marking and the queued Delete tags are written together, and are skipped
                // entirely when no row fell into that branch.
                if (markIds.Count > 0)
                {
                    HotGuideQueries.MarkEditorDeletedById(_SourceIndex, markIds);
                    BTag.InsertTag(_SourceIndex, tagParameters);
                }
                // Rows and their tags are removed for the EditorTag 1 IDs only.
                if (removeIds.Count > 0)
                {
                    HotGuideQueries.DeleteEditorRows(_SourceIndex, removeIds);
                    BTag.DeleteTag(_SourceIndex, removeIds, ELocalMateriayType.ComponentHotGuide, true, null);
                }
            }
        }

        /// <summary>
        /// Builds insert parameters for one moved row; the editor row is rebuilt under the new ID
        /// with an empty string and no column/value pairs.
        /// </summary>
        private sealed class MoveRowItem
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public CutSourceContext Owner;

            internal Parameter[] BuildEditorParameters()
            {
                return HotGuideQueries.BuildEditorValues(item, _NewComponentID, "", null);
            }

            internal Parameter[] BuildListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, 105016, Owner.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                return HotGuideQueries.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Deletes one batch of editor rows in _Index, choosing per row by its EditorTag, and adds
        /// to _Count the number of rows handled; several batches can share one instance, so _Count
        /// is changed only through Interlocked or under _Lock.
        /// </summary>
        private sealed class DeleteState
        {
            public Progress aProgress;
            public List<long> list;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            internal void RunSync(List<long> ids)
            {
                // Any exception is logged and swallowed, so a failing batch does not stop its
                // caller; whatever was already deleted or counted stays.
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command selectCommand = Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.Select(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag, Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID, Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus });
                    selectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID == ids.ToArray();
                    DataReader reader = selectCommand.ExecuteDataReader(_Index);
                    List<long> addedIds = new List<long>();
                    List<long> existingIds = new List<long>();
                    List<Parameters> tagParameters = new List<Parameters>();
                    foreach (DataReaderItem row in reader.Read())
                    {
                        // Cancellation inside the loop returns before any delete step, so a
                        // cancelled batch changes no rows, although progress has already advanced
                        // for each row read.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // Progress is read, incremented and written back under the shared
                            // ColumnNameKeyD lock; the Interlocked call acts on a local copy, so
                            // the lock is what keeps concurrent batches from losing increments.
                            lock (BComponentHotGuide.ColumnNameKeyD)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }
                        // EditorTag is read as a string and parsed with 0 as the fallback before
                        // the cast, so an empty or unparsable value becomes tag value 0.
                        ETagType tagType = (ETagType)MyConvert.ToInt((string)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag], 0);
                        // Rows already tagged Delete need no database change and are only counted.
                        if (tagType == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            // Rows tagged Add are removed outright together with their list
                            // entries and tags.
                            addedIds.Add((long)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID]);
                        }
                        else
                        {
                            // All other rows are kept but marked deleted, and each gets a Delete
                            // tag built from its ID and LocalStatus.
                            existingIds.Add((long)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID]);
                            tagParameters.Add((Parameters)HotGuideQueries.BuildTagParameters((long)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID], ETagType.Delete, (string)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus]));
                        }
                    }
                    if (addedIds != null && addedIds.Count > 0)
                    {
                        // _Count grows by the number of rows the delete reports, not by
                        // addedIds.Count, so rows that were already gone are not counted.
                        int deleted = HotGuideQueries.DeleteEditorRows(_Index, addedIds);
                        lock (_Lock)
                        {
                            _Count += deleted;
                        }
                        BComponentList.Delete(_Index, addedIds);
                        BTag.DeleteTag(_Index, addedIds, ELocalMateriayType.ComponentHotGuide, false, Prilarix.Data.V3.HuiChuan.Tag.Id == addedIds.ToArray());
                    }
                    if (existingIds != null && existingIds.Count > 0)
                    {
                        int marked = HotGuideQueries.MarkEditorDeletedById(_Index, existingIds);
                        lock (_Lock)
                        {
                            _Count += marked;
                        }
                        // A shortfall between the rows marked and the IDs collected is logged, but
                        // Delete tags for every collected ID are still inserted.
                        if (existingIds != null && marked < existingIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129648), ex);
                }
            }
        }

        /// <summary>
        /// Copies each selected editor row under a new component ID in the same account, then
        /// deletes the originals; _SuccessCount counts editor copies that were inserted.
        /// </summary>
        private sealed class DeleteReAddState
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;

            internal void RunReinsert(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex index = DBKeyHelper.GetDBIndex(AccountId);
                    Command selectCommand = Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.Select(BComponentHotGuide.SelectColumns.ToArray());
                    // With null or empty ids no filter is set, so every editor row read from that
                    // account's index is re-added.
                    if (ids != null && ids.Count > 0)
                    {
                        selectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID == ids.ToArray();
                    }
                    List<long> failedIds = new List<long>();
                    foreach (DataReaderItem row in selectCommand.ExecuteDataReader(index).Read())
                    {
                        // Cancelling mid-loop returns before any original is deleted, so copies
                        // already inserted remain beside their originals.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        long newComponentId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        // Only a failed editor insert keeps the original row; a failed tag or list
                        // insert below is only logged and the original is still deleted.
                        if (HotGuideQueries.InsertEditorCopy(index, row, newComponentId, null) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184880), row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID]));
                            failedIds.Add((long)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID]);
                            continue;
                        }
                        Interlocked.Increment(ref _SuccessCount);
                        if (BTag.InsertTag(index, newComponentId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentHotGuide, (string)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID]));
                        }
                        if (BComponentList.Insert(index, newComponentId, 105016) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), row[Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.ComponentID]));
                        }
                    }
                    // With ids {5, 6, 7} and 6 failing, only 5 and 7 are deleted; with no failures
                    // the whole ids list is passed to Delete as it is.
                    if (failedIds.Count == 0)
                    {
                        BComponentHotGuide.Delete(AccountId, ids, null);
                    }
                    else if (ids != null)
                    {
                        List<long> copiedIds = ids.FindAll(id => !failedIds.Contains(id));
                        if (copiedIds.Count > 0)
                        {
                            BComponentHotGuide.Delete(AccountId, copiedIds, null);
                        }
                    }
                    // Progress advances by the batch size after the loop, whatever the number of
                    // rows read or copied.
                    if (aProgress != null)
                    {
                        lock (BComponentHotGuide.ColumnNameKeyE)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value += ids.Count;
                            aProgress.SetValue(value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            }
        }

        /// <summary>
        /// Applies the common edit in wordCommonEditModel to one batch of editor rows in _Index,
        /// reading only the columns in _Columns.
        /// </summary>
        private sealed class UpdateContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            internal void RunUpdate(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem row in HotGuideQueries.SelectEditorReader(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus];
                    // ApplyCommonEdit fills parameters and reports whether there is anything to
                    // write; rows for which it returns false are left untouched.
                    if (BComponentHotGuide.ApplyCommonEdit(AccountId, localStatus, row, wordCommonEditModel, ref parameters))
                    {
                        string value = BComponentHotGuide.GetParameterValue(localStatus, parameters);
                        // With NeedBackup the parameters go to InsertParameters with the row's ID
                        // and the derived value, and the editor row itself is not updated here.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BComponentHotGuide.InsertParameters(_Index, parameters, (long)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID], value);
                        }
                        else
                        {
                            // A row whose EditorTag is 0 gets EditorTag 2 in the same update; a
                            // row with any other tag keeps it.
                            if ((int)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag] == 0)
                            {
                                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag, 2, false);
                            }
                            HotGuideQueries.ExecuteUpdate(_Index, Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID == (string)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID], new Parameters[] { (Parameters)parameters });
                            // A tag is inserted as an Update tag when LacksEditorTag reports the
                            // row has none; otherwise the existing tag is updated with the row's
                            // current EditorTag and Repeat values.
                            if (BComponentHotGuide.LacksEditorTag(_Index, row))
                            {
                                BTag.InsertTag(_Index, HotGuideQueries.BuildTagParameters((long)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID], ETagType.Update, value));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID], ELocalMateriayType.ComponentHotGuide, (int)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag], value, (long)row[Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress advances by list.Count only after every row was handled; a cancelled
                // batch returns earlier and adds nothing.
                if (aProgress != null)
                {
                    lock (BComponentHotGuide.ColumnNameKeyF)
                    {
                        int count = MyConvert.ToInt(aProgress.Value, 0);
                        count += list.Count;
                        aProgress.SetValue(count);
                    }
                }
            }
        }

        private sealed partial class DeleteContext
        {
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
        }
    }
}
