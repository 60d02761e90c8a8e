/*
 * Updates the bind level and bind IDs of hot guide component records in parallel batches, and
 * returns how many rows the update reads back. For each of those rows it may register an operation
 * type against the row's component ID. Helpers build update parameters, check a row's EditorTag,
 * and fetch one record by component ID. The account ID picks the database index for every query.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using log4net;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DataHuiChuan = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentHotGuide
    {
        /// <summary>
        /// Reads and writes the static ColumnArray, so a change here is seen by every caller on
        /// every thread.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }

        /// <summary>
        /// Returns 0 if cancelled before or after the batches run, or on any exception. Otherwise
        /// it returns the number of rows read back from all batches.
        /// </summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var index = DBKeyHelper.GetDBIndex(accId);
                // Each batch gets its own command and runs concurrently inside Parallel.ForEach.
                var aLists = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                var successCount = 0;
                Parallel.ForEach(aLists, aList =>
                {
                    // Cancellation is checked once per batch, so a batch that has already started
                    // still finishes.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var cmd = DataHuiChuan.ComponentHotGuideEditor
                        .ModifyBindTypeP(aBindLevel, aBindIDs);
                    cmd.WhereBuilder = DataHuiChuan.ComponentHotGuideEditor.ID.In(false, aList);
                    var items = cmd.ExecuteDataReader(index).Read();
                    if (items != null)
                    {
                        foreach (var item in items)
                        {
                            // Batches run at once, so the count is incremented atomically. For
                            // example, batches returning 3 and 4 rows give 7.
                            Interlocked.Increment(ref successCount);
                            #region 操作上层推广单元

                            if (LacksEditorTag(index, item))//本已修改则不修改
                            {
                                Operation.Current.AddOpType(item.GetValue(DataHuiChuan.ComponentHotGuideEditor.ComponentID), EOpType.OpComponentHotGuide);
                            }
                            #endregion
                        }
                    }
                    cmd.Dispose();
                });
                // A late cancel returns 0 even though the finished batches have already written
                // their updates.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return successCount;
            }
            catch (System.Exception ex)
            {
                AppLogger.Logger.Error(ELogCode.BllException_946.GetDesc(), ex);
                return 0;
            }
        }

        private static bool HasEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            // A row counts as tagged when its EditorTag is nonzero.
            return (int)aItem[DataHuiChuan.ComponentHotGuideEditor.EditorTag] != 0;
        }



        private static Parameters BuildParameters(Column aColumn, object aValue, int aEditorTag, string aLocalStatus = null)
        {
            var parameters = new ParameterArray();
            BTag.GetParameter(aColumn, aValue, ref parameters, true);
            // An untagged row (aEditorTag 0) gets EditorTag 2 along with the value. LocalStatus is
            // always added, even when it is null.
            if (aEditorTag == 0)
            {
                parameters.Add(DataHuiChuan.ComponentHotGuideEditor.EditorTag, (int?)2, false);
            }
            parameters.Add(DataHuiChuan.ComponentHotGuideEditor.LocalStatus, aLocalStatus, false);
            return (Parameters)parameters;
        }

        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            var index = DBKeyHelper.GetDBIndex(aAccId);
            var cmd = DataHuiChuan.ComponentHotGuideEditor.Select();
            // Matches on ComponentID, not the record's own ID. Only the first matching row is
            // returned.
            cmd.WhereBuilder = DataHuiChuan.ComponentHotGuideEditor.ComponentID == aComponentID;
            // Read() may return null, and then the result is null. If it returns an empty
            // sequence, the result is null as well.
            var result = cmd.ExecuteDataReader(index).Read()?.Cast<DataReaderItem?>().FirstOrDefault();
            return result;
        }
    }
}
