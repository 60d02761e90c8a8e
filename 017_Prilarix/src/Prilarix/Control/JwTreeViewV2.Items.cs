/*
 * Keeps a hierarchical list in a ListBox by flattening a tree into one list of rows, `items`, in
 * display order. Every item is stored by key in `itemStore`, and its parent-to-child links are
 * kept in `ChildKeyIndex`. Loading, inserting and appending register items and links, then splice
 * the new rows into `items` beside their parent. Expanding and collapsing insert or remove the
 * block of rows under an item, then rewrite every row's current index. Check state is mirrored
 * into two key sets, one for checked and one for indeterminate, and changes reach the bound UI
 * only through callbacks queued on the dispatcher.
 */
using TreeItemCaching;
using Prilarix.Common;
using Logging;
using RelationStore;
using Strings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Control
{
    public partial class JwTreeViewV2 : ListBox
    {
        #region 构造函数

        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwTreeViewV2()
        {
            // All tree state starts empty here: `items` is the flat row list, `itemStore` maps
            // keys to items, `ChildKeyIndex` holds the parent/child links, and `checkedKeys` and
            // `indeterminateKeys` are used as concurrent key sets whose bool values are always
            // true.
            isActive = true;
            autoIndex = new AutoIndex(0);
            ControlId = MyGuid.NewGuid();
            checkedKeys = new ConcurrentDictionary<string, bool>();
            indeterminateKeys = new ConcurrentDictionary<string, bool>();
            itemStore = new TreeItemStore();
            ChildKeyIndex = new RelationIndex();
            items = new List<JwTreeViewItemV2>();
            expandedKeys = new HashSet<string>();
            syncLock = new object();

            // RaiseCountsChangedAsync is not called directly by this file; it is handed to a
            // DelayActionHelper built with the value 80.
            SetDelayAction(new DelayActionHelper(RaiseCountsChangedAsync, 80));

            PreviewKeyDown += JwTreeView_PreviewKeyDown;
            PreviewMouseDoubleClick += BtnExpand_MouseDown;

            SelectedChanged += SelectFirstItem;
        }

        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnApplyTemplate()
        {
            try
            {
                base.OnApplyTemplate();

                // A template can be applied more than once, so the handlers on the parts found
                // last time are removed and the references cleared first. Without this, an old
                // scroll viewer or select-all box would keep calling into this control next to the
                // new ones.
                if (GetScrollViewer() != null)
                {
                    GetScrollViewer().PreviewMouseWheel -= OnMouseWheel;
                    SetScrollViewer(null);
                }

                if (GetSearchBox() != null)
                {
                    SetSearchBox(null);
                }

                if (GetSelectAllCheckBox() != null)
                {
                    GetSelectAllCheckBox().Checked -= btnSetSelectedAll_Click;
                    GetSelectAllCheckBox().Unchecked -= btnSetSelectedNone_Click;
                    SetSelectAllCheckBox(null);
                }

                if (DG_Loading != null)
                {
                    DG_Loading = null;
                }

                // Parts are looked up by name and cast with `as`, so a missing part or one of
                // another type yields null, and the null checks below then skip wiring it.
                SetScrollViewer(GetTemplateChild(Strings.StringTable.GetText(25254)) as JwScrollViewer);
                SetSearchBox(GetTemplateChild(Strings.StringTable.GetText(11636)) as JwTextBoxSearch);
                SetSelectAllCheckBox(GetTemplateChild(Strings.StringTable.GetText(33768)) as JwCheckBox);

                DG_Loading = GetTemplateChild(Strings.StringTable.GetText(18322)) as JwLoadingSpinner;

                if (GetScrollViewer() != null)
                {
                    GetScrollViewer().PreviewMouseWheel += OnMouseWheel;
                }

                if (GetSearchBox() != null)
                {
                    // SearchEvent is assigned rather than added to, so each template application
                    // replaces the search callback instead of stacking another one.
                    GetSearchBox().SearchEvent = SetDataSearchText;
                }

                if (GetSelectAllCheckBox() != null)
                {
                    GetSelectAllCheckBox().Checked += btnSetSelectedAll_Click;
                    GetSelectAllCheckBox().Unchecked += btnSetSelectedNone_Click;
                }

                // Window.GetWindow returns null while the control is not inside a window, and then
                // no Closed handler is attached.
                var parentWindow = Window.GetWindow(this);
                if (parentWindow != null)
                {
                    parentWindow.Closed += OnWindowClosed;
                }
                // The drag-select attached property takes the value DragSelect has at the moment
                // the template is applied.
                SetValue(ListBoxSelector.EnabledProperty, DragSelect);
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so parts after the failing step may stay
                // unwired.
                LogRegistry.Control.Error(Strings.StringTable.GetText(18458), ex);
            }
        }

        /// <summary>
        /// 取消全部选中
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UncheckAllItems()
        {
            try
            {
                // Each registered item goes through SetItemChecked with false, which removes its
                // key from both the checked and the indeterminate set and writes the item back
                // into the store.
                foreach (var entry in itemStore.RegisteredItems())
                {
                    SetItemChecked(entry, false);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(33814), ex);
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="isOwner">是否为所属集合</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetItems(bool isOwner = false)
        {
            try
            {
                // With isOwner true, only the registered keys and the forward links are dropped;
                // stored items, the row list, the reverse links and the check sets stay. LoadItems
                // passes its isClear flag here, so isClear true takes this lighter path and false
                // takes the full clear below.
                if (isOwner)
                {
                    itemStore.ClearRegisteredKeys();
                    ChildKeyIndex.ClearForwardLinks();
                }
                else
                {
                    if (items != null)
                    {
                        // The rows are copied first because `items.Clear()` runs right away, while
                        // the release loop runs later on a pool thread. Iterating `items` itself
                        // there would see an emptied or changing list.
                        List<JwTreeViewItemV2> _ClearList = new List<JwTreeViewItemV2>();
                        foreach (var item in items)
                        {
                            _ClearList.Add(item);
                        }
                        //必须后台处理，太耗费时间
                        ThreadHelper.Pool(() =>
                        {
                            foreach (var item in _ClearList)
                            {
                                // Each row item drops its controls, images, tag and owner.
                                item.ClearReferences();
                            }
                        }, "");

                        // The row list empties immediately, but ClearItemsSource is only queued
                        // through BeginInvokeOnCheck, so the bound view updates later.
                        items.Clear();
                        InvokeHelper.BeginInvokeOnCheck(this, ClearItemsSource, "");

                    }
                    // The full path disposes the stored items and drops all links and both check
                    // sets. After it the control holds no tree state at all.
                    itemStore.ClearAndDispose();
                    ChildKeyIndex.ClearAll();
                    checkedKeys.Clear();
                    indeterminateKeys.Clear();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(31754), ex);
            }
        }

        /// <summary>
        /// 刷新层级
        /// </summary>
        /// <param name="isRefreshUI">是否刷新UI</param>
        /// <param name="updateCheckState">是否更新父级CheckBox状态</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshView(bool isRefreshUI, bool updateCheckState)
        {
            try
            {
                // Indexes are rewritten synchronously, before either items-source callback is
                // queued, so the queued callback finds row positions that match `items`.
                if (isRefreshUI)
                {
                    UpdateItemIndexes(); //更新索引
                }
                // With updateCheckState true the queued callback is RefreshItemsSource, otherwise
                // ApplyItemsSource.
                if (updateCheckState)
                {
                    InvokeHelper.BeginInvokeOnCheck(this, RefreshItemsSource, Strings.StringTable.GetText(31780));
                }
                else
                {
                    InvokeHelper.BeginInvokeOnCheck(this, ApplyItemsSource, Strings.StringTable.GetText(31780));
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(31780), ex);
            }
        }

        /// <summary>
        /// 刷新UI展开索引
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateItemIndexes()
        {
            if (items != null && items.Count > 0)
            {
                // Each row's position is written both to the row object and to the store's entry
                // for the same key. For rows [A, B, C], A gets 0, B 1 and C 2, while items not in
                // the list keep whatever index they last had.
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].SetCurrentIndex(i);
                    itemStore[items[i].Key].SetCurrentIndex(i);
                }
            }
        }

        /// <summary>
        /// 获取当前下的全部子列表(包括子目录)
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwTreeViewItemV2> GetVisibleDescendants(List<string> data)
        {
            try
            {
                // An empty or null key list gives an empty result rather than an exception.
                if (data == null || data.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }

                var items = new List<JwTreeViewItemV2>();
                // Walks depth first in pre-order and only descends into expanded items. For roots
                // A (expanded, children B and C) and B (collapsed, child D), the result is [A, B,
                // C], which is exactly the block of rows shown for them.
                foreach (var entry in data)
                {
                    if (itemStore.TryGetRegisteredItem(entry, out JwTreeViewItemV2 item))
                    {
                        items.Add(item);

                        if (item.IsExpanded)
                        {
                            if (ChildKeyIndex.TryGetForwardLinks(item.Key, out List<string> itemKeyList)
                                && itemKeyList != null
                                && itemKeyList.Count > 0)
                            {
                                items.AddRange(GetVisibleDescendants(itemKeyList));
                            }
                        }
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(31838), ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// 获取当前下的全部子列表(包括子目录)
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwTreeViewItemV2> GetAllDescendants(List<string> data)
        {
            try
            {
                if (data == null || data.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }

                var items = new List<JwTreeViewItemV2>();
                foreach (var entry in data)
                {
                    // Same walk as GetVisibleDescendants, but items come from TryGetItem and
                    // children from the reverse links. It still descends only into expanded items,
                    // so collapsed subtrees are left out.
                    if (itemStore.TryGetItem(entry, out JwTreeViewItemV2 item))
                    {
                        items.Add(item);

                        if (item.IsExpanded)
                        {
                            if (ChildKeyIndex.TryGetReverseLinks(item.Key, out List<string> itemKeyList)
                                && itemKeyList != null
                                && itemKeyList.Count > 0)
                            {
                                items.AddRange(GetAllDescendants(itemKeyList));
                            }
                        }
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(31906), ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// 加载全部数据
        /// </summary>
        /// <param name="_itemItems">数据</param>
        /// <param name="isClear">是否清除旧数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadItems(List<JwTreeViewItemV2> _itemItems, bool isClear)
        {
            try
            {
                ResetItems(isClear);

                // Every item is stored under its key, so a later item with a duplicate key
                // replaces the earlier one. Only items with a non-empty Parent get a link.
                foreach (var aItem in _itemItems)
                {
                    string key = aItem.Key;
                    string parent = aItem.Parent;
                    itemStore[key] = aItem;
                    if (!string.IsNullOrEmpty(parent))
                    {
                        ChildKeyIndex.AddLink(parent, key);
                    }
                }

                var tmp1 = new List<string>();

                // Roots are chosen by Level 0, not by an empty Parent, and they keep their input
                // order in the flattened list.
                foreach (var item in _itemItems)
                {
                    if (item.Level == 0)
                    {
                        tmp1.Add(item.Key);
                    }
                }
                var list = GetAllDescendants(tmp1);

                // `items` is replaced by the flattened list; RefreshView then indexes it and
                // queues RefreshItemsSource.
                items = list;

                //刷新UI
                RefreshView(true, true);

                AppendEmptyEntry();
                QueueRefresh();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(31978), ex);
            }
        }
        #endregion

        #region 节点加载


        /// <summary>
        /// 加载子节点数据
        /// </summary>
        /// <param name="_itemItems"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertChildItems(List<JwTreeViewItemV2> _itemItems)
        {
            try
            {
                if (_itemItems == null || _itemItems.Count == 0)
                {
                    return;
                }

                // The list returned by AttachNewItems is grouped by parent key. The order in which
                // each parent is first seen, recorded in `k2`, decides the order the groups are
                // processed in.
                var sortedList = AttachNewItems(_itemItems);

                var childList = new Dictionary<string, List<JwTreeViewItemV2>>();
                var k2 = new List<String>();

                foreach (var item in sortedList)
                {
                    // A null or empty Parent is grouped under the empty string, which stands for
                    // the root level in the rest of this method.
                    var parent = string.Empty;
                    if (!string.IsNullOrEmpty(item.Parent))
                    {
                        parent = item.Parent;
                    }

                    if (!childList.ContainsKey(parent))
                    {
                        childList[parent] = new List<JwTreeViewItemV2>();
                        k2.Add(parent);
                    }
                    childList[parent].Add(item);
                }

                foreach (var v in k2)
                {
                    if (childList.TryGetValue(v, out var value))
                    {
                        JwTreeViewItemV2 parentItem = null;
                        // If the parent key is not in the store, the group is handled as root
                        // level: parentKey stays empty, Level becomes 0, and each item's Parent is
                        // rewritten to empty below.
                        if (!string.IsNullOrEmpty(v))
                        {
                            itemStore.TryGetItem(v, out parentItem);
                        }
                        string parentKey = string.Empty;
                        int parentLevel = 0;
                        if (parentItem != null)
                        {
                            parentKey = parentItem.Key;
                            parentLevel = parentItem.Level + 1;
                        }

                        var dicList = new List<JwTreeViewItemV2>();
                        // The parent's existing children are copied before AddLinks runs further
                        // down, so `tmpCacheKeyList` holds only children that were there before
                        // this call.
                        ChildKeyIndex.TryGetReverseLinks(parentKey, out var currentOldCacheKeyList);
                        var tmpCacheKeyList = new List<string>();
                        if (currentOldCacheKeyList != null)
                        {
                            tmpCacheKeyList.AddRange(currentOldCacheKeyList);
                        }
                        var newCacheKeyList = new List<string>();
                        var existingIndex = new List<int>();
                        foreach (var item in value)
                        {
                            var key = item.Key;
                            // A key that is already stored is skipped entirely, so existing items
                            // are neither updated nor moved.
                            if (itemStore.ContainsItem(key))
                            {
                                continue;
                            }
                            newCacheKeyList.Add(key);
                            existingIndex.Add(item.GetOrder());
                            item.Parent = parentKey;
                            item.Control = new WeakReference(this);
                            item.SetSearchKey(ControlId);
                            item.Level = parentLevel;
                            item.HasItemns = false;


                            // A child takes the checked state only from a fully checked parent. An
                            // indeterminate (null) or unchecked parent leaves the child's own
                            // value.
                            if (parentItem != null && parentItem.IsChecked == true)
                            {
                                item.IsChecked = true;
                            }
                            itemStore[key] = item;
                            dicList.Add(item);
                        }

                        //更新缓存
                        ChildKeyIndex.AddLinks(parentKey, newCacheKeyList);

                        // Root-level items are put in front of all current rows, and the indexes
                        // are then rewritten.
                        if (parentItem == null)
                        {
                            items.InsertRange(0, dicList);
                            UpdateItemIndexes();
                        }
                        else
                        {
                            // The order values of the new and old children are pooled, sorted and
                            // dealt out again, new keys first. For example, new child order 5 and
                            // old children orders 1 and 2 become the list [5, 1, 2], sorted to [1,
                            // 2, 5], so the new child gets 1 and the old ones get 2 and 5. New
                            // children thus sort ahead of old ones, matching their rows being
                            // placed right after the parent.
                            if (tmpCacheKeyList != null && tmpCacheKeyList.Count > 0)
                            {
                                newCacheKeyList.AddRange(tmpCacheKeyList);

                                foreach (var item in tmpCacheKeyList)
                                {
                                    if (itemStore.TryGetItem(item, out var newitem))
                                    {
                                        existingIndex.Add(itemStore[item].GetOrder());
                                    }
                                }
                                existingIndex.Sort();
                                for (int i = 0; i < existingIndex.Count; i++)
                                {
                                    itemStore[newCacheKeyList[i]].SetOrder(existingIndex[i]);
                                }
                            }
                            parentItem.HasItemns = true;
                            itemStore[parentItem.Key] = parentItem;
                            // Rows are added only under an expanded parent, directly after the
                            // parent's row. Reindexing after each group keeps `GetCurrentIndex`
                            // correct for the next group's parent.
                            if (parentItem.IsExpanded)
                            {
                                int startIndex = parentItem.GetCurrentIndex() + 1;
                                items.InsertRange(startIndex, dicList);
                                UpdateItemIndexes();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(32020), ex);
            }
        }

        /// <summary>
        /// 加载子节点数据
        /// </summary>
        /// <param name="_itemItems"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddChildItems(List<JwTreeViewItemV2> _itemItems)
        {
            try
            {
                if (_itemItems == null || _itemItems.Count == 0)
                {
                    return;
                }

                // With nothing registered, the whole input is built with BuildTreeItems and loaded
                // with isClear false, which runs the full ResetItems clear first.
                if (itemStore.RegisteredCount() == 0)
                {
                    var sortedList = BuildTreeItems(_itemItems, true);
                    LoadItems(sortedList, false);
                    return;
                }

                var sortedList2 = AttachNewItems(_itemItems);

                var childList = new Dictionary<string, List<JwTreeViewItemV2>>();
                var k2 = new List<String>();

                foreach (var item in sortedList2)
                {
                    var parent = string.Empty;
                    if (!string.IsNullOrEmpty(item.Parent))
                    {
                        parent = item.Parent;
                    }

                    if (!childList.ContainsKey(parent))
                    {
                        childList[parent] = new List<JwTreeViewItemV2>();
                        k2.Add(parent);
                    }
                    childList[parent].Add(item);
                }

                foreach (var v in k2)
                {
                    if (childList.TryGetValue(v, out var value))
                    {
                        JwTreeViewItemV2 parentItem = null;
                        if (!string.IsNullOrEmpty(v))
                        {
                            itemStore.TryGetItem(v, out parentItem);
                        }
                        string parentKey = string.Empty;
                        int parentLevel = 0;
                        if (parentItem != null)
                        {
                            parentKey = parentItem.Key;
                            parentLevel = parentItem.Level + 1;
                        }

                        //处理缓存
                        ChildKeyIndex.TryGetReverseLinks(parentKey, out var currentOldCacheKeyList);
                        var tmpCacheKeyList = new List<string>();
                        if (currentOldCacheKeyList != null)
                        {
                            tmpCacheKeyList.AddRange(currentOldCacheKeyList);
                        }

                        // Unlike InsertChildItems, the order values are not redealt here, and each
                        // child is linked one at a time as it is stored.
                        var dicList = new List<JwTreeViewItemV2>();
                        foreach (var item in value)
                        {
                            var key = item.Key;
                            if (itemStore.ContainsItem(key))
                            {
                                continue;
                            }
                            item.Parent = parentKey;
                            item.Control = new WeakReference(this);
                            item.SetSearchKey(ControlId);
                            item.Level = parentLevel;
                            item.HasItemns = false;


                            if (parentItem != null && parentItem.IsChecked == true)
                            {
                                item.IsChecked = true;
                            }
                            itemStore[key] = item;

                            //子节点列表
                            ChildKeyIndex.AddLink(parentKey, key);

                            dicList.Add(item);
                        }

                        // Root-level items are appended after all current rows, without a reindex
                        // at this point.
                        if (parentItem == null)
                        {
                            items.AddRange(dicList);
                        }
                        else
                        {
                            parentItem.HasItemns = true;
                            itemStore[parentItem.Key] = parentItem;
                            if (parentItem.IsExpanded)
                            {
                                int startIndex;

                                // New rows go after the last visible row of the parent's existing
                                // subtree. For example, with the parent at 3 and an old child at 4
                                // that is expanded with its own child at 5, startIndex is 6. If
                                // none of the old keys resolves, Max throws on the empty sequence
                                // and the outer catch logs it, which ends the whole call.
                                if (tmpCacheKeyList != null && tmpCacheKeyList.Count > 0)
                                {
                                    startIndex = GetVisibleDescendants(tmpCacheKeyList)
                                      .Max(item => item.GetCurrentIndex()) + 1;
                                }
                                else
                                {
                                    startIndex = parentItem.GetCurrentIndex() + 1;
                                }

                                items.InsertRange(startIndex, dicList);
                                UpdateItemIndexes();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(32058), ex);
            }
        }
        #endregion

        #region 列表展开关闭

        /// <summary>
        /// 移除节点
        /// </summary>
        /// <param name="list"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveItems(List<string> list)
        {
            try
            {
                if (list == null || list.Count == 0)
                {
                    return;
                }
                // Iterates a copy, so the loop is not affected if the caller's list changes while
                // items are being removed.
                foreach (var item in new List<string>(list))
                {
                    if (itemStore.TryGetItem(item, out var outItem))
                    {
                        // The item is unchecked before its row goes, which clears its key from
                        // both check sets. `items.Remove` matches by reference and does not
                        // reindex, so other rows keep their old indexes until the next
                        // UpdateItemIndexes.
                        SetItemChecked(outItem, false);
                        items.Remove(outItem);
                        string parentKey = outItem.Parent;
                        if (!string.IsNullOrEmpty(parentKey))
                        {
                            // RemoveRelation returns the parent's remaining children. When none
                            // are left, the parent loses its children flag and is marked
                            // collapsed, and the change is written back to the store.
                            var childList = RemoveRelation(parentKey, item);
                            if (childList == null || childList.Count == 0)
                            {
                                if (itemStore.TryGetItem(parentKey, out var parentItem))
                                {
                                    parentItem.HasItemns = false;
                                    parentItem.IsExpanded = false;

                                    itemStore[parentKey] = parentItem;
                                }
                            }
                        }

                        // The removed item's children, as collected by GetChildItems, are
                        // unchecked and detached before the item itself is detached.
                        if (ChildKeyIndex.TryGetReverseLinks(outItem.Key, out var childKeyList))
                        {
                            var newitems = GetChildItems(ref itemStore, ref ChildKeyIndex, childKeyList);
                            if (newitems != null && newitems.Count > 0)
                            {
                                foreach (var item1 in newitems)
                                {
                                    SetItemChecked(item1, false);
                                    DetachItem(item1);
                                }
                            }
                        }
                        DetachItem(outItem);
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(32108), ex);
            }
        }

        /// <summary>
        /// 关闭节点
        /// </summary>
        /// <param name="_itemItems"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollapseItems(List<JwTreeViewItemV2> _itemItems)
        {
            try
            {
                if (_itemItems == null || _itemItems.Count == 0)
                {
                    return;
                }

                // Collapsing runs from the bottom row upwards so that a nested block is removed
                // before its ancestor's block. With P at 2 and its expanded child C at 4, C's rows
                // go first; P's visible-descendant count then no longer includes them. Handled the
                // other way round, C would be gone from `items` but still carry index 4, and rows
                // below P would be removed in error.
                _itemItems.Sort((a, b) => b.GetCurrentIndex().CompareTo(a.GetCurrentIndex()));

                foreach (var entry in _itemItems)
                {
                    if (itemStore.TryGetRegisteredItem(entry.Key, out var item))
                    {
                        if (item.IsExpanded == false)
                        {
                            continue;
                        }

                        // The flag is cleared and stored even for an item without a row (index
                        // -1), so it stays collapsed when its ancestor is later expanded.
                        item.IsExpanded = false;
                        itemStore[entry.Key] = item;

                        if (item.GetCurrentIndex() == -1)
                        {
                            continue;
                        }
                        //获取当前节点下的子节点
                        if (ChildKeyIndex.TryGetForwardLinks(item.Key, out var itemKeyList))
                        {
                            if (itemKeyList == null || itemKeyList.Count == 0)
                            {
                                continue;
                            }

                            // The number of rows removed equals the count of visible descendants.
                            // For an item at 2 with child X (collapsed) and child Y (expanded, two
                            // children), four rows are removed, starting at 3.
                            var childList = GetVisibleDescendants(itemKeyList);
                            int index = item.GetCurrentIndex() + 1;
                            //更新UI
                            items.RemoveRange(index, childList.Count);
                            UpdateItemIndexes();
                            expandedKeys.Remove(item.Key);
                        }
                    }
                }
                // The final RefreshView reindexes once more and queues ApplyItemsSource, not
                // RefreshItemsSource.
                RefreshView(true, false);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(32240), ex);
            }
        }

        #region 外部调用接口

        /// <summary>
        /// 关闭指定节点
        /// 外部调用专用
        /// </summary>
        /// <param name="aKeyList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollapseKeys(params string[] aKeyList)
        {
            try
            {
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    return;
                }
                var _localItemItems = new List<JwTreeViewItemV2>();
                foreach (var entry in aKeyList)
                {
                    if (itemStore.TryGetRegisteredItem(entry, out var item))
                    {
                        // Only items that have children and are currently expanded are passed on.
                        // Unknown keys and leaves are dropped silently.
                        if (item.HasItemns && item.IsExpanded)
                        {
                            _localItemItems.Add(item);
                        }
                    }
                }
                CollapseItems(_localItemItems);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(32240), ex);
            }
        }
        #endregion

        /// <summary>
        /// 关闭全部节点
        /// 外部调用专用
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollapseAll()
        {
            try
            {
                var itemCount = itemStore.RegisteredCount();
                if (itemCount == 0)
                {
                    return;
                }
                // Every registered key is offered, and CollapseItems' bottom-up sort handles
                // nested expanded items in any key order.
                var data = itemStore.RegisteredKeys();
                CollapseKeys(data.ToArray());
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(32282), ex);
            }
        }

        /// <summary>
        /// 展开节点
        /// </summary>
        /// <param name="_itemItems"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandItems(List<JwTreeViewItemV2> _itemItems)
        {
            try
            {
                // There is no null guard on the list, so a null argument throws and is caught by
                // the log below. Items are expanded in the order given.
                foreach (var entry in _itemItems)
                {
                    if (itemStore.TryGetRegisteredItem(entry.Key, out var item))
                    {
                        if (item.IsExpanded == true)
                        {
                            continue;
                        }

                        item.IsExpanded = true;
                        itemStore[entry.Key] = item;

                        // An item without a row is only flagged as expanded. Because
                        // GetVisibleDescendants follows these flags, its children show once an
                        // ancestor is expanded.
                        if (item.GetCurrentIndex() == -1)
                        {
                            continue;
                        }
                        if (ChildKeyIndex.TryGetForwardLinks(item.Key, out var itemKeyList))
                        {
                            if (itemKeyList == null || itemKeyList.Count == 0)
                            {
                                continue;
                            }
                            // The whole visible subtree is inserted directly after the item. For
                            // an item at 2 with children A (collapsed) and B (expanded, child C),
                            // the rows [A, B, C] go in at 3 and everything below moves down by
                            // three.
                            var newitemList = GetVisibleDescendants(itemKeyList);

                            //更新UI
                            int index = item.GetCurrentIndex() + 1;
                            items.InsertRange(index, newitemList);
                            UpdateItemIndexes();
                            expandedKeys.Add(item.Key);
                        }
                    }
                }
                RefreshView(true, false);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(32156), ex);
            }
        }

        /// <summary>
        /// 展开列表节点
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandAll()
        {
            try
            {
                var itemCount = itemStore.RegisteredCount();
                if (itemCount == 0)
                {
                    return;
                }
                // Every registered key is offered, and ExpandKeys keeps only items that have
                // children and are not yet expanded.
                var syncList = itemStore.RegisteredKeys();
                ExpandKeys(syncList.ToArray());
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(32192), ex);
            }
        }

        /// <summary>
        /// 展开节点
        /// </summary>
        /// <param name="aKeyList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandKeys(params string[] aKeyList)
        {
            try
            {
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    return;
                }
                var localItems = new List<JwTreeViewItemV2>();
                foreach (var entry in aKeyList)
                {
                    if (itemStore.TryGetRegisteredItem(entry, out var item))
                    {
                        // Only items with children that are not yet expanded are passed on, so a
                        // repeated call does not insert their rows twice.
                        if (item.HasItemns && item.IsExpanded == false)
                        {
                            localItems.Add(item);
                        }
                    }
                }
                ExpandItems(localItems);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(32156), ex);
            }
        }
        #endregion

        #region 节点选中与取消

        /// <summary>
        /// 选中/取消节点
        /// </summary>
        /// <param name="aItem"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetItemChecked(JwTreeViewItemV2 aItem, Nullable<Boolean> isCheck)
        {
            try
            {
                // The three states map onto the key sets as follows: true puts the key into the
                // checked set only, false removes it from both sets, and null (indeterminate)
                // removes it from the checked set and puts it into the indeterminate set.
                if (isCheck == true)
                {
                    checkedKeys[aItem.Key] = true;
                }
                else
                {
                    checkedKeys.TryRemove(aItem.Key, out _);
                }
                if (isCheck == null)
                {
                    indeterminateKeys[aItem.Key] = true;
                }
                else
                {
                    indeterminateKeys.TryRemove(aItem.Key, out _);
                }

                // The new state is set on the item and then stored under its key, so a lookup in
                // the store and the check sets agree afterwards.
                aItem.IsChecked = isCheck;
                itemStore[aItem.Key] = aItem;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(33872), ex);
            }
        }
        #endregion
    }
}
