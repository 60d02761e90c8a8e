using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using SemArticleSync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The entry points the 033 article-details screen calls (BSEMSeniorArticleDetails.cs, out, holds another version),
    // each starting the family's .PasteWorkers worker per chunk (WordEditJob, UrlEditJob; .CopyCut starts TagDeleteJob, PlanCopyJob and
    // TagSyncJob), in the form of BSEMSeniorCardSubChain.Screen; the common, delete and replace word edits and the
    // column edit run .RowEdits's Apply* through one per-chunk RowEditWorker, in WordEditJob's form.
    public partial class BSEMSeniorArticleDetails
    {
        // The progress text .RowEdits's AddPara/DeletePara report under. Klee6fkNkM is a hidden text: it answers the
        // placeholder the hidden-string lookups answer.
        private static readonly string Klee6fkNkM = "#Klee6fkNkM";

        // EditTitle (.PasteWorkers's word and URL edits): the progress text the edits report under; no value is shown in the
        // code: the family's command title (.ColumnSets CommandTitle), a choice.
        internal static string EditTitle => CommandTitle;

        // The rest of .PasteWorkers's WordEditJob: what one chunk of an insert edit needs.
        private sealed partial class WordEditJob
        {
            public Progress aProgress;
            public long AccountId;
            public WordInsertEditModel wordInsertEditModel;
            public DBIndex _Index;
            public ConcurrentBag<long> _ParentIds;
        }

        private delegate bool RowEdit(string aJson, DataReaderItem aRow, ref ParameterArray aParameterArray);

        /// <summary>One chunk of an edit: each row the edit changes is updated in place (or added anew when NeedBackup), as WordEditJob does.</summary>
        private sealed class RowEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public bool NeedBackup;
            public RowEdit Edit;
            public int _SuccessCount;

            internal void ApplyEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(ArticleColumns);
                columns.AddRange(ExtraSelectColumns);
                DataReader reader = SemArticleQueries.SelectArticles(_Index, columns.ToArray(), SEMSeniorArticleDetailsEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorArticleDetailsEditor.LocalStatus];
                    if (!Edit(localStatus, item, ref parameters))
                        continue;
                    string title = GetColumnValue((string)item[SEMSeniorArticleDetailsEditor.Title], parameters, IdeaList.Title);
                    string status = GetParameterValue(localStatus, parameters);
                    if (NeedBackup)
                    {
                        BuildInsertCommands(AccountId, commands, parameters, item, title, "", status);
                    }
                    else
                    {
                        ETagType tagType = (ETagType)(int)item[SEMSeniorArticleDetailsEditor.EditorTag];
                        if ((int)item[SEMSeniorArticleDetailsEditor.EditorTag] == 0)
                        {
                            parameters.Add(SEMSeniorArticleDetailsEditor.EditorTag, (int?)2, false);
                            tagType = ETagType.Update;
                        }
                        BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorArticleDetailsEditor.IdeaId], item, parameters, tagType, status, SemArticleQueries.UpdateArticleById, SemArticleQueries.BuildTagCommand, (string)item[SEMSeniorArticleDetailsEditor.Title]);
                    }
                    Interlocked.Increment(ref _SuccessCount);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, EditTitle, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, EditTitle, commands.Count / 3);
            }
        }

        private static int RunEdit(Progress aProgress, long acc, List<long> Ids, bool aNeedBackup, RowEdit aEdit, string aLogText)
        {
            RowEditWorker _Worker = new RowEditWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), NeedBackup = aNeedBackup, Edit = aEdit };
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
            RunEdit(aProgress, acc, Ids, model.NeedBackup, (string s, DataReaderItem r, ref ParameterArray p) => ApplyCommonEdit(acc, s, r, model, ref p), "WordEditCommon");
        }

        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordDeleteEditModel model = (WordDeleteEditModel)aEditMode;
            RunEdit(aProgress, acc, Ids, model.NeedBackup, (string s, DataReaderItem r, ref ParameterArray p) => DeleteIdeaEnum(s, r, model, ref p), "WordEditDelete");
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordReplaceEditModel model = (WordReplaceEditModel)aEditMode;
            // The regex is built once and shared by all chunks.
            System.Text.RegularExpressions.Regex regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt);
            RunEdit(aProgress, acc, Ids, model.NeedBackup, (string s, DataReaderItem r, ref ParameterArray p) => ApplyReplaceEdit(acc, s, r, model, regex, ref p), "WordEditReplace");
        }

        /// <summary>The insert edit (.PasteWorkers WordEditJob per chunk).</summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordEditJob _Worker = new WordEditJob { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordInsertEditModel = (WordInsertEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessWordEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditInsert", ex);
            }
        }

        /// <summary>The URL edit (.PasteWorkers UrlEditJob per chunk), reading the model's columns with .RowEdits's base columns.</summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                UrlEditJob _Worker = new UrlEditJob { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), aModel = aModel, _Columns = GetAllColumn(aModel.Columns), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit", ex);
            }
        }

        /// <summary>Sets one column on the rows (one worker per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            ValidResult _Valid = SEMSeniorArticleDetailsValid.ValidColumn(aColumn, aValue, accId);
            return RunEdit(aProgress, accId, aId, false, (string s, DataReaderItem r, ref ParameterArray p) =>
            {
                p.Add(aColumn, aValue);
                p.Add(SEMSeniorArticleDetailsEditor.LocalStatus, Prilarix.Common.MyJson.SerializeObject(ValidCommon.GetLocalStatusModel(_Valid, Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(s), aColumn.Name)));
                return true;
            }, "UpdataEditor");
        }

        /// <summary>Adds each row again as a new local row, then deletes the originals (one chunk at a time in parallel).</summary>
        public static int DeleteReAddSEMSeniorArticleDetails(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(ArticleColumns);
            columns.AddRange(ExtraSelectColumns);
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    DataReader reader = SemArticleQueries.SelectArticles(_Index, columns.ToArray(), SEMSeniorArticleDetailsEditor.IdeaId == ids.ToArray());
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        long id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                        Interlocked.Add(ref _SuccessCount, BCommandHelper.IdeaDeleteAdd(commands, id, item, SemArticleQueries.InsertArticleCommand, SemArticleQueries.BuildTagCommand, (string)item[SEMSeniorArticleDetailsEditor.Title]));
                    }
                    BCommandHelper.ExCommand(_Index, commands, aProgress, CommandLabel, commands.Count / 3);
                    AddMaterialID.SetUUID(acc);
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    DeleteSEMSeniorArticleDetails(acc, ids, aProgress);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAddSEMSeniorArticleDetails", ex);
            }
            return _SuccessCount;
        }

        /// <summary>The rows .RowEdits's AddPara/DeletePara read: the article columns of the ids, joined with IdeaList.</summary>
        static Command CommandSelectAll(List<long> aIds)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(ArticleColumns);
            columns.AddRange(ExtraSelectColumns);
            Command select = SemArticleQueries.SelectArticleDetails(columns);
            select.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == aIds.ToArray();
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
                Command select = SEMSeniorArticleDetailsEditor.Select(mCopyColumn.ToArray());
                select.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == list.ToArray();
                string accName = AppConfig.AccountList.Find(x => x.AccId == acc)?.AName;
                foreach (DataReaderItem item in select.ExecuteDataReader(DBKeyHelper.GetDBIndex(acc)).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);
                    _Sb.AppendLine();
                    _Sb.Append(accName);
                    _Sb.Append("\t");
                    foreach (SqlColumn col in mCopyColumn)
                    {
                        // The pause column is written as its description, as the sibling families do.
                        _Sb.Append(col.Name == SEMSeniorArticleDetailsEditor.Pause.Name ? QuaveNor.CommonTypeManager.GetPauseDesc(item[col.Name]) : item[col.Name].ToString());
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

    // EValidStatus.NotStart.LocalStatus() and All.EMPTY (BSEMSeniorArticleDetails.RowEdits GetParameterValue): the two
    // local-status markers read as "no status". No value is shown in the code: the two texts the sibling
    // BSEMHunter.WordEdits GetParameterValue empties at the same step (StringLookup 125974, 125986), a choice.
    internal enum EValidStatus
    {
        NotStart
    }

    internal static class EValidStatusExtensions
    {
        internal static string LocalStatus(this EValidStatus aStatus) => StringResources.StringLookup.GetMessage(125974);
    }

    internal static class All
    {
        internal static readonly string EMPTY = StringResources.StringLookup.GetMessage(125986);
    }
}
