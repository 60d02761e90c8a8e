/*
 * Hosts an in-memory data grid control that combines a search box, a count label, a filter banner,
 * a loading spinner and a JwDataGrid, and places each of them into a named template part when the
 * template is applied. InitDataGrid must run first, because it creates the background worker,
 * installs the columns and wires up the child controls' events. ToRefreshData pulls a fresh array
 * through LoadDataSource, while search, sort and filter changes call RefreshView, which filters
 * the cached array again without reloading it. Each pass runs LoadDataAction, which keeps the rows
 * that match the search text and every active filter, sorts them, shows them, and then updates the
 * empty tip and the counts. The search text, the current sort and the filter dictionary are shared
 * state that each pass reads.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.Model;
using Prilarix.ExControl.Common;

namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// 基于内存数据的 DataGrid
    /// </summary>
    public class ExGridMemory : System.Windows.Controls.Control
    {

        #region 属性

        #region SearchVisibility

        /// <summary>
        ///     The DependencyProperty for the SearchVisibility property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      Visibility.Visible
        /// </summary>
        public static readonly DependencyProperty SearchVisibilityProperty =
                DependencyProperty.Register(
                                 "SearchVisibility", typeof(System.Windows.Visibility), typeof(ExGridMemory),
                                new PropertyMetadata(Visibility.Visible));


        /// <summary>
        /// A property wrapper for the <see cref="SearchVisibilityProperty"/>
        /// dependency property:<br/>
        /// 搜索框是否显示
        /// </summary>
        public System.Windows.Visibility SearchVisibility
        {
            get
            {
                return (System.Windows.Visibility)GetValue(SearchVisibilityProperty);
            }
            set
            {
                SetValue(SearchVisibilityProperty, value);
            }
        }

        #endregion

        #region SearchUnique

        /// <summary>
        ///     The DependencyProperty for the SearchUnique property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      null
        /// </summary>
        public static readonly DependencyProperty SearchUniqueProperty =
                DependencyProperty.Register(
                                 "SearchUnique", typeof(string), typeof(ExGridMemory),
                                new PropertyMetadata(null, (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                                {
                                    // Runs only when SearchUnique actually changes value. The
                                    // default null does not raise it, so nothing is pushed to the
                                    // search box until a value other than null is set.
                                    try
                                    {
                                        // The callback is static, so the instance comes from d.
                                        // The as-cast yields null for any other type, and the
                                        // callback then does nothing.
                                        var grid = d as ExGridMemory;
                                        if (grid == null)
                                            return;
                                        // Reads the property back instead of using e.NewValue,
                                        // since inside the callback both hold the new value.
                                        // _searchBox already exists here because the constructor
                                        // creates it, even before any template is applied.
                                        grid._searchBox.Unique = grid.SearchUnique;
                                    }
                                    catch (Exception ex)
                                    {
                                        // An exception from the search box setter is logged and
                                        // swallowed, so the SetValue call that triggered the
                                        // callback does not throw.
                                        Logger.Instance.Error("JwGridMemory:SearchUnique", ex);
                                    }
                                }));



        /// <summary>
        /// A property wrapper for the <see cref="SearchUniqueProperty"/>
        /// dependency property:<br/>
        /// 搜索框查询记录
        /// </summary>
        public string SearchUnique
        {
            get
            {
                return (string)GetValue(SearchUniqueProperty);
            }
            set
            {
                SetValue(SearchUniqueProperty, value);
            }
        }

        #endregion

        #region SearchWatermark

        /// <summary>
        ///     The DependencyProperty for the SearchWatermark property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      null
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty =
                DependencyProperty.Register(
                                 "SearchWatermark", typeof(string), typeof(ExGridMemory),
                                new PropertyMetadata(null, (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                                {
                                    try
                                    {
                                        var grid = d as ExGridMemory;
                                        if (grid == null)
                                            return;
                                        // Forwards the new watermark text to the search box. The
                                        // search box exists from construction, so this works
                                        // before the template is applied.
                                        grid._searchBox.Watermark = grid.SearchWatermark;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Instance.Error("JwGridMemory:SearchWatermark", ex);
                                    }
                                }));



        /// <summary>
        /// A property wrapper for the <see cref="SearchWatermarkProperty"/>
        /// dependency property:<br/>
        /// 查询框水印提示
        /// </summary>
        public string SearchWatermark
        {
            get
            {
                return (string)GetValue(SearchWatermarkProperty);
            }
            set
            {
                SetValue(SearchWatermarkProperty, value);
            }
        }

        #endregion

        #region SearchRecord

        /// <summary>
        ///     The DependencyProperty for the SearchRecord property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      true
        /// </summary>
        public static readonly DependencyProperty SearchRecordProperty =
                DependencyProperty.Register(
                                 "SearchRecord", typeof(bool), typeof(ExGridMemory),
                                new PropertyMetadata(true, (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                                {
                                    // The default here is true, and a property callback never
                                    // fires for its default. For that reason OnApplyTemplate also
                                    // copies SearchRecord to the search box, which covers a grid
                                    // where it was never set.
                                    try
                                    {
                                        var grid = d as ExGridMemory;
                                        if (grid == null)
                                            return;
                                        grid._searchBox.ShowSearchRecord = grid.SearchRecord;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Instance.Error("JwGridMemory:SearchRecord", ex);
                                    }
                                }));


        /// <summary>
        /// A property wrapper for the <see cref="SearchRecordProperty"/>
        /// dependency property:<br/>
        /// 是否显示搜索记录集
        /// </summary>
        public bool SearchRecord
        {
            get
            {
                return (bool)GetValue(SearchRecordProperty);
            }
            set
            {
                SetValue(SearchRecordProperty, value);
            }
        }

        #endregion

        #region CountVisibility

        /// <summary>
        ///     The DependencyProperty for the CountVisibility property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      Visibility.Visible
        /// </summary>
        public static readonly DependencyProperty CountVisibilityProperty =
                DependencyProperty.Register(
                                 "CountVisibility", typeof(System.Windows.Visibility), typeof(ExGridMemory),
                                new PropertyMetadata(Visibility.Visible));



        /// <summary>
        /// A property wrapper for the <see cref="CountVisibilityProperty"/>
        /// dependency property:<br/>
        /// 统计区域是否显示
        /// </summary>
        public System.Windows.Visibility CountVisibility
        {
            get
            {
                return (System.Windows.Visibility)GetValue(CountVisibilityProperty);
            }
            set
            {
                SetValue(CountVisibilityProperty, value);
            }
        }

        #endregion

        #region HeadControl

        /// <summary>
        ///     The DependencyProperty for the HeadControl property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      null
        /// </summary>
        public static readonly DependencyProperty HeadControlProperty =
                DependencyProperty.Register(
                                 "HeadControl", typeof(System.Windows.FrameworkElement), typeof(ExGridMemory),
                                new PropertyMetadata());


        /// <summary>
        /// A property wrapper for the <see cref="HeadControlProperty"/>
        /// dependency property:<br/>
        /// 头部组件支持自定义
        /// </summary>
        public System.Windows.FrameworkElement HeadControl
        {
            get
            {
                return (System.Windows.FrameworkElement)GetValue(HeadControlProperty);
            }
            set
            {
                SetValue(HeadControlProperty, value);
            }
        }

        #endregion

        #region TitleControl

        /// <summary>
        ///     The DependencyProperty for the TitleControl property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      null
        /// </summary>
        public static readonly DependencyProperty TitleControlProperty =
                DependencyProperty.Register(
                                 "TitleControl", typeof(System.Windows.FrameworkElement), typeof(ExGridMemory),
                                new PropertyMetadata());


        /// <summary>
        /// A property wrapper for the <see cref="TitleControlProperty"/>
        /// dependency property:<br/>
        /// 标题组件支持自定义
        /// </summary>
        public System.Windows.FrameworkElement TitleControl
        {
            get
            {
                return (System.Windows.FrameworkElement)GetValue(TitleControlProperty);
            }
            set
            {
                SetValue(TitleControlProperty, value);
            }
        }

        #endregion

        #region TailControl

        /// <summary>
        ///     The DependencyProperty for the TailControl property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      null
        /// </summary>
        public static readonly DependencyProperty TailControlProperty =
                DependencyProperty.Register(
                                 "TailControl", typeof(System.Windows.FrameworkElement), typeof(ExGridMemory),
                                new PropertyMetadata());


        /// <summary>
        /// A property wrapper for the <see cref="TailControlProperty"/>
        /// dependency property:<br/>
        /// 尾部组件支持自定义
        /// </summary>
        public System.Windows.FrameworkElement TailControl
        {
            get
            {
                return (System.Windows.FrameworkElement)GetValue(TailControlProperty);
            }
            set
            {
                SetValue(TailControlProperty, value);
            }
        }

        #endregion

        #region MenuControl

        /// <summary>
        ///     The DependencyProperty for the MenuControl property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      null
        /// </summary>
        public static readonly DependencyProperty MenuControlProperty =
                DependencyProperty.Register(
                                 "MenuControl", typeof(System.Windows.Controls.ContextMenu), typeof(ExGridMemory),
                                new PropertyMetadata(null, (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                                {
                                    try
                                    {
                                        var grid = d as ExGridMemory;
                                        if (grid == null)
                                            return;
                                        // The row context menu is attached to the inner _dataGrid,
                                        // not to this control. Setting null removes it from the
                                        // grid.
                                        grid._dataGrid.ContextMenu = (System.Windows.Controls.ContextMenu)e.NewValue;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Instance.Error("JwGridMemory:MenuControl", ex);
                                    }
                                }));


        /// <summary>
        /// A property wrapper for the <see cref="MenuControlProperty"/>
        /// dependency property:<br/>
        /// 菜单组件支持自定义（注：自定义菜单项目 Args 参数格式参考“DataGridSelectArg”）
        /// </summary>
        public System.Windows.Controls.ContextMenu MenuControl
        {
            get
            {
                return (System.Windows.Controls.ContextMenu)GetValue(MenuControlProperty);
            }
            set
            {
                SetValue(MenuControlProperty, value);
            }
        }

        #endregion

        #region HeaderContextMenu

        /// <summary>
        ///     The DependencyProperty for the HeaderContextMenu property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      null
        /// </summary>
        public static readonly DependencyProperty HeaderContextMenuProperty =
                DependencyProperty.Register(
                                 "HeaderContextMenu", typeof(System.Windows.Controls.ContextMenu), typeof(ExGridMemory),
                                new PropertyMetadata(null, (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                                {
                                    try
                                    {
                                        var grid = d as ExGridMemory;
                                        if (grid == null)
                                            return;
                                        // The header menu goes to the inner grid's
                                        // HeaderContextMenu, so it applies to the column headers
                                        // of _dataGrid.
                                        grid._dataGrid.HeaderContextMenu = (System.Windows.Controls.ContextMenu)e.NewValue;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Instance.Error("JwGridMemory:MenuControl", ex);
                                    }
                                }));


        /// <summary>
        /// A property wrapper for the <see cref="HeaderContextMenuProperty"/>
        /// dependency property:<br/>
        /// 表头菜单组件支持自定义（注：自定义菜单项目 Args 参数格式参考“DataGridColumnArg”）
        /// </summary>
        public System.Windows.Controls.ContextMenu HeaderContextMenu
        {
            get
            {
                return (System.Windows.Controls.ContextMenu)GetValue(HeaderContextMenuProperty);
            }
            set
            {
                SetValue(HeaderContextMenuProperty, value);
            }
        }

        #endregion

        #region DataEmptyTipVisibility

        /// <summary>
        ///     The DependencyProperty for the DataEmptyTipVisibility property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      Visibility.Collapsed
        /// </summary>
        internal static readonly DependencyProperty DataEmptyTipVisibilityProperty =
                DependencyProperty.Register(
                                 "DataEmptyTipVisibility", typeof(System.Windows.Visibility), typeof(ExGridMemory),
                                new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// 无数据提示是否显示
        /// </summary>
        internal System.Windows.Visibility DataEmptyTipVisibility
        {
            get
            {
                return (System.Windows.Visibility)GetValue(DataEmptyTipVisibilityProperty);
            }
            // Only LoadDataAction and FillDataSourceAction set this, and always inside
            // UiDispatcher calls. It is Collapsed while loading or when rows exist, and Visible
            // when a pass ends with zero rows.
            set
            {
                SetValue(DataEmptyTipVisibilityProperty, value);
            }
        }

        #endregion

        #region SelectionMode

        /// <summary>
        ///     The DependencyProperty for the SelectionMode property.
        ///     Flags:              Can be used in style rules
        ///     Default Value:      DataGridSelectionMode.Extended
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty =
                DependencyProperty.Register(
                                 "SelectionMode", typeof(System.Windows.Controls.DataGridSelectionMode), typeof(ExGridMemory),
                                new PropertyMetadata(System.Windows.Controls.DataGridSelectionMode.Extended, (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                                {
                                    try
                                    {
                                        var grid = d as ExGridMemory;
                                        if (grid == null)
                                            return;
                                        // The mode is forwarded through the grid's
                                        // SetSelectionMode. OnApplyTemplate repeats this call, so
                                        // the default Extended, which never raises this callback,
                                        // also reaches the grid.
                                        grid._dataGrid.SetSelectionMode((System.Windows.Controls.DataGridSelectionMode)e.NewValue);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Instance.Error("JwGridMemory:SelectionModeProperty", ex);
                                    }
                                }));


        /// <summary>
        /// A property wrapper for the <see cref="SelectionModeProperty"/>
        /// dependency property:<br/>
        /// 选择模式
        /// </summary>
        public System.Windows.Controls.DataGridSelectionMode SelectionMode
        {
            get
            {
                return (System.Windows.Controls.DataGridSelectionMode)GetValue(SelectionModeProperty);
            }
            set
            {
                SetValue(SelectionModeProperty, value);
            }
        }

        #endregion

        #endregion

        #region 内部对象

        /// <summary>
        /// 搜索容器
        /// </summary>
        private System.Windows.Controls.ContentControl ContentControl_Search;

        /// <summary>
        /// 统计容器
        /// </summary>
        private System.Windows.Controls.ContentControl ContentControl_CountLabel;

        /// <summary>
        /// 过滤器容器
        /// </summary>
        private System.Windows.Controls.ContentControl ContentControl_FilterBanner;

        /// <summary>
        /// 表格容器
        /// </summary>
        private System.Windows.Controls.ContentControl ContentControl_DataGrid;

        /// <summary>
        /// 转圈圈容器
        /// </summary>
        private System.Windows.Controls.ContentControl ContentControl_Spinner;

        /// <summary>
        /// 搜索框
        /// </summary>
        private Prilarix.Control.JwTextBoxSearch _searchBox;

        /// <summary>
        /// 统计控件
        /// </summary>
        private Prilarix.Control.JwLabelCount _countLabel;

        /// <summary>
        /// 过滤器条
        /// </summary>
        private Prilarix.Control.JwFilterBanner _filterBanner;

        /// <summary>
        /// 表格
        /// </summary>
        private Prilarix.Control.JwDataGrid _dataGrid;

        /// <summary>
        /// 转圈圈控件
        /// </summary>
        private ExIndicatorLoading _loading;

        /// <summary>
        /// 用于存储所有过滤器的列
        /// </summary>
        private ConcurrentDictionary<string, MWKeyValue<ExGridMemoryColumn>> _filters = new ConcurrentDictionary<string, MWKeyValue<ExGridMemoryColumn>>();

        /// <summary>
        /// 用于存储上一次排序的对象
        /// </summary>
        private JwColumnSort _currentSort = new JwColumnSort();

        /// <summary>
        /// 记录下默认的排序规则
        /// </summary>
        private JwColumnSort _defaultSort = new JwColumnSort();

        /// <summary>
        /// 后台加载执行器
        /// </summary>
        private AsyncActionWorker LoadWorker
        {
            get
            {
                return _loadWorker;
            }
            set
            {
                // Assigned only in InitDataGrid. RefreshView and ToRefreshData call Post on it, so
                // both need InitDataGrid to have run first.
                _loadWorker = value;
            }
        }

        /// <summary>
        /// 当前的列
        /// </summary>
        private System.Collections.Generic.List<ExGridMemoryColumn> ColumnList
        {
            get
            {
                return _columnList;
            }
            set
            {
                // ResetColumn replaces this with a new list. GetJwColumns hands out this same
                // reference.
                _columnList = value;
            }
        }

        /// <summary>
        /// 当前的搜索文本
        /// </summary>
        private string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                // Holds the raw text from the search box. GetLatestDataSource trims, strips and
                // lowercases its own copy on each pass.
                _searchText = value;
            }
        }

        /// <summary>
        /// 全部数据
        /// </summary>
        private ExGridMemoryItem[] DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                // Replaced only when a reload pass calls LoadDataSource. Filter, search and sort
                // passes reuse this array as it stands.
                _dataSource = value;
            }
        }

        /// <summary>
        /// 表格中显示的数据
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ExGridMemoryItem> ViewData
        {
            get
            {
                return _viewData;
            }
            set
            {
                // Set to null at the start of each pass and rebuilt before the grid is bound to
                // it. FillDataSourceAction counts it to get TotalCount.
                _viewData = value;
            }
        }

        #endregion

        #region 变量

        /// <summary>
        /// 数据加载的委托
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public delegate T[] LoadDataSourceDelegate<T>() where T : ExGridMemoryItem;

        /// <summary>
        /// 数据加载源
        /// </summary>
        public LoadDataSourceDelegate<ExGridMemoryItem> LoadDataSource;

        private AsyncActionWorker _loadWorker;

        private System.Collections.Generic.List<ExGridMemoryColumn> _columnList;

        private string _searchText;

        private ExGridMemoryItem[] _dataSource;

        private System.Collections.ObjectModel.ObservableCollection<ExGridMemoryItem> _viewData;

        /// <summary>
        /// The last selected count reported through OnSelectCountChanged. FillDataSourceAction
        /// sends it again together with each new total.
        /// </summary>
        private int _selectedCount;

        /// <summary>
        /// The number of rows left by the last pass, taken from ViewData.
        /// </summary>
        private int _totalCount;

        #endregion

        #region OnApplyTemplate

        /// <summary>
        /// 重写了 Application 类上的模板方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            #region 初始化搜索控件

            // The child controls were built in the constructor, so they can be configured here
            // before they are placed. A template that lacks a given part simply leaves that child
            // out.
            _searchBox.CornerRadius = new CornerRadius(0);
            // The callback does not run for the default value true, so the value is copied here
            // explicitly.
            _searchBox.ShowSearchRecord = SearchRecord;

            // GetTemplateChild returns null when the template lacks the part, and the as-cast also
            // yields null for a part of another type. In both cases the search box is not placed.
            ContentControl_Search = this.GetTemplateChild("PART_JW_CONTROL_SEARCH") as System.Windows.Controls.ContentControl;
            if (ContentControl_Search != null)
                ContentControl_Search.Content = _searchBox;

            #endregion

            #region 初始化统计控件

            _countLabel.Unit = "";
            ContentControl_CountLabel = this.GetTemplateChild("PART_JW_CONTROL_COUNT") as System.Windows.Controls.ContentControl;
            if (ContentControl_CountLabel != null)
                ContentControl_CountLabel.Content = _countLabel;

            #endregion

            #region 过滤器条

            ContentControl_FilterBanner = this.GetTemplateChild("PART_Jw_CONTROL_FilterBanner") as System.Windows.Controls.ContentControl;
            if (ContentControl_FilterBanner != null)
                ContentControl_FilterBanner.Content = _filterBanner;

            #endregion

            #region Init DataGrid

            // These are subscriptions to static events. They are removed on Unloaded and added
            // again on Loaded, and each subscription replaces any earlier one.
            SetHeaderEventsSubscribed(true);
            // Gives this grid its own id. The static header events pass an id that
            // OnColumnHeaderWidthChanged and OnColumnHeaderIndexChanged compare with this one to
            // ignore events meant for other grids. A new id is made each time the template is
            // applied.
            _dataGrid.EventGuid = MyGuid.NewGuid();
            // Row and column virtualization are on, so only visible rows and cells get containers,
            // which keeps a large in-memory array cheap to display.
            _dataGrid.EnableColumnVirtualization = true;
            _dataGrid.EnableRowVirtualization = true;
            _dataGrid.ColumnHeaderHeight = 30;
            _dataGrid.RowHeight = 30;
            // Applied here as well as in the SelectionMode callback, because the callback never
            // runs for the default Extended.
            _dataGrid.SetSelectionMode(SelectionMode);

            // Both styles are looked up by key in the application resources, so
            // Application.Current must exist. The dictionary indexer returns null for a key it
            // lacks, which leaves the grid without an explicit style.
            _dataGrid.ColumnHeaderStyle = (Style)Application.Current.Resources["PART_GridColumnHeader_Sort"];
            _dataGrid.Style = (Style)Application.Current.Resources["PART_JwDataGrid_Style"];

            ContentControl_DataGrid = this.GetTemplateChild("PART_JW_CONTROL_GRID") as System.Windows.Controls.ContentControl;
            if (ContentControl_DataGrid != null)
                ContentControl_DataGrid.Content = _dataGrid;


            // The spinner starts hidden and collapsed. LoadDataAction calls Begin and End on it
            // around every pass.
            _loading.ShowContent = Visibility.Hidden;
            _loading.ShowMask = Visibility.Hidden;
            _loading.Visibility = Visibility.Collapsed;
            ContentControl_Spinner = this.GetTemplateChild("PART_JW_CONTROL_SPINNER") as System.Windows.Controls.ContentControl;
            if (ContentControl_Spinner != null)
                ContentControl_Spinner.Content = _loading;


            #endregion

        }

        #endregion

        #region OnSelectCountChanged

        /// <summary>
        /// 数量发生变化
        /// </summary>
        /// <param name="totalSelectedCount"></param>
        /// <param name="totalDataCount"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectCountChanged(int totalSelectedCount, int totalDataCount)
        {
            try
            {
                // Called by the grid's SelectCountChanged and by FillDataSourceAction after each
                // pass. It stores the selected count so the next pass can send it again alongside
                // the new total.
                _countLabel.Total = totalDataCount;
                SelectedCount = totalSelectedCount;
                _countLabel.Number = SelectedCount;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("OnLabelCountChanged", ex);
            }
        }

        #endregion

        #region OnColumnSortChanged

        /// <summary>
        /// 排序发生变化
        /// </summary>
        /// <param name="columnSort"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnSortChanged(Prilarix.Control.JwColumnSort columnSort)
        {
            try
            {
                // The sort from the header replaces any earlier one. GetLatestDataSource falls
                // back to the default sort when this sort has no column name or no direction.
                _currentSort = columnSort;
                // Posts a pass without reload, so the cached array is filtered and sorted again.
                RefreshView();
                TrackingSortChangedEvent?.Invoke(_currentSort);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("OnColumnSortChanged", ex);
            }
        }

        #endregion

        #region OnColumnHeaderWidthChanged

        /// <summary>
        /// 宽度发生变化
        /// </summary>
        /// <param name="eventGuid"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnHeaderWidthChanged(string eventGuid)
        {
            try
            {
                // The header events are static and shared by every grid instance, so an event
                // whose id differs from this grid's id is ignored.
                if (eventGuid != _dataGrid.EventGuid)
                    return;

                // Width changes and order changes both surface through the single
                // ColumnHeaderChanged event, which carries no detail about which column changed.
                ColumnHeaderChanged?.Invoke();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("OnColumnWidthChanged", ex);
            }
        }

        #endregion

        #region OnColumnHeaderIndexChanged

        /// <summary>
        /// 列顺序发生变化
        /// </summary>
        /// <param name="eventGuid"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnHeaderIndexChanged(string eventGuid)
        {
            try
            {
                // Same id check as for width changes, so only this grid's own column reordering is
                // reported.
                if (eventGuid != _dataGrid.EventGuid)
                    return;

                ColumnHeaderChanged?.Invoke();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("_ColumnHeaderIndexChanged", ex);
            }
        }

        #endregion

        #region OnSearchTextChanged

        /// <summary>
        /// 搜索框的搜索事件
        /// </summary>
        /// <param name="searchText"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSearchTextChanged(string searchText)
        {
            try
            {
                SearchText = searchText;
                // An empty string clears the search, because CheckFuzzySearch then passes every
                // non-null item.
                RefreshView();
                TrackingTextSearchEvent?.Invoke(SearchText);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("OnSearchTextChanged", ex);
            }
        }


        #endregion

        #region OnColumnFilterChecked

        /// <summary>
        /// 显示过滤器面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnFilterChecked(object sender, RoutedEventArgs args)
        {
            try
            {
                // This handler is attached to _dataGrid for the routed Checked event, so it sees
                // every ToggleButton checked anywhere inside the grid. Only the filter toggle in a
                // column header is handled.
                ToggleButton toggle = args.OriginalSource as ToggleButton;
                if (toggle == null || toggle.Name != "PART_StarColumnHeader_Filter")
                    return;

                // The header template is expected to store its DataGridColumnHeader in the
                // toggle's Tag. Without it, nothing happens.
                DataGridColumnHeader header = toggle.Tag as DataGridColumnHeader;
                if (header == null)
                    return;

                DataGridColumn column = header.Column;
                if (column == null)
                    return;

                // The popup is found by name inside the header's template, using the header as the
                // templated parent.
                JwPopupCustomPlacement popup = header.Template.FindName("PART_Filter_Popup", header) as JwPopupCustomPlacement;
                if (popup == null)
                    return;

                // Header.ToString() throws when a column has no header. The catch at the end of
                // the method logs that case.
                string title = column.Header.ToString();
                // Maps the WPF column back to its ExGridMemoryColumn by ColumnName. The same name
                // is the key in _filters and the tag given to the filter control.
                string _ColumnName = column.GetCrossReferenceProperyName();
                var _Column = ColumnList.Find((h) => h.ColumnName == _ColumnName);
                // Columns without a Filter definition get no filter control in the popup.
                if (_Column == null || _Column.Filter == null)
                    return;

                // At most four filters are held. Once four exist, the popup receives the control
                // from CreateTipFilterControl instead of a filter control.
                if (_filters.Count >= 4)
                {
                    JwFilterManager.CreateTipFilterControl(popup);
                    return;
                }

                // If this column already has a filter, it is loaded into the new control, so the
                // popup opens showing the current choice.
                MWKeyValue<ExGridMemoryColumn> existing = null;
                _filters.TryGetValue(_ColumnName, out existing);

                // Each filter type gets a different control from JwFilterManager, and every one of
                // them shares FilterActionHandler for apply and FilterClearHandler for clear. A
                // type not listed here leaves the popup untouched.
                switch (_Column.Filter.FilterType)
                {
                    case ExGridFilterType.Digit:
                        {
                            IFilterControl control = JwFilterManager.CreateDigitFilterControl(popup, _ColumnName, title, FilterActionHandler, FilterClearHandler, true, true);
                            if (control == null)
                                return;
                            if (existing != null)
                                control.SetSearchFilter(existing.GetFilter());
                            break;
                        }
                    case ExGridFilterType.DigitPercent:
                        {
                            IFilterControl control = JwFilterManager.CreateDigitPercentFilterControl(popup, _ColumnName, title, FilterActionHandler, FilterClearHandler, true, true);
                            if (control == null)
                                return;
                            if (existing != null)
                                control.SetSearchFilter(existing.GetFilter());
                            break;
                        }
                    case ExGridFilterType.Enum:
                        {
                            // An Enum filter needs a non-empty EnumSource. Otherwise the error is
                            // logged and no control is created.
                            if (_Column.Filter.EnumSource == null || _Column.Filter.EnumSource.Count == 0)
                            {
                                Logger.Instance.Error("列 " + _Column.SortMemberPath + " 的筛选类型为【EnumFilter】,EnumSource属性不能为空");
                                return;
                            }
                            foreach (var item in _Column.Filter.EnumSource)
                            {
                                // Every Check flag is reset first, because the same EnumSource
                                // items stay on the column from one opening of the popup to the
                                // next. Any existing filter is then applied again by
                                // SetSearchFilter.
                                item.Check = false;
                            }
                            IFilterControl control = JwFilterManager.CreateEnumFilterControl(popup, _ColumnName, title, _Column.Filter.EnumSource, FilterActionHandler, FilterClearHandler);

                            if (control == null)
                                return;
                            if (existing != null)
                                control.SetSearchFilter(existing.GetFilter());
                            break;
                        }
                    case ExGridFilterType.EnumString:
                        {
                            if (_Column.Filter.EnumSource == null || _Column.Filter.EnumSource.Count == 0)
                            {
                                Logger.Instance.Error("列 " + _Column.SortMemberPath + " 的筛选类型为【EnumFilter】,EnumSource属性不能为空");
                                return;
                            }
                            // EnumString passes a new list holding the same item objects, while
                            // Enum passes EnumSource itself. Check flags are not reset for this
                            // type.
                            List<MEnumFilterItem> lEnumSource = new List<MEnumFilterItem>();
                            lEnumSource.AddRange(_Column.Filter.EnumSource);
                            IFilterControl control = JwFilterManager.CreateEnumSingleFilterControl(popup, _ColumnName, title, lEnumSource, FilterActionHandler, FilterClearHandler);
                            if (control == null)
                                return;
                            if (existing != null)
                                control.SetSearchFilter(existing.GetFilter());
                            break;
                        }
                    case ExGridFilterType.Text:
                        {
                            // The text filter needs no source list. Its values come back through
                            // FilterActionHandler.
                            IFilterControl control = JwFilterManager.CreateTextFilterControl(popup, _ColumnName, title, FilterActionHandler, FilterClearHandler);
                            if (control == null)
                                return;
                            if (existing != null)
                                control.SetSearchFilter(existing.GetFilter());
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Button_columnFilter_Click", ex);
            }
        }

        #endregion

        #region OnFilterClear

        /// <summary>
        /// 全部清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFilterClear(object sender, RoutedEventArgs args)
        {
            try
            {
                // Drops every filter at once and runs the pass again with no filters.
                _filters.Clear();
                RefreshView();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(".FilterClearEvent", ex);
            }
        }

        #endregion

        #region OnFilterHeaderClose

        /// <summary>
        /// 删除过滤器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFilterHeaderClose(object sender, RoutedEventArgs args)
        {
            try
            {
                // The banner passes the filter key as sender, and its string form must equal the
                // ColumnName key used in _filters. An unknown key removes nothing, but the pass
                // still runs.
                string key = sender.ToString();
                MWKeyValue<ExGridMemoryColumn> removed = null;
                _filters.TryRemove(key, out removed);
                RefreshView();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(".FilterHeaderCloseEvent", ex);
            }
        }

        #endregion

        #region FilterClearHandler

        /// <summary>
        /// 清除过滤器
        /// </summary>
        /// <param name="key"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterClearHandler(string key)
        {
            // This removes the entry and its chip and posts a refresh.
            try
            {
                MWKeyValue<ExGridMemoryColumn> removed;
                _filters.TryRemove(key, out removed);
                // TryRemove returns false for a key that is not present, yet the banner chip is
                // still closed and a pass is still posted.
                _filterBanner.ToCloseFilter(key);
                RefreshView();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("FilterClearHandler", ex);
            }
        }

        #endregion

        #region FilterActionHandler

        /// <summary>
        /// 设置过滤器
        /// </summary>
        /// <param name="searchFilter"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterActionHandler(Prilarix.Control.Model.MSearchFilter searchFilter)
        {
            try
            {
                // An applied filter with no values is treated as a clear, so its entry and its
                // banner chip are removed.
                if (searchFilter.FilterItem == null || searchFilter.FilterItem.ValueList.Count <= 0)
                {
                    MWKeyValue<ExGridMemoryColumn> removed = null;
                    _filters.TryRemove(searchFilter.FilterTag, out removed);
                    _filterBanner.ToCloseFilter(searchFilter.FilterTag);
                }
                else
                {
                    // FilterTag is the ColumnName that was given when the control was created. An
                    // unknown tag is ignored.
                    var column = ColumnList.Find((c) => c.ColumnName == searchFilter.FilterTag);
                    if (column == null)
                        return;
                    // Pairs the filter settings with their column, so CheckAccuratbrilaVia can
                    // read both the chosen values and the column's filter type.
                    MWKeyValue<ExGridMemoryColumn> filter = new MWKeyValue<ExGridMemoryColumn>(searchFilter, column);
                    // The indexer adds or replaces, so applying again on the same column
                    // overwrites that column's previous entry.
                    _filters[searchFilter.FilterTag] = filter;
                    _filterBanner.SetFilter(searchFilter.FilterTag, searchFilter.FilterTitle, searchFilter.FilterDesc);
                    RefreshView();
                    // TrackingFilterEvent receives the column, not the filter values.
                    TrackingFilterEvent?.Invoke(column);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("FilterActionHandler", ex);
            }
        }

        #endregion

        #region LoadDataAction

        /// <summary>
        /// 执行后台加载动作
        /// </summary>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDataAction(AsyncActionArgs args)
        {
            try
            {
                // Args[0] carries the reload flag: RefreshView posts false and ToRefreshData posts
                // true. A missing argument means no reload.
                bool reload = false;
                if (args.Args != null && args.Args.Length != 0)
                    reload = (bool)args.Args[0];


                //先挂起渲染
                UiDispatcher.Invoke(this, () =>
                {
                    // Before any work is done, the spinner starts, the grid is emptied, the empty
                    // tip and the count label are hidden, and ViewData is cleared, all inside one
                    // UiDispatcher call.
                    _loading.Begin();
                    _dataGrid.ItemsSource = new System.Collections.Generic.List<ExGridMemoryItem>();
                    DataEmptyTipVisibility = Visibility.Collapsed;
                    _countLabel.Visibility = Visibility.Collapsed;
                    ViewData = null;

                }, "", 0);

                if (reload && LoadDataSource != null)
                {
                    // Only a reload asks LoadDataSource for a new array, and when LoadDataSource
                    // is unset the earlier array is kept. This call is made outside the
                    // UiDispatcher calls.
                    DataSource = LoadDataSource();
                }

                // With no data the pass stops here and the grid stays on the empty list set above.
                // The finally block still runs, and because ViewData is null it reports zero rows
                // and shows the empty tip.
                if (this.DataSource == null || this.DataSource.Length == 0)
                    return;
                // A null result means that no row matched or that the pass failed. Both cases end
                // in an empty ViewData.
                var lData = GetLatestDataSource();
                if (lData != null && lData.Count > 0)
                {
                    // Rows are added to a fresh collection before it is given to the grid, so the
                    // grid is never bound to a half-filled collection.
                    ViewData = new ObservableCollection<ExGridMemoryItem>();
                    foreach (ExGridMemoryItem item in lData)
                        ViewData.Add(item);
                }
                else
                {
                    ViewData = new ObservableCollection<ExGridMemoryItem>();
                }

                //释放渲染,使数据呈现
                UiDispatcher.InvokeRender(this, () =>
                {
                    // The finished collection becomes the grid's ItemsSource, so GetAllDataList
                    // and GetAllDataFlow read the filtered and sorted rows, not DataSource.
                    _dataGrid.ItemsSource = ViewData;
                }, "", 0);


            }
            catch (Exception ex)
            {
                Logger.Instance.Error("OnFilterAsyncAction", ex);
            }
            finally
            {
                // Runs on every exit, including the early return and exceptions, so the counts and
                // the empty tip match ViewData and the spinner is ended.
                FillDataSourceAction();

                //恢复渲染
                UiDispatcher.Invoke(this, () =>
                {
                    // The count label reappears and the spinner stops even when the pass failed.
                    _countLabel.Visibility = Visibility.Visible;
                    _loading.End();

                }, "", 0);
            }
        }

        #endregion

        #region FillDataSourceAction

        /// <summary>
        /// 将数据放到表格中
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillDataSourceAction()
        {
            try
            {
                // For example, a pass that keeps 3 of 10 rows gives TotalCount 3 and hides the
                // empty tip, while one that keeps none gives 0 and shows it.
                TotalCount = 0;
                if (ViewData != null)
                    TotalCount = ViewData.Count;

                if (TotalCount == 0)
                {
                    UiDispatcher.InvokeRender(this, () =>
                    {
                        DataEmptyTipVisibility = Visibility.Visible;
                    }, "", 0);
                }
                else
                {
                    UiDispatcher.InvokeRender(this, () =>
                    {
                        DataEmptyTipVisibility = Visibility.Collapsed;
                    }, "", 0);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("FillDataSourceAction", ex);
            }
            finally
            {
                //整体计数变化
                UiDispatcher.InvokeAsync(this, () =>
                {
                    // Queued asynchronously after the visibility update. It sends the stored
                    // selected count again, with the new total, to the count label.
                    OnSelectCountChanged(SelectedCount, TotalCount);

                }, "");
            }
        }

        #endregion

        #region GetLatestDataSource

        /// <summary>
        /// 获取数据==核心算法
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridMemoryItem> GetLatestDataSource()
        {
            // Builds the list shown in the grid from DataSource. Items must pass the search text
            // and every active filter, and the survivors are then sorted by the current sort or
            // the default sort. Returns null when nothing matches or when an error occurs.
            List<ExGridMemoryItem> lData = new List<ExGridMemoryItem>();
            try
            {
                // Without columns nothing can be searched, filtered or sorted, so every item is
                // returned in DataSource order, null items included.
                if (ColumnList == null || ColumnList.Count == 0)
                {
                    foreach (var item in DataSource)
                        lData.Add(item);

                    return lData;
                }

                string lSearch = string.Empty;
                // For example, the text "  aB " becomes "ab". Null or empty text leaves lSearch
                // empty, and CheckFuzzySearch treats that as matching everything.
                if (!string.IsNullOrEmpty(SearchText))
                    lSearch = SearchText.Trim().Replace("\0", string.Empty).ToLower();

                // The filters are copied once, so every item in this pass is tested against the
                // same set even if a filter changes in the meantime.
                List<MWKeyValue<ExGridMemoryColumn>> lTemp = _filters.Values.ToList();

                foreach (ExGridMemoryItem item in DataSource)
                {
                    // The search runs before the filters, and an item that fails either one is
                    // skipped.
                    if (!CheckFuzzySearch(lSearch, item))
                        continue;

                    if (!CheckAccuratbrilaVia(lTemp, item))
                        continue;

                    lData.Add(item);
                }

                // An empty result returns null before any sorting happens.
                if (lData == null || lData.Count == 0)
                    return null;

                // A sort with no column name or no direction is replaced by the default sort, and
                // the assignment keeps that default in _currentSort for later passes. If the
                // default is also null, the rows keep DataSource order.
                if (_currentSort == null || string.IsNullOrEmpty(_currentSort.ColumnSortName) || _currentSort.SortDirection == null)
                    _currentSort = _defaultSort;

                if (_currentSort == null)
                    return lData;

                // A sort that names an unknown column, or a column without a Sort definition,
                // leaves the rows in filter order.
                var _Column = ColumnList.Find((b) => b.ColumnName == _currentSort.ColumnSortName);
                if (_Column != null && _Column.Sort != null)
                {
                    // direction multiplies each comparison: 1 keeps ascending order, and -1
                    // reverses it for Descending.
                    Int32 direction = 1;
                    if (_currentSort.SortDirection == ListSortDirection.Descending)
                        direction = -1;
                    lData.Sort((x, y) =>
                    {
                        // Null items sort before the others in ascending order and after them in
                        // descending order.
                        if (x == null)
                            return direction * -1;
                        if (y == null)
                            return direction;

                        // A column's CustomSortFun takes the place of the sort type, and its
                        // result is still multiplied by direction.
                        if (_Column.Sort.CustomSortFun != null)
                        {
                            return direction * _Column.Sort.CustomSortFun(x, y);
                        }
                        switch (_Column.Sort.SortType)
                        {
                            case ExGridSortType.Digit:
                                {
                                    // For example, the cells "9" and "10" become 9 and 10, so
                                    // ascending order gives 9 then 10. Equal numbers fall back to
                                    // comparing keys, which gives ties a fixed order.
                                    double X = MyConvert.ToDouble(x.GetColumnValue(_Column.ColumnName)?.ToString() ?? string.Empty, 0);
                                    double Y = MyConvert.ToDouble(y.GetColumnValue(_Column.ColumnName)?.ToString() ?? string.Empty, 0);

                                    if (X == Y)
                                        return direction * x.GetKey().CompareTo(y.GetKey());
                                    else
                                        return direction * X.CompareTo(Y);
                                }
                            case ExGridSortType.Text:
                                {
                                    // A null cell value sorts as an empty string.
                                    string X = x.GetColumnValue(_Column.ColumnName)?.ToString() ?? string.Empty;
                                    string Y = y.GetColumnValue(_Column.ColumnName)?.ToString() ?? string.Empty;

                                    // string.CompareTo uses the current culture and compares
                                    // character by character, so as text "10" sorts before "9".
                                    // Equal texts are ordered by key.
                                    if (X == Y)
                                        return direction * x.GetKey().CompareTo(y.GetKey());
                                    else
                                        return direction * X.CompareTo(Y);
                                }
                            // Any other sort type compares the values as Text does.
                            default:

                                {
                                    string X = x.GetColumnValue(_Column.ColumnName)?.ToString() ?? string.Empty;
                                    string Y = y.GetColumnValue(_Column.ColumnName)?.ToString() ?? string.Empty;
                                    if (X == Y)
                                        return direction * x.GetKey().CompareTo(y.GetKey());
                                    else
                                        return direction * X.CompareTo(Y);
                                }
                        }
                    });
                }
            }
            catch (Exception e)
            {
                // Any exception, including one thrown from a comparison, is logged and returns
                // null, which LoadDataAction shows as an empty grid.
                Logger.Instance.Error("GetLatestDataSourceImpl", e);
                return null;
            }
            return lData;
        }

        #endregion

        #region CheckFuzzySearch

        /// <summary>
        /// 模糊搜索判定
        /// </summary>
        /// <param name="lSearch"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckFuzzySearch(string lSearch, ExGridMemoryItem item)
        {
            try
            {
                if (item == null)
                    return false;

                // An empty search matches every non-null item.
                if (string.IsNullOrEmpty(lSearch))
                    return true;

                // An item matches when any column marked CanSearch holds a value whose lowercase
                // text contains the search. For example, the search "ab" matches a cell "CAB".
                // When no column is marked, every item fails a non-empty search.
                foreach (var column in ColumnList)
                {
                    if (!column.CanSearch)
                        continue;

                    object tempValue = item.GetColumnValue(column.ColumnName);
                    if (tempValue != null && tempValue.ToString().ToLower().Contains(lSearch))
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("CheckFuzzySearch", ex);
                // A failure counts as no match and drops the item.
                return false;
            }
        }

        #endregion

        #region CheckAccuratbrilaVia

        /// <summary>
        /// 过滤器判定
        /// </summary>
        /// <param name="filters"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckAccuratbrilaVia(System.Collections.Generic.List<MWKeyValue<ExGridMemoryColumn>> filters, ExGridMemoryItem item)
        {
            try
            {
                if (item == null)
                    return false;

                // With no filters, every non-null item passes.
                if (filters == null || filters.Count == 0)
                    return true;

                // Filters combine with AND, so the first one that fails rejects the item.
                foreach (var filter in filters)
                {
                    object value = item.GetColumnValue(filter.GetColumn().ColumnName);
                    // A null cell value fails any filter on that column.
                    if (value == null)
                        return false;

                    // CustomFilterFun, when set, replaces the built-in check and receives the raw
                    // value and the whole filter.
                    if (filter.GetColumn().Filter.CustomFilterFun != null)
                    {
                        if (!filter.GetColumn().Filter.CustomFilterFun(value,
                            filter.GetFilter()))
                            return false;
                        continue;
                    }

                    switch (filter.GetColumn().Filter.FilterType)
                    {
                        // Digit and DigitPercent both test the value after converting it to
                        // double.
                        case ExGridFilterType.Digit:
                        case ExGridFilterType.DigitPercent:
                            {
                                bool isOK = JwFilterManager.FilterDoubleValue(MyConvert.ToDouble(value, 0),
                                            filter.GetFilter().FilterItem);
                                if (!isOK)
                                    return false;

                                break;
                            }
                        // Both enum types test the cell value after converting it to int.
                        case ExGridFilterType.Enum:
                        case ExGridFilterType.EnumString:
                            {
                                bool isOK = JwFilterManager.FilterIntValue(MyConvert.ToInt(value, 0),
                                            filter.GetFilter().FilterItem);
                                if (!isOK)
                                    return false;

                                break;
                            }
                        case ExGridFilterType.Text:
                            {
                                // Text filters test the value's ToString() form.
                                bool isOK = JwFilterManager.FilterStringValue(value.ToString(),
                                            filter.GetFilter().FilterItem);
                                if (!isOK)
                                    return false;

                                break;
                            }
                    }
                }
                // Filter types that the switch does not cover do not reject the item.
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("CheckAccuratbrilaVia", ex);
                // An exception rejects the item.
                return false;
            }
        }
        #endregion

        #region RefreshView


        /// <summary>
        /// 按当前条件重新筛选数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshView()
        {
            // Posts a pass with reload false, which filters and sorts the cached DataSource again
            // without calling LoadDataSource. LoadWorker must already exist, so InitDataGrid has
            // to have run.
            var lAction = new AsyncActionArgs(new object[]{false});
            LoadWorker.Post(lAction);
        }

        #endregion

        #region Field Function

        /// <summary>
        /// 初始化全部数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aColumnList"></param>
        public void InitDataGrid<T>(List<T> aColumnList, JwColumnSort aDefaultColumnSort = null, int aFrozenColumnCount = 0, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null) where T : ExGridMemoryColumn
        {
            try
            {
                // The worker is created first, and every later pass runs LoadDataAction through
                // it.
                LoadWorker = new AsyncActionWorker(new System.Action<AsyncActionArgs>(LoadDataAction));



                if (aColumnList != null && aColumnList.Count > 0)
                {
                    foreach (T lColumn in aColumnList)
                    {
                        // The fallback sizes only fill what a column lacks. For example, aWidth
                        // 120 sets Width to 120 on a column whose HasWidth is false and leaves a
                        // column with a set width unchanged.
                        if (aWidth.HasValue && !lColumn.HasWidth())
                            lColumn.Width = aWidth.Value;
                        if (aMinWidth.HasValue && !lColumn.HasMinWidth())
                            lColumn.MinWidth = aMinWidth.Value;
                        if (aMaxWidth.HasValue && !lColumn.HasMaxWidth())
                            lColumn.MaxWidth = aMaxWidth.Value;
                    }
                }

                //更新列
                this.ResetColumn(aColumnList, aDefaultColumnSort, aFrozenColumnCount);

                #region 事件绑定

                //数量变化
                _dataGrid.SelectCountChanged += OnSelectCountChanged;

                //排序变化
                _dataGrid.ColumnSortChanged += OnColumnSortChanged;

                //搜索框搜索变化
                _searchBox.SearchEvent = OnSearchTextChanged;

                //过滤菜单点击事件
                _dataGrid.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(OnColumnFilterChecked));

                //全部清空过滤器
                _filterBanner.FilterClearEvent += OnFilterClear;

                //移除单个过滤器
                _filterBanner.FilterHeaderCloseEvent += OnFilterHeaderClose;


                #endregion
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown.
                Logger.Instance.Error("InitDataGrid", e);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToRefreshData()
        {
            // Posts a pass with reload true, which asks LoadDataSource for a new array before
            // filtering. It needs InitDataGrid to have created LoadWorker.
            var lAction = new AsyncActionArgs(new object[]{true});
            LoadWorker.Post(lAction);

        }

        /// <summary>
        /// 重置列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aColumnList"></param>
        /// <param name="aDefaultColumnSort"></param>
        /// <param name="aFrozenColumnCount"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetColumn<T>(List<T> aColumnList, JwColumnSort aDefaultColumnSort, int aFrozenColumnCount) where T : ExGridMemoryColumn
        {
            try
            {
                // The default sort is replaced even with null. Later passes then keep DataSource
                // order whenever no header sort is set.
                _defaultSort = aDefaultColumnSort;
                this.ResetColumn(aColumnList, aFrozenColumnCount);
            }
            catch (Exception e)
            {
                Logger.Instance.Error("ResetColumn", e);
            }
        }

        /// <summary>
        /// 重置列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aColumnList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetColumn<T>(List<T> aColumnList, int aFrozenColumnCount) where T : ExGridMemoryColumn
        {
            try
            {
                // A null or empty list clears the grid's columns and frozen count and returns
                // before ColumnList is changed.
                if (aColumnList == null || aColumnList.Count == 0)
                {
                    _dataGrid.ColumnsClear();
                    _dataGrid.FrozenColumnCount = 0;
                    return;
                }

                // The caller's list is copied first, so the Clear below affects neither the
                // caller's list nor this copy.
                List<ExGridMemoryColumn> lColumnList = new List<ExGridMemoryColumn>();
                lColumnList.AddRange(aColumnList);

                // Clears the old list object. A list earlier returned by GetJwColumns is that same
                // object, so it is emptied too.
                if (ColumnList != null)
                    ColumnList.Clear();

                ColumnList = new List<ExGridMemoryColumn>();
                _dataGrid.ColumnsClear();
                foreach (var column in lColumnList)
                {
                    ColumnList.Add(column);
                    // Columns are added in list order, each built by CreateColumn, and ColumnList
                    // keeps the same order.
                    _dataGrid.Columns.Add(column.CreateColumn());
                }

                // The frozen count is set after the columns exist. For example, 2 keeps the first
                // two columns fixed during horizontal scrolling.
                _dataGrid.FrozenColumnCount = aFrozenColumnCount;

            }
            catch (Exception e)
            {
                Logger.Instance.Error("ResetColumn", e);
            }
        }

        /// <summary>
        /// 刷新整个控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FreshChontrol()
        {
            try
            {
                UiDispatcher.InvokeBackground(this, () =>
                {
                    // Items.Refresh re-reads the current ItemsSource at background priority. It
                    // does not filter, sort or reload.
                    _dataGrid.Items.Refresh();
                }, "");
            }
            catch (Exception e)
            {
                Logger.Instance.Error("FreshChontrol", e);
            }
        }

        #endregion

        #region 外部函数

        /// <summary>
        /// 获取数据行是否全选
        /// </summary>
        public bool IsSelectedAll
        {
            // Reads the grid's own flag on each call.
            get { return _dataGrid.IsSelectedAll; }
        }

        /// <summary>
        /// 获取选中数量
        /// </summary>
        public int SelectedCount
        {
            get { return _selectedCount; }
            private set { _selectedCount = value; }
        }

        /// <summary>
        /// 获取总数量
        /// </summary>
        public int TotalCount
        {
            get { return _totalCount; }
            private set { _totalCount = value; }
        }

        /// <summary>
        /// 获取所有列
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<System.Windows.Controls.DataGridColumn> GetGridColumns()
        {
            try
            {
                // Returns a new list of the grid's WPF columns, so adding to it or removing from
                // it does not change the grid.
                return _dataGrid.Columns.ToList();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("GetGridColumns", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取所有列
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ExGridMemoryColumn> GetJwColumns()
        {
            try
            {
                // Returns the internal list itself, not a copy, and ResetColumn clears it when new
                // columns are set.
                return ColumnList;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("GetJwColumns", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取选中数据Key列表(yield版)
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<string> GetSelectedKeysFlow()
        {
                // Lazy: SelectedRows is read only when the caller enumerates, and each row is cast
                // to ExGridMemoryItem, which throws for any other type.
                foreach (ExGridMemoryItem item in _dataGrid.SelectedRows)
                {
                    yield return item.GetKey();
                }
        }

        /// <summary>
        /// 获取选中数据(yield版)
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<object> GetSelectedDataFlow()
        {
                // Lazy: the rows are read only when the caller enumerates, and they are returned
                // without any cast.
                foreach (object item in _dataGrid.SelectedRows)
                {
                    yield return item;
                }
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<object> GetAllDataList()
        {
            List<object> lResult = new List<object>();

            // Copies the grid's current ItemsSource, so after a pass it holds the filtered and
            // sorted rows. During a pass it may be the empty list set at the start.
            foreach (var item in _dataGrid.ItemsSource)
            {
                lResult.Add(item);
            }
            return lResult;
        }

        /// <summary>
        /// 获取选中的数据列表
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<object> GetSelectedDataList()
        {
            List<object> lResult = new List<object>();

            // Copies the selected rows at the time of the call into a new list.
            foreach (var item in _dataGrid.SelectedRows)
            {
                lResult.Add(item);
            }
            return lResult;
        }

        /// <summary>
        /// 获取全部数据(yield版)
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<object> GetAllDataFlow()
        {
                // Enumeration starts only when the caller iterates, and it reads whichever
                // ItemsSource is set at that moment.
                foreach (object item in _dataGrid.ItemsSource)
                {
                    yield return item;
                }
        }

        /// <summary>
        /// 值变化
        /// </summary>
        public event TrackingHandler TrackingTextSearchEvent;

        /// <summary>
        /// 值变化
        /// </summary>
        public event TrackingHandler TrackingSortChangedEvent;

        /// <summary>
        /// 值变化
        /// </summary>
        public event TrackingHandler TrackingFilterEvent;

        /// <summary>
        /// 列头动态改变
        /// </summary>
        public event Action ColumnHeaderChanged;

        #endregion

        static ExGridMemory()
        {
            // Overrides the default style key, so the theme style for ExGridMemory supplies the
            // template with the PART_ names used in OnApplyTemplate.
            System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ExGridMemory),
                new System.Windows.FrameworkPropertyMetadata((typeof(ExGridMemory))));
        }
        public ExGridMemory()
        {
            // The children are built here, before any template exists, so the property callbacks
            // and InitDataGrid can use them at any time.
            this._searchBox = new JwTextBoxSearch();
            this._countLabel = new JwLabelCount();
            this._filterBanner = new JwFilterBanner();
            this._dataGrid = new JwDataGrid();
            this._loading = new ExIndicatorLoading();
            // Subscribes to the static header events on Loaded and unsubscribes on Unloaded, so
            // the static events stop holding this instance while it is out of the visual tree.
            this.Loaded += (s, e) => SetHeaderEventsSubscribed(true);
            this.Unloaded += (s, e) => SetHeaderEventsSubscribed(false);
        }

        private void SetHeaderEventsSubscribed(bool subscribe)
        {
            // Removing a handler that is not attached does nothing for a delegate event. That lets
            // OnApplyTemplate, Loaded and Unloaded call this in any order without doubling the
            // handlers.
            Prilarix.Control.JwDataGridEvent.ColumnHeaderIndexChanged -= OnColumnHeaderIndexChanged;
            Prilarix.Control.JwDataGridEvent.ColumnHeaderWidthChanged -= OnColumnHeaderWidthChanged;
            if (subscribe)
            {
                Prilarix.Control.JwDataGridEvent.ColumnHeaderIndexChanged += OnColumnHeaderIndexChanged;
                Prilarix.Control.JwDataGridEvent.ColumnHeaderWidthChanged += OnColumnHeaderWidthChanged;
            }
        }
    }
}
