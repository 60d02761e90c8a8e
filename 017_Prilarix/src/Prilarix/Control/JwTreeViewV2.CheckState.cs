/*
 * Keeps the tri-state check marks of a tree drawn in a ListBox consistent, and gives other code
 * lock-guarded access to it. Item objects live in itemStore, parent-child links live in
 * ChildKeyIndex, and check state lives in the checkedKeys and indeterminateKeys sets. The query
 * methods read those sets and resolve each key through itemStore, skipping keys it no longer
 * holds. Checking an item pushes the value down through SetChildrenChecked and then recomputes
 * every ancestor through UpdateParentCheckState. The internal methods take syncLock before calling
 * a private worker. The workers here catch, log and swallow exceptions, so a failure ends the call
 * quietly or returns a default.
 */
using System.Linq;

namespace Prilarix.Control
{
    public partial class JwTreeViewV2 : System.Windows.Controls.ListBox
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateParentCheckState(JwTreeViewItemV2 item, System.String skipKey = "")
        {
            try
            {
                // The walk stops here at the root: an item with an empty Parent, or with a parent
                // that is not registered, has nothing above it to update.
                if (item == null || System.String.IsNullOrEmpty(item.Parent) || !itemStore.TryGetRegisteredItem(item.Parent, out var parentItem))
                {
                    return;
                }

                var parent = parentItem;
                if (parent == null)
                {
                    return;
                }

                // The children are taken from the forward links of the parent's key. When the
                // index has no entry for it, childKeys stays null and the check below ends the
                // walk.
                ChildKeyIndex.TryGetForwardLinks(parent.Key, out var childKeys);
                System.Int32 checkedCount = 0;
                System.Int32 uncheckedCount = 0;
                System.Int32 indeterminateCount = 0;
                if (childKeys == null)
                {
                    return;
                }

                // Keys that itemStore does not hold as registered items are not counted at all.
                // They still count in childKeys.Count, though, so any such key keeps the parent
                // from being fully checked.
                foreach (var childKey in childKeys)
                {
                    if (itemStore.TryGetRegisteredItem(childKey, out var child))
                    {
                        // The skipped child is left out of all three counts. Clearing skipKey
                        // means a later child with the same key, or a child further up the walk,
                        // is counted as normal.
                        if (!System.String.IsNullOrEmpty(skipKey) && skipKey == child.Key)
                        {
                            skipKey = System.String.Empty;
                        }
                        else
                        {
                            if (!child.IsChecked.HasValue)
                            {
                                indeterminateCount++;
                            }

                            if (child.IsChecked == true)
                            {
                                checkedCount++;
                            }

                            if (child.IsChecked == false)
                            {
                                uncheckedCount++;
                            }
                        }
                    }
                }

                // Rules for the parent's state: true when the checked count equals the full child
                // count; false when no child is indeterminate and either none are checked or none
                // are unchecked; null otherwise. For example, with 3 children: 3 checked gives
                // true, 0 checked and 3 unchecked gives false, and 2 checked and 1 unchecked gives
                // null. An empty child list gives 0 == 0 and therefore true.
                bool? state = null;
                if (checkedCount == childKeys.Count)
                {
                    state = true;
                }
                else
                {
                    if (indeterminateCount <= 0)
                    {
                        if (checkedCount <= 0 || uncheckedCount <= 0)
                        {
                            state = false;
                        }
                    }
                }

                // The parent must be stored before recursing, because the next level counts this
                // parent's IsChecked among its own children.
                SetItemChecked(parent, state);
                UpdateParentCheckState(parent, skipKey);
            }
            catch (System.Exception error)
            {
                // An exception at any level is logged, and the remaining ancestors above that
                // level are left unchanged.
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(33920), error);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetChildrenChecked(JwTreeViewItemV2 item, bool isChecked)
        {
            try
            {
                if (item == null || !ChildKeyIndex.TryGetForwardLinks(item.Key, out var childKeys))
                {
                    return;
                }

                foreach (var childKey in childKeys)
                {
                    if (itemStore.TryGetItem(childKey, out var child))
                    {
                        SetChildrenChecked(child, isChecked);
                        SetItemChecked(child, isChecked);
                    }
                }
            }
            catch (System.Exception error)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(33980), error);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PropagateCheck(JwTreeViewItemV2 item, bool isChecked)
        {
            try
            {
                SetChildrenChecked(item, isChecked);
                UpdateParentCheckState(item);
            }
            catch (System.Exception error)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(34040), error);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<System.String> RemoveRelation(System.String parentKey, System.String childKey)
        {
            try
            {
                return ChildKeyIndex.RemoveLink(parentKey, childKey);
            }
            catch (System.Exception error)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(32334), error);
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DetachItem(JwTreeViewItemV2 item)
        {
            try
            {
                items.Remove(item);
                itemStore.RemoveItem(item.Key, out var removedItem);
                ChildKeyIndex.RemoveNode(item.Key, out var removedLinks);
                System.Boolean removedChecked = checkedKeys.TryRemove(item.Key, out var checkedValue);
                System.Boolean removedIndeterminate = indeterminateKeys.TryRemove(item.Key, out var indeterminateValue);
            }
            catch (System.Exception error)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(32390), error);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplySortType(JwTreeViewSortType sortType)
        {
            try
            {
                // Setting the same sort type again does no work and does not refresh.
                if (mSortType == sortType)
                {
                    return;
                }

                mSortType = sortType;
                if (itemStore.RegisteredCount() == 0)
                {
                    return;
                }

                var expandedKeys = new System.Collections.Generic.List<string>();
                // Every registered item's link is added to the index again, in the new sort order,
                // so each parent's child list follows that order when it is expanded.
                var allItems = itemStore.RegisteredItems().ToList();
                foreach (var sorted in OrderByEntity(allItems, mSortType))
                {
                    var key = sorted.Key;
                    var parentKey = sorted.Parent;
                    ChildKeyIndex.AddLink(parentKey, key);
                }

                var rootItems = new System.Collections.Generic.List<JwTreeViewItemV2>();
                // The expanded keys must be captured before IsExpanded is cleared on the same
                // item, or they would be lost.
                foreach (var j in items)
                {
                    if (j.IsExpanded)
                    {
                        expandedKeys.Add(j.Key);
                    }

                    // Each row is collapsed and loses its index, so that only the sorted roots
                    // remain and ExpandKeys can rebuild the visible children in the new order.
                    j.IsExpanded = false;
                    j.SetCurrentIndex(-1);
                    if (j.Level == 0)
                    {
                        rootItems.Add(j);
                    }

                    // The reset item is written back into the store so that later lookups see the
                    // collapsed state.
                    itemStore[j.Key] = j;
                }

                // Only level-0 items become the new visible list. Deeper rows come back only
                // through the ExpandKeys call below.
                rootItems = OrderByEntity(rootItems, mSortType);
                items.Clear();
                items = rootItems;
                UpdateItemIndexes();
                if (expandedKeys.Count > 0)
                {
                    ExpandKeys(expandedKeys.ToArray());
                }

                // Both flags are true, so the view rebuilds and its scroll position resets.
                RefreshView(true, true);
            }
            catch (System.Exception error)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(32438), error);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckAllItems()
        {
            try
            {
                if (itemStore.RegisteredCount() == 0)
                {
                    return;
                }

                foreach (var j in itemStore.RegisteredItems())
                {
                    SetItemChecked(j, true);
                }
            }
            catch (System.Exception error)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(34088), error);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Refresh(System.Boolean resetScroll, System.Boolean rebuild)
        {
            lock (syncLock)
            {
                RefreshView(resetScroll, rebuild);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Boolean SetItemValue(System.String key, System.String value)
        {
            lock (syncLock)
            {
                if (itemStore.TryGetItem(key, out var item))
                {
                    item.Value = value;
                    itemStore[key] = item;
                    return true;
                }

                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.String FindParentKey(System.String key)
        {
            lock (syncLock)
            {
                if (itemStore.TryGetItem(key, out var item))
                {
                    if (itemStore.TryGetItem(item.Parent, out var parent))
                    {
                        return parent.Key;
                    }

                    return null;
                }

                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal JwTreeViewItemV2 FindParentItem(System.String key)
        {
            lock (syncLock)
            {
                if (itemStore.TryGetItem(key, out var item))
                {
                    if (itemStore.TryGetItem(item.Parent, out var parent))
                    {
                        return parent;
                    }

                    return null;
                }

                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Prilarix.Common.KeyValueUnionItem FindParentKeyValueItem(System.String key)
        {
            lock (syncLock)
            {
                if (itemStore.TryGetItem(key, out var item))
                {
                    if (itemStore.TryGetItem(item.Parent, out var parent))
                    {
                        return parent.KeyValueItem;
                    }

                    return null;
                }

                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal JwTreeViewItemV2 GetItem(System.String key)
        {
            lock (syncLock)
            {
                if (itemStore.TryGetItem(key, out var item))
                {
                    return item;
                }

                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Prilarix.Common.KeyValueUnionItem GetKeyValueItem(System.String key)
        {
            lock (syncLock)
            {
                if (itemStore.TryGetItem(key, out var item))
                {
                    return item.KeyValueItem;
                }

                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveChildrenOf(params System.String[] aParnetKeyList)
        {
            lock (syncLock)
            {
                try
                {
                    if (aParnetKeyList == null || aParnetKeyList.Length == 0)
                    {
                        return;
                    }

                    System.Collections.Generic.List<System.String> childKeys;
                    foreach (var parentKey in aParnetKeyList)
                    {
                        // An exception on one key is caught outside the loop, so every key after
                        // it is left unprocessed.
                        if (ChildKeyIndex.TryGetReverseLinks(parentKey, out childKeys) && childKeys != null && childKeys.Count > 0)
                        {
                            RemoveItems(childKeys);
                        }
                    }
                }
                catch (System.Exception error)
                {
                    Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(32480), error);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Collections.Generic.List<System.String> GetChildKeys(System.String key)
        {
            lock (syncLock)
            {
                ChildKeyIndex.TryGetReverseLinks(key, out var childKeys);
                return childKeys;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Collections.Generic.List<System.String> GetSubKeys(System.String key)
        {
            lock (syncLock)
            {
                ChildKeyIndex.TryGetReverseLinks(key, out var childKeys);
                return childKeys;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Collections.Generic.List<JwTreeViewItemV2> GetChildItems(System.String key)
        {
            lock (syncLock)
            {
                ChildKeyIndex.TryGetReverseLinks(key, out var childKeys);
                if (childKeys == null || childKeys.Count == 0)
                {
                    return new System.Collections.Generic.List<JwTreeViewItemV2>();
                }

                var result = new System.Collections.Generic.List<JwTreeViewItemV2>();
                foreach (var childKey in childKeys)
                {
                    if (itemStore.TryGetItem(childKey, out var child))
                    {
                        result.Add(child);
                    }
                }

                return result;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CheckAll()
        {
            lock (syncLock)
            {
                CheckAllItems();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetChecked(JwTreeViewItemV2 item, bool? isChecked)
        {
            lock (syncLock)
            {
                SetItemChecked(item, isChecked);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CheckItem(JwTreeViewItemV2 item, System.Boolean isChecked)
        {
            lock (syncLock)
            {
                SetItemChecked(item, isChecked);
                UpdateItemCheck(item, isChecked);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Boolean? GetCheckState(System.String key, System.Boolean includeNull = true)
        {
            lock (syncLock)
            {
                if (checkedKeys.ContainsKey(key))
                {
                    return true;
                }

                if (indeterminateKeys.ContainsKey(key))
                {
                    return null;
                }

                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetCheckedCount()
        {
            // Counts only the checked keys that itemStore still holds as registered items. For
            // example, 5 checked keys where 1 is no longer registered give 4.
            lock (syncLock)
            {
                System.Int32 count = 0;
                foreach (var k in checkedKeys)
                {
                    count += itemStore.TryGetRegisteredItem(k.Key, out var found) ? 1 : 0;
                }

                return count;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetCheckedTotal()
        {
            lock (syncLock)
            {
                // Adds the raw sizes of both sets, with no store lookup. For example, 5 checked
                // keys plus 2 indeterminate keys give 7, even if some of those keys are no longer
                // registered.
                return checkedKeys.Count + indeterminateKeys.Count;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetSortType(JwTreeViewSortType sortType)
        {
            lock (syncLock)
            {
                ApplySortType(sortType);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveKeys(System.Collections.Generic.List<System.String> keys)
        {
            lock (syncLock)
            {
                RemoveItems(keys);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InsertItems(System.Collections.Generic.List<JwTreeViewItemV2> newItems)
        {
            lock (syncLock)
            {
                InsertChildItems(newItems);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddItems(System.Collections.Generic.List<JwTreeViewItemV2> newItems)
        {
            lock (syncLock)
            {
                AddChildItems(newItems);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReplaceChildren(System.String parentKey, System.Collections.Generic.List<JwTreeViewItemV2> newItems)
        {
            lock (syncLock)
            {
                // Both steps run under one lock, so no other locked call sees the tree between the
                // removal and the add.
                try
                {
                    if (ChildKeyIndex.TryGetReverseLinks(parentKey, out var childKeys) && childKeys != null && childKeys.Count > 0)
                    {
                        RemoveItems(childKeys);
                    }

                    if (newItems != null && newItems.Count > 0)
                    {
                        AddChildItems(newItems);
                    }
                }
                catch (System.Exception error)
                {
                    // When the removal throws, the add is skipped, and the old children may be
                    // only partly removed.
                    Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(32518), error);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LoadData(System.Collections.Generic.IEnumerable<JwTreeViewItemV2> source, bool keepState = false, bool buildTree = true)
        {
            lock (syncLock)
            {
                var treeItems = BuildTreeItems(source, buildTree);
                LoadItems(treeItems, keepState);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Collapse(System.Collections.Generic.List<JwTreeViewItemV2> targetItems)
        {
            lock (syncLock)
            {
                CollapseItems(targetItems);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CollapseByKeys(params System.String[] aKeyList)
        {
            lock (syncLock)
            {
                CollapseKeys(aKeyList);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CollapseAllItems()
        {
            lock (syncLock)
            {
                CollapseAll();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Expand(System.Collections.Generic.List<JwTreeViewItemV2> targetItems)
        {
            lock (syncLock)
            {
                ExpandItems(targetItems);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ExpandByKeys(params System.String[] aKeyList)
        {
            lock (syncLock)
            {
                ExpandKeys(aKeyList);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ExpandAllItems()
        {
            lock (syncLock)
            {
                ExpandAll();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Reset()
        {
            lock (syncLock)
            {
                ResetItems(false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected System.Collections.Generic.List<JwTreeViewItemV2> Cache_GetCheckedDataList(System.Boolean aWithNull)
        {
            lock (syncLock)
            {
                try
                {
                    var result = new System.Collections.Generic.List<JwTreeViewItemV2>();
                    if (checkedKeys != null && checkedKeys.Count > 0)
                    {
                        foreach (var k in checkedKeys.Keys)
                        {
                            if (itemStore.TryGetItem(k, out var checkedItem))
                            {
                                result.Add(checkedItem);
                            }
                        }
                    }

                    if (aWithNull && indeterminateKeys != null && indeterminateKeys.Count > 0)
                    {
                        foreach (var k in indeterminateKeys.Keys)
                        {
                            if (itemStore.TryGetItem(k, out var item))
                            {
                                result.Add(item);
                            }
                        }
                    }

                    return result;
                }
                catch (System.Exception error)
                {
                    Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(34142), error);
                    // On error, a new empty list is returned, and whatever had been gathered so
                    // far is dropped.
                    return new System.Collections.Generic.List<JwTreeViewItemV2>();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.String>> GetCheckedKeysByLevel(bool withNull = false)
        {
            lock (syncLock)
            {
                try
                {
                    var keysByLevel = new System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.String>>();
                    if (checkedKeys != null && checkedKeys.Count > 0)
                    {
                        foreach (var k in checkedKeys.Keys)
                        {
                            if (itemStore.TryGetItem(k, out var item))
                            {
                                // A level gets an entry only when at least one key at that level
                                // is found, so a missing level means nothing at that level is
                                // checked.
                                if (!keysByLevel.ContainsKey(item.Level))
                                {
                                    keysByLevel[item.Level] = new System.Collections.Generic.List<System.String>();
                                }

                                keysByLevel[item.Level].Add(item.Key);
                            }
                        }
                    }

                    if (withNull && indeterminateKeys != null && indeterminateKeys.Count > 0)
                    {
                        foreach (var k in indeterminateKeys.Keys)
                        {
                            if (itemStore.TryGetItem(k, out var item))
                            {
                                if (!keysByLevel.ContainsKey(item.Level))
                                {
                                    keysByLevel[item.Level] = new System.Collections.Generic.List<System.String>();
                                }

                                keysByLevel[item.Level].Add(item.Key);
                            }
                        }
                    }

                    return keysByLevel;
                }
                catch (System.Exception error)
                {
                    Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(34182), error);
                    return new System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.String>>();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<Prilarix.Common.KeyValueUnionItem>> GetCheckedValuesByLevel(bool withNull = false)
        {
            lock (syncLock)
            {
                try
                {
                    var valuesByLevel = new System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<Prilarix.Common.KeyValueUnionItem>>();
                    if (checkedKeys != null && checkedKeys.Count > 0)
                    {
                        foreach (var k in checkedKeys.Keys)
                        {
                            if (itemStore.TryGetItem(k, out var item))
                            {
                                if (!valuesByLevel.ContainsKey(item.Level))
                                {
                                    valuesByLevel[item.Level] = new System.Collections.Generic.List<Prilarix.Common.KeyValueUnionItem>();
                                }

                                valuesByLevel[item.Level].Add(item.KeyValueItem);
                            }
                        }
                    }

                    if (withNull && indeterminateKeys != null && indeterminateKeys.Count > 0)
                    {
                        foreach (var k in indeterminateKeys.Keys)
                        {
                            if (itemStore.TryGetItem(k, out var item))
                            {
                                if (!valuesByLevel.ContainsKey(item.Level))
                                {
                                    valuesByLevel[item.Level] = new System.Collections.Generic.List<Prilarix.Common.KeyValueUnionItem>();
                                }

                                valuesByLevel[item.Level].Add(item.KeyValueItem);
                            }
                        }
                    }

                    return valuesByLevel;
                }
                catch (System.Exception error)
                {
                    Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(34218), error);
                    return new System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<Prilarix.Common.KeyValueUnionItem>>();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected System.Collections.Generic.List<JwTreeViewItemV2> Cache_GetCheckedDataList(System.Int32 aLevel, System.Boolean aWithNull = false)
        {
            lock (syncLock)
            {
                try
                {
                    var result = new System.Collections.Generic.List<JwTreeViewItemV2>();
                    if (checkedKeys != null && checkedKeys.Count > 0)
                    {
                        foreach (var k in checkedKeys.Keys)
                        {
                            if (itemStore.TryGetItem(k, out var checkedItem))
                            {
                                switch (aLevel)
                                {
                                    case -2:
                                        // With -2, an item is dropped when the index lists any
                                        // reverse links for its key.
                                        if (ChildKeyIndex.TryGetReverseLinks(checkedItem.Key, out var childKeys) && childKeys != null && childKeys.Count > 0)
                                        {
                                            continue;
                                        }

                                        result.Add(checkedItem);
                                        continue;
                                    case -1:
                                        // With -1, checked A with checked child B yields only A.
                                        // An unchecked or indeterminate parent, or no parent at
                                        // all, keeps the item.
                                        if (!System.String.IsNullOrEmpty(checkedItem.Parent) && checkedKeys.ContainsKey(checkedItem.Parent))
                                        {
                                            continue;
                                        }

                                        result.Add(checkedItem);

                                        continue;
                                    default:
                                        if (checkedItem.Level == aLevel)
                                        {
                                            result.Add(checkedItem);
                                        }

                                        // The continue statements above and this break both end
                                        // the current key, so control moves on to the next checked
                                        // key either way.
                                        break;
                                }
                            }
                        }
                    }

                    if (aWithNull && indeterminateKeys != null && indeterminateKeys.Count > 0)
                    {
                        foreach (var k in indeterminateKeys.Keys)
                        {
                            // This pass compares Level directly, so with -1 or -2 it adds only
                            // items whose Level is that negative value.
                            if (itemStore.TryGetItem(k, out var item) && item.Level == aLevel)
                            {
                                result.Add(item);
                            }
                        }
                    }

                    return result;
                }
                catch (System.Exception error)
                {
                    Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(34142), error);
                    return new System.Collections.Generic.List<JwTreeViewItemV2>();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Collections.Generic.List<System.String> GetCheckedChildKeys(System.String parentKey, bool withNull = false)
        {
            lock (syncLock)
            {
                try
                {
                    var result = new System.Collections.Generic.List<System.String>();
                    if (!ChildKeyIndex.TryGetReverseLinks(parentKey, out var childKeys) || childKeys == null || childKeys.Count == 0)
                    {
                        return null;
                    }

                    foreach (var childKey in childKeys)
                    {
                        // Checked takes precedence over indeterminate, so a key found in both sets
                        // is added once.
                        if (checkedKeys != null && checkedKeys.Count > 0 && checkedKeys.ContainsKey(childKey))
                        {
                            result.Add(childKey);
                        }
                        else if (withNull && indeterminateKeys != null && indeterminateKeys.Count > 0 && indeterminateKeys.ContainsKey(childKey))
                        {
                            result.Add(childKey);
                        }
                    }

                    return result;
                }
                catch (System.Exception error)
                {
                    Logging.LogRegistry.Control.Error(Strings.StringTable.GetText(34260), error);
                    return new System.Collections.Generic.List<System.String>();
                }
            }
        }
    }
}
