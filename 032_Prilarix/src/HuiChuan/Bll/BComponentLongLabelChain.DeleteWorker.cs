/*
 * Processes one batch of editor ids for a delete or revert pass, keyed on each row's EditorTag.
 * Rows still at Default only count as successes; rows tagged Add are removed from the editor table
 * and from the component list; rows with any other tag are restored from the base
 * ComponentLongLabelChain data through a left join and batched update commands. Success counts go
 * to the shared _SuccessCount through Interlocked and, when the batch had rows to restore, to the
 * progress value under a lock. Tags for the ids are deleted last, so a cancel returns before any
 * tag is removed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ComponentLongLabelChainHelpers;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentLongLabelChain
    {
        private sealed partial class BatchProgress
        {
            /// <summary>
            /// Cancellation is checked before the query and before each row, and returning early
            /// skips all deletes, restores and tag removal for this batch.
            /// </summary>
            internal void ProcessAndDeleteLabels(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                //获取ComponentLongLabelChainEditor数据
                Command command_select = ComponentLongLabelChainEditor.Select(ComponentLongLabelChainEditor.ComponentID, ComponentLongLabelChainEditor.EditorTag);
                // With a null or empty list no condition is set, so every editor row is read.
                if (ids != null && ids.Count > 0)
                {
                    command_select.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == ids.ToArray();
                }
                DataReader reader = command_select.ExecuteDataReader(_Index);
                //表聚合查询
                Command leftJoinTable = ComponentList.Select(CutSelectColumns.ToArray());
                leftJoinTable.LeftJoin(ComponentLongLabelChain, new ColumnPair(ComponentList.ComponentId, ComponentLongLabelChain.ComponentID));
                List<long> newids = new List<long>();
                List<long> editorUpIds = new List<long>();
                int batchSuccess = 0;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    int _EditorTag = (int)item[ComponentLongLabelChainEditor.EditorTag];
                    // A Default tag means the row has no pending edit, so it is counted as done
                    // without any database work.
                    if (_EditorTag == (int)Prilarix.HuiChuan.ETagType.Default)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        batchSuccess++;
                        continue;
                    }
                    else if (_EditorTag == (int)Prilarix.HuiChuan.ETagType.Add)
                    {
                        // Rows added only in the editor have no base row to return to, so they are
                        // collected for outright deletion.
                        newids.Add((long)item[ComponentLongLabelChainEditor.ComponentID]);
                    }
                    else
                    {
                        // Any other tag, for example Delete from MarkAsDeleted, marks a row that
                        // is reverted from its base copy.
                        editorUpIds.Add((long)item[ComponentLongLabelChainEditor.ComponentID]);
                        continue;
                    }
                }
                int deleteNum = 0;
                int updateNums = 0;
                if (newids.Count > 0)
                {
                    // The editor rows are removed first, and the logged error covers the case
                    // where none were deleted; the component list entries are removed afterwards
                    // either way.
                    deleteNum = ComponentChainQueries.DeleteByIds(_Index, newids);
                    if (deleteNum <= 0)
                    {
                        AppLogger.Logger.Error("错误信息1");
                    }
                    BComponentList.Delete(_Index, newids);
                    // Only the editor rows actually deleted count toward success, not the number
                    // of ids requested.
                    Interlocked.Add(ref _SuccessCount, deleteNum);
                    batchSuccess += deleteNum;
                }

                if (editorUpIds.Count > 0)
                {
                    // Filters the base side of the left join to the ids being restored, so each
                    // returned row carries the values to copy back.
                    leftJoinTable.WhereBuilder = ComponentLongLabelChain.ComponentID == editorUpIds.ToArray();
                    DataReader updateEditorReader = leftJoinTable.ExecuteDataReader(_Index);
                    List<Command> updateCommands = new List<Command>();
                    foreach (var copyItem in updateEditorReader.Read())
                    {
                        var updateCommand = ComponentChainQueries.CreateUpdateCommand(copyItem, (long)copyItem[ComponentLongLabelChain.ComponentID]);
                        if (updateCommand != null)
                        {
                            updateCommands.Add(updateCommand);
                        }
                    }
                    if (updateCommands.Count > 0)
                    {
                        // All restore updates go to the database in one call, and its affected-row
                        // total is what counts as success.
                        updateNums = Operation.ExecuteNonQuery(_Index, updateCommands.ToArray());
                        Interlocked.Add(ref _SuccessCount, updateNums);
                        batchSuccess += updateNums;
                    }
                    if (aProgress != null)
                    {
                        // The read, add and write of the progress value is not atomic, so the lock
                        // stops two threads running this at once from losing an increment.
                        lock (CopyHeaderText)
                        {
                            int _Value = MyConvert.ToInt(aProgress.Value, 0);
                            // Adds this batch's share of the success count. For example, if the
                            // value is 10 and this batch counted 3, progress becomes 13.
                            _Value += batchSuccess;
                            aProgress.SetValue(_Value);
                        }
                    }
                }
                // Removes the ComponentLongLabelChain tags for the ids passed in, including the
                // Default rows that needed no other change.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentLongLabelChain, true, null);
            }
        }
    }
}
