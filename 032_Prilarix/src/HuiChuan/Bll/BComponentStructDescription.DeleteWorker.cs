/*
 * Deletes a batch of component struct descriptions by their component IDs and sorts each record by
 * its editor tag. Tag 0 rows are only counted. Tag 1 rows have their editor rows and component
 * list entries deleted. Any other tag gets update commands built from a joined component-list
 * query. Tags for the whole batch are removed at the end. A shared progress object lets callers
 * cancel and sums success counts across workers under a lock.
 */
using ComponentStructDescriptionData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LocalMateriayType = Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentStructDescription
    {
        private sealed partial class DeleteBatchWorker
        {
            /// <summary>
            /// Optional. When set, its IsCancel flag stops work at the batch start or between rows,
            /// and it receives the running success total.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Running count for this worker, combining tag 0 rows, deleted editor rows and updated
            /// rows.
            /// </summary>
            public int _SuccessCount;
            /// <summary>
            /// Database handle passed to every query, delete and update in the batch.
            /// </summary>
            public DBIndex _Index;
            internal void DeleteByIds(List<long> ids)
            {
                // A cancelled progress returns before any query runs, so nothing in the batch is
                // deleted or untagged.
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }
                var _Command = LocalMateriayType.ComponentStructDescriptionEditor.Select(
                    LocalMateriayType.ComponentStructDescriptionEditor.ComponentID,
                    LocalMateriayType.ComponentStructDescriptionEditor.EditorTag);
                // With null or empty ids no filter is applied, so every editor row is read.
                if (ids != null && ids.Count > 0)
                {
                    _Command.WhereBuilder = LocalMateriayType.ComponentStructDescriptionEditor.ComponentID == ids.ToArray();
                }
                var _DataReader = _Command.ExecuteDataReader(_Index);
                // Prepared here but only run for the tag-other IDs, filtered on the joined
                // description table's ComponentID.
                var _CommandComponentList = LocalMateriayType.ComponentList.Select(BComponentStructDescription.reportColumnsCache.ToArray());
                _CommandComponentList.LeftJoin(LocalMateriayType.ComponentStructDescription,
                        new ColumnPair(LocalMateriayType.ComponentList.ComponentId, LocalMateriayType.ComponentStructDescription.ComponentID));
                var ids1 = new List<long>();
                var ids2 = new List<long>();
                foreach (var a in _DataReader.Read())
                {
                    // Cancelling mid-read returns with nothing deleted, though tag 0 rows already
                    // counted stay in _SuccessCount.
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    // Example: IDs 1, 2 and 3 with tags 0, 1 and 2 give one success, ids1 = {2}
                    // and ids2 = {3}.
                    if ((int)a[LocalMateriayType.ComponentStructDescriptionEditor.EditorTag] == 0)
                    {
                        Interlocked.Increment(ref _SuccessCount); // 线程安全的方式增加_SuccessCount
                    }
                    else if ((int)a[LocalMateriayType.ComponentStructDescriptionEditor.EditorTag] == 1)
                    {
                        ids1.Add((long)a[LocalMateriayType.ComponentStructDescriptionEditor.ComponentID]);
                    }
                    else
                    {
                        ids2.Add((long)a[LocalMateriayType.ComponentStructDescriptionEditor.ComponentID]);
                    }
                }
                var deletedCount = 0;
                if (ids1.Count > 0)
                {
                    deletedCount = ComponentStructDescriptionQueries.DeleteEditorRows(_Index, ids1);
                    // Zero or fewer deleted rows is logged, but the component list delete still
                    // runs.
                    if (deletedCount <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184368));
                    }
                    BComponentList.Delete(_Index, ids1);
                    _SuccessCount += deletedCount;
                }

                if (ids2.Count > 0)
                {
                    _CommandComponentList.WhereBuilder = LocalMateriayType.ComponentStructDescription.ComponentID == ids2.ToArray();
                    var _DataReade = _CommandComponentList.ExecuteDataReader(_Index);
                    var updateCommands = new List<Command>();
                    foreach (var a in _DataReade.Read())
                    {
                        // Builds one update per joined row. Null results are skipped, so no
                        // command is sent for those rows.
                        var updateCommand = ComponentStructDescriptionQueries.CreateUpdateCommand(a, (long)a[LocalMateriayType.ComponentStructDescription.ComponentID]);
                        if (updateCommand != null)
                        {
                            updateCommands.Add(updateCommand);
                        }
                    }
                    if (updateCommands.Count > 0)
                    {
                        var updatedCount = Operation.ExecuteNonQuery(_Index, updateCommands.ToArray());
                        _SuccessCount += updatedCount;
                    }
                    // The total is pushed to the shared progress only on this branch. It adds this
                    // worker's count to the current value, and the lock keeps concurrent workers
                    // from losing each other's additions.
                    if (aProgress != null)
                    {
                        lock (BComponentStructDescription.emptyValueText) // 线程内统计
                        {
                            var aSuccessCount = MyConvert.ToInt(aProgress.Value, 0);
                            aSuccessCount += _SuccessCount;
                            aProgress.SetValue(aSuccessCount);// 回调
                        }
                    }
                }
                // Tags are removed for the original ids list, including the IDs of tag 0 rows.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentStructDescription, true, null);
            }
        }

        private sealed class AccountFilter
        {
            public long AccountId;

            /// <summary>
            /// True when the item's Aid equals AccountId.
            /// </summary>
            internal bool MatchesAccount(AccItem a)
            {
                return a.Aid == AccountId;
            }
        }
    }
}
