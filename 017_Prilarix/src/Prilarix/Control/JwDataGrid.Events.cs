/*
 * Declares the grid's notification surface: each public event keeps its subscribers in a private
 * delegate field through explicit add and remove accessors built on Delegate.Combine and
 * Delegate.Remove, so other members of the class can invoke those fields directly. It also holds a
 * replaceable delegate that builds a summary row from a condition and a list of items, and a
 * private busy flag reached through GetBusy and SetBusy. Disposed shuts down the two task queues
 * and detaches HandleWindowClosed from the owning window's Closed event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Diagnostics.Tracing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace Prilarix.Control
{
    /// <summary>
    /// 控件封装，实现数据表格管理功能
    /// </summary>
    public partial class JwDataGrid : DataGrid
    {
        #region 文本查询隔断监控

        /// <summary>
        /// Holds the text-search subscribers. It stays null until the first add and returns to null
        /// once the last handler is removed, so code that invokes it must check for null first; the
        /// same holds for every delegate field below.
        /// </summary>
        TrackingHandler firstTracker;
        /// <summary>
        /// 文本查询隔断监控事件
        /// </summary>
        public event TrackingHandler TrackingTextSearchEvent
        {
            // Delegate.Combine with a null field returns the new handler itself; adding the same
            // handler twice makes it run twice per raise.
            add { firstTracker = (TrackingHandler)Delegate.Combine(firstTracker, value); }
            // Delegate.Remove drops only the last matching occurrence and leaves the list
            // unchanged if the handler was never added.
            remove { firstTracker = (TrackingHandler)Delegate.Remove(firstTracker, value); }
        }

        #endregion
        #region 排序隔断监控

        TrackingHandler secondTracker;
        /// <summary>
        /// 排序隔断监控事件
        /// </summary>
        public event TrackingHandler TrackingSortChangedEvent
        {
            add { secondTracker = (TrackingHandler)Delegate.Combine(secondTracker, value); }
            remove { secondTracker = (TrackingHandler)Delegate.Remove(secondTracker, value); }
        }

        #endregion
        #region 过虑隔断监控

        TrackingHandler filterTracking;
        /// <summary>
        /// 过虑隔断监控事件
        /// </summary>
        public event TrackingHandler TrackingFilterEvent
        {
            add { filterTracking = (TrackingHandler)Delegate.Combine(filterTracking, value); }
            remove { filterTracking = (TrackingHandler)Delegate.Remove(filterTracking, value); }
        }

        #endregion
        #region 选中数量修改隔断监控

        /// <summary>
        /// Backs SelectedCountChanged; handlers get the selected count first and the total second.
        /// </summary>
        System.Action<int, int> rangeChanged;
        /// <summary>
        /// Backs TotalCountChanged and carries a single total count.
        /// </summary>
        System.Action<int> indexChanged;
        /// <summary>
        /// 选中数量修改隔断监控
        /// 参数 1：修改后已选中数量
        /// 参数 2：修改后表格总数量
        /// </summary>
        public event Action<int, int> SelectedCountChanged
        {
            // With 3 of 10 rows selected, each handler receives (3, 10) in that order.
            add { rangeChanged = (Action<int, int>)Delegate.Combine(rangeChanged, value); }
            remove { rangeChanged = (Action<int, int>)Delegate.Remove(rangeChanged, value); }
        }

        /// <summary>
        /// 总数量修改隔断监控
        /// </summary>
        public event Action<int> TotalCountChanged
        {
            add { indexChanged = (Action<int>)Delegate.Combine(indexChanged, value); }
            remove { indexChanged = (Action<int>)Delegate.Remove(indexChanged, value); }
        }

        #endregion
        #region 数据源数量修改隔断监控

        System.Action<int> itemSourceCountChanged;
        /// <summary>
        /// 数据源修改隔断监控
        /// </summary>
        public event System.Action<int> ItemSourceCountChanged
        {
            add { itemSourceCountChanged = (Action<int>)Delegate.Combine(itemSourceCountChanged, value); }
            remove { itemSourceCountChanged = (Action<int>)Delegate.Remove(itemSourceCountChanged, value); }
        }

        #endregion
        #region 已选中主键数组修改隔断监控

        System.Action<System.Collections.Generic.List<string>> keysChanged;
        /// <summary>
        /// 已选中主键数组修改隔断监控
        /// </summary>
        public event Action<List<string>> SelectedKeysChanged
        {
            add { keysChanged = (Action<List<string>>)Delegate.Combine(keysChanged, value); }
            remove { keysChanged = (Action<List<string>>)Delegate.Remove(keysChanged, value); }
        }

        #endregion
        #region 已选中数据源修改隔断监控

        System.Action<System.Collections.Generic.List<IJwDataGridItem>> itemsChanged;
        /// <summary>
        /// 已选中数据源修改隔断监控
        /// </summary>
        public event Action<List<IJwDataGridItem>> SelectedDataChanged
        {
            add { itemsChanged = (Action<List<IJwDataGridItem>>)Delegate.Combine(itemsChanged, value); }
            remove { itemsChanged = (Action<List<IJwDataGridItem>>)Delegate.Remove(itemsChanged, value); }
        }

        #endregion
        #region 标题列排序信息修改隔断监控

        System.Action<JwDataGridColumnSort> columnSortChangedHandlers;
        /// <summary>
        /// 标题列排序信息修改隔断监控
        /// </summary>
        public event Action<JwDataGridColumnSort> ColumnSortChanged
        {
            add { columnSortChangedHandlers = (Action<JwDataGridColumnSort>)Delegate.Combine(columnSortChangedHandlers, value); }
            remove { columnSortChangedHandlers = (Action<JwDataGridColumnSort>)Delegate.Remove(columnSortChangedHandlers, value); }
        }

        System.Action columnHeaderIndexChangedHandlers;
        System.Action columnHeaderWidthChangedHandlers;
        /// <summary>
        /// Backs the ColumnHeaderChanged event, not the column position or width events declared
        /// beside it.
        /// </summary>
        System.Action afterRefresh;

        /// <summary>
        /// 标题列位置隔断监控
        /// </summary>
        public event Action ColumnHeaderIndexChanged
        {
            add { columnHeaderIndexChangedHandlers = (Action)Delegate.Combine(columnHeaderIndexChangedHandlers, value); }
            remove { columnHeaderIndexChangedHandlers = (Action)Delegate.Remove(columnHeaderIndexChangedHandlers, value); }
        }

        /// <summary>
        /// 标题列宽度隔断监控
        /// </summary>
        public event Action ColumnHeaderWidthChanged
        {
            add { columnHeaderWidthChangedHandlers = (Action)Delegate.Combine(columnHeaderWidthChangedHandlers, value); }
            remove { columnHeaderWidthChangedHandlers = (Action)Delegate.Remove(columnHeaderWidthChangedHandlers, value); }
        }

        /// <summary>
        /// 标题列隔断监控
        /// </summary>
        public event Action ColumnHeaderChanged
        {
            add { afterRefresh = (Action)Delegate.Combine(afterRefresh, value); }
            remove { afterRefresh = (Action)Delegate.Remove(afterRefresh, value); }
        }

        #endregion

        /// <summary>
        /// Null until a caller assigns SummaryRowDelegate; the property reads and writes this field
        /// with no checks.
        /// </summary>
        private Func<JwDataGridCondition, List<IJwDataGridItem>, IJwDataGridItem> itemSelector;

        /// <summary>
        /// 合计求值委托
        /// </summary>
        public Func<JwDataGridCondition, List<IJwDataGridItem>, IJwDataGridItem> SummaryRowDelegate
        {
            get { return itemSelector; }
            set { itemSelector = value; }
        }

        /// <summary>
        /// Starts false and is read and written only through GetBusy and SetBusy in this file.
        /// </summary>
        private bool isBusy;

        private bool GetBusy()
        {
            return this.isBusy;
        }

        private void SetBusy(bool value)
        {
            this.isBusy = value;
        }

        /// <summary>
        /// 父窗体关闭时，进行清理
        /// </summary>
        public void Disposed()
        {
            // The queues are shut down before the window lookup, so this runs whether or not a
            // parent window is found.
            this.GetFirstTaskQueue().ExitAndClear();
            this.GetSecondTaskQueue().ExitAndClear();
            // Window.GetWindow returns null when the grid is not hosted in a window, in which case
            // there is no Closed subscription to remove.
            var parentWindow = Window.GetWindow(this);
            if (parentWindow != null)
                parentWindow.Closed -= HandleWindowClosed;
        }
    }
}
