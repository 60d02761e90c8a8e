/*
 * Runs batch work on title atlas editor rows: word and URL edits, draft deletion, copy or cut to
 * another account, and single-column updates. Each worker class holds the settings for one run in
 * fields and has a method that takes one chunk of idea ids, so one instance can serve every chunk;
 * DeleteSEMSeniorTitleAtlas shows this with Parallel.ForEach. A chunk method checks for
 * cancellation, reads the chunk's rows and builds commands per row. It sends them whenever the
 * list grows past AppConfig.LargeTaskCount and sends the rest at the end. The row's EditorTag
 * picks the path: Normal rows are retagged as Update, Insert rows are removed, and other deleted
 * rows are restored from stored data.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using SemTitleAtlas;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorTitleAtlas
    {
        #region 编辑
        /// <summary>
        /// 批量编辑标题
        /// </summary>
        private sealed class WordEditBatch
        {
            /// <summary>
            /// May be null. When set, IsCancel is checked before the query and again before each
            /// row, and the method returns without sending the commands it has already queued.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            /// <summary>
            /// Gets the plan id of every row whose edit is valid. A ConcurrentBag takes adds from
            /// several chunks at once and keeps duplicates, so a plan with many edited rows appears
            /// many times.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Handles one chunk. It reads the base and atlas columns of the chunk's rows and
            /// applies the insert-word edit to each. Each changed row is then queued either as
            /// backup inserts or as an in-place update, as NeedBackup decides.
            /// </summary>
            internal void ApplyWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(BaseColumns2);
                _Columns.AddRange(AtlasColumns);
                // The condition compares IdeaId with the chunk's id array, so only this chunk's
                // rows are read.
                DataReader _DataReader = SemTitleAtlasQueries.SelectReader(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == list.ToArray());
                List<Command> commandList = new List<Command>();
                foreach (DataReaderItem _Item in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _Parameter_Idea = new ParameterArray();
                    string _LocalStatus = (string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus.Name];
                    // ApplyInsertEdit puts the changed columns into _Parameter_Idea. When it
                    // returns false the row is skipped, so no plan id is recorded and no command
                    // is built.
                    bool _Valid = ApplyInsertEdit(AccountId, _LocalStatus, _Item, wordInsertEditModel, ref _Parameter_Idea);
                    if (!_Valid)
                        continue;
                    long _PlanId = (long)_Item[HuiChuan.IdeaList.PlanId];
                    long _GroupId = (long)_Item[HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(_PlanId);


                    // The new title and status come from the row's stored values together with the
                    // parameters just built. Both are used by the backup branch, and the status is
                    // also used by the update branch.
                    string _NewCreatvtitle = GetColumnParameterValue((string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.Title.Name], _Parameter_Idea, HuiChuan.IdeaList.Title);
                    // Stays empty. QueueWordEdit passes "" in the same place.
                    string _NewUrl = "";
                    string _NewStatus = GetParameterValue((string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus.Name], _Parameter_Idea);
                    // With NeedBackup the edit goes through BuildInsertCommands and the stored tag
                    // is left as it is. Otherwise the row is updated in place.
                    if (wordInsertEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, commandList, _Parameter_Idea, _Item, _NewCreatvtitle, _NewUrl, _NewStatus);
                    }
                    else
                    {
                        ETagType _EditorTag = (ETagType)(int)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag];
                        // A Normal row becomes Update, both in the parameters written back and in
                        // the tag passed to IdeaWordEdit. Rows already tagged Insert or Update
                        // keep their tag.
                        if ((int)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag] == (int)ETagType.Normal)
                        {
                            _Parameter_Idea.Add(HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag, (int)ETagType.Update, false);
                            _EditorTag = ETagType.Update;
                        }
                        // Holds the row's Title column, which is the last argument to
                        // IdeaWordEdit.
                        string _localstatus = (string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.Title];
                        BCommandHelper.IdeaWordEdit(commandList, (long)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId], _Item, _Parameter_Idea, _EditorTag, _NewStatus, SemTitleAtlasQueries.BuildUpdateById, SemTitleAtlasQueries.BuildInsertTag, _localstatus);
                    }

                    // Sends the commands once the list passes LargeTaskCount and then clears it,
                    // so a large chunk never holds all its commands at once. The last argument is
                    // the command count divided by three using integer division: 301 commands give
                    // 100.
                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 3);
                        commandList.Clear();
                    }
                }
                // Sends whatever is left. It is called even when no commands remain, unlike the
                // deletion path, which checks the count first.
                BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 3);
            }
        }

        /// <summary>
        /// 批量编辑URL
        /// </summary>
        private sealed class UrlEditBatch
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            /// <summary>
            /// Given by the caller. The word edit builds its own column list instead.
            /// </summary>
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Same flow as ApplyWordEdits, but with ApplyUrlEdit and no backup branch: every valid
            /// row goes through IdeaUrlEdit.
            /// </summary>
            internal void ApplyUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader _DataReader = SemTitleAtlasQueries.SelectReader(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == list.ToArray());
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem _Item in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // 参数
                    ParameterArray _Parameter_Idea = new ParameterArray();
                    string _LocalStatus = (string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus.Name];
                    // When the edit returns false the row produces no command and no plan id.
                    bool _Valid = ApplyUrlEdit(AccountId, _LocalStatus, _Item, aModel, ref _Parameter_Idea);
                    if (!_Valid)
                        continue;
                    long _PlanId = (long)_Item[HuiChuan.IdeaList.PlanId];
                    long _GroupId = (long)_Item[HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(_PlanId);
                    // 编辑后的值
                    string _NewStatus = GetParameterValue(_LocalStatus, _Parameter_Idea);
                    // 生成command
                    ETagType _EditorTag = (ETagType)(int)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag];
                    // As in the word edit, a Normal row is written back as Update and passed on as
                    // Update.
                    if ((int)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag] == (int)ETagType.Normal)
                    {
                        _Parameter_Idea.Add(HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag, (int)ETagType.Update, false);
                        _EditorTag = ETagType.Update;
                    }
                    BCommandHelper.IdeaUrlEdit(_Commands, (long)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId], _Item, _Parameter_Idea, _EditorTag, _NewStatus, SemTitleAtlasQueries.BuildUpdateById, SemTitleAtlasQueries.BuildInsertTag);

                    // This path divides by two instead of three: 301 commands give 150.
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {

                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, _Commands.Count / 2);
                        _Commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, _Commands.Count / 2);
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 批量删除草稿
        /// </summary>
        private sealed class IdeaDeletionBatch
        {
            public Progress aProgress;
            /// <summary>
            /// Adds up the counts returned by DeleteByIdeaIds for all chunks, and
            /// DeleteSEMSeniorTitleAtlas returns it. Restored rows and Normal rows add nothing to
            /// it.
            /// </summary>
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// Sorts a chunk's rows by EditorTag. Normal rows only advance progress. Insert rows
            /// are deleted from the atlas and the idea list. Any other tag is restored from
            /// IdeaList joined with the atlas table. The chunk's tags are removed at the end.
            /// </summary>
            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command _Command = HuiChuan.SEMSeniorTitleAtlasEditor.Select(new SqlColumn[] { HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId, HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag });
                // With a null or empty list no filter is set, so every editor row is read.
                if (ids != null && ids.Count > 0)
                {
                    _Command.WhereBuilder = HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == ids.ToArray();
                }
                DataReader _DataReader = _Command.ExecuteDataReader(_Index);

                // This query is prepared once but run only when some rows need restoring. Its
                // filter is set further down.
                Command _SelectOldData = HuiChuan.IdeaList.Select(IdeaColumns.ToArray());
                _SelectOldData.LeftJoin(HuiChuan.SEMSeniorTitleAtlas, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorTitleAtlas.IdeaId) });

                List<long> _InsertId = new List<long>();
                List<long> _OldId = new List<long>();
                foreach (DataReaderItem _Item in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A Normal row needs no change, so it is only counted toward progress.
                    if ((int)(_Item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag]) == (int)ETagType.Normal)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, SecondaryText);
                    }
                    else if ((int)(_Item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag]) == (int)ETagType.Insert)
                    {
                        _InsertId.Add((long)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId]);
                    }
                    else
                    {
                        _OldId.Add((long)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId]);
                    }
                }
                if (_InsertId.Count > 0)
                {
                    int _Success = SemTitleAtlasQueries.DeleteByIdeaIds(_Index, _InsertId);
                    // A count of zero or less is logged, but the idea list deletion and the
                    // progress report still run with that count.
                    if (_Success <= 0)
                    {
                        AppLogger.Logger.Error("出现异常");
                    }
                    BSEMIdeaList.Delete(_Index, _InsertId);
                    BCommandHelper.ReportProgress(aProgress, _Success, SecondaryText);
                    _SuccessCount += _Success;
                }
                if (_OldId.Count > 0)
                {
                    // The filter uses the atlas table's IdeaId, so only ids that have a joined
                    // atlas row come back.
                    _SelectOldData.WhereBuilder = HuiChuan.SEMSeniorTitleAtlas.IdeaId == _OldId.ToArray();
                    DataReader _OldDataReader = _SelectOldData.ExecuteDataReader(_Index);
                    List<Command> _Commands = new List<Command>();
                    foreach (DataReaderItem _Item in _OldDataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Each restore command is built from the joined row and targets that atlas
                        // IdeaId.
                        Command _UpdateCommand = SemTitleAtlasQueries.BuildUpdateTitleCommand(_Item, (long)_Item[HuiChuan.SEMSeniorTitleAtlas.IdeaId]);
                        _Commands.Add(_UpdateCommand);
                        // Same batching limit as the edit paths, but with null as the last
                        // argument.
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, SecondaryText, null);
                            _Commands.Clear();
                        }
                    }
                    // The final send happens only when commands remain.
                    if (_Commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, SecondaryText, null);
                    }
                }
                // Runs for the full id list passed in, including Normal rows, but only if the
                // method was not cancelled first.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorTitleAtlas, true, null);
            }
        }
        #endregion

        #region 复制到
        /// <summary>
        /// 复制到另一个账户
        /// </summary>
        private sealed class CopyPlanContext
        {
            /// <summary>
            /// Settings shared by every CopyItemContext of one copy run. targetPlans is handed
            /// unchanged to BuildCopyCommands.
            /// </summary>
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        private sealed class CopyItemContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public CopyPlanContext TargetContext;

            /// <summary>
            /// Reads the chunk's base columns from the source database and builds copy commands row
            /// by row. All of them run against the target database in one call at the end, with no
            /// batching limit. If cancelled part way, nothing already built is executed.
            /// </summary>
            internal void CopyIdeas(List<long> ids)
            {
                Command _SelectCommand = HuiChuan.SEMSeniorTitleAtlasEditor.Select(BaseColumns2.ToArray());
                _SelectCommand.WhereBuilder = HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == ids.ToArray();
                DataReader _DataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                List<Command> sourceCommands = new List<Command>();
                foreach (DataReaderItem _Row in _DataReader.Read())
                {
                    if (TargetContext._Progress != null && TargetContext._Progress.IsCancel)
                    {
                        return;
                    }

                    BuildCopyCommands(TargetContext.aTargetAcc, item, _Row, TargetContext.targetPlans, sourceCommands, TargetContext._Progress);
                }
                //执行操作
                BCommandHelper.ExCommand(TargetContext._TargetIndex, sourceCommands, TargetContext._Progress, FooterText, sourceCommands.Count / 3);
            }
        }

        /// <summary>
        /// 剪切到另一个账户
        /// </summary>
        private sealed class CutPlanContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            /// <summary>
            /// Shared by all chunks. MoveIdeas replaces its WhereBuilder for each chunk and then
            /// runs it.
            /// </summary>
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutItemContext
        {
            public long item;
            public DBIndex _SourceIndex;
            /// <summary>
            /// Filled by MoveIdeas: Insert-tagged ids go here, and ids with any other tag go to
            /// _UpdateId, each paired with a Delete tag filter in _UpdateTags.
            /// </summary>
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CutPlanContext SourceContext;

            /// <summary>
            /// Like CopyIdeas, but it also records for each source row whether it was an Insert
            /// draft or an existing row.
            /// </summary>
            internal void MoveIdeas(List<long> ids)
            {
                SourceContext._SelectCommand.WhereBuilder = HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == ids.ToArray();
                DataReader _DataReader = SourceContext._SelectCommand.ExecuteDataReader(_SourceIndex);

                List<Command> sourceCommands = new List<Command>();
                foreach (DataReaderItem _Row in _DataReader.Read())
                {
                    if (SourceContext._Progress != null && SourceContext._Progress.IsCancel)
                    {
                        return;
                    }
                    if ((int)_Row[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag] == (int)ETagType.Insert)
                    {
                        // The id is read through the IdeaList IdeaId column from the editor
                        // select.
                        _DeleteAddId.Add((long)_Row[HuiChuan.IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)_Row[HuiChuan.IdeaList.IdeaId]);
                        _UpdateTags.Add(SemTitleAtlasQueries.BuildTagFilter(_Row, ETagType.Delete));
                    }
                    // Every row is copied, whatever its tag. The tag only decides which
                    // source-side list gets its id.
                    BuildCopyCommands(SourceContext.aTargetAcc, item, _Row, SourceContext.targetPlans, sourceCommands, SourceContext._Progress);
                }
                //执行操作
                BCommandHelper.ExCommand(SourceContext._TargetIndex, sourceCommands, SourceContext._Progress, FooterText, sourceCommands.Count / 3);
            }
        }
        #endregion

        #region 工具方法
        /// <summary>
        /// Holds one column so a method group can act as a predicate. Name comparison uses
        /// string.Equals, which is ordinal and case-sensitive.
        /// </summary>
        private sealed class ColumnNameMatcher
        {
            public SqlColumn Column2;

            internal bool MatchesColumnName(SqlColumn aColumn)
            {
                return aColumn.Name.Equals(Column2.Name);
            }
        }

        /// <summary>
        /// Matches a Parameter whose column name equals the held column's name, case-sensitively.
        /// </summary>
        private sealed class ColumnMatcher
        {
            public Column aColumn;

            internal bool MatchesParameterColumn(Parameter aParameter)
            {
                return aParameter.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Matches parameters against Parameter2 by column name.
        /// </summary>
        private sealed class InsertParameterHolder
        {
            public Parameter Parameter2;

            internal bool MatchesParameterName(Parameter aParameter)
            {
                return aParameter.Column.Name.Equals(Parameter2.Column.Name);
            }
        }

        /// <summary>
        /// Same comparison as InsertParameterHolder, kept as a separate holder.
        /// </summary>
        private sealed class CommandParameterHolder
        {
            public Parameter Parameter2;

            internal bool MatchesParameterNameAgain(Parameter aParameter)
            {
                return aParameter.Column.Name.Equals(Parameter2.Column.Name);
            }
        }

        /// <summary>
        /// Both methods give the same result: true when the model's ColumnName equals ValidColumn
        /// exactly.
        /// </summary>
        private sealed class LocalStatusFilter
        {
            public string ValidColumn;

            internal bool MatchesValidColumn(LocalStatusModel aModel)
            {
                return aModel.ColumnName == ValidColumn;
            }

            internal bool MatchesValidColumnCheck(LocalStatusModel aModel)
            {
                return aModel.ColumnName == ValidColumn;
            }
        }
        #endregion

        #region 编辑、删除的循环状态 (UpdataEditor, WordEditCommon/Delete/Replace, Copy and DeleteSEMSeniorTitleAtlas in .cs)
        /// <summary>
        /// 删除SEM推广单元高端标题图集 (the form DeleteManager.Delete and DeleteAndReAddByPlan call)
        /// </summary>
        public static int DeleteSEMSeniorTitleAtlas(long acc, List<long> ids, Progress aProgress = null)
        {
            // One batch object serves every parallel chunk, so _Index and _SuccessCount are shared
            // by all DeleteIdeas calls.
            IdeaDeletionBatch batch = new IdeaDeletionBatch();
            batch.aProgress = aProgress;
            batch._SuccessCount = 0;
            try
            {
                // If already cancelled, returns 0 before the database index is even looked up.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                // Splits the ids with SplitByCount using AppConfig.TaskCount and runs DeleteIdeas
                // on the groups in parallel. Parallel.ForEach returns only when every group has
                // finished.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(ids, AppConfig.TaskCount), batch.DeleteIdeas);
                return batch._SuccessCount;
            }
            catch (Exception e)
            {
                // A failure in any chunk reaches here as an AggregateException from
                // Parallel.ForEach. It is logged, and the count gathered so far is returned
                // instead of being rethrown.
                AppLogger.Logger.Error(nameof(DeleteSEMSeniorTitleAtlas), e);
                return batch._SuccessCount;
            }
        }

        /// <summary>
        /// Predicate holder matching an AccItem whose Aid equals AccountId.
        /// </summary>
        private sealed class AccountMatcher
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem account)
            {
                return account.Aid == AccountId;
            }
        }

        /// <summary>
        /// 批量编辑一列 (UpdataEditor's chunk)
        /// </summary>
        private sealed class ColumnValueUpdater
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            /// <summary>
            /// Reads the chunk's rows together with the target column. Rows already holding the new
            /// value are skipped. The rest get a rebuilt LocalStatus and an editor update, plus
            /// whatever IdeaEdit adds for the tag.
            /// </summary>
            internal void UpdateColumnValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                DataReader dataReader = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    object oldValue = item[aColumn];
                    // The equality check runs only when both values are non-null. A null on either
                    // side always leads to an update.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);
                        continue;
                    }
                    // LocalStatus is stored as JSON. It is read as a list of LocalStatusModel so
                    // that the entry for this column can be updated with _Valid.
                    List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus]);
                    string localStatus = UpdateLocalStatus(_Valid, statusList, aColumn.Name);
                    int tag = (int)item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag];
                    long ideaId = (long)item[HuiChuan.IdeaList.IdeaId];
                    Command command = HuiChuan.SEMSeniorTitleAtlasEditor.Update();
                    // The parameters get the row's original tag, because the change from Normal to
                    // Update below only affects what IdeaEdit receives.
                    command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, tag, localStatus) };
                    command.WhereBuilder = HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == ideaId;
                    if (tag == (int)ETagType.Normal)
                    {
                        tag = (int)ETagType.Update;
                    }
                    BCommandHelper.IdeaEdit(commands, command, ideaId, item, (ETagType)tag, localStatus, SemTitleAtlasQueries.BuildInsertTag);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                        // The success count is estimated as commands divided by two: 501 commands
                        // add 250.
                        _SuccessCount += commands.Count / 2;
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                _SuccessCount += commands.Count / 2;
            }
        }

        /// <summary>
        /// The steps WordEditBatch.ApplyWordEdits takes for one row once the edit is applied.
        /// </summary>
        private static void QueueWordEdit(long accountId, List<Command> commandList, DataReaderItem _Item, ParameterArray _Parameter_Idea, bool needBackup)
        {
            // New title and status are computed the same way as in ApplyWordEdits.
            string _NewCreatvtitle = GetColumnParameterValue((string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.Title.Name], _Parameter_Idea, HuiChuan.IdeaList.Title);
            string _NewStatus = GetParameterValue((string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus.Name], _Parameter_Idea);
            // The backup branch queues inserts and returns, without changing the tag.
            if (needBackup)
            {
                BuildInsertCommands(accountId, commandList, _Parameter_Idea, _Item, _NewCreatvtitle, "", _NewStatus);
                return;
            }
            ETagType _EditorTag = (ETagType)(int)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag];
            // A Normal row is written back as Update, and IdeaWordEdit gets Update as well.
            if ((int)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag] == (int)ETagType.Normal)
            {
                _Parameter_Idea.Add(HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag, (int)ETagType.Update, false);
                _EditorTag = ETagType.Update;
            }
            string _OldTitle = (string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.Title];
            BCommandHelper.IdeaWordEdit(commandList, (long)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId], _Item, _Parameter_Idea, _EditorTag, _NewStatus, SemTitleAtlasQueries.BuildUpdateById, SemTitleAtlasQueries.BuildInsertTag, _OldTitle);
        }

        /// <summary>
        /// Reads one page of title atlas rows, applies the edit to each and writes the changed ones.
        /// </summary>
        private static void RunWordEditPage(long accountId, DBIndex _Index, Progress aProgress, List<long> list, ConcurrentBag<long> _ParentIds, bool needBackup, Func<string, DataReaderItem, ParameterArray, bool> applyEdit)
        {
            // Shared page loop for the common, delete and replace word edits. Only the per-row
            // edit differs, and it comes in through applyEdit.
            if (aProgress != null && aProgress.IsCancel) { return; }
            List<SqlColumn> _Columns = new List<SqlColumn>();
            _Columns.AddRange(BaseColumns2);
            _Columns.AddRange(AtlasColumns);
            // Reads the same base and atlas columns as ApplyWordEdits.
            DataReader _DataReader = SemTitleAtlasQueries.SelectReader(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == list.ToArray());
            List<Command> commandList = new List<Command>();
            foreach (DataReaderItem _Item in _DataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                ParameterArray _Parameter_Idea = new ParameterArray();
                string _LocalStatus = (string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus.Name];
                // The delegate fills the array it is given. When it returns false the row is
                // skipped with no plan id and no command.
                if (!applyEdit(_LocalStatus, _Item, _Parameter_Idea))
                    continue;
                // The plan id is recorded for each valid row before its commands are queued.
                _ParentIds.Add((long)_Item[HuiChuan.IdeaList.PlanId]);
                QueueWordEdit(accountId, commandList, _Item, _Parameter_Idea, needBackup);
                if (commandList.Count > AppConfig.LargeTaskCount)
                {
                    // Same limit and divide-by-three argument as ApplyWordEdits, e.g. 301 commands
                    // give 100.
                    BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 3);
                    commandList.Clear();
                }
            }
            BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 3);
        }

        /// <summary>
        /// Settings for one common-word edit run. The lambda captures AccountId and the model, so
        /// ApplyCommonEdit fits the delegate RunWordEditPage expects.
        /// </summary>
        private sealed class WordCommonEditState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// NeedBackup on the model decides whether RunWordEditPage queues backup inserts or
            /// in-place updates.
            /// </summary>
            internal void ApplyCommonEdits(List<long> list)
            {
                RunWordEditPage(AccountId, _Index, aProgress, list, _ParentIds, wordCommonEditModel.NeedBackup,
                    (status, row, parameters) => ApplyCommonEdit(AccountId, status, row, wordCommonEditModel, ref parameters));
            }
        }

        /// <summary>
        /// Settings for one delete-word edit run. Unlike the others, ApplyDeleteEdit is called
        /// without the account id.
        /// </summary>
        private sealed class WordDeleteEditState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyDeleteEdits(List<long> list)
            {
                RunWordEditPage(AccountId, _Index, aProgress, list, _ParentIds, wordDeleteEditModel.NeedBackup,
                    (status, row, parameters) => ApplyDeleteEdit(status, row, wordDeleteEditModel, ref parameters));
            }
        }

        /// <summary>
        /// Settings for one replace-word edit run. The same Regex object is passed to every
        /// ApplyReplaceEdit call in every chunk.
        /// </summary>
        private sealed class WordReplaceEditState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Only the captured model and Regex differ from the other word-edit states. Paging,
            /// cancellation and batching come from RunWordEditPage.
            /// </summary>
            internal void ApplyReplaceEdits(List<long> list)
            {
                RunWordEditPage(AccountId, _Index, aProgress, list, _ParentIds, wordReplaceEditModel.NeedBackup,
                    (status, row, parameters) => ApplyReplaceEdit(AccountId, status, row, wordReplaceEditModel, _Regex, ref parameters));
            }
        }
        #endregion
    }
}
