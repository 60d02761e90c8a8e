using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using MLog = Prilarix.HuiChuan.Client.MyLogger;
using LIFOTaskQueue = Prilarix.ExControl.Models.ExLIFOTaskQueue;
using MSummaryRow = Prilarix.Editor.BaiduSEM.Client.MSummaryRow;

namespace Prilarix.HuiChuan.Client.Helpers
{
    // The summary row of the report grids (CreateSummaryRow with its queue and constructor), moved word for
    // word from OperationHelper.cs (which stays out) so that the report screens can use it.
    internal partial class OperationHelper
    {
        private LIFOTaskQueue _summaryQueue;

        /// <summary>
        /// Returns an empty summary row at once and fills it later on the summary queue. The queue
        /// is LIFO, so the most recent request runs first when several are queued.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal IJwDataGridItem CreateSummaryRow(ExGridData grid, Command command, SearchIndex[] searchIndexItems, Dictionary<string, SqlColumn> summaryColumns, Dictionary<string, SqlColumn> columns)
        {
            MSummaryRow summaryRow = new MSummaryRow();
            _summaryQueue.AddTask(new object[0], delegate (TaskQueueState state)
            {
                FillSummaryRow(grid, summaryRow, command, searchIndexItems, summaryColumns, columns);
            }, false);
            return summaryRow;
        }
        /// <summary>
        /// Sums every summary column across all search indexes. Rate columns are then recomputed
        /// from those sums, because averaging the per-row rates would weight every row equally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillSummaryRow(ExGridData grid, MSummaryRow summaryRow, Command command, SearchIndex[] searchIndexItems, Dictionary<string, SqlColumn> summaryColumns, Dictionary<string, SqlColumn> columns)
        {
            try
            {
                if (summaryRow == null)
                {
                    return;
                }
                Dictionary<string, double> totals = new Dictionary<string, double>();
                List<string> rateColumns = new List<string>
                {
                    GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9582),
                    GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9592),
                    GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9602),
                    GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9612),
                    GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9636),
                    GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9660),
                    GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9692)
                };
                foreach (string key in summaryColumns.Keys)
                {
                    // Every summary key starts at 0, so keys with no matching rows still display
                    // as zero.
                    totals[key] = 0.0;
                }
                foreach (SearchIndex searchIndex in searchIndexItems)
                {
                    // The SQL text is prepared for each index before the where clause is replaced.
                    // The same command object is reused across indexes.
                    command.GetSqlText(searchIndex.Index);
                    command.WhereBuilder = searchIndex.Where;
                    IEnumerable<DataReaderItem> rows = Prilarix.Data.V3.Operation.ExecuteDataReader(searchIndex.Index, command).Read();
                    if (rows != null && rows.Any())
                    {
                        foreach (DataReaderItem row in rows)
                        {
                            foreach (string key in summaryColumns.Keys)
                            {
                                // For this one column, -1 rows are skipped so they do not lower
                                // the sum.
                                if (!(key == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9724)) || (int)row[key] != -1)
                                {
                                    totals[key] += (double)row[key];
                                }
                            }
                        }
                    }
                }
                // A rate is recomputed only when its column is among the summary keys. Its base
                // columns must also be summary keys, or the lookup throws and the whole row is
                // left unfilled.
                foreach (string name in rateColumns)
                {
                    if (totals.TryGetValue(name, out double value))
                    {
                        if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9582))
                        {
                            // Percent of two totals, for example 50 and 1000 give 50 × 100 / 1000
                            // = 5. The division runs first, and a zero denominator result is then
                            // replaced by 0.
                            totals[name] = totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9740)] * 100.0 / totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9754)];
                            if (totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9754)] == 0.0)
                            {
                                totals[name] = 0.0;
                            }
                        }
                        else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9592))
                        {
                            totals[name] = totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9772)] / totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9740)];
                            if (totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9740)] == 0.0)
                            {
                                totals[name] = 0.0;
                            }
                        }
                        else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9602))
                        {
                            // Per-thousand rate, for example 30 and 6000 give 30 / 6000 × 1000 =
                            // 5.
                            totals[name] = totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9772)] / totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9754)] * 1000.0;
                            if (totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9754)] == 0.0)
                            {
                                totals[name] = 0.0;
                            }
                        }
                        else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9612))
                        {
                            totals[name] = totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9784)] * 100.0 / totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9740)];
                            if (totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9740)] == 0.0)
                            {
                                totals[name] = 0.0;
                            }
                        }
                        else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9636))
                        {
                            totals[name] = totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9772)] / totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9784)];
                            if (totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9784)] == 0.0)
                            {
                                totals[name] = 0.0;
                            }
                        }
                        else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9660))
                        {
                            totals[name] = totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9822)] * 100.0 / totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9784)];
                            if (totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9784)] == 0.0)
                            {
                                totals[name] = 0.0;
                            }
                        }
                        else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9692))
                        {
                            totals[name] = totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9772)] / totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9822)];
                            if (totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9822)] == 0.0)
                            {
                                totals[name] = 0.0;
                            }
                        }
                    }
                }
                foreach (string key in summaryColumns.Keys)
                {
                    string display = string.Empty;
                    // Average columns are formatted first. Other columns fall back to integer or
                    // double formatting based on the column's data type.
                    display = GetAverageText(key, totals);
                    if (string.IsNullOrEmpty(display))
                    {
                        if (columns.TryGetValue(key, out SqlColumn column))
                        {
                            if (column.Column.Type == DataType.Int || column.Column.Type == DataType.Byte || column.Column.Type == DataType.Long)
                            {
                                display = totals[key].ToString(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984));
                            }
                            else
                            {
                                display = DisplayHelper.Double(totals[key]);
                            }
                        }
                        else
                        {
                            display = DisplayHelper.Double(totals[key]);
                        }
                    }
                    // Keys with these suffixes are always shown as percentages. This overrides any
                    // formatting chosen above.
                    if (key.EndsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9868)) || key.EndsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9876)))
                    {
                        display = DisplayHelper.DoublePercent(totals[key]);
                    }
                    summaryRow.SetPropertyValue(key, display);
                }
                // The grid is refreshed once, after all keys are set.
                grid.FreshChontrol();
            }
            catch (Exception ex)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9884), ex);
            }
        }
        /// <summary>
        /// For keys that end with the suffix but are not the suffix itself, shows the suffix total
        /// divided by the total of the key with the suffix removed. If that base total is not
        /// positive, the raw suffix total is shown instead. All other keys return empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetAverageText(string key, Dictionary<string, double> totals)
        {
            string result = string.Empty;
            if (key.EndsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9772)) && !GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9772).Equals(key))
            {
                string baseKey = key.Replace(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9772), string.Empty);
                result = DisplayHelper.Double((totals[baseKey] > 0.0) ? (totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9772)] / totals[baseKey]) : totals[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9772)]);
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OperationHelper()
        {
            Gou01aFnf4Zi40b6dKT.GvxVgGFSwrFNvynmNDk.aNIAQ1KzRXv01();
            _summaryQueue = new LIFOTaskQueue();
        }
    }
}
