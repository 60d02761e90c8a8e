/*
 * A WPF tree control that shows the items picked in a union box and keeps their parent nodes in
 * step with them. SetSelectedItems takes the wanted list of items. It deletes leaves that are no
 * longer wanted, adds those not yet present, and rebuilds _DicSetParent, a map from each parent
 * key to the child keys it holds within that list. When a node is deleted, the Deleted handler
 * reports its JwUnionBoxItem through the item-selected callback, and DeleteUp walks the map
 * upward, deleting each parent left with no children. Closing the host window or JwContentControl
 * sets _BisClosing, which stops these handlers, and the handlers are detached later at idle
 * priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Prilarix.Common;
using Logging;

namespace Prilarix.Control
{
    /// <summary>
    /// 联合框已选择树
    /// </summary>
    public class JwUnionBoxSelectedTree : JwTreeViewSingle
    {
        #region 属性

        /// <summary>
        /// 标题
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(JwUnionBoxSelectedTree), new PropertyMetadata(string.Empty));
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Hides the base TitleControl with a property registered on this type, so bindings to
        /// TitleControl on this control use this registration.
        /// </summary>
        public static readonly DependencyProperty TitleControlProperty = DependencyProperty.Register(nameof(TitleControl), typeof(FrameworkElement), typeof(JwUnionBoxSelectedTree), new PropertyMetadata(null));
        /// <summary>
        /// 标题控件
        /// </summary>
        public new FrameworkElement TitleControl
        {
            get { return (FrameworkElement)GetValue(TitleControlProperty); }
            set { SetValue(TitleControlProperty, value); }
        }

        /// <summary>
        /// 搜索水印
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty = DependencyProperty.Register(nameof(SearchWatermark), typeof(string), typeof(JwUnionBoxSelectedTree), new PropertyMetadata(StringHelper.Language("Common.Search")));

        /// <summary>
        /// 搜索水印
        /// </summary>
        public string SearchWatermark
        {
            // Unless set, this returns the Common.Search text looked up once when the static
            // fields were initialised, not on each read; CountTitle's default works the same way.
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }

        /// <summary>
        /// 显示搜索图标
        /// </summary>
        public static readonly DependencyProperty ShowSearchLogoProperty = DependencyProperty.Register(nameof(ShowSearchLogo), typeof(bool), typeof(JwUnionBoxSelectedTree), new PropertyMetadata(true));

        /// <summary>
        /// 显示搜索图标
        /// </summary>
        public bool ShowSearchLogo
        {
            get { return (bool)GetValue(ShowSearchLogoProperty); }
            set { SetValue(ShowSearchLogoProperty, value); }
        }

        /// <summary>
        /// 显示搜索框
        /// </summary>
        public static readonly DependencyProperty ShowSearchProperty = DependencyProperty.Register(nameof(ShowSearch), typeof(bool), typeof(JwUnionBoxSelectedTree), new PropertyMetadata(false));

        /// <summary>
        /// 显示搜索框
        /// </summary>
        public bool ShowSearch
        {
            get { return (bool)GetValue(ShowSearchProperty); }
            set { SetValue(ShowSearchProperty, value); }
        }

        /// <summary>
        /// 计数标题
        /// </summary>
        public static readonly DependencyProperty CountTitleProperty = DependencyProperty.Register(nameof(CountTitle), typeof(string), typeof(JwUnionBoxSelectedTree), new PropertyMetadata(StringHelper.Language("Common.Quantity")));
        /// <summary>
        /// 计数标题
        /// </summary>
        public string CountTitle
        {
            get { return (string)GetValue(CountTitleProperty); }
            set { SetValue(CountTitleProperty, value); }
        }

        internal static readonly DependencyProperty DataEmptyTipVisibilityProperty = DependencyProperty.Register(nameof(DataEmptyTipVisibility), typeof(Visibility), typeof(JwUnionBoxSelectedTree), new PropertyMetadata(Visibility.Collapsed));
        internal Visibility DataEmptyTipVisibility
        {
            get { return (Visibility)GetValue(DataEmptyTipVisibilityProperty); }
            set { SetValue(DataEmptyTipVisibilityProperty, value); }
        }

        /// <summary>
        /// 数据总数
        /// </summary>
        public static readonly DependencyProperty DataTotalCountProperty = DependencyProperty.Register(nameof(DataTotalCount), typeof(int), typeof(JwUnionBoxSelectedTree), new PropertyMetadata(0));
        /// <summary>
        /// 数据总数
        /// </summary>
        public int DataTotalCount
        {
            get { return (int)GetValue(DataTotalCountProperty); }
            set { SetValue(DataTotalCountProperty, value); }
        }

        /// <summary>
        /// 显示统计
        /// </summary>
        public static readonly DependencyProperty ShowCountProperty = DependencyProperty.Register(nameof(ShowCount), typeof(bool), typeof(JwUnionBoxSelectedTree), new PropertyMetadata(true));
        /// <summary>
        /// 显示统计
        /// </summary>
        public bool ShowCount
        {
            get { return (bool)GetValue(ShowCountProperty); }
            set { SetValue(ShowCountProperty, value); }
        }

        #endregion 属性

        static JwUnionBoxSelectedTree()
        {
            // Points the default style key at this type, so its own theme style is applied rather
            // than the base tree's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwUnionBoxSelectedTree), new FrameworkPropertyMetadata(typeof(JwUnionBoxSelectedTree)));
        }

        public JwUnionBoxSelectedTree()
        {
            // Assigned rather than added, so this replaces whatever Deleting held and becomes the
            // one callback that decides each deletion.
            Deleting = JwUnionBoxSelectedTree_Deleting;
            Deleted += JwUnionBoxSelectedTree_Deleted;
            TotalCountChanged += JwUnionBoxSelectedTree_TotalCountChanged;
            this.Loaded += JwUnionBoxSelectedTree_Loaded;
        }

        /// <summary>
        /// Deletion is allowed when no validator was set through SetDeleteValidator. Otherwise the
        /// validator decides, given the node's Tag cast with as, which is null when Tag holds
        /// another type.
        /// </summary>
        private bool JwUnionBoxSelectedTree_Deleting(KeyValueUnionItem a)
        {
            if (GetDeleteValidator() == null)
                return true;

            return GetDeleteValidator()(a.Tag as JwUnionBoxItem);
        }

        private void JwUnionBoxSelectedTree_Deleted(KeyValueUnionItem a)
        {
            // Cleanup of the subscriptions is deferred, so this handler can still fire after
            // closing starts; the flag makes it do nothing then.
            if (_BisClosing)
                return;

            GetItemSelectedHandler()?.Invoke(a.Tag as JwUnionBoxItem);

            DeleteUp(a);
        }

        private void JwUnionBoxSelectedTree_TotalCountChanged(int a)
        {
            if (_BisClosing)
                return;

            SetCount();
        }

        #region 成员

        /// <summary>
        /// 回收父节点 自设置的父节点集合 清理重复的数据
        /// </summary>
        private Dictionary<string, List<string>> _DicSetParent = new Dictionary<string, List<string>>();
        /// <summary>
        /// 是否为首次加载
        /// </summary>
        private bool _BisFirstLoaded = false;

        #endregion

        #region 加载

        #region 加载联合框已选中树

        /// <summary>
        /// 加载联合框已选中数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwUnionBoxSelectedTree_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can be raised again whenever the control re-enters the visual tree; the flag
            // keeps the close hooks from being attached twice.
            if (!_BisFirstLoaded)
            {
                _BisFirstLoaded = true;
                Window _Window = Window.GetWindow(this);
                if (_Window != null)
                {
                    _Window.Closed += _Window_Closed;
                }

                // Closing the enclosing JwContentControl runs the same cleanup as closing the
                // window, which covers hosts that are not closed as windows.
                JwContentControl _Control = VisualHelper.GetParentSkipTemplate<JwContentControl>(this);
                if (_Control != null)
                {
                    _Control.ClosingEvent += _Control_ClosingEvent;
                }
            }
        }
        #endregion 加载联合框已选中树

        #region 关闭窗口

        private void _Control_ClosingEvent(object obj)
        {
            UnloadedEvent();
        }

        private void SetCount()
        {
            // Only leaf nodes are counted. For example, A at the top, B under A and C under B give
            // 1 (C). Null or empty data gives 0.
            int _Count = GetRootData(GetAllKvDataSource(true))?.Count ?? 0;
            InvokeHelper.InvokeOnCheck(this, new Action(() =>
            {
                DataTotalCount = _Count;
            }), nameof(SetCount));
        }

        /// <summary>
        /// Walks from the deleted node toward the root, removing the child key from its parent's
        /// list at each level. It stops when the parent is absent from the map or still has
        /// children. With map {A:[B], B:[C, D]}, deleting C leaves B:[D] and the walk stops.
        /// Deleting D next empties B, so B's entry and node go, and B is then taken out of A's
        /// list, which empties it, so A goes too.
        /// </summary>
        private void DeleteUp(KeyValueUnionItem keyValuItem)
        {
            var _BelongId = keyValuItem.Parent;
            var _DataId = keyValuItem.Key;
            //删除节点时 
            //不区分 是否因为己方删除子节点 才删除父节点
            //只要 父级节点下没有任何子节点就删除父节点
            //判断节点的父节点 从底层逐级向上判断
            while (true)
            {
                //向上寻找 如果不存在了 清理下次查找
                if (_DicSetParent.TryGetValue(_BelongId, out var _ListChild) == false)
                    break;

                //根据删除的子节点 向上逐级判断 但是初次判断上一个删除的给子节点 是父节点移除
                var _ParentData = GetData(_BelongId);
                _ListChild.Remove(_DataId);
                if (_ListChild.Count > 0)
                    break;

                _DicSetParent.Remove(_BelongId);

                DeleteData(new List<string> { _BelongId }, true);
                // The next level comes from _ParentData, which was fetched before this parent's
                // node was deleted.
                _BelongId = _ParentData.Parent;
                _DataId = _ParentData.Key;
            }
        }

        #endregion

        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="allDatas"></param>
        /// <returns></returns>
        private List<KeyValueUnionItem> GetRootData(List<KeyValueUnionItem> allDatas)
        {
            // Returns the leaves, not the top nodes: every item whose Key is not the Parent of any
            // item in the list. Items A (no parent), B (parent A) and C (parent B) give the parent
            // set {A, B} and the result [C]. It returns null for null or empty input and after
            // logging an exception.
            try
            {
                if (allDatas == null || allDatas.Count == 0)
                    return null;

                var _DicParentData = new Dictionary<string, bool>();
                foreach (var _KeyVal in allDatas)
                {
                    // A null or empty Parent adds nothing to the set, so a top-level item with no
                    // children counts as a leaf.
                    if (string.IsNullOrEmpty(_KeyVal.Parent) == false)
                        _DicParentData[_KeyVal.Parent] = true;
                }

                //找到所有的非父节点
                return allDatas.FindAll(a => _DicParentData.ContainsKey(a.Key) == false);
            }
            catch (Exception _Error)
            {
                LogRegistry.Control.Error(nameof(GetRootData), _Error);
                return null;
            }
        }

        #endregion

        #region 关闭窗口

        /// <summary>
        /// Set to true only in UnloadedEvent and never reset in this class, so once closing begins
        /// the Deleted and TotalCountChanged handlers stay inert.
        /// </summary>
        private bool _BisClosing = false;
        private void _Window_Closed(object sender, EventArgs e)
        {
            UnloadedEvent();
        }

        private void UnloadedEvent()
        {
            // The flag is raised first because Deleted and TotalCountChanged stay subscribed until
            // the deferred block below runs.
            _BisClosing = true;

            Window window = Window.GetWindow(this);
            if (window != null)
            {
                window.Closed -= _Window_Closed;
            }

            //异步清理
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Queued at ApplicationIdle, so the handlers are detached and the map cleared only
                // after pending dispatcher work for the close. Any failure here is only logged.
                try
                {
                    Deleted -= JwUnionBoxSelectedTree_Deleted;
                    TotalCountChanged -= JwUnionBoxSelectedTree_TotalCountChanged;

                    if (_DicSetParent != null)
                        _DicSetParent.Clear();
                }
                catch (Exception _Error)
                {
                    LogRegistry.Control.Error(nameof(UnloadedEvent), _Error);
                }
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }

        #endregion

        /// <summary>
        /// 添加选择
        /// </summary>
        private Action<JwUnionBoxItem> _ItemSelectedHandler;
        /// <summary>
        /// Both delegates start null and change only through the internal setters below.
        /// _DeleteValidator is read by the Deleting callback, and _ItemSelectedHandler is called
        /// from Deleted with each removed node's JwUnionBoxItem.
        /// </summary>
        private Func<JwUnionBoxItem, bool> _DeleteValidator;

        internal Action<JwUnionBoxItem> GetItemSelectedHandler()
        {
            return _ItemSelectedHandler;
        }

        internal void SetItemSelectedHandler(Action<JwUnionBoxItem> value)
        {
            _ItemSelectedHandler = value;
        }

        internal Func<JwUnionBoxItem, bool> GetDeleteValidator()
        {
            return _DeleteValidator;
        }

        internal void SetDeleteValidator(Func<JwUnionBoxItem, bool> value)
        {
            _DeleteValidator = value;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        internal void ClearAll()
        {
            try
            {
                // The parent map is emptied in every case, but ClearDataSource runs only when at
                // least one leaf exists, so an already empty tree is left untouched.
                _DicSetParent.Clear();
                var allRoot = GetRootData(GetAllKvDataSource(true));
                if (allRoot == null || allRoot.Count == 0)
                    return;

                ClearDataSource();
            }
            catch (Exception _Error)
            {
                LogRegistry.Control.Error("ClearData", _Error);
            }
        }

        /// <summary>
        /// 从新设置 并设置选择
        /// </summary>
        /// <param name="_EntitySelected"></param>
        internal void SetSelectedItems(List<KeyValueUnionItem> _EntitySelected)
        {
            // Brings the tree in line with _EntitySelected. Leaves missing from the new list are
            // deleted and their emptied parents pruned, while items not yet in the tree are
            // appended and expanded. A null or empty list clears the whole data source instead.
            try
            {
                var _DicNeedSelected = new Dictionary<string, KeyValueUnionItem>();
                if (_EntitySelected != null && _EntitySelected.Count > 0)
                {
                    foreach (var _item in _EntitySelected)
                    {
                        // Keyed by Key, so when keys repeat the last item wins.
                        _DicNeedSelected[_item.Key] = _item;
                    }
                }

                var _AllRoot = GetRootData(GetAllKvDataSource(true));

                var _LstAlreadySelected = new List<KeyValueUnionItem>();
                if (_AllRoot != null && _AllRoot.Count > 0)
                {
                    // Current leaves whose keys are absent from the new selection are the ones to
                    // remove. For example, leaves [X, Y] with selection {Y, Z} give [X].
                    _LstAlreadySelected = _AllRoot.FindAll(a => _DicNeedSelected.ContainsKey(a.Key) == false);
                }

                var _ListAlreadyDataSource = new List<KeyValueUnionItem>();
                // New items whose key IsExists reports as missing from the tree; in the example
                // above, Z is added if it is not already present.
                if (_EntitySelected != null && _EntitySelected.Count > 0)
                    _ListAlreadyDataSource = _EntitySelected.FindAll(a => IsExists(a.Key) == false) ?? new List<KeyValueUnionItem>();

                //存在已选择的数据
                if (_EntitySelected != null && _EntitySelected.Count > 0)
                {
                    if (_LstAlreadySelected != null && _LstAlreadySelected.Count > 0)
                    {
                        DeleteData(_LstAlreadySelected.Select((a) => { return a.Key; }).ToList(), true);

                        // DeleteUp here still uses the map built by the previous call, because
                        // _DicSetParent is rebuilt only after this step.
                        foreach (var _item in _LstAlreadySelected)
                        {
                            // Parents that are in the new selection are not pruned, since they
                            // stay wanted even if all their old children were removed.
                            if (_DicNeedSelected.ContainsKey(_item.Parent) == false)
                            {
                                DeleteUp(_item);
                            }
                        }
                    }

                    if (_ListAlreadyDataSource != null && _ListAlreadyDataSource.Count > 0)
                    {
                        AddDataLast(_ListAlreadyDataSource, true);
                        SetExpand(_ListAlreadyDataSource.Select((a) => { return a.Key; }).ToArray());
                    }
                }
                else
                {
                    ClearDataSource();
                }

                //清理数据
                _DicSetParent.Clear();
                // Rebuilds the parent map from the new list alone: a child is recorded only when
                // its Parent key also appears in the list. For P (no parent), X and Y under P, and
                // Z under a parent outside the list, the map becomes {P: [X, Y]}.
                foreach (var item in _EntitySelected)
                {
                    if (_EntitySelected.Find(a => a.Key == item.Parent) == null)
                        continue;

                    var _CurrentKey = item.Key;
                    var _ParentKey = item.Parent;
                    // Top-level items are skipped here as well, for the case where an item with an
                    // empty Key matched an empty Parent in the lookup above.
                    if (string.IsNullOrEmpty(_ParentKey))
                        continue;

                    //设置父节点 记录父节点下的子节点
                    if (_DicSetParent.ContainsKey(_ParentKey) == false)
                        _DicSetParent[_ParentKey] = new List<string>();

                    _DicSetParent[_ParentKey].Add(_CurrentKey);
                }
            }
            catch (Exception _Error)
            {
                // Logged under ClearData, the same name ClearAll uses, so log entries from the two
                // methods share a label.
                LogRegistry.Control.Error("ClearData", _Error);
            }
        }
    }
}
