/*
 * Restores and re-adds phone components stored in an account's database partition, splitting the
 * ID list into chunks that run in parallel. Restore reads each component's editor tag and
 * local-status JSON. It updates only rows whose tag is not 6 and whose local status holds a
 * CallInterval entry, setting tag 5 and status 17, and then records each chunk's updated IDs as
 * one restore batch tag. DeleteReAdd sets the deleted flag on a chunk, clears it again with status
 * 5, writes an Add tag per ID, and finally calls AddMaterialID.SetUUID for the account. Both
 * methods keep a success counter shared across threads and check the optional Progress for
 * cancellation.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentPhone
    {




        /// <summary>
        /// 恢复单位时间
        /// </summary>
        static List<SqlColumn> cColumnRestore = new List<SqlColumn>()
        {
           SqlColumn.ComponentPhoneEditor.EditorTag,
           SqlColumn.ComponentPhoneEditor.LocalStatus,
        };

        /// <summary>
        /// 表格加载列
        /// </summary>
        static SqlColumn[] columnArray = new SqlColumn[]
        {
            SqlColumn.ComponentPhoneEditor.ComponentID,
            SqlColumn.ComponentPhoneEditor.Landline,
            SqlColumn.ComponentPhoneEditor.PhoneNumber,
            SqlColumn.ComponentPhoneEditor.PhoneType,
            SqlColumn.ComponentPhoneEditor.Alias,
            SqlColumn.ComponentPhoneEditor.Contactor,
            SqlColumn.ComponentPhoneEditor.Gender,
            SqlColumn.ComponentPhoneEditor.Alias,
            SqlColumn.ComponentPhoneEditor.CallInterval,
            SqlColumn.ComponentPhoneEditor.ServiceRate,

            SqlColumn.ComponentPhoneEditor.Status,
            SqlColumn.ComponentPhoneEditor.PauseTime,
            SqlColumn.ComponentPhoneEditor.EditorTag,
            SqlColumn.ComponentPhoneEditor.LocalStatus,
            SqlColumn.ComponentPhoneEditor.ActivityID,
            SqlColumn.ComponentPhoneEditor.Content,

            SqlColumn.Account.AccName,
        };




        /// <summary>
        /// 恢复
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // The counter is shared by all parallel chunks, so it is only changed through
            // Interlocked; the value returned is however many rows were updated before completion,
            // cancellation or an exception.
            int mSuccessCount = 0;
            try
            {
                // A cancel that is already pending returns 0 before any database work starts.
                if (aProgress != null && aProgress.IsCancel) { return mSuccessCount; };

                // The database index depends only on the account, so it is resolved once and
                // reused by every chunk.
                var mIndex = DBKeyHelper.GetDBIndex(acc);

                // Chunking by AppConfig.TaskCount bounds the size of each IN-style select and
                // update issued below.
                var grouplist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(grouplist, (subList) =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // One select per chunk fetches only the columns in cColumnRestore for all IDs
                    // in that chunk.
                    var SelectCommand = ComponentPhoneEditor.Select(cColumnRestore.ToArray()).Where(ComponentPhoneEditor.ComponentID == subList.ToArray()).ExecuteDataReader(mIndex);
                    if (aProgress != null && aProgress.IsCancel) return;
                    List<long> aList = new List<long>();
                    // A chunk with no matching rows ends here without writing a batch tag.
                    if (SelectCommand.Item.Count <= 0) return;

                    foreach (var item in SelectCommand.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;
                            // Every thread advances the same Progress, so the read-increment-write
                            // runs under the lock; e.g. a value of 7 becomes 8 for this row, and
                            // without the lock two threads could both write 8.
                            lock (progressLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value += (1);
                                aProgress.SetValue(value);
                            }
                        }

                        var am_editor_tag = item.IntValue(ComponentPhoneEditor.EditorTag.VirtuleName);
                        // Rows whose editor tag is 6 are skipped: they are not updated, not
                        // counted and not tagged.
                        if (am_editor_tag == 6) continue;
                        var am_local_status = item.StringValue(ComponentPhoneEditor.LocalStatus.VirtuleName);
                        List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(am_local_status);
                        // Only rows whose local status lists an entry for the CallInterval column
                        // continue; every other row is left unchanged.
                        if (modelList.Exists(m => m.Column.Column == Prilarix.Data.V3.HuiChuan.ComponentIdeaEditor.CallInterval) == false) continue;
                        ParameterArray mRestoreParameters = new ParameterArray();
                        List<LocalStatusModel> ali_local_status = MyJson.Deserialize<List<LocalStatusModel>>(am_local_status);
                        LocalStatusModel mLocalStatusModel = null;
                        // Removes every CallInterval entry, not just the first; e.g. a list of two
                        // CallInterval entries and one other entry is left with just the other
                        // entry.
                        while ((mLocalStatusModel = ali_local_status.Find(m => m.Column.Column == ComponentIdeaEditor.CallInterval)) != null)
                            ali_local_status.Remove(mLocalStatusModel);
                        // The flag passed as false with each value is kept as written in these
                        // parameter additions.
                        mRestoreParameters.Add(ComponentPhoneEditor.EditorTag, 5, false);
                        mRestoreParameters.Add(ComponentPhoneEditor.Status, 17, false);

                        // Each row gets its own update keyed by its ComponentID; a negative result
                        // skips the row, so it is neither counted nor added to the batch tag.
                        if (ComponentPhoneEditor.Update(
                          mRestoreParameters.ParaArray
                          ).Where(
                          ComponentPhoneEditor.ComponentID == item.LongValue(ComponentIdeaEditor.ComponentID.VirtuleName)
                          ).ExecuteNonQuery(mIndex) < 0) continue;
                        // Collects this chunk's restored IDs so a single batch tag call can cover
                        // them after the loop.
                        aList.Add(item.LongValue(ComponentIdeaEditor.ComponentID.VirtuleName));
                        Interlocked.Increment(ref mSuccessCount);
                    }
                    // Runs once per chunk, after every row in it has been processed, tagging all
                    // collected IDs with the Restore tag type and batch upload type.
                    BSql.AddBatchTagNotRefresh(mIndex, aList, ETagType.Restore, ELocalMateriayType.ComponentPhone, BatchUploadType.Restore.GetHashCode());

                });

                // Parallel.ForEach blocks until every chunk has finished, so the count is complete
                // at this point.
                return mSuccessCount;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown from a parallel chunk, is logged, and the
                // partial count is returned instead of the exception being passed on.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(133452), ex);
                return mSuccessCount;
            }
        }








        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared by all chunks and changed only through Interlocked.Increment.
            var _SuccessCount = 0;
            try
            {
                // Cancellation is checked only before and after the parallel loop, never inside a
                // chunk.
                if (aProgress != null && aProgress.IsCancel) { return 0; };

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), subList =>
                {
                    // Each chunk derives the same index from the account.
                    var mIndex = DBKeyHelper.GetDBIndex(acc);
                    ParameterArray deleteParameters = new ParameterArray();
                    deleteParameters.Add(ComponentPhoneEditor.IsDeleted, true);

                    #region 代码重复
                    if (ComponentPhoneEditor.Update(
                          deleteParameters.ParaArray
                          ).Where(
                          ComponentPhoneEditor.ComponentID == subList.ToArray()
                          ).ExecuteNonQuery(mIndex) < 0)
                        Interlocked.Increment(ref _SuccessCount);
                    // The second update on the same IDs clears the deleted flag and sets status 5,
                    // so the two updates must run in this order.
                    ParameterArray aPara = new ParameterArray();
                    aPara.Add(ComponentPhoneEditor.IsDeleted, false);
                    aPara.Add(ComponentPhoneEditor.Status, 5);

                    // The local-status models are built once per chunk and then shared by every
                    // Add tag inserted for that chunk.
                    var mLocalStatusModels = LocalStatusModel.LocalStatusModels(
                       Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.LocalStatus, 0, "");

                    if (ComponentPhoneEditor.Update(
                        aPara.ParaArray
                        ).Where(
                        ComponentPhoneEditor.ComponentID == subList.ToArray()
                        ).ExecuteNonQuery(mIndex) < 0)
                        Interlocked.Increment(ref _SuccessCount);
                    // One Add tag is inserted per ID, and only inserts that return a positive
                    // result raise the count.
                    foreach (var aID in subList)
                    {
                        // 插入操作记录表
                        if (BTag.InsertTag(mIndex, aID, 0, 0, ETagType.Add, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentPhone, mLocalStatusModels) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                    }

                    #endregion

                }
                );

                if (aProgress != null && aProgress.IsCancel) { return 0; };

                // Runs once for the account after all chunks have completed.
                Prilarix.HuiChuan.Common.AddMaterialID.SetUUID(acc);

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Logs any exception and returns the count reached so far.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(133536), ex);
                return _SuccessCount;
            }
        }


    }
}
