using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using HcTableBase = Prilarix.Data.V3.Huichuan;
using HcTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The word-edit batch workers that BSEMSeniorIosDetail.WordEdits's WordEditReplace, WordEditInsert and
    /// UrlEdit start and no piece holds (written from their callers): the method half of
    /// WordReplaceContext (its state half is in .EditWorkers) and an insert and a URL worker, all in the form
    /// of .EditWorkers's WordDeleteContext.CollectWordDeletes with the matching edit of .WordEdits.
    /// </summary>
    public partial class BSEMSeniorIosDetail
    {
        private delegate bool RowEdit(string aLocalStatus, DataReaderItem aRow, ref ParameterArray aParameters);

        /// <summary>
        /// Reads one batch of creatives and, for each row the edit changes, either writes a backup
        /// copy (aNeedBackup) or updates the row in place and tags it; the plan ids of changed rows
        /// are collected. aUrl selects the URL form of the in-place update.
        /// </summary>
        private static void RunWordEdit(Progress aProgress, long aAccountId, DBIndex aIndex, ConcurrentBag<long> aParentIds, bool aNeedBackup, bool aUrl, List<long> list, RowEdit aEdit)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            HcTableBase.SEMSeniorEditorTable editor = HcTables.SEMSeniorIosDetailEditor;
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns);
            columns.AddRange(DetailColumns);
            DataReader reader = SemSeniorIosDetails.SemIosDetailQueries.SelectDetails(aIndex, columns.ToArray(), HcTables.SEMSeniorIosDetailEditor.IdeaId == list.ToArray());
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in reader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                ParameterArray parameters = new ParameterArray();
                string localStatus = (string)item[editor.LocalStatus];
                if (!aEdit(localStatus, item, ref parameters))
                {
                    continue;
                }
                aParentIds.Add((long)item[HcTables.IdeaList.PlanId]);
                string newLocalStatus = GetParameterValue(localStatus, parameters);
                if (aNeedBackup)
                {
                    string title = GetColumnParameterValue((string)item[HcTables.SEMSeniorIosDetailEditor.Title], parameters, HcTables.IdeaList.Title);
                    BuildInsertCommands(aAccountId, commands, parameters, item, title, "", newLocalStatus);
                }
                else
                {
                    ETagType etagTy = (ETagType)(int)item[editor.EditorTag];
                    if ((int)item[editor.EditorTag] == 0)
                    {
                        parameters.Add(editor.EditorTag, 2);
                        etagTy = ETagType.Update;
                    }
                    long ideaId = (long)item[HcTables.SEMSeniorIosDetailEditor.IdeaId];
                    if (aUrl)
                    {
                        BCommandHelper.IdeaUrlEdit(commands, ideaId, item, parameters, etagTy, newLocalStatus, SemSeniorIosDetails.SemIosDetailQueries.CreateUpdateById, SemSeniorIosDetails.SemIosDetailQueries.CreateTagInsertFromReader);
                    }
                    else
                    {
                        string originalTitle = (string)item[HcTables.SEMSeniorIosDetailEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, ideaId, item, parameters, etagTy, newLocalStatus, SemSeniorIosDetails.SemIosDetailQueries.CreateUpdateById, SemSeniorIosDetails.SemIosDetailQueries.CreateTagInsertFromReader, originalTitle);
                    }
                }
                if (commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(aIndex, commands, aProgress, ExecCommandLabel, commands.Count / 3);
                    commands.Clear();
                }
            }
            BCommandHelper.ExCommand(aIndex, commands, aProgress, ExecCommandLabel, commands.Count / 3);
        }

        private sealed partial class WordReplaceContext
        {
            internal void CollectWordReplaces(List<long> list)
            {
                RunWordEdit(aProgress, AccountId, _Index, _ParentIds, wordReplaceEditModel.NeedBackup, false, list,
                    (string ls, DataReaderItem row, ref ParameterArray p) => ApplyReplaceEdit(AccountId, ls, row, wordReplaceEditModel, _Regex, ref p));
            }
        }

        private sealed class WordInsertContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void CollectWordInserts(List<long> list)
            {
                RunWordEdit(aProgress, AccountId, _Index, _ParentIds, wordInsertEditModel.NeedBackup, false, list,
                    (string ls, DataReaderItem row, ref ParameterArray p) => ApplyInsertEdit(AccountId, ls, row, wordInsertEditModel, ref p));
            }
        }

        private sealed class UrlEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public URLEditModel aModel;
            public ConcurrentBag<long> _ParentIds;

            internal void CollectUrlEdits(List<long> list)
            {
                RunWordEdit(aProgress, AccountId, _Index, _ParentIds, false, true, list,
                    (string ls, DataReaderItem row, ref ParameterArray p) => URlEdit(AccountId, ls, row, aModel, ref p));
            }
        }

        /// <summary>
        /// The row query BSEMSeniorIosDetail.CopyCut's AddPara, DeletePara and CopyPaste read a batch
        /// through (written from those callers): the editor columns they and the paste read
        /// (BaseColumns, the tags, the relations), with the idea's plan and group, for the given ids.
        /// </summary>
        private static Command BuildRepeatTagQuery(List<long> ids)
        {
            List<SqlColumn> columns = new List<SqlColumn>(BaseColumns)
            {
                HcTables.SEMSeniorIosDetailEditor.EditorTag, HcTables.SEMSeniorIosDetailEditor.LocalStatus,
                HcTables.SEMSeniorIosDetailEditor.RepeatTag, HcTables.SEMSeniorIosDetailEditor.Repeat,
                HcTables.SEMSeniorIosDetailEditor.ImageLibRelations, HcTables.SEMSeniorIosDetailEditor.AppLibRelations,
                HcTables.SEMSeniorIosDetailEditor.PhoneLibRelation, HcTables.SEMSeniorIosDetailEditor.NegativeReason,
                HcTables.IdeaList.PlanId, HcTables.IdeaList.GroupId
            };
            Command command = SemSeniorIosDetails.SemIosDetailQueries.CreateSelectWithIdeas(columns);
            command.WhereBuilder = HcTables.SEMSeniorIosDetailEditor.IdeaId == ids.ToArray();
            return command;
        }

        /// <summary>
        /// The restore worker BSEMSeniorIosDetail.CopyCut's ResotreSEMSeniorIosDetail runs per batch
        /// (written from its loop body, in .EditWorkers's worker form): an idea under a type-2 plan gets
        /// editor tag 0, any other 2, and each gets an Update tag row; _SuccessCount adds the
        /// commands run, through Interlocked.
        /// </summary>
        private sealed class RestoreContext
        {
            public Progress aProgress;
            public DBIndex _Index;
            public int _SuccessCount;

            internal void RestoreTags(List<long> ids)
            {
                Command select = HcTables.IdeaList.Select(HcTables.IdeaList.IdeaId, HcTables.IdeaList.PlanId, HcTables.IdeaList.GroupId, HcTables.PlanEditor.Type);
                select.InnerJoin(HcTables.PlanEditor, new ColumnPair(HcTables.IdeaList.PlanId, HcTables.PlanEditor.PlanId));
                select.WhereBuilder = HcTables.IdeaList.IdeaId == ids.ToArray();
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem dr in select.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    int status = (int)dr[HcTables.PlanEditor.Type] == 2 ? 0 : 2;
                    Command commandUpdate = HcTables.SEMSeniorIosDetailEditor.Update(HcTables.SEMSeniorIosDetailEditor.EditorTag == status);
                    commandUpdate.WhereBuilder = HcTables.SEMSeniorIosDetailEditor.IdeaId == (long)dr[HcTables.IdeaList.IdeaId];
                    commands.Add(commandUpdate);
                    commands.Add(BTag.InsertTagCommand((long)dr[HcTables.IdeaList.IdeaId], (long)dr[HcTables.IdeaList.PlanId],
                                   (long)dr[HcTables.IdeaList.GroupId], ETagType.Update, Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorIosDetail));
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecCommandLabel, commands.Count / 2);
                System.Threading.Interlocked.Add(ref _SuccessCount, commands.Count);
            }
        }
    }
}
