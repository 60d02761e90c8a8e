// Written for the build: the loop states that BSEMSeniorTitleAtlas.cs creates (Copy, UpdataEditor,
// WordEditCommon/Delete/Replace) and the delete entry point in the form its callers use. The bodies
// follow this class's own WordEditBatch/IdeaDeletionBatch (.7) and the helpers of .2/.4.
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
        /// <summary>
        /// 删除SEM推广单元高端标题图集 (the form DeleteManager.Delete and DeleteAndReAddByPlan call)
        /// </summary>
        public static int DeleteSEMSeniorTitleAtlas(long acc, List<long> ids, Progress aProgress = null)
        {
            IdeaDeletionBatch batch = new IdeaDeletionBatch();
            batch.aProgress = aProgress;
            batch._SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(ids, AppConfig.TaskCount), batch.DeleteIdeas);
                return batch._SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(nameof(DeleteSEMSeniorTitleAtlas), e);
                return batch._SuccessCount;
            }
        }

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

            internal void UpdateColumnValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                DataReader dataReader = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    object oldValue = item[aColumn];
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);
                        continue;
                    }
                    List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus]);
                    string localStatus = UpdateLocalStatus(_Valid, statusList, aColumn.Name);
                    int tag = (int)item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag];
                    long ideaId = (long)item[HuiChuan.IdeaList.IdeaId];
                    Command command = ((Table)HuiChuan.SEMSeniorTitleAtlasEditor).Update();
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
            string _NewCreatvtitle = GetColumnParameterValue((string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.Title.Name], _Parameter_Idea, HuiChuan.IdeaList.Title);
            string _NewStatus = GetParameterValue((string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus.Name], _Parameter_Idea);
            if (needBackup)
            {
                BuildInsertCommands(accountId, commandList, _Parameter_Idea, _Item, _NewCreatvtitle, "", _NewStatus);
                return;
            }
            ETagType _EditorTag = (ETagType)(int)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag];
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
            if (aProgress != null && aProgress.IsCancel) { return; }
            List<SqlColumn> _Columns = new List<SqlColumn>();
            _Columns.AddRange(BaseColumns2);
            _Columns.AddRange(AtlasColumns);
            DataReader _DataReader = SemTitleAtlasQueries.SelectReader(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == list.ToArray());
            List<Command> commandList = new List<Command>();
            foreach (DataReaderItem _Item in _DataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                ParameterArray _Parameter_Idea = new ParameterArray();
                string _LocalStatus = (string)_Item[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus.Name];
                if (!applyEdit(_LocalStatus, _Item, _Parameter_Idea))
                    continue;
                _ParentIds.Add((long)_Item[HuiChuan.IdeaList.PlanId]);
                QueueWordEdit(accountId, commandList, _Item, _Parameter_Idea, needBackup);
                if (commandList.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 3);
                    commandList.Clear();
                }
            }
            BCommandHelper.ExCommand(_Index, commandList, aProgress, CommandTag, commandList.Count / 3);
        }

        private sealed class WordCommonEditState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyCommonEdits(List<long> list)
            {
                RunWordEditPage(AccountId, _Index, aProgress, list, _ParentIds, wordCommonEditModel.NeedBackup,
                    (status, row, parameters) => ApplyCommonEdit(AccountId, status, row, wordCommonEditModel, ref parameters));
            }
        }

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

        private sealed class WordReplaceEditState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyReplaceEdits(List<long> list)
            {
                RunWordEditPage(AccountId, _Index, aProgress, list, _ParentIds, wordReplaceEditModel.NeedBackup,
                    (status, row, parameters) => ApplyReplaceEdit(AccountId, status, row, wordReplaceEditModel, _Regex, ref parameters));
            }
        }
    }
}
