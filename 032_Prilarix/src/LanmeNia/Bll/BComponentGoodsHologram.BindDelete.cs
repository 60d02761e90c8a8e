/*
 * Applies a bind level and a set of bind ids to goods hologram editor rows in batches, and undoes
 * pending edits for a batch of component ids. ProcessBindings reads a batch's editor rows, skips
 * those already holding the target level and bindings, then writes the row updates and matching
 * tag records in bulk. RemoveStaleComponents sorts rows by EditorTag into unchanged, deleted and
 * restored groups, applies each group, then removes the batch's tags. Both add to a shared success
 * count and progress value under locks or Interlocked.
 */
using System.Collections.Generic;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.LanmeNia.Model;
using Prilarix.HuiChuan.Common;

namespace Prilarix.LanmeNia.Bll
{
    /// <summary>
    /// 数据处理层：商品热区
    /// </summary>
    public partial class BComponentGoodsHologram
    {
        #region 绑定
        private sealed partial class BindContext
        {
            /// <summary>
            /// Handles one batch of component ids, using the context's aBindLevel, aBindIDs,
            /// aProgress and _Index. Commands are only collected inside the loop and sent after it,
            /// so a cancel during the loop returns with nothing from this batch written and no
            /// progress added.
            /// </summary>
            internal void ProcessBindings(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) return;

                // Adds the current level and bindings to the selected columns so each row can be
                // compared with the targets before anything is written.
                var reader = BuildSelectCommand(ids, new Column[]
                {
                    Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentBindings,
                    Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentLevel
                }).ExecuteDataReader(_Index);

                var updateCommands = new List<Command>();
                var tagCommands = new List<Command>();

                #region 更新
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    var value = row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentLevel];
                    // A row is skipped only when both its level and its bindings already equal the
                    // targets; if either differs, both values are written again.
                    if (BTag.CheckValue(Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentLevel, value, (int)aBindLevel))
                    {
                        value = row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentBindings];
                        if (BTag.CheckValue(Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentBindings, value, aBindIDs))
                        {
                            continue;
                        }
                    }

                    var argument = new ParameterArray();
                    BTag.GetParameter(Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentLevel, (int)aBindLevel, ref argument, true);
                    BTag.GetParameter(Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentBindings, aBindIDs, ref argument, true);

                    // An EditorTag of 0 becomes 2 when the row changes; any other tag is kept.
                    if ((int)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.EditorTag] == 0)
                    {
                        argument.Add(Data.V3.LanmeNia.ComponentGoodsHologramEditor.EditorTag, (int?)2, false);
                    }
                    updateCommands.Add(Data.V3.LanmeNia.ComponentGoodsHologramEditor.Update(argument,
                        Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentID == (string)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentID]));

                    #region 绑定状态修改
                    // Each updated row also gets a tag command: a new Update tag when the row has
                    // none yet, otherwise the existing tag is updated with the row's EditorTag as
                    // read, before this method's update runs.
                    bool noTag = HasNoEditorTag(_Index, row);
                    var localStatus = (string)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.LocalStatus];
                    if (noTag)
                    {
                        tagCommands.Add(BTag.InsertTagCommand((long)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsHologram, localStatus, null));
                    }
                    else
                    {
                        tagCommands.Add(BTag.UpdateTagCommand((long)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentID], ELocalMateriayType.ComponentGoodsHologram, (int)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.EditorTag], localStatus, 0));
                    }
                    #endregion
                }
                #endregion

                if (updateCommands.Count > 0)
                {
                    // All row updates go in one call, and the database's affected count, not the
                    // number of rows read, is added to the success count.
                    int affected = Operation.ExecuteNonQuery(_Index, updateCommands.ToArray());
                    lock (emptyValue)
                    {
                        _SuccessCount += affected;
                    }
                }
                if (tagCommands.Count > 0)
                {
                    // Tag commands run in a separate call after the row updates, and their result
                    // does not count toward success.
                    Operation.ExecuteNonQuery(_Index, tagCommands.ToArray());
                }
                // Progress moves by the whole batch size, skipped rows included; a batch of 50 ids
                // where 10 already matched still adds 50. The value is read and set under one lock
                // so concurrent calls of this method do not lose an increment.
                lock (emptyValue)
                {
                    if (aProgress != null)
                    {
                        int progressValue = MyConvert.ToInt(aProgress.Value, 0);
                        progressValue += ids.Count;
                        aProgress.SetValue(progressValue);
                    }
                }
            }
        }
        #endregion

        #region 验证
        /// <summary>
        /// Holds a column name for matching LocalStatusModel entries; set ValidColumn first, then
        /// pass either method as a filter. Both methods return the same comparison.
        /// </summary>
        private sealed class ColumnFilter
        {
            public string ValidColumn;

            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsColumnValid(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
        #endregion

        #region 移除
        /// <summary>
        /// Per-run state for removing edits: the progress to report to, the success count and the
        /// database index used by every query.
        /// </summary>
        private sealed class RestoreState
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// A null or empty ids list reads every editor row instead of one batch. A cancel
            /// before or during the read loop returns before any delete, restore or tag removal.
            /// </summary>
            internal void RemoveStaleComponents(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) return;

                var select = Data.V3.LanmeNia.ComponentGoodsHologramEditor.Select(
                    Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentID,
                    Data.V3.LanmeNia.ComponentGoodsHologramEditor.EditorTag
                );
                if (ids != null && ids.Count > 0)
                {
                    select.WhereBuilder = Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentID == ids.ToArray();
                }
                var reader = select.ExecuteDataReader(_Index);

                // Prepared here but only run when rows need restoring; the left join puts each
                // component's list data beside its hologram row, and the filter is set later.
                var componentSelect = Data.V3.LanmeNia.ComponentList.Select(BaseColumns.ToArray());
                componentSelect.LeftJoin(Data.V3.LanmeNia.ComponentGoodsHologram, new ColumnPair[]
                {
                    new ColumnPair(Data.V3.LanmeNia.ComponentList.ComponentId, Data.V3.LanmeNia.ComponentGoodsHologram.ComponentID)
                });

                var deleteIds = new List<long>();
                var restoreIds = new List<long>();
                int unchangedCount = 0, deleted = 0, restored = 0;
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    // EditorTag 0 counts as done with no write, 1 goes to deletion, and every
                    // other value goes to restore.
                    if ((int)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.EditorTag] == 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        unchangedCount++;
                    }
                    else if ((int)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.EditorTag] == 1)
                    {
                        deleteIds.Add((long)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentID]);
                    }
                    else
                    {
                        restoreIds.Add((long)row[Data.V3.LanmeNia.ComponentGoodsHologramEditor.ComponentID]);
                    }
                }

                #region 已发
                if (deleteIds.Count > 0)
                {
                    // Editor rows are deleted first and the component list entries for the same
                    // ids after; a result of zero or less is logged but does not stop the list
                    // delete. Only the editor delete count is added to success.
                    deleted = GoodsHologramEditorData.ComponentEditorQueries.DeleteEditorsByIds(_Index, deleteIds);
                    if (deleted <= 0)
                    {
                        global::Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184368));
                    }
                    BComponentList.Delete(_Index, deleteIds);
                    Interlocked.Add(ref _SuccessCount, deleted);
                }
                #endregion

                #region 未发
                if (restoreIds.Count > 0)
                {
                    // Reads component data for just the ids to restore; each row yields an editor
                    // update, and rows for which no command is built are left out.
                    componentSelect.WhereBuilder = Data.V3.LanmeNia.ComponentGoodsHologram.ComponentID == restoreIds.ToArray();
                    var componentReader = componentSelect.ExecuteDataReader(_Index);
                    var commands = new List<Command>();
                    foreach (DataReaderItem row in componentReader.Read())
                    {
                        var command = GoodsHologramEditorData.ComponentEditorQueries.BuildEditorUpdateFromComponent(row, (long)row[Data.V3.LanmeNia.ComponentGoodsHologram.ComponentID]);
                        if (command != null)
                        {
                            commands.Add(command);
                        }
                    }
                    if (commands.Count > 0)
                    {
                        restored = Operation.ExecuteNonQuery(_Index, commands.ToArray());
                        Interlocked.Add(ref _SuccessCount, restored);
                    }
                    // Progress adds the unchanged, deleted and restored counts, which are database
                    // results rather than ids read; 3 unchanged, 2 deleted and 4 restored add 9.
                    // This runs only in the restore branch, so a batch with nothing to restore
                    // adds no progress.
                    lock (reportTitle)
                    {
                        if (aProgress != null)
                        {
                            int progressValue = MyConvert.ToInt(aProgress.Value, 0);
                            progressValue += unchangedCount + deleted + restored;
                            aProgress.SetValue(progressValue);
                        }
                    }
                }
                #endregion

                // Uses the ids passed in, not the rows found, and runs whether or not any row was
                // changed.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentGoodsHologram, true, null);
            }
        }
        #endregion
    }
}
