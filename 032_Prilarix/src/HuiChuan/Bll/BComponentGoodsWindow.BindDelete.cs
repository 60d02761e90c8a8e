/*
 * Applies two batched edits to component goods window editor rows through the DBIndex in _Index.
 * BindContext.UpdateBindingBatch reads a batch of rows, skips those already at aBindLevel with
 * aBindIDs, and queues a field update plus a tag insert or update for each remaining row.
 * ComponentRemover.RemoveComponents sorts rows by EditorTag: Synced rows are only counted, New
 * rows are deleted outright, and the rest are rewritten from a ComponentList join, with their tags
 * dropped last. Callers set aProgress, _Index and _SuccessCount first, and both methods add to
 * _SuccessCount and advance aProgress under a lock or with Interlocked.
 */
using System;
using Prilarix.Data.V3;
using Huichuan = Prilarix.Data.V3;
using System.Collections.Generic;
using Prilarix.Common;
using System.Linq;
using ComponentGoodsWindowData;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using System.Threading;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using EDataEditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsWindow
    {
        private sealed partial class BindContext
        {
            public Prilarix.Common.Progress aProgress;
            public Prilarix.Data.V3.DBIndex _Index;
            /// <summary>
            /// Running total of rows changed by the update commands, summed across batches under
            /// the CopyStatusText lock.
            /// </summary>
            public int _SuccessCount;
            /// <summary>
            /// Handles one batch of component IDs. A cancel detected at entry or inside the row
            /// loop returns before anything is executed, so the commands queued so far are dropped.
            /// </summary>
            internal void UpdateBindingBatch(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var reader = BuildEditorSelect(ids, new Column[] { Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentBindings, Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentLevel }).ExecuteDataReader(_Index);
                var updateCommands = new List<Command>();
                var tagCommands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var level = item[Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentLevel];
                    // A row is skipped only when both its level and its bindings already match the
                    // target. A row with the right level but different bindings is still
                    // rewritten.
                    if (BTag.CheckValue(Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentLevel, level, (int)aBindLevel))
                    {
                        var bindId = item[Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentBindings];
                        if (BTag.CheckValue(Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentBindings, bindId, aBindIDs))
                            continue;//现在就是这样的
                    }
                    var pEdit = new ParameterArray();
                    BTag.GetParameter(Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentLevel, (int)aBindLevel, ref pEdit, true);
                    BTag.GetParameter(Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentBindings, aBindIDs, ref pEdit, true);
                    // A row that was Synced is re-marked as Update. Rows with any other tag keep
                    // that tag.
                    if ((int)item[Huichuan.HuiChuan.ComponentGoodsWindowEditor.EditorTag] == (int)EDataEditorTag.Synced)
                        pEdit.Add(Huichuan.HuiChuan.ComponentGoodsWindowEditor.EditorTag, (int)EDataEditorTag.Update, false);
                    // Each update is limited to the single row with this row's ComponentID.
                    updateCommands.Add(Huichuan.HuiChuan.ComponentGoodsWindowEditor.Update(pEdit, Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentID == (long)item[Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentID]));

                    // The tag command uses the EditorTag as it was read, before the change queued
                    // in pEdit. A new tag is inserted as Update when the row has none; otherwise
                    // the existing tag is updated.
                    var nFlag = HasNoEditorTag(_Index, item);
                    var localStatus = (string)item[Huichuan.HuiChuan.ComponentGoodsWindowEditor.LocalStatus];
                    if (nFlag)
                        tagCommands.Add(BTag.InsertTagCommand((long)item[Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsWindow, localStatus));
                    else
                        tagCommands.Add(BTag.UpdateTagCommand((long)item[Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentID], ELocalMateriayType.ComponentGoodsWindow, (int)item[Huichuan.HuiChuan.ComponentGoodsWindowEditor.EditorTag], localStatus));
                }

                // All updates in the batch go out in one ExecuteNonQuery call, and its
                // affected-row count is added to the shared total.
                if (updateCommands.Count > 0)
                {
                    var r = Operation.ExecuteNonQuery(_Index, updateCommands.ToArray());
                    lock (CopyStatusText)
                    {
                        _SuccessCount += r;
                    }
                }
                // Tag commands run after the updates and do not affect _SuccessCount.
                if (tagCommands.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, tagCommands.ToArray());
                }

                lock (CopyStatusText)
                {
                    if (aProgress != null)
                    {
                        // Progress is read as an int, falling back to 0, and advanced by the full
                        // batch size, skipped rows included. For a batch of 50 IDs with 10 already
                        // bound, progress rises by 50 while _SuccessCount rises by the 40 rows
                        // updated.
                        var iValue = MyConvert.ToInt(aProgress.Value, 0);
                        iValue += ids.Count;
                        aProgress.SetValue(iValue);
                    }
                }
            }
        }

        private sealed class ValidColumnContext
        {
            public string ValidColumn;

            /// <summary>
            /// Both predicates return true when ColumnName equals ValidColumn under ordinal,
            /// case-sensitive string equality.
            /// </summary>
            internal bool MatchesValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool MatchesValidColumnDuplicate(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }

        private sealed class ComponentRemover
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// (删除)小插件商品窗口的数据
            /// </summary>
            /// <param name="ids"></param>
            internal void RemoveComponents(List<long> ids)
            {
                // A cancel detected here or inside the row loop returns before any delete, update
                // or tag removal runs.
                if (aProgress != null && aProgress.IsCancel)
                    return;
                Command command = Huichuan.HuiChuan.ComponentGoodsWindowEditor.Select(Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentID, Huichuan.HuiChuan.ComponentGoodsWindowEditor.EditorTag);
                // With null or empty ids no filter is set, so every editor row is read and
                // classified.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentID == ids.ToArray();
                }
                DataReader reader = command.ExecuteDataReader(_Index);
                var linkInsertComponentCommands = Huichuan.HuiChuan.ComponentList.Select(SecondarySelectColumns.ToArray());
                // The join is built here, but its filter is set and it is run only when some rows
                // need rewriting.
                linkInsertComponentCommands.LeftJoin(Huichuan.HuiChuan.ComponentGoodsWindow, new ColumnPair(Huichuan.HuiChuan.ComponentList.ComponentId, Huichuan.HuiChuan.ComponentGoodsWindow.ComponentID));

                //删掉的数据分为新的且未同步，与已经同步过的，分别删除
                var newIDs = new List<long>();
                var updateIds = new List<long>();
                int syncedCount = 0;
                foreach (var r in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // Rows fall into three categories: Synced, New, and every other tag, which is
                    // sent to updateIds.
                    if ((int)r[Huichuan.HuiChuan.ComponentGoodsWindowEditor.EditorTag] == (int)EDataEditorTag.Synced)
                    {
                        // A Synced row has nothing to undo and counts as done.
                        Interlocked.Increment(ref _SuccessCount);
                        syncedCount++;
                    }
                    else if ((int)r[Huichuan.HuiChuan.ComponentGoodsWindowEditor.EditorTag] == (int)EDataEditorTag.New)
                    {
                        newIDs.Add((long)r[Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentID]);
                    }
                    else
                    {
                        updateIds.Add((long)r[Huichuan.HuiChuan.ComponentGoodsWindowEditor.ComponentID]);
                    }
                }

                int count = 0; ;
                if (newIDs.Count > 0)
                {
                    // New rows are deleted from the editor data and then from BComponentList. The
                    // returned count is added to _SuccessCount even when a failure is logged for a
                    // count of zero or less.
                    count = ComponentGoodsQueries.DeleteComponentsByIds(_Index, newIDs);

                    if (count <= 0)
                    {
                        AppLogger.Logger.Error("当前数据删除失败。");
                    }
                    BComponentList.Delete(_Index, newIDs);
                    //统计当前成功的个数
                    Interlocked.Add(ref _SuccessCount, count);
                }

                int count2 = 0;
                if (updateIds.Count > 0)
                {
                    // Only the non-New, non-Synced IDs are reloaded from the join to build their
                    // rewrite commands.
                    linkInsertComponentCommands.WhereBuilder = Huichuan.HuiChuan.ComponentGoodsWindow.ComponentID == updateIds.ToArray();
                    DataReader readerItem = linkInsertComponentCommands.ExecuteDataReader(_Index);
                    List<Command> updateCommands = new List<Command>();
                    foreach (var d in readerItem.Read())
                    {
                        //标记改变状态为更新
                        var updateComponentListCommand = ComponentGoodsQueries.CreateUpdateFromReader(d, (long)d[Huichuan.HuiChuan.ComponentGoodsWindow.ComponentID]);
                        // A null result from CreateUpdateFromReader means no command is queued for
                        // that component.
                        if (updateComponentListCommand != null)
                        {
                            updateCommands.Add(updateComponentListCommand);
                        }
                    }

                    //2.执行删除
                    if (updateCommands.Count > 0)
                    {
                        // count2 is the affected-row count of the rewrite batch, so IDs that had
                        // no joined row add nothing.
                        count2 = Operation.ExecuteNonQuery(_Index, updateCommands.ToArray());
                        Interlocked.Add(ref _SuccessCount, count2);
                    }

                    // Holding ComponentIdeaText makes the read and write of aProgress a single
                    // step for code that also locks on it.
                    lock (ComponentIdeaText)
                    {
                        if (aProgress != null)
                        {
                            int iValue = MyConvert.ToInt(aProgress.Value, 0);
                            // This adds this batch's successes, Synced rows included.
                            iValue += syncedCount + count + count2;
                            aProgress.SetValue(iValue);
                        }
                    }
                }
                // Tags are removed for the whole ids list, including Synced rows that were only
                // counted.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentGoodsWindow);
            }
        }
    }
}
