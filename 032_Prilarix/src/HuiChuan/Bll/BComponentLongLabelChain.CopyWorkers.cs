/*
 * Worker objects for batched jobs on long-label-chain components: copying them to another account,
 * cut-and-paste with cleanup of the source, applying pending deletions, moving components to fresh
 * ids within one account, and bulk field edits. Most workers take their inputs in public fields
 * set by the caller and expose one method that takes a list of component ids, so the caller can
 * split the ids into chunks and run one call per chunk. Chunks may run side by side, so shared
 * counters and the progress value are changed under locks or with Interlocked. Every copy writes
 * three records per component: the editor row, a component-list entry and an Add tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data;
using static QuaveNor.Ellanix.Account;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System.Windows;
using Prilarix.Data.V3.Ellanix;
using ComponentLongLabelChainHelpers;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 组件-长标签链
    /// </summary>
    public partial class BComponentLongLabelChain
    {
        /// <summary>
        /// Holds a predicate that picks out the LocalStatus column from a parameter list; the
        /// single static Instance gives a shared object whose method can be bound to the static
        /// Filter delegate.
        /// </summary>
        [Serializable]
        private sealed class StatusColumnFilter
        {
            public static readonly StatusColumnFilter Instance = new StatusColumnFilter();
            /// <summary>
            /// Static, so it is shared by every user of this class; it stays null until some caller
            /// assigns it.
            /// </summary>
            public static Func<Parameter, bool> Filter;

            internal bool IsStatusColumn(Parameter parameter)
            {
                // Matches by column name only, so a parameter for any table's column that has the
                // same name as LocalStatus also counts.
                return parameter.Column.Name.Equals(ComponentLongLabelChainEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Predicate holder for finding an account entry: set AccountId first, then pass
        /// MatchesAccount wherever an AccItem test is needed.
        /// </summary>
        private sealed class AccountMatcher
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem item)
            {
                return item.Aid == AccountId;
            }
        }

        /// <summary>
        /// State shared by every ComponentCopyBatch of one copy job: the account that receives the
        /// copies, the progress to report to, the base select command that each batch copies and
        /// narrows, and the database index the inserts are sent to.
        /// </summary>
        private sealed class CopyContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// One chunk of a copy to another account; it reads from _SourceIndex and writes through
        /// Context._TargetIndex, so source and target can be different databases.
        /// </summary>
        private sealed class ComponentCopyBatch
        {
            public DBIndex _SourceIndex;
            /// <summary>
            /// Passed unchanged to every row's insert-parameter builder.
            /// </summary>
            public Dictionary<SqlColumn, object> keyValuePairs;
            public CopyContext Context;

            internal void CopyComponents(List<long> ids)
            {
                // Each batch reads with its own copy of the shared select command, so batches
                // running in parallel do not overwrite each other's filter.
                DataReader _DataReader = Context._SelectCommand.Copy(ComponentLongLabelChainEditor.ComponentID == ids.ToArray()).ExecuteDataReader(_SourceIndex);

                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem item in _DataReader.Read())
                {
                    // A new CopyRow per source row, because the three commands get delegates bound
                    // to that row; each command then builds its parameters from its own item and
                    // new id.
                    CopyRow row = new CopyRow();
                    row.Batch = this;
                    row.item = item;
                    // The new id is allocated in the target account, so the copy never reuses the
                    // source id.
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);

                    _Commands.Add(BCommandHelper.GetInsertCommand(ComponentLongLabelChainEditor, row.BuildCopyParameters));
                    _Commands.Add(BCommandHelper.GetInsertCommand(ComponentList, row.BuildComponentListParameters));
                    _Commands.Add(BCommandHelper.GetInsertCommand(Tag, row.BuildTagParameters));

                    // Three commands are queued per row, so a flush happens after 3,334 rows
                    // (10,002 commands), and Count / 3 reports that row count to the progress.
                    if (_Commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, _Commands, Context.aProgress, LabelTextThree, _Commands.Count / 3);

                        _Commands.Clear();
                    }
                }

                // Sends whatever is left after the last full flush, for example 1,000 commands
                // (333 rows) when 3,667 rows were read.
                BCommandHelper.ExCommand(Context._TargetIndex, _Commands, Context.aProgress, LabelTextThree, _Commands.Count / 3);
            }
        }

        private sealed class CopyRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ComponentCopyBatch Batch;

            internal Parameter[] BuildCopyParameters()
            {
                // Uses the row's new id, a null third argument and the batch's keyValuePairs;
                // SyncRow passes "" and null here instead.
                return ComponentChainQueries.BuildInsertParameters(item, _NewComponentID, null, Batch.keyValuePairs);
            }

            internal Parameter[] BuildComponentListParameters()
            {
                // The component-list entry is registered under the target account, not the source
                // one.
                return BComponentList.GetParameter(_NewComponentID, (int)ELocalMateriayType.ComponentLongLabelChain, Batch.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                // Every copy is tagged Add with the source row's LocalStatus, so the target treats
                // it as a new component.
                return ComponentChainQueries.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[ComponentLongLabelChainEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// State shared by every ComponentSyncBatch of one cut-and-paste job; its fields mirror
        /// CopyContext.
        /// </summary>
        private sealed class PasteCutState
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// One chunk of a cut-and-paste: it copies the rows into the target index and then removes
        /// or marks the originals in _SourceIndex.
        /// </summary>
        private sealed class ComponentSyncBatch
        {
            public DBIndex _SourceIndex;
            public PasteCutState Context;

            internal void SyncComponents(List<long> ids)
            {
                // A cancelled job skips the chunk before reading anything, so its source rows stay
                // untouched.
                if (Context.aProgress != null && Context.aProgress.IsCancel) return;

                List<Command> _Commands = new List<Command>();
                DataReader _DataReader = Context._SelectCommand.Copy(ComponentLongLabelChainEditor.ComponentID == ids.ToArray()).ExecuteDataReader(_SourceIndex);

                List<Parameters> args = new List<Parameters>();
                List<long> deleteLists = new List<long>();
                List<long> inputLists = new List<long>();
                foreach (DataReaderItem item in _DataReader.Read())
                {
                    SyncRow row = new SyncRow();
                    row.Batch = this;
                    row.item = item;
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);

                    // Sorts the source rows: rows tagged Add are removed outright from the source
                    // later, and every other tag value, including 0, goes to the mark-as-deleted
                    // path.
                    if ((int)item[ComponentLongLabelChainEditor.EditorTag] == (int)ETagType.Add)
                    {
                        inputLists.Add((long)item[ComponentLongLabelChainEditor.ComponentID]);
                    }
                    else
                    {
                        deleteLists.Add((long)item[ComponentLongLabelChainEditor.ComponentID]);
                        // The Delete tag uses the original component id, since it describes the
                        // source row; the Add tag for the copy uses the new id.
                        args.Add((Parameters)ComponentChainQueries.BuildTagParameters((long)item[ComponentLongLabelChainEditor.ComponentID], ETagType.Delete
                               , (string)item[ComponentLongLabelChainEditor.LocalStatus]));
                    }

                    // Each row is copied to the target whatever its tag, so the sorting above only
                    // decides how the source is cleaned up.
                    _Commands.Add(BCommandHelper.GetInsertCommand(ComponentLongLabelChainEditor, row.BuildUpdateParameters));
                    _Commands.Add(BCommandHelper.GetInsertCommand(ComponentList, row.BuildListParameters));
                    _Commands.Add(BCommandHelper.GetInsertCommand(Tag, row.BuildTagParameters));

                    if (_Commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, _Commands, Context.aProgress, LabelTextFour, _Commands.Count / 3);

                        _Commands.Clear();
                    }
                }

                // The source is cleaned only after this final flush, so every copy command has
                // been sent before any original is marked or deleted.
                BCommandHelper.ExCommand(Context._TargetIndex, _Commands, Context.aProgress, LabelTextFour, _Commands.Count / 3);

                // Rows with any tag other than Add are kept but marked deleted, and each gets a
                // Delete tag so the deletion is recorded.
                if (deleteLists.Count > 0)
                {
                    //先删除任务链中对应的组件
                    ComponentChainQueries.MarkAsDeletedList(_SourceIndex, deleteLists);

                    BTag.InsertTag(_SourceIndex, args);
                }

                // Rows tagged Add are removed from the editor table, the component list and the
                // tag table.
                if (inputLists.Count > 0)
                {
                    //先删除选中的数据
                    ComponentChainQueries.DeleteByIds(_SourceIndex, inputLists);
                    BComponentList.Delete(_SourceIndex, inputLists);
                    //再删除标记为Tag中添加操作的数据
                    BTag.DeleteTag(_SourceIndex, inputLists, ELocalMateriayType.ComponentLongLabelChain, true, null);
                }
            }
        }

        private sealed class SyncRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ComponentSyncBatch Batch;

            internal Parameter[] BuildUpdateParameters()
            {
                // Passes "" and no key/value overrides, unlike CopyRow, which passes null and the
                // batch's dictionary.
                return ComponentChainQueries.BuildInsertParameters(item, _NewComponentID, "", null);
            }

            internal Parameter[] BuildListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, (int)ELocalMateriayType.ComponentLongLabelChain, Batch.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                return ComponentChainQueries.BuildTagParameters(_NewComponentID, ETagType.Add, (string)item[ComponentLongLabelChainEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// One chunk of a push of pending deletions on a single index; _Count adds up the rows
        /// handled across chunks, and _Lock guards the additions to it.
        /// </summary>
        private sealed class ComponentTagSync2
        {
            public Progress aProgress;
            public List<long> list;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            /// <summary>
            /// 处理推送组件长标签链
            /// </summary>
            internal void ApplyTagChanges(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    Command selectCommand = ComponentLongLabelChainEditor.Select(ComponentLongLabelChainEditor.EditorTag
                        , ComponentLongLabelChainEditor.ComponentID
                        , ComponentLongLabelChainEditor.LocalStatus
                    );

                    // Only the three columns read below are selected, filtered to this chunk's
                    // ids.
                    selectCommand.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == ids.ToArray();

                    DataReader dataReader = selectCommand.ExecuteDataReader(_Index);

                    List<long> inputIds = new List<long>();
                    List<long> deleteIds = new List<long>();

                    List<Parameters> parameters = new List<Parameters>();

                    foreach (DataReaderItem item in dataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel) return;

                            // The read, increment and SetValue are done under one shared lock, so
                            // two chunks cannot read the same value and lose one step; progress
                            // moves by one per row read.
                            lock (LabelTextFive)
                            {
                                int count = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref count);

                                aProgress.SetValue(count);
                            }
                        }

                        // EditorTag is read here as a string and parsed, and an unparsable value
                        // becomes 0; ComponentSyncBatch and UpdateTask cast the same column to int
                        // instead.
                        ETagType type = (ETagType)(MyConvert.ToInt((string)item[ComponentLongLabelChainEditor.EditorTag], 0));

                        // A row already tagged Delete needs no further work and only counts as
                        // handled; for example, ids tagged Add, Update and Delete send one id to
                        // inputIds, one to deleteIds and add 1 to _Count.
                        if (type == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                            continue;
                        }

                        if (type == ETagType.Add)
                        {
                            // A component whose only pending change is an Add is deleted from the
                            // table rather than marked.
                            inputIds.Add((long)item[ComponentLongLabelChainEditor.ComponentID]);
                        }
                        else
                        {
                            // Any other tag, 0 included, keeps the row, marks it deleted and
                            // records a Delete tag.
                            deleteIds.Add((long)item[ComponentLongLabelChainEditor.ComponentID]);
                            parameters.Add((Parameters)ComponentChainQueries.BuildTagParameters((long)item[ComponentLongLabelChainEditor.ComponentID], ETagType.Delete
                                , (string)item[ComponentLongLabelChainEditor.LocalStatus]));
                        }
                    }

                    if (inputIds != null && inputIds.Count > 0)
                    {
                        // The number of rows removed is added to the shared _Count under _Lock,
                        // because other chunks update it at the same time.
                        int count = ComponentChainQueries.DeleteByIds(_Index, inputIds);
                        lock (_Lock)
                        {
                            _Count += count;
                        }

                        //删除该组和其下的创意
                        BComponentList.Delete(_Index, inputIds);

                        // The where clause limits the tag removal to tag rows whose Id is one of
                        // inputIds.
                        BTag.DeleteTag(_Index, inputIds, ELocalMateriayType.ComponentLongLabelChain, false, Tag.Id == (inputIds.ToArray()));
                    }

                    if (deleteIds != null && deleteIds.Count > 0)
                    {
                        int count = ComponentChainQueries.MarkAsDeletedList(_Index, deleteIds);
                        lock (_Lock)
                        {
                            _Count += count;
                        }
                        // Fewer marked rows than requested ids means some components were not
                        // found or not updated; this is logged and the Delete tags are still
                        // inserted for all ids.
                        if (deleteIds != null && count < deleteIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }

                        BTag.InsertTag(_Index, parameters);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed, so one bad chunk does not stop the
                    // other chunks; its _Count and progress changes stay as they were.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(130434), ex);
                }
            }
        }

        /// <summary>
        /// Copies components to new ids inside one account and then deletes the originals; the
        /// database index is looked up from AccountId, so source and target are the same.
        /// </summary>
        private sealed class CopyTask
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;

            internal void CopyLongLabelComponents(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    DBIndex index = DBKeyHelper.GetDBIndex(AccountId);
                    Prilarix.Data.V3.Command selectCommand = ComponentLongLabelChainEditor.Select(EditorColumns.ToArray());
                    // With a null or empty id list no filter is set, so every row in the table is
                    // selected and copied.
                    if (ids != null && ids.Count > 0)
                    {
                        selectCommand.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == ids.ToArray();
                    }

                    DataReader dataReader = selectCommand.ExecuteDataReader(index);
                    List<long> copiedIds = new List<long>();
                    bool anyCopyFailed = false;

                    foreach (DataReaderItem item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        // Each copy gets a fresh id in the same account.
                        long new_id = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        if (ComponentChainQueries.InsertChainItemWithValues(index, item, new_id, null) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(185018), item[ComponentLongLabelChainEditor.ComponentID]));
                            // A failed insert is logged and the id is left out of copiedIds, so
                            // that original is kept.
                            anyCopyFailed = true;
                        }
                        else
                        {
                            copiedIds.Add((long)item[ComponentLongLabelChainEditor.ComponentID]);
                        }

                        // Increments once per row read, whether or not the insert worked.
                        Interlocked.Increment(ref _SuccessCount);

                        // The Add tag and the component-list entry are written for the new id even
                        // when the insert above failed; their own failures are only logged.
                        if (BTag.InsertTag(index, new_id, 0, 0
                            , ETagType.Add, ELocalMateriayType.ComponentLongLabelChain, (string)item[ComponentLongLabelChainEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[ComponentLongLabelChainEditor.ComponentID]));
                        }
                        if (BComponentList.Insert(index, new_id, (int)ELocalMateriayType.ComponentLongLabelChain) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), item[ComponentAndroidAppEditor.ComponentID]));
                        }
                    }

                    // Once the copies are written, the originals whose copy succeeded are deleted,
                    // which moves the components to their new ids.
                    if (!anyCopyFailed || copiedIds.Count > 0)
                    {
                        // With no failures the whole input list is deleted; with ids 1, 2, 3 where
                        // 2 fails, only 1 and 3 are deleted; if every insert fails, nothing is
                        // deleted.
                        BComponentLongLabelChain.Delete(AccountId, anyCopyFailed ? copiedIds : ids, null);
                    }

                    if (aProgress != null)
                    {
                        // Progress moves by the whole chunk size at once, after all rows are done,
                        // under a lock shared by all CopyTask chunks.
                        lock (LabelTextSix)
                        {
                            int count = MyConvert.ToInt(aProgress.Value, 0);
                            count += ids.Count;

                            aProgress.SetValue(count);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            }
        }

        /// <summary>
        /// Applies one common word-edit model to a chunk of components, reading only _Columns for
        /// each row.
        /// </summary>
        private sealed class UpdateTask
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            internal void UpdateComponents(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) return;

                foreach (DataReaderItem item in ComponentChainQueries.SelectReader(_Index, _Columns.ToArray(), ComponentLongLabelChainEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[ComponentLongLabelChainEditor.LocalStatus];
                    // The edit is applied only when WordEditCommonColumns returns true, and it
                    // fills parameters with the changed values.
                    if (WordEditCommonColumns(AccountId, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        string value = GetParameterValue(localStatus, parameters);
                        // With NeedBackup the changes and the tag go through SaveParametersAndTag;
                        // otherwise the row is updated here and its tag kept in step.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            SaveParametersAndTag(_Index, parameters, (long)item[ComponentLongLabelChainEditor.ComponentID], value);
                        }
                        else
                        {
                            // EditorTag 0 marks an untouched row, so it becomes Update; a row
                            // already tagged Add or Update keeps its tag.
                            if ((int)item[ComponentLongLabelChainEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentLongLabelChainEditor.EditorTag, (int?)ETagType.Update, false);
                            }

                            ComponentChainQueries.UpdateWhere(_Index, ComponentLongLabelChainEditor.ComponentID == (string)item[ComponentLongLabelChainEditor.ComponentID], new Parameters[] { (Parameters)parameters });

                            // A new Update tag is inserted only when the row has no tag yet;
                            // otherwise the existing tag is updated with the row's current tag
                            // type and Repeat value.
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentChainQueries.BuildTagParameters((long)item[ComponentLongLabelChainEditor.ComponentID], ETagType.Update, value));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentLongLabelChainEditor.ComponentID], ELocalMateriayType.ComponentLongLabelChain
                                    , (int)item[ComponentLongLabelChainEditor.EditorTag], value, (long)item[ComponentLongLabelChainEditor.Repeat]);
                            }
                        }
                    }
                }

                // Progress moves by the full chunk size only when the loop ends; a cancel inside
                // the loop returns before this, so those rows are never counted.
                if (aProgress != null)
                {
                    lock (LabelTextSeven)
                    {
                        int count = MyConvert.ToInt(aProgress.Value, 0);
                        count += list.Count;

                        aProgress.SetValue(count);
                    }
                }
            }
        }

        private sealed partial class ComponentUpdateBatch
        {
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
        }
    }
}
