/*
 * A WPF list box that shows JwUnionBoxItem rows from an internal observable collection, with a
 * search box that filters by item text, an empty-data tip, and key-based calls that add, replace,
 * remove, check, disable and select items. Items are cached by key in a dictionary next to the
 * bound collection, and batch changes raise IsChanging so that selection and collection callbacks
 * skip their work until the change has run through InvokeHelper. Class-level handlers for check
 * boxes and list box items find the owning list through each item's Control reference, record the
 * pressed item's key on mouse down, and forward a later Checked or Unchecked of that same key to
 * the caller's handlers. Selection is reported as a list of keys through Selected, gated by
 * LastLevel and the last-level permission. When the hosting window closes, selection reporting
 * stops and the items are released at idle priority.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Formatting;
using Logging;
using System.Windows.Data;

namespace Prilarix.Control
{
    /// <summary>
    /// 公共列表
    /// </summary>
    public class JwUnionBoxList : ListBox
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(JwUnionBoxList), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }



        public static readonly DependencyProperty TitleControlProperty =
           DependencyProperty.Register(nameof(TitleControl), typeof(FrameworkElement), typeof(JwUnionBoxList), new PropertyMetadata(null));

        /// <summary>
        /// 标题自定义控件
        /// </summary>
        public FrameworkElement TitleControl
        {
            get { return (FrameworkElement)GetValue(TitleControlProperty); }
            set { SetValue(TitleControlProperty, value); }
        }


        public static readonly DependencyProperty SearchWatermarkProperty =
           DependencyProperty.Register(nameof(SearchWatermark), typeof(string), typeof(JwUnionBoxList), new PropertyMetadata("搜索…"));
        /// <summary>
        /// 搜索框占位文字
        /// </summary>
        public string SearchWatermark
        {
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }


        public static readonly DependencyProperty ShowSearchLogoProperty =
           DependencyProperty.Register(nameof(ShowSearchLogo), typeof(bool), typeof(JwUnionBoxList), new PropertyMetadata(true));
        /// <summary>
        /// 是否显示搜索框左侧搜索图标
        /// </summary>
        public bool ShowSearchLogo
        {
            get { return (bool)GetValue(ShowSearchLogoProperty); }
            set { SetValue(ShowSearchLogoProperty, value); }
        }

        public static readonly DependencyProperty ShowSearchProperty =
           DependencyProperty.Register(nameof(ShowSearch), typeof(bool), typeof(JwUnionBoxList), new PropertyMetadata(true));
        /// <summary>
        /// 是否显示搜索框
        /// </summary>
        public bool ShowSearch
        {
            get { return (bool)GetValue(ShowSearchProperty); }
            set { SetValue(ShowSearchProperty, value); }
        }


        /// <summary>
        /// Callers rarely need to set this: UpdateDataEmptyTip writes it from the item count, so an
        /// outside value is overwritten on the next collection change made outside a batch.
        /// </summary>
        public static readonly DependencyProperty ShowDataEmptyTipProperty =
            DependencyProperty.Register(nameof(ShowDataEmptyTip), typeof(bool), typeof(JwUnionBoxList), new PropertyMetadata(false));
        /// <summary>
        /// 是否显示数据为空提示
        /// </summary>
        public bool ShowDataEmptyTip
        {
            get { return (bool)GetValue(ShowDataEmptyTipProperty); }
            set { SetValue(ShowDataEmptyTipProperty, value); }
        }

        public static readonly DependencyProperty DataEmptyTipProperty =
            DependencyProperty.Register(nameof(DataEmptyTip), typeof(string), typeof(JwUnionBoxList), new PropertyMetadata("数据为空"));
        /// <summary>
        /// 数据为空提示文字
        /// </summary>
        public string DataEmptyTip
        {
            get { return (string)GetValue(DataEmptyTipProperty); }
            set { SetValue(DataEmptyTipProperty, value); }
        }

        /// <summary>
        /// 设置样式
        /// 默认(LastLevel为true时多选，否则单选)
        /// 文字(单选)
        /// </summary>
        internal TextFormat SetStyle
        {
            get { return (TextFormat)GetValue(SetStyleProperty); }
            set { SetValue(SetStyleProperty, value); }
        }

        /// <summary>
        /// A change re-runs UpdateItemStyle, and the layout flags make the list and its parent
        /// measure and arrange again, because a new item container style can change item sizes.
        /// </summary>
        internal static readonly DependencyProperty SetStyleProperty =
            DependencyProperty.Register(nameof(SetStyle), typeof(TextFormat), typeof(JwUnionBoxList), new FrameworkPropertyMetadata(TextFormat.Default, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, new PropertyChangedCallback(OnSetStyleChanged)));

        private static void OnSetStyleChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (a is not JwUnionBoxList list)
            {
                return;
            }
            list.UpdateItemStyle();
        }

        /// <summary>
        /// 是否最后一层
        /// </summary>
        internal bool LastLevel
        {
            get { return (bool)GetValue(LastLevelProperty); }
            set { SetValue(LastLevelProperty, value); }
        }

        /// <summary>
        /// Under the Default format this chooses multiple or single selection, and in
        /// OnSelectionChanged it decides, together with the last-level permission, whether Selected
        /// is raised; a change restyles the items.
        /// </summary>
        internal static readonly DependencyProperty LastLevelProperty =
            DependencyProperty.Register(nameof(LastLevel), typeof(bool), typeof(JwUnionBoxList), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, new PropertyChangedCallback(OnLastLevelChanged)));

        private static void OnLastLevelChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (a is not JwUnionBoxList list)
            {
                return;
            }
            list.UpdateItemStyle();
        }

        /// <summary>
        /// 层级
        /// </summary>
        internal int Level { get; set; }
        /// <summary>
        /// 最后一层是否允许触发选择
        /// </summary>
        private bool allowLastLevelSelect = false;

        /// <summary>
        /// With the default false, a list whose LastLevel is true passes selection changes to the
        /// base ListBox without invoking Selected.
        /// </summary>
        internal bool GetAllowLastLevelSelect()
        {
            return allowLastLevelSelect;
        }

        internal void SetAllowLastLevelSelect(bool value)
        {
            allowLastLevelSelect = value;
        }

        /// <summary>
        /// 数据正在变更
        /// </summary>
        private bool IsChanging { get; set; }
        /// <summary>
        /// 拖动滚动条
        /// </summary>
        private JwScrollViewer scrollVIre;
        /// <summary>
        /// 搜索控件
        /// </summary>
        private JwTextBoxSearch boxSearch;
        /// <summary>
        /// 实例ID
        /// </summary>
        private string ID = Common.MyGuid.NewGuid();
        /// <summary>
        /// 搜索关键字
        /// </summary>
        private string searchText = "";
        /// <summary>
        /// 数据集合
        /// </summary>
        private ObservableCollectionHelper<JwUnionBoxItem> DataOb = new ObservableCollectionHelper<JwUnionBoxItem>();
        /// <summary>
        /// 缓存
        /// </summary>
        private Dictionary<string, JwUnionBoxItem> dicItem = new Dictionary<string, JwUnionBoxItem>();
        /// <summary>
        /// 锁
        /// </summary>
        private object th1Obj = new object();

        /// <summary>
        /// Class handlers apply to every JwUnionCheckBox and ListBoxItem in the application, not
        /// only those inside this list, so each static handler has to find its owning list through
        /// the item's Control reference before doing anything. They are registered without
        /// handledEventsToo, so events already marked handled do not reach them.
        /// </summary>
        static JwUnionBoxList()
        {
            EventManager.RegisterClassHandler(typeof(JwUnionCheckBox), UIElement.MouseDownEvent, new RoutedEventHandler(CheckBox_MouseDown));
            EventManager.RegisterClassHandler(typeof(JwUnionCheckBox), ToggleButton.CheckedEvent, new RoutedEventHandler(CheckBox_Checked));
            EventManager.RegisterClassHandler(typeof(JwUnionCheckBox), ToggleButton.UncheckedEvent, new RoutedEventHandler(CheckBox_Unchecked));
            EventManager.RegisterClassHandler(typeof(ListBoxItem), UIElement.MouseDownEvent, new RoutedEventHandler(ListBoxItem_MouseDown));
        }

        public JwUnionBoxList()
        {
            // With ItemsSource bound to DataOb, Items becomes a view over it and ListBox rejects
            // direct Items.Add, so every change goes through DataOb together with the dicItem
            // cache.
            this.ItemsSource = DataOb;
            ((INotifyCollectionChanged)this.Items).CollectionChanged += Items_CollectionChanged;
            // The double-click handler is attached once per instance here rather than in
            // OnApplyTemplate, so re-templating does not add it twice.
            this.MouseDoubleClick += JwUnionBoxList_MouseDoubleClick;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Parts from an earlier template are dropped and the wheel handler detached first, so
            // a re-applied template never leaves this list hooked to an old scroll viewer.
            if (boxSearch != null)
            {
                boxSearch = null;
            }
            if (scrollVIre != null)
            {
                scrollVIre.PreviewMouseWheel -= scrollVIre_PreviewMouseWheel;
                scrollVIre = null;
            }

            // Either part may be absent from the template; the null checks below then skip wiring
            // that part.
            boxSearch = this.GetTemplateChild("BoxSearch") as JwTextBoxSearch;
            scrollVIre = this.GetTemplateChild("scroll") as JwScrollViewer;


            if (boxSearch != null)
            {
                // Plain assignment, not +=, so the search box holds a single callback pointing at
                // OnSearch.
                boxSearch.SearchEvent = OnSearch;
            }
            if (scrollVIre != null)
            {
                scrollVIre.PreviewMouseWheel += scrollVIre_PreviewMouseWheel;
            }

            // Sets the tip for whatever Items already holds when the template arrives.
            UpdateDataEmptyTip();
            // GetWindow returns null while the control is not yet in a window; then no close hook
            // is set, and Release, whose only caller is Win_Closed, cannot run for that window.
            Window win = Window.GetWindow(this);
            if (win != null)
            {
                win.Closed += Win_Closed;
            }
        }


        private void JwUnionBoxList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Double-clicks outside any ListBoxItem, for example on the search box or empty
                // space, stop here without calling the handler.
                var ii = VisualHelper.GetElementUnderMouse<ListBoxItem>();
                if (ii == null)
                {
                    return;
                }
                GetMouseDoubleClickHandler()?.Invoke();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(JwUnionBoxList_MouseDoubleClick), ex);
            }
        }
        private void Win_Closed(object sender, EventArgs e)
        {
            // Detaching before Release means the closed window keeps no reference back to this
            // list through its Closed event.
            Window win = Window.GetWindow(this);
            if (win != null)
            {
                win.Closed -= Win_Closed;
            }
            Release();
        }

        /// <summary>
        /// 选中内容
        /// </summary>
        private string SelectItemKey
        {
            // Written on mouse down by OnCheckBoxMouseDown and OnListBoxItemMouseDown and compared
            // in OnItemChecked and OnItemUnchecked, so a check change reaches the caller's
            // handlers only when it happens on the item the user last pressed.
            get; set;
        }

        /// <summary>
        /// 重写键盘事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Up:
                case Key.Down:
                case Key.Left:
                case Key.Right:
                    // Marking the arrow keys handled and skipping base means arrow keys never move
                    // the selection.
                    e.Handled = true;
                    return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 重构正在选择事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // The checks run in this order. While releasing, even base is skipped, so no
            // SelectionChanged event is raised; during a batch, and on a last level without
            // permission, base runs but Selected is not invoked.
            if (IsSelectionChanged)
            {
                return;
            }
            if (IsChanging)
            {
                base.OnSelectionChanged(e);
                return;
            }
            if (LastLevel)
            {
                if (!GetAllowLastLevelSelect())
                {
                    base.OnSelectionChanged(e);
                    return;
                }
            }
            // Keys are gathered in SelectedItems order, so under multiple selection the callback
            // receives every selected key, for example ["a", "c"].
            if (SelectedItems != null && SelectedItems.Count > 0)
            {
                List<string> key = new List<string>();
                foreach (JwUnionBoxItem item in SelectedItems)
                {
                    key.Add(item.Key);
                }
                Selected?.Invoke(this, key);
            }
            else
            {
                // An empty selection is reported as null, not as an empty list, so Selected
                // handlers must test for null.
                Selected?.Invoke(this, null);
            }
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// 点击搜索框
        /// </summary>
        /// <param name="obj"></param>
        private void OnSearch(string obj)
        {
            try
            {
                // Trimming before storing turns a query of only spaces into an empty string, which
                // FilterItem treats as no filter.
                searchText = obj.Trim();
                // The trimmed text is kept even here, so it applies as soon as a later search
                // finds ItemsSource set.
                if (ItemsSource == null)
                {
                    return;
                }
                InvokeHelper.InvokeOnCheck(this, new Action(ApplyFilter), nameof(OnSearch), 0);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(OnSearch), ex);
            }
        }

        /// <summary>
        /// 应用过滤
        /// </summary>
        private void ApplyFilter()
        {
            // The default view is the one ListBox displays for DataOb, so the filter hides rows on
            // screen while DataOb and dicItem still hold every item.
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(ItemsSource);
            // Each search assigns the same predicate again; FilterItem reads the current
            // searchText, and Refresh re-evaluates every item against it.
            collectionView.Filter = new Predicate<object>(FilterItem);
            collectionView.Refresh();
        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool FilterItem(object c)
        {
            // With no search text every item passes, including objects that are not
            // JwUnionBoxItem.
            if (string.IsNullOrEmpty(searchText))
            {
                return true;
            }
            string text = searchText.ToLower();
            if (c is not JwUnionBoxItem item)
            {
                return false;
            }
            // Case-insensitive substring match on Value: the search "Ab" becomes "ab" and matches
            // the Value "CABLE", which lowers to "cable".
            return item.Value.ToLower().Contains(text);
        }

        

        /// <summary>
        /// 显示数据为空提示
        /// </summary>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During a batch the tip update is deferred; each batch callback calls
            // UpdateDataEmptyTip itself after clearing IsChanging.
            if (IsChanging)
            {
                return;
            }
            UpdateDataEmptyTip();
        }

        /// <summary>
        /// 当Item为空时，显示提示信息
        /// </summary>
        private void UpdateDataEmptyTip()
        {
            try
            {
                if (IsChanging)
                {
                    return;
                }

                // Items reflects DataOb through the view, so this is the count of items the list
                // currently shows.
                if (Items == null || Items.Count == 0)
                {
                    ShowDataEmptyTip = true;
                }
                else
                {
                    ShowDataEmptyTip = false;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(UpdateDataEmptyTip), ex);
            }
        }

        /// <summary>
        /// 滚动条预览鼠标滚轮事件
        /// 滚动条禁用时拦截滚轮
        /// </summary>
        private void scrollVIre_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            try
            {
                // When the vertical scroll bar is disabled, the wheel event is marked handled
                // during the preview phase so the scroll viewer and later bubbling handlers do not
                // act on it.
                if (scrollVIre.VerticalScrollBarVisibility == ScrollBarVisibility.Disabled)
                {
                    if (!e.Handled)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(scrollVIre_PreviewMouseWheel), ex);
            }
        }


        /// <summary>
        /// CheckBox鼠标按下事件
        /// </summary>
        private static void CheckBox_MouseDown(object sender, RoutedEventArgs e)
        {
            // Each guard returns quietly, so a check box without a JwUnionBoxItem in its Tag, or
            // whose item's Control is gone or does not point to a JwUnionBoxList, is ignored.
            if (sender is not JwUnionCheckBox rbtn)
            {
                return;
            }
            if (rbtn.Tag == null)
            {
                return;
            }
            if (rbtn.Tag is not JwUnionBoxItem item)
            {
                return;
            }
            if (item.Control == null)
            {
                return;
            }

            if (!item.Control.IsAlive)
            {
                return;
            }
            if (item.Control.Target is not JwUnionBoxList list)
            {
                return;
            }
            // The list's own ID is passed along, and OnCheckBoxMouseDown proceeds only when it
            // equals that instance's ID.
            list.OnCheckBoxMouseDown(list.ID, item);
        }

        /// <summary>
        /// ListBoxItem鼠标按下事件
        /// </summary>
        private static void ListBoxItem_MouseDown(object sender, RoutedEventArgs e)
        {
            // Unlike the check box handlers, the item is read from the container's Content rather
            // than from Tag.
            if (sender is not ListBoxItem li)
            {
                return;
            }
            if (li.Content == null)
            {
                return;
            }
            if (li.Content is not JwUnionBoxItem item)
            {
                return;
            }
            if (item.Control == null)
            {
                return;
            }
            if (!item.Control.IsAlive)
            {
                return;
            }
            if (item.Control.Target is not JwUnionBoxList list)
            {
                return;
            }
            // Records the pressed row's key so that a check change on that same row is forwarded
            // to the handlers.
            list.OnListBoxItemMouseDown(list.ID, item);
        }

        /// <summary>
        /// CheckBox选中事件
        /// </summary>
        private static void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Routes the Checked event of any JwUnionCheckBox to the list that owns its item,
            // using the same guards as CheckBox_MouseDown.
            if (sender is not JwUnionCheckBox rbtn)
            {
                return;
            }
            if (rbtn.Tag == null)
            {
                return;
            }
            if (rbtn.Tag is not JwUnionBoxItem item)
            {
                return;
            }
            if (item.Control == null)
            {
                return;
            }

            if (!item.Control.IsAlive)
            {
                return;
            }
            if (item.Control.Target is not JwUnionBoxList list)
            {
                return;
            }
            list.OnItemChecked(list.ID, item);
        }

        /// <summary>
        /// CheckBox取消选中事件
        /// </summary>
        private static void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Routes the Unchecked event to the owning list with the same guards as
            // CheckBox_Checked.
            if (sender is not JwUnionCheckBox rbtn)
            {
                return;
            }
            if (rbtn.Tag == null)
            {
                return;
            }
            if (rbtn.Tag is not JwUnionBoxItem item)
            {
                return;
            }
            if (item.Control == null)
            {
                return;
            }

            if (!item.Control.IsAlive)
            {
                return;
            }
            if (item.Control.Target is not JwUnionBoxList list)
            {
                return;
            }
            list.OnItemUnchecked(list.ID, item);
        }




        /// <summary>
        /// CheckBox取消选中事件
        /// </summary>
        private void OnItemUnchecked(string id, JwUnionBoxItem oItem)
        {
            try
            {
                // Unchecks made by a batch, such as ReplaceItems resetting IsChecked, are not
                // reported.
                if (IsChanging)
                {
                    return;
                }
                if (!id.Equals(ID))
                {
                    return;
                }

                // Only an uncheck of the last-pressed key is reported, so SetItemChecked or
                // UncheckItems on other keys raises no callback.
                if (oItem.Key == SelectItemKey)
                {
                    GetUncheckedHandler()?.Invoke(this, oItem.Key);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(OnItemUnchecked), ex);
            }
        }

        /// <summary>
        /// ListBoxItem鼠标按下事件
        /// </summary>
        private void OnListBoxItemMouseDown(string id, JwUnionBoxItem oItem)
        {
            try
            {
                if (!id.Equals(ID))
                {
                    return;
                }
                // The key stays recorded until another row or check box is pressed, so a later
                // programmatic check of this same key is also forwarded.
                SelectItemKey = oItem.Key;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(OnListBoxItemMouseDown), ex);
            }
        }

        /// <summary>
        /// CheckBox选中事件
        /// </summary>
        private void OnItemChecked(string id, JwUnionBoxItem oItem)
        {
            try
            {
                if (IsChanging)
                {
                    return;
                }
                // The same ID comparison as in the mouse-down handlers, made after the batch
                // check.
                if (!id.Equals(ID))
                {
                    return;
                }

                if (oItem.Key == SelectItemKey)
                {
                    // The item is marked selected before the caller's handler runs, so the handler
                    // already sees it selected.
                    oItem.SetSelected(true);
                    GetCheckedHandler()?.Invoke(this, oItem.Key);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(OnItemChecked), ex);
            }
        }

        /// <summary>
        /// CheckBox鼠标按下事件
        /// </summary>
        private void OnCheckBoxMouseDown(string id, JwUnionBoxItem oItem)
        {
            try
            {
                if (!id.Equals(ID))
                {
                    return;
                }
                // Same recording as OnListBoxItemMouseDown, for presses that land on the check box
                // itself.
                SelectItemKey = oItem.Key;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(OnCheckBoxMouseDown), ex);
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        private void ReleaseResources()
        {
            // Runs once per close, deferred by Release; every step sits in one try, so an
            // exception stops the remaining steps and is only logged.
            try
            {
                ((INotifyCollectionChanged)Items).CollectionChanged -= Items_CollectionChanged;
                if (boxSearch != null)
                {
                    boxSearch = null;
                }
                if (scrollVIre != null)
                {
                    scrollVIre.PreviewMouseWheel -= scrollVIre_PreviewMouseWheel;
                    scrollVIre = null;
                }

                if (dicItem != null)
                {
                    foreach (var key in dicItem.Keys)
                    {
                        // Both collections are walked because dicItem and DataOb are kept as two
                        // separate references to the items.
                        dicItem[key].ClearReferences();
                    }
                    dicItem.Clear();
                }
                if (DataOb != null)
                {
                    foreach (var item in DataOb)
                    {
                        item.ClearReferences();
                    }
                    DataOb.Clear();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(ReleaseResources), ex);
            }
        }

        private void UpdateItemStyle()
        {
            // Default uses LastLevel to choose between multiple selection with the last-level
            // style and single selection with the other style; Text is always single selection.
            // Other format values leave the mode and style unchanged.
            switch (SetStyle)
            {
                case TextFormat.Default:
                    {
                        if (LastLevel)
                        {
                            SelectionMode = SelectionMode.Multiple;
                            this.ItemContainerStyle = ResourceHelper.GetStyle("JwUnionBoxList_Item_LastLevel");
                        }
                        else
                        {
                            SelectionMode = SelectionMode.Single;
                            this.ItemContainerStyle = ResourceHelper.GetStyle("JwUnionBoxList_Item_UnLastLevel");

                        }
                        break;
                    }
                case TextFormat.Text:
                    {
                        SelectionMode = SelectionMode.Single;
                        this.ItemContainerStyle = ResourceHelper.GetStyle("JwUnionBoxList_Item_Text");
                        break;
                    }
            }
        }

        /// <summary>
        /// CheckBox选中事件
        /// </summary>
        private Action<JwUnionBoxList, string> checkedHandler;

        /// <summary>
        /// The checked handler is invoked from OnItemChecked with the list and the item's key.
        /// </summary>
        internal Action<JwUnionBoxList, string> GetCheckedHandler()
        {
            return checkedHandler;
        }

        internal void SetCheckedHandler(Action<JwUnionBoxList, string> value)
        {
            checkedHandler = value;
        }

        /// <summary>
        /// 选中事件
        /// </summary>
        internal Action<JwUnionBoxList, List<string>> Selected { get; set; }

        /// <summary>
        /// CheckBox取消选中事件
        /// </summary>
        private Action<JwUnionBoxList, string> uncheckedHandler;

        /// <summary>
        /// The unchecked handler is invoked from OnItemUnchecked with the list and the item's key.
        /// </summary>
        internal Action<JwUnionBoxList, string> GetUncheckedHandler()
        {
            return uncheckedHandler;
        }

        internal void SetUncheckedHandler(Action<JwUnionBoxList, string> value)
        {
            uncheckedHandler = value;
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        private Action mouseDoubleClickHandler;

        internal Action GetMouseDoubleClickHandler()
        {
            return mouseDoubleClickHandler;
        }

        /// <summary>
        /// Invoked on a double-click that lands on a ListBoxItem; the handler receives no item, so
        /// it has to read the selection itself.
        /// </summary>
        internal void SetMouseDoubleClickHandler(Action value)
        {
            mouseDoubleClickHandler = value;
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="dataList">数据</param>
        /// <param name="isChecked">是否选中复选框</param>
        internal void AddItems(List<JwUnionBoxItem> dataList, bool isChecked)
        {
            // IsChanging is raised under the lock before any cache work, and on the path that adds
            // items it is only cleared inside the InvokeHelper callback, so selection and
            // collection callbacks stay quiet until the rows are actually in DataOb.
            lock (th1Obj)
            {
                IsChanging = true;

                List<JwUnionBoxItem> _AddDataList = new List<JwUnionBoxItem>();
                // Items whose key is already cached are skipped, including repeats within the same
                // call: with B cached, the keys A, B, A add only the first A.
                foreach (JwUnionBoxItem item in dataList)
                {
                    if (!dicItem.ContainsKey(item.Key))
                    {
                        // The check state is set only on items actually added; a skipped duplicate
                        // keeps its value.
                        item.IsChecked = isChecked;
                        dicItem[item.Key] = item;
                        _AddDataList.Add(item);
                    }
                }
                // With nothing new to add, the flag is cleared at once and no callback is
                // scheduled.
                if (_AddDataList == null || _AddDataList.Count == 0)
                {
                    IsChanging = false;
                    return;
                }
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    try
                    {
                        // The new rows are appended in one call with a Reset notification instead
                        // of one Add notification per item.
                        DataOb.AddRange(_AddDataList, NotifyCollectionChangedAction.Reset);
                        IsChanging = false;
                        UpdateDataEmptyTip();
                    }
                    catch (Exception ex)
                    {
                        LogRegistry.Control.Error("添加数据2722", ex);
                    }
                }), "", 0);
            }
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="dataList">数据</param>
        internal void ReplaceItems(List<JwUnionBoxItem> dataList)
        {
            // The cache is cleared immediately, but DataOb is only changed later in the callback,
            // so a key lookup made in between finds nothing.
            lock (th1Obj)
            {
                IsChanging = true;
                dicItem.Clear();
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    try
                    {
                        // Existing rows are unchecked before they are reused, so no check state
                        // from the old data carries over to the new.
                        if (DataOb != null && DataOb.Count > 0)
                        {
                            foreach (JwUnionBoxItem item in DataOb)
                            {
                                item.IsChecked = false;
                            }
                        }
                        if (dataList == null || dataList.Count == 0)
                        {
                            DataOb.Clear();
                        }
                        else
                        {
                            if (DataOb.Count != dataList.Count)
                            {
                                // Resizes DataOb to match the new count while reusing rows. With 5
                                // rows and 3 new items, i is 2 and the rows at index 3 and 4 are
                                // removed; with 2 rows and 4 items, i is -2 and two rows built
                                // from items 2 and 3 are appended.
                                int i = DataOb.Count - dataList.Count;
                                if (i > 0)
                                {
                                    DataOb.RemoveRange(dataList.Count, i);
                                }
                                if (i < 0)
                                {
                                    List<JwUnionBoxItem> addItem = new List<JwUnionBoxItem>();
                                    for (int j = DataOb.Count; j < dataList.Count; j++)
                                    {
                                        addItem.Add(new JwUnionBoxItem(dataList[j].KeyValueItem));
                                    }
                                    DataOb.AddRange(addItem, NotifyCollectionChangedAction.Reset);
                                }
                            }
                            // Every row, kept or new, takes its content from the matching input
                            // item, so existing row objects stay on screen with new data.
                            for (int i = 0; i < dataList.Count; i++)
                            {
                                DataOb[i].CopyFrom(dataList[i]);
                            }
                            // The cache is rebuilt from DataOb after copying, so its keys are the
                            // rows' keys as they stand after CopyFrom.
                            foreach (JwUnionBoxItem item in DataOb)
                            {
                                dicItem[item.Key] = item;
                            }
                        }
                        IsChanging = false;
                        UpdateDataEmptyTip();
                    }
                    catch (Exception ex)
                    {
                        LogRegistry.Control.Error("更新数据2573", ex);
                    }
                }), "", 0);
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        internal void ClearItems()
        {
            // Unlike the batch methods this neither raises IsChanging nor goes through
            // InvokeHelper, so the clear runs on the calling thread and Items_CollectionChanged
            // updates the tip as well.
            lock (th1Obj)
            {
                dicItem.Clear();
                DataOb.Clear();
                UpdateDataEmptyTip();
            }
        }

        /// <summary>
        /// 更新属性：IsDisabled
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">新值</param>
        internal void SetItemDisabled(string key, bool value)
        {
            JwUnionBoxItem item;
            // An unknown key is ignored; the value is only assigned when it differs from the
            // current one.
            if (dicItem.TryGetValue(key, out item))
            {
                if (item.IsDisabled != value)
                {
                    item.IsDisabled = value;
                }
            }
        }

        /// <summary>
        /// 更新属性：IsChecked
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">新值</param>
        internal void SetItemChecked(string key, bool? value)
        {
            JwUnionBoxItem item;
            if (dicItem.TryGetValue(key, out item))
            {
                // The value is nullable, so null counts as a third state distinct from false and
                // is assigned like any other value.
                if (item.IsChecked != value)
                {
                    item.IsChecked = value;
                }
            }
        }

        /// <summary>
        /// 取消选中多项：each known key is unchecked as SetItemChecked(key, false) does.
        /// </summary>
        internal void UncheckItems(List<string> keyList)
        {
            // A null list does nothing; keys not in the cache are skipped by SetItemChecked.
            if (keyList == null)
            {
                return;
            }
            foreach (string key in keyList)
            {
                SetItemChecked(key, false);
            }
        }

        /// <summary>
        /// 边框是否显示
        /// </summary>
        internal void SetBorderVisible(bool visible)
        {
            // Toggles between a uniform 1-unit border and no border.
            BorderThickness = visible ? new Thickness(1) : new Thickness(0);
        }

        /// <summary>
        /// 选中样式：true applies the item style of the list's format (UpdateItemStyle), false
        /// leaves the items plain.
        /// </summary>
        internal void SelectedStyle(bool value)
        {
            if (value)
            {
                UpdateItemStyle();
            }
            else
            {
                // Clearing the container style makes items use the default ListBoxItem look; the
                // selection mode set earlier is left unchanged.
                ItemContainerStyle = null;
            }
        }

        /// <summary>
        /// 更新属性：IsSelected
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">新值</param>
        internal void SetItemSelected(string key, bool value)
        {
            JwUnionBoxItem item;
            // Writes the item's own IsSelected; unknown keys are ignored.
            if (dicItem.TryGetValue(key, out item))
            {
                if (item.IsSelected != value)
                {
                    item.IsSelected = value;
                }
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        /// <param name="key"></param>
        internal void SelectItem(string key)
        {
            JwUnionBoxItem oItem;
            if (dicItem.TryGetValue(key, out oItem))
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    // Setting SelectedItem goes through OnSelectionChanged, so Selected is raised
                    // unless a batch, the last-level rule or release suppresses it.
                    SelectedItem = oItem;
                }), "", 0);
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="key"></param>
        internal void RemoveItem(string key)
        {
            // Wraps the single key in a list so one removal path handles both cases.
            RemoveItems(new List<string>() { key });
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="keyList"></param>
        internal void RemoveItems(List<string> keyList)
        {
            lock (th1Obj)
            {
                // The flag stays up until the callback has removed every listed row, so the
                // selection changes caused by removing selected rows do not raise Selected.
                IsChanging = true;
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    try
                    {
                        foreach (string key in keyList)
                        {
                            JwUnionBoxItem oItem;
                            // Keys not in the cache are skipped, and each found row leaves both
                            // DataOb and the cache together.
                            if (dicItem.TryGetValue(key, out oItem))
                            {
                                DataOb.Remove(oItem);
                                dicItem.Remove(key);
                            }
                        }
                        IsChanging = false;
                        UpdateDataEmptyTip();
                    }
                    catch (Exception ex)
                    {
                        LogRegistry.Control.Error("删除数据3696", ex);
                    }
                }), "", 0);
            }
        }

        /// <summary>
        /// 枚举数据
        /// </summary>
        internal IEnumerable<JwUnionBoxItem> EnumerateItems()
        {
            // A lazy iterator: the check and the loop run when the caller starts enumerating, and
            // it yields every row in DataOb order, including rows hidden by the search filter.
            if (DataOb == null || DataOb.Count == 0)
            {
                yield break;
            }
            foreach (var item in DataOb)
            {
                yield return item;
            }
        }

        /// <summary>
        /// 正在释放
        /// </summary>
        private bool IsSelectionChanged
        {
            // Set by Release; once true, OnSelectionChanged returns at once, including for the
            // removals that ReleaseResources performs.
            get; set;
        }

        private void Release()
        {
            // Selection reporting stops immediately, while the clean-up itself waits until the
            // dispatcher is idle.
            IsSelectionChanged = true;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                ReleaseResources();
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }

    }
}
