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
using static QuaveNor.Ellanix.Account;
using Huichuan = Prilarix.Data.V3.Huichuan;

namespace Prilarix.HuiChuan.Bll;

// The shared state of the batch jobs that BSEMSeniorIndustrySenior.cs starts (Copy, WordEditCommon,
// WordEditDelete, WordEditReplace): written from those callers, in the form of InsertEditContext
// (.PasteWorkers). DeleteReAddState and IdeaEditJob stand in BSEMSeniorIndustrySenior.cs, beside their callers.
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
                if (ApplyWordDelete(localStatus, item, wordDeleteEditModel, ref para))
                {
                    AddEditCommands(AccountId, _Index, aProgress, _ParentIds, commands, para, item, wordDeleteEditModel.NeedBackup);
                }
            }
            BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
        }
    }

    /// <summary>
    /// The select of one batch of editor rows by id, with the columns an edit needs (baseColumns)
    /// and the idea list's plan and group ids for the tag rows, as AddPara, DeletePara and
    /// ResotreSEMSeniorIndustrySenior (.RowEdits) read them.
    /// </summary>
    private static Command GenParameter(List<long> ids)
    {
        Command command = IdeaSyncQueries.SelectIdeaEditors(baseColumns);
        command.WhereBuilder = (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == ids.ToArray());
        return command;
    }

    /// <summary>
    /// Queues the commands of one changed row as the replace and insert paths (.PasteWorkers) do: a backup
    /// insert, or an in-place word edit with an untagged row marked as an update; flushes above
    /// AppConfig.LargeTaskCount.
    /// </summary>
    private static void AddEditCommands(long accountId, DBIndex index, Progress progress, ConcurrentBag<long> parentIds, List<Command> commands, ParameterArray para, DataReaderItem item, bool needBackup)
    {
        long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
        parentIds.Add(planId);
        string title = GetColumnParameterValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title], para, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
        string description = "";
        string status = GetParameterValue((string)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus], para);
        if (needBackup)
        {
            BuildInsertCommands(accountId, commands, para, item, title, description, status);
        }
        else
        {
            ETagType tagType = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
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
            BCommandHelper.ExCommand(index, commands, progress, exCommandTag, commands.Count / 3);
            commands.Clear();
        }
    }
}
