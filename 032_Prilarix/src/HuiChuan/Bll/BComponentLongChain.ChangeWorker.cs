/*
 * Applies pending long-chain editor changes for a batch of component IDs against the database
 * behind _Index. It reads each editor row with its EditorTag and handles it by tag: tag 0 needs no
 * sync and counts as done, tag 1 deletes the component from the long-chain table and the component
 * list, and any other tag rebuilds the component's joined component-list and long-chain rows into
 * update commands. Successes go into the shared _SuccessCount, and the batch total advances the
 * progress value. Tags for the batch's IDs are removed last.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ComponentLongChainData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentLongChain
    {
        private sealed partial class BatchProgressState
        {
            /// <summary>
            /// Optional; when null, cancellation checks and progress reporting are skipped.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            public Prilarix.Data.V3.DBIndex _Index;
            /// <summary>
            /// Running total across batches, changed only through Interlocked so concurrent calls
            /// on this state can all add to it.
            /// </summary>
            public int _SuccessCount;
            /// <summary>
            /// 批量删除
            /// </summary>
            /// <param name="ids"></param>
            internal void ApplyComponentChanges(List<long> ids)
            {
                // Checked before any query, so a cancelled run issues none.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command command = HuiChuan.ComponentLongChainEditor.Select(
                    HuiChuan.ComponentLongChainEditor.ComponentID,
                        ComponentLongChainEditor.EditorTag
                    );

                // A null or empty list leaves the query unfiltered, so every editor row is
                // processed.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = (HuiChuan.ComponentLongChainEditor.ComponentID == ids.ToArray());
                }

                var reader = command.ExecuteDataReader(_Index);


                // Built before the loop but executed only for the edit case, after its filter is
                // set.
                Command sselect = HuiChuan.ComponentList.Select(ReportColumns.ToArray());

                sselect.LeftJoin(HuiChuan.ComponentLongChain,
                    new ColumnPair(ComponentList.ComponentId, HuiChuan.ComponentLongChain.ComponentID));

                List<long> isInsterts = new List<long>();
                List<long> isEditors = new List<long>();
                // Local total for this call only, used to advance the progress value by this
                // batch's share.
                int batchSuccess = 0;
                foreach (var aRow in reader.Read())
                {
                    // Returning here skips all deletes, updates and the final tag removal for this
                    // batch, though tag-0 rows already counted stay in _SuccessCount.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Example: tags 0, 1 and 2 for IDs 5, 6 and 7 give one immediate success,
                    // queue 6 for deletion and queue 7 for update.
                    if (((int)aRow[ComponentLongChainEditor.EditorTag]) == 0)
                    {
                        //根本不用同步
                        Interlocked.Increment(ref _SuccessCount);
                        batchSuccess++;
                    }
                    else if (((int)aRow[ComponentLongChainEditor.EditorTag]) == 1) //删除新增
                    {
                        isInsterts.Add((long)aRow[HuiChuan.ComponentLongChainEditor.ComponentID]);
                    }
                    else
                    {
                        isEditors.Add((long)aRow[HuiChuan.ComponentLongChainEditor.ComponentID]);
                    }
                }

                int pInsert = 0;   //可以直接删除的数量
                if (isInsterts.Count > 0)
                {
                    pInsert = ComponentLongChainQueries.DeleteComponentsByIds(_Index, isInsterts);
                    // A zero or negative count is only logged; the component-list delete below
                    // still runs.
                    if (pInsert <= 0)
                    {
                        AppLogger.Logger.Error(ELanguage.DeleteNoNothing.Language());
                    }
                    BComponentList.Delete(_Index, isInsterts);
                    // The count comes from affected rows, so it can differ from isInsterts.Count.
                    Interlocked.Add(ref _SuccessCount, pInsert);
                    batchSuccess += pInsert;

                }


                int pEdit = 0;     //还要删除DataTag不为1的。
                if (isEditors.Count > 0)
                {
                    sselect.WhereBuilder = (HuiChuan.ComponentLongChain.ComponentID == isEditors.ToArray());
                    DataReader reader2 = sselect.ExecuteDataReader(_Index);

                    List<Command> commands = new List<Command>();
                    foreach (var R in reader2.Read())
                    {
                        // Rows for which no update command is built are skipped.
                        var command1 = ComponentLongChainQueries.BuildComponentUpdate(R, (long)R[HuiChuan.ComponentLongChain.ComponentID]);
                        if (command1 != null)
                        {
                            commands.Add(command1);
                        }
                    }
                    if (commands.Count > 0)
                    {
                        // The combined affected-row count of all commands is what gets counted.
                        pEdit = Operation.ExecuteNonQuery(_Index, commands.ToArray());
                        Interlocked.Add(ref _SuccessCount, pEdit);
                        batchSuccess += pEdit;
                    }

                    if (aProgress != null)
                    {
                        lock (ReplaceLockKey)
                        {
                            // Read, add and write happen under the lock so concurrent batches
                            // don't lose each other's additions.
                            int sValue = MyConvert.ToInt(aProgress.Value, 0);
                            // Only this batch's share is added, and only when edited rows were
                            // present.
                            sValue += batchSuccess;
                            aProgress.SetValue(sValue);
                        }
                    }
                }

                // Receives the ids argument exactly as given, after both the delete and edit
                // steps.
                BTag.DeleteTag(_Index, ids, Model.ELocalMateriayType.ComponentLongChain, true, null);
            }
        }
    }
}
