/*
 * Runs bulk operations on an account's goods-window component records: restoring soft-deleted
 * rows, pasting rows copied or cut from other accounts, soft-deleting, and delete-then-re-add.
 * Each public method resolves the account's database through DBKeyHelper. It then splits the id
 * list with ListSplitHelper by AppConfig.TaskCount and handles the chunks with Parallel.ForEach.
 * Results go into a counter that all worker threads share. A Progress object, when given, is
 * polled for cancellation. Exceptions are logged through AppLogger with a resource message and
 * never rethrown, so callers get the count reached so far or nothing at all.
 */
using Diagnostics;
using Prilarix.Common;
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 创意
    /// </summary>
    public partial class BComponentGoodsWindow
    {












        private static SqlColumn[] CachedColumns;




        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Shared by all parallel workers, so it is only changed through Interlocked.Increment,
            // which keeps concurrent increments from being lost.
            int retCount = 0;
            try
            {
                // A cancel seen before any work returns 0 without opening the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return retCount;
                }
                // The account's database index is resolved once and reused by every chunk.
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
                var splitIds = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(splitIds, item =>
                {
                    // Each chunk reads only its own ids whose EditorTag marks them as deleted, so
                    // rows that are not deleted are never touched here.
                    var reader = ComponentGoodsWindowEditor.Select().Where(new WhereBuilder(ComponentGoodsWindowEditor.ComponentID.ValuesContains(item) & ComponentGoodsWindowEditor.EditorTag == (short)EditorTagStatus.已删除)).ExecuteDataReader(dBIndex);
                    foreach (var readerItem in reader.Read())
                    {
                        // This return ends only the current chunk's loop; other chunks keep
                        // running until they check the flag themselves.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray valueArray = new ParameterArray();
                        // 还原物料
                        valueArray[ComponentEditorTable.LocalStatus] = BComponentCommon.GetRestoreLocalStatus(readerItem);
                        // A row is counted only when UpdateSuccessRecord reports more than zero
                        // affected rows.
                        if (ComponentGoodsWindowEditor.UpdateSuccessRecord(BLog.ComponentIdea_Package, readerItem, false, valueArray) > 0)
                        {
                            Interlocked.Increment(ref retCount);
                        }
                    }
                });
                return retCount;
            }
            catch (System.Exception Ex)
            {
                // Parallel failures surface here; the returned count includes every increment made
                // before the failure.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128432), Ex);
                return retCount;
            }
        }




        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="editType"></param>
        /// <param name="indexs"></param>
        /// <param name="progress"></param>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // Only Copy and Cut do anything; any other edit type returns silently.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        PasteCopy(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        PasteCut(aTargetAccount, indexs, progress);
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception Ex)
            {
                // Errors are logged and swallowed, so the caller gets no failure signal.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), Ex);
            }
        }

        /// <summary>
        /// 复制粘贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void PasteCopy(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // One select command built from PasteSelectColumns is shared by every source
                // account and every chunk.
                var selectCommand = ComponentGoodsWindowEditor.Select(PasteSelectColumns.ToArray());
                // Source accounts run one after another, and only the ids within one account run
                // in parallel; cancellation is not checked at this level but is passed on to
                // CopyComponents.
                foreach (long sourceAccount in indexs.Keys)
                {
                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(sourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[sourceAccount], AppConfig.TaskCount), item => CopyComponents(aTargetAccount, targetIndex, selectCommand, sourceAccount, sourceIndex, item, aProgress));
                }
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), Ex);
            }
        }

        /// <summary>
        /// 剪切粘贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void PasteCut(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var selectCommand = ComponentGoodsWindowEditor.Select(PasteSelectColumns.ToArray());
                foreach (long sourceAccount in indexs.Keys)
                {
                    // Cancellation is checked between source accounts; once an account's parallel
                    // pass has started, this method waits for it to finish.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(sourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[sourceAccount], AppConfig.TaskCount), item => SyncComponents(aTargetAccount, targetIndex, selectCommand, sourceAccount, sourceIndex, item, aProgress));
                }
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125436), Ex);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int retCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
                var indexs = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // This single string instance is captured by every chunk of this call, so the
                // counter update and the progress update happen together under one lock.
                string aLockObj = StringResources.StringLookup.GetMessage(125456);
                Parallel.ForEach(indexs, item =>
                {
                    // Each chunk's update runs inside its own transaction scope, and the scope
                    // returns that chunk's affected-row count.
                    Table.BeginTransactionScope(() =>
                    {
                        // A row matches when its id is in the chunk, it is not already deleted,
                        // and its Status is 有效 or 审核中, or its LocalStatus equals the value built
                        // from ValidComponentStatus(无法推广, false); because already-deleted rows are
                        // excluded, repeating Delete on the same ids adds 0.
                        var whereBuilder = new WhereBuilder(ComponentGoodsWindowEditor.ComponentID.ValuesContains(item) & ComponentGoodsWindowEditor.EditorTag != (short)EditorTagStatus.已删除 & (ComponentGoodsWindowEditor.Status == (short)ComponentStatus.有效 | ComponentGoodsWindowEditor.Status == (Value)(int)ComponentStatus.审核中 | ComponentEditorTable.LocalStatus == ComponentGoodsWindowEditor.Status.StartBuilder().Append(ComponentGoodsWindowValid.ValidComponentStatus(ComponentGoodsWindowRestoreType.无法推广, false)).End()));

                        ParameterArray valueArray = new ParameterArray();
                        // This is a soft delete: rows stay in the table with EditorTag,
                        // LocalStatus and a local-time DeleteTime set.
                        valueArray[ComponentGoodsWindowEditor.EditorTag] = (short)EditorTagStatus.已删除;
                        valueArray[ComponentEditorTable.LocalStatus] = StatusEnums.无法推广;
                        valueArray[Table.DeleteTime] = DateTime.Now;
                        var ret = ComponentEditorTable.Update(valueArray, whereBuilder);
                        int updateCount = ret.ExecuteNonQuery(dBIndex);
                        // Progress shows the running total; for example, chunks updating 3 and
                        // then 5 rows move it to 3 and then 8.
                        lock (aLockObj)
                        {
                            retCount = retCount + updateCount;
                            aProgress?.SetValue(retCount);
                        }
                        return updateCount;
                    });
                });
                // A cancel noticed after the parallel pass returns 0, even though the chunks have
                // already run their updates.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), Ex);
            }
            // After a logged exception, execution falls through to here and returns the partial
            // total.
            return retCount;
        }


        /// <summary>
        /// 删掉再添加
        /// </summary>
        /// <param name="acc">账户编号</param>
        /// <param name="list">删掉的的创意编号</param>
        /// <param name="aProgress">进度条</param>
        /// <returns></returns>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int retCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var indexs = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Each chunk is handed to CopyTags together with a reference to the shared
                // retCount, so the returned total is whatever CopyTags adds.
                Parallel.ForEach(indexs, item => CopyTags(acc, item, aProgress, ref retCount));

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // SetUUID for the account runs only after every chunk has finished without a
                // cancel; a cancel or an exception skips it.
                AddMaterialID.SetUUID(acc);
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128540), Ex);
            }
            return retCount;
        }

    }
}
