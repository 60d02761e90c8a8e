/*
 * Shows a tree as a flat ListBox. mCacheData holds the nodes by key, mPCKeyList links parents to
 * children, and mDataSource holds the rows currently shown, in order. Most public methods call
 * internal wrappers that take mLock and run private workers. Those workers edit the three
 * structures, renumber rows with RefreshIndex and hand a copy of mDataSource to the base
 * ItemsSource on the UI thread. Expanding splices a node's shown descendants in after its row, and
 * collapsing removes them. Full loads and searches rebuild the view from level-0 rows. Count
 * changes are read on a pool thread and raised on the UI thread.
 */
using Prilarix.Common;
using Logging;
using RelationStore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using TreeItemCaching;

namespace Prilarix.Control
{
    /// <summary>
    /// Each JwTreeViewItemV2 carries its own Parent, Level, IsExpanded, HasItemns, order stamp and
    /// current index, and that index must match the item's position in mDataSource. Any code that
    /// inserts into or removes from mDataSource has to call RefreshIndex before anything reads
    /// GetCurrentIndex again, because keyboard navigation, expand and collapse all use that number
    /// to index rows.
    /// </summary>
    public class JwTreeViewSingle : ListBox
    {
        #region 重写/属性

        /// <summary>
        /// All eight dependency properties are registered in the static constructor below. The
        /// scroll bar defaults there are Disabled for horizontal and Auto for vertical.
        /// </summary>
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty;
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty;
        /// <summary>
        /// Nothing in this class reads ShowSearch, SearchUnique, SearchWatermark, SearchRecord,
        /// HeadControl or ShowCloseButton after registration. They are only exposed through the CLR
        /// wrappers further down.
        /// </summary>
        public static readonly DependencyProperty ShowSearchProperty;
        public static readonly DependencyProperty SearchUniqueProperty;
        public static readonly DependencyProperty SearchWatermarkProperty;
        public static readonly DependencyProperty SearchRecordProperty;
        public static readonly DependencyProperty HeadControlProperty;
        public static readonly DependencyProperty ShowCloseButtonProperty;

        /// <summary>
        /// 节点缓存
        /// </summary>
        private TreeItemStore mCacheData = new TreeItemStore();

        /// <summary>
        /// 父子关系
        /// </summary>
        private RelationIndex mPCKeyList = new RelationIndex();

        /// <summary>
        /// 当前视图数据
        /// </summary>
        private List<JwTreeViewItemV2> mDataSource = new List<JwTreeViewItemV2>();

        /// <summary>
        /// Guards mCacheData, mPCKeyList and mDataSource for the internal wrapper methods. The
        /// private workers take no lock of their own, so they should only be reached through a
        /// wrapper that holds it. C# lock is re-entrant on one thread, so a wrapper that ends up in
        /// another locked wrapper does not block itself.
        /// </summary>
        private readonly object mLock = new object();

        /// <summary>
        /// Per-instance identity, stamped on every prepared item through SetSearchKey. The
        /// double-click, toggle and close paths compare it so that an item whose Control points at
        /// a different tree is ignored by this one.
        /// </summary>
        private string mGUID = MyGuid.NewGuid();

        public ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); }
            set { SetValue(HorizontalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// Besides its template use, this value gates wheel handling: when it is Disabled,
        /// MScrollViewer_PreviewMouseWheel marks every wheel event as handled.
        /// </summary>
        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); }
            set { SetValue(VerticalScrollBarVisibilityProperty, value); }
        }

        public bool ShowSearch
        {
            get { return (bool)GetValue(ShowSearchProperty); }
            set { SetValue(ShowSearchProperty, value); }
        }

        public string SearchUnique
        {
            get { return (string)GetValue(SearchUniqueProperty); }
            set { SetValue(SearchUniqueProperty, value); }
        }

        public string SearchWatermark
        {
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }

        public bool SearchRecord
        {
            get { return (bool)GetValue(SearchRecordProperty); }
            set { SetValue(SearchRecordProperty, value); }
        }

        public FrameworkElement HeadControl
        {
            get { return (FrameworkElement)GetValue(HeadControlProperty); }
            set { SetValue(HeadControlProperty, value); }
        }

        public bool ShowCloseButton
        {
            get { return (bool)GetValue(ShowCloseButtonProperty); }
            set { SetValue(ShowCloseButtonProperty, value); }
        }

        /// <summary>
        /// 显示加载指示器
        /// </summary>
        public bool ShowLoadingSpinner { get; set; } = true;

        /// <summary>
        /// 排序戳生成器
        /// </summary>
        private AutoIndex mAutoIndex { get; set; } = new AutoIndex(0);

        /// <summary>
        /// 当前排序方式
        /// </summary>
        protected JwTreeViewSortType mSortType { get; private set; }

        /// <summary>
        /// 当前搜索文本
        /// </summary>
        protected string mSearchText { get; private set; }

        /// <summary>
        /// Template part DG_SearchText. OnApplyTemplate points its SearchEvent callback at
        /// TextBoxSearch_KeyWordEvent, and ReleaseOpr drops the reference.
        /// </summary>
        protected JwTextBoxSearch mTextBoxSearch { get; set; }

        /// <summary>
        /// Template part DG_ScrollViewer. It is used to suppress the wheel and to scroll by one
        /// line during keyboard navigation. It stays null when the template has no part of that
        /// name and type.
        /// </summary>
        private JwScrollViewer mScrollViewer { get; set; }

        /// <summary>
        /// Template part DG_Loading. SetDataSearchText shows it with DelayShow when
        /// ShowLoadingSpinner is true and always calls EndShow when the search finishes, if the
        /// part exists.
        /// </summary>
        protected JwLoadingSpinner DG_Loading { get; set; }

        /// <summary>
        /// 正在释放
        /// </summary>
        private bool _SelfDisposing { get; set; }

        /// <summary>
        /// Registers the dependency properties and installs class handlers for every
        /// JwTreeToggleButton mouse-down and every JwTreeCloseButton click in the process. The
        /// handlers are static, so they find the owning tree through the weak Control reference
        /// stored on the item in the button's Tag, not through the visual tree.
        /// </summary>
        static JwTreeViewSingle()
        {
            HorizontalScrollBarVisibilityProperty = DependencyProperty.Register(nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(JwTreeViewSingle), new PropertyMetadata(ScrollBarVisibility.Disabled));
            VerticalScrollBarVisibilityProperty = DependencyProperty.Register(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(JwTreeViewSingle), new PropertyMetadata(ScrollBarVisibility.Auto));
            ShowSearchProperty = DependencyProperty.Register(nameof(ShowSearch), typeof(bool), typeof(JwTreeViewSingle), new PropertyMetadata(ValueBoxes.False));
            SearchUniqueProperty = DependencyProperty.Register(nameof(SearchUnique), typeof(string), typeof(JwTreeViewSingle), new PropertyMetadata(null));
            SearchWatermarkProperty = DependencyProperty.Register(nameof(SearchWatermark), typeof(string), typeof(JwTreeViewSingle), new PropertyMetadata(null));
            SearchRecordProperty = DependencyProperty.Register(nameof(SearchRecord), typeof(bool), typeof(JwTreeViewSingle), new PropertyMetadata(ValueBoxes.True));
            HeadControlProperty = DependencyProperty.Register(nameof(HeadControl), typeof(FrameworkElement), typeof(JwTreeViewSingle), new PropertyMetadata(null));
            ShowCloseButtonProperty = DependencyProperty.Register(nameof(ShowCloseButton), typeof(bool), typeof(JwTreeViewSingle), new PropertyMetadata(ValueBoxes.False));

            // Class handlers fire for every instance of these button types, whichever tree
            // contains them. The sender is the button, and its Tag must hold the row's
            // JwTreeViewItemV2 or the handler returns without doing anything.
            EventManager.RegisterClassHandler(typeof(JwTreeToggleButton), UIElement.MouseDownEvent, new RoutedEventHandler(ToggleButton_MouseDown));
            EventManager.RegisterClassHandler(typeof(JwTreeCloseButton), ButtonBase.ClickEvent, new RoutedEventHandler(JwTreeCloseButton_Click));
        }

        /// <summary>
        /// Subscribes the instance's keyboard, double-click and selection handlers. ReleaseOpr
        /// later detaches these same three.
        /// </summary>
        public JwTreeViewSingle()
        {
            this.PreviewKeyDown += JwTreeViewSingle_PreviewKeyDown;
            this.PreviewMouseDoubleClick += JwTreeViewSingle_PreviewMouseDoubleClick;
            this.SelectionChanged += JwTreeViewSingle_SelectionChanged;
        }

        /// <summary>
        /// Rebinds the template parts each time the template is applied. It also hooks the owning
        /// Window's Closed event and the nearest JwContentControl's ClosingEvent so that ReleaseOpr
        /// runs when either closes. Exceptions are logged and not rethrown, so template trouble
        /// does not stop the control from loading.
        /// </summary>
        public override void OnApplyTemplate()
        {
            try
            {
                base.OnApplyTemplate();


                // The old scroll viewer's wheel handler is detached before the new lookup, so a
                // reapplied template leaves no handler on a part that is no longer used.
                if (mScrollViewer != null)
                {
                    mScrollViewer.PreviewMouseWheel -= MScrollViewer_PreviewMouseWheel;
                    mScrollViewer = null;
                }
                if (mTextBoxSearch != null)
                {
                    mTextBoxSearch = null;
                }
                if (DG_Loading != null)
                {
                    DG_Loading = null;
                }

                // The as-casts yield null when a part is absent or has another type. Later uses
                // either test for null first or sit inside a try block that logs the failure.
                mScrollViewer = this.GetTemplateChild("DG_ScrollViewer") as JwScrollViewer;
                mTextBoxSearch = this.GetTemplateChild("DG_SearchText") as JwTextBoxSearch;
                DG_Loading = this.GetTemplateChild("DG_Loading") as JwLoadingSpinner;

                if (mScrollViewer != null)
                {
                    mScrollViewer.PreviewMouseWheel += MScrollViewer_PreviewMouseWheel;
                }
                if (mTextBoxSearch != null)
                {
                    // This is an assignment, not +=, so any callback previously set on this text
                    // box is replaced rather than added to.
                    mTextBoxSearch.SearchEvent = TextBoxSearch_KeyWordEvent;
                }

                //当前主窗体关闭无法触发此控件释放,需要额外注册事件
                Window window = Window.GetWindow(this);
                // GetWindow returns null while the control is not yet inside a window. In that
                // case only the JwContentControl hook below can trigger ReleaseOpr.
                if (window != null)
                {
                    window.Closed += Window_Closed;
                }

                //当前主窗体关闭无法触发此控件释放,需要额外注册事件
                JwContentControl parent = VisualHelper.GetParentSkipTemplate<JwContentControl>(this);
                if (parent != null)
                {
                    parent.ClosingEvent += Parent_ClosingEvent;
                }
            }
            catch (Exception ex)
            {
                // Logged under the class name; parts found before the exception stay assigned.
                LogRegistry.Control.Error(nameof(JwTreeViewSingle), ex);
            }
        }



        /// <summary>
        /// 清除缓存
        /// </summary>
        /// <param name="aCloseValue">清除标记</param>
        private void ClearDataSourceCache(bool aCloseValue = false)
        {
            // Two modes. With aCloseValue true, only the registered keys in mCacheData and the
            // forward links in mPCKeyList are cleared; items and reverse links are kept, which
            // lets a search rebuild a view from the full data. With false, the shown rows are
            // handed to a pool thread to drop their references, mDataSource and the base
            // ItemsSource are emptied, and the store and index are cleared completely.
            try
            {
                if (aCloseValue)
                {
                    mCacheData.ClearRegisteredKeys();
                    mPCKeyList.ClearForwardLinks();
                }
                else
                {
                    if (mDataSource != null)
                    {
                        // The pool work iterates its own copy because mDataSource is cleared right
                        // after the work is queued and may be refilled before that work runs.
                        List<JwTreeViewItemV2> _ClearList = new List<JwTreeViewItemV2>();
                        foreach (var item in mDataSource)
                        {
                            _ClearList.Add(item);
                        }
                        ThreadHelper.Pool(() =>
                        {
                            foreach (var item in _ClearList)
                            {
                                item.ClearReferences();
                            }
                            _ClearList.Clear();
                            // Forces a collection after item references are dropped. This runs on
                            // the pool thread, off the UI thread.
                            GC.Collect();

                        });

                        mDataSource.Clear();
                        // The base ItemsSource is reset through the dispatcher helper. The base
                        // property is named explicitly because this class hides ItemsSource with
                        // its own data-level property.
                        InvokeHelper.BeginInvokeOnCheck(this, () =>
                      {
                          base.ItemsSource = null;
                      });
                    }
                    // This runs even when mDataSource is null, so every non-close call empties the
                    // store and the index.
                    mCacheData.ClearAndDispose();
                    mPCKeyList.ClearAll();

                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("清除缓存中的数据", ex);
            }
        }

        /// <summary>
        /// 刷新索引并重绘
        /// </summary>
        /// <param name="aReDrawing">是否重建索引</param>
        private void CreateViewIndex(bool aReDrawing)
        {
            // Optionally renumbers the rows, then queues an assignment of a fresh List copy of
            // mDataSource to the base ItemsSource. A different list instance is what makes the
            // ListBox regenerate its rows. The copy is made inside the dispatcher callback, so it
            // reflects mDataSource as it is when the callback runs, after any lock held by the
            // caller has been released.
            try
            {
                if (aReDrawing)
                {
                    RefreshIndex();
                }

                InvokeHelper.BeginInvokeOnCheck(this, () =>
                {
                    if (mDataSource == null)
                    {
                        base.ItemsSource = null;
                    }
                    else
                    {
                        // 创建副本触发刷新
                        base.ItemsSource = new List<JwTreeViewItemV2>(mDataSource);
                    }
                }, "创建视图索引");

            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("创建视图索引", ex);
            }
        }

        /// <summary>
        /// 刷新视图索引
        /// </summary>
        private void RefreshIndex()
        {
            // Writes each row's position both to the row and to the store's entry for the same
            // key. For example, rows [A, B, C] receive 0, 1 and 2. Only rows in mDataSource are
            // touched, so a hidden node keeps whatever index it last had, unless PrepareDataSource
            // or SetDataSortType set it to -1.
            if (mDataSource != null && mDataSource.Count > 0)
            {
                for (int i = 0; i < mDataSource.Count; i++)
                {
                    mDataSource[i].SetCurrentIndex(i);
                    mCacheData[mDataSource[i].Key].SetCurrentIndex(i);
                }
            }
        }

        /// <summary>
        /// 获取指定节点下视图中展开的所有子节点（包括孙子节点）
        /// </summary>
        private List<JwTreeViewItemV2> GetViewChildItems(List<string> aKeyList)
        {
            // Depth-first walk that returns, in display order, each listed node followed by the
            // descendants shown beneath it. A node's children are visited only when that node is
            // expanded. Example: keys [A, D], with A expanded over B and B collapsed over C, give
            // [A, B, D]. ExpandItems splices this list in after a row, and CollapseItems uses its
            // length as the number of rows to remove.
            try
            {
                if (aKeyList == null || aKeyList.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }
                List<JwTreeViewItemV2> _result = new List<JwTreeViewItemV2>();
                foreach (string key in aKeyList)
                {
                    if (mCacheData.TryGetRegisteredItem(key, out var pItem))
                    {
                        _result.Add(pItem);
                        if (pItem.IsExpanded && mPCKeyList.TryGetForwardLinks(pItem.Key, out var _keys) && _keys != null && _keys.Count > 0)
                        {
                            _result.AddRange(GetViewChildItems(_keys));
                        }
                    }
                }
                return _result;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(GetViewChildItems), ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// 获取指定节点下所有子节点（包括孙子节点）
        /// </summary>
        private List<JwTreeViewItemV2> GetAllChildItems(List<string> aKeyList)
        {
            // Same depth-first shape as GetViewChildItems, but it reads items and reverse links
            // instead of registered items and forward links. It still descends only into expanded
            // nodes. PrepareDataSource resets IsExpanded on every item, so a rebuild through
            // BuildDataSource produces just the level-0 rows.
            try
            {
                if (aKeyList == null || aKeyList.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }
                List<JwTreeViewItemV2> _result = new List<JwTreeViewItemV2>();
                foreach (string key in aKeyList)
                {
                    if (mCacheData.TryGetItem(key, out var pItem))
                    {
                        _result.Add(pItem);
                        if (pItem.IsExpanded && mPCKeyList.TryGetReverseLinks(pItem.Key, out var _keys) && _keys != null && _keys.Count > 0)
                        {
                            _result.AddRange(GetAllChildItems(_keys));
                        }
                    }
                }
                return _result;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(GetAllChildItems), ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// 根据整理后的数据重建缓存与视图
        /// </summary>
        /// <param name="aDataList">整理后的数据</param>
        /// <param name="aOnlyClearView">是否只清除视图</param>
        private void BuildDataSource(List<JwTreeViewItemV2> aDataList, bool aOnlyClearView)
        {
            // Clears according to aOnlyClearView, then stores every item under its key and links
            // it to its parent key when it has one. Items without a parent get no link here. Roots
            // are the items whose Level is 0, which includes items whose parent was not in the
            // batch. The view becomes those roots in aDataList order, after which rows are
            // numbered, the ListBox is refreshed and count events are queued.
            try
            {
                ClearDataSourceCache(aOnlyClearView);
                List<string> _RootKeys;
                List<JwTreeViewItemV2> _ViewList;
                foreach (var item in aDataList)
                {
                    string key = item.Key;
                    string pkey = item.Parent;
                    // A later item with the same key overwrites the earlier one in the store.
                    mCacheData[key] = item;
                    if (!string.IsNullOrEmpty(pkey))
                    {
                        mPCKeyList.AddLink(pkey, key);
                    }
                }
                _RootKeys = new List<string>();
                foreach (var item in aDataList)
                {
                    if (item.Level == 0)
                    {
                        _RootKeys.Add(item.Key);
                    }
                }
                _ViewList = GetAllChildItems(_RootKeys);
                mDataSource = _ViewList;
                CreateViewIndex(true);
                NotifyCountChanged();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(BuildDataSource), ex);
            }
        }

        /// <summary>
        /// 递归删除指定节点及其所有后代
        /// </summary>
        private List<JwTreeViewItemV2> RecursiveDel(ref TreeItemStore aCacheData, ref RelationIndex aPCKeyList, List<string> aKeyList)
        {
            // Collects without modifying anything. It returns every listed node present in
            // aCacheData plus all of its descendants, depth-first and regardless of expansion.
            // Example: keys [A], with A over B and C and B over D, give [A, B, D, C]. The ref
            // parameters are only read. DeleteDataNode removes what this returns, and
            // GetDataSearch uses it on its own store to gather a match's whole subtree.
            try
            {
                if (aKeyList == null || aKeyList.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }

                List<JwTreeViewItemV2> _result = new List<JwTreeViewItemV2>();
                foreach (string key in aKeyList)
                {
                    if (aCacheData.TryGetItem(key, out var pItem))
                    {
                        _result.Add(pItem);
                        // 递归获取所有直接和间接的子节点
                        if (aPCKeyList.TryGetReverseLinks(pItem.Key, out var _keys) && _keys != null && _keys.Count > 0)
                        {
                            _result.AddRange(RecursiveDel(ref aCacheData, ref aPCKeyList, _keys));
                        }
                    }
                }
                return _result;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("递归删除节点", ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// 删除指定节点及其所有后代
        /// </summary>
        /// <param name="aPKeyList"></param>
        private void DeleteDataNode(List<string> aPKeyList)
        {
            // For each key, the node is first detached from its parent, then its descendants are
            // gathered and removed, then the node itself is removed. The loop runs over a copy, so
            // the caller's list, which callers obtain from mPCKeyList, can change during link
            // removal without disturbing the iteration. Keys not in the store are skipped.
            try
            {
                if (aPKeyList == null || aPKeyList.Count == 0)
                {
                    return;
                }

                foreach (string key in new List<string>(aPKeyList))
                {
                    if (!mCacheData.TryGetItem(key, out var _Item))
                    {
                        continue;
                    }

                    string pkey = _Item.Parent;
                    if (!string.IsNullOrEmpty(pkey))
                    {
                        // 父节点已无子节点时更新其状态
                        List<string> _RemainKeys = RemovePCKey(pkey, key);
                        // RemovePCKey returns null when RemoveLink throws, and that is treated the
                        // same as no children left. Example: deleting C, the only child of B,
                        // leaves B with HasItemns and IsExpanded both false, so B shows no
                        // expander.
                        if (_RemainKeys == null || _RemainKeys.Count == 0)
                        {
                            if (mCacheData.TryGetItem(pkey, out var _PItem))
                            {
                                _PItem.HasItemns = false;
                                _PItem.IsExpanded = false;
                                mCacheData[pkey] = _PItem;
                            }
                        }
                    }

                    // 递归删除当前节点的所有子孙节点
                    if (mPCKeyList.TryGetReverseLinks(_Item.Key, out var _ChildKeys))
                    {
                        // Descendants come back depth-first, and each goes through RemoveDataItem,
                        // which drops it from the rows, the store and the index. The node itself
                        // follows afterwards.
                        List<JwTreeViewItemV2> _PItems = RecursiveDel(ref mCacheData, ref mPCKeyList, _ChildKeys);
                        if (_PItems != null && _PItems.Count > 0)
                        {
                            foreach (var item in _PItems)
                            {
                                RemoveDataItem(item);
                            }
                        }
                    }
                    RemoveDataItem(_Item);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(DeleteDataNode), ex);
            }
        }

        /// <summary>
        /// 向数据集合添加
        /// </summary>
        /// <param name="aITreeViewItems"></param>
        private void AddData2CollAndCache(List<JwTreeViewItemV2> aITreeViewItems)
        {
            // Appends new nodes. When nothing is registered for the view, the batch goes through a
            // full PrepareDataSource and BuildDataSource with aOnlyClearView false, which replaces
            // the stored data. Otherwise, items are grouped by parent key in first-seen order and
            // each group is stored and linked. Groups with no parent, or a parent that is not
            // cached, become roots at the end of mDataSource. Groups under a known parent become
            // rows only if that parent is expanded.
            try
            {
                if (aITreeViewItems == null || aITreeViewItems.Count == 0)
                {
                    return;
                }
                if (mCacheData.RegisteredCount() == 0)
                {
                    List<JwTreeViewItemV2> _FirstList = PrepareDataSource(aITreeViewItems, true);
                    BuildDataSource(_FirstList, false);
                    return;
                }

                // PrepareHeadData keeps only keys not yet cached, stamps them and sorts them. A
                // key repeated within the batch passes that filter twice, but the ContainsItem
                // check below skips the second copy because the first is cached by then.
                List<JwTreeViewItemV2> _AddList = PrepareHeadData(aITreeViewItems);
                Dictionary<string, List<JwTreeViewItemV2>> _GroupList = new Dictionary<string, List<JwTreeViewItemV2>>();
                List<string> _ParentKeys = new List<string>();

                // 按父节点分组
                foreach (var item in _AddList)
                {
                    // Items with no parent key are grouped under the empty string, so all
                    // top-level items share one group.
                    string pkey = string.Empty;
                    if (!string.IsNullOrEmpty(item.Parent))
                    {
                        pkey = item.Parent;
                    }
                    if (!_GroupList.ContainsKey(pkey))
                    {
                        _GroupList[pkey] = new List<JwTreeViewItemV2>();
                        _ParentKeys.Add(pkey);
                    }
                    _GroupList[pkey].Add(item);
                }

                foreach (string pkey in _ParentKeys)
                {
                    if (!_GroupList.TryGetValue(pkey, out var _Items))
                    {
                        continue;
                    }

                    JwTreeViewItemV2 _PItem = null;
                    if (!string.IsNullOrEmpty(pkey))
                    {
                        mCacheData.TryGetItem(pkey, out _PItem);
                    }
                    string _ParentKey = string.Empty;
                    int _Level = 0;
                    // When the named parent is not cached, _ParentKey stays empty. Further down,
                    // item.Parent is overwritten with it, so such an item loses its parent key and
                    // becomes a level-0 root.
                    if (_PItem != null)
                    {
                        _ParentKey = _PItem.Key;
                        _Level = _PItem.Level + 1;
                    }

                    // The snapshot is taken before AddLink below adds the new keys, so _OldKeyCopy
                    // names only the siblings that were already there. The insert position is
                    // computed from those siblings.
                    mPCKeyList.TryGetReverseLinks(_ParentKey, out var _OldKeys);
                    List<string> _OldKeyCopy = new List<string>();
                    if (_OldKeys != null)
                    {
                        _OldKeyCopy.AddRange(_OldKeys);
                    }

                    List<JwTreeViewItemV2> _NewItems = new List<JwTreeViewItemV2>();
                    foreach (var item in _Items)
                    {
                        string key = item.Key;
                        if (mCacheData.ContainsItem(key))
                        {
                            continue;
                        }

                        // 批量设置属性
                        item.Parent = _ParentKey;
                        item.Control = new WeakReference(this);
                        item.SetSearchKey(mGUID);
                        item.Level = _Level;
                        item.HasItemns = false;
                        // New children of a parent whose IsChecked is true start checked. In every
                        // other case they keep their own IsChecked value.
                        if (_PItem != null && _PItem.IsChecked == true)
                        {
                            item.IsChecked = true;
                        }
                        mCacheData[key] = item;
                        // Roots are linked under the empty key here, whereas BuildDataSource links
                        // no roots at all.
                        mPCKeyList.AddLink(_ParentKey, key);
                        _NewItems.Add(item);
                    }

                    // Root rows are appended without a RefreshIndex. The public add methods
                    // renumber through RefreshView(true) only when aRefresh is true.
                    if (_PItem == null)
                    {
                        mDataSource.AddRange(_NewItems);
                    }
                    else
                    {
                        // The parent's expander is enabled even if the parent stays collapsed. In
                        // that case the new nodes are only cached and linked, and they appear the
                        // next time it is expanded through GetViewChildItems.
                        _PItem.HasItemns = true;
                        mCacheData[_PItem.Key] = _PItem;
                        if (_PItem.IsExpanded)
                        {
                            // 插入到已有子节点之后
                            int _InsertIndex = _PItem.GetCurrentIndex() + 1;
                            if (_OldKeyCopy != null && _OldKeyCopy.Count > 0)
                            {
                                // The insert point is after the last row shown under the parent.
                                // Example: parent P at row 4, with X at row 5 expanded over Y at
                                // row 6, and Z at row 7. GetViewChildItems gives [X, Y, Z], the
                                // maximum index is 7, and the new rows go in at 8.
                                _InsertIndex = GetViewChildItems(_OldKeyCopy).Max(t => t.GetCurrentIndex()) + 1;
                            }
                            else
                            {
                                _InsertIndex = _PItem.GetCurrentIndex() + 1;
                            }
                            mDataSource.InsertRange(_InsertIndex, _NewItems);
                            // Renumbering after each group keeps the indices correct for the next
                            // group's insert point.
                            RefreshIndex();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(AddData2CollAndCache), ex);
            }
        }

        /// <summary>
        /// 向数据的前方添加数据
        /// </summary>
        /// <param name="aITreeViewItems"></param>
        private void AddData2CollAndCache_H(List<JwTreeViewItemV2> aITreeViewItems)
        {
            // Prepends new nodes. Filtering, grouping, level assignment and linking are the same
            // as in AddData2CollAndCache. The differences are that new roots go to the top of
            // mDataSource, and new children of a known, expanded parent go directly after the
            // parent's row, ahead of its existing children.
            try
            {

                if (aITreeViewItems == null || aITreeViewItems.Count == 0)
                {
                    return;
                }
                if (mCacheData.RegisteredCount() == 0)
                {
                    List<JwTreeViewItemV2> _FirstList = PrepareDataSource(aITreeViewItems, true);
                    BuildDataSource(_FirstList, false);
                    return;
                }

                List<JwTreeViewItemV2> _AddList = PrepareHeadData(aITreeViewItems);
                Dictionary<string, List<JwTreeViewItemV2>> _GroupList = new Dictionary<string, List<JwTreeViewItemV2>>();
                List<string> _ParentKeys = new List<string>();

                // 按父节点分组
                foreach (var item in _AddList)
                {
                    string pkey = string.Empty;
                    if (!string.IsNullOrEmpty(item.Parent))
                    {
                        pkey = item.Parent;
                    }
                    if (!_GroupList.ContainsKey(pkey))
                    {
                        _GroupList[pkey] = new List<JwTreeViewItemV2>();
                        _ParentKeys.Add(pkey);
                    }
                    _GroupList[pkey].Add(item);
                }

                foreach (string pkey in _ParentKeys)
                {
                    if (!_GroupList.TryGetValue(pkey, out var _Items))
                    {
                        continue;
                    }

                    JwTreeViewItemV2 _PItem = null;
                    if (!string.IsNullOrEmpty(pkey))
                    {
                        mCacheData.TryGetItem(pkey, out _PItem);
                    }
                    string _ParentKey = string.Empty;
                    int _Level = 0;
                    if (_PItem != null)
                    {
                        _ParentKey = _PItem.Key;
                        _Level = _PItem.Level + 1;
                    }

                    List<JwTreeViewItemV2> _NewItems = new List<JwTreeViewItemV2>();
                    mPCKeyList.TryGetReverseLinks(_ParentKey, out var _OldKeys);
                    List<string> _OldKeyCopy = new List<string>();
                    if (_OldKeys != null)
                    {
                        _OldKeyCopy.AddRange(_OldKeys);
                    }
                    List<string> _NewKeys = new List<string>();
                    List<int> _Orders = new List<int>();

                    foreach (var item in _Items)
                    {
                        string key = item.Key;
                        if (mCacheData.ContainsItem(key))
                        {
                            continue;
                        }

                        _NewKeys.Add(key);
                        // This order stamp was assigned by PrepareHeadData; it is collected here
                        // for the reordering below.
                        _Orders.Add(item.GetOrder());
                        item.Parent = _ParentKey;
                        item.Control = new WeakReference(this);
                        item.SetSearchKey(mGUID);
                        item.Level = _Level;
                        item.HasItemns = false;
                        if (_PItem != null && _PItem.IsChecked == true)
                        {
                            item.IsChecked = true;
                        }
                        mCacheData[key] = item;
                        _NewItems.Add(item);
                    }
                    // The whole group is linked in one call after the loop, while the appending
                    // path links one key at a time.
                    mPCKeyList.AddLinks(_ParentKey, _NewKeys);

                    if (_PItem == null)
                    {
                        // Renumbering is needed at once because every existing row moves down by
                        // the number of inserted roots.
                        mDataSource.InsertRange(0, _NewItems);
                        RefreshIndex();
                    }
                    else
                    {
                        // 新节点排在已有子节点之前,重新分配排序戳
                        if (_OldKeyCopy != null && _OldKeyCopy.Count > 0)
                        {
                            // The stamps of new and old children are pooled, sorted, and handed
                            // out with the new keys first. Example: new n1 and n2 stamped 100 and
                            // 101, old c1 and c2 stamped 5 and 6. The result is n1=5, n2=6,
                            // c1=100, c2=101, so sorting by stamp puts the new children ahead.
                            _NewKeys.AddRange(_OldKeyCopy);
                            foreach (string _OldKey in _OldKeyCopy)
                            {
                                if (mCacheData.TryGetItem(_OldKey, out _))
                                {
                                    _Orders.Add(mCacheData[_OldKey].GetOrder());
                                }
                            }
                            _Orders.Sort();
                            for (int i = 0; i < _Orders.Count; i++)
                            {
                                mCacheData[_NewKeys[i]].SetOrder(_Orders[i]);
                            }
                        }
                        _PItem.HasItemns = true;
                        mCacheData[_PItem.Key] = _PItem;
                        if (_PItem.IsExpanded)
                        {
                            // The insert point is directly after the parent row. Example: a parent
                            // at row 2 with children at rows 3 and 4, plus two new items. The new
                            // rows take 3 and 4, and the old children move to 5 and 6.
                            int _InsertIndex = _PItem.GetCurrentIndex() + 1;
                            mDataSource.InsertRange(_InsertIndex, _NewItems);
                            RefreshIndex();
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(AddData2CollAndCache_H), ex);
            }
        }

        /// <summary>
        /// 展开节点
        /// </summary>
        private void ExpandItems(List<JwTreeViewItemV2> aItems)
        {
            // Each item that is registered and collapsed is marked expanded. If its current index
            // is not -1, the rows shown beneath it are spliced in right after that index and all
            // rows are renumbered, so the next item sees correct positions. Example: rows [A, D]
            // with A over B and C become [A, B, C, D], numbered 0 to 3. The final CreateViewIndex
            // pushes the result to the ListBox.
            try
            {
                foreach (var item in aItems)
                {
                    if (!mCacheData.TryGetRegisteredItem(item.Key, out var _T_Item) || _T_Item.IsExpanded)
                    {
                        continue;
                    }
                    _T_Item.IsExpanded = true;
                    // The entry is written back under the same key so the store and the row object
                    // agree on the new flag.
                    mCacheData[item.Key] = _T_Item;
                    if (_T_Item.GetCurrentIndex() != -1)
                    {
                        if (!mPCKeyList.TryGetForwardLinks(_T_Item.Key, out var _keys) || _keys == null || _keys.Count == 0)
                        {
                            return;
                        }
                        List<JwTreeViewItemV2> _ChildItems = GetViewChildItems(_keys);
                        mDataSource.InsertRange(_T_Item.GetCurrentIndex() + 1, _ChildItems);
                        RefreshIndex();
                    }
                }
                CreateViewIndex(true);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("展开节点", ex);
            }
        }

        /// <summary>
        /// 根据key展开节点
        /// </summary>
        private void ExpandKeys(params string[] aKeyList)
        {
            // Only registered nodes that have children and are collapsed are passed on. Leaves,
            // already expanded nodes and unknown keys are dropped.
            try
            {
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    return;
                }
                List<JwTreeViewItemV2> _ExpandList = new List<JwTreeViewItemV2>();
                foreach (string key in aKeyList)
                {
                    if (mCacheData.TryGetRegisteredItem(key, out var _T_Item) && _T_Item.HasItemns && !_T_Item.IsExpanded)
                    {
                        _ExpandList.Add(_T_Item);
                    }
                }
                ExpandItems(_ExpandList);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("展开节点", ex);
            }
        }

        /// <summary>
        /// 全部展开
        /// </summary>
        private void ExpandAll()
        {
            // Passes every registered key to ExpandKeys. Nodes are expanded in the order
            // RegisteredKeys returns them.
            try
            {
                if (mCacheData.RegisteredCount() == 0)
                {
                    return;
                }
                ExpandKeys(mCacheData.RegisteredKeys().ToArray());
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(ExpandAll), ex);
            }
        }

        /// <summary>
        /// 收起节点
        /// </summary>
        private void CollapseItems(List<JwTreeViewItemV2> aItems)
        {
            // Works from the bottom row upward. Example: A at row 0 expanded over B at row 1,
            // which is expanded over C at row 2. B is collapsed first, removing C, and then A
            // removes only the row left under it. Descendants keep their own IsExpanded flags, so
            // re-expanding A reopens the same subtree.
            try
            {
                if (aItems == null || aItems.Count == 0)
                {
                    return;
                }
                // 从下往上收起,避免索引错位
                aItems.Sort((x, y) => -x.GetCurrentIndex().CompareTo(y.GetCurrentIndex()));
                foreach (var item in aItems)
                {
                    if (!mCacheData.TryGetRegisteredItem(item.Key, out var _T_Item) || !_T_Item.IsExpanded)
                    {
                        continue;
                    }
                    _T_Item.IsExpanded = false;
                    mCacheData[item.Key] = _T_Item;
                    if (_T_Item.GetCurrentIndex() != -1)
                    {
                        if (!mPCKeyList.TryGetForwardLinks(_T_Item.Key, out var _keys) || _keys == null || _keys.Count == 0)
                        {
                            return;
                        }
                        List<JwTreeViewItemV2> _ChildItems = GetViewChildItems(_keys);
                        int _StartIndex = _T_Item.GetCurrentIndex() + 1;
                        // This removes exactly as many rows after the node as GetViewChildItems
                        // lists. It relies on those rows being the node's shown descendants in the
                        // same order. Example: rows [A, B, C, D] with A expanded over B and C
                        // remove two rows starting at 1, leaving [A, D].
                        mDataSource.RemoveRange(_StartIndex, _ChildItems.Count);
                        RefreshIndex();
                    }
                }
                CreateViewIndex(true);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("收起节点", ex);
            }
        }

        /// <summary>
        /// 根据key收起节点
        /// </summary>
        private void CollapseKeys(params string[] aKeyList)
        {
            // Only registered nodes that have children and are expanded are collected. Unknown
            // keys, leaves and collapsed nodes are dropped before CollapseItems runs.
            try
            {
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    return;
                }
                List<JwTreeViewItemV2> _CollapseList = new List<JwTreeViewItemV2>();
                foreach (string key in aKeyList)
                {
                    if (mCacheData.TryGetRegisteredItem(key, out var _T_Item) && _T_Item.HasItemns && _T_Item.IsExpanded)
                    {
                        _CollapseList.Add(_T_Item);
                    }
                }
                CollapseItems(_CollapseList);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("收起节点", ex);
            }
        }

        /// <summary>
        /// 全部收起
        /// </summary>
        private void CollapseAll()
        {
            // Passes every registered key. CollapseItems sorts them bottom-up by current index
            // before collapsing.
            try
            {
                if (mCacheData.RegisteredCount() == 0)
                {
                    return;
                }
                CollapseKeys(mCacheData.RegisteredKeys().ToArray());
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(CollapseAll), ex);
            }
        }

        /// <summary>
        /// 移除父子关系,返回父节点剩余的子节点
        /// </summary>
        private List<string> RemovePCKey(string aParentKey, string aKey)
        {
            // Returns the parent's remaining children as RemoveLink reports them, or null when
            // RemoveLink throws.
            try
            {
                return mPCKeyList.RemoveLink(aParentKey, aKey);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(RemovePCKey), ex);
                return null;
            }
        }

        /// <summary>
        /// 从视图和缓存中移除节点
        /// </summary>
        private void RemoveDataItem(JwTreeViewItemV2 aItem)
        {
            try
            {
                // List.Remove compares with the item's equality and removes only the first match.
                // A node that is not shown is simply not found, and the removal from the store and
                // index still happens.
                mDataSource.Remove(aItem);
                mCacheData.RemoveItem(aItem.Key, out _);
                mPCKeyList.RemoveNode(aItem.Key, out _);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(RemoveDataItem), ex);
            }
        }

        /// <summary>
        /// 设置排序方式并重建视图
        /// </summary>
        private void SetDataSortType(JwTreeViewSortType aSort)
        {
            // Changes the sort and rebuilds the rows. It remembers which shown rows were expanded,
            // collapses them all and marks them unplaced (-1), shows only the sorted level-0 rows,
            // then re-expands the remembered keys so their subtrees return in the new order. An
            // equal sort type returns at once, and with nothing registered only mSortType changes.
            try
            {
                if (mSortType == aSort)
                {
                    return;
                }
                mSortType = aSort;
                if (mCacheData.RegisteredCount() == 0)
                {
                    return;
                }

                List<string> _ExpandKeys = new List<string>();
                List<JwTreeViewItemV2> _AllItems = mCacheData.RegisteredItems().ToList();
                List<JwTreeViewItemV2> _RootItems;
                foreach (var item in GetSortList(_AllItems, mSortType))
                {
                    string key = item.Key;
                    string pkey = item.Parent;
                    // Re-adds a link for every registered item, visiting items in the new sort
                    // order.
                    mPCKeyList.AddLink(pkey, key);
                }

                _RootItems = new List<JwTreeViewItemV2>();
                foreach (var item in mDataSource)
                {
                    // Only rows in mDataSource are reset here. Hidden descendants keep their
                    // IsExpanded flags, so re-expanding a remembered ancestor also reopens them
                    // through GetViewChildItems.
                    if (item.IsExpanded)
                    {
                        _ExpandKeys.Add(item.Key);
                    }
                    item.IsExpanded = false;
                    item.SetCurrentIndex(-1);
                    if (item.Level == 0)
                    {
                        _RootItems.Add(item);
                    }
                    mCacheData[item.Key] = item;
                }
                _RootItems = GetSortList(_RootItems, mSortType);
                mDataSource.Clear();
                mDataSource = _RootItems;
                RefreshIndex();
                if (_ExpandKeys.Count > 0)
                {
                    // The keys were collected in the old display order, where parents precede
                    // their children. Each child therefore already has a row, placed by its
                    // parent's expansion, when its own turn comes.
                    ExpandKeys(_ExpandKeys.ToArray());
                }
                CreateViewIndex(true);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(SetDataSortType), ex);
            }
        }

        /// <summary>
        /// 按搜索文本筛选数据（匹配项及其上级、下级）
        /// </summary>
        private List<JwTreeViewItemV2> GetDataSearch(List<JwTreeViewItemV2> aDataList, string aSearchText, JwTreeViewSortType aSort)
        {
            // Builds its own TreeItemStore and RelationIndex from aDataList, so lookups here never
            // touch mCacheData or mPCKeyList. The item objects are shared, though, and their flags
            // are changed below. Empty search text returns the whole sorted list. Otherwise, each
            // matching item is kept together with its ancestor chain and its whole subtree.
            // Example: R over A over B, plus R over C, with text found only in A, keeps R, A and B
            // and drops C.
            try
            {
                if (aDataList == null || aDataList.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }
                TreeItemStore _CacheData_N = new TreeItemStore();
                List<JwTreeViewItemV2> _SortList = GetSortList(aDataList, aSort);
                RelationIndex _PCKeyList_N = new RelationIndex();
                string _KeyText;
                Dictionary<string, JwTreeViewItemV2> _MatchList;
                List<JwTreeViewItemV2> _ResultList;
                foreach (var item in _SortList)
                {
                    string key = item.Key;
                    string pkey = item.Parent;
                    _PCKeyList_N.AddLink(pkey, key);
                    _CacheData_N[key] = item;
                }

                _KeyText = string.Empty;
                if (!string.IsNullOrEmpty(aSearchText))
                {
                    // Trimmed and lower-cased once here, so GetTextContains only lower-cases the
                    // item text. Whitespace-only input trims to empty and returns the full sorted
                    // list below.
                    _KeyText = aSearchText.Trim().Replace("{SEARCH_REPLACE_FROM}", "{SEARCH_REPLACE_TO}").ToLower();
                }
                if (string.IsNullOrEmpty(_KeyText))
                {
                    return _SortList;
                }

                _MatchList = new Dictionary<string, JwTreeViewItemV2>();
                foreach (var item in _SortList)
                {
                    // Keys already kept are skipped without testing, and those include the whole
                    // subtrees of earlier matches. The built-in sorts order by Level first, so
                    // ancestors are reached before their descendants.
                    if (_MatchList.ContainsKey(item.Key) || !GetTextContains(_KeyText, item))
                    {
                        continue;
                    }
                    _MatchList[item.Key] = item;

                    // 保留所有上级
                    string pkey = item.Parent;
                    while (!string.IsNullOrEmpty(pkey) && _CacheData_N.TryGetItem(pkey, out var _PItem))
                    {
                        _MatchList[_PItem.Key] = _PItem;
                        pkey = _PItem.Parent;
                    }

                    // 保留所有下级
                    List<string> _SelfKeys = new List<string>();
                    _SelfKeys.Add(item.Key);
                    // RecursiveDel only collects, so this gathers the match and all of its
                    // descendants from the private store, whether or not they are expanded.
                    foreach (var child in RecursiveDel(ref _CacheData_N, ref _PCKeyList_N, _SelfKeys))
                    {
                        _MatchList[child.Key] = child;
                    }
                }
                // No match gives an empty list, and the caller then builds an empty view while
                // keeping the stored data.
                if (_MatchList.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }

                // Sorts with mSortType rather than aSort. SetDataSearchText passes mSortType, so
                // the two agree on that path.
                _ResultList = GetSortList(_MatchList.Values.ToList(), mSortType);
                // The private index is rebuilt from the kept items only, so HasItemns below counts
                // only children that survived the filter. An ancestor kept for a match therefore
                // keeps its expander through the child on the path.
                _PCKeyList_N.ClearAll();
                foreach (var item in _ResultList)
                {
                    string key = item.Key;
                    string pkey = item.Parent;
                    _PCKeyList_N.AddLink(pkey, key);
                }
                foreach (var item in _ResultList)
                {
                    string key = item.Key;
                    item.IsChecked = false;
                    item.IsExpanded = false;
                    if (_PCKeyList_N.TryGetReverseLinks(key, out var _keys) && _keys != null && _keys.Count > 0)
                    {
                        item.HasItemns = true;
                    }
                    else
                    {
                        item.HasItemns = false;
                    }
                }
                return _ResultList;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(GetDataSearch), ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// 整理数据:设置层级、子节点标记并排序
        /// </summary>
        /// <param name="aDataSource">数据</param>
        /// <param name="aNewIndex">是否加盖排序戳</param>
        private List<JwTreeViewItemV2> PrepareDataSource(IEnumerable<JwTreeViewItemV2> aDataSource, bool aNewIndex)
        {
            // Normalizes a full batch before BuildDataSource. A later item with a repeated key
            // replaces the earlier one. Every item is attached to this control and instance,
            // unplaced (-1), unchecked and collapsed, and it optionally gets a fresh order stamp.
            // HasItemns is true when any item in the batch names it as parent. aDataSource is
            // enumerated more than once, so it must yield the same items each time.
            try
            {
                if (aDataSource == null || aDataSource.Count() == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }
                Dictionary<string, JwTreeViewItemV2> _CacheData_N = new Dictionary<string, JwTreeViewItemV2>();
                Dictionary<string, bool> hasChildren = new Dictionary<string, bool>();

                // 一次遍历建立缓存和子节点关系
                foreach (var item in aDataSource)
                {
                    string key = item.Key;
                    string pkey = item.Parent;

                    _CacheData_N[key] = item;

                    // 记录父节点拥有子节点
                    if (!string.IsNullOrEmpty(pkey))
                    {
                        // Parent keys are recorded even when that parent is not in the batch; such
                        // an entry simply matches no item.
                        hasChildren[pkey] = true;
                    }
                }

                // 一次遍历设置所有属性,避免重复操作
                List<string> keysCopy = _CacheData_N.Keys.ToList();
                foreach (var key in keysCopy)
                {
                    JwTreeViewItemV2 item = _CacheData_N[key];
                    string currentKey = item.Key;
                    string pkey = item.Parent;

                    // 批量设置属性
                    item.Control = new WeakReference(this);
                    item.SetSearchKey(mGUID);
                    item.SetCurrentIndex(-1);
                    item.IsChecked = false;
                    item.IsExpanded = false;
                    if (aNewIndex)
                    {
                        // Stamps come from one shared counter in enumeration order, so under sort
                        // None items keep their input order. SetDataSearchText passes false, so
                        // search results keep the stamps the items already carry.
                        item.SetOrder(mAutoIndex.GetNewIndex());
                    }

                    // 计算层级
                    int _LastIndex = 0;
                    // Level counts only ancestors present in this batch. Example: A, B under A and
                    // C under B, all present, give 0, 1 and 2. Without A in the batch, B would get
                    // 0 and C 1. A loop of parents stops after _CacheData_N.Count steps.
                    while (!string.IsNullOrEmpty(pkey) && _LastIndex < _CacheData_N.Count && _CacheData_N.TryGetValue(pkey, out var _T_Item))
                    {
                        pkey = _T_Item.Parent;
                        _LastIndex++;
                    }
                    item.Level = _LastIndex;

                    // 设置HasItemns
                    if (hasChildren.TryGetValue(currentKey, out bool _havechild) && _havechild)
                    {
                        item.HasItemns = true;
                    }
                    else
                    {
                        item.HasItemns = false;
                    }

                    _CacheData_N[currentKey] = item;
                }
                // 排序后返回
                return GetSortList(_CacheData_N.Values.ToList(), mSortType);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(PrepareDataSource), ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// 整理新增数据:过滤已存在项、加盖排序戳并计算层级
        /// </summary>
        private List<JwTreeViewItemV2> PrepareHeadData(IEnumerable<JwTreeViewItemV2> aITreeViewItems)
        {
            // Prepares items for an incremental add. Only keys not already in mCacheData are kept,
            // and each kept item gets the next order stamp in input order. Levels are computed
            // through JwTreeViewAddInfo helpers that point at a parent's helper within the batch,
            // or carry a DefaultLevel from a cached parent. Each helper's Level is copied back
            // onto its item, and the list is sorted with mSortType.
            try
            {
                // 第一轮：设置索引
                List<JwTreeViewItemV2> addedItems = new List<JwTreeViewItemV2>();
                Dictionary<string, JwTreeViewAddInfo> _CacheData_N;
                List<JwTreeViewAddInfo> _ZCList;

                foreach (var item in aITreeViewItems)
                {
                    if (!mCacheData.ContainsItem(item.Key))
                    {
                        item.SetOrder(mAutoIndex.GetNewIndex());
                        addedItems.Add(item);
                    }
                }

                _CacheData_N = new Dictionary<string, JwTreeViewAddInfo>();
                _ZCList = new List<JwTreeViewAddInfo>();

                // 构建子类
                foreach (var item in addedItems)
                {
                    JwTreeViewAddInfo _TempData = new JwTreeViewAddInfo();
                    _TempData.Key = item.Key;
                    _TempData.Parent = item.Parent;

                    _CacheData_N[_TempData.Key] = _TempData;
                    _ZCList.Add(_TempData);

                }

                // 构建父类
                foreach (var data in _ZCList)
                {
                    string _PKey = data.Parent;
                    string _SelfKey = data.Key;

                    // Three cases. No parent gives level 0 with no helper parent. A parent in the
                    // same batch makes the helper point at that parent's helper. A parent already
                    // cached gives a DefaultLevel one below it. A parent found in neither place
                    // leaves both fields as constructed.
                    if (string.IsNullOrEmpty(_PKey))
                    {
                        _CacheData_N[_SelfKey].ParentItem = null;
                        _CacheData_N[_SelfKey].DefaultLevel = 0;
                    }
                    else if (_CacheData_N.TryGetValue(_PKey, out var _T2AObj))
                    {
                        _CacheData_N[_SelfKey].ParentItem = _T2AObj;
                    }
                    else if (mCacheData.TryGetItem(_PKey, out var _T_Item))
                    {
                        _CacheData_N[_SelfKey].ParentItem = null;
                        _CacheData_N[_SelfKey].DefaultLevel = _T_Item.Level + 1;
                    }
                }

                // 设置层级
                foreach (var item in addedItems)
                {
                    if (_CacheData_N.TryGetValue(item.Key, out var _T2AObj))
                    {
                        // The add methods later overwrite Level from the resolved parent, so this
                        // value mainly affects the sort below.
                        item.Level = _T2AObj.Level;
                    }
                }

                // 排序
                return GetSortList(addedItems, mSortType);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(PrepareHeadData), ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// 判断文本是否包含关键字
        /// </summary>
        private bool GetTextContains(string aKeyText, JwTreeViewItemV2 aT_Item)
        {
            // Matching order: an empty key matches everything, and an item with no Value never
            // matches. TextSearchCustom can accept an item, but a false result from it falls
            // through to the built-in checks. Value and ValuePinyin are then lower-cased and
            // tested with Contains. Example: key "ab" matches Value "xABy" because "xaby" contains
            // "ab".
            try
            {
                // 空检查:如果关键字为空,则所有项目都匹配
                if (string.IsNullOrEmpty(aKeyText))
                {
                    return true;
                }

                // 数据验证
                if (aT_Item == null || string.IsNullOrEmpty(aT_Item.Value))
                {
                    return false;
                }

                if (TextSearchCustom != null)
                {
                    if (TextSearchCustom.Invoke(aKeyText, aT_Item))
                    {
                        return true;
                    }
                }
                // 1. 检查原始文本匹配
                if (aT_Item.Value.ToString().ToLower().Contains(aKeyText))
                {
                    return true;
                }

                // 2. 检查拼音匹配
                if (aT_Item.ValuePinyin.ToString().ToLower().Contains(aKeyText))
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(GetTextContains), ex);
                return false;
            }
        }

        /// <summary>
        /// 获取滚动条滚动至索引是否可见
        /// </summary>
        private bool GetItemVisibleIndex(int aIndex)
        {
            // Tells keyboard navigation whether the row at aIndex is on screen. An index outside
            // Items reports true, so asking about a row past either end never causes a scroll.
            // When no container exists yet, layout is forced up to three times. A row that still
            // has no container counts as not visible, which makes the caller scroll.
            if (aIndex >= Items.Count || aIndex < 0)
            {
                return true;
            }

            // 首先尝试获取现有容器
            DependencyObject _Dependency = ItemContainerGenerator.ContainerFromItem(Items[aIndex]);

            // 强制刷新布局，确保容器被生成
            for (int i = 0; _Dependency == null && i < 3; i++)
            {
                // 强制更新布局
                UpdateLayout();
                // Each UpdateLayout pass may realize the container. The loop stops after three
                // attempts or as soon as one is found.
                _Dependency = ItemContainerGenerator.ContainerFromItem(Items[aIndex]);
            }
            if (_Dependency == null)
            {
                //容器未生成
                return false;
            }
            else
            {
                return CheckVisibility((FrameworkElement)_Dependency, this);
            }
        }

        /// <summary>
        /// 获取控件是否在父容器可见范围内
        /// </summary>
        private bool CheckVisibility(FrameworkElement aEl, FrameworkElement aViewportElement)
        {
            // Maps the element's bounds into the viewport's coordinates. The element counts as
            // visible when its top-left or bottom-right corner lies inside. Example: with a
            // viewport 200 high, a row spanning 190 to 210 counts because its top-left is inside.
            // Hidden elements, and transform failures such as the element not being a descendant,
            // return false.
            try
            {
                if (!aEl.IsVisible)
                {
                    return false;
                }
                var bounds = aEl.TransformToAncestor(aViewportElement).TransformBounds(new Rect(0, 0, aEl.ActualWidth, aEl.ActualHeight));
                var rect = new Rect(0, 0, aViewportElement.ActualWidth, aViewportElement.ActualHeight);
                return rect.Contains(bounds.TopLeft) || rect.Contains(bounds.BottomRight);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(CheckVisibility), ex);
                return false;
            }
        }


        /// <summary>
        /// Sorts in place and returns the same list. The exception is when SortCustom is set: its
        /// result is used for every sort type. Built-in sorts order by Level first and then by the
        /// chosen key, so all level-0 items come before level 1. That is not tree display order,
        /// which comes from links. List.Sort is unstable, and text comparison uses
        /// culture-sensitive String.CompareTo.
        /// </summary>
        private List<JwTreeViewItemV2> GetSortList(List<JwTreeViewItemV2> aAddList, JwTreeViewSortType aSort)
        {
            if (aAddList == null || aAddList.Count == 0)
            {
                return aAddList;
            }
            if (SortCustom != null)
            {
                return SortCustom.Invoke(aAddList);
            }
            switch (aSort)
            {
                case JwTreeViewSortType.None:
                    // Example for None: items (level 1, stamp 3), (level 0, stamp 7) and (level 0,
                    // stamp 2) end up as stamp 2, stamp 7, then the level-1 item.
                    aAddList.Sort((x, y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return x.GetOrder().CompareTo(y.GetOrder());
                        }
                        else
                        {
                            return x.Level.CompareTo(y.Level);
                        }
                    });
                    return aAddList;
                case JwTreeViewSortType.TextAsc:
                    aAddList.Sort((x, y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return x.Value.CompareTo(y.Value);
                        }
                        else
                        {
                            return x.Level.CompareTo(y.Level);
                        }
                    });
                    return aAddList;
                case JwTreeViewSortType.TextDesc:
                    aAddList.Sort((x, y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return -x.Value.CompareTo(y.Value);
                        }
                        else
                        {
                            return x.Level.CompareTo(y.Level);
                        }
                    });
                    return aAddList;
                case JwTreeViewSortType.PinyinAsc:
                    aAddList.Sort((x, y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return x.ValuePinyin.CompareTo(y.ValuePinyin);
                        }
                        else
                        {
                            return x.Level.CompareTo(y.Level);
                        }
                    });
                    return aAddList;
                case JwTreeViewSortType.PinyinDesc:
                    aAddList.Sort((x, y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return -x.ValuePinyin.CompareTo(y.ValuePinyin);
                        }
                        else
                        {
                            return x.Level.CompareTo(y.Level);
                        }
                    });
                    return aAddList;
                case JwTreeViewSortType.LengthAsc:
                    aAddList.Sort((x, y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return x.ValueLength.CompareTo(y.ValueLength);
                        }
                        else
                        {
                            return x.Level.CompareTo(y.Level);
                        }
                    });
                    return aAddList;
                case JwTreeViewSortType.LengthDesc:
                    aAddList.Sort((x, y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return -x.ValueLength.CompareTo(y.ValueLength);
                        }
                        else
                        {
                            return x.Level.CompareTo(y.Level);
                        }
                    });
                    return aAddList;
                // An unrecognized sort value leaves the list in its given order.
                default:
                    return aAddList;
            }


        }



        #endregion

        #region 线程安全访问

        /// <summary>
        /// Renumbers under mLock. The ListBox update itself is queued to the UI thread and runs
        /// after the lock has been released.
        /// </summary>
        internal void RefreshView(bool aReDrawing)
        {
            lock (mLock)
            {
                CreateViewIndex(aReDrawing);
            }
        }

        /// <summary>
        /// Returns false for unknown keys, and SetDataValue redraws only on true. The new value
        /// does not re-sort the row or its siblings.
        /// </summary>
        internal bool TrySetItemValue(string aKey, string aValue)
        {
            lock (mLock)
            {
                if (mCacheData.TryGetItem(aKey, out var _T_Item))
                {
                    _T_Item.Value = aValue;
                    mCacheData[aKey] = _T_Item;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns null both for an unknown key and for a node whose parent key is not in the
        /// store, so a root and a missing key look the same to the caller.
        /// </summary>
        internal string FindParentKey(string aKey)
        {
            lock (mLock)
            {
                if (mCacheData.TryGetItem(aKey, out var _T_Item))
                {
                    if (mCacheData.TryGetItem(_T_Item.Parent, out var _PItem))
                    {
                        return _PItem.Key;
                    }
                    return null;
                }
                return null;
            }
        }

        internal JwTreeViewItemV2 FindParentData(string aKey)
        {
            lock (mLock)
            {
                if (mCacheData.TryGetItem(aKey, out var _T_Item))
                {
                    if (mCacheData.TryGetItem(_T_Item.Parent, out var _PItem))
                    {
                        return _PItem;
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Same lookup as FindParentData, returning the parent's KeyValueItem.
        /// </summary>
        internal KeyValueUnionItem FindParentKvData(string aKey)
        {
            lock (mLock)
            {
                if (mCacheData.TryGetItem(aKey, out var _T_Item))
                {
                    if (mCacheData.TryGetItem(_T_Item.Parent, out var _PItem))
                    {
                        return _PItem.KeyValueItem;
                    }
                    return null;
                }
                return null;
            }
        }

        internal JwTreeViewItemV2 FindData(string aKey)
        {
            lock (mLock)
            {
                if (mCacheData.TryGetItem(aKey, out var _T_Item))
                {
                    return _T_Item;
                }
                return null;
            }
        }

        internal KeyValueUnionItem FindKvData(string aKey)
        {
            lock (mLock)
            {
                if (mCacheData.TryGetItem(aKey, out var _T_Item))
                {
                    return _T_Item.KeyValueItem;
                }
                return null;
            }
        }

        /// <summary>
        /// Deletes each listed parent's children together with their subtrees, but keeps the
        /// parents. DeleteDataNode clears a parent's HasItemns and IsExpanded once its last child
        /// is gone, and parents without children are skipped.
        /// </summary>
        internal void RemoveChildKeys(params string[] aParnetKeyList)
        {
            lock (mLock)
            {
                try
                {
                    if (aParnetKeyList != null && aParnetKeyList.Length != 0)
                    {
                        foreach (string key in aParnetKeyList)
                        {
                            if (mPCKeyList.TryGetReverseLinks(key, out var _keys) && _keys != null && _keys.Count > 0)
                            {
                                DeleteDataNode(_keys);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error(nameof(RemoveChildKeys), ex);
                }
            }
        }

        /// <summary>
        /// Returns whatever TryGetReverseLinks gives, so the result may be null for a node without
        /// children. FindChildDatas, by contrast, returns an empty list in that case.
        /// </summary>
        internal List<string> FindChildKeys(string aParentKey)
        {
            lock (mLock)
            {
                mPCKeyList.TryGetReverseLinks(aParentKey, out var _keys);
                return _keys;
            }
        }

        /// <summary>
        /// Children come back in the index's order, and keys that are absent from the store are
        /// skipped.
        /// </summary>
        internal List<JwTreeViewItemV2> FindChildDatas(string aParentKey)
        {
            lock (mLock)
            {
                mPCKeyList.TryGetReverseLinks(aParentKey, out var _keys);
                if (_keys == null || _keys.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }
                List<JwTreeViewItemV2> _result = new List<JwTreeViewItemV2>();
                foreach (string key in _keys)
                {
                    if (mCacheData.TryGetItem(key, out var _T_Item))
                    {
                        _result.Add(_T_Item);
                    }
                }
                return _result;
            }
        }

        internal void SortLocked(JwTreeViewSortType aSort)
        {
            lock (mLock)
            {
                SetDataSortType(aSort);
            }
        }

        /// <summary>
        /// Removes the listed nodes and their subtrees without refreshing; the public DeleteData
        /// overloads refresh afterwards when aRefresh is true.
        /// </summary>
        internal void RemoveKeysInternal(List<string> aKeyList)
        {
            lock (mLock)
            {
                DeleteDataNode(aKeyList);
            }
        }

        /// <summary>
        /// Prepending entry point; rows are renumbered inside, but the ListBox sees the change only
        /// after a refresh.
        /// </summary>
        internal void InsertDataHead(List<JwTreeViewItemV2> aDataList)
        {
            lock (mLock)
            {
                AddData2CollAndCache_H(aDataList);
            }
        }

        /// <summary>
        /// Appending entry point; appended roots are not renumbered until a later RefreshView.
        /// </summary>
        internal void AppendDataLast(List<JwTreeViewItemV2> aDataList)
        {
            lock (mLock)
            {
                AddData2CollAndCache(aDataList);
            }
        }

        /// <summary>
        /// Deletes the parent's current children first, then appends the new list. The appended
        /// items keep their own Parent values, so they land under aParentKey only if they name it.
        /// DeleteDataNode collapses a parent whose last child it removed, so the new children stay
        /// hidden until the parent is expanded again.
        /// </summary>
        internal void ReplaceChildren(string aParentKey, List<JwTreeViewItemV2> aDataList)
        {
            lock (mLock)
            {
                try
                {
                    //清除
                    if (mPCKeyList.TryGetReverseLinks(aParentKey, out var _keys) && _keys != null && _keys.Count > 0)
                    {
                        DeleteDataNode(_keys);
                    }
                    //添加
                    if (aDataList != null && aDataList.Count > 0)
                    {
                        AddData2CollAndCache(aDataList);
                    }
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error(nameof(ReplaceChildren), ex);
                }
            }
        }

        /// <summary>
        /// 块合并数据方法
        /// </summary>
        /// <param name="aDataSource"></param>
        /// <param name="aOnlyClearView">是否刷新的方式只是清除视图，保存数据源数据，默认false</param>
        /// <param name="aNewIndex">加盖索引戳,M_Header命令设置此项为true</param>
        internal void BulkAddData(IEnumerable<JwTreeViewItemV2> aDataSource, bool aOnlyClearView = false, bool aNewIndex = true)
        {
            // Prepares and builds in one locked step. With aOnlyClearView true, which is the
            // search path combined with aNewIndex false, the full store is kept. With false,
            // everything is discarded first. A null or empty source yields an empty list, so this
            // clears the tree.
            lock (mLock)
            {
                List<JwTreeViewItemV2> _SortList = PrepareDataSource(aDataSource, aNewIndex);
                BuildDataSource(_SortList, aOnlyClearView);
            }
        }

        /// <summary>
        /// Locked entry used by SetCollapsedData and keyboard collapse.
        /// </summary>
        internal void CollapseLocked(List<JwTreeViewItemV2> aItems)
        {
            lock (mLock)
            {
                CollapseItems(aItems);
            }
        }

        internal void CollapseKeysLocked(params string[] aKeyList)
        {
            lock (mLock)
            {
                CollapseKeys(aKeyList);
            }
        }

        internal void CollapseAllLocked()
        {
            lock (mLock)
            {
                CollapseAll();
            }
        }

        internal void ExpandItemsLocked(List<JwTreeViewItemV2> aItems)
        {
            lock (mLock)
            {
                ExpandItems(aItems);
            }
        }

        internal void ExpandKeysLocked(params string[] aKeyList)
        {
            lock (mLock)
            {
                ExpandKeys(aKeyList);
            }
        }

        internal void ExpandAllLocked()
        {
            lock (mLock)
            {
                ExpandAll();
            }
        }

        /// <summary>
        /// Full clear (aCloseValue false) used on release. It raises no count events.
        /// </summary>
        internal void ResetItemsLocked()
        {
            lock (mLock)
            {
                ClearDataSourceCache(false);
            }
        }

        /// <summary>
        /// Scans every stored item, not only the shown ones. Within a single level the sort is by
        /// stamp, which is insertion order unless AddData2CollAndCache_H reassigned the stamps.
        /// </summary>
        internal List<JwTreeViewItemV2> GetLevelItems(int aLevel)
        {
            lock (mLock)
            {
                try
                {
                    List<JwTreeViewItemV2> _result = new List<JwTreeViewItemV2>();
                    foreach (string key in mCacheData.ItemKeys())
                    {
                        if (mCacheData.TryGetItem(key, out var _T_Item) && _T_Item.Level == aLevel)
                        {
                            _result.Add(_T_Item);
                        }
                    }
                    _result.Sort(CompareLevelThenOrder);
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error("获取层级数据", ex);
                    return new List<JwTreeViewItemV2>();
                }
            }
        }

        /// <summary>
        /// Same selection and order as GetLevelItems, reduced to keys.
        /// </summary>
        internal List<string> GetLevelKeys(int aLevel)
        {
            lock (mLock)
            {
                try
                {
                    List<string> _result = new List<string>();
                    List<JwTreeViewItemV2> _items = new List<JwTreeViewItemV2>();
                    foreach (string key in mCacheData.ItemKeys())
                    {
                        if (mCacheData.TryGetItem(key, out var _T_Item) && _T_Item.Level == aLevel)
                        {
                            _items.Add(_T_Item);
                        }
                    }
                    _items.Sort(CompareLevelThenOrder);
                    foreach (var item in _items)
                    {
                        _result.Add(item.Key);
                    }
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error(nameof(GetLevelKeys), ex);
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Unlike GetLevelItems and GetLevelKeys, this does not sort, so the result follows the
        /// order in which ItemKeys enumerates the store.
        /// </summary>
        internal List<KeyValueUnionItem> GetLevelKvItems(int aLevel)
        {
            lock (mLock)
            {
                try
                {
                    List<KeyValueUnionItem> _result = new List<KeyValueUnionItem>();
                    List<JwTreeViewItemV2> _items = new List<JwTreeViewItemV2>();
                    foreach (string key in mCacheData.ItemKeys())
                    {
                        if (mCacheData.TryGetItem(key, out var _T_Item) && _T_Item.Level == aLevel)
                        {
                            _items.Add(_T_Item);
                        }
                    }
                    foreach (var item in _items)
                    {
                        _result.Add(item.KeyValueItem);
                    }
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error("获取层级委托数据", ex);
                    return new List<KeyValueUnionItem>();
                }
            }
        }

        /// <summary>
        /// Unknown keys are dropped, and the result is in Level-then-stamp order, not in the order
        /// of aKeyList.
        /// </summary>
        internal List<JwTreeViewItemV2> GetSortedItems(List<string> aKeyList)
        {
            lock (mLock)
            {
                try
                {
                    if (aKeyList == null || aKeyList.Count == 0)
                    {
                        return new List<JwTreeViewItemV2>();
                    }
                    List<JwTreeViewItemV2> _result = new List<JwTreeViewItemV2>();
                    foreach (string key in aKeyList)
                    {
                        if (mCacheData.TryGetItem(key, out var _T_Item))
                        {
                            _result.Add(_T_Item);
                        }
                    }
                    _result.Sort(CompareLevelThenOrder);
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error("获取层级数据", ex);
                    return new List<JwTreeViewItemV2>();
                }
            }
        }

        /// <summary>
        /// Same filtering and ordering as GetSortedItems, returning KeyValueItem values.
        /// </summary>
        internal List<KeyValueUnionItem> GetSortedKvItems(List<string> aKeyList)
        {
            lock (mLock)
            {
                try
                {
                    if (aKeyList == null || aKeyList.Count == 0)
                    {
                        return new List<KeyValueUnionItem>();
                    }
                    List<KeyValueUnionItem> _result = new List<KeyValueUnionItem>();
                    List<JwTreeViewItemV2> _items = new List<JwTreeViewItemV2>();
                    foreach (string key in aKeyList)
                    {
                        if (mCacheData.TryGetItem(key, out var _T_Item))
                        {
                            _items.Add(_T_Item);
                        }
                    }
                    _items.Sort(CompareLevelThenOrder);
                    foreach (var item in _items)
                    {
                        _result.Add(item.KeyValueItem);
                    }
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error("获取层级委托数据", ex);
                    return new List<KeyValueUnionItem>();
                }
            }
        }

        /// <summary>
        /// 先按层级,再按排序戳比较
        /// </summary>
        private static int CompareLevelThenOrder(JwTreeViewItemV2 x, JwTreeViewItemV2 y)
        {
            // Same ordering as GetSortList's None case, but fixed: it ignores both mSortType and
            // SortCustom.
            if (x.Level == y.Level)
            {
                return x.GetOrder().CompareTo(y.GetOrder());
            }
            return x.Level.CompareTo(y.Level);
        }

        internal List<JwTreeViewItemV2> GetAllItems(bool aSort)
        {
            lock (mLock)
            {
                return mCacheData.GetSortedItems(aSort);
            }
        }

        internal List<KeyValueUnionItem> GetAllKvItems(bool aSort)
        {
            lock (mLock)
            {
                return mCacheData.GetSortedKeyValueItems(aSort);
            }
        }

        /// <summary>
        /// The view here is the store's registered set, which is also what CountView counts.
        /// </summary>
        internal List<JwTreeViewItemV2> GetViewItems(bool aSort)
        {
            lock (mLock)
            {
                return mCacheData.GetRegisteredItems(aSort);
            }
        }

        internal List<KeyValueUnionItem> GetViewKvItems(bool aSort)
        {
            lock (mLock)
            {
                return mCacheData.GetRegisteredKeyValueItems(aSort);
            }
        }

        internal bool ContainsKey(string aKey)
        {
            lock (mLock)
            {
                return mCacheData.ContainsItem(aKey);
            }
        }

        /// <summary>
        /// Returns the live mDataSource list itself. The lock covers only reading the field, so a
        /// caller enumerating the result later may see the list change, or miss a replacement list
        /// assigned afterwards.
        /// </summary>
        internal IEnumerable<JwTreeViewItemV2> GetVisibleItems()
        {
            lock (mLock)
            {
                return mDataSource;
            }
        }

        /// <summary>
        /// Counts everything in the store, including rows hidden by collapse or search.
        /// </summary>
        internal int CountTotal()
        {
            lock (mLock)
            {
                return mCacheData.ItemCount();
            }
        }

        /// <summary>
        /// Counts only the registered set. This is what the view count and IsViewEmpty report.
        /// </summary>
        internal int CountView()
        {
            lock (mLock)
            {
                return mCacheData.RegisteredCount();
            }
        }

        protected bool Cache_TryGetValue(string aKey, out JwTreeViewItemV2 oValue)
        {
            lock (mLock)
            {
                return mCacheData.TryGetItem(aKey, out oValue);
            }
        }

        /// <summary>
        /// Walks parent keys upward and inserts each ancestor at the front, so the result reads
        /// root first: C under B under A gives [A, B, C]. An unknown key returns null, while a
        /// caught exception returns an empty list.
        /// </summary>
        internal List<JwTreeViewItemV2> GetPathItems(string aKey)
        {
            lock (mLock)
            {
                try
                {
                    if (!mCacheData.TryGetItem(aKey, out var _T_Item))
                    {
                        return null;
                    }
                    List<JwTreeViewItemV2> _result = new List<JwTreeViewItemV2>();
                    _result.Add(_T_Item);
                    string pkey = _T_Item.Parent;
                    while (mCacheData.TryGetItem(pkey, out var _PItem))
                    {
                        _result.Insert(0, _PItem);
                        pkey = _PItem.Parent;
                    }
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error(nameof(GetPathItems), ex);
                    return new List<JwTreeViewItemV2>();
                }
            }
        }

        /// <summary>
        /// Same upward walk as GetPathItems, collecting KeyValueItem values root first.
        /// </summary>
        internal List<KeyValueUnionItem> GetPathKvItems(string aKey)
        {
            lock (mLock)
            {
                try
                {
                    if (!mCacheData.TryGetItem(aKey, out var _T_Item))
                    {
                        return null;
                    }
                    List<KeyValueUnionItem> _result = new List<KeyValueUnionItem>();
                    _result.Add(_T_Item.KeyValueItem);
                    string pkey = _T_Item.Parent;
                    while (mCacheData.TryGetItem(pkey, out var _PItem))
                    {
                        _result.Insert(0, _PItem.KeyValueItem);
                        pkey = _PItem.Parent;
                    }
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error(nameof(GetPathKvItems), ex);
                    return new List<KeyValueUnionItem>();
                }
            }
        }

        /// <summary>
        /// Starts from the given object rather than a store lookup, so the item itself need not be
        /// cached; only its ancestors are looked up.
        /// </summary>
        internal List<JwTreeViewItemV2> BuildPathItems(JwTreeViewItemV2 aItem)
        {
            lock (mLock)
            {
                try
                {
                    if (aItem == null)
                    {
                        return new List<JwTreeViewItemV2>();
                    }
                    List<JwTreeViewItemV2> _result = new List<JwTreeViewItemV2>();
                    _result.Add(aItem);
                    string pkey = aItem.Parent;
                    while (mCacheData.TryGetItem(pkey, out var _PItem))
                    {
                        _result.Insert(0, _PItem);
                        pkey = _PItem.Parent;
                    }
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error(nameof(BuildPathItems), ex);
                    return new List<JwTreeViewItemV2>();
                }
            }
        }

        /// <summary>
        /// Same walk as BuildPathItems, returning keys root first.
        /// </summary>
        internal List<string> BuildPathKeys(JwTreeViewItemV2 aItem)
        {
            lock (mLock)
            {
                try
                {
                    if (aItem == null)
                    {
                        return new List<string>();
                    }
                    List<string> _result = new List<string>();
                    _result.Add(aItem.Key);
                    string pkey = aItem.Parent;
                    while (mCacheData.TryGetItem(pkey, out var _PItem))
                    {
                        _result.Insert(0, _PItem.Key);
                        pkey = _PItem.Parent;
                    }
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error(nameof(BuildPathKeys), ex);
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Same walk as BuildPathItems, returning KeyValueItem values root first.
        /// </summary>
        internal List<KeyValueUnionItem> BuildPathKvItems(JwTreeViewItemV2 aItem)
        {
            lock (this)
            {
                try
                {
                    if (aItem == null)
                    {
                        return new List<KeyValueUnionItem>();
                    }
                    List<KeyValueUnionItem> _result = new List<KeyValueUnionItem>();
                    _result.Add(aItem.KeyValueItem);
                    string pkey = aItem.Parent;
                    while (mCacheData.TryGetItem(pkey, out var _PItem))
                    {
                        _result.Insert(0, _PItem.KeyValueItem);
                        pkey = _PItem.Parent;
                    }
                    return _result;
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error(nameof(BuildPathKvItems), ex);
                    return new List<KeyValueUnionItem>();
                }
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 滚轮事件
        /// </summary>
        private void MScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Wheel events pass through unless vertical scrolling is Disabled. In that case they
            // are marked handled, so the scroll viewer and later listeners on the route skip them
            // unless they are registered for handled events.
            if (VerticalScrollBarVisibility != ScrollBarVisibility.Disabled)
            {
                return;
            }

            if (e.Handled == false)
            {
                e.Handled = true;
            }

        }


        /// <summary>
        /// 方向键选择事件
        /// </summary>
        private void JwTreeViewSingle_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Keys already handled are ignored. With no selection, any key, not only the arrows,
            // selects the first row and stops. Up and Down index Items by the selected item's
            // current index, which relies on RefreshIndex. Left collapses an expanded node or
            // moves to its parent, and Right expands a collapsed node or moves into it. Other keys
            // pass through unhandled.
            if (e.Handled)
            {
                return;
            }
            if (this.SelectedItem == null && Items.Count > 0)
            {
                this.SelectedItem = Items[0];
                return;
            }

            if (!(this.SelectedItem is JwTreeViewItemV2 _Item))
            {
                return;
            }

            switch (e.Key)
            {
                case Key.Up:
                    e.Handled = true;
                    if (_Item.GetCurrentIndex() <= 0)
                    {
                        return;
                    }

                    // Example: with row 5 selected, row 4 is selected, then the helper scrolls if
                    // row 4 or row 3 is off screen.
                    JwTreeViewItemV2 _UpItem = this.Items[_Item.GetCurrentIndex() - 1] as JwTreeViewItemV2;
                    this.SelectedItem = _UpItem;
                    JwTreeViewSingle_PreviewKeyDown_UpDown(_UpItem);
                    break;
                case Key.Down:
                    e.Handled = true;
                    if (_Item.GetCurrentIndex() >= this.Items.Count - 1)
                    {
                        return;
                    }

                    JwTreeViewItemV2 _DownItem = this.Items[_Item.GetCurrentIndex() + 1] as JwTreeViewItemV2;
                    this.SelectedItem = _DownItem;
                    JwTreeViewSingle_PreviewKeyDown_DownUp(_DownItem);
                    break;
                case Key.Left:
                    e.Handled = true;
                    if (_Item.IsExpanded && _Item.HasItemns)
                    {
                        // Collapsing removes only rows after the node, so the node keeps its index
                        // and is reselected in place.
                        SetCollapsedData(new List<JwTreeViewItemV2>() { _Item }, true);
                        this.SelectedItem = _Item;
                        JwTreeViewSingle_PreviewKeyDown_UpDown(_Item);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(_Item.Parent))
                        {
                            return;
                        }
                        // The parent is found in the cache, not in Items, so moving left works
                        // from any row whose parent key is stored.
                        if (!Cache_TryGetValue(_Item.Parent, out var _PItem))
                        {
                            return;
                        }

                        this.SelectedItem = _PItem;
                        JwTreeViewSingle_PreviewKeyDown_UpDown(_PItem);
                    }
                    break;
                case Key.Right:
                    e.Handled = true;
                    // Right on a leaf has already been marked handled but changes nothing.
                    if (_Item.HasItemns)
                    {
                        if (_Item.IsExpanded == false)
                        {
                            SetExpandData(new List<JwTreeViewItemV2>() { _Item }, true);
                            this.SelectedItem = _Item;
                            JwTreeViewSingle_PreviewKeyDown_DownUp(_Item);
                        }
                        else
                        {
                            if (_Item.GetCurrentIndex() >= this.Items.Count - 1)
                            {
                                return;
                            }
                            // When the node is already expanded, the next row is its first child,
                            // because children are spliced in directly after their parent.
                            JwTreeViewItemV2 _NextItem = this.Items[_Item.GetCurrentIndex() + 1] as JwTreeViewItemV2;
                            this.SelectedItem = _NextItem;
                            JwTreeViewSingle_PreviewKeyDown_DownUp(_NextItem);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 向下选择后,保证下一项可见
        /// </summary>
        private void JwTreeViewSingle_PreviewKeyDown_DownUp(JwTreeViewItemV2 aItem)
        {
            // After a move down to aItem, scrolls one line when aItem is the last row or the row
            // after it is not visible, keeping one row of look-ahead on screen. Example: moving to
            // row 7 checks row 8, and if row 8 has no visible container the viewer scrolls one
            // line.
            try
            {
                if (aItem.GetCurrentIndex() == this.Items.Count - 1 || !GetItemVisibleIndex(aItem.GetCurrentIndex() + 1))
                {
                    mScrollViewer.LineDown();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("滚动至选中项", ex);
            }
        }

        /// <summary>
        /// 向上选择后,保证当前项及上一项可见
        /// </summary>
        private void JwTreeViewSingle_PreviewKeyDown_UpDown(JwTreeViewItemV2 aItem)
        {
            // First brings aItem itself into view if needed. It then scrolls up one line when
            // aItem is the first row or the row above it is not visible, so one row above the
            // selection stays on screen.
            try
            {
                if (!GetItemVisibleIndex(aItem.GetCurrentIndex()))
                {
                    ScrollIntoView(aItem);
                }
                if (aItem.GetCurrentIndex() == 0 || !GetItemVisibleIndex(aItem.GetCurrentIndex() - 1))
                {
                    mScrollViewer.LineUp();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("滚动至选中项", ex);
            }
        }

        /// <summary>
        /// 设置滚动条根据选择滚动状态
        /// </summary>
        private void JwTreeViewSingle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps a row selected whenever rows exist: a cleared selection is replaced by the
            // first row. Setting SelectedIndex raises SelectionChanged again, and that nested call
            // sees index 0 and stops.
            try
            {
                if (this.Items != null)
                {
                    if (this.Items.Count > 0)
                    {
                        if (this.SelectedIndex == -1)
                        {
                            this.SelectedIndex = 0;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(JwTreeViewSingle), ex);
            }
        }

        /// <summary>
        /// 双击操作
        /// </summary>
        private void JwTreeViewSingle_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks on the toggle button, check box, close button, or an image button with
            // a command are left to those controls. The toggle button has to be excluded because
            // its class mouse-down handler already toggles the node, and a second toggle here
            // would undo that. Otherwise the ListBoxItem under the mouse must hold, in Tag, an
            // item that belongs to this instance.
            try
            {
                if (VisualHelper.GetElementUnderMouse<JwTreeToggleButton>() != null)
                {
                    return;
                }

                if (VisualHelper.GetElementUnderMouse<JwTreeCheckBox>() != null)
                {
                    return;
                }

                if (VisualHelper.GetElementUnderMouse<JwTreeCloseButton>() != null)
                {
                    return;
                }

                JwTreeButtonImage _TreeButtonImage = VisualHelper.GetElementUnderMouse<JwTreeButtonImage>();
                if (_TreeButtonImage != null)
                {
                    if (_TreeButtonImage.Command != null)
                    {
                        return;
                    }
                }

                ListBoxItem _ListBoxItem = VisualHelper.GetElementUnderMouse<ListBoxItem>();
                if (_ListBoxItem == null || _ListBoxItem.Tag == null)
                {
                    return;
                }

                JwTreeViewItemV2 _pT_Item = _ListBoxItem.Tag as JwTreeViewItemV2;
                if (_pT_Item == null || _pT_Item.Control == null || !_pT_Item.Control.IsAlive)
                {
                    return;
                }

                // The mGUID comparison ignores items whose weak Control reference points at a
                // different JwTreeViewSingle.
                JwTreeViewSingle _pT_V = _pT_Item.Control.Target as JwTreeViewSingle;
                if (_pT_V == null || _pT_V.mGUID.Equals(mGUID) == false)
                {
                    return;
                }

                // The key is looked up again, so the toggle acts on the cached entry rather than
                // on the object in Tag.
                if (!Cache_TryGetValue(_pT_Item.Key, out var _T_Item))
                {
                    return;
                }
                //控制展开或折叠
                if (_T_Item.IsExpanded == false)
                {
                    SetExpandData(new List<JwTreeViewItemV2>() { _T_Item }, true);
                }
                else
                {
                    SetCollapsedData(new List<JwTreeViewItemV2>() { _T_Item }, true);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(JwTreeViewSingle), ex);
            }
        }

        /// <summary>
        /// 关闭事件
        /// </summary>
        private static void JwTreeCloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Static class handler. It resolves the owning tree from the item in the button's Tag
            // through its weak Control reference and asks that tree to close the node. Items whose
            // control has been collected are ignored. Passing the tree's own mGUID means
            // CloseDataNode's identity check always passes on this route.
            try
            {
                JwTreeCloseButton _T_Control = sender as JwTreeCloseButton;
                if (_T_Control == null || _T_Control.Tag == null)
                {
                    return;
                }

                JwTreeViewItemV2 _T_Item = _T_Control.Tag as JwTreeViewItemV2;
                if (_T_Item == null || _T_Item.Control == null || !_T_Item.Control.IsAlive)
                {
                    return;
                }

                JwTreeViewSingle _T_View = _T_Item.Control.Target as JwTreeViewSingle;
                if (_T_View == null)
                {
                    return;
                }
                _T_View.CloseDataNode(_T_View.mGUID, _T_Item);

            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(JwTreeViewSingle), ex);
            }
        }

        /// <summary>
        /// 切换按钮事件
        /// </summary>
        private static void ToggleButton_MouseDown(object sender, RoutedEventArgs e)
        {
            // Static class handler for mouse-down on any mouse button. It resolves the owning tree
            // the same way as the close handler and toggles the node's expansion there.
            try
            {
                JwTreeToggleButton _T_Control = sender as JwTreeToggleButton;
                if (_T_Control == null || _T_Control.Tag == null)
                {
                    return;
                }

                JwTreeViewItemV2 _T_Item = _T_Control.Tag as JwTreeViewItemV2;
                if (_T_Item == null || _T_Item.Control == null || !_T_Item.Control.IsAlive)
                {
                    return;
                }

                JwTreeViewSingle _T_View = _T_Item.Control.Target as JwTreeViewSingle;
                if (_T_View == null)
                {
                    return;
                }
                _T_View.ExtenTriggerSelect(_T_View.mGUID, _T_Item);

            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(JwTreeViewSingle), ex);
            }
        }

        /// <summary>
        /// 切换指定节点的展开状态
        /// </summary>
        private void ExtenTriggerSelect(string aGuid, JwTreeViewItemV2 aItem)
        {
            // Unknown keys are ignored. The cached entry's IsExpanded decides the direction, not
            // the flag on the object passed in.
            try
            {
                if (!aGuid.Equals(mGUID))
                {
                    return;
                }
                if (!Cache_TryGetValue(aItem.Key, out var _T_Item))
                {
                    return;
                }
                if (_T_Item.IsExpanded)
                {
                    SetCollapsedData(new List<JwTreeViewItemV2>() { _T_Item }, true);
                }
                else
                {
                    SetExpandData(new List<JwTreeViewItemV2>() { _T_Item }, true);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(ExtenTriggerSelect), ex);
            }
        }

        /// <summary>
        /// 关闭(删除)指定节点
        /// </summary>
        private void CloseDataNode(string aGuid, JwTreeViewItemV2 aItem)
        {
            // Deleting acts as a veto: when it is set, it must return true for the deletion to go
            // ahead. The node and its whole subtree are removed and the view refreshed, and only
            // then does Deleted fire with the same KeyValueItem.
            try
            {
                if (!aGuid.Equals(mGUID))
                {
                    return;
                }
                if (!Cache_TryGetValue(aItem.Key, out var _T_Item))
                {
                    return;
                }
                if (Deleting == null || Deleting.Invoke(_T_Item.KeyValueItem))
                {
                    DeleteData(new List<string>() { _T_Item.Key }, true);
                    Deleted?.Invoke(_T_Item.KeyValueItem);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(CloseDataNode), ex);
            }
        }

        /// <summary>
        /// 收起并刷新
        /// </summary>
        private void SetCollapsedData(List<JwTreeViewItemV2> aItems, bool aRefresh = true)
        {
            // Takes mLock twice in turn, once for the collapse and once for the refresh, so
            // another thread can run between the two steps.
            try
            {
                CollapseLocked(aItems);
                if (aRefresh)
                {
                    RefreshView(true);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(SetCollapsedData), ex);
            }
        }

        /// <summary>
        /// 展开并刷新
        /// </summary>
        private void SetExpandData(List<JwTreeViewItemV2> aItems, bool aRefresh = true)
        {
            // Like SetCollapsedData, the expand and the refresh take mLock separately.
            try
            {
                ExpandItemsLocked(aItems);
                if (aRefresh)
                {
                    RefreshView(true);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(SetExpandData), ex);
            }
        }


        /// <summary>
        /// 搜索文本改变事件
        /// </summary>
        private void TextBoxSearch_KeyWordEvent(string aKeyWord)
        {
            // Any failure in the search is logged here, so it does not propagate into the text box
            // that raised the callback.
            try
            {
                SetDataSearchText(aKeyWord);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(TextBoxSearch_KeyWordEvent), ex);
            }
        }

        #endregion

        #region 数据操作


        /// <summary>
        /// Window关闭
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Triggered by the window subscription made in OnApplyTemplate.
            ReleaseOpr();
        }

        /// <summary>
        /// Tab关闭
        /// </summary>
        private void Parent_ClosingEvent(object obj)
        {
            // Triggered by the JwContentControl subscription made in OnApplyTemplate.
            ReleaseOpr();
        }

        /// <summary>
        /// 无论当前是否可见,都释放资源
        /// </summary>
        private void ReleaseOpr()
        {

            // Sets _SelfDisposing and detaches from the window's Closed event immediately.
            // Detaching the instance handlers, dropping template parts, clearing all data and
            // resetting the stamp counter are deferred to ApplicationIdle priority, so they run
            // after pending UI work.
            _SelfDisposing = true;
            Window _window = Window.GetWindow(this);
            if (_window != null)
            {
                _window.Closed -= Window_Closed;
            }
            this.Dispatcher.BeginInvoke(() =>
            {
                try
                {
                    //控件行为解绑
                    this.SelectionChanged -= JwTreeViewSingle_SelectionChanged;
                    this.PreviewKeyDown -= JwTreeViewSingle_PreviewKeyDown;
                    this.PreviewMouseDoubleClick -= JwTreeViewSingle_PreviewMouseDoubleClick;

                    //滚动条解绑定
                    if (mScrollViewer != null)
                    {
                        mScrollViewer.PreviewMouseWheel -= MScrollViewer_PreviewMouseWheel;
                        mScrollViewer = null;
                    }
                    if (mTextBoxSearch != null)
                    {
                        mTextBoxSearch = null;
                    }

                    //清除视图
                    ResetItemsLocked();

                    //索引清零
                    mAutoIndex.ResetIndex();

                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error("TreeView 释放", ex);
                }
            }, DispatcherPriority.ApplicationIdle);
        }

        #endregion

        #region Api操作

        /// <summary>
        /// 删除数据前,委托
        /// </summary>
        public Func<KeyValueUnionItem, bool> Deleting { get; set; }

        /// <summary>
        /// 删除数据后,委托
        /// </summary>
        public event Action<KeyValueUnionItem> Deleted;

        /// <summary>
        /// 视图集合发生更改
        /// </summary>
        public event Action<int> TotalCountChanged;

        /// <summary>
        /// 滚动发生更改
        /// </summary>
        public event Action<int> ViewCountChanged;

        /// <summary>
        /// 在界面线程触发数量变更事件
        /// </summary>
        void CreateViewIndexBeginReload()
        {
            // The counts are read here on the pool thread, under mLock; the events themselves are
            // raised on the UI thread.
            int _TotalCount = TotalCount;
            // Both counts are captured before queuing, so the UI callback reports the values from
            // this moment rather than later ones.
            int _ViewCount = ViewCount;
            InvokeHelper.BeginInvoke(this, () =>
            {
                TotalCountChanged?.Invoke(_TotalCount);
                ViewCountChanged?.Invoke(_ViewCount);
            }, "数量变更通知");
        }


        /// <summary>
        /// 自定义排序
        /// </summary>
        public Func<List<JwTreeViewItemV2>, List<JwTreeViewItemV2>> SortCustom { get; set; }

        /// <summary>
        /// 自定义文本查找
        /// </summary>
        public Func<string, JwTreeViewItemV2, bool> TextSearchCustom { get; set; }

        /// <summary>
        /// 自定义数据刷新
        /// </summary>
        public Func<string, JwTreeViewSortType, List<JwTreeViewItemV2>> DataRefreshCustom { get; set; }

        /// <summary>
        /// 数据源视图总数
        /// </summary>
        public int TotalCount
        {
            get { return CountTotal(); }
        }


        /// <summary>
        /// 数据视图当前显示总数
        /// </summary>
        public int ViewCount
        {
            get { return CountView(); }
        }

        /// <summary>
        /// 通知数量变更
        /// </summary>
        private void NotifyCountChanged()
        {
            // Returns at once. The pool thread reads the counts when it can take mLock, so a
            // caller that still holds the lock is not blocked, and the events fire later on the UI
            // thread.
            ThreadHelper.Pool(CreateViewIndexBeginReload);
        }

        /// <summary>
        /// 设置
        /// </summary>
        public new IEnumerable<JwTreeViewItemV2> ItemsSource
        {
            // Hides ListBox.ItemsSource. Reading returns the live list of shown rows, and writing
            // runs a full rebuild with fresh stamps. Code that holds a base-typed reference
            // reaches the ListBox property instead, which holds the copy set by CreateViewIndex.
            get { return GetVisibleItems(); }
            set { SetSourceInternal(value, false, true); }
        }

        /// <summary>
        /// 替换数据源,并按当前搜索文本重新筛选
        /// </summary>
        /// <param name="aDataSource"></param>
        /// <param name="aOnlyClearView">是否刷新的方式只是清除视图，保存数据源数据，默认false</param>
        /// <param name="aNewIndex">加盖索引戳,M_Header命令设置此项为true</param>
        internal void SetSourceInternal(IEnumerable<JwTreeViewItemV2> aDataSource, bool aOnlyClearView = false, bool aNewIndex = true)
        {
            // Replaces the data, then reapplies any active search text, which rebuilds the view
            // from the new data as a search result.
            try
            {
                BulkAddData(aDataSource, aOnlyClearView, aNewIndex);
                if (string.IsNullOrEmpty(mSearchText) == false)
                {
                    SetDataSearchText(mSearchText);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(SetSourceInternal), ex);
            }
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void AddDataHead(List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            // Wraps each entry in a new JwTreeViewItemV2 and hands the list to the typed overload.
            try
            {
                if (aKvList == null || aKvList.Count == 0)
                {
                    return;
                }
                List<JwTreeViewItemV2> _TempAddList = new List<JwTreeViewItemV2>();
                foreach (var item in aKvList)
                {
                    JwTreeViewItemV2 _Item = new JwTreeViewItemV2(item, null);
                    _TempAddList.Add(_Item);
                }

                AddDataHead(_TempAddList, aRefresh);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(AddDataHead), ex);
            }
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void AddDataHead(List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            // With aRefresh false the structures change, but the ListBox keeps its old copy and no
            // count events fire until Refresh or another refreshing call.
            try
            {
                if (aDataList == null || aDataList.Count == 0)
                {
                    return;
                }

                InsertDataHead(aDataList);
                if (aRefresh)
                {
                    RefreshView(true);
                    NotifyCountChanged();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(AddDataHead), ex);
            }
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void AddDataLast(List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            // Same refresh rule as AddDataHead. New roots land at the end and new children after
            // their parent's shown descendants.
            try
            {
                if (aDataList == null || aDataList.Count == 0)
                {
                    return;
                }

                AppendDataLast(aDataList);
                if (aRefresh)
                {
                    RefreshView(true);
                    NotifyCountChanged();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(AddDataHead), ex);
            }
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void AddDataLast(List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            // Wraps each entry in a new JwTreeViewItemV2 and hands the list to the typed overload.
            try
            {
                if (aKvList == null || aKvList.Count == 0)
                {
                    return;
                }
                List<JwTreeViewItemV2> _TempAddList = new List<JwTreeViewItemV2>();
                foreach (var item in aKvList)
                {
                    JwTreeViewItemV2 _Item = new JwTreeViewItemV2(item, null);
                    _TempAddList.Add(_Item);
                }

                AddDataLast(_TempAddList, aRefresh);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(AddDataHead), ex);
            }
        }

        /// <summary>
        /// 删除指定key的数据
        /// </summary>
        public void DeleteData(List<string> aKeyList, bool aRefresh = true)
        {
            // Deletes the listed nodes with their subtrees. Unknown keys are skipped inside
            // DeleteDataNode.
            try
            {
                if (aKeyList == null || aKeyList.Count == 0)
                {
                    return;
                }

                RemoveKeysInternal(aKeyList);
                if (aRefresh)
                {
                    RefreshView(true);
                    NotifyCountChanged();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(DeleteData), ex);
            }
        }

        /// <summary>  
        /// 删除单条数据  
        /// </summary>  
        public void DeleteData(string aKey, bool aRefresh = true)
        {
            // A null or empty key returns before any locking or refresh.
            try
            {
                if (string.IsNullOrEmpty(aKey))
                {
                    return;
                }

                RemoveKeysInternal(new List<string> { aKey });
                if (aRefresh)
                {
                    RefreshView(true);
                    NotifyCountChanged();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(DeleteData), ex);
            }
        }

        /// <summary>
        /// 删除指定节点的子节点
        /// </summary>
        public void DeleteChild(params string[] aParnetKeyList)
        {
            // Always refreshes, unlike the list overload, which honours aRefresh.
            if (aParnetKeyList == null || aParnetKeyList.Length == 0)
            {
                return;
            }
            RemoveChildKeys(aParnetKeyList);
            RefreshView(true);
            NotifyCountChanged();
        }

        /// <summary>  
        /// 删除给定父key下的所有子节点  
        /// </summary>  
        public void DeleteChild(List<string> aParnetKeyList, bool aRefresh = true)
        {
            // Deletes only children and deeper nodes; the listed parents stay in place.
            if (aParnetKeyList == null || aParnetKeyList.Count == 0)
            {
                return;
            }
            RemoveChildKeys(aParnetKeyList.ToArray());
            if (aRefresh)
            {
                RefreshView(true);
                NotifyCountChanged();
            }
        }

        /// <summary>
        /// 替换操作
        /// </summary>
        public void ReplaceData(string aParentKey, List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            // The replacement runs under mLock and the refresh follows as a separate locked step.
            try
            {
                ReplaceChildren(aParentKey, aDataList);
                if (aRefresh)
                {
                    RefreshView(true);
                    NotifyCountChanged();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(ReplaceData), ex);
            }
        }

        /// <summary>  
        /// 替换操作  
        /// </summary>  
        public void ReplaceData(string aParentKey, List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            // An empty list returns before anything happens, so the existing children stay. With
            // the typed overload, an empty list still deletes them.
            try
            {
                if (aKvList == null || aKvList.Count == 0)
                {
                    return;
                }
                List<JwTreeViewItemV2> _TempAddList = new List<JwTreeViewItemV2>();
                foreach (var item in aKvList)
                {
                    JwTreeViewItemV2 _Item = new JwTreeViewItemV2(item, null);
                    _TempAddList.Add(_Item);
                }

                ReplaceData(aParentKey, _TempAddList, aRefresh);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(ReplaceData), ex);
            }
        }

        /// <summary>  
        /// 根据搜索文本重新查找并即时刷新  
        /// </summary>  
        public void SetDataSearchText(string aSearchText)
        {
            // Stores the text, builds a filtered list from DataRefreshCustom or from all stored
            // items via GetDataSearch, and rebuilds the view keeping the full store and the
            // existing stamps. A null result from DataRefreshCustom empties the view. The spinner
            // is shown only when it is enabled, but it is hidden in finally whenever it exists.
            if (ShowLoadingSpinner && DG_Loading != null)
            {
                DG_Loading.DelayShow();
            }
            try
            {
                mSearchText = aSearchText;
                //执行搜索逻辑
                List<JwTreeViewItemV2> _viewList = new List<JwTreeViewItemV2>();
                if (DataRefreshCustom != null)
                {
                    _viewList = DataRefreshCustom?.Invoke(aSearchText, mSortType);
                }
                else
                {
                    _viewList = GetDataSearch(GetAllDataSource(true), aSearchText, mSortType);
                }
                BulkAddData(_viewList, true, false);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(SetDataSearchText), ex);
            }
            finally
            {
                if (DG_Loading != null)
                {
                    DG_Loading.EndShow();
                }
            }
        }

        /// <summary>  
        /// 设置排序  
        /// </summary>  
        public void SetDataSort(JwTreeViewSortType aSort)
        {
            // Does not reapply the search text; the current rows are simply re-sorted.
            SortLocked(aSort);
        }

        /// <summary>  
        /// 替换整个  
        /// </summary>  
        /// <param name="aOnlyClearView">是否刷新的方式只是清除视图，保存数据源数据，默认false</param>  
        /// <param name="aNewIndex">加盖索引戳,M_Header命令设置此项为true</param>  
        public void SetDataSource(IEnumerable<JwTreeViewItemV2> aDataSource, bool aOnlyClearView = false, bool aNewIndex = true)
        {
            // Fresh stamps by default, so the input order becomes the order for sort None.
            SetSourceInternal(aDataSource, aOnlyClearView, aNewIndex);
        }

        /// <summary>  
        /// 从数据集合构建  
        /// </summary>  
        public void SetDataSource(List<KeyValueUnionItem> aKvList)
        {
            // A null or empty list clears everything without reapplying the search text. Otherwise
            // it goes through SetSourceInternal like the typed overload.
            List<JwTreeViewItemV2> _TempAddList = new List<JwTreeViewItemV2>();
            if (aKvList == null || aKvList.Count == 0)
            {
                BulkAddData(null, false, true);
                return;
            }
            foreach (var item in aKvList)
            {
                JwTreeViewItemV2 _Item = new JwTreeViewItemV2(item, null);
                _TempAddList.Add(_Item);
            }

            SetSourceInternal(_TempAddList, false, true);
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearDataSource()
        {
            // Building from null gives an empty list with a full clear, and BuildDataSource still
            // queues the count events.
            BulkAddData(null, false, true);
        }

        /// <summary>
        /// 行为操作后,即使刷新
        /// </summary>
        public void Refresh()
        {
            // Renumbers and pushes the current rows, then queues count events; this completes
            // changes made with aRefresh false.
            RefreshView(true);
            NotifyCountChanged();
        }

        /// <summary>
        /// 获取当前选中树节点数据
        /// </summary>
        public JwTreeViewItemV2 GetActiveData()
        {
            // Returns the same object as GetSelectedData.
            if (this.SelectedItem == null)
            {
                return null;
            }
            else
            {
                return this.SelectedItem as JwTreeViewItemV2;
            }
        }

        /// <summary>
        /// 获取当前选中树节点的委托数据
        /// </summary>
        public KeyValueUnionItem GetActiveKvData()
        {
            if (this.SelectedItem == null)
            {
                return null;
            }
            else
            {
                return (this.SelectedItem as JwTreeViewItemV2).KeyValueItem;
            }
        }

        /// <summary>  
        /// 获取指定key的数据  
        /// </summary>  
        public JwTreeViewItemV2 GetData(string aKey)
        {
            // Looks in the whole store, so rows hidden by collapse or search are found too.
            if (Cache_TryGetValue(aKey, out JwTreeViewItemV2 oValue))
            {
                return oValue;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取指定层级的数据
        /// </summary>
        public List<JwTreeViewItemV2> GetDataList(int aLevel)
        {
            // Level is relative to the batch the node was prepared in, as computed by
            // PrepareDataSource or the add paths.
            return GetLevelItems(aLevel);
        }

        /// <summary>
        /// 获取指定层级的Key集合
        /// </summary>
        public List<string> GetKeyList(int aLevel)
        {
            return GetLevelKeys(aLevel);
        }

        /// <summary>
        /// 获取指定层级的委托集合
        /// </summary>
        public List<KeyValueUnionItem> GetKvDataList(int aLevel)
        {
            return GetLevelKvItems(aLevel);
        }

        /// <summary>  
        /// 获取指定key的下一级子节点的key列表  
        /// </summary>  
        public List<string> GetChildKeys(string aParentKey)
        {
            return FindChildKeys(aParentKey);
        }

        /// <summary>  
        /// 获取指定Key的子节点集合  
        /// </summary>  
        public List<JwTreeViewItemV2> GetChildDatas(string aParentKey)
        {
            return FindChildDatas(aParentKey);
        }

        /// <summary>  
        /// 获取所有视图数据集合  
        /// </summary>  
        public List<JwTreeViewItemV2> GetAllDataView(bool aSort = true)
        {
            return GetViewItems(aSort);
        }

        /// <summary>  
        /// 获取所有数据集合  
        /// </summary>  
        public List<JwTreeViewItemV2> GetAllDataSource(bool aSort = true)
        {
            return GetAllItems(aSort);
        }

        /// <summary>
        /// 获取指定key的数据的委托数据
        /// </summary>
        public KeyValueUnionItem GetKvData(string aKey)
        {
            return FindKvData(aKey);
        }

        /// <summary>
        /// 获取所有视图数据集合的委托集合
        /// </summary>
        public List<KeyValueUnionItem> GetAllKvDataView(bool aSort = true)
        {
            return GetViewKvItems(aSort);
        }

        /// <summary>  
        /// 获取所有数据集合的委托集合  
        /// </summary>  
        public List<KeyValueUnionItem> GetAllKvDataSource(bool aSort = true)
        {
            return GetAllKvItems(aSort);
        }

        /// <summary>  
        /// 获取指定key的父级数据  
        /// </summary>  
        public JwTreeViewItemV2 GetParentData(string aKey)
        {
            return FindParentData(aKey);
        }

        /// <summary>  
        /// 获取指定key的父级数据的Key  
        /// </summary>  
        public string GetParentKey(string aKey)
        {
            return FindParentKey(aKey);
        }

        /// <summary>  
        /// 获取指定key的父级数据的委托数据  
        /// </summary>  
        public KeyValueUnionItem GetParentKvData(string aKey)
        {
            return FindParentKvData(aKey);
        }

        /// <summary>
        /// 获取当前选中树节点的当前节点数据
        /// </summary>
        public JwTreeViewItemV2 GetSelectedData()
        {
            if (this.SelectedItem == null)
            {
                return null;
            }
            else
            {
                return this.SelectedItem as JwTreeViewItemV2;
            }
        }

        /// <summary>
        /// 获取当前选中树节点KEY
        /// </summary>
        public string GetSelectedKey()
        {
            if (this.SelectedItem == null)
            {
                return null;
            }
            else
            {
                return (this.SelectedItem as JwTreeViewItemV2).Key;
            }
        }

        /// <summary>  
        /// 设置正选  
        /// </summary>  
        public void SetSelectedKey(string aKey)
        {
            // Unknown keys leave the selection unchanged.
            if (Cache_TryGetValue(aKey, out var _T_Item))
            {
                this.SelectedItem = _T_Item;
            }
        }

        /// <summary>
        /// 获取当前选中树节点的委托数据
        /// </summary>
        public KeyValueUnionItem GetSelectedKvData()
        {
            if (this.SelectedItem == null)
            {
                return null;
            }
            else
            {
                return (this.SelectedItem as JwTreeViewItemV2).KeyValueItem;
            }
        }

        /// <summary>  
        /// 获取指定key的树节点数据及其所有上级数据（从顶级到当前节点，每一层一个）  
        /// </summary>  
        public List<JwTreeViewItemV2> GetUnionData(string aKey)
        {
            return GetPathItems(aKey);
        }

        /// <summary>  
        /// 获取指定key的委托数据及其所有上级数据（从顶级到当前节点，每一层一个）  
        /// </summary>  
        public List<KeyValueUnionItem> GetUnionKvData(string aKey)
        {
            return GetPathKvItems(aKey);
        }

        /// <summary>  
        /// 获取当前选中节点及其所有上级数据（从顶级到当前节点）  
        /// </summary>  
        public List<JwTreeViewItemV2> GetUnionSelectedData()
        {
            if (this.SelectedItem == null)
            {
                return null;
            }
            JwTreeViewItemV2 _CurrentItem = this.SelectedItem as JwTreeViewItemV2;
            return BuildPathItems(_CurrentItem);
        }

        /// <summary>  
        /// 获取当前选中节点及其所有上级数据（Key）  
        /// </summary>  
        public List<string> GetUnionSelectedKey()
        {
            if (this.SelectedItem == null)
            {
                return null;
            }
            JwTreeViewItemV2 _CurrentItem = this.SelectedItem as JwTreeViewItemV2;
            return BuildPathKeys(_CurrentItem);
        }

        /// <summary>
        /// 获取当前选中节点及其所有上级数据的委托数据
        /// </summary>
        public List<KeyValueUnionItem> GetUnionSelectedKvData()
        {
            if (this.SelectedItem == null)
            {
                return null;
            }
            JwTreeViewItemV2 _CurrentItem = this.SelectedItem as JwTreeViewItemV2;
            return BuildPathKvItems(_CurrentItem);
        }

        /// <summary>  
        /// 根据key列表全部收起的方式  
        /// </summary>  
        public void SetCollapsed(params string[] aKeyList)
        {
            // No separate refresh is needed here, because CollapseItems pushes the view itself
            // when it finishes.
            CollapseKeysLocked(aKeyList);
        }

        /// <summary>  
        /// 全部收起  
        /// </summary>  
        public void SetCollapsedAll()
        {
            CollapseAllLocked();
        }

        /// <summary>  
        /// 根据key修改指定节点的值  
        /// </summary>  
        public void SetDataValue(string aKey, string aValue)
        {
            // Redraws only when the key exists, and the row keeps its place because no re-sort
            // happens.
            if (TrySetItemValue(aKey, aValue))
            {
                RefreshView(true);
            }
        }

        /// <summary>  
        /// 根据key列表全部展开的方式  
        /// </summary>  
        public void SetExpand(params string[] aKeyList)
        {
            // No separate refresh is needed here, because ExpandItems ends with CreateViewIndex.
            ExpandKeysLocked(aKeyList);

        }

        /// <summary>  
        /// 全部展开  
        /// </summary>  
        public void SetExpandAll()
        {
            ExpandAllLocked();
        }

        /// <summary>  
        /// 滚动条滚动至顶部指定key item可见  
        /// </summary>  
        public void SetScrollIntoView(string aKey)
        {
            // Scrolls to the cached object. A node hidden under a collapsed parent is not among
            // the rows, so nothing is scrolled to in that case.
            if (Cache_TryGetValue(aKey, out var _T_Item))
            {
                this.ScrollIntoView(_T_Item);
                return;
            }
            return;
        }

        /// <summary>  
        /// 判断当前指定的key是否存在  
        /// </summary>  
        public bool IsExists(string aKey)
        {
            // Checks the whole store, including rows hidden by collapse or search.
            return ContainsKey(aKey);
        }

        /// <summary>
        /// 判断当前数据源是否为空
        /// </summary>
        public bool IsEmpty()
        {
            // Tests the store total, while IsViewEmpty below tests the registered count.
            if (CountTotal() != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断当前数据视图是否为空
        /// </summary>
        public bool IsViewEmpty()
        {
            if (CountView() != 0)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
