/*
 * Declares the dependency properties of the partial JwDataGrid class, a WPF DataGrid subclass,
 * along with the private state its other parts share. That state covers template part references,
 * two task queues, filter maps, key sets for visible, selected and search-hit rows, the bound
 * source, counters and callbacks. Three properties have change callbacks: ShowCheckBoxColumn calls
 * UpdateCheckBoxColumn, ShowSummaryRow updates summaryRowShown and then calls UpdateSummaryRow
 * with the current dataSource, and CanSelectAll calls UpdateHeaderCheckBoxVisibility. Every other
 * property registered here only stores its value. Many fields are reached through plain get/set
 * methods or protected properties that share the same storage.
 */
using Prilarix.Common;
using Prilarix.Control.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.Control
{
    public partial class JwDataGrid : System.Windows.Controls.DataGrid
    {
        #region 依赖属性相关

        /// <summary>
        /// 右键菜单
        /// </summary>
        public static readonly DependencyProperty HeaderMenuProperty = DependencyProperty.Register(nameof(HeaderMenu), typeof(ContextMenu), typeof(JwDataGrid), new PropertyMetadata());
        /// <summary>
        /// No change callback is registered, so assigning a menu only stores it on the dependency
        /// property.
        /// </summary>
        public ContextMenu HeaderMenu { get { return (ContextMenu)GetValue(HeaderMenuProperty); } set => SetValue(HeaderMenuProperty, value); }
        /// <summary>
        /// The default comes from Resources.GetFontText with an encoded argument and 1. It is
        /// evaluated once, when the static field is initialized, and shared by every instance that
        /// does not set its own value.
        /// </summary>
        public static readonly DependencyProperty EventGuidProperty = DependencyProperty.Register(nameof(EventGuid), typeof(string), typeof(JwDataGrid), new PropertyMetadata(Properties.Resources.GetFontText("hZ/NCTocUn8WfN1qbCyCjy6zXH1IYZqdrDg2ns2TpR4=", 1)));
        public string EventGuid { get { return (string)GetValue(EventGuidProperty); } set => SetValue(EventGuidProperty, value); }
        /// <summary>
        /// 默认不显示，该属性为列表数据复选标识列服务
        /// </summary>
        public static readonly DependencyProperty ShowCheckBoxColumnProperty = DependencyProperty.Register(nameof(ShowCheckBoxColumn), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(false, OnLayoutPropertyChanged));
        /// <summary>
        /// WPF invokes this only when the effective value changes, so setting ShowCheckBoxColumn to
        /// its current value does not rebuild the column. The type check returns quietly for any
        /// other owner.
        /// </summary>
        private static void OnLayoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { if (!(d is JwDataGrid jwDataGrid)) return; jwDataGrid.UpdateCheckBoxColumn(); }
        public bool ShowCheckBoxColumn { get { return (bool)GetValue(ShowCheckBoxColumnProperty); } set => SetValue(ShowCheckBoxColumnProperty, value); }
        /// <summary>
        /// 默认显示
        /// </summary>
        public static readonly DependencyProperty ShowSummaryRowProperty = DependencyProperty.Register(nameof(ShowSummaryRow), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(true, OnShowSummaryRowChanged));
        /// <summary>
        /// The mirror field is written before UpdateSummaryRow runs, so the update sees the new
        /// flag. dataSource is passed as it stands and is null until a source has been assigned.
        /// </summary>
        private static void OnShowSummaryRowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { if (!(d is JwDataGrid jwDataGrid)) return; jwDataGrid.SetSummaryRowShown(jwDataGrid.ShowSummaryRow); jwDataGrid.UpdateSummaryRow(jwDataGrid.dataSource); }
        /// <summary>
        /// SetValue fires OnShowSummaryRowChanged only on a real change, and that callback also
        /// writes summaryRowShown. The extra write here covers the case where the value is
        /// unchanged.
        /// </summary>
        public bool ShowSummaryRow { get { return (bool)GetValue(ShowSummaryRowProperty); } set { SetValue(ShowSummaryRowProperty, value); SetSummaryRowShown(value); } }
        /// <summary>
        /// Private copy of ShowSummaryRow. It is written by the CLR setter and by the change
        /// callback, and read through GetSummaryRowShown.
        /// </summary>
        private bool summaryRowShown;
        private bool GetSummaryRowShown() { return summaryRowShown; }
        private void SetSummaryRowShown(bool value) { summaryRowShown = value; }
        /// <summary>
        /// 是否显示搜索框
        /// </summary>
        public static readonly DependencyProperty ShowSearchProperty = DependencyProperty.Register(nameof(ShowSearch), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(false));
        public bool ShowSearch { get { return (bool)GetValue(ShowSearchProperty); } set => SetValue(ShowSearchProperty, value); }
        /// <summary>
        /// 搜索框的文字
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(nameof(SearchText), typeof(string), typeof(JwDataGrid), new PropertyMetadata(string.Empty));
        /// <summary>
        /// The private searchText is written before SetValue. It follows SearchText only when
        /// assigned through this wrapper; a binding or a direct SetValue call updates the
        /// dependency property but not the field.
        /// </summary>
        public string SearchText { get { return (string)GetValue(SearchTextProperty); } set { SetSearchText(value); SetValue(SearchTextProperty, value); } }
        /// <summary>
        /// Mirror of SearchText kept by the wrapper setter. No callback is registered for
        /// SearchTextProperty.
        /// </summary>
        private string searchText;
        private string GetSearchText() { return searchText; }
        private void SetSearchText(string value) { searchText = value; }
        public static readonly DependencyProperty SearchUniqueProperty = DependencyProperty.Register(nameof(SearchUnique), typeof(string), typeof(JwDataGrid), new PropertyMetadata(string.Empty));
        public string SearchUnique { get { return (string)GetValue(SearchUniqueProperty); } set => SetValue(SearchUniqueProperty, value); }
        /// <summary>
        /// 搜索框的水印提示文字
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty = DependencyProperty.Register(nameof(SearchWatermark), typeof(string), typeof(JwDataGrid), new PropertyMetadata(Properties.Resources.GetFontText("HL/JlP4hrwkvni0laT2HaUkSvVcVzcInmpCMBOaZ7Lw=", 1)));
        public string SearchWatermark { get { return (string)GetValue(SearchWatermarkProperty); } set => SetValue(SearchWatermarkProperty, value); }
        /// <summary>
        /// 是否保留搜索历史记录，默认总是记录
        /// </summary>
        public static readonly DependencyProperty SearchRecordProperty = DependencyProperty.Register(nameof(SearchRecord), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(true));
        public bool SearchRecord { get { return (bool)GetValue(SearchRecordProperty); } set => SetValue(SearchRecordProperty, value); }
        /// <summary>
        /// 是否显示数量
        /// </summary>
        public static readonly DependencyProperty ShowCountProperty = DependencyProperty.Register(nameof(ShowCount), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(false));
        public bool ShowCount { get { return (bool)GetValue(ShowCountProperty); } set => SetValue(ShowCountProperty, value); }
        /// <summary>
        /// 数量的标题
        /// </summary>
        public static readonly DependencyProperty CountTitleProperty = DependencyProperty.Register(nameof(CountTitle), typeof(string), typeof(JwDataGrid), new PropertyMetadata(Properties.Resources.GetFontText("Us0+2cKvPpBGZIXda8Jyeg==", 1)));
        public string CountTitle { get { return (string)GetValue(CountTitleProperty); } set => SetValue(CountTitleProperty, value); }
        /// <summary>
        /// 核心内容前面还可以加其他内容
        /// </summary>
        public static readonly DependencyProperty HeadControlProperty = DependencyProperty.Register(nameof(HeadControl), typeof(FrameworkElement), typeof(JwDataGrid), new PropertyMetadata());
        public FrameworkElement HeadControl { get { return (FrameworkElement)GetValue(HeadControlProperty); } set => SetValue(HeadControlProperty, value); }
        /// <summary>
        /// 核心内容中间的部分，会自动占据所有空间
        /// </summary>
        public static readonly DependencyProperty TitleControlProperty = DependencyProperty.Register(nameof(TitleControl), typeof(FrameworkElement), typeof(JwDataGrid), new PropertyMetadata());
        public FrameworkElement TitleControl { get { return (FrameworkElement)GetValue(TitleControlProperty); } set => SetValue(TitleControlProperty, value); }
        /// <summary>
        /// 核心内容后面还可以加其他内容
        /// </summary>
        public static readonly DependencyProperty TailControlProperty = DependencyProperty.Register(nameof(TailControl), typeof(FrameworkElement), typeof(JwDataGrid), new PropertyMetadata());
        public FrameworkElement TailControl { get { return (FrameworkElement)GetValue(TailControlProperty); } set => SetValue(TailControlProperty, value); }
        /// <summary>
        /// 使用原生排序功能
        /// </summary>
        public static readonly DependencyProperty UseNativeSortingProperty = DependencyProperty.Register(nameof(UseNativeSorting), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(false));
        public bool UseNativeSorting { get { return (bool)GetValue(UseNativeSortingProperty); } set => SetValue(UseNativeSortingProperty, value); }
        /// <summary>
        /// 最大单键过滤项个数
        /// </summary>
        public static readonly DependencyProperty MaxFilterCountProperty = DependencyProperty.Register(nameof(MaxFilterCount), typeof(int), typeof(JwDataGrid), new PropertyMetadata(Settings.Default.MaxFilterCount));
        public int MaxFilterCount { get { return (int)GetValue(MaxFilterCountProperty); } set => SetValue(MaxFilterCountProperty, value); }
        /// <summary>
        /// 决定全选按钮可见性的属性
        /// </summary>
        public static readonly DependencyProperty CanSelectAllProperty = DependencyProperty.Register(nameof(CanSelectAll), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(true, OnCanSelectAllChanged));
        /// <summary>
        /// Runs only when CanSelectAll actually changes, and refreshes the header checkbox
        /// visibility for the grid that owns the property.
        /// </summary>
        private static void OnCanSelectAllChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { if (!(d is JwDataGrid jwDataGrid)) return; jwDataGrid.UpdateHeaderCheckBoxVisibility(); }
        public bool CanSelectAll { get { return (bool)GetValue(CanSelectAllProperty); } set => SetValue(CanSelectAllProperty, value); }
        /// <summary>
        /// 原滚动条外的上下边距
        /// </summary>
        public static readonly DependencyProperty ScrollVerticalMarginProperty = DependencyProperty.Register(nameof(ScrollVerticalMargin), typeof(Thickness), typeof(JwDataGrid), new PropertyMetadata(new Thickness(0, 31, 0, 0)));
        public Thickness ScrollVerticalMargin { get { return (Thickness)GetValue(ScrollVerticalMarginProperty); } set => SetValue(ScrollVerticalMarginProperty, value); }
        /// <summary>
        /// 原滚动条外的左右边距
        /// </summary>
        public static readonly DependencyProperty ScrollHorizontalMarginProperty = DependencyProperty.Register(nameof(ScrollHorizontalMargin), typeof(Thickness), typeof(JwDataGrid), new PropertyMetadata(new Thickness(0, 0, 0, 10)));
        public Thickness ScrollHorizontalMargin { get { return (Thickness)GetValue(ScrollHorizontalMarginProperty); } set => SetValue(ScrollHorizontalMarginProperty, value); }
        /// <summary>
        /// 视口与滚动条的尺寸比例 视口:滚动条 = ScrollViewportRate : 1
        /// </summary>
        public static readonly DependencyProperty ScrollViewportRateProperty = DependencyProperty.Register(nameof(ScrollViewportRate), typeof(double), typeof(JwDataGrid), new PropertyMetadata(3.7));
        public double ScrollViewportRate { get { return (double)GetValue(ScrollViewportRateProperty); } set => SetValue(ScrollViewportRateProperty, value); }
        /// <summary>
        /// 自动隐藏滚动条
        /// </summary>
        public static readonly DependencyProperty ScrollAutoHideProperty = DependencyProperty.Register(nameof(ScrollAutoHide), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(false));
        public bool ScrollAutoHide { get { return (bool)GetValue(ScrollAutoHideProperty); } set => SetValue(ScrollAutoHideProperty, value); }
        /// <summary>
        /// 显示无数据提示
        /// </summary>
        internal static readonly DependencyProperty ShowDataEmptyTipProperty = DependencyProperty.Register(nameof(ShowDataEmptyTip), typeof(bool), typeof(JwDataGrid), new PropertyMetadata(false));
        internal bool ShowDataEmptyTip { get { return (bool)GetValue(ShowDataEmptyTipProperty); } set => SetValue(ShowDataEmptyTipProperty, value); }
        /// <summary>
        /// References to template parts and helper controls. They are null until assigned, so any
        /// code that reads them has to allow for null.
        /// </summary>
        private ScrollViewer scrollViewer;
        private ScrollBar verticalScrollBar;
        private ScrollBar horizontalScrollBar;
        private JwCheckBox headerCheckBox;
        private DataGridTemplateColumn checkBoxColumn;
        private JwLoadingSpinner loadingSpinner;
        private JwTextBoxSearch searchBox;
        private JwLabelCount countLabel;
        private JwFilterBanner filterBanner;
        /// <summary>
        /// These protected properties give derived classes read and write access to the same
        /// private fields. Assigning one replaces the reference this class uses as well.
        /// </summary>
        protected ScrollViewer DG_ScrollViewer { get { return scrollViewer; } set { scrollViewer = value; } }
        protected ScrollBar PART_VerticalScrollBar { get { return verticalScrollBar; } set { verticalScrollBar = value; } }
        protected ScrollBar PART_HorizontalScrollBar { get { return horizontalScrollBar; } set { horizontalScrollBar = value; } }
        protected JwCheckBox Header_CheckBox { get { return headerCheckBox; } set { headerCheckBox = value; } }
        protected DataGridTemplateColumn CheckBox_Column { get { return checkBoxColumn; } set { checkBoxColumn = value; } }
        protected JwLoadingSpinner DG_Loading { get { return loadingSpinner; } set { loadingSpinner = value; } }
        protected JwTextBoxSearch DG_JwTextBoxSearch { get { return searchBox; } set { searchBox = value; } }
        protected JwLabelCount DG_JwLabelCount { get { return countLabel; } set { countLabel = value; } }
        protected JwFilterBanner DG_JwFilterBanner { get { return filterBanner; } set { filterBanner = value; } }
        #endregion

        #region 核心数据相关

        /// <summary>
        /// Two task queues held as plain fields. Their accessors read and write them without any
        /// checks, and both are null until set.
        /// </summary>
        private LIFOTaskQueueAutoQuit firstTaskQueue;
        private LIFOTaskQueueAutoQuit secondTaskQueue;
        private LIFOTaskQueueAutoQuit GetFirstTaskQueue() { return firstTaskQueue; }
        private void SetFirstTaskQueue(LIFOTaskQueueAutoQuit value) { firstTaskQueue = value; }
        private LIFOTaskQueueAutoQuit GetSecondTaskQueue() { return secondTaskQueue; }
        private void SetSecondTaskQueue(LIFOTaskQueueAutoQuit value) { secondTaskQueue = value; }
        #region 筛选器数据

        /// <summary>
        /// 列筛选头
        /// </summary>
        private ConcurrentDictionary<string, JwDataGridFilter> filters;
        /// <summary>
        /// A string-keyed companion map to filters. ConcurrentDictionary allows concurrent reads
        /// and writes without an external lock.
        /// </summary>
        private ConcurrentDictionary<string, object> filterAttachments;

        #endregion
        /// <summary>
        /// Maps each row's string key to its item. A key can map to only one item at a time.
        /// </summary>
        private Dictionary<string, IJwDataGridItem> itemsByKey;
        /// <summary>
        /// 存储当前呈现给用户的数据
        /// </summary>
        private Dictionary<string, bool> visibleKeys;
        /// <summary>
        /// Keys of the rows checked by the user or by select-all.
        /// </summary>
        private Dictionary<string, bool> selectedKeys;
        /// <summary>
        /// Kept as a separate dictionary from selectedKeys. The shown code sets no rule linking the
        /// two.
        /// </summary>
        private Dictionary<string, bool> deselectedKeys;
        /// <summary>
        /// 原始绑定数据
        /// </summary>
        private ObservableCollectionHelper<IJwDataGridItem> dataSource;
        /// <summary>
        /// 存储命中搜索关键字的全部数据行
        /// </summary>
        private Dictionary<string, bool> searchHitKeys;
        /// <summary>
        /// flagOne is the flag that SetUpdating writes. flagTwo and flagThree have only the plain
        /// accessors below.
        /// </summary>
        private bool flagOne;
        private bool flagTwo;
        private bool flagThree;
        private bool GetFlagOne() { return flagOne; }
        private void SetFlagOne(bool value) { flagOne = value; }
        /// <summary>
        /// Set while the header checkbox is brought in line with the rows, so that its checked and
        /// unchecked handlers (SelectAll, ClearSelection) skip the change.
        /// </summary>
        private void SetUpdating(bool value) { SetFlagOne(value); }
        /// <summary>
        /// These accessors add no logic; the flags start false.
        /// </summary>
        private bool GetFlagTwo() { return flagTwo; }
        private void SetFlagTwo(bool value) { flagTwo = value; }
        private bool GetFlagThree() { return flagThree; }
        private void SetFlagThree(bool value) { flagThree = value; }
        private JwDataGridColumnSort columnSort;
        /// <summary>
        /// Held in a field with plain accessors. It is null until SetDeferredState is called.
        /// </summary>
        private App.Models.RecordModel deferredState;
        private App.Models.RecordModel GetDeferredState() { return deferredState; }
        private void SetDeferredState(App.Models.RecordModel value) { deferredState = value; }
        /// <summary>
        /// 当前加载数据的等待句柄
        /// </summary>
        private System.Threading.ManualResetEventSlim loadWaitHandle;
        private bool isBusy2;
        /// <summary>
        /// 筛选器关闭时出发的事件
        /// </summary>
        public event RoutedEventHandler FilterHeaderCloseEvent { add { filterHeaderCloseHandler += value; } remove { filterHeaderCloseHandler -= value; } }
        /// <summary>
        /// Backing delegate for FilterHeaderCloseEvent. Adding a handler combines it into the
        /// multicast delegate, and removing one that was never added leaves it unchanged. The field
        /// is null when nothing is subscribed, so code that raises it must check for null.
        /// </summary>
        private RoutedEventHandler filterHeaderCloseHandler;
        private int maxDisplay;
        /// <summary>
        /// A nullable bool holds three states: true, false or null. It starts as null.
        /// </summary>
        private System.Nullable<bool> isSelectedAllValue;
        /// <summary>
        /// exceptCount and totalCount start at zero, as does maxDisplay.
        /// </summary>
        private int exceptCount;
        private int totalCount;
        /// <summary>
        /// Both callbacks are null until assigned, so any invocation must check for null first.
        /// </summary>
        private Action<int> searchCountChanged;
        private Action pageChanged;
        /// <summary>
        /// 当JwDataGrid需要加载数据时该委托会被请求
        /// </summary>
        public System.Func<JwDataGridCondition, IJwDataGridItem[]> LoadDataDelegate;
        #endregion
    }
}
