/*
 * Worker classes that apply one kind of bulk edit (word delete, search and replace, word insert,
 * URL edit, single-column set, binding change) to rows of the component long label chain editor
 * table, one list of component IDs per call. The caller fills each worker's public fields and then
 * calls its process method with a list of IDs. That method reads the matching rows, builds the
 * changed columns through helper methods of the enclosing class, writes the row and then inserts
 * or updates its tag row. At the end it adds to a shared Progress under WordReplaceLockName.
 * Progress.IsCancel is checked before the read and again for each row. The small matcher classes
 * each hold one value so that a method can act as a name-comparing predicate.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ComponentLongLabelChainHelpers;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Tables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentLongLabelChain
    {
        /// <summary>
        /// 批量删除
        /// </summary>
        private sealed partial class ComponentUpdateBatch
        {
            /// <summary>
            /// Reads every row whose ComponentID is in list in a single query using the _Columns
            /// selection. WordDeleteColumns decides per row whether anything changed and fills the
            /// parameters. With NeedBackup set, SaveParametersAndTag performs the write; otherwise
            /// the row is updated here and its tag is inserted or updated.
            /// </summary>
            internal void ProcessUpdate(List<long> list)
            {
                // A cancelled run returns before reading, so this batch adds nothing to the
                // progress value.
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem item in ComponentChainQueries.SelectReader(_Index, _Columns.ToArray(), (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == list.ToArray())).Read())
                {
                    // Cancelling mid-loop leaves rows already written in place and skips the
                    // progress update for the whole batch.
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // A fresh array for each row keeps one row's changed columns from being
                    // written into the next row.
                    ParameterArray _pars = new ParameterArray();
                    string aLocalStatus = (string)item[Tables.ComponentLongLabelChainEditor.LocalStatus];
                    // Rows for which WordDeleteColumns returns false are not written at all, but
                    // they are still covered by the progress increment below.
                    if (WordDeleteColumns(aLocalStatus, item, wordDeleteEditModel, ref _pars))
                    {
                        // The new status is derived from the old LocalStatus and the changed
                        // parameters before EditorTag is added, so the tag column does not feed
                        // into it.
                        string aNewStatus = GetParameterValue(aLocalStatus, _pars);
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            SaveParametersAndTag(_Index, _pars, (long)item[Tables.ComponentLongLabelChainEditor.ComponentID], aNewStatus);
                        }
                        else
                        {
                            // Only an EditorTag of 0 is changed, and it becomes 2. Any other value
                            // is left as stored.
                            if ((int)item[Tables.ComponentLongLabelChainEditor.EditorTag] == 0)
                            {
                                _pars.Add(Tables.ComponentLongLabelChainEditor.EditorTag, (int?)2, false);
                            }
                            ComponentChainQueries.UpdateWhere(_Index, (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == (string)item[Tables.ComponentLongLabelChainEditor.ComponentID]), new Parameters[] { (Parameters)_pars });
                            // The insert-or-update choice is made from the row as read, not from
                            // the EditorTag value just added to the parameters.
                            if (HasNoEditorTag(_Index, item))
                                BTag.InsertTag(_Index, ComponentChainQueries.BuildTagParameters((long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ETagType.Update, aNewStatus));
                            else
                                BTag.UpdateTag(_Index, (long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ELocalMateriayType.ComponentLongLabelChain, (int)item[Tables.ComponentLongLabelChainEditor.EditorTag], aNewStatus, (long)item[Tables.ComponentLongLabelChainEditor.Repeat]);
                        }
                    }
                }
                // The increment is Ids.Count, whatever number of rows was read or changed. The
                // lock makes the read, add and set of the progress value one step, so concurrent
                // batches sharing the Progress do not overwrite each other's counts.
                if (aProgress != null)
                lock (WordReplaceLockName)
                {
                    int aSuccess = MyConvert.ToInt(aProgress.Value, 0);
                    aSuccess += Ids.Count;
                    aProgress.SetValue(aSuccess);
                }
            }
        }

        /// <summary>
        /// 批量搜索替换
        /// </summary>
        private sealed class ComponentReplaceBatch
        {
            /// <summary>
            /// These fields are inputs set by the caller before ProcessReplace runs. Accumulator
            /// and _Regex are passed unchanged to ReplaceWordInRow for every row.
            /// </summary>
            public Progress aProgress;
            public long Accumulator;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;

            /// <summary>
            /// Follows the same read, compute, write and tag sequence as ProcessUpdate, but
            /// ReplaceWordInRow produces the changed columns. When an existing tag is updated, its
            /// last argument is 0L rather than the row's Repeat value.
            /// </summary>
            internal void ProcessReplace(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem item in ComponentChainQueries.SelectReader(_Index, _Columns.ToArray(), (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == list.ToArray())).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _pars = new ParameterArray();
                    string aLocalStatus = (string)item[Tables.ComponentLongLabelChainEditor.LocalStatus];
                    if (ReplaceWordInRow(Accumulator, aLocalStatus, item, wordReplaceEditModel, _Regex, ref _pars))
                    {
                        // LocalStatus is read from the row again here; it is the same value
                        // already held in aLocalStatus.
                        string aNewStatus = GetParameterValue((string)item[Tables.ComponentLongLabelChainEditor.LocalStatus], _pars);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            SaveParametersAndTag(_Index, _pars, (long)item[Tables.ComponentLongLabelChainEditor.ComponentID], aNewStatus);
                        }
                        else
                        {
                            // Marks a row whose EditorTag is 0 with 2; rows already tagged keep
                            // their value.
                            if ((int)item[Tables.ComponentLongLabelChainEditor.EditorTag] == 0)
                            {
                                _pars.Add(Tables.ComponentLongLabelChainEditor.EditorTag, (int?)2, false);
                            }
                            ComponentChainQueries.UpdateWhere(_Index, (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == (string)item[Tables.ComponentLongLabelChainEditor.ComponentID]), new Parameters[] { (Parameters)_pars });
                            if (HasNoEditorTag(_Index, item))
                                BTag.InsertTag(_Index, ComponentChainQueries.BuildTagParameters((long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ETagType.Update, aNewStatus));
                            else
                                BTag.UpdateTag(_Index, (long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ELocalMateriayType.ComponentLongLabelChain, (int)item[Tables.ComponentLongLabelChainEditor.EditorTag], aNewStatus, 0L);
                        }
                    }
                }
                // Adds Ids.Count to the shared progress under the lock, the same as the other word
                // edit batches.
                if (aProgress != null)
                lock (WordReplaceLockName)
                {
                    int aSuccess = MyConvert.ToInt(aProgress.Value, 0);
                    aSuccess += Ids.Count;
                    aProgress.SetValue(aSuccess);
                }
            }
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        private sealed class ComponentInsertBatch
        {
            /// <summary>
            /// Caller-set inputs for ProcessInsert; wordInsertEditModel selects both the insertion
            /// performed and whether the backup path is used.
            /// </summary>
            public Progress aProgress;
            public long Accumulator;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordInsertEditModel wordInsertEditModel;

            /// <summary>
            /// Same flow as ProcessUpdate, with InsertWordFields producing the changes. When an
            /// existing tag is updated, the row's Repeat value is passed as the last argument.
            /// </summary>
            internal void ProcessInsert(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem item in ComponentChainQueries.SelectReader(_Index, _Columns.ToArray(), (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == list.ToArray())).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _pars = new ParameterArray();
                    string aLocalStatus = (string)item[Tables.ComponentLongLabelChainEditor.LocalStatus];
                    if (InsertWordFields(Accumulator, aLocalStatus, item, wordInsertEditModel, ref _pars))
                    {
                        string aNewStatus = GetParameterValue((string)item[Tables.ComponentLongLabelChainEditor.LocalStatus], _pars);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            SaveParametersAndTag(_Index, _pars, (long)item[Tables.ComponentLongLabelChainEditor.ComponentID], aNewStatus);
                        }
                        else
                        {
                            // As in the other batches, only an EditorTag of 0 is changed, to 2.
                            if ((int)item[Tables.ComponentLongLabelChainEditor.EditorTag] == 0)
                            {
                                _pars.Add(Tables.ComponentLongLabelChainEditor.EditorTag, (int?)2, false);
                            }
                            ComponentChainQueries.UpdateWhere(_Index, (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == (string)item[Tables.ComponentLongLabelChainEditor.ComponentID]), new Parameters[] { (Parameters)_pars });
                            if (HasNoEditorTag(_Index, item))
                                BTag.InsertTag(_Index, ComponentChainQueries.BuildTagParameters((long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ETagType.Update, aNewStatus));
                            else
                                BTag.UpdateTag(_Index, (long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ELocalMateriayType.ComponentLongLabelChain, (int)item[Tables.ComponentLongLabelChainEditor.EditorTag], aNewStatus, (long)item[Tables.ComponentLongLabelChainEditor.Repeat]);
                        }
                    }
                }
                // Progress grows by Ids.Count for this call under the shared lock.
                if (aProgress != null)
                lock (WordReplaceLockName)
                {
                    int aSuccess = MyConvert.ToInt(aProgress.Value, 0);
                    aSuccess += Ids.Count;
                    aProgress.SetValue(aSuccess);
                }
            }
        }

        /// <summary>
        /// 批量修改url
        /// </summary>
        private sealed class UrlBatch
        {
            /// <summary>
            /// Caller-set inputs for ProcessUrl; aModel describes the URL edit and Accumulator is
            /// passed through to ApplyUrlEditToRow.
            /// </summary>
            public Progress aProgress;
            public long Accumulator;
            public URLEditModel aModel;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;

            /// <summary>
            /// Unlike the word edit batches there is no backup branch: every changed row is updated
            /// directly and then tagged. When an existing tag is updated, 0L is passed as the last
            /// argument.
            /// </summary>
            internal void ProcessUrl(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem item in ComponentChainQueries.SelectReader(_Index, _Columns.ToArray(), (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == list.ToArray())).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _pars = new ParameterArray();
                    string aLocalStatus = (string)item[Tables.ComponentLongLabelChainEditor.LocalStatus];
                    // Only rows that ApplyUrlEditToRow reports as changed are written.
                    if (ApplyUrlEditToRow(Accumulator, aLocalStatus, item, aModel, ref _pars))
                    {
                        string aNewStatus = GetParameterValue(aLocalStatus, _pars);
                        if ((int)item[Tables.ComponentLongLabelChainEditor.EditorTag] == 0)
                        {
                            _pars.Add(Tables.ComponentLongLabelChainEditor.EditorTag, (int?)2, false);
                        }
                        ComponentChainQueries.UpdateWhere(_Index, (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == (string)item[Tables.ComponentLongLabelChainEditor.ComponentID]), new Parameters[] { (Parameters)_pars });
                        // HasNoEditorTag chooses between inserting a new Update tag and updating
                        // the existing one.
                        if (HasNoEditorTag(_Index, item))
                            BTag.InsertTag(_Index, ComponentChainQueries.BuildTagParameters((long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ETagType.Update, aNewStatus));
                        else
                            BTag.UpdateTag(_Index, (long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ELocalMateriayType.ComponentLongLabelChain, (int)item[Tables.ComponentLongLabelChainEditor.EditorTag], aNewStatus, 0L);
                    }
                }
                // Adds Ids.Count to the shared progress value under WordReplaceLockName.
                if (aProgress != null)
                lock (WordReplaceLockName)
                {
                    int aSuccess = MyConvert.ToInt(aProgress.Value, 0);
                    aSuccess += Ids.Count;
                    aProgress.SetValue(aSuccess);
                }
            }
        }

        /// <summary>
        /// Holds one column so that MatchesName can serve as a predicate. string.Equals compares
        /// the names ordinally and case-sensitively.
        /// </summary>
        private sealed class ColumnNameMatcher
        {
            public SqlColumn item;

            internal bool MatchesName(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Predicate holder that matches a Parameter whose column name equals aColumn's name,
        /// ordinal and case-sensitive.
        /// </summary>
        private sealed class ParameterColumnMatcher
        {
            public Column aColumn;

            internal bool MatchesColumn(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Predicate holder that matches Parameters whose columns share para's column name.
        /// </summary>
        private sealed class ParameterMatcher
        {
            public Parameter para;

            internal bool MatchesParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// 修改指定列
        /// </summary>
        private sealed class ValidateBatch
        {
            /// <summary>
            /// aColumn and aValue are the column to set and its target value. _SuccessCount is
            /// shared and incremented with Interlocked, and _Valid is passed to
            /// UpdateLocalStatusJson.
            /// </summary>
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public int _SuccessCount;
            public ValidResult _Valid;

            /// <summary>
            /// Reads the rows for ids with BuildSelectCommand, requesting aColumn. A row counts as
            /// a success without a write when BTag.CheckValue finds it already holds aValue.
            /// Otherwise its LocalStatus JSON is rebuilt for the column and the row is updated with
            /// BuildEditorParameters, followed by a tag insert or update.
            /// </summary>
            internal void ValidateRows(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                DataReader dr = BuildSelectCommand(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);
                // One update command is created with no parameters and reused. Each row replaces
                // its Parameters and WhereBuilder before it runs.
                Command aCommand = Tables.ComponentLongLabelChainEditor.Update(Array.Empty<Parameter>());
                foreach (DataReaderItem item in dr.Read())
                {
                    // Progress rises by one for each row read, before it is known whether the row
                    // needs a write, unlike the per-call increment of the other batches.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                        lock (WordReplaceLockName)
                        {
                            int aSuccess = MyConvert.ToInt(aProgress.Value, 0);
                            aSuccess++;
                            aProgress.SetValue(aSuccess);
                        }
                    }
                    object aOldValue = item[aColumn];
                    // If either the stored value or the new value is null, the comparison is
                    // skipped and the row always takes the write path.
                    if (aOldValue != null && aValue != null && BTag.CheckValue(aColumn, aOldValue, aValue))
                    {
                        // Interlocked keeps the shared counter correct when several ValidateRows
                        // calls run at once.
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }
                    // The row's LocalStatus JSON is parsed into a list so UpdateLocalStatusJson
                    // can rewrite the entry for aColumn.Name.
                    List<LocalStatusModel> models = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Tables.ComponentLongLabelChainEditor.LocalStatus]);
                    string aLocalStatus = UpdateLocalStatusJson(_Valid, models, aColumn.Name);
                    aCommand.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)item[Tables.ComponentLongLabelChainEditor.EditorTag], aLocalStatus) };
                    aCommand.WhereBuilder = (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == (string)item[Tables.ComponentLongLabelChainEditor.ComponentID]);
                    // A success is counted only when the update affects at least one row, but the
                    // tag below is written either way.
                    if (aCommand.ExecuteNonQuery(_Index) > 0)
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    // New tags are inserted with 0L, 0L and a null final argument, carrying the
                    // rebuilt LocalStatus.
                    if (HasNoEditorTag(_Index, item))
                        BTag.InsertTag(_Index, (long)item[Tables.ComponentLongLabelChainEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentLongLabelChain, aLocalStatus, null);
                    else
                        BTag.UpdateTag(_Index, (long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ELocalMateriayType.ComponentLongLabelChain, (int)item[Tables.ComponentLongLabelChainEditor.EditorTag], aLocalStatus, 0L);
                }
            }
        }

        /// <summary>
        /// 批量修改绑定
        /// </summary>
        private sealed class BindUpdateState
        {
            /// <summary>
            /// aBindLevel and aBindIDs are the target level and bindings applied to every row that
            /// differs. _SuccessCount accumulates the affected-row count across calls.
            /// </summary>
            public Progress aProgress;
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;

            /// <summary>
            /// Instead of writing each row as it goes, this collects all update and tag commands
            /// for ids and runs each group in a single Operation.ExecuteNonQuery call after the
            /// loop. A cancel during the loop therefore returns before anything in this batch is
            /// written.
            /// </summary>
            internal void ProcessBindings(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                DataReader dr = BuildSelectCommand(ids, new Column[] { Tables.ComponentLongLabelChainEditor.ComponentBindings, Tables.ComponentLongLabelChainEditor.ComponentLevel }).ExecuteDataReader(_Index);
                List<Command> updateCommands = new List<Command>();
                List<Command> tagCommands = new List<Command>();
                foreach (DataReaderItem item in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    object aOldLevel = item[Tables.ComponentLongLabelChainEditor.ComponentLevel];
                    // A row is skipped only when both its level and its bindings already match. If
                    // either differs, both columns are written.
                    if (BTag.CheckValue(Tables.ComponentLongLabelChainEditor.ComponentLevel, aOldLevel, (int)aBindLevel))
                    {
                        object aOldBindings = item[Tables.ComponentLongLabelChainEditor.ComponentBindings];
                        if (BTag.CheckValue(Tables.ComponentLongLabelChainEditor.ComponentBindings, aOldBindings, aBindIDs))
                            continue;
                    }
                    ParameterArray _pars = new ParameterArray();
                    // Both columns go through BTag.GetParameter into the same parameter array,
                    // which becomes the row's update.
                    BTag.GetParameter(Tables.ComponentLongLabelChainEditor.ComponentLevel, (int)aBindLevel, ref _pars, true);
                    BTag.GetParameter(Tables.ComponentLongLabelChainEditor.ComponentBindings, aBindIDs, ref _pars, true);
                    if ((int)item[Tables.ComponentLongLabelChainEditor.EditorTag] == 0)
                    {
                        _pars.Add(Tables.ComponentLongLabelChainEditor.EditorTag, (int?)2, false);
                    }
                    updateCommands.Add(Tables.ComponentLongLabelChainEditor.Update((Parameters)_pars, (WhereBuilder)(Tables.ComponentLongLabelChainEditor.ComponentID == (string)item[Tables.ComponentLongLabelChainEditor.ComponentID])));
                    bool isNew = HasNoEditorTag(_Index, item);
                    // The tag carries the row's LocalStatus unchanged, since a binding edit does
                    // not rebuild it.
                    string aLocalStatus = (string)item[Tables.ComponentLongLabelChainEditor.LocalStatus];
                    if (isNew)
                        tagCommands.Add(BTag.InsertTagCommand((long)item[Tables.ComponentLongLabelChainEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentLongLabelChain, aLocalStatus, null));
                    else
                        tagCommands.Add(BTag.UpdateTagCommand((long)item[Tables.ComponentLongLabelChainEditor.ComponentID], ELocalMateriayType.ComponentLongLabelChain, (int)item[Tables.ComponentLongLabelChainEditor.EditorTag], aLocalStatus, 0L));
                }
                // Skipping an empty command list avoids a needless database call when every row
                // already matched.
                if (updateCommands.Count > 0)
                {
                    int aCount = Operation.ExecuteNonQuery(_Index, updateCommands.ToArray());
                    lock (WordReplaceLockName)
                    {
                        // aCount is the affected-row total that Operation.ExecuteNonQuery returns
                        // for all update commands. It is added under the lock because other calls
                        // share _SuccessCount.
                        _SuccessCount += aCount;
                    }
                }
                // Tag commands run only after the updates, and their returned count is not used.
                if (tagCommands.Count > 0)
                    Operation.ExecuteNonQuery(_Index, tagCommands.ToArray());
                // Progress grows by the full ids.Count, including rows that were skipped as
                // unchanged.
                lock (WordReplaceLockName)
                {
                    int aSuccess = MyConvert.ToInt(aProgress.Value, 0);
                    aSuccess += ids.Count;
                    aProgress.SetValue(aSuccess);
                }
            }
        }

        private sealed class ColumnErrorState
        {
            /// <summary>
            /// ValidColumn is the column name that both predicates compare against.
            /// </summary>
            public string ValidColumn;

            /// <summary>
            /// Matches status entries whose ColumnName equals ValidColumn. String == compares
            /// ordinally, and two nulls are equal.
            /// </summary>
            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            /// <summary>
            /// Performs the same comparison as IsValidColumn, so the two predicates give identical
            /// results.
            /// </summary>
            internal bool CheckValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }

        private sealed partial class BatchProgress
        {
            /// <summary>
            /// Progress, success counter and database index shared by whatever work this class's
            /// methods perform.
            /// </summary>
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;
        }
    }
}
