/*
 * Runs batched edits, restores and copies over the editor rows of ideas, with each worker reading
 * one slice of idea ids and turning the rows into database commands. The word and URL edit workers
 * read editor rows for their ids and let a static apply method fill a parameter set. They skip
 * rows that method rejects and queue commands, which are flushed whenever the queue passes
 * AppConfig.LargeTaskCount and once more at the end. RestoreContext sorts editor rows by their tag
 * into deletes, updates and untouched rows, then removes the slice's tags. CopyItemState and
 * PlanUpdateWorker write copies into a target index through a shared context, and PlanUpdateWorker
 * also records under a lock which source ideas were written.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Common;
using QuaveNor.v3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using CsvHelper;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPTMixed
    {
        private sealed partial class IdeaWordEditWorker
        {
            /// <summary>
            /// Takes one slice of idea ids; the editor query is filtered by IdeaId over the slice,
            /// so an id with no editor row yields no command.
            /// </summary>
            internal void ProcessWordEdits(List<long> list)
            {
                // Cancellation is checked before querying and again for each row; a null progress
                // never cancels.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The select uses the base columns followed by the editor columns, and every
                // column read from item below must be in one of them.
                var _Columns = new List<SqlColumn>();

                _Columns.AddRange(BSEMSeniorPTMixed.BaseColumns);
                _Columns.AddRange(BSEMSeniorPTMixed.EditorColumns);

                var dr = IdeaCommandFactory.SemEditorQueries.SelectEditorRows(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == list.ToArray());

                var commandList = new List<Command>();

                foreach (DataReaderItem item in dr.Read())
                {
                    // Returning here drops commands still queued in commandList, while batches
                    // already flushed stay executed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // A fresh parameter set for each row collects the columns that the apply call
                    // and the tag step below add.
                    var para = new ParameterArray();

                    var localStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus];

                    // ApplyWordInsert fills para through ref and returns false for a row it does
                    // not change; such a row is skipped before its plan id is recorded.
                    if (!BSEMSeniorPTMixed.ApplyWordInsert(AccountId, localStatus, item, wordInsertEditModel, ref para))
                    {
                        continue;
                    }

                    var planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];

                    var groupId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];

                    // The plan id of every changed row goes into the shared bag, one entry per
                    // idea, so a plan with three edited ideas appears three times; ConcurrentBag
                    // keeps duplicates and accepts adds from parallel workers.
                    _ParentIds.Add(planId);

                    // The title handed to BuildInsertCommands comes from GetColumnValue over the
                    // stored title and para, while the description is an empty string.
                    var title = BSEMSeniorPTMixed.GetColumnValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Title], para, Prilarix.Data.V3.HuiChuan.IdeaList.Title);

                    var description = "";

                    // The new local status is derived from the row's current status and para, and
                    // both branches receive it.
                    var newLocalStatus = BSEMSeniorPTMixed.ReadParameterValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus], para);

                    // With NeedBackup set, rows go to BuildInsertCommands, and the editor tag
                    // handling below is not applied.
                    if (wordInsertEditModel.NeedBackup)
                    {
                        BSEMSeniorPTMixed.BuildInsertCommands(AccountId, commandList, para, item, title, description, newLocalStatus);
                    }
                    else
                    {
                        var eTagType = (ETagType)(int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag];

                        // A row tagged None is marked Update both in para, so the written row
                        // carries the tag, and in eTagType, so IdeaWordEdit receives Update; rows
                        // with any other tag keep it.
                        if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag] == (int)ETagType.None)
                        {
                            para.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag, (int)ETagType.Update, false);

                            eTagType = ETagType.Update;
                        }

                        // Type holds the stored title text and is passed as IdeaWordEdit's last
                        // argument.
                        var Type = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Title];

                        // The update-by-id and tag-insert builders are passed as delegates, and
                        // IdeaWordEdit adds its commands to commandList.
                        BCommandHelper.IdeaWordEdit(commandList, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId], item, para, eTagType, newLocalStatus, IdeaCommandFactory.SemEditorQueries.CreateUpdateByIdCommand, IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea, Type);
                    }

                    // Once the queue exceeds LargeTaskCount it is executed and cleared, so the
                    // final call sends only the remainder; the last argument is a third of the
                    // queue size by integer division, e.g. 301 commands pass 100.
                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commandList, aProgress, BSEMSeniorPTMixed.SeparatorText, commandList.Count / 3);

                        commandList.Clear();
                    }
                }

                // The remainder is sent even when nothing was queued, such as when every row was
                // skipped.
                BCommandHelper.ExCommand(_Index, commandList, aProgress, BSEMSeniorPTMixed.SeparatorText, commandList.Count / 3);
            }
        }

        /// <summary>
        /// Follows the same flow as the word worker, but ApplyUrlEdit decides the change and the
        /// caller supplies the selected columns; _Columns, _Index and _ParentIds are used without
        /// null checks, so they must be set before ProcessUrlEdits runs.
        /// </summary>
        private sealed class IdeaUrlEditWorker
        {
            public Progress aProgress;

            public long AccountId;

            public URLEditModel aModel;

            public DBIndex _Index;

            public List<SqlColumn> _Columns;

            /// <summary>
            /// Shared with other workers; only plan ids of rows that ApplyUrlEdit accepted are
            /// added.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            internal void ProcessUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var dr = IdeaCommandFactory.SemEditorQueries.SelectEditorRows(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == list.ToArray());

                var commandList = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();

                foreach (Prilarix.Data.V3.DataReaderItem item in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var para = new Prilarix.Data.V3.ParameterArray();

                    var localStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus];

                    // A false result skips the row, leaving no command and no plan id.
                    if (!BSEMSeniorPTMixed.ApplyUrlEdit(AccountId, localStatus, item, aModel, ref para))
                    {
                        continue;
                    }

                    var planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];

                    var groupId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];

                    _ParentIds.Add(planId);

                    var newLocalStatus = BSEMSeniorPTMixed.ReadParameterValue(localStatus, para);

                    var eTagType = (ETagType)(int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag];

                    // Rows tagged None become Update in both the parameters and the tag passed on,
                    // while other tags pass through unchanged.
                    if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag] == (int)ETagType.None)
                    {
                        para.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag, (int)ETagType.Update, false);

                        eTagType = ETagType.Update;
                    }

                    BCommandHelper.IdeaUrlEdit(commandList, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId], item, para, eTagType, newLocalStatus, IdeaCommandFactory.SemEditorQueries.CreateUpdateByIdCommand, IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea);

                    // The queue is executed and cleared past LargeTaskCount; here the last
                    // argument is half the queue size, e.g. 301 gives 150.
                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commandList, aProgress, BSEMSeniorPTMixed.SeparatorText, commandList.Count / 2);

                        commandList.Clear();
                    }
                }

                // Sends whatever remains, including an empty list.
                BCommandHelper.ExCommand(_Index, commandList, aProgress, BSEMSeniorPTMixed.SeparatorText, commandList.Count / 2);
            }
        }

        /// <summary>
        /// Holds one column and matches another SqlColumn with the same Name; string Equals is
        /// ordinal and case-sensitive, and a null Name on the argument throws.
        /// </summary>
        private sealed class ColumnNameMatcher
        {
            public SqlColumn item;

            internal bool IsSameName(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Matches a Parameter whose column name equals aColumn's name exactly.
        /// </summary>
        private sealed class ColumnNameFilter
        {
            public Column aColumn;

            internal bool IsSameColumnName(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Matches a Parameter whose column has the same name as para's column.
        /// </summary>
        private sealed class InsertParameterDedupe
        {
            public Parameter para;

            internal bool IsSameParameterName(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Applies the same column-name comparison as InsertParameterDedupe.
        /// </summary>
        private sealed class CommandParameterDedupe
        {
            public Parameter para;

            internal bool IsSameParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        private sealed class RestoreContext
        {
            public Progress aProgress;

            /// <summary>
            /// Counts only the editor rows removed on the Insert path; rows tagged None and rows
            /// rewritten by update add nothing.
            /// </summary>
            public int _SuccessCount;

            public DBIndex _Index;

            /// <summary>
            /// With a null or empty ids list the editor select has no filter and covers every
            /// editor row, while the final tag removal still receives ids as given.
            /// </summary>
            internal void ExecuteTagDeletion(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var command = Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Select(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag });

                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ids.ToArray();
                }

                var dr = command.ExecuteDataReader(_Index);

                // The idea query, IdeaList left-joined to SEMSeniorPTMixed on IdeaId, is built up
                // front but only filtered and run when some row needs an update.
                var ideaCommand = Prilarix.Data.V3.HuiChuan.IdeaList.Select(BSEMSeniorPTMixed.ExtraColumns.ToArray());

                ideaCommand.LeftJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixed, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixed.IdeaId) });

                var deleteIds = new List<long>();

                var updateIds = new List<long>();

                foreach (DataReaderItem item in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // A row tagged None only advances progress by one, a row tagged Insert is
                    // deleted, and any other tag gets its editor row rewritten from the joined
                    // idea data.
                    if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag] == (int)ETagType.None)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorPTMixed.LabelText);
                    }
                    else if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag] == (int)ETagType.Insert)
                    {
                        deleteIds.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId]);
                    }
                    else
                    {
                        updateIds.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId]);
                    }
                }

                if (deleteIds.Count > 0)
                {
                    // The delete returns the affected row count; a count of zero or less is
                    // logged, but the ideas are still deleted and the count is still reported and
                    // added.
                    var count = IdeaCommandFactory.SemEditorQueries.DeleteEditorRowsByIds(_Index, deleteIds);

                    if (count <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }

                    BSEMIdeaList.Delete(_Index, deleteIds);

                    BCommandHelper.ReportProgress(aProgress, count, BSEMSeniorPTMixed.LabelText);

                    _SuccessCount += count;
                }

                if (updateIds.Count > 0)
                {
                    // The filter is on SEMSeniorPTMixed.IdeaId, so under the left join an idea
                    // without a SEMSeniorPTMixed row is not returned and gets no update.
                    ideaCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixed.IdeaId == updateIds.ToArray();

                    var ideaReader = ideaCommand.ExecuteDataReader(_Index);

                    var commandList = new List<Command>();

                    foreach (DataReaderItem item in ideaReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Builds one editor update for each joined row, keyed by the
                        // SEMSeniorPTMixed idea id.
                        var updateCommand = IdeaCommandFactory.SemEditorQueries.CreateEditorUpdateCommand(item, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixed.IdeaId]);

                        commandList.Add(updateCommand);

                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
                            // No count argument is passed here (null), unlike the edit workers.
                            BCommandHelper.ExCommand(_Index, commandList, aProgress, BSEMSeniorPTMixed.LabelText, null);

                            commandList.Clear();
                        }
                    }

                    // Unlike the edit workers, an empty remainder is not executed.
                    if (commandList.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commandList, aProgress, BSEMSeniorPTMixed.LabelText, null);
                    }
                }

                // Tags for the slice are removed after both paths, unless cancellation returned
                // earlier.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorPTMixed, true, null);
            }
        }

        /// <summary>
        /// Holds the values shared by all copy items of one run: the target account, the target
        /// index and the targetPlans map handed to BuildIdeaInsertCommands.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;

            public long aTargetAcc;

            public Dictionary<long, List<long>> targetPlans;

            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Holds the state for one source item; item is passed on to BuildIdeaInsertCommands
        /// together with each source row.
        /// </summary>
        private sealed class CopyItemState
        {
            public long item;

            public DBIndex _SourceIndex;

            public CopyContext Context;

            /// <summary>
            /// Reads the base columns for the slice from the source index, queues insert commands
            /// for every row and writes them to the target index in one call at the end, with no
            /// flush inside the loop; a cancel returns before anything is written.
            /// </summary>
            internal void CopyPlans(List<long> ids)
            {
                var command = Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Select(BSEMSeniorPTMixed.BaseColumns.ToArray());

                command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ids.ToArray();

                var dr = command.ExecuteDataReader(_SourceIndex);

                var commandList = new List<Command>();

                foreach (DataReaderItem dataItem in dr.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }

                    BSEMSeniorPTMixed.BuildIdeaInsertCommands(Context.aTargetAcc, item, dataItem, Context.targetPlans, commandList, Context._Progress);
                }

                // An empty slice executes nothing.
                if (commandList.Count > 0)
                {
                    BCommandHelper.ExCommand(Context._TargetIndex, commandList, Context._Progress, BSEMSeniorPTMixed.ExCommandTitle, commandList.Count / 3);
                }
            }
        }

        /// <summary>
        /// Holds the same values as CopyContext plus a prepared select command, whose filter each
        /// worker replaces before reading.
        /// </summary>
        private sealed class PlanUpdateContext
        {
            public Progress _Progress;

            public long aTargetAcc;

            public Dictionary<long, List<long>> targetPlans;

            public Command _SelectCommand;

            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// The three list fields are result lists shared between workers, and ApplyPlanUpdates
        /// appends to them only while holding the lock on _DeleteAddId.
        /// </summary>
        private sealed class PlanUpdateWorker
        {
            public long item;

            public DBIndex _SourceIndex;

            public List<long> _DeleteAddId;

            public List<long> _UpdateId;

            public List<Parameters> _UpdateTags;

            public PlanUpdateContext Context;

            /// <summary>
            /// Every row is copied to the target; rows tagged Insert are listed for delete-and-add,
            /// and the others are listed for update together with tag match parameters built for
            /// Delete.
            /// </summary>
            internal void ApplyPlanUpdates(List<long> ids)
            {
                // This line changes the context's shared select, so after it the filter is this
                // slice's ids.
                Context._SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ids.ToArray();

                var dr = Context._SelectCommand.ExecuteDataReader(_SourceIndex);

                var commandList = new List<Command>();
                // Results gather in locals first, so a cancelled or unwritten batch adds nothing
                // to the shared lists.
                List<long> deleteAddId = new List<long>(), updateId = new List<long>();
                List<Parameters> updateTags = new List<Parameters>();

                foreach (DataReaderItem dataItem in dr.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }

                    if ((int)dataItem[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag] == (int)ETagType.Insert)
                    {
                        deleteAddId.Add((long)dataItem[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                    }
                    else
                    {
                        updateId.Add((long)dataItem[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);

                        updateTags.Add(IdeaCommandFactory.SemEditorQueries.BuildTagMatchParameters(dataItem, ETagType.Delete));
                    }

                    BSEMSeniorPTMixed.BuildIdeaInsertCommands(Context.aTargetAcc, item, dataItem, Context.targetPlans, commandList, Context._Progress);
                }

                // The batch's ids go to the source cleanup only once its copies are written
                // (ExCommand runs nothing once cancelled, -1 on a failure).
                if (!BCommandHelper.ExCommandWritten(Context._TargetIndex, commandList, Context._Progress, BSEMSeniorPTMixed.ExCommandTitle, commandList.Count / 3))
                {
                    return;
                }
                // _DeleteAddId serves as the lock for all three lists, so any other code touching
                // them must lock the same object.
                lock (_DeleteAddId)
                {
                    _DeleteAddId.AddRange(deleteAddId);
                    _UpdateId.AddRange(updateId);
                    _UpdateTags.AddRange(updateTags);
                }
            }
        }

        private sealed class LocalStatusFilter
        {
            /// <summary>
            /// Holds the column name that both predicates compare against.
            /// </summary>
            public string ValidColumn;

            /// <summary>
            /// True when the model's ColumnName equals ValidColumn; string == is ordinal and
            /// case-sensitive, and two nulls count as equal.
            /// </summary>
            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            /// <summary>
            /// Applies the same ColumnName test as IsValidColumn.
            /// </summary>
            internal bool IsValidLocalStatus(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
