/*
 * Adds or strips tracking parameters on the TargetUrl of SEMSeniorHunterEditor rows, restores
 * ideas through DeleteBatch workers, and pastes ideas into a target account by copy or cut. The
 * parameter methods split the IDs into chunks, read each chunk from the account's database and
 * queue update and tag commands, flushing them through BCommandHelper.ExCommand once the queue
 * passes AppConfig.LargeTaskCount. Copy and cut go through each source account in turn, resolving
 * source and target databases with DBKeyHelper and handing chunks to workers. One Progress object
 * is passed everywhere, and its IsCancel flag is checked between accounts, chunks and rows.
 */
using DataAccess;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SqlColumn = Prilarix.Data.V3.SqlColumn;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 智能搜索推荐-高级
    /// </summary>
    public partial class BSEMHunter
    {
        #region 1.2 批量追加参数-智能搜索推荐-高级
        /// <summary>
        /// 1.2 批量追加参数-智能搜索推荐-高级
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            // Any exception, including one from the permission check, is logged and the method
            // returns 0. Commands already executed stay written.
            try
            {
                // When the data link is not open for this account under HuichuanSEO, no data is
                // touched and the full input count comes back as if every ID had succeeded.
                if (!Per.IsOpenDataLink(EPlatform.HuichuanSEO, aAccID))
                {
                    return aIDs.Count;
                }

                // Splits the IDs by AppConfig.TaskCount so that each select below reads one
                // sub-list rather than every ID at once.
                var ids = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                //成功数
                int successCount = 0;
                // The database is chosen by account, and every read and write in this method goes
                // to it.
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var a in ids)
                {
                    // Cancellation is checked before each chunk and again before each row.
                    // Returning from inside the row loop drops the commands queued for the current
                    // chunk that have not yet run.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return successCount;
                    }

                    DataReader reader = BuildEditorSelect(a).ExecuteDataReader(dBIndex);

                    List<Command> commands = new List<Command>();

                    foreach (var dr in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return successCount;
                        }
                        // When TargetUrl is empty, newPara stays empty, so the update below writes
                        // an empty TargetUrl.
                        var newPara = "";
                        //处理URL
                        if (dr[SEMSeniorHunterEditor.TargetUrl].ToString().Length > 0)
                        {
                            // The parameter text comes from formatting DefaultXLPara with the
                            // account ID. BTag.AddUrlParam places it according to
                            // urlParam.Position.
                            var paraItems = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            newPara = BTag.AddUrlParam(urlParam.Position, (string)dr[SEMSeniorHunterEditor.TargetUrl], paraItems);
                        }
                        int status = (int)dr[SEMSeniorHunterEditor.EditorTag];
                        // A row with no pending edit is marked Update. A row that already carries
                        // another tag, such as Add, keeps it.
                        if (status == (int)ETagType.None)
                        {
                            status = (int)ETagType.Update;
                        }
                        var cmd = SEMSeniorHunterEditor.Update(
                            SEMSeniorHunterEditor.TargetUrl == newPara,
                            SEMSeniorHunterEditor.EditorTag == status);
                        cmd.WhereBuilder = SEMSeniorHunterEditor.IdeaId == (string)dr[SEMSeniorHunterEditor.IdeaId];
                        var seniorIdeaID = (long)dr[SEMSeniorHunterEditor.IdeaId];
                        var status1 = (string)dr[SEMSeniorHunterEditor.LocalStatus];
                        // IdeaXLPara receives the update, the row, the resolved tag and
                        // LocalStatus, and adds its commands to the list.
                        // SemIdeaQueries.BuildInsertTag is passed in as the tag builder.
                        BCommandHelper.IdeaXLPara(commands, cmd, seniorIdeaID, dr, (ETagType)status, status1, SemIdeaQueries.BuildInsertTag);

                        // The queue is executed and cleared once it exceeds LargeTaskCount, which
                        // bounds memory within a large chunk. The last argument is half the queued
                        // count: for example, 1,001 commands pass 500 by integer division.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dBIndex, commands, aProgress, AddTaskTitle, commands.Count / 2);
                            commands.Clear();
                        }

                    }
                    // Runs whatever the chunk left in the queue after the reader is exhausted. The
                    // call is made even when the list is empty.
                    BCommandHelper.ExCommand(dBIndex, commands, aProgress, AddTaskTitle, commands.Count / 2);
                }

                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);

                return 0;
            }
        }
        #endregion

        #region 1.3 批量去除参数-智能搜索推荐-高级
        /// <summary>
        /// 1.3 批量去除参数-智能搜索推荐-高级
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                // Same permission short-circuit as AddPara: the whole input counts as done.
                if (!Per.IsOpenDataLink(EPlatform.HuichuanSEO, aAccID))
                {
                    return aIDs.Count;
                }

                var ids = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

                //成功数
                int successCount = 0;

                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var a in ids)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return successCount;
                    }

                    DataReader reader = BuildEditorSelect(a).ExecuteDataReader(dBIndex);
                    List<Command> commands = new List<Command>();
                    foreach (var dr in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return successCount;
                        }

                        // The URL rewritten by DefaultValueConfig.GetDelNewUrl is compared with
                        // the stored URL to decide whether the row needs an update.
                        string url = DefaultValueConfig.GetDelNewUrl((string)dr[SEMSeniorHunterEditor.TargetUrl]);

                        // An unchanged URL means there is nothing to remove, so the row counts as
                        // a success and gets no command. These are the only rows that raise
                        // successCount here; updated rows do not.
                        if (url.Equals((string)dr[SEMSeniorHunterEditor.TargetUrl]))
                        {
                            Interlocked.Increment(ref successCount);
                            continue;
                        }

                        // Same tag rule as in AddPara: None becomes Update, and any other tag is
                        // kept.
                        int status = (int)dr[SEMSeniorHunterEditor.EditorTag];
                        if (status == (int)ETagType.None)
                        {
                            status = (int)ETagType.Update;
                        }
                        var cmd = SEMSeniorHunterEditor.Update(
                            SEMSeniorHunterEditor.TargetUrl == url,
                            SEMSeniorHunterEditor.EditorTag == status);
                        cmd.WhereBuilder = SEMSeniorHunterEditor.IdeaId == (string)dr[SEMSeniorHunterEditor.IdeaId];
                        var seniorIdeaID = (long)dr[SEMSeniorHunterEditor.IdeaId];
                        var status1 = (string)dr[SEMSeniorHunterEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commands, cmd, seniorIdeaID, dr, (ETagType)status, status1, SemIdeaQueries.BuildInsertTag);

                        // Same flush threshold and halved count as in AddPara.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dBIndex, commands, aProgress, AddTaskTitle, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Executes the rest of the chunk's queue.
                    BCommandHelper.ExCommand(dBIndex, commands, aProgress, AddTaskTitle, commands.Count / 2);
                }

                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);

                return 0;
            }
        }
        #endregion

        #region 1.4 还原智能搜索推荐-高级
        /// <summary>
        /// 1.4 还原智能搜索推荐-高级
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestoreSeniorHunter(long acc, List<long> list, Progress aProgress = null)
        {
            // Declared outside the try so that the catch can still return the total of chunks that
            // finished.
            int _SuccessCount = 0;
            try
            {
                // Cancellation is checked only once here. Inside the chunks, each DeleteBatch
                // receives the Progress itself.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                var _Index = DBKeyHelper.GetDBIndex(acc);

                // Chunks are restored in parallel, each by its own DeleteBatch; the shared counter
                // is added to atomically.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), a =>
                {
                    // Each chunk gets its own DeleteBatch, so its _SuccessCount is private to one
                    // thread until it is added to the total.
                    DeleteBatch _Batch = new DeleteBatch { aProgress = aProgress, _Index = _Index };
                    _Batch.DeleteIdeas(a);
                    Interlocked.Add(ref _SuccessCount, _Batch._SuccessCount);
                });

                return _SuccessCount;

            }
            catch (Exception ex)
            {
                // Parallel.ForEach wraps exceptions from the body in an AggregateException, which
                // lands here. The caller then gets the sum from the chunks that completed before
                // the failure.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183126), ex);

                return _SuccessCount;
            }
        }
        #endregion

        #region 1.5 复制粘贴-智能搜索推荐
        /// <summary>
        /// 1.5 复制粘贴-智能搜索推荐
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(
            long aTargetAcc,
            Dictionary<long, List<long>> targetPlans,
            CopyCutPasteType editType,
            Dictionary<long, List<long>> sourceDic,
             Progress aProgress)
        {
            // Only Copy and Cut are handled. Any other CopyCutPasteType returns without touching
            // data.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    //复制
                    CopyPlans(aTargetAcc, targetPlans, sourceDic,  aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    //剪切
                    CutPlans(aTargetAcc, targetPlans, sourceDic,  aProgress);
                    break;
            }
        }

        #region 复制
        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic,  Progress aProgress)
        {
            try
            {
                // The target database is resolved once, and every source account copies into it.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Source accounts are processed one after another, while the chunks within one
                // account run in parallel.
                foreach (var account in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(account);

                    // One worker and its CopyContext are shared by all parallel chunks of the
                    // account, and targetPlans is passed by reference into that context.
                    CopyPlanWorker _Worker = new CopyPlanWorker { _SourceIndex = sourceIndex, Context = new CopyContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = _TargetIndex } };
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[account], AppConfig.TaskCount), _Worker.CopyPlans);
                }
            }
            catch (Exception ex)
            {
                // An exception here stops the remaining source accounts. Chunks already copied are
                // not rolled back.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }
       
        /// <summary>
        /// 复制数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertCopiedIdeas(long aTargetAcc, DataReaderItem row, Dictionary<long, List<long>> targetPlans, List<Command> _InsertCommands, Progress aProgress)
        {
            // Title and description are read once per source row and reused for every target unit.
            string title = (string)row[SEMSeniorHunterEditor.Title];
            string desc = (string)row[SEMSeniorHunterEditor.DescText];
            // Validation runs once per row and before the try, so its exceptions reach the caller
            // instead of being logged here. The resulting status is written on both the new idea
            // and its tag.
            string editStatus = Prilarix.HuiChuan.Valid.SEMHunterValid.ValidColumns(
                        new Dictionary<Prilarix.Data.V3.SqlColumn, object>
                        {
                        { SEMSeniorHunterEditor.Title, row[SEMSeniorHunterEditor.Title]},
                        { SEMSeniorHunterEditor.DescText, row[SEMSeniorHunterEditor.DescText]},
                        { SEMSeniorHunterEditor.TargetUrl, row[SEMSeniorHunterEditor.TargetUrl]},
                        { SEMSeniorHunterEditor.ShowUrl, row[SEMSeniorHunterEditor.ShowUrl]},
                        { SEMSeniorHunterEditor.H11, row[SEMSeniorHunterEditor.H11]},
                        }
                        , aTargetAcc);
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var tarplan in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Plans whose unit list is null or empty are skipped, so no idea is created
                    // for them.
                    if (targetPlans[tarplan] is null || targetPlans[tarplan].Count <= 0)
                    {
                        continue;
                    }

                    // One copy is made per target unit. For example, plans {P1:[U1,U2], P2:[U3]}
                    // create three new ideas and queue nine commands.
                    foreach (var tarunit in targetPlans[tarplan])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        //IDEA
                        long tarIdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        // The new ID comes from AddMaterialID for the target account, and the same
                        // ID links the idea, list and tag rows inserted for this unit.
                        _InsertCommands.Add(SemIdeaQueries.BuildInsertIdea(row, tarIdeaId, editStatus, null));
                        _InsertCommands.Add(BSEMIdeaList.InsertCommand(tarIdeaId, tarplan, tarunit, title, desc, 10126));
                        _InsertCommands.Add(BTag.InsertTagCommand(tarIdeaId, tarunit, tarplan, ETagType.Add, ELocalMateriayType.SEMHunter, editStatus, (string)row[SEMSeniorHunterEditor.RepeatTag]));
                        // Each copy queues three commands, so Count / 3 is the number of ideas:
                        // for example, 303 commands pass 101. Commands below the threshold, or
                        // queued before a cancel return, remain in the caller's _InsertCommands
                        // list.
                        if (_InsertCommands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_TargetIndex, _InsertCommands, aProgress, CopyTaskTitle, _InsertCommands.Count / 3);
                            _InsertCommands.Clear();
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Batches already executed stay in the target
                // database.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183168), ex);
            }
        }
        #endregion

        #region 剪切
        /// <summary>
        /// 剪切
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // The select covers BaseColumns followed by CutExtraColumns. It is built once and
                // reused for every account and batch.
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(CutExtraColumns);
                var _SelectCommand = SemIdeaQueries.SelectIdeasWithColumns(columns);
                // Source accounts are processed one at a time, each against its own database.
                foreach (var account in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(account);
                    List<long> _DeleteAddID = new List<long>();
                    List<long> _UpdateID = new List<long>();
                    List<Parameters> _UpdateTags = new List<Parameters>();

                    // The three lists are shared by all batches of this account, which run one
                    // after another (they share one select command), and are only read after the
                    // last batch. Each account gets fresh lists, so
                    // one account's IDs never reach another account's database.
                    CutWorker _Worker = new CutWorker { _SourceIndex = sourceIndex, _DeleteAddId = _DeleteAddID, _UpdateId = _UpdateID, _UpdateTags = _UpdateTags, PlanContext = new CutContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } };
                    // Unlike copy, the batches of an account run one after another on the calling
                    // thread.
                    foreach (var a in ListSplitHelper<long>.SplitByCount(sourceDic[account], AppConfig.TaskCount))
                    {
                        _Worker.UpdateTagsAndPlans(a);
                    }

                    // After all batches have run, the IDs in _UpdateID are set to EditorTag Delete
                    // in the source database with a single update, and the collected tag rows are
                    // inserted in a single call. Both steps are skipped when the list is empty.
                    if (_UpdateID.Count > 0)
                    {
                        var updateCommand = SEMSeniorHunterEditor.Update(
                            SEMSeniorHunterEditor.EditorTag == (int)ETagType.Delete);
                        // Comparing with an array matches every collected ID in one statement.
                        updateCommand.WhereBuilder = SEMSeniorHunterEditor.IdeaId == _UpdateID.ToArray();
                        updateCommand.ExecuteNonQuery(sourceIndex);
                        Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(sourceIndex);
                    }

                    // IDs in _DeleteAddID are removed from three places in the source database:
                    // the idea rows, their SEMHunter tags and the idea list entries.
                    if (_DeleteAddID.Count > 0)
                    {
                        SemIdeaQueries.DeleteIdeasByIds(sourceIndex, _DeleteAddID);
                        BTag.DeleteTag(sourceIndex, _DeleteAddID, ELocalMateriayType.SEMHunter, true, null);
                        BSEMIdeaList.Delete(sourceIndex, _DeleteAddID);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends processing of later accounts. Steps already executed for
                // earlier accounts are not undone.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }
        #endregion
        #endregion


    }
}
