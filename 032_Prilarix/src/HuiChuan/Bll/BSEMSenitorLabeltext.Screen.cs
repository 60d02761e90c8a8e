using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using SemIdeaSync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The entry points the 033 label-text screen calls, each starting its .EditWorkers/.PasteWorkers worker per chunk (nothing created
    // them; BSEMSenitorLabeltext.cs holds another version), in the form of BSEMSeniorCard.Entries.
    public partial class BSEMSenitorLabeltext
    {
        // The progress texts the .RowEdits parameter jobs and the .PasteWorkers workers report under. rAlnkAMBdm is a hidden text: it
        // answers the placeholder the hidden-string lookups answer. EditTitle/DeleteTitle show no value (a choice):
        // the task title the .EditWorkers workers report under.
        private static readonly string rAlnkAMBdm = "#rAlnkAMBdm";
        private static string EditTitle => TaskTitle;
        private static string DeleteTitle => TaskTitle;

        /// <summary>Copies the ideas under new local ids and deletes the originals (.EditWorkers CopyIdeasWorker per chunk).</summary>
        public static int DeleteReAddSEMSenitorLabeltext(long acc, List<long> list, Progress aProgress)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns);
            columns.AddRange(EditorColumns);
            CopyIdeasWorker _Worker = new CopyIdeasWorker { aProgress = aProgress, AccountId = acc, _NeedColumns = columns, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.CopyIdeas);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAddSEMSenitorLabeltext", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Restores the ideas (.PasteWorkers RestoreState per chunk).</summary>
        public static int ResotreSEMSenitorLabeltext(long acc, List<long> list, Progress aProgress = null)
        {
            RestoreState _Worker = new RestoreState { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ResotreSEMSenitorLabeltext", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied or cut ideas under the target groups (.PasteWorkers CopyByIdsJob / CutSourceState per chunk).</summary>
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
                        CopyByIdsJob _Job = new CopyByIdsJob { item = item, _SourceIndex = DBKeyHelper.GetDBIndex(item), Context = _Context };
                        Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), _Job.CopyTags);
                    }
                }
                else if (editType == CopyCutPasteType.Cut)
                {
                    List<SqlColumn> columns = new List<SqlColumn>();
                    columns.AddRange(BaseColumns);
                    columns.AddRange(EditorColumns);
                    MoveContext _Context = new MoveContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _SelectCommand = IdeaQueryBuilder.SelectIdeasWithJoin(columns), _TargetIndex = _TargetIndex };
                    foreach (long item in sourceDic.Keys)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        CutSourceState _State = new CutSourceState { item = item, _SourceIndex = DBKeyHelper.GetDBIndex(item), _DeleteAddId = new List<long>(), _UpdateId = new List<long>(), _UpdateTags = new List<Parameters>(), Context = _Context };
                        // The chunks share one select command, so they run one after another.
                        foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount))
                        {
                            int added = _State._DeleteAddId.Count, updated = _State._UpdateId.Count;
                            _State.SplitTagUpdates(ids);
                            // A chunk cancelled before its copies ran drops the ids it read, so its
                            // sources are left as they are; the chunks copied before it are still cut.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                _State._DeleteAddId.RemoveRange(added, _State._DeleteAddId.Count - added);
                                _State._UpdateId.RemoveRange(updated, _State._UpdateId.Count - updated);
                                _State._UpdateTags.RemoveRange(updated, _State._UpdateTags.Count - updated);
                                break;
                            }
                        }
                        // The cut rows are tagged as cut and get their tag rows; rows only added locally are removed.
                        if (_State._UpdateId.Count > 0)
                        {
                            Command _Update = SEMSenitorLabeltextEditor.Update(SEMSenitorLabeltextEditor.EditorTag == 3);
                            _Update.WhereBuilder = SEMSenitorLabeltextEditor.IdeaId == _State._UpdateId.ToArray();
                            _Update.ExecuteNonQuery(_State._SourceIndex);
                            Tag.Insert(_State._UpdateTags.ToArray()).ExecuteNonQuery(_State._SourceIndex);
                        }
                        if (_State._DeleteAddId.Count > 0)
                        {
                            IdeaQueryBuilder.DeleteIdeas(_State._SourceIndex, _State._DeleteAddId);
                            BTag.DeleteTag(_State._SourceIndex, _State._DeleteAddId, ELocalMateriayType.SEMSeniorLabeltext);
                            BSEMIdeaList.Delete(_State._SourceIndex, _State._DeleteAddId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Paste", ex);
            }
        }

        /// <summary>Sets one column on the ideas (.EditWorkers EditValuesWorker per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            ValidResult _Valid = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.ValidColumn(aColumn, aValue, accId);
            int _SuccessCount = 0;
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), w =>
                {
                    EditValuesWorker _Worker = new EditValuesWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _Valid };
                    _Worker.EditValues(w);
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
                WordCommonEditWorker _Worker = new WordCommonEditWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordCommonEditModel = (WordCommonEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyCommonEdits);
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
                WordDeleteWorker _Worker = new WordDeleteWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordDeleteEditModel = (WordDeleteEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyDeletions);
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
                WordReplaceWorker _Worker = new WordReplaceWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyReplacements);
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
                LabelWordInsertWorker _Worker = new LabelWordInsertWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordInsertEditModel = (WordInsertEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordInserts);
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
                // The URL columns of the model with the base and editor columns, read together.
                UrlEditWorker _Worker = new UrlEditWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), aModel = aModel, _Columns = MergeDistinctColumns(aModel.Columns), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit", ex);
            }
        }

        /// <summary>
        /// The ideas as copy text: a line each, the account name then the mCopyColumn values, each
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
                Command select = SEMSenitorLabeltextEditor.Select(mCopyColumn.ToArray());
                select.WhereBuilder = SEMSenitorLabeltextEditor.IdeaId == list.ToArray();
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
                        _Sb.Append(col.Name == SEMSenitorLabeltextEditor.Pause.Name ? QuaveNor.CommonTypeManager.GetPauseDesc(item[col.Name]) : item[col.Name].ToString());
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

        // Moved word for word from BSEMSenitorLabeltext.CopyCut.cs (out): the .PasteWorkers paste workers' per-idea copy.
        /// <summary>
        /// 复制单条创意到目标计划
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="aSourceAcc"></param>
        /// <param name="aItem"></param>
        /// <param name="targetPlans"></param>
        /// <param name="_Command"></param>
        /// <param name="aProgress"></param>
        private static void AppendCopyCommands(long aTargetAcc, long aSourceAcc, DataReaderItem aItem, Dictionary<long, List<long>> targetPlans, List<Command> _Command, Progress aProgress)
        {
            string Title = (string)aItem[SEMSenitorLabeltextEditor.Title];
            string Desctext = (string)aItem[SEMSenitorLabeltextEditor.Desctext];
            string Picimg = (string)aItem[SEMSenitorLabeltextEditor.Picimg];

            if (aTargetAcc != aSourceAcc)
            {
                // Image paths are rewritten only when the idea moves to a different account;
                // within one account the source path is kept.
                Picimg = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, Picimg); //潮创图片类型
            }

            Dictionary<SqlColumn, object> colVal = new Dictionary<SqlColumn, object>();
            colVal.Add(SEMSenitorLabeltextEditor.Title, aItem[SEMSenitorLabeltextEditor.Title]);
            colVal.Add(SEMSenitorLabeltextEditor.Desctext, aItem[SEMSenitorLabeltextEditor.Desctext]);
            colVal.Add(SEMSenitorLabeltextEditor.Showurl, aItem[SEMSenitorLabeltextEditor.Showurl]);
            colVal.Add(SEMSenitorLabeltextEditor.Targeturl, aItem[SEMSenitorLabeltextEditor.Targeturl]);
            colVal.Add(SEMSenitorLabeltextEditor.Tag1h1, aItem[SEMSenitorLabeltextEditor.Tag1h1]);
            colVal.Add(SEMSenitorLabeltextEditor.Subpathtext_1, aItem[SEMSenitorLabeltextEditor.Subpathtext_1]);
            colVal.Add(SEMSenitorLabeltextEditor.Subpathurl_1, aItem[SEMSenitorLabeltextEditor.Subpathurl_1]);
            colVal.Add(SEMSenitorLabeltextEditor.Tag2h1, aItem[SEMSenitorLabeltextEditor.Tag2h1]);
            colVal.Add(SEMSenitorLabeltextEditor.Subpathtext_2, aItem[SEMSenitorLabeltextEditor.Subpathtext_2]);
            colVal.Add(SEMSenitorLabeltextEditor.Subpathurl_2, aItem[SEMSenitorLabeltextEditor.Subpathurl_2]);
            colVal.Add(SEMSenitorLabeltextEditor.Tag3h1, aItem[SEMSenitorLabeltextEditor.Tag3h1]);
            colVal.Add(SEMSenitorLabeltextEditor.Subpathtext_3, aItem[SEMSenitorLabeltextEditor.Subpathtext_3]);
            colVal.Add(SEMSenitorLabeltextEditor.Subpathurl_3, aItem[SEMSenitorLabeltextEditor.Subpathurl_3]);
            colVal.Add(SEMSenitorLabeltextEditor.Picimg, Picimg);
            // Validation runs once per source idea, and the same result string is stored on every
            // copy made below.
            string aValidString = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.ValidColumns(colVal, aTargetAcc);

            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var aAcc in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    if (targetPlans[aAcc] != null && targetPlans[aAcc].Count > 0)
                    {
                        foreach (var aPlanId in targetPlans[aAcc])
                        {
                            if (aProgress != null && aProgress.IsCancel) { return; }
                            // A fresh local idea id is taken for each target plan, so copies of
                            // one source never share an id.
                            long aTargetIdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

                            _Command.Add(IdeaQueryBuilder.CreateInsertIdeaCommand(aItem, aTargetIdeaId, aValidString, colVal));
                            _Command.Add(BSEMIdeaList.InsertCommand(aTargetIdeaId, aAcc, aPlanId, Title, Desctext, 10138));
                            // Each copy adds three commands: the idea, its idea-list row and its
                            // add tag. That is why the count passed below is divided by 3.
                            _Command.Add(BTag.InsertTagCommand(aTargetIdeaId, aPlanId, aAcc, ETagType.Add, ELocalMateriayType.SEMSeniorLabeltext, aValidString, (string)aItem[SEMSenitorLabeltextEditor.RepeatTag]));

                            // The list is flushed once it grows past LargeTaskCount. Whatever is
                            // left below that threshold is not executed in this method.
                            if (_Command.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, _Command, aProgress, CommandTitle, _Command.Count / 3);
                                _Command.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception aE)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143188), aE);
            }
        }
    }
}
