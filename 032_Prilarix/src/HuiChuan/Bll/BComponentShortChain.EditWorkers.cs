/*
 * Workers that apply one batch of component IDs at a time to the component short-chain editor rows
 * and keep each row's tag record in step. The delete, replace, insert and URL workers share one
 * pattern: read the batch's editor rows, let a row routine fill a fresh ParameterArray, then write
 * a backup or update the editor row and insert or refresh its tag. ValueValidationWorker and
 * BindLevelWorker write a given column value, or a level plus binding IDs, only where the stored
 * data differs, and count successes in _SuccessCount. The edit workers and BindLevelWorker advance
 * the shared Progress once per batch under _Lock; ValueValidationWorker advances it once per row.
 * The small matcher classes hold one value so their methods can act as single-argument predicates.
 */
using ComponentShortChainData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BComponentShortChain
    {
        private sealed partial class ComponentRemoveContext
        {
            /// <summary>
            /// Reads the editor rows for the IDs in list and lets BuildDeleteEditParameters decide
            /// per row whether anything changes; only changed rows are written, as a backup or as
            /// an editor update plus a tag write.
            /// </summary>
            internal void ProcessDeleteEdits(List<long> list)
            {
                // A cancelled run issues no query for this batch and also skips the progress bump
                // at the end.
                if (aProgress is not null && aProgress.IsCancel) return;
                // The filter built from list limits the read to this batch, and _Columns sets
                // which editor columns each item carries.
                foreach (DataReaderItem item in ComponentShortChainQueries.SelectEditors(_Index, _Columns.ToArray(), HuiChuan.ComponentShortChainEditor.ComponentID == list.ToArray()).Read())
                {
                    // Cancelling here leaves rows already written in this batch as they are and
                    // skips the progress bump, so progress then undercounts the batch.
                    if (aProgress is not null && aProgress.IsCancel) return;
                    // A fresh ParameterArray per row keeps one row's columns out of the next row's
                    // update.
                    ParameterArray parameters = new ParameterArray();
                    // The raw LocalStatus text goes to the row builder and later to
                    // GetParameterValue, which derives the _Eff text from it and the new
                    // parameters.
                    string _LocalStatus = (string)item[HuiChuan.ComponentShortChainEditor.LocalStatus];
                    // A false result means the row needs no change and is skipped with no editor
                    // or tag write.
                    if (BuildDeleteEditParameters(_LocalStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        // _Eff is the value stored with the backup, or passed to the tag insert or
                        // update.
                        string _Eff = GetParameterValue(_LocalStatus, parameters);
                        // With NeedBackup set, only InsertParameters runs: the editor row and its
                        // tag are left unchanged.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            InsertParameters(_Index, parameters, (long)item[HuiChuan.ComponentShortChainEditor.ComponentID], _Eff);
                        }
                        else
                        {
                            // A row whose EditorTag is 0 also gets EditorTag set to Update in the
                            // same write; a nonzero tag is left as it was.
                            if ((int)item[HuiChuan.ComponentShortChainEditor.EditorTag] == 0)
                            {
                                parameters.Add(HuiChuan.ComponentShortChainEditor.EditorTag, (int)Prilarix.HuiChuan.ETagType.Update, false);
                            }
                            // The one-element Parameters array applies this row's changes,
                            // filtered on this row's ComponentID.
                            ComponentShortChainQueries.UpdateEditors(_Index, HuiChuan.ComponentShortChainEditor.ComponentID == (string)item[HuiChuan.ComponentShortChainEditor.ComponentID], new Parameters[] { parameters });
                            // IsEditorTagClear is given the item read before the update, so the
                            // choice between inserting and updating a tag rests on the row's
                            // earlier state.
                            if (IsEditorTagClear(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentShortChainQueries.BuildTagParameters((long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ETagType.Update, _Eff));
                            }
                            else
                            {
                                // Here the row's own EditorTag and Repeat go to UpdateTag; the
                                // replace and URL workers pass 0 in place of Repeat.
                                BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ELocalMateriayType.ComponentShortChain, (int)item[HuiChuan.ComponentShortChainEditor.EditorTag], _Eff, (long)item[HuiChuan.ComponentShortChainEditor.Repeat]);
                            }
                        }
                    }
                }
                // Progress moves once per finished batch, not per row.
                if (aProgress is not null)
                {
                    // _Lock serialises the read, add and SetValue so two batches finishing
                    // together don't overwrite each other's count.
                    lock (_Lock)
                    {
                        int _value = MyConvert.ToInt(aProgress.Value);
                        // The amount added is Ids.Count, taken from the field, not the size of
                        // list.
                        _value += Ids.Count;
                        aProgress.SetValue(_value);
                    }
                }
            }
        }

        /// <summary>
        /// Same per-batch flow as ProcessDeleteEdits, with WordEditReplaceRow building the changes;
        /// the caller must set every field before calling ProcessReplaceEdits, since none has a
        /// default the method can use.
        /// </summary>
        private sealed class ReplaceEditWorker
        {
            public Progress aProgress;
            /// <summary>
            /// Passed through to WordEditReplaceRow for each row.
            /// </summary>
            public long accuracy;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// Passed with the model to WordEditReplaceRow; the shown code doesn't read it
            /// directly.
            /// </summary>
            public Regex _Regex;

            internal void ProcessReplaceEdits(List<long> list)
            {
                if (aProgress is not null && aProgress.IsCancel) return;
                // The filter is built once for the batch and handed to the select.
                WhereBuilder whereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == list.ToArray();
                foreach (DataReaderItem item in ComponentShortChainQueries.SelectEditors(_Index, _Columns.ToArray(), whereBuilder).Read())
                {
                    if (aProgress is not null && aProgress.IsCancel) return;
                    ParameterArray parameters = new ParameterArray();
                    string _LocalStatus = (string)item[HuiChuan.ComponentShortChainEditor.LocalStatus];
                    // A true result means the replace changed something in this row and parameters
                    // now holds the new column values.
                    if (WordEditReplaceRow(accuracy, _LocalStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        string _Eff = GetParameterValue((string)item[HuiChuan.ComponentShortChainEditor.LocalStatus], parameters);
                        // Backup mode stores the edit through InsertParameters and writes neither
                        // the editor row nor the tag.
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            InsertParameters(_Index, parameters, (long)item[HuiChuan.ComponentShortChainEditor.ComponentID], _Eff);
                        }
                        else
                        {
                            // A 0 EditorTag is raised to Update together with the edit, so the row
                            // carries a tag type before a tag record is written.
                            if ((int)item[HuiChuan.ComponentShortChainEditor.EditorTag] == 0)
                            {
                                parameters.Add(HuiChuan.ComponentShortChainEditor.EditorTag, (int)Prilarix.HuiChuan.ETagType.Update, false);
                            }
                            ComponentShortChainQueries.UpdateEditors(_Index, HuiChuan.ComponentShortChainEditor.ComponentID == (string)item[HuiChuan.ComponentShortChainEditor.ComponentID], new Parameters[] { parameters });
                            // The pre-update item decides between inserting a new Update tag and
                            // refreshing the existing one with the new _Eff.
                            if (IsEditorTagClear(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentShortChainQueries.BuildTagParameters((long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ETagType.Update, _Eff));
                            }
                            else
                            {
                                // UpdateTag gets 0 as its last argument here, where the delete and
                                // insert paths pass the row's Repeat value.
                                BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ELocalMateriayType.ComponentShortChain, (int)item[HuiChuan.ComponentShortChainEditor.EditorTag], _Eff, 0);
                            }
                        }
                    }
                }
                if (aProgress is not null)
                {
                    // Guards the shared progress value across concurrent batches.
                    lock (_Lock)
                    {
                        int _value = MyConvert.ToInt(aProgress.Value);
                        _value += Ids.Count;
                        aProgress.SetValue(_value);
                    }
                }
            }
        }

        /// <summary>
        /// Insert counterpart of ReplaceEditWorker: WordInsertRow builds the row changes, with no
        /// regex involved.
        /// </summary>
        private sealed class InsertEditWorker
        {
            public Progress aProgress;
            public long accuracy;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordInsertEditModel wordInsertEditModel;

            internal void ProcessInsertEdits(List<long> list)
            {
                if (aProgress is not null && aProgress.IsCancel) return;
                WhereBuilder whereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == list.ToArray();
                foreach (DataReaderItem item in ComponentShortChainQueries.SelectEditors(_Index, _Columns.ToArray(), whereBuilder).Read())
                {
                    if (aProgress is not null && aProgress.IsCancel) return;
                    ParameterArray parameters = new ParameterArray();
                    string _LocalStatus = (string)item[HuiChuan.ComponentShortChainEditor.LocalStatus];
                    // Only rows WordInsertRow reports as changed go on to the backup or update
                    // step.
                    if (WordInsertRow(accuracy, _LocalStatus, item, wordInsertEditModel, ref parameters))
                    {
                        string _Eff = GetParameterValue((string)item[HuiChuan.ComponentShortChainEditor.LocalStatus], parameters);
                        // As in the other edit workers, backup mode stops after InsertParameters.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            InsertParameters(_Index, parameters, (long)item[HuiChuan.ComponentShortChainEditor.ComponentID], _Eff);
                        }
                        else
                        {
                            if ((int)item[HuiChuan.ComponentShortChainEditor.EditorTag] == 0)
                            {
                                parameters.Add(HuiChuan.ComponentShortChainEditor.EditorTag, (int)Prilarix.HuiChuan.ETagType.Update, false);
                            }
                            ComponentShortChainQueries.UpdateEditors(_Index, HuiChuan.ComponentShortChainEditor.ComponentID == (string)item[HuiChuan.ComponentShortChainEditor.ComponentID], new Parameters[] { parameters });
                            if (IsEditorTagClear(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentShortChainQueries.BuildTagParameters((long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ETagType.Update, _Eff));
                            }
                            else
                            {
                                // Like the delete path, the row's Repeat value is passed to
                                // UpdateTag.
                                BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ELocalMateriayType.ComponentShortChain, (int)item[HuiChuan.ComponentShortChainEditor.EditorTag], _Eff, (long)item[HuiChuan.ComponentShortChainEditor.Repeat]);
                            }
                        }
                    }
                }
                if (aProgress is not null)
                {
                    // Same locked progress bump as the other edit workers.
                    lock (_Lock)
                    {
                        int _value = MyConvert.ToInt(aProgress.Value);
                        _value += Ids.Count;
                        aProgress.SetValue(_value);
                    }
                }
            }
        }

        /// <summary>
        /// Applies URL edits per batch; unlike the word workers it has no backup mode, so every row
        /// URL changes is updated in place and tagged.
        /// </summary>
        private sealed class UrlEditWorker
        {
            public Progress aProgress;
            public long accuracy;
            /// <summary>
            /// Handed to URL for each row together with accuracy and the row's LocalStatus.
            /// </summary>
            public URLEditModel aModel;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;

            internal void ProcessUrlEdits(List<long> list)
            {
                if (aProgress is not null && aProgress.IsCancel) return;
                foreach (DataReaderItem item in ComponentShortChainQueries.SelectEditors(_Index, _Columns.ToArray(), HuiChuan.ComponentShortChainEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress is not null && aProgress.IsCancel) return;
                    ParameterArray parameters = new ParameterArray();
                    string _LocalStatus = (string)item[HuiChuan.ComponentShortChainEditor.LocalStatus];
                    // URL fills parameters and returns true only when this row needs an update.
                    if (URL(accuracy, _LocalStatus, item, aModel, ref parameters))
                    {
                        string _Eff = GetParameterValue(_LocalStatus, parameters);
                        // A 0 EditorTag becomes Update in the same write.
                        if ((int)item[HuiChuan.ComponentShortChainEditor.EditorTag] == 0)
                        {
                            parameters.Add(HuiChuan.ComponentShortChainEditor.EditorTag, (int)Prilarix.HuiChuan.ETagType.Update, false);
                        }
                        ComponentShortChainQueries.UpdateEditors(_Index, HuiChuan.ComponentShortChainEditor.ComponentID == (string)item[HuiChuan.ComponentShortChainEditor.ComponentID], new Parameters[] { parameters });
                        // The item read before the update decides between InsertTag and UpdateTag.
                        if (IsEditorTagClear(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentShortChainQueries.BuildTagParameters((long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ETagType.Update, _Eff));
                        }
                        else
                        {
                            // As in the replace path, 0 is passed as the last UpdateTag argument.
                            BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ELocalMateriayType.ComponentShortChain, (int)item[HuiChuan.ComponentShortChainEditor.EditorTag], _Eff, 0);
                        }
                    }
                }
                if (aProgress is not null)
                {
                    // Locked so concurrent batches each add their count to the shared progress.
                    lock (_Lock)
                    {
                        int _value = MyConvert.ToInt(aProgress.Value);
                        _value += Ids.Count;
                        aProgress.SetValue(_value);
                    }
                }
            }
        }

        /// <summary>
        /// Holds a SqlColumn so MatchesSqlColumnName can serve as a one-argument predicate over
        /// other columns.
        /// </summary>
        private sealed class SqlColumnNameMatcher
        {
            public SqlColumn item;

            internal bool MatchesSqlColumnName(SqlColumn a)
            {
                // string.Equals is an ordinal, case-sensitive compare; a null Name on a throws
                // NullReferenceException.
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Holds a Column so MatchesColumnName can test whether a Parameter targets that column.
        /// </summary>
        private sealed class ColumnNameMatcher
        {
            public Column aColumn;

            internal bool MatchesColumnName(Parameter a)
            {
                // Compares the parameter's column name with aColumn's name, ordinal and
                // case-sensitive.
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Holds a Parameter so parameters aimed at the same column can be matched by name.
        /// </summary>
        private sealed class ParameterColumnMatcher
        {
            public Parameter para;

            internal bool MatchesParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Sets aColumn to aValue across a batch: rows already holding the value count as successes
        /// untouched, and every other row gets the value, a rebuilt LocalStatus and a tag write.
        /// </summary>
        private sealed class ValueValidationWorker
        {
            public Progress aProgress;
            public Column aColumn;
            /// <summary>
            /// When null, the equality check is skipped and every row in the batch is rewritten.
            /// </summary>
            public object aValue;
            public DBIndex _Index;
            /// <summary>
            /// Public so the caller can read the total once all batches finish; changed only
            /// through Interlocked.
            /// </summary>
            public int _SuccessCount;
            public ValidResult _Valid;

            /// <summary>
            /// The select names only aColumn, yet the loop also reads LocalStatus, EditorTag and
            /// ComponentID from each item.
            /// </summary>
            internal void ValidateValues(List<long> ids)
            {
                if (aProgress is not null && aProgress.IsCancel)
                    return;
                DataReader _DataReader = BuildEditorSelect(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);
                // One Update command is reused for every row, with Parameters and WhereBuilder
                // replaced before each execute.
                Command _Command = HuiChuan.ComponentShortChainEditor.Update();
                foreach (DataReaderItem item in _DataReader.Read())
                {
                    // Progress here moves by one per row read, unlike the edit workers' per-batch
                    // step.
                    if (aProgress is not null)
                    {
                        if (aProgress.IsCancel) return;
                        // The read, increment and SetValue happen under _Lock so concurrent
                        // batches each add one.
                        lock (_Lock)
                        {
                            int _value = MyConvert.ToInt(aProgress.Value);
                            Interlocked.Increment(ref _value);
                            aProgress.SetValue(_value);
                        }
                    }
                    object obj = item[aColumn];
                    // If either the stored value or aValue is null, no equality check runs and the
                    // row falls through to the rewrite; a null stored value with a non-null aValue
                    // is always rewritten.
                    if (obj is not null && aValue is not null)
                    {
                        // A match counts as a success without any database write or tag change.
                        if (BTag.CheckValue(aColumn, obj, aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                    }
                    // The row's LocalStatus JSON is parsed so BuildLocalStatusJson can rebuild it
                    // for aColumn using _Valid.
                    List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuiChuan.ComponentShortChainEditor.LocalStatus]);
                    string _Eff = BuildLocalStatusJson(_Valid, localStatusModels, aColumn.Name);
                    // BuildEditorParameters gets the row's EditorTag so the new parameters reflect
                    // its current tag state.
                    _Command.Parameters = new Parameters[] {
                        BuildEditorParameters(aColumn,aValue,(int)item[HuiChuan.ComponentShortChainEditor.EditorTag],_Eff)
                    };
                    _Command.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == (string)item[HuiChuan.ComponentShortChainEditor.ComponentID];
                    // Success is counted only when the update touched at least one row.
                    if (_Command.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    // The tag is written whether or not the update affected a row.
                    if (IsEditorTagClear(_Index, item))
                    {
                        // A new Update tag stores the rebuilt _Eff.
                        BTag.InsertTag(_Index, (long)item[HuiChuan.ComponentShortChainEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentShortChain, _Eff, null);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ELocalMateriayType.ComponentShortChain, (int)item[HuiChuan.ComponentShortChainEditor.EditorTag], _Eff, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Sets ComponentLevel to aBindLevel and ComponentBindings to aBindIDs for a batch, queuing
        /// editor and tag commands and running them together after the loop.
        /// </summary>
        private sealed class BindLevelWorker
        {
            public Progress aProgress;
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            /// <summary>
            /// Public so the caller can read the total after all batches; updated under _Lock.
            /// </summary>
            public int _SuccessCount;

            internal void ProcessBindings(List<long> ids)
            {
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }
                // Only the level and binding columns are named in the select; EditorTag,
                // LocalStatus and ComponentID are read from each item as well.
                DataReader _DataReader = BuildEditorSelect(ids, new Column[] { HuiChuan.ComponentShortChainEditor.ComponentBindings, HuiChuan.ComponentShortChainEditor.ComponentLevel }).ExecuteDataReader(_Index);
                List<Command> _Commands = new List<Command>();
                List<Command> _TagCommands = new List<Command>();
                foreach (DataReaderItem item in _DataReader.Read())
                {
                    // Cancelling mid-loop returns before either command list runs, so nothing from
                    // this batch is written.
                    if (aProgress is not null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object data1 = item[HuiChuan.ComponentShortChainEditor.ComponentLevel];
                    // A row is skipped only when both the level and the bindings already match; a
                    // matching level with different bindings still gets both columns written.
                    if (BTag.CheckValue(HuiChuan.ComponentShortChainEditor.ComponentLevel, data1, (int)aBindLevel))
                    {
                        object data2 = item[HuiChuan.ComponentShortChainEditor.ComponentBindings];
                        if (BTag.CheckValue(HuiChuan.ComponentShortChainEditor.ComponentBindings, data2, aBindIDs))
                        {
                            continue;
                        }
                    }
                    ParameterArray parameters = new ParameterArray();
                    // Both columns are always written together, even when only one of them
                    // differs.
                    BTag.GetParameter(HuiChuan.ComponentShortChainEditor.ComponentLevel, (int)aBindLevel, ref parameters, true);
                    BTag.GetParameter(HuiChuan.ComponentShortChainEditor.ComponentBindings, aBindIDs, ref parameters, true);
                    // A 0 EditorTag is set to Update in the same command.
                    if ((int)item[HuiChuan.ComponentShortChainEditor.EditorTag] == 0)
                    {
                        parameters.Add(HuiChuan.ComponentShortChainEditor.EditorTag, (int)Prilarix.HuiChuan.ETagType.Update, false);
                    }
                    // Commands are collected rather than run, so all editor updates for the batch
                    // go out in one call.
                    _Commands.Add(HuiChuan.ComponentShortChainEditor.Update(parameters, HuiChuan.ComponentShortChainEditor.ComponentID == (string)item[HuiChuan.ComponentShortChainEditor.ComponentID]));
                    bool _IsInsert = IsEditorTagClear(_Index, item);
                    // The tag carries the row's existing LocalStatus; no new status is built for a
                    // binding change.
                    string _Localstatus = (string)item[HuiChuan.ComponentShortChainEditor.LocalStatus];
                    if (_IsInsert)
                    {
                        _TagCommands.Add(BTag.InsertTagCommand((long)item[HuiChuan.ComponentShortChainEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentShortChain, _Localstatus, null));
                    }
                    else
                    {
                        _TagCommands.Add(BTag.UpdateTagCommand((long)item[HuiChuan.ComponentShortChainEditor.ComponentID], ELocalMateriayType.ComponentShortChain, (int)item[HuiChuan.ComponentShortChainEditor.EditorTag], _Localstatus, 0));
                    }
                }
                // An empty list means every row already matched, so no call is made.
                if (_Commands.Count > 0)
                {
                    // _SuccessCount grows by the affected-row total from the batched call, under
                    // _Lock because batches may finish together.
                    int _num = Operation.ExecuteNonQuery(_Index, _Commands.ToArray());
                    lock (_Lock)
                    {
                        _SuccessCount += _num;
                    }
                }
                if (_TagCommands.Count > 0)
                {
                    // Tag commands run after the editor updates, and their result is not counted.
                    Operation.ExecuteNonQuery(_Index, _TagCommands.ToArray());
                }
                if (aProgress is not null)
                {
                    lock (_Lock)
                    {
                        int _value = MyConvert.ToInt(aProgress.Value);
                        // Here the batch's own ids.Count is added, not a shared Ids field.
                        _value += ids.Count;
                        aProgress.SetValue(_value);
                    }
                }
            }
        }

        /// <summary>
        /// Holds a column name so LocalStatusModel entries for that column can be picked out; both
        /// methods apply the same ordinal test.
        /// </summary>
        private sealed class ValidColumnMatcher
        {
            public string ValidColumn;

            internal bool IsValidColumn(LocalStatusModel e)
            {
                // Uses the string == operator, an ordinal compare where two nulls count as equal.
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidColumnAgain(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }

        private sealed partial class ComponentShortChainWorker
        {
            /// <summary>
            /// Shared progress, success counter and database index for this worker.
            /// </summary>
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;
        }
    }
}
