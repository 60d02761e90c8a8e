/*
 * Batch workers for senior ideas live here. Each one reads rows for a list of idea ids from a
 * DBIndex and decides what to do with each row from its EditorTag or an edit model. It queues the
 * resulting commands and runs them through BCommandHelper.ExCommand, checking a shared Progress
 * for cancellation before the query and on every row. The word and URL workers flush the queue
 * once it passes AppConfig.LargeTaskCount. The delete worker splits rows by tag, and the copy
 * workers build insert commands for a target account. The matcher classes hold one column or
 * parameter and compare names, for use as predicates.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 高级创意相关操作
    /// </summary>
    public partial class BSEMSeniorServerBook
    {
        /// <summary>
        /// 批量插入词
        /// </summary>
        private sealed partial class InsertEditTask
        {
            /// <summary>
            /// Handles one batch of idea ids. If cancellation is seen inside the loop, the method
            /// returns at once and commands already queued since the last flush are never executed.
            /// </summary>
            internal void ExecuteWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Both column sets are needed because each row is read by IdeaList keys (PlanId,
                // GroupId) and by editor keys (Title, LocalStatus, EditorTag, IdeaId).
                var columns = new List<SqlColumn>();
                columns.AddRange(IdeaColumns);
                columns.AddRange(EditorColumns);
                // Comparing IdeaId with the batch array limits the reader to this batch's ids.
                var reader = CommandFactories2.SemBookCommands.SelectReader(_Index, columns.ToArray(),
                    HuiChuan.SEMSeniorServerBookEditor.IdeaId == list.ToArray());
                var commandList = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var para = new ParameterArray();
                    var localStatus = (string)item[HuiChuan.SEMSeniorServerBookEditor.LocalStatus];
                    // Only rows for which ApplyInsertEdit returns true, after filling para through
                    // the ref argument, produce commands or add a plan id.
                    if (ApplyInsertEdit(AccountId, localStatus, item, wordInsertEditModel, ref para))
                    {
                        var planId = (long)item[HuiChuan.IdeaList.PlanId];
                        var groupId = (long)item[HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);
                        var title = GetColumnValue((string)item[HuiChuan.SEMSeniorServerBookEditor.Title], para, HuiChuan.IdeaList.Title);
                        var emptyValue = "";
                        // The local value is read with the row's LocalStatus text and the changed
                        // parameters, not with the Title column.
                        var localTitle = ReadParameterString((string)item[HuiChuan.SEMSeniorServerBookEditor.LocalStatus], para);
                        // With NeedBackup set, the row goes to BuildInsertCommands. Otherwise an
                        // in-place update is built, which first adjusts the editor tag.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commandList, para, item, title, emptyValue, localTitle);
                        }
                        else
                        {
                            //变更本地操作状态
                            var type = (ETagType)(int)item[HuiChuan.SEMSeniorServerBookEditor.EditorTag];
                            // An untagged row is marked Update both in para and in the type passed
                            // on, so the idea counts as locally changed. Any other tag, such as
                            // Add, is kept as it is.
                            if ((int)item[HuiChuan.SEMSeniorServerBookEditor.EditorTag] == (int)ETagType.None)
                            {
                                para.Add(HuiChuan.SEMSeniorServerBookEditor.EditorTag, new int?((int)ETagType.Update), false);
                                type = ETagType.Update;
                            }
                            var originalTitle = (string)item[HuiChuan.SEMSeniorServerBookEditor.Title];
                            BCommandHelper.IdeaWordEdit(commandList, (long)item[HuiChuan.SEMSeniorServerBookEditor.IdeaId], item, para,
                                type, localTitle, CommandFactories2.SemBookCommands.UpdateIdeaById, CommandFactories2.SemBookCommands.CreateTagInsertForIdea,
                                originalTitle);
                        }
                        // The count argument is a third of the queued commands, so 300 commands
                        // give 100.
                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 3);
                            commandList.Clear();
                        }
                    }
                }
                // The final flush runs even with an empty queue, and then passes a count of 0.
                BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 3);
            }
        }

        /// <summary>
        /// 批量修改URL
        /// </summary>
        private sealed class UrlEditContext
        {
            /// <summary>
            /// When set, this is checked before the query and before every row. Cancelling stops
            /// the batch and skips the final flush.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            /// <summary>
            /// The row casts below require these columns to include LocalStatus, EditorTag and
            /// IdeaId from the editor table and PlanId and GroupId from IdeaList.
            /// </summary>
            public List<SqlColumn> _Columns;
            /// <summary>
            /// Plan ids are added once per changed row, so the same plan can appear many times.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Works like the word edit path, but has no backup branch: every accepted row becomes
            /// an update built by BCommandHelper.IdeaUrlEdit.
            /// </summary>
            internal void ExecuteUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var reader = CommandFactories2.SemBookCommands.SelectReader(_Index, _Columns.ToArray(),
                    HuiChuan.SEMSeniorServerBookEditor.IdeaId == list.ToArray());
                var commandList = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var para = new ParameterArray();
                    var localStatus = (string)item[HuiChuan.SEMSeniorServerBookEditor.LocalStatus];
                    // ApplyUrlEdit decides whether the row changes under aModel. When it returns
                    // false, the row is skipped without a command.
                    if (ApplyUrlEdit(AccountId, localStatus, item, aModel, ref para))
                    {
                        var planId = (long)item[HuiChuan.IdeaList.PlanId];
                        var groupId = (long)item[HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);
                        var localValue = ReadParameterString(localStatus, para);
                        var type = (ETagType)(int)item[HuiChuan.SEMSeniorServerBookEditor.EditorTag];
                        // Rows tagged None are promoted to Update, and the same EditorTag
                        // parameter is added to para so the stored tag changes too.
                        if ((int)item[HuiChuan.SEMSeniorServerBookEditor.EditorTag] == (int)ETagType.None)
                        {
                            para.Add(HuiChuan.SEMSeniorServerBookEditor.EditorTag, new int?((int)ETagType.Update), false);
                            type = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(commandList, (long)item[HuiChuan.SEMSeniorServerBookEditor.IdeaId], item, para,
                            type, localValue, CommandFactories2.SemBookCommands.UpdateIdeaById, CommandFactories2.SemBookCommands.CreateTagInsertForIdea);
                        // Here the count argument is half the queue, so 200 commands give 100.
                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 2);
                            commandList.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 2);
            }
        }

        /// <summary>
        /// The string Equals call is ordinal and case-sensitive. It throws if the compared column's
        /// Name is null.
        /// </summary>
        private sealed class ColumnNameMatcher
        {
            public SqlColumn item;

            internal bool MatchesColumnName(SqlColumn column)
            {
                return column.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Matches a parameter whose column has the same name as aColumn, compared ordinally and
        /// case-sensitively.
        /// </summary>
        private sealed class ColumnMatcher
        {
            public Column aColumn;

            internal bool MatchesColumn(Parameter parameter)
            {
                return parameter.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Matches parameters with the same column name as para. This is the same test as
        /// TargetParameterMatcher.
        /// </summary>
        private sealed class SourceParameterMatcher
        {
            public Parameter para;

            internal bool MatchesSourceParameter(Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        private sealed class TargetParameterMatcher
        {
            public Parameter para;

            internal bool MatchesTargetParameter(Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// 删除高级创意：本地新增的直接删除，其余标记为待删除
        /// </summary>
        private sealed class DeleteTagsWorker
        {
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Only rows deleted outright add to this count. Rows that are only marked do not.
            /// </summary>
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// Sorts rows into three groups by EditorTag: None rows are only reported, Add rows are
            /// deleted, and all other rows get update commands built from the book table.
            /// </summary>
            internal void DeleteTags(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var selectCommand = HuiChuan.SEMSeniorServerBookEditor.Select(new SqlColumn[]
                {
                    HuiChuan.SEMSeniorServerBookEditor.IdeaId,
                    HuiChuan.SEMSeniorServerBookEditor.EditorTag
                });
                // A null or empty list leaves the select unfiltered, so every editor row is read.
                if (ids != null && ids.Count > 0)
                {
                    selectCommand.WhereBuilder = HuiChuan.SEMSeniorServerBookEditor.IdeaId == ids.ToArray();
                }
                var reader = selectCommand.ExecuteDataReader(_Index);
                // The summary select joins IdeaList to SEMSeniorServerBook on IdeaId. It is
                // filtered and run only when some rows need marking.
                var summaryCommand = HuiChuan.IdeaList.Select(SummaryColumns.ToArray());
                summaryCommand.LeftJoin(HuiChuan.SEMSeniorServerBook, new ColumnPair[]
                {
                    new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorServerBook.IdeaId)
                });
                var addedIds = new List<long>();
                var markIds = new List<long>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // An untagged row has no local change to undo, so it only advances progress by
                    // one.
                    if ((int)item[HuiChuan.SEMSeniorServerBookEditor.EditorTag] == (int)ETagType.None)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, CommandTag);
                    }
                    else if ((int)item[HuiChuan.SEMSeniorServerBookEditor.EditorTag] == (int)ETagType.Add)
                    {
                        // A locally added idea gets a direct delete and no update.
                        addedIds.Add((long)item[HuiChuan.SEMSeniorServerBookEditor.IdeaId]);
                    }
                    else
                    {
                        markIds.Add((long)item[HuiChuan.SEMSeniorServerBookEditor.IdeaId]);
                    }
                }
                if (addedIds.Count > 0)
                {
                    // A non-positive count is logged, but the idea list delete and the progress
                    // report still run with that count.
                    var count = CommandFactories2.SemBookCommands.DeleteIdeasByIds(_Index, addedIds);
                    if (count <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }
                    BSEMIdeaList.Delete(_Index, addedIds);
                    BCommandHelper.ReportProgress(aProgress, count, CommandTag);
                    _SuccessCount += count;
                }
                if (markIds.Count > 0)
                {
                    // The filter is set on the book's IdeaId column with the ids gathered for
                    // marking.
                    summaryCommand.WhereBuilder = HuiChuan.SEMSeniorServerBook.IdeaId == markIds.ToArray();
                    var summaryReader = summaryCommand.ExecuteDataReader(_Index);
                    var commandList = new List<Command>();
                    foreach (var row in summaryReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Builds one update command for each joined row, keyed by the book row's
                        // IdeaId.
                        var command = CommandFactories2.SemBookCommands.CreateIdeaUpdateFromBook(row, (long)row[HuiChuan.SEMSeniorServerBook.IdeaId]);
                        commandList.Add(command);
                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
                            // A null count is passed here, while the edit workers pass a value
                            // derived from the queue size.
                            BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, default(int?));
                            commandList.Clear();
                        }
                    }
                    // Unlike the edit workers, this flush is skipped when nothing is queued.
                    if (commandList.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, default(int?));
                    }
                }
                // Tag removal covers the whole input list, including untagged rows, and is reached
                // only if no cancellation occurred.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorServerBook, true, null);
            }
        }

        /// <summary>
        /// Settings shared by every CopyIdeasWorker batch.
        /// </summary>
        private sealed class CopyContext
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// 拷贝到帐户中
        /// </summary>
        private sealed class CopyIdeasWorker
        {
            /// <summary>
            /// Passed to BuildIdeaInsertCommands as its second argument for every row.
            /// </summary>
            public long item;
            public DBIndex _SourceIndex;
            public CopyContext Context;

            /// <summary>
            /// There is no cancellation check before the query, and ids must not be null. All
            /// commands for the batch run in one call at the end, with a third of the queue as the
            /// count.
            /// </summary>
            internal void CopyIdeas(List<long> ids)
            {
                var selectCommand = HuiChuan.SEMSeniorServerBookEditor.Select(IdeaColumns.ToArray());
                selectCommand.WhereBuilder = HuiChuan.SEMSeniorServerBookEditor.IdeaId == ids.ToArray();
                var reader = selectCommand.ExecuteDataReader(_SourceIndex);
                var commandList = new List<Command>();
                foreach (var row in reader.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }
                    BuildIdeaInsertCommands(Context.aTargetAcc, item, row, Context.targetPlans, commandList, Context._Progress);
                }
                BCommandHelper.ExCommand(Context._TargetIndex, commandList, Context._Progress, CommandTag, commandList.Count / 3);
            }
        }

        private sealed class CopyUpdateContext
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// 拷贝到帐户中并记录需要删除或更新的创意
        /// </summary>
        private sealed class CopyUpdateWorker
        {
            /// <summary>
            /// Passed unchanged to BuildIdeaInsertCommands for every row.
            /// </summary>
            public long item;
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            /// <summary>
            /// Every id added here gets a matching entry in _UpdateTags, so the two lists grow in
            /// step and share indexes.
            /// </summary>
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CopyUpdateContext Context;

            internal void CopyUpdateIdeas(List<long> ids)
            {
                // Sets the filter on the select command held by Context, so the command keeps the
                // latest batch's filter after the call.
                Context._SelectCommand.WhereBuilder = HuiChuan.SEMSeniorServerBookEditor.IdeaId == ids.ToArray();
                var reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                var commandList = new List<Command>();
                foreach (var row in reader.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }
                    // Rows tagged Add are recorded for deletion. Every other row is recorded for
                    // update, with tag filter parameters built for ETagType.Delete.
                    if ((int)row[HuiChuan.SEMSeniorServerBookEditor.EditorTag] == (int)ETagType.Add)
                    {
                        _DeleteAddId.Add((long)row[HuiChuan.IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)row[HuiChuan.IdeaList.IdeaId]);
                        _UpdateTags.Add((Parameters)CommandFactories2.SemBookCommands.BuildTagFilterParameters(row, ETagType.Delete));
                    }
                    // Insert commands for the target account are built for every row, whatever its
                    // tag.
                    BuildIdeaInsertCommands(Context.aTargetAcc, item, row, Context.targetPlans, commandList, Context._Progress);
                }
                BCommandHelper.ExCommand(Context._TargetIndex, commandList, Context._Progress, CommandTag, commandList.Count / 3);
            }
        }

        /// <summary>
        /// Both methods apply the same test. String == compares by value, so a null ColumnName
        /// matches only when ValidColumn is also null.
        /// </summary>
        private sealed class ColumnValidationState
        {
            public string ValidColumn;

            internal bool IsValidStatus(LocalStatusModel status)
            {
                return status.ColumnName == ValidColumn;
            }

            internal bool IsValidStatusEntry(LocalStatusModel status)
            {
                return status.ColumnName == ValidColumn;
            }
        }
    }
}
