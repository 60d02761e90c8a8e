/*
 * Implements a ListBox-based group of selectable JwGroupBoxItem entries that can be filled from a
 * semicolon-separated ItemsText string, from a sequence of items or KeyValueItem objects, or by
 * adding to Items directly. Item changes rebuild a private tracking list, give blank keys a
 * positional key, and then recompute each item's style and corner radius so that the first and
 * last items carry the outer rounded corners. Selection changes pass through OnSelectionChanged,
 * where a Selecting handler may veto them. A veto reverts the items while a guard flag swallows
 * the nested change that the revert causes. The public getters and setters read and write
 * selection by key, value, KeyValueItem or a binary string. They walk Items in order, so the first
 * selected item counts as the highest priority.
 */
using Prilarix.Common;
using System;
using System.Text;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Input;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace Prilarix.Control
{
    public partial class JwGroupBox : ListBox
    {
        public static readonly DependencyProperty ContentControlProperty = DependencyProperty.Register("ContentControl", typeof(FrameworkElement), typeof(JwGroupBox), new PropertyMetadata(null));
        /// <summary>
        /// The title properties from here to TitleVerticalAlignment are plain registrations with no
        /// change callbacks, so changing them never rebuilds or restyles the items.
        /// </summary>
        public static readonly DependencyProperty TitleTextProperty = DependencyProperty.Register("TitleText", typeof(string), typeof(JwGroupBox), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty TitleMarginProperty = DependencyProperty.Register("TitleMargin", typeof(Thickness), typeof(JwGroupBox), new PropertyMetadata(new Thickness(0)));
        public static readonly DependencyProperty TitlePositionProperty = DependencyProperty.Register("TitlePosition", typeof(Dock), typeof(JwGroupBox), new PropertyMetadata(Dock.Left));
        /// <summary>
        /// The NaN default for height and width is the value WPF treats as automatic size for Width
        /// and Height.
        /// </summary>
        public static readonly DependencyProperty TitleHeightProperty = DependencyProperty.Register("TitleHeight", typeof(double), typeof(JwGroupBox), new PropertyMetadata(Double.NaN));
        public static readonly DependencyProperty TitleWidthProperty = DependencyProperty.Register("TitleWidth", typeof(double), typeof(JwGroupBox), new PropertyMetadata(Double.NaN));
        public static readonly DependencyProperty TitleHorizontalAlignmentProperty = DependencyProperty.Register("TitleHorizontalAlignment", typeof(HorizontalAlignment), typeof(JwGroupBox), new PropertyMetadata(HorizontalAlignment.Left));
        public static readonly DependencyProperty TitleVerticalAlignmentProperty = DependencyProperty.Register("TitleVerticalAlignment", typeof(VerticalAlignment), typeof(JwGroupBox), new PropertyMetadata(VerticalAlignment.Center));

        /// <summary>
        /// 容器控件
        /// </summary>
        public FrameworkElement ContentControl
        {
            get { return (FrameworkElement)GetValue(ContentControlProperty); }
            set { SetValue(ContentControlProperty, value); }
        }

        /// <summary>
        /// 标题文本
        /// </summary>
        public string TitleText
        {
            get { return (string)GetValue(TitleTextProperty); }
            set { SetValue(TitleTextProperty, value); }
        }

        /// <summary>
        /// The title as the 039 batch popups' views set it (Header=): hands on to TitleText.
        /// </summary>
        public string Header
        {
            get { return TitleText; }
            set { TitleText = value; }
        }

        /// <summary>
        /// The header's buttons as 039 BatchEditPromotionCard's view sets them (HeaderMenu=).
        /// </summary>
        public FrameworkElement HeaderMenu { get; set; }

        /// <summary>
        /// 标题外边距
        /// </summary>
        public Thickness TitleMargin
        {
            get { return (Thickness)GetValue(TitleMarginProperty); }
            set { SetValue(TitleMarginProperty, value); }
        }

        /// <summary>
        /// 标题位置
        /// </summary>
        public Dock TitlePosition
        {
            get { return (Dock)GetValue(TitlePositionProperty); }
            set { SetValue(TitlePositionProperty, value); }
        }

        /// <summary>
        /// 标题高度
        /// </summary>
        public double TitleHeight
        {
            get { return (double)GetValue(TitleHeightProperty); }
            set { SetValue(TitleHeightProperty, value); }
        }

        /// <summary>
        /// 标题宽度
        /// </summary>
        public double TitleWidth
        {
            get { return (double)GetValue(TitleWidthProperty); }
            set { SetValue(TitleWidthProperty, value); }
        }

        /// <summary>
        /// 标题水平对齐方式
        /// </summary>
        public HorizontalAlignment TitleHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(TitleHorizontalAlignmentProperty); }
            set { SetValue(TitleHorizontalAlignmentProperty, value); }
        }

        /// <summary>
        /// 标题垂直对齐方式
        /// </summary>
        public VerticalAlignment TitleVerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(TitleVerticalAlignmentProperty); }
            set { SetValue(TitleVerticalAlignmentProperty, value); }
        }

        /// <summary>
        /// 单项选择框类型
        /// </summary>
        public JwGroupBoxItemType ItemType
        {
            get { return (JwGroupBoxItemType)GetValue(ItemTypeProperty); }
            set { SetValue(ItemTypeProperty, value); }
        }

        // The forms 065 SmartAddIdeaItem's view sets: its caption is the title, its type the item type,
        // and the placement of its items is kept as given.
        public string Caption
        {
            get { return TitleText; }
            set { TitleText = value; }
        }

        /// <summary>
        /// Setting Type goes through the ItemType dependency property, so it also runs
        /// ItemTypeChanged and restyles the items.
        /// </summary>
        public JwGroupBoxItemType Type
        {
            get { return ItemType; }
            set { ItemType = value; }
        }

        /// <summary>
        /// This is a plain auto-property, not a dependency property, so it can be set to a literal
        /// in markup but can't be the target of a binding.
        /// </summary>
        public System.Windows.Controls.Primitives.PlacementMode PlacementMode { get; set; }

        /// <summary>
        /// 数据文本
        /// </summary>
        public string ItemsText
        {
            get { return (string)GetValue(ItemsTextProperty); }
            set { SetValue(ItemsTextProperty, value); }
        }

        /// <summary>
        /// 边框圆角
        /// </summary>
        public Thickness CornerRadius
        {
            // The value is stored as a Thickness. UpdateItemsStyle maps its Left, Top, Right and
            // Bottom to the top-left, top-right, bottom-right and bottom-left corners, in that
            // order.
            get { return (Thickness)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// 水平滚动条可视模式
        /// </summary>
        public ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); }
            set { SetValue(HorizontalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// 垂直滚动条可视模式
        /// </summary>
        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); }
            set { SetValue(VerticalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// The three change callbacks share one pattern, a cast guard followed by one call.
        /// ItemType and CornerRadius restyle the existing items, while ItemsText rebuilds them from
        /// scratch through LoadItemsText.
        /// </summary>
        static void ItemTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwGroupBox JwRadioButtonsGroup = d as JwGroupBox;
            if (JwRadioButtonsGroup == null) return;
            JwRadioButtonsGroup.UpdateItemsStyle();
        }
        /// <summary>
        /// Any new ItemsText value, even an empty one, discards every current item, including those
        /// added by SetDataSource or directly to Items. WPF runs this callback only when the value
        /// actually changes, so setting the same string again does not reload.
        /// </summary>
        static void ItemsTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwGroupBox JwRadioButtonsGroup = d as JwGroupBox;
            if (JwRadioButtonsGroup == null) return;
            JwRadioButtonsGroup.LoadItemsText();
        }
        static void CornerRadiusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwGroupBox JwRadioButtonsGroup = d as JwGroupBox;
            if (JwRadioButtonsGroup == null) return;
            JwRadioButtonsGroup.UpdateItemsStyle();
        }

        /// <summary>
        /// The default is RadioButton. The Affects flags make WPF invalidate measure and arrange of
        /// this control and its parent when the type changes.
        /// </summary>
        public static readonly DependencyProperty ItemTypeProperty = DependencyProperty
                                                        .Register("ItemType",
                                                                    typeof(JwGroupBoxItemType),
                                                                    typeof(JwGroupBox),
                                                                    new FrameworkPropertyMetadata(JwGroupBoxItemType.RadioButton,
                                                                        FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                        FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                        FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                        FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                        ItemTypeChanged));

        /// <summary>
        /// The default empty string is read by LoadItemsText as no items at all.
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty
                                                        .Register("ItemsText",
                                                                    typeof(string),
                                                                    typeof(JwGroupBox),
                                                                    new FrameworkPropertyMetadata(string.Empty,
                                                                        FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                        FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                        FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                        FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                        ItemsTextChanged));

        /// <summary>
        /// The default is 3 on every side, which gives the first and last items outer corners of
        /// radius 3.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty
                                                        .Register("CornerRadius",
                                                                    typeof(Thickness),
                                                                    typeof(JwGroupBox),
                                                                    new FrameworkPropertyMetadata(new Thickness(3, 3, 3, 3),
                                                                        FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                        FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                        FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                        FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                        CornerRadiusChanged));

        /// <summary>
        /// Both scroll bar settings are registered without change callbacks, so changing either
        /// never touches the items.
        /// </summary>
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty =
                                                        DependencyProperty.Register("HorizontalScrollBarVisibility",
                                                                    typeof(ScrollBarVisibility),
                                                                    typeof(JwGroupBox),
                                                                    new PropertyMetadata(ScrollBarVisibility.Auto));

        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty =
                                                        DependencyProperty.Register("VerticalScrollBarVisibility",
                                                                    typeof(ScrollBarVisibility),
                                                                    typeof(JwGroupBox),
                                                                    new PropertyMetadata(ScrollBarVisibility.Disabled));

        //选中常量
        public const string SelectedTag = "@";
        //列表
        private List<JwGroupBoxItem> mJwRadioButtonList = new List<JwGroupBoxItem>();
        //滚动条
        private ScrollViewer MyScrollViewer { get; set; }
        //选择变化中
        private bool isChangeSelecting = false;
        //选择变化前
        public event Func<List<KeyValueItem>, List<KeyValueItem>, bool> Selecting;
        //选择项发生变化
        public event Action<KeyValueItem> Selected;
        //释放的项发生变化
        public event Action<KeyValueItem> Unselected;
        //单击事件
        public event Action<KeyValueItem> Click;

        static JwGroupBox()
        {
            //This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwGroupBox), new FrameworkPropertyMetadata(typeof(JwGroupBox)));
        }

        public JwGroupBox()
        {
            mJwRadioButtonList = new List<JwGroupBoxItem>();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.MyScrollViewer = null;
            // GetTemplateChild returns null when the template has no part named ScrollViewer, and
            // the as-cast also gives null for a part of another type, so MyScrollViewer may be
            // null after this.
            MyScrollViewer = GetTemplateChild("ScrollViewer") as ScrollViewer;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // isChangeSelecting is true only while _Action_SetSelecteds reverts a vetoed change.
            // The selection changes that revert causes are swallowed here: they raise no
            // Selecting, Selected or Unselected event and skip the base handler.
            if (isChangeSelecting)
            {
                e.Handled = true;
                return;
            }
            // Only JwGroupBoxItem entries are reported. Other objects in AddedItems or
            // RemovedItems are left out of both lists.
            List<KeyValueItem> addedKvList = new List<KeyValueItem>();
            foreach (var item in e.AddedItems)
            {
                JwGroupBoxItem jwGroupBoxItem = item as JwGroupBoxItem;
                if (jwGroupBoxItem != null)
                {
                    addedKvList.Add(jwGroupBoxItem.KeyValueItem);
                }
            }
            List<KeyValueItem> removedKvList = new List<KeyValueItem>();
            foreach (var item in e.RemovedItems)
            {
                JwGroupBoxItem jwGroupBoxItem = item as JwGroupBoxItem;
                if (jwGroupBoxItem != null)
                {
                    removedKvList.Add(jwGroupBoxItem.KeyValueItem);
                }
            }
            // With several Selecting subscribers, a multicast delegate call returns only the last
            // handler's result, so that handler alone decides. A false result puts the selection
            // back through _Action_SetSelecteds and stops here, so neither Selected nor Unselected
            // fires and the base handler is not called.
            if (Selecting != null)
            {
                bool isContinue = Selecting(addedKvList, removedKvList);
                if (!isContinue)
                {
                    _Action_SetSelecteds(addedKvList, removedKvList);
                    e.Handled = true;
                    return;
                }
            }
            // Selected fires for every added item before Unselected fires for any removed one, and
            // both come before the base handler. Example: moving a single selection from key a to
            // key b gives Selected(b), then Unselected(a).
            foreach (KeyValueItem item in addedKvList)
            {
                Selected?.Invoke(item);
            }
            foreach (KeyValueItem item in removedKvList)
            {
                Unselected?.Invoke(item);
            }
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// This override and OnItemsChanged run the same reset, so one change may rebuild the list
        /// and restyle more than once. The reset reads only Items, so repeating it yields the same
        /// result.
        /// </summary>
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            // Any change to the visual children resyncs the internal list and styles.
            _Action_AnyItemChangedReset();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // Any change to Items resyncs the internal list and styles, so items added straight
            // to Items also get keys and corners.
            _Action_AnyItemChangedReset();
        }

        private void _Event_MyScrollViewer_MouseWheel(object sender, MouseWheelEventArgs e)
        {
        }

        private void _Event_ItemElement_Click(object sender, RoutedEventArgs e)
        {
            JwGroupBoxItem item = sender as JwGroupBoxItem;
            if (item == null) return;
            Click?.Invoke(item.KeyValueItem);
        }
        /// <summary>
        /// 更新样式
        /// </summary>
        private void UpdateItemsStyle()
        {
            try
            {
                // Nothing is styled while the tracking list is empty or no
                // ItemContainerStyleSelector is set, so item styles and corners stay as they were
                // until both exist.
                if (mJwRadioButtonList == null || mJwRadioButtonList.Count == 0) return;
                if (this.ItemContainerStyleSelector == null) return;
                // Positions count every entry in Items, not only JwGroupBoxItem ones, so first and
                // last are judged by Items order and count.
                int itemCount = this.Items.Count;
                for (int i = 0; i < itemCount; i++)
                {
                    if (this.Items[i] is JwGroupBoxItem)
                    {
                        JwGroupBoxItem itemElement = (JwGroupBoxItem)this.Items[i];

                        // Each item's Style is replaced by whatever the selector returns for it,
                        // null included.
                        itemElement.Style = this.ItemContainerStyleSelector?.SelectStyle(itemElement, this);

                        // A lone item gets all four corners from CornerRadius and zero margin,
                        // even for the Text item type. Example: the default of 3 on each side
                        // gives CornerRadius(3,3,3,3).
                        if (itemCount == 1)
                        {
                            itemElement.SetValue(JwAttachBorder.CornerRadiusProperty, new CornerRadius(CornerRadius.Left, CornerRadius.Top, CornerRadius.Right, CornerRadius.Bottom));
                            itemElement.SetValue(MarginProperty, new Thickness(0));
                            continue;
                        }
                        // With more than one item, the Text type keeps the newly selected style,
                        // but no corner radius is set, so any radius written earlier stays on the
                        // item.
                        if (this.ItemType == JwGroupBoxItemType.Text) continue;

                        // Example with three items and the default radius 3: the first gets
                        // (3,0,0,3) and is rounded on its left side, the middle gets all zeros,
                        // and the last gets (0,3,3,0) and is rounded on its right side.
                        if (i == 0)
                        {
                            itemElement.SetValue(JwAttachBorder.CornerRadiusProperty, new CornerRadius(CornerRadius.Left, 0, 0, CornerRadius.Bottom));
                            continue;
                        }
                        if (i == itemCount - 1)
                        {
                            itemElement.SetValue(JwAttachBorder.CornerRadiusProperty, new CornerRadius(0, CornerRadius.Top, CornerRadius.Right, 0));
                            continue;
                        }
                        itemElement.SetValue(JwAttachBorder.CornerRadiusProperty, new CornerRadius(0, 0, 0, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so a restyle that stops partway leaves
                // the earlier items styled and the later ones as they were.
                Logging.LogHolder.Control.Error("[JwGroupBox.UpdateItemsStyle]", ex);
            }
        }
        /// <summary>
        /// 刷新元素集合
        /// </summary>
        private void LoadItemsText()
        {
            try
            {
                // Clearing Items and the tracking list first means ItemsText always replaces the
                // current items and never merges with them.
                this.Items.Clear();
                mJwRadioButtonList.Clear();

                if (string.IsNullOrEmpty(ItemsText)) return;
                // Entries are separated by ';' and empty entries are dropped. Each entry is either
                // key:value or just a value, and a leading @ (SelectedTag) marks it as selected.
                string[] itemTextList = ItemsText.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                if (itemTextList == null || itemTextList.Length == 0) return;

                for (int i = 0; i < itemTextList.Length; i++)
                {
                    string itemText = itemTextList[i];
                    bool isSelected = false;
                    // Only one leading @ is stripped, so "@@x" becomes a selected item with the
                    // value "@x".
                    if (itemText.StartsWith(SelectedTag))
                    {
                        isSelected = true;
                        itemText = itemText.Remove(0, 1);
                    }
                    // Parts after the second are ignored: "a:b:c" gives key a and content b.
                    string[] valueList = itemText.Split(':');
                    if (valueList == null || valueList.Length == 0) continue;

                    JwGroupBoxItem element = new JwGroupBoxItem();
                    // A value-only entry gets its position among the items made so far as its key.
                    // Example: "@a:Apple;b:Banana;Cherry" gives key a (Apple, selected), key b
                    // (Banana), then key 2 (Cherry).
                    if (valueList.Length == 1)
                    {
                        string itemKey = (mJwRadioButtonList.Count).ToString();
                        string itemValue = valueList[0];
                        element.Content = itemValue;
                        element.Key = itemKey;
                    }
                    else
                    {
                        string itemKey = valueList[0];
                        string itemValue = valueList[1];
                        element.Content = itemValue;
                        element.Key = itemKey;
                    }

                    if (isSelected)
                    {
                        element.IsSelected = true;
                    }
                    // Items.Add raises OnItemsChanged, which rebuilds the tracking list from
                    // Items. The element is already in both, so the list ends holding the same
                    // items in the same order.
                    mJwRadioButtonList.Add(element);
                    this.Items.Add(element);
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("LoadItemsText", ex);
            }
            finally
            {
                // The finally block restyles even when ItemsText is empty or parsing fails
                // partway, so any items already added still get their corners.
                UpdateItemsStyle();
            }
        }
        /// <summary>
        /// 更改任意元素集合——重置
        /// </summary>
        private void _Action_AnyItemChangedReset()
        {
            try
            {
                // This rebuilds the tracking list from Items after Items or the visual children change.
                // Entries that are not JwGroupBoxItem are skipped. A blank key becomes the item's
                // position among the tracked items, and existing keys are kept even if they
                // repeat.
                mJwRadioButtonList.Clear();
                // Returning here still runs the finally block. UpdateItemsStyle then exits at once
                // because the tracking list is empty.
                if (this.Items == null || this.Items.Count == 0) return;

                foreach (var item in this.Items)
                {
                    JwGroupBoxItem jwRadioButton = item as JwGroupBoxItem;
                    if (jwRadioButton == null) continue;
                    if (string.IsNullOrEmpty(jwRadioButton.Key))
                    {
                        // The generated key is written onto the item itself. Example: items keyed
                        // x, blank, blank end with keys x, 1, 2, because each blank takes the
                        // list's count at that moment.
                        jwRadioButton.Key = (mJwRadioButtonList.Count).ToString();
                    }
                    mJwRadioButtonList.Add(jwRadioButton);
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("Exception_AnyItemChangedReset", ex);
            }
            finally
            {
                UpdateItemsStyle();
            }
        }
        /// <summary>
        /// 更改任意元素集合——重置
        /// </summary>
        private void _Action_AnyItemChangedReset(IEnumerable<JwGroupBoxItem> jwRadioButtonList)
        {
            try
            {
                // Items and the tracking list are emptied before the null check, so passing null,
                // as ClearDataSource does, clears the group.
                this.Items.Clear();
                mJwRadioButtonList.Clear();

                if (jwRadioButtonList == null) return;
                // Keys are made unique here: the first item with a key is kept and later items
                // with the same key are dropped. Example: keys a, blank, a, blank keep a, turn the
                // first blank into 1, drop the second a, and give the last blank 2.
                Dictionary<string, bool> radioReviewList = new Dictionary<string, bool>();
                foreach (JwGroupBoxItem item in jwRadioButtonList)
                {
                    if (item == null) continue;
                    if (string.IsNullOrEmpty(item.Key))
                    {
                        // A generated key can collide with a later explicit key. For blank
                        // followed by "0", the first item becomes "0" and the second is dropped.
                        item.Key = (mJwRadioButtonList.Count).ToString();
                    }
                    if (!radioReviewList.ContainsKey(item.Key))
                    {
                        radioReviewList[item.Key] = true;
                        mJwRadioButtonList.Add(item);
                        this.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("Exception_AnyItemChangedReset", ex);
            }
            finally
            {
                UpdateItemsStyle();
            }
        }
        /// <summary>
        /// 设置已选择
        /// </summary>
        private void _Action_SetSelecteds(List<KeyValueItem> aAddedList, List<KeyValueItem> akRemovedList)
        {
            // The flag is raised before any IsSelected change, so OnSelectionChanged ignores the
            // changes made here. The finally block lowers it even if an exception occurs.
            isChangeSelecting = true;
            try
            {
                foreach (JwGroupBoxItem item in this.Items)
                {
                    if (item == null) continue;
                    // Items whose key was just added are deselected and items whose key was just
                    // removed are reselected, which undoes the change. A key found in both lists
                    // ends selected, because the removed pass runs second.
                    foreach (KeyValueItem kvItem in aAddedList)
                    {
                        if (string.Equals(kvItem.Key, item.Key))
                        {
                            item.IsSelected = false;
                        }
                    }
                    foreach (KeyValueItem kvItem in akRemovedList)
                    {
                        if (string.Equals(kvItem.Key, item.Key))
                        {
                            item.IsSelected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(ex.Message, ex);
            }
            finally
            {
                isChangeSelecting = false;
            }
        }

        /// <summary>
        /// 是否包含
        /// </summary>
        public bool IsContainsSelectedKey(Object aKey)
        {
            // The loop reads each item's own IsSelected rather than the ListBox's selected items.
            // The key is compared with its own Equals and no conversion, so the argument must
            // match the stored key in both type and value.
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                if (item.Key.Equals(aKey))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取已选择的键集合
        /// </summary>
        public List<Object> GetSelectedKeys()
        {
            // Keys are returned in Items order, not in the order the items were selected.
            List<Object> keyList = new List<Object>();
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                keyList.Add(item.Key);
            }
            return keyList;
        }
        /// <summary>
        /// 获取已选择的元素键集合
        /// </summary>
        public List<T> GetSelectedKeys<T>()
        {
            // Keys that fail conversion are kept as default(T) instead of being skipped. Example:
            // selected keys "1" and "x" with T as int give [1, 0].
            List<T> keyList = new List<T>();
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                keyList.Add(GetValue<T>(item.Key));
            }
            return keyList;
        }
        /// <summary>
        /// 获取已选择的优先级最高的元素键
        /// </summary>
        /// <returns>无时返回 Null</returns>
        public object GetSelectedKey()
        {
            // The highest priority is simply the first selected item in Items order. The result is
            // null when nothing is selected.
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                return item.Key;
            }
            return null;
        }
        /// <summary>
        /// 获取已选择的优先级最高的元素键
        /// </summary>
        public T GetSelectedKey<T>()
        {
            // default(T) is returned both when nothing is selected and when the first selected key
            // can't be converted, so the caller can't tell these two cases apart.
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                return GetValue<T>(item.Key);
            }
            return default(T);
        }
        /// <summary>
        /// 获取已选择的元素值集合
        /// </summary>
        public List<Object> GetSelectedValues()
        {
            List<Object> ValueList = new List<Object>();
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                ValueList.Add(item.Value);
            }
            return ValueList;
        }
        /// <summary>
        /// 获取已选择的优先级最高的元素值
        /// </summary>
        public Object GetSelectedValue()
        {
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                return item.Value;
            }
            return null;
        }
        /// <summary>
        /// 获取已选择的元素值集合
        /// </summary>
        public List<T> GetSelectedValues<T>()
        {
            // As with keys, values that fail conversion are added as default(T).
            List<T> ValueList = new List<T>();
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                ValueList.Add(GetValue<T>(item.Value));
            }
            return ValueList;
        }
        /// <summary>
        /// 获取已选择的优先级最高的元素值
        /// </summary>
        public T GetSelectedValue<T>()
        {
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                return GetValue<T>(item.Value);
            }
            return default(T);
        }
        /// <summary>
        /// 获取二进制字符串
        /// </summary>
        public string GetBinaryText()
        {
            // Each item's bit is inserted at the front, so the first item ends up as the rightmost
            // character. Example: three items with only the first selected give "001", and first
            // and third selected give "101".
            StringBuilder builder = new StringBuilder();
            foreach (ListBoxItem item in this.Items)
            {
                if (item == null) continue;
                builder.Insert(0, item.IsSelected ? "1" : "0");
            }
            return builder.ToString();
        }
        /// <summary>
        /// 获取已选择的项集合
        /// </summary>
        public List<KeyValueItem> GetSelectedItems()
        {
            List<KeyValueItem> kvItemList = new List<KeyValueItem>();
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                kvItemList.Add(item.KeyValueItem);
            }
            return kvItemList;
        }
        /// <summary>
        /// 获取已选择的项（优先级最高的）
        /// </summary>
        public KeyValueItem GetSelectedItem()
        {
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                if (!item.IsSelected) continue;
                return item.KeyValueItem;
            }
            return null;
        }
        /// <summary>
        /// 获取所有项
        /// </summary>
        public List<KeyValueItem> GetAllItems()
        {
            // Every JwGroupBoxItem's KeyValueItem is returned in Items order, whether it is
            // selected or not.
            List<KeyValueItem> kvItemList = new List<KeyValueItem>();
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                kvItemList.Add(item.KeyValueItem);
            }
            return kvItemList;
        }
        /// <summary>
        /// 设置已选择的项
        /// </summary>
        public void SetSelectedByKey(params string[] aKeyList)
        {
            // Every item's IsSelected is overwritten: matching keys are selected and all others
            // are cleared, so a null or empty argument deselects everything. Each change reaches
            // OnSelectionChanged, so Selecting can veto it and Selected or Unselected fire for it.
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                bool isMatched = false;
                if (aKeyList != null)
                {
                    for (int i = 0; i < aKeyList.Length; i++)
                    {
                        if (string.Equals(aKeyList[i], item.Key))
                        {
                            isMatched = true;
                            break;
                        }
                    }
                }
                item.IsSelected = isMatched;
            }
        }
        /// <summary>
        /// 设置已选择项为空
        /// </summary>
        public void SetSelectedNone()
        {
            // The ListBox's own selection index is reset first, and then each item's flag is
            // cleared as well.
            if (SelectedIndex != -1) SelectedIndex = -1;
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                item.IsSelected = false;
            }
        }
        /// <summary>
        /// 设置已选择项为所有
        /// </summary>
        public void SetSelectedAll()
        {
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                item.IsSelected = true;
            }
        }
        /// <summary>
        /// 设置已选择的项
        /// </summary>
        public void SetSelectedByKey<T>(params T[] aKeyList)
        {
            foreach (JwGroupBoxItem item in this.Items)
            {
                if (item == null) continue;
                bool isMatched = false;
                if (aKeyList != null)
                {
                    for (int i = 0; i < aKeyList.Length; i++)
                    {
                        // Keys are compared through ToString, so SetSelectedByKey(2) selects the
                        // item keyed "2". Every element must be non-null, because ToString is
                        // called on it.
                        if (string.Equals(aKeyList[i].ToString(), item.Key))
                        {
                            isMatched = true;
                            break;
                        }
                    }
                }
                item.IsSelected = isMatched;
            }
        }
        /// <summary>
        /// 设置二进制字符串
        /// </summary>
        public void SetBinaryText(string value)
        {
            // value must be non-null. It is read from its last character backwards, matching
            // GetBinaryText, and any character other than '1' means unselected. Items beyond its
            // length are deselected. Example: "01" on three items selects the first and clears the
            // second and third.
            int tIndex = value.Length - 1;
            foreach (ListBoxItem item in this.Items)
            {
                if (item == null) continue;
                item.IsSelected = tIndex > -1 && value[tIndex] == '1';
                tIndex--;
            }
        }

        private T GetValue<T>(object aObject)
        {
            // Null, or a value whose ToString is empty, gives default(T) without trying a
            // conversion. Otherwise Convert.ChangeType is tried and any exception also gives
            // default(T). Example: "12" to int gives 12, and "abc" to int gives 0.
            if (aObject == null || aObject.ToString() == "") return default(T);
            try
            {
                return (T)Convert.ChangeType(aObject, typeof(T));
            }
            catch
            {
                return default(T);
            }
        }
        /// <summary>
        /// 数据
        /// </summary>
        public IEnumerable<JwGroupBoxItem> ItemsSource
        {
            get
            {
                // The getter hands out the internal tracking list itself, not a copy. The setter
                // replaces all items through the deduplicating reset.
                return mJwRadioButtonList;
            }
            set
            {
                _Action_AnyItemChangedReset(value);
            }
        }
        /// <summary>
        /// 设置数据源
        /// </summary>
        public void SetDataSource(IEnumerable<JwGroupBoxItem> aDataSource)
        {
            // This takes the same path as the ItemsSource setter: blank keys are filled and
            // duplicate keys are dropped.
            _Action_AnyItemChangedReset(aDataSource);
        }
        /// <summary>
        /// 设置数据源
        /// </summary>
        public void SetDataSource(List<KeyValueItem> aKvList)
        {
            List<JwGroupBoxItem> jwRadioButtonList = new List<JwGroupBoxItem>();
            // A null or empty list goes through the reset as an empty list, so the group is
            // cleared.
            if (aKvList == null || aKvList.Count == 0)
            {
                _Action_AnyItemChangedReset(jwRadioButtonList);
                return;
            }
            foreach (KeyValueItem item in aKvList)
            {
                // Each KeyValueItem gets its own new JwGroupBoxItem. Blank or repeated keys are
                // then handled by the reset.
                JwGroupBoxItem itemElement = new JwGroupBoxItem(item, null);
                jwRadioButtonList.Add(itemElement);
            }
            _Action_AnyItemChangedReset(jwRadioButtonList);
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearDataSource()
        {
            // Passing null clears Items and the tracking list. The final restyle then exits early
            // because nothing is tracked.
            _Action_AnyItemChangedReset(null);
        }
    }
}
