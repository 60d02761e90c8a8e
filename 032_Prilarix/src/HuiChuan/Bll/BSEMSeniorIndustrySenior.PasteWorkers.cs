  /*
   * Batch workers for the ideas editor. Each context object carries the shared state for one
   * operation: progress, account, database index and a model. Its method takes one list of idea
   * IDs, reads the matching editor rows, builds commands and executes them in chunks. The replace,
   * insert and URL workers apply a model to each row, record the plan ID of every changed row in a
   * shared ConcurrentBag, and flush commands once their count passes AppConfig.LargeTaskCount. The
   * delete worker routes rows by EditorTag, the copy workers read from a source index and write to
   * a target index, and the small holder classes supply name-matching predicates.
   */
  #nullable disable
using Advertising.IdeaSync;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Huichuan = Prilarix.Data.V3.Huichuan;

namespace Prilarix.HuiChuan.Bll;

public partial class BSEMSeniorIndustrySenior
{
    private sealed partial class ReplaceEditContext
    {
        /// <summary>
        /// Handles one batch for a word-replace edit. It reads BaseColumns plus ExtraColumns for
        /// the batch IDs and lets ApplyWordReplace decide per row whether anything changes. Each
        /// changed row becomes either backup insert commands or an in-place word edit, executed in
        /// chunks on _Index.
        /// </summary>
        internal void ProcessReplaceBatch(List<long> list)
        {
            // A cancel seen before the query skips the whole batch. A cancel seen inside the loop
            // returns without executing the commands gathered since the last flush, while chunks
            // already flushed stay executed.
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns);
            columns.AddRange(ExtraColumns);
            // Comparing IdeaId to an array builds one filter that matches every ID in the batch.
            DataReader dataReader = IdeaSyncQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == list.ToArray()));
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Each row gets a fresh ParameterArray, which ApplyWordReplace fills by ref with
                // the changed columns. When it returns false, the row yields no commands and its
                // plan ID is not recorded.
                ParameterArray para = new ParameterArray();
                string localStatus = (string)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus];
                if (ApplyWordReplace(AccountId, localStatus, item, wordReplaceEditModel, _Regex, ref para))
                {
                    long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                    // The bag keeps duplicates, so a plan with several changed ideas is added once
                    // per idea.
                    _ParentIds.Add(planId);
                    // Title and status are derived from the row's stored values combined with
                    // para. The computed title is used only on the backup path, while the edit
                    // path passes the stored title.
                    string title = GetColumnParameterValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title], para, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                    string description = "";
                    string status = GetParameterValue((string)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus], para);
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, commands, para, item, title, description, status);
                    }
                    else
                    {
                        ETagType tagType = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                        // A stored EditorTag of 0 gets EditorTag 2 written into para and is edited
                        // as ETagType.Update. Any other stored value is cast to ETagType
                        // unchanged, and no tag column is added.
                        if ((int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == 0)
                        {
                            para.Add(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag, 2, false);
                            tagType = ETagType.Update;
                        }
                        string ideaTitle = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId], item, para, tagType, status, IdeaSyncQueries.AnimalCmd, IdeaSyncQueries.CreateTagInsertFromReader, ideaTitle);
                    }
                    // The check runs after each row, so a chunk can exceed LargeTaskCount by one
                    // row's commands. The last argument is a third of the command count; for
                    // example, 300 commands pass 100.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
                        commands.Clear();
                    }
                }
            }
            // Runs whatever remains after the loop, which is an empty list when no row changed or
            // the last changed row triggered a flush.
            BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
        }
    }

    /// <summary>
    /// Same per-batch flow as the replace worker, but ApplyWordInsert changes the rows from
    /// wordInsertEditModel, and no regex is passed.
    /// </summary>
    private sealed class InsertEditContext
    {
        public Progress aProgress;

        public long AccountId;

        public DBIndex _Index;

        public WordInsertEditModel wordInsertEditModel;

        /// <summary>
        /// Each changed idea adds its plan ID here; the bag is shared with whoever created the
        /// context.
        /// </summary>
        public ConcurrentBag<long> _ParentIds;

        internal void ProcessInsertBatch(List<long> list)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns);
            columns.AddRange(ExtraColumns);
            DataReader dataReader = IdeaSyncQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == list.ToArray()));
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ParameterArray para = new ParameterArray();
                string localStatus = (string)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus];
                // Rows the insert model leaves unchanged return false and are skipped with no
                // commands and no plan ID.
                if (ApplyWordInsert(AccountId, localStatus, item, wordInsertEditModel, ref para))
                {
                    long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                    _ParentIds.Add(planId);
                    string title = GetColumnParameterValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title], para, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                    string description = "";
                    string status = GetParameterValue((string)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus], para);
                    if (wordInsertEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, commands, para, item, title, description, status);
                    }
                    else
                    {
                        ETagType tagType = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                        // Same EditorTag rule as the replace path: a stored 0 becomes 2, with an
                        // Update tag.
                        if ((int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == 0)
                        {
                            para.Add(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag, 2, false);
                            tagType = ETagType.Update;
                        }
                        string ideaTitle = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId], item, para, tagType, status, IdeaSyncQueries.AnimalCmd, IdeaSyncQueries.CreateTagInsertFromReader, ideaTitle);
                    }
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
                        commands.Clear();
                    }
                }
            }
            BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
        }
    }

    /// <summary>
    /// URL edit worker. It reads only the columns in _Columns, applies ApplyUrlEdit, and sends
    /// every changed row through IdeaUrlEdit; there is no backup branch.
    /// </summary>
    private sealed class UrlEditContext
    {
        public Progress aProgress;

        public long AccountId;

        public URLEditModel aModel;

        public DBIndex _Index;

        public List<SqlColumn> _Columns;

        public ConcurrentBag<long> _ParentIds;

        internal void ProcessUrlBatch(List<long> list)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            // _Columns has to include LocalStatus, PlanId, EditorTag and IdeaId, because each
            // changed row reads those by column.
            DataReader dataReader = IdeaSyncQueries.SelectReader(_Index, _Columns.ToArray(), (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == list.ToArray()));
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ParameterArray para = new ParameterArray();
                string localStatus = (string)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus];
                if (ApplyUrlEdit(AccountId, localStatus, item, aModel, ref para))
                {
                    long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                    _ParentIds.Add(planId);
                    string status = GetParameterValue(localStatus, para);
                    ETagType tagType = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                    if ((int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == 0)
                    {
                        para.Add(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag, 2, false);
                        tagType = ETagType.Update;
                    }
                    BCommandHelper.IdeaUrlEdit(commands, (long)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId], item, para, tagType, status, IdeaSyncQueries.AnimalCmd, IdeaSyncQueries.CreateTagInsertFromReader);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // Here the last argument is half the command count, not a third as in the
                        // word workers; for example, 200 commands pass 100.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 2);
                        commands.Clear();
                    }
                }
            }
            BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 2);
        }
    }

    /// <summary>
    /// Predicate holder that matches a column to the stored column by name, using case-sensitive
    /// ordinal string equality.
    /// </summary>
    private sealed class ColumnItemHolder
    {
        public SqlColumn item;

        internal bool MatchesColumnName(SqlColumn column)
        {
            return column.Name.Equals(item.Name);
        }
    }

    /// <summary>
    /// Matches a parameter whose column name equals aColumn's name, with ordinal, case-sensitive
    /// comparison.
    /// </summary>
    private sealed class ColumnClosure
    {
        public Column aColumn;

        internal bool MatchesFilterColumn(Parameter parameter)
        {
            return parameter.Column.Name.Equals(aColumn.Name);
        }
    }

    /// <summary>
    /// Matches two parameters by their column names alone, ignoring their values.
    /// </summary>
    private sealed class IdeaParameterHolder
    {
        public Parameter para;

        internal bool MatchesParam(Parameter parameter)
        {
            return parameter.Column.Name.Equals(para.Column.Name);
        }
    }

    /// <summary>
    /// Same name-only parameter match as IdeaParameterHolder.
    /// </summary>
    private sealed class CommandParameterHolder
    {
        public Parameter para;

        internal bool MatchesParamName(Parameter parameter)
        {
            return parameter.Column.Name.Equals(para.Column.Name);
        }
    }

    /// <summary>
    /// Deletes or rebuilds a batch of editor rows according to EditorTag, and adds the number of
    /// deleted rows to _SuccessCount.
    /// </summary>
    private sealed class DeleteBatchContext
    {
        public Progress aProgress;

        public int _SuccessCount;

        public DBIndex _Index;

        internal void DeleteIdeaRecords(List<long> ids)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            Command command = Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Select(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId, Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag);
            // When ids is null or empty the query has no filter, so every editor row is processed.
            // The same ids value is passed unchanged to BTag.DeleteTag at the end.
            if (ids != null && ids.Count > 0)
            {
                command.WhereBuilder = (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == ids.ToArray());
            }
            DataReader dataReader = command.ExecuteDataReader(_Index);
            Command command2 = Data.V3.HuiChuan.IdeaList.Select(ReturnColumns.ToArray());
            command2.LeftJoin(Data.V3.HuiChuan.SEMSeniorIndustrySenior, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Data.V3.HuiChuan.SEMSeniorIndustrySenior.IdeaId));
            List<long> list = new List<long>();
            List<long> list2 = new List<long>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Each row is routed by its tag: 0 only reports one progress step and is left in
                // place, 1 goes to list for deletion, and any other value goes to list2. For
                // example, rows tagged 0, 1 and 2 yield one progress step, one ID in list and one
                // ID in list2.
                if ((int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == 0)
                {
                    BCommandHelper.ReportProgress(aProgress, 1, exportFileName);
                }
                else if ((int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == 1)
                {
                    list.Add((long)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                }
                else
                {
                    list2.Add((long)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                }
            }
            if (list.Count > 0)
            {
                // num is the count DeleteByIds reports. A non-positive count is logged, but
                // BSEMIdeaList.Delete still runs and num is still added to progress and
                // _SuccessCount.
                int num = IdeaSyncQueries.DeleteByIds(_Index, list);
                if (num <= 0)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                BSEMIdeaList.Delete(_Index, list);
                BCommandHelper.ReportProgress(aProgress, num, exportFileName);
                _SuccessCount += num;
            }
            if (list2.Count > 0)
            {
                // Rows in list2 are re-read from IdeaList left-joined to SEMSeniorIndustrySenior
                // on IdeaId. Each joined row becomes an update command keyed by its IdeaId, and
                // _SuccessCount does not change on this path.
                command2.WhereBuilder = (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySenior.IdeaId == list2.ToArray());
                DataReader dataReader2 = command2.ExecuteDataReader(_Index);
                List<Command> list3 = new List<Command>();
                foreach (DataReaderItem item2 in dataReader2.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command item3 = IdeaSyncQueries.CreateUpdateFromReaderCommand(item2, (long)item2[Data.V3.HuiChuan.SEMSeniorIndustrySenior.IdeaId]);
                    list3.Add(item3);
                    if (list3.Count > AppConfig.LargeTaskCount)
                    {
                        // Chunks flush after passing LargeTaskCount and pass null as the last
                        // argument, unlike the edit workers.
                        BCommandHelper.ExCommand(_Index, list3, aProgress, exportFileName, null);
                        list3.Clear();
                    }
                }
                if (list3.Count > 0)
                {
                    BCommandHelper.ExCommand(_Index, list3, aProgress, exportFileName, null);
                }
            }
            // Runs once both paths finish, for the original ids including tag-0 rows. It is
            // skipped whenever a cancel returned earlier.
            BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorIndustrySenior, true, null);
        }
    }

    /// <summary>
    /// State shared by every CopyPlanSourceContext of one copy: progress, target account, target
    /// plan map and target database index.
    /// </summary>
    private sealed class CopyContext
    {
        public Progress _Progress;

        public long aTargetAcc;

        public Dictionary<long, List<long>> targetPlans;

        public DBIndex _TargetIndex;
    }

    private sealed class CopyPlanSourceContext
    {
        public long item;

        public DBIndex _SourceIndex;

        public CopyContext PlanContext;

        /// <summary>
        /// Reads BaseColumns for the batch from _SourceIndex, and has CopyIdeaCommands append each
        /// row's commands using this context's item and the shared target plan map. It then
        /// executes the list on the target index in one call, which a cancel skips.
        /// </summary>
        internal void CopyPlanSourceRows(List<long> ids)
        {
            Command command = Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Select(BaseColumns.ToArray());
            command.WhereBuilder = (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == ids.ToArray());
            DataReader dataReader = command.ExecuteDataReader(_SourceIndex);
            List<Command> list = new List<Command>();
            foreach (DataReaderItem row in dataReader.Read())
            {
                if (PlanContext._Progress != null && PlanContext._Progress.IsCancel)
                {
                    return;
                }
                CopyIdeaCommands(PlanContext.aTargetAcc, item, row, PlanContext.targetPlans, list, PlanContext._Progress);
            }
            // There is no intermediate flush here, so the whole batch's commands are held until
            // this single call.
            BCommandHelper.ExCommand(PlanContext._TargetIndex, list, PlanContext._Progress, CommandTitle, list.Count / 3);
        }
    }

    /// <summary>
    /// Shared state for CopyUpdateRowsContext; _SelectCommand is a single command object that every
    /// batch reuses.
    /// </summary>
    private sealed class CopyUpdateContext
    {
        public Progress _Progress;

        public long aTargetAcc;

        public Dictionary<long, List<long>> targetPlans;

        public Command _SelectCommand;

        public DBIndex _TargetIndex;
    }

    private sealed class CopyUpdateRowsContext
    {
        public long item;

        public DBIndex _SourceIndex;

        public List<long> _DeleteAddId;

        public List<long> _UpdateId;

        public List<Parameters> _UpdateTags;

        public CopyUpdateContext UpdateContext;

        internal void CopyUpdateRows(List<long> ids)
        {
            // Each batch overwrites the shared command's WhereBuilder before executing it, so the
            // filter always reflects the most recent batch.
            UpdateContext._SelectCommand.WhereBuilder = (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == ids.ToArray());
            DataReader dataReader = UpdateContext._SelectCommand.ExecuteDataReader(_SourceIndex);
            List<Command> list = new List<Command>();
            foreach (DataReaderItem row in dataReader.Read())
            {
                if (UpdateContext._Progress != null && UpdateContext._Progress.IsCancel)
                {
                    return;
                }
                // Rows tagged 1 record their ID in _DeleteAddId. Every other row records its ID in
                // _UpdateId and a Delete tag filter in _UpdateTags, added together so those two
                // lists stay aligned index by index. Every row is copied either way.
                if ((int)row[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag] == 1)
                {
                    _DeleteAddId.Add((long)row[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                }
                else
                {
                    _UpdateId.Add((long)row[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                    _UpdateTags.Add((Parameters)IdeaSyncQueries.BuildTagFilter(row, ETagType.Delete));
                }
                CopyIdeaCommands(UpdateContext.aTargetAcc, item, row, UpdateContext.targetPlans, list, UpdateContext._Progress);
            }
            BCommandHelper.ExCommand(UpdateContext._TargetIndex, list, UpdateContext._Progress, CommandTitle, list.Count / 3);
        }
    }

    /// <summary>
    /// Holds the column name that is matched against LocalStatusModel.ColumnName; both methods
    /// apply the same ordinal equality test.
    /// </summary>
    private sealed class ValidColumnContext
    {
        public string ValidColumn;

        internal bool IsValidColumnStatus(LocalStatusModel e)
        {
            return e.ColumnName == ValidColumn;
        }

        internal bool IsValidColumnStatusCheck(LocalStatusModel e)
        {
            return e.ColumnName == ValidColumn;
        }
    }
}
