using Diagnostics;
using HotspotSync;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using Huichuan = Prilarix.Data.V3.Huichuan;

    public partial class BSEMSeniorHotspot
    {
        // The entry points the 033 Hotspot screen calls, each starting the family's .PasteWorkers/Core workers per chunk, in the
        // form of BSEMSeniorNebulaBanner.Screen (BSEMSeniorHotspot.cs/.CopyCut hold another version on an older table API);
        // Copy and its value format moved word for word from BSEMSeniorHotspot.cs.

        /// <summary>Copies the ideas under new local ids and deletes the originals (CopyIdeasWorker per chunk).</summary>
        public static int DeleteReAddSEMSeniorHotspot(long acc, List<long> list, Progress aProgress)
        {
            List<SqlColumn> _NeedColumns = new List<SqlColumn>();
            _NeedColumns.AddRange(HotspotColumns);
            _NeedColumns.AddRange(ExtraColumns);
            CopyIdeasWorker _Worker = new CopyIdeasWorker { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.CopyIdeas);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137030), ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Restores the ideas, as the families whose own restore stands on another version's API (SEMSeniorRestore).</summary>
        public static int ResotreSEMSeniorHotspot(long acc, List<long> list, Progress aProgress = null)
        {
            return SEMSeniorRestore.Restore(acc, list, HuiChuan.SEMSeniorHotspotEditor, ELocalMateriayType.SEMSeniorHotspot, StringResources.StringLookup.GetMessage(137088), aProgress);
        }

        /// <summary>Pastes copied or cut ideas under the target groups (.PasteWorkers's CopyItemState/CutItemState per chunk); a cut
        /// then removes its locally added sources and marks the others deleted, as .CopyCut's CutPlans.</summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                if (editType == CopyCutPasteType.Copy)
                {
                    CopyContext context = new CopyContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = targetIndex };
                    foreach (var item in sourceDic.Keys)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        CopyItemState state = new CopyItemState { item = item, _SourceIndex = DBKeyHelper.GetDBIndex(item), Context = context };
                        Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), state.CopyToTarget);
                    }
                }
                else if (editType == CopyCutPasteType.Cut)
                {
                    List<SqlColumn> columns = new List<SqlColumn>();
                    columns.AddRange(HotspotColumns);
                    columns.AddRange(ExtraColumns);
                    CutState context = new CutState { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = targetIndex, _SelectCommand = HotspotDataAccess.BuildSelectWithIdeas(columns) };
                    foreach (var item in sourceDic.Keys)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        DBIndex sourceIndex = DBKeyHelper.GetDBIndex(item);
                        CutItemState state = new CutItemState { item = item, _SourceIndex = sourceIndex, _DeleteAddId = new List<long>(), _UpdateId = new List<long>(), _UpdateTags = new List<Parameters>(), Context = context };
                        // The shared select is re-filtered per chunk, so the chunks run one after another.
                        foreach (var ids in ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount))
                        {
                            state.UpdateTagsForIds(ids);
                        }
                        if (state._UpdateId.Count > 0)
                        {
                            Command updateCommand = HuiChuan.SEMSeniorHotspotEditor.Update(HuiChuan.SEMSeniorHotspotEditor.EditorTag == (int)ETagType.Delete);
                            updateCommand.WhereBuilder = HuiChuan.SEMSeniorHotspotEditor.IdeaId == state._UpdateId.ToArray();
                            updateCommand.ExecuteNonQuery(sourceIndex);
                            HuiChuan.Tag.Insert(state._UpdateTags.ToArray()).ExecuteNonQuery(sourceIndex);
                        }
                        if (state._DeleteAddId.Count > 0)
                        {
                            HotspotDataAccess.DeleteByIds(sourceIndex, state._DeleteAddId);
                            BTag.DeleteTag(sourceIndex, state._DeleteAddId, ELocalMateriayType.SEMSeniorHotspot, true, null);
                            BSEMIdeaList.Delete(sourceIndex, state._DeleteAddId);
                        }
                    }
                }
                AddMaterialID.SetUUID(aTargetAcc);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }

        /// <summary>Sets one column on the ideas (ColumnEditWorker per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            ValidResult _Valid = Valid.SEMSeniorHotspotValid.ValidColumn(aColumn, aValue, accId);
            int _SuccessCount = 0;
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), w =>
                {
                    ColumnEditWorker _Worker = new ColumnEditWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _Valid };
                    _Worker.EditColumnValues(w);
                    Interlocked.Add(ref _SuccessCount, _Worker._SuccessCount);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
            }
            return _SuccessCount;
        }

        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditContext _Worker = new WordCommonEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordCommonEditModel = (WordCommonEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordCommonEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditContext _Worker = new WordDeleteEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordDeleteEditModel = (WordDeleteEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordDeletes);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel model = (WordReplaceEditModel)aEditMode;
                // The regex is built once and shared by all chunks.
                WordReplaceEditContext _Worker = new WordReplaceEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordReplaces);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertBatch _Worker = new WordInsertBatch { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordInsertEditModel = (WordInsertEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.AddWordInsertCommands);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                // The URL columns of the model with the default columns, read together.
                UrlEditBatch _Worker = new UrlEditBatch { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), aModel = aModel, _Columns = MergeColumns(aModel.Columns), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.AddUrlEditCommands);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }

        // Moved word for word from BSEMSeniorHotspot.cs (out): the screen's Copy and its value format.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }
                var dbIndex = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var c = Data.V3.HuiChuan.SEMSeniorHotspotEditor.Select(mCopyColumn.ToArray());
                c.WhereBuilder = Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == list.ToArray();
                var dr = c.ExecuteDataReader(dbIndex);
                // The account name is null when the account is not in AppConfig.AccountList.
                // Appending null adds nothing, so the row then starts with the separator.
                var aName = AppConfig.AccountList.Find(dbr => dbr.AccId == acc)?.AName;
                foreach (var drItem in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }

                    Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, ReportProgressText);
                    sb.AppendLine();
                    sb.Append(@aName);
                    sb.Append(StringResources.StringLookup.GetMessage(26018));

                    foreach (var column in mCopyColumn)
                    {
                        sb.Append(GetValueToString(column, drItem));
                        sb.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return sb;
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetValueToString(SqlColumn a, DataReaderItem b)
        {
            // The column whose lowered name matches message 25744 is rendered through GetPauseDesc
            // instead of its raw ToString.
            if (a.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
            {
                return CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();
        }

        // ApplyWordReplace (BSEMSeniorHotspotCore's replace worker): .RowEdits's replace edit of one row, CheckEditReplace,
        // called in that form.
        internal static bool ApplyWordReplace(long aMeterialID, string aLocalStatusString, DataReaderItem item, WordReplaceEditModel commonModel, Regex regex, ref ParameterArray para)
            => CheckEditReplace(aMeterialID, aLocalStatusString, item, commonModel, regex, ref para);

        // Moved word for word from BSEMSeniorHotspot.CopyCut.cs (out; its restore and paste stand on an older table API):
        // the .PasteWorkers paste workers' per-row copy.
        /// <summary>
        /// 复制经过的业务逻辑执行
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CopyHotspotRows(long aTargetAcc, long aSourceAcc, DataReaderItem dataReader, Dictionary<long, List<long>> targetPlans, List<Command> commands, Progress aProgress)
        {
            string title = (string)dataReader[HuiChuan.SEMSeniorHotspotEditor.Title];
            string desctext = (string)dataReader[HuiChuan.SEMSeniorHotspotEditor.Desctext];
            string imgPath = (string)dataReader[HuiChuan.SEMSeniorHotspotEditor.Picimg];
            // The image path is rewritten only when the copy crosses accounts. Within the same
            // account the stored path is kept as read.
            if (aTargetAcc != aSourceAcc)
            {
                imgPath = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, imgPath);
            }

            Dictionary<SqlColumn, object> primaryColumns = new Dictionary<SqlColumn, object>();
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Title, dataReader[HuiChuan.SEMSeniorHotspotEditor.Title]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Desctext, dataReader[HuiChuan.SEMSeniorHotspotEditor.Desctext]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Showurl, dataReader[HuiChuan.SEMSeniorHotspotEditor.Showurl]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Targeturl, dataReader[HuiChuan.SEMSeniorHotspotEditor.Targeturl]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Tag1h1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Tag1h1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Tag2h1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Tag2h1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Tag3h1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Tag3h1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Picimg, imgPath);
            // The tag is computed once per source row, from the values with the converted image
            // path already applied. It is then reused for every copy made from that row.
            string tag = Valid.SEMSeniorHotspotValid.ValidColumns(primaryColumns, aTargetAcc);


            try
            {
                var dbIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                //处理业务
                foreach (var targetPlan in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A target plan with a null or empty unit list receives nothing and is
                    // skipped, not treated as an error.
                    if (targetPlans[targetPlan] == null || targetPlans[targetPlan].Count == 0)
                    {
                        continue;
                    }
                    foreach (var item in targetPlans[targetPlan])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // A fresh local ID is drawn for every target unit, so one source row
                        // pasted into 2 plans with 3 units each yields 6 independent copies. The
                        // three commands below must share this ID so that the hotspot, idea and
                        // tag rows stay linked.
                        var tempId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        commands.Add(HotspotDataAccess.CreateInsertHotspot(dataReader, tempId, tag, primaryColumns));
                        commands.Add(BSEMIdeaList.InsertCommand(tempId, targetPlan, item, title, desctext, 10137));
                        // The new tag is marked as an addition and carries the source row's
                        // RepeatTag value unchanged.
                        commands.Add(BTag.InsertTagCommand(tempId, item, targetPlan, ETagType.Add, ELocalMateriayType.SEMSeniorHotspot, tag, (string)dataReader[HuiChuan.SEMSeniorHotspotEditor.RepeatTag]));

                        // This flushes the shared list once it grows past LargeTaskCount, so one
                        // large source read does not build an unbounded batch. The list is cleared
                        // after the flush, and any remainder is flushed by the caller once the
                        // reader is exhausted.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, ExecuteTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure here is logged and abandons only the current source row. Commands
                // already queued stay in the shared list for the caller to run.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137138), ex);
            }
        }
    }
}
