/*
 * Worker objects for the component structure description table, each holding its settings in
 * fields and exposing one job method that processes a single chunk of component ids. The jobs copy
 * or cut rows to a target account, apply pending tag changes, re-insert rows under new ids, and
 * batch edit, delete or replace words. Each job method selects the chunk's editor rows, decides
 * per row from its EditorTag and LocalStatus, then writes editor, component list and tag rows
 * through the shared query helpers. Copy and cut queue three insert commands per row and send them
 * to the target index in batches; cut then marks or deletes the source rows. Progress and counters
 * are updated under locks or with Interlocked, and every job except the copy checks the progress's
 * cancel flag before starting.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ComponentStructDescriptionData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary> 组件架构示例描述 </summary>
    public partial class BComponentStructDescription
    {
        /// <summary>
        /// Whether the row read before the update was untouched (EditorTag 0), so that it has no tag row yet.
        /// </summary>
        private static bool IsTagMissing(DBIndex index, DataReaderItem item)
        {
            // The item carries the values read before any update, so the EditorTag 2 that callers
            // add to their parameters for an untouched row does not change this result.
            return (int)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag] == 0;
        }

        /// <summary>判断参数是否为本地状态列</summary>
        private sealed class ComponentColumnMatcher
        {
            /// <summary>
            /// One shared instance; the class has no instance state, so a single object serves
            /// every caller.
            /// </summary>
            public static readonly ComponentColumnMatcher Default = new ComponentColumnMatcher();

            public static Func<Parameter, bool> ColumnMatcher;

            internal bool IsLocalStatusColumn(Parameter a)
            {
                // Compares column names with string equality, so any parameter whose column has
                // the same name as LocalStatus matches, whichever table it belongs to.
                return a.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus.Name);
            }
        }

        /// <summary>复制组件的共享数据</summary>
        private sealed class CopyContext
        {
            /// <summary>
            /// Target account: the new component ids are allocated in it and the component list
            /// rows are written for it.
            /// </summary>
            public long aTargetAccount;
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Select command shared by all chunks; CopyComponents sets its filter to the chunk's
            /// ids on every call, so any earlier filter is replaced.
            /// </summary>
            public Command _SelectCommand;
            /// <summary>
            /// Index the insert batches run against; reads use the job's own _SourceIndex.
            /// </summary>
            public DBIndex _TargetIndex;
        }

        /// <summary>复制组件到目标账号</summary>
        private sealed class ComponentCopyJob
        {
            /// <summary>
            /// Index the source rows are read from; the copy leaves the source rows as they are.
            /// </summary>
            public DBIndex _SourceIndex;
            public CopyContext Context;

            internal void CopyComponents(List<long> ids)
            {
                // The same command object is reused for every chunk, so this filter assignment
                // must come before the execute below.
                Context._SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == ids.ToArray();
                DataReader reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    // Each row gets its own state object so the three parameter builders below see
                    // that row's item and new id, not those of the last row read.
                    CopyRowState row = new CopyRowState();
                    row.Job = this;
                    row.item = item;
                    // A fresh id is allocated in the target account per row; all three commands
                    // below use it, tying the editor, list and tag rows together.
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor, new Func<Parameter[]>(row.BuildEditorParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentList, new Func<Parameter[]>(row.BuildListParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.Tag, new Func<Parameter[]>(row.BuildTagParameters)));
                    // Three commands are queued per row, so the first flush happens at 10002
                    // commands, that is 3334 rows, and Count / 3 passes that row count.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, yesText, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Sends the remainder; when the last row landed exactly on a flush the list is
                // empty and 0 is passed as the count.
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, yesText, commands.Count / 3);
            }
        }

        /// <summary>复制时单行数据</summary>
        private sealed class CopyRowState
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ComponentCopyJob Job;

            /// <summary>
            /// Builds the editor row from the source item under the new id; passing null as the
            /// third argument is the one difference from the cut path, which passes an empty
            /// string.
            /// </summary>
            internal Parameter[] BuildEditorParameters()
            {
                return ComponentStructDescriptionQueries.BuildEditorRowParameters(item, _NewComponentID, null);
            }

            internal Parameter[] BuildListParameters()
            {
                // Component list row for the new id in the target account, with the same fixed
                // value 105001 that ImportComponents passes to BComponentList.Insert.
                return BComponentList.GetParameter(_NewComponentID, 105001, Job.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                // The tag row marks the new component as Add and carries over the source row's
                // LocalStatus.
                return ComponentStructDescriptionQueries.BuildTagRowParameters(_NewComponentID, ETagType.Add, (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus]);
            }
        }

        /// <summary>剪切组件的共享数据</summary>
        private sealed class CutItemsContext
        {
            public Prilarix.Common.Progress aProgress;
            public long aTargetAccount;
            /// <summary>
            /// Shared select command; SyncComponents replaces its filter with each chunk's ids.
            /// </summary>
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>剪切组件到目标账号</summary>
        private sealed class ComponentSyncJob
        {
            /// <summary>
            /// Index of the source account; it is read first and changed only after the target
            /// inserts are issued.
            /// </summary>
            public DBIndex _SourceIndex;
            public CutItemsContext Context;

            internal void SyncComponents(List<long> ids)
            {
                // This method checks cancellation only once, before any reading or writing.
                if (Context.aProgress != null && Context.aProgress.IsCancel)
                {
                    return;
                }
                List<Command> commands = new List<Command>();
                Context._SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == ids.ToArray();
                DataReader reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                // Delete tag rows for source rows that are kept but marked removed; they are
                // written to the source after the inserts.
                List<Parameters> tagParameters = new List<Parameters>();
                List<long> removedIds = new List<long>();
                List<long> newRowIds = new List<long>();
                foreach (DataReaderItem item in reader.Read())
                {
                    SyncRowState row = new SyncRowState();
                    row.Job = this;
                    row.item = item;
                    row._NewComponentID = AddMaterialID.GetAddID(Context.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // Rows with EditorTag 1 are later deleted from the source outright; every
                    // other row is kept, marked removed and given a Delete tag. Both kinds are
                    // inserted into the target below.
                    if ((int)row.item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag] == 1)
                    {
                        newRowIds.Add((long)row.item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID]);
                    }
                    else
                    {
                        removedIds.Add((long)row.item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID]);
                        // The Delete tag uses the source id, not the new target id, and keeps the
                        // row's LocalStatus.
                        tagParameters.Add(ComponentStructDescriptionQueries.BuildTagRowParameters((long)row.item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID], ETagType.Delete, (string)row.item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus]));
                    }
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor, new Func<Parameter[]>(row.BuildEditorParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.ComponentList, new Func<Parameter[]>(row.BuildListParameters)));
                    commands.Add(BCommandHelper.GetInsertCommand(Prilarix.Data.V3.HuiChuan.Tag, new Func<Parameter[]>(row.BuildTagParameters)));
                    // Same batching as CopyComponents: three commands per row, flushed once 10000
                    // or more are queued.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, noText, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context.aProgress, noText, commands.Count / 3);
                // Source changes run only after every target batch has been sent, in the two
                // groups split by EditorTag above.
                if (removedIds.Count > 0)
                {
                    ComponentStructDescriptionQueries.MarkEditorRowsAsRemovedByIds(_SourceIndex, removedIds);
                    BTag.InsertTag(_SourceIndex, tagParameters);
                }
                if (newRowIds.Count > 0)
                {
                    // Rows with EditorTag 1 are removed from the editor table and their tags
                    // deleted, rather than marked.
                    ComponentStructDescriptionQueries.DeleteEditorRows(_SourceIndex, newRowIds);
                    BTag.DeleteTag(_SourceIndex, newRowIds, ELocalMateriayType.ComponentStructDescription, true, null);
                }
            }
        }

        /// <summary>剪切时单行数据</summary>
        private sealed class SyncRowState
        {
            public DataReaderItem item;
            public long _NewComponentID;
            public ComponentSyncJob Job;

            internal Parameter[] BuildEditorParameters()
            {
                return ComponentStructDescriptionQueries.BuildEditorRowParameters(item, _NewComponentID, "");
            }

            internal Parameter[] BuildListParameters()
            {
                return BComponentList.GetParameter(_NewComponentID, 105001, Job.Context.aTargetAccount);
            }

            internal Parameter[] BuildTagParameters()
            {
                return ComponentStructDescriptionQueries.BuildTagRowParameters(_NewComponentID, ETagType.Add, (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus]);
            }
        }

        /// <summary>按标记处理删除</summary>
        private sealed class ApplyTagChangesJob
        {
            public Prilarix.Common.Progress aProgress;
            public List<long> list;
            /// <summary>
            /// Running total of rows handled as removed: rows already tagged Delete, plus rows that
            /// this method deletes or marks removed.
            /// </summary>
            public int _Count;
            public DBIndex _Index;
            /// <summary>
            /// Lock object guarding the _Count additions.
            /// </summary>
            public string _Lock;

            internal void ApplyTagChanges(List<long> ids)
            {
                try
                {
                    // All writes follow the read loop, so a cancel at any point before them
                    // returns without changing the database for this chunk.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Only the tag, id and local status columns are read, which is all the loop
                    // needs.
                    Command cmd = Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.Select(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag, Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID, Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus });
                    // The query filters on the ids argument, so each call works only on its own chunk.
                    cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == ids.ToArray();
                    DataReader reader = cmd.ExecuteDataReader(_Index);
                    List<long> addedIds = new List<long>();
                    List<long> otherIds = new List<long>();
                    List<Parameters> tagParameters = new List<Parameters>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // Progress moves up by one per row read; the lock keeps the read and
                            // the set of Value together against other holders of the same lock.
                            lock (zeroText)
                            {
                                int doneCount = MyConvert.ToInt(aProgress.Value, 0);
                                System.Threading.Interlocked.Increment(ref doneCount);
                                aProgress.SetValue(doneCount);
                            }
                        }
                        // EditorTag is read as a string and converted, and its ETagType decides
                        // the row's fate. Example: a chunk with one Delete row, two Add rows and
                        // one other row adds 1 here, then 2 and 1 after the loop if each helper
                        // reports every row, so _Count grows by 4.
                        ETagType tagType = (ETagType)MyConvert.ToInt((string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag], 0);
                        if (tagType == ETagType.Delete)
                        {
                            // Already tagged Delete: nothing is written and the row only counts.
                            System.Threading.Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            addedIds.Add((long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID]);
                        }
                        else
                        {
                            otherIds.Add((long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID]);
                            tagParameters.Add(ComponentStructDescriptionQueries.BuildTagRowParameters((long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID], ETagType.Delete, (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus]));
                        }
                    }
                    // Rows tagged Add are removed outright from the editor table, the component
                    // list and the tag table; only the editor delete count is added to _Count.
                    if (addedIds != null && addedIds.Count > 0)
                    {
                        int deletedCount = ComponentStructDescriptionQueries.DeleteEditorRows(_Index, addedIds);
                        lock (_Lock)
                        {
                            _Count += deletedCount;
                        }
                        BComponentList.Delete(_Index, addedIds);
                        BTag.DeleteTag(_Index, addedIds, ELocalMateriayType.ComponentStructDescription, false, Prilarix.Data.V3.HuiChuan.Tag.Id == addedIds.ToArray());
                    }
                    // Remaining rows are kept but marked removed, and a Delete tag row is inserted
                    // for each.
                    if (otherIds != null && otherIds.Count > 0)
                    {
                        int removedCount = ComponentStructDescriptionQueries.MarkEditorRowsAsRemovedByIds(_Index, otherIds);
                        lock (_Lock)
                        {
                            _Count += removedCount;
                        }
                        // Fewer marked rows than ids means some updates did not take; an error is
                        // logged, but the Delete tags are still inserted for all of them.
                        if (otherIds != null && removedCount < otherIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the chunk with a log entry and is not rethrown, so writes
                    // already done stay in place.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129250), ex);
                }
            }
        }

        /// <summary>以新ID重新导入组件</summary>
        private sealed class ComponentImportJob
        {
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Account whose database index is looked up, in which new ids are allocated and from
            /// which originals are deleted.
            /// </summary>
            public long AccountId;
            /// <summary>
            /// Count of rows successfully re-inserted, added to from every chunk.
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
                    // Reads and writes both use this account's index; there is no separate target.
                    DBIndex index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(AccountId);
                    Command cmd = Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.Select(selectColumns.ToArray());
                    // With null or empty ids no filter is set, so every row of the table is read.
                    if (ids != null && ids.Count > 0)
                    {
                        cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == ids.ToArray();
                    }
                    List<long> importedIds = new List<long>();
                    foreach (DataReaderItem item in cmd.ExecuteDataReader(index).Read())
                    {
                        // Returning here skips the Delete below, so rows already re-inserted in
                        // this chunk keep their originals as well.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        // Each row is inserted again under a newly allocated id; a failed insert
                        // is logged and the row is skipped, keeping its original.
                        if (ComponentStructDescriptionQueries.InsertEditorRowDefault(index, item, newId) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184794), item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.Description1]));
                            continue;
                        }
                        // The success count is incremented only when the insert above wrote a row.
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                        // The original id is queued for deletion; the tag and list inserts below
                        // only log on failure and do not take it back out.
                        importedIds.Add((long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID]);
                        if (BTag.InsertTag(index, newId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentStructDescription, (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.Description1]));
                        }
                        if (BComponentList.Insert(index, newId, 105001) <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(180472), item[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName]));
                        }
                    }
                    if (importedIds.Count > 0)
                    {
                        // Originals are deleted in one call after the loop, and only for rows
                        // whose new insert succeeded.
                        Delete(AccountId, importedIds, null);
                    }
                    // Progress moves by the chunk's id count, not by the number of rows found.
                    if (aProgress != null)
                    {
                        lock (lockStatusText)
                        {
                            int doneCount = MyConvert.ToInt(aProgress.Value, 0);
                            doneCount += ids.Count;
                            aProgress.SetValue(doneCount);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            }
        }

        /// <summary>批量修改文字</summary>
        private sealed class WordCommonEditState
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            /// <summary>
            /// The loop reads ComponentID, LocalStatus, EditorTag and Repeat from each row, so
            /// these are expected among the selected columns.
            /// </summary>
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            internal void UpdateWordComponents(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Rows are read per chunk; a cancel inside the loop returns before the progress
                // update at the end.
                foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus];
                    // Nothing is written for a row unless WordEditCommonColumns returns true; the
                    // parameters it fills also yield the new local status.
                    if (WordEditCommonColumns(AccountId, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        string newStatus = ReadParameterValue(localStatus, parameters);
                        // With backup the edit goes into a new row through
                        // InsertComponentParameters, and the original row and its tag are not
                        // touched here.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertComponentParameters(_Index, parameters, (long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID], newStatus);
                        }
                        else
                        {
                            // An untouched row (tag 0) is moved to tag 2; other tags are left as
                            // they are.
                            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag] == 0)
                            {
                                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag, 2, false);
                            }
                            ComponentStructDescriptionQueries.UpdateEditorRows(_Index, Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID], new Parameters[] { parameters });
                            // IsTagMissing looks at the tag read before the update, so a row that
                            // was 0 gets a new Update tag row even though it is now 2.
                            if (IsTagMissing(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentStructDescriptionQueries.BuildTagRowParameters((long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID], ETagType.Update, newStatus));
                            }
                            else
                            {
                                // Existing tag rows are updated with the pre-update EditorTag and
                                // the row's Repeat value.
                                BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID], ELocalMateriayType.ComponentStructDescription, (int)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag], newStatus, (long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.Repeat]);
                            }
                        }
                    }
                }
                if (aProgress != null)
                {
                    // deletedStatusText is the lock object shared with AddWordEditProgress, so
                    // both update progress under the same lock.
                    lock (deletedStatusText)
                    {
                        int doneCount = MyConvert.ToInt(aProgress.Value, 0);
                        doneCount += list.Count;
                        aProgress.SetValue(doneCount);
                    }
                }
            }
        }

        /// <summary>批量删除文字</summary>
        private sealed partial class WordDeleteJob
        {
            public Prilarix.Common.Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;

            internal void DeleteWordsInBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                // Same loop as UpdateWordComponents, with WordDeleteColumns filling the parameters
                // and WriteWordEdit writing them.
                foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus];
                    if (WordDeleteColumns(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        WriteWordEdit(_Index, item, localStatus, parameters, wordDeleteEditModel.NeedBackup);
                    }
                }
                // Progress advances by the chunk size only when the loop was not cancelled.
                AddWordEditProgress(aProgress, list.Count);
            }
        }

        /// <summary>批量替换文字</summary>
        private sealed class WordReplaceState
        {
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Passed unchanged to WordReplaceColumns with each row.
            /// </summary>
            public long Accumulator;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            /// <summary>
            /// Pattern passed with each row to WordReplaceColumns; the same instance serves all
            /// chunks.
            /// </summary>
            public Regex _Regex;
            public WordReplaceEditModel wordReplaceEditModel;

            internal void ReplaceWordsInBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus];
                    // Only rows for which WordReplaceColumns returns true are written.
                    if (WordReplaceColumns(Accumulator, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        WriteWordEdit(_Index, item, localStatus, parameters, wordReplaceEditModel.NeedBackup);
                    }
                }
                AddWordEditProgress(aProgress, list.Count);
            }
        }

        /// <summary>
        /// Writes one edited row as UpdateWordComponents does: with backup the edit goes into a new
        /// row; otherwise the row is updated (an untouched row, tag 0, becomes tag 2) and its tag is
        /// inserted or updated with the new local status.
        /// </summary>
        private static void WriteWordEdit(DBIndex index, DataReaderItem item, string localStatus, ParameterArray parameters, bool needBackup)
        {
            long id = (long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID];
            // The new status is derived before branching, so the backup insert and the tag write
            // use the same value.
            string newStatus = ReadParameterValue(localStatus, parameters);
            if (needBackup)
            {
                InsertComponentParameters(index, parameters, id, newStatus);
                return;
            }
            // Example: a row read with tag 0 gets EditorTag 2 added, is updated, and then gets a
            // new Update tag row; a row read with tag 2 is updated without a tag change, and its
            // tag row is updated with 2.
            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag] == 0)
            {
                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag, 2, false);
            }
            // The update is keyed on the row's ComponentID, so only that row changes.
            ComponentStructDescriptionQueries.UpdateEditorRows(index, Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID], new Parameters[] { parameters });
            if (IsTagMissing(index, item))
            {
                BTag.InsertTag(index, ComponentStructDescriptionQueries.BuildTagRowParameters(id, ETagType.Update, newStatus));
            }
            else
            {
                BTag.UpdateTag(index, id, ELocalMateriayType.ComponentStructDescription, (int)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag], newStatus, (long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.Repeat]);
            }
        }

        /// <summary>Advances the progress by one batch under the lock UpdateWordComponents uses.</summary>
        private static void AddWordEditProgress(Prilarix.Common.Progress aProgress, int count)
        {
            if (aProgress == null) return;
            lock (deletedStatusText)
            {
                int doneCount = MyConvert.ToInt(aProgress.Value, 0);
                // Adds the batch size in one step; for example, Value 40 and count 20 give 60.
                aProgress.SetValue(doneCount + count);
            }
        }
    }
}
