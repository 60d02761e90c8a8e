/*
 * Hosts a WPF data grid together with a search box, a selected/total count label, a filter banner
 * and a loading indicator, and places each into a named template slot when the template is
 * applied. InitDataGrid has to run before any refresh: it creates the load job, installs the
 * columns (which builds the search cache) and wires the search, sort, filter and selection events.
 * Each search, sort or filter change stores its state in fields and calls ToRefreshData, which
 * schedules LoadData. LoadData builds a query from the search text and the stored column filters,
 * asks GetSearchIndex for matching keys, feeds them with the chosen sort into the search cache,
 * and gives LoadDataSource's result to the grid. A count taken afterwards in a background action
 * drives the empty-data tip and the count label.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.ComponentModel;

using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Control;
using Prilarix.Control.Model;
using Prilarix.ExControl.Common;

namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// 类说明：灵活数据表格控件，内置数据加载、排序、筛选等各种业务数据表格显示功能 
    /// </summary>
    public class ExGridData : Control
    {
        #region 依赖属性
        /// <summary>
        /// 搜索框是否显示
        /// </summary>
        public static readonly DependencyProperty SearchVisibilityProperty = DependencyProperty.Register("SearchVisibility", typeof(Visibility), typeof(ExGridData), new PropertyMetadata(Visibility.Visible));
        /// <summary>
        /// 搜索框是否显示
        /// </summary>
        public Visibility SearchVisibility
        {
            get { return (Visibility)GetValue(SearchVisibilityProperty); }
            set { SetValue(SearchVisibilityProperty, value); }
        }

        /// <summary>
        /// 搜索的条件，安全搜索
        /// </summary>
        public static readonly DependencyProperty SearchUniqueProperty = DependencyProperty.Register("SearchUnique", typeof(string), typeof(ExGridData), new PropertyMetadata(null, RefreshSearchUnique));
        /// <summary>
        /// Property-changed callback that copies the new SearchUnique onto the inner search box.
        /// The box is a field created with the control, so the value reaches it even when set
        /// before the template is applied. Any exception is logged under this method's name and
        /// swallowed, so a failing update never propagates out of SetValue.
        /// </summary>
        private static void RefreshSearchUnique(DependencyObject aObject, DependencyPropertyChangedEventArgs aValue)
        {
            try
            {
                ExGridData tmpControl = aObject as ExGridData;

                if (tmpControl == null)
                    return;

                // Reads the property back instead of using aValue.NewValue; with no coercion
                // registered, both hold the same value here.
                tmpControl._SearchBox.Unique = tmpControl.SearchUnique;  
            }
            catch (Exception ex)
            {
                Log.LogException("RefreshSearchUnique", ex);
            }
        }
        /// <summary>
        /// 搜索的条件，安全搜索
        /// </summary>
        public string SearchUnique
        {
            get { return (string)GetValue(SearchUniqueProperty); }
            set { SetValue(SearchUniqueProperty, value); }
        }

        /// <summary>
        /// 搜索框水印
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty = DependencyProperty.Register("SearchWatermark", typeof(string), typeof(ExGridData), new PropertyMetadata(null, RefreshSearchWatermark));

        /// <summary>
        /// Same pattern as RefreshSearchUnique, forwarding the watermark text to the inner search
        /// box.
        /// </summary>
        private static void RefreshSearchWatermark(DependencyObject aObject, DependencyPropertyChangedEventArgs aValue)
        {
            try
            {
                ExGridData tmpControl = aObject as ExGridData;

                if (tmpControl == null)
                    return;
                
                tmpControl._SearchBox.Watermark = tmpControl.SearchWatermark;
            }
            catch (Exception ex)
            {
                Log.LogException("RefreshSearchWatermark", ex);
            }
        }
        /// <summary>
        /// 搜索框水印
        /// </summary>
        public string SearchWatermark
        {
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }

        /// <summary>
        /// 搜索框记录数显示的依赖属性
        /// </summary>
        public static readonly DependencyProperty SearchRecordProperty = DependencyProperty.Register("SearchRecord", typeof(bool), typeof(ExGridData), new PropertyMetadata(true, RefreshShowSearchRecord));

        /// <summary>
        /// Keeps the search box's record-count display in step with SearchRecord. A change callback
        /// does not fire while the property still holds its default of true, so OnApplyTemplate
        /// also copies SearchRecord onto the box.
        /// </summary>
        private static void RefreshShowSearchRecord(DependencyObject aObject, DependencyPropertyChangedEventArgs aValue)
        {
            try
            {
                ExGridData tmpControl = aObject as ExGridData;

                if (tmpControl == null)
                    return;

                tmpControl._SearchBox.ShowSearchRecord = tmpControl.SearchRecord;
            }
            catch (Exception ex)
            {
                Log.LogException("RefreshShowSearchRecord", ex);
            }
        }
        /// <summary>
        /// 搜索框记录数显示
        /// </summary>
        public bool SearchRecord
        {
            get { return (bool)GetValue(SearchRecordProperty); }
            set { SetValue(SearchRecordProperty, value); }
        }
        
        /// <summary>
        /// 控件计数显示
        /// </summary>
        public static readonly DependencyProperty CountVisibilityProperty = DependencyProperty.Register("CountVisibility", typeof(Visibility), typeof(ExGridData), new PropertyMetadata(Visibility.Visible));
        /// <summary>
        /// 控件计数显示
        /// </summary>
        public Visibility CountVisibility
        {
            // No change callback is registered for this property, so changing it does nothing
            // inside this class itself; it only has an effect where something else reads it.
            get { return (Visibility)GetValue(CountVisibilityProperty); }
            set { SetValue(CountVisibilityProperty, value); }
        }

        /// <summary>
        /// 自设置的顶部区域
        /// </summary>
        public static readonly DependencyProperty HeadControlProperty = DependencyProperty.Register("HeadControl", typeof(FrameworkElement), typeof(ExGridData), new PropertyMetadata(null));
        /// <summary>
        /// 自设置的顶部区域
        /// </summary>
        public FrameworkElement HeadControl
        {
            get { return (FrameworkElement)GetValue(HeadControlProperty); }
            set { SetValue(HeadControlProperty, value); }
        }

        /// <summary>
        /// 自设置的标题区域
        /// </summary>
        public static readonly DependencyProperty TitleControlProperty = DependencyProperty.Register("TitleControl", typeof(FrameworkElement), typeof(ExGridData), new PropertyMetadata(null));
        /// <summary>
        /// 自设置的标题区域
        /// </summary>
        public FrameworkElement TitleControl
        {
            get { return (FrameworkElement)GetValue(TitleControlProperty); }
            set { SetValue(TitleControlProperty, value); }
        }

        /// <summary>
        /// 自设置的底部区域
        /// </summary>
        public static readonly DependencyProperty TailControlProperty = DependencyProperty.Register("TailControl", typeof(FrameworkElement), typeof(ExGridData), new PropertyMetadata(null));
        /// <summary>
        /// 自设置的底部区域
        /// </summary>
        public FrameworkElement TailControl
        {
            get { return (FrameworkElement)GetValue(TailControlProperty); }
            set { SetValue(TailControlProperty, value); }
        }
                
        /// <summary>
        /// 鼠标右键菜单的依赖属性
        /// </summary>
        public static readonly DependencyProperty MenuControlProperty = DependencyProperty.Register("MenuControl", typeof(ContextMenu), typeof(ExGridData), new PropertyMetadata(null,((b,c) => { try { ExGridData tmpControl = b as ExGridData; if (tmpControl == null) return; tmpControl._DataGrid.ContextMenu = tmpControl.MenuControl; } catch (Exception ex) { Log.LogException("RefreshContextMenu", ex); } })));
        /// <summary>
        /// 鼠标右键菜单
        /// </summary>
        public ContextMenu MenuControl
        {
            // The callback in the registration above assigns this menu to the inner grid's
            // ContextMenu. The grid is a field created with the control, so a menu set before or
            // after the template is applied lands on the same grid.
            get { return (ContextMenu)GetValue(MenuControlProperty); }
            set { SetValue(MenuControlProperty, value); }
        }

        /// <summary>
        /// 列头的右键菜单的依赖属性
        /// </summary>
        public static readonly DependencyProperty HeaderContextMenuProperty = DependencyProperty.Register("HeaderContextMenu", typeof(ContextMenu), typeof(ExGridData), new PropertyMetadata(null, ((b, c) => { try { ExGridData tmpControl = b as ExGridData; if (tmpControl == null) return; tmpControl._DataGrid.HeaderContextMenu = tmpControl.HeaderContextMenu; } catch (Exception ex) { Log.LogException("RefreshHeaderContextMenu", ex); } })));
        /// <summary>
        /// 列头的右键菜单
        /// </summary>
        public ContextMenu HeaderContextMenu
        {
            // Forwarded to the inner grid's HeaderContextMenu by the registration's callback; no
            // applied template is needed first.
            get { return (ContextMenu)GetValue(HeaderContextMenuProperty); }
            set { SetValue(HeaderContextMenuProperty, value); }
        }
                
        /// <summary>
        /// 依赖属性，DataGrid空间中无数据时的提示文本是否可见
        /// </summary>
        internal static readonly DependencyProperty DataEmptyTipVisibilityProperty = DependencyProperty.Register("DataEmptyTipVisibility", typeof(Visibility), typeof(ExGridData), new PropertyMetadata(Visibility.Collapsed));
        /// <summary>
        /// DataGrid控件中数据为空时的提示控件的可见性
        /// </summary>
        internal Visibility DataEmptyTipVisibility
        {
            // Set to Collapsed by ShowLoading at the start of each load, and to Visible or
            // Collapsed by UpdateTotalCount once the new total is known.
            get { return (Visibility)GetValue(ExGridData.DataEmptyTipVisibilityProperty); }
            set { SetValue(ExGridData.DataEmptyTipVisibilityProperty, value); }
        }

        /// <summary>
        /// DataGrid选中模式的依赖属性
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(DataGridSelectionMode), typeof(ExGridData), new PropertyMetadata(DataGridSelectionMode.Extended, ((b, c) => { try { ExGridData tmpControl = b as ExGridData; if (tmpControl == null)  return; tmpControl._DataGrid.SetSelectionMode(tmpControl.SelectionMode); } catch (Exception ex) { Log.LogException("ExGridData_SelectionMode", ex); } })));
        /// <summary>
        /// 表格行集合选择模式
        /// </summary>
        public DataGridSelectionMode SelectionMode
        {
            // The registration's callback calls SetSelectionMode on the grid for each change. The
            // default Extended raises no callback, so OnApplyTemplate applies SelectionMode once
            // by hand.
            get { return (DataGridSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }
        #endregion


        #region 定义控件中模板部分
        /// <summary>
        /// Template slots. OnApplyTemplate gives each one of the child controls below; when the
        /// template has no part of that name the slot stays null and its child is not shown.
        /// </summary>
        ContentControl ContentControl_Search;

        ContentControl ContentControl_CountLabel;
        ContentControl ContentControl_FilterBanner;

        ContentControl ContentControl_DataGrid;
        ContentControl ContentControl_Spinner;
        #endregion


        #region 定义控件中各子控件
        /// <summary>
        /// The child controls are created with the control, not by the template, so the property
        /// callbacks and InitDataGrid can use them before OnApplyTemplate runs.
        /// </summary>
        private JwTextBoxSearch _SearchBox = new JwTextBoxSearch();

        private JwLabelCount _LabelCount = new JwLabelCount();
        private JwFilterBanner _FilterBanner = new JwFilterBanner();

        /// <summary>
        /// The grid's EventGuid is what the static header event handlers compare against to tell
        /// this control's events from those of other grids.
        /// </summary>
        private JwDataGrid _DataGrid = new JwDataGrid();

        /// <summary>
        /// OnApplyTemplate collapses it; ShowLoading and HideLoading call Begin and End on it
        /// around each load.
        /// </summary>
        private ExIndicatorLoading _Loading = new ExIndicatorLoading();
        /// <summary>
        /// 列头数据缓存，多列筛选，用于存放列头各列筛选内容
        /// </summary>
        private ConcurrentDictionary<string, ColumnFilterItem<ExGridDataColumn>> _ColumnFilters = new ConcurrentDictionary<string, ColumnFilterItem<ExGridDataColumn>>();

        /// <summary>
        /// 行集合排序，用于控件对列头排序图标的封装
        /// </summary>
        private JwColumnSort _ColumnSort = new JwColumnSort();

        /// <summary>
        /// 列集合默认排序
        /// </summary>
        private ExGridDataSort _DefaultColumnSort = new ExGridDataSort();

        /// <summary>
        /// 数据加载控制，用于后台线程对数据源进行排序和加载数据
        /// </summary>
        private SearchCache _SearchCache;

        /// <summary>
        /// 数据作业
        /// </summary>
        private DataLoadJob _DataJob;
        
        /// <summary>
        /// 保存当前关联的各列信息
        /// </summary>
        private List<ExGridDataColumn> _Columns;

        /// <summary>
        /// 文本搜索关键字
        /// </summary>
        private string _SearchText;
        #endregion


        #region USING
        /// <summary>
        /// 文本搜索事件
        /// </summary>
        public event TrackingHandler TrackingTextSearchEvent;

        /// <summary>
        /// 行集合排序改变事件
        /// </summary>
        public event TrackingHandler TrackingSortChangedEvent;

        /// <summary>
        /// 筛选改变事件
        /// </summary>
        public event TrackingHandler TrackingFilterEvent;
                
        /// <summary>
        /// 当列头发生长度改变时，执行此事件
        /// </summary>
        public event System.Action ColumnHeaderChanged;

        /// <summary>
        /// 加载数据源
        /// </summary>
        public LoadDataSourceDelegate<SearchKey> LoadDataSource;

        /// <summary>
        /// 根据查询条件获取数据索引
        /// </summary>
        public GetSearchIndexDelegate GetSearchIndex;

        /// <summary>
        /// 选中的行数
        /// </summary>
        public int SelectedCount { get; private set; }

        /// <summary>
        /// 总行数
        /// </summary>
        public int TotalCount { get; private set; }

        /// <summary>
        /// 获取数据索引的委托
        /// </summary>
        /// <param name="aWhere">查询条件</param>
        public delegate List<SearchIndex> GetSearchIndexDelegate(ParameterBuilder aWhere);

        /// <summary>
        /// 加载数据源的委托
        /// </summary>
        /// <param name="aSearchCache">数据缓存</param>
        public delegate T[] LoadDataSourceDelegate<T>(SearchCache aSearchCache) where T : SearchKey;

        #endregion



        #region 静态构造函数、重写父类方法
        /// <summary>
        /// 类型构造
        /// </summary>
        static ExGridData()
        {
            // Points the default style key at this type, so the style keyed by ExGridData supplies
            // the template in which OnApplyTemplate looks up its named parts.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExGridData), new FrameworkPropertyMetadata(typeof(ExGridData)));

        }

        /// <summary>
        /// 重写父类的应用模板方法
        /// </summary>
        public override void OnApplyTemplate()
        {

            // This method can run more than once. Each run reassigns the same child instances into
            // the newly found slots, and the Loaded/Unloaded handlers are removed before being
            // added, so they are attached at most once.
            base.OnApplyTemplate();
            _SearchBox.CornerRadius = new CornerRadius(0);
            // Copied by hand because RefreshShowSearchRecord does not run while SearchRecord still
            // holds its default value.
            _SearchBox.ShowSearchRecord = SearchRecord;

            // GetTemplateChild returns null when the template has no part of that name, and the
            // as-cast gives null for a part of another type; either way the child is left
            // unplaced.
            ContentControl_Search = this.GetTemplateChild("Search") as ContentControl; 
            if (ContentControl_Search != null)
                ContentControl_Search.Content = _SearchBox;
            

            _LabelCount.Unit = "";
            ContentControl_CountLabel = this.GetTemplateChild("CountLabel") as ContentControl; 
            if (ContentControl_CountLabel != null)
                ContentControl_CountLabel.Content = _LabelCount;
            ContentControl_FilterBanner = this.GetTemplateChild("FilterBanner") as ContentControl; 
            if (ContentControl_FilterBanner != null)
                ContentControl_FilterBanner.Content = _FilterBanner;
            //列头排序图标内部、列头宽度改变
            OnHeaderEventsLoaded(this, null);
            // The call just above subscribes to the static header events at once, because the
            // template may be applied after Loaded has already fired. The -=/+= pairs leave one
            // subscription per handler however often this runs.
            this.Loaded -= OnHeaderEventsLoaded;
            this.Loaded += OnHeaderEventsLoaded;
            // Unloaded removes the static subscriptions, so a control taken out of the tree stops
            // receiving header events and is no longer referenced by the static event source;
            // Loaded adds them back if it is shown again.
            this.Unloaded -= OnHeaderEventsUnloaded;
            this.Unloaded += OnHeaderEventsUnloaded;

            
            // A new identifier for each template application. The header handlers ignore any event
            // whose identifier differs from this one.
            _DataGrid.EventGuid = MyGuid.NewGuid();

            // With row and column virtualization the grid creates containers only for what is
            // visible. Header and row heights are fixed at 30.
            this._DataGrid.EnableColumnVirtualization = true;
            this._DataGrid.EnableRowVirtualization = true;
            this._DataGrid.ColumnHeaderHeight = 30;
            this._DataGrid.RowHeight = 30;
            //设置选中模式
            _DataGrid.SetSelectionMode(SelectionMode);
            //表格列头样式和行样式
            _DataGrid.ColumnHeaderStyle = Application.Current.Resources["JwDataGridHeaderStyle"] as Style;
            // Both styles are looked up in the application resources; a missing key gives null
            // through the as-cast, which leaves the grid on its default style.
            _DataGrid.Style = Application.Current.Resources["DataGridStyle01"] as Style;

            ContentControl_DataGrid = this.GetTemplateChild("DataGrid") as ContentControl; 
            if (ContentControl_DataGrid != null)
                ContentControl_DataGrid.Content = _DataGrid;

            //动画控制
            _Loading.ShowContent = System.Windows.Visibility.Hidden;
            _Loading.ShowMask = System.Windows.Visibility.Hidden;
            // The indicator starts collapsed, with its content and mask hidden, until ShowLoading
            // calls Begin.
            _Loading.Visibility = System.Windows.Visibility.Collapsed;
            ContentControl_Spinner = this.GetTemplateChild("Spinner") as ContentControl; 
            if (ContentControl_Spinner != null)
                ContentControl_Spinner.Content = _Loading;
        }
        #endregion


        #region 各事件方法
        /// <summary>
        /// Both handlers subscribe to static events. Removing before adding means repeated calls,
        /// from OnApplyTemplate and from each Loaded, keep exactly one subscription for each
        /// handler.
        /// </summary>
        private void OnHeaderEventsLoaded(object sender, RoutedEventArgs e)
        {
            JwDataGridEvent.ColumnHeaderIndexChanged -= OnColumnHeaderIndexChanged;
            JwDataGridEvent.ColumnHeaderIndexChanged += OnColumnHeaderIndexChanged;
            JwDataGridEvent.ColumnHeaderWidthChanged -= OnColumnHeaderWidthChanged;
            JwDataGridEvent.ColumnHeaderWidthChanged += OnColumnHeaderWidthChanged;
        }

        /// <summary>
        /// Runs on Unloaded; after this, column header changes no longer reach this instance until
        /// it is loaded again.
        /// </summary>
        private void OnHeaderEventsUnloaded(object sender, RoutedEventArgs e)
        {
            JwDataGridEvent.ColumnHeaderIndexChanged -= OnColumnHeaderIndexChanged;
            JwDataGridEvent.ColumnHeaderWidthChanged -= OnColumnHeaderWidthChanged;
        }

        /// <summary>
        /// 选中行改变事件
        /// </summary>
        /// <param name="aSelectedCount">选中行数</param>
        /// <param name="aTotalCount">总行数</param>
        private void OnSelectCountChanged(int aSelectedCount, int aTotalCount)
        {
            // The label total is taken from the TotalCount property, which UpdateTotalCount fills
            // from the search cache after each load.
            try
            {
                _LabelCount.Total = TotalCount;
                // With select-all active, the shown count is the total minus the rows the user
                // deselected. Example: TotalCount 25000 with 3 rows in ExceptSeletedRows gives
                // 24997. Otherwise the grid's own selected count is used.
                SelectedCount = aSelectedCount;
                //按下了全选按钮
                if (_DataGrid.IsSelectedAll)
                    SelectedCount = TotalCount - _DataGrid.ExceptSeletedRows.Count;
                _LabelCount.Number = SelectedCount;
            }
            catch (Exception ex)
            {
                Log.LogException("DataGrid_SelectCountChanged", ex);
            }
        }

        /// <summary>
        /// JwColumnSort 列排序改变事件
        /// </summary>        
        private void OnColumnSortChanged(JwColumnSort aColumnSort)
        {
            // Stores the grid's sort first because LoadData reads the column and direction from
            // _ColumnSort rather than from an argument. TrackingSortChangedEvent subscribers are
            // told only after ToRefreshData returns.
            try
            {
                _ColumnSort = aColumnSort;

                ToRefreshData();
                if (TrackingSortChangedEvent != null)
                    TrackingSortChangedEvent(_ColumnSort);
            }
            catch (Exception ex)
            {
                Log.LogException("DataGrid_ColumnSortChanged", ex);
            }
        }


        /// <summary>
        /// WML 列宽度改变
        /// </summary>  
        private void OnColumnHeaderWidthChanged(string EventGuid)
        {
            try
            {
                // The header events are static and shared by every grid. The identifier check
                // stops this control from reacting to width changes in another grid.
                if (EventGuid != _DataGrid.EventGuid)
                    return;

                if (ColumnHeaderChanged != null)
                    ColumnHeaderChanged();
            }
            catch (Exception ex)
            {
                Log.LogException("WML_列宽度改变", ex);
            }
        }
        /// <summary>
        /// WML 列头排序改变
        /// </summary>  
        private void OnColumnHeaderIndexChanged(string EventGuid)
        {
            // Uses the same identifier filter as the width handler. Index changes and width
            // changes both raise the single ColumnHeaderChanged event.
            try
            {
                if (EventGuid != _DataGrid.EventGuid)
                    return;

                if (ColumnHeaderChanged != null)
                    ColumnHeaderChanged();
            }
            catch (Exception ex)
            {
                Log.LogException("WML_列头排序改变", ex);
            }
        }
        /// <summary>
        /// 文本搜索事件
        /// </summary>
        private void OnTextSearch(string aText)
        {
            // The text is kept in _SearchText because LoadData reads it from the field. An empty
            // or whitespace-only text adds no text condition in BuildSearchIndex, because it is
            // trimmed to an empty string there.
            try
            {
                _SearchText = aText;

                ToRefreshData();
                if (TrackingTextSearchEvent != null)
                    TrackingTextSearchEvent(aText);
            }
            catch (Exception ex)
            {
                Log.LogException("TextSearch", ex);
            }
        }

        /// <summary>
        /// 列头的筛选按钮事件方法
        /// </summary>
        private void OnFilterButtonChecked(object sender, RoutedEventArgs e)
        {
            // Handles every ToggleButton Checked event that bubbles out of the grid (the handler
            // is added in InitDataGrid) and acts only on toggles named PART_Filter whose Tag holds
            // their column header. It finds the column definition through the column's binding
            // text and builds the editor for that column's filter type inside the header's Popup
            // part. The editor is pre-filled from any filter already stored for that column.
            try
            {
                //检测按下的按钮
                ToggleButton checkButton = e.OriginalSource as ToggleButton;
                if (checkButton == null || checkButton.Name != "PART_Filter")
                    return;
                //获取到表头
                DataGridColumnHeader ColumnHeader = checkButton.Tag as DataGridColumnHeader;
                if (ColumnHeader == null)
                    return;
                //获取列
                DataGridColumn DataGridColumn = ColumnHeader.Column;
                if (DataGridColumn == null)
                    return;
                //检测
                JwPopupCustomPlacement Popup = ColumnHeader.Template.FindName("Popup", ColumnHeader) as JwPopupCustomPlacement;
                if (Popup == null)
                    return;
                //获取列中的内容

                string aHeader = DataGridColumn.Header.ToString();

                // The grid column's binding text is the key used both to find the definition in
                // _Columns and to look up _ColumnFilters. Definitions without a Filter get no
                // editor.
                var _ColumnName = DataGridColumn.GetBindingText();

                var tmpColumnSet = _Columns.Find(c => c.ColumnName == _ColumnName);
                if (tmpColumnSet == null ||tmpColumnSet.Filter == null)
                    return;
                //获取之前保存的筛选
                if (_ColumnFilters.Count >= 4)
                {
                    // With four or more filters stored, any filter toggle hands the popup to
                    // CreateTipFilterControl instead of an editor. This includes a column that
                    // already has a filter, and it lasts until a filter is removed.
                    JwFilterManager.CreateTipFilterControl(Popup);
                    return;
                }

                ColumnFilterItem<ExGridDataColumn> aDataGridColumn = null;
                // TryGetValue leaves aDataGridColumn null when the column has no stored filter. In
                // that case each editor below starts empty; otherwise it is restored from the
                // stored search filter.
                _ColumnFilters.TryGetValue(_ColumnName, out aDataGridColumn);
                switch (tmpColumnSet.Filter.FilterType)
                {
                    // Digit and DigitPercent editors are both created with the greater-than and
                    // less-than options turned on.
                    case Prilarix.ExControl.ExGridFilterType.Digit:
                        // 处理整形
                        var control = JwFilterManager.CreateDigitFilterControl(Popup, _ColumnName, aHeader, OnFilterSearch, OnFilterClearColumn, aIsHasGreater: true, aIsHasLess: true);
                        if (control == null)
                            return;
                        if (aDataGridColumn != null)
                            control.SetSearchFilter(aDataGridColumn.GetSearchFilter());
                        break;
                    case Prilarix.ExControl.ExGridFilterType.DigitPercent:
                        var controlPencent = JwFilterManager.CreateDigitPercentFilterControl(Popup, _ColumnName, aHeader, OnFilterSearch, OnFilterClearColumn, aIsHasGreater: true, aIsHasLess: true);
                        if (controlPencent == null)
                            return;
                        if (aDataGridColumn != null)
                            controlPencent.SetSearchFilter(aDataGridColumn.GetSearchFilter());
                        break;
                    case Prilarix.ExControl.ExGridFilterType.Enum:
                        // Enum columns need a non-empty EnumSource. Otherwise the error is logged
                        // and no popup content is created.
                        if (tmpColumnSet.Filter.EnumSource == null || tmpColumnSet.Filter.EnumSource.Count == 0)
                        {
                            Log.Error("筛选列：" + tmpColumnSet.SortMemberPath + "，绑定的uFilter.EnumKeyValueList为null，请绑定相应的select字典数据");
                            return;
                        }
                        // The column's own EnumSource list is passed to the editor each time, so
                        // every item is unchecked first. A stored selection is then reapplied
                        // through SetSearchFilter.
                        foreach (var tmpFilter in tmpColumnSet.Filter.EnumSource)
                        {
                            tmpFilter.Check = false;
                        }
                        //处理缓存
                        var tmpControl = JwFilterManager.CreateEnumFilterControl(Popup, _ColumnName, aHeader, tmpColumnSet.Filter.EnumSource, OnFilterSearch, OnFilterClearColumn);
                        if (tmpControl == null)
                            return;
                        if (aDataGridColumn != null)
                            tmpControl.SetSearchFilter(aDataGridColumn.GetSearchFilter());
                        break;
                    case Prilarix.ExControl.ExGridFilterType.EnumString:
                        if (tmpColumnSet.Filter.EnumSource == null || tmpColumnSet.Filter.EnumSource.Count == 0)
                        {
                            Log.Error("筛选列：" + tmpColumnSet.SortMemberPath + "，绑定的uFilter.EnumKeyValueList为null，请绑定相应的select字典数据");
                            return;
                        }
                        // EnumString gives the editor a new list that holds the same item objects.
                        // The editor can add or remove entries without touching the column's
                        // EnumSource, but the items are shared and are not unchecked here.
                        var _tmpEumList = new List<MEnumFilterItem>();
                        _tmpEumList.AddRange(tmpColumnSet.Filter.EnumSource);

                        var tmpEnumSingleControl = JwFilterManager.CreateEnumSingleFilterControl(Popup, _ColumnName, aHeader, _tmpEumList, OnFilterSearch, OnFilterClearColumn);
                        if (tmpEnumSingleControl == null)
                            return;
                        if (aDataGridColumn != null)
                            tmpEnumSingleControl.SetSearchFilter(aDataGridColumn.GetSearchFilter());
                        break;

                    case Prilarix.ExControl.ExGridFilterType.Text:
                        // 文字
                        var textFilterControl = JwFilterManager.CreateTextFilterControl(Popup, _ColumnName, aHeader, OnFilterSearch, OnFilterClearColumn);
                        if (textFilterControl == null)
                            return;
                        if (aDataGridColumn != null)
                            textFilterControl.SetSearchFilter(aDataGridColumn.GetSearchFilter());
                        break;
                };
            }
            catch (Exception ex)
            {
                Log.LogException("PART_QMMenu_Click", ex);
            }
        }
        /// <summary>
        /// 筛选条件清除按钮事件
        /// </summary>
        private void OnFilterClear(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clear-all from the banner drops every stored filter. The reload then uses only
                // the search text and the sort.
                _ColumnFilters.Clear();
                ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.LogException("ClearFilter_FilterClearEvent", ex);
            }
        }

        /// <summary>
        /// 筛选条件页面内关闭按钮事件
        /// </summary>
        private void OnFilterHeaderClose(object sender, RoutedEventArgs e)
        {
            try
            {
                //设定列属性
                var tmpColumnName = sender.ToString();
                ColumnFilterItem<ExGridDataColumn> datagridColumn;
                // The sender's ToString() is taken as the column name. TryRemove ignores a name
                // that has no stored filter, and the data is reloaded either way.
                _ColumnFilters.TryRemove(tmpColumnName, out datagridColumn);
                ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.LogException("ClearFilter_FilterHeaderCloseEvent", ex);
            }
        }

        /// <summary>
        /// 筛选条件之一事件处理方法
        /// </summary>
        /// <param name="aColumnName">去除筛选的列名</param>
        private void OnFilterClearColumn(string aColumnName)
        {
            // Called from a filter editor's clear action. It only removes the stored filter; it
            // neither reloads nor updates the banner, so the change shows at the next refresh from
            // any source.
            try
            {
                //设定列属性
                ColumnFilterItem<ExGridDataColumn> datagridColumn;
                _ColumnFilters.TryRemove(aColumnName, out datagridColumn);
            }
            catch (Exception ex)
            {
                Log.LogException("ClearFilterHeader", ex);
            }
        }
        
        /// <summary>
        /// 筛选条件查询触发
        /// </summary>
        /// <param name="aSearchFilter">检索条件信息</param>
        private void OnFilterSearch(MSearchFilter aSearchFilter)
        {
            // A result with no FilterItem or an empty ValueList removes the column's stored filter
            // and closes its banner entry without reloading. A non-empty result replaces any
            // stored filter for that column, updates the banner, reloads, and raises
            // TrackingFilterEvent with the column definition. FilterTag is looked up as the column
            // name in both cases.
            try
            {
                //过滤条件为空
                if (aSearchFilter.FilterItem == null || aSearchFilter.FilterItem.ValueList.Count <= 0)
                {
                    //检测缓存条件
                    ColumnFilterItem<ExGridDataColumn> aDataGridColumn;
                    _ColumnFilters.TryRemove(aSearchFilter.FilterTag, out aDataGridColumn);

                    //设置文本
                    _FilterBanner.ToCloseFilter(aSearchFilter.FilterTag);
                    return;
                }
                else
                {
                    // A tag with no matching column definition is ignored: nothing is stored,
                    // shown or reloaded.
                    var tmpColumnSet = _Columns.Find(c => c.ColumnName == aSearchFilter.FilterTag);
                    if (tmpColumnSet == null)
                        return;

                    //设定过滤条件
                    var aDataGridColumn = new ColumnFilterItem<ExGridDataColumn>(aSearchFilter, tmpColumnSet);
                    // The indexer overwrites, so applying twice on one column keeps a single
                    // entry, and the four-filter limit counts columns, not applies.
                    _ColumnFilters[aSearchFilter.FilterTag] = aDataGridColumn;

                    //设置文本
                    _FilterBanner.SetFilter(aSearchFilter.FilterTag, aSearchFilter.FilterTitle, aSearchFilter.FilterDesc);

                    //刷新数据
                    ToRefreshData();

                    //触发筛选改变事件
                    if (TrackingFilterEvent != null)
                        TrackingFilterEvent(tmpColumnSet);
                }
            }
            catch (Exception ex)
            {
                Log.LogException("工具条restful", ex);
            }

        }
        #endregion

        #region 对外接口

        /// <summary>获取搜索索引</summary>
        private List<SearchIndex> BuildSearchIndex(string aText, List<ColumnFilterItem<ExGridDataColumn>> aColumnSearchs)
        {
            // Joins two parts with AND: one OR group over every searchable column for the text,
            // and one condition per stored column filter; the finished tree is passed to
            // GetSearchIndex. Without GetSearchIndex or columns it returns an empty list, which
            // LoadData treats as no matches. An exception is logged and yields null, which
            // LoadData handles the same way.
            try
            {
                if (GetSearchIndex == null || _Columns == null || _Columns.Count == 0)
                    return new List<SearchIndex>();

                var tmpRoot = new ParameterBuilder();

                //是否组装文字检索条件
                string tmpOldText = string.Empty;
                if (!string.IsNullOrEmpty(aText))
                    tmpOldText = aText.Trim().Replace("[", @"[\[]").ToLower();
                if (!string.IsNullOrEmpty(tmpOldText))
                {
                    ParameterBuilder tmpSearch = null;
                    foreach (var tmpColumn in _Columns)
                    {
                        // Only columns with CanSearch and a data Column join the OR group. If none
                        // qualify, tmpSearch stays null and the text adds no condition at all
                        // rather than an empty group.
                        if (tmpColumn.CanSearch && tmpColumn.Column != null)
                        {
                            if (tmpSearch == null)
                                tmpSearch = new ParameterBuilder();

                            tmpSearch.Or(tmpColumn.Column * ("(" + tmpOldText + "("));
                        }
                    }

                    if (tmpSearch != null)
                        tmpRoot.And(tmpSearch);
                }

                //需要设置筛选条件
                if (aColumnSearchs != null && aColumnSearchs.Count > 0)
                {
                    foreach (var tmpColumnSearch in aColumnSearchs)
                    {
                        ParameterBuilder tmpBuilder = null;
                        //自定义筛选条件
                        if (tmpColumnSearch.GetColumn().Filter.CustomFilterFun != null)
                        {
                            tmpBuilder = tmpColumnSearch.GetColumn().Filter.CustomFilterFun(tmpColumnSearch.GetColumn().Column, tmpColumnSearch.GetSearchFilter());
                        }
                        else
                        {
                            tmpBuilder = BuildColumnFilter(tmpColumnSearch);
                        }
                        
                        if (tmpBuilder != null)
                            tmpRoot.And(tmpBuilder);
                    }
                }



                return GetSearchIndex(tmpRoot);
            }
            catch (Exception ex)
            {
                Log.LogException("LoadData.BuildSearchIndex", ex);
                return null;
            }
        }

        /// <summary>
        /// 根据查询条件，构建IDataParameter查询语句,JSON Restful协议
        /// </summary>
        /// <param name="aDataGridColumn"></param>
        /// <returns></returns>
        private ParameterBuilder BuildColumnFilter(ColumnFilterItem<ExGridDataColumn> aDataGridColumn)
        {
            // Digit, DigitPercent and Text share the value builder; Enum and EnumString share the
            // enum builder. Any other filter type, or an exception (which is logged), returns
            // null, and BuildSearchIndex skips null.
            try
            {
                switch (aDataGridColumn.GetColumn().Filter.FilterType)
                {
                    case Prilarix.ExControl.ExGridFilterType.Digit:
                    case Prilarix.ExControl.ExGridFilterType.DigitPercent:
                    case Prilarix.ExControl.ExGridFilterType.Text:
                        return FilterBuilder.BuildValueFilter(aDataGridColumn.GetColumn().Column, aDataGridColumn.GetSearchFilter().FilterItem);//文本搜索
                    case Prilarix.ExControl.ExGridFilterType.Enum:
                    case Prilarix.ExControl.ExGridFilterType.EnumString:
                        return FilterBuilder.BuildEnumFilter(aDataGridColumn.GetColumn().Column, aDataGridColumn.GetSearchFilter().FilterItem);//选择搜索
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                Log.LogException("LoadData.BuildColumnFilter", ex);
                return null;
            }
        }

        /// <summary>
        /// 异步加载数据
        /// </summary> 
        private void LoadData(DataLoadRequest aRequest)
        {
            // The body of the job that InitDataGrid hands to DataLoadJob and that ToRefreshData
            // schedules. UI changes go through InvokeOnUI or DispatchToUI. The finally block runs
            // on every path, including the early returns, so the count is refreshed and
            // HideLoading follows the ShowLoading call made at the start.
            List<SearchIndex> _SearchIndex = new List<SearchIndex>();
            try
            {
                //数据加载中
                this.InvokeOnUI(new System.Action(ShowLoading), "", 0);


                // Without LoadDataSource nothing is queried; the finally block still recounts the
                // existing cache and hides the indicator.
                if (LoadDataSource == null)
                    return;
                
                //获取数据源索引
                _SearchIndex = BuildSearchIndex(_SearchText, _ColumnFilters.Values.ToList());

                // No matches, or a failed index build that returned null: the cache is given an
                // empty key set, so the following count is taken from it, and the grid's rows are
                // cleared.
                if (_SearchIndex == null || _SearchIndex.Count == 0)
                {
                    //清除没有数据
                    if (_SearchCache != null)
                        _SearchCache.Change(new SearchIndex[0], null);
                    this.DispatchToUI(new System.Action(ClearItems), "", 0);
                    return;
                }
                //排序
                Sort _Sort = null;
                //组装默认列排序条件
                if (_ColumnSort == null || string.IsNullOrEmpty(_ColumnSort.ColumnSortName) || !_ColumnSort.SortDirection.HasValue)
                    _ColumnSort = _DefaultColumnSort;
                // If the user sort has no column name or no direction, the default sort is written
                // into _ColumnSort, and IsSortColumn then compares against the default. A null
                // default, or one without a name or direction, leaves _Sort null and the data
                // unsorted.
                if (_ColumnSort != null&&!string.IsNullOrEmpty(_ColumnSort.ColumnSortName))
                {
                    if (_ColumnSort.SortDirection.HasValue)
                    {
                        // Finds the definition whose SortMemberPath equals the sort name and
                        // builds the Sort from its data Column, with true for ascending and false
                        // for descending. If no definition matches, _Sort stays null.
                        this.DispatchToUI(() =>
                        {
                            var tmpColumnSort = _Columns.Find(IsSortColumn);
                            if (tmpColumnSort != null)
                            {
                                _Sort = new Sort(tmpColumnSort.Column, _ColumnSort.SortDirection == ListSortDirection.Ascending);
                            }
                        }
                        , "", 0);
                    }
                }

                //组装流控制条件
                _SearchCache.Change(_SearchIndex.ToArray(), _Sort);

                // LoadDataSource receives the cache after Change has set its keys and sort. Its
                // result array becomes the grid's ItemsSource, assigned through DispatchToUI.
                var _Source = LoadDataSource(_SearchCache);

                //刷新表格

                this.DispatchToUI(() =>
                {
                    //更新物理资源
                    _DataGrid.ItemsSource = _Source;
                }, "", 0);
                return;
            }
            catch (Exception ex)
            {
                Log.LogException("LoadData", ex);
            }
            finally
            {

                // Runs after every load attempt; UpdateTotalCount returns at once if no cache
                // exists yet.
                UpdateTotalCount(_SearchCache);

                this.InvokeOnUI(new System.Action(HideLoading), "", 0);
            }
        }


        /// <summary>
        /// 统计重新加载后的数据总数
        /// </summary>
        /// <param name="aSearchCache"></param>
        private void UpdateTotalCount(SearchCache aSearchCache)
        {
            // The count is taken inside an action started with BackgroundInvoke. That action
            // switches the empty tip on for a zero count and off otherwise, then posts a UI update
            // that shows the count label and recomputes the selected count from the new total.
            if (aSearchCache == null)
                return;

            Action _ExcuteCheckMethod = () =>
            {
                try
                {
                    // Example: a count of 0 shows the empty tip and 120 collapses it. TotalCount
                    // set here is later read by OnSelectCountChanged, both for the label total and
                    // for the select-all subtraction.
                    TotalCount = aSearchCache.GetCount();
                    if (TotalCount == 0)
                    {
                        //控件隐藏
                        this.DispatchToUI(() => {
                            DataEmptyTipVisibility = Visibility.Visible;
                        }, "", 0);
                    }
                    else
                    {
                        this.DispatchToUI(() =>
                        {
                            DataEmptyTipVisibility = Visibility.Collapsed;
                        }, "", 0);
                    }
                }
                catch (Exception ex)
                {
                    Log.LogException("LoadData.UpdateTotalCount.Excute", ex);
                }
                finally
                {
                    // Placed in finally so the label ShowLoading collapsed becomes visible again
                    // even when counting throws; TotalCount then keeps its previous value.
                    this.PostToUI(() =>
                    {
                        //文字卡片区域
                        _LabelCount.Visibility = Visibility.Visible;
                        //显示数量等数值
                        OnSelectCountChanged(SelectedCount, TotalCount);
                    }, "");
                }
            };

            //以后台模块线程的方式运行
            _ExcuteCheckMethod.BackgroundInvoke("");
        }

        #region 初始化列、重置列

        /// <summary>
        /// 初始化表格信息数据架构,第一次调用
        /// </summary> 
        /// <typeparam name="T">初始化列信息的泛型</typeparam>
        /// <param name="aColumnList">初始化列信息</param>
        /// <param name="aDefaultColumnSort">默认排序信息</param> 
        /// <param name="aFrozenColumnCount">左侧冻结列数</param>
        /// <param name="aWidth">统一列宽度</param>
        /// <param name="aMinWidth">统一最小列宽度</param>
        /// <param name="aMaxWidth">统一最大列宽度</param>
        public void InitDataGrid<T>(List<T> aColumnList, ExGridDataSort aDefaultColumnSort = null, int aFrozenColumnCount = 0, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            where T : ExGridDataColumn
        {
            // Has to run before ToRefreshData, which uses the DataLoadJob created here. It fills
            // in Width, MinWidth and MaxWidth that are not yet set on the caller's own column
            // objects, installs the columns through ResetColumn, then attaches the grid, search
            // and banner handlers. Those handlers are attached with +=, so each call adds another
            // subscription; the search box's SearchEvent is assigned and so stays single.
            try
            {
                //设置缓存加载应用

                _DataJob = new DataLoadJob(LoadData);

                //需要统一列宽度等信息
                if (aColumnList != null && aColumnList.Count > 0)
                {
                    foreach (var tmpColumn in aColumnList)
                    {
                        // Example: with aWidth 120, a column whose width is already set keeps it,
                        // and only columns that report no explicit width get 120. MinWidth and
                        // MaxWidth follow the same rule.
                        if (aWidth.HasValue && !tmpColumn.IsWidthSet())
                        {
                            tmpColumn.Width = aWidth.Value;
                        }

                        if (aMinWidth.HasValue && !tmpColumn.IsMinWidthSet())
                        {
                            tmpColumn.MinWidth = aMinWidth.Value;
                        }

                        if (aMaxWidth.HasValue && !tmpColumn.IsMaxWidthSet())
                        {
                            tmpColumn.MaxWidth = aMaxWidth.Value;
                        }
                    }
                }

                //重置列集
                ResetColumn(aColumnList, aDefaultColumnSort, aFrozenColumnCount);

                //行选中改变事件
                _DataGrid.SelectCountChanged += OnSelectCountChanged;
                //列排序改变事件
                _DataGrid.ColumnSortChanged += OnColumnSortChanged;
                //文本搜索事件
                _SearchBox.SearchEvent = new System.Action<string>(OnTextSearch);
                //列头筛选事件


                this._DataGrid.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(OnFilterButtonChecked));
                //筛选清空事件
                _FilterBanner.FilterClearEvent += OnFilterClear;
                //头部关闭事件
                _FilterBanner.FilterHeaderCloseEvent += OnFilterHeaderClose;
            }
            catch (Exception ex)
            {
                Log.LogException("初始化表格信息", ex);
            }
        }
      

        /// <summary>
        /// 刷新数据/刷新数据
        /// </summary>
        public void ToRefreshData()
        {
            //调度数据处理作业
            DataLoadRequest _Request = new DataLoadRequest(new object[1]);
            //调度数据作业
            _DataJob.Schedule(_Request);
        }

        /// <summary>
        /// 重置列集
        /// </summary>
        /// <param name="aColumnList">初始化列信息</param>
        /// <param name="aDefaultColumnSort">默认排序信息</param>
        /// <param name="aFrozenColumnCount">左侧冻结列数</param>
        /// <typeparam name="T">初始化列信息的泛型</typeparam>
        public void ResetColumn<T>(List<T> aColumnList, ExGridDataSort aDefaultColumnSort, int aFrozenColumnCount)
            where T : ExGridDataColumn
        {
            try
            {
                // Replaces the default sort, including with null; a null default means LoadData
                // skips sorting whenever no user sort is active.
                _DefaultColumnSort = aDefaultColumnSort;
                ResetColumn(aColumnList, aFrozenColumnCount);
            }
            catch (Exception ex)
            {
                Log.LogException("ExGridData.ResetColumn", ex);
            }

        }

        /// <summary>
        /// 重置列集
        /// </summary>
        /// <param name="aColumnList">初始化列信息</param>
        /// <param name="aFrozenColumnCount">左侧冻结列数</param>
        /// <typeparam name="T">初始化列信息的泛型</typeparam>
        public void ResetColumn<T>(List<T> aColumnList, int aFrozenColumnCount)
            where T : ExGridDataColumn
        {
            // Rebuilds both the definition list and the grid's UI columns from a copy of the
            // caller's list, so later edits to that list do not change _Columns. The search cache
            // is recreated with a limit of 10000 over every definition that has a data Column. If
            // none has one, the previous cache stays in place.
            try
            {
                //清空列信息
                if (aColumnList == null || aColumnList.Count == 0)
                {
                    // A null or empty list removes every grid column, sets the frozen count to 0,
                    // and clears the existing cache's contents instead of replacing the cache.
                    _DataGrid.ColumnsClear();
                    this._DataGrid.FrozenColumnCount = 0;
                    //数据缓存
                    _SearchCache.ClearCache();
                    return;
                }

                //新建一个区域保存aColumnList的列头信息，以便原始的aColumnList列不会被修改掉
                List<ExGridDataColumn> tmpColumnList = new List<ExGridDataColumn>();
                tmpColumnList.AddRange(aColumnList);

                //每次清除
                if (_Columns != null)
                    _Columns.Clear();
                // The previous list is cleared before being replaced, so a list obtained earlier
                // from GetJwColumns becomes empty at this point.
                _Columns = new List<ExGridDataColumn>();
                //数据缓存各列
                List<Column> tmpCloumns = new List<Column>();
                _DataGrid.ColumnsClear();
                //添加t新列
                foreach (var tmpColumn in tmpColumnList)
                {
                    //加入参考列
                    _Columns.Add(tmpColumn);
                    //加入UI列
                    this._DataGrid.Columns.Add(tmpColumn.CreateGridColumn());
                    //缓存数据
                    if (tmpColumn.Column != null)
                        tmpCloumns.Add(tmpColumn.Column);
                }
                //冻结列数
                this._DataGrid.FrozenColumnCount = aFrozenColumnCount;
                //数据缓存重新计算
                if (tmpCloumns != null && tmpCloumns.Count > 0)
                    _SearchCache = new SearchCache((Limit)10000, tmpCloumns.ToArray());
            }
            catch (Exception ex)
            {
                Log.LogException("ExGridData.ResetColumn", ex);
            }
        }

        #endregion

        /// <summary>
        /// 刷新控件
        /// </summary>
        public void FreshChontrol()
        {
            try
            {
                // RunOnUI sends RefreshControl to the UI thread. It calls ClearCache and then
                // re-reads the grid's items, without building a new query.
                this.RunOnUI(new System.Action(RefreshControl), "");
            }
            catch (Exception ex)
            {
                Log.LogException("FreshMyDataGrid", ex);
            }
        }

        /// <summary>
        /// 是否选中全部行
        /// </summary>
        public bool IsSelectedAll { get { return _DataGrid.IsSelectedAll; } }
        
        /// <summary>
        /// 表格行集合选中行集合
        /// </summary>
        /// <returns>选中行集合</returns>
        public List<SearchKey> GetSelectedKeys()
        {
            // Returns an empty list rather than null on each early exit and on an exception. Below
            // 10000 grid rows, or without select-all, the grid's SelectedRows are returned. With
            // select-all at 10000 rows or more, every cached key is returned except the deselected
            // ones; for example, 12000 cached keys with 2 deselected give 11998.
            List<SearchKey> Results = new List<SearchKey>();
            try
            {
                //如果数据小于1万，或在于在1万以上但是并没有点击全选，走常规逻辑
                if (_DataGrid.GridCount<10000 || !_DataGrid.IsSelectedAll)
                {
                    if (_DataGrid.SelectedRows.Count <= 0)
                        return Results;

                    foreach (SearchKey tmpRow in _DataGrid.SelectedRows)
                    {
                        Results.Add(tmpRow);
                    }
                }
                else//全选处理机制,当数量超过1万并且点击了全选，则需要把当前所有数据，进行处理去除没有选中的数据后，全部返回
                {
                    //如果没有
                    if (_SearchCache == null)
                        return Results;
                    //获取数据TIndex行，把这些行版本转换为字符串数据
                    SearchKey[] _SearchIndex = _SearchCache.GetIndexAll();
                    if (_SearchIndex == null || _SearchIndex.Length == 0)
                        return Results;

                    //所有没有选中的数据转化为字典，用于取反逻辑
                    Dictionary<string, bool> tmpSeIndex = new Dictionary<string, bool>();
                    if (_DataGrid.ExceptSeletedRows != null && _DataGrid.ExceptSeletedRows.Count > 0)
                    {
                        foreach (SearchKey tmpKey in _DataGrid.ExceptSeletedRows)
                        {
                            // Keys are matched by their ToString() text, so two SearchKey objects
                            // with the same text count as one row. Repeated entries in the
                            // deselected list collapse into one dictionary entry.
                            tmpSeIndex[tmpKey.ToString()] = true;
                        }
                    }

                    //把当前所有数据，进行处理去除没有选中的数据后，全部返回
                    foreach (SearchKey _si in _SearchIndex)
                    {
                        // The dictionary lookup means each cached key is checked once against the
                        // deselected set instead of scanning that list for every key.
                        if (!tmpSeIndex.ContainsKey(_si.ToString()))
                        {
                            Results.Add(_si);
                        }
                    }
                }

                return Results;

            }
            catch (Exception ex)
            {
                Log.LogException("GetSelectedSearchIndex", ex);
                return Results;
            }
        }

        /// <summary>
        /// 获取全部行的关键字
        /// </summary>
        /// <returns>全部行集合</returns>
        public List<SearchKey> GetAllKeys()
        {
            // Uses the same threshold as GetSelectedKeys. In the normal case the grid's current
            // Items are cast to SearchKey; an item of another type makes the cast throw, and the
            // catch returns whatever was collected so far. In the large select-all case every
            // cached key is returned.
            List<SearchKey> Results = new List<SearchKey>();
            try
            {
                if (_DataGrid.GridCount < 10000 || !_DataGrid.IsSelectedAll)//常规逻辑
                {
                    
                    if (_DataGrid.Items.Count <= 0)
                        return Results;
                    foreach (object key in _DataGrid.Items)
                    {
                        Results.Add((SearchKey)key);
                    }
                }
                else//全选处理机制,当数量超过1万并且点击了全选
                {
                    
                    //如果没有
                    if (_SearchCache == null)
                        return Results;
                    //获取数据Index行
                    SearchKey[] _SearchIndex = _SearchCache.GetIndexAll();
                    if (_SearchIndex == null || _SearchIndex.Length == 0)
                        return Results;
                    Results = _SearchIndex.ToList<SearchKey>();

                }

                return Results;

            }
            catch (Exception ex)
            {
                Log.LogException("GetAllSearchIndex", ex);
                return Results;
            }
        }

        /// <summary>
        /// 获取grid列
        /// </summary>
        /// <returns></returns>
        public List<DataGridColumn> GetGridColumns()
        {
            try
            {
                // Returns a new list holding the grid's current columns; it is null only if
                // building that list throws.
                return this._DataGrid.Columns.ToList<DataGridColumn>();
            }
            catch (Exception ex)
            {
                Log.LogException("GetGridColumns", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取jw列
        /// </summary>
        /// <returns></returns>
        public List<ExGridDataColumn> GetJwColumns()
        {
            try
            {
                // Returns the live _Columns list rather than a copy, so callers see the same
                // definitions that LoadData and the filters use. It is null until ResetColumn has
                // run with a non-empty list.
                return this._Columns;
            }
            catch (Exception ex)
            {
                Log.LogException("GetJwColumns", ex);
                return null;
            }
        }

        /// <summary>
        /// 根据tag获取数据
        /// </summary>
        /// <param name="aKeyList"></param>
        /// <returns></returns>
        public IEnumerable<DataRow> GetDataRow(List<SearchKey> aKeyList)
        {
            // This is an iterator, so none of these checks run until the caller enumerates the
            // result. Null or empty keys, no columns, or no cache each give an empty sequence.
            if (aKeyList == null || aKeyList.Count == 0)
                yield break;

            if (_Columns == null || _Columns.Count == 0)
                yield break;

            if (_SearchCache == null)
                yield break;

            //获取数据
            foreach (DataRow _datarow in _SearchCache.GetList(aKeyList.ToArray()))
            {
                yield return _datarow;
            }


        }

        #endregion



        #region 显示加载
        /// <summary>
        /// 显示缓冲状态
        /// </summary>
        private void ShowLoading()
        {
            // Called through InvokeOnUI at the start of each load and paired with HideLoading in
            // LoadData's finally block.
            this._Loading.Begin();
            // An empty list as ItemsSource drops the previous rows while the new query runs.
            _DataGrid.ItemsSource = new List<SearchKey>();
            //显示区域提示文字
            this.DataEmptyTipVisibility = Visibility.Collapsed;
            //文字卡片区域
            _LabelCount.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Used when the query finds no keys. Unlike ShowLoading, it changes only the rows.
        /// </summary>
        private void ClearItems()
        {
            _DataGrid.ItemsSource = new List<SearchKey>();
        }

        private bool IsSortColumn(ExGridDataColumn a)
        {
            // Compares against whichever sort LoadData left in _ColumnSort, the user's or the
            // default. The string comparison is exact, so case must match.
            return a.SortMemberPath == _ColumnSort.ColumnSortName;
        }

        private void HideLoading()
        {
            // Ends the indicator that ShowLoading started with Begin.
            _Loading.End();
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        private void RefreshControl()
        {
            //清空数据索引
            _SearchCache.ClearCache();
            //刷新控件
            _DataGrid.Items.Refresh();
        }
        #endregion



    }
}
