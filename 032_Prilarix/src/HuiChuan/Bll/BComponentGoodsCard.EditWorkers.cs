/*
 * Runs bulk edits over ComponentGoodsCardEditor rows, one batch of component ids per call, through
 * small nested state classes whose fields are filled before a batch method runs. The delete,
 * replace, insert and URL workers read a batch and ask an edit routine for the changed columns.
 * They then either store a backup through InsertMaterialParameters or update the editor row and
 * insert or update its tag record. ColumnValueUpdater and BindUpdateState write a fixed value and
 * skip rows that already hold it. Progress and success counters shared between batches are changed
 * under the outer class's WordEditLockText lock, and a cancel stops a batch early.
 */
using ComponentEditors;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsCard
    {
        /// <summary>
        /// Holds the settings for one word-delete run. ProcessDeleteBatch only reads these fields;
        /// the shared progress object is the only thing it changes.
        /// </summary>
        private sealed class DeleteBatchWorker
        {
            /// <summary>
            /// Polled through IsCancel before the batch and before each row, and advanced once the
            /// batch has finished.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Its Count, not the size of the batch passed in, is what gets added to progress after
            /// each batch.
            /// </summary>
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;

            /// <summary>
            /// For each row in the batch, ApplyWordEditDelete decides whether anything changes.
            /// Changed rows are then backed up or written with their tag record. A cancel returns
            /// at once and skips the progress update for this batch.
            /// </summary>
            internal void ProcessDeleteBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Fetches only the requested columns for the component ids in this batch, so each
                // call touches one batch of rows.
                foreach (DataReaderItem item in EditorQueries.QueryEditors(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A fresh parameter set for each row keeps one row's edits out of the next
                    // row's update.
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.LocalStatus];
                    // The edit routine fills parameters and returns true only when the row
                    // changes. Rows that return false are not written and have no tag change.
                    if (ApplyWordEditDelete(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        // The recomputed status feeds both branches below, so the backup, the row
                        // update and the tag all carry the same value.
                        string newLocalStatus = ResolveParameterValue(localStatus, parameters);
                        // With NeedBackup set, the changes go to InsertMaterialParameters, and
                        // neither the editor row nor its tag is touched here.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            InsertMaterialParameters(_Index, parameters, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], newLocalStatus);
                        }
                        else
                        {
                            // A row whose EditorTag is 0 gets 2 in the same parameter set, so one
                            // update writes the edit and the tag change together. Any nonzero tag
                            // is left as it is.
                            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag] == 0)
                            {
                                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag, (int?)2, false);
                            }
                            EditorQueries.UpdateEditors(_Index, Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], new Parameters[] { parameters });
                            // The result of HasNoEditorTag picks between creating a tag record and
                            // updating the existing one for this component.
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, EditorQueries.BuildTagFilter((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ETagType.Update, newLocalStatus));
                            }
                            else
                            {
                                // Passes the row's current EditorTag and its Repeat value with the
                                // new status.
                                BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ELocalMateriayType.ComponentGoodsCard, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag], newLocalStatus, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.Repeat]);
                            }
                        }
                    }
                }
                // Read, add and write happen under one lock. Without it, two batches finishing at
                // once could both read 100, each add 50, and leave 150 instead of 200.
                lock (WordEditLockText)
                {
                    int count = MyConvert.ToInt(aProgress.Value, 0);
                    count += Ids.Count;
                    aProgress.SetValue(count);
                }
            }
        }

        /// <summary>
        /// Holds the settings for one word-replace run. It has the same shape as the delete worker,
        /// plus a regex and an accumulator for the replace routine.
        /// </summary>
        private sealed class ReplaceBatchWorker
        {
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Handed unchanged to ReplaceWordEditColumns for every row.
            /// </summary>
            public long Accumulator;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// A single Regex instance shared by every row of the batch.
            /// </summary>
            public Regex _Regex;

            /// <summary>
            /// Follows the same steps as ProcessDeleteBatch, but ReplaceWordEditColumns produces
            /// the changes.
            /// </summary>
            internal void ProcessReplaceBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in EditorQueries.QueryEditors(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.LocalStatus];
                    // Only a true result leads to a backup or an update. The Accumulator and
                    // _Regex values are passed in as they are.
                    if (ReplaceWordEditColumns(Accumulator, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        string newLocalStatus = ResolveParameterValue(localStatus, parameters);
                        // With NeedBackup set, the change is stored through
                        // InsertMaterialParameters and the editor row and its tag are not updated
                        // here.
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            InsertMaterialParameters(_Index, parameters, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], newLocalStatus);
                        }
                        else
                        {
                            // EditorTag 0 becomes 2 in the same update; nonzero tags are kept.
                            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag] == 0)
                            {
                                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag, (int?)2, false);
                            }
                            EditorQueries.UpdateEditors(_Index, Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], new Parameters[] { parameters });
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, EditorQueries.BuildTagFilter((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ETagType.Update, newLocalStatus));
                            }
                            else
                            {
                                // Unlike the delete and insert workers, this call passes 0L where
                                // those pass the row's Repeat value.
                                BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ELocalMateriayType.ComponentGoodsCard, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag], newLocalStatus, 0L);
                            }
                        }
                    }
                }
                // Adds Ids.Count under the shared lock, so concurrent batches do not overwrite
                // each other's additions.
                lock (WordEditLockText)
                {
                    int count = MyConvert.ToInt(aProgress.Value, 0);
                    count += Ids.Count;
                    aProgress.SetValue(count);
                }
            }
        }

        /// <summary>
        /// Holds the settings for one word-insert run, with an accumulator passed through to the
        /// insert routine.
        /// </summary>
        private sealed class InsertBatchWorker
        {
            public Prilarix.Common.Progress aProgress;
            public long Accumulator;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordInsertEditModel wordInsertEditModel;

            /// <summary>
            /// Follows the same steps as ProcessDeleteBatch, with InsertWordEditColumns producing
            /// the changes.
            /// </summary>
            internal void ProcessInsertBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in EditorQueries.QueryEditors(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.LocalStatus];
                    // Only rows that InsertWordEditColumns reports as changed are written or
                    // backed up.
                    if (InsertWordEditColumns(Accumulator, localStatus, item, wordInsertEditModel, ref parameters))
                    {
                        string newLocalStatus = ResolveParameterValue(localStatus, parameters);
                        // With NeedBackup set, the new values go to InsertMaterialParameters
                        // instead of the editor row.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            InsertMaterialParameters(_Index, parameters, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], newLocalStatus);
                        }
                        else
                        {
                            // Sets EditorTag to 2 only when it is currently 0, inside the same
                            // update.
                            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag] == 0)
                            {
                                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag, (int?)2, false);
                            }
                            EditorQueries.UpdateEditors(_Index, Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], new Parameters[] { parameters });
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, EditorQueries.BuildTagFilter((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ETagType.Update, newLocalStatus));
                            }
                            else
                            {
                                // Like the delete worker, this call passes the row's Repeat value
                                // with the current EditorTag.
                                BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ELocalMateriayType.ComponentGoodsCard, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag], newLocalStatus, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress grows by Ids.Count per finished batch under the shared lock. A
                // cancelled batch returns earlier and adds nothing.
                lock (WordEditLockText)
                {
                    int count = MyConvert.ToInt(aProgress.Value, 0);
                    count += Ids.Count;
                    aProgress.SetValue(count);
                }
            }
        }

        /// <summary>
        /// Holds the settings for one URL edit run. Unlike the word workers, it has no backup
        /// option.
        /// </summary>
        private sealed class UrlBatchWorker
        {
            public Prilarix.Common.Progress aProgress;
            public long Accumulator;
            public URLEditModel aModel;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;

            /// <summary>
            /// Reads a batch, applies UrlEditColumns and always writes changed rows straight to the
            /// editor table with a tag update.
            /// </summary>
            internal void ProcessUrlBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (DataReaderItem item in EditorQueries.QueryEditors(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.LocalStatus];
                    // A false result leaves the row and its tag untouched.
                    if (UrlEditColumns(Accumulator, localStatus, item, aModel, ref parameters))
                    {
                        string newLocalStatus = ResolveParameterValue(localStatus, parameters);
                        // With no NeedBackup check, every changed row is updated directly, and
                        // EditorTag 0 becomes 2 as in the other workers.
                        if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag] == 0)
                        {
                            parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag, (int?)2, false);
                        }
                        EditorQueries.UpdateEditors(_Index, Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], new Parameters[] { parameters });
                        if (HasNoEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, EditorQueries.BuildTagFilter((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ETagType.Update, newLocalStatus));
                        }
                        else
                        {
                            // Passes 0L in the last argument, as the replace worker does.
                            BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ELocalMateriayType.ComponentGoodsCard, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag], newLocalStatus, 0L);
                        }
                    }
                }
                // Adds Ids.Count to progress under the shared lock once the whole batch has been
                // handled.
                lock (WordEditLockText)
                {
                    int count = MyConvert.ToInt(aProgress.Value, 0);
                    count += Ids.Count;
                    aProgress.SetValue(count);
                }
            }
        }

        /// <summary>
        /// Predicate holder that matches a column whose Name equals the stored column's Name, for
        /// use in name-based lookups.
        /// </summary>
        private sealed class ColumnDedupeItem
        {
            public SqlColumn item;

            internal bool MatchesColumnName(SqlColumn column)
            {
                return column.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Predicate holder that matches a parameter whose column Name equals aColumn's Name.
        /// </summary>
        private sealed class ColumnMatcher
        {
            public Column aColumn;

            internal bool MatchesParameterColumn(Parameter parameter)
            {
                return parameter.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Predicate holder that matches parameters by column name against one target parameter, so
        /// two parameters for the same column count as equal.
        /// </summary>
        private sealed class ParameterDedupeItem
        {
            public Parameter para;

            internal bool MatchesTargetParameter(Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Sets a single column to one value on every row of an id batch, counting successes in
        /// _SuccessCount.
        /// </summary>
        private sealed class ColumnValueUpdater
        {
            public Prilarix.Common.Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            /// <summary>
            /// Incremented with Interlocked, so batches running at the same time can add to it
            /// without losing counts.
            /// </summary>
            public int _SuccessCount;
            public Prilarix.HuiChuan.Common.ValidResult _Valid;

            /// <summary>
            /// Rows that already hold the value count as successes without a write. Other rows get
            /// the value, a rebuilt status and a tag change through one reused update command.
            /// </summary>
            internal void ApplyColumnUpdate(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Selects the batch's rows through BuildSelectCommand with aColumn as the
                // requested column.
                DataReader reader = BuildSelectCommand(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);
                // One update command serves the whole batch. Its Parameters and WhereBuilder are
                // replaced for each row before it runs.
                Command command = Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.Update();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        // Progress goes up by one per row before the row is handled, so skipped,
                        // unchanged and written rows all count. Batch workers instead add a whole
                        // batch at the end.
                        lock (WordEditLockText)
                        {
                            int count = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref count);
                            aProgress.SetValue(count);
                        }
                    }
                    object value = item[aColumn];
                    // When both the stored and the new value are non-null and CheckValue finds
                    // them matching, the row counts as a success with no write and no tag change.
                    // A null on either side always leads to a write.
                    if (value != null && aValue != null && BTag.CheckValue(aColumn, value, aValue))
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    else
                    {
                        // The stored status is JSON. It is parsed into a list so
                        // BuildLocalStatusJson can rebuild it for this column using _Valid.
                        List<Prilarix.HuiChuan.Common.LocalStatusModel> localStatus = MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>((string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.LocalStatus]);
                        string newLocalStatus = BuildLocalStatusJson(_Valid, localStatus, aColumn.Name);
                        // BuildEditorParameters gets the row's current EditorTag with the new
                        // value and status.
                        command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag], newLocalStatus) };
                        command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID];
                        // Only an update that changed at least one row adds to the success count.
                        if (command.ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // The tag record is inserted or updated even when the update above changed
                        // no rows.
                        if (HasNoEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentGoodsCard, newLocalStatus, null);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ELocalMateriayType.ComponentGoodsCard, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag], newLocalStatus, 0L);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets ComponentLevel and ComponentBindings together on a batch of rows, collecting the
        /// updates and tag writes so that each kind is sent in one call.
        /// </summary>
        private sealed class BindUpdateState
        {
            public Prilarix.Common.Progress aProgress;
            public Prilarix.HuiChuan.Common.EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;

            /// <summary>
            /// Builds the update and tag commands for all rows first, then runs the updates, then
            /// the tags. A cancel inside the loop returns before any command runs, so nothing from
            /// this batch is written and progress is not advanced.
            /// </summary>
            internal void ApplyBindingUpdates(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Reads the bindings and level columns for the batch's ids through
                // BuildSelectCommand.
                DataReader reader = BuildSelectCommand(ids, new Column[] { Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentBindings, Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentLevel }).ExecuteDataReader(_Index);
                List<Command> updateCommands = new List<Command>();
                List<Command> tagCommands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object level = item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentLevel];
                    // A row is skipped only when both its level and its bindings already match.
                    // For example, a matching level with different bindings still rewrites both
                    // columns.
                    if (BTag.CheckValue(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentLevel, level, (int)aBindLevel))
                    {
                        object bindings = item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentBindings];
                        if (BTag.CheckValue(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentBindings, bindings, aBindIDs))
                        {
                            continue;
                        }
                    }
                    // Both columns go into the parameter set even when only one of them differs.
                    ParameterArray parameters = new ParameterArray();
                    BTag.GetParameter(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentLevel, (int)aBindLevel, ref parameters, true);
                    BTag.GetParameter(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentBindings, aBindIDs, ref parameters, true);
                    // EditorTag 0 is raised to 2 in the same command; nonzero tags are left.
                    if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag] == 0)
                    {
                        parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag, (int?)2, false);
                    }
                    updateCommands.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.Update(parameters, Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID]));
                    bool noTag = HasNoEditorTag(_Index, item);
                    // The tag command carries the row's stored status unchanged, because this
                    // update does not rebuild it.
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.LocalStatus];
                    if (noTag)
                    {
                        tagCommands.Add(BTag.InsertTagCommand((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentGoodsCard, localStatus, null));
                    }
                    else
                    {
                        tagCommands.Add(BTag.UpdateTagCommand((long)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID], ELocalMateriayType.ComponentGoodsCard, (int)item[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag], localStatus, 0L));
                    }
                }
                if (updateCommands.Count > 0)
                {
                    // The affected-row total from the single batched call becomes the success
                    // count for this batch. It is added under the lock because _SuccessCount is
                    // shared across batches.
                    int updated = Operation.ExecuteNonQuery(_Index, updateCommands.ToArray());
                    lock (WordEditLockText)
                    {
                        _SuccessCount += updated;
                    }
                }
                // Tag commands run only after the editor updates, and their row counts are not
                // added to the success count.
                if (tagCommands.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, tagCommands.ToArray());
                }
                // Progress grows by the size of the ids batch actually passed in, and only when a
                // progress object exists.
                lock (WordEditLockText)
                {
                    if (aProgress != null)
                    {
                        int count = MyConvert.ToInt(aProgress.Value, 0);
                        count += ids.Count;
                        aProgress.SetValue(count);
                    }
                }
            }
        }

        /// <summary>
        /// Predicate holder for finding status entries whose ColumnName exactly equals ValidColumn.
        /// </summary>
        private sealed class ValidColumnFilter
        {
            public string ValidColumn;

            internal bool IsValidColumnModel(Prilarix.HuiChuan.Common.LocalStatusModel model)
            {
                return model.ColumnName == ValidColumn;
            }

            /// <summary>
            /// Applies exactly the same test as IsValidColumnModel.
            /// </summary>
            internal bool IsValidColumnEntry(Prilarix.HuiChuan.Common.LocalStatusModel model)
            {
                return model.ColumnName == ValidColumn;
            }
        }

        private sealed partial class BatchProgressState
        {
            /// <summary>
            /// The success counter is a plain int field, so any writer running alongside others
            /// needs Interlocked or the shared lock, as the classes above use.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;
        }
    }
}
