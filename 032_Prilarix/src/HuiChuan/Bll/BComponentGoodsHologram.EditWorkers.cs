/*
 * Applies bulk edits to goods-hologram component editor rows, one worker class per kind of edit:
 * common, delete, replace, insert, URL and a single-column value change. Each worker is filled
 * with a progress object, a database index, the columns to read and an edit model, and then its
 * method is called once per batch of component IDs. For each row read back, the edit fills a
 * parameter list. The worker then either stores those parameters as a backup or writes them to the
 * row, marks the row as changed and inserts or updates its tag. Every batch method, except the
 * column updater's, adds the batch size to the shared progress value under a lock. The column
 * updater advances progress one row at a time instead. The small context classes supply
 * name-matching predicates, and BindContext only carries state for binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GoodsHologramEditorData;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsHologram
    {
        private sealed partial class CommonEditWorker
        {
            /// <summary>
            /// Optional. When null, cancellation is never checked and progress is never advanced;
            /// when set, its IsCancel flag can stop the batch before or between rows.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            public Prilarix.Data.V3.DBIndex _Index;
            /// <summary>
            /// Processes one batch of component IDs: reads their editor rows, lets
            /// ApplyWordCommonEdit build the changed values, then persists each changed row. Rows
            /// are handled one at a time, so a cancel part way through leaves earlier rows written
            /// and later ones untouched.
            /// </summary>
            internal void ApplyCommonEdits(List<long> list)
            {
                // Checked before the query so a batch started after cancellation does no database
                // work at all.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Only rows whose ComponentID is in the batch are read, with just the configured
                // columns; IDs with no row are silently skipped.
                foreach (DataReaderItem item in ComponentEditorQueries.SelectEditorRows(_Index, _Columns.ToArray(), ComponentGoodsHologramEditor.ComponentID == list.ToArray()).Read())
                {
                    // Returning here also skips the progress update at the end, so a cancelled
                    // batch adds nothing to the progress value even for rows it already saved.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A fresh parameter list per row keeps one row's values from leaking into the
                    // next row's update.
                    ParameterArray parameters = new ParameterArray();
                    var localStatus = (string)item[ComponentGoodsHologramEditor.LocalStatus];
                    // The edit fills parameters by reference and returns false when the row needs
                    // no change; such rows get no update, no backup and no tag.
                    if (ApplyWordCommonEdit(Account, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        // The upload tag is built from the row's stored local status plus the new
                        // parameters, and is passed on to both the backup and the tag writes.
                        var uploadTag = GetParameterValue(localStatus, parameters);
                        // With backup requested, the parameters go to InsertComponentParameters
                        // instead of the editor row, and neither the row's EditorTag nor its tag
                        // entry is touched.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertComponentParameters(_Index, parameters, (long)item[ComponentGoodsHologramEditor.ComponentID], uploadTag);
                        }
                        else
                        {
                            var editorTag = (int)item[ComponentGoodsHologramEditor.EditorTag];
                            // Only a Normal row is promoted to Changed; a row already in any other
                            // state keeps it, so repeated edits don't overwrite that state.
                            if (editorTag == (int)EDataState.Normal)
                            {
                                parameters.Add(ComponentGoodsHologramEditor.EditorTag, (int)EDataState.Changed, false);
                            }
                            // The update is keyed by the row's own ComponentID, so exactly the row
                            // just read is written.
                            ComponentEditorQueries.UpdateEditorRows(_Index, ComponentGoodsHologramEditor.ComponentID == (string)item[ComponentGoodsHologramEditor.ComponentID], new Parameters[] { parameters });

                            // A row without an existing tag gets a new Update tag; otherwise the
                            // existing tag is updated with the row's EditorTag as read, before
                            // this update, and its Repeat value.
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentEditorQueries.CreateTag((long)item[ComponentGoodsHologramEditor.ComponentID], ETagType.Update, uploadTag));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentGoodsHologramEditor.ComponentID], ELocalMateriayType.ComponentGoodsHologram, (int)item[ComponentGoodsHologramEditor.EditorTag], uploadTag, (long)item[ComponentGoodsHologramEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress counts requested IDs, not rows found or changed: a value of 40 plus a
                // batch of 20 IDs becomes 60, even if only 5 rows were edited.
                if (aProgress != null)
                {
                    // The read, add and set are done under one lock so that callers sharing this
                    // lock object cannot interleave and lose each other's counts.
                    lock (emptyValue)
                    {
                        int count = MyConvert.ToInt(aProgress.Value, 0);
                        count = count + list.Count;
                        aProgress.SetValue(count);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the delete edit over a batch of IDs, following the same read, edit,
        /// backup-or-update and tag steps as the common edit worker.
        /// </summary>
        private sealed class DeleteEditWorker
        {
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;

            /// <summary>
            /// ApplyWordDeleteEdit receives no account or precision, only the row, its local status
            /// and the delete model.
            /// </summary>
            internal void ApplyDeleteEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The IDs come from the argument, not from the Ids field.
                foreach (DataReaderItem item in ComponentEditorQueries.SelectEditorRows(_Index, _Columns.ToArray(), ComponentGoodsHologramEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    var localStatus = (string)item[ComponentGoodsHologramEditor.LocalStatus];
                    // A false result leaves the row as it is.
                    if (ApplyWordDeleteEdit(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        var uploadTag = GetParameterValue(localStatus, parameters);
                        // Backup mode stores the parameters without changing the row or its tag.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            InsertComponentParameters(_Index, parameters, (long)item[ComponentGoodsHologramEditor.ComponentID], uploadTag);
                        }
                        else
                        {
                            var editorTag = (int)item[ComponentGoodsHologramEditor.EditorTag];
                            // Only Normal rows are moved to Changed.
                            if (editorTag == (int)EDataState.Normal)
                            {
                                parameters.Add(ComponentGoodsHologramEditor.EditorTag, (int)EDataState.Changed, false);
                            }
                            ComponentEditorQueries.UpdateEditorRows(_Index, ComponentGoodsHologramEditor.ComponentID == (string)item[ComponentGoodsHologramEditor.ComponentID], new Parameters[] { parameters });

                            // An existing tag is updated with the row's Repeat value; otherwise a
                            // new Update tag is inserted.
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentEditorQueries.CreateTag((long)item[ComponentGoodsHologramEditor.ComponentID], ETagType.Update, uploadTag));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentGoodsHologramEditor.ComponentID], ELocalMateriayType.ComponentGoodsHologram, (int)item[ComponentGoodsHologramEditor.EditorTag], uploadTag, (long)item[ComponentGoodsHologramEditor.Repeat]);
                            }
                        }
                    }
                }
                // Adds the batch size to progress, e.g. 100 + 25 IDs gives 125, whatever number of
                // rows actually changed.
                if (aProgress != null)
                {
                    lock (emptyValue)
                    {
                        int count = MyConvert.ToInt(aProgress.Value, 0);
                        count = count + list.Count;
                        aProgress.SetValue(count);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the replace edit, passing the caller's Precision and a prepared regular expression
        /// through to ApplyWordReplace for each row.
        /// </summary>
        private sealed class ReplaceEditWorker
        {
            public Progress aProgress;
            public long Precision;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// Set by the caller and reused for every row in the batch.
            /// </summary>
            public Regex _Regex;

            /// <summary>
            /// Same per-row flow as the other word edits, except for the Repeat value written to an
            /// existing tag.
            /// </summary>
            internal void ApplyReplaceEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in ComponentEditorQueries.SelectEditorRows(_Index, _Columns.ToArray(), ComponentGoodsHologramEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    var localStatus = (string)item[ComponentGoodsHologramEditor.LocalStatus];
                    // The regex and model decide what text is replaced; a false result means
                    // nothing matched or nothing changed, and the row is skipped.
                    if (ApplyWordReplace(Precision, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        // The local status is read from the row again here instead of reusing
                        // localStatus; both come from the same row item.
                        var uploadTag = GetParameterValue((string)item[ComponentGoodsHologramEditor.LocalStatus], parameters);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            InsertComponentParameters(_Index, parameters, (long)item[ComponentGoodsHologramEditor.ComponentID], uploadTag);
                        }
                        else
                        {
                            var editorTag = (int)item[ComponentGoodsHologramEditor.EditorTag];
                            // Only Normal rows are moved to Changed.
                            if (editorTag == (int)EDataState.Normal)
                            {
                                parameters.Add(ComponentGoodsHologramEditor.EditorTag, (int)EDataState.Changed, false);
                            }
                            ComponentEditorQueries.UpdateEditorRows(_Index, ComponentGoodsHologramEditor.ComponentID == (string)item[ComponentGoodsHologramEditor.ComponentID], new Parameters[] { parameters });

                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentEditorQueries.CreateTag((long)item[ComponentGoodsHologramEditor.ComponentID], ETagType.Update, uploadTag));
                            }
                            else
                            {
                                // Unlike the common, delete and insert workers, this passes 0L
                                // instead of the row's Repeat column to UpdateTag.
                                BTag.UpdateTag(_Index, (long)item[ComponentGoodsHologramEditor.ComponentID], ELocalMateriayType.ComponentGoodsHologram, (int)item[ComponentGoodsHologramEditor.EditorTag], uploadTag, 0L);
                            }
                        }
                    }
                }
                // Progress grows by the number of requested IDs.
                if (aProgress != null)
                {
                    lock (emptyValue)
                    {
                        int count = MyConvert.ToInt(aProgress.Value, 0);
                        count = count + list.Count;
                        aProgress.SetValue(count);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the insert edit, passing Precision and the insert model to ApplyWordInsert for each
        /// row of the batch.
        /// </summary>
        private sealed class InsertEditWorker
        {
            public Progress aProgress;
            public long Precision;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordInsertEditModel wordInsertEditModel;

            internal void ApplyInsertEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in ComponentEditorQueries.SelectEditorRows(_Index, _Columns.ToArray(), ComponentGoodsHologramEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    var localStatus = (string)item[ComponentGoodsHologramEditor.LocalStatus];
                    // A false result means the insert produced no change for this row.
                    if (ApplyWordInsert(Precision, localStatus, item, wordInsertEditModel, ref parameters))
                    {
                        var uploadTag = GetParameterValue((string)item[ComponentGoodsHologramEditor.LocalStatus], parameters);
                        // With backup requested, only InsertComponentParameters runs for this row.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            InsertComponentParameters(_Index, parameters, (long)item[ComponentGoodsHologramEditor.ComponentID], uploadTag);
                        }
                        else
                        {
                            var editorTag = (int)item[ComponentGoodsHologramEditor.EditorTag];
                            // Only Normal rows are moved to Changed.
                            if (editorTag == (int)EDataState.Normal)
                            {
                                parameters.Add(ComponentGoodsHologramEditor.EditorTag, (int)EDataState.Changed, false);
                            }
                            ComponentEditorQueries.UpdateEditorRows(_Index, ComponentGoodsHologramEditor.ComponentID == (string)item[ComponentGoodsHologramEditor.ComponentID], new Parameters[] { parameters });

                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentEditorQueries.CreateTag((long)item[ComponentGoodsHologramEditor.ComponentID], ETagType.Update, uploadTag));
                            }
                            else
                            {
                                // The row's Repeat value is carried into the existing tag, as in
                                // the common and delete workers.
                                BTag.UpdateTag(_Index, (long)item[ComponentGoodsHologramEditor.ComponentID], ELocalMateriayType.ComponentGoodsHologram, (int)item[ComponentGoodsHologramEditor.EditorTag], uploadTag, (long)item[ComponentGoodsHologramEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress grows by the batch size, not by the rows changed.
                if (aProgress != null)
                {
                    lock (emptyValue)
                    {
                        int count = MyConvert.ToInt(aProgress.Value, 0);
                        count = count + list.Count;
                        aProgress.SetValue(count);
                    }
                }
            }
        }

        /// <summary>
        /// Applies a URL edit to each row of a batch, using the model in aModel and the caller's
        /// Precision.
        /// </summary>
        private sealed class UrlEditContext
        {
            public Progress aProgress;
            public long Precision;
            public URLEditModel aModel;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;

            /// <summary>
            /// Has no backup branch: every row that ApplyUrlEdit changes is written straight to the
            /// editor table and tagged.
            /// </summary>
            internal void ApplyUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in ComponentEditorQueries.SelectEditorRows(_Index, _Columns.ToArray(), ComponentGoodsHologramEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    var localStatus = (string)item[ComponentGoodsHologramEditor.LocalStatus];
                    if (ApplyUrlEdit(Precision, localStatus, item, aModel, ref parameters))
                    {
                        var uploadTag = GetParameterValue(localStatus, parameters);
                        var editorTag = (int)item[ComponentGoodsHologramEditor.EditorTag];
                        // Only Normal rows are moved to Changed.
                        if (editorTag == (int)EDataState.Normal)
                        {
                            parameters.Add(ComponentGoodsHologramEditor.EditorTag, (int)EDataState.Changed, false);
                        }
                        ComponentEditorQueries.UpdateEditorRows(_Index, ComponentGoodsHologramEditor.ComponentID == (string)item[ComponentGoodsHologramEditor.ComponentID], new Parameters[] { parameters });

                        if (HasNoEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentEditorQueries.CreateTag((long)item[ComponentGoodsHologramEditor.ComponentID], ETagType.Update, uploadTag));
                        }
                        else
                        {
                            // The existing tag is updated with 0L in the last argument, as in the
                            // replace worker.
                            BTag.UpdateTag(_Index, (long)item[ComponentGoodsHologramEditor.ComponentID], 
                                ELocalMateriayType.ComponentGoodsHologram, 
                                (int)item[ComponentGoodsHologramEditor.EditorTag], 
                                uploadTag, 0L);
                        }
                    }
                }
                // Adds the batch's ID count to progress under the shared lock.
                if (aProgress != null)
                {
                    lock (emptyValue)
                    {
                        int count = MyConvert.ToInt(aProgress.Value, 0);
                        count = count + list.Count;
                        aProgress.SetValue(count);
                    }
                }
            }
        }

        /// <summary>
        /// Holds one column so MatchesColumnName can serve as a predicate that finds columns with
        /// the same name.
        /// </summary>
        private sealed class ColumnDedupContext
        {
            public SqlColumn item;

            internal bool MatchesColumnName(SqlColumn a)
            {
                // The one-argument string Equals is ordinal and case-sensitive, so "Title" does
                // not match "title"; a null Name on the tested column throws.
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Holds a column so MatchesColumn can find parameters that target it by name.
        /// </summary>
        private sealed class ColumnLookupContext
        {
            public Column aColumn;

            internal bool MatchesColumn(Parameter a)
            {
                // The match is by exact, case-sensitive column name, not by column object
                // identity.
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Holds a parameter so MatchesParameter can find another parameter for the same column.
        /// </summary>
        private sealed class ParameterInsertContext
        {
            public Parameter para;

            internal bool MatchesParameter(Parameter a)
            {
                // Two parameters match when their columns have the same case-sensitive name,
                // whatever their values.
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Sets one column to one value across a batch of IDs and counts successes in
        /// _SuccessCount, which callers read after the batch.
        /// </summary>
        private sealed class ColumnValueUpdater
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            /// <summary>
            /// Increased with Interlocked, both for rows already holding the value and for rows the
            /// update reports as affected.
            /// </summary>
            public int _SuccessCount;
            public ValidResult _Valid;

            /// <summary>
            /// Reads only the target column, plus what BuildSelectCommand adds, and reuses a single
            /// update command, swapping its parameters and filter for each row.
            /// </summary>
            internal void UpdateColumnValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var reader = BuildSelectCommand(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);
                var cmd = ComponentGoodsHologramEditor.Update();
                foreach (DataReaderItem item in reader.Read())
                {
                    // Unlike the batch workers, progress moves by one per row read, before the row
                    // is processed; a cancelled batch keeps the increments already made.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        lock (emptyValue)
                        {
                            int count = MyConvert.ToInt(aProgress.Value, 0);
                            System.Threading.Interlocked.Increment(ref count);
                            aProgress.SetValue(count);
                        }
                    }
                    var oldValue = item[aColumn];
                    // When BTag.CheckValue accepts the old value against the new one, the row is
                    // counted as a success and skipped with no update or tag. A null on either
                    // side always goes on to the update.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }
                    // The stored local status is JSON that is deserialized into a list and passed
                    // to GetLocalStatusJson together with the validation result and the column
                    // name.
                    var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentGoodsHologramEditor.LocalStatus]);
                    var uploadTag = GetLocalStatusJson(_Valid, localStatus, aColumn.Name);

                    // BuildParameters gets the row's current EditorTag, which it can use to set
                    // the new editor state along with the value.
                    cmd.Parameters = new Parameters[] { BuildParameters(aColumn, aValue, (int)item[ComponentGoodsHologramEditor.EditorTag], uploadTag) };
                    cmd.WhereBuilder = ComponentGoodsHologramEditor.ComponentID == (string)item[ComponentGoodsHologramEditor.ComponentID];
                    // Success counts only when the database reports at least one affected row; the
                    // tag is written below either way.
                    var isUpdate = cmd.ExecuteNonQuery(_Index) > 0;
                    if (isUpdate)
                    {
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    }
                    // A new Update tag is inserted with zeros and a null last argument when the
                    // row has none; otherwise the existing tag is updated with 0L.
                    if (HasNoEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, (long)item[ComponentGoodsHologramEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsHologram, uploadTag, null);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[ComponentGoodsHologramEditor.ComponentID], ELocalMateriayType.ComponentGoodsHologram, (int)item[ComponentGoodsHologramEditor.EditorTag], uploadTag, 0L);
                    }
                }
            }
        }

        private sealed partial class BindContext
        {
            /// <summary>
            /// Carries binding state: the bind level, the bind IDs as one string, the index and a
            /// success counter. No methods operate on it here.
            /// </summary>
            public Progress aProgress;
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;
        }
    }
}
