/*
 * Applies batched edits, tag removal and copies to article rows held in database indexes, with
 * each job class holding the state that one of its methods needs. Each job method takes a batch of
 * idea ids, reads the matching rows from a DBIndex and turns rows into Command objects. It runs
 * those commands through BCommandHelper.ExCommand in chunks once the list grows past
 * AppConfig.LargeTaskCount, and once more at the end. A cancelled Progress makes a method return
 * at the next check, and commands already queued but not yet run are dropped. The edit jobs record
 * each edited row's plan id in a shared bag. The copy and tag-sync jobs read their target account,
 * plan map and target index from a context object. The small matcher classes hold one captured
 * value and compare column names against it, for use as predicates.
 */
using CsvHelper.Configuration;
using CsvHelper;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3.Huichuan;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.SDKV3;
using System.Security.Cryptography;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorArticleDetails
    {
        private sealed partial class WordEditJob
        {
            /// <summary>
            /// Reads the rows for a batch of idea ids, lets ApplyInsertEdit decide per row whether
            /// an edit applies, and queues either backup-insert commands or update-plus-tag
            /// commands. It relies on the fields aProgress, AccountId, wordInsertEditModel, _Index
            /// and _ParentIds set on this partial job.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void ProcessWordEdits(System.Collections.Generic.List<long> list)
            {
                // Checking before the query means a cancelled run issues no read at all.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The select list is the article columns followed by the extra columns, so the
                // later reads by column all find their values in the row.
                var columns = new System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn>();
                columns.AddRange(BSEMSeniorArticleDetails.ArticleColumns);
                columns.AddRange(BSEMSeniorArticleDetails.ExtraSelectColumns);
                // The where clause matches IdeaId against every id in the batch, so one query
                // serves the whole list.
                Prilarix.Data.V3.DataReader reader = SemArticleSync.SemArticleQueries.SelectArticles(_Index, columns.ToArray(), (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == list.ToArray()));
                var commands = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                foreach (Prilarix.Data.V3.DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var parameters = new Prilarix.Data.V3.ParameterArray();
                    string localStatus = (string)item[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus];
                    // Only rows for which ApplyInsertEdit returns true produce commands; it fills
                    // the fresh parameter array through ref, and later steps read the new title
                    // and status from that array.
                    if (BSEMSeniorArticleDetails.ApplyInsertEdit(AccountId, localStatus, item, wordInsertEditModel, ref parameters))
                    {
                        long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        _ = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        // The plan id goes into the shared bag for every edited row, so the same
                        // plan can appear many times.
                        _ParentIds.Add(planId);
                        string title = BSEMSeniorArticleDetails.GetColumnValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Title], parameters, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                        // Description is always passed as an empty string to the backup insert.
                        string description = "";
                        string status = BSEMSeniorArticleDetails.GetParameterValue((string)item[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus], parameters);
                        // With NeedBackup set, rows go through BuildInsertCommands and the
                        // editor-tag handling below is skipped.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BSEMSeniorArticleDetails.BuildInsertCommands(AccountId, commands, parameters, item, title, description, status);
                        }
                        else
                        {
                            ETagType tagType = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag];
                            // A row whose editor tag is 0 gets a parameter setting the tag to 2,
                            // and it is treated as an Update. For example, a row read with tag 0
                            // is written back with tag 2, and IdeaWordEdit receives
                            // ETagType.Update. Any other tag is passed on unchanged.
                            if ((int)item[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag] == 0)
                            {
                                parameters.Add(Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag, new System.Nullable<int>(2), false);
                                tagType = ETagType.Update;
                            }
                            string originalTitle = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Title];
                            // The title read from the row before editing is passed alongside the
                            // edited parameters, so IdeaWordEdit has both the old and the new
                            // value.
                            Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(commands, (long)item[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId], item, parameters, tagType, status, new System.Func<long, Prilarix.Data.V3.ParameterArray, Prilarix.Data.V3.Command>(SemArticleSync.SemArticleQueries.UpdateArticleById), new System.Func<long, Prilarix.Data.V3.DataReaderItem, ETagType, string, Prilarix.Data.V3.Command>(SemArticleSync.SemArticleQueries.BuildTagCommand), originalTitle);
                        }
                        // The queue is run in chunks so it does not grow without limit. It is
                        // flushed when it goes strictly past LargeTaskCount, not when it reaches
                        // it.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // The last argument is commands.Count / 3 using integer division, so
                            // 301 queued commands pass 100.
                            Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorArticleDetails.EditTitle, new System.Nullable<int>(commands.Count / 3));
                            // Clearing after each run keeps a command from being executed twice.
                            commands.Clear();
                        }
                    }
                }
                // This final run also happens when nothing is queued, in which case the count
                // argument is 0.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorArticleDetails.EditTitle, new System.Nullable<int>(commands.Count / 3));
            }
        }

        /// <summary>
        /// Holds the progress, account, URL edit model, index, select columns and the shared
        /// parent-id bag that ProcessUrlEdits uses. All fields must be set before the method runs.
        /// </summary>
        private sealed class UrlEditJob
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            public Prilarix.ExControl.URLEditModel aModel;
            public Prilarix.Data.V3.DBIndex _Index;
            public System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn> _Columns;
            public System.Collections.Concurrent.ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Works like the word edit, but the caller supplies the columns through _Columns, and
            /// ApplyUrlEdit and IdeaUrlEdit do the per-row work. There is no backup branch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void ProcessUrlEdits(System.Collections.Generic.List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Selects the given columns for all idea ids in the batch with one query.
                Prilarix.Data.V3.DataReader reader = SemArticleSync.SemArticleQueries.SelectArticles(_Index, _Columns.ToArray(), (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == list.ToArray()));
                var commands = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                foreach (Prilarix.Data.V3.DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var parameters = new Prilarix.Data.V3.ParameterArray();
                    string localStatus = (string)item[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus];
                    // Rows that ApplyUrlEdit rejects are skipped entirely, so they add nothing to
                    // the parent-id bag or to the command list.
                    if (BSEMSeniorArticleDetails.ApplyUrlEdit(AccountId, localStatus, item, aModel, ref parameters))
                    {
                        long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        _ = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);
                        // Status comes from the row's local status combined with whatever
                        // ApplyUrlEdit put into the parameters.
                        string status = BSEMSeniorArticleDetails.GetParameterValue(localStatus, parameters);
                        ETagType tagType = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag];
                        // As in the word edit, a tag of 0 is rewritten to 2 and sent as an Update,
                        // and other tags pass through as read.
                        if ((int)item[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag] == 0)
                        {
                            parameters.Add(Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag, new System.Nullable<int>(2), false);
                            tagType = ETagType.Update;
                        }
                        Prilarix.HuiChuan.Common.BCommandHelper.IdeaUrlEdit(commands, (long)item[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId], item, parameters, tagType, status, new System.Func<long, Prilarix.Data.V3.ParameterArray, Prilarix.Data.V3.Command>(SemArticleSync.SemArticleQueries.UpdateArticleById), new System.Func<long, Prilarix.Data.V3.DataReaderItem, ETagType, string, Prilarix.Data.V3.Command>(SemArticleSync.SemArticleQueries.BuildTagCommand));
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Here the count argument is commands.Count / 2, for example 2 for 5
                            // queued commands.
                            Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorArticleDetails.EditTitle, new System.Nullable<int>(commands.Count / 2));
                            commands.Clear();
                        }
                    }
                }
                // Runs whatever remains after the loop, even when the list is empty.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorArticleDetails.EditTitle, new System.Nullable<int>(commands.Count / 2));
            }
        }

        /// <summary>
        /// Captures one SqlColumn so that MatchesColumnName can serve as a predicate over other
        /// columns.
        /// </summary>
        private sealed class ColumnNameMatcher
        {
            public Prilarix.Data.V3.SqlColumn item;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesColumnName(Prilarix.Data.V3.SqlColumn column)
            {
                // string.Equals on the names is an ordinal, case-sensitive comparison, so "Title"
                // and "title" do not match.
                return column.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Captures a Column and compares each parameter's column name to it, ordinally.
        /// </summary>
        private sealed class ColumnFilter
        {
            public Prilarix.Data.V3.Column aColumn;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesParameterColumn(Prilarix.Data.V3.Parameter parameter)
            {
                return parameter.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Captures a Parameter and matches other parameters that target a column with the same
        /// name.
        /// </summary>
        private sealed class ParameterColumnFilter
        {
            public Prilarix.Data.V3.Parameter para;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesParameterColumn(Prilarix.Data.V3.Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Same comparison as ParameterColumnFilter, keyed on a captured parameter's column name.
        /// </summary>
        private sealed class ParameterColumnMatcher
        {
            public Prilarix.Data.V3.Parameter para;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesParameterColumn(Prilarix.Data.V3.Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Holds the progress, the running success count and the index for DeleteTags.
        /// _SuccessCount accumulates across calls on the same instance.
        /// </summary>
        private sealed class TagDeleteJob
        {
            public Prilarix.Common.Progress aProgress;
            public int _SuccessCount;
            public Prilarix.Data.V3.DBIndex _Index;

            /// <summary>
            /// Sorts the selected rows by editor tag, then handles each group. Tag 0 rows are only
            /// counted as progress. Tag 1 rows are deleted outright. All other tags are rebuilt
            /// from the joined detail table. Finally the tags for the ids are removed.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void DeleteTags(System.Collections.Generic.List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Prilarix.Data.V3.Command selectCommand = Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Select(new Prilarix.Data.V3.SqlColumn[]{(Prilarix.Data.V3.SqlColumn)Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId, (Prilarix.Data.V3.SqlColumn)Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag});
                // With a null or empty id list no filter is set, so the select covers every row in
                // the editor table.
                if (ids != null && ids.Count > 0)
                {
                    selectCommand.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == ids.ToArray());
                }
                Prilarix.Data.V3.DataReader reader = selectCommand.ExecuteDataReader(_Index);
                // The detail command is an IdeaList select left-joined to SEMSeniorArticleDetails
                // on IdeaId. Its filter is only attached later, once the ids of the remaining rows
                // are known.
                Prilarix.Data.V3.Command detailCommand = Data.V3.HuiChuan.IdeaList.Select(BSEMSeniorArticleDetails.IdeaSelectColumns.ToArray());
                detailCommand.LeftJoin((Prilarix.Data.V3.Table)Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetails, new Prilarix.Data.V3.ColumnPair[]{new Prilarix.Data.V3.ColumnPair( Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId,((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetails).IdeaId)});
                System.Collections.Generic.List<long> addedIds = new System.Collections.Generic.List<long>();
                System.Collections.Generic.List<long> otherIds = new System.Collections.Generic.List<long>();
                foreach (Prilarix.Data.V3.DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Tag 0 rows need no change, so each one reports a progress step of 1 and
                    // nothing else.
                    if ((int)row[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag] == 0)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorArticleDetails.SheetName);
                    }
                    else if ((int)row[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag] == 1)
                    {
                        // Tag 1 rows go to the delete list.
                        addedIds.Add((long)row[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId]);
                    }
                    else
                    {
                        // Any other tag value, including 2, goes to the rebuild list.
                        otherIds.Add((long)row[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId]);
                    }
                }
                if (addedIds.Count > 0)
                {
                    // The number deleted drives both the progress report and _SuccessCount. A
                    // result of 0 or less is logged as an error, but BSEMIdeaList.Delete still
                    // runs for the same ids.
                    int deleted = SemArticleSync.SemArticleQueries.DeleteArticlesByIds(_Index, addedIds);
                    if (deleted <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }
                    BSEMIdeaList.Delete(_Index, addedIds);
                    Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, deleted, BSEMSeniorArticleDetails.SheetName);
                    _SuccessCount += deleted;
                }
                if (otherIds.Count > 0)
                {
                    // Reads the joined detail rows for the remaining ids, and builds one update
                    // command per row from its values, keyed by IdeaId.
                    detailCommand.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorArticleDetails.IdeaId == otherIds.ToArray());
                    Prilarix.Data.V3.DataReader detailReader = detailCommand.ExecuteDataReader(_Index);
                    var commands = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                    foreach (Prilarix.Data.V3.DataReaderItem detail in detailReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        Prilarix.Data.V3.Command command = SemArticleSync.SemArticleQueries.BuildUpdateFromReader(detail, (long)detail[Data.V3.HuiChuan.SEMSeniorArticleDetails.IdeaId]);
                        commands.Add(command);
                        // Flushes in chunks past LargeTaskCount, passing no count argument, unlike
                        // the edit jobs.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorArticleDetails.SheetName, default(System.Nullable<int>));
                            commands.Clear();
                        }
                    }
                    // The final run is skipped when nothing is queued.
                    if (commands.Count > 0)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorArticleDetails.SheetName, default(System.Nullable<int>));
                    }
                }
                // Tag removal receives the original ids argument, which may be null or empty. A
                // cancel anywhere above returns before this step, so no tags are removed in that
                // case.
                BTag.DeleteTag(_Index, ids, Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorArticleDetails, true, null);
            }
        }

        /// <summary>
        /// Shared settings for PlanCopyJob instances: the progress, the target account, the map
        /// from long keys to lists of ids, and the index that commands are written to.
        /// </summary>
        private sealed class CopyContext
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> targetPlans;
            public Prilarix.Data.V3.DBIndex _TargetIndex;
        }

        /// <summary>
        /// Copies the article rows for one source key, held in item, from _SourceIndex into the
        /// target described by Context.
        /// </summary>
        private sealed class PlanCopyJob
        {
            public long item;
            public Prilarix.Data.V3.DBIndex _SourceIndex;
            public BSEMSeniorArticleDetails.CopyContext Context;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void CopyIdeas(System.Collections.Generic.List<long> ids)
            {
                // Uses the same article column set as the word edit, and filters to the batch ids
                // in the source index.
                Prilarix.Data.V3.Command command = Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Select(BSEMSeniorArticleDetails.ArticleColumns.ToArray());
                command.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == ids.ToArray());
                Prilarix.Data.V3.DataReader reader = command.ExecuteDataReader(_SourceIndex);
                var commands = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                foreach (Prilarix.Data.V3.DataReaderItem row in reader.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }
                    // AddCopiedArticleCommands appends the commands for each row, using the target
                    // account, this job's item and the plan map. Those commands are not run inside
                    // the loop.
                    BSEMSeniorArticleDetails.AddCopiedArticleCommands(Context.aTargetAcc, item, row, Context.targetPlans, commands, Context._Progress);
                }
                // All queued commands run in one call against the target index, with
                // commands.Count / 3 as the count argument. A cancel inside the loop skips this
                // call entirely.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(Context._TargetIndex, commands, Context._Progress, BSEMSeniorArticleDetails.CommandLabel, new System.Nullable<int>(commands.Count / 3));
            }
        }

        /// <summary>
        /// Like CopyContext, but it also carries a prepared select command. SyncTags overwrites
        /// that command's WhereBuilder on every call, so setting the filter and executing it must
        /// stay paired when jobs share one context.
        /// </summary>
        private sealed class UpdateCopyContext
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> targetPlans;
            public Prilarix.Data.V3.Command _SelectCommand;
            public Prilarix.Data.V3.DBIndex _TargetIndex;
        }

        /// <summary>
        /// Copies rows to the target like PlanCopyJob, while sorting the source ids into lists the
        /// caller reads afterwards: ids to delete, and ids to update together with their tag
        /// filters.
        /// </summary>
        private sealed class TagSyncJob
        {
            public long item;
            public Prilarix.Data.V3.DBIndex _SourceIndex;
            public System.Collections.Generic.List<long> _DeleteAddId;
            public System.Collections.Generic.List<long> _UpdateId;
            public System.Collections.Generic.List<Prilarix.Data.V3.Parameters> _UpdateTags;
            public BSEMSeniorArticleDetails.UpdateCopyContext CopyContext;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void SyncTags(System.Collections.Generic.List<long> ids)
            {
                // Reuses the shared select command, replacing its filter with this batch's ids
                // before reading from the source index.
                CopyContext._SelectCommand.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == ids.ToArray());
                Prilarix.Data.V3.DataReader reader = CopyContext._SelectCommand.ExecuteDataReader(_SourceIndex);
                var commands = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                foreach (Prilarix.Data.V3.DataReaderItem row in reader.Read())
                {
                    if (CopyContext._Progress != null && CopyContext._Progress.IsCancel)
                    {
                        return;
                    }
                    // Rows with tag 1 are listed only for deletion. Every other row adds its id to
                    // _UpdateId and a Delete tag filter to _UpdateTags, so those two lists grow in
                    // step and match by index.
                    if ((int)row[Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag] == 1)
                    {
                        _DeleteAddId.Add((long)row[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)row[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                        _UpdateTags.Add((Prilarix.Data.V3.Parameters)SemArticleSync.SemArticleQueries.BuildTagFilter(row, ETagType.Delete));
                    }
                    // Every row is copied whatever its tag, after it has been sorted into a list.
                    BSEMSeniorArticleDetails.AddCopiedArticleCommands(CopyContext.aTargetAcc, item, row, CopyContext.targetPlans, commands, CopyContext._Progress);
                }
                // One run at the end writes all copy commands to the target index. A cancel in the
                // loop leaves the id lists partly filled and runs nothing.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(CopyContext._TargetIndex, commands, CopyContext._Progress, BSEMSeniorArticleDetails.CommandLabel, new System.Nullable<int>(commands.Count / 3));
            }
        }

        /// <summary>
        /// Holds the column name against which LocalStatusModel entries are matched.
        /// </summary>
        private sealed class ColumnValidationState
        {
            public string ValidColumn;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesValidColumn(Prilarix.HuiChuan.Common.LocalStatusModel status)
            {
                // Uses string ==, which compares values ordinally, and is true when both sides are
                // null.
                return status.ColumnName == ValidColumn;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesValidColumnStatus(Prilarix.HuiChuan.Common.LocalStatusModel status)
            {
                // Performs exactly the same comparison as MatchesValidColumn.
                return status.ColumnName == ValidColumn;
            }
        }
    }
}
