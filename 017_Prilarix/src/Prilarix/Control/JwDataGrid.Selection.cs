/*
 * Keeps the grid's own selection bookkeeping in step with WPF's selection and with checkbox
 * clicks. It tracks selection by item key in two sets, selectedKeys and deselectedKeys, and sets
 * ProSelected on the matching items held in itemsByKey. IsSelectedAll records whether all rows are
 * selected (true), some rows were deselected after that (null), or neither (false). Every change
 * ends in UpdateSelectionState, which refreshes the header checkbox on the UI thread and queues a
 * task on the second queue. Loading runs through the first task queue: QueueLoad packs a query
 * condition, OnLoadDataTask unpacks it and LoadData runs LoadDataDelegate. Public helpers set
 * filters and selection, and read the selected keys back in data-source order.
 */
using App.Models;
using Prilarix.Common;
using Prilarix.Control.Tools;
using Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Control
{
    public partial class JwDataGrid : DataGrid
    {
        #region 事件

        /// 选中项发生改变事件
        /// <summary>
        /// 选中项发生改变事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(object a, SelectionChangedEventArgs b)
        {
            try
            {
                // Only events raised by this grid itself are handled, so selection changes that
                // bubble up from nested controls such as combo boxes inside cells are ignored.
                if (!(b.Source is JwDataGrid))
                {
                    return;
                }
                if (!(b.OriginalSource is JwDataGrid))
                {
                    return;
                }

                // Flag three is set by OnCheckBoxClick before WPF raises its own selection change.
                // That change is skipped here and the finally block clears the flag, so only that
                // one following event is ignored.
                if (GetFlagThree() || GetFlagTwo())
                {
                    return;
                }
                // With left Ctrl held, the rows now selected in WPF are added to the existing key
                // set. Without it, the old selection is dropped first so the key set matches
                // SelectedItems exactly.
                if (Keyboard.GetKeyStates(Key.LeftCtrl).HasFlag(KeyStates.Down))
                {
                    foreach (var item in this.SelectedItems)
                    {
                        if (!(item is IJwDataGridItem item2))
                        {
                            continue;
                        }
                        // Summary rows are never tracked as selected.
                        if (item2.RowIsSummary)
                        {
                            continue;
                        }
                        // The instance stored in itemsByKey under the row's key is what gets
                        // marked, not the row object WPF reports.
                        if (!itemsByKey.TryGetValue(item2.GetKey(), out IJwDataGridItem v))
                        {
                            continue;
                        }
                        SelectItem(v);
                    }
                }
                else
                {
                    // 清空选择列表数据
                    foreach (var item in selectedKeys)
                    {
                        // SetItemSelected only changes ProSelected and leaves selectedKeys alone,
                        // so iterating selectedKeys here is not disturbed; the set is cleared
                        // after the loop.
                        SetItemSelected(item.Key, false);
                    }
                    selectedKeys.Clear();
                    deselectedKeys.Clear();

                    foreach (var item in this.SelectedItems)
                    {
                        if (!(item is IJwDataGridItem item2))
                        {
                            continue;
                        }
                        if (item2.RowIsSummary)
                        {
                            continue;
                        }
                        if (!itemsByKey.TryGetValue(item2.GetKey(), out IJwDataGridItem v))
                        {
                            continue;
                        }
                        SelectItem(v);
                    }
                }
                // Any selection made through the grid's rows cancels the select-all state, even
                // when every row ends up selected.
                IsSelectedAll = false;
                UpdateSelectionState();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("选择修改失败", ex);
            }
            finally
            {
                SetFlagThree(false);
            }
        }

        /// CheckBox点击事件
        /// <summary>
        /// CheckBox点击事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCheckBoxClick(object a, MouseButtonEventArgs b)
        {
            try
            {
                // The sender must be a JwDataGridCheckBox whose Tag is a row item that is still in
                // itemsByKey; otherwise the click is ignored.
                JwDataGridCheckBox aCheckBox = a as JwDataGridCheckBox;
                if (aCheckBox.Tag == null)
                {
                    return;
                }
                if (!(aCheckBox.Tag is IJwDataGridItem tag))
                {
                    return;
                }
                if (!itemsByKey.TryGetValue(tag.GetKey(), out IJwDataGridItem v))
                {
                    return;
                }
                // Marks the selection change that the click will cause in the grid, so
                // OnSelectionChanged skips it and does not overwrite this checkbox-driven result.
                SetFlagThree(true);

                string key = v.GetKey();

                // Single mode drops the previous selection before the clicked row is applied.
                // deselectedKeys is not cleared here.
                if (SelectionMode == DataGridSelectionMode.Single)
                {
                    // 清空选择列表数据
                    foreach (var item in selectedKeys)
                    {
                        SetItemSelected(item.Key, false);
                    }
                    selectedKeys.Clear();
                }

                // An unchecked box is treated as a request to select the row and a checked box as
                // a request to deselect it.
                if (aCheckBox.IsChecked.Value == false)
                {
                    SelectItem(v);
                }
                else
                {
                    DeselectItem(v);
                }

                UpdateSelectionState();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("选择修改失败", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearSelection(object a, RoutedEventArgs b)
        {
            try
            {
                // Flag one suppresses both ClearSelection and SelectAll.
                if (GetFlagOne())
                {
                    return;
                }

                // 清空选择列表数据
                selectedKeys.Clear();
                deselectedKeys.Clear();
                IsSelectedAll = false;

                // 全部设为未选择
                foreach (var item in itemsByKey)
                {
                    // ProSelected is cleared directly instead of through DeselectItem, so
                    // deselectedKeys stays empty and IsSelectedAll stays false rather than
                    // becoming null.
                    item.Value.ProSelected = false;
                }

                // 更新数据集中的数据为未选择
                UpdateSelectionState();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("全选失败", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAll(object a, RoutedEventArgs b)
        {
            try
            {
                if (GetFlagOne())
                {
                    return;
                }
                // Select-all does nothing in Single mode.
                if (SelectionMode == DataGridSelectionMode.Single)
                {
                    return;
                }
                // IsSelectedAll is set before the loop. A later DeselectItem turns it into null to
                // show a partial selection.
                IsSelectedAll = true;
                // 清空选择列表数据
                selectedKeys.Clear();
                deselectedKeys.Clear();
                // 全部设为选择
                foreach (var item in itemsByKey)
                {
                    // SelectItem skips disabled rows, so they stay unselected even after
                    // select-all.
                    SelectItem(item.Value);
                }
                // 更新数据集中的数据为选择
                UpdateSelectionState();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("反选失败", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTemplateApplied(object a, RoutedEventArgs b)
        {
            try
            {
                if (DG_ScrollViewer != null)
                {
                    // The scroll bars are looked up by their template part names inside the scroll
                    // viewer's template, and only once; after that the cached references are
                    // reused.
                    if (PART_VerticalScrollBar == null)
                    {
                        PART_VerticalScrollBar = DG_ScrollViewer.Template.FindName("PART_VerticalScrollBar", DG_ScrollViewer) as ScrollBar;
                    }
                }
                if (DG_ScrollViewer != null)
                {
                    if (PART_HorizontalScrollBar == null)
                    {
                        PART_HorizontalScrollBar = DG_ScrollViewer.Template.FindName("PART_HorizontalScrollBar", DG_ScrollViewer) as ScrollBar;
                    }
                }

                // Runs after the template is applied so the checkbox column is added or removed
                // once the template is in place.
                UpdateCheckBoxColumn();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectAllExecuted(object a, ExecutedRoutedEventArgs b)
        {
            // Select-all routed through the command runs only when CanSelectAll is true;
            // SetSelectedAll calls SelectAll directly and bypasses this check.
            if (CanSelectAll)
            {
                SelectAll(a, b);
            }
        }
        #endregion 事件

        #region 方法

        /// <summary>
        /// 内部方法;加载完成之后设置滚动条
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InvokeRefreshCallbacks()
        {
            try
            {
                // pageChanged runs before afterRefresh; if pageChanged throws, afterRefresh is
                // skipped and the exception is logged.
                pageChanged?.Invoke();
                afterRefresh?.Invoke();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("滚动条异常", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseWheel(object a, MouseWheelEventArgs b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSizeChanged(object a, SizeChangedEventArgs b)
        {
            UpdateScrollBars();
        }

        /// <summary>
        /// 调整触摸滑动的UI表现
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateScrollBars()
        {
            try
            {
                if (PART_VerticalScrollBar != null)
                {
                    // Keeps the viewport, and so the thumb, at least a fixed share of the scroll
                    // range; it only ever grows. Example: Minimum 0, Maximum 1000,
                    // ScrollViewportRate 0.1 and ViewportSize 50 give Max(50, 100) = 100.
                    double newViewport = Math.Max(PART_VerticalScrollBar.ViewportSize, (PART_VerticalScrollBar.Maximum - PART_VerticalScrollBar.Minimum) * ScrollViewportRate);
                    // Writes only when the value changes, so the scroll bar is not relaid out for
                    // nothing.
                    if (newViewport != PART_VerticalScrollBar.ViewportSize)
                    {
                        PART_VerticalScrollBar.ViewportSize = newViewport;
                    }
                }

                if (PART_HorizontalScrollBar != null)
                {
                    double newViewport = Math.Max(PART_HorizontalScrollBar.ViewportSize, (PART_HorizontalScrollBar.Maximum - PART_HorizontalScrollBar.Minimum) * ScrollViewportRate);
                    if (newViewport != PART_HorizontalScrollBar.ViewportSize)
                    {
                        PART_HorizontalScrollBar.ViewportSize = newViewport;
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("滚动条异常", ex);
            }
        }

        /// <summary>
        /// 绑定属性修改时的逻辑
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCheckBoxColumn()
        {
            try
            {
                if (CheckBox_Column == null)
                {
                    return;
                }
                if (ShowCheckBoxColumn)
                {
                    // The Contains checks stop the same column object from being inserted twice or
                    // removed when absent. The column always goes to index 0, the leftmost
                    // position.
                    if (!Columns.Contains(CheckBox_Column))
                    {
                        Columns.Insert(0, CheckBox_Column);
                    }
                }
                else
                {
                    if (Columns.Contains(CheckBox_Column))
                    {
                        Columns.Remove(CheckBox_Column);
                    }
                }

                // The header is refreshed in both cases because its content depends on whether the
                // column is shown.
                UpdateSelectionColumnHeader();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshCounts()
        {
            try
            {
                // Counts are not refreshed while the grid reports itself busy.
                if (GetBusy())
                {
                    return;
                }

                // 处理筛选总数和选中数
                ExceptSelectedCount = deselectedKeys.Count;

                // 主线程同步显示数量
                int totalCount = TotalCount;
                // Both counts are read once into locals so the label and the event report the same
                // numbers, even if the underlying values change before the UI calls run.
                int selectedCount = SelectedCount;

                // UI事件
                InvokeHelper.Invoke(this, () => UpdateCountLabel(totalCount, selectedCount), "JwDataGrid 开始刷新列表");

                // The label is updated synchronously, but the selection event is only queued. Its
                // arguments are ordered (selected, total), the reverse of the label's.
                InvokeHelper.BeginInvoke(this, () => RaiseSelectionChanged(selectedCount, totalCount), "JwDataGrid 开始刷新列表");
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("开始加载下一页异常", ex);
            }
        }

        /// <summary>
        /// 结束刷新列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScheduleRefresh()
        {
            // 不在主线程则开启新任务触发设置任务(会放到主线程队列里执行)
            InvokeHelper.InvokeOnCheck(this, UpdateEmptyTip, "JwDataGrid 结束刷新列表");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSelectionState()
        {
            try
            {
                // With no data, only the header checkbox is reset. The finally block still queues
                // the second-queue task and clears the updating flag.
                if (dataSource == null || dataSource.Count == 0)
                {
                    InvokeHelper.InvokeOnCheck(this, ResetHeaderCheckBox, "JwDataGrid 填充数据");
                    return;
                }

                // 开始更新
                SetUpdating(true);

                // The updating flag stays set while the header checkbox state is recomputed on the
                // UI thread.
                InvokeHelper.InvokeOnCheck(this, UpdateHeaderCheckState, "JwDataGrid 填充数据");
                return;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("结束加载下一页异常", ex);
                return;
            }
            finally
            {
                // Runs on every path, including the empty-data and exception paths.
                GetSecondTaskQueue().AddTask(false);
                // 结束更新
                SetUpdating(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NotifyDataChanged()
        {
            try
            {
                // The summary row is updated first, then listeners get the total count followed by
                // the number of rows now in the data source.
                UpdateSummaryRow(dataSource);
                indexChanged?.Invoke(TotalCount);
                searchCountChanged?.Invoke(dataSource.Count);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("通知数据变更异常", ex);
            }
        }

        /// <summary>
        /// 内部方法;将数据设置为SummaryRow(保留最后一条数据)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSummaryRow(ObservableCollectionHelper<IJwDataGridItem> aItemSource)
        {
            try
            {
                if (aItemSource == null || aItemSource.Count == 0)
                {
                    return;
                }

                // When shown, the summary row is rebuilt from the current filter condition and a
                // copy of dataSource. Otherwise any existing summary row is removed. With empty
                // data neither happens.
                if (GetSummaryRowShown())
                {
                    // 数据统计累加之类
                    if (SummaryRowDelegate == null)
                    {
                        return;
                    }

                    // 事前依旧是全局搜索条件
                    JwDataGridCondition condition = GetCondition(JwDataGridConditionType.Filter);

                    // 统计当前数据
                    var aSummaryRow = SummaryRowDelegate(condition, dataSource?.ToList());
                    // If the delegate returns null, the existing rows are left unchanged.
                    if (aSummaryRow == null)
                    {
                        return;
                    }

                    // Flagging the row as a summary row makes the selection handlers skip it.
                    aSummaryRow.RowIsSummary = true;

                    // Replacing the row changes the bound collection, so it runs on the UI thread.
                    InvokeHelper.InvokeOnCheck(this, () => ReplaceSummaryRow(aItemSource, aSummaryRow), "填充数据异常");
                }
                else
                {
                    InvokeHelper.InvokeOnCheck(this, () => RemoveSummaryRow(aItemSource), "填充数据异常");
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("填充数据异常", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectItem(IJwDataGridItem a)
        {
            try
            {
                // Disabled rows are never selected, so after SelectAll selectedKeys can hold fewer
                // keys than itemsByKey.
                if (a == null || a.RowIsDisabled)
                {
                    return;
                }
                // The same key always maps to one entry, so selecting an item twice only
                // overwrites its entry in selectedKeys.
                string key = a.GetKey();

                a.ProSelected = true;

                selectedKeys[key] = true;

                // A key is never in both sets at once: selecting it removes it from
                // deselectedKeys, and DeselectItem does the reverse.
                deselectedKeys.Remove(key);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("刷新选择异常", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeselectItem(IJwDataGridItem a)
        {
            try
            {
                // Unlike SelectItem, disabled rows can still be deselected.
                if (a == null)
                {
                    return;
                }
                string key;

                // Deselecting any row after select-all changes IsSelectedAll from true to null,
                // marking a partial selection. When IsSelectedAll is false it stays false.
                if (IsSelectedAll == true)
                {
                    IsSelectedAll = null;
                }

                key = a.GetKey();

                a.ProSelected = false;

                // deselectedKeys holds the rows removed from a selection; RefreshCounts reports
                // their number as ExceptSelectedCount.
                deselectedKeys[key] = true;

                selectedKeys.Remove(key);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("刷新选择异常", ex);
            }
        }
        /// <summary>
        /// 查询
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreFilterAttach(RecordModel a)
        {
            try
            {
                // Does the same work as the branch of SetFilterAttach that runs when the banner
                // exists. The payload is stored under the record's Name, so a later record with
                // the same Name replaces it.
                if (a == null)
                {
                    return;
                }

                // 查询器
                filterAttachments[a.Name] = a.Payload;

                // 条幅
                DG_JwFilterBanner.SetFilter(a.Name, a.Category, a.Code);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("查询", ex);
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadData()
        {
            // Starts the background total-count thread, then updates the empty tip on the UI
            // thread.
            StartLoadThread();
            ScheduleRefresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<IJwDataGridItem> GetItemsByKeys(System.Collections.Generic.List<string> a)
        {
            // Results follow the order of the keys passed in. Unknown keys are skipped, and a key
            // listed twice adds its item twice.
            System.Collections.Generic.List<IJwDataGridItem> result = new System.Collections.Generic.List<IJwDataGridItem>();
            if (itemsByKey == null || itemsByKey.Count == 0)
            {
                return result;
            }

            foreach (var key in a)
            {
                if (itemsByKey.TryGetValue(key, out IJwDataGridItem v))
                {
                    result.Add(v);
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetItemSelected(string key, bool v)
        {
            // Changes only the item's ProSelected flag. Callers keep selectedKeys and
            // deselectedKeys in step themselves.
            if (itemsByKey == null || itemsByKey.Count == 0)
            {
                return;
            }

            if (itemsByKey.TryGetValue(key, out IJwDataGridItem item))
            {
                item.ProSelected = v;
            }
        }
        #endregion 方法

        #region 异步任务(数据来源)

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRefreshTask(TaskQueueState state)
        {
            // Queue callback; the task state is not used.
            RefreshCounts();
        }

        /// <summary>
        /// 开始刷新数据(用户触发)
        /// </summary>
        /// <param name="state"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoadDataTask(TaskQueueState state)
        {
            try
            {
                // 单并发看情况刷新
                if (state == null || !(state.TaskParam is object[]) || state.TaskCancel)
                {
                    return;
                }

                // 加载数据
                LoadData(state.TaskParam[0]);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("开始刷新任务异常", ex);
            }
        }

        /// <summary>
        /// 无关线程开始刷新列表
        /// </summary>
        /// <param name="a"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadData(object a)
        {
            try
            {
                // 开始刷新
                isBusy2 = true;

                if (DG_Loading != null)
                {
                    // The loading indicator is shown with a delay and hidden in the finally block.
                    DG_Loading.DelayShow();
                }

                InvokeHelper.InvokeOnCheck(this, ShowCountLabel, "完成刷新任务异常");

                // 查询方法
                JwDataGridCondition condition = a as JwDataGridCondition;
                // A missing or non-condition argument clears the grid by setting a null data
                // source with the Reset type.
                if (condition == null)
                {
                    // 清空列表
                    SetDataSource(null, JwDataGridConditionType.Reset);
                    return;
                }

                // 查询数据，构建数据
                IJwDataGridItem[] array = LoadDataDelegate?.Invoke(condition);

                // 完成刷新
                SetDataSource(array, condition.ConditionType);
                return;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("完成刷新任务异常", ex);
                return;
            }
            finally
            {
                // 结束刷新
                isBusy2 = false;
                if (DG_Loading != null)
                {
                    DG_Loading.EndShow();
                }
            }
        }

        /// <summary>
        /// 开始刷新
        /// </summary>
        /// <param name="a"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueueLoad(JwDataGridConditionType a)
        {
            try
            {
                // Without a load delegate, nothing is queued.
                if (LoadDataDelegate == null)
                {
                    return;
                }

                // The condition is built on the caller's thread at queue time, so later filter or
                // sort changes do not affect this task. It is wrapped in a one-element array for
                // OnLoadDataTask.
                JwDataGridCondition condition = GetCondition(a);
                GetFirstTaskQueue().AddTaskSyn(new object[] { condition });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("开始刷新任务异常", ex);
            }
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal JwDataGridCondition GetCondition(JwDataGridConditionType aConditionType)
        {
            JwDataGridCondition aCondition = new JwDataGridCondition();

            // 常用关键词搜索
            if (!string.IsNullOrEmpty(GetSearchText()))
            {
                aCondition.SearchText = GetSearchText().Trim();
            }

            // 字段过滤搜索-主要
            aCondition.FilterList = filters.Values.ToList();

            // 字段过滤搜索-附加
            aCondition.FilterAttachList = filterAttachments.Values.ToList();

            // 排序字段字段
            aCondition.Sort = columnSort;

            // 查询之后的触发类型
            aCondition.ConditionType = aConditionType;

            return aCondition;
        }

        /// <summary>
        /// 开始刷新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartLoadThread()
        {
            // Puts loadWaitHandle back to unsignaled before the count thread starts, so code
            // waiting on it does not pass using the previous load's signal.
            loadWaitHandle.Reset();
            ThreadHelper.NewThread(RefreshTotalCount, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual int GetTotalCount()
        {
            // The total is the number of keyed items; subclasses can override this virtual method
            // to count differently.
            if (itemsByKey == null || itemsByKey.Count == 0)
            {
                return 0;
            }

            return itemsByKey.Count();
        }

        #endregion 异步任务(数据来源)

        #region 操作方法(给外部调用的方法)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFilterAttach(string aFilterTag, string aFilterTitle, string aFilterDesc, object aFilterObj)
        {
            try
            {
                // A tag and a payload are both required; otherwise the call is ignored.
                if (string.IsNullOrEmpty(aFilterTag) || aFilterObj == null)
                {
                    return;
                }
                // Before the filter banner exists, the filter is kept in a single deferred record,
                // so a second call made before then replaces the first.
                if (DG_JwFilterBanner == null)
                {
                    SetDeferredState(new RecordModel());
                    GetDeferredState().Name = aFilterTag;
                    GetDeferredState().Category = aFilterTitle;
                    GetDeferredState().Code = aFilterDesc;
                    GetDeferredState().Payload = aFilterObj;
                }
                else
                {
                    // Applies the filter at once: the payload is stored under the tag, replacing
                    // any earlier one, and the banner shows the title and description.
                    filterAttachments[aFilterTag] = aFilterObj;
                    DG_JwFilterBanner.SetFilter(aFilterTag, aFilterTitle, aFilterDesc);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置查询条件失败", ex);
            }
        }

        /// <summary>
        /// 设置选择模式
        /// </summary>
        /// <param name="aSelectionMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectionMode(DataGridSelectionMode aSelectionMode)
        {
            try
            {
                SelectionMode = aSelectionMode;
                // The selection column header depends on the selection mode, so it is refreshed
                // after the mode changes.
                UpdateSelectionColumnHeader();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("选择模式设置失败", ex);
            }
        }

        /// <summary>
        /// 清空columns
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ColumnsClear()
        {
            try
            {
                // Clearing also removes the checkbox column. UpdateCheckBoxColumn puts it back at
                // index 0 if ShowCheckBoxColumn is set.
                Columns.Clear();
                UpdateCheckBoxColumn();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("清空columns失败", ex);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedAll()
        {
            // Null sender and arguments are passed because SelectAll does not read them.
            SelectAll(null, null);
        }

        /// <summary>
        /// 全不选
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedNone()
        {
            ClearSelection(null, null);
        }

        /// <summary>
        /// 选择制定几个key
        /// </summary>
        /// <param name="aKeyList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedKeys(params string[] aKeyList)
        {
            // A null or empty key list clears the whole selection. This path returns before the
            // try block, so flag three is not reset.
            if (aKeyList == null || aKeyList.Length == 0)
            {
                SetSelectedNone();
                return;
            }
            try
            {
                // 更新状态防止刷新第一行选择
                if (GetFlagThree() || GetFlagTwo())
                {
                    return;
                }

                // Single mode drops the previous selection first and then selects only the first
                // key found in itemsByKey. Example: with "x" missing, the list "x", "y", "z"
                // selects "y".
                if (SelectionMode == DataGridSelectionMode.Single)
                {
                    // 清空选择列表数据
                    foreach (var item in selectedKeys)
                    {
                        SetItemSelected(item.Key, false);
                    }
                    selectedKeys.Clear();
                }

                foreach (var key in aKeyList)
                {
                    // Unknown keys are ignored; IsSelectedAll is left unchanged.
                    if (itemsByKey.TryGetValue(key, out IJwDataGridItem v))
                    {
                        SelectItem(v);
                        if (SelectionMode == DataGridSelectionMode.Single)
                        {
                            break;
                        }
                    }
                }
                UpdateSelectionState();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("选择失败", ex);
            }
            finally
            {
                SetFlagThree(false);
            }
        }

        /// 获取选中的key
        /// <summary>
        /// 获取选中的key
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<string> GetSelectedKeysFlow()
        {
            // Because this is an iterator, the empty check runs on first enumeration, not when the
            // method is called.
            if (dataSource == null || dataSource.Count == 0)
            {
                yield break;
            }

            // Keys come back in data-source order, and selected keys whose rows are not in
            // dataSource are not returned.
            foreach (IJwDataGridItem item in dataSource)
            {
                if (selectedKeys.ContainsKey(item.GetKey()))
                {
                    yield return item.GetKey();
                }
            }
            yield break;
        }

        /// 获取选中的key
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetSelectedKeysList()
        {
            List<string> result = new List<string>();
            // Eager version of GetSelectedKeysFlow that returns the same keys in the same order;
            // it is empty when there is no data or no selection.
            if (dataSource == null || dataSource.Count == 0)
            {
                return result;
            }
            if (selectedKeys == null || selectedKeys.Count == 0)
            {
                return result;
            }

            foreach (var item in dataSource)
            {
                if (selectedKeys.ContainsKey(item.GetKey()))
                {
                    result.Add(item.GetKey());
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSelectedKeysFirst()
        {
            // Returns the first selected key in data-source order, or null if none.
            foreach (var key in GetSelectedKeysFlow())
            {
                return key;
            }
            return null;
        }

        /// 获取选中的key
        /// <summary>
        /// 获取选中的key
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJwDataGridItem GetSelectedData()
        {
            // Returns the first non-null selected item in data-source order, or null.
            foreach (var item in GetSelectedDataFlow<IJwDataGridItem>())
            {
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取选中的key
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<T> GetSelectedDataFlow<T>()
        {
            // Each selected item is cast to T, so every selected row must be a T or enumeration
            // throws InvalidCastException.
            if (dataSource == null || dataSource.Count == 0)
            {
                yield break;
            }

            foreach (IJwDataGridItem item in dataSource)
            {
                if (selectedKeys.ContainsKey(item.GetKey()))
                {
                    yield return (T)item;
                }
            }
            yield break;
        }

        #endregion 操作方法(给外部调用的方法)
    }
}
