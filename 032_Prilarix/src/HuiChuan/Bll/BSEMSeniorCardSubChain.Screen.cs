using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using Diagnostics;
using SemCardSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The entry points the 033 card sub-chain screen calls (BSEMSeniorCardSubChain.cs, out, holds another version),
    // each starting a worker per chunk in the form of BSEMSeniorCard.Entries; the per-row edits are .RowEdits's Apply*,
    // the rows are written through CardSubChainQueries and BCommandHelper, delete and restore through SEMSeniorDelete/SEMSeniorRestore.
    public partial class BSEMSeniorCardSubChain
    {
        private delegate bool RowEdit(string aJson, DataReaderItem aRow, ref ParameterArray aParameterArray);

        /// <summary>One chunk of an edit: each row the edit changes is updated in place (or added anew when NeedBackup).</summary>
        private sealed class RowEditWorker
        {
            public Progress aProgress;
            public long AccId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public bool NeedBackup;
            public RowEdit Edit;
            public int _SuccessCount;

            internal void ApplyEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                Command select = CardSubChainQueries.SelectIdeaCards(_Columns);
                select.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == list.ToArray();
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in select.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorCardSubChainEditor.LocalStatus];
                    if (!Edit(localStatus, item, ref parameters))
                        continue;
                    string newStatus = GetColumnValue(localStatus, parameters, SEMSeniorCardSubChainEditor.LocalStatus);
                    string title = GetColumnValue((string)item[SEMSeniorCardSubChainEditor.Title], parameters, SEMSeniorCardSubChainEditor.Title);
                    if (NeedBackup)
                    {
                        BuildInsertCommands(AccId, commands, parameters, item, title, "", newStatus);
                    }
                    else
                    {
                        ETagType tag = (ETagType)(int)item[SEMSeniorCardSubChainEditor.EditorTag];
                        if (tag == 0)
                        {
                            parameters.Add(SEMSeniorCardSubChainEditor.EditorTag, (int?)(int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorCardSubChainEditor.IdeaId], item, parameters, tag, newStatus, CardSubChainQueries.UpdateByIdeaId, CardSubChainQueries.InsertTag, title);
                    }
                    Interlocked.Increment(ref _SuccessCount);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 3);
            }
        }

        private static int RunEdit(Progress aProgress, long acc, List<long> Ids, List<SqlColumn> aColumns, bool aNeedBackup, RowEdit aEdit, string aLogText)
        {
            RowEditWorker _Worker = new RowEditWorker { aProgress = aProgress, AccId = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = aColumns, NeedBackup = aNeedBackup, Edit = aEdit };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(aLogText, ex);
            }
            return _Worker._SuccessCount;
        }

        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordCommonEditModel model = (WordCommonEditModel)aEditMode;
            RunEdit(aProgress, acc, Ids, DefaultColumns, model.NeedBackup, (string s, DataReaderItem r, ref ParameterArray p) => ApplyCommonEdit(acc, s, r, model, ref p), "WordEditCommon");
        }

        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordDeleteEditModel model = (WordDeleteEditModel)aEditMode;
            RunEdit(aProgress, acc, Ids, DefaultColumns, model.NeedBackup, (string s, DataReaderItem r, ref ParameterArray p) => ApplyDeleteEdit(s, r, model, ref p), "WordEditDelete");
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordReplaceEditModel model = (WordReplaceEditModel)aEditMode;
            // The regex is built once and shared by all chunks.
            System.Text.RegularExpressions.Regex regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt);
            RunEdit(aProgress, acc, Ids, DefaultColumns, model.NeedBackup, (string s, DataReaderItem r, ref ParameterArray p) => ApplyReplaceEdit(acc, s, r, model, regex, ref p), "WordEditReplace");
        }

        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordInsertEditModel model = (WordInsertEditModel)aEditMode;
            RunEdit(aProgress, acc, Ids, DefaultColumns, model.NeedBackup, (string s, DataReaderItem r, ref ParameterArray p) => ApplyInsertEdit(acc, s, r, model, ref p), "WordEditInsert");
        }

        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            RunEdit(aProgress, acc, Ids, MergeDefaultColumns(aModel.Columns), false, (string s, DataReaderItem r, ref ParameterArray p) => ApplyUrlEdit(acc, s, r, aModel, ref p), "UrlEdit");
        }

        /// <summary>Sets one column on the rows (one worker per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            ValidResult _Valid = Prilarix.HuiChuan.Valid.SEMSeniorCardSubChainValid.ValidColumn(aColumn, aValue, accId);
            return RunEdit(aProgress, accId, aId, DefaultColumns, false, (string s, DataReaderItem r, ref ParameterArray p) =>
            {
                p.Add(aColumn, aValue);
                p.Add(SEMSeniorCardSubChainEditor.LocalStatus, Prilarix.Common.MyJson.SerializeObject(ValidCommon.GetLocalStatusModel(_Valid, Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(s), aColumn.Name)));
                return true;
            }, "UpdataEditor");
        }

        /// <summary>Deletes the rows and adds each again as a new local row (one worker per chunk).</summary>
        public static int DeleteReAddSEMSeniorCardSubChain(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    Command select = CardSubChainQueries.SelectIdeaCards(DefaultColumns);
                    select.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == ids.ToArray();
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem item in select.ExecuteDataReader(_Index).Read())
                    {
                        long id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                        Interlocked.Add(ref _SuccessCount, BCommandHelper.IdeaDeleteAdd(commands, id, item, CardSubChainQueries.InsertPage, CardSubChainQueries.InsertTag, (string)item[SEMSeniorCardSubChainEditor.Title]));
                    }
                    BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultText, commands.Count / 3);
                    AddMaterialID.SetUUID(acc);
                    int deleted = 0;
                    SEMSeniorDelete.DeleteIdeas(_Index, SEMSeniorCardSubChainEditor, ELocalMateriayType.SEMSeniorCardSubChain, ids, null, ref deleted);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAddSEMSeniorCardSubChain", ex);
            }
            return _SuccessCount;
        }

        /// <summary>Pastes copied or cut rows under the target groups; a cut deletes its sources once they are copied.</summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (long source in sourceDic.Keys)
                {
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(source);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[source], AppConfig.TaskCount), ids =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        Command select = CardSubChainQueries.SelectIdeaCards(DefaultColumns);
                        select.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == ids.ToArray();
                        List<Command> commands = new List<Command>();
                        foreach (DataReaderItem item in select.ExecuteDataReader(_SourceIndex).Read())
                        {
                            foreach (long planId in targetPlans.Keys)
                            {
                                foreach (long groupId in targetPlans[planId])
                                {
                                    long id = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                                    BCommandHelper.IdeaDeleteAddByParent(commands, id, groupId, planId, item, CardSubChainQueries.InsertPage, CardSubChainQueries.InsertTagRecord, (string)item[SEMSeniorCardSubChainEditor.Title], (int)ETemplateType.SEMSeniorCardSubChain);
                                }
                            }
                        }
                        BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, ExecuteMessage, commands.Count / 3);
                        if (editType == CopyCutPasteType.Cut)
                        {
                            int deleted = 0;
                            SEMSeniorDelete.DeleteIdeas(_SourceIndex, SEMSeniorCardSubChainEditor, ELocalMateriayType.SEMSeniorCardSubChain, ids, null, ref deleted);
                        }
                    });
                    AddMaterialID.SetUUID(aTargetAcc);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Paste", ex);
            }
        }

        /// <summary>The rows AddPara/DeletePara (.RowEdits) read: the default columns of the ids, joined with IdeaList.</summary>
        static Command BaseGetPara(List<long> aIds)
        {
            Command select = CardSubChainQueries.SelectIdeaCards(DefaultColumns);
            select.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == aIds.ToArray();
            return select;
        }

        /// <summary>
        /// The rows as copy text: a line each, the account name then the mCopyColumn values, each
        /// followed by a tab, as the sibling senior creatives' Copy write it.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder _Sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Sb;
                }
                Command select = CardSubChainQueries.SelectIdeaCards(mCopyColumn);
                select.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == list.ToArray();
                string accName = AppConfig.AccountList.Find(x => x.AccId == acc)?.AName;
                foreach (DataReaderItem item in select.ExecuteDataReader(DBKeyHelper.GetDBIndex(acc)).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    BCommandHelper.ReportProgress(aProgress, 1, DefaultText);
                    _Sb.AppendLine();
                    _Sb.Append(accName);
                    _Sb.Append("\t");
                    foreach (SqlColumn col in mCopyColumn)
                    {
                        // The pause column is written as its description, as the sibling families do.
                        _Sb.Append(col.Name == SEMSeniorCardSubChainEditor.Pause.Name ? QuaveNor.CommonTypeManager.GetPauseDesc(item[col.Name]) : item[col.Name].ToString());
                        _Sb.Append("\t");
                    }
                }
                return _Sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Copy", ex);
                return _Sb;
            }
        }
    }
}
