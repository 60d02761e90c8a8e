#nullable disable
using Advertising.IdeaSync;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using static QuaveNor.Ellanix.Account;
using Huichuan = Prilarix.Data.V3.Huichuan;

namespace Prilarix.HuiChuan.Bll;

// The shared state of the batch jobs that BSEMSeniorIndustrySenior.cs starts (Copy,
// DeleteReAddSEMSeniorIndustrySenior, UpdataEditor, WordEditCommon, WordEditDelete, WordEditReplace): written from those callers, in the form of InsertEditContext (.7).
public partial class BSEMSeniorIndustrySenior
{
    /// <summary>
    /// Finds the account item of the account a copy is made for.
    /// </summary>
    private sealed class AccountMatcher
    {
        public long AccountId;

        internal bool MatchesAccount(AccItem a)
        {
            return a.Aid == AccountId;
        }
    }

    private sealed partial class ReplaceEditContext
    {
        public Progress aProgress;

        public long AccountId;

        public DBIndex _Index;

        public WordReplaceEditModel wordReplaceEditModel;

        public Regex _Regex;

        public ConcurrentBag<long> _ParentIds;
    }

    /// <summary>
    /// The shared state of a common word edit over batches of creatives by id.
    /// </summary>
    private sealed class WordCommonEditJob
    {
        public Progress aProgress;

        public long AccountId;

        public DBIndex _Index;

        public WordCommonEditModel wordCommonEditModel;

        public ConcurrentBag<long> _ParentIds;

        internal void ApplyWordCommonEdits(List<long> list)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns);
            columns.AddRange(ExtraColumns);
            DataReader dataReader = IdeaSyncQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(((Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).IdeaId == list.ToArray()));
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ParameterArray para = new ParameterArray();
                string localStatus = (string)item[((Huichuan.SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).LocalStatus];
                if (ApplyWordEdit(AccountId, localStatus, item, wordCommonEditModel, ref para))
                {
                    AddEditCommands(AccountId, _Index, aProgress, _ParentIds, commands, para, item, wordCommonEditModel.NeedBackup);
                }
            }
            BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
        }
    }

    /// <summary>
    /// The shared state of deleting words from batches of creatives by id.
    /// </summary>
    private sealed class WordDeleteEditJob
    {
        public Progress aProgress;

        public long AccountId;

        public DBIndex _Index;

        public WordDeleteEditModel wordDeleteEditModel;

        public ConcurrentBag<long> _ParentIds;

        internal void ApplyWordDeleteEdits(List<long> list)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns);
            columns.AddRange(ExtraColumns);
            DataReader dataReader = IdeaSyncQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(((Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).IdeaId == list.ToArray()));
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ParameterArray para = new ParameterArray();
                string localStatus = (string)item[((Huichuan.SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).LocalStatus];
                if (ApplyWordDelete(localStatus, item, wordDeleteEditModel, ref para))
                {
                    AddEditCommands(AccountId, _Index, aProgress, _ParentIds, commands, para, item, wordDeleteEditModel.NeedBackup);
                }
            }
            BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
        }
    }

    /// <summary>
    /// Re-adds batches of creatives under new local ids, then deletes the originals.
    /// </summary>
    private sealed class DeleteReAddState
    {
        public Progress aProgress;

        public long AccountId;

        public int _SuccessCount;

        public List<SqlColumn> _NeedColumns;

        public DBIndex _Index;

        internal void ReAddIdeas(List<long> ids)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            DataReader dataReader = IdeaSyncQueries.SelectReader(_Index, _NeedColumns.ToArray(), (WhereBuilder)(((Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).IdeaId == ids.ToArray()));
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                BCommandHelper.IdeaDeleteAdd(commands, newId, item, IdeaSyncQueries.CreateIdeaInsert, IdeaSyncQueries.CreateTagInsertFromReader, title);
                Interlocked.Increment(ref _SuccessCount);
                if (commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
                    commands.Clear();
                }
            }
            BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
            // The id counter is saved once, after all GetAddID calls of the batch.
            AddMaterialID.SetUUID(AccountId);
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            DeleteSEMSeniorIndustrySenior(AccountId, ids, null);
        }
    }

    /// <summary>
    /// Sets one column to aValue on batches of creatives by id.
    /// </summary>
    private sealed class IdeaEditJob
    {
        public Progress aProgress;

        public Column aColumn;

        public object aValue;

        public long AccountId;

        public ValidResult _Valid;

        public DBIndex _Index;

        public int _SuccessCount;

        internal void ApplyIdeaEdits(List<long> ids)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            DataReader dataReader = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                object oldValue = item[aColumn];
                // A row that already holds the value is skipped but still counts toward progress.
                if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                {
                    BCommandHelper.ReportProgress(aProgress, 1, exCommandTag);
                    continue;
                }
                List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[((Huichuan.SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).LocalStatus]);
                string status = UpdateLocalStatus(_Valid, localStatus, aColumn.Name);
                int editorTag = (int)item[((Huichuan.SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).EditorTag];
                Command command = ((Table)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).Update();
                command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, editorTag, status, null) };
                long ideaId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                command.WhereBuilder = (WhereBuilder)(((Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).IdeaId == ideaId);
                // An untouched row (tag 0) is sent as an update; Add and Delete tags stay.
                if (editorTag == (int)ETagType.Default)
                {
                    editorTag = (int)ETagType.Update;
                }
                BCommandHelper.IdeaEdit(commands, command, ideaId, item, (ETagType)editorTag, status, IdeaSyncQueries.CreateTagInsertFromReader);
                if (commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 2);
                    Interlocked.Add(ref _SuccessCount, commands.Count / 2);
                    commands.Clear();
                }
            }
            BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 2);
            Interlocked.Add(ref _SuccessCount, commands.Count / 2);
        }
    }

    /// <summary>
    /// The select of one batch of editor rows by id, with the columns an edit needs (baseColumns)
    /// and the idea list's plan and group ids for the tag rows, as AddPara, DeletePara and
    /// ResotreSEMSeniorIndustrySenior (.2) read them.
    /// </summary>
    private static Command GenParameter(List<long> ids)
    {
        Command command = IdeaSyncQueries.SelectIdeaEditors(baseColumns);
        command.WhereBuilder = (WhereBuilder)(((Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).IdeaId == ids.ToArray());
        return command;
    }

    /// <summary>
    /// Queues the commands of one changed row as the replace and insert paths (.7) do: a backup
    /// insert, or an in-place word edit with an untagged row marked as an update; flushes above
    /// AppConfig.LargeTaskCount.
    /// </summary>
    private static void AddEditCommands(long accountId, DBIndex index, Progress progress, ConcurrentBag<long> parentIds, List<Command> commands, ParameterArray para, DataReaderItem item, bool needBackup)
    {
        long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
        parentIds.Add(planId);
        string title = GetColumnParameterValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title], para, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
        string description = "";
        string status = GetParameterValue((string)item[((Huichuan.SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).LocalStatus], para);
        if (needBackup)
        {
            BuildInsertCommands(accountId, commands, para, item, title, description, status);
        }
        else
        {
            ETagType tagType = (ETagType)(int)item[((Huichuan.SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).EditorTag];
            if ((int)item[((Huichuan.SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).EditorTag] == 0)
            {
                para.Add(((Huichuan.SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).EditorTag, 2, false);
                tagType = ETagType.Update;
            }
            string ideaTitle = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
            BCommandHelper.IdeaWordEdit(commands, (long)item[((Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor).IdeaId], item, para, tagType, status, IdeaSyncQueries.AnimalCmd, IdeaSyncQueries.CreateTagInsertFromReader, ideaTitle);
        }
        if (commands.Count > AppConfig.LargeTaskCount)
        {
            BCommandHelper.ExCommand(index, commands, progress, exCommandTag, commands.Count / 3);
            commands.Clear();
        }
    }
}
