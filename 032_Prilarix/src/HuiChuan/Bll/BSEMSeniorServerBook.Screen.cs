using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using QuaveNor;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The entry points the 033 server-book screen calls, each starting its .EditWorkers/.PasteWorkers worker per chunk (nothing created
    // them; BSEMSeniorServerBook.cs/.CopyCut hold another version), in the form of BSEMSeniorCard.Entries.
    public partial class BSEMSeniorServerBook
    {
        // The progress text the moved per-idea copy reports under. QUWAuptRXw is a hidden text: it answers the
        // placeholder the hidden-string lookups answer.
        private static readonly string QUWAuptRXw = "#QUWAuptRXw";

        // ModelSemLinkTypeKey (.RowEdits ReadParameterString): the link-type keys that carry no path of their own.
        private static class ModelSemLinkTypeKey
        {
            // value chosen: no value is shown in the code; each key's own name.
            internal const string HaveURL = nameof(HaveURL), NotHaveURL = nameof(NotHaveURL);
        }

        /// <summary>Copies the ideas under new local ids and deletes the originals (.EditWorkers DeleteReAddContext per chunk).</summary>
        public static int DeleteReAddSEMSeniorServerBook(long acc, List<long> list, Progress aProgress)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(IdeaColumns);
            columns.AddRange(EditorColumns);
            DeleteReAddContext _Worker = new DeleteReAddContext { aProgress = aProgress, AccountId = acc, _NeedColumns = columns, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteIdeas);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAddSEMSeniorServerBook", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Restores the ideas (.PasteWorkers DeleteTagsWorker per chunk).</summary>
        public static int ResotreSEMSeniorServerBook(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteTagsWorker _Worker = new DeleteTagsWorker { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ResotreSEMSeniorServerBook", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied or cut ideas under the target groups (.PasteWorkers CopyIdeasWorker / CopyUpdateWorker per chunk).</summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                if (editType == CopyCutPasteType.Copy)
                {
                    CopyContext _Context = new CopyContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = _TargetIndex };
                    foreach (long item in sourceDic.Keys)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        CopyIdeasWorker _Worker = new CopyIdeasWorker { item = item, _SourceIndex = DBKeyHelper.GetDBIndex(item), Context = _Context };
                        Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), _Worker.CopyIdeas);
                    }
                }
                else if (editType == CopyCutPasteType.Cut)
                {
                    List<SqlColumn> columns = new List<SqlColumn>();
                    columns.AddRange(IdeaColumns);
                    columns.AddRange(EditorColumns);
                    CopyUpdateContext _Context = new CopyUpdateContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _SelectCommand = CommandFactories2.SemBookCommands.SelectIdeasJoinedWithList(columns), _TargetIndex = _TargetIndex };
                    foreach (long item in sourceDic.Keys)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        CopyUpdateWorker _Worker = new CopyUpdateWorker { item = item, _SourceIndex = DBKeyHelper.GetDBIndex(item), _DeleteAddId = new List<long>(), _UpdateId = new List<long>(), _UpdateTags = new List<Parameters>(), Context = _Context };
                        // The chunks share one select command, so they run one after another.
                        foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount))
                        {
                            int added = _Worker._DeleteAddId.Count, updated = _Worker._UpdateId.Count;
                            _Worker.CopyUpdateIdeas(ids);
                            // A chunk cancelled before its copies ran drops the ids it read, so its
                            // sources are left as they are; the chunks copied before it are still cut.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                _Worker._DeleteAddId.RemoveRange(added, _Worker._DeleteAddId.Count - added);
                                _Worker._UpdateId.RemoveRange(updated, _Worker._UpdateId.Count - updated);
                                _Worker._UpdateTags.RemoveRange(updated, _Worker._UpdateTags.Count - updated);
                                break;
                            }
                        }
                        // The cut rows are tagged as cut and get their tag rows; rows only added locally are removed.
                        if (_Worker._UpdateId.Count > 0)
                        {
                            Command _Update = SEMSeniorServerBookEditor.Update(SEMSeniorServerBookEditor.EditorTag == 3);
                            _Update.WhereBuilder = SEMSeniorServerBookEditor.IdeaId == _Worker._UpdateId.ToArray();
                            _Update.ExecuteNonQuery(_Worker._SourceIndex);
                            Tag.Insert(_Worker._UpdateTags.ToArray()).ExecuteNonQuery(_Worker._SourceIndex);
                        }
                        if (_Worker._DeleteAddId.Count > 0)
                        {
                            CommandFactories2.SemBookCommands.DeleteIdeasByIds(_Worker._SourceIndex, _Worker._DeleteAddId);
                            BTag.DeleteTag(_Worker._SourceIndex, _Worker._DeleteAddId, ELocalMateriayType.SEMSeniorServerBook, true, null);
                            BSEMIdeaList.Delete(_Worker._SourceIndex, _Worker._DeleteAddId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Paste", ex);
            }
        }

        /// <summary>Sets one column on the ideas (.EditWorkers ColumnUpdateTask per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            ValidResult _Valid = Prilarix.HuiChuan.Valid.SEMSeniorServerBookValid.ValidColumn(aColumn, aValue, accId);
            int _SuccessCount = 0;
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), w =>
                {
                    ColumnUpdateTask _Worker = new ColumnUpdateTask { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _Valid };
                    _Worker.UpdateColumnValues(w);
                    System.Threading.Interlocked.Add(ref _SuccessCount, _Worker._SuccessCount);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
            }
            return _SuccessCount;
        }

        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                CommonEditTask _Worker = new CommonEditTask { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordCommonEditModel = (WordCommonEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyCommonEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditCommon", ex);
            }
        }

        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                DeleteEditTask _Worker = new DeleteEditTask { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordDeleteEditModel = (WordDeleteEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyDeleteEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditDelete", ex);
            }
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel model = (WordReplaceEditModel)aEditMode;
                // The regex is built once and shared by all chunks.
                ReplaceEditTask _Worker = new ReplaceEditTask { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyReplaceEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditReplace", ex);
            }
        }

        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                InsertEditTask _Worker = new InsertEditTask { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordInsertEditModel = (WordInsertEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ExecuteWordEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditInsert", ex);
            }
        }

        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                // The URL columns of the model with the idea and editor columns, read together.
                UrlEditContext _Worker = new UrlEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), aModel = aModel, _Columns = MergeDistinctColumns(aModel.Columns), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ExecuteUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit", ex);
            }
        }

        // Moved word for word from BSEMSeniorServerBook.cs (out): the screen's Copy and its value format.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Text.StringBuilder
            Copy(long acc,
            List<long> list,
            Progress aProgress)
        {
            var stringBuilder = new System.Text.StringBuilder();
            try
            {
                // A cancel before the query returns an empty builder. A cancel during the loop
                // returns null, so callers must handle both.
                if (aProgress?.IsCancel == true) return stringBuilder;

                var dBIndex = DBKeyHelper.GetDBIndex(acc);
                var command = HuiChuan.SEMSeniorServerBookEditor.Select(mCopyColumn.ToArray());
                command.WhereBuilder = (HuiChuan.SEMSeniorServerBookEditor.IdeaId == list.ToArray());
                var dataReader = command.ExecuteDataReader(dBIndex);
                // The account name is null if the account is not in AccountList. Appending null
                // adds nothing, and the line then starts with a tab.
                string accName = AppConfig.AccountList.Find(_ => _.AccId == acc)?.AName;

                foreach (var dataReaderItem in dataReader.Read())
                {
                    if (aProgress?.IsCancel == true) return null;
                    BCommandHelper.ReportProgress(aProgress, 1, CopyProgressText);
                    // Each row starts with a line break, so the text begins with an empty line. A
                    // row reads as the account name, a tab, then each copy column followed by a
                    // tab, for example "Acc\t12\t34\t1\t".
                    stringBuilder.AppendLine();
                    stringBuilder.Append(accName);
                    stringBuilder.Append("\t");
                    foreach (var item in mCopyColumn)
                    {
                        stringBuilder.Append(FormatColumnValue(item, dataReaderItem));
                        stringBuilder.Append("\t");
                    }
                }

                return stringBuilder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return stringBuilder;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String FormatColumnValue(SqlColumn column, DataReaderItem item)
        {
            // Matching is case-insensitive. Only a column named pausedesc is turned into its
            // description, and every other value uses ToString.
            if (column.Name.ToLower() == "pausedesc")
            {
                return CommonTypeManager.GetPauseDesc(item[column.Name]);
            }
            return item[column.Name].ToString();
        }

        // Moved word for word from BSEMSeniorServerBook.CopyCut.cs (out): the .PasteWorkers paste workers' per-idea copy.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void BuildIdeaInsertCommands(long aTargetAcc, long sourceAcc, DataReaderItem dataRow, Dictionary<long, List<long>> targetPlans, List<Command> commandList, Progress aProgress)
        {
            string _Title = (string)dataRow[SEMSeniorServerBookEditor.Title];//标题

            string _Desctext = (string)dataRow[SEMSeniorServerBookEditor.Desctext];//描述

            string _DisplayUrlPath = (string)dataRow[SEMSeniorServerBookEditor.Picimg];//图片链接

            // Image paths are converted only when copying across accounts. Within the same account
            // the original path is kept.
            if (aTargetAcc != sourceAcc)
            {
                _DisplayUrlPath = BTag.ConvertImagePath(aTargetAcc, sourceAcc, _DisplayUrlPath);
            }

            var _Columns = new Dictionary<SqlColumn, object>();
            _Columns.Add(SEMSeniorServerBookEditor.Title, dataRow[SEMSeniorServerBookEditor.Title]);//推广标题
            _Columns.Add(SEMSeniorServerBookEditor.Showurl, dataRow[SEMSeniorServerBookEditor.Showurl]);//推广链接
            _Columns.Add(SEMSeniorServerBookEditor.Targeturl, dataRow[SEMSeniorServerBookEditor.Targeturl]);//目标链接
            _Columns.Add(SEMSeniorServerBookEditor.Desctext, dataRow[SEMSeniorServerBookEditor.Desctext]);//推广描述
            _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_1, dataRow[SEMSeniorServerBookEditor.Subpathh1_1]);//标签1
            _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_1_1, dataRow[SEMSeniorServerBookEditor.Subpathh1_1_1]);//标签1预览
            _Columns.Add(SEMSeniorServerBookEditor.Subpathurl_1, dataRow[SEMSeniorServerBookEditor.Subpathurl_1]);//自定义短链1
            _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_2, dataRow[SEMSeniorServerBookEditor.Subpathh1_2]);//标签2
            _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_2_1, dataRow[SEMSeniorServerBookEditor.Subpathh1_2_1]);//标签2预览
            _Columns.Add(SEMSeniorServerBookEditor.Subpathurl_2, dataRow[SEMSeniorServerBookEditor.Subpathurl_2]);//自定义短链2
            _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_3, dataRow[SEMSeniorServerBookEditor.Subpathh1_3]);//标签3
            _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_3_1, dataRow[SEMSeniorServerBookEditor.Subpathh1_3_1]);//标签3预览
            _Columns.Add(SEMSeniorServerBookEditor.Subpathurl_3, dataRow[SEMSeniorServerBookEditor.Subpathurl_3]);//自定义短链3
            _Columns.Add(SEMSeniorServerBookEditor.Picimg, _DisplayUrlPath);//图片链接

            // Validation runs once per source row. The resulting message is reused for every
            // target-plan copy of that row.
            var _ValidMessage = SEMSeniorServerBookValid.ValidColumns(_Columns, aTargetAcc);

            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                foreach (var targetKey in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Target groups with a null or empty plan list are skipped, so they get no
                    // copies.
                    if (targetPlans[targetKey] != null && targetPlans[targetKey].Count != 0)
                    {
                        foreach (var targetPlanId in targetPlans[targetKey])
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            // Every copy gets a fresh id from the target account. Copies never
                            // share the source id.
                            var _NewIdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

                            commandList.Add(CommandFactories2.SemBookCommands.CreateIdeaInsert(dataRow, _NewIdeaId, _ValidMessage, _Columns));
                            commandList.Add(BSEMIdeaList.InsertCommand(_NewIdeaId, targetKey, targetPlanId, _Title, _Desctext, 10118));
                            commandList.Add(BTag.InsertTagCommand(_NewIdeaId, targetPlanId, targetKey, ETagType.Add, ELocalMateriayType.SEMSeniorServerBook, _ValidMessage, (string)dataRow[SEMSeniorServerBookEditor.RepeatTag]));

                            if (commandList.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, commandList, aProgress, QUWAuptRXw, commandList.Count / 3);

                                commandList.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142140), ex);
            }
        }
    }
}
