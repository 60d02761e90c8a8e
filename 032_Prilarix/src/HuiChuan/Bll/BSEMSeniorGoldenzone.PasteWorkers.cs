/*
 * Nested helper classes of BSEMSeniorGoldenzone carry per-batch state into worker methods, each of
 * which takes a list of idea ids. The word and URL edit contexts read editor rows, let
 * ApplyInsertEdit or ApplyUrlEdit fill a parameter set, record plan ids in a shared bag, and queue
 * update and tag commands that are flushed in chunks. IdeaDeleter sorts rows by editor tag into
 * rows to delete outright and rows to rewrite, then removes their tags. The copy and cut contexts
 * read source rows and pass each one to BuildPasteCommands for the target account. The small
 * matcher classes each hold one value to compare names against in predicates.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using SemGoldenzoneSync;
using StringResources;
namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorGoldenzone
    {
        private sealed partial class WordEditContext
        {
            /// <summary>
            /// Reads the batch's editor rows with the base columns followed by the editor select
            /// columns, then turns each accepted row into queued commands.
            /// </summary>
            internal void BuildWordEdits(List<long> list)
            {
                // A cancel before the query skips the read entirely; a cancel inside the loop
                // returns without flushing the commands already queued.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(baseColumns);
                columns.AddRange(editorSelectColumns);
                // Restricts the read to rows whose IdeaId is among the ids in the batch.
                DataReader reader = GoldenzoneIdeaQueries.SelectIdeas(_Index, columns.ToArray(), Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();

                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A fresh parameter set for each row keeps one row's changes out of the next
                    // row's commands.
                    ParameterArray p = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.LocalStatus];
                    // When ApplyInsertEdit returns false the row is skipped: no plan id is
                    // recorded and no command is queued for it.
                    if (ApplyInsertEdit(AccountId, localStatus, item, wordInsertEditModel, ref p))
                    {
                        long PlanId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        long GroupId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        // One plan id is added per edited row, so the bag can hold the same plan
                        // many times; callers must tolerate duplicates.
                        _ParentIds.Add(PlanId);

                        string LocalTitle = GetColumnParameterValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Title], p, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                        // The description is always passed as empty; only the title and the mobile
                        // description carry edited values.
                        string LocalDescription = "";
                        string LocalMobileDescription = FindParameterValue(localStatus, p);
                        // NeedBackup selects between building insert commands through
                        // BuildInsertCommands and editing the existing row in place through
                        // IdeaWordEdit.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, p, item, LocalTitle, LocalDescription, LocalMobileDescription);
                        }
                        else
                        {
                            ETagType tagType = (ETagType)((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag]);
                            // A row still tagged None is promoted to Update, both in the written
                            // parameters and in the tag handed to the helper. A row already tagged
                            // Add or another tag keeps it, so a newly added idea stays Add.
                            if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.None)
                            {
                                p.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag, (int)ETagType.Update);
                                tagType = ETagType.Update;
                            }
                            // The helper receives the title as stored in the row, not the
                            // LocalTitle computed above.
                            string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId], item, p, tagType
                          , LocalMobileDescription, GoldenzoneIdeaQueries.UpdateIdeaById, GoldenzoneIdeaQueries.InsertTagRow, title);
                        }

                        // Flushes once the queue grows past LargeTaskCount. The last argument uses
                        // integer division, so 301 queued commands pass 100.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
                            // Clearing after the flush stops these commands from running again in
                            // the final flush.
                            commands.Clear();
                        }
                    }
                }
                // The final flush runs even when nothing is queued, in which case it is passed an
                // empty list and 0.
                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
            }
        }

        /// <summary>
        /// Fields are filled by the caller before BuildUrlEdits runs. _Columns decides what the
        /// read returns, and _ParentIds collects plan ids across batches.
        /// </summary>
        private sealed class UrlEditContext
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public Prilarix.Data.V3.DBIndex _Index;
            public List<Prilarix.Data.V3.SqlColumn> _Columns;
            /// <summary>
            /// A ConcurrentBag lets several batches add plan ids at the same time without extra
            /// locking.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            internal void BuildUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Unlike the word edit path, the columns come entirely from the caller-supplied
                // _Columns list.
                DataReader reader1 = GoldenzoneIdeaQueries.SelectIdeas(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();

                foreach (DataReaderItem item in reader1.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray p = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.LocalStatus];
                    if (ApplyUrlEdit(AccountId, localStatus, item, aModel, ref p))
                    {
                        long PlanId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        long GroupId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(PlanId);
                        // The value taken here is handed to IdeaUrlEdit as the mobile link url for
                        // the row.
                        string LocalMobileLinkUrl = FindParameterValue(localStatus, p);

                        ETagType tagType = (ETagType)((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag]);
                        // Same promotion as in word edits: None becomes Update and any other tag
                        // is kept.
                        if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.None)
                        {
                            p.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag, (int)ETagType.Update);
                            tagType = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(commands, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId], item, p, tagType
                      , LocalMobileLinkUrl, GoldenzoneIdeaQueries.UpdateIdeaById, GoldenzoneIdeaQueries.InsertTagRow);

                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Here the divisor is 2, so 201 queued commands pass 100.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                }

                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
            }
        }

        /// <summary>
        /// Predicate that compares a column's Name with the stored column's Name using
        /// string.Equals, which is ordinal and case-sensitive.
        /// </summary>
        private sealed class ColumnMatcher
        {
            public Prilarix.Data.V3.SqlColumn item;

            internal bool MatchesName(Prilarix.Data.V3.SqlColumn column)
            {
                return column.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Matches a parameter whose column Name equals the stored column's Name, ordinal and
        /// case-sensitive.
        /// </summary>
        private sealed class ColumnMatcher2
        {
            public Prilarix.Data.V3.Column aColumn;

            internal bool MatchesColumn(Prilarix.Data.V3.Parameter parameter)
            {
                return parameter.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Matches parameters that target the same column name as the stored parameter.
        /// </summary>
        private sealed class InsertParameterFilter
        {
            public Prilarix.Data.V3.Parameter para;

            internal bool MatchesParameter(Prilarix.Data.V3.Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Same name comparison as InsertParameterFilter, kept as a separate holder for a different
        /// call site.
        /// </summary>
        private sealed class CommandParameterFilter
        {
            public Prilarix.Data.V3.Parameter para;

            internal bool MatchesParameterColumn(Prilarix.Data.V3.Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Undoes local edits for a batch of ideas. _SuccessCount accumulates across calls and
        /// counts only rows that were really deleted.
        /// </summary>
        private sealed class IdeaDeleter
        {
            public Prilarix.Common.Progress aProgress;
            public int _SuccessCount;
            public Prilarix.Data.V3.DBIndex _Index;

            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Only IdeaId and EditorTag are read, which is enough to decide how each row is
                // undone.
                Command cmdDeltag = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Select(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag);

                // With a null or empty id list no filter is set, so the read covers every editor
                // row.
                if (ids != null && ids.Count > 0)
                {
                    cmdDeltag.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == ids.ToArray();
                }
                DataReader reader = cmdDeltag.ExecuteDataReader(_Index);

                // The joined select is built up front, but its filter is set only once the ids to
                // rewrite are known.
                Command cmdDelted = Prilarix.Data.V3.HuiChuan.IdeaList.Select(ideaSelectColumns.ToArray());
                cmdDelted.LeftJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzone, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzone.IdeaId) });
                List<long> TempAddId = new List<long>();
                List<long> TempDeletedId = new List<long>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A None row has no local change. It advances progress by 1 but is not added
                    // to _SuccessCount.
                    if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.None)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, insertMessage);
                    }
                    else if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.Add)
                    {
                        TempAddId.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId]);
                    }
                    else
                    {
                        TempDeletedId.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId]);
                    }
                }
                if (TempAddId.Count > 0)
                {
                    // x is the count returned by the delete. A value of zero or less is logged,
                    // but the idea list delete and the progress report still run.
                    int x = GoldenzoneIdeaQueries.DeleteIdeasByIds(_Index, TempAddId);
                    if (x <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }

                    BSEMIdeaList.Delete(_Index, TempAddId);
                    // Progress and _SuccessCount both grow by x, so a failed delete adds nothing.
                    BCommandHelper.ReportProgress(aProgress, x, insertMessage);
                    _SuccessCount += x;
                }

                if (TempDeletedId.Count > 0)
                {
                    // Filters on the left-joined SEMSeniorGoldenzone IdeaId, giving one row per
                    // idea to restore.
                    cmdDelted.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzone.IdeaId == TempDeletedId.ToArray();

                    DataReader deletedreader = cmdDelted.ExecuteDataReader(_Index);

                    List<Command> lc = new List<Command>();
                    foreach (DataReaderItem item in deletedreader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Each joined row becomes one update command keyed by its idea id.
                        Command mw = GoldenzoneIdeaQueries.CreateIdeaUpdateCommand(item, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzone.IdeaId]);
                        lc.Add(mw);

                        if (lc.Count > AppConfig.LargeTaskCount)
                        {
                            // The same chunking rule as the edit paths, with null passed as the
                            // last argument instead of a derived count.
                            BCommandHelper.ExCommand(_Index, lc, aProgress, insertMessage, null);
                            lc.Clear();
                        }
                    }
                    // This guard skips the final call when no commands remain.
                    if (lc.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, lc, aProgress, insertMessage, null);
                    }
                }

                // Tags are removed for the ids as given, which is null when the caller passed
                // null. A cancel earlier returns before this line.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorGoldenZone, true, null);
            }
        }

        /// <summary>
        /// Target settings shared by every copy batch: the progress object, the target account, the
        /// plan map passed to BuildPasteCommands, and the target database.
        /// </summary>
        private sealed class PasteContext
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Prilarix.Data.V3.DBIndex _TargetIndex;
        }

        /// <summary>
        /// Per-item copy state that pairs one source item value and the source database with the
        /// shared PasteContext.
        /// </summary>
        private sealed class CopyItemContext
        {
            public long item;
            public Prilarix.Data.V3.DBIndex _SourceIndex;
            public PasteContext Target;

            internal void CopyIdeas(List<long> ids)
            {
                // Reads base columns from the source database, while commands are run against the
                // target database.
                Command cmd = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.Select(baseColumns.ToArray());
                cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == ids.ToArray();
                DataReader reader = cmd.ExecuteDataReader(_SourceIndex);
                List<Command> cc = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    if (Target._Progress != null && Target._Progress.IsCancel)
                    {
                        return;
                    }
                    // BuildPasteCommands appends its commands to cc rather than running them.
                    BuildPasteCommands(Target.aTargetAcc, item, row, Target.targetPlans, cc, Target._Progress);
                }
                // All commands for the batch are run in one call with no chunking, using the same
                // divisor of 3 as word edits.
                BCommandHelper.ExCommand(Target._TargetIndex, cc, Target._Progress, commandTag, cc.Count / 3);
            }
        }

        /// <summary>
        /// Like PasteContext, but it also holds a select command whose filter each cut batch
        /// replaces.
        /// </summary>
        private sealed class CutContext
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public Prilarix.Data.V3.DBIndex _TargetIndex;
        }

        /// <summary>
        /// Per-item cut state. The three lists gather ids to delete, ids to update and their tag
        /// filters for the caller to apply after the paste.
        /// </summary>
        private sealed class CutItemContext
        {
            public long item;
            public Prilarix.Data.V3.DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CutContext Select2;

            internal void ProcessUpdates(List<long> ids)
            {
                // Overwrites the filter on the shared select command, so its result depends on the
                // batch currently running.
                Select2._SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == ids.ToArray();
                DataReader reader = Select2._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> cc = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    if (Select2._Progress != null && Select2._Progress.IsCancel)
                    {
                        return;
                    }
                    // Add-tagged rows are listed for deletion. All other rows are listed for
                    // update together with a filter built for the Delete tag.
                    if ((int)row[Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.Add)
                    {
                        // The id comes from the IdeaList column, so the shared select must return
                        // that column.
                        _DeleteAddId.Add((long)row[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)row[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                        _UpdateTags.Add((Parameters)GoldenzoneIdeaQueries.BuildTagFilter(row, ETagType.Delete));
                    }
                    // Every row is pasted to the target whichever list it went into.
                    BuildPasteCommands(Select2.aTargetAcc, item, row, Select2.targetPlans, cc, Select2._Progress);
                }
                BCommandHelper.ExCommand(Select2._TargetIndex, cc, Select2._Progress, commandTag, cc.Count / 3);
            }
        }

        /// <summary>
        /// Holds one column name. Both predicates compare a status model's ColumnName to it with
        /// ordinal string equality and give identical results.
        /// </summary>
        private sealed class ColumnStatusFilter
        {
            public string ValidColumn;

            internal bool HasValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool HasValidColumnName(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
