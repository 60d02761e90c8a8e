/*
 * Keeps a whole item array in memory and shows it in a JwDataGrid after in-memory text search,
 * per-column filters and a column sort, with a search box, count label, filter banner and loading
 * indicator placed into template parts. InitDataGrid must run before anything posts a refresh,
 * because it creates the RefreshWorker and wires the child controls' events. Search, sort and
 * filter changes all call RequestRefresh. RequestRefresh posts a request that DoRefresh handles by
 * running FilterData, then pushing the result and count to the UI through InvokeHelper.
 * ToRefreshData posts the same request but asks DoRefresh to reload the array through
 * LoadDataSource first.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Collections.ObjectModel;


namespace Prilarix.ExControl
{
    /// <summary>
    /// 数据Grid
    /// </summary>
    public class ExGridMemory : UserControl
    {
        /// <summary>
        /// Overriding DefaultStyleKey makes WPF look up the style keyed to this type, whose
        /// template is expected to provide the PART_ContentControl_* hosts that OnApplyTemplate
        /// fills.
        /// </summary>
        static ExGridMemory()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ExGridMemory),
                new FrameworkPropertyMetadata(typeof(ExGridMemory)));
        }

        /// <summary>
        /// The child controls are created here rather than in OnApplyTemplate, so the
        /// dependency-property callbacks that write into them always have a target, even before a
        /// template exists.
        /// </summary>
        public ExGridMemory()
        {
            _searchBox = new JwTextBoxSearch();
            MyLabelCount = new JwLabelCount();
            _filterBanner = new JwFilterBanner();
            _dataGrid = new JwDataGrid();
            _loading = new ExIndicatorLoading();
            _filterDict = new ConcurrentDictionary<string, GridColumnFilter<ExGridMemoryColumn>>();
            _columnSort = new JwColumnSort();
            _defaultColumnSort = new JwColumnSort();
            // JwDataGridEvent exposes static events, and a static event keeps its subscribers
            // reachable. Subscribing on Loaded and unsubscribing on Unloaded limits that to the
            // time the control is in the tree.
            this.Loaded += (s, e) => SetHeaderEventsSubscribed(true);
            this.Unloaded += (s, e) => SetHeaderEventsSubscribed(false);
        }

        /// <summary>
        /// Always removes both handlers first, then adds them back only when subscribing. Loaded
        /// and OnApplyTemplate both call this with true, and removing a handler that is not
        /// attached does nothing, so neither event ever ends up with a second copy of the handler.
        /// </summary>
        private void SetHeaderEventsSubscribed(bool subscribe)
        {
            JwDataGridEvent.ColumnHeaderIndexChanged -= OnColumnHeaderIndexChanged;
            JwDataGridEvent.ColumnHeaderWidthChanged -= OnColumnHeaderWidthChanged;
            if (subscribe)
            {
                JwDataGridEvent.ColumnHeaderIndexChanged += OnColumnHeaderIndexChanged;
                JwDataGridEvent.ColumnHeaderWidthChanged += OnColumnHeaderWidthChanged;
            }
        }


        /// <summary>
        /// Holds the last text passed to OnSearch. It has no change callback; FilterData reads the
        /// plain _searchKey field, not this property.
        /// </summary>
        internal static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register(
                "dAEOPeyCmZKkaSJkig.i61GxdxKVQ4hd8Cht2.cghOUrAvnQ(1470)",
                typeof(string),
                typeof(ExGridMemory),
                new PropertyMetadata(string.Empty));

        internal string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }


        /// <summary>
        /// No change callback is registered and nothing in this class reads the value, so any
        /// effect depends on bindings to it.
        /// </summary>
        public static readonly DependencyProperty SearchVisibilityProperty =
            DependencyProperty.Register(
                "SearchVisibility",
                typeof(Visibility),
                typeof(ExGridMemory),
                new PropertyMetadata(Visibility.Visible));

        public Visibility SearchVisibility
        {
            get { return (Visibility)GetValue(SearchVisibilityProperty); }
            set { SetValue(SearchVisibilityProperty, value); }
        }


        /// <summary>
        /// The change callback copies the new value to the search box's Unique property. Exceptions
        /// are logged rather than rethrown, so a failing child setter does not surface from
        /// SetValue.
        /// </summary>
        public static readonly DependencyProperty SearchUniqueProperty =
            DependencyProperty.Register(
                "SearchUnique",
                typeof(string),
                typeof(ExGridMemory),
                new PropertyMetadata(null, (obj, e) =>
                {
                    try
                    {
                        // A registered dependency property can be set on any DependencyObject, so
                        // the callback checks that the target really is an ExGridMemory before
                        // touching its child controls.
                        ExGridMemory grid = obj as ExGridMemory;
                        if (grid == null)
                        {
                            return;
                        }
                        grid._searchBox.Unique = grid.SearchUnique;
                    }
                    catch (Exception ex)
                    {
                        ExLogger.Log.Error("Grid刷新异常：", ex);
                    }
                }));

        /// <summary>
        /// 搜索框的唯一标识
        /// </summary>
        public string SearchUnique
        {
            get { return (string)GetValue(SearchUniqueProperty); }
            set { SetValue(SearchUniqueProperty, value); }
        }


        /// <summary>
        /// Forwards the watermark text to the search box whenever the property changes.
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty =
            DependencyProperty.Register(
                "SearchWatermark",
                typeof(string),
                typeof(ExGridMemory),
                new PropertyMetadata(null, (obj, e) =>
                {
                    try
                    {
                        ExGridMemory grid = obj as ExGridMemory;
                        if (grid == null)
                        {
                            return;
                        }
                        grid._searchBox.Watermark = grid.SearchWatermark;
                    }
                    catch (Exception ex)
                    {
                        ExLogger.Log.Error("Grid刷新异常：", ex);
                    }
                }));
        public string SearchWatermark
        {
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }


        /// <summary>
        /// The default is true, and a change callback does not run for a default value. For that
        /// reason OnApplyTemplate also copies SearchRecord to the search box.
        /// </summary>
        public static readonly DependencyProperty SearchRecordProperty =
            DependencyProperty.Register(
                "SearchRecord",
                typeof(bool),
                typeof(ExGridMemory),
                new PropertyMetadata(true, (obj, e) =>
                {
                    try
                    {
                        ExGridMemory grid = obj as ExGridMemory;
                        if (grid == null)
                        {
                            return;
                        }
                        grid._searchBox.ShowSearchRecord = grid.SearchRecord;
                    }
                    catch (Exception ex)
                    {
                        ExLogger.Log.Error("Grid刷新异常：", ex);
                    }
                }));
        public bool SearchRecord
        {
            get { return (bool)GetValue(SearchRecordProperty); }
            set { SetValue(SearchRecordProperty, value); }
        }


        /// <summary>
        /// Stored only; nothing here reacts to it, so the template must bind to it for it to have
        /// an effect.
        /// </summary>
        public static readonly DependencyProperty CountVisibilityProperty =
            DependencyProperty.Register(
                "CountVisibility",
                typeof(Visibility),
                typeof(ExGridMemory),
                new PropertyMetadata(Visibility.Visible));
        public Visibility CountVisibility
        {
            get { return (Visibility)GetValue(CountVisibilityProperty); }
            set { SetValue(CountVisibilityProperty, value); }
        }


        /// <summary>
        /// The default title is applied to the count label by OnApplyTemplate, because this
        /// callback only runs when the value actually changes from that default.
        /// </summary>
        public static readonly DependencyProperty CountTitleProperty =
            DependencyProperty.Register(
                "CountTitle",
                typeof(string),
                typeof(ExGridMemory),
                new PropertyMetadata("数量",(obj, e) =>
                {
                    try
                    {
                        ExGridMemory grid = obj as ExGridMemory;
                        if (grid == null)
                        {
                            return;
                        }
                        grid.MyLabelCount.Title = grid.CountTitle;
                    }
                    catch (Exception ex)
                    {
                        ExLogger.Log.Error("Grid刷新异常：", ex);
                    }
                }));
        public string CountTitle
        {
            get { return (string)GetValue(CountTitleProperty); }
            set { SetValue(CountTitleProperty, value); }
        }


        /// <summary>
        /// HeadControl, TitleControl and TailControl are only stored. No code in this class places
        /// them, so they appear only where the template binds them.
        /// </summary>
        public static readonly DependencyProperty HeadControlProperty =
            DependencyProperty.Register(
                "HeadControl",
                typeof(FrameworkElement),
                typeof(ExGridMemory),
                new PropertyMetadata(null));
        public FrameworkElement HeadControl
        {
            get { return (FrameworkElement)GetValue(HeadControlProperty); }
            set { SetValue(HeadControlProperty, value); }
        }


        public static readonly DependencyProperty TitleControlProperty =
            DependencyProperty.Register(
                "TitleControl",
                typeof(FrameworkElement),
                typeof(ExGridMemory),
                new PropertyMetadata(null));
        public FrameworkElement TitleControl
        {
            get { return (FrameworkElement)GetValue(TitleControlProperty); }
            set { SetValue(TitleControlProperty, value); }
        }


        public static readonly DependencyProperty TailControlProperty =
            DependencyProperty.Register(
                "TailControl",
                typeof(FrameworkElement),
                typeof(ExGridMemory),
                new PropertyMetadata(null));
        public FrameworkElement TailControl
        {
            get { return (FrameworkElement)GetValue(TailControlProperty); }
            set { SetValue(TailControlProperty, value); }
        }


        /// <summary>
        /// Forwarded to the inner grid's ContextMenu, the menu for the row area. HeaderContextMenu
        /// below goes to a separate header menu on JwDataGrid.
        /// </summary>
        public static readonly DependencyProperty MenuControlProperty =
            DependencyProperty.Register(
                "MenuControl",
                typeof(ContextMenu),
                typeof(ExGridMemory),
                new PropertyMetadata(null, (obj, e) =>
                {
                    try
                    {
                        ExGridMemory g = obj as ExGridMemory;
                        if (g == null)
                        {
                            return;
                        }
                        g._dataGrid.ContextMenu = g.MenuControl;
                    }
                    catch (Exception ex)
                    {
                        ExLogger.Log.Error("Grid刷新异常：", ex);
                    }
                }));

        public ContextMenu MenuControl
        {
            get { return (ContextMenu)GetValue(MenuControlProperty); }
            set { SetValue(MenuControlProperty, value); }
        }


        /// <summary>
        /// Forwarded to JwDataGrid.HeaderContextMenu on each change.
        /// </summary>
        public static readonly DependencyProperty HeaderContextMenuProperty =
            DependencyProperty.Register(
                "HeaderContextMenu",
                typeof(ContextMenu),
                typeof(ExGridMemory),
                new PropertyMetadata(null, (obj, e) =>
                {
                    try
                    {
                        ExGridMemory g = obj as ExGridMemory;
                        if (g == null)
                        {
                            return;
                        }
                        g._dataGrid.HeaderContextMenu = g.HeaderContextMenu;
                    }
                    catch (Exception ex)
                    {
                        ExLogger.Log.Error("Grid刷新异常：", ex);
                    }
                }));
        public ContextMenu HeaderContextMenu
        {
            get { return (ContextMenu)GetValue(HeaderContextMenuProperty); }
            set { SetValue(HeaderContextMenuProperty, value); }
        }


        /// <summary>
        /// Switched by DoRefresh and RefreshCount: Visible when the source is empty or nothing
        /// passes search and filters, Collapsed otherwise.
        /// </summary>
        internal static readonly DependencyProperty DataEmptyTipVisibilityProperty =
            DependencyProperty.Register(
                "DataEmptyTipVisibility",
                typeof(Visibility),
                typeof(ExGridMemory),
                new PropertyMetadata(Visibility.Collapsed));
        internal Visibility DataEmptyTipVisibility
        {
            get { return (Visibility)GetValue(DataEmptyTipVisibilityProperty); }
            set { SetValue(DataEmptyTipVisibilityProperty, value); }
        }



        /// <summary>
        /// Default Extended. It is applied through SetSelectionMode both here and in
        /// OnApplyTemplate, because the callback does not run for the default value.
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register(
                "SelectionMode",
                typeof(DataGridSelectionMode),
                typeof(ExGridMemory),
                new PropertyMetadata(DataGridSelectionMode.Extended, (obj, e) =>
                {
                    try
                    {
                        ExGridMemory g = obj as ExGridMemory;
                        if (g == null)
                        {
                            return;
                        }
                        g._dataGrid.SetSelectionMode(g.SelectionMode);
                    }
                    catch (Exception ex)
                    {
                        ExLogger.Log.Error("Grid刷新异常：", ex);
                    }
                }));
        public DataGridSelectionMode SelectionMode
        {
            get { return (DataGridSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        private JwTextBoxSearch _searchBox;

        /// <summary>
        /// Shows the selected count as Number and the displayed row count as Total; both are
        /// updated in OnSelectCountChanged.
        /// </summary>
        private JwLabelCount MyLabelCount;

        private JwFilterBanner _filterBanner;

        private JwDataGrid _dataGrid;

        private ExIndicatorLoading _loading;

        /// <summary>
        /// These five hosts are filled by OnApplyTemplate and stay null when the template lacks the
        /// matching PART_ name. In that case the child control is simply not shown.
        /// </summary>
        private ContentControl _contentControlSearch;
        private ContentControl ContentControl_Search
        {
            get { return _contentControlSearch; }
            set { _contentControlSearch = value; }
        }
        private ContentControl _contentControlCountLabel;
        private ContentControl ContentControl_CountLabel
        {
            get { return _contentControlCountLabel; }
            set { _contentControlCountLabel = value; }
        }
        private ContentControl _contentControlFilterBanner;
        private ContentControl ContentControl_FilterBanner
        {
            get { return _contentControlFilterBanner; }
            set { _contentControlFilterBanner = value; }
        }
        private ContentControl _contentControlDataGrid;
        private ContentControl ContentControl_DataGrid
        {
            get { return _contentControlDataGrid; }
            set { _contentControlDataGrid = value; }
        }
        private ContentControl _contentControlSpinner;
        private ContentControl ContentControl_Spinner
        {
            get { return _contentControlSpinner; }
            set { _contentControlSpinner = value; }
        }

        /// <summary>
        /// Active column filters, keyed by ColumnName. The key is also the FilterTag, because every
        /// filter control is created with the column name as its tag. FilterData takes a snapshot
        /// of the values on each pass.
        /// </summary>
        private ConcurrentDictionary<string, GridColumnFilter<ExGridMemoryColumn>> _filterDict;

        /// <summary>
        /// The sort last reported by the grid header. _ColumnSort replaces it with
        /// _defaultColumnSort whenever it lacks a column name or a direction.
        /// </summary>
        private JwColumnSort _columnSort;

        private JwColumnSort _defaultColumnSort;
        /// <summary>
        /// Created by InitDataGrid around DoRefresh. RequestRefresh and ToRefreshData post to it
        /// without a null check.
        /// </summary>
        private RefreshWorker _refreshWorker;
        private RefreshWorker GetRefreshWorker()
        {
            return _refreshWorker;
        }
        private void SetRefreshWorker(RefreshWorker value)
        {
            _refreshWorker = value;
        }
        /// <summary>
        /// The model columns, in the same order as the grid's UI columns. ResetColumn rebuilds it,
        /// and search, filter and sort look columns up in it by ColumnName.
        /// </summary>
        private List<ExGridMemoryColumn> _columnList;
        private List<ExGridMemoryColumn> GetColumnList()
        {
            return _columnList;
        }
        private void SetColumnList(List<ExGridMemoryColumn> value)
        {
            _columnList = value;
        }
        /// <summary>
        /// The raw search text; FilterData normalises it on each pass, so it is stored unchanged
        /// here.
        /// </summary>
        private string _searchKey;
        private string GetSearchKey()
        {
            return _searchKey;
        }
        private void SetSearchKey(string value)
        {
            _searchKey = value;
        }
        /// <summary>
        /// The full, unfiltered item array. It is replaced only when DoRefresh handles a reload
        /// request and LoadDataSource is set.
        /// </summary>
        private IExGridItem[] _dataSource;
        private IExGridItem[] GetDataSource()
        {
            return _dataSource;
        }
        private void SetDataSource(IExGridItem[] value)
        {
            _dataSource = value;
        }
        /// <summary>
        /// The collection handed to the grid as ItemsSource. Each refresh builds a new instance,
        /// and it is set to null when the source is empty.
        /// </summary>
        private ObservableCollection<IExGridItem> _itemList;
        private ObservableCollection<IExGridItem> GetItemList()
        {
            return _itemList;
        }
        private void SetItemList(ObservableCollection<IExGridItem> value)
        {
            _itemList = value;
        }
        public delegate T[] LoadDataSourceDelegate<T>() where T : IExGridItem;

        /// <summary>
        /// Called by DoRefresh only for requests posted by ToRefreshData. The array it returns
        /// becomes the data source, and a null or empty result shows the empty-data tip.
        /// </summary>
        public LoadDataSourceDelegate<IExGridItem> LoadDataSource;

        #region 基础功能

        /// <summary>
        /// Each template part is optional. A missing part leaves its child control unplaced but
        /// still configured, so later property changes and refreshes keep working.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ////搜索框
            _searchBox.CornerRadius = new CornerRadius(0);
            // Reapplied here because the SearchRecord callback never fires for its default value.
            _searchBox.ShowSearchRecord = SearchRecord;
            ContentControl_Search = GetTemplateChild("PART_ContentControl_Search") as ContentControl;
            if (ContentControl_Search != null)
            {
                ContentControl_Search.Content = _searchBox;
            }
            ////计数控件
            MyLabelCount.Title = CountTitle;
            MyLabelCount.Unit = "";
            // The count label gets its title here for the same reason: the CountTitle callback
            // does not run for the default "数量".
            ContentControl_CountLabel = GetTemplateChild("PART_ContentControl_CountLabel") as ContentControl;
            if (ContentControl_CountLabel != null)
            {
                ContentControl_CountLabel.Content = MyLabelCount;
            }
            ////查询条件条
            ContentControl_FilterBanner = GetTemplateChild("PART_ContentControl_FilterBanner") as ContentControl;
            if (ContentControl_FilterBanner != null)
            {
                ContentControl_FilterBanner.Content = _filterBanner;
            }
            ////DataGrid
            SetHeaderEventsSubscribed(true);
            // Each template application gives the grid a new id. The static header events carry
            // the id of the grid that raised them, and the header handlers below ignore any id
            // other than this one.
            _dataGrid.EventGuid = MyGuid.NewGuid();
            // Row and column virtualisation keep large in-memory lists cheap to display, since
            // only visible cells get containers.
            _dataGrid.EnableColumnVirtualization = true;
            _dataGrid.EnableRowVirtualization = true;
            _dataGrid.ColumnHeaderHeight = 30;
            _dataGrid.RowHeight = 30;
            _dataGrid.SetSelectionMode(SelectionMode);
            // Both styles come from application-level resources by key. The `as` cast gives null
            // when the resource is missing or is not a Style.
            _dataGrid.ColumnHeaderStyle = Application.Current.Resources["JwHeader"] as Style;
            _dataGrid.Style = Application.Current.Resources["JwDataGrid"] as Style;
            ContentControl_DataGrid = GetTemplateChild("PART_ContentControl_DataGrid") as ContentControl;
            if (ContentControl_DataGrid != null)
            {
                ContentControl_DataGrid.Content = _dataGrid;
            }
            ////转圈圈控件
            _loading.ShowContent = Visibility.Hidden;
            // The indicator starts fully hidden; DoRefresh calls Begin and End on it around each
            // refresh.
            _loading.ShowMask = Visibility.Hidden;
            _loading.Visibility = Visibility.Hidden;
            ContentControl_Spinner = GetTemplateChild("PART_ContentControl_Spinner") as ContentControl;
            if (ContentControl_Spinner != null)
            {
                ContentControl_Spinner.Content = _loading;
            }
        }

        /// <summary>
        /// Receives the grid's SelectCountChanged and is also called by RefreshCount. For example,
        /// with 3 rows selected after a refresh that displays 120 rows, the label shows Number 3
        /// and Total 120.
        /// </summary>
        private void OnSelectCountChanged(int aSelectedCount, int aTotalCount)
        {
            try
            {
                MyLabelCount.Total = aTotalCount;
                SelectedCount = aSelectedCount;
                MyLabelCount.Number = SelectedCount;
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("选中数量刷新异常：", ex);
            }
        }

        /// <summary>
        /// Stores the header's new sort and posts a refresh that re-sorts the current data without
        /// reloading it. Only after that does it report the sort to TrackingSortChangedEvent.
        /// </summary>
        private void OnColumnSortChanged(JwColumnSort aColumnSort)
        {
            try
            {
                _columnSort = aColumnSort;
                RequestRefresh();
                _trackingSortChanged?.Invoke(_columnSort);
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("GridSort刷新异常：", ex);
            }
        }

        /// <summary>
        /// Raises ColumnHeaderChanged only for width changes from this control's own grid,
        /// identified by EventGuid, because the static event fires for every JwDataGrid.
        /// </summary>
        private void OnColumnHeaderWidthChanged(string aEventGuid)
        {
            try
            {
                if (aEventGuid != _dataGrid.EventGuid)
                {
                    return;
                }
                _columnHeaderChanged?.Invoke();
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("GridWidth刷新异常：", ex);
            }
        }

        /// <summary>
        /// Same filtering as the width handler, for header index changes.
        /// </summary>
        private void OnColumnHeaderIndexChanged(string aEventGuid)
        {
            try
            {
                if (aEventGuid != _dataGrid.EventGuid)
                {
                    return;
                }
                _columnHeaderChanged?.Invoke();
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("GridIndex刷新异常：", ex);
            }
        }
        #endregion

        #region 搜索控制
        private TrackingHandler _trackingTextSearch;

        public event TrackingHandler TrackingTextSearchEvent
        {
            // Lock-free add: the loop combines the delegate with the value it read, then retries
            // Interlocked.CompareExchange until no other thread changed the field in between.
            // Concurrent adds and removes therefore never drop a handler. The other events below
            // use the same pattern.
            add { TrackingHandler _handler = _trackingTextSearch; TrackingHandler _comparand; do { _comparand = _handler; TrackingHandler _value; _value = (TrackingHandler)Delegate.Combine(_comparand, value); _handler = System.Threading.Interlocked.CompareExchange(ref _trackingTextSearch, _value, _comparand); } while (_handler != _comparand); }
            remove { TrackingHandler _handler = _trackingTextSearch; TrackingHandler _comparand; do { _comparand = _handler; TrackingHandler _value; _value = (TrackingHandler)Delegate.Remove(_comparand, value); _handler = System.Threading.Interlocked.CompareExchange(ref _trackingTextSearch, _value, _comparand); } while (_handler != _comparand); }
        }

        /// <summary>
        /// Installed by InitDataGrid as the search box's SearchEvent. It stores the text, posts a
        /// refresh without reload, then reports the raw text to TrackingTextSearchEvent.
        /// </summary>
        private void OnSearch(string aText)
        {
            try
            {
                SearchText = aText;
                //刷新filter
                SetSearchKey(aText);
                RequestRefresh();

                _trackingTextSearch?.Invoke(GetSearchKey());
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("TextSearch刷新异常：", ex);
            }
        }

        #endregion

        #region Filter控制

        /// <summary>
        /// 条件改变埋点
        /// </summary>
        private TrackingHandler _trackingSortChanged;

        /// <summary>
        /// Raised by OnColumnSortChanged with the new JwColumnSort after its refresh has been
        /// posted.
        /// </summary>
        public event TrackingHandler TrackingSortChangedEvent
        {
            add { TrackingHandler _handler = _trackingSortChanged; TrackingHandler _comparand; do { _comparand = _handler; TrackingHandler _value; _value = (TrackingHandler)Delegate.Combine(_comparand, value); _handler = System.Threading.Interlocked.CompareExchange(ref _trackingSortChanged, _value, _comparand); } while (_handler != _comparand); }
            remove { TrackingHandler _handler = _trackingSortChanged; TrackingHandler _comparand; do { _comparand = _handler; TrackingHandler _value; _value = (TrackingHandler)Delegate.Remove(_comparand, value); _handler = System.Threading.Interlocked.CompareExchange(ref _trackingSortChanged, _value, _comparand); } while (_handler != _comparand); }
        }

        /// <summary>
        /// 具体过滤执行埋点
        /// </summary>
        private TrackingHandler _trackingFilter;

        /// <summary>
        /// Raised by OnFilterChanged with the affected model column, only when a non-empty filter
        /// has been stored.
        /// </summary>
        public event TrackingHandler TrackingFilterEvent
        {
            add { TrackingHandler _handler = _trackingFilter; TrackingHandler _comparand; do { _comparand = _handler; TrackingHandler _value; _value = (TrackingHandler)Delegate.Combine(_comparand, value); _handler = System.Threading.Interlocked.CompareExchange(ref _trackingFilter, _value, _comparand); } while (_handler != _comparand); }
            remove { TrackingHandler _handler = _trackingFilter; TrackingHandler _comparand; do { _comparand = _handler; TrackingHandler _value; _value = (TrackingHandler)Delegate.Remove(_comparand, value); _handler = System.Threading.Interlocked.CompareExchange(ref _trackingFilter, _value, _comparand); } while (_handler != _comparand); }
        }

        /// <summary>
        /// Header区域刷新回调
        /// </summary>
        private Action _columnHeaderChanged;

        /// <summary>
        /// Raised by both header handlers, only for events carrying this grid's EventGuid.
        /// </summary>
        public event Action ColumnHeaderChanged
        {
            add { Action _handler = _columnHeaderChanged; Action _comparand; do { _comparand = _handler; Action _value; _value = (Action)Delegate.Combine(_comparand, value); _handler = System.Threading.Interlocked.CompareExchange(ref _columnHeaderChanged, _value, _comparand); } while (_handler != _comparand); }
            remove { Action _handler = _columnHeaderChanged; Action _comparand; do { _comparand = _handler; Action _value; _value = (Action)Delegate.Remove(_comparand, value); _handler = System.Threading.Interlocked.CompareExchange(ref _columnHeaderChanged, _value, _comparand); } while (_handler != _comparand); }
        }

        /// <summary>
        /// Attached to the inner grid for ToggleButton.CheckedEvent, so it sees every toggle
        /// checked inside the grid. It walks from the filter toggle to its column header (via Tag),
        /// to the header's popup (via the template), to the model column. It then opens the filter
        /// control that matches the column's FilterType in that popup.
        /// </summary>
        private void OnFilterButtonChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                ToggleButton bTN = (e.OriginalSource as ToggleButton);
                // Only the header filter toggle, recognised by its Name, is handled; any other
                // toggle in the grid returns here.
                if (bTN == null || bTN.Name != "dAEOPeyCmZKkaSJkig.i61GxdxKVQ4hd8Cht2.cghOUrAvnQ(2934)")
                {
                    return;
                }
                DataGridColumnHeader dcH = bTN.Tag as DataGridColumnHeader;
                if (dcH == null)
                {
                    return;
                }
                DataGridColumn dgc = dcH.Column;
                if (dgc == null)
                {
                    return;
                }
                JwPopup jP = dcH.Template.FindName("dAEOPeyCmZKkaSJkig.i61GxdxKVQ4hd8Cht2.cghOUrAvnQ(2964)", dcH) as JwPopup;
                if (jP == null)
                {
                    return;
                }
                // The header text, not a binding path, is passed to the filter control as the
                // member path. The model column is matched by the name ExGridColumnHelper derives
                // from the UI column.
                string sMemberPath = dgc.Header.ToString();
                string _ColumnName = ExGridColumnHelper.GetColumnName(dgc);
                ExGridMemoryColumn sm = GetColumnList().Find(col => col.ColumnName == _ColumnName);
                if (sm == null || sm.Filter == null)
                {
                    return;
                }
                // Once four filters are stored, this shows a tip control in the popup instead of
                // any filter control. The check runs before the existing filter lookup, so it also
                // applies to columns that are already filtered.
                if (_filterDict.Count >= 4)
                {
                    JwFilterManager.CreateTipFilterControl(jP);
                    return;
                }
                GridColumnFilter<ExGridMemoryColumn> sF = null;
                // An existing filter for this column, if any, is pushed into the new control, so
                // the popup opens showing the current criteria.
                _filterDict.TryGetValue(_ColumnName, out sF);
                switch (sm.Filter.FilterType)
                {
                    case ExGridFilterType.Digit:
                        IFilterControl fC1 = JwFilterManager.CreateDigitFilterControl(
                             jP, _ColumnName, sMemberPath,
                             OnFilterChanged, OnFilterRemoved, true, true);
                        if (fC1 == null)
                        {
                            return;
                        }
                        if (sF != null)
                        {
                            fC1.SetSearchFilter(sF.GetSearchFilter());
                        }
                        return;
                    case ExGridFilterType.DigitPercent:
                        IFilterControl fC2 = JwFilterManager.CreateDigitPercentFilterControl(
                            jP, _ColumnName, sMemberPath, OnFilterChanged, OnFilterRemoved);
                        if (fC2 == null)
                        {
                            return;
                        }
                        if (sF != null)
                        {
                            fC2.SetSearchFilter(sF.GetSearchFilter());
                        }
                        return;
                    case ExGridFilterType.Enum:
                        // An enum filter needs a non-empty EnumSource; otherwise the problem is
                        // logged and no control opens.
                        if (sm.Filter.EnumSource == null || sm.Filter.EnumSource.Count == 0)
                        {
                            ExLogger.Log.Error("GridFilter-" + sm.SortMemberPath + "但其CreateEnumFilterControl为空");
                            return;
                        }
                        // The items are the column's own shared objects, so their Check flags are
                        // cleared here. The control then starts unchecked, and SetSearchFilter
                        // re-marks a saved selection.
                        foreach (MEnumFilterItem item in sm.Filter.EnumSource)
                        {
                            item.Check = false;
                        }
                        IFilterControl fC3 = JwFilterManager.CreateEnumFilterControl(
                            jP, _ColumnName, sMemberPath, sm.Filter.EnumSource, OnFilterChanged, OnFilterRemoved);
                        if (fC3 == null)
                        {
                            return;
                        }
                        if (sF != null)
                        {
                            fC3.SetSearchFilter(sF.GetSearchFilter());
                        }
                        return;
                    case ExGridFilterType.EnumString:
                        if (sm.Filter.EnumSource == null || sm.Filter.EnumSource.Count == 0)
                        {
                            ExLogger.Log.Error("GridFilter-" + sm.SortMemberPath + "但其CreateEnumFilterControl为空");
                            break;
                        }
                        // The control receives its own list, but the items in it are the same
                        // objects as in EnumSource, and their Check flags are not reset on this
                        // path.
                        List<MEnumFilterItem> mL = new List<MEnumFilterItem>();
                        mL.AddRange(sm.Filter.EnumSource);
                        IFilterControl fC4 = JwFilterManager.CreateEnumSingleFilterControl(
                            jP, _ColumnName, sMemberPath, mL, OnFilterChanged, OnFilterRemoved);
                        if (fC4 == null)
                        {
                            return;
                        }
                        if (sF != null)
                        {
                            fC4.SetSearchFilter(sF.GetSearchFilter());
                        }
                        return;
                    case ExGridFilterType.Text:
                        IFilterControl fC5 = JwFilterManager.CreateTextFilterControl(
                            jP, _ColumnName, sMemberPath, OnFilterChanged, OnFilterRemoved);
                        if (fC5 == null)
                        {
                            return;
                        }
                        if (sF != null)
                        {
                            fC5.SetSearchFilter(sF.GetSearchFilter());
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("GridFilter刷新Action异常：", ex);
            }
        }

        /// <summary>
        /// Drops every stored filter and posts a refresh; the grid then shows everything the search
        /// text allows.
        /// </summary>
        private void OnFilterClear(object sender, RoutedEventArgs e)
        {
            try
            {
                _filterDict.Clear();
                RequestRefresh();
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("GridFilter-clear刷新异常：", ex);
            }
        }

        private void OnFilterHeaderClose(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender's string form is used as the filter key, so it has to equal the
                // ColumnName under which OnFilterChanged stored the filter. An unknown key leaves
                // the dictionary unchanged.
                string sTag = sender.ToString();
                GridColumnFilter<ExGridMemoryColumn> sF = null;
                _filterDict.TryRemove(sTag, out sF);
                RequestRefresh();
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("GridFilter-header刷新异常：", ex);
            }
        }
        /// <summary>
        /// Removes the dictionary entry and its banner chip, and posts a refresh.
        /// </summary>
        private void OnFilterRemoved(string aFilterTag)
        {
            try
            {
                // Passed as the remove callback to every filter control created in
                // OnFilterButtonChecked.
                GridColumnFilter<ExGridMemoryColumn> sF = null;
                _filterDict.TryRemove(aFilterTag, out sF);
                _filterBanner.ToCloseFilter(aFilterTag);
                RequestRefresh();
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("GridFilter-remove刷新异常：", ex);
            }
        }

        /// <summary>
        /// The filter control calls this when its criteria change. Empty criteria remove the
        /// column's filter and its banner chip. Otherwise a new GridColumnFilter replaces any
        /// earlier one for the same tag, the banner chip is set, a refresh is posted, and
        /// TrackingFilterEvent receives the column.
        /// </summary>
        private void OnFilterChanged(MSearchFilter aSearchFilter)
        {
            try
            {
                // A missing FilterItem and an empty ValueList are treated alike, as "no filter on
                // this column".
                if (aSearchFilter.FilterItem == null || aSearchFilter.FilterItem.ValueList.Count <= 0)
                {
                    GridColumnFilter<ExGridMemoryColumn> removed;
                    _filterDict.TryRemove(aSearchFilter.FilterTag, out removed);
                    _filterBanner.ToCloseFilter(aSearchFilter.FilterTag);
                }
                else
                {
                    // A tag that matches no current model column, for example after ResetColumn
                    // replaced the columns, is ignored.
                    ExGridMemoryColumn g = GetColumnList().Find(col => col.ColumnName == aSearchFilter.FilterTag);
                    if (g == null)
                    {
                        return;
                    }
                    GridColumnFilter<ExGridMemoryColumn> gF = new GridColumnFilter<ExGridMemoryColumn>(aSearchFilter, g);
                    _filterDict[aSearchFilter.FilterTag] = gF;
                    _filterBanner.SetFilter(
                        aSearchFilter.FilterTag, aSearchFilter.FilterTitle,
                        aSearchFilter.FilterDesc);
                    RequestRefresh();
                    _trackingFilter?.Invoke(g);
                }
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("Grid跟新滤器异常：", ex);
            }
        }
        #endregion

        #region DataGrid

        /// <summary>
        /// Sorts in place by the current or default sort column. A factor i of 1 or -1 sets the
        /// direction and multiplies every comparison result. With ascending order (i = 1), a null x
        /// compares as -1 and sorts first; with descending order nulls sort last. A column without
        /// Sort settings leaves the order unchanged.
        /// </summary>
        private void _ColumnSort(List<IExGridItem> aList)
        {
            if (_columnSort == null || string.IsNullOrEmpty(_columnSort.ColumnSortName) || !_columnSort.SortDirection.HasValue)
            {
                // The fallback is written back into _columnSort, so it stays the current sort
                // until the header reports a new one.
                _columnSort = _defaultColumnSort;
            }
            if (_columnSort == null)
            {
                return;
            }
            ExGridMemoryColumn _Column = GetColumnList().Find(col => col.ColumnName == _columnSort.ColumnSortName);
            if (_Column == null || _Column.Sort == null)
            {
                return;
            }
            int i = 1;
            if (_columnSort.SortDirection == ListSortDirection.Descending)
            {
                i = -1;
            }
            aList.Sort(delegate (IExGridItem x, IExGridItem y)
            {
                if (x == null)
                {
                    return i * -1;
                }
                if (y == null)
                {
                    return i;
                }
                // A column's CustomSortFun replaces the built-in comparison; the direction factor
                // is still applied to its result.
                if (_Column.Sort.CustomSortFun != null)
                {
                    return i * _Column.Sort.CustomSortFun(x, y);
                }
                switch (_Column.Sort.SortType)
                {
                    case ExGridSortType.Digit:
                        double dx = MyConvert.ToDouble(x.GetColumnValue(_Column.ColumnName), 0);
                        double dy = MyConvert.ToDouble(y.GetColumnValue(_Column.ColumnName), 0);
                        if (dx == dy)
                        {
                            // Equal values fall back to comparing item keys. List.Sort is not
                            // stable, so this keeps the order of equal rows fixed from one refresh
                            // to the next, and the tie order flips together with the direction.
                            return i * x.GetKey().CompareTo(y.GetKey());
                        }
                        return i * dx.CompareTo(dy);
                    case ExGridSortType.Text:
                        string sx = string.Empty;
                        object ox = x.GetColumnValue(_Column.ColumnName);
                        if (ox != null)
                        {
                            sx = ox.ToString();
                        }
                        string sy = string.Empty;
                        object oy = y.GetColumnValue(_Column.ColumnName);
                        if (oy != null)
                        {
                            sy = oy.ToString();
                        }
                        if (sx == sy)
                        {
                            return i * x.GetKey().CompareTo(y.GetKey());
                        }
                        // string.CompareTo compares using the current culture, so text order
                        // follows culture rules rather than raw character codes.
                        return i * sx.CompareTo(sy);
                    // Any other sort type is compared as text, exactly like the Text case,
                    // including the key tie-break.
                    default:
                        string sxx = string.Empty;
                        object oxx = x.GetColumnValue(_Column.ColumnName);
                        if (oxx != null)
                        {
                            sxx = oxx.ToString();
                        }
                        string syy = string.Empty;
                        object oyy = y.GetColumnValue(_Column.ColumnName);
                        if (oyy != null)
                        {
                            syy = oyy.ToString();
                        }
                        if (sxx == syy)
                        {
                            return i * x.GetKey().CompareTo(y.GetKey());
                        }
                        return i * sxx.CompareTo(syy);
                }
            });
        }

        /// <summary>
        /// Builds the list to display from the data source. With no model columns, every item is
        /// copied in source order with no search, filter or sort. Otherwise an item is kept only
        /// when it passes both the search and every filter, and the kept list is sorted. It returns
        /// null when nothing passes or an exception occurs, and DoRefresh treats null like an empty
        /// list.
        /// </summary>
        private List<IExGridItem> FilterData()
        {
            List<IExGridItem> iL = new List<IExGridItem>();
            try
            {
                if (GetColumnList() == null || GetColumnList().Count == 0)
                {
                    foreach (IExGridItem item in GetDataSource())
                    {
                        iL.Add(item);
                    }
                    return iL;
                }
                string s = string.Empty;
                if (!string.IsNullOrEmpty(GetSearchKey()))
                {
                    // The search key is trimmed, has all spaces removed and is lowercased, so " Ab
                    // C " becomes "abc". Cell text is only lowercased before the Contains check in
                    // _Search.
                    s = GetSearchKey().Trim().Replace(" ", string.Empty).ToLower();
                }
                // The filters are copied to a list once, so filter changes made while this loop
                // runs do not affect this pass.
                List<GridColumnFilter<ExGridMemoryColumn>> fL = _filterDict.Values.ToList();
                foreach (IExGridItem item in GetDataSource())
                {
                    if (_Search(s, item) && _Filte(fL, item))
                    {
                        iL.Add(item);
                    }
                }
                if (iL.Count == 0)
                {
                    return null;
                }
                _ColumnSort(iL);
                return iL;
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("Grid数据过滤异常：", ex);
                return null;
            }
        }

        #region Search
        /// <summary>
        /// An item matches when any column marked CanSearch has a non-null value whose lowercased
        /// text contains the normalised key. An empty key matches every non-null item, and a null
        /// item never matches.
        /// </summary>
        private bool _Search(string aSearch, IExGridItem xx)
        {
            try
            {
                if (xx == null)
                {
                    return false;
                }
                if (string.IsNullOrEmpty(aSearch))
                {
                    return true;
                }
                foreach (ExGridMemoryColumn item in GetColumnList())
                {
                    if (item.CanSearch)
                    {
                        object o = xx.GetColumnValue(item.ColumnName);
                        if (o != null && o.ToString().ToLower().Contains(aSearch))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("Grid查询异常", ex);
                return false;
            }
        }
        #endregion

        #region Filter
        /// <summary>
        /// Filters combine with AND: the item fails at the first filter it does not pass, and a
        /// null cell value fails any filter on that column. A column's CustomFilterFun takes
        /// precedence over its FilterType. Enum and EnumString values compare as integers, and a
        /// FilterType not listed in the switch lets the item through.
        /// </summary>
        private bool _Filte(List<GridColumnFilter<ExGridMemoryColumn>> aFilterList, IExGridItem xx)
        {
            try
            {
                if (xx == null)
                {
                    return false;
                }
                if (aFilterList == null || aFilterList.Count == 0)
                {
                    return true;
                }
                foreach (GridColumnFilter<ExGridMemoryColumn> sF in aFilterList)
                {
                    object o = xx.GetColumnValue(sF.GetColumn().ColumnName);
                    if (o == null)
                    {
                        return false;
                    }
                    if (sF.GetColumn().Filter.CustomFilterFun != null)
                    {
                        if (!sF.GetColumn().Filter.CustomFilterFun(o, sF.GetSearchFilter()))
                        {
                            return false;
                        }
                        continue;
                    }
                    switch (sF.GetColumn().Filter.FilterType)
                    {
                        case ExGridFilterType.Digit:
                        case ExGridFilterType.DigitPercent:
                            if (!JwFilterManager.FilterDoubleValue(MyConvert.ToDouble(o, 0), sF.GetSearchFilter().FilterItem))
                            {
                                return false;
                            }
                            break;
                        case ExGridFilterType.Enum:
                        case ExGridFilterType.EnumString:
                            if (!JwFilterManager.FilterIntValue(MyConvert.ToInt(o, 0), sF.GetSearchFilter().FilterItem))
                            {
                                return false;
                            }
                            break;
                        case ExGridFilterType.Text:
                            if (!JwFilterManager.FilterStringValue(o.ToString(), sF.GetSearchFilter().FilterItem))
                            {
                                return false;
                            }
                            break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("Grid查询异常", ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// A false argument tells DoRefresh to re-filter and re-sort the data it already holds
        /// without calling LoadDataSource.
        /// </summary>
        private void RequestRefresh()
        {
            RefreshRequest rL = new RefreshRequest(new object[] { false });
            GetRefreshWorker().Post(rL);
        }

        /// <summary>
        /// Handles one posted request. It shows the loading indicator and hides the count label,
        /// reloads the source if asked, then filters and sorts into a new collection, and finally
        /// assigns that collection to the grid. The finally block always stops the indicator, sets
        /// the empty-data state and recounts, including after the early return for an empty source.
        /// </summary>
        private void DoRefresh(RefreshRequest aRequest)
        {
            bool _dataEmpty = false;
            try
            {
                bool _refresh = false;
                if (aRequest.Args != null && aRequest.Args.Length > 0)
                {
                    // The first argument is the reload flag: true from ToRefreshData, false from
                    // RequestRefresh.
                    _refresh = (bool)aRequest.Args[0];
                }
                InvokeHelper.Invoke(this, () =>
                {
                    _loading.Begin();
                    MyLabelCount.Visibility = Visibility.Hidden;
                }, "", 0);
                if (_refresh)
                {
                    if (LoadDataSource != null)
                    {
                        SetDataSource(LoadDataSource());
                    }
                }
                // An empty or missing source skips filtering entirely; the finally block then
                // clears the grid and sets the item list to null.
                if (GetDataSource() == null || GetDataSource().Length == 0)
                {
                    _dataEmpty = true;
                    return;
                }
                List<IExGridItem> sL = FilterData();
                if (sL != null && sL.Count > 0)
                {
                    // A new collection is built on every pass, so the grid always receives a new
                    // ItemsSource reference rather than an edited one.
                    SetItemList(new ObservableCollection<IExGridItem>());
                    foreach (IExGridItem item in sL)
                    {
                        GetItemList().Add(item);
                    }
                }
                else
                {
                    SetItemList(new ObservableCollection<IExGridItem>());
                }
                // The grid is assigned through BeginInvoke, while the finally block uses Invoke,
                // so the order of the two UI updates depends on InvokeHelper.
                InvokeHelper.BeginInvoke(this, () =>
                {
                    _dataGrid.ItemsSource = GetItemList();
                }, "", 0);
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("Grid刷新异常：", ex);
            }
            finally
            {
                InvokeHelper.Invoke(this, () =>
                {
                    _loading.End();
                    if (_dataEmpty)
                    {
                        _dataGrid.ItemsSource = new List<IExGridItem>();
                        SetItemList(null);
                        DataEmptyTipVisibility = Visibility.Visible;
                        return;
                    }
                    DataEmptyTipVisibility = Visibility.Collapsed;
                }, "", 0);
                RefreshCount();
            }
        }

        /// <summary>
        /// TotalCount is the number of displayed items after search and filters, not the size of
        /// the source. For example, 500 source items with 20 matches give TotalCount 20. Zero shows
        /// the empty-data tip.
        /// </summary>
        private void RefreshCount()
        {
            try
            {
                TotalCount = 0;
                if (GetItemList() != null)
                {
                    TotalCount = GetItemList().Count;
                }
                if (TotalCount == 0)
                {
                    InvokeHelper.BeginInvoke(this, () =>
                    {
                        DataEmptyTipVisibility = Visibility.Visible;
                    }, "", 0);
                }
                else
                {
                    InvokeHelper.BeginInvoke(this, () =>
                    {
                        DataEmptyTipVisibility = Visibility.Collapsed;
                    }, "", 0);
                }
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("Grid刷新异常：", ex);
            }
            finally
            {
                // The label reappears with the current SelectedCount and the new TotalCount. This
                // runs even if the count step threw.
                InvokeHelper.BeginInvoke(this, () =>
                {
                    MyLabelCount.Visibility = Visibility.Visible;
                    OnSelectCountChanged(SelectedCount, TotalCount);
                }, "");
            }
        }
        #endregion

        #region 公开很多功能
        /// <summary>
        /// Must be called once before any refresh. It creates the refresh worker, applies the
        /// optional width limits, sets the columns and default sort, and attaches every event
        /// handler with += or AddHandler. A second call would attach all of them again. A width
        /// limit applies only to columns whose own value was not changed; for example, aWidth 120
        /// sets Width 120 only where WidthChanged is false.
        /// </summary>
        public void InitDataGrid<T>(
            List<T> aColumnList,
            JwColumnSort aDefaultColumnSort = null,
            int aFrozenColumnCount = 0,
            double? aWidth = null,
            double? aMinWidth = null,
            double? aMaxWidth = null
            ) where T : ExGridMemoryColumn
        {
            try
            {
                SetRefreshWorker(new RefreshWorker(DoRefresh));
                if (aColumnList != null && aColumnList.Count > 0)
                {
                    foreach (var item in aColumnList)
                    {
                        if (aWidth != null && !item.WidthChanged)
                        {
                            item.Width = aWidth.Value;
                        }
                        if (aMinWidth != null && !item.MinWidthChanged)
                        {
                            item.MinWidth = aMinWidth.Value;
                        }
                        if (aMaxWidth != null && !item.MaxWidthChanged)
                        {
                            item.MaxWidth = aMaxWidth.Value;
                        }
                    }
                }
                this.ResetColumn(aColumnList, aDefaultColumnSort, aFrozenColumnCount);
                _dataGrid.SelectCountChanged += OnSelectCountChanged;
                _dataGrid.ColumnSortChanged += OnColumnSortChanged;
                _searchBox.SearchEvent = new Action<string>(OnSearch);
                _dataGrid.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(OnFilterButtonChecked));
                _filterBanner.FilterClearEvent += OnFilterClear;
                _filterBanner.FilterHeaderCloseEvent += new RoutedEventHandler(OnFilterHeaderClose);
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("初始化Grid异常：", ex);
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void ToRefreshData()
        {
            RefreshRequest rL = new RefreshRequest(new object[] { true });
            GetRefreshWorker().Post(rL);
        }

        /// <summary>
        /// 重置Column集合
        /// </summary>
        /// <param name="aColumnList"></param>
        /// <param name="aDefaultColumnSort"></param>
        public void ResetColumn<T>(List<T> aColumnList, JwColumnSort aDefaultColumnSort, int aFrozenColumnCount)
            where T : ExGridMemoryColumn
        {

            // Stores the default sort, which _ColumnSort uses whenever the header sort is
            // incomplete, and then rebuilds the columns.
            try
            {
                _defaultColumnSort = aDefaultColumnSort;
                this.ResetColumn(aColumnList, aFrozenColumnCount);
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("重置Grid的Columns异常：", ex);
            }
        }

        public void ResetColumn<T>(List<T> aColumnList, int aFrozenColumnCount)
            where T : ExGridMemoryColumn
        {

            // With a null or empty list, the grid's columns are cleared and unfrozen but
            // _columnList keeps its previous contents. Otherwise the input is copied first, so
            // passing the list returned by GetJwColumns still works after the old list is cleared.
            // Each model column then adds its UI column in order, which keeps both lists aligned.
            try
            {
                if (aColumnList == null || aColumnList.Count == 0)
                {
                    _dataGrid.ColumnsClear();
                    _dataGrid.FrozenColumnCount = 0;
                    return;
                }
                List<ExGridMemoryColumn> sL = new List<ExGridMemoryColumn>();
                sL.AddRange(aColumnList);
                if (GetColumnList() != null)
                {
                    // The old list is cleared in place, so a list earlier returned by GetJwColumns
                    // also becomes empty.
                    GetColumnList().Clear();
                }
                SetColumnList(new List<ExGridMemoryColumn>());
                _dataGrid.ColumnsClear();
                foreach (ExGridMemoryColumn mem in sL)
                {
                    GetColumnList().Add(mem);
                    _dataGrid.Columns.Add(mem.GetUIColumn());
                }
                _dataGrid.FrozenColumnCount = aFrozenColumnCount;
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("重置Grid的Columns异常：", ex);
            }
        }

        /// <summary>
        /// 数据不变条件下，刷新界面
        /// </summary>
        public void FreshChontrol()
        {
            // Items.Refresh rebuilds the rows from the current ItemsSource without running search,
            // filter or sort again.
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    _dataGrid.Items.Refresh();
                }, "");
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("Fresh刷新异常：", ex);
            }
        }

        public bool IsSelectedAll => _dataGrid.IsSelectedAll == true;

        /// <summary>
        /// Written only through OnSelectCountChanged, from the grid's selection event or from
        /// RefreshCount.
        /// </summary>
        private int _selectedCount;
        /// <summary>
        /// 当前选中的数量
        /// </summary>
        public int SelectedCount
        {
            get
            {
                return _selectedCount;
            }
            private set
            {
                _selectedCount = value;
            }
        }

        /// <summary>
        /// Written only by RefreshCount, as the number of displayed items.
        /// </summary>
        private int _totalCount;
        /// <summary>
        /// 当前数据总数量
        /// </summary>
        public int TotalCount
        {
            get
            {
                return _totalCount;
            }
            private set
            {
                _totalCount = value;
            }
        }

        /// <summary>
        /// 获取Grid的GridColumn集合
        /// </summary>
        /// <returns></returns>
        public List<DataGridColumn> GetGridColumns()
        {
            // ToList returns a new list, so adding or removing entries in the result does not
            // change the grid's columns.
            try
            {
                return _dataGrid.Columns.ToList();
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("获取Grid的DataGridColumn异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取Grid的JwColumn的集合
        /// </summary>
        /// <returns></returns>
        public List<ExGridMemoryColumn> GetJwColumns()
        {
            // Returns the internal list itself, not a copy, so ResetColumn later clears it; it is
            // null until columns have been set.
            try
            {
                return GetColumnList();
            }
            catch (Exception ex)
            {
                ExLogger.Log.Error("获取Grid的jwColumns异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取所有选中key的数据集，使用流的方式
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetSelectedKeysFlow()
        {
            // Lazy: rows are read only when the caller enumerates, so the keys reflect the
            // selection at that time. A row that is not an IExGridItem makes the cast throw
            // InvalidCastException.
            foreach (var item in _dataGrid.SelectedRows)
            {
                IExGridItem gridItem = (IExGridItem)item;
                yield return gridItem.GetKey();
            }
        }

        public IEnumerable<object> GetSelectedDataFlow()
        {
            foreach (var item in _dataGrid.SelectedRows)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Each row is cast to T while enumerating; a row of another type throws
        /// InvalidCastException at that point.
        /// </summary>
        public IEnumerable<T> GetSelectedDataFlow<T>()
        {
            foreach (var item in _dataGrid.SelectedRows)
            {
                yield return (T)item;
            }
        }

        /// <summary>
        /// Reads ItemsSource, which holds only the displayed rows after search, filters and sort,
        /// not the full data source.
        /// </summary>
        public List<object> GetAllDataList()
        {
            List<object> obL = new List<object>();
            foreach (var item in _dataGrid.ItemsSource)
            {
                obL.Add(item);
            }
            return obL;
        }

        /// <summary>
        /// Casts every displayed row to T; one row of another type throws InvalidCastException and
        /// no list is returned.
        /// </summary>
        public List<T> GetAllDataList<T>()
        {
            List<T> obL = new List<T>();
            foreach (var item in _dataGrid.ItemsSource)
            {
                obL.Add((T)item);
            }
            return obL;
        }

        /// <summary>
        /// Copies the selection into a new list, so later selection changes do not alter the
        /// result.
        /// </summary>
        public List<object> GetSelectedDataList()
        {
            List<object> obL = new List<object>();
            foreach (var item in _dataGrid.SelectedRows)
            {
                obL.Add(item);
            }
            return obL;
        }

        public List<T> GetSelectedDataList<T>()
        {
            List<T> obL = new List<T>();
            foreach (var item in _dataGrid.SelectedRows)
            {
                obL.Add((T)item);
            }
            return obL;
        }

        /// <summary>
        /// Returns the first selected row cast to T, or default(T) when nothing is selected.
        /// </summary>
        public T GetSelectedDataFirst<T>()
        {
            foreach (var item in _dataGrid.SelectedRows)
            {
                return (T)item;
            }
            return default(T);
        }

        /// <summary>
        /// Lazy enumeration of the displayed rows; a refresh that replaces ItemsSource does not
        /// affect an enumeration already in progress on the old collection.
        /// </summary>
        public IEnumerable<object> GetAllDataFlow()
        {
            foreach (var item in _dataGrid.ItemsSource)
            {
                yield return item;
            }
        }

        public IEnumerable<T> GetAllDataFlow<T>()
        {
            foreach (var item in _dataGrid.ItemsSource)
            {
                yield return (T)item;
            }
        }
        #endregion
    }
}
