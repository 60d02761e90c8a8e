/*
 * Nested worker classes of BSEMHunter, each holding the state for one batch job over a list of
 * idea ids: URL replacement, delete or reject, copy, and cut. The caller must set a worker's
 * fields before calling its method, because the methods never assign them. Each method reads
 * editor rows for the given ids and checks the Progress cancel flag before or while reading. It
 * builds Command objects and hands them to BCommandHelper.ExCommand, in some workers in chunks
 * once the list grows past AppConfig.LargeTaskCount. The small filter classes each capture one
 * column or parameter and match others against it by name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

using DataAccess;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMHunter
    {
        /// <summary>
        /// Inputs for one URL replacement pass: the account and edit model feed ApplyUrlEdit,
        /// _Columns selects the editor fields read, and _ParentIds collects the plan id of every
        /// idea whose URL is changed. ConcurrentBag accepts adds from several threads.
        /// </summary>
        private sealed class UrlEditBatch
        {
            public Prilarix.Common.Progress aProgress;
            public long Account;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// For each editor row matching an id in list, ApplyUrlEdit decides whether the row
            /// needs a URL change and fills para with the new values. Only rows it accepts produce
            /// commands, and GetParameterValue takes the resulting URL from para.
            /// </summary>
            internal void UpdateIdeaUrls(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader aReader = SemIdeaQueries.ReadEditorRows(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.IdeaId == list.ToArray());
                List<Command> cs = new List<Command>();
                foreach (DataReaderItem item in aReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray para = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.LocalStatus];
                    //数据源检测否要进行URL替换
                    if (BSEMHunter.ApplyUrlEdit(Account, localStatus, item, aModel, ref para))
                    {
                        long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string url = BSEMHunter.GetParameterValue(localStatus, para);
                        ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.EditorTag];
                        // A row with tag None has no pending local edit, so the EditorTag value 2
                        // is added to para and the local tag becomes Update. IdeaUrlEdit then
                        // builds update commands instead of treating the row as untouched.
                        if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.EditorTag] == (int)ETagType.None)
                        {
                            //直接修正状态
                            para.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.EditorTag, new int?(2), false);
                            tag = ETagType.Update;
                        }
                        Common.BCommandHelper.IdeaUrlEdit(cs, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.IdeaId], item, para, tag, url, SemIdeaQueries.BuildUpdateIdeaValues, SemIdeaQueries.BuildInsertTag);
                        // Flushes in chunks so one pass never holds more than LargeTaskCount plus
                        // one commands; the progress amount is half the command count, e.g. 101
                        // commands report 50.
                        if (cs.Count > AppConfig.LargeTaskCount)
                        {
                            Common.BCommandHelper.ExCommand(_Index, cs, aProgress, BSEMHunter.AddTaskTitle, cs.Count / 2);
                            cs.Clear();
                        }
                    }
                }
                // Final flush of the remainder; a cancel return inside the loop leaves this call
                // out, so commands queued before the cancel are not executed.
                Common.BCommandHelper.ExCommand(_Index, cs, aProgress, BSEMHunter.AddTaskTitle, cs.Count / 2);
            }
        }

        private sealed class ColumnMatchState
        {
            public SqlColumn item;

            /// <summary>
            /// Case-sensitive comparison of the given column's name with the captured column's
            /// name.
            /// </summary>
            internal bool MatchesColumnName(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        private sealed class ColumnFilter
        {
            public Column aColumn;

            /// <summary>
            /// Matches a parameter whose column name equals the captured column's name,
            /// case-sensitively.
            /// </summary>
            internal bool MatchesColumn(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        private sealed class ParameterFilter
        {
            public Parameter para;

            /// <summary>
            /// Matches parameters that target the same column name as the captured parameter.
            /// </summary>
            internal bool MatchesParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        private sealed class IdeaParameterState
        {
            public Parameter para;

            /// <summary>
            /// Same name comparison as ParameterFilter, against this class's own captured
            /// parameter.
            /// </summary>
            internal bool MatchesParameterColumnName(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Reverts or removes local edits for a batch of ideas; _SuccessCount grows only by the
        /// number of rows removed for newly created ideas.
        /// </summary>
        private sealed class DeleteBatch
        {
            public Prilarix.Common.Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// Sorts the rows by EditorTag. None rows only report one step of progress. Create rows
            /// are deleted from the idea data and from BSEMIdeaList. Any other tag is restored by
            /// rewriting the idea from the joined SEMSeniorHunter row.
            /// </summary>
            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command c = Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.Select(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.EditorTag });
                // With a null or empty ids list no filter is set, so every editor row is read.
                if (ids != null && ids.Count > 0)
                {
                    c.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.IdeaId == ids.ToArray();
                }
                DataReader aReader = c.ExecuteDataReader(_Index);
                // The restore query is prepared before the loop; its filter is set only once the
                // edited ids are known.
                Command deleteCommand = Prilarix.Data.V3.HuiChuan.IdeaList.Select(BSEMHunter.LeftJoinIdeaColumns.ToArray());
                deleteCommand.LeftJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorHunter, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.IdeaId) });
                List<long> addIds = new List<long>();
                List<long> editIds = new List<long>();
                foreach (DataReaderItem item in aReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.EditorTag] == (int)ETagType.None)
                    {
                        Common.BCommandHelper.ReportProgress(aProgress, 1, BSEMHunter.RejectTaskTitle);
                    }
                    else if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.EditorTag] == (int)ETagType.Create)
                    {
                        addIds.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.IdeaId]);
                    }
                    else
                    {
                        editIds.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.IdeaId]);
                    }
                }
                if (addIds.Count > 0)
                {
                    int v = SemIdeaQueries.DeleteIdeasByIds(_Index, addIds);
                    // A non-positive count is logged, but BSEMIdeaList.Delete still runs and that
                    // count is still reported and added.
                    if (v <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }
                    BSEMIdeaList.Delete(_Index, addIds);
                    Common.BCommandHelper.ReportProgress(aProgress, v, BSEMHunter.RejectTaskTitle);
                    _SuccessCount += v;
                }
                if (editIds.Count > 0)
                {
                    deleteCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.IdeaId == editIds.ToArray();
                    DataReader aDeleteReader = deleteCommand.ExecuteDataReader(_Index);
                    var cs = new List<Command>();
                    foreach (DataReaderItem aItem in aDeleteReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Builds an update that rewrites the idea from the columns read through
                        // the left join, keyed by the SEMSeniorHunter idea id.
                        Command updateCommand = SemIdeaQueries.BuildUpdateIdeaFromReader(aItem, (long)aItem[Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.IdeaId]);
                        cs.Add(updateCommand);
                        if (cs.Count > AppConfig.LargeTaskCount)
                        {
                            // Passes null as the progress amount, unlike the URL and copy workers,
                            // which pass a count derived from the command list.
                            Common.BCommandHelper.ExCommand(_Index, cs, aProgress, BSEMHunter.RejectTaskTitle, null);
                            cs.Clear();
                        }
                    }
                    if (cs.Count > 0)
                    {
                        Common.BCommandHelper.ExCommand(_Index, cs, aProgress, BSEMHunter.RejectTaskTitle, null);
                    }
                }

                // Tags are removed for the whole ids argument, after both branches, and only when
                // no cancel return happened earlier.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMHunter, true, null);
            }
        }

        /// <summary>
        /// Shared settings for copy workers: target account, target plan mapping handed to
        /// InsertCopiedIdeas, and the database that receives the commands.
        /// </summary>
        private sealed class CopyContext
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        private sealed class CopyPlanWorker
        {
            public DBIndex _SourceIndex;
            public CopyContext Context;

            /// <summary>
            /// Reads source rows with BaseColumns and lets InsertCopiedIdeas append insert commands
            /// per row. All of them then run on the target database in one call, without chunking.
            /// The progress amount is a third of the command count, e.g. 30 commands report 10.
            /// </summary>
            internal void CopyPlans(List<long> ids)
            {
                Command c = Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.Select(BSEMHunter.BaseColumns.ToArray());
                c.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.IdeaId == ids.ToArray();
                DataReader aReader = c.ExecuteDataReader(_SourceIndex);
                List<Command> cs = new List<Command>();
                foreach (DataReaderItem item in aReader.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }
                    BSEMHunter.InsertCopiedIdeas(Context.aTargetAcc, item, Context.targetPlans, cs, Context._Progress);
                }
                Common.BCommandHelper.ExCommand(Context._TargetIndex, cs, Context._Progress, BSEMHunter.CopyTaskTitle, cs.Count / 3);
            }
        }

        /// <summary>
        /// Like CopyContext, but it also carries the select command that cut workers reuse for
        /// reading source rows.
        /// </summary>
        private sealed class CutContext
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutWorker
        {
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CutContext PlanContext;

            /// <summary>
            /// Each call overwrites the shared select command's WhereBuilder and then executes it,
            /// so calls sharing one CutContext must not overlap. Every row is copied to the target.
            /// Create rows go to _DeleteAddId, and other rows go to _UpdateId with a Delete tag
            /// filter in _UpdateTags. No source-side change is made here.
            /// </summary>
            internal void UpdateTagsAndPlans(List<long> ids)
            {
                PlanContext._SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.IdeaId == ids.ToArray();
                DataReader aReader = PlanContext._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> cs = new List<Command>();
                foreach (DataReaderItem item in aReader.Read())
                {
                    if (PlanContext._Progress != null && PlanContext._Progress.IsCancel)
                    {
                        return;
                    }
                    if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.EditorTag] == (int)ETagType.Create)
                    {
                        // The id is read through the IdeaList column, so the shared select command
                        // must include it.
                        _DeleteAddId.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                        _UpdateTags.Add((Parameters)SemIdeaQueries.BuildTagFilter(item, ETagType.Delete));
                    }
                    BSEMHunter.InsertCopiedIdeas(PlanContext.aTargetAcc, item, PlanContext.targetPlans, cs, PlanContext._Progress);
                }
                // Executes only the target-side inserts; the collected source lists are left in
                // the worker's fields.
                Common.BCommandHelper.ExCommand(PlanContext._TargetIndex, cs, PlanContext._Progress, BSEMHunter.CopyTaskTitle, cs.Count / 3);
            }
        }

        /// <summary>
        /// Matches LocalStatusModel entries whose ColumnName equals ValidColumn exactly; both
        /// methods apply the same ordinal string comparison.
        /// </summary>
        private sealed class ColumnStatusFilter
        {
            public string ValidColumn;

            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidStatusColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }

}
