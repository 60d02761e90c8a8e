/*
 * Registers the grid's dependency properties and holds the private helpers that keep the items
 * source bound to the single `dataSource` collection. It also keeps a summary row at index 0 and
 * derives the header check box state from the key maps. Selection state lives in `selectedKeys`,
 * `deselectedKeys` and `itemsByKey`, which `UpdateHeaderCheckState`, `RaiseSelectionChanged` and
 * `GetCheckData` read together. The count label is kept hidden until `UpdateCountLabel` makes it
 * visible, and `RefreshTotalCount` signals `loadWaitHandle` once the total is stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prilarix.Common;
using log4net;
using Microsoft.Win32;
using Application = System.Windows.Application;
using Clipboard = System.Windows.Clipboard;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using ContextMenu = System.Windows.Controls.ContextMenu;
using DataFormats = System.Windows.DataFormats;
using DataGrid = System.Windows.Controls.DataGrid;
using DataGridCell = System.Windows.Controls.DataGridCell;
using DataGridCellInfo = System.Windows.Controls.DataGridCellInfo;
using IDataObject = System.Windows.IDataObject;
using MenuItem = System.Windows.Controls.MenuItem;
using TextBox = System.Windows.Controls.TextBox;

namespace Prilarix.Control;

public partial class JwDataGrid : DataGrid
{
    static JwDataGrid()
    {
        HeaderMenuProperty = DependencyProperty.Register("HeaderMenu", typeof(ContextMenu), typeof(JwDataGrid), new PropertyMetadata());

        EventGuidProperty = DependencyProperty.Register("EventGuid", typeof(string), typeof(JwDataGrid), new PropertyMetadata());

        // Only these three properties (`ShowCheckBoxColumn`, `ShowSummaryRow`, `CanSelectAll`) get
        // change callbacks. Every other property here is a plain stored value whose changes are
        // picked up wherever it is read.
        ShowCheckBoxColumnProperty = DependencyProperty.Register("ShowCheckBoxColumn", typeof(bool), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.True, OnLayoutPropertyChanged));

        ShowSummaryRowProperty = DependencyProperty.Register("ShowSummaryRow", typeof(bool), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.False, OnShowSummaryRowChanged));

        ShowSearchProperty = DependencyProperty.Register(nameof(ShowSearch), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.False));

        SearchTextProperty = DependencyProperty.Register(nameof(SearchText), typeof(string), typeof(JwDataGrid), new PropertyMetadata(string.Empty));

        SearchUniqueProperty = DependencyProperty.Register(nameof(SearchUnique), typeof(string), typeof(JwDataGrid), new PropertyMetadata());

        SearchWatermarkProperty = DependencyProperty.Register(nameof(SearchWatermark), typeof(string), typeof(JwDataGrid), new PropertyMetadata());

        SearchRecordProperty = DependencyProperty.Register(nameof(SearchRecord), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.True));

        ShowCountProperty = DependencyProperty.Register("ShowCount", typeof(bool), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.False));

        CountTitleProperty = DependencyProperty.Register(nameof(CountTitle), typeof(string), typeof(JwDataGrid), new PropertyMetadata("合计"));

        HeadControlProperty = DependencyProperty.Register(nameof(HeadControl), typeof(FrameworkElement), typeof(JwDataGrid));

        TitleControlProperty = DependencyProperty.Register(nameof(TitleControl), typeof(FrameworkElement), typeof(JwDataGrid));

        TailControlProperty = DependencyProperty.Register(nameof(TailControl), typeof(FrameworkElement), typeof(JwDataGrid));

        UseNativeSortingProperty = DependencyProperty.Register(nameof(UseNativeSorting), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.False));

        MaxFilterCountProperty = DependencyProperty.Register(nameof(MaxFilterCount), typeof(int), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.Int4));

        CanSelectAllProperty = DependencyProperty.Register(nameof(CanSelectAll), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.True, OnCanSelectAllChanged));

        ScrollVerticalMarginProperty =
            DependencyProperty.Register(nameof(ScrollVerticalMargin), typeof(Thickness), typeof(JwDataGrid), new PropertyMetadata(new Thickness(0,0,0,0)));

        ScrollHorizontalMarginProperty =
            DependencyProperty.Register(nameof(ScrollHorizontalMargin), typeof(Thickness), typeof(JwDataGrid), new PropertyMetadata(new Thickness(0,0,0,0)));

        ScrollViewportRateProperty =
            DependencyProperty.Register(nameof(ScrollViewportRate), typeof(double), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.Double02));

        ScrollAutoHideProperty = DependencyProperty.Register(nameof(ScrollAutoHide), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.True));

        ShowDataEmptyTipProperty = DependencyProperty.Register(nameof(ShowDataEmptyTip), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(ValueBoxes.False));
    }

    /// <summary>
    /// 当数据发生变化的时候 检查一下是否还需要显示空数据的提示
    /// </summary>
    private void UpdateEmptyTip()
    {
        // A null collection and an empty one both count as no data, so the tip shows before the
        // first load as well as after a clear.
        ShowDataEmptyTip = dataSource == null || dataSource.Count == 0;
    }

    /// <summary>
    /// 取消全选状态
    /// </summary>
    private void ResetHeaderCheckBox()
    {
        // The header check box may not exist yet, for example before the template is applied, so
        // the call does nothing rather than failing.
        if (Header_CheckBox == null)
            return;
        Header_CheckBox.IsChecked = false;
    }

    /// <summary>
    /// 检查全选数据 重新设置一下全选
    /// </summary>
    private void UpdateHeaderCheckState()
    {
        // When selectedKeys is empty, the header box is cleared and IsSelectedAll becomes false,
        // whatever itemsByKey holds.
        if (selectedKeys.Count <= 0)
        {
            // This branch returns early, so the comparison with `itemsByKey` below runs only when
            // something is selected.
            if (Header_CheckBox != null)
                Header_CheckBox.IsChecked = false;
            IsSelectedAll = false;
            return;
        }

        // 当选取的渲染比规定数量多或和数据相等的时候 执行拆分验证
        if (selectedKeys.Count >= itemsByKey.Count)
        {
            // 状态为null或没有存在排除
            if (deselectedKeys == null || deselectedKeys.Count == 0)
            {
                // Example: with 10 entries in `itemsByKey`, 10 selected keys and no excluded keys,
                // the box becomes checked and `IsSelectedAll` becomes true.
                if (Header_CheckBox != null)
                    Header_CheckBox.IsChecked = true;
                IsSelectedAll = true;
            }
            else
            {
                // Example: with 10 selected keys but 2 entries in `deselectedKeys`, the state is
                // partial. Both the box and `IsSelectedAll` become null, the indeterminate state.
                if (Header_CheckBox != null)
                    Header_CheckBox.IsChecked = null;
                IsSelectedAll = null;
            }
        }
        else
        {
            // 全选头片check设置为null的时候 全选状态的属性不要被设置为null 以免出发selectionchanged
            if (Header_CheckBox != null)
                Header_CheckBox.IsChecked = null;
            // Example: with 3 of 10 selected, the box shows null. `IsSelectedAll` is moved off
            // true but is left alone when it is already false or null.
            if (IsSelectedAll == true)
                IsSelectedAll = null;
        }
    }

    /// <summary>
    /// 得到显示数量的控件 赋值默认及显示状态
    /// </summary>
    private void ShowCountLabel()
    {
        // When counting is enabled, the label starts hidden and only `UpdateCountLabel` turns it
        // visible. When counting is off, this method leaves it untouched.
        if (DG_JwLabelCount != null && ShowCount)
            DG_JwLabelCount.Visibility = Visibility.Hidden;
    }

    /// <summary>
    /// 查询统计
    /// </summary>
    private void RefreshTotalCount()
    {
        // The total is stored before the handle is set, so anything waiting on `loadWaitHandle`
        // sees the updated `TotalCount`.
        TotalCount = GetTotalCount();
        // 放开允许统计的状态
        loadWaitHandle.Set();
    }

    /// <summary>
    /// 置空数据
    /// </summary>
    private void ClearItems()
    {
        // Empties `dataSource` in place rather than replacing it, so the grid binding and the
        // `CollectionChanged` subscription stay on the same instance.
        dataSource.ReplaceRange(null);
    }

    /// <summary>
    /// 设置默认数据
    /// </summary>
    private void BindItemsSource()
    {
        // `BindItemsSource`, `RebindItemsSource`, `ReattachItemsSource` and `RestoreItemsSource`
        // all do the same thing: point the base `ItemsSource` at the current `dataSource`.
        base.ItemsSource = dataSource;
    }

    private void ForwardToPendingUpdate()
    {
        // Only refreshes the scroll bars and touches no data.
        UpdateScrollBars();
    }

    /// <summary>
    /// 赋值到显示
    /// </summary>
    private void RebindItemsSource()
    {
        base.ItemsSource = dataSource;
    }

    private void ReattachItemsSource()
    {
        base.ItemsSource = dataSource;
    }

    private void ApplySearchText(string aSearchText)
    {
        SearchText = aSearchText;
    }

    private void RestoreItemsSource()
    {
        base.ItemsSource = dataSource;
    }

    private void ResetItemsSource()
    {
        // The grid is detached first, so it never shows the old collection while a new one is
        // being built.
        base.ItemsSource = null;
        dataSource = null;
        dataSource = new ObservableCollectionHelper<IJwDataGridItem>();
        // The handler is attached before `ReloadData`, so changes made while reloading already
        // reach `HandleCollectionChanged`.
        dataSource.CollectionChanged += HandleCollectionChanged;
        ReloadData();
    }

    /// <summary>
    /// 单独加载显示数量
    /// </summary>
    private void UpdateCountLabel(int _SelectedCount, int _TotalCount)
    {
        // 重置数据
        if (DG_JwLabelCount != null)
        {
            // `Number` and `Total` are written even when `ShowCount` is false; only the visibility
            // change depends on that flag.
            DG_JwLabelCount.Number = _SelectedCount;
            DG_JwLabelCount.Total = _TotalCount;
            if (ShowCount && DG_JwLabelCount.Visibility != Visibility.Visible)
                DG_JwLabelCount.Visibility = Visibility.Visible;
        }
    }

    private void RaiseSelectionChanged(int _SelectedCount, int _TotalCount)
    {
        // Listeners are called in a fixed order: the counts first, then the selected keys, then
        // the matching items.
        rangeChanged?.Invoke(_SelectedCount, _TotalCount);
        // ToList takes a snapshot, so handlers get a fixed list even if selectedKeys changes
        // afterwards.
        var _SelectedIds = selectedKeys.Keys.ToList();
        keysChanged?.Invoke(_SelectedIds);
        // The items are looked up from the same key snapshot, so `keysChanged` and `itemsChanged`
        // describe one selection.
        var _SelectedObjects = GetItemsByKeys(_SelectedIds);
        itemsChanged?.Invoke(_SelectedObjects);
    }

    private void RemoveSummaryRow(ObservableCollectionHelper<IJwDataGridItem> aItemSource)
    {
        // Reads index 0 directly, so the collection is expected to hold at least one item. Only a
        // row flagged `RowIsSummary` is removed, and ordinary data rows are left in place.
        var _FirstObject = aItemSource[0];
        if (_FirstObject.RowIsSummary)
            aItemSource.Remove(_FirstObject);
    }

    /// <summary>
    /// 设置total对象(设置汇总某行效果)
    /// </summary>
    private void ReplaceSummaryRow(ObservableCollectionHelper<IJwDataGridItem> aItemSource, IJwDataGridItem _SummaryRow)
    {
        // Any existing summary row at the top is dropped first, so repeated calls keep at most one
        // summary row at index 0 instead of stacking them.
        var _FirstObject = aItemSource[0];
        if (_FirstObject.RowIsSummary)
            aItemSource.Remove(_FirstObject);
        aItemSource.Insert(0, _SummaryRow);
    }

    /// <summary>
    /// 替换数据源
    /// </summary>
    /// <param name="_DataSource"></param>
    private void ReplaceItems(List<IJwDataGridItem> _DataSource)
    {
        // Unlike `AppendItems`, this swaps the whole content of `dataSource` for the given list.
        dataSource.ReplaceRange(_DataSource);
    }

    /// <summary>
    /// 添加数据源
    /// </summary>
    /// <param name="_DataSource"></param>
    private void AppendItems(List<IJwDataGridItem> _DataSource)
    {
        // Passes `Reset` as the change action, so bound views get a reset notification for the
        // batch.
        dataSource.AddRange(_DataSource, NotifyCollectionChangedAction.Reset);
    }

    /// <summary>
    /// 在头部插入
    /// </summary>
    /// <param name="_DataSource"></param>
    private void InsertItemsAtStart(List<IJwDataGridItem> _DataSource)
    {
        // `InsertItemsAtStart` and `PrependItems` make the same call: the whole batch goes in
        // ahead of the existing rows, including any summary row currently at index 0.
        dataSource.InsertRange(0, _DataSource, NotifyCollectionChangedAction.Reset);
    }

    /// <summary>
    /// 添加数据源
    /// </summary>
    /// <param name="_DataSource"></param>
    private void PrependItems(List<IJwDataGridItem> _DataSource)
    {
        dataSource.InsertRange(0, _DataSource, NotifyCollectionChangedAction.Reset);
    }

    /// <summary>
    /// 遍历所有check数据（实现全选状态）
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public IEnumerable<T> GetCheckData<T>()
    {
        // Because this is an iterator, the null check and the loop run only when the caller
        // enumerates the result. A null or empty map yields an empty sequence.
        if (itemsByKey == null || itemsByKey.Count == 0)
            yield break;

        foreach (var _Value in itemsByKey.Values)
        {
            // Values that are not of type `T` are skipped silently, so the result can be shorter
            // than `itemsByKey`.
            if (!(_Value is T _T))
                continue;
            yield return _T;
        }
    }
}
