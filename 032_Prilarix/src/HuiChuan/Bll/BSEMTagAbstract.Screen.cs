using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using static Prilarix.Data.V3.HuiChuan;
using SqlColumn = Prilarix.Data.V3.SqlColumn;
using Object = System.Object;

namespace Prilarix.HuiChuan.Bll
{
    // The entry points 033 SEMTagAbstract calls that stand only in BSEMTagAbstract.PasteEdits (out, on another data layer): Paste
    // moved word for word; restore, copy/cut paste and the word and URL edits built on the family's own workers (.Workers's
    // IdeaDeleteWorker, CopySourceContext, CutSourceContext, WordCommonEditContext, WordDeleteEditContext,
    // WordReplaceContext; .RowEdits's per-row ReplaceWords/InsertWords/EditUrls), as BSEMSeniorGoldenzone's are.
    public partial class BSEMTagAbstract
    {
        /// <summary>
        /// Restores deleted creatives by id and returns the count the restore worker reported.
        /// Cancellation is checked before any work starts and by the worker per chunk.
        /// </summary>
        public static int RestoreSEMTagAbstract(long acc, List<long> list, Progress aProgress = null)
        {
            var worker = new IdeaDeleteWorker { aProgress = aProgress };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return worker._SuccessCount;

                worker._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(list, AppConfig.TaskCount), worker.DeleteIdeas);
                return worker._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("还原禅思创意记录时错误。", ex);
                // On failure, the count gathered so far is still returned.
                return worker._SuccessCount;
            }
        }

        /// <summary>
        /// Only Copy and Cut do anything. Any other edit type returns without touching the
        /// database.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType,
            Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// Copies every source creative into every target ad group: each source account's ids in
        /// parallel chunks through CopySourceContext.
        /// </summary>
        static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                var context = new CopyContext { _Progress = _Progress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc) };
                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;
                    var source = new CopySourceContext { _SourceIndex = DBKeyHelper.GetDBIndex(sourceAcc), Context = context };
                    Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(sourceDic[sourceAcc], AppConfig.TaskCount), source.CopyTags);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴创意报告时错误。", ex);
            }
        }

        /// <summary>
        /// Pastes creatives from each source account into the target account. Afterwards, source
        /// rows listed in _UpdateId are tagged Delete and rows in _DeleteAddId are removed.
        /// </summary>
        static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
           Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                var coList = new List<SqlColumn>();
                coList.AddRange(IdeaColumns);
                coList.AddRange(EditorColumns);
                var context = new CutContext { _Progress = _Progress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _SelectCommand = BSEMTagAbstractEditor.GetJoinSelectCommand(coList), _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc) };
                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;
                    var sourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                    var source = new CutSourceContext { _SourceIndex = sourceIndex, _DeleteAddId = new List<long>(), _UpdateId = new List<long>(), _UpdateTags = new List<Parameters>(), Context = context };
                    // The chunks run one after another: they share the context's select command.
                    foreach (var ids in ListSplitHelper<Int64>.SplitByCount(sourceDic[sourceAcc], AppConfig.TaskCount))
                    {
                        if (_Progress != null && _Progress.IsCancel)
                            return;
                        source.UpdateTags(ids);
                    }
                    if (source._UpdateId.Count > 0)
                    {
                        var cmIdea = SEMTagAbstractEditor.Update(SEMTagAbstractEditor.EditorTag == (int)ETagType.Delete);
                        cmIdea.WhereBuilder = SEMTagAbstractEditor.IdeaId == source._UpdateId.ToArray();
                        cmIdea.ExecuteNonQuery(sourceIndex);
                        Tag.Insert(source._UpdateTags.ToArray()).ExecuteNonQuery(sourceIndex);
                    }
                    if (source._DeleteAddId.Count > 0)
                    {
                        BSEMTagAbstractEditor.Delete(sourceIndex, source._DeleteAddId);
                        BTag.DeleteTag(sourceIndex, source._DeleteAddId, ELocalMateriayType.SEMTagAbstract, true, null);
                        BSEMIdeaList.Delete(sourceIndex, source._DeleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴创意报告时错误。", ex);
            }
        }

        //字词文本替换
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            try
            {
                var model = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var worker = new WordCommonEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordCommonEditModel = model, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, worker.EditWordTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-错误。", ex);
            }
        }

        //字词文本删除
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            try
            {
                var model = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var worker = new WordDeleteEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordDeleteEditModel = model, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, worker.DeleteWordTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-删除-错误。", ex);
            }
        }

        //字词文本查找替换
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            try
            {
                var model = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // The regex is built once and shared by all parallel chunks.
                var worker = new WordReplaceContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, worker.ReplaceWordTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-替换-错误。", ex);
            }
        }

        //字词文本插入
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            try
            {
                var model = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    p => EditRows(aProgress, acc, index, p, model.NeedBackup, (long id, string status, DataReaderItem row, ref ParameterArray parms) => InsertWords(id, status, row, model, ref parms)));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-插入-错误。", ex);
            }
        }

        //url url1 url2 网址替换
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var index = DBKeyHelper.GetDBIndex(acc);
                // The URL edit has no backup mode: rows are updated in place.
                Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    p => EditRows(aProgress, acc, index, p, false, (long id, string status, DataReaderItem row, ref ParameterArray parms) => EditUrls(id, status, row, aModel, ref parms)));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEM禅思-批量编辑-网址修改-错误。", ex);
            }
        }

        delegate bool RowEdit(long aIdeaID, string status, DataReaderItem row, ref ParameterArray parameters);

        private sealed partial class WordReplaceContext
        {
            internal void ReplaceWordTags(List<long> list)
            {
                var model = wordReplaceEditModel;
                var regex = _Regex;
                EditRows(aProgress, AccountId, _Index, list, model.NeedBackup, (long id, string status, DataReaderItem row, ref ParameterArray parms) => ReplaceWords(id, status, row, model, regex, ref parms));
            }
        }

        /// <summary>
        /// The per-row flow of WordCommonEditContext.EditWordTags (.Workers) for one chunk, with the row's
        /// edit given: only rows the edit changed produce commands, written as new rows with backup
        /// or as updates in place (a deleted row becomes updated).
        /// </summary>
        static void EditRows(Progress aProgress, long acc, DBIndex index, List<long> list, bool needBackup, RowEdit edit)
        {
            if (aProgress != null && aProgress.IsCancel)
                return;

            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(IdeaColumns);
            columns.AddRange(EditorColumns);
            DataReader dataReader = BSEMTagAbstractEditor.Selecte(index, columns.ToArray(), SEMTagAbstractEditor.IdeaId == list.ToArray());
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                ParameterArray aParameters = new ParameterArray();
                string localStatus = (string)item[SEMTagAbstractEditor.LocalStatus];
                if (!edit((long)item[SEMTagAbstractEditor.IdeaId], localStatus, item, ref aParameters))
                    continue;
                string titleAfter = GetParameterValue(localStatus, aParameters);
                if (needBackup)
                {
                    string newTitle = GetColumnValue((string)item[SEMTagAbstractEditor.Title], aParameters, IdeaList.Title);
                    BuildInsertCommands(acc, commands, aParameters, item, newTitle, "", titleAfter);
                }
                else
                {
                    ETagType tagType = (ETagType)(int)item[SEMTagAbstractEditor.EditorTag];
                    //已删除数据词性编辑设置为已编辑
                    if (tagType == ETagType.Delete)
                    {
                        aParameters.Add(SEMTagAbstractEditor.EditorTag, (int)ETagType.Update, false);
                        tagType = ETagType.Update;
                    }
                    BCommandHelper.IdeaWordEdit(commands, (long)item[SEMTagAbstractEditor.IdeaId], item, aParameters,
                        tagType, titleAfter, BSEMTagAbstractEditor.UpdateCommand,
                        BSEMTagAbstractEditor.InsertTagCommand, (string)item[SEMTagAbstractEditor.Title]);
                }

                if (commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(index, commands, aProgress, CommandTag, commands.Count / 3);
                    commands.Clear();
                }
            }
            BCommandHelper.ExCommand(index, commands, aProgress, CommandTag, commands.Count / 3);
        }
    }
}
