/*
 * Applies batched edits of the kinds named common, delete, replace, insert and URL to component
 * rows, with one task class per kind, each working on one list of component IDs at a time. Every
 * task reads the listed rows with its column set and lets an edit-specific helper fill a
 * ParameterArray. When the helper reports a change, the task either stores the parameters as a
 * backup record or writes them to the row and then inserts or updates the row's tag entry.
 * Cancellation is checked on the shared Progress before and during a batch, and once the batch
 * ends its value is raised under a lock on LocalStatusKey. Three small predicate holders match
 * columns or parameters by column name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ComponentData;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 组件
    /// </summary>
    public partial class BComponentIosApp
    {
        private sealed partial class CommonEditTask
        {
            public Prilarix.Common.Progress aProgress;
            public Prilarix.Data.V3.DBIndex _Index;
            /// <summary>
            /// Processes one batch. The rows for every ID in list are selected in one query and
            /// handled one at a time as they are read.
            /// </summary>
            internal void ApplyCommonEdits(List<long> list)
            {
                // Checked before the query so that a batch cancelled earlier reads nothing.
                // Returning here also skips the progress increment at the end.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (DataReaderItem item in ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentIosAppEditor.ComponentID == list.ToArray()).Read())
                {
                    // Checked again for each row, so a cancel stops in mid-batch. Rows already
                    // written stay written, and progress is not advanced for this batch.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // A fresh ParameterArray for each row keeps one row's values out of the next
                    // row's update.
                    ParameterArray parameters = new ParameterArray();

                    string localState = item[ComponentIosAppEditor.LocalStatus];

                    // The helper fills parameters only with the columns it changes. A false result
                    // leaves the row and its tag untouched.
                    if (ApplyWordEditValues(ContextId, localState, item, wordCommonEditModel, ref parameters))
                    {
                        // localState is read once and used both by the helper and to derive the
                        // tag value.
                        string tagVal = GetParameterValue(localState, parameters);

                        // In backup mode the parameters go to InsertComponentParameters together
                        // with the component ID and tag value. The component row itself is not
                        // updated here, and no tag is written.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertComponentParameters(_Index, parameters, item[ComponentIosAppEditor.ComponentID], tagVal);
                        }
                        else
                        {
                            // For example, a row read with EditorTag 0 gets EditorTag 2 in the
                            // same update as its edited values. A nonzero tag is left as it was.
                            if (item[ComponentIosAppEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentIosAppEditor.EditorTag, 2, false);
                            }

                            // The update is limited to this row's ComponentID and sets only the
                            // columns that the helper and the step above added.
                            ComponentQueries.UpdateWhere(_Index, ComponentIosAppEditor.ComponentID == item[ComponentIosAppEditor.ComponentID], new Parameters[] { parameters });

                            // HasZeroEditorTag decides between inserting a new Update tag and
                            // updating the existing tag entry.
                            if (HasZeroEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentQueries.BuildTagParameters(item[ComponentIosAppEditor.ComponentID], ETagType.Update, tagVal));
                            }
                            else
                            {
                                // item still holds the values read before the update, so the
                                // EditorTag passed here is the old one, not the 2 just written.
                                BTag.UpdateTag(_Index, item[ComponentIosAppEditor.ComponentID], ELocalMateriayType.ComponentIosApp, item[ComponentIosAppEditor.EditorTag], tagVal, item[ComponentIosAppEditor.Repeat]);
                            }
                        }
                    }
                }

                // The lock makes the read, add and set one step for every task that locks
                // LocalStatusKey. Without it, two batches ending together could both read 40, and
                // one increment would be lost.
                lock (LocalStatusKey)
                {
                    int count = aProgress.Value.ToInt();

                    // This adds the batch size. With value 40 and a batch of 25 IDs, progress
                    // becomes 65.
                    count += list.Count;

                    aProgress.SetValue(count);
                }
            }
        }

        /// <summary>
        /// Follows the same per-row flow as the common edit task, except that the values come from
        /// wordDeleteEditModel and the helper takes no ContextId.
        /// </summary>
        private sealed class DeleteEditTask
        {
            public Progress aProgress;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;

            internal void ApplyDeleteEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (DataReaderItem item in ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentIosAppEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    ParameterArray parameters = new ParameterArray();

                    string localState = item[ComponentIosAppEditor.LocalStatus];

                    // The row's LocalStatus and the delete model decide which parameters are set.
                    // A false result means the row needs no change.
                    if (ApplyWordDeleteValues(localState, item, wordDeleteEditModel, ref parameters))
                    {
                        string tagVal = GetParameterValue(localState, parameters);

                        if (wordDeleteEditModel.NeedBackup)
                        {
                            InsertComponentParameters(_Index, parameters, item[ComponentIosAppEditor.ComponentID], tagVal);
                        }
                        else
                        {
                            if (item[ComponentIosAppEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentIosAppEditor.EditorTag, 2, false);
                            }

                            ComponentQueries.UpdateWhere(_Index, ComponentIosAppEditor.ComponentID == item[ComponentIosAppEditor.ComponentID], new Parameters[] { parameters });

                            if (HasZeroEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentQueries.BuildTagParameters(item[ComponentIosAppEditor.ComponentID], ETagType.Update, tagVal));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, item[ComponentIosAppEditor.ComponentID], ELocalMateriayType.ComponentIosApp, item[ComponentIosAppEditor.EditorTag], tagVal, item[ComponentIosAppEditor.Repeat]);
                            }
                        }
                    }
                }

                lock (LocalStatusKey)
                {
                   // This line can only run when aProgress is set, because it reads
                   // aProgress.Value directly.
                   int count = aProgress.Value.ToInt();

                    // Progress advances by the size of Ids, not of list. With value 40 and 100
                    // Ids, the value becomes 140 after this batch.
                    count += Ids.Count;

                    aProgress.SetValue(count);
                }
            }
        }

        /// <summary>
        /// Follows the same per-row flow for replacements. The regex and the replace model are
        /// handed to the helper for every row of the batch.
        /// </summary>
        private sealed class ReplaceEditTask
        {
            public Progress aProgress;
            public long ContextId;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// A single Regex instance serves every row. .NET Regex instances can be used for
            /// matching from several threads at once.
            /// </summary>
            public System.Text.RegularExpressions.Regex _Regex;

            internal void ApplyReplaceEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (DataReaderItem item in ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentIosAppEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    ParameterArray parameters = new ParameterArray();

                    string localState = item[ComponentIosAppEditor.LocalStatus];

                    if (ApplyWordReplace(ContextId, localState, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        // This reads LocalStatus from item again, which is the same value already
                        // held in localState.
                        string tagVal = GetParameterValue(item[ComponentIosAppEditor.LocalStatus], parameters);

                        if (wordReplaceEditModel.NeedBackup)
                        {
                            InsertComponentParameters(_Index, parameters, item[ComponentIosAppEditor.ComponentID], tagVal);
                        }
                        else
                        {
                            if (item[ComponentIosAppEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentIosAppEditor.EditorTag, 2, false);
                            }

                            ComponentQueries.UpdateWhere(_Index, ComponentIosAppEditor.ComponentID == item[ComponentIosAppEditor.ComponentID], new Parameters[] { parameters });

                            if (HasZeroEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentQueries.BuildTagParameters(item[ComponentIosAppEditor.ComponentID], ETagType.Update, tagVal));
                            }
                            else
                            {
                                // The final argument is 0 here, whereas the common, delete and
                                // insert tasks pass the row's Repeat value.
                                BTag.UpdateTag(_Index, item[ComponentIosAppEditor.ComponentID], ELocalMateriayType.ComponentIosApp, item[ComponentIosAppEditor.EditorTag], tagVal, 0);
                            }
                        }
                    }
                }

                lock (LocalStatusKey)
                {
                    int count = aProgress.Value.ToInt();

                    // As in the other tasks except the common one, the increment is the size of
                    // Ids rather than of the batch.
                    count += Ids.Count;

                    aProgress.SetValue(count);
                }
            }
        }

        /// <summary>
        /// Follows the same per-row flow for insertions driven by wordInsertEditModel. The final
        /// UpdateTag call passes the row's Repeat value.
        /// </summary>
        private sealed class InsertEditTask
        {
            public Progress aProgress;
            public long ContextId;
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

                foreach (DataReaderItem item in ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentIosAppEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    ParameterArray parameters = new ParameterArray();

                    string localState = item[ComponentIosAppEditor.LocalStatus];

                    // ContextId is passed along with the row and model, so the inserted values may
                    // depend on the context as well as on the row.
                    if (ApplyWordInsert(ContextId, localState, item, wordInsertEditModel, ref parameters))
                    {
                        string tagVal = GetParameterValue(item[ComponentIosAppEditor.LocalStatus], parameters);

                        if (wordInsertEditModel.NeedBackup)
                        {
                            InsertComponentParameters(_Index, parameters, item[ComponentIosAppEditor.ComponentID], tagVal);
                        }
                        else
                        {
                            if (item[ComponentIosAppEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentIosAppEditor.EditorTag, 2, false);
                            }

                            ComponentQueries.UpdateWhere(_Index, ComponentIosAppEditor.ComponentID == item[ComponentIosAppEditor.ComponentID], new Parameters[] { parameters });

                            if (HasZeroEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentQueries.BuildTagParameters(item[ComponentIosAppEditor.ComponentID], ETagType.Update, tagVal));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, item[ComponentIosAppEditor.ComponentID], ELocalMateriayType.ComponentIosApp, item[ComponentIosAppEditor.EditorTag], tagVal, item[ComponentIosAppEditor.Repeat]);
                            }
                        }
                    }
                }

                lock (LocalStatusKey)
                {
                    int count = aProgress.Value.ToInt();

                    count += Ids.Count;

                    aProgress.SetValue(count);
                }
            }
        }

        /// <summary>
        /// Applies URL edits described by aModel. Unlike the word tasks, it has no backup branch,
        /// so every change the helper reports is written directly to the row.
        /// </summary>
        private sealed class UrlEditState
        {
            public Progress aProgress;
            public long ContextId;
            public URLEditModel aModel;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;

            internal void ApplyUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (DataReaderItem item in ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentIosAppEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    ParameterArray parameters = new ParameterArray();

                    string localState = item[ComponentIosAppEditor.LocalStatus];

                    if (ApplyUrlEdit(ContextId, localState, item, aModel, ref parameters))
                    {
                        string tagVal = GetParameterValue(localState, parameters);

                        // As in the other tasks, a row still at EditorTag 0 is switched to 2 in
                        // the same update.
                        if (item[ComponentIosAppEditor.EditorTag] == 0)
                        {
                            parameters.Add(ComponentIosAppEditor.EditorTag, 2, false);
                        }

                        ComponentQueries.UpdateWhere(_Index, ComponentIosAppEditor.ComponentID == item[ComponentIosAppEditor.ComponentID], new Parameters[] { parameters });

                        if (HasZeroEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentQueries.BuildTagParameters(item[ComponentIosAppEditor.ComponentID], ETagType.Update, tagVal));
                        }
                        else
                        {
                            // As in the replace task, 0 is passed as the final argument here.
                            BTag.UpdateTag(_Index, item[ComponentIosAppEditor.ComponentID], ELocalMateriayType.ComponentIosApp, item[ComponentIosAppEditor.EditorTag], tagVal, 0);
                        }
                    }
                }

                lock (LocalStatusKey)
                {
                    int count = aProgress.Value.ToInt();

                    // The progress value grows by the size of Ids once the loop ends without a
                    // cancel.
                    count += Ids.Count;

                    aProgress.SetValue(count);
                }
            }
        }

        /// <summary>
        /// Holds the column to compare against. Matches is a predicate over SqlColumn, and item
        /// must be set before it is used.
        /// </summary>
        private sealed class ColumnDedupState
        {
            public SqlColumn item;

            /// <summary>
            /// Uses ordinal, case-sensitive string equality, so "Name" and "name" do not match. A
            /// null Name on the tested column throws.
            /// </summary>
            internal bool Matches(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Holds a Column and matches any Parameter whose column has the same name.
        /// </summary>
        private sealed class ColumnParamFilter
        {
            public Column aColumn;

            /// <summary>
            /// Compares only names, so a parameter for a same-named column of another table also
            /// matches.
            /// </summary>
            internal bool Matches(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Holds a parameter and matches other parameters that target a column of the same name, no
        /// matter what their values are.
        /// </summary>
        private sealed class ParameterDedupState
        {
            public Parameter para;

            /// <summary>
            /// The comparison is ordinal and case-sensitive. If para or its Column is null, it
            /// throws.
            /// </summary>
            internal bool Matches(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }


    }
}
