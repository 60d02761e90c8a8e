/*
 * Batch workers for editing, deleting, copying and cutting ideas. Each worker object carries its
 * inputs in fields, and its method takes a list of idea ids and reads the matching editor rows
 * from a DBIndex. It turns each row into Command objects and runs them through
 * BCommandHelper.ExCommand, while watching a Progress for cancellation between rows. The small
 * matcher classes each hold one value and expose predicate methods that compare column names.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorSupreme
    {
        private sealed partial class WordInsertContext
        {
            /// <summary>
            /// Applies the word-insert edit to one batch of idea ids: it reads the idea and editor
            /// columns, builds commands per row and runs them in chunks on _Index.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ProcessWordInserts(List<long> list)
            {
                // A cancelled run returns before any query is made, so nothing in this batch is
                // touched.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }


                // The reader must return both idea fields (PlanId, GroupId, Title) and editor
                // fields (LocalStatus, EditorTag, IdeaId), because the loop below reads from both
                // sets.
                List<SqlColumn> Columns = new List<SqlColumn>();

                //找出待更新数据
                Columns.AddRange(BSEMSeniorSupreme.ideaColumns);

                //对象必要字段项
                Columns.AddRange(BSEMSeniorSupreme.EditorColumns);



                //搜索数据，变量b是符合条件(WhereBuilder)的数据
                DataReader b = SemIdeaQueries.SelectReader(_Index, Columns.ToArray(), HuiChuan.SEMSeniorSupremeEditor.IdeaId == list.ToArray());

                //对于符合查询结果的每条记录，生成变化Command实例
                List<Command> commands = new List<Command>();

                foreach (DataReaderItem i in b.Read())
                {
                    // Cancelling inside the loop returns at once, so commands collected since the
                    // last flush are not executed.
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }

                    ParameterArray pa = new ParameterArray();

                    string statusString = (string)i[HuiChuan.SEMSeniorSupremeEditor.LocalStatus];
                    // ApplyWordInsert fills pa through ref; a false result skips the row entirely,
                    // so no parent id is recorded and no command is built for it.
                    if (!BSEMSeniorSupreme.ApplyWordInsert(AccountId, statusString, i, wordInsertEditModel, ref pa))
                    {
                        continue;
                    }

                    // Only rows that pass the edit add their PlanId to _ParentIds. The GroupId
                    // value is discarded, but the unboxing cast still throws if the column does
                    // not hold a long.
                    long p = (long)i[HuiChuan.IdeaList.PlanId];
                    _ = (long)i[HuiChuan.IdeaList.GroupId];
                    //公共变量存储父类Id
                    _ParentIds.Add(p);


                    string toString;
                    // The target title is derived from the row's current Title and pa for the
                    // IdeaList.Title column, while fromString stays empty for the insert path.
                    toString = BSEMSeniorSupreme.GetColumnParameterValue((string)i[HuiChuan.SEMSeniorSupremeEditor.Title], pa, HuiChuan.IdeaList.Title);
                    string fromString = "";
                    //状态替换字符
                    string newStatus = BSEMSeniorSupreme.PurgeLocalStatus(statusString, pa);

                    // With NeedBackup the edit goes through BuildInsertCommands; otherwise the row
                    // is edited in place through IdeaWordEdit.
                    if (wordInsertEditModel.NeedBackup)
                    {
                        BSEMSeniorSupreme.BuildInsertCommands(AccountId, commands, pa, i, toString, fromString, newStatus);
                    }
                    else
                    {
                        ETagType tagType = (ETagType)(int)i[HuiChuan.SEMSeniorSupremeEditor.EditorTag];
                        // An EditorTag of 0 is rewritten to 2 in pa and treated as an Update. Any
                        // other tag, for example 1, is kept and cast to ETagType unchanged.
                        if ((int)i[HuiChuan.SEMSeniorSupremeEditor.EditorTag] == 0)
                        {
                            pa.Add(HuiChuan.SEMSeniorSupremeEditor.EditorTag, (int?)2, false);
                            tagType = ETagType.Update;
                        }


                        // The original Title is captured before the edit and passed as the last
                        // argument to IdeaWordEdit.
                        string bk = (string)i[HuiChuan.SEMSeniorSupremeEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands,
                                (long)i[HuiChuan.SEMSeniorSupremeEditor.IdeaId],
                                i, pa,
                                tagType,
                                newStatus, SemIdeaQueries.BuildEditorUpdate, SemIdeaQueries.BuildTagInsertFromReader, bk
                            );
                    }

                    // The list is flushed once it grows past LargeTaskCount and then cleared so
                    // the same commands are not run twice. The last argument is one third of the
                    // list size, so 301 commands give 100.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorSupreme.SourceTextOne, commands.Count / 3);
                        commands.Clear();
                    }
                }

                // The final flush runs even when the list is empty, in which case the count passed
                // is 0.
                BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorSupreme.SourceTextOne, commands.Count / 3);

            }
        }

        /// <summary>
        /// Worker for URL edits; the caller fills the fields before ProcessUrlEdits runs.
        /// </summary>
        private sealed class UrlEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            /// <summary>
            /// ConcurrentBag keeps adds of plan ids thread-safe.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Follows the same per-row flow as ProcessWordInserts, but it uses the caller-supplied
            /// _Columns and ApplyUrlEdit, and its only path is an in-place IdeaUrlEdit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ProcessUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }


                //搜索数据，取出指定Columns的数据，通过筛选条件list，使得取出的数据有指定的IdeaId
                DataReader b = SemIdeaQueries.SelectReader(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorSupremeEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();

                foreach (DataReaderItem i in b.Read())
                {

                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }

                    ParameterArray pa = new ParameterArray();
                    string statusString = (string)i[HuiChuan.SEMSeniorSupremeEditor.LocalStatus];

                    // Rows for which ApplyUrlEdit returns false are skipped before their plan id
                    // is recorded.
                    if (!BSEMSeniorSupreme.ApplyUrlEdit(AccountId, statusString, i, aModel, ref pa))
                    {
                        continue;
                    }


                    long planId = (long)i[HuiChuan.IdeaList.PlanId];
                    _ = (long)i[HuiChuan.IdeaList.GroupId];

                    //公共变量存储父类Id
                    _ParentIds.Add(planId);


                    // Here toString carries the purged local status, not a title.
                    string toString;
                    //状态替换字符toString
                    toString = BSEMSeniorSupreme.PurgeLocalStatus(statusString, pa);


                    ETagType tagType = (ETagType)(int)i[HuiChuan.SEMSeniorSupremeEditor.EditorTag];
                    // An unchanged row (tag 0) is promoted to tag 2 and an Update, as in the word
                    // path.
                    if ((int)i[HuiChuan.SEMSeniorSupremeEditor.EditorTag] == 0)
                    {
                        pa.Add(HuiChuan.SEMSeniorSupremeEditor.EditorTag, (int?)2, false);
                        tagType = ETagType.Update;
                    }


                    BCommandHelper.IdeaUrlEdit(commands
                        , (long)i[HuiChuan.SEMSeniorSupremeEditor.IdeaId]
                        , i
                        , pa
                        , tagType
                        , toString, SemIdeaQueries.BuildEditorUpdate, SemIdeaQueries.BuildTagInsertFromReader);

                    // Chunks are flushed past LargeTaskCount with half the list size as the count,
                    // so 250 commands give 125.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorSupreme.SourceTextOne, commands.Count / 2);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorSupreme.SourceTextOne, commands.Count / 2);

            }
        }

        /// <summary>
        /// Holds one column for a predicate that matches SqlColumns by Name.
        /// </summary>
        private sealed class ColumnDedupState
        {
            public SqlColumn column;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesColumnName(SqlColumn a)
            {
                // string.Equals here is ordinal and case-sensitive, and it throws if a.Name is
                // null.
                return a.Name.Equals(column.Name);
            }
        }

        /// <summary>
        /// Holds one Column for a predicate that matches a Parameter by its column's Name.
        /// </summary>
        private sealed class ColumnMatcher
        {
            public Column aColumn;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesTargetColumnName(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Holds one Parameter for a predicate that matches other Parameters by column Name.
        /// </summary>
        private sealed class ParameterColumnMatcher
        {
            public Parameter parameter;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesExpectedColumnName(Parameter a)
            {
                return a.Column.Name.Equals(parameter.Column.Name);
            }
        }

        /// <summary>
        /// Same comparison as ParameterColumnMatcher, kept as a separate holder with its own
        /// predicate.
        /// </summary>
        private sealed class CommandParameterDedup
        {
            public Parameter parameter;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesSecondExpectedColumnName(Parameter a)
            {
                return a.Column.Name.Equals(parameter.Column.Name);
            }
        }

        /// <summary>
        /// Worker that deletes ideas; _SuccessCount accumulates the rows removed by id across
        /// calls.
        /// </summary>
        private sealed class DeleteIdeasContext
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// Splits the batch by EditorTag. Tag 0 rows are only counted as progress, tag 1 rows
            /// are deleted by id, and every other tag gets an update command built from the joined
            /// idea data. The tags for all ids are deleted at the end.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                //准备全部编辑标签数据
                Command query = HuiChuan.SEMSeniorSupremeEditor.Select(
                    HuiChuan.SEMSeniorSupremeEditor.IdeaId
                    , HuiChuan.SEMSeniorSupremeEditor.EditorTag
                );
                // A null or empty ids list leaves the query without a filter, so every editor row
                // is read.
                if (ids != null && ids.Count > 0)
                {
                    query.WhereBuilder = HuiChuan.SEMSeniorSupremeEditor.IdeaId == ids.ToArray();
                }
                DataReader r = query.ExecuteDataReader(_Index);


                //准备创意数据
                Command howCan = HuiChuan.IdeaList.Select(BSEMSeniorSupreme.ExtraColumns.ToArray());
                howCan.LeftJoin(
                    HuiChuan.SEMSeniorSupreme,
                    new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorSupreme.IdeaId)
                );


                List<long> deleteIdCounts = new List<long>();
                List<long> deleteActionCounts = new List<long>();
                foreach (DataReaderItem i in r.Read())
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }

                    // EditorTag is read twice as an unboxed int; the three branches cover every
                    // value, with any tag other than 0 or 1 falling to the last one.
                    if ((int)i[HuiChuan.SEMSeniorSupremeEditor.EditorTag] == 0)
                    {
                        //Tag=0为数据未更改状态，跳过不处理
                        BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorSupreme.SourceTextThree);
                    }
                    else if ((int)i[HuiChuan.SEMSeniorSupremeEditor.EditorTag] == 1)
                    {
                        deleteIdCounts.Add((long)i[HuiChuan.SEMSeniorSupremeEditor.IdeaId]);
                    }
                    else
                    {
                        deleteActionCounts.Add((long)i[HuiChuan.SEMSeniorSupremeEditor.IdeaId]);
                    }
                }

                if (deleteIdCounts.Count > 0)
                {
                    int tempCount = SemIdeaQueries.DeleteByIds(_Index, deleteIdCounts);

                    // A non-positive delete count is logged, but the idea-list delete still runs
                    // and the count is still added to _SuccessCount and reported.
                    if (tempCount <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }

                    BSEMIdeaList.Delete(_Index, deleteIdCounts);

                    BCommandHelper.ReportProgress(aProgress, tempCount, BSEMSeniorSupreme.SourceTextThree);

                    _SuccessCount += tempCount;
                }

                if (deleteActionCounts.Count > 0)
                {
                    howCan.WhereBuilder = HuiChuan.SEMSeniorSupreme.IdeaId == deleteActionCounts.ToArray();
                    DataReader ch = howCan.ExecuteDataReader(_Index);

                    List<Command> commands = new List<Command>();

                    foreach (DataReaderItem i in ch.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }

                        // One update command is built per joined row, keyed by the
                        // SEMSeniorSupreme IdeaId.
                        Command up = SemIdeaQueries.BuildUpdateCommand(i, (long)i[HuiChuan.SEMSeniorSupreme.IdeaId]);

                        commands.Add(up);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorSupreme.SourceTextThree, null);
                            commands.Clear();
                        }
                    }

                    // Unlike the edit workers, the final flush here is skipped when no commands
                    // remain.
                    if (commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorSupreme.SourceTextThree, null);
                    }
                }
                // Tag deletion uses the full ids list as passed in, and it runs only if no
                // cancellation returned earlier.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorSupreme, true, null);

            }
        }

        /// <summary>
        /// Settings shared by every item of one copy run: the target account, the target plan map
        /// and the target index.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        private sealed class CopyItemContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public CopyContext PlanContext;

            /// <summary>
            /// Copies one batch of ideas from the source index into the target. It reads
            /// ideaColumns, builds insert commands for each row against the target account and
            /// plans, and runs them all in one ExCommand call with no chunking. ids must not be
            /// null, because ToArray is called on it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SyncIdeas(List<long> ids)
            {
                Command query = HuiChuan.SEMSeniorSupremeEditor.Select(BSEMSeniorSupreme.ideaColumns.ToArray());
                query.WhereBuilder = HuiChuan.SEMSeniorSupremeEditor.IdeaId == ids.ToArray();
                DataReader r = query.ExecuteDataReader(_SourceIndex);

                List<Command> commands = new List<Command>();

                foreach (DataReaderItem i in r.Read())
                {
                    if (PlanContext._Progress != null && PlanContext._Progress.IsCancel == true)
                    {
                        return;
                    }

                    BSEMSeniorSupreme.BuildInsertCommands(PlanContext.aTargetAcc, item, i, PlanContext.targetPlans, commands, PlanContext._Progress);
                }

                BCommandHelper.ExCommand(PlanContext._TargetIndex, commands, PlanContext._Progress, BSEMSeniorSupreme.SourceTextFour, commands.Count / 3);
            }
        }

        /// <summary>
        /// Settings shared by a cut run, including one select command that every item's batches
        /// reuse.
        /// </summary>
        private sealed class CutContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutItemContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CutContext SelectContext;

            /// <summary>
            /// Copies one batch of ideas to the target like SyncIdeas, and also sorts the source
            /// ids into lists that the caller processes afterwards.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SyncUpdatedIdeas(List<long> ids)
            {
                // The shared select command's filter is replaced for every batch before it
                // executes.
                SelectContext._SelectCommand.WhereBuilder = HuiChuan.SEMSeniorSupremeEditor.IdeaId == ids.ToArray();
                DataReader c = SelectContext._SelectCommand.ExecuteDataReader(_SourceIndex);

                List<Command> commands = new List<Command>();

                foreach (DataReaderItem i in c.Read())
                {
                    if (SelectContext._Progress != null && SelectContext._Progress.IsCancel == true)
                    {
                        return;
                    }

                    // Only tag 1 goes to _DeleteAddId. The else branch takes every other tag,
                    // including 0, and queues a Delete tag for it.
                    if ((int)i[HuiChuan.SEMSeniorSupremeEditor.EditorTag] == 1)
                    {
                        //已做了新增操作，但系统还没有处理
                        //加入容器：不需要单独处理数据库
                        _DeleteAddId.Add((long)i[HuiChuan.IdeaList.IdeaId]);
                    }
                    else
                    {
                        //已本地处理过
                        //Tag=2为已更改状态，做删除Tag标记
                        //加入容器：在数据库中做Tag标记
                        _UpdateId.Add((long)i[HuiChuan.IdeaList.IdeaId]);
                        _UpdateTags.Add(SemIdeaQueries.BuildTagParameters(i, ETagType.Delete));
                    }


                    // Every row read is inserted into the target, whichever list its id was added
                    // to.
                    BSEMSeniorSupreme.BuildInsertCommands(SelectContext.aTargetAcc, item, i, SelectContext.targetPlans, commands, SelectContext._Progress);
                }

                // Commands run once at the end on the target index, with one third of the list
                // size as the count, so 90 commands give 30.
                BCommandHelper.ExCommand(SelectContext._TargetIndex, commands, SelectContext._Progress, BSEMSeniorSupreme.SourceTextFour, commands.Count / 3);
            }
        }

        /// <summary>
        /// Holds one column name for predicates over LocalStatusModel entries.
        /// </summary>
        private sealed class ColumnStatusFilter
        {
            public string ValidColumn;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesValidColumn(LocalStatusModel e)
            {
                // String == compares ordinally, so the column name must match exactly, including
                // case.
                return e.ColumnName == ValidColumn;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesValidColumnAlt(LocalStatusModel e)
            {
                // Identical test to MatchesValidColumn, exposed as a second delegate target.
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
