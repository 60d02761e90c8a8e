/*
 * These nested worker classes take one list of component ids at a time and act on the matching
 * rows: they copy them to another database, move them, delete or reset them by their editor tag,
 * re-create them under new ids, or apply word edits. The caller fills each worker's shared fields
 * first (progress, account id, select command, database indexes). The worker method then selects
 * the batch's rows and issues the inserts, updates and deletes for them. Copy and move queue three
 * insert commands per row (editor, list, tag) and flush the queue at 10000 commands. Most workers
 * check the Progress cancel flag and add to its value under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ComponentSearchData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.v3;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentSearchThreePic
    {
        [Serializable]
        private sealed class LocalStatusFilter
        {
            public static readonly LocalStatusFilter Instance = new LocalStatusFilter();
            public static Func<Parameter, bool> ColumnPredicate;

            /// <summary>
            /// Matches by comparing the column's name string with the LocalStatus column name,
            /// which is an ordinal, case-sensitive comparison, rather than by comparing column
            /// objects.
            /// </summary>
            internal bool IsLocalStatusColumn(Parameter a)
            {
                return a.Column.Name.Equals(ComponentSeacherThreePicEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Settings shared by every CopyBatch call: the target account that supplies new ids, the
        /// progress object, one select command, and the target database index. The command's
        /// WhereBuilder is replaced at the start of each CopyComponents call.
        /// </summary>
        private sealed class CopyContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CopyBatch
        {
            public DBIndex _SourceIndex;
            public CopyContext Context;

            /// <summary>
            /// Restricts the shared select command to this batch's ids and reads those rows from
            /// the source index. For each row it takes a fresh id from the target account and
            /// queues editor, list and tag inserts, which it executes against the target index.
            /// </summary>
            internal void CopyComponents(List<long> ids)
            {
                Context._SelectCommand.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == ids.ToArray();
                DataReader reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    CopyItem copyItem = new CopyItem();
                    copyItem.Owner = this;
                    copyItem.item = row;
                    // The new id comes from the target account's generator, so copied rows never
                    // reuse the source ComponentID.
                    copyItem._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // Each command gets a delegate bound to this row's CopyItem, so the row data
                    // and its new id stay paired for that command.
                    _Commands.Add(BCommandHelper.GetInsertCommand(ComponentSeacherThreePicEditor, copyItem.BuildEditorParameters));
                    _Commands.Add(BCommandHelper.GetInsertCommand(ComponentList, copyItem.BuildListParameters));
                    _Commands.Add(BCommandHelper.GetInsertCommand(Tag, copyItem.BuildTagParameters));
                    // The count is checked after all three commands of a row are added, so a flush
                    // never splits a row. Example: after row 3333 the count is 9999; row 3334
                    // brings it to 10002, which is flushed with 10002 / 3 = 3334 as the row count.
                    if (_Commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, _Commands, Context.aProgress, ReplaceFindKey, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                // Sends whatever remains after the loop, again passing commands divided by three
                // as the number of rows.
                BCommandHelper.ExCommand(Context._TargetIndex, _Commands, Context.aProgress, ReplaceFindKey, _Commands.Count / 3);
            }
        }

        /// <summary>
        /// Per-row state for a copy: the source row, the id allocated for it, and the batch that
        /// owns the target account.
        /// </summary>
        private sealed class CopyItem
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public CopyBatch Owner;

            internal Parameter[] BuildEditorParameters()
            {
                // Passes null as the third argument, where SyncItem passes an empty string; the
                // other inputs are the source row and the new id.
                return ComponentSearchRepository.BuildInsertParameters(item, _NewComponentID, null);
            }

            internal Parameter[] BuildListParameters()
            {
                // Lists the new id under the target account with the constant 105051, the same
                // constant used by SyncItem and ImportComponents.
                return BComponentList.GetParameter(_NewComponentID, 105051, Owner.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                // The new id gets an Add tag that carries the source row's LocalStatus text
                // unchanged.
                return ComponentSearchRepository.BuildTagParameterSet(_NewComponentID, ETagType.Add, (string)item[ComponentSeacherThreePicEditor.LocalStatus]);
            }
        }

        private sealed class CutRecordsContext
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Source side of a move. The rows are inserted into the target exactly as in a copy, and
        /// afterwards the source rows are removed or re-tagged according to their EditorTag.
        /// </summary>
        private sealed class CutSourceContext
        {
            public DBIndex _SourceIndex;
            public CutRecordsContext Context;

            /// <summary>
            /// Returns without doing anything if cancellation was requested before the batch
            /// started. There is no cancel check inside the row loop, so a started batch runs to
            /// the end.
            /// </summary>
            internal void SyncComponents(List<long> ids)
            {
                if (Context.aProgress != null && Context.aProgress.IsCancel)
                    return;
                List<Command> _Commands = new List<Command>();
                Context._SelectCommand.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == ids.ToArray();
                DataReader reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Parameters> _NormalStatus = new List<Parameters>();
                List<long> _TagDeletes = new List<long>();
                List<long> _LojalDelete = new List<long>();
                foreach (DataReaderItem row in reader.Read())
                {
                    SyncItem syncItem = new SyncItem();
                    syncItem.Owner = this;
                    syncItem.item = row;
                    syncItem._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // A row with EditorTag 1 is deleted from the source later. Any other value
                    // keeps the source row and records a Delete tag for it. Example: rows 7 (tag
                    // 1) and 8 (tag 0) put 7 into _LojalDelete, and put 8 into _TagDeletes
                    // together with a Delete tag parameter set.
                    if ((int)syncItem.item[ComponentSeacherThreePicEditor.EditorTag] == 1)
                        _LojalDelete.Add((long)syncItem.item[ComponentSeacherThreePicEditor.ComponentID]);
                    else
                    {
                        _TagDeletes.Add((long)syncItem.item[ComponentSeacherThreePicEditor.ComponentID]);
                        _NormalStatus.Add((Parameters)ComponentSearchRepository.BuildTagParameterSet((long)syncItem.item[ComponentSeacherThreePicEditor.ComponentID], ETagType.Delete, (string)syncItem.item[ComponentSeacherThreePicEditor.LocalStatus]));
                    }
                    // These inserts are queued for every row, whichever branch above was taken.
                    _Commands.Add(BCommandHelper.GetInsertCommand(ComponentSeacherThreePicEditor, syncItem.BuildEditorParameters));
                    _Commands.Add(BCommandHelper.GetInsertCommand(ComponentList, syncItem.BuildListParameters));
                    _Commands.Add(BCommandHelper.GetInsertCommand(Tag, syncItem.BuildTagParameters));
                    if (_Commands.Count >= 10000)
                    {
                        // Same batching as CopyComponents, but ReplaceTextKey is passed where the
                        // copy passes ReplaceFindKey.
                        BCommandHelper.ExCommand(Context._TargetIndex, _Commands, Context.aProgress, ReplaceTextKey, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(Context._TargetIndex, _Commands, Context.aProgress, ReplaceTextKey, _Commands.Count / 3);

                // Source changes start only after every target insert has been sent. Rows that are
                // kept have their editor tag reset and their Delete tags inserted.
                if (_TagDeletes.Count > 0)
                {
                    ComponentSearchRepository.ResetEditorTagByIds(_SourceIndex, _TagDeletes);
                    BTag.InsertTag(_SourceIndex, _NormalStatus);
                }
                // Rows with EditorTag 1 are removed from the source editor, list and tag tables.
                if (_LojalDelete.Count > 0)
                {
                    ComponentSearchRepository.DeleteComponents(_SourceIndex, _LojalDelete);
                    BComponentList.Delete(_SourceIndex, _LojalDelete);
                    BTag.DeleteTag(_SourceIndex, _LojalDelete, ELocalMateriayType.ComponentSearchThreePic, true, null);
                }
            }
        }

        /// <summary>
        /// Per-row state for a move; it builds the same three parameter sets as CopyItem, except
        /// the empty-string third argument for the editor insert.
        /// </summary>
        private sealed class SyncItem
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public CutSourceContext Owner;

            internal Parameter[] BuildEditorParameters()
            {
                return ComponentSearchRepository.BuildInsertParameters(item, _NewComponentID, "");
            }

            internal Parameter[] BuildListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, 105051, Owner.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                return ComponentSearchRepository.BuildTagParameterSet(_NewComponentID, ETagType.Add, (string)item[ComponentSeacherThreePicEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// Shared state for batch deletion. _Count is the running total across batches, increased
        /// by the row counts the repository calls report. _Lock is the object locked around those
        /// additions.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            public List<long> list;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            /// <summary>
            /// Sorts each selected row by its EditorTag. Delete-tagged rows are only counted.
            /// Add-tagged rows are removed from the editor, list and tag tables. Any other tag is
            /// reset and gets a Delete tag inserted. Any exception is logged with message 185098
            /// and not rethrown, so the caller continues with other batches.
            /// </summary>
            internal void ProcessComponents(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // Only EditorTag, ComponentID and LocalStatus are read, which is all the
                    // branches below need.
                    Command _SelectCommand = ComponentSeacherThreePicEditor.Select(new SqlColumn[] { ComponentSeacherThreePicEditor.EditorTag, ComponentSeacherThreePicEditor.ComponentID, ComponentSeacherThreePicEditor.LocalStatus });
                    // The filter uses the ids argument, so each call selects only its own batch.
                    _SelectCommand.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == ids.ToArray();
                    DataReader reader = _SelectCommand.ExecuteDataReader(_Index);
                    List<long> _SuccessIDs = new List<long>();
                    List<long> _FailIDs = new List<long>();
                    List<Parameters> _InsertTags = new List<Parameters>();
                    ETagType _TagType;
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            // Cancelling mid-batch returns before any of the collected ids are
                            // deleted or reset.
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // Progress goes up by one per row read, and the read, add and write
                            // happen together under DeleteLockKey.
                            lock (DeleteLockKey)
                            {
                                var _cv = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref _cv);
                                aProgress.SetValue(_cv);
                            }
                        }
                        // EditorTag is read as a string, converted to an integer with 0 passed as
                        // the fallback, and then cast to ETagType.
                        _TagType = (ETagType)MyConvert.ToInt((string)item[ComponentSeacherThreePicEditor.EditorTag], 0);
                        if (_TagType == ETagType.Delete)
                        {
                            // Rows already tagged Delete need no database work and are only added
                            // to the total.
                            Interlocked.Increment(ref _Count);
                            continue;
                        }
                        if (_TagType == ETagType.Add)
                        {
                            _SuccessIDs.Add((long)item[ComponentSeacherThreePicEditor.ComponentID]);
                            continue;
                        }
                        _FailIDs.Add((long)item[ComponentSeacherThreePicEditor.ComponentID]);
                        _InsertTags.Add((Parameters)ComponentSearchRepository.BuildTagParameterSet((long)item[ComponentSeacherThreePicEditor.ComponentID], ETagType.Delete, (string)item[ComponentSeacherThreePicEditor.LocalStatus]));
                    }
                    if (_SuccessIDs != null && _SuccessIDs.Count > 0)
                    {
                        // The total grows by the number of rows DeleteComponents reports, which
                        // can differ from the number of ids passed.
                        int _tmpSuccessCount = ComponentSearchRepository.DeleteComponents(_Index, _SuccessIDs);
                        lock (_Lock)
                        {
                            _Count += _tmpSuccessCount;
                        }
                        BComponentList.Delete(_Index, _SuccessIDs);
                        // Tag removal is limited by a filter on Tag.Id matching the same ids, with
                        // false as the flag, unlike the call in SyncComponents.
                        BTag.DeleteTag(_Index, _SuccessIDs, ELocalMateriayType.ComponentSearchThreePic, false,
                            Tag.Id == _SuccessIDs.ToArray());
                    }
                    if (_FailIDs != null && _FailIDs.Count > 0)
                    {
                        int _tmpFailCount = ComponentSearchRepository.ResetEditorTagByIds(_Index, _FailIDs);
                        lock (_Lock)
                        {
                            _Count += _tmpFailCount;
                        }
                        // An error is logged when fewer rows were reset than requested. The Delete
                        // tags are still inserted for every id in the list.
                        if (_FailIDs != null && _tmpFailCount < _FailIDs.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, _InsertTags);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(185098), ex);
                }
            }
        }

        /// <summary>
        /// Re-creates each selected row under a new id in the same account's database, then deletes
        /// the originals through Delete. _SuccessCount is incremented once per row read.
        /// </summary>
        private sealed class DeleteReAddContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;

            /// <summary>
            /// Cancellation is checked before the select and before each row. A cancel inside the
            /// loop returns before any original is deleted, leaving the new copies that were
            /// already inserted.
            /// </summary>
            internal void ImportComponents(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    DBIndex _Index = DBKeyHelper.GetDBIndex(AccountId);
                    Command _SelectCommand = ComponentSeacherThreePicEditor.Select(CutPasteSelectColumns.ToArray());
                    // With a null or empty id list no filter is set, so the select reads every row
                    // of the table.
                    if (ids != null && ids.Count > 0)
                    {
                        _SelectCommand.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == ids.ToArray();
                    }
                    List<long> _KeepIDs = new List<long>();
                    foreach (DataReaderItem item in _SelectCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        long _NewID = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        // A failed insert, meaning a return of 0 or less, is logged with the row's
                        // ImageUrl1, and the original is kept so it is not deleted below. The tag
                        // and list inserts for the new id are still attempted.
                        if (ComponentSearchRepository.InsertComponentWithoutStatus(_Index, item, _NewID) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184794), item[ComponentSeacherThreePicEditor.ImageUrl1]));
                            _KeepIDs.Add((long)item[ComponentSeacherThreePicEditor.ComponentID]);
                        }
                        Interlocked.Increment(ref _SuccessCount);
                        // The new row is tagged Add with the original's LocalStatus and the text
                        // of message 25322.
                        if (BTag.InsertTag(_Index, _NewID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentSearchThreePic, (string)item[ComponentSeacherThreePicEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[ComponentSeacherThreePicEditor.ImageUrl1]));
                        }
                        if (BComponentList.Insert(_Index, _NewID, 105051) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(180472), item[PlanEditor.PlanName]));
                        }
                    }
                    // The originals are removed only after every row in the batch has been
                    // processed; originals whose re-insert failed are kept.
                    Delete(AccountId, _KeepIDs.Count > 0 ? ids.Where(a => !_KeepIDs.Contains(a)).ToList() : ids, null);
                    // Progress advances by the whole batch size only after the batch has finished,
                    // under the CopyLabelKey lock.
                    if (aProgress != null)
                    {
                        lock (CopyLabelKey)
                        {
                            var _cv = MyConvert.ToInt(aProgress.Value, 0);
                            _cv += ids.Count;
                            aProgress.SetValue(_cv);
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
        /// State for applying a word edit model to a batch: the account, its database index, the
        /// columns to read, and the edit settings.
        /// </summary>
        private sealed class EditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            /// <summary>
            /// For each row, WordEditCommonRow fills the parameters and reports whether anything
            /// changed. Changed rows get a new LocalStatus from GetLocalStatus. With NeedBackup
            /// set, the change is stored through InsertParameters; otherwise the row is updated in
            /// place and its tag is inserted or updated.
            /// </summary>
            internal void ApplyEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem item in ComponentSearchRepository.SelectComponents(_Index, _Columns.ToArray(), ComponentSeacherThreePicEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _Parameters = new ParameterArray();
                    string _LocalStatus = (string)item[ComponentSeacherThreePicEditor.LocalStatus];
                    if (WordEditCommonRow(AccountId, _LocalStatus, item, wordCommonEditModel, ref _Parameters))
                    {
                        string _NewLocalStatus = GetLocalStatus(_LocalStatus, _Parameters);
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertParameters(_Index, _Parameters, (long)item[ComponentSeacherThreePicEditor.ComponentID], _NewLocalStatus);
                        }
                        else
                        {
                            // A row whose EditorTag is 0 is set to 2 in the same update; rows with
                            // other tags keep their value.
                            if ((int)item[ComponentSeacherThreePicEditor.EditorTag] == 0)
                            {
                                _Parameters.Add(ComponentSeacherThreePicEditor.EditorTag, (int?)2, false);
                            }
                            ComponentSearchRepository.UpdateComponents(_Index, ComponentSeacherThreePicEditor.ComponentID == (string)item[ComponentSeacherThreePicEditor.ComponentID], new Parameters[] { (Parameters)_Parameters });
                            // A row that HasNoEditorTag reports as untagged gets a new Update tag;
                            // otherwise its existing tag is updated with the new status and the
                            // row's Repeat value.
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentSearchRepository.BuildTagParameterSet((long)item[ComponentSeacherThreePicEditor.ComponentID], ETagType.Update, _NewLocalStatus));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentSeacherThreePicEditor.ComponentID], ELocalMateriayType.ComponentSearchThreePic, (int)item[ComponentSeacherThreePicEditor.EditorTag], _NewLocalStatus, (long)item[ComponentSeacherThreePicEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress is advanced by the full list size, whether or not every id was found or
                // changed.
                if (aProgress != null)
                {
                    lock (EmptyValueKey)
                    {
                        var _cv = MyConvert.ToInt(aProgress.Value, 0);
                        _cv += list.Count;
                        aProgress.SetValue(_cv);
                    }
                }
            }
        }

        /// <summary>
        /// The LocalStatus to store with the row: a new LocalStatus in the parameters wins over the
        /// current one, and "[]" or "null" (no errors) become an empty string; the same rule as the
        /// other component Bll classes.
        /// </summary>
        private static string GetLocalStatus(string currentStatus, ParameterArray parameters)
        {
            string value = currentStatus;
            // Only the first value of a LocalStatus parameter is used.
            var parameter = QuaveNor.Extensions.Find(parameters.ToArray(), p => p.Column.Name.Equals(ComponentSeacherThreePicEditor.LocalStatus.Name));
            if (parameter != null)
            {
                value = parameter.Values[0].ToString();
            }
            // Example: a parameter value of "[]" gives an empty string. With no LocalStatus
            // parameter, a current status of "[x]" is returned as it is.
            if (value.Equals("[]") || value.Equals("null"))
            {
                value = string.Empty;
            }
            return value;
        }

        private sealed partial class DeleteContext2
        {
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
        }
    }
}
