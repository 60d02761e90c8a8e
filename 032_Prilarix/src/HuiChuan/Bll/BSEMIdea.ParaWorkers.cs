/*
 * Holds small state objects whose methods serve as per-row or per-batch callbacks for bulk changes
 * to idea editor rows: appending or stripping URL parameters, marking ideas deleted, writing one
 * column value, and splitting ids for restore or delete. Each context gets its fields set first,
 * and then its method is called once per row or batch. Row callbacks return false to stop when the
 * shared progress is cancelled and true to go on. Update commands pile up in a shared list and are
 * run through BCommandHelper.ExCommand once the list grows past AppConfig.LargeTaskCount, after
 * which the list and the row counter are reset. Commands or ids left below that threshold after
 * the last row stay in the lists. The remaining classes each hold one value that a predicate
 * compares by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Concurrent;
using Prilarix.HuiChuan.Common;


namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMIdea
    {
        private sealed partial class ColumnMatchState
        {

            /// <summary>
            /// Compares the column's name with item's name using ordinal, case-sensitive string
            /// equality, so "Title" and "title" do not match; a null column or Name throws.
            /// </summary>
            internal bool MatchesColumnName(SqlColumn column)
            {
                return column.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// aColumn must be assigned before MatchesParameterColumn is used, because the predicate
        /// reads its name on every call.
        /// </summary>
        private sealed class ParameterColumnFilter
        {
            public Column aColumn;

            /// <summary>
            /// Matches on column name only, so parameters that carry different values for the same
            /// column all match.
            /// </summary>
            internal bool MatchesParameterColumn(Parameter parameter)
            {
                return parameter.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Predicate holder for finding a parameter that targets the same column as para; para must
        /// be set first.
        /// </summary>
        private sealed class CopiedParameterState
        {
            public Parameter para;

            internal bool MatchesParameterName(Parameter parameter)
            {
                // Only the column names are compared, not the parameter values, and a parameter
                // with a null Column throws.
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Same comparison as CopiedParameterState, kept as its own holder so that each caller has
        /// its own para.
        /// </summary>
        private sealed class InsertParameterState
        {
            public Parameter para;

            internal bool MatchesParameterNameAlt(Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// State for adding the account's URL parameter to every row's target URL. All fields are
        /// set by the caller before ProcessUrlTag runs over the rows.
        /// </summary>
        private sealed class AddParaContext
        {
            public Progress aProgress;
            public long AccountId;
            public MUrlParam urlParam;
            public List<Command> _Commands;
            /// <summary>
            /// Rows queued since the last flush; it is passed to ExCommand along with the batch and
            /// set back to zero after it.
            /// </summary>
            public int progressCount;
            public DBIndex _Index;

            /// <summary>
            /// Builds one update per row and flushes the shared command list when it becomes large;
            /// returns false only on cancellation, which stops the read.
            /// </summary>
            internal bool ProcessUrlTag(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                // DefaultXLPara is a format string that receives AccountId as its {0} argument.
                string para = string.Format(DefaultValueConfig.DefaultXLPara, AccountId);
                // urlParam.Position tells BTag.AddUrlParam where in the row's current target URL
                // the new parameter goes.
                string url = BTag.AddUrlParam(urlParam.Position, (string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Targeturl], para);
                int editorTag = (int)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag];
                // A stored tag of 0 is written and passed on as 2, so this update never leaves the
                // tag at 0.
                if (editorTag == 0)
                {
                    editorTag = 2;
                }
                Command command = Data.V3.HuiChuan.SEMIdeaEditor.Update(new Parameter[] { Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Targeturl == url, Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag == (Value)editorTag });
                // Restricts the update to the row's own idea by its IdeaId.
                command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId]);
                long ideaId = (long)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId];
                string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus];
                // IdeaXLPara receives the command list together with the update, the id, the row,
                // the tag, the local status and InsertTagCommand as the factory for tag commands;
                // it works on the same list that is checked for a flush below.
                BCommandHelper.IdeaXLPara(_Commands, command, ideaId, item, (ETagType)editorTag, localStatus, new Func<long, DataReaderItem, ETagType, string, Command>(BSEMIdeaEditor.InsertTagCommand));
                progressCount++;
                // The test is strictly greater: with a LargeTaskCount of 500 the flush happens
                // once the list holds 501 commands.
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    // The batch is executed before Clear, since clearing first would throw the
                    // queued commands away without running them.
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMIdea.ExportTemplate, progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        private sealed class DeleteParaContext
        {
            public Progress aProgress;
            public int _SuccessCount;
            public List<Command> _Commands;
            public int progressCount;
            public DBIndex _Index;

            /// <summary>
            /// Removes empty URL parameters from each row's target URL and queues an update only
            /// when the URL actually changes.
            /// </summary>
            internal bool ProcessUrlTagSync(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                string url = BSEMIdea.StripEmptyUrlParams((string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Targeturl]);
                // If stripping leaves the URL exactly the same, the row counts as a success and no
                // command is queued.
                if (url.Equals((string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Targeturl]))
                {
                    // Incremented atomically, because the counter is a shared field of this
                    // context.
                    Interlocked.Increment(ref _SuccessCount);
                    return true;
                }
                int editorTag = (int)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag];
                if (editorTag == 0)
                {
                    editorTag = 2;
                }
                Command command = Data.V3.HuiChuan.SEMIdeaEditor.Update(new Parameter[] { Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Targeturl == url, Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag == (Value)editorTag });
                command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId]);
                long ideaId = (long)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId];
                string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus];
                BCommandHelper.IdeaXLPara(_Commands, command, ideaId, item, (ETagType)editorTag, localStatus, new Func<long, DataReaderItem, ETagType, string, Command>(BSEMIdeaEditor.InsertTagCommand));
                progressCount++;
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMIdea.ExportTemplate, progressCount);
                    // Here the list is cleared before progressCount is reset; the two resets don't
                    // depend on each other, but both must come after ExCommand.
                    _Commands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// State for deleting one batch of ideas by id; _Count gathers how many ideas ended up
        /// deleted or marked deleted.
        /// </summary>
        private sealed class DeleteIdeaByListContext
        {
            public Progress aProgress;
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Selects the batch's rows, splits them by editor tag, removes rows tagged Add, and
            /// marks the rest as Delete. Any exception is logged and swallowed, and work from
            /// earlier steps stays done.
            /// </summary>
            internal void DeleteByIds(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command command = BSEMIdeaEditor.GetJoinSelectCommand(_NeedColumn);
                    // The select is limited to the given ids through an IdeaId IN-style condition
                    // built from the array.
                    command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId == ids.ToArray());
                    List<long> addIds = new List<long>();
                    List<long> updateIds = new List<long>();
                    List<Parameters> tagParameters = new List<Parameters>();
                    foreach (DataReaderItem row in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // Reading, incrementing and SetValue all happen inside CountLock, so
                            // two callers can't read the same value and lose a step.
                            lock (BSEMIdea.CountLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }
                        // The tag is read as a string and converted; text that can't be converted
                        // falls back to 0.
                        ETagType tag = (ETagType)MyConvert.ToInt((string)row[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag], 0);
                        if (tag == ETagType.Delete)
                        {
                            // Rows already tagged Delete only add to the count; no command is
                            // issued for them.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tag == ETagType.Add)
                        {
                            // Rows tagged Add are collected for physical deletion below.
                            addIds.Add((long)row[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId]);
                        }
                        else
                        {
                            updateIds.Add((long)row[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId]);
                            // Every other row is marked deleted, and a tag parameter recording
                            // Delete is kept for it.
                            tagParameters.Add((Parameters)BSEMIdeaEditor.GetEditorTagParameter(row, ETagType.Delete));
                        }
                    }
                    // Cancellation is checked between phases, so a cancel can stop the work before
                    // deletion or before the updates, and whatever ran already is kept.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (addIds != null && addIds.Count > 0)
                    {
                        // The rows deleted from the editor table are added to _Count under
                        // CountLock; the list entries and tags for the same ids are removed next.
                        int deleted = BSEMIdeaEditor.Delete(_Index, addIds);
                        lock (BSEMIdea.CountLock)
                        {
                            _Count += deleted;
                        }
                        BSEMIdeaList.Delete(_Index, addIds);
                        BTag.DeleteTag(_Index, addIds, ELocalMateriayType.SEMIdea, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (updateIds != null && updateIds.Count > 0)
                    {
                        // UpdateToDelete marks the rows, and its return value is taken as the
                        // number actually changed.
                        int updated = BSEMIdeaEditor.UpdateToDelete(_Index, updateIds);
                        lock (BSEMIdea.CountLock)
                        {
                            _Count += updated;
                        }
                        // Updating fewer rows than requested logs message 120124 but does not stop
                        // the work; tags are still inserted for every collected row.
                        if (updateIds != null && updated < updateIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120136), ex);
                }
            }
        }

        /// <summary>
        /// Performs the same split as DeleteByIds, but only collects ids and tag parameters into
        /// the caller's lists and leaves the deletion and updates to the caller.
        /// </summary>
        private sealed class DeleteIdeaContext
        {
            public Progress aProgress;
            public int _Count;
            public List<long> _NeedDelteIds;
            public List<long> _UpdateIds;
            public List<Parameters> _TagParameter;

            /// <summary>
            /// Called per row; returns false only when progress is cancelled, and true for every
            /// row that is handled or counted.
            /// </summary>
            internal bool CollectDeleteIds(DataReaderItem item)
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return false;
                    }
                    lock (BSEMIdea.CountLock)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        Interlocked.Increment(ref value);
                        aProgress.SetValue(value);
                    }
                }
                // As in DeleteByIds, a tag that can't be converted becomes 0 and is handled like
                // any other non-Add, non-Delete tag.
                ETagType tag = (ETagType)MyConvert.ToInt((string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag], 0);
                if (tag == ETagType.Delete)
                {
                    Interlocked.Increment(ref _Count);
                    return true;
                }
                if (tag == ETagType.Add)
                {
                    // Rows tagged Add go to _NeedDelteIds for physical removal.
                    _NeedDelteIds.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId]);
                }
                else
                {
                    // Every other row goes to _UpdateIds, and a Delete tag parameter is added at
                    // the same position in _TagParameter.
                    _UpdateIds.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId]);
                    _TagParameter.Add((Parameters)BSEMIdeaEditor.GetEditorTagParameter(item, ETagType.Delete));
                }
                return true;
            }
        }

        /// <summary>
        /// State for setting one column, aColumn, to aValue on every selected idea row, while
        /// recording the plan and group of each row it changes.
        /// </summary>
        private sealed class IdeaEditProcessor
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public int _SuccessCount;
            public ValidResult _Valid;
            public List<Command> _Commands;
            public ConcurrentBag<long> planids;
            public ConcurrentBag<long> groupids;
            public int progressCount;
            public DBIndex _Index;

            internal bool ProcessEdit(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                // Rows that already hold the target value are counted as successes and skipped.
                // Four columns compare by their ToString text, so 5 and "5" match; two columns
                // compare as shorts with 0 as the fallback, so a value that can't be converted
                // matches 0. A null on either side, or any other column, always gets rewritten.
                object current = item[aColumn];
                if (current != null && aValue != null)
                {
                    string columnName = aColumn.Name;
                    if (columnName == StringResources.StringLookup.GetMessage(4434) || columnName == StringResources.StringLookup.GetMessage(4486) || columnName == StringResources.StringLookup.GetMessage(4506) || columnName == StringResources.StringLookup.GetMessage(3716))
                    {
                        if (current.ToString().Equals(aValue.ToString()))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            return true;
                        }
                    }
                    else if (columnName == StringResources.StringLookup.GetMessage(25744) || columnName == StringResources.StringLookup.GetMessage(124638))
                    {
                        if (MyConvert.ToShort(current, 0) == MyConvert.ToShort(aValue, 0))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            return true;
                        }
                    }
                }
                // The row's LocalStatus JSON is deserialized and merged with _Valid for this
                // column into the error JSON that is stored.
                List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus]);
                string errorJson = BSEMIdea.UpdateErrorJson(_Valid, localStatus, aColumn.Name);
                // The update starts with no parameters, which are then replaced by the set that
                // BuildEditorParameters builds from the column, the value, the stored tag and the
                // error JSON.
                Command command = Data.V3.HuiChuan.SEMIdeaEditor.Update(new Parameter[0]);
                command.Parameters = new Parameters[] { BSEMIdea.BuildEditorParameters(aColumn, aValue, (int)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag], errorJson) };
                command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId]);
                // The raw tag, possibly 0, went to BuildEditorParameters above, while IdeaEdit
                // gets 0 mapped to 2.
                int editorTag = (int)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag];
                if (editorTag == 0)
                {
                    editorTag = 2;
                }
                // The ids are read through IdeaList columns, so the row must come from a query
                // that includes those fields.
                long ideaId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                BCommandHelper.IdeaEdit(_Commands, command, ideaId, item, (ETagType)editorTag, errorJson, new Func<long, DataReaderItem, ETagType, string, Command>(BSEMIdeaEditor.InsertTagCommand));
                // The bags keep duplicates, so a plan with many edited ideas is added once for
                // each of those ideas.
                planids.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId]);
                groupids.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId]);
                progressCount++;
                // Same flush rule as the URL contexts: the batch runs once it holds more than
                // LargeTaskCount commands.
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMIdea.ExportTemplate, progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        /// <summary>
        /// Both predicates compare with ==, which is ordinal; a null ValidColumn matches only
        /// models whose ColumnName is null.
        /// </summary>
        private sealed class ColumnErrorFilter
        {
            public string ValidColumn;

            internal bool MatchesValidColumn(LocalStatusModel model)
            {
                return model.ColumnName == ValidColumn;
            }

            internal bool MatchesValidColumnAlt(LocalStatusModel model)
            {
                return model.ColumnName == ValidColumn;
            }
        }

        /// <summary>
        /// The same column-name test as ColumnErrorFilter, held by a separate instance with its own
        /// ValidColumn.
        /// </summary>
        private sealed class ErrorListFilter
        {
            public string ValidColumn;

            internal bool MatchesValidColumnSecond(LocalStatusModel model)
            {
                return model.ColumnName == ValidColumn;
            }

            internal bool MatchesValidColumnThird(LocalStatusModel model)
            {
                return model.ColumnName == ValidColumn;
            }
        }

        /// <summary>
        /// Splits idea ids into _addIDs for tag 1 and _updateIDs for every other tag, and hands
        /// both lists on once their combined size grows past the threshold.
        /// </summary>
        private sealed class IdeaBatchCollector
        {
            public Progress aProgress;
            public List<long> _addIDs;
            public List<long> _updateIDs;
            public DBIndex _Index;

            internal bool CollectIdeaIds(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                long ideaId = (long)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId];
                // The tag is cast straight to int here, unlike the string conversion the delete
                // contexts use, so the column must hold an int.
                if ((int)item[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag] == 1)
                {
                    _addIDs.Add(ideaId);
                }
                else
                {
                    _updateIDs.Add(ideaId);
                }
                // With a LargeTaskCount of 500, the 501st id triggers ApplyRestoreAndDelete.
                if (_addIDs.Count + _updateIDs.Count > AppConfig.LargeTaskCount)
                {
                    // Both lists are passed by ref, so ApplyRestoreAndDelete may replace them, and
                    // the collector keeps using whatever lists come back.
                    BSEMIdea.ApplyRestoreAndDelete(_Index, ref _updateIDs, ref _addIDs);
                }
                return true;
            }
        }
    }
}
