/*
 * Applies one kind of bulk edit (common word edit, word delete, word replace, word insert, URL
 * update or a single column value) to the component goods content detail rows whose ComponentID is
 * in a batch of ids. Each worker class holds its settings in public fields and exposes one method
 * that takes an id batch. For each row it reads, the method lets an edit routine fill a
 * ParameterArray, then either hands the result to the backup path or writes the row and inserts or
 * updates its tag. After each row or batch, the shared Progress is advanced inside a lock, and a
 * cancelled Progress stops the work at the next check.
 */
using ComponentGoodsContent;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsContentDetails
    {
        //批量修改
        private sealed partial class CommonEditBatch
        {
            /// <summary>
            /// Runs the common word edit over one batch of ids, reading the columns in _Columns.
            /// AccountId, aProgress and wordCommonEditModel are members of this class that are not
            /// declared in this part.
            /// </summary>
            internal void ProcessCommonEdits(List<long> list)
            {
                // Checks cancellation before any database read, so a cancelled job issues no query
                // for later batches.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Selects only the rows whose ComponentID is in the batch. Ids with no row are
                // simply absent from the loop.
                foreach (DataReaderItem item in ComponentGoodsContentDataAccess.SelectReader(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each row gets its own ParameterArray, so columns changed on one row never
                    // leak into the next row's update.
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus];
                    // The edit routine fills parameters by reference and returns false when this
                    // row needs no change. Such a row gets no update and no tag.
                    if (ApplyWordCommonEdit(AccountId, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        // The tag message is derived from the row's original LocalStatus text and
                        // the parameters just built.
                        string message = GetParameterValueOrEmpty(localStatus, parameters);
                        // With backup on, the changed parameters and the tag go through
                        // InsertParametersAndTags, and the row is not updated directly here.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertParametersAndTags(_Index, parameters, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], message);
                        }
                        else
                        {
                            // A row whose EditorTag is still 0 has it set to 2 in the same update.
                            // A nonzero EditorTag is left unchanged.
                            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag] == 0)
                            {
                                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag, 2, false);
                            }
                            ComponentGoodsContentDataAccess.UpdateWithParameters(_Index, Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], new Parameters[] { parameters });
                            // Rows for which IsUnbound holds get a new Update tag. Other rows have
                            // their existing tag updated.
                            if (IsUnbound(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentGoodsContentDataAccess.BuildTagParameters((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ETagType.Update, message));
                            }
                            else
                            {
                                // Passes the EditorTag value read before the update, so a row that
                                // had 0 is reported with 0 even though the row now holds 2. The
                                // Repeat column is passed through as the last argument.
                                BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ELocalMateriayType.ComponentGoodsContentDetails, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag], message, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress advances by the whole batch size, not by the rows read or changed. For
                // example, a Value of 100 and a 50-id batch give 150 even if only 30 ids matched
                // rows. A cancellation inside the loop returns before this point, so that batch is
                // never counted.
                if (aProgress != null)
                {
                    // The read, add and SetValue run under one lock, so two workers finishing at
                    // the same time cannot read the same Value and overwrite each other's
                    // increment.
                    lock (FilterText)
                    {
                        // Passes 0 as the fallback argument when converting the current Value to
                        // an int.
                        int index = MyConvert.ToInt(aProgress.Value, 0);
                        index += list.Count;
                        aProgress.SetValue(index);
                    }
                }
            }
        }

        //批量删除
        private sealed class DeleteEditBatch
        {
            /// <summary>
            /// Settings shared by every batch of one delete job. The caller sets them before
            /// ProcessDeleteEdits runs.
            /// </summary>
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;

            /// <summary>
            /// Same per-row flow as the common edit, but ApplyWordDelete decides the change. It
            /// takes no account id.
            /// </summary>
            internal void ProcessDeleteEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in ComponentGoodsContentDataAccess.SelectReader(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus];
                    // A false result leaves the row untouched, with no update and no tag.
                    if (ApplyWordDelete(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        string message = GetParameterValueOrEmpty(localStatus, parameters);
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            InsertParametersAndTags(_Index, parameters, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], message);
                        }
                        else
                        {
                            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag] == 0)
                            {
                                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag, 2, false);
                            }
                            ComponentGoodsContentDataAccess.UpdateWithParameters(_Index, Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], new Parameters[] { parameters });
                            if (IsUnbound(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentGoodsContentDataAccess.BuildTagParameters((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ETagType.Update, message));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ELocalMateriayType.ComponentGoodsContentDetails, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag], message, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.Repeat]);
                            }
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (FilterText)
                    {
                        int index = MyConvert.ToInt(aProgress.Value, 0);
                        index += list.Count;
                        aProgress.SetValue(index);
                    }
                }
            }
        }

        //批量替换
        private sealed class ReplaceEditBatch
        {
            public Progress aProgress;
            /// <summary>
            /// Passed unchanged to ReplaceWordsInLocalStatus for every row of every batch.
            /// </summary>
            public long Accumulator;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// Passed to the replace routine for each row.
            /// </summary>
            public Regex _Regex;

            /// <summary>
            /// Same per-row flow as the other word edits, with ReplaceWordsInLocalStatus deciding
            /// the change.
            /// </summary>
            internal void ProcessReplaceEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in ComponentGoodsContentDataAccess.SelectReader(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus];
                    if (ReplaceWordsInLocalStatus(Accumulator, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        string message = GetParameterValueOrEmpty(localStatus, parameters);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            InsertParametersAndTags(_Index, parameters, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], message);
                        }
                        else
                        {
                            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag] == 0)
                            {
                                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag, 2, false);
                            }
                            ComponentGoodsContentDataAccess.UpdateWithParameters(_Index, Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], new Parameters[] { parameters });
                            if (IsUnbound(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentGoodsContentDataAccess.BuildTagParameters((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ETagType.Update, message));
                            }
                            else
                            {
                                // Unlike the common, delete and insert workers, this one passes 0
                                // instead of the row's Repeat value as the last UpdateTag
                                // argument.
                                BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ELocalMateriayType.ComponentGoodsContentDetails, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag], message, 0);
                            }
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (FilterText)
                    {
                        int index = MyConvert.ToInt(aProgress.Value, 0);
                        index += list.Count;
                        aProgress.SetValue(index);
                    }
                }
            }
        }

        //批量插入
        private sealed class InsertEditBatch
        {
            public Progress aProgress;
            /// <summary>
            /// Passed unchanged to InsertWordsInLocalStatus for every row.
            /// </summary>
            public long Accumulator;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordInsertEditModel wordInsertEditModel;

            /// <summary>
            /// Same per-row flow as the other word edits, with InsertWordsInLocalStatus deciding
            /// the change. The Repeat value is passed to UpdateTag as in the common and delete
            /// workers.
            /// </summary>
            internal void ProcessInsertEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in ComponentGoodsContentDataAccess.SelectReader(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus];
                    if (InsertWordsInLocalStatus(Accumulator, localStatus, item, wordInsertEditModel, ref parameters))
                    {
                        string message = GetParameterValueOrEmpty(localStatus, parameters);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            InsertParametersAndTags(_Index, parameters, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], message);
                        }
                        else
                        {
                            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag] == 0)
                            {
                                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag, 2, false);
                            }
                            ComponentGoodsContentDataAccess.UpdateWithParameters(_Index, Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], new Parameters[] { parameters });
                            if (IsUnbound(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentGoodsContentDataAccess.BuildTagParameters((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ETagType.Update, message));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ELocalMateriayType.ComponentGoodsContentDetails, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag], message, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.Repeat]);
                            }
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (FilterText)
                    {
                        int index = MyConvert.ToInt(aProgress.Value, 0);
                        index += list.Count;
                        aProgress.SetValue(index);
                    }
                }
            }
        }

        //批量更新URL
        private sealed class UrlEditBatch
        {
            public Progress aProgress;
            public long Accumulator;
            /// <summary>
            /// Passed to ApplyUrlEditToLocalStatus for each row, together with Accumulator.
            /// </summary>
            public URLEditModel aModel;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;

            /// <summary>
            /// Runs the URL edit over one batch. It has no backup branch, so every changed row is
            /// written directly and tagged.
            /// </summary>
            internal void ProcessUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in ComponentGoodsContentDataAccess.SelectReader(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus];
                    if (ApplyUrlEditToLocalStatus(Accumulator, localStatus, item, aModel, ref parameters))
                    {
                        string message = GetParameterValueOrEmpty(localStatus, parameters);
                        // Same EditorTag rule as the word edits: 0 becomes 2 in this update, and
                        // other values stay.
                        if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag] == 0)
                        {
                            parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag, 2, false);
                        }
                        ComponentGoodsContentDataAccess.UpdateWithParameters(_Index, Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], new Parameters[] { parameters });
                        if (IsUnbound(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentGoodsContentDataAccess.BuildTagParameters((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ETagType.Update, message));
                        }
                        else
                        {
                            // Passes 0 rather than the row's Repeat value as the last argument.
                            BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ELocalMateriayType.ComponentGoodsContentDetails, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag], message, 0);
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (FilterText)
                    {
                        int index = MyConvert.ToInt(aProgress.Value, 0);
                        index += list.Count;
                        aProgress.SetValue(index);
                    }
                }
            }
        }

        /// <summary>
        /// Holds a column so that MatchesColumnName can be used as a predicate over SqlColumn
        /// values.
        /// </summary>
        private sealed class ColumnMatchState
        {
            public SqlColumn item;

            /// <summary>
            /// Compares names with string.Equals, which is ordinal and case-sensitive, so names
            /// differing only in case do not match. A null item would throw here.
            /// </summary>
            internal bool MatchesColumnName(SqlColumn column)
            {
                return column.Name.Equals(item.Name);
            }
        }

        private sealed class ColumnMatcher
        {
            public Column aColumn;

            /// <summary>
            /// Matches a Parameter when its column name equals aColumn's name, by the same ordinal,
            /// case-sensitive comparison.
            /// </summary>
            internal bool MatchesColumn(Parameter parameter)
            {
                return parameter.Column.Name.Equals(aColumn.Name);
            }
        }

        private sealed class ParameterInsertState
        {
            public Parameter para;

            /// <summary>
            /// Matches two parameters that target the same column name, whatever their values.
            /// </summary>
            internal bool MatchesParameter(Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        //批量更新指定值
        private sealed class ColumnValueUpdater
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            /// <summary>
            /// Incremented with Interlocked, so the count holds if several threads call
            /// ProcessColumnUpdates on the same instance.
            /// </summary>
            public int _SuccessCount;
            /// <summary>
            /// Passed to UpdateLocalStatus for each row when building the tag message.
            /// </summary>
            public ValidResult _Valid;

            /// <summary>
            /// Sets aColumn to aValue on each row of one id batch and counts rows that either
            /// already pass BTag.CheckValue or are actually updated.
            /// </summary>
            internal void ProcessColumnUpdates(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Builds the select from the batch ids with aColumn as the requested column, then
                // reads the rows from _Index.
                DataReader _Reader = BuildSelectCommand(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);
                // One update command is reused for every row. Parameters and WhereBuilder are
                // replaced before each execute, so no state from the previous row carries over.
                Command update = Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.Update();
                foreach (DataReaderItem item in _Reader.Read())
                {
                    // Progress advances by one per row read, before any change, so rows skipped by
                    // CheckValue still count. The increment on a local copy has no effect beyond
                    // index += 1.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        lock (FilterText)
                        {
                            int index = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref index);
                            aProgress.SetValue(index);
                        }
                    }
                    object oldvalue = item[aColumn];
                    // When both values are non-null and CheckValue accepts them, the row counts as
                    // a success without being written or tagged. A null on either side always
                    // takes the update path.
                    if (oldvalue != null && aValue != null && BTag.CheckValue(aColumn, oldvalue, aValue))
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }
                    // LocalStatus is stored as JSON text. It is deserialized to a list so
                    // UpdateLocalStatus can work on it and return the tag message for this column.
                    List<LocalStatusModel> localstatusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus]);
                    string message = UpdateLocalStatus(_Valid, localstatusList, aColumn.Name);
                    // The update parameters are built from the column, the new value, the row's
                    // current EditorTag and the message.
                    update.Parameters = new Parameters[] { BuildUpdateParameters(aColumn, aValue, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag], message) };
                    update.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID];
                    // Only an update that reports at least one affected row adds to _SuccessCount.
                    // The tag below is written either way.
                    if (update.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    if (IsUnbound(_Index, item))
                    {
                        // Uses the InsertTag overload that takes the id and tag fields directly,
                        // with zeros and null for the arguments not used here.
                        BTag.InsertTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsContentDetails, message, null);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ELocalMateriayType.ComponentGoodsContentDetails, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag], message, 0);
                    }
                }
            }
        }

        private sealed partial class BindContext
        {
            /// <summary>
            /// Fields for a bind job: the bind level, the bind ids as one string, the database
            /// index, and a success counter.
            /// </summary>
            public Progress aProgress;
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;
        }
    }
}
