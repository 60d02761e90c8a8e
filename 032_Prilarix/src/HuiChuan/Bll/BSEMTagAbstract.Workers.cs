/*
 * Holds worker objects for batch operations on tagged idea records. Each worker gets its progress,
 * database index and account or target through public fields, and exposes one method that takes a
 * list of idea ids. Each method checks the progress cancel flag before it starts and again on
 * every row it reads. It builds a select filtered by the ids, turns each row into commands, and
 * runs them through BCommandHelper.ExCommand in batches once the list grows past
 * AppConfig.LargeTaskCount, then once more for the remainder. The fields must be set before the
 * method is called, and the word edit workers share a ConcurrentBag of parent plan ids with their
 * caller.
 */
#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using static Prilarix.Data.V3.HuiChuan;
using SqlColumn = Prilarix.Data.V3.SqlColumn;

#endregion



namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMTagAbstract
    {

        /// <summary>
        /// Predicate object: the account id is stored in a field so that MatchesAccount can be
        /// passed where a one-argument match on AccItem is expected.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem item)
            {
                // Matches only on Aid equality, so an AccountId left at 0 matches only items whose
                // Aid is 0.
                return item.Aid == AccountId;
            }
        }

        /// <summary>
        /// 删除后新增
        /// </summary>
        private sealed class IdeaAddWorker
        {
            public Progress aProgress;
            public long AccountId;
            /// <summary>
            /// Incremented with Interlocked once per source row, counted when that row's commands
            /// are queued, before any of them have run.
            /// </summary>
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>
            /// Re-creates each selected idea under a newly allocated id and then deletes the
            /// originals, so the order is: read, insert in batches, record ids, delete.
            /// </summary>
            internal void AddIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                Command command =
                    BSEMTagAbstractEditor.GetJoinSelectCommand(_NeedColumns);
                // A null or empty list adds no id filter here, so the command keeps whatever
                // filter GetJoinSelectCommand gave it.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = SEMTagAbstractEditor.IdeaId == ids.ToArray();
                }

                DataReader dataReader = command.ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    // Returning here drops the queued, unexecuted commands and also skips SetUUID
                    // and the delete of the originals.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // A new id is drawn per row from AddMaterialID for this account and idea type,
                    // and the commands for that row are built against it.
                    long newAddId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)item[SEMTagAbstractEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(commands, newAddId, item, BSEMTagAbstractEditor.InsertCommand,
                        BSEMTagAbstractEditor.InsertTagCommand, title);
                    Interlocked.Increment(ref _SuccessCount);
                    // The check runs after a row's commands are appended, so a flushed batch
                    // always holds more than LargeTaskCount commands.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // The last argument is taken from the batch size before Clear, for example
                        // 901 queued commands pass 300.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, HeaderLabel, commands.Count / 3);
                        commands.Clear();
                    }
                }

                // Flushes whatever is left after the loop, including when the reader returned no
                // rows.
                BCommandHelper.ExCommand(_Index, commands, aProgress, HeaderLabel, commands.Count / 3);
                // Runs only after every batch has been executed, so it follows all the GetAddID
                // calls made above.
                AddMaterialID.SetUUID(AccountId);
                // A cancel that arrives after the inserts leaves both the new copies and the
                // originals in place.
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // Deletes the originals with the same id list, and only after the inserted copies
                // were executed from their rows.
                DeleteIdea(AccountId, ids, null);
            }
        }

        private sealed class IdeaDeleteWorker
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// Sorts rows by editor tag. Rows already tagged Delete only advance progress. Rows
            /// tagged Insert are removed from the editor table and the idea list. Every other tag
            /// is restored from SEMTagAbstract. Finally the tags for the ids are removed.
            /// </summary>
            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                Command command = SEMTagAbstractEditor.Select(SEMTagAbstractEditor.IdeaId,
                    SEMTagAbstractEditor.EditorTag);
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = SEMTagAbstractEditor.IdeaId == ids.ToArray();
                }

                DataReader dataReader = command.ExecuteDataReader(_Index);
                // The restore query is prepared before the loop; it joins IdeaList to
                // SEMTagAbstract on IdeaId and only gets its id filter if some rows need a
                // restore.
                Command needUpdate = IdeaList.Select(TagJoinColumns.ToArray());
                needUpdate.LeftJoin(SEMTagAbstract, new ColumnPair(IdeaList.IdeaId, SEMTagAbstract.IdeaId));
                List<long> needDeleteIds = new List<long>();
                List<long> needUpdateIds = new List<long>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // For example, tags Delete, Insert and Update on three rows give one progress
                    // step, one id in needDeleteIds and one in needUpdateIds.
                    if ((int)item[SEMTagAbstractEditor.EditorTag] == (int)ETagType.Delete)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, FirstLabel);
                        continue;
                    }

                    if ((int)item[SEMTagAbstractEditor.EditorTag] == (int)ETagType.Insert)
                    {
                        needDeleteIds.Add((long)item[SEMTagAbstractEditor.IdeaId]);
                    }
                    else
                    {
                        needUpdateIds.Add((long)item[SEMTagAbstractEditor.IdeaId]);
                    }
                }

                if (needDeleteIds.Count > 0)
                {
                    // Rows removed from the editor table, not the size of needDeleteIds, drive
                    // both the progress report and _SuccessCount.
                    int count = BSEMTagAbstractEditor.Delete(_Index, needDeleteIds);
                    if (count <= 0)
                    {
                        // Only logs; the idea list delete and the progress report still run when
                        // the count is zero or negative.
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }

                    BSEMIdeaList.Delete(_Index, needDeleteIds);
                    BCommandHelper.ReportProgress(aProgress, count, FirstLabel);
                    _SuccessCount += count;
                }


                if (needUpdateIds.Count > 0)
                {
                    needUpdate.WhereBuilder = SEMTagAbstract.IdeaId == needUpdateIds.ToArray();
                    DataReader dataReader1 = needUpdate.ExecuteDataReader(_Index);
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem item in dataReader1.Read())
                    {
                        // Cancelling here returns after the deletes have already run, and skips
                        // the remaining restores and BTag.DeleteTag.
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        // Each restore command is built from the joined SEMTagAbstract row for
                        // that idea id.
                        Command aCommand = BSEMTagAbstractEditor.RestoreCommand(item, (long)item[SEMTagAbstract.IdeaId]);
                        commands.Add(aCommand);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, FirstLabel, null);
                            commands.Clear();
                        }
                    }

                    if (commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, FirstLabel, null);
                    }
                }

                // Receives the original id list, including any rows skipped because they were
                // already tagged Delete.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMTagAbstract, true, null);
            }
        }

        /// <summary>
        /// Settings shared by the copy workers: progress, target account, the plan mapping passed
        /// on to PasteIdeaFromReader, and the target database.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        ///     复制计划    编辑器phd
        /// </summary>
        private sealed class CopySourceContext
        {
            public DBIndex _SourceIndex;
            public CopyContext Context;

            /// <summary>
            /// Reads rows from the source database and pastes them into the target database, so the
            /// two indexes may differ. ids must not be null, because ToArray is called on it
            /// directly.
            /// </summary>
            internal void CopyTags(List<long> ids)
            {
                Command command = SEMTagAbstractEditor.Select(IdeaColumns.ToArray());
                command.WhereBuilder = SEMTagAbstractEditor.IdeaId == ids.ToArray();
                DataReader dataReader = command.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                        return;

                    // PasteIdeaFromReader only appends to the commands list. Nothing is written
                    // until the single ExCommand call after the loop, and a cancel discards
                    // everything queued.
                    PasteIdeaFromReader(Context.aTargetAcc, item, Context.targetPlans, commands, Context._Progress);
                }

                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context._Progress, StatusLabel,
                    commands.Count / 3);
            }
        }

        /// <summary>
        /// Like CopyContext, but it also carries the select command that each cut call reuses, with
        /// its filter replaced.
        /// </summary>
        private sealed class CutContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutSourceContext
        {
            public DBIndex _SourceIndex;
            /// <summary>
            /// The caller creates these three lists. UpdateTags only appends to them and never
            /// executes them, so the source-side delete and tag update are left to the caller.
            /// </summary>
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            /// <summary>
            /// Filled in step with _UpdateId, so entry i holds the Delete tag parameters for the
            /// i-th id in _UpdateId.
            /// </summary>
            public List<Parameters> _UpdateTags;
            public CutContext Context;

            internal void UpdateTags(List<long> ids)
            {
                // Overwrites the filter on the shared command, so after the call it still carries
                // the last batch's ids; the command must return IdeaList.IdeaId and EditorTag.
                Context._SelectCommand.WhereBuilder = SEMTagAbstractEditor.IdeaId == ids.ToArray();
                DataReader dataReader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    // A cancel returns with the lists already holding ids whose paste commands
                    // were never executed.
                    if (Context._Progress != null && Context._Progress.IsCancel)
                        return;

                    // Rows tagged Insert exist only locally, so they are listed for deletion; all
                    // other rows are marked Delete instead of being removed.
                    if ((int)item[SEMTagAbstractEditor.EditorTag] == (int)ETagType.Insert)
                    { _DeleteAddId.Add((long)item[IdeaList.IdeaId]); }
                    else
                    {
                        _UpdateId.Add((long)item[IdeaList.IdeaId]);
                        _UpdateTags.Add(BSEMTagAbstractEditor.GetEditorTagParameter(item, ETagType.Delete));
                    }
                    // Every row is pasted into the target, whichever list its id went to.
                    PasteIdeaFromReader(Context.aTargetAcc, item, Context.targetPlans, commands, Context._Progress);
                }

                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context._Progress, StatusLabel,
                    commands.Count / 3);
            }
        }

        /// <summary>
        ///     批量词性标签编辑
        /// </summary>
        private sealed class WordCommonEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Applies the common word edit to each row. Rows for which ApplyCommonEdit returns
            /// false add nothing. Changed rows record their plan id and queue either backup insert
            /// commands or in-place update commands.
            /// </summary>
            internal void EditWordTags(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // The select needs both idea and editor columns, because the row is read for
                // PlanId, Title, LocalStatus and EditorTag.
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(IdeaColumns);
                columns.AddRange(EditorColumns);
                DataReader dataReader = BSEMTagAbstractEditor.Selecte(_Index, columns.ToArray(),
                    SEMTagAbstractEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray aParameters = new ParameterArray();
                    string localStatus = (string)item[SEMTagAbstractEditor.LocalStatus];
                    // ApplyCommonEdit fills aParameters through ref, and its true or false result
                    // alone decides whether the row is written.
                    if (ApplyCommonEdit(AccountId, localStatus, item, wordCommonEditModel, ref aParameters))
                    {
                        long planId = (long)item[IdeaList.PlanId];
                        long groupId = (long)item[IdeaList.GroupId];
                        // The bag may receive the same plan id many times, once per changed row.
                        _ParentIds.Add(planId);
                        string oldTitle = (string)item[SEMTagAbstractEditor.Title];
                        // The new title is taken from the edit parameters, falling back to the old
                        // title as GetColumnValue decides.
                        string newTitle = GetColumnValue(oldTitle, aParameters, IdeaList.Title);
                        string remark = "";
                        string titleAfter = GetParameterValue(localStatus, aParameters);
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, aParameters, item, newTitle, remark,
                                titleAfter);
                        }
                        else
                        {
                            // The tag is read before the override below, so Insert and Update rows
                            // keep their own tag.
                            ETagType tagType = (ETagType)(int)item[SEMTagAbstractEditor.EditorTag];
                            //已删除数据词性编辑设置为已编辑
                            if ((int)item[SEMTagAbstractEditor.EditorTag] == (int)ETagType.Delete)
                            {
                                // Setting the parameter changes the stored tag as well as the
                                // local tagType used to build the command, so a row tagged Delete
                                // becomes an Update.
                                aParameters.Add(SEMTagAbstractEditor.EditorTag, (int)ETagType.Update, false);
                                tagType = ETagType.Update;
                            }
                            string query = (string)item[SEMTagAbstractEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMTagAbstractEditor.IdeaId], item, aParameters,
                                tagType, titleAfter, BSEMTagAbstractEditor.UpdateCommand,
                                BSEMTagAbstractEditor.InsertTagCommand, query);
                        }

                        // The flush check sits inside the changed-row branch, so rows that were
                        // not changed never trigger a batch.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }


                }
                // Runs once after the loop for the remaining commands, even when none were queued.
                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
            }
        }

        /// <summary>
        /// 词性批量删除
        /// </summary>
        private sealed class WordDeleteEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Same flow as EditWordTags, but ApplyDeleteEdit decides and fills the parameters, and
            /// it is not given the account id.
            /// </summary>
            internal void DeleteWordTags(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(IdeaColumns);
                columns.AddRange(EditorColumns);
                DataReader dataReader = BSEMTagAbstractEditor.Selecte(_Index, columns.ToArray(),
                    SEMTagAbstractEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray aParameters = new ParameterArray();
                    string localStatus = (string)item[SEMTagAbstractEditor.LocalStatus];
                    // A false result leaves the row untouched and adds no plan id.
                    if (ApplyDeleteEdit(localStatus, item, wordDeleteEditModel,
                            ref aParameters))
                    {
                        long planId = (long)item[IdeaList.PlanId];
                        long groupId = (long)item[IdeaList.GroupId];
                        _ParentIds.Add(planId);
                        string oldTitle = (string)item[SEMTagAbstractEditor.Title];
                        string newTitle = GetColumnValue(oldTitle, aParameters, IdeaList.Title);
                        string remark = "";
                        string titleAfter = GetParameterValue(localStatus, aParameters);
                        // With backup, BuildInsertCommands gets the account id, the new title and
                        // an empty remark instead of updating the row in place.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, aParameters, item, newTitle, remark,
                                titleAfter);
                        }
                        else
                        {
                            ETagType tagType = (ETagType)(int)item[SEMTagAbstractEditor.EditorTag];
                            //已删除数据词性编辑设置为已编辑
                            if ((int)item[SEMTagAbstractEditor.EditorTag] == (int)ETagType.Delete)
                            {
                                aParameters.Add(SEMTagAbstractEditor.EditorTag, (int)ETagType.Update, false);
                                tagType = ETagType.Update;
                            }
                            string query = (string)item[SEMTagAbstractEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMTagAbstractEditor.IdeaId], item, aParameters,
                                tagType, titleAfter, BSEMTagAbstractEditor.UpdateCommand,
                                BSEMTagAbstractEditor.InsertTagCommand, query);
                        }

                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                // Writes the last partial batch after every row has been read.
                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
            }
        }

        /// <summary>
        /// 词性批量复原
        /// </summary>
        private sealed partial class WordReplaceContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// This context holds a Regex in addition to the fields the other word contexts have.
            /// </summary>
            public Regex _Regex;
            /// <summary>
            /// As in the other word contexts, the bag takes parent ids from concurrent callers
            /// without extra locking and keeps duplicates.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
