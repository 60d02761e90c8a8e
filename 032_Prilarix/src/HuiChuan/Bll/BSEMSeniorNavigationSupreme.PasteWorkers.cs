/*
 * Nested worker and predicate classes for BSEMSeniorNavigationSupreme. Each worker takes its
 * settings through public fields and processes one chunk of idea ids per Run(List<long>) call. The
 * word and URL edit jobs read editor rows, apply an edit model, and queue update commands. They
 * run those commands in batches and add plan ids to a shared ConcurrentBag. The delete job sorts
 * rows by editor tag, deletes added ideas, restores the others from the joined source table, and
 * then clears tags. The copy workers read from a source index and queue insert commands for a
 * target index through a shared context object.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using System.Collections.Generic;
using System.Collections.Concurrent;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorNavigationSupreme
    {
        /// <summary>
        /// Applies a WordInsertEditModel to one chunk of ideas. Fields must be set before Run;
        /// _ParentIds receives one plan id per edited row.
        /// </summary>
        private sealed class WordEditSyncJob
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Rows for which ApplyWordInsertEdit returns false are skipped and add nothing to
            /// _ParentIds or to the command list.
            /// </summary>
            internal void Run(List<long> list)
            {
                // A cancelled progress stops the chunk before any query runs.
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // The edit logic needs both the base and the editor columns of each row, so both
                // sets are selected together.
                List<SqlColumn> allColumns = new List<SqlColumn>();
                allColumns.AddRange(BaseColumns);
                allColumns.AddRange(EditorColumns);

                var reader = HuiChuanSql.IdeaSqlQueries.SelectReader(_Index, allColumns.ToArray(), SEMSeniorNavigationSupremeEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    // Returning here drops any commands queued since the last flush, so they are
                    // never run.
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray editColumns = new ParameterArray();
                    string ds1 = (string)item[SEMSeniorNavigationSupremeEditor.LocalStatus];
                    if (!ApplyWordInsertEdit(AccountId, ds1, item, wordInsertEditModel, ref editColumns))
                        continue;
                    // The value collected is the row's PlanId, not its IdeaId, so _ParentIds holds
                    // plan ids.
                    var ideaId1 = (long)item[IdeaList.PlanId];

                    _ParentIds.Add(ideaId1);

                    string title = GetColumnParameterValue((string)item[SEMSeniorNavigationSupremeEditor.Title], editColumns, IdeaList.Title);
                    // The URL is always empty on this path; only the title and tag value come from
                    // the edit.
                    string url = "";
                    string tagUpdate = GetParameterValue((string)item[SEMSeniorNavigationSupremeEditor.LocalStatus], editColumns);
                    //备份
                    if (wordInsertEditModel.NeedBackup)
                    {
                        // With backup requested, rows are rebuilt through insert commands, and the
                        // tag step in the else branch is skipped.
                        BuildInsertCommands(AccountId, commands, editColumns, item, title, url, tagUpdate);
                    }
                    else
                    {
                        #region 更新标签 和下载队列
                        ETagType type = (ETagType)(int)item[SEMSeniorNavigationSupremeEditor.EditorTag];
                        // Only a Normal row is moved to Update. Rows that already carry another
                        // tag keep it, so, for example, an Add row stays Add after an edit.
                        if ((int)item[SEMSeniorNavigationSupremeEditor.EditorTag] == (int)ETagType.Normal)
                        {
                            //操作成功，修改标签
                            editColumns.Add(SEMSeniorNavigationSupremeEditor.EditorTag, (int)ETagType.Update, false);
                            type = ETagType.Update;
                        }
                        string title2 = (string)item[SEMSeniorNavigationSupremeEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorNavigationSupremeEditor.IdeaId], item, editColumns, type, tagUpdate, HuiChuanSql.IdeaSqlQueries.UpdateIdeaParameters, HuiChuanSql.IdeaSqlQueries.InsertTag, title2);
                        #endregion
                    }

                    // Commands are flushed once the list grows past AppConfig.LargeTaskCount,
                    // which bounds memory for large chunks. The last argument is a third of the
                    // command count here but half in UrlEditSyncJob.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Final flush of the remainder. It is called even when no command was queued.
                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
            }
        }

        /// <summary>
        /// URL counterpart of WordEditSyncJob. The caller supplies the selected columns in
        /// _Columns, and the URL edit adds no backup branch.
        /// </summary>
        private sealed class UrlEditSyncJob
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            internal void Run(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var reader = HuiChuanSql.IdeaSqlQueries.SelectReader(_Index, _Columns.ToArray(), SEMSeniorNavigationSupremeEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray editColumns = new ParameterArray();
                    string ds1 = (string)item[SEMSeniorNavigationSupremeEditor.LocalStatus];
                    // ApplyUrlEdit fills editColumns through ref. A false result skips the row
                    // without recording its plan id.
                    if (!ApplyUrlEdit(AccountId, ds1, item, aModel, ref editColumns))
                        continue;
                    var ideaId1 = (long)item[IdeaList.PlanId];

                    _ParentIds.Add(ideaId1);

                    // The new URL is resolved from the row's LocalStatus text and the edited
                    // parameters, then passed to IdeaUrlEdit.
                    string url = GetParameterValue(ds1, editColumns);

                    #region 更新标签 和下载队列
                    ETagType type = (ETagType)(int)item[SEMSeniorNavigationSupremeEditor.EditorTag];
                    // Same tag rule as the word edit: Normal becomes Update, and any other tag is
                    // left as it is.
                    if ((int)item[SEMSeniorNavigationSupremeEditor.EditorTag] == (int)ETagType.Normal)
                    {
                        //操作成功，修改标签
                        editColumns.Add(SEMSeniorNavigationSupremeEditor.EditorTag, (int)ETagType.Update, false);
                        type = ETagType.Update;
                    }
                    BCommandHelper.IdeaUrlEdit(commands, (long)item[SEMSeniorNavigationSupremeEditor.IdeaId], item, editColumns, type, url, HuiChuanSql.IdeaSqlQueries.UpdateIdeaParameters, HuiChuanSql.IdeaSqlQueries.InsertTag);
                    #endregion
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 2);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 2);
            }
        }

        /// <summary>
        /// Predicate holder that matches a SqlColumn by exact, case-sensitive name equality with
        /// the captured column.
        /// </summary>
        private sealed class ColumnNameMatcher
        {
            public SqlColumn item;

            internal bool Matches(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Finds a Parameter whose column name equals the captured Column's name; the comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        private sealed class ColumnParameterFinder
        {
            public Column aColumn;

            internal bool Matches(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Matches parameters on column name only, so two parameters with different values for the
        /// same column count as equal.
        /// </summary>
        private sealed class ExistingParameterMatcher
        {
            public Parameter para;

            internal bool Matches(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Same comparison as ExistingParameterMatcher, kept as a separate type for a second
        /// captured parameter.
        /// </summary>
        private sealed class NewParameterMatcher
        {
            public Parameter para;

            internal bool Matches(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Reverts local edits for a chunk of ideas according to each row's EditorTag.
        /// _SuccessCount counts only the deleted Add rows.
        /// </summary>
        private sealed class DeleteTagsJob
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            internal void Run(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                var cmd = SEMSeniorNavigationSupremeEditor.Select(new SqlColumn[] { SEMSeniorNavigationSupremeEditor.IdeaId, SEMSeniorNavigationSupremeEditor.EditorTag });
                // With null or empty ids no filter is set, so every editor row is read.
                if (ids != null && ids.Count > 0)
                    cmd.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == ids.ToArray();
                var dtAll = cmd.ExecuteDataReader(_Index);
                // The restore query joins IdeaList to the source table on IdeaId. Its filter is
                // only added later, for the non-Add ids.
                var selPlan = IdeaList.Select(ReportColumns.ToArray());
                selPlan.LeftJoin(SEMSeniorNavigationSupreme, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorNavigationSupreme.IdeaId) });
                List<long> dtAll1 = new List<long>();
                List<long> dtAll2 = new List<long>();
                foreach (var item in dtAll.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // Normal rows need no change and only advance progress by one. Add rows were
                    // created locally and are deleted. Every other tag is restored from the source
                    // row.
                    if ((int)item[SEMSeniorNavigationSupremeEditor.EditorTag] == (int)ETagType.Normal)
                        BCommandHelper.ReportProgress(aProgress, 1, SearchText);
                    else if ((int)item[SEMSeniorNavigationSupremeEditor.EditorTag] == (int)ETagType.Add)
                        dtAll1.Add((long)item[SEMSeniorNavigationSupremeEditor.IdeaId]);
                    else
                        dtAll2.Add((long)item[SEMSeniorNavigationSupremeEditor.IdeaId]);
                }
                if (dtAll1.Count > 0)
                {
                    var dd = HuiChuanSql.IdeaSqlQueries.DeleteByIds(_Index, dtAll1);
                    // A delete count of zero or less is logged, but BSEMIdeaList.Delete and the
                    // progress report still run with that count.
                    if (dd <= 0)
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120373));
                    BSEMIdeaList.Delete(_Index, dtAll1);
                    BCommandHelper.ReportProgress(aProgress, dd, SearchText);
                    _SuccessCount += dd;
                }
                if (dtAll2.Count > 0)
                {
                    selPlan.WhereBuilder = SEMSeniorNavigationSupreme.IdeaId == dtAll2.ToArray();
                    var dt = selPlan.ExecuteDataReader(_Index);
                    List<Command> commands = new List<Command>();

                    foreach (var item in dt.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        // One update command per joined row rewrites the idea from the source
                        // values. For example, three Update rows give three commands, all run in
                        // the final flush.
                        var cmd1 = HuiChuanSql.IdeaSqlQueries.CreateIdeaUpdate(item, (long)item[SEMSeniorNavigationSupreme.IdeaId]);

                        commands.Add(cmd1);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, SearchText, null);
                            commands.Clear();
                        }
                    }
                    if (commands.Count > 0)
                        BCommandHelper.ExCommand(_Index, commands, aProgress, SearchText, null);
                }
                //清理所有Tag里下载的文件
                BTag.DeleteTag(_Index, ids, Model.ELocalMateriayType.SEMSeniorNavigationSupreme, true, null);
            }
        }

        /// <summary>
        /// Settings shared by every CopyPlanWorker of one copy run.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Copies editor rows for a chunk of ids from _SourceIndex into Context._TargetIndex. All
        /// commands for the chunk run in a single call at the end.
        /// </summary>
        private sealed class CopyPlanWorker
        {
            public long item;
            public DBIndex _SourceIndex;
            public CopyContext Context;

            internal void Run(List<long> ids)
            {
                var reader = SEMSeniorNavigationSupremeEditor.Select(BaseColumns.ToArray());
                reader.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == ids.ToArray();
                var dt = reader.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                foreach (var row in dt.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                        return;
                    // Insert commands are built per row from the target account, this worker's
                    // item value, and Context.targetPlans.
                    InsertEditorCommands(Context.aTargetAcc, item, row, Context.targetPlans, commands, Context._Progress);
                }
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context._Progress, SortOrder, commands.Count / 3);
            }
        }

        /// <summary>
        /// Settings shared by the CopyTagWorker instances. _SelectCommand is one command object
        /// that each Run re-filters.
        /// </summary>
        private sealed class CopyTagContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Like CopyPlanWorker, but it also records which copied ids were Add rows and which were
        /// not, in lists the caller reads after Run.
        /// </summary>
        private sealed class CopyTagWorker
        {
            public long item;
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CopyTagContext Context;

            internal void Run(List<long> ids)
            {
                // This overwrites the where clause on the command held by the shared context, so
                // the clause left on it is the one from the latest Run.
                Context._SelectCommand.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == ids.ToArray();
                var dt = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();

                foreach (var row in dt.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                        return;
                    // Add rows go only to _DeleteAddId. Every other row adds its id to _UpdateId
                    // and a Delete-tag filter to _UpdateTags. Both kinds are still inserted below.
                    if ((int)row[SEMSeniorNavigationSupremeEditor.EditorTag] == (int)ETagType.Add)
                    {
                        _DeleteAddId.Add((long)row[IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)row[IdeaList.IdeaId]);
                        //修改时需要清除其它位标记
                        _UpdateTags.Add((Parameters)HuiChuanSql.IdeaSqlQueries.BuildTagFilter(row, ETagType.Delete));
                    }
                    //添加
                    InsertEditorCommands(Context.aTargetAcc, item, row, Context.targetPlans, commands, Context._Progress);
                }
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context._Progress, SortOrder, commands.Count / 3);
            }
        }

        /// <summary>
        /// Captures a column name for predicates over LocalStatusModel; both methods perform the
        /// same ordinal comparison.
        /// </summary>
        private sealed class ValidColumnFilter
        {
            public string ValidColumn;

            internal bool IsValidLocalStatus(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidLocalStatusCopy(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
