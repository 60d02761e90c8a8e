using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using HcData = Prilarix.Data.V3.HuiChuan;
using MLog = Prilarix.HuiChuan.Client.MyLogger;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Helpers
{
    // The delayed column-layout save, moved word for word from OperationHelper.cs (which stays out) so that the
    // senior-creative screens can save their grid columns (ControlCommonHelper.SaveColumnConfig).
    internal partial class OperationHelper
    {
        private static DispatcherTimer _columnConfigTimer;
        private static ColumnConfigEnum _columnConfigType;
        private static ObservableCollection<DataGridColumn> _columns;
        /// <summary>
        /// Debounces saves of the column layout. Each call restarts a one-second timer, so a burst
        /// of resize or reorder events produces one save, using only the last collection and type
        /// given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveColumnConfigDelayed(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns)
        {
            try
            {
                _columnConfigType = configType;
                _columns = columns;
                if (_columnConfigTimer == null)
                {
                    _columnConfigTimer = new DispatcherTimer();
                    _columnConfigTimer.Interval = new TimeSpan(0, 0, 1);
                    _columnConfigTimer.Tick += OnColumnConfigTimerTick;
                    _columnConfigTimer.Start();
                }
                else
                {
                    // Stop then Start resets the interval, pushing the save one second past the
                    // latest call.
                    _columnConfigTimer.Stop();
                    _columnConfigTimer.Start();
                }
            }
            catch (Exception ex)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9914), ex);
            }
        }
        /// <summary>
        /// Writes the widths and order of the current grid columns into the stored config. The
        /// timer stops only after a successful save, so an early return or an exception leaves it
        /// running and it retries on the next tick.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OnColumnConfigTimerTick(object sender, EventArgs e)
        {
            try
            {
                Dictionary<int, List<ExColumnConfigModel>> columnConfig = ColumnConfigHelper.GetColumnConfig();
                if (columnConfig == null)
                {
                    return;
                }

                List<DataGridColumn> orderedColumns = null;
                // Columns are taken in on-screen order, not collection order.
                orderedColumns = _columns.OrderBy(p => p.DisplayIndex).ToList();
                if (!columnConfig.TryGetValue((int)_columnConfigType, out List<ExColumnConfigModel> mainConfigs))
                {
                    return;
                }
                // Groups 4 to 10, 20 and 21 must all exist in the stored config. If any one is
                // missing, nothing is saved.
                if (!columnConfig.TryGetValue(4, out List<ExColumnConfigModel> configs4))
                {
                    return;
                }
                if (!columnConfig.TryGetValue(5, out List<ExColumnConfigModel> configs5))
                {
                    return;
                }
                if (!columnConfig.TryGetValue(6, out List<ExColumnConfigModel> configs6))
                {
                    return;
                }
                if (!columnConfig.TryGetValue(7, out List<ExColumnConfigModel> configs7))
                {
                    return;
                }
                if (!columnConfig.TryGetValue(8, out List<ExColumnConfigModel> configs8))
                {
                    return;
                }
                if (!columnConfig.TryGetValue(9, out List<ExColumnConfigModel> configs9))
                {
                    return;
                }
                if (!columnConfig.TryGetValue(10, out List<ExColumnConfigModel> configs10))
                {
                    return;
                }
                if (!columnConfig.TryGetValue(20, out List<ExColumnConfigModel> configs20))
                {
                    return;
                }
                if (!columnConfig.TryGetValue(21, out List<ExColumnConfigModel> configs21))
                {
                    return;
                }
                bool changed4 = false;
                bool changed5 = false;
                bool changed6 = false;
                bool changed7 = false;
                bool changed8 = false;
                bool changed9 = false;
                bool changed10 = false;
                bool changed20 = false;
                bool changed21 = false;
                int index4 = 0;
                int index5 = 0;
                int index6 = 0;
                int index7 = 0;
                int index8 = 0;
                int index9 = 0;
                int index10 = 0;
                int index20 = 0;
                int index21 = 0;
                for (int index = 0; index < orderedColumns.Count; index++)
                {
                    // Columns found in the main config keep their overall on-screen position.
                    // Columns found in another group get a running index within that group, so
                    // each group's indexes start at 0 and have no gaps.
                    int position = index;
                    if (orderedColumns[index] is ExGridDataColumn)
                    {
                        ExGridDataColumn column = orderedColumns[index] as ExGridDataColumn;
                        ExColumnConfigModel config = mainConfigs.Find(p => p.ColumnName == column.ColumnName);
                        if (config == null)
                        {
                            // Groups are searched in a fixed order. A column name present in
                            // several groups is updated only in the first one that matches.
                            config = configs4.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                position = index4++;
                                changed4 = true;
                            }
                        }

                        if (config == null)
                        {
                            config = configs5.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                position = index5++;
                                changed5 = true;
                            }
                        }

                        if (config == null)
                        {
                            config = configs6.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                position = index6++;
                                changed6 = true;
                            }
                        }

                        if (config == null)
                        {
                            config = configs7.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                position = index7++;
                                changed7 = true;
                            }
                        }

                        if (config == null)
                        {
                            config = configs8.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                position = index8++;
                                changed8 = true;
                            }
                        }

                        if (config == null)
                        {
                            config = configs9.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                position = index9++;
                                changed9 = true;
                            }
                        }

                        if (config == null)
                        {
                            config = configs10.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                position = index10++;
                                changed10 = true;
                            }
                        }

                        if (config == null)
                        {
                            config = configs20.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                position = index20++;
                                changed20 = true;
                            }
                        }

                        if (config == null)
                        {
                            config = configs21.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                position = index21++;
                                changed21 = true;
                            }
                        }

                        if (config != null)
                        {
                            // Width.Value is the numeric part only; the width's unit type is not
                            // stored.
                            config.Width = column.Width.Value;
                            config.Index = position;
                        }
                    }
                }
                // Each list is re-sorted by its new indexes so the saved order matches the screen.
                // Groups that no column touched keep their stored order.
                mainConfigs.Sort((x, y) => x.Index.CompareTo(y.Index));
                if (changed4)
                {
                    configs4.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (changed5)
                {
                    configs5.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (changed6)
                {
                    configs6.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (changed7)
                {
                    configs7.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (changed8)
                {
                    configs8.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (changed9)
                {
                    configs9.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (changed10)
                {
                    configs10.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (changed20)
                {
                    configs20.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (changed21)
                {
                    configs21.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                ColumnConfigHelper.SaveColumnConfig(columnConfig);
                _columnConfigTimer.Stop();
            }
            catch (Exception ex)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9944), ex);
            }
        }
    }
}
