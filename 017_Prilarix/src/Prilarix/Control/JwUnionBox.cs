/*
 * Shows a hierarchy of key/parent items as side-by-side columns, one JwUnionBoxList per level,
 * with an optional panel that lists the checked items. Data enters through SetDataSource or
 * ItemsSource. LoadItems indexes the items into oAllDataDict, mChildKeyDict and mLevelKeyList,
 * works out each item's depth by walking its Parent links, and fills column 0. Selecting an item
 * can fill the next column through LoadNextLevel, and checking pushes state down to descendants
 * and up to tri-state ancestors. After each change RefreshSelectedTree gathers the checked items
 * for SelectedLevel, updates the panel, and lets NotifySelectionChanged compare them with
 * mSelectedKeyDict to raise Selected, Unselected and SelectionChanged. The _rebuilding and
 * _suppress_events flags stop re-entrant rebuilds and list callbacks while the control changes its
 * own state, and closing the window releases the data.
 */
using Prilarix.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Control
{
    /// <summary>
	/// 多级选择联合框控件
	/// </summary>
	public class JwUnionBox : ItemsControl
	{
        #region 依赖属性

        /// <summary>
        /// 重写进行控制
        /// </summary>
        public static readonly DependencyProperty ShowSelectedProperty = DependencyProperty.Register("ShowSelected", typeof(bool), typeof(JwUnionBox), new FrameworkPropertyMetadata(ValueBoxes.False, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, new PropertyChangedCallback(ShowSelectedPropertyCallBack)));

        /// <summary>
        /// ShowSelected 
        /// </summary>
        public bool ShowSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (bool)GetValue(ShowSelectedProperty); }
            // The mirror field is written before SetValue, so it is current even when the new
            // value equals the old one and the change callback therefore does not run.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{mShowSelected = value;SetValue(ShowSelectedProperty, value);}
        }

        /// <summary>
        /// Runs for every effective change, including values from bindings or XAML that never go
        /// through the CLR setter. It keeps mShowSelected in step and then adds the selected-items
        /// panel to Items or removes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowSelectedPropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwUnionBox oControl1 = d as JwUnionBox;
            if (oControl1 == null) { return; }
            // mShowSelected must be updated before UpdateSelectedTreeVisibility, because that
            // method and RebuildItems read the mirror rather than the dependency property.
            oControl1.mShowSelected = (bool)e.NewValue;

            oControl1.UpdateSelectedTreeVisibility();
        }

        /// <summary>
        /// Backing field for mShowSelected. RebuildItems, RefreshSelectedTree, NotifyAllUnselected
        /// and UpdateSelectedTreeVisibility read it instead of the ShowSelected dependency
        /// property.
        /// </summary>
        private bool _show_selected;
        /// <summary>
        /// 显示已经选择的视图
        /// </summary>
        public bool mShowSelected { [MethodImpl(MethodImplOptions.NoInlining)]get { return _show_selected; } [MethodImpl(MethodImplOptions.NoInlining)]set { _show_selected = value; } }




        /// <summary>
        /// 重写进行控制
        /// </summary>
        public static readonly DependencyProperty SelectedStyleProperty = DependencyProperty.Register("SelectedStyle", typeof(JwUnionBoxSelectedStyleTag), typeof(JwUnionBox), new FrameworkPropertyMetadata(JwUnionBoxSelectedStyleTag.List, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, new PropertyChangedCallback(SelectedStylePropertyCallBack)));

        /// <summary>
        /// SelectedStyle 
        /// </summary>
        public JwUnionBoxSelectedStyleTag SelectedStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (JwUnionBoxSelectedStyleTag)GetValue(SelectedStyleProperty); }
            // Like ShowSelected, the setter updates SelectedStyleValue first, so
            // GetSelectedKeyValueList sees the style even when SetValue raises no change.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{SelectedStyleValue = value;SetValue(SelectedStyleProperty, value);}
        }

        /// <summary>
        /// A style change rebuilds the selected list at once through RefreshSelectedTree. The panel
        /// then switches between List and Tree shape, and listeners receive whatever additions and
        /// removals the new shape implies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SelectedStylePropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwUnionBox oControl1 = d as JwUnionBox;
            if (oControl1 == null) { return; }
            oControl1.SelectedStyleValue = (JwUnionBoxSelectedStyleTag)e.NewValue;
            oControl1.RefreshSelectedTree();
        }

        /// <summary>
        /// Until the setter or the change callback runs, this field holds the enum's default value,
        /// not the dependency property's default of List. GetSelectedKeyValueList switches on this
        /// field.
        /// </summary>
        private JwUnionBoxSelectedStyleTag _selected_style_type;
        /// <summary>
		/// 已经选择的树类型
		/// </summary>
        private JwUnionBoxSelectedStyleTag SelectedStyleValue { [MethodImpl(MethodImplOptions.NoInlining)]get { return _selected_style_type; } [MethodImpl(MethodImplOptions.NoInlining)]set { _selected_style_type = value; } }




        /// <summary>
        /// 重写进行控制
        /// </summary>
        public static readonly DependencyProperty SelectedTitleProperty = DependencyProperty.Register("SelectedTitle", typeof(string), typeof(JwUnionBox), new PropertyMetadata("", new PropertyChangedCallback(SelectedTitlePropertyCallBack)));

        /// <summary>
        /// SelectedTitle 
        /// </summary>
        public string SelectedTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)GetValue(SelectedTitleProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(SelectedTitleProperty, value); }
        }

        /// <summary>
        /// Forwards the title to the panel. oSelectedTreeControlItem is created in the constructor,
        /// so it already exists when property values set from XAML arrive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SelectedTitlePropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwUnionBox oControl1 = d as JwUnionBox;
            if (oControl1 == null) { return; }
            oControl1.oSelectedTreeControlItem.Title = oControl1.SelectedTitle;
        }




        /// <summary>
		/// 重写进行控制
		/// </summary>
		public static readonly DependencyProperty SelectedTitleControlProperty = DependencyProperty.Register("SelectedTitleControl", typeof(FrameworkElement), typeof(JwUnionBox), new PropertyMetadata(new PropertyChangedCallback(SelectedTitleControlPropertyCallBack)));

        /// <summary>
        /// SelectedTitleControl 
        /// </summary>
        public FrameworkElement SelectedTitleControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (FrameworkElement)GetValue(SelectedTitleControlProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(SelectedTitleControlProperty, value); }
        }

        /// <summary>
        /// Forwards the optional title element to the panel unchanged. Null is passed through as
        /// well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SelectedTitleControlPropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwUnionBox oControl1 = d as JwUnionBox;
            if (oControl1 == null) { return; }
            oControl1.oSelectedTreeControlItem.TitleControl = oControl1.SelectedTitleControl;
        }




        /// <summary>
		/// 重写进行控制
		/// </summary>
		public static readonly DependencyProperty SelectedCountTitleProperty = DependencyProperty.Register("SelectedCountTitle", typeof(string), typeof(JwUnionBox), new PropertyMetadata("已选中{0}项", new PropertyChangedCallback(SelectedCountTitlePropertyCallBack)));

        /// <summary>
        /// SelectedCountTitle 
        /// </summary>
        public string SelectedCountTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)GetValue(SelectedCountTitleProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(SelectedCountTitleProperty, value); }
        }

        /// <summary>
        /// Forwards the count caption to the panel unchanged. The default caption holds a {0}
        /// placeholder, and this control does no formatting on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SelectedCountTitlePropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwUnionBox oControl1 = d as JwUnionBox;
            if (oControl1 == null) { return; }
            oControl1.oSelectedTreeControlItem.CountTitle = oControl1.SelectedCountTitle;
        }


        #endregion




        #region 字段，属性，事件
                /// <summary>
                /// 重写进行控制
                /// </summary>
                public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register("ItemsText", typeof(string), typeof(JwUnionBox), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, new PropertyChangedCallback(ItemsTextPropertyCallBack)));

                /// <summary>
                /// ItemsText 
                /// </summary>
                public string ItemsText
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return (string)GetValue(ItemsTextProperty); }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set{SetValue(ItemsTextProperty, value);}
                }

                /// <summary>
                /// Every change to ItemsText rebuilds the column set from the text through
                /// ParseItemsText, which first clears Items. Columns added in XAML or code are
                /// dropped whenever ItemsText changes.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                private static void ItemsTextPropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
                {
                    JwUnionBox oControl1 = d as JwUnionBox;
                    if (oControl1 == null) { return; }
                    oControl1.ParseItemsText();
                }


                /// <summary>
                /// 当前选择的级别（级别从0开始）
                /// </summary>
                public int SelectedLevel

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return sm_selected_level; }
            // Assigning SelectedLevel always refreshes the panel and raises selection events, even
            // when the value is unchanged. -1 selects the topmost checked items, -2 selects
            // checked items at the deepest data level, and any value from 0 up selects checked
            // items at that level.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sm_selected_level = value;
                RefreshSelectedTree();
            }
        }

        /// <summary>
        /// Starts at -1, the mode that returns every checked item whose parent is not also checked.
        /// Initialized sets it to -1 again.
        /// </summary>
        private int sm_selected_level = -1;
        /// <summary>
        /// 当选中某个节点时改变其子节点选择状态的方式
        /// </summary>
        public JwUnionBoxSelectedChildType SelectedChildType { [MethodImpl(MethodImplOptions.NoInlining)]get { return oSelectedChildType; } [MethodImpl(MethodImplOptions.NoInlining)]set { oSelectedChildType = value; } }


        /// <summary>
        /// Deepest level index. RebuildItems sets it to the index of the last column, but LoadItems
        /// always runs afterwards, resets it to 0 and raises it to the deepest depth found in the
        /// data. After a load it reflects data depth, not column count, and the -2 level mode
        /// relies on that.
        /// </summary>
        private int _max_level;
        /// <summary>
        /// 获取最大级别
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetMaxLevel() { return _max_level; }
        /// <summary>
        /// 设置最大级别
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetMaxLevel(int value) { _max_level = value; }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwUnionBox()
        {
            // All setup is in Initialized, so that no dictionary or the panel is null by the time
            // a property callback or OnItemsChanged can run.
            Initialized();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Initialized()
        {
            this.sm_selected_level = -1;
            // Parent key to child keys. See the field declaration for its contents.
            this.mChildKeyDict = new Dictionary<string, List<string>>();
            this.mItemsControlList = new Dictionary<int, JwUnionBoxList>();
            this.mLevelKeyList = new Dictionary<int, List<string>>();
            this.oAllDataDict = new Dictionary<string, JwUnionBoxItem>();
            this.mSelectedKeyDict = new Dictionary<string, bool>();
            // The panel is created once and reused across rebuilds. RebuildItems and
            // UpdateSelectedTreeVisibility only insert it into Items or remove it.
            this.oSelectedTreeControlItem = new JwUnionBoxSelectedTree();
            // When the panel asks whether an entry may be removed, it calls CanDeleteItem, which
            // defers to the Deleting event.
            this.oSelectedTreeControlItem.SetDeleteValidator(new Func<JwUnionBoxItem, bool>(this.CanDeleteItem));
            // The callback the panel receives here is OnSelectedTreeItemDeleted. It unchecks
            // whatever item the panel reports and then reports the new selection.
            this.oSelectedTreeControlItem.SetItemSelectedHandler(new Action<JwUnionBoxItem>(this.OnSelectedTreeItemDeleted));

            // The owning window is found on Loaded because Window.GetWindow only finds a window
            // once the control sits in that window's tree.
            this.Loaded += new RoutedEventHandler(this.OnLoaded);
        }


        /// <summary>
        /// Set before the window lookup. If the first Loaded finds no window, later Loaded events
        /// do not look again.
        /// </summary>
        private bool _closed_hooked;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsClosedHooked() { return _closed_hooked; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetClosedHooked(bool value) { _closed_hooked = value; }


        /// <summary>
        /// Subscribes OnWindowClosed to the owning window's Closed event on the first Loaded only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded 可能重复触发（例如 Page 被缓存），确保只绑定一次 Closed
            if (IsClosedHooked() == false)
            {
                SetClosedHooked(true);
                Window win1 = Window.GetWindow(this);
                if (win1 != null)
                {
                    win1.Closed += OnWindowClosed;
                }
            }
        }

        /// <summary>
        /// 窗口关闭时释放资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWindowClosed(object sender, EventArgs e)
        {
            // The window is looked up again instead of being stored, so the control keeps no field
            // that refers to the window.
            Window win1 = Window.GetWindow(this);
            if (win1 != null)
            {
                // Detaching the handler removes the window's reference to this control through its
                // Closed event.
                win1.Closed -= OnWindowClosed;
            }

            // Marks the control released and queues the clearing of all data. See
            // ReleaseResources.
            ReleaseResources();
        }
        #endregion



        #region 方法
        /// <summary>
        /// 用于处理 ItemsControl.Items 属性更改时的调用。
        /// </summary>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            // The base class handles the change first. The rebuild below then replaces the column
            // bookkeeping to match the new Items.
            base.OnItemsChanged(e);

            // 避免重建过程中对 Items 的清理/新增造成连锁 OnItemsChanged
            // 例如：Items.Clear() / Items.Add(...) 会再次触发 OnItemsChanged，从而出现大量重复工作
            // 甚至最终导致 StackOverflowException（递归过深）。
            if (IsRebuilding()) { return; }

            // Any outside change to Items, such as a column added or removed, triggers a full
            // rebuild. That rebuild rewires every column and reloads all current data from
            // oAllDataDict.
            RebuildItems();
        }


        /// <summary>
        /// True while ParseItemsText or RebuildItems edit Items. Both methods reset it in a finally
        /// block. RebuildItems resets it in its own finally, so when ParseItemsText calls it the
        /// flag is already false on return, and nothing after that call touches Items.
        /// </summary>
        private bool _rebuilding;
        /// <summary>
        /// 是否正在重建
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsRebuilding() { return _rebuilding; }
        /// <summary>
        /// 设置是否正在重建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRebuilding(bool value) { _rebuilding = value; }








        /// <summary>
        /// 设置某个节点所有子节点的选择状态
        /// </summary>
        /// <param name="aParent"></param>
        /// <param name="aCheckState"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetChildrenChecked(JwUnionBoxItem aParent, bool aCheckState)
        {
            // Works on data only: it sets the checked state of every descendant of aParent and
            // does not change which items any column shows. The recursion happens before each
            // child's own SetChecked, so the deepest descendants are set first and their parents
            // after.
            try
            {
                if (aParent == null) { return; }
                List<string> oKeyList1;
                // LoadItems gives every loaded key an entry, empty for leaves, so for a leaf the
                // loop body never runs.
                if (mChildKeyDict.TryGetValue(aParent.Key, out oKeyList1) && oKeyList1 != null)
                {
                    foreach (string oKey in oKeyList1)
                    {
                        JwUnionBoxItem oChildItem;
                        // Child keys that have no item in oAllDataDict are skipped, together with
                        // anything below them.
                        if (oAllDataDict.TryGetValue(oKey, out oChildItem))
                        {
                            SetChildrenChecked(oChildItem, aCheckState);

                            // Callers reach this through SetItemChecked, which has turned
                            // suppression on. Any OnItemChecked or OnItemUnchecked calls that
                            // arrive in the meantime return at once.
                            oChildItem.SetChecked(aCheckState);

                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                // Errors are logged and swallowed, so part of the subtree may already have the new
                // state.
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37456), oEx);
            }
        }

        /// <summary>
        /// 向上刷新父节点的选择状态
        /// </summary>
        /// <param name="aItem"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshParentCheckState(JwUnionBoxItem aItem)
        {
            // Recomputes the tri-state check of each ancestor from its direct children, walking
            // upward until an item has no parent key or its parent is not loaded.
            try
            {
                if (aItem == null) { return; }

                // Roots have an empty Parent, which ends the upward walk.
                if (string.IsNullOrEmpty(aItem.Parent)) { return; }

                JwUnionBoxItem oParent0;
                if (oAllDataDict.TryGetValue(aItem.Parent, out oParent0) == false) { return; }

                JwUnionBoxItem oParent1 = oParent0 as JwUnionBoxItem;
                if (oParent1 == null) { return; }

                List<string> oKeyList3;
                // The parent key was named by aItem, and LoadItems creates a child list for every
                // parent key any item names, so the lookup finds a list here.
                mChildKeyDict.TryGetValue(oParent1.Key, out oKeyList3);

                bool oHasChecked = false;
                bool oHasNotChecked = false;
                bool oHasNull = false;
                // Only children present in oAllDataDict count. One child in each state is enough
                // to set that state's flag.
                foreach (string oKey in oKeyList3)
                {
                    JwUnionBoxItem oItem;
                    if (oAllDataDict.TryGetValue(oKey, out oItem) == false) { continue; }

                    if (oItem.IsChecked == null)
                    {
                        oHasNull = true;
                    }

                    if (oItem.IsChecked == true)
                    {
                        oHasChecked = true;
                    }

                    if (oItem.IsChecked == false)
                    {
                        oHasNotChecked = true;
                    }
                }

                // All checked gives true and all unchecked gives false. Any mix, or any child
                // already null, gives null. For example, children true and false make the parent
                // null, and two true children make it true.
                if (oHasChecked == true && oHasNull == false && oHasNotChecked == false)
                {
                    oParent1.SetChecked(true);
                }
                else if (oHasNotChecked == true && oHasChecked == false && oHasNull == false)
                {
                    oParent1.SetChecked(false);
                }
                else
                {
                    // Setting the indeterminate state here lets the next level up see this parent
                    // as null, so every ancestor of a partly checked branch also becomes null.
                    oParent1.SetChecked(null);
                }

                //再从 oParent1 向上刷新
                RefreshParentCheckState(oParent1);
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37492), oEx);
            }
        }



        /// <summary>
        /// 清空List控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearListControls()
        {
            // Empties every column. The finally block runs NotifyAllUnselected on every path,
            // including the early return when no columns exist.
            try
            {
                if (mItemsControlList == null || mItemsControlList.Count == 0) { return; }

                // Suppression makes OnItemSelected, OnItemChecked and OnItemUnchecked ignore
                // anything the lists raise while they are emptied.
                SetSuppressEvents(true);

                // The clearing goes through InvokeHelper.InvokeOnCheck, and this method reads no
                // result from it.
                InvokeHelper.InvokeOnCheck(this, new Action(delegate ()
                {
                    foreach (KeyValuePair<int, JwUnionBoxList> oKvp in mItemsControlList)
                    {
                        oKvp.Value.ClearItems();
                    }
                }), "", 0);

                SetSuppressEvents(false);
                return;
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36420), oEx);
                return;
            }
            finally
            {
                // Reports each previously recorded key as unselected and clears the record. When
                // the panel is shown, it is cleared as well.
                NotifyAllUnselected();
            }
        }


        /// <summary>
        /// 处理itemsText
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseItemsText()
        {
            //先清空
            SetRebuilding(true);
            // While the rebuild flag is set, Items.Clear and each Items.Add return early in
            // OnItemsChanged. The column set is then wired by one RebuildItems call at the end,
            // not by one rebuild per change.
            try
            {
                Items.Clear();
                // An empty ItemsText returns with Items empty and does not call RebuildItems. The
                // placeholder column that RebuildItems would add is therefore not created here.
                if (string.IsNullOrEmpty(ItemsText)) { return; }

                // The separator comes from the string table. RemoveEmptyEntries means consecutive
                // separators produce no empty columns.
                string[] oTextArray = ItemsText.Split(new string[] { Strings.StringTable.GetText(6846) }, StringSplitOptions.RemoveEmptyEntries);//以回车分开.
                if (oTextArray == null || oTextArray.Length == 0) { return; }

                for (int i = 0; i < oTextArray.Length; i++)
                {
                    // Only the text before the first ':' is used, as the column title, and
                    // anything after it is ignored. For example, a segment "Area:extra" gives a
                    // column titled "Area".
                    string[] oArray1 = oTextArray[i].Split(':');
                    if (oArray1 == null || oArray1.Length == 0) { continue; }

                    JwUnionBoxList listview1 = new JwUnionBoxList();

                    string oTitle = oArray1[0];

                    listview1.Title = oTitle;
                    // RebuildItems sets the same style and hides the border again on every column
                    // it wires.
                    listview1.SetStyle = Formatting.TextFormat.List;//先固定写死
                    listview1.SetBorderVisible(false);
                    Items.Add(listview1);
                }

                // One rebuild wires the new columns and reloads the current data into them.
                RebuildItems();

            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(11752), oEx);
            }
            finally { SetRebuilding(false); }
        }


        /// <summary>
        /// 设置某个item被选择或取消
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="aCheckState"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetItemChecked(JwUnionBoxItem aItem, bool aCheckState)
        {
            // Sets the item's own state, pushes it to all descendants, and then recomputes every
            // ancestor, with list callbacks suppressed throughout. There is no try block, so
            // exceptions reach the caller.
            SetSuppressEvents(true);

            JwUnionBoxItem oItem;
            // The item is looked up by key, so the stored instance is updated even if the caller
            // passed a different object with the same key.
            oAllDataDict.TryGetValue(aItem.Key, out oItem);

            // A key that is not loaded leaves everything unchanged.
            if (oItem == null) return;

            oItem.SetChecked(aCheckState);

            SetChildrenChecked(oItem, aCheckState);
            // Ancestors are recomputed last, so they see the final state of the whole subtree.
            RefreshParentCheckState(oItem);

            SetSuppressEvents(false);
        }



        /// <summary>
        /// 根据数据源的值,重构Items
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildItems()
        {
            //清空一些数据和UI
            SetRebuilding(true);
            // Re-registers every column from its position in Items, sets up overlap and stacking,
            // optionally appends the panel, and always reloads the data in finally.
            try
            {
                //清空列表控件
                mItemsControlList.Clear();
                // The panel is taken out first, so the loop below counts only columns as levels.
                // It is appended again at the end if it is shown.
                if (Items.Contains(oSelectedTreeControlItem)) { Items.Remove(oSelectedTreeControlItem); }

                //防止没有列表时,造成界面上没有任何东西.所以再增加一列.
                if (Items.Count == 0)
                {
                    // When Items is empty, a placeholder column is added so that level 0 exists
                    // and LoadItems has somewhere to put the root items.
                    JwUnionBoxList oCtrlItem1 = new JwUnionBoxList();
                    oCtrlItem1.SetBorderVisible(false);
                    Items.Add(oCtrlItem1);
                }

                // Levels follow position in Items. A child that is not a JwUnionBoxList is skipped
                // but still uses up an index. A non-list child at position 1 leaves level 1
                // without a column, and LoadNextLevel stops there.
                int oTotalLevel = Items.Count;
                for (int i = 0; i < oTotalLevel; i++)
                {
                    if (Items[i] is JwUnionBoxList)
                    {
                        JwUnionBoxList oItemSRC = (JwUnionBoxList)Items[i];

                        //事件监听
                        oItemSRC.Selected = new Action<JwUnionBoxList, List<string>>(this.OnItemSelected);
                        // Selected is assigned rather than added to, so repeated rebuilds leave a
                        // single handler on it.
                        oItemSRC.SetCheckedHandler(new Action<JwUnionBoxList, string>(this.OnItemChecked));
                        oItemSRC.SetUncheckedHandler(new Action<JwUnionBoxList, string>(this.OnItemUnchecked));
                        oItemSRC.SetMouseDoubleClickHandler(new Action(this.OnItemDoubleClick));

                        //阴影层次
                        if (i > 0)
                        {
                            // Each later column is moved left by its own index. For example,
                            // column 2 gets a left margin of -2 and ZIndex 102, so it overlaps
                            // column 1's edge and draws above it.
                            oItemSRC.SetValue(FrameworkElement.MarginProperty, new Thickness(-i, 0, 0, 0));
                        }
                        else
                        {
                            oItemSRC.SetValue(FrameworkElement.MarginProperty, new Thickness(0));
                        }
                        oItemSRC.SetValue(Panel.ZIndexProperty, 100 + i);

                        //设置边框
                        oItemSRC.SetStyle = Formatting.TextFormat.List;
                        // Only the column at the last position is marked LastLevel, and the
                        // maximum level is set to its index. With three columns that is index 2.
                        // LoadItems replaces this value afterwards.
                        if (i == oTotalLevel - 1)
                        {
                            oItemSRC.LastLevel = true;
                            SetMaxLevel(i);
                        }
                        { oItemSRC.SetBorderVisible(false); }

                        // OnItemSelected uses the column's Level to decide which column to fill
                        // next, and LoadNextLevel uses it when it passes empty data further down.
                        oItemSRC.Level = i;
                        mItemsControlList[i] = oItemSRC;
                    }
                }

                //增加选择树 
                if (mShowSelected)
                {
                    // Uses the same overlap pattern as the columns. Items.Count is the number of
                    // columns here because the panel was removed earlier: with three columns it
                    // gets ZIndex 103 and margin -3.
                    oSelectedTreeControlItem.SetValue(Panel.ZIndexProperty, 100 + Items.Count);
                    oSelectedTreeControlItem.SetValue(FrameworkElement.MarginProperty, new Thickness(-Items.Count, 0, 0, 0));
                    Items.Insert(Items.Count, oSelectedTreeControlItem);
                }

            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36464), oEx);
            }
            finally
            {
                // The values are copied into a new list because LoadItems clears oAllDataDict
                // before reading its argument. Passing the dictionary's Values directly would hand
                // it a collection that is emptied first.
                List<JwUnionBoxItem> oAllItemList = null;
                // No loaded data gives null, which sends LoadItems down its branch that empties
                // the columns and reports everything as unselected.
                if (oAllDataDict != null && oAllDataDict.Count > 0)
                {
                    oAllItemList = new List<JwUnionBoxItem>(oAllDataDict.Values.ToList<JwUnionBoxItem>());
                }

                // The reload is in finally, so the data is shown again even if wiring a column
                // threw.
                LoadItems(oAllItemList);

                SetRebuilding(false);//避免出错就不能根据数据源来更新界面了
            }
        }

        /// <summary>
        /// 加载全部数据到控件
        /// </summary>
        /// <param name="aAllItemList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadItems(IEnumerable<JwUnionBoxItem> aAllItemList)
        {
            // Rebuilds every index from aAllItemList. It removes duplicate keys, maps parents to
            // children, finds each item's depth, fills column 0 with the roots, selects the first
            // root when column 0 is not the last column, and then refreshes the selection.
            // mSelectedKeyDict is not cleared, so the refresh compares the new data with the
            // previous selection.
            try
            {
                JwUnionBoxList oControlItem = null;

                //清空所有子级
                oAllDataDict.Clear();
                // The indices are cleared before the argument is read, which is why callers must
                // not pass a live view of oAllDataDict.
                mLevelKeyList.Clear();
                mChildKeyDict.Clear();

                //清空最大级别
                SetMaxLevel(0);

                // Null input empties all columns and reports the previous selection as unselected.
                // An empty but non-null sequence goes through the normal path and puts an empty
                // list into column 0.
                if (aAllItemList == null)
                {
                    ClearListControls();

                    return;
                }

                //第0级
                if (mItemsControlList.TryGetValue(0, out oControlItem) == false) { return; }

                // Reaching this point needs a level-0 column. Without one the method has already
                // returned, with all indices empty.
                List<JwUnionBoxItem> ItemList;
                {
                    //注意aDataList可能有重复,需要去重.
                    ItemList = new List<JwUnionBoxItem>();
                    // For each key, the first occurrence is kept and later ones are dropped. Input
                    // A, B, A keeps the first A and B. A null Key makes the dictionary throw, and
                    // the outer catch logs it, leaving the load unfinished.
                    Dictionary<string, bool> oKeyDict = new Dictionary<string, bool>();
                    foreach (JwUnionBoxItem item1 in aAllItemList)
                    {
                        if (oKeyDict.ContainsKey(item1.Key) == false)
                        {
                            oKeyDict[item1.Key] = true;
                            ItemList.Add(item1);
                        }
                    }
                }


                List<JwUnionBoxItem> oLevel0List = new List<JwUnionBoxItem>();
                // First pass: every item is stored and gets a child list. Each non-empty Parent
                // gets the child's key appended, in input order, even if no item with that parent
                // key is ever loaded.
                foreach (JwUnionBoxItem item1 in ItemList)
                {
                    string key = item1.Key;
                    string parent = item1.Parent;

                    //放入全部数据
                    oAllDataDict[key] = item1;

                    if (mChildKeyDict.ContainsKey(key) == false)
                    {
                        mChildKeyDict[key] = new List<string>();
                    }

                    if (string.IsNullOrEmpty(parent) == false)
                    {
                        if (mChildKeyDict.ContainsKey(parent) == false)
                        {
                            mChildKeyDict[parent] = new List<string>();
                        }
                        mChildKeyDict[parent].Add(key);
                    }

                }

                // Second pass: an item's depth is the number of Parent links that can be followed
                // through loaded items. For example, C with parent B, and B with parent A that has
                // no parent, gives C level 2. An item whose parent key is not loaded stops at once
                // and is treated as a root at level 0.
                foreach (JwUnionBoxItem item1 in ItemList)
                {
                    int level = 0;
                    string parent = item1.Parent;
                    while (true)
                    {
                        if (string.IsNullOrEmpty(parent)) { break; }

                        JwUnionBoxItem item2;
                        if (oAllDataDict.TryGetValue(parent, out item2) == false) { break; }

                        if (item2 == null) { break; }

                        parent = item2.Parent;
                        level++;
                    }

                    item1.Level = level;

                    //key dictionary
                    if (mLevelKeyList.ContainsKey(level) == false)
                    {
                        mLevelKeyList.Add(level, new List<string>());
                    }

                    // mLevelKeyList keeps keys in input order for each depth, and the level
                    // queries return them in that order.
                    mLevelKeyList[level].Add(item1.Key);

                    if (level == 0)
                    {
                        // Only roots are bound to a column here. Deeper items are bound when
                        // LoadNextLevel or SetChildrenCheckState puts them into a column.
                        item1.Control = new WeakReference(oControlItem);

                        oLevel0List.Add(item1);//第0级
                    }

                    //获取最大级别
                    if (level > GetMaxLevel())
                    {
                        // The maximum ends as the deepest data depth, and the -2 level mode reads
                        // it.
                        SetMaxLevel(level);
                    }

                    oAllDataDict[item1.Key] = item1;
                }
                //放在初始列表里  oLevel0List.Count 可以为0，当清空时的情况
                oControlItem.ReplaceItems(oLevel0List);



                // LastLevel is read through InvokeOnCheck, and the delegate writes the captured
                // local.
                bool oLastLevel = false;

                InvokeHelper.InvokeOnCheck(this, new Action(delegate ()
                {
                    oLastLevel = oControlItem.LastLevel;
                }), "", 0);

                //设置选择第一项
                if (oLevel0List != null && oLevel0List.Count > 0 && oLastLevel == false)
                {
                    // When column 0 is also the last column, nothing is selected. Otherwise the
                    // first root is marked and selected in the column. LoadNextLevel is not called
                    // here, so deeper columns fill only if the column reports the selection
                    // through OnItemSelected.
                    oLevel0List[0].SetSelected(true);
                    oControlItem.SelectItem(oLevel0List[0].Key);
                }


                // Compares the selection computed from the new data with the previous
                // mSelectedKeyDict and raises the resulting events.
                RefreshSelectedTree();

            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36506), oEx);
            }
        }

        /// <summary>
        /// 按本列的选择状态更新下一列的数据源
        /// </summary>
        /// <param name="aLevelPprev"></param>
        /// <param name="aSelectKeys"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadNextLevel(int aLevelPprev, List<string> aSelectKeys)
        {
            // Fills the column after aLevelPprev with the children of every selected key, in key
            // order and then child order. It selects the first child and recurses with that child
            // alone. For example, selected A and B, with A's children A1 and A2 and B's child B1,
            // give A1, A2, B1. A1 is then selected and its children fill the next column.
            try
            {
                int aLevelNext = aLevelPprev + 1;
                JwUnionBoxList oControlItem;

                // No column for the next level ends the recursion, which is how the walk stops
                // after the last column.
                if (mItemsControlList.TryGetValue(aLevelNext, out oControlItem) == false) { return; }

                List<JwUnionBoxItem> oNextList = new List<JwUnionBoxItem>();
                // Null or empty selected keys put an empty list into the next column.
                if (aSelectKeys != null && aSelectKeys.Count > 0)
                {
                    foreach (string oKey in aSelectKeys)
                    {
                        List<string> oKeyList2;
                        // Keys without a child list are skipped. Keys from loaded items always
                        // have one, even if it is empty.
                        if (mChildKeyDict.TryGetValue(oKey, out oKeyList2) == false) { continue; }

                        foreach (string oKey2 in oKeyList2)
                        {
                            //通过key，读取某个位置UI的数据   
                            JwUnionBoxItem oCurrentBox;
                            if (oAllDataDict.TryGetValue(oKey2, out oCurrentBox) == false) { continue; }

                            //把数据来源上的数据给 List1
                            oCurrentBox.Control = new WeakReference(oControlItem);
                            oNextList.Add(oCurrentBox);
                        }
                    }
                }
                // The next column's contents are replaced as a whole, not merged.
                oControlItem.ReplaceItems(oNextList);


                // When this column is empty or is the last one, null is passed further down, so
                // every deeper column is emptied as well. Past the last column the lookup finds no
                // column and the recursion stops.
                if (oNextList == null || oNextList.Count == 0 || oControlItem.LastLevel)
                {
                    //下一级为空，就递归把空数据传下去
                    LoadNextLevel(oControlItem.Level, null);
                }
                else
                {
                    //设置选择第一项
                    oNextList[0].SetSelected(true);
                    // Each deeper column therefore shows the children of the first item in the
                    // column before it.
                    oControlItem.SelectItem(oNextList[0].Key);
                    //递归设置的数据源传入下一级
                    LoadNextLevel(aLevelNext, new List<string>() { oNextList[0].Key });
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36574), oEx);
            }
        }


        /// <summary>
        /// 选择或取消子节点的状态
        /// </summary>
        /// <param name="aCurrLevel"></param>
        /// <param name="aKey"></param>
        /// <param name="aCheckState"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetChildrenCheckState(int aCurrLevel, string aKey, bool aCheckState)
        {
            // Works on the columns when SelectedChildType is Checked. The data state has already
            // been set by SetItemChecked. Checking adds an item's children to the next column
            // through AddItems and recurses into each of them. Unchecking calls UncheckItems on
            // the children in the next column, recurses, and then runs CheckParentState for the
            // current level.
            try
            {
                if (aCheckState)
                {
                    // 递归选中所有子节点
                    int childLevel = aCurrLevel + 1;
                    List<string> aSelectedKeys;
                    // 获取当前节点的所有子节点
                    if (mChildKeyDict.TryGetValue(aKey, out aSelectedKeys))
                    {
                        JwUnionBoxList oControlItemChild;
                        // No column for the child level ends that branch, so the recursion goes no
                        // deeper than the last column.
                        if (mItemsControlList.TryGetValue(childLevel, out oControlItemChild))
                        {
                            List<JwUnionBoxItem> oBoxItemSwitchList = new List<JwUnionBoxItem>();

                            foreach (string oKey2 in aSelectedKeys)
                            {
                                JwUnionBoxItem oBoxItemSwitch;
                                if (oAllDataDict.TryGetValue(oKey2, out oBoxItemSwitch))
                                {
                                    // The children are rebound to the column they are added to.
                                    oBoxItemSwitch.Control = new WeakReference(oControlItemChild);
                                    oBoxItemSwitchList.Add(oBoxItemSwitch);
                                }
                            }

                            if (oBoxItemSwitchList != null && oBoxItemSwitchList.Count > 0)
                            {
                                oControlItemChild.AddItems(oBoxItemSwitchList, true);
                                // 递归处理所有子节点
                                foreach (var item in oBoxItemSwitchList)
                                {
                                    // The recursion uses each child's own Level from LoadItems, so
                                    // the next column is found from the data depth.
                                    SetChildrenCheckState(item.Level, item.Key, aCheckState);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // 递归取消选中所有子节点
                    int childLevel = aCurrLevel + 1;
                    // The uncheck path calls UncheckItems once per column for the whole group of
                    // children, and then runs CheckParentState at aCurrLevel, which climbs level
                    // by level.
                    List<string> aSelectedKeys;

                    // 获取当前节点的所有子节点数据
                    if (mChildKeyDict.TryGetValue(aKey, out aSelectedKeys))
                    {
                        JwUnionBoxList oControlItemChild;
                        if (mItemsControlList.TryGetValue(childLevel, out oControlItemChild))
                        {
                            // 一次性取消所有子节点的选择
                            oControlItemChild.UncheckItems(aSelectedKeys);

                            foreach (string oKey2 in aSelectedKeys)
                            {
                                JwUnionBoxItem item1;
                                if (oAllDataDict.TryGetValue(oKey2, out item1))
                                {
                                    // Children whose keys are not loaded are not descended into,
                                    // although their keys were still passed to UncheckItems above.
                                    SetChildrenCheckState(item1.Level, item1.Key, aCheckState);
                                }
                            }
                        }
                    }
                    // 调用父节点状态检查
                    CheckParentState(aCurrLevel);
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37530), oEx);
            }
        }

        /// <summary>
        /// 检查并更新父节点的选中状态
        /// </summary>
        /// <param name="aCurrLevel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckParentState(int aCurrLevel)
        {
            // Groups the items shown in the column at aCurrLevel by their parent. Groups that have
            // any child that is checked or indeterminate are left alone. Every other group's keys
            // are passed to UncheckItems, and the same is done one level up. For example, a column
            // showing A1 false, A2 false and B1 true unchecks the A group again and skips the B
            // group.
            try
            {
                // 获取当前级别的控制列表
                JwUnionBoxList parentControl;
                // Level -1 has no column, so the upward recursion stops after level 0.
                if (!mItemsControlList.TryGetValue(aCurrLevel, out parentControl)) { return; }

                // 收集所有需要更新的父节点
                Dictionary<string, List<string>> parentChildrenMap = new Dictionary<string, List<string>>();
                Dictionary<string, bool> parentsWithChecked = new Dictionary<string, bool>();

                // 按父节点对当前级别的项分组
                foreach (var currentItem in parentControl.EnumerateItems())
                {
                    // Roots have no parent and are never grouped, so level 0 only leads to the
                    // call for level -1.
                    if (string.IsNullOrEmpty(currentItem.Parent)) { continue; }

                    if (!parentChildrenMap.ContainsKey(currentItem.Parent))
                    {
                        parentChildrenMap[currentItem.Parent] = new List<string>();
                    }
                    parentChildrenMap[currentItem.Parent].Add(currentItem.Key);

                    // 标记有选中或部分选中子项的父节点
                    if (currentItem.IsChecked != false)
                    {
                        // IsChecked != false counts both true and null.
                        parentsWithChecked[currentItem.Parent] = true;
                    }
                }

                // 跳过有选中或部分选中子项的父节点
                foreach (var parentKey in parentsWithChecked.Keys)
                {
                    // A group is removed as soon as one child is not unchecked. The result does
                    // not depend on the order of items in the column.
                    parentChildrenMap.Remove(parentKey);
                }

                // 批量取消剩余父节点下子项的选择
                foreach (List<string> childKeys in parentChildrenMap.Values)
                {
                    parentControl.UncheckItems(childKeys);
                }

                // 向上递归处理更高级别
                CheckParentState(aCurrLevel - 1);
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37566), oEx);
            }
        }


        /// <summary>
        /// 取消某个选中项
        /// </summary>
        /// <param name="aItem"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectedTreeItemDeleted(JwUnionBoxItem aItem)
        {
            // Called by the panel for the entry it removes. The item and its subtree are unchecked
            // in the data, and, in Checked mode, in the columns too. The new selection is then
            // reported directly, without a RefreshSelectedTree, so the panel's contents are not
            // set again here.
            try
            {
                SetItemChecked(aItem, false);

                if (oSelectedChildType == JwUnionBoxSelectedChildType.Checked)
                {
                    SetChildrenCheckState(aItem.Level, aItem.Key, false);
                }

                // The selection is computed for SelectedLevel in the current style, the same input
                // RefreshSelectedTree would use.
                List<KeyValueUnionItem> oNeedItemList0 = GetSelectedKeyValueList(SelectedLevel);
                NotifySelectionChanged(oNeedItemList0);
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36702), oEx);
            }
        }



        /// <summary>
        /// 是否允许删除某个选中项
        /// </summary>
        /// <param name="aItem"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanDeleteItem(JwUnionBoxItem aItem)
        {
            // With no handler, removal is allowed. With several handlers, a multicast Func returns
            // only the last handler's result, and that result decides.
            return Deleting == null || Deleting.Invoke(aItem.KeyValueItem);
        }


        /// <summary>
        /// 显示/隐藏已选择区域
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSelectedTreeVisibility()
        {
            // Adds the panel after the columns when it is shown, or removes it when it is hidden.
            // The rebuild flag is not set here, so the Insert or Remove raises OnItemsChanged, and
            // RebuildItems reloads all data and places the panel again.
            try
            {
                if (mShowSelected)
                {
                    //增加选择树区域
                    if (!Items.Contains(oSelectedTreeControlItem))
                    {
                        // Uses the same ZIndex and margin pattern as RebuildItems, based on the
                        // number of items before the panel is added.
                        oSelectedTreeControlItem.SetValue(Panel.ZIndexProperty, 100 + Items.Count);
                        oSelectedTreeControlItem.SetValue(FrameworkElement.MarginProperty, new Thickness(-Items.Count, 0, 0, 0));
                        Items.Insert(Items.Count, oSelectedTreeControlItem);
                    }

                    // Fills the shown panel with the current selection and raises any pending
                    // selection events.
                    RefreshSelectedTree();
                }
                else
                {
                    //隐藏选择树区域
                    if (Items.Contains(oSelectedTreeControlItem))
                    {
                        Items.Remove(oSelectedTreeControlItem);
                    }
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36744), oEx);
            }
        }


        /// <summary>
        /// 设置已选择树
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshSelectedTree()
        {
            // Null means nothing is checked for SelectedLevel. An unknown style gives an empty
            // list. Both clear the panel and go through the empty branch of
            // NotifySelectionChanged.
            List<KeyValueUnionItem> oNeedItemList0 = GetSelectedKeyValueList(SelectedLevel);

            //设置已选择树
            if (mShowSelected)
            {
                // The panel is updated only while it is shown. Events are raised in either case.
                if (oNeedItemList0 == null || oNeedItemList0.Count == 0)
                {
                    oSelectedTreeControlItem.ClearAll();
                }
                else
                {
                    oSelectedTreeControlItem.SetSelectedItems(oNeedItemList0);
                }
            }

            NotifySelectionChanged(oNeedItemList0);
        }


        /// <summary>
        /// 触发已选择事件
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void NotifySelectionChanged(List<KeyValueUnionItem> aNeedSelectList)
        {
            // Compares the new selection with mSelectedKeyDict and queues Unselected for each
            // removed leaf, Selected for each added leaf, and one SelectionChanged. The record is
            // then replaced by the new keys. After release nothing is raised and the record is
            // left as it was.
            try
            {
                if (IsReleased()) { return; }

                // An empty selection queues an Unselected for each recorded item and a
                // SelectionChanged with an empty added list, unless suppressed, and then clears
                // the record.
                if (aNeedSelectList == null || aNeedSelectList.Count == 0)
                {
                    // Suppression is checked when the work is queued. With suppression on, the
                    // record is still cleared, so those removals are never reported.
                    if (IsSuppressEvents() == false)
                    {
                        InvokeHelper.BeginInvokeOnCheck(this, () =>
                        {
                            List<KeyValueUnionItem> oRemoveList = new List<KeyValueUnionItem>();
                            if (mSelectedKeyDict != null && mSelectedKeyDict.Count > 0)
                            {
                                foreach (string oKey in mSelectedKeyDict.Keys)
                                {
                                    JwUnionBoxItem JwUnionBoxItem1;
                                    if (oAllDataDict.TryGetValue(oKey, out JwUnionBoxItem1))
                                    {
                                        KeyValueUnionItem KeyValueUnionItem1 = JwUnionBoxItem1.KeyValueItem;

                                        oRemoveList.Add(KeyValueUnionItem1);

                                        Unselected?.Invoke(KeyValueUnionItem1);
                                    }
                                }
                            }

                            SelectionChanged?.Invoke(new List<KeyValueUnionItem>(), oRemoveList);

                        }, "");
                    }

                    mSelectedKeyDict.Clear();

                    return;
                }

                // Recorded keys whose items are no longer loaded, for example after a reload with
                // different data, are skipped and never reported as unselected.
                List<KeyValueUnionItem> oLastSelectedList = new List<KeyValueUnionItem>();
                if (mSelectedKeyDict != null && mSelectedKeyDict.Count > 0)
                {
                    foreach (string oKey in mSelectedKeyDict.Keys)
                    {
                        JwUnionBoxItem JwUnionBoxItem1;
                        if (oAllDataDict.TryGetValue(oKey, out JwUnionBoxItem1))
                        {
                            oLastSelectedList.Add(JwUnionBoxItem1.KeyValueItem);
                        }
                    }
                }

                // A key that appears twice keeps its last entry.
                Dictionary<string, KeyValueUnionItem> DicNeedSelected = new Dictionary<string, KeyValueUnionItem>();
                foreach (KeyValueUnionItem l in aNeedSelectList)
                {
                    DicNeedSelected[l.Key] = l;
                }

                // The previous items are reduced to leaves before the comparison. GetLeafItems
                // returns null for an empty list, and the check below handles that.
                List<KeyValueUnionItem> oRemoveList1 = GetLeafItems(oLastSelectedList);

                List<KeyValueUnionItem> DeleteItems = new List<KeyValueUnionItem>();
                if (oRemoveList1 != null && oRemoveList1.Count > 0)
                {
                    // A previous leaf counts as removed when its key is missing from the new
                    // selection. For example, previous A and B with new B and C remove A.
                    DeleteItems = oRemoveList1.FindAll(c => !DicNeedSelected.ContainsKey(c.Key));
                }

                // IsNotSelectedBefore reads the record as it was before this call, so it must run
                // before the record is replaced below.
                List<KeyValueUnionItem> oAddList0 = aNeedSelectList.FindAll(IsNotSelectedBefore) ?? new List<KeyValueUnionItem>() ;

                List<KeyValueUnionItem> AddItems = new List<KeyValueUnionItem>();
                // Added items are reduced to leaves as well. In Tree style, the ancestor entries
                // that GetSelectedKeyValueList adds are therefore not reported as added when a
                // child of theirs is among the new ones.
                AddItems= GetLeafItems(oAddList0) ?? new List<KeyValueUnionItem>();

                // The record holds every key in the new list, including ancestor entries in Tree
                // style, not only the leaves that were reported.
                mSelectedKeyDict.Clear();
                foreach (KeyValueUnionItem l in aNeedSelectList)
                {
                    mSelectedKeyDict[l.Key] = true;
                }

                if (IsSuppressEvents() == false)
                {
                    // The added and removed lists are captured before the work is queued, so the
                    // queued work reports this call's changes even if the record changes before it
                    // runs.
                    InvokeHelper.BeginInvokeOnCheck(this, () =>
                    {
                        if (DeleteItems != null && DeleteItems.Count > 0)
                        {
                            foreach (KeyValueUnionItem oKeyValueItem in DeleteItems)
                            {
                                Unselected?.Invoke(oKeyValueItem);
                            }
                        }

                        if (AddItems != null && AddItems.Count > 0)
                        {
                            foreach (KeyValueUnionItem oKeyValueItem in AddItems)
                            {
                                Selected?.Invoke(oKeyValueItem);
                            }
                        }


                        // SelectionChanged is raised only when at least one item was added or
                        // removed.
                        if (AddItems.Count > 0 || DeleteItems.Count > 0)
                        {
                            SelectionChanged?.Invoke(AddItems, DeleteItems);
                        }

                    }, "");
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36782), oEx);
            }
        }


        /// <summary>
        /// 是否为之前未选中的项
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsNotSelectedBefore(KeyValueUnionItem aItem)
        {
            // Checks against the record, so its result depends on when it is called relative to
            // the record update in NotifySelectionChanged.
            return !mSelectedKeyDict.ContainsKey(aItem.Key);
        }


		/// <summary>
		/// Keeps the items that are not the Parent of another item in the same list, so a leaf is
		/// relative to the list, not to the data. For example, A with parent P together with P
		/// keeps only A, while P alone is kept. Returns null for null or empty input and on error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private List<KeyValueUnionItem> GetLeafItems(List<KeyValueUnionItem> aItemList)
        {
            try
            {
                if (aItemList == null || aItemList.Count == 0) { return null; }

                // 预计算所有项的父级key列表
                Dictionary<string, bool> parentKeyList = new Dictionary<string, bool>(); // 存储所有需要排除的父级key

                foreach (KeyValueUnionItem item in aItemList)
                {
                    if (!string.IsNullOrEmpty(item.Parent))
                    {
                        parentKeyList[item.Parent] = true;
                    }
                }

                // Matching is by key only, and the original order of the kept items is preserved.
                List<KeyValueUnionItem> result = aItemList.FindAll(c => !parentKeyList.ContainsKey(c.Key));

                return result;
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36352), oEx);

                return null;
            }
        }



        /// <summary>
        /// 触发已取消事件
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void NotifyAllUnselected()
        {
            // Queues an Unselected for each recorded item and one SelectionChanged with an empty
            // added list, unless suppressed. It then clears the record and, when the panel is
            // shown, the panel as well.
            try
            {
                if (IsReleased()) { return; }

                // With nothing recorded it returns before clearing the panel, and no event is
                // queued.
                if (mSelectedKeyDict == null || mSelectedKeyDict.Count == 0) { return; }

                if (IsSuppressEvents() == false)
                {
                    InvokeHelper.BeginInvokeOnCheck(this, new Action(delegate ()
                    {
                        List<KeyValueUnionItem> oRemoveList = new List<KeyValueUnionItem>();
                        if (mSelectedKeyDict != null && mSelectedKeyDict.Count > 0)
                        {
                            foreach (string oKey in mSelectedKeyDict.Keys)
                            {
                                JwUnionBoxItem JwUnionBoxItem1;
                                if (oAllDataDict.TryGetValue(oKey, out JwUnionBoxItem1))
                                {
                                    KeyValueUnionItem KeyValueUnionItem1 = JwUnionBoxItem1.KeyValueItem;

                                    oRemoveList.Add(KeyValueUnionItem1);
                                    Unselected?.Invoke(KeyValueUnionItem1);
                                }
                            }
                        }

                        SelectionChanged?.Invoke(new List<KeyValueUnionItem>(), oRemoveList);


                    }), "");
                }

                // The record is cleared whether or not suppression blocked the queued events.
                mSelectedKeyDict.Clear();

                if (mShowSelected) { oSelectedTreeControlItem.ClearAll(); }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36826), oEx);
            }
        }



        /// <summary>
        /// A plain flag, not a counter. When set and clear pairs nest, the first inner clear
        /// already ends suppression for the outer caller.
        /// </summary>
        private bool _suppress_events;
        /// <summary>
        /// 是否禁止触发事件
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSuppressEvents() { return _suppress_events; }
        /// <summary>
        /// 设置是否禁止触发事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSuppressEvents(bool value) { _suppress_events = value; }


        /// <summary>
        /// 某项被勾选
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="aKey"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemChecked(JwUnionBoxList aList, string aKey)
        {
            try
            {
                // Checks that this control made itself, such as SetItemChecked or
                // ClearListControls, return here, so they do not cascade again.
                if (IsSuppressEvents()) { return; }

                JwUnionBoxItem searchItem;
                if (!oAllDataDict.TryGetValue(aKey, out searchItem))
                {
                    return;
                }

                // The checked item is also marked selected before its check state spreads.
                searchItem.SetSelected(true);

                // Sets the data state of the item, its descendants and its ancestors.
                SetItemChecked(searchItem, true);

                if (oSelectedChildType == JwUnionBoxSelectedChildType.Checked)
                {
                    // In Checked mode the children are also pushed into the next columns, and this
                    // repeats down the tree.
                    SetChildrenCheckState(searchItem.Level, aKey, true);
                }

                // Shows the new checked set in the panel and raises the events for the change.
                RefreshSelectedTree();
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37612), oEx);
            }
        }


        /// <summary>
        /// 某列的选中项改变
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="aSelectKeys"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemSelected(JwUnionBoxList aList, List<string> aSelectKeys)
        {
            try
            {
                if (IsSuppressEvents()) { return; }

                // Only Selected mode fills the next column when the selection changes. In Checked
                // mode, columns are filled only through SetChildrenCheckState when items are
                // checked.
                if (oSelectedChildType == JwUnionBoxSelectedChildType.Selected)
                {
                    LoadNextLevel(aList.Level, aSelectKeys);
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36868), oEx);
            }
        }


        /// <summary>
        /// 某项被取消勾选
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="aKey"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemUnchecked(JwUnionBoxList aList, string aKey)
        {
            try
            {
                // Returns early for changes this control makes itself and for keys that are not
                // loaded, like OnItemChecked. Unlike checking, unchecking does not change the
                // item's selected mark.
                if (IsSuppressEvents()) { return; }

                JwUnionBoxItem searchItem;
                if (!oAllDataDict.TryGetValue(aKey, out searchItem))
                {
                    return;
                }

                SetItemChecked(searchItem, false);

                if (oSelectedChildType == JwUnionBoxSelectedChildType.Checked)
                {
                    // In Checked mode the descendants are unchecked in the columns, and their
                    // parents are rechecked level by level up to the root.
                    SetChildrenCheckState(searchItem.Level, aKey, false);
                }

                RefreshSelectedTree();
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37612), oEx);
            }
        }



        /// <summary>
        /// 某项被双击
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemDoubleClick()
        {
            // The double click is passed on with no item argument, so handlers must get the
            // current item in another way.
            DoubleClickItem?.Invoke();
        }



        /// <summary>
        /// 当 被删除时发生，可以做一些清理工作
        /// </summary>
        public event Func<KeyValueUnionItem, bool> Deleting;


        /// <summary>
        /// 当 被选择时发生，可以插入数据库
        /// </summary>
        public event Action<KeyValueUnionItem> Selected;

        /// <summary>
        /// 选择项发生变化的委托
        /// </summary>
        /// <param name="aAddItems"></param>
        /// <param name="aDeleteItems"></param>
        public delegate void SelectionChangedDelegate(List<KeyValueUnionItem> aAddItems, List<KeyValueUnionItem> aDeleteItems);
        /// <summary>
        /// 选择项发生变化时触发，提供被添加和移除的项的列表，每个包含 Key 和 Value。
        /// </summary>
        public event SelectionChangedDelegate SelectionChanged;

        /// <summary>
        /// 当 被取消时发生，可以插入数据库
        /// </summary>
        public event Action<KeyValueUnionItem> Unselected;

        /// <summary>
        /// 当 双击项时发生，可以直接进行查询
        /// </summary>
        public event Action DoubleClickItem;


        /// <summary>
        /// 把 JwUnionBoxItem 转为 KeyValueUnionItem
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private KeyValueUnionItem ToKeyValueItem(JwUnionBoxItem aItem)
        {
            // A new object is built on every call. Its Tag holds the JwUnionBoxItem itself, not a
            // Tag of the item.
            return new KeyValueUnionItem
            {
                Key = aItem.Key,
                Value = aItem.Value,
                Tag = aItem,
                Parent = aItem.Parent,

            };
        }



        /// <summary>
        /// 根据级别(选中的项)来获取数据
        /// ※※※※※※级别要不然是某个级别，负数的时候：都是全部选择,-1(要么选中没要么没选中的) 或者 -2(仅仅是选中的)
        /// </summary>
        /// <param name="aLevel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<KeyValueUnionItem> GetSelectedKeyValueList(int aLevel)
        {
            // Returns null when no item is checked for aLevel. Otherwise the list is shaped by
            // SelectedStyleValue.
            List<JwUnionBoxItem> oItemList = GetBoxItemListByLevel(aLevel);
            if (oItemList == null || oItemList.Count == 0) { return null; }

            List<KeyValueUnionItem> oResult = new List<KeyValueUnionItem>();

            switch (SelectedStyleValue)
            {
                // List style keeps one entry per item, in the order that GetBoxItemListByLevel
                // returns them.
                case JwUnionBoxSelectedStyleTag.List:
                {
                    foreach (JwUnionBoxItem oItem in oItemList)
                    {
                        oResult.Add(ToKeyValueItem(oItem));
                    }
                }
                break;
                // Tree style adds each item followed by every ancestor not yet added. With C under
                // B under A, checked C gives C, B, A. A second checked D under B then adds only D.
                case JwUnionBoxSelectedStyleTag.Tree:
                {
                    Dictionary<string, bool> oHasAddedDict = new Dictionary<string, bool>();

                    foreach (JwUnionBoxItem oItem in oItemList)
                    {
                        if (oHasAddedDict.ContainsKey(oItem.Key)) { continue; }

                        KeyValueUnionItem oResultItem1 = ToKeyValueItem(oItem);

                        oHasAddedDict[oItem.Key] = true;
                        oResult.Add(oResultItem1);

                        if (!string.IsNullOrEmpty(oItem.Parent))
                        {
                            string parentKey = oItem.Parent;
                            JwUnionBoxItem parentItem;
                            // The ancestor walk stops at an empty parent key or at a parent that
                            // is not loaded.
                            while (!string.IsNullOrEmpty(parentKey) && oAllDataDict.TryGetValue(parentKey, out parentItem) && parentItem != null)
                            {
                                if (!oHasAddedDict.ContainsKey(parentKey))
                                {
                                    KeyValueUnionItem oResultParentItem = ToKeyValueItem(parentItem);

                                    oHasAddedDict[parentKey] = true;
                                    oResult.Add(oResultParentItem);
                                }

                                parentKey = parentItem.Parent;
                            }
                        }
                    }

                }
                break;

            }

            return oResult;
        }


        /// <summary>
        /// 根据级别(选中的项)来获取数据(可以支持多级)
        /// </summary>
        /// <param name="aLevels"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JwUnionBoxItem> GetSelectedData(params int[] aLevels)
        {
            // Collects the checked items for several levels and concatenates them in argument
            // order. Repeated levels give repeated items.
            List<JwUnionBoxItem> oItemList = new List<JwUnionBoxItem>();
            // No levels defaults to -1.
            if (aLevels == null || aLevels.Length == 0)
            {
                aLevels = new int[] { -1 };
            }

            // -1 replaces all other levels, and because it is checked first it also wins over -2.
            // (-1, -2) gives -1, (1, -2) gives -2, and (0, 2) gives level 0 followed by level 2.
            if (Array.Exists(aLevels, x => x == -1))
            {
                aLevels = new int[] { -1 };
            }

            if (Array.Exists(aLevels, x => x == -2))
            {
                aLevels = new int[] { -2 };
            }


            foreach (int level in aLevels)
            {
                oItemList.AddRange(GetBoxItemListByLevel(level));
            }

            return oItemList;
        }



        /// <summary>
        /// 根据级别来获取选择的Control
        /// ※※※※※※级别要不然是某个级别，负数的时候：都是全部选择,-1(要么选中没要么没选中的) 或者 -2(仅仅是选中的)
        /// </summary>
        /// <param name="aLevel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwUnionBoxItem> GetBoxItemListByLevel(int aLevel)
        {
            // Never returns null: unknown levels and errors give an empty or partial list.
            List<JwUnionBoxItem> oItemList = new List<JwUnionBoxItem>();

            try
            {
                switch (aLevel)
                {
                    //全部(要么选中没要么没选中的)
                    case -1:
                    {
                        // -1 mode walks all loaded items in oAllDataDict's enumeration order and
                        // keeps the checked ones whose parent is not also checked. A checked A
                        // with a checked child A1 gives only A. An indeterminate A with a checked
                        // A1 gives A1.
                        foreach (JwUnionBoxItem oItem in oAllDataDict.Values)
                        {
                            if (oItem.IsChecked == true)
                            {
                                if (!string.IsNullOrEmpty(oItem.Parent) && oAllDataDict.TryGetValue(oItem.Parent, out JwUnionBoxItem parentItem) && parentItem != null)
                                {
                                    if (parentItem.IsChecked == true && oItem.IsChecked == true)
                                    {
                                        continue;
                                    }
                                }

                                oItemList.Add(oItem);
                            }

                        }
                    }
                    break;
                    //只要选中的
                    case -2:
                    {
                        // -2 mode keeps checked items at the deepest data depth only. With levels
                        // 0 to 2, a checked leaf at level 1 is left out.
                        if (mLevelKeyList.TryGetValue(GetMaxLevel(), out List<string> oKeyList))
                        {
                            foreach (string oKey in oKeyList)
                            {
                                //从原始数据源找
                                JwUnionBoxItem oItem;
                                if (oAllDataDict.TryGetValue(oKey, out oItem) && oItem != null)
                                {
                                    if (oItem.IsChecked == true)
                                    {
                                        oItemList.Add(oItem);
                                    }
                                }
                            }
                        }
                    }
                    break;

                    default:
                    {
                        // Any other value reads mLevelKeyList for that depth, in input order. A
                        // level with no items, such as 7 or -3, gives an empty list.
                        if (mLevelKeyList.TryGetValue(aLevel, out List<string> oKeyList))
                        {
                            foreach (string oKey in oKeyList)
                            {
                                //从原始数据源找
                                JwUnionBoxItem oItem;
                                if (oAllDataDict.TryGetValue(oKey, out oItem) && oItem != null)
                                {
                                    if (oItem.IsChecked == true)
                                    {
                                        oItemList.Add(oItem);
                                    }
                                }
                            }
                        }
                    }
                    break;
                }

                return oItemList;
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36912), oEx);

                return oItemList;
            }
        }


        /// <summary>
        /// 获取选择的子区域数据
        /// </summary>
        /// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public List<JwUnionBoxItem> GetSelectedRegionCoefficientData()
        {
            // Applies the same filter as the -1 level mode: every checked item whose parent is not
            // also checked. It has no catch, so exceptions reach the caller.
            List<JwUnionBoxItem> oItemList = new List<JwUnionBoxItem>();

            foreach (JwUnionBoxItem oItem in oAllDataDict.Values)
            {
                if (oItem.IsChecked == true)
                {
                    if (!string.IsNullOrEmpty(oItem.Parent) && oAllDataDict.TryGetValue(oItem.Parent, out JwUnionBoxItem parentItem) && parentItem != null)
                    {
                        if (parentItem.IsChecked == true && oItem.IsChecked == true)
                        {
                            continue;
                        }
                    }

                    oItemList.Add(oItem);
                }
            }

            return oItemList;
        }



        /// <summary>
        /// 把值转换为指定类型，失败时返回默认值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="a"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private T ConvertValue<T>(object a)
        {
            // Null or an empty string gives default(T), and so does a failed Convert.ChangeType.
            // For example, "12" becomes 12 as int and "abc" becomes 0.
            if (a == null || a.ToString() == "") { return default(T); }
            try { return (T)Convert.ChangeType(a, typeof(T)); }
            catch { return default(T); }
        }

        /// <summary>
        /// 按key返回数据(第一个值)
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwUnionBoxItem GetItemByKey(string aKey)
        {
            // A missing key gives null. A null key makes the dictionary throw, and nothing here
            // catches it.
            oAllDataDict.TryGetValue(aKey, out JwUnionBoxItem result);

            return result;
        }

        /// <summary>
        /// 按key返回数据(第一个值)
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetItemByKey<T>(string aKey)
        {
            // A missing key gives default(T). A Tag of another type makes the cast throw to the
            // caller.
            if (oAllDataDict.TryGetValue(aKey, out JwUnionBoxItem result))
            {
                return (T)result.Tag;
            }

            return default(T);
        }

        /// <summary>
        /// 按key返回数据(第一个值)
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValueUnionItem GetKvItemByKey(string aKey)
        {
            oAllDataDict.TryGetValue(aKey, out JwUnionBoxItem oResult);

            if (oResult != null) { return oResult.KeyValueItem; }

            return null;
        }



        /// <summary>
        /// 按级别返回数据,-1表示全部
        /// </summary>
        /// <param name="aLevel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<KeyValueUnionItem> GetSelectedItems(int aLevel = -1)
        {
            // Maps each selected item for aLevel to its KeyValueItem, using the same level modes
            // as GetBoxItemListByLevel. The result is empty, never null.
            List<KeyValueUnionItem> values = new List<KeyValueUnionItem>();
            try
            {
                List<JwUnionBoxItem> valueLst = GetBoxItemListByLevel(aLevel);
                if (valueLst == null || valueLst.Count == 0) { return values; }

                foreach (JwUnionBoxItem valueC in valueLst)
                {
                    values.Add(valueC.KeyValueItem);
                }

                return values;
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37654), oEx);

                return values;
            }
        }

        /// <summary>
        /// 按级别返回数据,-1表示全部
        /// </summary>
        /// <param name="aLevel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> GetSelectedItems<T>(int aLevel = -1)
        {
            // If one Tag cannot be cast to T, the catch returns the values gathered before it, so
            // the result can be partial.
            List<T> values = new List<T>();
            try
            {
                List<JwUnionBoxItem> valueLst = GetBoxItemListByLevel(aLevel);
                if (valueLst == null || valueLst.Count == 0) { return values; }

                foreach (JwUnionBoxItem valueC in valueLst)
                {
                    values.Add((T)valueC.KeyValueItem.Tag);
                }

                return values;
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37654), oEx);

                return values;
            }
        }


        /// <summary>
        /// 按级别返回key,-1表示全部
        /// </summary>
        /// <param name="aLevel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetSelectedKeys(int aLevel = -1)
        {
            // Returns the keys of the selected items for aLevel in the order GetBoxItemListByLevel
            // gives them.
            List<string> values = new List<string>();
            try
            {
                List<JwUnionBoxItem> valueLst = GetBoxItemListByLevel(aLevel);
                if (valueLst == null || valueLst.Count == 0) { return values; }

                foreach (JwUnionBoxItem valueC in valueLst)
                {
                    values.Add(valueC.Key);
                }

                return values;
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37690), oEx);

                return values;
            }
        }

        /// <summary>
        /// 按级别返回key,-1表示全部
        /// </summary>
        /// <param name="aLevel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> GetSelectedKeys<T>(int aLevel = -1)
        {
            List<T> values = new List<T>();
            try
            {
                List<JwUnionBoxItem> valueLst = GetBoxItemListByLevel(aLevel);
                if (valueLst == null || valueLst.Count == 0) { return values; }

                foreach (JwUnionBoxItem valueC in valueLst)
                {
                    // Keys that cannot be converted become default(T) instead of throwing. For
                    // example, key "x" read as int gives 0.
                    values.Add(ConvertValue<T>(valueC.Key));
                }

                return values;
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37690), oEx);

                return values;
            }
        }


        /// <summary>
        /// 设置某一级别选择
        /// </summary>
        /// <param name="aLevel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLevelSelected(int aLevel)
        {
            // Checks every item currently shown in the column at aLevel, not every data item of
            // that depth, and spreads each check to descendants and ancestors. The columns below
            // are not refilled.
            try
            {
                if (oAllDataDict == null || oAllDataDict.Count == 0) { return; }

                JwUnionBoxList oControlItem;
                if (mItemsControlList.TryGetValue(aLevel, out oControlItem))
                {
                    // An empty column returns before the refresh, so no events are raised. A
                    // missing column still leads to a refresh.
                    if (oControlItem.Items == null || oControlItem.Items.Count == 0) { return; }
                    foreach (JwUnionBoxItem item in oControlItem.Items)
                    {
                        SetItemChecked(item, true);
                    }
                }

                RefreshSelectedTree();
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37716), oEx);
            }
        }

        /// <summary>
        /// 设置某一级别取消
        /// </summary>
        /// <param name="aLevel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLevelUnSelected(int aLevel)
        {
            // Unchecks every item shown in the column at aLevel and spreads the change down and
            // up. As with SetLevelSelected, an empty column returns without a refresh.
            try
            {
                if (oAllDataDict == null || oAllDataDict.Count == 0) { return; }

                JwUnionBoxList oControlItem;
                if (mItemsControlList.TryGetValue(aLevel, out oControlItem))
                {
                    if (oControlItem.Items == null || oControlItem.Items.Count == 0) { return; }
                    foreach (JwUnionBoxItem item in oControlItem.Items)
                    {
                        SetItemChecked(item, false);
                    }
                }

                RefreshSelectedTree();
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37748), oEx);
            }
        }

        /// <summary>
        /// 按级别返回所有item
        /// </summary>
        /// <param name="aLevel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<KeyValueUnionItem> GetLevelAllItems(int aLevel)
        {
            // Returns the items shown in the column at aLevel, not all data of that depth. The
            // list is empty when nothing is loaded or the column is missing, and null only on
            // error.
            try
            {
                if (oAllDataDict == null || oAllDataDict.Count == 0) { return new List<KeyValueUnionItem>(); }

                List<KeyValueUnionItem> oStypeitems = new List<KeyValueUnionItem>();

                JwUnionBoxList oControlItem;
                if (mItemsControlList.TryGetValue(aLevel, out oControlItem))
                {
                    foreach (JwUnionBoxItem item in oControlItem.Items)
                    {
                        oStypeitems.Add(item.KeyValueItem);
                    }

                    return oStypeitems;
                }

                return oStypeitems;
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37788), oEx);

                return null;
            }
        }




        /// <summary>
        /// 全选中
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedAll()
        {
            // Every item is set to checked directly. Since all items end up true, no parent state
            // needs recomputing, and a single refresh reports the result.
            try
            {
                if (oAllDataDict == null || oAllDataDict.Count == 0) { return; }

                //进入禁止递归设置
                SetSuppressEvents(true);

                foreach (JwUnionBoxItem oItem in oAllDataDict.Values)
                {
                    oItem.SetChecked(true);
                }

                SetSuppressEvents(false);

                RefreshSelectedTree();
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37716), oEx);
            }
        }

        /// <summary>
        /// 设置某些项为选中状态
        /// </summary>
        /// <param name="aSelectedKeys"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedKeys(params string[] aSelectedKeys)
        {
            // Unchecks everything, then checks the listed keys with their subtrees, and reports
            // once at the end. Listing A with children A1 and A2 checks all three. Listing only A1
            // checks A1 and makes A indeterminate while A2 stays unchecked. Keys that are not
            // loaded are ignored.
            try
            {
                if (oAllDataDict == null || oAllDataDict.Count == 0) { return; }

                //先全部取消.
                foreach (JwUnionBoxItem item1 in oAllDataDict.Values)
                {
                    SetItemChecked(item1, false);
                }


                foreach (string key in aSelectedKeys)
                {
                    JwUnionBoxItem a;
                    if (oAllDataDict.TryGetValue(key, out a))
                    {
                        SetItemChecked(a, true);
                    }
                }

                RefreshSelectedTree();
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(20040), oEx);
            }
        }

        /// <summary>
        /// 设置全部不选中
        /// </summary>
        /// <param name="aNoticeSelectionEvent">是否触发选择事件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedNone(bool aNoticeSelectionEvent = false)
        {
            // Unchecks every item with suppression on and then refreshes. When
            // aNoticeSelectionEvent is set, the selection recorded beforehand is reported through
            // Unselected and SelectionChanged, raised directly on the calling thread rather than
            // queued.
            try
            {
                if (oAllDataDict == null || oAllDataDict.Count == 0) { return; }

                List<KeyValueUnionItem> oRemoveList = new List<KeyValueUnionItem>();

                // The removed items are gathered before the refresh, because the refresh clears
                // the record.
                if (aNoticeSelectionEvent && mSelectedKeyDict != null && mSelectedKeyDict.Count > 0)
                {
                    foreach (string oKey in mSelectedKeyDict.Keys)
                    {
                        JwUnionBoxItem JwUnionBoxItem1;
                        if (oAllDataDict.TryGetValue(oKey, out JwUnionBoxItem1))
                        {
                            KeyValueUnionItem KeyValueUnionItem1 = JwUnionBoxItem1.KeyValueItem;

                            oRemoveList.Add(KeyValueUnionItem1);
                        }
                    }
                }

                //进入禁止递归设置
                SetSuppressEvents(true);

                foreach (JwUnionBoxItem oItem in oAllDataDict.Values)
                {
                    oItem.SetChecked(false);
                }

                SetSuppressEvents(false);

                RefreshSelectedTree();


                if (aNoticeSelectionEvent)
                {
                    foreach (KeyValueUnionItem oKeyValueItem in oRemoveList)
                    {
                        Unselected?.Invoke(oKeyValueItem);
                    }

                    SelectionChanged?.Invoke(new List<KeyValueUnionItem>(), oRemoveList);
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(37716), oEx);
            }
        }

        /// <summary>
        /// 设置某项为取消
        /// </summary>
        /// <param name="aSelectedKeys"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveSelectedKeys(params string[] aSelectedKeys)
        {
            // Unchecks each listed key with its subtree, recomputes its ancestors, and refreshes
            // once. Keys that are not loaded are ignored.
            try
            {
                if (oAllDataDict == null || oAllDataDict.Count == 0) { return; }

                foreach (string key in aSelectedKeys)
                {
                    JwUnionBoxItem a;
                    if (oAllDataDict.TryGetValue(key, out a))
                    {
                        SetItemChecked(a, false);
                    }
                }

                RefreshSelectedTree();
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(20040), oEx);
            }
        }




        /// <summary>
        /// 全部数据项
        /// </summary>
        public IEnumerable<JwUnionBoxItem> ItemsSource
        {
            // The getter returns a live view of oAllDataDict. LoadItems clears that dictionary
            // before reading its argument, which is why RebuildItems copies the values before
            // reloading.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return oAllDataDict.Values; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The setter goes straight to LoadItems, which clears the indices itself. Null
                // empties the columns and reports the previous selection as unselected.
                LoadItems(value);
            }
        }


        /// <summary>
        /// 清空数据源
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearDataSource()
        {
            // Clears the indices and the maximum level first, then empties the columns.
            // ClearListControls ends with NotifyAllUnselected for the recorded selection.
            try
            {
                oAllDataDict.Clear();
                mLevelKeyList.Clear();
                mChildKeyDict.Clear();

                //清空最大级别
                SetMaxLevel(0);

                ClearListControls();
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(20722), oEx);
            }
        }

        /// <summary>
        /// 设置数据源，并刷新控件显示
        /// </summary>
        /// <param name="aDataList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataSource(List<KeyValueUnionItem> aDataList)
        {
            // Clears the old data, wraps each KeyValueUnionItem in a new JwUnionBoxItem, and loads
            // them. LoadItems removes duplicate keys. Null or empty input leaves the control
            // cleared.
            List<JwUnionBoxItem> tDataList = new List<JwUnionBoxItem>();

            try
            {
                //清空之前的数据
                ClearDataSource();

                if (aDataList == null || aDataList.Count == 0) { return; }

                foreach (KeyValueUnionItem oKeyValueItem in aDataList)
                {
                    JwUnionBoxItem JwUnionBoxItem1 = new JwUnionBoxItem(oKeyValueItem);
                    tDataList.Add(JwUnionBoxItem1);
                }

                LoadItems(tDataList);
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(36390), oEx);
            }
        }



        /// <summary>
        /// 禁用所有
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDisabledAll()
        {
            // Every item is disabled and its selected mark cleared. Check states are left as they
            // are, so the record and the panel do not change.
            try
            {
                foreach (JwUnionBoxItem JwUnionBoxItem1 in oAllDataDict.Values)
                {
                    JwUnionBoxItem1.SetDisabled(true);
                    JwUnionBoxItem1.SetSelected(false);
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(11940), oEx);
            }
        }

        /// <summary>
        /// 禁用某些key
        /// </summary>
        /// <param name="aKeyList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDisabledKeys(params string[] aKeyList)
        {
            try
            {
                // Null or empty input enables every item instead of disabling none, so an empty
                // call works as a reset.
                if (aKeyList == null || aKeyList.Length == 0) { EnableAllItems(); return; }

                if (oAllDataDict == null || oAllDataDict.Count == 0) { return; }

                // Duplicate keys in aKeyList make ToDictionary throw. The catch logs it, and no
                // item is disabled.
                Dictionary<string, string> oDisabledKeyDict = aKeyList.ToDictionary(Key => Key, Key => Key);

                foreach (JwUnionBoxItem JwUnionBoxItem1 in oAllDataDict.Values)
                {
                    if (oDisabledKeyDict.ContainsKey(JwUnionBoxItem1.Key))
                    {
                        JwUnionBoxItem1.SetDisabled(true);
                        JwUnionBoxItem1.SetSelected(false);
                    }
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(11840), oEx);
            }
        }

        /// <summary>
        /// 启用某些key
        /// </summary>
        /// <param name="aKeyList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetEnabledKeys(params string[] aKeyList)
        {
            // Enables only the listed keys. Unlike SetDisabledKeys, empty input changes nothing,
            // and the selected mark cleared on disabling is not restored.
            try
            {
                if (aKeyList == null || aKeyList.Length == 0) { return; }

                if (oAllDataDict == null || oAllDataDict.Count == 0) { return; }

                Dictionary<string, string> oEnabledKeyDict = aKeyList.ToDictionary(Key => Key, Key => Key);

                foreach (JwUnionBoxItem JwUnionBoxItem1 in oAllDataDict.Values)
                {
                    if (oEnabledKeyDict.ContainsKey(JwUnionBoxItem1.Key))
                    {
                        JwUnionBoxItem1.SetDisabled(false);
                    }
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(11874), oEx);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnableAllItems()
        {
            try
            {
                // Clears the disabled state on every loaded item. Check and selected states are
                // not touched.
                foreach (JwUnionBoxItem JwUnionBoxItem1 in oAllDataDict.Values)
                {
                    JwUnionBoxItem1.SetDisabled(false);
                }
            }
            catch (Exception oEx)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(11906), oEx);
            }
        }

        #endregion



        #region 释放资源


        /// <summary>
        /// Set once when the window closes and never cleared, so afterwards NotifySelectionChanged
        /// and NotifyAllUnselected return at once, even if the control is shown again.
        /// </summary>
        private bool _released;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsReleased() { return _released; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetReleased(bool value) { _released = value; }


        /// <summary>
        /// The released flag is set at once, so no selection event is raised from this point on.
        /// The clearing of data is queued at ApplicationIdle priority.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReleaseResources()
        {
            SetReleased(true);

            Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, delegate ()
            {
                try
                {
                    if (oAllDataDict != null)
                    {
                        foreach (string oKeyStr in oAllDataDict.Keys)
                        {
                            // Each item's references are cleared before the dictionary itself is
                            // emptied.
                            oAllDataDict[oKeyStr].ClearReferences();
                        }
                        oAllDataDict.Clear();
                    }
                    mLevelKeyList.Clear();
                    mChildKeyDict.Clear();

                    // Items.Clear runs with the rebuild flag unset, so it raises OnItemsChanged
                    // and a rebuild. With _released set, the notifications that rebuild would
                    // raise return early.
                    Items.Clear();
                }
                catch (Exception oEx)
                {
                    Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(16034), oEx);
                }
            });
        }


        #endregion



		/// <summary>
		/// Maps a parent key to the keys of its children in input order. Every loaded key has an
		/// entry, empty for leaves, and so does every parent key that any item names, loaded or
		/// not.
		/// </summary>
		private Dictionary<string, List<string>> mChildKeyDict;
        /// <summary>
        /// Maps a level, meaning a position in Items, to the column wired for it. RebuildItems
        /// clears and refills it.
        /// </summary>
        private Dictionary<int, JwUnionBoxList> mItemsControlList;
        /// <summary>
        /// Maps a data depth to the keys at that depth in input order. It is used by the level
        /// queries and the -2 mode.
        /// </summary>
        private Dictionary<int, List<string>> mLevelKeyList;
        /// <summary>
        /// Holds the loaded items by key, after duplicate keys are removed. Every lookup, check
        /// change and query reads from here.
        /// </summary>
        private Dictionary<string, JwUnionBoxItem> oAllDataDict;
        /// <summary>
        /// Keys reported as selected by the last notification, used to work out what was added or
        /// removed. Only the keys matter, since every value stored is true.
        /// </summary>
        private Dictionary<string, bool> mSelectedKeyDict;

        /// <summary>
        /// Panel listing the checked items. It is created once and sits in Items only while
        /// ShowSelected is true.
        /// </summary>
        private JwUnionBoxSelectedTree oSelectedTreeControlItem;
        /// <summary>
        /// Chooses how changes spread to the columns. In Selected mode, selecting an item fills the
        /// next column. In Checked mode, checking or unchecking pushes children into the columns or
        /// out of them.
        /// </summary>
        private JwUnionBoxSelectedChildType oSelectedChildType;
    }
}
