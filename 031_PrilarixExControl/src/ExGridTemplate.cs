/*
 * Hosts a searchable, filterable and sortable data grid along with a search box, a count label, a
 * filter banner and a loading indicator, and places each child into a named ContentControl of its
 * template. InitDataGrid must run before any refresh, because it builds the RefreshWorker,
 * installs the columns and wires up the child events. Every search, filter, sort or reload posts a
 * request to that worker, which is built around ExecActionByUI. That method can reload AllData
 * through LoadDataSource, then runs GetHandleData to search, filter and sort it, and shows the
 * result as a new SelectData collection. FilterTagDict, ColumnSort, SearchText2 and OutColumns are
 * the shared state that each pass reads.
 */
using System.Collections.Concurrent;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.ComponentModel;

using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    public class ExGridTemplate : UserControl
    {
        #region 加载数据回调方法

        /// <summary>
        /// Signature of the loader the caller supplies. ExecActionByUI calls LoadDataSource only
        /// when a request carries true, which only ToRefreshData sends, and stores the returned
        /// array as AllData. A null or empty array makes the grid show its empty state. Requests
        /// from ToRefreshView reuse the last array, so until a first full refresh has run they
        /// display nothing.
        /// </summary>
        public delegate T[] LoadDataSourceDelegate<T>() where T : IExGridItem;

        /// <summary>
        /// 外层在加载数据时提供的委托方法，返回加载的数据
        /// </summary>
        public LoadDataSourceDelegate<IExGridItem> LoadDataSource;

        #endregion

        #region 属性

        /// <summary>
        /// Holds the dependency-property copy of the last search text. The filtering pass reads
        /// SearchText2 instead, which txtSearch_SearchEvent sets to the same text.
        /// </summary>
        internal static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(
            "SearchText", typeof(string), typeof(ExGridTemplate),
            new UIPropertyMetadata(string.Empty));
        internal string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        /// <summary>
        /// Has no change callback, and nothing in this class reads it; it only stores the value.
        /// </summary>
        public static readonly DependencyProperty SearchVisibilityProperty = DependencyProperty.Register(
            "SearchVisibility", typeof(Visibility), typeof(ExGridTemplate),
            new UIPropertyMetadata(Visibility.Visible));
        public Visibility SearchVisibility
        {
            get { return (Visibility)GetValue(SearchVisibilityProperty); }
            set { SetValue(SearchVisibilityProperty, value); }
        }

        /// <summary>
        /// Pushes each new value onto the search box. WPF raises this callback only when the value
        /// changes, so the null default never reaches the box. The callbacks below repeat the same
        /// cast, guard and logged exception.
        /// </summary>
        public static readonly DependencyProperty SearchUniqueProperty = DependencyProperty.Register(
            "SearchUnique", typeof(string), typeof(ExGridTemplate),
            new UIPropertyMetadata(null, delegate(DependencyObject b, DependencyPropertyChangedEventArgs c)
            {
                try
                {
                    var t = b as ExGridTemplate;
                    if (t == null) return;
                    t.MyTextBoxSearch.Unique = t.SearchUnique;
                }
                catch (Exception ex)
                {
                    Library.ExLogging.Error("ExGridTemplate->SearchUniqueProperty.CallBack出错", ex);
                }
            }));
        public string SearchUnique
        {
            get { return (string)GetValue(SearchUniqueProperty); }
            set { SetValue(SearchUniqueProperty, value); }
        }

        /// <summary>
        /// Copies the watermark text to the search box on each change, including a change back to
        /// null.
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty = DependencyProperty.Register(
            "SearchWatermark", typeof(string), typeof(ExGridTemplate),
            new UIPropertyMetadata(null, delegate(DependencyObject b, DependencyPropertyChangedEventArgs c)
            {
                try
                {
                    var t = b as ExGridTemplate;
                    if (t == null) return;
                    t.MyTextBoxSearch.Watermark = t.SearchWatermark;
                }
                catch (Exception ex)
                {
                    Library.ExLogging.Error("ExGridTemplate->SearchWatermarkProperty.CallBack出错", ex);
                }
            }));
        public string SearchWatermark
        {
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }

        /// <summary>
        /// Defaults to true. The callback runs only on change, so OnApplyTemplate also copies this
        /// value to the search box to make the default take effect.
        /// </summary>
        public static readonly DependencyProperty SearchRecordProperty = DependencyProperty.Register(
            "SearchRecord", typeof(bool), typeof(ExGridTemplate),
            new UIPropertyMetadata(true, delegate(DependencyObject b, DependencyPropertyChangedEventArgs c)
            {
                try
                {
                    var t = b as ExGridTemplate;
                    if (t == null) return;
                    t.MyTextBoxSearch.ShowSearchRecord = t.SearchRecord;
                }
                catch (Exception ex)
                {
                    Library.ExLogging.Error("ExGridTemplate->SearchRecordProperty.CallBack出错", ex);
                }
            }));
        public bool SearchRecord
        {
            get { return (bool)GetValue(SearchRecordProperty); }
            set { SetValue(SearchRecordProperty, value); }
        }

        /// <summary>
        /// Like SearchVisibility, it has no callback and is not read in this class.
        /// </summary>
        public static readonly DependencyProperty CountVisibilityProperty = DependencyProperty.Register(
            "CountVisibility", typeof(Visibility), typeof(ExGridTemplate),
            new UIPropertyMetadata(Visibility.Visible));
        public Visibility CountVisibility
        {
            get { return (Visibility)GetValue(CountVisibilityProperty); }
            set { SetValue(CountVisibilityProperty, value); }
        }

        /// <summary>
        /// The callback updates the count label's title on change. OnApplyTemplate assigns the
        /// title once more so the default title shows even if the property is never changed.
        /// </summary>
        public static readonly DependencyProperty CountTitleProperty = DependencyProperty.Register(
            "CountTitle", typeof(string), typeof(ExGridTemplate),
            new UIPropertyMetadata("当前条数", delegate(DependencyObject b, DependencyPropertyChangedEventArgs c)
            {
                try
                {
                    var t = b as ExGridTemplate;
                    if (t == null) return;
                    t.MyLabelCount.Title = t.CountTitle;
                }
                catch (Exception ex)
                {
                    Library.ExLogging.Error("ExGridTemplate->CountTitleProperty.CallBack出错", ex);
                }
            }));
        public string CountTitle
        {
            get { return (string)GetValue(CountTitleProperty); }
            set { SetValue(CountTitleProperty, value); }
        }

        /// <summary>
        /// HeadControl, TitleControl and TailControl are plain slots for elements the caller
        /// supplies. They have no callbacks, and this class never reads them.
        /// </summary>
        public static readonly DependencyProperty HeadControlProperty = DependencyProperty.Register(
            "HeadControl", typeof(FrameworkElement), typeof(ExGridTemplate),
            new UIPropertyMetadata(null));
        public FrameworkElement HeadControl
        {
            get { return (FrameworkElement)GetValue(HeadControlProperty); }
            set { SetValue(HeadControlProperty, value); }
        }

        public static readonly DependencyProperty TitleControlProperty = DependencyProperty.Register(
            "TitleControl", typeof(FrameworkElement), typeof(ExGridTemplate),
            new UIPropertyMetadata(null));
        public FrameworkElement TitleControl
        {
            get { return (FrameworkElement)GetValue(TitleControlProperty); }
            set { SetValue(TitleControlProperty, value); }
        }

        public static readonly DependencyProperty TailControlProperty = DependencyProperty.Register(
            "TailControl", typeof(FrameworkElement), typeof(ExGridTemplate),
            new UIPropertyMetadata(null));
        public FrameworkElement TailControl
        {
            get { return (FrameworkElement)GetValue(TailControlProperty); }
            set { SetValue(TailControlProperty, value); }
        }

        /// <summary>
        /// Forwarded to the data grid's own ContextMenu on change, so the menu applies to the grid
        /// area and not to the search box or count label.
        /// </summary>
        public static readonly DependencyProperty ContentContextMenuProperty = DependencyProperty.Register(
            "ContentContextMenu", typeof(ContextMenu), typeof(ExGridTemplate),
            new UIPropertyMetadata(null, delegate(DependencyObject b, DependencyPropertyChangedEventArgs c)
            {
                try
                {
                    var t = b as ExGridTemplate;
                    if (t == null) return;
                    t.MyDataGrid.ContextMenu = t.ContentContextMenu;
                }
                catch (Exception ex)
                {
                    Library.ExLogging.Error("ExGridTemplate->ContentContextMenuProperty.CallBack出错", ex);
                }
            }));
        public ContextMenu ContentContextMenu
        {
            get { return (ContextMenu)GetValue(ContentContextMenuProperty); }
            set { SetValue(ContentContextMenuProperty, value); }
        }

        /// <summary>
        /// Forwarded to the grid's HeaderContextMenu on each change.
        /// </summary>
        public static readonly DependencyProperty HeaderContextMenuProperty = DependencyProperty.Register(
            "HeaderContextMenu", typeof(ContextMenu), typeof(ExGridTemplate),
            new UIPropertyMetadata(null, delegate(DependencyObject b, DependencyPropertyChangedEventArgs c)
            {
                try
                {
                    var t = b as ExGridTemplate;
                    if (t == null) return;
                    t.MyDataGrid.HeaderContextMenu = t.HeaderContextMenu;
                }
                catch (Exception ex)
                {
                    Library.ExLogging.Error("ExGridTemplate->HeaderContextMenuProperty.CallBack出错", ex);
                }
            }));
        public ContextMenu HeaderContextMenu
        {
            get { return (ContextMenu)GetValue(HeaderContextMenuProperty); }
            set { SetValue(HeaderContextMenuProperty, value); }
        }

        /// <summary>
        /// 容器数据为空的提示
        /// </summary>
        internal static readonly DependencyProperty __DataEmptyTipVisibilityProperty = DependencyProperty.Register(
            "DataEmptyTipVisibility", typeof(Visibility), typeof(ExGridTemplate),
            new UIPropertyMetadata(Visibility.Collapsed));
        /// <summary>
        /// 容器数据为空的提示
        /// </summary>
        internal Visibility DataEmptyTipVisibility
        {
            get { return (Visibility)GetValue(__DataEmptyTipVisibilityProperty); }
            set { SetValue(__DataEmptyTipVisibilityProperty, value); }
        }

        /// <summary>
        /// Defaults to Extended. The callback applies later changes to the grid, and
        /// OnApplyTemplate applies the current value again once the grid is configured.
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(
            "SelectionMode", typeof(DataGridSelectionMode), typeof(ExGridTemplate),
            new UIPropertyMetadata(DataGridSelectionMode.Extended, delegate(DependencyObject b, DependencyPropertyChangedEventArgs c)
            {
                try
                {
                    var t = b as ExGridTemplate;
                    if (t == null) return;
                    t.MyDataGrid.SetSelectionMode(t.SelectionMode);
                }
                catch (Exception ex)
                {
                    Library.ExLogging.Error("ExGridTemplate->SelectionModeProperty.CallBack出错", ex);
                }
            }));
        public DataGridSelectionMode SelectionMode
        {
            get { return (DataGridSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        /// <summary>
        /// The callback rebuilds the grid's columns through ResetColumn and keeps the current
        /// default sort and the grid's frozen count. It fires only when a different list is
        /// assigned, so adding columns to the existing list in place rebuilds nothing. The metadata
        /// default is a single list object, which the constructor replaces for each instance.
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register(
            "Columns", typeof(List<DataGridTemplateColumn>), typeof(ExGridTemplate),
            new UIPropertyMetadata(new List<DataGridTemplateColumn>(), delegate(DependencyObject b, DependencyPropertyChangedEventArgs c)
            {
                try
                {
                    var t = b as ExGridTemplate;
                    if (t == null) return;
                    t.ResetColumn(t.Columns.ToArray(), t.ToHandleColumnSort, t.MyDataGrid.FrozenColumnCount);
                }
                catch (Exception ex)
                {
                    Library.ExLogging.Error("ExGridTemplate->ColumnsProperty.CallBack出错", ex);
                }
            }));
        public List<DataGridTemplateColumn> Columns
        {
            get { return (List<DataGridTemplateColumn>)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        /// <summary>
        /// Template parts looked up by name in OnApplyTemplate. A part the template lacks stays
        /// null, and its child control is then not placed anywhere.
        /// </summary>
        private System.Windows.Controls.ContentControl ContentControl_Search { get; set; }

        private System.Windows.Controls.ContentControl ContentControl_CountLabel { get; set; }

        private System.Windows.Controls.ContentControl ContentControl_FilterBanner { get; set; }

        private System.Windows.Controls.ContentControl ContentControl_DataGrid { get; set; }

        private System.Windows.Controls.ContentControl ContentControl_Spinner { get; set; }
        /// <summary>
        /// Holds the active column filters, keyed by the filter tag, which is the column name from
        /// GetColumnName. GetHandleData keeps an item only if it passes every entry.
        /// HeaderPlaceholder_FilterClick opens no new popup once four entries exist.
        /// </summary>
        private ConcurrentDictionary<string, GridColumnFilter<ExGridTemplateColumn>> FilterTagDict = new ConcurrentDictionary<string, GridColumnFilter<ExGridTemplateColumn>>();
        /// <summary>
        /// The sort applied on the next pass. GetHandleData overwrites it with ToHandleColumnSort
        /// whenever it lacks a column name or a direction.
        /// </summary>
        private JwColumnSort ColumnSort = new JwColumnSort();
        /// <summary>
        /// The default sort passed to ResetColumn and used as the fallback for ColumnSort; null
        /// means the data keeps its loaded order.
        /// </summary>
        private JwColumnSort ToHandleColumnSort = new JwColumnSort();
        /// <summary>
        /// Created only in InitDataGrid, so ToRefreshData and ToRefreshView need InitDataGrid to
        /// have run first.
        /// </summary>
        private RefreshWorker SafeTaskLoadData { get; set; }
        /// <summary>
        /// 外层传入的列
        /// </summary>
        private List<ExGridTemplateColumn> OutColumns { get; set; }
        /// <summary>
        /// The search text that filtering uses. The search box handler sets it together with
        /// SearchText, and GetHandleData reads it on each pass.
        /// </summary>
        private string SearchText2 { get; set; }
        /// <summary>
        /// 所有数据
        /// </summary>
        private IExGridItem[] AllData { get; set; }
        /// <summary>
        /// 经过查询过滤后显示的数据
        /// </summary>
        private ObservableCollection<IExGridItem> SelectData { get; set; }
        /// <summary>
        /// 选中的条数
        /// </summary>
        public int SelectedCount { get; private set; }
        /// <summary>
        /// 所有的条数
        /// </summary>
        public int TotalCount { get; private set; }
        /// <summary>
        /// 跟踪事件-点击搜索按钮时；参数为搜索条件
        /// </summary>
        public event TrackingHandler TrackingTextSearchEvent;
        /// <summary>
        /// 跟踪事件-排序改变时；参数为列
        /// </summary>
        public event TrackingHandler TrackingSortChangedEvent;
        /// <summary>
        /// 跟踪事件-过滤条件改变时，参数为列
        /// </summary>
        public event TrackingHandler TrackingFilterEvent;
        /// <summary>
        /// 列头位置或宽度改变时触发
        /// </summary>
        public event System.Action ColumnHeaderChanged;
        #endregion

        #region 初始化

        /// <summary>
        /// Makes WPF look up the default style keyed by this type. That style supplies the template
        /// with the ContentControl parts that OnApplyTemplate fills.
        /// </summary>
        static ExGridTemplate()
        {
            // 设置样式资源对应的类名
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ExGridTemplate),
                new FrameworkPropertyMetadata(typeof(ExGridTemplate)));
        }

        /// <summary>
        /// Creates the children here, before any template exists, so the property callbacks can
        /// reach them at any time. MyDataGrid must exist before the SetCurrentValue call below,
        /// because that call runs the Columns callback and through it ResetColumn on the grid.
        /// </summary>
        public ExGridTemplate()
        {
            this.MyTextBoxSearch = new JwTextBoxSearch();
            this.MyLabelCount = new JwLabelCount();
            this.MyFilterBanner = new JwFilterBanner();
            this.MyDataGrid = new JwDataGrid();
            this.MyLoading = new ExIndicatorLoading();
            this.FilterTagDict
                = new ConcurrentDictionary<string, GridColumnFilter<ExGridTemplateColumn>>();
            this.ColumnSort = new JwColumnSort();
            this.ToHandleColumnSort = new JwColumnSort();
            // Gives this instance its own column list. The change away from the default triggers
            // ResetColumn with an empty array, which clears the grid's columns and its frozen
            // count.
            this.SetCurrentValue(ColumnsProperty, new List<DataGridTemplateColumn>());
            // Header events are static, so the subscriptions follow the control's presence in the
            // visual tree: they are added on Loaded and removed on Unloaded, and an unloaded grid
            // stops receiving header notifications.
            this.Loaded += (s, e) => SetHeaderEventsSubscribed(true);
            this.Unloaded += (s, e) => SetHeaderEventsSubscribed(false);
        }

        private void SetHeaderEventsSubscribed(bool subscribe)
        {
            // Both handlers are removed first. Calling this with true several times, as Loaded and
            // OnApplyTemplate both do, still leaves a single subscription per event, and calling
            // it with false leaves none.
            JwDataGridEvent.ColumnHeaderIndexChanged -= MyEvent_ColumnHeaderIndexChanged;
            JwDataGridEvent.ColumnHeaderWidthChanged -= MyEvent_ColumnHeaderWidthChanged;
            if (subscribe)
            {
                JwDataGridEvent.ColumnHeaderIndexChanged += MyEvent_ColumnHeaderIndexChanged;
                JwDataGridEvent.ColumnHeaderWidthChanged += MyEvent_ColumnHeaderWidthChanged;
            }
        }

        /// <summary>
        /// 应用模板时，将各子控件放入模板中对应的容器
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Settings are pushed onto the children here because the template parts exist only
            // after base.OnApplyTemplate. ShowSearchRecord is copied because its property callback
            // does not fire for the default value.
            this.MyTextBoxSearch.CornerRadius = new CornerRadius(0);
            this.MyTextBoxSearch.ShowSearchRecord = SearchRecord;
            this.ContentControl_Search = (System.Windows.Controls.ContentControl)this.GetTemplateChild("ContentControl_Search");
            if (this.ContentControl_Search != null)
            {
                this.ContentControl_Search.Content = this.MyTextBoxSearch;
            }

            // The title is copied for the same reason as ShowSearchRecord, and the unit is set to
            // an empty string.
            this.MyLabelCount.Title = CountTitle;
            this.MyLabelCount.Unit = "";
            this.ContentControl_CountLabel = (System.Windows.Controls.ContentControl)this.GetTemplateChild("ContentControl_CountLabel");
            if (this.ContentControl_CountLabel != null)
            {
                this.ContentControl_CountLabel.Content = this.MyLabelCount;
            }

            this.ContentControl_FilterBanner = (System.Windows.Controls.ContentControl)this.GetTemplateChild("ContentControl_FilterBanner");
            if (this.ContentControl_FilterBanner != null)
            {
                this.ContentControl_FilterBanner.Content = this.MyFilterBanner;
            }
            // These are static events. They are removed on Unloaded and added again on Loaded,
            // and each subscription replaces any earlier one.
            SetHeaderEventsSubscribed(true);

            // A new id on each template application tags this grid's header events. The static
            // header events are shared by all grids, so the two header handlers ignore any event
            // that carries a different id.
            this.MyDataGrid.EventGuid = MyGuid.NewGuid();
            // Turns on row and column virtualization and sets fixed 30-unit header and row
            // heights. Both styles are fetched from the application resources by key.
            this.MyDataGrid.EnableColumnVirtualization = true;
            this.MyDataGrid.EnableRowVirtualization = true;
            this.MyDataGrid.ColumnHeaderHeight = 30;
            this.MyDataGrid.RowHeight = 30;
            this.MyDataGrid.SetSelectionMode(SelectionMode);
            this.MyDataGrid.ColumnHeaderStyle = (Style)Application.Current.Resources["JwDataGridColumnHeaderStyle"];
            this.MyDataGrid.Style = (Style)Application.Current.Resources["JwDataGridStyle"];
            this.ContentControl_DataGrid = (System.Windows.Controls.ContentControl)this.GetTemplateChild("ContentControl_DataGrid");
            if (this.ContentControl_DataGrid != null)
            {
                this.ContentControl_DataGrid.Content = this.MyDataGrid;
            }
            // 加载中控件
            this.MyLoading.ShowContent = Visibility.Hidden;
            // The loading indicator starts fully hidden. ExecActionByUI calls Begin and End around
            // each refresh.
            this.MyLoading.ShowMask = Visibility.Hidden;
            this.MyLoading.Visibility = Visibility.Hidden;
            this.ContentControl_Spinner = (System.Windows.Controls.ContentControl)this.GetTemplateChild("ContentControl_Spinner");
            if (this.ContentControl_Spinner != null)
            {
                this.ContentControl_Spinner.Content = this.MyLoading;
            }
        }

        /// <summary>
        /// 刷新选中的数据数和总数据数
        /// </summary>
        private void SetCountLabel(int aSelectedCount, int aTotalCount)
        {
            try
            {
                // Called both by the grid's SelectCountChanged event and by SetDataCount. The
                // label's total comes from the argument, but only SetDataCount sets the TotalCount
                // property. SelectedCount is stored so SetDataCount can pass it back after a
                // refresh.
                this.MyLabelCount.Total = aTotalCount;
                this.SelectedCount = aSelectedCount;
                this.MyLabelCount.Number = this.SelectedCount;
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.SetCountLabel出错", ex);
            }
        }

        /// <summary>
        /// 列头排序改变时
        /// </summary>
        private void ColumnSort1_ColumnSortChanged(JwColumnSort ne1)
        {
            try
            {
                // Stores the new sort before the refresh is posted, because GetHandleData reads
                // ColumnSort when the request is processed. The tracking event then reports the
                // stored sort.
                this.ColumnSort = ne1;
                this.ToRefreshView();

                if (this.TrackingSortChangedEvent != null)
                {
                    this.TrackingSortChangedEvent(this.ColumnSort);
                }
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.ColumnSort1_ColumnSortChanged出错", ex);
            }
        }

        // 调整列宽时触发
        private void MyEvent_ColumnHeaderWidthChanged(string value)
        {
            try
            {
                // The header events are static and shared, so only events tagged with this grid's
                // EventGuid are forwarded to ColumnHeaderChanged.
                if (value != this.MyDataGrid.EventGuid) return;

                // 通知调用者列头已改变
                if (this.ColumnHeaderChanged != null)
                {
                    this.ColumnHeaderChanged();
                }
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.MyEvent_ColumnWidthChanged出错", ex);
            }
        }

        /// <summary>
        /// 列位置改变时触发
        /// </summary>
        /// <param name="value"></param>
        private void MyEvent_ColumnHeaderIndexChanged(string value)
        {
            try
            {
                // Uses the same id check as the width handler. Position and width changes are both
                // reported through the one ColumnHeaderChanged event, which carries no details.
                if (value != this.MyDataGrid.EventGuid) return;

                // 通知调用者列头已改变
                if (this.ColumnHeaderChanged != null)
                {
                    this.ColumnHeaderChanged();
                }
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.MyEvent_ColumnIndexChanged出错", ex);
            }
        }

        /// <summary>
        /// txtSearch检索改变时
        /// </summary>
        /// <param name="text"></param>
        private void txtSearch_SearchEvent(string text)
        {
            try
            {
                // SearchText keeps the dependency-property copy, and SearchText2 is the value
                // GetHandleData reads. The refresh reuses AllData and does not call
                // LoadDataSource.
                this.SearchText = text;
                this.SearchText2 = text;
                this.ToRefreshView();

                if (this.TrackingTextSearchEvent != null)
                {
                    this.TrackingTextSearchEvent(this.SearchText2);
                }
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.txtSearch_SearchEvent出错", ex);
            }
        }

        /// <summary>
        /// 头部Filter
        /// </summary>
        private void HeaderPlaceholder_FilterClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // InitDataGrid registers this for every ToggleButton.Checked event that bubbles
                // through the grid. It ignores anything but a button named Btn_SearchFilter whose
                // Tag is its column header and whose header template holds a JwPopup named
                // Popup_Filter.
                var aButton = e.OriginalSource as ToggleButton;
                if (aButton == null || aButton.Name != "Btn_SearchFilter") return;
                var blockHeader = aButton.Tag as DataGridColumnHeader;
                if (blockHeader == null) return;
                var column = blockHeader.Column;
                if (column == null) return;
                var myPopup = blockHeader.Template.FindName("Popup_Filter", blockHeader) as JwPopup;
                if (myPopup == null) return;

                // Matches the column by comparing the header's sort path with each outer column's
                // name. A column not found in OutColumns, or one whose filter type is None, gets
                // no popup.
                var header = column.Header.ToString();
                var columnName = column.GetSortPath();
                var aColumn = OutColumns.Find(c => c.GetColumnName() == columnName);
                if (aColumn == null || aColumn.GetFilterType() == ExGridFilterType.None)
                {
                    return;
                }

                // At most four filters may be active. This check runs before this column's
                // existing entry is looked up, so with four filters active the tip is shown even
                // for a column that already has one.
                if (this.FilterTagDict.Count >= 4)
                {
                    JwFilterManager.CreateTipFilterControl(myPopup);
                    return;
                }

                // 之前的过滤条件
                GridColumnFilter<ExGridTemplateColumn> oldSearch;
                // oldSearch stays null when this column has no filter yet. When one exists, each
                // branch below restores its criteria into the new popup.
                this.FilterTagDict.TryGetValue(columnName, out oldSearch);
                // Each filter control reports changes to HandleFilterSearch and a close to
                // CloseFilterByTag, with the column name as the tag. A null control ends the
                // handler without restoring anything, and filter types not listed here get no
                // popup.
                switch (aColumn.GetFilterType())
                {
                    case ExGridFilterType.Digit:
                        var aFilter1 = JwFilterManager.CreateDigitFilterControl(
                            myPopup, columnName, header, this.HandleFilterSearch, this.CloseFilterByTag, true, true);
                        if (aFilter1 == null) return;
                        if (oldSearch != null) aFilter1.SetSearchFilter(oldSearch.GetSearchFilter());
                        break;
                    case ExGridFilterType.DigitPercent:
                        var aFilter2 = JwFilterManager.CreateDigitPercentFilterControl(
                            myPopup, columnName, header, this.HandleFilterSearch, this.CloseFilterByTag);
                        if (aFilter2 == null) return;
                        if (oldSearch != null) aFilter2.SetSearchFilter(oldSearch.GetSearchFilter());
                        break;
                    case ExGridFilterType.Enum:
                        // Enum filters need a non-empty source; otherwise the problem is logged
                        // and no popup opens.
                        if (aColumn.FilterEnumSource == null || aColumn.FilterEnumSource.Count == 0)
                        {
                            Library.ExLogging.Error("ExGridTemplate.HeaderPlaceholder_FilterClick出错,获取【" + aColumn.SortMemberPath + "】列的筛选【FilterEnumSource】为空");
                            return;
                        }
                        if (aColumn.FilterEnumSource != null && aColumn.FilterEnumSource.Count > 0)
                        {
                            // Every choice is unchecked first, so the popup starts blank. Only the
                            // saved filter, applied after the control is created, checks any
                            // choice again.
                            foreach (var item in aColumn.FilterEnumSource)
                            {
                                item.Check = false;
                            }
                        }
                        var aFilter3 = JwFilterManager.CreateEnumFilterControl(
                            myPopup, columnName, header, aColumn.FilterEnumSource, this.HandleFilterSearch, this.CloseFilterByTag);
                        if (aFilter3 == null) return;
                        if (oldSearch != null) aFilter3.SetSearchFilter(oldSearch.GetSearchFilter());
                        break;
                    case ExGridFilterType.EnumString:
                        if (aColumn.FilterEnumSource == null || aColumn.FilterEnumSource.Count == 0)
                        {
                            Library.ExLogging.Error("ExGridTemplate.HeaderPlaceholder_FilterClick出错,获取【" + aColumn.SortMemberPath + "】列的筛选【FilterEnumSource】为空");
                            return;
                        }
                        // The single-choice control receives a new list that holds the same item
                        // objects, not the column's own list. Unlike the Enum branch, this branch
                        // leaves the items' Check flags as they are.
                        var _filterItems = new List<MEnumFilterItem>();
                        _filterItems.AddRange(aColumn.FilterEnumSource);
                        var aFilter4 = JwFilterManager.CreateEnumSingleFilterControl(
                            myPopup, columnName, header, _filterItems, this.HandleFilterSearch, this.CloseFilterByTag);
                        if (aFilter4 == null) return;
                        if (oldSearch != null) aFilter4.SetSearchFilter(oldSearch.GetSearchFilter());
                        break;
                    case ExGridFilterType.Text:
                        var aFilter5 = JwFilterManager.CreateTextFilterControl(
                            myPopup, columnName, header, this.HandleFilterSearch, this.CloseFilterByTag);
                        if (aFilter5 == null) return;
                        if (oldSearch != null) aFilter5.SetSearchFilter(oldSearch.GetSearchFilter());
                        break;
                }
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.HeaderPlaceholder_FilterClick出错", ex);
            }
        }

        // 清除条件
        private void gridFilter_ClearFilter(object sender, RoutedEventArgs e)
        {
            try
            {
                // Empties every filter at once and refreshes. The banner is not told here, because
                // this runs in response to the banner's own clear event.
                this.FilterTagDict.Clear();
                this.ToRefreshView();
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.gridFilter_ClearFilter出错", ex);
            }
        }

        // 单个条件移除
        void gridFilter_RemoveUnit(object sender, RoutedEventArgs e)
        {
            try
            {
                // The banner's close event passes the tag as the sender, so its ToString() must
                // equal the key used in FilterTagDict. TryRemove does nothing for a tag that is
                // already gone.
                var filterTag = sender.ToString();
                GridColumnFilter<ExGridTemplateColumn> aFilterNew;
                this.FilterTagDict.TryRemove(filterTag, out aFilterNew);
                this.ToRefreshView();
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.gridFilter_FilterClick出错", ex);
            }
        }

        // 关闭单个时
        private void CloseFilterByTag(string filterTag)
        {
            // Removes the filter and its banner tag and refreshes the view.
            try
            {
                GridColumnFilter<ExGridTemplateColumn> aFilterNew;
                this.FilterTagDict.TryRemove(filterTag, out aFilterNew);
                this.MyFilterBanner.ToCloseFilter(filterTag);
                this.ToRefreshView();
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.CloseFilterByTag出错", ex);
            }
        }

        // 搜索的条件发生变化，将把这个变化的信息传出去
        private void HandleFilterSearch(MSearchFilter aSearchFilter)
        {
            try
            {
                // An empty value list means the user cleared this column's filter. It is removed
                // from both the dictionary and the banner, and the view is refreshed.
                if (aSearchFilter.FilterItem == null
                    || aSearchFilter.FilterItem.ValueList.Count <= 0)
                {
                    GridColumnFilter<ExGridTemplateColumn> aFilterNew2;
                    this.FilterTagDict.TryRemove(aSearchFilter.FilterTag, out aFilterNew2);
                    this.MyFilterBanner.ToCloseFilter(aSearchFilter.FilterTag);
                    this.ToRefreshView();
                }
                else
                {
                    // A non-empty filter is stored under its tag, replacing any earlier filter for
                    // that column, and shown in the banner. A tag that matches no column in
                    // OutColumns is dropped with no refresh. The tracking event fires only on this
                    // path, not when a filter is removed.
                    var column = OutColumns.Find(c => c.GetColumnName() == aSearchFilter.FilterTag);
                    if (column == null) { return; }
                    // 创建过滤器
                    var aFilterNew = new GridColumnFilter<ExGridTemplateColumn>(aSearchFilter, column);
                    this.FilterTagDict[aSearchFilter.FilterTag] = aFilterNew;
                    // 显示过滤器
                    this.MyFilterBanner.SetFilter(aSearchFilter.FilterTag, aSearchFilter.FilterTitle, aSearchFilter.FilterDesc);
                    this.ToRefreshView();

                    if (this.TrackingFilterEvent != null)
                    {
                        this.TrackingFilterEvent(column);
                    }
                }
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.HandleFilterSearch出错", ex);
            }
        }

        #endregion

        #region 外部接口

        /// <summary>
        /// 列头过滤条件是否全选
        /// </summary>
        public bool IsSelectedAll
        {
            // The grid exposes a nullable value, and null counts as false.
            get { return MyDataGrid.IsSelectedAll == true; }
        }

        /// <summary>
        /// 初始化表格：设置列、默认排序、冻结列并监听相关事件
        /// </summary>
        public void InitDataGrid(JwColumnSort aDefaultColumnSort = null, int aFrozenColumnCount = 0)
        {
            // Must run before any refresh, because SafeTaskLoadData is created only here. Each
            // call adds the event handlers again, so calling it more than once makes each grid
            // event run its handler once per call. The search callback is assigned, not added, so
            // it stays single.
            SafeTaskLoadData = new RefreshWorker(ExecActionByUI);
            // Builds the columns from the Columns property and stores the default sort that
            // GetHandleData falls back on.
            ResetColumn(Columns.ToArray(), aDefaultColumnSort, aFrozenColumnCount);

            this.MyDataGrid.SelectCountChanged += SetCountLabel;
            this.MyDataGrid.ColumnSortChanged += ColumnSort1_ColumnSortChanged;
            this.MyTextBoxSearch.SearchEvent = this.txtSearch_SearchEvent;
            // 添加筛选的单机事件监听中转
            this.MyDataGrid.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(HeaderPlaceholder_FilterClick));
            // 监听"清除"按钮事件
            this.MyFilterBanner.FilterClearEvent += gridFilter_ClearFilter;
            // 监听"关闭[]"按钮事件
            this.MyFilterBanner.FilterHeaderCloseEvent += gridFilter_RemoveUnit;
        }

        /// <summary>
        /// 请求重新加载并刷新数据
        /// </summary>
        public void ToRefreshData()
        {
            // The single argument true tells ExecActionByUI to call LoadDataSource before
            // filtering.
            var args = new RefreshRequest(new object[] { true });
            SafeTaskLoadData.Post(args);
        }

        /// <summary>
        /// 不重新加载数据，只按当前条件刷新显示
        /// </summary>
        private void ToRefreshView()
        {
            // Used after every search, sort or filter change. It sends false, so AllData is
            // filtered and sorted again without being reloaded.
            var args = new RefreshRequest(new object[] { false });
            SafeTaskLoadData.Post(args);
        }

        /// <summary>
        /// 初始化DataGridTemplateColumn
        /// 增加了设置排序列表的方法
        /// </summary>
        /// <param name="aColumnList"></param>
        /// <param name="aDefaultColumnSort">默认排序</param>
        /// <param name="aFrozenColumnCount">冻结列</param>
        public void ResetColumn(DataGridTemplateColumn[] aColumnList, JwColumnSort aDefaultColumnSort, int aFrozenColumnCount)
        {
            // The default sort is replaced even by null, which leaves later refreshes with no
            // fallback sort.
            this.ToHandleColumnSort = aDefaultColumnSort;
            ResetColumn(aColumnList, aFrozenColumnCount);
        }

        /// <summary>
        /// 初始化DataGridTemplateColumn
        /// </summary>
        /// <param name="aColumnList"></param>
        /// <param name="aFrozenColumnCount">冻结列</param>
        public void ResetColumn(DataGridTemplateColumn[] aColumnList, int aFrozenColumnCount)
        {
            // 改变列时，重置一些属性
            if (aColumnList == null || aColumnList.Length == 0)
            {
                // A null or empty list clears the grid's columns and resets the frozen count.
                // OutColumns keeps its previous columns, so search and filters still refer to
                // them.
                MyDataGrid.ColumnsClear();
                MyDataGrid.FrozenColumnCount = 0;
                return;
            }

            var columnList = new List<ExGridTemplateColumn>();
            for (int i = 0; i < aColumnList.Length; i++)
            {
                // Only ExGridTemplateColumn entries are kept and initialised. Other column types
                // in the array are dropped and never appear in the grid.
                var column = aColumnList[i] as ExGridTemplateColumn;
                if (column != null)
                {
                    column.InitColumn();
                    columnList.Add(column);
                }
            }

            // The old list is cleared before it is replaced, so a list returned earlier by
            // GetJwColumns becomes empty and is not a snapshot.
            if (OutColumns != null) OutColumns.Clear();
            OutColumns = new List<ExGridTemplateColumn>();
            MyDataGrid.ColumnsClear();

            // 用来显示过滤的列
            for (int i = 0; i < columnList.Count; i++)
            {
                OutColumns.Add(columnList[i]);
                MyDataGrid.Columns.Add(columnList[i]);
            }

            // Set after the columns are added; for example, 2 freezes the first two kept columns.
            MyDataGrid.FrozenColumnCount = aFrozenColumnCount; // 保证可以设置冻结列
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        public void FreshChontrol()
        {
            try
            {
                // Re-evaluates the grid's current view on the UI thread without reloading or
                // re-filtering the data. Exceptions are logged, not thrown.
                ExJobUtil.InvokeActionByUI(this, () =>
                {
                    // 刷新控件
                    this.MyDataGrid.Items.Refresh();
                }, "");
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.FreshChontrol出错", ex);
            }
        }

        #region 底层数据请求

        /// <summary>
        /// 以某种方式处理后台数据并显示在控件上
        /// </summary>
        private void ExecActionByUI(RefreshRequest aArgs)
        {
            // Declared outside the try so the finally block can see it. It is set only when there
            // is no data at all, and the early return still runs the finally block.
            bool aIsDataEmpty = false;   // 是否没有数据
            try
            {
                bool aIsLoadData = false;    // 是否需要重新加载数据
                // With no arguments the request does not reload. A first argument that is not a
                // bool throws on the cast and is logged.
                if (aArgs.Args != null && aArgs.Args.Length > 0)
                {
                    aIsLoadData = (bool)aArgs.Args[0];
                }

                // Shows the loading indicator and hides the count label before the load, which may
                // be slow. The finally block and SetDataCount restore both.
                ExJobUtil.ExecActionByUI(this, delegate
                {
                    this.MyLoading.Begin();
                    this.MyLabelCount.Visibility = System.Windows.Visibility.Hidden;
                }, "ExGridTemplate.UIAction染红", 0);

                // With no LoadDataSource assigned, a full refresh acts like a view refresh and
                // keeps the previous AllData.
                if (aIsLoadData && this.LoadDataSource != null)
                {
                    this.AllData = this.LoadDataSource();
                }

                if (this.AllData == null || this.AllData.Length == 0)
                {
                    aIsDataEmpty = true;
                    return;
                }

                // 经过查询过滤的数据
                var QueryList = this.GetHandleData();

                // GetHandleData returns null both for no matches and after an error, and either
                // case gives an empty collection, so SelectData is never null on this path. A new
                // collection is built each time and assigned as ItemsSource; the old one is not
                // edited.
                if (QueryList != null && QueryList.Count > 0)
                {
                    this.SelectData = new ObservableCollection<IExGridItem>();
                    foreach (var item in QueryList)
                    {
                        this.SelectData.Add(item);
                    }
                }
                else
                {
                    this.SelectData = new ObservableCollection<IExGridItem>();
                }

                ExJobUtil.ExecActionByUIAsync(this, delegate
                {
                    this.MyDataGrid.ItemsSource = this.SelectData;
                }, "", 0);
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.ExecActionByUI出错", ex);
            }
            finally
            {
                // Runs on every path. In the empty case the grid gets an empty list, SelectData is
                // dropped and the empty tip shows. Otherwise the tip is hidden here, and
                // SetDataCount sets it again from the displayed count.
                ExJobUtil.ExecActionByUI(this, delegate
                {
                    this.MyLoading.End();
                    if (aIsDataEmpty)
                    {
                        this.MyDataGrid.ItemsSource = new List<IExGridItem>();
                        this.SelectData = null;
                        this.DataEmptyTipVisibility = Visibility.Visible;
                        return;
                    }
                    this.DataEmptyTipVisibility = Visibility.Collapsed;
                }, "ExGridTemplate.UIAction染红", 0);

                this.SetDataCount();
            }
        }

        /// <summary>
        /// 统计显示的条数并刷新空数据提示和条数标签
        /// </summary>
        private void SetDataCount()
        {
            try
            {
                // TotalCount counts the displayed rows after search and filters, not AllData. For
                // example, 100 loaded items with 7 matching the search give 7. A null SelectData,
                // as after an empty load, counts as 0 and shows the empty tip.
                this.TotalCount = 0;
                if (this.SelectData != null) this.TotalCount = this.SelectData.Count;
                if (this.TotalCount == 0)
                {
                    ExJobUtil.ExecActionByUIAsync(this, delegate
                    {
                        this.DataEmptyTipVisibility = System.Windows.Visibility.Visible;
                    }, "", 0);
                }
                else
                {
                    ExJobUtil.ExecActionByUIAsync(this, delegate
                    {
                        this.DataEmptyTipVisibility = System.Windows.Visibility.Collapsed;
                    }, "", 0);
                }
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.SetDataCount出错", ex);
            }
            finally
            {
                // Makes visible again the count label hidden at the start of ExecActionByUI, with
                // the stored selection count and the new total.
                ExJobUtil.BeginActionByUI(this, delegate
                {
                    this.MyLabelCount.Visibility = System.Windows.Visibility.Visible;
                    this.SetCountLabel(this.SelectedCount, this.TotalCount);
                }, "");
            }
        }

        private List<IExGridItem> GetHandleData()
        {
            // Applies the search, then the column filters, then the sort to AllData. It returns a
            // new list, or null when nothing matches or an error occurs; callers treat both as
            // empty.
            var resultList = new List<IExGridItem>();
            try
            {
                // 如果没有列，则返回全部数据
                if (this.OutColumns == null || this.OutColumns.Count == 0)
                {
                    // With no outer columns there is nothing to search, filter or sort by, so
                    // every item in AllData is returned, null items included.
                    foreach (IExGridItem item in this.AllData)
                    {
                        resultList.Add(item);
                    }

                    return resultList;
                }


                // For example, the text ' Abc ' becomes 'abc'. Carriage returns inside the text
                // are removed after trimming, and ToLower follows the current culture.
                string searchText = string.Empty;

                if (!string.IsNullOrEmpty(this.SearchText2))
                {
                    // 替换回车 将文本转换成小写
                    searchText = this.SearchText2.Trim().Replace("\r", "").ToLower();
                }

                // 查询出符合条件的结果
                var filterTagDictList = this.FilterTagDict.Values.ToList();

                // An item is kept only if it passes the text search and every column filter; null
                // items fail both checks. The filter values are copied once, so every item is
                // tested against the same filters.
                foreach (IExGridItem item in this.AllData)
                {
                    if (IsFiltered(searchText, item) && IsQueryed(filterTagDictList, item))
                    {
                        resultList.Add(item);
                    }
                }

                // 如果结果为零，则不再进行排序
                if (resultList == null || resultList.Count == 0)
                {
                    // Returning null here skips sorting, and ExecActionByUI turns the null into an
                    // empty collection.
                    return null;
                }

                // 排序
                if (this.ColumnSort == null || string.IsNullOrEmpty(this.ColumnSort.ColumnSortName)
                || this.ColumnSort.SortDirection == null)
                {
                    // The fallback is written back into ColumnSort, so later refreshes keep
                    // sorting by the default until the user picks a column.
                    this.ColumnSort = this.ToHandleColumnSort;
                }

                if (this.ColumnSort == null)
                {
                    // With no sort at all, items keep their order from AllData.
                    return resultList;
                }

                ExGridTemplateColumn column = this.OutColumns.Find(c => c.GetColumnName() ==
                                                     this.ColumnSort.ColumnSortName);
                // Sorting applies only when the sort column exists in OutColumns and allows
                // sorting; otherwise the filtered order from AllData is kept.
                if (column != null && column.GetSortType() != ExGridSortType.None)
                {
                    // sortValue flips every comparison. Descending gives -1; Ascending, or a null
                    // direction taken from the default sort, gives 1.
                    int sortValue = 1;
                    if (this.ColumnSort.SortDirection == ListSortDirection.Descending)
                    {
                        sortValue = -1;
                    }

                    resultList.Sort(delegate(IExGridItem x, IExGridItem y)
                    {
                        // 如果x为null
                        if (x == null) return sortValue * -1;
                        // Null items sort first when ascending and last when descending: a null x
                        // returns -sortValue and a null y returns sortValue.
                        if (y == null) return sortValue;

                        // A column's SortDelegate replaces the built-in comparison completely,
                        // including the key tie-break, and its result is still multiplied by
                        // sortValue.
                        if (column.SortDelegate != null)
                        {
                            return sortValue * column.SortDelegate(x, y);
                        }
                        else
                        {
                            ExGridSortType sortType = column.GetSortType();
                            switch (sortType)
                            {
                                case ExGridSortType.Digit:      // 数值，其值可能为金额；
                                    // Values that do not convert become 0, so they sort together
                                    // with real zeros and are then ordered by key. The value is
                                    // read as a string before conversion, and a null value reads
                                    // as an empty string.
                                    double xDouble = MyConvert.ToDouble(Convert.ToString(x.GetColumnValue(column.GetColumnName())), 0);
                                    double yDouble = MyConvert.ToDouble(Convert.ToString(y.GetColumnValue(column.GetColumnName())), 0);
                                    // Equal numbers, including two values that both became 0, are
                                    // ordered by key, so the order does not depend on List.Sort,
                                    // which is not stable. For example, ascending 3.5 against 12
                                    // puts 3.5 first, while a text comparison of the same values
                                    // would put 12 first.
                                    if (xDouble == yDouble)
                                    {
                                        return sortValue * x.GetKey().CompareTo(y.GetKey());
                                    }
                                    else
                                    {
                                        return sortValue * xDouble.CompareTo(yDouble);
                                    }
                                case ExGridSortType.Text:       // 字符串
                                    {
                                        // A null value counts as an empty string, so it sorts
                                        // before any non-empty text when ascending. The comparison
                                        // uses string.CompareTo, which is culture-sensitive, and
                                        // equal texts are ordered by key.
                                        var xValue = string.Empty;
                                        var xObject = x.GetColumnValue(column.GetColumnName());
                                        if (xObject != null)
                                        {
                                            xValue = xObject.ToString();
                                        }
                                        var yValue = string.Empty;
                                        var yObject = y.GetColumnValue(column.GetColumnName());
                                        if (yObject != null)
                                        {
                                            yValue = yObject.ToString();
                                        }

                                        if (xValue == yValue)
                                        {
                                            return sortValue * x.GetKey().CompareTo(y.GetKey());
                                        }
                                        else
                                        {
                                            return sortValue * xValue.CompareTo(yValue);
                                        }
                                    }
                                // Any other sort type is compared exactly like Text.
                                default:               // 默认是文本类型
                                    var xValue1 = string.Empty;
                                    var xObject1 = x.GetColumnValue(column.GetColumnName());
                                    if (xObject1 != null)
                                    {
                                        xValue1 = xObject1.ToString();
                                    }
                                    var yValue1 = string.Empty;
                                    var yObject1 = y.GetColumnValue(column.GetColumnName());
                                    if (yObject1 != null)
                                    {
                                        yValue1 = yObject1.ToString();
                                    }

                                    if (xValue1 == yValue1)
                                    {
                                        return sortValue * x.GetKey().CompareTo(y.GetKey());
                                    }
                                    else
                                    {
                                        return sortValue * xValue1.CompareTo(yValue1);
                                    }
                            }
                        }
                    });
                }

                return resultList;
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.GetHandleData出错", ex);
                // Any exception gives null, which the caller shows as an empty grid.
                return null;
            }
        }

        private bool IsFiltered(string aSearchText, IExGridItem aItem)
        {
            try
            {
                // Null items never match, even when the search text is empty.
                if (aItem == null) { return false; }

                // 条件为null，则全部符合
                if (string.IsNullOrEmpty(aSearchText))
                {
                    // An empty search keeps every non-null item.
                    return true;
                }

                // 只要一个满足条件就算满足
                foreach (var column in this.OutColumns)
                {
                    // Only columns marked searchable are checked. The first one whose lowered
                    // value contains the search text accepts the item; for example, the search
                    // 'ab' matches the value 'CAB'. A null value never matches.
                    if (column.GetCanSearch())
                    {
                        object value = aItem.GetColumnValue(column.GetColumnName());
                        // 文本中只要有一个满足条件
                        if (value != null && value.ToString().ToLower().Contains(aSearchText))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.IsFiltered出错", ex);
                // A failure while reading a value rejects that item and does not stop the whole
                // pass.
                return false;
            }
        }

        // 是否满足过滤的条件
        private bool IsQueryed(List<GridColumnFilter<ExGridTemplateColumn>> aSearchFilterColumnList, IExGridItem aItem)
        {
            try
            {
                // Every filter must pass; with no filters, every non-null item passes.
                if (aItem == null) { return false; }

                // 条件为null，则全部符合
                if (aSearchFilterColumnList == null || aSearchFilterColumnList.Count == 0)
                {
                    return true;
                }

                // 全部条件满足才为满足
                foreach (var searchFilterColumn in aSearchFilterColumnList)
                {
                    var filterColumn = searchFilterColumn.GetColumn();
                    object value = aItem.GetColumnValue(filterColumn.GetColumnName());
                    // An item with no value for a filtered column fails before either the delegate
                    // or the built-in check is tried.
                    if (value == null) { return false; }

                    // 如果过滤方法不为空，则用列中定义的过滤方法
                    if (filterColumn.FilterDelegate != null)
                    {
                        // A column's FilterDelegate, when present, decides alone for that column,
                        // and the built-in type check is skipped.
                        if (!filterColumn.FilterDelegate(value, searchFilterColumn.GetSearchFilter()))
                        {
                            return false;
                        }
                        continue;
                    }

                    switch (filterColumn.GetFilterType())
                    {
                        // Numeric filters convert the value to double, so a value that does not
                        // convert is tested as 0. Enum filters convert to int in the same way, and
                        // text filters compare ToString(). A filter type not listed here lets the
                        // item pass.
                        case ExGridFilterType.Digit:
                        case ExGridFilterType.DigitPercent:
                            if (!JwFilterManager.FilterDoubleValue(
                                MyConvert.ToDouble(value, 0d), searchFilterColumn.GetSearchFilter().FilterItem)
                                )
                            {
                                return false;
                            }
                            break;
                        case ExGridFilterType.Enum:
                        case ExGridFilterType.EnumString:
                            if (!JwFilterManager.FilterIntValue(
                                MyConvert.ToInt(value, 0), searchFilterColumn.GetSearchFilter().FilterItem)
                                )
                            {
                                return false;
                            }
                            break;
                        case ExGridFilterType.Text:
                            if (!JwFilterManager.FilterStringValue(
                                value.ToString(), searchFilterColumn.GetSearchFilter().FilterItem)
                                )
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
                Library.ExLogging.Error("ExGridTemplate.IsFiltered出错", ex);
                return false;
            }
        }

        #endregion

        #region 特殊方法

        /// <summary>
        /// 获取DataGrid中的所有列
        /// </summary>
        /// <returns></returns>
        public List<DataGridColumn> GetGridColumns()
        {
            try
            {
                // Returns a new list copied from the grid's columns, so changing it does not
                // change the grid.
                return MyDataGrid.Columns.ToList();
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.GetGridColumns出错", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取Jw中的所有列
        /// </summary>
        /// <returns></returns>
        public List<ExGridTemplateColumn> GetJwColumns()
        {
            try
            {
                // Returns the live OutColumns list itself. It is null before any non-empty
                // ResetColumn and is emptied by the next one.
                return this.OutColumns;
            }
            catch (Exception ex)
            {
                Library.ExLogging.Error("ExGridTemplate.GetJwColumns出错", ex);
                return null;
            }
        }

        #endregion

        #region GetData

        /// <summary>
        /// 获取选中数据的Key 字符串
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetSelectedKeysFlow()
        {
            // Lazy: the selection is read while the caller enumerates, not when this method is
            // called.
            foreach (IExGridItem rowItem in this.MyDataGrid.SelectedRows)
            {
                yield return rowItem.GetKey();
            }
        }

        /// <summary>
        /// GetRowItems 获得选中的行数据
        /// </summary>
        /// <returns></returns>
        public IEnumerable<object> GetSelectedDataFlow()
        {
            // Lazily iterates over the grid's current selection and yields each row unchanged.
            foreach (object rowItem in this.MyDataGrid.SelectedRows)
            {
                yield return rowItem;
            }
        }

        /// <summary>
        /// GetRowItems 获得选中的行数据
        /// </summary>
        /// <returns></returns>
        public IEnumerable<T> GetSelectedDataFlow<T>()
        {
            // The foreach casts each row to T, so a row of another type throws
            // InvalidCastException during enumeration.
            foreach (T rowItem in this.MyDataGrid.SelectedRows)
            {
                yield return rowItem;
            }
        }

        /// <summary>
        /// 获取ItemsSource的数据集合
        /// </summary>
        public List<object> GetAllDataList()
        {
            var resultList = new List<object>();
            // Copies whatever ItemsSource holds now: the filtered and sorted rows after a refresh,
            // or an empty list after an empty load.
            foreach (var item in this.MyDataGrid.ItemsSource)
            {
                resultList.Add(item);
            }
            return resultList;
        }

        /// <summary>
        /// 获取ItemsSource的数据集合
        /// </summary>
        /// <returns></returns>
        public List<T> GetAllDataList<T>()
        {
            var resultList = new List<T>();
            // Makes the same copy with each item cast to T; an item of another type throws.
            foreach (T item in this.MyDataGrid.ItemsSource)
            {
                resultList.Add(item);
            }
            return resultList;
        }

        /// <summary>
        /// 获取选中数据的集合 List<object>
        /// </summary>
        public List<object> GetSelectedDataList()
        {
            var resultList = new List<object>();
            // Copies the current selection, so later selection changes do not affect the result.
            foreach (var item in this.MyDataGrid.SelectedRows)
            {
                resultList.Add(item);
            }
            return resultList;
        }

        /// <summary>
        /// 获取选中数据的集合 List<T>
        /// </summary>
        public List<T> GetSelectedDataList<T>()
        {
            var resultList = new List<T>();
            foreach (T item in this.MyDataGrid.SelectedRows)
            {
                resultList.Add(item);
            }
            return resultList;
        }

        /// <summary>
        /// 获取选中首条数据
        /// </summary>
        /// <returns></returns>
        public T GetSelectedDataFirst<T>()
        {
            // Returns the first selected row cast to T, or default(T) when nothing is selected.
            foreach (T item in this.MyDataGrid.SelectedRows)
            {
                return item;
            }
            return default(T);
        }

        /// <summary>
        /// 获取ItemsSource的数据集合
        /// </summary>
        public IEnumerable<object> GetAllDataFlow()
        {
            // Lazy: ItemsSource is read when enumeration starts, so a refresh that finishes before
            // then is reflected.
            foreach (var item in this.MyDataGrid.ItemsSource)
            {
                yield return item;
            }
        }

        /// <summary>
        /// 获取ItemsSource的数据集合
        /// </summary>
        public IEnumerable<T> GetAllDataFlow<T>()
        {
            foreach (T item in this.MyDataGrid.ItemsSource)
            {
                yield return item;
            }
        }

        #endregion

        #endregion

        #region 子控件

        /// <summary>
        /// Created in the constructor and placed into the template parts by OnApplyTemplate. The
        /// property callbacks write to them directly.
        /// </summary>
        private Prilarix.Control.JwTextBoxSearch MyTextBoxSearch;
        private Prilarix.Control.JwLabelCount MyLabelCount;
        private Prilarix.Control.JwFilterBanner MyFilterBanner;
        private Prilarix.Control.JwDataGrid MyDataGrid;
        private ExIndicatorLoading MyLoading;

        #endregion
    }
}
