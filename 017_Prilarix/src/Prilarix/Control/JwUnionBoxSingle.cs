/*
 * Shows a parent/child tree of items as cascading columns: each JwUnionBoxList in Items displays
 * one depth, and picking an item fills the next column with its children. UpdateAllData indexes
 * the data by key, parent and depth, and only selected items at the deepest data level
 * (TreeMaxLevel) form the result. Column callbacks reach ItemTag_Selected, which cascades through
 * MakeShowByLevel and then UpdateSelectedInfo; that refreshes the optional selected area and diffs
 * against the recorded selection to raise events. Programmatic selection changes are wrapped in
 * IsNeedLockItemsSelected so they neither re-enter the cascade nor raise events.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using System.Collections;
using Formatting;
using Logging;

namespace Prilarix.Control
{
    /// <summary>
    /// 合集选择控件
    /// </summary>
    public class JwUnionBoxSingle : System.Windows.Controls.ItemsControl
    {
       
        /// <summary>
        /// Handlers receive the leaf items newly added to the recorded selection and the leaf items
        /// that left it. RaiseAllUnselected and SetSelectedNone pass an empty added list.
        /// </summary>
        public delegate void SelectionChangedDelegate(List<KeyValueUnionItem> aAddItems, List<KeyValueUnionItem> aDeleteItems);

        /// <summary>
        /// 数据删除时触发
        /// 注意：返回true可以进行删除，其它返回false
        /// </summary>
        public event Func<KeyValueUnionItem, bool> Deleting;

        /// <summary>
        /// 选中时触发(注意：即时多选模式每次多选操作时多会触发该事件)
        /// </summary>
        public event Action<KeyValueUnionItem> Selected;
        /// <summary>
        /// Raised after the per-item Selected and Unselected calls of one diff.
        /// RaiseSelectionEvents skips it when both lists are empty, but RaiseAllUnselected and
        /// SetSelectedNone raise it even then.
        /// </summary>
        public event SelectionChangedDelegate SelectionChanged;
        /// <summary>
        /// Raised once per leaf item that left the recorded selection, always before any Selected
        /// call for the same change.
        /// </summary>
        public event Action<KeyValueUnionItem> Unselected;
        /// <summary>
        /// Forwarded without arguments from a double-click in any column that UpdateNilData has
        /// wired.
        /// </summary>
        public event Action DoubleClickItem;

        #region 属性

        #region 最后列选择模式的依赖属性

        /// <summary>
        /// Defaults to Single. Besides the change callback, UpdateNilData reads it to give the last
        /// column the Text style for Single and the Default style otherwise. The selected-area
        /// deletion and RemoveSelectedKeys also read it to choose between clearing everything and
        /// unchecking single items.
        /// </summary>
        public static readonly DependencyProperty LastLevelSelectionModeProperty = DependencyProperty.Register(
nameof(LastLevelSelectionMode),
typeof(SelectionMode),
typeof(JwUnionBoxSingle),
new FrameworkPropertyMetadata(SelectionMode.Single,
System.Windows.FrameworkPropertyMetadataOptions.AffectsMeasure |
System.Windows.FrameworkPropertyMetadataOptions.AffectsArrange |
System.Windows.FrameworkPropertyMetadataOptions.AffectsParentMeasure |
System.Windows.FrameworkPropertyMetadataOptions.AffectsParentArrange, OnLastLevelSelectionModeChanged));

        public SelectionMode LastLevelSelectionMode
        {
            get => (SelectionMode)GetValue(LastLevelSelectionModeProperty);
            set => SetValue(LastLevelSelectionModeProperty, value);
        }

        /// <summary>
        /// Forwards the new mode to OnLastLevelSelectionModeChangn. The type check only guards the
        /// cast.
        /// </summary>
        private static void OnLastLevelSelectionModeChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (!(a is JwUnionBoxSingle cControl)) return;
            cControl.OnLastLevelSelectionModeChangn((SelectionMode)b.NewValue);
        }
        #endregion


        #region 是否展示选中结果区域属性

        /// <summary>
        /// Defaults to false, so the selected area is not part of Items until this is turned on.
        /// </summary>
        public static readonly DependencyProperty ShowSelectedProperty = DependencyProperty.Register(
nameof(ShowSelected),
typeof(bool),
typeof(JwUnionBoxSingle),
new FrameworkPropertyMetadata(false, System.Windows.FrameworkPropertyMetadataOptions.AffectsMeasure
                                             | System.Windows.FrameworkPropertyMetadataOptions.AffectsArrange
                                             | System.Windows.FrameworkPropertyMetadataOptions.AffectsParentMeasure
                                             | System.Windows.FrameworkPropertyMetadataOptions.AffectsParentArrange, OnShowSelectedChanged));

        /// <summary>
        /// The CLR setter mirrors the value into mShowSelected, but bindings and styles call
        /// SetValue without going through this setter, so OnShowSelectedChanged mirrors it as well.
        /// </summary>
        public bool ShowSelected
        {
            get => (bool)GetValue(ShowSelectedProperty);
            set
            {
                mShowSelected = value;
                SetValue(ShowSelectedProperty, value);
            }
        }

        /// <summary>
        /// Keeps the cached flag in step, then inserts or removes the selected area at the end of
        /// Items through ShowSelectedArea.
        /// </summary>
        private static void OnShowSelectedChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (!(a is JwUnionBoxSingle cControl)) return;
            cControl.mShowSelected = (bool)b.NewValue;
            cControl.ShowSelectedArea();
        }

        private bool _ShowSelected;

        /// <summary>
        /// Plain cached copy of ShowSelected, read by UpdateNilData, TryRemoveSelected and
        /// UpdateSelectedInfo. Assigning it directly neither changes the dependency property nor
        /// adds or removes the selected area.
        /// </summary>
        public bool mShowSelected
        {
            get => _ShowSelected;
            set => _ShowSelected = value;
        }
        #endregion

        #region 选中风格属性
        /// <summary>
        /// Chooses the shape of the result built by GetKvListByTag: List gives only the selected
        /// deepest items, while Tree adds each of their ancestors once.
        /// </summary>
        public static readonly DependencyProperty SelectedStyleProperty = DependencyProperty.Register(
nameof(SelectedStyle),
typeof(JwUnionBoxSelectedStyleTag),
typeof(JwUnionBoxSingle),
new FrameworkPropertyMetadata(JwUnionBoxSelectedStyleTag.List, FrameworkPropertyMetadataOptions.AffectsMeasure
                                                                       | FrameworkPropertyMetadataOptions.AffectsArrange
                                                                       | FrameworkPropertyMetadataOptions.AffectsParentMeasure
                                                                       | FrameworkPropertyMetadataOptions.AffectsParentArrange, OnSelectedStyleChanged));

        public JwUnionBoxSelectedStyleTag SelectedStyle
        {
            get => (JwUnionBoxSelectedStyleTag)GetValue(SelectedStyleProperty);
            set
            {
                mSelectedStyle = value;
                SetValue(SelectedStyleProperty, value);
            }
        }

        /// <summary>
        /// A style change rebuilds and re-diffs the result at once. It can therefore raise Selected
        /// or Unselected for ancestors that enter or leave the Tree-style result.
        /// </summary>
        private static void OnSelectedStyleChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (!(a is JwUnionBoxSingle cControl)) return;

            cControl.mSelectedStyle = (JwUnionBoxSelectedStyleTag)b.NewValue;
            cControl.UpdateSelectedInfo();
        }

        /// <summary>
        /// GetKvListByTag reads this field rather than the dependency property. It keeps the enum's
        /// default value until the property is set through the CLR setter or its change callback
        /// runs.
        /// </summary>
        private JwUnionBoxSelectedStyleTag mSelectedStyle;
        #endregion

        #region 选中结果区域数据标题属性
        /// <summary>
        /// Text handed to the selected area's Title. Only the change callback copies it, and WPF
        /// does not run that callback for the default empty string.
        /// </summary>
        public static readonly DependencyProperty SelectedTitleProperty = DependencyProperty.Register(
nameof(SelectedTitle),
typeof(string),
typeof(JwUnionBoxSingle),
new PropertyMetadata(string.Empty, OnSelectedTitleChanged));


        public string SelectedTitle
        {
            get => (string)GetValue(SelectedTitleProperty);
            set => SetValue(SelectedTitleProperty, value);
        }

        private static void OnSelectedTitleChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (!(a is JwUnionBoxSingle cControl)) return;
            cControl._SelectedTree.Title = cControl.SelectedTitle;
        }

        #endregion

        #region 结果控件依赖属性

        /// <summary>
        /// Element handed to the selected area's TitleControl whenever this property changes; it
        /// has no default value.
        /// </summary>
        public static readonly DependencyProperty SelectedTitleControlProperty = DependencyProperty.Register(
nameof(SelectedTitleControl),
typeof(FrameworkElement),
typeof(JwUnionBoxSingle),
new PropertyMetadata(OnSelectedTitleControlChanged));

        public FrameworkElement SelectedTitleControl
        {
            get => (FrameworkElement)GetValue(SelectedTitleControlProperty);
            set => SetValue(SelectedTitleControlProperty, value);
        }

        private static void OnSelectedTitleControlChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (!(a is JwUnionBoxSingle cControl)) return;
            cControl._SelectedTree.TitleControl = cControl.SelectedTitleControl;
        }
        #endregion

        #region 选中项目显示的名称


        /// <summary>
        /// Caption handed to the selected area's CountTitle. As with SelectedTitle, the default
        /// caption is never copied, because change callbacks do not run for default values.
        /// </summary>
        public static readonly DependencyProperty SelectedCountTitleProperty = DependencyProperty.Register(
            "SelectedCountTitle",
            typeof(string),
            typeof(JwUnionBoxSingle),
            new PropertyMetadata("已选中：", OnSelectedCountTitleChanged));

        public string SelectedCountTitle
        {
            get { return (string)GetValue(SelectedCountTitleProperty); }
            set { SetValue(SelectedCountTitleProperty, value); }
        }

        private static void OnSelectedCountTitleChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (!(a is JwUnionBoxSingle cControl)) return;
            cControl._SelectedTree.CountTitle = cControl.SelectedCountTitle;
        }

        #endregion


        #region 字符串形式表示的项目列表

        /// <summary>
        /// Describes the columns as text. A change rebuilds Items through UpdateItemsFromText,
        /// which also reloads the current data into the new columns.
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register(
nameof(ItemsText),
typeof(string),
typeof(JwUnionBoxSingle), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsMeasure
                                                                      | FrameworkPropertyMetadataOptions.AffectsArrange
                                                                      | FrameworkPropertyMetadataOptions.AffectsParentMeasure
                                                                      | FrameworkPropertyMetadataOptions.AffectsParentArrange, OnItemsTextChanged));

        public string ItemsText
        {
            get => (string)GetValue(ItemsTextProperty);
            set => SetValue(ItemsTextProperty, value);
        }

        private static void OnItemsTextChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (!(a is JwUnionBoxSingle cControl)) return;
            cControl.UpdateItemsFromText();
        }
        #endregion

        #region 是否默认选中第一项
        /// <summary>
        /// Defaults to true. After each data load, UpdateAllData selects the first top-level item
        /// unless this is false.
        /// </summary>
        public static readonly DependencyProperty CanDefaultSelectedProperty = DependencyProperty.Register(
            nameof(CanDefaultSelected),
            typeof(bool),
            typeof(JwUnionBoxSingle),
            new PropertyMetadata(ValueBoxes.True, OnCanDefaultSelectedChanged));

        /// <summary>
        /// Mirrors into mCanDefaultSelected for callers using the CLR property; the change callback
        /// covers bindings and styles.
        /// </summary>
        public bool CanDefaultSelected
        {
            get => (bool)GetValue(CanDefaultSelectedProperty);
            set
            {
                mCanDefaultSelected = value;
                SetValue(CanDefaultSelectedProperty, value);
            }
        }

        private static void OnCanDefaultSelectedChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            if (!(a is JwUnionBoxSingle cControl)) return;
            cControl.mCanDefaultSelected = (bool)b.NewValue;
        }

        /// <summary>
        /// Read only by UpdateAllData. The constructor sets it to true to match the registered
        /// default, because the change callback never runs for a default value.
        /// </summary>
        private bool mCanDefaultSelected { get; set; }
        #endregion


        #endregion
        #region 构造函数
        /// <summary>
        /// Creates the lookup tables before anything can touch them. Items is left empty, so the
        /// first column appears only once Items changes or ItemsText is set.
        /// </summary>
        public JwUnionBoxSingle()
        {
            mCanDefaultSelected = true;
            // _DicSourceData maps a parent key to the keys of its children in data order. Every
            // loaded item has an entry, even one with no children.
            _DicSourceData = new Dictionary<string, List<string>>();
            // _DicItemLevelControl maps a column index, which equals the depth that column shows,
            // to the column itself. UpdateNilData rebuilds it.
            _DicItemLevelControl = new Dictionary<int, JwUnionBoxList>();
            // _DicLevelChild maps a depth to the keys of all items at that depth, in data order.
            _DicLevelChild = new Dictionary<int, List<string>>();
            _DicItems = new Dictionary<string, JwUnionBoxItem>();
            // _DicSelectedItem records the keys of the last reported result so that
            // NotifySelectionChanged can diff against it. Its values are always true.
            _DicSelectedItem = new Dictionary<string, bool>();
            _SelectedTree = new JwUnionBoxSelectedTree();
            // _ObjectLock is taken only by GetLastLevelSelList and GetLastLevelSelItem.
            _ObjectLock = new object();
            // The selected area asks OnSelectedTreeItemDeleting whether a removal may happen. It
            // reports the removed item to OnSelectedTreeItemDeleted, which is passed here as its
            // item handler.
            _SelectedTree.SetDeleteValidator(OnSelectedTreeItemDeleting);
            _SelectedTree.SetItemSelectedHandler(OnSelectedTreeItemDeleted);

            // Hooking the host window's Closed event waits for Loaded, because Window.GetWindow
            // finds no window before the control is in a visual tree.
            Loaded += OnLoaded;
        }
        #endregion
        #region UI事件
        /// <summary>
        /// 加载后进程初始化
        /// </summary>
        private void OnLoaded(object a, RoutedEventArgs b)
        {
            // Loaded can fire again each time the control re-enters a visual tree. The flag keeps
            // the Closed handler from being attached more than once.
            if (mIsLoaded) return;
            mIsLoaded = true;
            var windows = Window.GetWindow(this);
            // Outside a Window nothing is attached, so the release path in OnWindowClosed never
            // runs for this control.
            if (windows != null) windows.Closed += OnWindowClosed;
        }

        private bool mIsLoaded;

        /// <summary>
        /// 控件items发生改变触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // Items edits made by UpdateItemsFromText or UpdateNilData are skipped here through
            // IsNeedLockItemsAction. Any other change to Items, including columns declared in
            // XAML, rebuilds the layout and reloads the data.
            if (IsNeedLockItemsAction) return;
            UpdateNilData();
        }

        /// <summary>
        /// 控件所在窗口被关闭后
        /// </summary>
        private void OnWindowClosed(object a, EventArgs b)
        {
            var windows = Window.GetWindow(this);
            if (windows != null) windows.Closed -= OnWindowClosed;
            DoOnUninitialized();
        }

        /// <summary>
        /// 标记控件已卸载，空闲时释放数据
        /// </summary>
        private void DoOnUninitialized()
        {
            // IsClosed is set first so that NotifySelectionChanged and TryRemoveSelected stop
            // raising events at once. The release itself waits for ApplicationIdle, after pending
            // higher-priority dispatcher work.
            IsClosed = true;
            Dispatcher.BeginInvoke(new Action(ReleaseResources), DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// 释放全部数据及项目
        /// </summary>
        private void ReleaseResources()
        {
            // Lets every item drop its own references, then empties the lookup tables and the
            // column list. Any exception is logged, and the rest of the release is skipped.
            try
            {
                if (_DicItems != null)
                {
                    foreach (var key in _DicItems.Keys)
                    {
                        _DicItems[key].ClearReferences();
                    }
                    _DicItems.Clear();
                }
                _DicLevelChild.Clear();
                _DicSourceData.Clear();
                // Items.Clear passes through OnItemsChanged like any other Items change, because
                // IsNeedLockItemsAction is not set at this point.
                Items.Clear();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwUnionBoxSingle -> ReleaseResources 异常：", ex);
            }
        }

        /// <summary>
        /// 选中结果区域删除项目前的校验
        /// </summary>
        private bool OnSelectedTreeItemDeleting(JwUnionBoxItem aItem)
        {
            // With no handler the removal is allowed. With several handlers, a multicast Func
            // returns only the last handler's result.
            return Deleting == null || Deleting.Invoke(aItem.KeyValueItem);
        }

        /// <summary>
        /// 选中结果区域删除项目后
        /// </summary>
        private void OnSelectedTreeItemDeleted(JwUnionBoxItem aItem)
        {
            try
            {
                // In Single mode every item is unselected and the non-first columns are emptied.
                // In the other modes only the removed item is unchecked.
                if (LastLevelSelectionMode == SelectionMode.Single)
                    UnselectedAllChange();
                else
                    aItem.SetChecked(false);
                // GetKvListByTag returns null when nothing remains selected.
                // NotifySelectionChanged handles null by reporting every recorded item as
                // unselected.
                var mKvList = GetKvListByTag();
                NotifySelectionChanged(mKvList);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwUnionBoxSingle -> OnSelectedTreeItemDeleted 异常：", ex);
            }
        }

        #endregion

        #region 控件核心代码
        /// <summary>
        /// 清除全部选中规则
        /// </summary>
        private void ClearSelectAll()
        {
            try
            {
                // Returning early here still runs the finally block, so TryRemoveSelected clears
                // the recorded selection even when there are no columns.
                if (_DicItemLevelControl == null || _DicItemLevelControl.Count == 0) return;
                // While the lock is held, ItemTag_Selected ignores any column selection callback
                // raised as the columns are emptied. The lock is released before the finally
                // block, so TryRemoveSelected still raises Unselected for the recorded items.
                IsNeedLockItemsSelected = true;
                InvokeHelper.InvokeOnCheck(this, () => { ClearAllLevelItems(); });
                IsNeedLockItemsSelected = false;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> ClearSelectAll 异常：", ex);
            }
            finally
            {
                TryRemoveSelected();
            }
        }

        /// <summary>
        /// 清空各列的项目
        /// </summary>
        private void ClearAllLevelItems()
        {
            // Empties every column, including the first, but leaves item selection flags and the
            // lookup tables untouched.
            foreach (var item in _DicItemLevelControl)
            {
                item.Value.ClearItems();
            }
        }

        /// <summary>
        /// 根据文本设置生成列表
        /// </summary>
        private void UpdateItemsFromText()
        {
            IsNeedLockItemsAction = true;
            try
            {
                // Example: "A:x&B:y" becomes two columns titled A and B. Only the text before the
                // first colon is used, and empty segments such as the one in "A&&B" are dropped.
                this.Items.Clear();
                // With null or empty text, Items is left empty and UpdateNilData is not called,
                // since the Items.Clear above ran under the lock.
                if (string.IsNullOrEmpty(ItemsText))
                {
                    return;
                }
                var list = ItemsText.Split(new[] { "&" }, StringSplitOptions.RemoveEmptyEntries);
                if (list == null || list.Length == 0) return;
                for (var i = 0; i < list.Length; i++)
                {
                    var pInfo = list[i].Split(new[] { ':' });
                    if (pInfo == null || pInfo.Length == 0) continue;
                    var mItemPanel = new JwUnionBoxList();
                    var title = pInfo[0];
                    mItemPanel.Title = title;
                    // Every column starts with the Text style. UpdateNilData then assigns the
                    // final style, which is Default only for a last column outside Single mode.
                    mItemPanel.SetStyle = TextFormat.Text;
                    mItemPanel.SelectedStyle(true);
                    this.Items.Add(mItemPanel);
                }
                // Items was edited under the lock, so the layout is rebuilt explicitly.
                // UpdateNilData leaves the lock released when it returns, and the finally block
                // below releases it again.
                UpdateNilData();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> UpdateData 异常：", ex);
            }
            finally
            {
                IsNeedLockItemsAction = false;
            }
        }

        /// <summary>
        /// 重新绘制列表样式(当内部列数改变是触发)
        /// </summary>   
        private void UpdateNilData()
        {
            IsNeedLockItemsAction = true;
            try
            {
                // Rebuilds the index-to-column map from scratch, so columns no longer in Items are
                // forgotten.
                _DicItemLevelControl.Clear();
                // The selected area is taken out so that every remaining entry is a column. It is
                // appended again at the end if ShowSelected is on.
                if (this.Items.Contains(_SelectedTree)) this.Items.Remove(_SelectedTree);
                // There is always at least one column, because UpdateAllData needs a level-0
                // column before it loads any data.
                if (this.Items.Count == 0)
                {
                    var mItemPanel = new JwUnionBoxList();
                    mItemPanel.SelectedStyle(true);
                    this.Items.Add(mItemPanel);
                }
                var mLen = this.Items.Count;
                for (var i = 0; i < mLen; i++)
                {
                    // Every entry left in Items must be a JwUnionBoxList. Anything else throws
                    // here; the exception is logged and the columns after it are not wired.
                    var mItemPanel = (JwUnionBoxList)this.Items[i];
                    // The callback is assigned rather than added, replacing whatever selection
                    // callback the column held before.
                    mItemPanel.Selected = ItemTag_Selected;
                    mItemPanel.SetMouseDoubleClickHandler(ItemTagOnDoubleClick);
                    if (i > 0)
                    {
                        // Each column after the first is pulled left by its index; for example,
                        // the third column (index 2) gets a left margin of -2. The rising ZIndex
                        // below draws later columns over earlier ones where they overlap.
                        mItemPanel.SetValue(FrameworkElement.MarginProperty, new Thickness(-i, 0, 0, 0));
                    }
                    else
                    {
                        mItemPanel.SetValue(FrameworkElement.MarginProperty, new Thickness(0));
                    }
                    mItemPanel.SetValue(Panel.ZIndexProperty, 100 + i);
                    if (i == mLen - 1)
                    {
                        mItemPanel.LastLevel = true;
                        // This value lasts only until the finally block, where UpdateAllData
                        // resets it to 0 and raises it to the deepest level found in the data.
                        SetTreeMaxLevel(i);
                        if (LastLevelSelectionMode == SelectionMode.Single)
                            mItemPanel.SetStyle = TextFormat.Text;
                        else
                            mItemPanel.SetStyle = TextFormat.Default;
                    }
                    else
                        mItemPanel.SetStyle = TextFormat.Text;
                    mItemPanel.SelectedStyle(true);
                    // Level is the column's index and also the depth of the items it shows.
                    // ItemTag_Selected passes it on to MakeShowByLevel.
                    mItemPanel.Level = i;
                    this._DicItemLevelControl[i] = mItemPanel;
                    
                }
                // The selected area gets the next ZIndex and margin after the columns, as if it
                // were one more column, and sits last in Items.
                if (mShowSelected)
                {
                    _SelectedTree.SetValue(Panel.ZIndexProperty, 100 + Items.Count);
                    _SelectedTree.SetValue(FrameworkElement.MarginProperty, new Thickness(-Items.Count, 0, 0, 0));
                    this.Items.Insert(Items.Count, _SelectedTree);
                }
              
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> UpdateData 异常：", ex);
            }
            finally
            {
                // UpdateAllData empties _DicItems before reading its argument, so the current
                // items are copied first. This reloads the same data into the rebuilt columns, and
                // it runs even when the rebuild threw.
                var myAllItems = new List<JwUnionBoxItem>(_DicItems.Values.ToList());
                UpdateAllData(myAllItems);
                IsNeedLockItemsAction = false;
            }
        }
        /// <summary>
        /// 更新可用项目（集合选择控件数据源）
        /// </summary>
        /// <param name="aKvDataList"> </param>
        private void UpdateAllData(IEnumerable<JwUnionBoxItem> aKvDataList)
        {
            // Rebuilds every lookup table from aKvDataList and refills the first column. Previous
            // data is dropped even when the new list is null or no level-0 column exists.
            try
            {
                this._DicItems.Clear();
                this._DicLevelChild.Clear();
                this._DicSourceData.Clear();
                //批量构建当前等级相边等级数据
                SetTreeMaxLevel(0);
                // A null list clears the columns and reports the recorded selection as removed.
                // ClearSelectAll runs after _DicItems was emptied, so recorded keys can no longer
                // be turned into items for those events.
                if (aKvDataList == null)
                {
                    ClearSelectAll();
                    return;
                }
                // Without a level-0 column the tables stay empty and nothing is loaded.
                // UpdateNilData provides that column once Items has been laid out.
                if (!_DicItemLevelControl.TryGetValue(0, out var mLevelIControl))
                {
                    return;
                }

                // For duplicate keys only the first occurrence is kept, and later items with the
                // same Key are skipped entirely. A null Key makes the dictionary throw, which ends
                // the load in the catch block.
                var allTree = new List<JwUnionBoxItem>();
                var itemHash = new Dictionary<string, bool>();
                foreach (var item in aKvDataList)
                {
                    if (itemHash.ContainsKey(item.Key)) continue;
                    itemHash[item.Key] = true;
                    allTree.Add(item);

                }
                foreach (var item in allTree)
                {
                    var key = item.Key;
                    var parent = item.Parent;
                    this._DicItems[key] = item;
                    if (!this._DicSourceData.ContainsKey(key))
                        this._DicSourceData[key] = new List<string>();

                    // A parent key gets a child list even when no item with that key is loaded.
                    if (!string.IsNullOrEmpty(parent))
                    {
                        if (!this._DicSourceData.ContainsKey(parent))
                        {
                            this._DicSourceData[parent] = new List<string>();
                        }
                        this._DicSourceData[parent].Add(key);
                    }
                }
                List<JwUnionBoxItem> mLevelItems = new List<JwUnionBoxItem>();
                foreach (var item in allTree)
                {
                    // Depth counts the ancestors that can be found. For A (no parent), B (parent
                    // A) and C (parent B), C walks up through B and then A and gets level 2. If an
                    // item's parent key is not loaded, the walk stops at once and the item becomes
                    // level 0, shown in the first column.
                    var mLevel = 0;
                    string mPKey = item.Parent;
                    while (!string.IsNullOrEmpty(mPKey) && _DicItems.TryGetValue(mPKey, out var mPItem))
                    {
                        mPKey = mPItem.Parent;
                        mLevel += 1;
                    }
                    item.Level = mLevel;
                    if (!this._DicLevelChild.ContainsKey(mLevel))
                        this._DicLevelChild[mLevel] = new List<string>();
                    this._DicLevelChild[mLevel].Add(item.Key);
                    if (0 == mLevel)
                    {
                        mLevelItems.Add(item);
                    }
                    // TreeMaxLevel ends as the deepest depth in the data, which need not match the
                    // number of columns. Results are read from that depth.
                    if (mLevel > TreeMaxLevel())
                    {
                        SetTreeMaxLevel(mLevel);
                    }
                    this._DicItems[item.Key] = item;
                }
                // The first column gets every level-0 item, in data order.
                mLevelIControl.ReplaceItems(mLevelItems);
                // If nothing is at level 0, the column shows no selection. Otherwise, unless
                // CanDefaultSelected is false, the first top-level item is flagged and selected by
                // key in its column.
                if (mLevelItems == null || mLevelItems.Count == 0) mLevelIControl.SelectedIndex = -1;
                else if (mCanDefaultSelected)
                {
                    mLevelItems[0].SetSelected(true);
                    mLevelIControl.SelectItem(mLevelItems[0].Key);
                }
                // The result is rebuilt and diffed even when no default selection happened, so the
                // recorded selection is brought in line with the new data.
                UpdateSelectedInfo();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> UpdateData 异常：", ex);
            }
        }

        /// <summary>
        /// 当某层发生选中事件时
        /// </summary>
        /// <param name="aLevel"></param>
        private void ResetChildVisibility(int aLevel)
        {
            // Clears the selected flag of every item at depth aLevel, under the selection lock so
            // ItemTag_Selected ignores callbacks raised meanwhile. It does not hide or empty any
            // column.
            JwUnionBoxSingle mControl = this;
            try
            {
                InvokeHelper.InvokeOnCheck(mControl, () =>
               {
                   mControl.IsNeedLockItemsSelected = true;
                   if (mControl._DicLevelChild.TryGetValue(aLevel, out var mKeys))
                   {
                       if (mKeys != null && mKeys.Count > 0)
                       {
                           foreach (var key in mKeys)
                           {
                               if (mControl._DicItems.TryGetValue(key, out var mTitle))
                               {
                                   mTitle.SetSelected(false);
                               }
                           }
                       }
                   }
                   // The flag is a plain bool left false here, so callers must not count on an
                   // IsNeedLockItemsSelected they set before this call still being held
                   // afterwards.
                   mControl.IsNeedLockItemsSelected = false;
               });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> ResetChildVisibility 异常：", ex);
            }
        }

        /// <summary>
        /// 设置显示状态
        /// </summary>
        /// <param name="aLevel"> </param>
        /// <param name="aSomeBodyLevelSelectKeys"></param>
        private void MakeShowByLevel(int aLevel, List<string> aSomeBodyLevelSelectKeys)
        {
            // Applies a selection made in the column at depth aLevel. Below the deepest data level
            // only the first key counts: its ancestors are flagged, the next column is filled with
            // its children and, when allowed, the first child is picked. At the deepest level all
            // keys are flagged together with their ancestors. No keys means the level is cleared.
            try
            {
                if (aSomeBodyLevelSelectKeys == null || aSomeBodyLevelSelectKeys.Count == 0)
                {
                    // With no keys, only the next column is emptied here; deeper columns keep
                    // their items.
                    ResetChildVisibility(aLevel);
                    int mNextLevel = aLevel + 1;
                    if (!this._DicItemLevelControl.TryGetValue(mNextLevel, out var mNextLevelICoontrol)) return;
                    mNextLevelICoontrol.ClearItems();
                }
                else
                {
                    ResetChildVisibility(aLevel);
                    if (aLevel != TreeMaxLevel())
                    {
                        // Only the first key is used above the deepest level. An unknown key stops
                        // here, after the level's flags were already cleared.
                        if (!this._DicItems.TryGetValue(aSomeBodyLevelSelectKeys[0], out var mItem)) return;
                        IsNeedLockItemsSelected = true;
                        mItem.SetSelected(true);
                        //重置旁边要显示的
                        var mParentkey = mItem.Parent;
                        // Choosing C (parent B, grandparent A) leaves A, B and C selected. The
                        // walk stops at the first parent key that is not loaded.
                        while (!string.IsNullOrEmpty(mParentkey) && _DicItems.TryGetValue(mParentkey, out var mParentItem))
                        {
                            if (!mParentItem.IsSelected)
                                mParentItem.SetSelected(true);
                            mParentkey = mParentItem.Parent;
                        }
                        IsNeedLockItemsSelected = false;
                        var mNextLevel = aLevel + 1;
                        if (!this._DicItemLevelControl.TryGetValue(mNextLevel, out var mNextLevelICoontrol)) return;
                        // Flags at the next depth are cleared before the column's items are
                        // replaced, so no child chosen earlier stays selected under the new
                        // parent.
                        ResetChildVisibility(mNextLevel);
                        List<JwUnionBoxItem> mChildItems = new List<JwUnionBoxItem>();
                        if (_DicSourceData.TryGetValue(mItem.Key, out var mChildKeys))
                        {
                            foreach (var item in mChildKeys)
                            {
                                if (_DicItems.TryGetValue(item, out var mChildItem))
                                {
                                    // Each child is told which column now shows it through a
                                    // WeakReference, so the item does not keep that column alive.
                                    mChildItem.Control = new WeakReference(mNextLevelICoontrol);
                                    mChildItems.Add(mChildItem);
                                }
                            }
                        }
                        mNextLevelICoontrol.ReplaceItems(mChildItems);

                        // With no children, the next column shows no selection and the method
                        // recurses with no keys. That clears the next depth's flags and empties
                        // the column after it; for example, a leaf chosen in column 0 empties
                        // column 1 here and column 2 in the recursive call.
                        if (mChildItems == null || mChildItems.Count == 0)
                        {
                            mNextLevelICoontrol.SelectedIndex = -1;
                            MakeShowByLevel(mNextLevelICoontrol.Level, null);
                        }
                        else if (mNextLevelICoontrol.LastLevel != true || LastLevelSelectionMode == SelectionMode.Single)
                        {
                            // The first child is picked automatically unless the next column is
                            // the last one and the mode is not Single. LastLevel is the
                            // column-position flag, while the branch above tests the data depth.
                            mChildItems[0].SetSelected(true);
                            mNextLevelICoontrol.SelectItem(mChildItems[0].Key);
                        }

                    }
                    else
                    {
                        // At the deepest level every known key is flagged along with its
                        // ancestors. Unknown keys are skipped, and no other column is loaded.
                        List<JwUnionBoxItem> mSelectedItems = new List<JwUnionBoxItem>();

                        foreach (var key in aSomeBodyLevelSelectKeys)
                        {
                            if (_DicItems.TryGetValue(key, out JwUnionBoxItem mItem))
                            {
                                mSelectedItems.Add(mItem);
                            }
                        }
                        IsNeedLockItemsSelected = true;
                        foreach (var item in mSelectedItems)
                        {
                            item.SetSelected(true);
                            var mParentkey = item.Parent;
                            while (!string.IsNullOrEmpty(mParentkey) && _DicItems.TryGetValue(mParentkey, out var mParentItem))
                            {
                                if (!mParentItem.IsSelected)
                                    mParentItem.SetSelected(true);
                                mParentkey = mParentItem.Parent;
                            }
                        }
                        IsNeedLockItemsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> MakeShowByLevel 异常：", ex);
            }
        }

        /// <summary>
        /// 最后以及选择模式发生改变
        /// </summary>
        /// <param name="a"></param>
        private void OnLastLevelSelectionModeChangn(SelectionMode a)
        {
            // Re-applies the mode to the column at the deepest data depth. Its flags are cleared;
            // Single switches it to the Text style and picks its first row, and other modes switch
            // it to the Default style with no selection. This method does not call
            // UpdateSelectedInfo itself.
            try
            {

                // If no column exists for the deepest data depth, for example before any columns
                // are built, nothing changes.
                if (!this._DicItemLevelControl.TryGetValue(TreeMaxLevel(), out JwUnionBoxList mLevelControl))
                {
                    return;
                }
                ResetChildVisibility(TreeMaxLevel());
                mLevelControl.SelectedIndex = -1;
                if (a == SelectionMode.Single)
                {
                    mLevelControl.SetStyle = TextFormat.Text;
                    if (mLevelControl.Items != null && mLevelControl.Items.Count > 0)
                        mLevelControl.SelectedIndex = 0;
                }
                else
                {
                    mLevelControl.SetStyle = TextFormat.Default;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> _ScbLastLevelSelectionMode_SelectionChanged 异常：", ex);
            }
        }

        /// <summary>
        /// 清除已选
        /// </summary>
        private void UnselectedAllChange()
        {

            try
            {
                // Changes flags and columns only; it does not touch the recorded selection or
                // raise events by itself.
                InvokeHelper.InvokeOnCheck(this, () => { UnselectAllItems(); });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> TryRemoveSelected 异常：", ex);
            }
        }

        /// <summary>
        /// 取消全部项目的选中并清空非首列
        /// </summary>
        private void UnselectAllItems()
        {
            // Every item is unflagged and every column loses its selection. Only columns whose
            // Level is not 0 are emptied, so the first column keeps its top-level items for a new
            // pick.
            IsNeedLockItemsSelected = true;
            foreach (var item in _DicItems.Values)
            {
                item.SetSelected(false);
            }
            if (_DicItemLevelControl != null && _DicItemLevelControl.Count > 0)
            {
                // A copy is iterated, so changes to _DicItemLevelControl during the loop do not
                // break the enumeration.
                foreach (var mLevelControl in _DicItemLevelControl.Values.ToList())
                {
                    mLevelControl.SelectedItem = null;
                    mLevelControl.SelectedIndex = -1;
                    if (mLevelControl.Level != 0)
                    {
                        mLevelControl.ClearItems();
                    }
                }
            }
            IsNeedLockItemsSelected = false;
        }

        /// <summary>
        /// 清空已记录的选中项目并通知取消选中
        /// </summary>
        private void TryRemoveSelected()
        {
            try
            {
                // Empties the recorded selection and the selected area. After the window has
                // closed, or with nothing recorded, it does nothing.
                if (IsClosed) return;
                if (_DicSelectedItem == null || _DicSelectedItem.Count == 0) return;
                if (!IsNeedLockItemsSelected)
                {
                    // The items are read before the record is cleared below, because
                    // GetRecordedKvItems builds them from _DicSelectedItem. Under the selection
                    // lock the record is still cleared, but no Unselected events are raised.
                    var mDeleteItems = GetRecordedKvItems();
                    InvokeHelper.BeginInvokeOnCheck(this, () => RaiseAllUnselected(mDeleteItems));
                }
                _DicSelectedItem.Clear();
                if (mShowSelected)
                {
                    _SelectedTree.ClearAll();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> TryRemoveSelected 异常：", ex);
            }
        }

        /// <summary>
        /// 显示或隐藏选中结果区域
        /// </summary>
        private void ShowSelectedArea()
        {
            try
            {
                // Inserts the selected area as the last entry of Items, with the next ZIndex and
                // margin as in UpdateNilData, or removes it. These Items edits are made without
                // IsNeedLockItemsAction, so they also pass through OnItemsChanged.
                if (mShowSelected)
                {
                    if (!Items.Contains(_SelectedTree))
                    {
                        _SelectedTree.SetValue(Panel.ZIndexProperty, 100 + Items.Count);
                        _SelectedTree.SetValue(FrameworkElement.MarginProperty, new Thickness(-Items.Count, 0, 0, 0));
                        Items.Insert(Items.Count, _SelectedTree);
                    }
                    // Filling the area right away keeps it in step with the current result.
                    UpdateSelectedInfo();
                }
                else if (Items.Contains(_SelectedTree))
                {
                    Items.Remove(_SelectedTree);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> ShowSelectedArea 异常：", ex);
            }
        }

        /// <summary>
        /// 刷新选中结果区域并通知选中变化
        /// </summary>
        private void UpdateSelectedInfo()
        {
            // Carries the item flags out to the outside world: it builds the result, mirrors it
            // into the selected area when that is shown, then diffs it against the record and
            // raises events.
            var mKvList = GetKvListByTag();
            if (mShowSelected)
            {
                if (mKvList == null || mKvList.Count == 0)
                    _SelectedTree.ClearAll();
                else
                    _SelectedTree.SetSelectedItems(mKvList);
            }
            NotifySelectionChanged(mKvList);
        }

        /// <summary>
        /// 比较新旧选中项目，触发选中、取消选中事件
        /// </summary>
        /// <param name="aSelectedItems">当前选中项目</param>
        private void NotifySelectionChanged(List<KeyValueUnionItem> aSelectedItems)
        {
            // Compares the new result with _DicSelectedItem by key only and replaces the record
            // with the new keys. Unless the selection lock is held, it queues Unselected, Selected
            // and SelectionChanged through InvokeHelper.BeginInvokeOnCheck. After the window has
            // closed it does nothing.
            try
            {
                if (IsClosed) return;
                // An empty or null result reports every recorded item as unselected, without
                // reducing them to leaves.
                if (aSelectedItems == null || aSelectedItems.Count == 0)
                {
                    if (!IsNeedLockItemsSelected)
                    {
                        var mDeleteItems = GetRecordedKvItems();
                        InvokeHelper.BeginInvokeOnCheck(this, () => RaiseAllUnselected(mDeleteItems));
                    }
                    _DicSelectedItem.Clear();
                }
                else
                {
                    // Example in Tree style: the record is {A, A1} with A1 under A, and the new
                    // result is {A, A2} with A2 under A. The old leaves are {A1}, so A1 is
                    // removed. A2 is not in the record and is its own leaf, so A2 is added. A is
                    // on both sides and produces no event.
                    var mOldItems = GetRecordedKvItems();
                    var mDicNeedSelected = new Dictionary<string, KeyValueUnionItem>();
                    foreach (var item in aSelectedItems)
                    {
                        mDicNeedSelected[item.Key] = item;
                    }
                    // Only leaves are reported, so ancestors added by the Tree style produce no
                    // events of their own while a descendant is in the same set.
                    var mOldLeafItems = GetLeafItems(mOldItems);
                    var mDeleteItems = new List<KeyValueUnionItem>();
                    if (mOldLeafItems != null && mOldLeafItems.Count > 0)
                    {
                        mDeleteItems = mOldLeafItems.FindAll(o => !mDicNeedSelected.ContainsKey(o.Key));
                    }
                    // Added items are reduced to leaves within the added set only. An ancestor
                    // added together with its first child is therefore not reported, while a child
                    // added under an already recorded parent is.
                    var mAddItems = aSelectedItems.FindAll(o => !_DicSelectedItem.ContainsKey(o.Key)) ?? new List<KeyValueUnionItem>();
                    var mAddItemsLast = GetLeafItems(mAddItems) ?? new List<KeyValueUnionItem>();
                    // The record is replaced even under the selection lock, so a change made while
                    // locked becomes the baseline and is never reported later.
                    _DicSelectedItem.Clear();
                    foreach (var item in aSelectedItems)
                    {
                        _DicSelectedItem[item.Key] = true;
                    }
                    if (!IsNeedLockItemsSelected)
                    {
                        InvokeHelper.BeginInvokeOnCheck(this, () => RaiseSelectionEvents(mAddItemsLast, mDeleteItems));
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> NotifySelectionChanged 异常：", ex);
            }
        }

        /// <summary>
        /// 触发选中变化事件
        /// </summary>
        private void RaiseSelectionEvents(List<KeyValueUnionItem> aAddItems, List<KeyValueUnionItem> aDeleteItems)
        {
            // Removals are raised before additions, and SelectionChanged comes last. Both lists
            // must be non-null, because their counts are read below without a null check.
            if (aDeleteItems != null && aDeleteItems.Count > 0)
            {
                foreach (var item in aDeleteItems)
                {
                    Unselected?.Invoke(item);
                }
            }
            if (aAddItems != null && aAddItems.Count > 0)
            {
                foreach (var item in aAddItems)
                {
                    Selected?.Invoke(item);
                }
            }
            if (aAddItems.Count > 0 || aDeleteItems.Count > 0)
            {
                SelectionChanged?.Invoke(aAddItems, aDeleteItems);
            }
        }

        /// <summary>
        /// 对给定的取消选中项目触发取消选中事件
        /// </summary>
        private void RaiseAllUnselected(List<KeyValueUnionItem> aDeleteItems)
        {
            // SelectionChanged is raised even when aDeleteItems is empty, with a new empty list
            // for the added side.
            foreach (var item in aDeleteItems)
            {
                Unselected?.Invoke(item);
            }
            SelectionChanged?.Invoke(new List<KeyValueUnionItem>(), aDeleteItems);
        }

        /// <summary>
        /// 获取已记录的选中项目
        /// </summary>
        private List<KeyValueUnionItem> GetRecordedKvItems()
        {
            // Keys no longer found in _DicItems are skipped, so recorded items that vanished in a
            // data reload are not reported.
            var mDeleteItems = new List<KeyValueUnionItem>();
            if (_DicSelectedItem != null && _DicSelectedItem.Count > 0)
            {
                foreach (var key in _DicSelectedItem.Keys)
                {
                    if (_DicItems.TryGetValue(key, out var mItem))
                    {
                        mDeleteItems.Add(mItem.KeyValueItem);
                    }
                }
            }
            return mDeleteItems;
        }

        /// <summary>
        /// 获取集合中不是其它项目父级的项目
        /// </summary>
        private List<KeyValueUnionItem> GetLeafItems(List<KeyValueUnionItem> aItems)
        {
            // Keeps the items whose key is not the Parent of any other item in the same list. Null
            // or empty input gives null, which callers replace with an empty list where they need
            // one.
            try
            {
                if (aItems == null || aItems.Count == 0) return null;
                var mDicParentData = new Dictionary<string, bool>();
                foreach (var item in aItems)
                {
                    if (!string.IsNullOrEmpty(item.Parent))
                    {
                        mDicParentData[item.Parent] = true;
                    }
                }
                // Example: {A, B under A, C under B, D under A} yields {C, D}, since A and B are
                // parents of others in the list.
                return aItems.FindAll(o => !mDicParentData.ContainsKey(o.Key));
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> GetLeafItems 异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// 当分组项目发生选中时
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="aSomeBodyLevelSelectKeys"></param>
        private void ItemTag_Selected(JwUnionBoxList aItem, List<String> aSomeBodyLevelSelectKeys)
        {
            // Callbacks raised by the control's own programmatic selection changes are ignored
            // while the lock is held. Otherwise the cascade runs, and the finally block rebuilds
            // and diffs the result even when the cascade threw.
            if (IsNeedLockItemsSelected) return;
            try
            {
                MakeShowByLevel(aItem.Level, aSomeBodyLevelSelectKeys);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> ItemTag_Selected 异常：", ex);
            }
            finally
            {
                UpdateSelectedInfo();
            }

        }

        /// <summary>
        /// 当分组项目选中结束
        /// </summary>
        private void ItemTagOnDoubleClick()
        {
            DoubleClickItem?.Invoke();
        }

        /// <summary>
        /// 转成通用KV结构
        /// </summary>
        /// <param name="aItemPanel"></param>
        private KeyValueUnionItem Item2KvByItem(JwUnionBoxItem aItemPanel)
        {
            // Tag holds the JwUnionBoxItem itself, not the item's own Tag, so result entries can
            // be mapped back to items. A new object is built on every call.
            return new KeyValueUnionItem()
            {
                Key = aItemPanel.Key,
                Value = aItemPanel.Value,
                Tag = aItemPanel,
                Parent = aItemPanel.Parent
            };
        }

        /// <summary>
        /// 获取最终需要的KeyValue集合
        /// </summary>
        private List<KeyValueUnionItem> GetKvListByTag()
        {
            // Returns null, not an empty list, when nothing at the deepest data level is selected.
            List<JwUnionBoxItem> mItems = GetLastLevelSelList();
            if (mItems == null || mItems.Count == 0) return null;
            List<KeyValueUnionItem> mList = new List<KeyValueUnionItem>();
            switch (mSelectedStyle)
            {
                // List style gives one entry per selected deepest item, in data order.
                case JwUnionBoxSelectedStyleTag.List:
                    foreach (var item in mItems)
                    {
                        mList.Add(Item2KvByItem(item));
                    }
                    break;
                // In Tree style, each selected item is followed by its ancestors that are not yet
                // added, nearest first. Example: C1 and C2 are selected, both under B, with B
                // under A; the result is C1, B, A, C2.
                case JwUnionBoxSelectedStyleTag.Tree:
                    Dictionary<string, bool> mIsHadAdd = new Dictionary<string, bool>();
                    foreach (var item in mItems)
                    {
                        if (!mIsHadAdd.ContainsKey(item.Key))
                        {
                            var kvlItem = Item2KvByItem(item);
                            mIsHadAdd[item.Key] = true;
                            mList.Add(kvlItem);
                            if (!String.IsNullOrEmpty(item.Parent))
                            {
                                string pKey = item.Parent;
                                // The upward walk stops at the first parent key that is not
                                // loaded.
                                while (!string.IsNullOrEmpty(pKey) && _DicItems.TryGetValue(pKey, out var mPParent) && mPParent != null)
                                {
                                    if (!mIsHadAdd.ContainsKey(pKey))
                                    {
                                        var kvlParent = Item2KvByItem(mPParent);
                                        mIsHadAdd[pKey] = true;
                                        mList.Add((kvlParent));
                                    }
                                    pKey = mPParent.Parent;
                                }
                            }
                        }
                    }
                    break;
            }
            return mList;
        }
        /// <summary>
        /// 获取最后层级选中项目
        /// </summary>
        private List<JwUnionBoxItem> GetLastLevelSelList()
        {
            // Collects, in data order, the flagged items at depth TreeMaxLevel. It returns null
            // when that depth has no items and an empty list when none of them is flagged.
            try
            {
                // Only this method and GetLastLevelSelItem take _ObjectLock, so the lock orders
                // these two readers against each other and not against the code that changes the
                // tables.
                lock (_ObjectLock)
                {
                    List<JwUnionBoxItem> mItems = new List<JwUnionBoxItem>();
                    _DicLevelChild.TryGetValue(TreeMaxLevel(), out var mChildkeys);
                    if (mChildkeys == null || mChildkeys.Count == 0) return null;
                    foreach (var item in mChildkeys)
                    {
                        if (_DicItems.TryGetValue(item, out var mTitle) && mTitle.IsSelected)
                        {
                            mItems.Add(mTitle);
                        }
                    }
                    return mItems;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> GetLastLevelSelList 异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取选中项目(仅对单选有效)
        /// </summary>
        private JwUnionBoxItem GetLastLevelSelItem()
        {
            try
            {
                lock (_ObjectLock)
                {
                    _DicLevelChild.TryGetValue(TreeMaxLevel(), out var mChildkeys);
                    if (mChildkeys == null || mChildkeys.Count == 0) return null;
                    // Works on a copy of the key list and returns the first flagged item in data
                    // order; outside Single mode that is just the first of several.
                    var myChildkeys = new List<string>();
                    myChildkeys.AddRange(mChildkeys);
                    foreach (var item in myChildkeys)
                    {
                        if (_DicItems.TryGetValue(item, out var mTitle) && mTitle.IsSelected)
                        {
                            return mTitle;
                        }

                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwUnionBoxSingle -> GetSelectedItem 异常：", ex);
                return null;
            }
        }
        #endregion

        #region 外开方法
        /// <summary>
        /// 根据key获取选项值
        /// </summary>
        /// <param name="aKey"></param>
        public JwUnionBoxItem GetItemByKey(string aKey)
        {
            // An unknown key gives null. A null key makes Dictionary.TryGetValue throw
            // ArgumentNullException, which is not caught here.
            _DicItems.TryGetValue(aKey, out var mItem);
            return mItem;
        }

        /// <summary>
        /// 获取KeyValue形式的选项
        /// </summary>
        /// <param name="aKey"></param>
        public KeyValueUnionItem GetKvItemByKey(string aKey)
        {
            // Returns the item's own KeyValueItem, not an entry built by Item2KvByItem like those
            // passed to the selection events.
            _DicItems.TryGetValue(aKey, out var mItem);
            return mItem?.KeyValueItem;
        }

        /// <summary>
        /// 获取最后层级选中项目集合
        /// </summary>
        public List<JwUnionBoxItem> GetSelectedList()
        {
            try
            {
                // Follows the same null-versus-empty rules as GetLastLevelSelList, which already
                // logs its own exceptions.
                return GetLastLevelSelList();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwUnionBoxSingle -> GetSelectedList 异常：", ex);
                return null;
            }
        }


        /// <summary>
        /// 获取最后层级已选中项目(仅对单选有效)
        /// </summary>
        public JwUnionBoxItem GetSelectedItem()
        {
            try
            {
                return GetLastLevelSelItem();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> GetSelectedItem 异常：", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取选中项目标记对象(仅对单选有效)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public T GetSelectedTag<T>()
        {
            try
            {
                var item = GetSelectedItem();
                if (item == null) return default(T);
                // The item's own Tag is cast. A Tag of another type, or a null Tag with a
                // value-type T, throws, and the catch turns that into default(T).
                return ((T)(item.Tag));
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> GetSelectedTag 异常：", ex);
                return default(T);
            }
        }

        /// <summary>
        /// 获取选中项目集合
        /// </summary>
        public List<String> GetSelectedKeyList()
        {
            try
            {
                // On the normal path this is never null: no selection gives an empty list.
                var mRetStringList = new List<string>();
                var mList = GetLastLevelSelList();
                if (mList != null && mList.Count > 0)
                {
                    foreach (var item in mList)
                    {
                        mRetStringList.Add(item.Key);
                    }
                }
                return mRetStringList;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> GetSelectedKeyList 异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取选中项目(仅对单选有效)
        /// </summary>
        public string GetSelectedKey()
        {
            try
            {
                // Outside Single mode this is the key of the first flagged deepest item, in data
                // order.
                return GetLastLevelSelItem()?.Key;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> GetSelectedKey 异常：", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取选中项目标记
        /// </summary>
        public KeyValueUnionItem GetSelectedKvItem()
        {
            try
            {
                return GetLastLevelSelItem()?.KeyValueItem;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> GetSelectedKvItem 异常：", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取选中项目KeyValue集合
        /// </summary>
        public List<KeyValueUnionItem> GetSelectedKvList()
        {
            try
            {
                // Each item's own KeyValueItem is returned, in data order; no selection gives an
                // empty list.
                var mRetItemsList = new List<KeyValueUnionItem>();
                var mList = GetLastLevelSelList();
                if (mList != null && mList.Count > 0)
                {
                    foreach (var item in mList)
                    {
                        mRetItemsList.Add(item.KeyValueItem);
                    }
                }
                return mRetItemsList;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> GetSelectedKvList 异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// 设置选中状态通过Key
        /// </summary>
        /// <param name="aKey"></param>
        public void SetSelectedKey(String aKey)
        {
            // Selects one item programmatically by rebuilding its path. Everything is unselected,
            // each ancestor's column is refilled with that ancestor and its siblings and the
            // ancestor is selected, then the target is selected in its own column.
            try
            {
                // No data or an empty key returns at once, but the finally block still calls
                // UpdateSelectedInfo.
                if (_DicItems == null || _DicItems.Count == 0 || string.IsNullOrEmpty(aKey)) return;
                UnselectedAllChange();
                this._DicItems.TryGetValue(aKey, out var mItem);
                if (mItem == null) return;
                var mParentItem = new List<JwUnionBoxItem>();
                string mPKey = mItem.Parent;

                // Ancestors are collected root first: for C under B under A the list is [A, B]. A
                // root target gives an empty list, and only its own column is touched.
                while (!string.IsNullOrEmpty(mPKey) && _DicItems.TryGetValue(mPKey, out var mPItem))
                {
                    mParentItem.Insert(0, mPItem);
                    mPKey = mPItem.Parent;
                }

                foreach (var item in mParentItem)
                {
                    if (_DicItemLevelControl.TryGetValue(item.Level, out var mLevelIControl))
                    {
                        List<JwUnionBoxItem> mLevelItems = new List<JwUnionBoxItem>();
                        // A root ancestor's column gets every item at its depth, the same set that
                        // UpdateAllData put in the first column.
                        if (string.IsNullOrEmpty(item.Parent))
                        {
                            _DicLevelChild.TryGetValue(item.Level, out var mChildren);
                            if (mChildren != null && mChildren.Count > 0)
                            {
                                foreach (var mChildrenItem in mChildren)
                                {
                                    if (this._DicItems.TryGetValue(mChildrenItem, out var mChildItem))
                                    {
                                        mChildItem.Control = new WeakReference(mLevelIControl);
                                        mLevelItems.Add(mChildItem);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other ancestor's column gets the children of that ancestor's
                            // parent, which are the ancestor and its siblings.
                            if (this._DicItems.TryGetValue(item.Parent, out var mParentItem2) &&
                                _DicSourceData.TryGetValue(mParentItem2.Key, out var mParItems))
                            {
                                foreach (var mParItem in mParItems)
                                {
                                    if (this._DicItems.TryGetValue(mParItem, out var mItem3))
                                    {
                                        mItem3.Control = new WeakReference(mLevelIControl);
                                        mLevelItems.Add(mItem3);
                                    }
                                }
                            }
                        }
                        // No selection lock is taken around these calls.
                        mLevelIControl.ReplaceItems(mLevelItems);
                        item.SetSelected(true);
                        mLevelIControl.SelectItem(item.Key);
                        mLevelIControl.InvalidateVisual();
                    }

                }
                // The target's column is not refilled here; only the target's flag and its row
                // selection are set.
                if (this._DicItemLevelControl.TryGetValue(mItem.Level, out var mTargetLevelControl))
                {
                    mItem.SetSelected(true);
                    mTargetLevelControl.SelectItem(mItem.Key);
                }
            }
            catch (Exception oEx)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> SetSelectedKey 异常：", oEx);
            }
            finally
            {
                UpdateSelectedInfo();
            }
        }

        /// <summary>
        /// 移除选中项目
        /// </summary>
        /// <param name="aSelectedKeys">选中的项目键</param>
        public void RemoveSelectedKeys(params string[] aSelectedKeys)
        {
            try
            {
                // With no data there is nothing to remove, and no events are raised.
                if (_DicItems == null || _DicItems.Count == 0) return;
                // In Single mode the keys are ignored: everything is unselected and the result is
                // rebuilt.
                if (LastLevelSelectionMode == SelectionMode.Single)
                {
                    UnselectedAllChange();
                    UpdateSelectedInfo();
                    return;
                }
                // Unknown keys are skipped. SetChecked(false) is used here, as in the
                // selected-area deletion path, rather than SetSelected(false).
                foreach (var item in aSelectedKeys)
                {
                    if (_DicItems.TryGetValue(item, out var mItem))
                    {
                        mItem.SetChecked(false);
                    }
                }
                UpdateSelectedInfo();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> RemoveSelectedItem 异常：", ex);
            }
        }

        /// <summary>
        /// 发起取消选中的请求
        /// </summary>
        /// <param name="aNoticeSelectionEvent"> 是否触发选中事件 </param>
        public void SetSelectedNone(bool aNoticeSelectionEvent = false)
        {
            try
            {
                // Snapshots the recorded items before RemoveSelectedKeys changes the record, so
                // the events raised at the end name what was selected.
                var mDeleteItems = new List<KeyValueUnionItem>();
                if (aNoticeSelectionEvent && _DicSelectedItem != null && _DicSelectedItem.Count > 0)
                {
                    foreach (var item in _DicSelectedItem.Keys)
                    {
                        if (_DicItems.TryGetValue(item, out var mSelectedItem))
                        {
                            var mKVItem = mSelectedItem.KeyValueItem;
                            mDeleteItems.Add(mKVItem);
                        }
                    }
                }
                // RemoveSelectedKeys ends with UpdateSelectedInfo, whose diff may already queue
                // its own Unselected and SelectionChanged through InvokeHelper.BeginInvokeOnCheck.
                // The calls below are made directly on the calling thread.
                var mKeys = GetSelectedKeyList();
                if (mKeys != null && mKeys.Count > 0)
                {
                    RemoveSelectedKeys(mKeys.ToArray());
                }
                // With aNoticeSelectionEvent set, SelectionChanged is raised even when nothing was
                // recorded, with two empty lists.
                if (aNoticeSelectionEvent)
                {
                    foreach (var deleteItem in mDeleteItems)
                    {
                        Unselected?.Invoke(deleteItem);
                    }
                    SelectionChanged?.Invoke(new List<KeyValueUnionItem>(), mDeleteItems);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> RemoveSelectedItem 异常：", ex);
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public IEnumerable<JwUnionBoxItem> ItemsSource
        {
            // This property hides ItemsControl.ItemsSource. The getter returns the live values
            // view of _DicItems, and the setter loads the tree through UpdateAllData rather than
            // touching Items.
            get { return _DicItems.Values; }
            set { UpdateAllData(value); }
        }

        /// <summary>
        ///  清除数据源
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                // ClearSelectAll runs before _DicItems is emptied, so TryRemoveSelected can still
                // turn recorded keys into items for the Unselected events.
                ClearSelectAll();
                this._DicItems.Clear();
                this._DicLevelChild.Clear();
                this._DicSourceData.Clear();
                //批量构建当前等级相边等级数据
                SetTreeMaxLevel(0);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error($"JwUnionBoxSingle -> ClearDataSource 异常：", ex);
            }
        }
        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="aDataList"></param>
        public void SetDataSource(List<KeyValueUnionItem> aDataList)
        {
            List<JwUnionBoxItem> itemlist = new List<JwUnionBoxItem>();
            try
            {
                // Clears everything first, so a null or empty list leaves the control with no
                // data. Each entry is wrapped in a new JwUnionBoxItem, and UpdateAllData drops
                // duplicates.
                ClearDataSource();
                if (aDataList == null || aDataList.Count == 0)
                {
                    return;
                }
                foreach (var item in aDataList)
                {
                    JwUnionBoxItem mItem = new JwUnionBoxItem(item);
                    itemlist.Add(mItem);
                }
                UpdateAllData(itemlist);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwUnionBoxSingle -> SetDataSource 异常：", ex);
            }

        }

        /// <summary>
        /// 设置全局不可用
        /// </summary>
        public void SetDisabledAll()
        {
            try
            {
                // Every item is disabled and unflagged, but the result is not rebuilt. The record
                // and the selected area keep the old selection until the next UpdateSelectedInfo.
                foreach (var item in this._DicItems.Values)
                {
                    item.SetDisabled(true);
                    item.SetSelected(false);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwUnionBoxSingle -> SetDisabledAll 异常：", ex);
            }
        }

        /// <summary>
        /// 设置部分选项不可用
        /// </summary>
        public void SetDisabledKeys(params String[] aKeyList)
        {
            try
            {
                // Null or empty input enables every item rather than disabling none.
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    SetEnabledAll();
                    return;
                }
                if (this._DicItems == null || this._DicItems.Count == 0) return;
                // A duplicate key makes ToDictionary throw ArgumentException, so nothing is
                // disabled and the error is only logged. Disabled items are also unflagged without
                // rebuilding the result.
                Dictionary<string, string> mDicFind = aKeyList.ToDictionary(Key => Key, Key => Key);
                foreach (var item in this._DicItems.Values)
                {
                    if (mDicFind.ContainsKey(item.Key))
                    {
                        item.SetDisabled(true);
                        item.SetSelected(false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwUnionBoxSingle -> SetDisabledKeys 异常：", ex);
            }
        }

        /// <summary>
        /// 设置部分选项可用
        /// </summary>
        public void SetEnabledKeys(params String[] aKeyList)
        {
            try
            {
                // Null or empty input changes nothing.
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    return;
                }
                if (this._DicItems == null || this._DicItems.Count == 0) return;
                // Duplicate keys throw here, as in SetDisabledKeys. Enabling an item does not
                // restore any selection it lost when it was disabled.
                Dictionary<string, string> mDicFind = aKeyList.ToDictionary(Key => Key, Key => Key);
                foreach (var item in this._DicItems.Values)
                {
                    if (mDicFind.ContainsKey(item.Key))
                    {
                        item.SetDisabled(false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwUnionBoxSingle -> SetEnabledKeys 异常：", ex);
            }
        }

        /// <summary>
        /// * 设置全局可用
        /// </summary>
        private void SetEnabledAll()
        {
            try
            {
                // Called only for empty input to SetDisabledKeys; selection flags are left as they
                // are.
                foreach (var item in this._DicItems.Values)
                {
                    item.SetDisabled(false);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwUnionBoxSingle -> SetEnabledAll 异常：", ex);
            }
        }
        #endregion
        #region 局部变量
        //数据源
        Dictionary<String, List<String>> _DicSourceData;

        //列值控件简直对
        Dictionary<int, JwUnionBoxList> _DicItemLevelControl;

        /// <summary>
        /// 各等级字节点控件键值对
        /// </summary>
        Dictionary<int, List<String>> _DicLevelChild;

        /// <summary>
        /// 所有项目键值对
        /// </summary>
        Dictionary<string, JwUnionBoxItem> _DicItems;

        /// <summary>
        /// 选中项目键值对
        /// </summary>
        Dictionary<string, bool> _DicSelectedItem;

        /// <summary>
        /// 选中项目树状界面
        /// </summary>
        JwUnionBoxSelectedTree _SelectedTree;

        /// <summary>
        /// 控件所在窗口是否已关闭
        /// </summary>
        private bool IsClosed { get; set; }

        /// <summary>
        /// 是否需要锁住待控件项目发生改变事件
        /// </summary>
        private bool IsNeedLockItemsAction { get; set; }

        /// <summary>
        /// 是否需要锁住选中标记 发生改变后释放发生的事件
        /// </summary>
        private bool IsNeedLockItemsSelected { get; set; }

        /// <summary>
        /// 当前树最大的层级(注意：该值是动态变化的)
        /// </summary>
        private int mTreeMaxLevel;

        /// <summary>
        /// Depth whose flagged items form the result. UpdateAllData sets it to the deepest level in
        /// the data, and ClearDataSource resets it to 0.
        /// </summary>
        private int TreeMaxLevel()
        {
            return mTreeMaxLevel;
        }

        private void SetTreeMaxLevel(int value)
        {
            mTreeMaxLevel = value;
        }

        /// <summary>
        /// 集合互斥锁
        /// </summary>
        private object _ObjectLock;
        #endregion

    }
}
