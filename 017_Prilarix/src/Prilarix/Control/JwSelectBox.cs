/*
 * Shows a list of key/value items that the user can pick, search, reorder by dragging and delete
 * by clicking an image inside an item. Data reaches the one internal observable collection,
 * _ItemsSource, through SetItemsSource, SetDataSource, AddData, InsertData, the ItemsText string
 * or items placed straight into Items, and that collection is then bound as the base ItemsSource.
 * OnSelectionChanged copies the list's selection onto each item's IsSelected flag, and the query
 * methods read those flags, except in the Selected style, where every item counts as chosen. After
 * changes, BindAggregateDataListener recounts total and selected items into label properties and
 * queues the SelectedCountChanged and TotalCountChanged events. The
 * _InternalRefreshSource_IsInside flag mutes the collection listener during bulk loads so they
 * recount once, and _IsInside, set when the owning window closes, stops later recounts before the
 * template parts and items are released.
 */
using Prilarix.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Prilarix.Control
{
    /// <summary>
    /// Items come from one of two sources: Items filled directly before any binding, or
    /// _ItemsSource bound as base.ItemsSource. WPF lets only one be used at a time, which is why
    /// direct items are moved into _ItemsSource as soon as they appear.
    /// </summary>
    public class JwSelectBox : ListBox
    {
        // 065 SmartAddIdeaItem sets the list's selection mode through ListBox_Main: the box is the list.
        public ListBox ListBox_Main => this;

        /// <summary>
        /// 设置样式
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty = DependencyProperty.Register(
            "SetStyle", typeof(JwSelectBoxStyleTag), typeof(JwSelectBox),
            new FrameworkPropertyMetadata(JwSelectBoxStyleTag.CheckBox,
              FrameworkPropertyMetadataOptions.AffectsMeasure |
              FrameworkPropertyMetadataOptions.AffectsArrange |
              FrameworkPropertyMetadataOptions.AffectsParentMeasure |
              FrameworkPropertyMetadataOptions.AffectsParentArrange, SetStyleChangedCallback));

        /// <summary>
        /// Title
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
          nameof(Title), typeof(string), typeof(JwSelectBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// TitleControl
        /// </summary>
        public static readonly DependencyProperty TitleControlProperty = DependencyProperty.Register(
          nameof(TitleControl), typeof(FrameworkElement), typeof(JwSelectBox), new PropertyMetadata(null));

        /// <summary>
        /// 搜索框水印文字
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty = DependencyProperty.Register(
          nameof(SearchWatermark), typeof(string), typeof(JwSelectBox), new PropertyMetadata("搜索"));

        /// <summary>
        /// 是否显示搜索
        /// </summary>
        public static readonly DependencyProperty ShowSearchProperty = DependencyProperty.Register(
          nameof(ShowSearch), typeof(bool), typeof(JwSelectBox), new PropertyMetadata(false));

        /// <summary>
        /// 数据为空提示文字
        /// </summary>
        public static readonly DependencyProperty DataEmptyTipProperty = DependencyProperty.Register(
        "DataEmptyTip", typeof(string), typeof(JwSelectBox), new PropertyMetadata(ValueBoxes.String_数据为空));

        /// <summary>
        /// 统计选中项
        /// </summary>
        public static readonly DependencyProperty ShowCountProperty = DependencyProperty.Register(
        "ShowCount", typeof(bool), typeof(JwSelectBox), new PropertyMetadata(ValueBoxes.False));

        /// <summary>
        /// 置字符串样式Key:Value
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register(
          "ItemsText", typeof(string), typeof(JwSelectBox),
          new FrameworkPropertyMetadata(string.Empty,
            FrameworkPropertyMetadataOptions.AffectsMeasure |
            FrameworkPropertyMetadataOptions.AffectsArrange |
            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
            FrameworkPropertyMetadataOptions.AffectsParentArrange, ItemsTextChangedCallback));

        /// <summary>
        /// Horizontal Scroll Bar Visibility
        /// </summary>
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.Register(
            "HorizontalScrollBarVisibility",
            typeof(ScrollBarVisibility), typeof(JwSelectBox), new PropertyMetadata(ScrollBarVisibility.Disabled));

        /// <summary>
        /// Vertical Scroll Bar Visibility
        /// </summary>
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register(
            "VerticalScrollBarVisibility",
            typeof(ScrollBarVisibility), typeof(JwSelectBox), new PropertyMetadata(ScrollBarVisibility.Auto));

        /// <summary>
        /// 显示数据为空提示
        /// </summary>
        internal static readonly DependencyProperty ShowDataEmptyTipProperty = DependencyProperty.Register(
            nameof(ShowDataEmptyTip), typeof(bool), typeof(JwSelectBox), new PropertyMetadata(false));

        /// <summary>
        /// 选择项总数量
        /// </summary>
        public static readonly DependencyProperty CountTitleProperty = DependencyProperty.Register(
        "CountTitle", typeof(string), typeof(JwSelectBox), new PropertyMetadata("选择项"));

        /// <summary>
        /// 总数量
        /// </summary>
        internal static readonly DependencyProperty LabelTotalCountProperty = DependencyProperty.Register(
       nameof(LabelTotalCount), typeof(int), typeof(JwSelectBox), new PropertyMetadata(ValueBoxes.Int0));

        /// <summary>
        /// 数量
        /// </summary>
        private int _TotalCount;

        /// <summary>
        /// 已选中数量
        /// </summary>
        internal static readonly DependencyProperty LabelSelectedCountProperty = DependencyProperty.Register(
       nameof(LabelSelectedCount), typeof(int), typeof(JwSelectBox), new PropertyMetadata(ValueBoxes.Int0));

        /// <summary>
        /// ======类事件
        /// </summary>
        static JwSelectBox()
        {
            // 处理图片单击删除
            EventManager.RegisterClassHandler(typeof(Image), MouseDownEvent, new RoutedEventHandler(ImageMouseDown));
        }

        /// <summary>
        /// 设置 设置样式
        /// </summary>
        public JwSelectBoxStyleTag SetStyle { get => (JwSelectBoxStyleTag)GetValue(SetStyleProperty); set => SetValue(SetStyleProperty, value); }

        // 039 BatchEditPromotionCard's view sets the style as JwSelectType.
        public JwSelectBoxStyleTag JwSelectType { get => SetStyle; set => SetStyle = value; }

        // 039 BatchEditPromotionCard's view gives IgnoreSize; nothing reads it.
        public Size IgnoreSize { get; set; }

        /// <summary>
        /// 设置样式 设置请求
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private static void SetStyleChangedCallback(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            // The callback is registered only for JwSelectBox, so the cast holds. Each known tag
            // swaps ItemContainerStyle for a style resource looked up by name through
            // ResourceHelper.
            var control = a as JwSelectBox;
            JwSelectBoxStyleTag tag = (JwSelectBoxStyleTag)b.NewValue;
            switch (tag)
            {
                case JwSelectBoxStyleTag.Text:
                    control.ItemContainerStyle = ResourceHelper.GetStyle("JwSelectBoxText_ItemStyle");
                    break;
                case JwSelectBoxStyleTag.CheckBox:
                    control.ItemContainerStyle = ResourceHelper.GetStyle("JwSelectBoxCheckBox_ItemStyle");
                    break;
                case JwSelectBoxStyleTag.RadioButton:
                    control.ItemContainerStyle = ResourceHelper.GetStyle("JwSelectBoxRadioButton_ItemStyle");
                    break;
                case JwSelectBoxStyleTag.Selected:
                    control.ItemContainerStyle = ResourceHelper.GetStyle("JwSelectBoxSelected_ItemStyle");
                    break;
                // An unknown tag leaves the current container style in place. WPF only runs this
                // callback when the value changes, so a box left at the default CheckBox tag never
                // passes through here.
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置 Title
        /// </summary>
        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

        /// <summary>
        /// 设置 TitleControl
        /// </summary>
        public FrameworkElement TitleControl { get => (FrameworkElement)GetValue(TitleControlProperty); set => SetValue(TitleControlProperty, value); }

        /// <summary>
        /// 设置 搜索框提示文字
        /// </summary>
        public string SearchWatermark { get => (string)GetValue(SearchWatermarkProperty); set => SetValue(SearchWatermarkProperty, value); }

        /// <summary>
        /// 设置 Title搜索按钮模糊匹配
        /// </summary>
        public bool ShowSearch { get => (bool)GetValue(ShowSearchProperty); set => SetValue(ShowSearchProperty, value); }

        /// <summary>
        /// 设置 数据为空提示文字
        /// </summary>
        public string DataEmptyTip { get => (string)GetValue(DataEmptyTipProperty); set => SetValue(DataEmptyTipProperty, value); }

        /// <summary>
        /// 设置 统计选中项
        /// </summary>
        public bool ShowCount { get => (bool)GetValue(ShowCountProperty); set => SetValue(ShowCountProperty, value); }

        /// <summary>
        /// 选择项总数量
        /// </summary>
        public string CountTitle { get => (string)GetValue(CountTitleProperty); set => SetValue(CountTitleProperty, value); }

        /// <summary>
        /// 设置 字符串样式Key:Value
        /// </summary>
        public string ItemsText { get => (string)GetValue(ItemsTextProperty); set => SetValue(ItemsTextProperty, value); }

        /// <summary>
        /// ItemsText改变时回调
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private static void ItemsTextChangedCallback(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            JwSelectBox sb = a as JwSelectBox;
            if (sb == null)
            {
                return;
            }

            // Every change of ItemsText rebuilds the whole list. Setting it to an empty string
            // still runs the finally block in SetItemsText, which loads an empty list and so
            // empties the box.
            sb.SetItemsText();
        }

        /// <summary>
        /// Horizontal Scroll Bar Visibility
        /// </summary>
        public ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty);
            set => SetValue(HorizontalScrollBarVisibilityProperty, value);
        }

        /// <summary>
        /// Vertical Scroll Bar Visibility
        /// </summary>
        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty);
            set => SetValue(VerticalScrollBarVisibilityProperty, value);
        }

        /// <summary>
        /// 显示数据为空提示
        /// </summary>
        internal bool ShowDataEmptyTip { get => (bool)GetValue(ShowDataEmptyTipProperty); set => SetValue(ShowDataEmptyTipProperty, value); }

        /// <summary>
        /// 总数量
        /// </summary>
        internal int LabelTotalCount { get => (int)GetValue(LabelTotalCountProperty); set { SetValue(LabelTotalCountProperty, value); TotalCount = value; } }

        /// <summary>
        /// ItemsControl 数量
        /// </summary>
        public int TotalCount { get => _TotalCount; set => _TotalCount = value; }

        /// <summary>
        /// 已选中数量
        /// </summary>
        internal int LabelSelectedCount { get => (int)GetValue(LabelSelectedCountProperty); set { SetValue(LabelSelectedCountProperty, value); SelectedCount = value; } }

        /// <summary>
        /// ItemsControl 已选中数量
        /// </summary>
        public int SelectedCount { get; set; }

        /// <summary>
        /// SelectBox唯一Key
        /// </summary>
        public const string SelectedTag = "@";

        /// <summary>
        /// 搜索框
        /// </summary>
        private JwTextBoxSearch _TextBoxSearch;

        /// <summary>
        /// 列表滚动视图
        /// </summary>
        private JwScrollViewer _ScrollViewer;

        /// <summary>
        /// 模糊查询KEY
        /// </summary>
        private string _SearchKey;

        /// <summary>
        /// 数据集合
        /// </summary>
        private ObservableCollectionHelper<JwSelectBoxItem> _ItemsSource;

        /// <summary>
        /// 是否为内部刷新集合
        /// </summary>
        private bool _InternalRefreshSource = false;

        /// <summary>
        /// 控件唯一标识
        /// </summary>
        private string _ControlUid;

        /// <summary>
        /// 是否正在内部设置数据源
        /// </summary>
        private bool _InternalRefreshSource_IsInside = false;

        /// <summary>
        /// ======实例事件
        /// </summary>
        public JwSelectBox()
        {
            // _ItemsSource is created once here and never reassigned. The CollectionChanged
            // subscription therefore stays attached to the live collection until Dispose removes
            // it.
            _ItemsSource = new ObservableCollectionHelper<JwSelectBoxItem>();
            // The id is checked again in _OnDelete before an item is removed from this box.
            _ControlUid = MyGuid.NewGuid();
            _ItemsSource.CollectionChanged += ItemsSource_CollectionChanged;
            // These handlers together make up drag-to-reorder. Press records the item and the
            // point, move starts the drag once past a threshold, DragOver moves items live, and
            // release clears the press point. Every handler returns at once when AllowDrop is
            // false.
            PreviewMouseLeftButtonDown += JwSelectBox_PreviewMouseLeftButtonDown;
            PreviewMouseLeftButtonUp += JwSelectBox_PreviewMouseLeftButtonUp;
            PreviewMouseMove += JwSelectBox_PreviewMouseMove;
            DragOver += JwSelectBox_DragOver;
            Drop += JwSelectBox_Drop;
        }

        /// <summary>
        /// Drop
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwSelectBox_Drop(object a, DragEventArgs b)
        {
            try
            {
                if (!AllowDrop)
                {
                    return;
                }
                Point mousePos = b.GetPosition(this);
                HitTestResult hitTestResult = VisualTreeHelper.HitTest(this, mousePos);
                if (hitTestResult == null)
                {
                    return;
                }

                if (!(b.Data.GetData(typeof(JwSelectBoxItem)) is JwSelectBoxItem dragItem))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(JwSelectBox_Drop), ex);
            }
        }

        /// <summary>
        /// DragOver
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwSelectBox_DragOver(object a, DragEventArgs b)
        {
            try
            {
                if (!AllowDrop)
                {
                    return;
                }

                // The position is taken relative to this box, so the hit test finds the deepest
                // visual under the pointer inside the list.
                Point mousePos = b.GetPosition(this);
                HitTestResult hitTestResult = VisualTreeHelper.HitTest(this, mousePos);
                if (hitTestResult == null)
                {
                    return;
                }
                // Only a JwSelectBoxItem payload is handled, and DoDrag is what wraps one in the
                // DataObject. Drags from elsewhere that carry other data are ignored.
                if (!(b.Data.GetData(typeof(JwSelectBoxItem)) is JwSelectBoxItem dragItem))
                {
                    return;
                }

                // The hit visual is usually a text block or border inside the item template.
                // Climbing to the ListBoxItem reaches the container whose DataContext is the data
                // item.
                var listBoxItem = FindAncestor<ListBoxItem>(hitTestResult.VisualHit);
                if (listBoxItem == null)
                {
                    return;
                }

                if (!(listBoxItem.DataContext is JwSelectBoxItem target))
                {
                    return;
                }

                // While the pointer is still over the dragged item itself, nothing moves. Without
                // this check every DragOver event would try to move the item onto itself.
                if (target.Key == dragItem.Key)
                {
                    return;
                }

                //匹配被拖拽的元素
                JwSelectBoxItem source = null;
                // The dragged item is found by Key among the listed items. Items enumerates the
                // current view, so while a search filter hides the dragged item, no match is found
                // and nothing moves.
                foreach (var item in Items)
                {
                    if (((JwSelectBoxItem)item).Key == dragItem.Key)
                    {
                        source = (JwSelectBoxItem)item;
                        break;
                    }
                }

                if (source == null)
                {
                    return;
                }

                // Moving up, source lands just before target. When moving down, source takes
                // target's index and target shifts up by one, so source lands just after target.
                // Example: A,B,C,D with B dragged over D gives A,C,D,B.
                _ItemsSource.Move(_ItemsSource.IndexOf(source), _ItemsSource.IndexOf(target));

                // IsDraged is raised on a thread-pool thread, so handlers run off the UI thread
                // and after Move has returned. It fires once per DragOver step that moves an item,
                // not once per whole drag.
                Task.Run(() =>
                {
                    IsDraged?.Invoke();
                });
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(JwSelectBox_DragOver), ex);
            }
        }

        /// <summary>
        /// PreviewMouseMove
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwSelectBox_PreviewMouseMove(object a, System.Windows.Input.MouseEventArgs b)
        {
            // Each mouse move with the left button held calls DoDrag. DoDrag decides whether the
            // pointer has travelled far enough to start a drag.
            try
            {
                if (!AllowDrop)
                {
                    return;
                }
                if (Mouse.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }
                DoDrag();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(JwSelectBox_PreviewMouseMove), ex);
            }
        }

        /// <summary>
        /// PreviewMouseUp
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwSelectBox_PreviewMouseLeftButtonUp(object a, System.Windows.Input.MouseButtonEventArgs b)
        {
            try
            {
                if (!AllowDrop)
                {
                    return;
                }
                // Release resets the press point to (0,0). The next press sets it again before any
                // drag can start.
                _MouseDownPos = new Point();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(JwSelectBox_PreviewMouseLeftButtonUp), ex);
            }
        }

        /// <summary>
        /// PreviewMouseLeftButtonDown
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwSelectBox_PreviewMouseLeftButtonDown(object a, MouseButtonEventArgs b)
        {
            try
            {
                if (!AllowDrop)
                {
                    return;
                }
                // This is the start point for the 10-pixel threshold in DoDrag. A press off any
                // item leaves nothing to drag.
                _MouseDownPos = Mouse.GetPosition(this);
                // The dragged item is cleared on every press. A press on empty space or on the
                // scroll bar then leaves _DragItem null, and DoDrag refuses to start.
                _DragItem = null;
                HitTestResult hitTestResult = VisualTreeHelper.HitTest(this, _MouseDownPos);
                if (hitTestResult == null)
                {
                    return;
                }

                var listBoxItem = FindAncestor<ListBoxItem>(hitTestResult.VisualHit);
                if (listBoxItem == null)
                {
                    return;
                }

                // If the container holds something other than a JwSelectBoxItem, the cast yields
                // null and no drag can start from this press.
                var dragItem = listBoxItem.DataContext as JwSelectBoxItem;
                _DragItem = dragItem;
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(JwSelectBox_PreviewMouseLeftButtonDown), ex);
            }
        }

        /// <summary>
        /// 拖拽
        /// </summary>
        private void DoDrag()
        {
            try
            {
                if (!AllowDrop)
                {
                    return;
                }
                if (Mouse.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }
                // A drag starts only once the pointer has moved 10 or more pixels on either axis.
                // For a press at (100,50), a move to (105,58) returns here, while a move to
                // (112,50) gives an X gap of 12 and goes on.
                var MouseUpPos = Mouse.GetPosition(this);
                if (Math.Abs(_MouseDownPos.X - MouseUpPos.X) < 10 && Math.Abs(_MouseDownPos.Y - MouseUpPos.Y) < 10)
                {
                    return;
                }
                if (_DragItem == null)
                {
                    return;
                }
                // The pointer must still be over some item when the threshold is crossed. Leaving
                // the list sideways before that cancels the drag for this move.
                HitTestResult hitTestResult = VisualTreeHelper.HitTest(this, MouseUpPos);
                if (hitTestResult == null)
                {
                    return;
                }

                var listBoxItem = FindAncestor<ListBoxItem>(hitTestResult.VisualHit);
                if (listBoxItem == null)
                {
                    return;
                }

                // The payload is the pressed _DragItem, even when the pointer has since moved
                // over another item.
                if (!(listBoxItem.DataContext is JwSelectBoxItem))
                {
                    return;
                }
                DataObject data = new DataObject(_DragItem);
                // DoDragDrop blocks until the drop ends. While it runs, this box's DragOver
                // handler receives the payload and reorders items as the pointer passes over them.
                DragDrop.DoDragDrop(this, data, DragDropEffects.Move);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(DoDrag), ex);
            }
        }

        /// <summary>
        /// 查找指定类型的父级元素
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="a"></param>
        /// <returns></returns>
        private T FindAncestor<T>(DependencyObject a) where T : class
        {
            try
            {
                // The walk checks the starting element itself before its parents and returns null
                // on reaching the root. Any exception thrown while climbing is logged and treated
                // the same as not found.
                while (a != null)
                {
                    if (a is T ancestor)
                    {
                        return ancestor;
                    }
                    a = VisualTreeHelper.GetParent(a);
                }
                return null;
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(FindAncestor), ex);
                return null;
            }
        }

        /// <summary>
        /// 当前按下的控件
        /// </summary>
        private JwSelectBoxItem _DragItem { get; set; }

        /// <summary>
        /// 鼠标按下时点
        /// </summary>
        private Point _MouseDownPos { get; set; }

        /// <summary>
        /// 已删除选择项
        /// </summary>
        public event Action<JwSelectBox,JwSelectBoxItem> DeleteItem;

        /// <summary>
        /// 已选择
        /// </summary>
        public event Action<JwSelectBoxItem> Selected;

        /// <summary>
        /// 已取消选择
        /// </summary>
        public event Action<JwSelectBoxItem> Unselected;

        /// <summary>
        /// 自定义过滤
        /// </summary>
        public Func<string, List<JwSelectBoxItem>> CustomFilterDelegate;

        /// <summary>
        /// 应用模板时调用
        /// </summary>
        public override void OnApplyTemplate()
        {
            // A template can be applied more than once. The old scroll viewer is unhooked first so
            // the wheel handler is never attached twice to the same part.
            base.OnApplyTemplate();
            if (_TextBoxSearch != null)
            {
                _TextBoxSearch = null;
            }
            if (_ScrollViewer != null)
            {
                _ScrollViewer.PreviewMouseWheel -= _ScrollViewer_PreviewMouseWheel;
                _ScrollViewer = null;
            }

            // Both named parts are optional. If the template lacks TextBoxSearch, searching is
            // never wired, and if it lacks ListBoxScrollViewer, wheel blocking is skipped.
            _TextBoxSearch = GetTemplateChild("TextBoxSearch") as JwTextBoxSearch;
            _ScrollViewer = GetTemplateChild("ListBoxScrollViewer") as JwScrollViewer;

            if (_TextBoxSearch != null)
            {
                // Assignment, not +=, so the search box calls exactly this box's Search, replacing
                // any earlier handler.
                _TextBoxSearch.SearchEvent = Search;
            }
            if (_ScrollViewer != null)
            {
                _ScrollViewer.PreviewMouseWheel += _ScrollViewer_PreviewMouseWheel;
            }

            // Recounting here makes the empty tip and the count labels match whatever data was
            // loaded before the template existed.
            BindAggregateDataListener();

            //处理窗体关闭
            Window win = Window.GetWindow(this);
            if (win != null)
            {
                win.Closed += Win_Closed;
            }
        }

        /// <summary>
        /// 窗体关闭时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Win_Closed(object sender, EventArgs e)
        {
            // The handler unhooks itself before releasing resources, so the closed window does not
            // keep a reference to the box through its Closed event.
            Window win = Window.GetWindow(this);
            if (win != null)
            {
                win.Closed -= Win_Closed;
            }
            Dispose();
        }

        /// <summary>
        /// 处理删除事件
        /// </summary>
        /// <param name="aControlUid"></param>
        /// <param name="aItem"></param>
        private void _OnDelete(string aControlUid, JwSelectBoxItem aItem)
        {
            // ImageMouseDown always passes the box's own id, so this check only blocks calls that
            // name a different box.
            if (_ControlUid != aControlUid)
            {
                return;
            }
            // Only items still in the collection are removed, so DeleteItem fires once per
            // removal. Removing the item raises CollectionChanged, and that recounts the labels
            // through ItemsSource_CollectionChanged.
            if (_ItemsSource.Contains(aItem))
            {
                _ItemsSource.Remove(aItem);
                DeleteItem?.Invoke(this, aItem);
            }
        }

        /// <summary>
        /// 屏蔽方向键
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The four arrow keys are marked handled before ListBox sees them, so the keyboard
            // cannot move focus or selection between items. All other keys keep the normal ListBox
            // behaviour.
            if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 处理滚动
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void _ScrollViewer_PreviewMouseWheel(object a, MouseWheelEventArgs b)
        {
            try
            {
                // When vertical scrolling is turned off, the preview wheel event is marked handled
                // so the scroll viewer does not scroll. Events already handled by a child are left
                // alone.
                if (VerticalScrollBarVisibility == ScrollBarVisibility.Disabled && !b.Handled)
                {
                    b.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(_ScrollViewer_PreviewMouseWheel), ex);
            }
        }

        /// <summary>
        /// 重写处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            // A Reset with items present but no bound source means items were placed straight into
            // Items, for example in markup. They are moved into _ItemsSource. The Items.Clear
            // inside that move raises another Reset with zero items, so this does not recurse.
            if (e.Action == NotifyCollectionChangedAction.Reset && Items.Count > 0 && base.ItemsSource == null)
            {
                SetDataSourceInner();
            }
        }

        /// <summary>
        /// 集合刷新
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void ItemsSource_CollectionChanged(object a, NotifyCollectionChangedEventArgs b)
        {
            try
            {
                // During SetItemsSource, AddData and InsertData the flag is set, so the many
                // change events of a bulk load do not each recount. Those methods recount once in
                // their finally blocks.
                if (_InternalRefreshSource_IsInside)
                {
                    return;
                }
                BindAggregateDataListener();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(ItemsSource_CollectionChanged), ex);
            }
        }

        /// <summary>
        /// 当选择列表发生变化时调用
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // While Search refreshes the filter, selection changes caused by items entering or
            // leaving the view are ignored. Item flags stay unchanged, no Selected or Unselected
            // events fire, and skipping base.OnSelectionChanged also suppresses the routed
            // SelectionChanged event.
            if (_InternalRefreshSource)
            {
                return;
            }
            List<JwSelectBoxItem> selectListBoxItems = new List<JwSelectBoxItem>();

            //处理标记选择集合
            foreach (var item in e.AddedItems)
            {
                if (item is JwSelectBoxItem itme)
                {
                    //处理选择
                    if (!itme.IsSelected)
                    {
                        itme.IsSelected = true;
                    }
                    selectListBoxItems.Add(itme);
                }
            }

            //处理取消选择的
            List<JwSelectBoxItem> unselectListBoxItems = new List<JwSelectBoxItem>();
            foreach (var item in e.RemovedItems)
            {
                if (item is JwSelectBoxItem itme)
                {
                    //处理取消选择
                    if (itme.IsSelected)
                    {
                        itme.IsSelected = false;
                    }
                    unselectListBoxItems.Add(itme);
                }
            }

            //触发选择事件
            foreach (var item in selectListBoxItems)
            {
                Selected?.Invoke(item);
            }
            //触发未选择事件
            foreach (var item in unselectListBoxItems)
            {
                Unselected?.Invoke(item);
            }

            // The recount runs before the routed event is raised, so SelectionChanged handlers
            // that read the count labels see the new totals.
            BindAggregateDataListener();
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// 处理图像鼠标按下
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private static void ImageMouseDown(object a, RoutedEventArgs b)
        {
            try
            {
                // The static constructor registered this as a class handler for every Image in the
                // application, so it runs for images anywhere. It acts only when the image's Tag
                // is a JwSelectBoxItem that points back to a live box.
                if (!(a is Image image))
                {
                    return;
                }

                if (image.Tag == null)
                {
                    return;
                }

                JwSelectBoxItem item = image.Tag as JwSelectBoxItem;
                if (item == null)
                {
                    return;
                }
                if (item.Control == null)
                {
                    return;
                }
                // Control is a WeakReference set when an item enters a box, so an item can reach
                // its box without keeping it alive. Once the box has been collected, the click
                // does nothing.
                if (!item.Control.IsAlive)
                {
                    return;
                }

                if (!(item.Control.Target is JwSelectBox control))
                {
                    return;
                }

                // The delete runs on the box that owns the item, which is found through the item
                // itself rather than through the image's place in the visual tree.
                control._OnDelete(control._ControlUid, item);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(ImageMouseDown), ex);
            }
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="aKey"></param>
        private void Search(string aKey)
        {
            // The custom filter receives aKey untrimmed, while the built-in filter uses the
            // trimmed copy stored in _SearchKey.
            _SearchKey = aKey.Trim();
            if (CustomFilterDelegate != null)
            {
                // With a custom filter, its result replaces the data source entirely through
                // SetItemsSource. Keys are assigned and duplicates dropped as for any load, and
                // the previous items leave _ItemsSource.
                List<JwSelectBoxItem> _FilterResult = CustomFilterDelegate.Invoke(aKey);

                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    SetDataSource(_FilterResult);
                }, "", 0);

                return;
            }

            // The built-in filter works on the view of the bound source. Before any data has been
            // bound, searching does nothing.
            if (base.ItemsSource == null)
            {
                return;
            }

            // The flag makes OnSelectionChanged ignore selection changes caused by the view
            // refresh that follows. It is cleared again right after the refresh call.
            _InternalRefreshSource = true;
            InvokeHelper.InvokeOnCheck(this, () =>
            {
                // This is the default view of _ItemsSource, the same view the ListBox displays.
                // Each search reassigns the filter and re-runs it over every item.
                System.Windows.Data.CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(base.ItemsSource);
                view.Filter = SearchFilter;
                view.Refresh();
            }, "", 0);

            _InternalRefreshSource = false;
            // The recount reads _ItemsSource, not the filtered view, so the total and selected
            // counts do not shrink while a search hides items.
            BindAggregateDataListener();
        }

        /// <summary>
        /// 模糊查询过滤
        /// </summary>
        /// <param name="aObject"></param>
        /// <returns></returns>
        private bool SearchFilter(object aObject)
        {
            // An empty or whitespace-only search, which Trim turns into an empty string, shows
            // every item.
            if (string.IsNullOrEmpty(_SearchKey))
            {
                return true;
            }

            // Matching is a case-insensitive substring test on Value only. The key "App" becomes
            // "app", so "Apple Pie" is shown and "Banana" is hidden. An item whose Value is null
            // is hidden whenever the key is not empty.
            string Key = _SearchKey.ToLower();

            JwSelectBoxItem item = aObject as JwSelectBoxItem;
            if (item == null)
            {
                return false;
            }

            if (item.Value != null)
            {
                if (item.Value.ToString().ToLower().Contains(Key))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 比较数据
        /// </summary>
        private void BindAggregateDataListener()
        {
            try
            {
                // After Dispose has started, no recount is done. The finally block still runs
                // after these early returns, so the count events are queued on every call and
                // report the last stored counts.
                if (_IsInside)
                {
                    return;
                }

                // During a bulk load the recount is postponed. The loading method clears the flag
                // first and then calls back in.
                if (_InternalRefreshSource_IsInside)
                {
                    return;
                }

                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                 {
                     // An empty collection shows the empty-data tip and sets both counts to zero.
                     if (_ItemsSource == null || _ItemsSource.Count == 0)
                     {
                         ShowDataEmptyTip = true;
                         LabelSelectedCount = 0;
                         LabelTotalCount = 0;
                     }
                     else
                     {
                         ShowDataEmptyTip = false;
                         // The LabelTotalCount and LabelSelectedCount setters also copy their
                         // values into TotalCount and SelectedCount, and those plain properties
                         // are what RunAggregateTask reports. With 5 items, 2 of them selected,
                         // the events carry (2, 5) and (5).
                         LabelTotalCount = _ItemsSource.Count;

                         //统计选中条数
                         int SelectedCount = 0;
                         foreach (var item in _ItemsSource)
                         {
                             // Counting reads the item flags over all items, including those
                             // hidden by a search.
                             if (item.IsSelected)
                             {
                                 System.Threading.Interlocked.Increment(ref SelectedCount);
                             }
                         }
                         LabelSelectedCount = SelectedCount;
                     }
                 }), nameof(BindAggregateDataListener), 0);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(BindAggregateDataListener), ex);
            }
            finally
            {
                //主线程异步调用
                InvokeHelper.BeginInvoke(this, new Action(() =>
                 {
                     RunAggregateTask();
                 }), nameof(BindAggregateDataListener));
            }
        }

        /// <summary>
        /// 统计任务
        /// </summary>
        private void RunAggregateTask()
        {
            // Both events use the stored counts, so they report whatever the latest recount set,
            // even when that recount was skipped.
            SelectedCountChanged?.Invoke(SelectedCount, TotalCount);
            TotalCountChanged?.Invoke(TotalCount);
        }

        /// <summary>
        /// 根据字符串设置数据源
        /// </summary>
        private void SetItemsText()
        {
            // The lists start empty and are loaded in finally, so an empty string, a parse error
            // or a partial parse always replaces the old items with what was parsed so far.
            List<JwSelectBoxItem> items = new List<JwSelectBoxItem>();
            List<string> selectedKeys = new List<string>();
            try
            {
                if (string.IsNullOrEmpty(ItemsText))
                {
                    return;
                }

                // Entries are split on a separator taken from the string table, and empty entries
                // are dropped.
                string[] texts = ItemsText.Split(new string[] { Strings.StringTable.GetText(6846) }, StringSplitOptions.RemoveEmptyEntries);
                if (texts == null || texts.Length == 0)
                {
                    return;
                }

                for (int i = 0; i < texts.Length; i++)
                {
                    string text = texts[i];
                    bool isSelected = false;
                    // An entry that begins with a marker from the string table is marked selected.
                    // Only the first character is then removed before the entry is parsed.
                    if (text.StartsWith(Strings.StringTable.GetText(16442)))
                    {
                        isSelected = true;
                        text = text.Remove(0, 1);
                    }

                    // An entry "k:v" gives Key k and Value v. An entry with no colon gives the
                    // whole text as Value and its position among the parsed items as Key. In
                    // "a:b:c" the key is a, the value is b and c is lost.
                    string[] pair = text.Split(':');
                    if (pair != null && pair.Length != 0)
                    {
                        JwSelectBoxItem item = new JwSelectBoxItem();
                        if (pair.Length == 1)
                        {
                            // Auto keys can clash with explicit ones. For entries "1:One" then
                            // "Two", the second gets key "1", and SetItemsSource then drops it as
                            // a duplicate.
                            string key = items.Count.ToString();
                            item.Value = pair[0];
                            item.Key = key;
                        }
                        else
                        {
                            item.Value = pair[1];
                            item.Key = pair[0];
                        }

                        if (isSelected)
                        {
                            selectedKeys.Add(item.Key);
                        }
                        items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(SetItemsText), ex);
            }
            finally
            {
                // Selection is applied after loading because SetSelectedByKey only touches items
                // already in _ItemsSource. It also clears the flag on every item whose key is not
                // listed.
                SetItemsSource(items);
                SetSelectedByKey(selectedKeys.ToArray());
            }
        }

        /// <summary>
        /// 将直接添加的项目转为数据源
        /// </summary>
        private void SetDataSourceInner()
        {
            List<JwSelectBoxItem> items = new List<JwSelectBoxItem>();
            List<string> selectedKeys = new List<string>();
            try
            {
                if (Items == null || Items.Count == 0)
                {
                    return;
                }

                foreach (var obj in Items)
                {
                    if (obj is JwSelectBoxItem item)
                    {
                        // Items with no key get their position among the items collected so far,
                        // the same rule SetItemsSource uses.
                        if (string.IsNullOrEmpty(item.Key))
                        {
                            item.Key = items.Count.ToString();
                        }
                        if (item.IsSelected)
                        {
                            selectedKeys.Add(item.Key);
                        }
                        items.Add(item);
                    }
                }
                // WPF refuses to set ItemsSource while Items holds directly added entries, so
                // Items must be emptied before SetItemsSource binds _ItemsSource.
                Items.Clear();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(SetDataSourceInner), ex);
            }
            finally
            {
                SetItemsSource(items);
                SetSelectedByKey(selectedKeys.ToArray());
            }
        }

        /// <summary>
        /// 销毁资源
        /// </summary>
        private void Dispose()
        {
            // Setting the flag at once stops any further recount. The actual teardown waits for
            // application idle, after the window's closing work has run.
            _IsInside = true;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    // Unhooking first means the Clear below raises no recount through
                    // ItemsSource_CollectionChanged.
                    _ItemsSource.CollectionChanged -= ItemsSource_CollectionChanged;
                    if (_TextBoxSearch != null)
                    {
                        _TextBoxSearch = null;
                    }
                    if (_ScrollViewer != null)
                    {
                        _ScrollViewer.PreviewMouseWheel -= _ScrollViewer_PreviewMouseWheel;
                        _ScrollViewer = null;
                    }

                    if (_ItemsSource != null)
                    {
                        foreach (var item in _ItemsSource)
                        {
                            // Each item's state is reset before the collection is emptied, because
                            // the same item objects may still be held by the code that supplied
                            // them.
                            item.ResetState();
                        }
                        _ItemsSource.Clear();
                    }
                }
                catch (Exception ex)
                {
                    Logging.LogHolder.Control.Error(nameof(Dispose), ex);
                }
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// 集合类型转换
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="a">需转换的值</param>
        private T Convert<T>(object a)
        {
            // Null or an empty string gives default(T). A failed conversion also gives default(T)
            // instead of throwing, so Convert<int>("12") is 12, while "abc" and "" are both 0.
            if (a == null || a.ToString() == "")
            {
                return default(T);
            }

            try
            {
                return (T)System.Convert.ChangeType(a, typeof(T));
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// 设置选中 Key 集合
        /// </summary>
        /// <param name="aKeyList"></param>
        public void SetSelectedByKey(params string[] aKeyList)
        {
            // This replaces the selection rather than adding to it. Every item's flag becomes true
            // only if its key is listed, so a null or empty list clears all flags. Counts are not
            // refreshed by this method.
            foreach (var item in _ItemsSource)
            {
                if (item == null)
                {
                    continue;
                }
                bool isSelected = false;
                if (aKeyList != null)
                {
                    for (int i = 0; i < aKeyList.Length; i++)
                    {
                        // The comparison is an exact, case-sensitive string match against the
                        // item's key.
                        if (string.Equals(aKeyList[i], item.Key?.ToString()))
                        {
                            isSelected = true;
                            break;
                        }
                    }
                }
                item.IsSelected = isSelected;
            }
        }

        /// <summary>
        /// 获取选中 Key 集合
        /// </summary>
        public List<string> GetSelectedKeys()
        {
            List<string> SelectedKeyList = new List<string>();
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    // In the Selected style every listed item counts as chosen, whatever its flag
                    // says. Results follow the collection order, including any reordering done by
                    // dragging.
                    if (SetStyle == JwSelectBoxStyleTag.Selected)
                    {
                        SelectedKeyList.Add(item.Key);
                    }
                    else
                    {
                        if (item.IsSelected)
                        {
                            SelectedKeyList.Add(item.Key);
                        }
                    }
                }
            }
            return SelectedKeyList;
        }

        /// <summary>
        /// 获取选中 Key 集合
        /// </summary>
        public List<T> GetSelectedKeys<T>()
        {
            List<T> SelectedKeyList = new List<T>();
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    if (SetStyle == JwSelectBoxStyleTag.Selected)
                    {
                        // Each key goes through Convert, so a key that cannot become T is added as
                        // default(T) rather than skipped.
                        SelectedKeyList.Add(Convert<T>(item.Key));
                    }
                    else
                    {
                        if (item.IsSelected)
                        {
                            SelectedKeyList.Add(Convert<T>(item.Key));
                        }
                    }
                }
            }
            return SelectedKeyList;
        }

        /// <summary>
        /// 检查Key 是否还在控件中
        /// </summary>
        /// <param name="aKey"></param>
        public bool IsContainsSelectedKey(object aKey)
        {
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    if (SetStyle == JwSelectBoxStyleTag.Selected)
                    {
                        // Key is a string, so Equals only matches a string argument with the same
                        // characters. Passing the number 3 for key "3" returns false.
                        if (!item.Key.Equals(aKey))
                        {
                            continue;
                        }
                        return true;
                    }
                    else
                    {
                        // Outside the Selected style, only flagged items are compared, so an
                        // unselected item with a matching key still gives false.
                        if (item.IsSelected)
                        {
                            if (item.Key.Equals(aKey))
                            {
                                return true;
                            }
                            continue;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 获取选中 值 集合
        /// </summary>
        public List<string> GetSelectedValues()
        {
            List<string> SelectedValueList = new List<string>();
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    if (SetStyle == JwSelectBoxStyleTag.Selected)
                    {
                        SelectedValueList.Add(item.Value);
                    }
                    else
                    {
                        if (item.IsSelected)
                        {
                            SelectedValueList.Add(item.Value);
                        }
                    }
                }
            }
            return SelectedValueList;
        }

        /// <summary>
        /// 获取选中 项目 集合
        /// </summary>
        public List<JwSelectBoxItem> GetSelectedItems()
        {
            List<JwSelectBoxItem> values = new List<JwSelectBoxItem>();
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    if (SetStyle == JwSelectBoxStyleTag.Selected)
                    {
                        values.Add(item);
                    }
                    else
                    {
                        if (item.IsSelected)
                        {
                            values.Add(item);
                        }
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// 获取选择列表
        /// </summary>
        public List<KeyValueItem> GetSelectedKeyValueItems()
        {
            var Events = GetSelectedItems();
            // With nothing selected this returns null, not an empty list, so callers must check
            // for null.
            if (Events == null || Events.Count == 0)
            {
                return null;
            }
            return Events.Select(c => c.KeyValueItem).ToList();
        }

        /// <summary>
        /// 获取 项目 集合
        /// </summary>
        public List<JwSelectBoxItem> GetItems()
        {
            List<JwSelectBoxItem> values = new List<JwSelectBoxItem>();
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    values.Add(item);
                }
            }
            return values;
        }

        /// <summary>
        /// 获取选择列表
        /// </summary>
        public List<KeyValueItem> GetKeyValueItems()
        {
            var Events = GetItems();
            if (Events == null || Events.Count == 0)
            {
                // As with the selected variant, an empty box yields null rather than an empty
                // list.
                return null;
            }
            return Events.Select(c => c.KeyValueItem).ToList();
        }

        /// <summary>
        /// 获取 Key 集合
        /// </summary>
        public List<object> GetItemsKeys()
        {
            List<object> KeyList = new List<object>();
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    KeyList.Add(item.Key);
                }
            }
            return KeyList;
        }

        /// <summary>
        /// 获取 Key 集合
        /// </summary>
        public List<T> GetItemsKeys<T>()
        {
            List<T> KeyList = new List<T>();
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    KeyList.Add(Convert<T>(item.Key));
                }
            }
            return KeyList;
        }

        /// <summary>
        /// 获取 Key  首个
        /// </summary>
        public object GetItemsKey()
        {
            // This is the first item's key in list order, whatever the selection.
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    return item.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取 Key  首个
        /// </summary>
        public T GetItemsKey<T>()
        {
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    return Convert<T>(item.Key);
                }
            }
            return default;
        }

        /// <summary>
        /// 获取选中 Key 首个
        /// </summary>
        public string GetSelectedKey()
        {
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    // In the Selected style the first listed item is returned. Otherwise the first
                    // flagged item in list order is returned, or null when none is flagged.
                    if (SetStyle == JwSelectBoxStyleTag.Selected)
                    {
                        return item.Key;
                    }
                    else
                    {
                        if (item.IsSelected)
                        {
                            return item.Key;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取选中 Key 首个
        /// </summary>
        public T GetSelectedKey<T>()
        {
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    // Same rule as GetSelectedKey, with the key converted through Convert, so a
                    // failed conversion returns default(T).
                    if (SetStyle == JwSelectBoxStyleTag.Selected)
                    {
                        return Convert<T>(item.Key);
                    }
                    else
                    {
                        if (item.IsSelected)
                        {
                            return Convert<T>(item.Key);
                        }
                    }
                }
            }
            return default;
        }

        /// <summary>
        /// 获取 值 集合
        /// </summary>
        public List<string> GetItemsValues()
        {
            List<string> values = new List<string>();
            foreach (var item in _ItemsSource)
            {
                if (item != null)
                {
                    values.Add(item.Value);
                }
            }
            return values;
        }

        /// <summary>
        /// 设置 数据源
        /// </summary>
        public IEnumerable<JwSelectBoxItem> ItemsSource { get => _ItemsSource; set => SetItemsSource(value); }

        /// <summary>
        /// 设置 字典数据源数据
        /// </summary>
        public void SetDataSource(IEnumerable<JwSelectBoxItem> aDataSource)
        {
            SetItemsSource(aDataSource);
        }

        /// <summary>
        /// 设置 字典数据源数据
        /// </summary>
        public void SetDataSource(List<KeyValueItem> aKvList)
        {
            List<JwSelectBoxItem> Items = new List<JwSelectBoxItem>();
            // Null and empty input both end with an empty box. Passing an empty list rather than
            // null keeps the load on the same path as a real list.
            if (aKvList == null || aKvList.Count == 0)
            {
                SetItemsSource(Items);
                return;
            }
            foreach (var item in aKvList)
            {
                // Each KeyValueItem is wrapped in a new JwSelectBoxItem, so the selection state
                // starts from whatever that constructor sets.
                JwSelectBoxItem tem = new JwSelectBoxItem(item, null);
                Items.Add(tem);
            }
            SetItemsSource(Items);
        }

        /// <summary>
        /// 清除数据源数据
        /// </summary>
        public void ClearDataSource()
        {
            SetItemsSource(null);
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="aItemsSource"></param>
        public void SetItemsSource(IEnumerable<JwSelectBoxItem> aItemsSource)
        {
            try
            {
                // The flag is raised before any change so the collection events from Clear or
                // ReplaceRange do not recount one by one. The finally block lowers it and recounts
                // once.
                _InternalRefreshSource_IsInside = true;

                if (aItemsSource == null)
                {
                    // The return still runs the finally block, so a null source binds the empty
                    // collection and recounts to show the empty tip.
                    _ItemsSource.Clear();
                    return;
                }

                //去重
                Dictionary<string, bool> tempkeys = new Dictionary<string, bool>();
                List<JwSelectBoxItem> tempItems = new List<JwSelectBoxItem>();
                foreach (var item in aItemsSource)
                {
                    // Missing keys become the count of items kept so far, and the passed-in items
                    // are changed in place. Keys null, "a", null become "0", "a", "2".
                    if (string.IsNullOrEmpty(item.Key))
                    {
                        item.Key = tempItems.Count.ToString();
                    }

                    // The first item with a given key wins and later ones are dropped. Keys "1"
                    // then null give the second item the auto key "1", so it is dropped as a
                    // duplicate.
                    if (!tempkeys.ContainsKey(item.Key))
                    {
                        tempkeys[item.Key] = true;
                        // Only kept items get the weak back-reference that ImageMouseDown follows
                        // to find the owning box.
                        item.Control = new WeakReference(this);
                        tempItems.Add(item);
                    }
                }
                // The kept items go to ReplaceRange in a single call, so the bound collection
                // object stays the same across loads.
                _ItemsSource.ReplaceRange(tempItems);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(SetItemsSource), ex);
            }
            finally
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The base source is bound only once. Later loads change the same collection,
                    // so the ListBox binding and the search view stay attached.
                    if (base.ItemsSource == null)
                    {
                        base.ItemsSource = _ItemsSource;
                    }
                }, "", 0);

                _InternalRefreshSource_IsInside = false;
                BindAggregateDataListener();
            }
        }

        /// <summary>
        /// 添加数据源
        /// </summary>
        /// <param name="aItemsSource"></param>
        public void AddData(List<JwSelectBoxItem> aItemsSource)
        {
            try
            {
                // Returning here still runs the finally block, which binds the collection if
                // needed and recounts.
                if (aItemsSource == null || aItemsSource.Count == 0)
                {
                    return;
                }

                _InternalRefreshSource_IsInside = true;

                List<JwSelectBoxItem> tempItems = new List<JwSelectBoxItem>();
                foreach (var item in aItemsSource)
                {
                    // Unlike SetItemsSource, there is no duplicate check against items already
                    // present, and auto keys count from zero within this batch. A box holding keys
                    // "0" and "1" that gains two keyless items ends with those keys twice.
                    if (string.IsNullOrEmpty(item.Key))
                    {
                        item.Key = tempItems.Count.ToString();
                    }
                    item.Control = new WeakReference(this);
                    tempItems.Add(item);
                }
                // Added items join the end of the collection with a Reset notification. The
                // listener ignores it because the flag is raised, and the finally block recounts
                // instead.
                _ItemsSource.AddRange(tempItems, NotifyCollectionChangedAction.Reset);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(AddData), ex);
            }
            finally
            {
                if (base.ItemsSource == null)
                {
                    base.ItemsSource = _ItemsSource;
                }

                _InternalRefreshSource_IsInside = false;
                BindAggregateDataListener();
            }
        }

        /// <summary>
        /// 插入数据源
        /// </summary>
        /// <param name="aItemsSource"></param>
        /// <param name="aIndex"></param>
        public void InsertData(List<JwSelectBoxItem> aItemsSource, int aIndex)
        {
            try
            {
                if (aItemsSource == null || aItemsSource.Count == 0)
                {
                    return;
                }

                _InternalRefreshSource_IsInside = true;

                List<JwSelectBoxItem> tempItems = new List<JwSelectBoxItem>();
                foreach (var item in aItemsSource)
                {
                    // As in AddData, auto keys restart at zero for each batch and no duplicate
                    // check is made against existing items.
                    if (string.IsNullOrEmpty(item.Key))
                    {
                        item.Key = tempItems.Count.ToString();
                    }
                    item.Control = new WeakReference(this);
                    tempItems.Add(item);
                }
                // The batch is placed starting at aIndex in collection order, and items already
                // there shift down.
                _ItemsSource.InsertRange(aIndex, tempItems, NotifyCollectionChangedAction.Reset);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(InsertData), ex);
            }
            finally
            {
                if (base.ItemsSource == null)
                {
                    base.ItemsSource = _ItemsSource;
                }

                _InternalRefreshSource_IsInside = false;
                BindAggregateDataListener();
            }
        }

        /// <summary>
        /// 添加数据源
        /// </summary>
        /// <param name="aKvList"></param>
        public void AddData(List<KeyValueItem> aKvList)
        {
            try
            {
                if (aKvList == null || aKvList.Count == 0)
                {
                    return;
                }

                // Each pair is wrapped and passed to the item overload, which handles keys, the
                // back-reference, the flag and the recount.
                List<JwSelectBoxItem> Items = new List<JwSelectBoxItem>();
                foreach (var item in aKvList)
                {
                    JwSelectBoxItem tem = new JwSelectBoxItem(item, null);
                    Items.Add(tem);
                }
                AddData(Items);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(AddData), ex);
            }
        }

        /// <summary>
        /// 插入数据源
        /// </summary>
        /// <param name="aKvList"></param>
        /// <param name="aIndex"></param>
        public void InsertData(List<KeyValueItem> aKvList, int aIndex)
        {
            try
            {
                if (aKvList == null || aKvList.Count == 0)
                {
                    return;
                }

                // The same wrapping as the pair overload of AddData, delegating to InsertData for
                // placement and recount.
                List<JwSelectBoxItem> Items = new List<JwSelectBoxItem>();
                foreach (var item in aKvList)
                {
                    JwSelectBoxItem tem = new JwSelectBoxItem(item, null);
                    Items.Add(tem);
                }
                InsertData(Items, aIndex);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(InsertData), ex);
            }
        }


        /// <summary>
        /// 选中数量改变
        /// </summary>
        public event Action<int, int> SelectedCountChanged;

        /// <summary>
        /// 总数量改变
        /// </summary>
        public event Action<int> TotalCountChanged;

        /// <summary>
        /// 排序
        /// </summary>
        public event Action IsDraged;

        /// <summary>
        /// 根据键禁用
        /// </summary>
        /// <param name="aKeyList"></param>
        public void SetDisabledKeys(params string[] aKeyList)
        {
            try
            {
                // A null or empty list enables every item instead of disabling none.
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    SetEnabledAll();
                    return;
                }
                if (_ItemsSource == null || _ItemsSource.Count == 0)
                {
                    return;
                }

                // A duplicate key in the argument makes ToDictionary throw before the loop runs,
                // so ("a", "a") disables nothing and only logs the error.
                var tempkeys = aKeyList.ToDictionary(Key => Key, Key => Key);
                foreach (var item in _ItemsSource)
                {
                    if (tempkeys.ContainsKey(item.Key))
                    {
                        // Disabling also clears the item's selection flag. The count labels are
                        // not refreshed here.
                        item.IsDisabled = true;
                        item.IsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(SetDisabledKeys), ex);
            }
        }

        /// <summary>
        /// 根据键启用
        /// </summary>
        /// <param name="aKeyList"></param>
        public void SetEnabledKeys(params string[] aKeyList)
        {
            try
            {
                // Unlike SetDisabledKeys, an empty list does nothing. Enabling an item does not
                // restore the selection it lost when it was disabled.
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    return;
                }
                if (_ItemsSource == null || _ItemsSource.Count == 0)
                {
                    return;
                }
                var tempkeys = aKeyList.ToDictionary(Key => Key, Key => Key);
                foreach (var item in _ItemsSource)
                {
                    if (tempkeys.ContainsKey(item.Key))
                    {
                        item.IsDisabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(SetEnabledKeys), ex);
            }
        }

        /// <summary>
        /// 设置全部启用
        /// </summary>
        private void SetEnabledAll()
        {
            try
            {
                foreach (var item in _ItemsSource)
                {
                    // Only the disabled flags are reset, and selection flags are left as they are.
                    item.IsDisabled = false;
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(SetEnabledAll), ex);
            }
        }

        /// <summary>
        /// 设置全部禁用
        /// </summary>
        public void SetDisabledAll()
        {
            try
            {
                foreach (var item in _ItemsSource)
                {
                    // Every item is disabled and deselected, and counts are not recomputed by this
                    // method.
                    item.IsDisabled = true;
                    item.IsSelected = false;
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(SetDisabledAll), ex);
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        private bool _IsInside = false;

        // 065's ModuleAwemeFan gives the box its empty text as StringFormat and its tips as the tool tip.
        public string StringFormat { get => DataEmptyTip; set => DataEmptyTip = value; }
        /// <summary>
        /// When ToolTip holds something other than a string, Tips reads back as null.
        /// </summary>
        public string Tips { get => ToolTip as string; set => ToolTip = value; }
    }
}
