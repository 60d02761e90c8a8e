/*
 * Wraps a JwDataGrid with a search box, a selection count label, a filter banner and a loading
 * indicator, and rebuilds the visible rows from a kept array of source items whenever a condition
 * changes. InitDataGrid wires the inner controls together and must run before any refresh, while
 * OnApplyTemplate places those same control instances into the template's content hosts.
 * ToRefreshData pulls new items through LoadDataSource; search text, header sorting and the header
 * filter popups only store their conditions in shared fields and call ReloadData, which reuses the
 * stored items. Each rebuild passes every item through the text search and all active column
 * filters, sorts the survivors by the current or default column, and replaces the grid's
 * ItemsSource before updating the counts and the empty-data tip.
 */
#region using
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.Model;
using Prilarix.ExControl.Common;
using Prilarix.ExControl.Controls;
using Prilarix.WpfLoger;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
#endregion

namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// Grid区域
    /// </summary>
    public class ExGridTemplate : Control
    {
        #region DependencyProperty

        /// <summary>
        /// Has no change callback and is not read anywhere in this class, so its effect comes only
        /// from what binds to it.
        /// </summary>
        public static readonly DependencyProperty SearchVisibilityProperty = DependencyProperty.Register("SearchVisibility", typeof(Visibility), typeof(ExGridTemplate), new PropertyMetadata(Visibility.Visible));
        public Visibility SearchVisibility
        {
            get { return (Visibility)GetValue(SearchVisibilityProperty); }
            set { SetValue(SearchVisibilityProperty, value); }
        }

        public static readonly DependencyProperty SearchUniqueProperty = DependencyProperty.Register("SearchUnique", typeof(string), typeof(ExGridTemplate), new PropertyMetadata(null, SearchUniquePropertyCallBack));
        /// <summary>
        /// The search box is created together with the control, so this callback can write into it
        /// even before the template has been applied.
        /// </summary>
        static void SearchUniquePropertyCallBack(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            try
            {
                ExGridTemplate aControl = b as ExGridTemplate;
                if (aControl == null)
                {
                    return;
                }
                // Reads the property back instead of c.NewValue; inside the callback both already
                // hold the same value.
                aControl.searchTextBox.Unique = aControl.SearchUnique;
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        public string SearchUnique
        {
            get { return (string)GetValue(SearchUniqueProperty); }
            set { SetValue(SearchUniqueProperty, value); }
        }

        /// <summary>
        /// With a null default the callback only runs once a watermark is actually assigned, so an
        /// unset watermark leaves the search box's own value in place.
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty = DependencyProperty.Register("SearchWatermark", typeof(string), typeof(ExGridTemplate), new PropertyMetadata(null, SearchWatermarkPropertyCallBack));
        static void SearchWatermarkPropertyCallBack(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            try
            {
                ExGridTemplate aControl = b as ExGridTemplate;
                if (aControl == null)
                {
                    return;
                }
                aControl.searchTextBox.Watermark = aControl.SearchWatermark;
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        public string SearchWatermark
        {
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }

        /// <summary>
        /// The default of true never raises the callback, which is why OnApplyTemplate also copies
        /// SearchRecord into the search box.
        /// </summary>
        public static readonly DependencyProperty SearchRecordProperty = DependencyProperty.Register("SearchRecord", typeof(bool), typeof(ExGridTemplate), new PropertyMetadata(true, SearchRecordPropertyCallBack));
        static void SearchRecordPropertyCallBack(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            try
            {
                ExGridTemplate aControl = b as ExGridTemplate;
                if (aControl == null)
                {
                    return;
                }
                aControl.searchTextBox.ShowSearchRecord = aControl.SearchRecord;
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        public bool SearchRecord
        {
            get { return (bool)GetValue(SearchRecordProperty); }
            set { SetValue(SearchRecordProperty, value); }
        }

        /// <summary>
        /// Stored only; nothing in this class reads it, so it acts through whatever binds to it.
        /// </summary>
        public static readonly DependencyProperty CountVisibilityProperty = DependencyProperty.Register("CountVisibility", typeof(Visibility), typeof(ExGridTemplate), new PropertyMetadata(Visibility.Visible));
        public Visibility CountVisibility
        {
            get { return (Visibility)GetValue(CountVisibilityProperty); }
            set { SetValue(CountVisibilityProperty, value); }
        }

        /// <summary>
        /// HeadControl, TitleControl and TailControl are plain element slots with no callbacks;
        /// this class never reads them.
        /// </summary>
        public static readonly DependencyProperty HeadControlProperty = DependencyProperty.Register("HeadControl", typeof(FrameworkElement), typeof(ExGridTemplate), new PropertyMetadata(null));
        public FrameworkElement HeadControl
        {
            get { return (FrameworkElement)GetValue(HeadControlProperty); }
            set { SetValue(HeadControlProperty, value); }
        }

        public static readonly DependencyProperty TitleControlProperty = DependencyProperty.Register("TitleControl", typeof(FrameworkElement), typeof(ExGridTemplate), new PropertyMetadata(null));
        public FrameworkElement TitleControl
        {
            get { return (FrameworkElement)GetValue(TitleControlProperty); }
            set { SetValue(TitleControlProperty, value); }
        }

        public static readonly DependencyProperty TailControlProperty = DependencyProperty.Register("TailControl", typeof(FrameworkElement), typeof(ExGridTemplate), new PropertyMetadata(null));
        public FrameworkElement TailControl
        {
            get { return (FrameworkElement)GetValue(TailControlProperty); }
            set { SetValue(TailControlProperty, value); }
        }

        /// <summary>
        /// Menu for the grid body; the callback hands it to the inner JwDataGrid.
        /// </summary>
        public static readonly DependencyProperty ContentContextMenuProperty = DependencyProperty.Register("ContentContextMenu", typeof(ContextMenu), typeof(ExGridTemplate), new PropertyMetadata(null, ContentContextMenuPropertyChangedCallback));
        static void ContentContextMenuPropertyChangedCallback(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            try
            {
                ExGridTemplate aControl = b as ExGridTemplate;
                if (aControl == null)
                {
                    return;
                }
                // Assigns the menu to the inner grid, not to this control, so right-clicks on rows
                // show it.
                aControl.JwDataGrid.ContextMenu = aControl.ContentContextMenu;
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        public ContextMenu ContentContextMenu
        {
            get { return (ContextMenu)GetValue(ContentContextMenuProperty); }
            set { SetValue(ContentContextMenuProperty, value); }
        }

        /// <summary>
        /// Menu for the column headers, forwarded to the grid's own HeaderContextMenu.
        /// </summary>
        public static readonly DependencyProperty HeaderContextMenuProperty = DependencyProperty.Register("HeaderContextMenu", typeof(ContextMenu), typeof(ExGridTemplate), new PropertyMetadata(null, HeaderContextMenuPropertyChangedCallback));
        static void HeaderContextMenuPropertyChangedCallback(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            try
            {
                ExGridTemplate aControl = b as ExGridTemplate;
                if (aControl == null)
                {
                    return;
                }
                aControl.JwDataGrid.HeaderContextMenu = aControl.HeaderContextMenu;
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        public ContextMenu HeaderContextMenu
        {
            get { return (ContextMenu)GetValue(HeaderContextMenuProperty); }
            set { SetValue(HeaderContextMenuProperty, value); }
        }

        /// <summary>
        /// Driven only from the refresh path: RefreshDataGrid collapses it when loading starts and
        /// EndLoadData shows it when no row survives.
        /// </summary>
        internal static readonly DependencyProperty DataEmptyTipVisibilityProperty = DependencyProperty.Register("DataEmptyTipVisibility", typeof(Visibility), typeof(ExGridTemplate), new PropertyMetadata(Visibility.Collapsed));
        internal Visibility DataEmptyTipVisibility
        {
            get { return (Visibility)GetValue(DataEmptyTipVisibilityProperty); }
            set { SetValue(DataEmptyTipVisibilityProperty, value); }
        }

        /// <summary>
        /// 选择模式
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(DataGridSelectionMode), typeof(ExGridTemplate), new PropertyMetadata(DataGridSelectionMode.Extended, SelectionModeChangedCallBack));
        /// <summary>
        /// The default Extended never raises this callback, so OnApplyTemplate also pushes
        /// SelectionMode into the grid.
        /// </summary>
        static void SelectionModeChangedCallBack(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            try
            {
                ExGridTemplate aControl = b as ExGridTemplate;
                if (aControl == null)
                {
                    return;
                }
                aControl.JwDataGrid.SetSelectionMode(aControl.SelectionMode);
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        /// <summary>
        /// 选择模式
        /// </summary>
        public DataGridSelectionMode SelectionMode
        {
            get { return (DataGridSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }


        //======================================================================================
        /// <summary>
        /// Datagrid列
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty =
            DependencyProperty.Register("Columns", typeof(List<DataGridTemplateColumn>), typeof(ExGridTemplate), new PropertyMetadata(new List<DataGridTemplateColumn>(), ColumnsPropertyChangeCallback));
        /// <summary>
        /// Runs only when a different list instance is assigned to Columns; adding items to the
        /// existing list does not raise it, so columns added that way are read by InitDataGrid.
        /// </summary>
        private static void ColumnsPropertyChangeCallback(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            try
            {
                ExGridTemplate aControl = b as ExGridTemplate;
                if (aControl == null)
                {
                    return;
                }
                // Keeps the current default sort and the grid's current frozen count, so swapping
                // the column list does not reset either of them.
                aControl.ResetColumn(aControl.Columns.ToArray(), aControl.DefaultColumnSort, aControl.JwDataGrid.FrozenColumnCount);
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        /// <summary>
        /// Datagrid列
        /// </summary>
        public List<DataGridTemplateColumn> Columns
        {
            get { return (List<DataGridTemplateColumn>)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }
        #endregion DependencyProperty

        /// <summary>
        /// Makes the control look up its default style by its own type.
        /// </summary>
        static ExGridTemplate()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExGridTemplate), new FrameworkPropertyMetadata(typeof(ExGridTemplate)));
        }

        public ExGridTemplate()
        {
            // The metadata default is a single list shared by every instance, so each control gets
            // its own list here; being a new instance, it also raises the callback with an empty
            // array, which just clears the inner grid's columns.
            SetValue(ColumnsProperty, new List<DataGridTemplateColumn>());
            // The header events are static, so they hold this control as a handler target;
            // subscribing on Loaded and dropping on Unloaded ties that reference to the control's
            // time in the visual tree.
            Loaded += (s, e) => SetHeaderEventsSubscribed(true);
            Unloaded += (s, e) => SetHeaderEventsSubscribed(false);
        }

        private void SetHeaderEventsSubscribed(bool subscribe)
        {
            // Removing a handler that is not attached does nothing, so removing first lets this
            // method run any number of times and leaves at most one subscription per event.
            JwDataGridEvent.ColumnHeaderIndexChanged -= JwDataGridEvent_ColumnHeaderIndexChanged;
            JwDataGridEvent.ColumnHeaderWidthChanged -= JwDataGridEvent_ColumnHeaderWidthChanged;
            if (subscribe)
            {
                JwDataGridEvent.ColumnHeaderIndexChanged += JwDataGridEvent_ColumnHeaderIndexChanged;
                JwDataGridEvent.ColumnHeaderWidthChanged += JwDataGridEvent_ColumnHeaderWidthChanged;
            }
        }

        #region Template
        #region virable define: Template
        /// <summary>
        /// Hosts looked up by name in OnApplyTemplate; each stays null when the template has no
        /// part of that name, and the matching inner control is then simply not shown.
        /// </summary>
        private ContentControl ContentControl_Search { get; set; }
        private ContentControl ContentControl_CountLabel { get; set; }
        private ContentControl ContentControl_FilterBanner { get; set; }
        private ContentControl ContentControl_DataGrid { get; set; }
        private ContentControl ContentControl_Spinner { get; set; }
        #endregion virable define: Template

        #region Control: SearchTextBox
        /// <summary>
        /// Created once per control and reused for every template application; the search
        /// dependency property callbacks write into this instance directly.
        /// </summary>
        private JwTextBoxSearch searchTextBox = new JwTextBoxSearch();
        #endregion Control: SearchTextBox

        #region Control:CountTextBlock
        /// <summary>
        /// Count label whose Total and Number are set by SelectChanged.
        /// </summary>
        private JwLabelCount countLabel = new JwLabelCount();
        #endregion Control:CountTextBlock

        #region Control: Filter
        /// <summary>
        /// 过滤横幅控件
        /// </summary>
        private JwFilterBanner filterBanner = new JwFilterBanner();
        #endregion Control: Filter

        #region Control: Filter Banner

        /// <summary>
        /// 数据表格控件
        /// </summary>
        private JwDataGrid JwDataGrid = new JwDataGrid();
        #endregion Control 数据表格

        #region Control: Indicator

        /// <summary>
        /// 前端页面指示器
        /// </summary>
        private ExIndicatorLoading exIndicatorLoading = new ExIndicatorLoading();
        #endregion Control: Indicator
        #endregion Template

        /// <summary>
        /// 当前筛选条件: 列名; 筛选条件类;
        /// </summary>
        private ConcurrentDictionary<string, SearchFilter> SearchFilterDictionary = new ConcurrentDictionary<string, SearchFilter>();


        /// <summary>
        /// 列排序
        /// </summary>
        private JwColumnSort CurrentSort = new JwColumnSort();
        /// <summary>
        /// 列排序
        /// </summary>
        private JwColumnSort DefaultColumnSort = new JwColumnSort();

        /// <summary>
        /// 刷新数据
        /// </summary>
        private KDelegate RefreshDataCommand
        {
            // Created in InitDataGrid; ReloadData and ToRefreshData both call Execute on it, so
            // calling either before InitDataGrid throws a NullReferenceException.
            get;
            set;
        }
        /// <summary>
        /// 原始Grid列表
        /// </summary>
        private List<ExGridTemplateColumn> OriginGridColumnList
        {
            // The ExGridTemplateColumn entries from the last non-empty ResetColumn; search, filter
            // and sort all find their column here by GetColumnName. It stays null until such a
            // call.
            get;
            set;
        }
        /// <summary>
        /// 搜索文本
        /// </summary>
        private string SearchText { get; set; }
        /// <summary>
        /// 原始数据源
        /// </summary>
        private ExGridTemplateItem[] DataSourceOrigin { get; set; }
        /// <summary>
        /// 显示数据源
        /// </summary>
        private ObservableCollection<ExGridTemplateItem> DataSourceTemp { get; set; }

        /// <summary>
        /// Changed only through SelectChanged, which the grid's selection count event and
        /// EndLoadData call.
        /// </summary>
        private int _SelectedCount = 0;
        /// <summary>
        /// 选择行个数
        /// </summary>
        public int SelectedCount
        {
            get { return _SelectedCount; }
            private set { _SelectedCount = value; }
        }

        /// <summary>
        /// Counts rows left after search and filters, not the size of the source array; EndLoadData
        /// sets it after each rebuild.
        /// </summary>
        private int _TotalCount = 0;
        /// <summary>
        /// 总行个数
        /// </summary>
        public int TotalCount
        {
            get { return _TotalCount; }
            private set { _TotalCount = value; }
        }
        /// <summary>
        /// 委托回调方法定义
        /// </summary>
        public delegate T[] LoadDataSourceDelegate<T>() where T : ExGridTemplateItem;
        /// <summary>
        /// 委托回调方法
        /// </summary>
        public LoadDataSourceDelegate<ExGridTemplateItem> LoadDataSource;

        /// <summary>
        /// 是否已经全选
        /// </summary>
        public bool IsSelectedAll
        {
            // Read straight from the inner grid on each access, so it reflects the grid's
            // selection at that moment.
            get
            {
                return JwDataGrid.IsSelectedAll;
            }
        }
        /// <summary>
        /// 初始化选择个数的显示
        /// </summary>
        /// <param name="aSelectedCount"></param>
        /// <param name="aTotalCount"></param>
        private void SelectChanged(int aSelectedCount, int aTotalCount)
        {
            // Example: with 3 rows selected out of 120 shown, the label gets Total 120 and Number
            // 3, and SelectedCount becomes 3.
            try
            {
                countLabel.Total = aTotalCount;
                SelectedCount = aSelectedCount;
                countLabel.Number = SelectedCount;
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        /// <summary>
        /// 排序条件改变触发事件
        /// </summary>
        /// <param name="nSort"></param>
        private void jdgReturnsReviewTable_ColumnSortChanged(JwColumnSort nSort)
        {
            // Stores the new sort, rebuilds the rows from the already loaded items without calling
            // LoadDataSource, then reports the new sort to listeners.
            try
            {
                // CurrentSort is what GetFilterSortSource reads; a sort with no column name or no
                // direction is swapped there for the default sort.
                CurrentSort = nSort;
                this.ReloadData();
                TrackingSortChangedEvent?.Invoke(CurrentSort);
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        /// <summary>
        /// 列宽度改变触发表头事件
        /// </summary>
        /// <param name="GridGuid"></param>
        private void JwDataGridEvent_ColumnHeaderWidthChanged(string GridGuid)
        {
            // All grids share the static header events, so the GUID check keeps this control from
            // reacting to another grid's header changes.
            try
            {
                // The GUID compared here is replaced in every OnApplyTemplate, so only events
                // carrying the current value get through.
                if (GridGuid != JwDataGrid.EventGuid)
                {
                    return;
                }
                ColumnHeaderChanged?.Invoke();
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        /// <summary>
        /// 列顺序改变触发表头事件
        /// </summary>
        /// <param name="GridGuid"></param>
        private void JwDataGridEvent_ColumnHeaderIndexChanged(string GridGuid)
        {
            // Same filtering as the width handler: only this grid's GUID triggers
            // ColumnHeaderChanged, reordering and resizing both raise that one event.
            try
            {
                if (GridGuid != JwDataGrid.EventGuid)
                {
                    return;
                }
                ColumnHeaderChanged?.Invoke();
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        /// <summary>
        /// 文本框搜索触发事件
        /// </summary>
        /// <param name="aSearchText"></param>
        private void jtbSearch_SearchEvent(string aSearchText)
        {
            // The raw text is kept; trimming and lower-casing happen in GetFilterSortSource on
            // every rebuild, and the tracking event receives the untrimmed text.
            try
            {
                SearchText = aSearchText;
                ReloadData();
                TrackingTextSearchEvent?.Invoke(SearchText);
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        #region override function

        /// <summary>
        /// 重载OnApplyTemplate方法
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The base call comes first; after it, the named parts can be fetched from the
            // template applied to this control.
            base.OnApplyTemplate();

            #region Search

            // The search box is set up each time the template is applied, as the same instance may
            // be moved into a new host.
            searchTextBox.CornerRadius = new CornerRadius(0);
            // Needed because SearchRecord's callback does not fire for its default value.
            searchTextBox.ShowSearchRecord = SearchRecord;
            // The direct cast throws if a part with this name exists but is not a ContentControl;
            // a missing part yields null and is skipped.
            ContentControl_Search = (ContentControl)GetTemplateChild("jtbSearch");
            if (ContentControl_Search != null)
            {
                ContentControl_Search.Content = searchTextBox;
            }

            #endregion 搜索框

            #region Total

            // The count label is filled by SelectChanged; here it only gets its unit text before
            // being hosted.
            countLabel.Unit = @"";
            ContentControl_CountLabel = (ContentControl)GetTemplateChild("jlcCountLabel");
            if (ContentControl_CountLabel != null)
            {
                ContentControl_CountLabel.Content = countLabel;
            }

            #endregion 记录统数

            #region FilterBanner

            // The banner shows one tag per active column filter; GridSearchFilter adds and closes
            // tags through this instance.
            ContentControl_FilterBanner = (ContentControl)GetTemplateChild("jfbFilterBanner");
            if (ContentControl_FilterBanner != null)
            {
                ContentControl_FilterBanner.Content = filterBanner;
            }

            #endregion 过滤横幅

            #region Columns

            // These static event subscriptions are renewed every time the template is applied.
            // Any earlier handler is removed first, so no duplicates are added.
            SetHeaderEventsSubscribed(true);
            // A fresh GUID per template application; the static header event handlers compare
            // against it, so they react only to events carrying the current value.
            JwDataGrid.EventGuid = MyGuid.NewGuid();
            // Row and column virtualization keep only visible cells realized; rows are fixed at 30
            // units so the header and body line up.
            JwDataGrid.EnableColumnVirtualization = true;
            JwDataGrid.EnableRowVirtualization = true;
            JwDataGrid.ColumnHeaderHeight = 30;
            JwDataGrid.RowHeight = 30;
            JwDataGrid.SetSelectionMode(SelectionMode);
            // Both styles come from application resources by key; a key that is not found yields a
            // null style for the grid.
            JwDataGrid.ColumnHeaderStyle = (Style)Application.Current.Resources["JwDataGridAlignmentColumnHeaderStyle"];
            JwDataGrid.Style = (Style)Application.Current.Resources["JwDataGridAlignmentDataGridStyle"];
            ContentControl_DataGrid = (ContentControl)GetTemplateChild("jdgDataGrid");
            if (ContentControl_DataGrid != null)
            {
                ContentControl_DataGrid.Content = JwDataGrid;
            }

            #endregion 数据表格

            #region Spinner

            // The indicator starts hidden; RefreshDataGrid calls Begin and End around each
            // rebuild.
            exIndicatorLoading.ShowContent = Visibility.Hidden;
            exIndicatorLoading.ShowMask = Visibility.Hidden;
            exIndicatorLoading.Visibility = Visibility.Hidden;
            ContentControl_Spinner = (ContentControl)GetTemplateChild("ieSpinner");
            if (ContentControl_Spinner != null)
            {
                ContentControl_Spinner.Content = exIndicatorLoading;
            }

            #endregion 前端页面指示器
        } 
        #endregion
        #region methol define
        #region 显示数据个数
        /// <summary>
        /// 选择个数改变
        /// </summary>
        private void JwDataGrid_SelectCountChanged(int arg1, int arg2)
        {
            // Forwards the grid's selected and total counts unchanged to SelectChanged.
            SelectChanged(arg1, arg2);
        }
        /// <summary>
        /// Passed to every filter popup as its apply callback; the popup hands back the column tag,
        /// title, description and the chosen values.
        /// </summary>
        private void GridSearchFilter(MSearchFilter aSearchFilter)
        {
            try
            {
                // A filter with no item or an empty value list means "clear this column's filter":
                // the entry is removed, its banner tag is closed and the rows are re-filtered.
                if (aSearchFilter.FilterItem == null || aSearchFilter.FilterItem.ValueList.Count <= 0)
                {
                    SearchFilter o1;
                    SearchFilterDictionary.TryRemove(aSearchFilter.FilterTag, out o1);
                    filterBanner.ToCloseFilter(aSearchFilter.FilterTag);
                    this.ReloadData();
                }
                else
                {
                    // The filter tag is matched against column names; a tag with no listed column
                    // is ignored, with no entry, no banner tag and no reload.
                    ExGridTemplateColumn aColumn = OriginGridColumnList.Find(c => { return c.GetColumnName() == aSearchFilter.FilterTag; });
                    if (aColumn == null)
                    {
                        return;
                    }
                    // Wraps the popup's condition with its column so JudgeColumnFilter can read
                    // the column value and filter type later.
                    SearchFilter aItem = new SearchFilter(aSearchFilter, aColumn);
                    // The indexer replaces any earlier filter on the same column, so each column
                    // has at most one entry.
                    SearchFilterDictionary[aSearchFilter.FilterTag] = aItem;
                    filterBanner.SetFilter(aSearchFilter.FilterTag, aSearchFilter.FilterTitle, aSearchFilter.FilterDesc);
                    this.ReloadData();
                    // Only fires when a filter is set; clearing a filter above reloads the rows
                    // but raises no tracking event.
                    TrackingFilterEvent?.Invoke(aColumn);
                }
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        #endregion

        #region 打开面板
        /// <summary>
        /// Handles the bubbling Checked event of every ToggleButton inside the grid, which is why
        /// the source's type and name are checked before anything else.
        /// </summary>
        private void JwDataGrid_MouseToggleButtonCheckedEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                // OriginalSource is the innermost element that was checked; the handler goes on
                // only for the header's filter toggle.
                if (!(e.OriginalSource is ToggleButton))
                {
                    return;
                }
                ToggleButton aToggle = (ToggleButton)e.OriginalSource;
                if (aToggle.Name != "PART_BtnOpenFilter")
                {
                    return;
                }
                // The filter toggle carries its column header in Tag; the header gives both the
                // column and the popup part.
                DataGridColumnHeader aHeader = aToggle.Tag as DataGridColumnHeader;
                if (aHeader == null)
                {
                    return;
                }
                DataGridColumn aColumn = aHeader.Column;
                if (aColumn == null)
                {
                    return;
                }
                // The popup is found by name in the header's template, so each header owns its own
                // popup placement.
                JwPopupCustomPlacement aFilterPopup = aHeader.Template.FindName("PART_Popup", aHeader) as JwPopupCustomPlacement;
                if (aFilterPopup == null)
                {
                    return;
                }
                // The header text becomes the popup's caption, while the binding property name is
                // the key used by the filter dictionary and column lookups.
                string aColumnHeader = aColumn.Header.ToString();
                string _ColumnName = DataGridHelper.GetBindingPropertyName(aColumn);
                ExGridTemplateColumn _Column = OriginGridColumnList.Find(c => { return c.GetColumnName() == _ColumnName; });
                // Columns whose filter type is None, or that are not in the original column list,
                // open no popup.
                if (_Column == null || _Column.GetFilterType() == ExGridFilterType.None)
                {
                    return;
                }
                /////////////不能同时显示超过4个面板/////////
                if (SearchFilterDictionary.Count >= 4)
                {
                    // The count test comes before the existing filter is looked up, so with four
                    // active filters even a column that already has one gets the tip control
                    // instead of its panel.
                    JwFilterManager.CreateTipFilterControl(aFilterPopup);
                    return;
                }
                SearchFilter oldFilter;
                // TryGetValue leaves oldFilter null when the column has no filter yet; each branch
                // then shows an empty panel.
                SearchFilterDictionary.TryGetValue(_ColumnName, out oldFilter);
                switch (_Column.GetFilterType())
                {
                    case ExGridFilterType.Digit:
                        {
                            // GridSearchFilter applies the panel's result and RemoveFilter drops
                            // the column's entry; the same pair is passed to every filter type
                            // below.
                            IFilterControl filterControl = JwFilterManager.CreateDigitFilterControl(aFilterPopup, _ColumnName, aColumnHeader, GridSearchFilter, RemoveFilter, true, true);
                            if (filterControl == null)
                            {
                                return;
                            }
                            if (oldFilter != null)
                            {
                                // Restores the stored condition so the panel opens showing what is
                                // currently applied.
                                filterControl.SetSearchFilter(oldFilter.GetMFilter());
                            }
                        }
                        break;
                    case ExGridFilterType.DigitPercent:
                        {
                            IFilterControl filterControl = JwFilterManager.CreateDigitPercentFilterControl(aFilterPopup, _ColumnName, aColumnHeader, GridSearchFilter, RemoveFilter, true, true);
                            if (filterControl == null)
                            {
                                return;
                            }
                            if (oldFilter != null)
                            {
                                filterControl.SetSearchFilter(oldFilter.GetMFilter());
                            }
                        }
                        break;
                    case ExGridFilterType.Enum:
                        {
                            // An enum filter cannot be built without choices, so an empty or
                            // missing source is logged with the column's sort path and no panel
                            // opens.
                            if (_Column.FilterEnumSource == null || _Column.FilterEnumSource.Count == 0)
                            {
                                LogerPath.Error("FilterEnumSource isError======" + _Column.SortMemberPath + "=======FilterEnumSource is null");
                                return;
                            }
                            else
                            {
                                foreach (MEnumFilterItem aMEnumFilterItem in _Column.FilterEnumSource)
                                {
                                    // The items are shared with the column, so their Check flags
                                    // are reset before each opening; the old filter, if any, then
                                    // sets its own choices again.
                                    aMEnumFilterItem.Check = false;
                                }
                            }
                            IFilterControl filterControl = JwFilterManager.CreateEnumFilterControl(aFilterPopup, _ColumnName, aColumnHeader,
                                                                                      _Column.FilterEnumSource, GridSearchFilter, RemoveFilter);
                            if (filterControl == null)
                            {
                                return;
                            }
                            if (oldFilter != null)
                            {
                                filterControl.SetSearchFilter(oldFilter.GetMFilter());
                            }
                        }
                        break;
                    case ExGridFilterType.EnumString:
                        {
                            if (_Column.FilterEnumSource == null || _Column.FilterEnumSource.Count == 0)
                            {
                                LogerPath.Error("FilterEnumSource isError======" + _Column.SortMemberPath + "=======FilterEnumSource is null");
                                return;
                            }
                            // The list is copied into a new List, but its items are the same
                            // objects the column holds.
                            List<MEnumFilterItem> filterEnumSource = new List<MEnumFilterItem>();
                            filterEnumSource.AddRange(_Column.FilterEnumSource);
                            IFilterControl filterControl = JwFilterManager.CreateEnumSingleFilterControl(aFilterPopup, _ColumnName, aColumnHeader,
                                                                                      filterEnumSource, GridSearchFilter, RemoveFilter);
                            if (filterControl == null)
                            {
                                return;
                            }
                            if (oldFilter != null)
                            {
                                filterControl.SetSearchFilter(oldFilter.GetMFilter());
                            }
                        }
                        break;
                    case ExGridFilterType.Text:
                        {
                            // Text filters need no source list; the panel only needs the column
                            // key, caption and the two callbacks.
                            IFilterControl filterControl = JwFilterManager.CreateTextFilterControl(aFilterPopup, _ColumnName, aColumnHeader, GridSearchFilter, RemoveFilter);
                            if (filterControl == null)
                            {
                                return;
                            }
                            if (oldFilter != null)
                            {
                                filterControl.SetSearchFilter(oldFilter.GetMFilter());
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }

        #endregion
        #region 过滤器菜单事件
        /// <summary>
        /// Raised by the banner's clear-all action: every column filter is dropped and rows are
        /// rebuilt from the loaded items.
        /// </summary>
        private void FilterControl_HeaderCloseEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchFilterDictionary.Clear();
                this.ReloadData();
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        private void FilterControl_FilterHeaderCloseEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                // The banner passes the closed tag as sender, and its text is used as the column
                // key.
                string _ColumnName = sender.ToString();
                SearchFilter aItem;
                SearchFilterDictionary.TryRemove(_ColumnName, out aItem);
                this.ReloadData();
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        /// <summary>
        /// Only drops the entry; unlike GridSearchFilter it neither closes the banner tag nor
        /// rebuilds the rows.
        /// </summary>
        private void RemoveFilter(string _ColumnName)
        {
            try
            {
                SearchFilter aItem;
                SearchFilterDictionary.TryRemove(_ColumnName, out aItem);
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }
        #endregion
    
        /// <summary>
        /// 	刷新数据方法，内部调用了列排序，获取数据源方法
        /// </summary>
        private void RefreshDataGrid(KDelegateArgs aArgs)
        {
            // Runs the whole rebuild: clear the grid, optionally reload source items, filter and
            // sort, rebind, then update counts and the indicator in the finally block.
            try
            {
                bool bIsReLoad = false;
                // Example: ToRefreshData passes { true }, so LoadDataSource runs; ReloadData
                // passes { false }, so the stored DataSourceOrigin is reused. Missing arguments
                // mean false.
                if (aArgs.Args != null && aArgs.Args.Length != 0)
                {
                    bIsReLoad = (bool)aArgs.Args[0];
                }
                // Grid, tip, count label and indicator are UI elements, so they are changed
                // through the UI dispatcher helper.
                UiDispatcher.InvokeNamed(this, () =>
                {
                    exIndicatorLoading.Begin();
                    // An empty list instead of null empties the grid while loading.
                    JwDataGrid.ItemsSource = new List<ExGridTemplateItem>();
                    DataEmptyTipVisibility = Visibility.Collapsed;
                    countLabel.Visibility = Visibility.Hidden;
                    DataSourceTemp = null;
                }, "RefreshData", 0);
                // A null LoadDataSource leaves DataSourceOrigin unchanged, so a reload request
                // then just reuses the last items.
                if (bIsReLoad && LoadDataSource != null)
                {
                    DataSourceOrigin = LoadDataSource();
                }
                // Returning here still runs the finally block, so EndLoadData shows the empty-data
                // tip and the indicator is stopped.
                if (DataSourceOrigin == null || DataSourceOrigin.Length == 0)
                {
                    return;
                }
                // A null result means nothing matched or the step failed; both lead to an empty
                // collection below.
                List<ExGridTemplateItem> aItems = GetFilterSortSource();
                //数据分两段执行: 先筛选排序数据, 然后重新绑定数据
                if (aItems != null && aItems.Count > 0)
                {
                    DataSourceTemp = new ObservableCollection<ExGridTemplateItem>();
                    foreach (ExGridTemplateItem item in aItems)
                    {
                        DataSourceTemp.Add(item);
                    }
                }
                else
                {
                    DataSourceTemp = new ObservableCollection<ExGridTemplateItem>();
                }

                // The grid is bound to a new collection each time rather than having rows added to
                // the bound one.
                UiDispatcher.Invoke(this, () =>
                {
                    JwDataGrid.ItemsSource = DataSourceTemp;
                }, string.Empty, 0);
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
            finally
            {
                // Runs whether the rebuild succeeded, returned early or failed, so the counts,
                // tip, label and indicator always settle.
                EndLoadData();
                UiDispatcher.InvokeNamed(this, () =>
                {
                    countLabel.Visibility = Visibility.Visible;
                    exIndicatorLoading.End();
                }, "RefreshData", 0);
            }
        }
        /// <summary>
        /// 更新数据加载完毕后的后续操作
        /// </summary>
        private void EndLoadData()
        {
            // Derives TotalCount from the rows actually bound and toggles the empty-data tip from
            // it.
            try
            {
                // Reset first so a null DataSourceTemp, as after an early return, counts as zero
                // rows.
                TotalCount = 0;
                if (DataSourceTemp != null)
                {
                    TotalCount = DataSourceTemp.Count;
                }
                if (TotalCount == 0)
                {
                    UiDispatcher.Invoke(this, () =>
                    {
                        DataEmptyTipVisibility = Visibility.Visible;//显示没有数据的样子
                    }, string.Empty, 0);
                }
                else
                {                 
                    UiDispatcher.Invoke(this, () =>
                    {
                        DataEmptyTipVisibility = Visibility.Collapsed;
                    }, string.Empty, 0);
                }

            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
            finally
            {
                // Passes the last known SelectedCount with the new total; SelectedCount itself
                // changes only through the grid's count event.
                UiDispatcher.BeginInvoke(this, () =>
                {
                    SelectChanged(SelectedCount, TotalCount);
                }, string.Empty);
            }
        }

        /// <summary>
        /// 获取显示层的数据源，通过搜索条件 列排序 行筛选到最后得到的数据源
        /// </summary>
        /// <returns></returns>
        private List<ExGridTemplateItem> GetFilterSortSource()
        {
            // Returns the rows to show: all items when no columns are set up, null when nothing
            // passes, otherwise the matching items sorted by the current or default column.
            List<ExGridTemplateItem> aFilterList = new List<ExGridTemplateItem>();
            try
            {
                // Without columns there is nothing to search, filter or sort by, so every item is
                // returned in source order.
                if (OriginGridColumnList == null || OriginGridColumnList.Count == 0)
                {
                    foreach (ExGridTemplateItem item in DataSourceOrigin)
                    {
                        aFilterList.Add(item);
                    }
                    return aFilterList;
                }
                string _SearchText = string.Empty;
                if (!string.IsNullOrEmpty(SearchText))
                {
                    //将搜索条件进行清理格式
                    _SearchText = SearchText.Trim().Replace(@"　", @" ").ToLower();
                }

                // A snapshot of the active filters, so every item is checked against the same set.
                List<SearchFilter> aFilterItems = SearchFilterDictionary.Values.ToList();
                //将数据源中字段与搜索条件以及列筛选条件比对，选择满足条件的行
                foreach (ExGridTemplateItem item in DataSourceOrigin)
                {
                    // An item must pass both the text search and every column filter.
                    if (JudgbrilaViaText(_SearchText, item) &&
                        JudgeColumnFilter(aFilterItems, item))
                    {
                        aFilterList.Add(item);
                    }
                }

                //如果没有检测到满足条件的数据
                if (aFilterList == null || aFilterList.Count == 0)
                {
                    // Callers treat null as "no rows", the same as an empty list.
                    return null;
                }
                else
                {
                    // A sort with no column or direction is replaced by the default; CurrentSort
                    // itself is overwritten, so later rebuilds keep using the default until a new
                    // sort arrives.
                    if (CurrentSort == null || string.IsNullOrEmpty(CurrentSort.ColumnSortName) || CurrentSort.SortDirection == null)
                    {
                        CurrentSort = DefaultColumnSort;
                    }
                    // Reached when DefaultColumnSort is null too, which InitDataGrid's default
                    // argument gives; the items then stay in source order.
                    if (CurrentSort == null)
                    {
                        return aFilterList;
                    }
                    else
                    {
                        //按Grid列进行排序
                        ExGridTemplateColumn aColumn = OriginGridColumnList.Find(delegate (ExGridTemplateColumn c) { return c.GetColumnName() == CurrentSort.ColumnSortName; });

                        // Sorting needs a known column whose sort type is not None; otherwise the
                        // filtered list keeps source order.
                        if (aColumn != null && aColumn.GetSortType() != ExGridSortType.None)
                        {
                            // The direction factor: 1 for ascending, -1 for descending, applied to
                            // every result so one comparer serves both.
                            int i = 1;
                            if (CurrentSort.SortDirection == System.ComponentModel.ListSortDirection.Descending)
                            {
                                i = -1;
                            }
                            //根据获取的列排序条件进行排序
                            aFilterList.Sort((ExGridTemplateItem x, ExGridTemplateItem y) =>
                            {
                                // Null items compare as smallest: first when ascending, last when
                                // descending.
                                if (x == null)
                                {
                                    return i * -1;
                                }
                                if (y == null)
                                {
                                    return i * 1;
                                }
                                // A column's own comparer takes over all ordering for that column,
                                // including ties, with only the direction applied.
                                if (aColumn.SortDelegate != null)
                                {
                                    return i * aColumn.SortDelegate(x, y);
                                }
                                ExGridSortType _SortType = aColumn.GetSortType();
                                switch (_SortType)
                                {
                                    case ExGridSortType.Digit:
                                        // Values that cannot be parsed become 0, so they sort
                                        // together with real zeros. Null values are treated as
                                        // empty text and also become 0.
                                        double xd = MyConvert.ToDouble(Convert.ToString(x.GetColumnValue(aColumn.GetColumnName())), 0);
                                        double yd = MyConvert.ToDouble(Convert.ToString(y.GetColumnValue(aColumn.GetColumnName())), 0);
                                        // Equal numbers fall back to the key so the order is fixed
                                        // even though List.Sort is not stable.
                                        if (xd == yd)
                                        {
                                            return i * x.GetKey().CompareTo(y.GetKey());//如果比较相等，再用Key来比
                                        }

                                        // Example: x = 3 and y = 10 ascending gives
                                        // 3.CompareTo(10) = -1, so x comes first; descending
                                        // multiplies by -1 and y comes first.
                                        return i * xd.CompareTo(yd);
                                    case ExGridSortType.Text:
                                        // Convert.ToString turns a null value into an empty
                                        // string, so missing values sort as empty text.
                                        string xt = Convert.ToString(x.GetColumnValue(aColumn.GetColumnName()));
                                        string yt = Convert.ToString(y.GetColumnValue(aColumn.GetColumnName()));
                                        if (xt == yt)
                                        {
                                            return i * x.GetKey().CompareTo(y.GetKey());//如果比较相等，再用Key来比
                                        }

                                        // string.CompareTo compares by the current culture, not by
                                        // ordinal value.
                                        return i * xt.CompareTo(yt);
                                    // Other sort types use the same text comparison as Text.
                                    default:
                                        string xsm = Convert.ToString(x.GetColumnValue(aColumn.GetColumnName()));
                                        string ysm = Convert.ToString(y.GetColumnValue(aColumn.GetColumnName()));
                                        if (xsm == ysm)
                                        {
                                            return i * x.GetKey().CompareTo(y.GetKey());//如果比较相等，再用Key来比
                                        }

                                        return i * xsm.CompareTo(ysm);
                                }

                            });
                        }
                    }

                    return aFilterList;
                }
            }
            catch (Exception ex)
            {
                // Any failure hides all rows, as null is handled by the caller as an empty result.
                LogerPath.Error("Exception={0}", ex);
                return null;
            }
        }
        /// <summary>
        /// 进行文本搜索过滤
        /// </summary>
        /// <param name="aSearchText"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool JudgbrilaViaText(string aSearchText, ExGridTemplateItem item)
        {
            // Returns true when the search is empty or any searchable column's value contains it;
            // non-searchable columns are skipped.
            try
            {
                #region 关键字过滤

                if (item == null)
                {
                    return false;
                }
                // An empty search accepts every non-null item, so clearing the box shows all rows
                // again.
                if (string.IsNullOrEmpty(aSearchText))
                {
                    return true;
                }

                // Columns are tried in order and the first match returns, so later columns are not
                // read for that item.
                foreach (ExGridTemplateColumn aGridColumn in OriginGridColumnList)
                {
                    if (!aGridColumn.GetCanSearch())
                    {
                        continue;
                    }
                    object aValue = item.GetColumnValue(aGridColumn.GetColumnName());
                    // Example: search "ab" and value "XAB1"; lower-cased "xab1" contains "ab", so
                    // the row matches. The search text is already lower-case from
                    // GetFilterSortSource.
                    if (aValue != null && aValue.ToString().ToLower().Contains(aSearchText))
                    {
                        return true;
                    }
                }

                return false;
                #endregion
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
                return false;
            }
        }
        /// <summary>
        /// 检测单个条目是否符合各列的筛选条件
        /// </summary>
        /// <param name="aFilterItems"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool JudgeColumnFilter(List<SearchFilter> aFilterItems, ExGridTemplateItem item)
        {
            // Every active filter must accept the item; any one rejection removes the row.
            try
            {
                if (item == null)
                {
                    return false;
                }
                if (aFilterItems == null || aFilterItems.Count == 0)
                {
                    return true;
                }
                foreach (SearchFilter aItem in aFilterItems)
                {
                    object aValue = item.GetColumnValue(aItem.GetGridColumn().GetColumnName());
                    // A row with no value in a filtered column never passes that filter.
                    if (aValue == null)
                    {
                        return false;
                    }

                    // A column's own filter function replaces the type-based test, and continue
                    // moves on to the next filter.
                    if (aItem.GetGridColumn().FilterDelegate != null)
                    {
                        if (!aItem.GetGridColumn().FilterDelegate(aValue, aItem.GetMFilter()))
                        {
                            return false;
                        }
                        continue;
                    }
                    switch (aItem.GetGridColumn().GetFilterType())
                    {
                        // Numeric filters convert the value to double, with 0 for values that
                        // cannot be converted, and compare it with the stored condition.
                        case ExGridFilterType.Digit:
                        case ExGridFilterType.DigitPercent:
                            if (!JwFilterManager.FilterDoubleValue(MyConvert.ToDouble(aValue, 0), aItem.GetMFilter().FilterItem))
                            {
                                return false;
                            }
                            break;
                        // Both enum kinds compare the value as an integer, with 0 for values that
                        // cannot be converted.
                        case ExGridFilterType.Enum:
                        case ExGridFilterType.EnumString:
                            if (!JwFilterManager.FilterIntValue(MyConvert.ToInt(aValue, 0), aItem.GetMFilter().FilterItem))
                            {
                                return false;
                            }
                            break;
                        // Text filters compare the value's ToString text.
                        case ExGridFilterType.Text:
                            if (!JwFilterManager.FilterStringValue(aValue.ToString(), aItem.GetMFilter().FilterItem))
                            {
                                return false;
                            }
                            break;
                    }
                }
                // Filter types outside the cases above add no test, so the row passes for them.
                return true;
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
                return false;
            }
        }
        #endregion method define

        #region public method define
        /// <summary>
        /// Rebuilds from the already loaded items by passing false, so LoadDataSource is not
        /// called.
        /// </summary>
        private void ReloadData()
        {
            KDelegateArgs aArgs = new KDelegateArgs(new object[] { false });
            RefreshDataCommand.Execute(aArgs);
        }
        #region 初始化DataGrid
        /// <summary>
        /// 初始化列表列
        /// </summary>
        /// <param name="aDefaultColumnSort"></param>
        /// <param name="aFrozenColumnCount"></param>
        public void InitDataGrid(JwColumnSort aDefaultColumnSort = null, int aFrozenColumnCount=0)
        {
            // Sets up the command every refresh path goes through; until this runs, ReloadData and
            // ToRefreshData cannot work.
            RefreshDataCommand = new KDelegate(RefreshDataGrid);
            // Reads the Columns list as it is at this call, so columns must be in it beforehand.
            ResetColumn(Columns.ToArray(), aDefaultColumnSort, aFrozenColumnCount);
            // These subscriptions use +=, so a second call would attach each handler a second
            // time.
            JwDataGrid.SelectCountChanged += JwDataGrid_SelectCountChanged;
            JwDataGrid.ColumnSortChanged += jdgReturnsReviewTable_ColumnSortChanged;
            searchTextBox.SearchEvent = jtbSearch_SearchEvent;
            // Registered on the grid for ToggleButton.CheckedEvent, so any toggle checked inside
            // the grid reaches the filter-popup handler.
            JwDataGrid.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(JwDataGrid_MouseToggleButtonCheckedEvent));
            filterBanner.FilterClearEvent += FilterControl_HeaderCloseEvent;
            filterBanner.FilterHeaderCloseEvent += FilterControl_FilterHeaderCloseEvent;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        public void ToRefreshData()
        {
            // The only path that calls LoadDataSource; use it when the source data itself has
            // changed.
            KDelegateArgs aArgs = new KDelegateArgs(new object[] { true });
            RefreshDataCommand.Execute(aArgs);
        }
        /// <summary>
        /// 刷新列
        /// </summary>
        /// <param name="aColumnList"></param>
        /// <param name="aDefaultColumnSort"></param>
        /// <param name="aFrozenColumnCount"></param>
        public void ResetColumn(DataGridTemplateColumn[] aColumnList, JwColumnSort aDefaultColumnSort, int aFrozenColumnCount)
        {
            // Sets the fallback sort before the columns are rebuilt, so later rebuilds use the new
            // default.
            DefaultColumnSort = aDefaultColumnSort;
            ResetColumn(aColumnList, aFrozenColumnCount);
        }
        /// <summary>
        /// 刷新列
        /// </summary>
        /// <param name="aColumnList"></param>
        /// <param name="aFrozenColumnCount"></param>
        public void ResetColumn(DataGridTemplateColumn[] aColumnList, int aFrozenColumnCount)
        {
            // An empty or null list clears the grid's columns and frozen count and returns before
            // OriginGridColumnList is touched.
            if (aColumnList == null || aColumnList.Length == 0)
            {
                JwDataGrid.ColumnsClear();
                JwDataGrid.FrozenColumnCount = 0;
                return;
            }
            List<ExGridTemplateColumn> aNewList = new List<ExGridTemplateColumn>();
            // Only ExGridTemplateColumn entries are kept and initialised; other column types are
            // dropped from both the grid and the lookup list.
            foreach (DataGridTemplateColumn col in aColumnList)
            {
                if (col is ExGridTemplateColumn)
                {
                    ((ExGridTemplateColumn)col).InitColumn();
                    aNewList.Add((ExGridTemplateColumn)col);
                }
            }
            // The old list is emptied before being replaced, so a list taken earlier from
            // GetJwColumns becomes empty as well.
            if (OriginGridColumnList != null)
            {
                OriginGridColumnList.Clear();
            }
            OriginGridColumnList = new List<ExGridTemplateColumn>();//将原来标题列表清空
            JwDataGrid.ColumnsClear();
            foreach (ExGridTemplateColumn col in aNewList)
            {
                OriginGridColumnList.Add(col);//将原来标题列表重新加载

                JwDataGrid.Columns.Add(col);
            }
            // Set after the columns are added; the frozen count counts from the left of the new
            // columns.
            JwDataGrid.FrozenColumnCount = aFrozenColumnCount;
        }
        #endregion
        #region 刷新数据
        /// <summary>
        /// 刷新控件通用方法
        /// </summary>
        public void FreshChontrol()
        {
            try
            {
                // Refreshes the grid's item view on the UI dispatcher so bound cells show changed
                // item values without rebuilding the list.
                UiDispatcher.InvokeOnce(this, () =>
                {
                    JwDataGrid.Items.Refresh();
                }, "");

            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
            }
        }

        #endregion

        #region 主界面DataGrid的选择函数

        #region 获取选择的数据

        /// <summary>
        /// 获取选择的Key值，返回值前须判空,使用flow improve memory cost
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetSelectedKeysFlow()
        {
            // Lazy: keys are read from the grid's selection only while the caller enumerates, so
            // they reflect the selection at that time. Each selected row must be an
            // ExGridTemplateItem.
            foreach (ExGridTemplateItem item in JwDataGrid.SelectedRows)
            {
                yield return item.GetKey();
            }
        }


        /// <summary>
        /// 获取选择的数据，返回值前须判空,使用flow improve memory cost
        /// </summary>
        /// <returns></returns>
        public IEnumerable<object> GetSelectedDataFlow()
        {
            // Lazy like GetSelectedKeysFlow; the selection is read during enumeration, not when
            // the method is called.
            foreach (object item in JwDataGrid.SelectedRows)
            {
                yield return item;
            }
        }

        /// <summary>
        /// 获取列表数据，返回值前须判空
        /// </summary>
        /// <returns></returns>
        public List<object> GetAllDataList()
        {
            // Copies the rows currently bound, which are the filtered and sorted rows, not the
            // full source array. ItemsSource is set by any refresh.
            List<object> aItems = new List<object>();
            foreach (object item in JwDataGrid.ItemsSource)
            {
                aItems.Add(item);
            }
            return aItems;
        }

        /// <summary>
        /// 获取选择的数据，返回值前须判空
        /// </summary>
        /// <returns></returns>
        public List<object> GetSelectedDataList()
        {
            List<object> aItems = new List<object>();
            foreach (object item in JwDataGrid.SelectedRows)
            {
                aItems.Add(item);
            }
            return aItems;
        }

        /// <summary>
        /// 获取列表数据，返回值前须判空,使用flow improve memory cost
        /// </summary>
        /// <returns></returns>
        public IEnumerable<object> GetAllDataFlow()
        {
            // Lazy counterpart of GetAllDataList; it walks whatever ItemsSource holds when
            // enumeration runs.
            foreach (object item in JwDataGrid.ItemsSource)
            {
                yield return item;
            }
        }
        #endregion 获取选择的数据
        #endregion 主界面DataGrid的选择函数

        #endregion 刷新及其操作

        #region public properties

        #region GridColumn
        /// <summary>
        /// 获取当前数据表格的列
        /// </summary>
        /// <returns></returns>
        public List<DataGridColumn> GetGridColumns()
        {
            try
            {
                // Returns a copy of the grid's column collection in its current order, which may
                // differ from the original order after the user moves headers.
                return JwDataGrid.Columns.ToList();
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取当前数据表格的原始列
        /// </summary>
        /// <returns></returns>
        public List<ExGridTemplateColumn> GetJwColumns()
        {
            try
            {
                // Returns the live lookup list, not a copy; changes to it affect search, filters
                // and sorting.
                return OriginGridColumnList;
            }
            catch (Exception ex)
            {
                LogerPath.Error("Exception={0}", ex);
                return null;
            }
        }
        #endregion

        #endregion public properties

        #region event define
        /// <summary>
        /// 文本框搜索事件
        /// </summary>
        public event TrackingHandler TrackingTextSearchEvent;
        /// <summary>
        /// 排序改变事件
        /// </summary>
        public event TrackingHandler TrackingSortChangedEvent;
        /// <summary>
        /// 筛选条件改变事件
        /// </summary>
        public event TrackingHandler TrackingFilterEvent;
        /// <summary>
        /// 列头改变事件
        /// </summary>
        public event Action ColumnHeaderChanged;
        #endregion

    }
}
