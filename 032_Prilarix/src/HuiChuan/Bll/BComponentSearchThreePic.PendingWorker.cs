/*
 * Reconciles editor rows for a batch of component ids. ProcessPendingComponents reads each row's
 * EditorTag, counts tag 0 rows as done and deletes tag 1 rows from the editor table and through
 * BComponentList. It refreshes all other rows from ComponentSeacherThreePic in one batched call.
 * Counts go into the shared _SuccessCount through Interlocked and into aProgress under the
 * LocalStatusKey lock, and the tags for the ids are removed at the end. A cancellation seen before
 * or during the read loop returns before any write. AccountIdFilter holds an account id and
 * matches AccItem entries with the same Aid.
 */
using ComponentSearchData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentSearchThreePic
    {
        private sealed partial class BatchState
        {
            /// <summary>
            /// Optional. When null, cancellation is never checked and progress is not advanced.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            public Prilarix.Data.V3.DBIndex _Index;
            /// <summary>
            /// Updated only through Interlocked, so increments stay atomic if several threads share
            /// this object.
            /// </summary>
            public int _SuccessCount;
            /// <summary>
            /// 检测被删除的物料，并执行删除
            /// </summary>
            /// <param name="ids">有效的物料id</param>
            internal void ProcessPendingComponents(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var aCommand = HuiChuan.ComponentSeacherThreePicEditor.Select(HuiChuan.ComponentSeacherThreePicEditor.ComponentID, HuiChuan.ComponentSeacherThreePicEditor.EditorTag);
                // A null or empty ids list assigns no condition to the select.
                if (ids != null && ids.Count > 0)
                {
                    aCommand.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == ids.ToArray();
                }
                var aDataReader = aCommand.ExecuteDataReader(_Index);
                // The left join from ComponentList exposes the source row under
                // ComponentSeacherThreePic column names, which CreateUpdateCommand reads.
                var aNextCommand = HuiChuan.ComponentList.Select(PasteColumns.ToArray());
                aNextCommand.LeftJoin(HuiChuan.ComponentSeacherThreePic, new ColumnPair(HuiChuan.ComponentList.ComponentId, HuiChuan.ComponentSeacherThreePic.ComponentID));
                List<long> list = new List<long>();
                List<long> updateList = new List<long>();
                int batchSuccess = 0;
                foreach (var aItem in aDataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Returning here skips the delete, refresh and tag removal, but counts
                        // already added to _SuccessCount for tag 0 rows stay added.
                        return;
                    }

                    // The cast unboxes, so EditorTag must come back as int. For example, tags 0, 1
                    // and 3 go to the success count, the delete list and the refresh list
                    // respectively.
                    if ((int)aItem[HuiChuan.ComponentSeacherThreePicEditor.EditorTag] == 0)
                    {
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                        batchSuccess++;
                    }
                    else if ((int)aItem[HuiChuan.ComponentSeacherThreePicEditor.EditorTag] == 1)
                    {
                        list.Add((long)aItem[HuiChuan.ComponentSeacherThreePicEditor.ComponentID]);
                    }
                    else
                    {
                        updateList.Add((long)aItem[HuiChuan.ComponentSeacherThreePicEditor.ComponentID]);
                    }
                }
                //删除
                int deleteCount = 0;
                if (list.Count > 0)
                {
                    deleteCount = ComponentSearchRepository.DeleteComponents(_Index, list);
                    if (deleteCount <= 0)
                    {
                        AppLogger.Logger.Error($"物料库删除失败；失败的localID：{HuiChuan.ComponentSeacherThreePicEditor.ComponentID.ToString()}");
                    }
                    // The same ids are also passed to BComponentList.Delete after the editor rows
                    // are removed.
                    BComponentList.Delete(_Index, list);
                    System.Threading.Interlocked.Add(ref _SuccessCount, deleteCount);
                    batchSuccess += deleteCount;
                }
                //更新线上的物料
                int updateCount = 0;
                if (updateList.Count > 0)
                {
                    // Filtering on the joined table's ComponentID keeps only components that have
                    // a ComponentSeacherThreePic row.
                    aNextCommand.WhereBuilder = HuiChuan.ComponentSeacherThreePic.ComponentID == updateList.ToArray();
                    var aDataReader1 = aNextCommand.ExecuteDataReader(_Index);
                    List<Command> cs = new List<Command>();
                    foreach (var aItem in aDataReader1.Read())
                    {
                        var aNewCommand = ComponentSearchRepository.CreateUpdateCommand(aItem, (long)aItem[HuiChuan.ComponentSeacherThreePic.ComponentID]);
                        if (aNewCommand != null)
                        {
                            cs.Add(aNewCommand);
                        }
                    }
                    if (cs.Count > 0)
                    {
                        // All refresh commands run in one Operation.ExecuteNonQuery call, and its
                        // result is added to both counters.
                        updateCount = Operation.ExecuteNonQuery(_Index, cs.ToArray());
                        System.Threading.Interlocked.Add(ref _SuccessCount, updateCount);
                        batchSuccess += updateCount;

                    }
                    // The unbraced if guards the whole lock block. The lock turns the read, add
                    // and SetValue into one step, so for example a value of 40 plus a batchSuccess
                    // of 5 is written as 45 without another batch's addition being lost.
                    if (aProgress != null)
                    lock (LocalStatusKey)
                    {
                        var aNowValue = MyConvert.ToInt(aProgress.Value, 0);
                        aNowValue += batchSuccess;
                        aProgress.SetValue(aNowValue);
                    }
                }

                //删除tag
                BTag.DeleteTag(_Index, ids, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentSearchThreePic, true, null);
            }
        }

        /// <summary>
        /// IsSameAccount returns true for an AccItem whose Aid equals AccountId, so an instance can
        /// serve as a match predicate.
        /// </summary>
        private sealed class AccountIdFilter
        {
            public long AccountId;

            internal bool IsSameAccount(AccItem item)
            {
                return item.Aid == AccountId;
            }
        }
    }
}
