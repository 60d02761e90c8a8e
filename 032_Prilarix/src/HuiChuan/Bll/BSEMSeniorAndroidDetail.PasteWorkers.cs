/*
 * Nested worker and state classes, each holding the fields one batch job needs, so that a list of
 * idea ids can be handled by one method call on an instance. The edit workers read editor detail
 * rows for the ids and turn each applicable edit into parameters. They queue the resulting
 * commands and flush them whenever the queue passes AppConfig.LargeTaskCount, then once more at
 * the end. The delete worker splits rows by editor tag into direct deletes and rewrites. The copy
 * workers replay editor rows into a target database. Every row loop checks the shared Progress for
 * cancellation and returns at once, dropping any commands still queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using System.Collections.Concurrent;
using Prilarix.ExControl;
using SemAndroidDetailSync;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAndroidDetail
    {
        #region 设置标题

        private sealed partial class InsertWordEditWorker
        {
            /// <summary>
            /// Reads the idea columns plus SelectColumnsExtra for the given idea ids from _Index
            /// and applies wordInsertEditModel to each row. It records the plan id of each changed
            /// row in _ParentIds. Rows for which ApplyInsertEdit returns false add no commands.
            /// </summary>
            internal void SyncWords(List<long> list)
            {
                // A cancel before the read returns with nothing done. A cancel inside the loop
                // returns without the final flush, so commands queued since the last flush are
                // never executed.
                if (aProgress != null && aProgress.IsCancel == true) return;
                List<SqlColumn> _Columns = new List<SqlColumn>() { };
                _Columns.AddRange(IdeaColumns);
                _Columns.AddRange(SelectColumnsExtra);

                DataReader _Reader = SemAndroidDetailQueries.SelectDetails(_Index,
                    _Columns.ToArray()
                    , SEMSeniorAndroidDetailEditor.IdeaId == list.ToArray());

                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem one in _Reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel == true) return;
                    ParameterArray _Parameters = new ParameterArray();

                    string ls = (string)one[SEMSeniorAndroidDetailEditor.LocalStatus];
                    // ApplyInsertEdit fills _Parameters through ref using the row's local status.
                    // Its result decides whether this row produces any command.
                    if (ApplyInsertEdit(AccountId, ls, one, wordInsertEditModel, ref _Parameters))
                    {
                        long _PlanId = (long)one[IdeaList.PlanId];
                        long _GroupId = (long)one[IdeaList.GroupId];

                        _ParentIds.Add(_PlanId);

                        // tt is resolved from the row's stored title and any IdeaList.Title value
                        // in the edit parameters. ut stays empty for word edits, and mt comes from
                        // CheckNullKey on the local status.
                        string tt = GetColumnParameterValue((string)one[SEMSeniorAndroidDetailEditor.Title], _Parameters, IdeaList.Title);
                        string ut = "";
                        string mt = CheckNullKey((string)one[SEMSeniorAndroidDetailEditor.LocalStatus], _Parameters);

                        // With NeedBackup set, the row is written through BuildAddParaCommands
                        // using the computed title values. Otherwise the row's own editor tag
                        // drives an in-place edit through IdeaWordEdit.
                        if (wordInsertEditModel.NeedBackup == true)
                        {
                            BuildAddParaCommands(AccountId, _Commands, _Parameters, one, tt, ut, mt);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)one[SEMSeniorAndroidDetailEditor.EditorTag];
                            // A stored tag of 0 is rewritten to 2 in the parameters and handled as
                            // ETagType.Update. Any other tag is cast directly, so a row with tag 1
                            // is passed on as (ETagType)1.
                            if ((int)one[SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                            {
                                _Parameters.Add(SEMSeniorAndroidDetailEditor.EditorTag, 2);
                                tag = ETagType.Update;
                            }

                            string by = (string)one[SEMSeniorAndroidDetailEditor.Title];
                            BCommandHelper.IdeaWordEdit(_Commands, (long)one[SEMSeniorAndroidDetailEditor.IdeaId], one, _Parameters, tag, mt, SemAndroidDetailQueries.CreateUpdateByIdeaCommand, SemAndroidDetailQueries.CreateTagInsertFromReader, by);
                        }

                        // A flush happens as soon as the queue exceeds the configured size. The
                        // last argument is a third of the queued count by integer division, so 301
                        // commands pass 100.
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 3);
                            _Commands.Clear();
                        }
                    }

                }
                // This final flush runs unconditionally, even when no row produced a command.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 3);
            }
        }

        #endregion

        #region 设置目标链接

        /// <summary>
        /// Holds the inputs for one URL edit job. The caller must set _Index, _Columns, aModel and
        /// _ParentIds before SyncUrls runs; aProgress is the only field checked for null.
        /// </summary>
        private sealed class UrlEditState
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Follows the same read, apply, queue and flush cycle as SyncWords, applying aModel
            /// through ApplyUrlEdit. It has no backup branch, so every applicable row goes through
            /// IdeaUrlEdit.
            /// </summary>
            internal void SyncUrls(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel == true) return;
                DataReader _Reader = SemAndroidDetailQueries.SelectDetails(_Index,
                    _Columns.ToArray()
                    , SEMSeniorAndroidDetailEditor.IdeaId == list.ToArray());
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem one in _Reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel == true) return;
                    ParameterArray _Parameters = new ParameterArray();

                    string ls = (string)one[SEMSeniorAndroidDetailEditor.LocalStatus];
                    if (ApplyUrlEdit(AccountId, ls, one, aModel, ref _Parameters))
                    {
                        long _PlanId = (long)one[IdeaList.PlanId];
                        long _GroupId = (long)one[IdeaList.GroupId];

                        _ParentIds.Add(_PlanId);

                        // ut is derived from the local status and the edit parameters by
                        // CheckNullKey, and is handed to IdeaUrlEdit.
                        string ut = CheckNullKey(ls, _Parameters);

                        ETagType tag = (ETagType)(int)one[SEMSeniorAndroidDetailEditor.EditorTag];
                        // As with word edits, a tag of 0 is stored as 2 and treated as
                        // ETagType.Update.
                        if ((int)one[SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                        {
                            _Parameters.Add(SEMSeniorAndroidDetailEditor.EditorTag, 2);
                            tag = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(_Commands, (long)one[SEMSeniorAndroidDetailEditor.IdeaId], one, _Parameters, tag, ut, SemAndroidDetailQueries.CreateUpdateByIdeaCommand, SemAndroidDetailQueries.CreateTagInsertFromReader);
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            // URL flushes pass half the queued count rather than a third, so 301
                            // commands pass 150.
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 2);
                            _Commands.Clear();
                        }
                    }

                }
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultName, _Commands.Count / 2);
            }
        }

        #endregion

        /// <summary>
        /// Captures one column so that MatchesName can serve as a predicate. It compares Name with
        /// string.Equals, which is ordinal and case-sensitive.
        /// </summary>
        private sealed class ColumnItemState
        {
            public SqlColumn item;

            internal bool MatchesName(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Predicate matching a parameter whose column name equals aColumn's name, ordinal and
        /// case-sensitive.
        /// </summary>
        private sealed class ColumnMatchState
        {
            public Column aColumn;

            internal bool MatchesColumn(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Predicate matching parameters that target the same column name as para.
        /// </summary>
        private sealed class ParameterItemState
        {
            public Parameter para;

            internal bool MatchesParameter(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Predicate matching parameters by column name against the captured para.
        /// </summary>
        private sealed class ParameterMatchContext
        {
            public Parameter para;

            internal bool MatchesParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        #region 页面删除

        private sealed class DeleteIdeaTask
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// Splits editor rows by tag. Tag 0 rows only advance progress by one. Tag 1 rows are
            /// deleted from the detail table and through BSEMIdeaList. Any other tag is rewritten
            /// from the joined idea-list data. Tags for the ids are removed last, unless a cancel
            /// returned earlier.
            /// </summary>
            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel == true) return;

                Command _LocalCmd = SEMSeniorAndroidDetailEditor.Select(new SqlColumn[] {
                    SEMSeniorAndroidDetailEditor.IdeaId,
                    SEMSeniorAndroidDetailEditor.EditorTag });
                // A null or empty id list leaves the select unfiltered, so every editor row in
                // _Index is read and classified.
                if (ids != null && ids.Count > 0)
                    _LocalCmd.WhereBuilder = SEMSeniorAndroidDetailEditor.IdeaId == ids.ToArray();
                DataReader _LocalReader = _LocalCmd.ExecuteDataReader(_Index);

                // The joined select is built before the loop, but its filter is set only when
                // there are rows to rewrite.
                Command _IdeaOnlyCommand = IdeaList.Select(IdeaListColumns.ToArray());

                _IdeaOnlyCommand.LeftJoin(SEMSeniorAndroidDetail, new ColumnPair(IdeaList.IdeaId, SEMSeniorAndroidDetail.IdeaId));

                List<long> _DeleteIds = new List<long>();
                List<long> _UnionIds = new List<long>();
                foreach (DataReaderItem one in _LocalReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel == true) return;
                    if ((int)one[SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, ExportHeader);
                        continue;
                    }
                    if ((int)one[SEMSeniorAndroidDetailEditor.EditorTag] == 1)
                    {
                        _DeleteIds.Add((long)one[SEMSeniorAndroidDetailEditor.IdeaId]);
                    }
                    else
                    {
                        _UnionIds.Add((long)one[SEMSeniorAndroidDetailEditor.IdeaId]);
                    }
                }

                if (_DeleteIds.Count > 0)
                {
                    // count is the number of rows the delete reports. When 5 ids are sent but 3
                    // rows go, progress and _SuccessCount both grow by 3, and a count of 0 or less
                    // is logged as an error.
                    int count = SemAndroidDetailQueries.DeleteByIds(_Index, _DeleteIds);
                    if(count<=0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374)); // the message the sibling pieces log for the same failed delete
                    }
                    // The idea list delete runs even when the detail delete reported no rows.
                    BSEMIdeaList.Delete(_Index, _DeleteIds);
                    BCommandHelper.ReportProgress(aProgress, count, ExportHeader);
                    _SuccessCount += count;
                }
                if (_UnionIds.Count > 0)
                {
                    _IdeaOnlyCommand.WhereBuilder = SEMSeniorAndroidDetail.IdeaId == _UnionIds.ToArray();
                    DataReader _IdeaOnlyReader = _IdeaOnlyCommand.ExecuteDataReader(_Index);

                    List<Command> _Commands = new List<Command>();

                    foreach (DataReaderItem one in _IdeaOnlyReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true) return;
                        // Each rewrite command is built from the joined idea-list row and keyed by
                        // its idea id.
                        Command ec = SemAndroidDetailQueries.CreateUpdateDetailCommand(one, (long)one[SEMSeniorAndroidDetail.IdeaId]);
                        _Commands.Add(ec);
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Unlike the edit workers, this flush passes no size argument.
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportHeader);
                            _Commands.Clear();
                        }
                    }
                    // This flush is guarded, so an empty queue executes nothing.
                    if (_Commands.Count > 0) BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportHeader);
                }

                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorAndroidDetail);
            }
        }

        #endregion

        #region 删除计划

        /// <summary>
        /// Target-side settings shared by CopySourceContext instances: the account, the plan
        /// mapping, the progress and the database to write into.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        private sealed class CopySourceContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public CopyContext TargetContext;

            /// <summary>
            /// Reads the idea columns for ids from _SourceIndex and lets CopyEditorRecordsToAccount
            /// queue the target commands with its last flag false. The whole batch then runs once
            /// against the target index. There is no cancel check before the read, only per row.
            /// </summary>
            internal void CopyPlans(List<long> ids)
            {
                Command _SelectCommand = SEMSeniorAndroidDetailEditor.Select(IdeaColumns.ToArray());
                _SelectCommand.WhereBuilder = SEMSeniorAndroidDetailEditor.IdeaId == ids.ToArray();
                DataReader _DataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> cs = new List<Command>();
                foreach(DataReaderItem di in _DataReader.Read())
                {
                    if (TargetContext._Progress != null && TargetContext._Progress.IsCancel == true) return;
                    CopyEditorRecordsToAccount(TargetContext.aTargetAcc, item, di, TargetContext.targetPlans, cs, TargetContext._Progress, false);
                }
                // All commands run in one call with a third of their count, so 30 commands pass
                // 10.
                BCommandHelper.ExCommand(TargetContext._TargetIndex, cs, TargetContext._Progress, CommandTag, cs.Count / 3);
            }
        }

        #endregion

        #region 删除计划、创意与本账户有关的

        /// <summary>
        /// Shared settings for PlanTagUpdateWorker. _SelectCommand is reused, and each call
        /// replaces its WhereBuilder before executing.
        /// </summary>
        private sealed class PlanSyncContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class PlanTagUpdateWorker
        {
            public long item;
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public PlanSyncContext Context;

            /// <summary>
            /// Classifies each source row by editor tag. Tag 1 ids go to _DeleteAddId. Other ids go
            /// to _UpdateId, with a Delete tag parameter set added to _UpdateTags at the same
            /// position. Every row is also copied with the last flag true. The lists are only
            /// appended to, so results accumulate across calls.
            /// </summary>
            internal void UpdateTagsForIds(List<long> ids)
            {
                Context._SelectCommand.WhereBuilder = SEMSeniorAndroidDetailEditor.IdeaId == ids.ToArray();
                DataReader _DataReader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem di in _DataReader.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel == true) return;

                    if ((int)di[SEMSeniorAndroidDetailEditor.EditorTag] == 1)
                    {
                        _DeleteAddId.Add((long)di[IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)di[IdeaList.IdeaId]);
                        _UpdateTags.Add((Parameters)SemAndroidDetailQueries.BuildTagParameters(di, ETagType.Delete));
                    }
                    CopyEditorRecordsToAccount(Context.aTargetAcc, item, di, Context.targetPlans, _Commands, Context._Progress, true);
                }
                // The batch runs against the target index with a third of the command count.
                BCommandHelper.ExCommand(Context._TargetIndex, _Commands, Context._Progress, CommandTag, _Commands.Count / 3);
            }
        }

        #endregion

        /// <summary>
        /// Both predicates compare a status model's ColumnName to ValidColumn with ordinal string
        /// equality and return the same result.
        /// </summary>
        private sealed class ColumnValidationState
        {
            public string ValidColumn;

            internal bool IsValidStatus(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidStatusModel(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
