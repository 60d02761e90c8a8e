/*
 * Adds or strips a tracking parameter on the target URLs of editor rows, restores creatives in
 * parallel, and dispatches copy and cut pastes into target plans. AddPara and DeletePara run the
 * same pipeline: check the data-link permission, split the IDs into chunks of AppConfig.TaskCount,
 * read the editor rows of each chunk, build one update per row through BCommandHelper.IdeaXLPara,
 * and execute the pending commands whenever the list grows past AppConfig.LargeTaskCount and again
 * at the end of each chunk. Cancellation is checked before each chunk and each row.
 * RestoreSeniorAndroidDetail and CopyPlans instead hand their chunks to Parallel.ForEach, with one
 * shared context object per run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using SemAndroidDetailSync;
using System.Threading.Tasks;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorAndroidDetail
    {
        /// <summary>
        /// Builds the three inserts for a new creative in the order editor row, Add tag, then idea
        /// list entry, all keyed by one fresh ID from AddMaterialID.GetAddID for this plan.
        /// </summary>
        private static void BuildAddParaCommands(
            long aPlanID,
            List<Command> commands,
            ParameterArray paras,
            DataReaderItem item,
            string _PriceID,
            string _PriceType,
            string aKeyWord)
        {
            long id = AddMaterialID.GetAddID(aPlanID, ELocalMateriayType.Idea);

            var xlpara = SemAndroidDetailQueries.BuildDetailParameters(item, id, null, null);
            // ToList yields a new list, so the additions below do not grow the caller's paras;
            // entries in paras come first and win over any equal parameter built from the reader
            // row.
            List<Parameter> intersection = paras.ToArray().ToList();
            foreach (var para in xlpara)
            {
                // Matching relies on Parameter.Equals, so a reader-built parameter is appended
                // only when no existing entry compares equal to it.
                var existItem = intersection.Find(p => p.Equals(para));
                if (existItem == null)
                {
                    intersection.Add(para);
                }
            }

            commands.Add(HuiChuan.SEMSeniorAndroidDetailEditor.Insert(intersection.ToArray()));
            commands.Add(SemAndroidDetailQueries.CreateTagInsertFromReader(id, item, ETagType.Add, aKeyWord));
            commands.Add(BSEMIdeaList.InsertCommand(id, item, _PriceID));
        }

        public static int AddPara(
             long aAccID,
             List<long> aIDs,
             MUrlParam urlParam,
             Progress aProgress)
        {
            try
            {
                bool IsOpenDataLink = Per.IsOpenDataLink(EPlatform.HuiChuan, aAccID);
                if (!IsOpenDataLink)
                {
                    // When the data link is off, nothing is written, yet every requested ID is
                    // reported as handled.
                    return aIDs.Count;
                }
                List<List<long>> planIDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int _SuccessCount = 0;
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var item in planIDs)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Returning here drops any commands built for the current chunk but not
                        // yet executed.
                        return _SuccessCount;
                    }
                    DataReader reader = BuildEditorSelectQuery(item).ExecuteDataReader(dbIndex);
                    List<Command> commands = new List<Command>();
                    foreach (var cItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return _SuccessCount;
                        }
                        // An empty target URL leaves url empty, so the update below writes an
                        // empty URL back rather than adding a parameter.
                        string url = String.Empty;
                        if (cItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter value is DefaultXLPara formatted with the account ID,
                            // then inserted at urlParam.Position by BTag.AddUrlParam.
                            string paraValue = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            url = BTag.AddUrlParam(urlParam.Position, cItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl].ToString(), paraValue);
                        }

                        // An editor tag of 0 is promoted to Edit so the row is marked as changed;
                        // any other existing tag, such as Add, is kept as it is.
                        int editType = (int)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag];
                        if (editType == 0) editType = (int)ETagType.Edit;

                        Command cmd = HuiChuan.SEMSeniorAndroidDetailEditor.Update(
                              HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl == url,
                              HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag == editType
                              );
                        // The update is limited to the single row whose IdeaId matches this reader
                        // row.
                        cmd.WhereBuilder = (HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == (string)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId]);

                        long ideaId = (long)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId];
                        string localStatus = (String)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus];
                        // IdeaXLPara receives the shared list, the update, the row's status and
                        // the tag-insert factory, and adds whatever commands this row needs to the
                        // list.
                        BCommandHelper.IdeaXLPara(
                            commands,
                            cmd,
                            ideaId,
                            cItem,
                            (ETagType)editType,
                            localStatus,
                            SemAndroidDetailQueries.CreateTagInsertFromReader
                            );
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // The last argument is half the list size; with 11 pending commands it
                            // is 5.
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, DefaultName, commands.Count / 2);
                            // Clearing after each flush keeps a later flush from running the same
                            // commands twice.
                            commands.Clear();
                        }
                    }
                    // Flushes whatever is left for this chunk, even an empty list, before the next
                    // chunk is read.
                    BCommandHelper.ExCommand(dbIndex, commands, aProgress, DefaultName, commands.Count / 2);
                }
                return _SuccessCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), e);
                // Any exception is logged and the method returns 0, regardless of how many chunks
                // were already written.
                return 0;
            }
        }

        public static int DeletePara(
            long aAccID,
            List<long> aIDs,
            Prilarix.Common.Progress aProgress)
        {
            try
            {
                bool IsOpenDataLink = Per.IsOpenDataLink(EPlatform.HuiChuan, aAccID);
                if (!IsOpenDataLink)
                {
                    // As in AddPara, a closed data link reports every ID as handled without
                    // touching the rows.
                    return aIDs.Count;
                }
                List<List<long>> planIDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int _SuccessCount = 0;
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var item in planIDs)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return _SuccessCount;
                    }
                    DataReader reader = BuildEditorSelectQuery(item).ExecuteDataReader(dbIndex);
                    List<Command> commands = new List<Command>();
                    foreach (var cItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return _SuccessCount;
                        }

                        // GetDelNewUrl returns the target URL with the parameter removed; an
                        // unchanged result means there is nothing to strip.
                        string url = DefaultValueConfig.GetDelNewUrl((string)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl]);
                        if (url.Equals((string)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl]))
                        {
                            // 没有参数不用删除
                            Interlocked.Increment(ref _SuccessCount);
                            // Skipped rows add no command, so a chunk whose rows all lack the
                            // parameter flushes an empty list.
                            continue;
                        }

                        int editType = (int)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag];
                        // Same tag rule as in AddPara: 0 becomes Edit and other tags are kept.
                        if (editType == 0) editType = (int)ETagType.Edit;

                        Command cmd = HuiChuan.SEMSeniorAndroidDetailEditor.Update(
                              HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl == url,
                              HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag == editType
                              );
                        cmd.WhereBuilder = (HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == (string)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId]);

                        long ideaId = (long)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId];
                        string localStatus = (String)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(
                            commands,
                            cmd,
                            ideaId,
                            cItem,
                            (ETagType)editType,
                            localStatus,
                            SemAndroidDetailQueries.CreateTagInsertFromReader
                            );
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Flushing mid-chunk bounds the list size; the value passed last is
                            // half the pending count.
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, DefaultName, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    BCommandHelper.ExCommand(dbIndex, commands, aProgress, DefaultName, commands.Count / 2);
                }
                return _SuccessCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), e);
                // On failure the result is 0, not the count gathered so far.
                return 0;
            }
        }

        /// <summary>
        /// Restores creatives to their synced state. Chunks run in parallel through
        /// DeleteIdeaTask (BSEMSeniorAndroidDetail.PasteWorkers), each with its own command list.
        /// </summary>
        public static int RestoreSeniorAndroidDetail(
            long acc,
            List<long> list,
            Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    // A progress object that is already cancelled ends the call before any
                    // database lookup, returning 0.
                    return _SuccessCount;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Each chunk is restored by DeleteIdeaTask.DeleteIdeas (BSEMSeniorAndroidDetail.PasteWorkers),
                // which keeps the shared count.
                DeleteIdeaTask _Task = new DeleteIdeaTask { aProgress = aProgress, _Index = _Index };
                // Parallel.ForEach returns only after every chunk has finished, so the count read
                // on the next line is final.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Task.DeleteIdeas);
                _SuccessCount = _Task._SuccessCount;
                return _SuccessCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137730), e);
                // If ForEach throws, the assignment above never runs and 0 is returned even when
                // some chunks succeeded.
                return _SuccessCount;
            }
        }

        #region 复制粘贴

        // 从创意设定处粘贴过来的
        public static void Paste(
          long aTargetAcc,
          Dictionary<long, List<long>> targetPlans,
          CopyCutPasteType editType,
          Dictionary<long, List<long>> sourceDic,
          Progress aProgress)
        {
            // Only Copy and Cut are handled; any other value leaves the target untouched.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    SyncTargetPlanIdeas(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// Copies the listed items of each source account into the target plans, source by source,
        /// with each source's chunks processed in parallel.
        /// </summary>
        private static void CopyPlans(
            long aTargetAcc,
            Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic,
            Progress aProgress)
        {

            try
            {
                // The target index is resolved once, and a single CopyContext is shared by every
                // source and every parallel chunk.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                CopyContext _Target = new CopyContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = _TargetIndex };

                // Keys are account IDs: each one is passed to GetDBIndex to find the database to
                // read from.
                foreach (var item in sourceDic.Keys)
                {
                    // Cancellation is checked only between sources; a source already started runs
                    // all of its chunks.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);

                    CopySourceContext _Source = new CopySourceContext { item = item, _SourceIndex = _SourceIndex, TargetContext = _Target };
                    // The next source begins only after all chunks of this one finish, so sources
                    // are never copied at the same time.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), _Source.CopyPlans);
                }

            }
            catch (Exception e)
            {
                // A failure in one source is logged and stops the remaining sources, and the
                // caller gets no signal because the method returns nothing.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), e);
            }
        }
        #endregion
    }
}
