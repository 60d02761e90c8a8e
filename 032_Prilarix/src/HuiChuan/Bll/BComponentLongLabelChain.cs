/*
 * Runs batch operations on an account's long-label-chain component records: refreshing their
 * properties, moving components between accounts, marking them deleted or deleted-and-re-added,
 * and bulk word edits that append, delete or replace text. Every public method resolves the
 * account's database index with DBKeyHelper.GetDBIndex, splits the id list with
 * ListSplitHelper.SplitByCount using AppConfig.TaskCount, and processes the chunks concurrently
 * with Parallel.ForEach. Cancellation is polled through Progress.IsCancel before and during the
 * work. Exceptions are caught and logged with an error code, and the int-returning methods then
 * return the count reached so far. DeleteReAdd calls CutToAccount with clipboard data looked up in
 * BComponentGoodsCard.PasteUUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using QuaveNor.Ellanix.Model;
using log4net.Util;
using Newtonsoft.Json;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentLongLabelChain
    {
        /// <summary>
        /// 查询组件海外分类，然后通过并行库获取详细信息
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        #region SelectDetails
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Shared by all parallel iterations, so it is only changed through
            // Interlocked.Increment. It is returned even after a cancel or an exception, which
            // gives callers a partial count.
            int aSuccessCount = 0;
            try
            {
                // Returns before any database work when the operation is already cancelled.
                if (aProgress != null && aProgress.IsCancel) { return aSuccessCount; }
                // Resolved once and shared by every chunk, because all rows belong to the same
                // account acc.
                var aIndex = DBKeyHelper.GetDBIndex(acc);
                //3:分批次 多线程地图查询组件分类表数据
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (aList) =>
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // dt is read by position, so the inner loop covers indexes 0 to Count-1 of
                    // this chunk's result.
                    var dt = BComponentLongLabelChain.SelectShort(aIndex, aList);
                    int aSize = dt.Count;
                    // Per-chunk counter that batches progress updates. With LargeTaskCount 100,
                    // the progress value moves in steps of about 100 rows rather than once per
                    // row.
                    int aProgressCount = 0;
                    Parallel.For(0, aSize, (i) =>
                    {
                        // Checked per row, so a cancel skips the remaining rows while rows already
                        // refreshed stay refreshed.
                        if (aProgress != null && aProgress.IsCancel) { return; }
                        ComponentLongLabelChainHelper.RefreshProperty(acc, dt[i]);
                        AppLogger.Logger.Info($"{dt[i].ComponentName}刷新数据完成");
                        Interlocked.Increment(ref aSuccessCount);
                        if (aProgress != null)
                        {
                            Interlocked.Increment(ref aProgressCount);
                            if (aProgressCount >= AppConfig.LargeTaskCount)
                            {
                                // CopyHeaderText serves as a shared lock so the read-add-write on
                                // aProgress.Value is not interleaved between chunks. Example:
                                // Value 200 and aProgressCount 100 give SetValue(300), and the
                                // counter is then reset to 0.
                                lock (CopyHeaderText)
                                {
                                    int ap = MyConvert.ToInt(aProgress.Value);
                                    ap += aProgressCount;
                                    aProgress.SetValue(ap);
                                    aProgressCount = 0;
                                }
                            }
                        }
                    });
                });
                return aSuccessCount;
            }
            catch (Exception ex)
            {
                // The failure is logged and the partial success count is returned instead of
                // rethrowing.
                AppLogger.Logger.Error(HTErrorCode.SelectAccStrategyReportItem, ex);
                return aSuccessCount;
            }
        }
        #endregion
        #region AddNew
        #endregion

        /// <summary>
        /// 复制组件的指定字段
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        #region Copy
        #endregion

        #region Paste
        #endregion

        #region CopyPaste
        /// <summary>
        /// 粘贴至B账户组件列表
        /// </summary>
        /// <param name="aTargetAccount">B账户ID</param>
        /// <param name="aSourceDic">key账户id,value需要更新的组件ID</param>
        /// <param name="aProgress"></param>
        static void CopyToAccount(long aTargetAccount, Dictionary<long, List<long>> aSourceDic, Progress aProgress)
        {
            // aProgress is never consulted here, so a copy runs to the end or until an exception,
            // which stops the remaining accounts and is only logged.
            try
            {
                var aTargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var aSelectCommand = ComponentLongLabelChainEditor.Select(PasteSelectColumns.ToArray());
                //批量修改的话 需要更新的列表维度就是A账户1000  b账户5个  如果没有5个b账户 则为少于5
                //更新B账户的组件
                foreach (long aAcc in aSourceDic.Keys)
                {
                    // A new dictionary for each source account. When the source differs from the
                    // target, the bindings are set to the target account and the level to Account.
                    // When they are equal, the dictionary stays empty and is passed to
                    // UpdateHuichuanTable as is.
                    Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                    //b账户存在两个条件的修改 第一个是 ACC 不是BCC
                    if (aAcc != aTargetAccount)
                    {
                        keyValuePairs[ComponentGoodsCardEditor.ComponentBindings] = aTargetAccount;
                        keyValuePairs[ComponentGoodsCardEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    // Updates run against the source account's database index, not the target's.
                    var aSourceIndex = DBKeyHelper.GetDBIndex(aAcc);
                    // All chunks share the same keyValuePairs instance, which is only read from
                    // this point on.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aSourceDic[aAcc], AppConfig.TaskCount), (LstComponentId) =>
                    {
                        UpdateHuichuanTable(LstComponentId, keyValuePairs, aSourceIndex, null);
                    });
                }
            }
            catch (Exception ex)
            {
                // Errors from any source account end the whole loop and are logged under
                // ComponentCopyComponent.
                AppLogger.Logger.Error(HTErrorCode.ComponentCopyComponent, ex);
            }
        }
        #endregion
        #region CutPaste
        /// <summary>
        /// 剪切粘贴至B账户组件列表
        /// </summary>
        /// <param name="aTargetAccount">B账户ID</param>
        /// <param name="aSourceDic">key账户id,value需要更新的组件ID</param>
        /// <param name="aProgress"></param>
        static void CutToAccount(long aTargetAccount, Dictionary<long, List<long>> aSourceDic, Progress aProgress)
        {
            try
            {
                var aTargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var aSelectCommand = ComponentLongLabelChainEditor.Select(PasteSelectColumns.ToArray());
                //更新B账户的组件
                foreach (long aAcc in aSourceDic.Keys)
                {
                    // Checked between source accounts, so a cancel leaves the accounts already
                    // processed in their updated state.
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                    // Same binding rule as in CopyToAccount: only components from other accounts
                    // get rebound to the target at Account level.
                    if (aAcc != aTargetAccount)
                    {
                        keyValuePairs[ComponentLongLabelChainEditor.ComponentBindings] = aTargetAccount;
                        keyValuePairs[ComponentLongLabelChainEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    var aSourceIndex = DBKeyHelper.GetDBIndex(aAcc);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aSourceDic[aAcc], AppConfig.TaskCount), (LstComponentId) =>
                    {
                        UpdateHuichuanTable(LstComponentId, keyValuePairs, aSourceIndex, null);
                    });
                }
            }
            catch (Exception ex)
            {
                // Logged under ComponentCutComponent. Accounts handled before the failure keep
                // their changes.
                AppLogger.Logger.Error(HTErrorCode.ComponentCutComponent, ex);
            }
        }

        #endregion
        #region Delete
        /// <summary>
        /// 组件删除  CCC视为组件删除 海外组件明细返回的是组件ID，通过组件ID 获取BCC的账户 CCC的ID 然后调用新的更新方法
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            // Sums the affected-row counts of all chunks. The additions are made under a lock so
            // that concurrent chunks do not lose updates.
            int aCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                var aIndex = DBKeyHelper.GetDBIndex(acc);//CCC的位置

                var aSplits = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // A single local string instance shared by all iterations serves as the lock
                // object.
                string aLock = "2023/12/11-11:00";
                Parallel.ForEach(aSplits, (aEachList) =>
                {
                    // The delete is carried out as an update with the DeleteParameter() values,
                    // restricted to this chunk's ComponentID set.
                    var aCmd = ComponentLongLabelChainEditor.Update(DeleteParameter()) & ComponentLongLabelChainEditor.ComponentID == aEachList.ToArray();
                    // The command is built before the cancel check, but nothing is executed on the
                    // database once the operation is cancelled.
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    lock (aLock)
                    {
                        aCount += aCmd.ExecuteNonQuery(aIndex);
                    }
                });
                // When cancelled, this returns 0 even if some chunks have already executed their
                // updates.
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                return aCount;
            }
            catch (Exception ex)
            {
                // Logged under ComponentPasteComponent, and the rows counted so far are returned.
                AppLogger.Logger.Error(HTErrorCode.ComponentPasteComponent, ex);
                return aCount;
            }
        }

        /// <summary>
        /// For each chunk, applies the DeleteReAddParameter() update to its ids. If a clipboard
        /// entry exists for aIndex.Label2, it then runs CutToAccount with acc as the target and
        /// counts the chunk's size as successes. Chunks without an entry are updated but not
        /// counted. Because aIndex is the same for every chunk, every chunk that finds the entry
        /// passes the same dictionary to CutToAccount.
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int aSuccessCount = 0;
            try
            {
                // Returns 0 without touching the database when the operation is already cancelled.
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (aEachList) =>
                {
                    var aIndex = DBKeyHelper.GetDBIndex(acc);
                    var Count = ComponentLongLabelChainEditor.Update(DeleteReAddParameter()) & ComponentLongLabelChainEditor.ComponentID == aEachList.ToArray();
                    Count.ExecuteNonQuery(aIndex);
                    //传入uuid，起始列表 粘贴板，return成功数量
                    if (BComponentGoodsCard.PasteUUID.TryGetValue(aIndex.Label2, out Dictionary<long, List<long>> dicIds))
                    {
                        CutToAccount(acc, dicIds, aProgress);
                        // The literal string is used as a lock to serialize the addition. The
                        // count adds the chunk's id count, not the number of rows the update
                        // affected.
                        lock ("2024/5/28-17:28")
                        {
                            aSuccessCount += aEachList.Count;
                        }
                    }
                });

                // After a cancel, this returns 0 and skips SetUUID.
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                // Only reached when the operation was not cancelled and no exception occurred.
                AddMaterialID.SetUUID(acc);
                return aSuccessCount;
            }
            catch (Exception ex)
            {
                // Logged under ComponentDeleteCopyComponent, and the chunk count reached so far is
                // returned.
                AppLogger.Logger.Error(HTErrorCode.ComponentDeleteCopyComponent, ex);
                return aSuccessCount;
            }
        }
        #endregion

        /// <summary>
        /// 海外组件明细的批量修改------添加常用语
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            try
            {
                // The as cast yields null for any other model type. The Columns access below would
                // then throw and end in the catch block, which only logs.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel) { return; }
                // The distinct column list drives the select. Each fetched row is then read for
                // LocalStatus.
                var columns = DistinctColumns(wordCommonEditModel.Columns);
                var Index = DBKeyHelper.GetDBIndex(acc);
                // At most four chunks run at once. Each issues one select, then one update per row
                // that changed.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (aEachList) =>
                {
                    var dataReader = ComponentLongLabelChainEditor.Select(columns.ToArray()) & ComponentLongLabelChainEditor.ComponentID == aEachList.ToArray();
                    dataReader.ForEach(Index, (item) =>
                    {
                        // The row's current LocalStatus text is handed to the column helper so
                        // that it can produce the updated status.
                        var changeValue = item[ComponentLongLabelChainEditor.LocalStatus].ToString();
                        ParameterArray aParams = new ParameterArray();
                        // An update is issued only when the helper reports success and queued at
                        // least one parameter, so unchanged rows cause no write.
                        if (WordEditCommonColumns(acc, changeValue, item, wordCommonEditModel, ref aParams) == true && aParams.ToArray().Length > 0)
                        {
                            //执行修改
                            ComponentLongLabelChainEditor.Update(aParams.ToArray()).ExecuteNonQuery(Index);
                        }
                    });
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HTErrorCode.WordEditComponentLongLabelChainList, ex);
            }
        }


        /// <summary>
        /// 海外组件明细的批量修改------删除
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            try
            {
                // A model of another type gives null here, and the Columns access below then
                // throws into the logging catch.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel) { return; }
                // Only the distinct columns are fetched for each chunk.
                var columns = DistinctColumns(wordDeleteEditModel.Columns);
                var Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (aEachList) =>
                {
                    var dataReader = ComponentLongLabelChainEditor.Select(columns.ToArray()) & ComponentLongLabelChainEditor.ComponentID == aEachList.ToArray();
                    dataReader.ForEach(Index, (item) =>
                    {
                        var changeValue = item[ComponentLongLabelChainEditor.LocalStatus].ToString();
                        ParameterArray aParams = new ParameterArray();
                        // As in WordEditCommon, a row is written only when WordDeleteColumns
                        // returns true and queued at least one parameter.
                        if (WordDeleteColumns(changeValue, item, wordDeleteEditModel, ref aParams) == true && aParams.ToArray().Length > 0)
                        {
                            //执行修改
                            ComponentLongLabelChainEditor.Update(aParams.ToArray()).ExecuteNonQuery(Index);
                        }
                    });
                });
            }
            catch (Exception ex)
            {
                // All errors from the delete edit are logged under the same code as the other word
                // edits.
                AppLogger.Logger.Error(HTErrorCode.WordEditComponentLongLabelChainList, ex);
            }
        }


        /// <summary>
        /// 海外组件明细的批量修改------字符替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, Object aEditMode)
        {
            try
            {
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel) { return; }
                var columns = DistinctColumns(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt, then shared by every thread. A
                // .NET Regex instance can be used for matching from several threads at once.
                Regex aRegex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (aEachList) =>
                {
                    var dataReader = ComponentLongLabelChainEditor.Select(columns.ToArray()) & ComponentLongLabelChainEditor.ComponentID == aEachList.ToArray();
                    dataReader.ForEach(Index, (item) =>
                    {
                        var changeValue = item[ComponentLongLabelChainEditor.LocalStatus].ToString();
                        ParameterArray aParams = new ParameterArray();
                        bool aAffectedRows = false;
                        string aReturnValue = default;
                        // Parses the row's current LocalStatus into a model that is updated for
                        // each replaced column and written back at the end.
                        var aValidResult1 = ValidCommon.GetLocalStatusModel(changeValue);
                        // Iterates the model's own Columns list rather than the distinct list used
                        // for the select.
                        for (int i = 0; i < wordReplaceEditModel.Columns.Count; i++)
                        {
                            Column aColumn = wordReplaceEditModel.Columns[i].Column;
                            string aColumnName = aColumn.Name;
                            // The lower-cased name is both the switch key and the key used to read
                            // the row's value. With only a default branch, every column gets the
                            // same replace handling.
                            aColumnName = aColumnName.ToLower();

                            switch (aColumnName)
                            {
                                default:
                                    {
                                        // The row value is cast to string, so each selected column
                                        // must hold text. On a true result, the new value is
                                        // queued for the update.
                                        if (WordEditHelper.WordEditReplaceHelper((string)item[aColumnName], aRegex, wordReplaceEditModel.ReplaceString, out aReturnValue
                                            , out WordEditResult aResult1
                                            ) == true)
                                        {
                                            aParams.Add(aColumn, aReturnValue, false);
                                            // The validation result of the new value is folded
                                            // into the running status model, together with the
                                            // column name and the old value.
                                            aValidResult1 = ValidCommon.GetLocalStatusModel(ComponentLongLabelChainValid.ValidColumn(aColumn, aReturnValue), aValidResult1, aColumnName, aResult1.OldValue);
                                            // Results are combined with OR, so a single changed
                                            // column is enough for the row to be written.
                                            aAffectedRows |= aResult1.Result;
                                        }
                                    }
                                    break;
                            }
                        }
                        // Nothing is written for a row where no column changed.
                        if (aAffectedRows == false) { return; }
                        // The updated status is serialized to JSON and sent in the same update as
                        // the replaced columns.
                        string aUpdateLocalStatusStr = MyJson.SerializeObject(aValidResult1);
                        aParams.Add(ComponentLongLabelChainEditor.LocalStatus, aUpdateLocalStatusStr, false);
                        //执行修改
                        ComponentLongLabelChainEditor.Update(aParams.ToArray()).ExecuteNonQuery(Index);
                    });
                });
            }
            catch (Exception ex)
            {
                // A failure in any chunk is logged under WordEditComponentLongLabelChainList. Rows
                // already updated by then keep their changes.
                AppLogger.Logger.Error(HTErrorCode.WordEditComponentLongLabelChainList, ex);
            }
        }
    }
}
