/*
 * Batch workers that bulk edit, delete and copy panorama editor rows. Each worker is a small
 * context object: the caller fills its fields, then calls its method with one batch of idea ids. A
 * worker reads the batch's editor rows through a filtered select, turns each row into commands and
 * runs them with BCommandHelper.ExCommand, flushing early once the buffer grows past
 * AppConfig.LargeTaskCount. A cancelled Progress stops a worker at its next check, and commands
 * buffered but not yet run are then not executed. Results that outlive a batch go into shared
 * collections: plan ids into a ConcurrentBag, and the copy worker's cleanup lists into lists
 * guarded by a lock.
 */
#pragma warning disable CS8632
#nullable enable
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPanorama
    {
        /// <summary>
        /// 批量插入标题词
        /// </summary>
        private sealed partial class InsertEditWorker
        {
            /// <summary>
            /// Applies wordInsertEditModel to the editor rows whose IdeaId is in list. It records
            /// each edited row's PlanId in _ParentIds and queues either backup commands or in-place
            /// edit commands.
            /// </summary>
            internal void SyncWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The select reads BaseColumns2 followed by EditorColumns, so each row carries
                // both column sets.
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BSEMSeniorPanorama.BaseColumns2);
                columns.AddRange(BSEMSeniorPanorama.EditorColumns);
                DataReader dataReader = CommandHost.PanoramaEditorQueries.SelectEditor(_Index, columns.ToArray(), SEMSeniorPanoramaEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    // Cancellation is checked again for each row. Returning here skips both
                    // flushes, so commands queued since the last early flush are never executed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)dataReaderItem[SEMSeniorPanoramaEditor.LocalStatus];
                    // Only rows for which ApplyInsertEdit returns true are recorded or turned into
                    // commands. The parameters it builds by ref are read by every step below.
                    if (BSEMSeniorPanorama.ApplyInsertEdit(AccountId, localStatus, dataReaderItem, wordInsertEditModel, ref parameters))
                    {
                        long planId = (long)dataReaderItem[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        // Title and new local status are looked up from the row's stored value
                        // together with parameters. On this path, description is always an empty
                        // string.
                        string title = BSEMSeniorPanorama.GetParameterValueForColumn((string)dataReaderItem[SEMSeniorPanoramaEditor.Title], parameters, IdeaList.Title);
                        string description = "";
                        string newLocalStatus = BSEMSeniorPanorama.GetParameterValue((string)dataReaderItem[SEMSeniorPanoramaEditor.LocalStatus], parameters);
                        // With NeedBackup set, the row goes through BuildInsertCommands. Otherwise
                        // it is edited in place through IdeaWordEdit, using the update-by-id and
                        // tag-insert builders.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BSEMSeniorPanorama.BuildInsertCommands(AccountId, commands, parameters, dataReaderItem, title, description, newLocalStatus);
                        }
                        else
                        {
                            // A row still tagged None is promoted to Update, both in the
                            // parameters written back and in the tag passed on. Rows with any
                            // other tag keep the tag they have.
                            ETagType tag = (ETagType)(int)dataReaderItem[SEMSeniorPanoramaEditor.EditorTag];
                            if ((int)dataReaderItem[SEMSeniorPanoramaEditor.EditorTag] == (int)ETagType.None)
                            {
                                parameters.Add(SEMSeniorPanoramaEditor.EditorTag, new int?((int)ETagType.Update), false);
                                tag = ETagType.Update;
                            }
                            // aTitle is the title as stored before this edit, read straight from
                            // the row, unlike title above.
                            string aTitle = (string)dataReaderItem[SEMSeniorPanoramaEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)dataReaderItem[SEMSeniorPanoramaEditor.IdeaId], dataReaderItem, parameters, tag, newLocalStatus, CommandHost.PanoramaEditorQueries.BuildUpdateById, CommandHost.PanoramaEditorQueries.InsertTag, aTitle);
                        }
                        // The buffer is flushed and cleared once it holds more than LargeTaskCount
                        // commands. The last argument is a third of the count, so 301 commands
                        // pass 100.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorPanorama.ExecuteTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                // The final flush runs even when nothing was queued; in that case it passes a
                // count of 0.
                BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorPanorama.ExecuteTag, commands.Count / 3);
            }
        }

        /// <summary>
        /// 批量更新URL
        /// </summary>
        private sealed class UrlEditContext
        {
            /// <summary>
            /// The caller sets these fields before SyncUrlEdits runs. _Columns decides what the
            /// select reads, and _ParentIds collects PlanIds from every batch.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Follows the same flow as the word edit worker, with three differences: ApplyUrlEdit
            /// builds the parameters, there is no backup branch, and every accepted row goes
            /// through IdeaUrlEdit.
            /// </summary>
            internal void SyncUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader dataReader = CommandHost.PanoramaEditorQueries.SelectEditor(_Index, _Columns.ToArray(), SEMSeniorPanoramaEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)dataReaderItem[SEMSeniorPanoramaEditor.LocalStatus];
                    if (BSEMSeniorPanorama.ApplyUrlEdit(AccountId, localStatus, dataReaderItem, aModel, ref parameters))
                    {
                        long planId = (long)dataReaderItem[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        // The new local status is resolved from the localStatus already read, not
                        // by reading the column again.
                        string newLocalStatus = BSEMSeniorPanorama.GetParameterValue(localStatus, parameters);
                        ETagType tag = (ETagType)(int)dataReaderItem[SEMSeniorPanoramaEditor.EditorTag];
                        if ((int)dataReaderItem[SEMSeniorPanoramaEditor.EditorTag] == (int)ETagType.None)
                        {
                            parameters.Add(SEMSeniorPanoramaEditor.EditorTag, new int?((int)ETagType.Update), false);
                            tag = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(commands, (long)dataReaderItem[SEMSeniorPanoramaEditor.IdeaId], dataReaderItem, parameters, tag, newLocalStatus, CommandHost.PanoramaEditorQueries.BuildUpdateById, CommandHost.PanoramaEditorQueries.InsertTag);
                        // Here the last argument is half the command count, so 201 queued commands
                        // pass 100. The word worker uses a third.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorPanorama.ExecuteTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorPanorama.ExecuteTag, commands.Count / 2);
            }
        }

        /// <summary>
        /// Holds the column to look for. MatchesColumnName is true when a's Name equals item.Name
        /// exactly, because string.Equals compares ordinally and is case-sensitive.
        /// </summary>
        private sealed class ColumnNameMatcher
        {
            public SqlColumn item;

            internal bool MatchesColumnName(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// True for a Parameter whose column name exactly equals aColumn's name.
        /// </summary>
        private sealed class TargetColumnMatcher
        {
            public Column aColumn;

            internal bool MatchesTargetColumn(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// True for a Parameter whose column name exactly equals the column name of para.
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
        /// Applies the same comparison as ParameterColumnMatcher, in a separate holder with its own
        /// para.
        /// </summary>
        private sealed class ParameterNameFilter
        {
            public Parameter para;

            internal bool MatchesParameterName(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        #region 删除

        /// <summary>
        /// 批量删除创意
        /// </summary>
        private sealed class DeleteTagContext
        {
            /// <summary>
            /// _SuccessCount grows only by rows removed because they were tagged Insert. Restored
            /// rows are not counted.
            /// </summary>
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// Deletes a batch of ideas according to each row's editor tag. A None row only reports
            /// one step of progress. An Insert row is removed outright. Any other row is
            /// overwritten from IdeaList data joined with SEMSeniorPanorama. The batch's tags are
            /// deleted last.
            /// </summary>
            internal void DeleteIdeaTags(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command selectCommand = SEMSeniorPanoramaEditor.Select(new SqlColumn[] { SEMSeniorPanoramaEditor.IdeaId, SEMSeniorPanoramaEditor.EditorTag });
                // With null or empty ids no filter is set, so the select reads every row of the
                // editor table. ids is still passed unchanged to BTag.DeleteTag at the end.
                if (ids != null && ids.Count > 0)
                {
                    selectCommand.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == ids.ToArray();
                }
                DataReader dataReader = selectCommand.ExecuteDataReader(_Index);
                // deleteCommand2 is a select of ExtraColumns from IdeaList, left-joined to
                // SEMSeniorPanorama on IdeaId. It runs only when some rows need restoring.
                Command deleteCommand2 = IdeaList.Select(BSEMSeniorPanorama.ExtraColumns.ToArray());
                deleteCommand2.LeftJoin(SEMSeniorPanorama, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorPanorama.IdeaId) });
                List<long> deleteAddId = new List<long>();
                List<long> bakActionId = new List<long>();
                foreach (DataReaderItem reader in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if ((int)reader[SEMSeniorPanoramaEditor.EditorTag] == (int)ETagType.None)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorPanorama.PlaceholderText);
                    }
                    else if ((int)reader[SEMSeniorPanoramaEditor.EditorTag] == (int)ETagType.Insert)
                    {
                        deleteAddId.Add((long)reader[SEMSeniorPanoramaEditor.IdeaId]);
                    }
                    else
                    {
                        bakActionId.Add((long)reader[SEMSeniorPanoramaEditor.IdeaId]);
                    }
                }
                if (deleteAddId.Count > 0)
                {
                    // Insert-tagged rows are deleted from the editor table, then from the idea
                    // list. A count of zero or less is logged, but the idea list delete and the
                    // progress report still run, and that count is added to _SuccessCount.
                    int dc = CommandHost.PanoramaEditorQueries.DeleteByIds(_Index, deleteAddId);
                    if (dc <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }
                    BSEMIdeaList.Delete(_Index, deleteAddId);
                    BCommandHelper.ReportProgress(aProgress, dc, BSEMSeniorPanorama.PlaceholderText);
                    _SuccessCount += dc;
                }
                if (bakActionId.Count > 0)
                {
                    //需要备份的
                    deleteCommand2.WhereBuilder = SEMSeniorPanorama.IdeaId == bakActionId.ToArray();
                    // Each row of the joined query becomes an update built from the row's values
                    // and keyed by its SEMSeniorPanorama.IdeaId.
                    DataReader dataReaderBak = deleteCommand2.ExecuteDataReader(_Index);
                    List<Command> bakCommands = new List<Command>();
                    foreach (DataReaderItem reader in dataReaderBak.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        Command command = CommandHost.PanoramaEditorQueries.BuildUpdateFromItem(reader, (long)reader[SEMSeniorPanorama.IdeaId]);
                        bakCommands.Add(command);
                        if (bakCommands.Count > AppConfig.LargeTaskCount)
                        {
                            // The restore flushes pass null as the last argument instead of a
                            // fraction of the count.
                            BCommandHelper.ExCommand(_Index, bakCommands, aProgress, BSEMSeniorPanorama.PlaceholderText, null);
                            bakCommands.Clear();
                        }
                    }
                    if (bakCommands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, bakCommands, aProgress, BSEMSeniorPanorama.PlaceholderText, null);
                    }
                }
                // Tag deletion covers the whole batch after both branches. It does not run if
                // cancellation returned early above.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorPanorama, true, null);
            }
        }
        #endregion

        #region 数据转移
        /// <summary>
        /// Holds the settings shared by every copy batch: progress, target account, target plan
        /// mapping and target database.
        /// </summary>
        private sealed class CopyTargetContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        private sealed class CopyBatchContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public CopyTargetContext Context;

            /// <summary>
            /// Reads the BaseColumns2 of this batch's editor rows from the source database. It
            /// builds insert commands for the target account through BuildIdeaInsertCommands, with
            /// item and targetPlans. There is no early flush, so the whole batch is buffered and
            /// then run in one call on the target database.
            /// </summary>
            internal void CopyPlanBatch(List<long> ids)
            {
                Command sEMSeniorPanorama = SEMSeniorPanoramaEditor.Select(BSEMSeniorPanorama.BaseColumns2.ToArray());
                sEMSeniorPanorama.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == ids.ToArray();
                DataReader dataReader = sEMSeniorPanorama.ExecuteDataReader(_SourceIndex);
                List<Command> transCommand = new List<Command>();
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    // On cancellation, none of the commands built so far are written.
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }
                    BSEMSeniorPanorama.BuildIdeaInsertCommands(Context.aTargetAcc, item, dataReaderItem, Context.targetPlans, transCommand, Context._Progress);
                }
                BCommandHelper.ExCommand(Context._TargetIndex, transCommand, Context._Progress, BSEMSeniorPanorama.ExecuteLabel, transCommand.Count / 3);
            }
        }

        /// <summary>
        /// Like CopyTargetContext, but also carries the select command that UpdateIdeaTags reuses
        /// for each batch.
        /// </summary>
        private sealed class CopyPlanContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// 保留增删
        /// </summary>
        private sealed class UpdateTagsContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CopyPlanContext Context;

            /// <summary>
            /// Copies one batch to the target and also sorts the source rows for later cleanup.
            /// Insert-tagged ids go to deleteAddId. All other ids go to updateId, together with a
            /// Delete tag filter built from the row.
            /// </summary>
            internal void UpdateIdeaTags(List<long> ids)
            {
                // The select command is shared through Context. This call overwrites its filter
                // with the batch's ids before running it on the source database.
                Context._SelectCommand.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == ids.ToArray();
                DataReader dataReader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> transCommand = new List<Command>();
                List<long> deleteAddId = new List<long>(), updateId = new List<long>();
                List<Parameters> updateTags = new List<Parameters>();
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }
                    if ((int)dataReaderItem[SEMSeniorPanoramaEditor.EditorTag] == (int)ETagType.Insert)
                    {
                        deleteAddId.Add((long)dataReaderItem[IdeaList.IdeaId]);
                    }
                    else
                    {
                        updateId.Add((long)dataReaderItem[IdeaList.IdeaId]);
                        updateTags.Add(CommandHost.PanoramaEditorQueries.TagFilter(dataReaderItem, ETagType.Delete));
                    }
                    // Every row is copied, whatever its tag.
                    BSEMSeniorPanorama.BuildIdeaInsertCommands(Context.aTargetAcc, item, dataReaderItem, Context.targetPlans, transCommand, Context._Progress);
                }
                // Progress is the copy command count divided by three. The batch's ids go to the
                // source cleanup only once its copies are written (ExCommand runs nothing once
                // cancelled, -1 on a failure).
                if (!BCommandHelper.ExCommandWritten(Context._TargetIndex, transCommand, Context._Progress, BSEMSeniorPanorama.ExecuteLabel, transCommand.Count / 3))
                {
                    return;
                }
                // One lock on _DeleteAddId covers all three shared lists. Because updateId and
                // updateTags are appended in the same order under it, each id in _UpdateId stays
                // at the same index as its tag filter in _UpdateTags.
                lock (_DeleteAddId)
                {
                    _DeleteAddId.AddRange(deleteAddId);
                    _UpdateId.AddRange(updateId);
                    _UpdateTags.AddRange(updateTags);
                }
            }
        }

        /// <summary>
        /// Holds one column name. IsValidColumn and MatchesValidColumn both compare a
        /// LocalStatusModel's ColumnName with ValidColumn using string ==, which is ordinal and
        /// true when both are null.
        /// </summary>
        private sealed class ColumnValidationState
        {
            public string ValidColumn;

            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool MatchesValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
        #endregion
    }
}
