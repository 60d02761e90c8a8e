/*
 * Copies, cuts and restores SEM senior article detail records between accounts, splitting each id
 * list into chunks that run in parallel against one source database at a time. Paste routes a
 * request: copy hands each source key's ids to a PlanCopyJob that shares one CopyContext, while
 * cut uses a TagSyncJob that sorts ids into update and delete lists and then applies them to the
 * source database. AddCopiedArticleCommands builds the insert commands for one source row per
 * target plan and group, and runs them in batches. Cancellation is checked between steps, and
 * exceptions are logged and not rethrown.
 */
using CsvHelper;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using Prilarix.SDKV3.Ellanix;
using SemArticleSync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// SEM高级模板焦点图
    /// </summary>
    public partial class BSEMSeniorArticleDetails
    {
        /// <summary>
        /// Restores the given ids for account acc by running TagDeleteJob.DeleteTags over chunks of
        /// the list in parallel. It returns the job's success count, which is 0 if cancelled before
        /// starting and a partial count if an exception stops the work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ResotreSEMSeniorArticleDetails(long acc, List<long> list, Progress aProgress = null)
        {
            // The job holds the progress, database index and counter shared by all parallel
            // chunks, so it must be filled in before Parallel.ForEach starts.
            TagDeleteJob _Job = new TagDeleteJob();
            _Job.aProgress = aProgress;
            _Job._SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Job._SuccessCount;
                }

                // Every chunk uses this one database index resolved from acc.
                _Job._Index = DBKeyHelper.GetDBIndex(acc);

                // AppConfig.TaskCount sets how the list is split, and each chunk becomes one
                // DeleteTags call. ForEach returns only when all chunks have finished.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Job.DeleteTags);

                return _Job._SuccessCount;
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so callers see only the count reached so far.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(135116), ex);
                return _Job._SuccessCount;
            }
        }

        /// <summary>
        /// Any editType other than Copy or Cut matches no case and does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    BSEMSeniorArticleDetails.CopyArticleDetails(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    BSEMSeniorArticleDetails.CutArticleDetails(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyArticleDetails(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // One context is shared by every source key's job and holds the target account, the
            // target plans, the progress and the target database index.
            CopyContext _Context = new CopyContext();
            _Context._Progress = aProgress;
            _Context.aTargetAcc = aTargetAcc;
            _Context.targetPlans = targetPlans;
            try
            {
                _Context._TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                //第一层列表
                foreach (var item in sourceDic.Keys)
                {
                    // Each source key gets a fresh job, so each job has its own source index while
                    // sharing the context.
                    PlanCopyJob _Job = new PlanCopyJob();
                    _Job.Context = _Context;
                    _Job.item = item;

                    //取消复制
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // The key goes through the same GetDBIndex lookup as an account id, so the
                    // source database can differ from the target's. Cancellation is only checked
                    // before each key, so a key that has started runs all of its chunks.
                    _Job._SourceIndex = DBKeyHelper.GetDBIndex(item);
                    //第二层列表
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), _Job.CopyIdeas);
                }
            }
            catch (Exception ex)
            {
                // An exception here skips all remaining source keys.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }

        }

        /// <summary>
        /// Builds the commands that copy one source row into every group of targetPlans. It appends
        /// them to the caller's aCommandList and runs them in batches once the list grows past the
        /// threshold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddCopiedArticleCommands(long aTargetAcc, long aSourceAcc, DataReaderItem aItem, Dictionary<long, List<long>> targetPlans, List<Command> aCommandList, Progress aProgress)
        {
            // Title and Desctext are kept as strings for the idea list insert. The picture paths
            // may be rewritten below.
            string _Title = (string)aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Title];
            string _Desctext = (string)aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Desctext];
            string _Pic1img = (string)aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Pic1img];
            string _Pic2img = (string)aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Pic2img];

            // Image paths carry the account, so they are converted only for cross-account copies.
            // Same-account copies keep the original paths.
            if (aTargetAcc != aSourceAcc)
            {
                //图片路径里面的acc更新为新账户
                _Pic1img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic1img);

                //图片路径里面的acc更新为新账户
                _Pic2img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic2img);
            }

            // Holds the values written to the new article. Each one comes from the row unchanged,
            // except the two pictures, which take the possibly converted paths.
            Dictionary<SqlColumn, object> _UpdateColumnsAndValues = new Dictionary<SqlColumn, object>();

            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Title, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Title]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Desctext, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Desctext]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Showurl, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Showurl]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Targeturl, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Targeturl]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subtitleh1_1, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subtitleh1_1]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subdesch1_1, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subdesch1_1]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subpathurl_1, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subpathurl_1]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subtitleh1_2, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subtitleh1_2]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subdesch1_2, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subdesch1_2]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subpathurl_2, aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subpathurl_2]);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Pic1img, _Pic1img);
            _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Pic2img, _Pic2img);

            // Validation runs once per source row, and the resulting string is reused for every
            // plan and group below.
            string _ValidColumns = SEMSeniorArticleDetailsValid.ValidColumns(_UpdateColumnsAndValues, aTargetAcc);

            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // Each plan-group pair gets its own copy: two plans with three groups each give
                // six copies and eighteen commands. Plans whose group list is null or empty are
                // skipped.
                foreach (long _PlanId in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    if (targetPlans[_PlanId] == null || targetPlans[_PlanId].Count == 0)
                    {
                        continue;
                    }

                    foreach (long _GroupId in targetPlans[_PlanId])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // A new material id for each copy links its article, idea list and tag
                        // rows.
                        long _MaterialId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

                        // Each copy always adds exactly three commands, and the division by 3 in
                        // the flush below counts copies on that basis.
                        aCommandList.Add(SemArticleQueries.BuildArticleInsert(aItem, _MaterialId, _ValidColumns, _UpdateColumnsAndValues));
                        aCommandList.Add(BSEMIdeaList.InsertCommand(_MaterialId, _PlanId, _GroupId, _Title, _Desctext, 10130));
                        aCommandList.Add(BTag.InsertTagCommand(_MaterialId, _GroupId, _PlanId, ETagType.Add, ELocalMateriayType.SEMSeniorArticleDetails, _ValidColumns, (string)aItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.RepeatTag]));

                        // Once the list exceeds LargeTaskCount it runs against the target database
                        // and is cleared, e.g. 30 pending commands report 10 items. Commands below
                        // the threshold, or those pending at cancellation, stay in aCommandList
                        // for the caller.
                        if (aCommandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_TargetIndex, aCommandList, aProgress, CommandLabel, aCommandList.Count / 3);

                            aCommandList.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged; commands already run stay applied.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(135180), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CutArticleDetails(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // The context is filled once and shared by every source key's TagSyncJob.
            UpdateCopyContext _Context = new UpdateCopyContext();
            _Context._Progress = aProgress;
            _Context.aTargetAcc = aTargetAcc;
            _Context.targetPlans = targetPlans;
            try
            {
                _Context._TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                //查询列
                List<SqlColumn> _SelectColumns = new List<SqlColumn>();

                // The select command is built once from ArticleColumns plus ExtraSelectColumns and
                // is reused by every job.
                _SelectColumns.AddRange(ArticleColumns);

                _SelectColumns.AddRange(ExtraSelectColumns);

                _Context._SelectCommand = SemArticleQueries.SelectArticleDetails(_SelectColumns);

                //原始上面列表
                foreach (var item in sourceDic.Keys)
                {
                    // Each source key gets a new job, so the update and delete lists below apply
                    // only to that key's source database.
                    TagSyncJob _Job = new TagSyncJob();
                    _Job.CopyContext = _Context;
                    _Job.item = item;

                    //取消剪切
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    _Job._SourceIndex = DBKeyHelper.GetDBIndex(item);

                    //删除的列表
                    _Job._DeleteAddId = new List<long>();

                    //修改的列表
                    _Job._UpdateId = new List<long>();

                    //标签ID
                    _Job._UpdateTags = new List<Parameters>();

                    // SyncTags fills the update, delete and tag lists from parallel chunks. They
                    // are read only after ForEach returns.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), _Job.SyncTags);

                    //执行剪切
                    if (_Job._UpdateId.Count > 0)
                    {
                        // All ids kept in the source are marked with EditorTag 3 in one update,
                        // filtered to the IdeaId values in _UpdateId.
                        Command _UpdateCommand = HuiChuanTables.SEMSeniorArticleDetailsEditor.Update(
                            HuiChuanTables.SEMSeniorArticleDetailsEditor.EditorTag == 3);
                        _UpdateCommand.WhereBuilder = HuiChuanTables.SEMSeniorArticleDetailsEditor.IdeaId == _Job._UpdateId.ToArray();
                        _UpdateCommand.ExecuteNonQuery(_Job._SourceIndex);

                        // The collected tag rows are inserted only when there are update ids, so
                        // tags gathered with an empty _UpdateId are not written.
                        HuiChuanTables.Tag.Insert(_Job._UpdateTags.ToArray()).ExecuteNonQuery(_Job._SourceIndex);
                    }


                    //执行复制
                    if (_Job._DeleteAddId.Count > 0)
                    {
                        //批量删除指令
                        SemArticleQueries.DeleteArticlesByIds(_Job._SourceIndex, _Job._DeleteAddId);

                        //删除标签
                        BTag.DeleteTag(_Job._SourceIndex, _Job._DeleteAddId, ELocalMateriayType.SEMSeniorArticleDetails, true, null);

                        // The idea list rows are deleted last, after the article rows and their
                        // tags, all in the source database.
                        BSEMIdeaList.Delete(_Job._SourceIndex, _Job._DeleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception logs and stops the remaining source keys; changes already run on
                // earlier keys stay applied.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }


    }
}
