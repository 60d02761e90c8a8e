/*
 * Batch workers for the short-chain component editor table. They copy or move rows into another
 * account's database, delete or mark rows in place, re-insert an account's rows under new IDs, and
 * apply bulk edits. Each worker keeps its inputs in public fields set by the caller and has one
 * method that takes a list of component IDs, so the caller can split IDs into batches and hand
 * each batch to the same worker. Copy and move queue three insert commands per source row (editor,
 * component list, tag), build them from a per-row item object, and send them in chunks. Shared
 * progress and counters are changed under locks or with Interlocked, so batches can run on several
 * threads.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using Prilarix.ExControl;
using ComponentShortChainData;
using Diagnostics;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentShortChain
    {
        /// <summary>
        /// Matches by column name with string Equals, which is ordinal and case-sensitive, so a
        /// parameter counts as the LocalStatus one even when its column is a different SqlColumn
        /// object with the same name.
        /// </summary>
        private sealed class LocalStatusFilter
        {
            public static readonly LocalStatusFilter Instance = new LocalStatusFilter();
            /// <summary>
            /// A public static field with no initializer, so it stays null until something assigns
            /// a delegate to it.
            /// </summary>
            public static Func<Parameter, bool> CachedPredicate;

            internal bool MatchesLocalStatus(Parameter aParameter)
            {
                return aParameter.Column.Name.Equals(ComponentShortChainEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// MatchesAccount is true only when the item's Aid equals AccountId, so AccountId must be
        /// set before the method is used as a filter.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem aItem)
            {
                return aItem.Aid == AccountId;
            }
        }

        #region 复制
        /// <summary>
        /// State shared by every copy batch: the account that receives the new IDs, the progress
        /// sink, the select command whose filter each batch overwrites, and the index the inserts
        /// go to.
        /// </summary>
        private sealed class CopyTargetContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Copies one batch of editor rows from _SourceIndex to the target index in CopyContext,
        /// and hands keyValuePairs to each copied row's editor parameters.
        /// </summary>
        private sealed class ComponentCopyWorker
        {
            public DBIndex _SourceIndex;
            public Dictionary<SqlColumn, object> keyValuePairs;
            public CopyTargetContext CopyContext;

            internal void CopyComponents(List<long> ids)
            {
                // The shared select command's filter is replaced with this batch's IDs just before
                // reading, so no other batch may change it between this line and the read.
                CopyContext._SelectCommand.WhereBuilder = ComponentShortChainEditor.ComponentID == ids.ToArray();
                var _Reader = CopyContext._SelectCommand.ExecuteDataReader(_SourceIndex);
                var _SendCommands = new List<Command>();
                foreach (var _Item in _Reader.Read())
                {
                    // Each row gets its own item object so that the lambdas below hold that row
                    // and its new ID; the parameter arrays are passed as lambdas rather than built
                    // here.
                    var _CopyItem = new ComponentCopyItem();
                    _CopyItem.Parent = this;
                    _CopyItem.item = _Item;
                    // The new ID is requested for the target account, not for the source account.
                    _CopyItem._NewComponentID = AddMaterialID.GetAddID(CopyContext.aTargetAccount, ELocalMateriayType.ComponentIdea);

                    _SendCommands.Add(BCommandHelper.GetInsertCommand(ComponentShortChainEditor, () => _CopyItem.BuildComponentParameters()));
                    _SendCommands.Add(BCommandHelper.GetInsertCommand(ComponentList, () => _CopyItem.BuildListParameters()));
                    _SendCommands.Add(BCommandHelper.GetInsertCommand(Tag, () => _CopyItem.BuildTagParameters()));

                    // Three commands are queued per row, so the count first passes 10000 at 10002
                    // commands (3334 rows). Count / 3 then reports 3334 rows to ExCommand, and
                    // clearing the list starts the next chunk.
                    if (_SendCommands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(CopyContext._TargetIndex, _SendCommands, CopyContext.aProgress, SourceTagName, _SendCommands.Count / 3);
                        _SendCommands.Clear();
                    }
                }
                // Sends whatever is left after the loop; the list is empty here when the batch had
                // no rows or when the last row finished a chunk exactly.
                BCommandHelper.ExCommand(CopyContext._TargetIndex, _SendCommands, CopyContext.aProgress, SourceTagName, _SendCommands.Count / 3);
            }
        }

        /// <summary>
        /// Builds the three parameter sets for one copied row from the source row and its new ID,
        /// and reads the target account and keyValuePairs through Parent.
        /// </summary>
        private sealed class ComponentCopyItem
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ComponentCopyWorker Parent;

            internal Parameter[] BuildComponentParameters()
            {
                return ComponentShortChainQueries.BuildEditorParameters(item, _NewComponentID, null, Parent.keyValuePairs);
            }

            internal Parameter[] BuildListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, 102002, Parent.CopyContext.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                // The copy gets an Add tag that carries the source row's LocalStatus, and that
                // column's value has to be a string or null for the cast.
                return ComponentShortChainQueries.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[ComponentShortChainEditor.LocalStatus]);
            }
        }
        #endregion

        #region 剪切
        /// <summary>
        /// State shared by every move batch, with the same fields as CopyTargetContext: progress,
        /// target account, the select command each batch filters again, and the target index.
        /// </summary>
        private sealed class CutState
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Moves one batch in two stages: first it inserts a copy of every source row into the
        /// target index, then it removes or marks the source rows in _SourceIndex.
        /// </summary>
        private sealed class ComponentMoveWorker
        {
            public DBIndex _SourceIndex;
            public CutState Context;

            internal void MoveComponents(List<long> ids)
            {
                // This is the method's only cancel check, made before any row is read.
                if (Context.aProgress != null && Context.aProgress.IsCancel)
                {
                    return;
                }
                var _SendCommands = new List<Command>();
                Context._SelectCommand.WhereBuilder = ComponentShortChainEditor.ComponentID == ids.ToArray();
                var _Reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                var _TagParams = new List<Parameters>();
                var _MarkIDs = new List<long>();
                var _DeleteIDs = new List<long>();
                foreach (var _Item in _Reader.Read())
                {
                    var _MoveItem = new ComponentMoveItem();
                    _MoveItem.Parent = this;
                    _MoveItem.item = _Item;
                    _MoveItem._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // EditorTag sorts the source rows. A value of 1 puts the row on the delete
                    // list, and any other value puts it on the mark list together with a Delete
                    // tag for the source. The unboxing cast needs an int in that column.
                    if ((int)_Item[ComponentShortChainEditor.EditorTag] == 1)
                    {
                        _DeleteIDs.Add((long)_Item[ComponentShortChainEditor.ComponentID]);
                    }
                    else
                    {
                        _MarkIDs.Add((long)_Item[ComponentShortChainEditor.ComponentID]);
                        _TagParams.Add((Parameters)ComponentShortChainQueries.BuildTagParameters((long)_Item[ComponentShortChainEditor.ComponentID], ETagType.Delete, (string)_Item[ComponentShortChainEditor.LocalStatus]));
                    }

                    // The target insert is queued for every row, whichever list the source row
                    // went to. The editor parameters get an empty string and no key-value
                    // overrides, unlike a copy.
                    _SendCommands.Add(BCommandHelper.GetInsertCommand(ComponentShortChainEditor, () => _MoveItem.BuildComponentParameters()));
                    _SendCommands.Add(BCommandHelper.GetInsertCommand(ComponentList, () => _MoveItem.BuildListParameters()));
                    _SendCommands.Add(BCommandHelper.GetInsertCommand(Tag, () => _MoveItem.BuildTagParameters()));

                    // Chunking works as in CopyComponents: the flush fires at 10002 commands and
                    // reports 3334 rows.
                    if (_SendCommands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, _SendCommands, Context.aProgress, TargetTagName, _SendCommands.Count / 3);
                        _SendCommands.Clear();
                    }
                }
                BCommandHelper.ExCommand(Context._TargetIndex, _SendCommands, Context.aProgress, TargetTagName, _SendCommands.Count / 3);

                // Source-side changes begin only after every target insert has been sent, so an
                // exception from ExCommand leaves this batch's source rows as they were.
                if (_MarkIDs.Count > 0)
                {
                    ComponentShortChainQueries.MarkEditorsAsReviewedByIds(_SourceIndex, _MarkIDs);
                    BTag.InsertTag(_SourceIndex, _TagParams);
                }
                // Rows with EditorTag 1 are removed by their source IDs from the editor table, the
                // component list and the tag table.
                if (_DeleteIDs.Count > 0)
                {
                    ComponentShortChainQueries.DeleteEditorsByIds(_SourceIndex, _DeleteIDs);
                    BComponentList.Delete(_SourceIndex, _DeleteIDs);
                    BTag.DeleteTag(_SourceIndex, _DeleteIDs, ELocalMateriayType.ComponentShortChain, true, null);
                }
            }
        }

        private sealed class ComponentMoveItem
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ComponentMoveWorker Parent;

            internal Parameter[] BuildComponentParameters()
            {
                return ComponentShortChainQueries.BuildEditorParameters(item, _NewComponentID, "", null);
            }

            internal Parameter[] BuildListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, 102002, Parent.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                return ComponentShortChainQueries.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[ComponentShortChainEditor.LocalStatus]);
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// Handles one batch of editor rows in _Index, and each row's EditorTag decides whether it
        /// is only counted, removed or marked. _Count totals the rows handled. _Lock has to be a
        /// non-null object, because lock on null throws.
        /// </summary>
        private sealed class ComponentDeleteWorker
        {
            public Progress aProgress;
            public List<long> list;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            internal void DeleteComponents(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Only the three columns that the decision below needs are read.
                    var _SelectCommand = ComponentShortChainEditor.Select(new SqlColumn[] { ComponentShortChainEditor.EditorTag, ComponentShortChainEditor.ComponentID, ComponentShortChainEditor.LocalStatus });
                    // The filter uses the ids argument, so each call selects only the rows of
                    // the batch passed in.
                    _SelectCommand.WhereBuilder = ComponentShortChainEditor.ComponentID == ids.ToArray();
                    var _Reader = _SelectCommand.ExecuteDataReader(_Index);
                    var _DeleteIDs = new List<long>();
                    var _MarkIDs = new List<long>();
                    var _TagParams = new List<Parameters>();
                    foreach (var _Item in _Reader.Read())
                    {
                        // Progress goes up by one for each row read, before its tag is checked.
                        // The lock on LocalStatusName keeps the read-increment-write of the shared
                        // value whole among threads that take the same lock.
                        if (aProgress != null)
                        {
                            // A cancel here returns before the delete and mark steps, so none of
                            // this batch's rows change, though progress has already moved for the
                            // rows read.
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (LocalStatusName)
                            {
                                var _Value = MyConvert.ToInt(aProgress.Value, 0);
                                _Value++;
                                aProgress.SetValue(_Value);
                            }
                        }
                        // MyConvert.ToInt reads a missing or unconvertible EditorTag as 0, and
                        // that value is then cast to ETagType.
                        var _TagType = (ETagType)MyConvert.ToInt(_Item[ComponentShortChainEditor.EditorTag], 0);
                        // Rows already tagged Delete need no change and only add to _Count.
                        if (_TagType == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (_TagType == ETagType.Add)
                        {
                            _DeleteIDs.Add((long)_Item[ComponentShortChainEditor.ComponentID]);
                        }
                        else
                        {
                            _MarkIDs.Add((long)_Item[ComponentShortChainEditor.ComponentID]);
                            _TagParams.Add((Parameters)ComponentShortChainQueries.BuildTagParameters((long)_Item[ComponentShortChainEditor.ComponentID], ETagType.Delete, (string)_Item[ComponentShortChainEditor.LocalStatus]));
                        }
                    }
                    if (_DeleteIDs != null && _DeleteIDs.Count > 0)
                    {
                        // _Count grows by the number the delete call returns, not by the size of
                        // the list.
                        var _Deleted = ComponentShortChainQueries.DeleteEditorsByIds(_Index, _DeleteIDs);
                        lock (_Lock)
                        {
                            _Count += _Deleted;
                        }
                        BComponentList.Delete(_Index, _DeleteIDs);
                        // The tag delete is limited to tags whose Id is in the deleted list.
                        BTag.DeleteTag(_Index, _DeleteIDs, ELocalMateriayType.ComponentShortChain, false, Tag.Id == _DeleteIDs.ToArray());
                    }
                    if (_MarkIDs != null && _MarkIDs.Count > 0)
                    {
                        var _Marked = ComponentShortChainQueries.MarkEditorsAsReviewedByIds(_Index, _MarkIDs);
                        lock (_Lock)
                        {
                            _Count += _Marked;
                        }
                        // A marked count lower than the number asked for is logged, but the tag
                        // insert still runs for every gathered ID.
                        if (_MarkIDs != null && _Marked < _MarkIDs.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, _TagParams);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the batch is logged and not rethrown.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(131852), ex);
                }
            }
        }
        #endregion

        #region 导入
        /// <summary>
        /// Re-inserts one account's editor rows under new IDs in the same index, adds an Add tag
        /// and a component list entry for each copy, then deletes the originals. _SuccessCount
        /// counts the rows whose editor insert succeeded.
        /// </summary>
        private sealed class ComponentImportWorker
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;

            internal void ImportComponents(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var _Index = DBKeyHelper.GetDBIndex(AccountId);
                    var _SelectCommand = ComponentShortChainEditor.Select(ReadColumns.ToArray());
                    var _DoneIDs = new List<long>();
                    // When ids is null or empty, no filter is set, so every editor row in the
                    // account's index is read.
                    if (ids != null && ids.Count > 0)
                    {
                        _SelectCommand.WhereBuilder = ComponentShortChainEditor.ComponentID == ids.ToArray();
                    }
                    foreach (var _Item in _SelectCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The new ID comes from the same account the row is read from.
                        var _NewComponentID = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        if (ComponentShortChainQueries.InsertEditorRow(_Index, _Item, _NewComponentID, null) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(185298), _Item[ComponentShortChainEditor.ComponentID]));
                            continue;
                        }
                        // A failed insert is logged and skipped, so its original is kept.
                        _DoneIDs.Add((long)_Item[ComponentShortChainEditor.ComponentID]);
                        Interlocked.Increment(ref _SuccessCount);
                        // A failed tag or list insert is only logged, and the original is still
                        // deleted because its ID is already in _DoneIDs.
                        if (BTag.InsertTag(_Index, _NewComponentID, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentShortChain, (string)_Item[ComponentShortChainEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), _Item[ComponentShortChainEditor.ComponentID]));
                        }
                        if (BComponentList.Insert(_Index, _NewComponentID, 102002) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), _Item[ComponentAndroidAppEditor.ComponentID]));
                        }
                    }
                    // The originals whose copies were inserted are deleted after the copies are made.
                    if (_DoneIDs.Count > 0)
                    {
                        BComponentShortChain.Delete(AccountId, _DoneIDs, null);
                    }
                    // Progress grows by the number of IDs asked for, not by the rows read or
                    // inserted. This step is skipped when ids is null, and a cancel inside the
                    // loop returns before reaching it.
                    if (aProgress != null && ids != null)
                    {
                        lock (AccountNameField)
                        {
                            var _Value = MyConvert.ToInt(aProgress.Value, 0);
                            _Value += ids.Count;
                            aProgress.SetValue(_Value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            }
        }
        #endregion

        #region 批量修改
        /// <summary>
        /// Applies the common edit model to each editor row of a batch. With NeedBackup set, the
        /// new values are stored through InsertParameters; without it, the row and its tag are
        /// updated in place.
        /// </summary>
        private sealed class ComponentUpdateWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            internal void UpdateComponents(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Rows are read with the caller's _Columns. These must include the columns read
                // below: LocalStatus and ComponentID, and EditorTag and Repeat when there is no
                // backup.
                foreach (var _Item in ComponentShortChainQueries.SelectEditors(_Index, _Columns.ToArray(), ComponentShortChainEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var _Parameters = new ParameterArray();
                    var _LocalStatus = (string)_Item[ComponentShortChainEditor.LocalStatus];
                    // A row for which BuildCommonEditParameters returns false gets no write, but
                    // progress still counts it.
                    if (BuildCommonEditParameters(AccountId, _LocalStatus, _Item, wordCommonEditModel, ref _Parameters))
                    {
                        var _Value = GetParameterValue(_LocalStatus, _Parameters);
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertParameters(_Index, _Parameters, (long)_Item[ComponentShortChainEditor.ComponentID], _Value);
                        }
                        else
                        {
                            // A row with EditorTag 0 gets EditorTag 2 in the same update, and rows
                            // with any other tag keep theirs.
                            if ((int)_Item[ComponentShortChainEditor.EditorTag] == 0)
                            {
                                _Parameters.Add(ComponentShortChainEditor.EditorTag, 2, false);
                            }
                            // Each update is aimed at just this row's ComponentID.
                            ComponentShortChainQueries.UpdateEditors(_Index, ComponentShortChainEditor.ComponentID == (long)_Item[ComponentShortChainEditor.ComponentID], new Parameters[] { (Parameters)_Parameters });
                            // IsEditorTagClear gets the index and the row as read before the
                            // update. Its answer decides between adding an Update tag and updating
                            // the existing tag with the row's EditorTag and Repeat.
                            if (IsEditorTagClear(_Index, _Item))
                            {
                                BTag.InsertTag(_Index, ComponentShortChainQueries.BuildTagParameters((long)_Item[ComponentShortChainEditor.ComponentID], ETagType.Update, _Value));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)_Item[ComponentShortChainEditor.ComponentID], ELocalMateriayType.ComponentShortChain, (int)_Item[ComponentShortChainEditor.EditorTag], _Value, (long)_Item[ComponentShortChainEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress grows by list.Count once per batch under ProgressLock, and a cancel
                // return inside the loop skips this step.
                if (aProgress != null)
                {
                    lock (ProgressLock)
                    {
                        var _Value = MyConvert.ToInt(aProgress.Value, 0);
                        _Value += list.Count;
                        aProgress.SetValue(_Value);
                    }
                }
            }
        }

        private sealed partial class ComponentRemoveContext
        {
            /// <summary>
            /// In this declaration the partial class only carries state: the progress sink, the IDs
            /// to act on, the index, the columns to read and the delete edit model.
            /// </summary>
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
        }
        #endregion
    }
}
