/*
 * Runs bulk database work on component form rows for an account: restoring, deleting, the
 * DeleteReAdd variant of delete, pasting copied or cut rows between accounts, and three kinds of
 * text edit. Most workers turn an account id into a DBIndex with DBKeyHelper, split the id list
 * with ListSplitHelper by AppConfig.TaskCount and process the chunks in Parallel.ForEach. Where a
 * count is returned, it is summed across chunks with Interlocked.Add. Most workers poll the shared
 * Progress for a cancel before starting and again inside each chunk. Paste dispatches to copy or
 * cut, and cut reuses BDelete.Delete and Restore on each copied chunk; exceptions are logged and
 * swallowed.
 */
using System;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using Prilarix.SDKV3.Ellanix;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentForm
    {
        // [修改点] 编辑相关的参数时,也要修改相关列表,修改点1
        #region 属性






        static string editLockTag;

        static SqlColumn[] copyColumnArray;

        #region 显示列---53个

        #endregion
        #region 统计报表的列---53个
        #endregion
        #region 导出列---49个
        #endregion
        #endregion
        #region [恢复]
        /// <summary>
        /// Runs an update that sets _RestoreParameter on the rows whose ComponentFormID is in list,
        /// one update per chunk, with the chunks running in parallel. Returns the total row count
        /// that the updates reported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 恢复数据
        /// </summary>
        /// <param name="aList"></param>
        public static int Restore(long acc, List<long> list, //要恢复的素材列表
            Progress aProgress)
        {
            // The chunks share this counter, so it is only changed through Interlocked.Add. The
            // catch returns whatever was summed before the failure.
            int _SuccessCount = 0;
            try
            {
                //取消后不执行
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                // Resolved once from the account and reused by every chunk, because all ids in
                // list belong to the same account.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), bIds =>
                {

                    //取消后不执行
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Returning here ends only this chunk. Chunks already running still finish
                        // their updates and add to the count.
                        return;
                    }

                    //执行更新Sql
                    int recount = new Update(HuiChuan.ComponentFormEditor).
                        Set(_RestoreParameter).
                        Where(HuiChuan.ComponentFormEditor.ComponentFormID == bIds.ToArray()).ExecuteNonQuery(_Index);

                    //成功
                    if (recount > 0)
                    {
                        // Chunks reporting 3, 0 and 5 rows add up to 8. A zero result skips the
                        // interlocked add.
                        System.Threading.Interlocked.Add(ref _SuccessCount, recount);
                    }

                });


                // Parallel.ForEach blocks until every chunk is done, so the count is complete here
                // unless a cancel stopped chunks early.
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Parallel.ForEach wraps chunk failures in an AggregateException, which lands
                // here. The rows updated by other chunks stay updated.
                AppLogger.Logger.Error("出错了", ex);
                return _SuccessCount;
            }
        }
        #endregion
        #region 添加
        #region 得到添加的Dictionary
        #endregion 
        #endregion
        #region 拷贝
        #endregion
        #region 移动到
        /// <summary>
        /// 移动到
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, Prilarix.HuiChuan.Common.CopyCutPasteType editType
            , Dictionary<long, List<long>> indexs, //源seid
            Progress progress
            )
        {
            try
            {
                // Only Copy and Cut do any work; any other CopyCutPasteType value falls through
                // and returns. Both helpers log their own exceptions, so this catch sees little
                // beyond failures raised before their try blocks.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        {
                            PasteCopiedComponents(aTargetAccount, indexs, progress);
                            break;
                        }
                    case CopyCutPasteType.Cut:
                        {
                            PasteCutComponents(aTargetAccount, indexs, progress);
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
            }
        }
        #region 复制
        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void PasteCopiedComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, //源seid
            Progress aProgress
            )
        {
            try
            {
                // Every source chunk is written into this one target database.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // Built once from selectColumns and handed to every _CopyToAccount call for every
                // source account.
                Command _SelectCommand = HuiChuan.ComponentFormEditor.Select(selectColumns.ToArray());
                // Source accounts are handled one after another, and only the chunks of one
                // account run in parallel. This method never checks for a cancel itself; the
                // Progress is only passed on to _CopyToAccount.
                foreach (var sourceAccountId in indexs.Keys)
                {
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAccountId);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[sourceAccountId], AppConfig.TaskCount), aids =>
                    {
                        // Each chunk reads from the source account's database and writes to the
                        // target database.
                        _CopyToAccount(aids, _SourceIndex, _SelectCommand, aTargetAccount, _TargetIndex, aProgress);
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
            }

        }
        #region 移动到
        /// <summary>
        /// 剪切
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void PasteCutComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, //源seid
            Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // Uses the same selectColumns command as the copy path, so cut and copy read the
                // same columns.
                Command _SelectCommand = HuiChuan.ComponentFormEditor.Select(selectColumns.ToArray());
                foreach (var sourceAccountId in indexs.Keys)
                {
                    //取消剪贴不复制
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAccountId);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[sourceAccountId], AppConfig.TaskCount), aids =>
                    {
                        // Ids whose source is the target account are skipped completely. Cutting
                        // onto the same account neither copies nor deletes anything.
                        if (sourceAccountId != aTargetAccount)
                        {
                            // Source rows are deleted only when _CopyToAccount returns a positive
                            // value for the chunk. The whole chunk of ids is passed on, however
                            // many rows were copied.
                            if (_CopyToAccount(aids, _SourceIndex, _SelectCommand, aTargetAccount, _TargetIndex, aProgress) > 0)
                            {
                                //剪贴后删除
                                if (aProgress == null || !aProgress.IsCancel)
                                {
                                    // Deletes the chunk from the source database, passing
                                    // AppConfig.Instance.DeleteTime and 0. Any positive count
                                    // counts as success, and Restore then runs on the same ids and
                                    // account with no Progress, so that step cannot be cancelled.
                                    bool delete = BDelete.Delete(_SourceIndex, aids, AppConfig.Instance.DeleteTime, 0) > 0;
                                    if (delete == true)
                                    {
                                        //恢复
                                        Restore(sourceAccountId, aids, null);
                                    }
                                    else
                                    {
                                        // The log line names no ids, so a failed chunk cannot be
                                        // found from it.
                                        AppLogger.Logger.Error("剪贴后删除数据ID失败");
                                    }
                                }
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
            }

        }
        #endregion
        #endregion
        #endregion
        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="list"></param>
        /// <param name="aReply">回调方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared by the parallel chunks and changed only through Interlocked.Add.
            int _Count = 0;
            try
            {
                //取消后不执行
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The account's index is resolved once, and every chunk deletes through it.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                //分域
                var aSplitIdense = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                string _Lock = "restore_lock";
                // Each chunk is one BDelete.Delete call on the account's index. The chunks run
                // with the default degree of parallelism, unlike the word edits, which cap it at
                // four.
                Parallel.ForEach(aSplitIdense, aids =>
                {
                    // Returning here skips only this chunk. Chunks already in BDelete.Delete
                    // complete.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //删除回文件
                    int succCount = BDelete.Delete(_Index, aids);
                    if (succCount > 0)
                    {
                        // For example, two chunks deleting 100 and 40 rows return 140.
                        System.Threading.Interlocked.Add(ref _Count, succCount);
                    }
                });
                //是否取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
                // On an exception, the count summed so far is returned rather than 0.
                return _Count;
            }
        }
        #region #删除-回收口袋
        /// <summary>
        /// 删除-回收口袋
        /// </summary>
        /// <param name="list"></param>
        /// <param name="aReply">回调方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            // The counter is summed from the parallel chunks through Interlocked.Add, as in
            // Delete.
            int _SuccessCount = 0;
            try
            {
                //取消后不执行
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Unlike Delete, no DBIndex is resolved here. BDelete.DeleteReAdd gets the account
                // id with each chunk.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), bIds =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    int succCount = BDelete.DeleteReAdd(bIds, acc);
                    if (succCount > 0)
                    {
                        System.Threading.Interlocked.Add(ref _SuccessCount, succCount);
                    }
                });
                //是否取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    // A cancel returns 0 and skips SetUUID below, even when some chunks were
                    // already processed.
                    return 0;
                }
                //设置新的
                Common.AddMaterialID.SetUUID(acc);
                // SetUUID has run by this point. If it throws, the catch still returns the full
                // count.
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
                return _SuccessCount;
            }
        }
        #endregion 
        #endregion 
        #region 修改
        #region 编辑
        #region 普通编辑
        /// <summary>
        /// Applies a WordCommonEditModel to the chosen columns of each listed row and writes back
        /// only the rows it changes. It moves the Progress once per row that is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 编辑普通编辑模式
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="aWordCommonEditModel"></param>
        public static void WordEditCommon(Progress aProgress, //进度条
            long acc, List<long> Ids, //素材列表
            object aEditMode)
        {
            try
            {
                // The as cast yields null for any other model type. The Columns access below then
                // throws, the catch logs it, and no row is edited.
                WordCommonEditModel aWordCommonEditModel = aEditMode as WordCommonEditModel;
                //取消后不执行
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The merged column list drives each chunk's select, so only those columns reach
                // ApplyCommonWordEdit.
                var wcColumns = MergeColumns(aWordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // At most four chunks run at once. Each builds its own select command, because
                // WhereBuilder is set per chunk and one shared command would be overwritten by the
                // other chunks.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    ids =>
                    {
                        Command _SelectCommand = HuiChuan.ComponentFormEditor.Select(wcColumns);
                        _SelectCommand.WhereBuilder = HuiChuan.ComponentFormEditor.ComponentFormID == ids.ToArray();
                        // Reads every row of this chunk from the account's database before editing
                        // starts.
                        var drs = _SelectCommand.ExecuteDataReader(_Index).Read();
                        foreach (var dataLine in drs)
                        {
                            //取消后不执行
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                // Ends only this chunk's loop. Rows already written stay changed.
                                return;
                            }

                            //文案替换是否成功
                            bool bSucceed = false;
                            ParameterArray
                        _ModifyArray = new ParameterArray();

                            #region 添加需要修改字段      
                            // ApplyCommonWordEdit gets the row's LocalStatus as text and fills
                            // _ModifyArray through ref. A false result skips both the update and
                            // the progress step.
                            bSucceed = ApplyCommonWordEdit(acc, dataLine[HuiChuan.ComponentFormEditor.LocalStatus.Name].ToString(), dataLine, aWordCommonEditModel, ref _ModifyArray);
                            #endregion
                            if (bSucceed)
                            {
                                // The update result replaces bSucceed, so a row that matches no
                                // database row is not counted.
                                bSucceed = UpdateFormRow(_Index, dataLine, _ModifyArray);
                            }
                            //进度条+1
                            if (aProgress != null && bSucceed)
                            {
                                // IncrementSafe is called from several chunks at once. Rows that
                                // were not edited or not updated leave the Progress unchanged.
                                aProgress.IncrementSafe();
                            }
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
            }
        }
        #region 替换字段的内容
        #endregion
        #endregion
        #region DELETE编辑
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// DELETE查找替换
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="aWordCommonEditModel"></param>
        public static void WordEditDelete(
            Progress aProgress,
            long acc,
            List<long> Ids, //素材列表
            object aEditMode)
        {
            try
            {
                // As in WordEditCommon, a model of another type gives null here and the Columns
                // access throws into the catch.
                WordDeleteEditModel aWordDeleteEditModel = aEditMode as WordDeleteEditModel;
                //取消后不执行
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var wcColumns = MergeColumns(aWordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    ids =>
                    {
                        // The command is built per chunk for the same reason as in WordEditCommon:
                        // WhereBuilder is chunk-specific.
                        Command _SelectCommand = HuiChuan.ComponentFormEditor.Select(wcColumns);
                        _SelectCommand.WhereBuilder = HuiChuan.ComponentFormEditor.ComponentFormID == ids.ToArray();
                        var drs = _SelectCommand.ExecuteDataReader(_Index).Read();
                        foreach (var dataLine in drs)
                        {
                            //取消后不执行
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            //文案替换是否成功
                            bool bSucceed = false;
                            ParameterArray
                            _ModifyArray = new ParameterArray();

                            #region 添加需要修改字段      
                            // ApplyDeleteWordEdit takes no account id, unlike the common and
                            // replace edits. It fills _ModifyArray the same way.
                            bSucceed = ApplyDeleteWordEdit(dataLine[HuiChuan.ComponentFormEditor.LocalStatus.Name].ToString(), dataLine, aWordDeleteEditModel, ref _ModifyArray);
                            #endregion
                            if (bSucceed)
                            {
                                // Rows are written one at a time by ComponentFormID, through
                                // UpdateFormRow.
                                bSucceed = UpdateFormRow(_Index, dataLine, _ModifyArray);
                            }
                            //进度条+1
                            if (aProgress != null && bSucceed)
                            {
                                // Counts only rows that were both edited and updated.
                                aProgress.IncrementSafe();
                            }
                            //取消后不执行
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                // This second check also stops a chunk right after its last
                                // written row. Either check ends only the current chunk.
                                return;
                            }
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
            }
        }
        #region 删除字段的内容
        #endregion
        #endregion
        #region 查找编辑
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 编辑查找编辑模式
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="aWordReplaceEditModel"></param>
        public static void WordEditReplace(Progress aProgress,
            long acc,
            List<long> Ids, //素材列表
            object aEditMode)
        {
            try
            {
                // The model type must be WordReplaceEditModel. Otherwise the cast gives null and
                // the access below throws into the catch.
                WordReplaceEditModel aWordReplaceEditModel = aEditMode as WordReplaceEditModel;
                //取消后不执行
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var wcColumns = MergeColumns(aWordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt, outside the parallel loop.
                // Every chunk and row reuses it, and it goes to ApplyReplaceWordEdit together with
                // the model.
                var regex = WordEditHelper.GetWordEditRegex(aWordReplaceEditModel.FindString, aWordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    ids =>
                    {
                        // Each chunk builds its own select so that its WhereBuilder is not shared.
                        Command _SelectCommand = HuiChuan.ComponentFormEditor.Select(wcColumns);
                        _SelectCommand.WhereBuilder = HuiChuan.ComponentFormEditor.ComponentFormID == ids.ToArray();
                        var drs = _SelectCommand.ExecuteDataReader(_Index).Read();
                        foreach (var dataLine in drs)
                        {
                            //取消后不执行
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            //文案替换是否成功
                            bool bSucceed = false;
                            ParameterArray
                              aModifyArray = new ParameterArray();

                            #region 添加需要修改字段      
                            // ApplyReplaceWordEdit gets the account, the row's LocalStatus text,
                            // the row, the model and the shared regex. It fills aModifyArray
                            // through ref.
                            bSucceed = ApplyReplaceWordEdit(acc, dataLine[HuiChuan.ComponentFormEditor.LocalStatus.Name].ToString(), dataLine, aWordReplaceEditModel, regex, ref aModifyArray);
                            #endregion
                            if (bSucceed)
                            {
                                bSucceed = UpdateFormRow(_Index, dataLine, aModifyArray);
                            }
                            //进度条+1
                            if (aProgress != null && bSucceed)
                            {
                                // The Progress moves once per row that was replaced and written,
                                // not once per row read.
                                aProgress.IncrementSafe();
                            }
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
            }
        }
        /// <summary>
        /// Writes the changed columns of a word edit onto the row's ComponentFormID; true when a row
        /// was updated.
        /// </summary>
        private static bool UpdateFormRow(DBIndex aIndex, DataReaderItem aDataLine, ParameterArray aModifyArray)
        {
            // The update is keyed on this row's ComponentFormID only, so each call writes one row.
            // The (long) cast unboxes the value, so the reader must return a boxed long; any other
            // type throws InvalidCastException, which the calling method's catch logs.
            return new Update(HuiChuan.ComponentFormEditor).
                Set(aModifyArray.ToArray()).
                Where(HuiChuan.ComponentFormEditor.ComponentFormID == (long)aDataLine[HuiChuan.ComponentFormEditor.ComponentFormID.Name]).ExecuteNonQuery(aIndex) > 0;
        }
        #region 替换字段的内容
        #endregion
        #endregion
        #endregion
        #endregion
    }

}
