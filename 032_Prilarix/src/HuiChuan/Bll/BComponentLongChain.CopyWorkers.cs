/*
 * Several private holder classes carry the state for chunked batch operations on long-chain
 * components. Copy and move read source rows, give each a new ID in the target account and queue
 * three inserts per row (editor row, component list entry, Add tag), writing them in groups. Move
 * then deletes or delete-marks the originals in the source. Delete, re-add and update work inside
 * one database index and pick hard deletion, delete marking or tag changes from each row's editor
 * tag. Chunks may run at the same time against one progress object and counter, so shared values
 * change only under locks or Interlocked calls.
 */
using ComponentLongChainData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Threading;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentLongChain
    {
        /// <summary>
        /// Pairs a shared singleton with a predicate that tests whether a parameter targets the
        /// LocalStatus column; StatusFilter is static, so one delegate is shared by every user of
        /// the class.
        /// </summary>
        private sealed class ComponentStatusMatcher
        {
            public static readonly ComponentStatusMatcher Instance = new ComponentStatusMatcher();
            public static Func<Parameter, bool> StatusFilter;

            internal bool MatchesStatusColumn(Parameter parameter)
            {
                // The match is by column name alone, using case-sensitive ordinal comparison, so
                // any column with exactly that name passes whatever table it belongs to.
                return parameter.Column.Name.Equals(ComponentLongChainEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Holds an account ID so MatchesAccount can be used as a predicate over account items; it
        /// is true only when Aid equals AccountId exactly.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem account)
            {
                return account.Aid == AccountId;
            }
        }

        /// <summary>
        /// State shared by every chunk of one copy run: the receiving account, the progress to
        /// report to, the select command that each chunk copies and filters, and the database index
        /// where the inserts run.
        /// </summary>
        private sealed class CopyToTargetContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Copy worker for one source index; keyValuePairs is handed to BuildComponentParameters
        /// for every copied editor row, and Target supplies the shared destination state.
        /// </summary>
        private sealed class ComponentCopyBatch
        {
            public DBIndex _SourceIndex;
            public Dictionary<SqlColumn, object> keyValuePairs;
            public CopyToTargetContext Target;

            /// <summary>
            /// Each source row becomes exactly three insert commands, so commands always holds a
            /// multiple of three and Count / 3 is the number of rows being written in that call.
            /// </summary>
            internal void CopyComponents(List<long> ids)
            {
                // Each chunk reads with its own copy of the shared select command, so chunks
                // running in parallel do not overwrite each other's filter.
                var reader = Target._SelectCommand.Copy(ComponentLongChainEditor.ComponentID == ids.ToArray()).ExecuteDataReader(_SourceIndex);
                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    var row = new ComponentCopyRow();
                    row.Parent = this;
                    row.item = item;
                    // A fresh ID is allocated in the target account for every row, so a copy never
                    // reuses its source ID.
                    row._NewComponentID = AddMaterialID.GetAddID(Target.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // The builders are passed as delegates bound to this row object, so each one
                    // reads this row's item and new ID when the insert command asks for its
                    // parameters.
                    commands.Add(BCommandHelper.GetInsertCommand(ComponentLongChainEditor, row.BuildEditorParameters));
                    commands.Add(BCommandHelper.GetInsertCommand(ComponentList, row.BuildListParameters));
                    commands.Add(BCommandHelper.GetInsertCommand(Tag, row.BuildTagParameters));
                    // The flush point is 10000 or more queued commands; at three per row it is
                    // reached after the 3334th row (10002 commands), which keeps each write
                    // bounded for large chunks.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Target._TargetIndex, commands, Target.aProgress, DeleteLockKey, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Writes whatever remains after the last flush; when the row count was an exact
                // flush multiple, or the reader returned nothing, the list is empty and the row
                // count passed is zero.
                BCommandHelper.ExCommand(Target._TargetIndex, commands, Target.aProgress, DeleteLockKey, commands.Count / 3);
            }
        }

        /// <summary>
        /// Binds one source row to its newly allocated ID so its three parameter builders can be
        /// handed to GetInsertCommand.
        /// </summary>
        private sealed class ComponentCopyRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ComponentCopyBatch Parent;

            internal Parameter[] BuildEditorParameters()
            {
                // The copy passes null as the third argument and the batch's key-value pairs,
                // whereas the move path passes an empty string and no pairs.
                return ComponentLongChainQueries.BuildComponentParameters(item, _NewComponentID, null, Parent.keyValuePairs);
            }

            internal Parameter[] BuildListParameters()
            {
                // The list entry is registered under the target account with the long-chain
                // material type.
                return BComponentList.GetParameter(_NewComponentID, (int)ELocalMateriayType.ComponentLongChain, Parent.Target.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                // The Add tag carries the row's LocalStatus value; the cast requires that column
                // to hold a string, otherwise InvalidCastException is thrown.
                return ComponentLongChainQueries.BuildTagParametersById(_NewComponentID, ETagType.Add, (string)item[ComponentLongChainEditor.LocalStatus]);
            }
        }

        /// <summary>
        /// State shared by every chunk of one move run: progress, receiving account, the select
        /// command template and the target index.
        /// </summary>
        private sealed class CutContext
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutSourceContext
        {
            public DBIndex _SourceIndex;
            public CutContext Batch;

            /// <summary>
            /// All target inserts for the chunk are written before any change is made in the
            /// source. Rows whose editor tag is Add are deleted outright from the source; all other
            /// rows stay but are marked deleted and get a Delete tag.
            /// </summary>
            internal void MoveComponents(List<long> ids)
            {
                // A cancelled run returns before reading, so a cancelled chunk changes neither
                // database.
                if (Batch.aProgress != null && Batch.aProgress.IsCancel) { return; }
                var commands = new List<Command>();
                var reader = Batch._SelectCommand.Copy(ComponentLongChainEditor.ComponentID == ids.ToArray()).ExecuteDataReader(_SourceIndex);
                var deleteParameters = new List<Parameters>();
                var tagList = new List<long>();
                var backList = new List<long>();
                foreach (var item in reader.Read())
                {
                    var row = new MoveComponentRow();
                    row.Parent = this;
                    row.item = item;
                    row._NewComponentID = AddMaterialID.GetAddID(Batch.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // The editor tag is read as an int here, so that column must hold an int for
                    // this cast to succeed.
                    if ((int)row.item[ComponentLongChainEditor.EditorTag] == (int)ETagType.Add)
                    {
                        backList.Add((long)row.item[ComponentLongChainEditor.ComponentID]);
                    }
                    else
                    {
                        tagList.Add((long)row.item[ComponentLongChainEditor.ComponentID]);
                        // The Delete tag for a kept original uses the source ID and its
                        // LocalStatus, not the new ID.
                        deleteParameters.Add((Parameters)ComponentLongChainQueries.BuildTagParametersById((long)row.item[ComponentLongChainEditor.ComponentID],
                            ETagType.Delete, (string)row.item[ComponentLongChainEditor.LocalStatus]));
                    }
                    commands.Add(BCommandHelper.GetInsertCommand(ComponentLongChainEditor, row.BuildEditorParameters));
                    commands.Add(BCommandHelper.GetInsertCommand(ComponentList, row.BuildListParameters));
                    commands.Add(BCommandHelper.GetInsertCommand(Tag, row.BuildTagParameters));
                    if (commands.Count >= 10000)
                    {
                        // Moves write under ReAddLockKey, while copies use DeleteLockKey.
                        BCommandHelper.ExCommand(Batch._TargetIndex, commands, Batch.aProgress, ReAddLockKey, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(Batch._TargetIndex, commands, Batch.aProgress, ReAddLockKey, commands.Count / 3);
                if (tagList.Count > 0)
                {
                    // Rows that are kept in the source are flagged as deleted and then receive
                    // their Delete tags in one insert.
                    ComponentLongChainQueries.MarkComponentsDeletedByIds(_SourceIndex, tagList);
                    BTag.InsertTag(_SourceIndex, deleteParameters);
                }
                if (backList.Count > 0)
                {
                    // Add-tagged originals are removed from the editor table, the component list
                    // and the tag table of the source index.
                    ComponentLongChainQueries.DeleteComponentsByIds(_SourceIndex, backList);
                    BComponentList.Delete(_SourceIndex, backList);
                    BTag.DeleteTag(_SourceIndex, backList, ELocalMateriayType.ComponentLongChain, true, null);
                }
            }
        }

        /// <summary>
        /// Binds one moved row to its new ID for the three insert builders of the move path.
        /// </summary>
        private sealed class MoveComponentRow
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public CutSourceContext Parent;

            internal Parameter[] BuildEditorParameters()
            {
                // Moves pass an empty string and no key-value pairs, unlike copies.
                return ComponentLongChainQueries.BuildComponentParameters(item, _NewComponentID, "", null);
            }

            internal Parameter[] BuildListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, (int)ELocalMateriayType.ComponentLongChain, Parent.Batch.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                return ComponentLongChainQueries.BuildTagParametersById(_NewComponentID, ETagType.Add, (string)item[ComponentLongChainEditor.LocalStatus]);
            }
        }

        #region 批量删除
        /// <summary>
        /// Delete worker whose fields are shared by all chunks of one run; _Count totals the rows
        /// handled across chunks and _Lock guards the additions to it.
        /// </summary>
        private sealed class DeleteComponentBatch
        {
            public Progress aProgress;
            public List<long> list;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            /// <summary>
            /// Sorts the chunk's rows by editor tag: Delete rows are only counted, Add rows are
            /// removed outright, and every other row is marked deleted and gets a Delete tag. The
            /// database writes happen after the loop, one call per group.
            /// </summary>
            internal void DeleteComponents(List<long> ids)
            {
                var backList = new List<long>();
                var tagList = new List<long>();
                var deleteParameters = new List<Parameters>();
                try
                {
                    // Returns before any read when the run is already cancelled.
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var _Columns = new SqlColumn[] { ComponentLongChainEditor.EditorTag ,
                                        ComponentLongChainEditor.ComponentID,ComponentLongChainEditor.LocalStatus};
                    var command = ComponentLongChainEditor.Select(_Columns);
                    // The filter uses the `ids` argument of this chunk.
                    WhereBuilder whereBuidler = ComponentLongChainEditor.ComponentID == ids.ToArray();
                    command.WhereBuilder = whereBuidler;

                    var reader = command.ExecuteDataReader(_Index);

                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel) { return; }
                            // The progress value is read, raised by one and written back inside
                            // WordEditLockKey, so two chunks cannot read the same old value and
                            // lose an increment.
                            lock (WordEditLockKey)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }

                        //删除的作品
                        var editorTag = (ETagType)MyConvert.ToInt((string)item[ComponentLongChainEditor.EditorTag], 0);
                        if (editorTag == ETagType.Delete)
                        {
                            // Rows already tagged Delete count as handled without further writes,
                            // so deleting the same IDs twice does not mark them again.
                            Interlocked.Increment(ref _Count);
                            continue;
                        }
                        else if (editorTag == ETagType.Add)
                        {
                            backList.Add((long)item[ComponentLongChainEditor.ComponentID]);
                        }
                        //修改的作品，需要删除，需要还原
                        else
                        {
                            tagList.Add((long)item[ComponentLongChainEditor.ComponentID]);
                            deleteParameters.Add((Parameters)ComponentLongChainQueries.BuildTagParametersById((long)item[ComponentLongChainEditor.ComponentID],
                                ETagType.Delete, (string)item[ComponentLongChainEditor.LocalStatus]));
                        }
                    }
                    if (backList != null && backList.Count > 0)
                    {
                        // The counter is raised by the number of rows the delete reports, not by
                        // the list length.
                        var editCount = ComponentLongChainQueries.DeleteComponentsByIds(_Index, backList);
                        lock (_Lock)
                        {
                            _Count += editCount;
                        }
                        BComponentList.Delete(_Index, backList);
                        // Tag removal is limited by the filter Tag.Id matching the same IDs; the
                        // move path calls DeleteTag with true and no filter instead.
                        BTag.DeleteTag(_Index, backList, ELocalMateriayType.ComponentLongChain, false,
                            Tag.Id == backList.ToArray());
                    }
                    if (tagList != null && tagList.Count > 0)
                    {
                        var editCount = ComponentLongChainQueries.MarkComponentsDeletedByIds(_Index, tagList);
                        lock (_Lock)
                        {
                            _Count += editCount;
                        }

                        // An error is logged when fewer rows were marked than requested, for
                        // example 4 updated out of 5 IDs; Delete tags are still inserted for all
                        // five.
                        if (tagList != null && editCount < tagList.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, deleteParameters);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the chunk after logging; counts and progress already
                    // added for it remain.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(130014), ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Re-creates every component of a chunk under a fresh ID in the same account, adds its Add
        /// tag and list entry, then deletes the originals that were copied.
        /// </summary>
        private sealed class AddComponentBatch
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;

            internal void AddComponents(List<long> ids)
            {
                try
                {
                    // Returns before any work when the run is already cancelled.
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    var _Index = DBKeyHelper.GetDBIndex(AccountId);
                    var doneIds = new List<long>();
                    var command = ComponentLongChainEditor.Select(SelectColumns.ToArray());
                    // With a null or empty ID list no filter is set, so the select covers every
                    // row in the editor table of that index.
                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = ComponentLongChainEditor.ComponentID == ids.ToArray();
                    }
                    var reader = command.ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) { return; }

                        var _NewComponentID = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        // A return value of zero or less from the insert counts as a failed copy.
                        if (ComponentLongChainQueries.InsertComponentRecord(_Index, item, _NewComponentID, null) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184948), item[ComponentLongChainEditor.ComponentID]));
                            continue;
                        }
                        // A failed insert is logged and skipped, so its original is kept.
                        doneIds.Add((long)item[ComponentLongChainEditor.ComponentID]);
                        // _SuccessCount is shared across chunks, hence the atomic increment.
                        Interlocked.Increment(ref _SuccessCount);
                        //添加一条标签记录
                        if (BTag.InsertTag(_Index, _NewComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentLongChain,
                            (string)item[ComponentLongChainEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            // A failed tag or list insert is only logged; the original ID stays in
                            // doneIds, so that original is still deleted.
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[ComponentLongChainEditor.ComponentID]));
                        }
                        //新增组建临时记录
                        if (BComponentList.Insert(_Index, _NewComponentID, (int)ELocalMateriayType.ComponentLongChain) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), item[ComponentAndroidAppEditor.ComponentID]));
                        }
                    }

                    // The originals whose copies were inserted are deleted only after all copies
                    // have been attempted; a cancel inside the loop returns before this, so the
                    // copies made so far stay and the originals are kept as well.
                    if (doneIds.Count > 0)
                    {
                        // Only originals whose copy insert succeeded are passed to Delete.
                        Delete(AccountId, doneIds, null);
                    }
                    // Progress moves forward by the whole chunk size, failed rows included, once
                    // per chunk under WordDeleteLockKey; a cancel returns before this point, so it
                    // is not counted.
                    lock (WordDeleteLockKey)
                    {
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

        #region 批量编辑
        /// <summary>
        /// Update worker holding the account, index, columns to read and the edit model applied to
        /// every row of the run.
        /// </summary>
        private sealed class UpdateComponentBatch
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            internal void UpdateComponents(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                // Reads only the configured columns for the chunk's IDs.
                foreach (var item in ComponentLongChainQueries.SelectComponents(_Index, _Columns.ToArray(),
                    ComponentLongChainEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    var parameters = new ParameterArray();

                    var _LocalStatus = (string)item[ComponentLongChainEditor.LocalStatus];

                    //如果未符合
                    if (!ApplyWordCommonEdit(AccountId, _LocalStatus, item, wordCommonEditModel, ref parameters)) { continue; }

                    // The tag content is the new LocalStatus value found in the built parameters,
                    // or empty when none was built.
                    var _Local_DataContent = GetParameterValueOrEmpty(_LocalStatus, parameters);
                    //需要备份
                    if (wordCommonEditModel.NeedBackup)
                    {
                        // With backup requested, the parameters are saved through SaveParameters
                        // and the row itself and its tags are not changed here.
                        SaveParameters(_Index, parameters, (long)item[ComponentLongChainEditor.ComponentID], _Local_DataContent);
                        continue;
                    }
                    // A row with editor tag 0 is flagged Update in the same write; rows already
                    // tagged keep their tag.
                    if ((int)item[ComponentLongChainEditor.EditorTag] == 0)
                    {
                        parameters.Add(ComponentLongChainEditor.EditorTag, (int)ETagType.Update);
                    }
                    //正常修改
                    ComponentLongChainQueries.UpdateComponents(_Index, ComponentLongChainEditor.ComponentID == (string)item[ComponentLongChainEditor.ComponentID], parameters);
                    //已经插入tag的数据，只需要修改diffcontent
                    if (IsEditorTagZero(_Index, item))
                    {
                        // When IsEditorTagZero is true for the row, a new Update tag is inserted
                        // with the new content.
                        BTag.InsertTag(_Index, ComponentLongChainQueries.BuildTagParametersById(
                            (long)item[ComponentLongChainEditor.ComponentID],
                            ETagType.Update, _Local_DataContent));
                    }
                    else
                    {
                        // Otherwise the existing tag is updated in place with the row's current
                        // editor tag, the new content and its Repeat value.
                        BTag.UpdateTag(_Index, (long)item[ComponentLongChainEditor.ComponentID],
                               ELocalMateriayType.ComponentLongChain, (int)item[ComponentLongChainEditor.EditorTag],
                               _Local_DataContent,
                               (long)item[ComponentLongChainEditor.Repeat]);
                    }

                }
                // Progress rises by the full chunk size once per chunk, and only when a progress
                // object is given; a cancel inside the loop returns before this.
                if (aProgress != null)
                lock (WordReplaceLockKey)
                {
                    int value = MyConvert.ToInt(aProgress.Value, 0);
                    value += list.Count;
                    aProgress.SetValue(value);
                }
            }
        }
        #endregion

        private sealed partial class ComponentDeleteBatch
        {
            /// <summary>
            /// Holds the IDs, database index, columns and delete-edit model used by one batch
            /// delete edit.
            /// </summary>
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
        }
    }
}
