/*
 * Reconciles goods-card editor rows for a batch of ids inside a progress-tracking worker. Each row
 * is classified by EditorTag: tag 0 is counted as already in sync, and tag 1 rows are deleted from
 * the editor table and the component list. Rows with any other tag are overwritten from the joined
 * ComponentGoodsCard data. Counts go into the shared _SuccessCount through Interlocked and into
 * aProgress, and the tags for the ids are deleted last.
 */
using ComponentEditors;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Tables = Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll {
    public partial class BComponentGoodsCard {
        private sealed partial class BatchProgressState {
            /// <summary>
            /// 同步编辑器中的组合卡
            /// </summary>
            /// <param name="ids"></param>
            internal void SyncComponentGoodsCards(List<long> ids) {
                // A cancelled batch returns before any query runs. Cancellation during the scan
                // below also returns before any delete, update or tag removal.
                if (aProgress != null && aProgress.IsCancel) {
                    return;
                }
                int deletedCount = 0;
                int updatedCount = 0;
                int unchangedCount = 0;
                Command cmd;
                Command cmdSog;
                DataReader rd;
                cmd = Tables.ComponentGoodsCardEditor.Select(Tables.ComponentGoodsCardEditor.ComponentID, Tables.ComponentGoodsCardEditor.EditorTag);
                // With a null or empty list no filter is set, so every editor row is scanned.
                if (ids != null && ids.Count > 0) {
                    cmd.WhereBuilder = Tables.ComponentGoodsCardEditor.ComponentID == ids.ToArray();
                }
                rd = cmd.ExecuteDataReader(_Index);
                // Prepared now but run only for the rows to overwrite. The left join places each
                // component's card columns beside the ReportColumns.
                cmdSog = Tables.ComponentList.Select(ReportColumns.ToArray());
                cmdSog.LeftJoin(Tables.ComponentGoodsCard, new ColumnPair(Tables.ComponentList.ComponentId, Tables.ComponentGoodsCard.ComponentID));
                List<long> listSog = new List<long>();
                List<long> listNotSog = new List<long>();
                foreach (DataReaderItem rdItem in rd.Read()) {
                    if (aProgress != null && aProgress.IsCancel) {
                        return;
                    }
                    // Example: tags 0, 1 and 3 for ids 10, 11 and 12 give one unchanged success
                    // for 10, listSog [11] and listNotSog [12].
                    if ((int)rdItem[Tables.ComponentGoodsCardEditor.EditorTag] == 0) {
                        Interlocked.Increment(ref _SuccessCount);
                        unchangedCount++;
                    } else if ((int)rdItem[Tables.ComponentGoodsCardEditor.EditorTag] == 1) {
                        listSog.Add((long)rdItem[Tables.ComponentGoodsCardEditor.ComponentID]);
                    } else {
                        listNotSog.Add((long)rdItem[Tables.ComponentGoodsCardEditor.ComponentID]);
                    }
                }
                if (listSog.Count > 0) {
                    // A non-positive count is only logged. The component-list rows are still
                    // deleted, and the count, even if zero, is added to the success total.
                    deletedCount = EditorQueries.DeleteComponentRows(_Index, listSog);
                    if (deletedCount <= 0) {
                        AppLogger.Logger.Error("删除SComponentGoodsCardEditor失败");
                    }
                    BComponentList.Delete(_Index, listSog);
                    Interlocked.Add(ref _SuccessCount, deletedCount);
                }
                if (listNotSog.Count > 0) {
                    // The filter is on ComponentGoodsCard.ComponentID, so components without a
                    // card row drop out despite the left join.
                    cmdSog.WhereBuilder = Tables.ComponentGoodsCard.ComponentID == listNotSog.ToArray();
                    var rds = cmdSog.ExecuteDataReader(_Index);
                    List<Command> sqlListPub = new List<Command>();
                    foreach (var item in rds.Read()) {
                        var sqlItem = EditorQueries.CreateEditorUpdateFromCard(item, (long)item[Tables.ComponentGoodsCard.ComponentID]);
                        if (sqlItem != null) {
                            sqlListPub.Add(sqlItem);
                        }
                    }
                    if (sqlListPub.Count > 0) {
                        // All updates run in one call, and the count it returns is what is added
                        // to the totals.
                        updatedCount = Operation.ExecuteNonQuery(_Index, sqlListPub.ToArray());
                        Interlocked.Add(ref _SuccessCount, updatedCount);
                    }
                    if (aProgress != null) {
                        lock (CopyTitleText) {
                            // The read, add and write of the progress value all happen under the
                            // lock, so callers locking CopyTitleText cannot interleave between
                            // them.
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value += unchangedCount + deletedCount + updatedCount;
                            aProgress.SetValue(value);
                        }
                    }
                }
                // Runs after both branches with the original ids, which may be null or empty.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentGoodsCard, true, null);
            }
        }
    }
}
