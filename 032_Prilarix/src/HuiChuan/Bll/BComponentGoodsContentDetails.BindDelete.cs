/*
 * Applies a chosen binding level and binding IDs to batches of component goods content editor
 * rows, and undoes local edits for batches of those rows. Each context method takes one batch of
 * IDs and checks the shared progress object for cancellation before and during its read. It
 * collects commands while reading, then runs each list in one ExecuteNonQuery call. Success counts
 * and progress values are shared fields updated under locks or with Interlocked, which keeps
 * concurrent batches from losing increments. ColumnFilter holds a column name for predicate
 * methods over LocalStatusModel entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ComponentGoodsContent;
using Diagnostics;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using EEditorStatus = Prilarix.HuiChuan.ETagType; // the editor tag (Normal 0, Insert 1, Update 2) is ETagType

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsContentDetails
    {
        private sealed partial class BindContext
        {
            /// <summary>
            /// Processes one batch. Rows whose level and bindings already match aBindLevel and
            /// aBindIDs are left alone, and every other row gets an update to both values plus a
            /// tag command. A cancellation at any point returns without running the commands
            /// already collected for the batch.
            /// </summary>
            internal void UpdateComponentBindings(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var reader = BuildSelectCommand(ids, new Data.V3.Column[] { Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings, Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel })
                    .ExecuteDataReader(_Index);
                // Editor-table updates. Their affected-row total is what feeds _SuccessCount.
                List<Data.V3.Command> list = new List<Data.V3.Command>();
                // Tag commands, one per changed row. They run after the editor updates and are not
                // counted as successes.
                List<Data.V3.Command> list2 = new List<Data.V3.Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Both checks must pass for a row to be skipped. The bindings check runs only
                    // when the level already matches, so a level mismatch alone marks the row for
                    // update.
                    var isNeed = BTag.CheckValue(Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel, item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel], (int)aBindLevel);
                    if (isNeed)
                    {
                        var tempBinding = item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings];
                        isNeed = BTag.CheckValue(Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings, tempBinding, aBindIDs);
                    }
                    if (isNeed)
                    {
                        continue;
                    }
                    // The parameters always set both the level and the bindings, even when only
                    // one of them differs.
                    var p = new Data.V3.ParameterArray();
                    BTag.GetParameter(Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel, (int)aBindLevel, ref p);
                    BTag.GetParameter(Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings, aBindIDs, ref p);
                    var oldStatus = (EEditorStatus)(int)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag];
                    // A Normal row is retagged as Update so it shows as locally changed. Insert
                    // and Update tags are left unchanged.
                    if (oldStatus == EEditorStatus.Normal)
                    {
                        p.Add(Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag, (int)EEditorStatus.Update, false);
                    }
                    list.Add(Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.Update(p, Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (string)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID]));

                    // Chooses the tag command. An unbound row gets a new tag of type Update;
                    // otherwise its existing tag is updated with the editor tag as it was read,
                    // before this batch changed it.
                    bool isUnbound = IsUnbound(_Index, item);
                    var localStatus = (string)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus];
                    if (isUnbound)
                    {
                        list2.Add(BTag.InsertTagCommand((long)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], 0, 0, ETagType.Update,
                            ELocalMateriayType.ComponentGoodsContentDetails, localStatus));
                    }
                    else
                    {
                        list2.Add(BTag.UpdateTagCommand((long)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], ELocalMateriayType.ComponentGoodsContentDetails,
                            (int)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag],
                            localStatus));
                    }
                }
                if (list.Count > 0)
                {
                    // ExecuteNonQuery returns the number of rows affected. Adding it to
                    // _SuccessCount is guarded by the same lock as the progress update below.
                    var successCount = Prilarix.Data.V3.Operation.ExecuteNonQuery(_Index, list.ToArray());
                    lock (FilterText)
                    {
                        _SuccessCount += successCount;
                    }
                }
                if (list2.Count > 0)
                {
                    Prilarix.Data.V3.Operation.ExecuteNonQuery(_Index, list2.ToArray());
                }
                // Progress moves by the batch size, not by the rows changed, so skipped rows still
                // count toward completion.
                lock (FilterText)
                {
                    if (aProgress != null)
                    {
                        // Example: with progress at 100, a batch of 50 IDs in which only 10 rows
                        // changed moves progress to 150.
                        int oldValue = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                        oldValue += ids.Count;
                        aProgress.SetValue(oldValue);
                    }
                }
            }
        }

        /// <summary>
        /// Holds a column name for predicates over LocalStatusModel. Both methods do the same
        /// ordinal, case-sensitive string comparison against ValidColumn, so a null ValidColumn
        /// matches only a null ColumnName.
        /// </summary>
        private sealed class ColumnFilter
        {
            public string ValidColumn;

            internal bool IsValidColumnName(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidColumnNameAlt(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }

        /// <summary>
        /// Per-batch state for undoing editor rows: the shared progress, the success total updated
        /// with Interlocked, and the database index that commands run against.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            public int _SuccessCount;
            public Data.V3.DBIndex _Index;

            /// <summary>
            /// Sorts the batch by EditorTag. Normal rows need nothing and count as successes,
            /// Insert rows are deleted from both the details and the component list, and all other
            /// rows are restored from joined component list and details data. Tags for the given
            /// IDs are deleted last.
            /// </summary>
            internal void DeleteComponentGoods(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var command = Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor
                    .Select(Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID, Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag);
                // With a null or empty ids list no filter is set, so the read covers every editor
                // row.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == ids.ToArray();
                }
                var reader = command.ExecuteDataReader(_Index);
                // Built before the read but run only for the restore group, once its WHERE clause
                // is set.
                var syncCommand = Data.V3.HuiChuan.ComponentList.Select(AuxColumns.ToArray());
                syncCommand.LeftJoin(Data.V3.HuiChuan.ComponentGoodsContentDetails,
                    new Data.V3.ColumnPair(Data.V3.HuiChuan.ComponentList.ComponentId, Data.V3.HuiChuan.ComponentGoodsContentDetails.ComponentID));
                List<long> normalIds = new List<long>(), existsCommandIds = new List<long>();
                int unchangedCount = 0;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Example: a batch with 2 Normal, 3 Insert and 1 Update row adds 2 to the
                    // success total here. The delete count and the update count are added below.
                    if ((EEditorStatus)(int)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag] == EEditorStatus.Normal)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        unchangedCount++;
                    }
                    else if ((EEditorStatus)(int)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag] == EEditorStatus.Insert)
                    {
                        normalIds.Add((long)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID]);
                    }
                    else
                    {
                        existsCommandIds.Add((long)item[Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID]);
                    }
                }

                int count = 0;
                if (normalIds.Count > 0)
                {
                    // A count of zero or less only logs an error. The component list rows are
                    // still deleted and the count is still added.
                    count = ComponentGoodsContentDataAccess.DeleteByIds(_Index, normalIds);
                    if (count <= 0) AppLogger.Logger.Error("清理ComponentGoodsContentDetails失败请检查");
                    BComponentList.Delete(_Index, normalIds);
                    Interlocked.Add(ref _SuccessCount, count);
                }
                int count2 = 0;
                if (existsCommandIds.Count > 0)
                {
                    // Restricts the joined read to the rows that carried neither a Normal nor an
                    // Insert tag.
                    syncCommand.WhereBuilder = Data.V3.HuiChuan.ComponentGoodsContentDetails.ComponentID == existsCommandIds.ToArray();
                    var syncReader2 = syncCommand.ExecuteDataReader(_Index);
                    List<Data.V3.Command> commands = new List<Data.V3.Command>();
                    foreach (var item in syncReader2.Read())
                    {
                        // CreateUpdateCommand can return null for a row, which drops that row from
                        // the restore and from count2.
                        var updateCommand = ComponentGoodsContentDataAccess.CreateUpdateCommand(item, (long)item[Data.V3.HuiChuan.ComponentGoodsContentDetails.ComponentID]);
                        if (updateCommand != null)
                        {
                            commands.Add(updateCommand);
                        }
                    }
                    if (commands.Count > 0)
                    {
                        count2 = Data.V3.Operation.ExecuteNonQuery(_Index, commands.ToArray());
                        Interlocked.Add(ref _SuccessCount, count2);
                    }
                    lock (StatusText)
                    {
                        if (aProgress != null)
                        {
                            int oldValue = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                            // This adds this batch's successes, and it only runs when some rows
                            // needed restoring.
                            oldValue += unchangedCount + count + count2;
                            aProgress.SetValue(oldValue);
                        }
                    }
                }
                // Reached only when the batch was not cancelled, including when no rows were read.
                // It clears the tags for the IDs that were passed in.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentGoodsContentDetails);
            }
        }
    }
}
