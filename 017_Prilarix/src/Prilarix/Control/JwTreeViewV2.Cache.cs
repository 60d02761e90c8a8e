/*
 * Answers queries about which tree items are checked or partially checked, and applies expand,
 * delete, check and select events to the control. Check state lives in the checkedKeys and
 * indeterminateKeys dictionaries. Items are looked up by key in itemStore, and their child links
 * are held in ChildKeyIndex. The query methods join these sources, filter by level or parent, and
 * sort with comparers from DelegateCache. Each cache method holds syncLock for its whole body, and
 * the event handlers reach the cache through such methods, such as Cache_TryGetValue and
 * UpdateItemCheck. Most queries log failures and return an empty collection, so callers see an
 * empty result both when nothing matches and when an error occurred.
 */
using Prilarix.Common;
using Logging;
using RelationStore;
using TreeItemCaching;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.Control
{
    public partial class JwTreeViewV2 : ListBox
    {
        #region 处理私有方法

        /// <summary>
        /// Runs when the host window closes. It detaches itself from that window's Closed event so
        /// the window no longer references this control, then hands teardown to DeferCleanup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWindowClosed(object aSender, EventArgs aE)
        {
            Window tmpW = Window.GetWindow(this);
            // GetWindow returns null once the control is not in a window's visual tree; in that
            // case nothing is detached, but cleanup still runs.
            if (tmpW != null)
            {
                tmpW.Closed -= OnWindowClosed;
            }

            this.DeferCleanup();
        }

        /// <summary>
        /// Returns checked items split by whether the counts of forward and reverse links in
        /// ChildKeyIndex for the key are equal. Items with equal counts go to tmpCheckedList1 and
        /// the rest go to tmpCheckedList. Without aWithNull, only tmpCheckedList1 is returned. With
        /// aWithNull, both lists are returned, followed by the indeterminate items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected List<JwTreeViewItemV2> Cache_GetCheckedDataListByView(
            bool aWithNull)
        {
            // Holding the lock keeps checkedKeys, indeterminateKeys and itemStore consistent
            // between the key walk and the item lookups.
            lock (syncLock)
            {
                try
                {
                    List<JwTreeViewItemV2> tmpCheckedList = new List<JwTreeViewItemV2>();
                    List<JwTreeViewItemV2> tmpCheckedList1 = new List<JwTreeViewItemV2>();
                    if (checkedKeys != null &&
                        checkedKeys.Count > 0)
                    {
                        foreach (var tmpKey in checkedKeys.Keys)
                        {
                            // Keys with no entry in itemStore are skipped silently, so the result
                            // can be shorter than checkedKeys.
                            JwTreeViewItemV2 tmpCurrItem;
                            if (this.itemStore.TryGetItem(tmpKey,
                                out tmpCurrItem))
                            {
                                List<string> tmpChildren;
                                this.ChildKeyIndex.TryGetForwardLinks(tmpKey, out tmpChildren);
                                List<string> tmpCheckedChildren;
                                this.ChildKeyIndex.TryGetReverseLinks(tmpKey, out tmpCheckedChildren);

                                // A missing link list counts as zero links. For example, a key
                                // with no forward and no reverse entries gives 0 == 0 and lands in
                                // tmpCheckedList1, while a key with 3 forward and 2 reverse links
                                // lands in tmpCheckedList.
                                if (tmpChildren == null)
                                {
                                    tmpChildren = new List<string>();
                                }
                                if (tmpCheckedChildren == null)
                                {
                                    tmpCheckedChildren = new List<string>();
                                }
                                if (tmpChildren.Count == tmpCheckedChildren.Count)
                                {
                                    tmpCheckedList1.Add(tmpCurrItem);
                                }
                                else
                                {
                                    tmpCheckedList.Add(tmpCurrItem);
                                }
                            }
                        }
                    }

                    // Order of the combined result: items with equal counts first, then the other
                    // checked items, then indeterminate items.
                    if (aWithNull == true)
                    {
                        tmpCheckedList1.AddRange(tmpCheckedList);
                        if (indeterminateKeys != null &&
                            indeterminateKeys.Count > 0)
                        {
                            foreach (var tmpKey in indeterminateKeys.Keys)
                            {
                                JwTreeViewItemV2 tmpCurrItem;
                                if (this.itemStore.TryGetItem(tmpKey,
                                    out tmpCurrItem))
                                {
                                    tmpCheckedList1.Add(tmpCurrItem);
                                }
                            }
                        }
                    }

                    return tmpCheckedList1;
                }
                catch (Exception aEx)
                {
                    // Any failure is logged and an empty list is returned, so callers cannot tell
                    // an error from having nothing checked.
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetCheckedDataListByView",
                        aEx);
                    return new List<JwTreeViewItemV2>();
                }
            }
        }

        /// <summary>
        /// Groups checked keys by the Level of their item, and adds indeterminate keys too when
        /// aWithNull is set. For example, a checked at level 0 and b, c checked at level 1 give {0:
        /// [a], 1: [b, c]}. Levels with no keys have no entry, so callers should use TryGetValue
        /// rather than the indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Dictionary<int, List<string>> GetKeysByLevel(bool aWithNull = false)
        {
            lock (syncLock)
            {
                try
                {
                    Dictionary<int, List<string>> tmpLevelKeyCached = new Dictionary<int, List<string>>();
                    if (checkedKeys != null &&
                        checkedKeys.Count > 0)
                    {
                        foreach (var tmpKey in checkedKeys.Keys)
                        {
                            JwTreeViewItemV2 tmpCurrItem;
                            if (this.itemStore.TryGetItem(tmpKey,
                                out tmpCurrItem))
                            {
                                // The list for a level is created when the first key at that level
                                // is found.
                                if (!tmpLevelKeyCached.ContainsKey(tmpCurrItem.Level))
                                {
                                    tmpLevelKeyCached[tmpCurrItem.Level] = new List<string>();
                                }
                                tmpLevelKeyCached[tmpCurrItem.Level].Add(tmpCurrItem.Key);
                            }
                        }
                    }
                    // Indeterminate keys are appended after the checked keys of the same level.
                    if (aWithNull == true &&
                        indeterminateKeys != null &&
                        indeterminateKeys.Count > 0)
                    {
                        foreach (var tmpKey in indeterminateKeys.Keys)
                        {
                            JwTreeViewItemV2 tmpCurrItem;
                            if (this.itemStore.TryGetItem(tmpKey,
                                out tmpCurrItem))
                            {
                                if (!tmpLevelKeyCached.ContainsKey(tmpCurrItem.Level))
                                {
                                    tmpLevelKeyCached[tmpCurrItem.Level] = new List<string>();
                                }
                                tmpLevelKeyCached[tmpCurrItem.Level].Add(tmpCurrItem.Key);
                            }
                        }
                    }

                    return tmpLevelKeyCached;
                }
                catch (Exception aEx)
                {
                    // On failure this logs and returns an empty dictionary instead of throwing.
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetKeyByLevel",
                        aEx);

                    return new Dictionary<int, List<string>>();
                }
            }
        }

        /// <summary>
        /// Same grouping as GetKeysByLevel, but each level's list holds the item's KeyValueItem
        /// instead of its key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Dictionary<int, List<KeyValueUnionItem>> GetKeyValueItemsByLevel(
            bool aWithNull = false)
        {
            lock (syncLock)
            {
                try
                {
                    Dictionary<int, List<KeyValueUnionItem>> tmpLevelKeyCached = new Dictionary<int, List<KeyValueUnionItem>>();
                    if (checkedKeys != null &&
                        checkedKeys.Count > 0)
                    {
                        foreach (var tmpKey in checkedKeys.Keys)
                        {
                            JwTreeViewItemV2 tmpCurrItem;
                            if (this.itemStore.TryGetItem(tmpKey,
                                out tmpCurrItem))
                            {
                                if (!tmpLevelKeyCached.ContainsKey(tmpCurrItem.Level))
                                {
                                    tmpLevelKeyCached[tmpCurrItem.Level] = new List<KeyValueUnionItem>();
                                }
                                tmpLevelKeyCached[tmpCurrItem.Level].Add(tmpCurrItem.KeyValueItem);
                            }
                        }
                    }
                    // Indeterminate items are included only when aWithNull is true; within each
                    // level they follow the checked ones.
                    if (aWithNull == true &&
                        indeterminateKeys != null &&
                        indeterminateKeys.Count > 0)
                    {
                        foreach (var tmpKey in indeterminateKeys.Keys)
                        {
                            JwTreeViewItemV2 tmpCurrItem;
                            if (this.itemStore.TryGetItem(tmpKey,
                                out tmpCurrItem))
                            {
                                if (!tmpLevelKeyCached.ContainsKey(tmpCurrItem.Level))
                                {
                                    tmpLevelKeyCached[tmpCurrItem.Level] = new List<KeyValueUnionItem>();
                                }
                                tmpLevelKeyCached[tmpCurrItem.Level].Add(tmpCurrItem.KeyValueItem);
                            }
                        }
                    }

                    return tmpLevelKeyCached;
                }
                catch (Exception aEx)
                {
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetItemByLevel",
                        aEx);

                    return new Dictionary<int, List<KeyValueUnionItem>>();
                }
            }
        }

        /// <summary>
        /// Filters checked items by aLevel, which has two special values. -2 keeps only checked
        /// items with no children in ChildKeyIndex. -1 keeps only checked items whose parent is not
        /// itself checked. Any other value keeps checked items whose Level equals it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected List<JwTreeViewItemV2> Cache_GetCheckedDataListByView(
            int aLevel,
            bool aWithNull = false)
        {
            lock (syncLock)
            {
                try
                {
                    List<JwTreeViewItemV2> tmpCheckedList = new List<JwTreeViewItemV2>();
                    if (checkedKeys != null &&
                        checkedKeys.Count > 0)
                    {
                        foreach (var tmpKey in checkedKeys.Keys)
                        {
                            JwTreeViewItemV2 tmpCurrItem;
                            if (this.itemStore.TryGetItem(tmpKey,
                                out tmpCurrItem))
                            {
                                switch (aLevel)
                                {
                                    // For -2, an item with a non-empty forward link list is passed
                                    // over, and an item with no entry or an empty list is kept.
                                    // For example, checked A with child B plus checked leaf B
                                    // yields only B.
                                    case -2:
                                        List<string> tmpCurrChildren;
                                        if (this.ChildKeyIndex.TryGetForwardLinks(tmpCurrItem.Key,
                                            out tmpCurrChildren))
                                        {
                                            if (tmpCurrChildren != null &&
                                                tmpCurrChildren.Count > 0)
                                            {
                                                // This continue moves on to the next key of the
                                                // foreach and skips the Add below; it does not just
                                                // leave the switch.
                                                continue;
                                            }
                                        }

                                        tmpCheckedList.Add(tmpCurrItem);
                                        break;

                                    // For -1, an item is dropped when its Parent key is also in
                                    // checkedKeys. For example, checked root A and its checked
                                    // child B yield only A, the topmost checked node of that
                                    // branch.
                                    case -1:
                                        // An item with a null or empty Parent counts as a root and
                                        // is always kept in this case.
                                        if (!string.IsNullOrEmpty(tmpCurrItem.Parent) &&
                                            checkedKeys.ContainsKey(tmpCurrItem.Parent))
                                        {
                                            continue;
                                        }

                                        tmpCheckedList.Add(tmpCurrItem);
                                        break;

                                    // Any other value must match Level exactly, so a level absent
                                    // from the tree returns an empty list.
                                    default:
                                        if (tmpCurrItem.Level != aLevel)
                                        {
                                            continue;
                                        }

                                        tmpCheckedList.Add(tmpCurrItem);
                                        break;
                                }
                            }
                        }
                    }
                    // Indeterminate items are matched on Level == aLevel directly, so the -2 and
                    // -1 rules above do not apply to them.
                    if (aWithNull == true &&
                        indeterminateKeys != null &&
                        indeterminateKeys.Count > 0)
                    {
                        foreach (var tmpKey in indeterminateKeys.Keys)
                        {
                            JwTreeViewItemV2 tmpCurrItem;
                            if (this.itemStore.TryGetItem(tmpKey,
                                out tmpCurrItem))
                            {
                                if (tmpCurrItem.Level != aLevel)
                                {
                                    continue;
                                }

                                tmpCheckedList.Add(tmpCurrItem);
                            }
                        }
                    }

                    return tmpCheckedList;
                }
                catch (Exception aEx)
                {
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetCheckedDataListByView",
                        aEx);
                    return new List<JwTreeViewItemV2>();
                }
            }
        }

        /// <summary>
        /// Returns the forward links of aKey in ChildKeyIndex that are checked, plus indeterminate
        /// ones when aWithNull is set, in the order the link list holds them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> GetChildKeys(
            string aKey,
            bool aWithNull = false)
        {
            lock (syncLock)
            {
                try
                {
                    List<string> tmpResult = new List<string>();

                    List<string> tmpChildren;
                    // Returns null, not an empty list, when aKey has no forward links, while a
                    // failure below returns an empty list; callers must handle both.
                    if (!this.ChildKeyIndex.TryGetForwardLinks(aKey,
                        out tmpChildren) ||
                            tmpChildren == null ||
                            tmpChildren.Count == 0)
                    {
                        return null;
                    }

                    // For example, children [c1, c2, c3] with c1 checked and c3 indeterminate give
                    // [c1] without aWithNull and [c1, c3] with it.
                    foreach (var tmpChild in tmpChildren)
                    {
                        // A child is added at most once, because the else-if is not evaluated when
                        // the child is already checked.
                        if (checkedKeys != null &&
                            checkedKeys.Count > 0 &&
                            checkedKeys.ContainsKey(tmpChild))
                        {
                            tmpResult.Add(tmpChild);
                        }
                        else if (aWithNull == true &&
                            indeterminateKeys != null &&
                            indeterminateKeys.Count > 0 &&
                            indeterminateKeys.ContainsKey(tmpChild))
                        {
                            tmpResult.Add(tmpChild);
                        }
                    }

                    return tmpResult;
                }
                catch (Exception aEx)
                {
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetCheckedChildren",
                        aEx);

                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Scans every key in itemStore, keeps the items whose Level equals aLevel whether checked
        /// or not, and sorts them with the CompareLevelThenOrder comparer. The scan covers all
        /// stored items, so its cost grows with the whole tree rather than with one level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<JwTreeViewItemV2> GetSortedItemsOfLevel(int aLevel)
        {
            lock (syncLock)
            {
                try
                {
                    List<JwTreeViewItemV2> tmpCachedData = new List<JwTreeViewItemV2>();
                    foreach (var tmpKey in this.itemStore.ItemKeys())
                    {
                        JwTreeViewItemV2 tmpCurrItem;
                        // Keys whose lookup fails are skipped.
                        if (this.itemStore.TryGetItem(tmpKey,
                            out tmpCurrItem))
                        {
                            if (tmpCurrItem.Level != aLevel)
                            {
                                continue;
                            }

                            tmpCachedData.Add(tmpCurrItem);
                        }
                    }

                    // List.Sort is not stable, so items that the comparer treats as equal may come
                    // out in any order.
                    tmpCachedData.Sort(DelegateCache.Instance.CompareLevelThenOrder);

                    return tmpCachedData;
                }
                catch (Exception aEx)
                {
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetDataListByLevel",
                        aEx);
                    return new List<JwTreeViewItemV2>();
                }
            }
        }

        /// <summary>
        /// Uses the same level filter as GetSortedItemsOfLevel, sorts with
        /// CompareLevelThenOrderAlt, and returns only the keys in sorted order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> GetSortedKeysOfLevel(int aLevel)
        {
            lock (syncLock)
            {
                try
                {
                    List<string> tmpCachedKeys = new List<string>();

                    List<JwTreeViewItemV2> tmpCachedData = new List<JwTreeViewItemV2>();
                    foreach (var tmpKey in this.itemStore.ItemKeys())
                    {
                        JwTreeViewItemV2 tmpCurrItem;
                        if (this.itemStore.TryGetItem(tmpKey,
                            out tmpCurrItem))
                        {
                            if (tmpCurrItem.Level != aLevel)
                            {
                                continue;
                            }

                            tmpCachedData.Add(tmpCurrItem);
                        }
                    }

                    // The items are sorted before their keys are extracted, because the comparer
                    // works on JwTreeViewItemV2 values, not strings.
                    tmpCachedData.Sort(DelegateCache.Instance.CompareLevelThenOrderAlt);

                    foreach (var tmpItem in tmpCachedData)
                    {
                        tmpCachedKeys.Add(tmpItem.Key);
                    }

                    return tmpCachedKeys;
                }
                catch (Exception aEx)
                {
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetKeyByLevel",
                        aEx);
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Collects the KeyValueItem of every stored item at aLevel, checked or not. The result
        /// follows the order in which ItemKeys yields the keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<KeyValueUnionItem> GetSortedKeyValueItemsOfLevel(int aLevel)
        {
            lock (syncLock)
            {
                try
                {
                    List<KeyValueUnionItem> tmpCachedKeys = new List<KeyValueUnionItem>();

                    List<JwTreeViewItemV2> tmpCachedData = new List<JwTreeViewItemV2>();
                    foreach (var tmpKey in this.itemStore.ItemKeys())
                    {
                        JwTreeViewItemV2 tmpCurrItem;
                        if (this.itemStore.TryGetItem(tmpKey,
                            out tmpCurrItem))
                        {
                            if (tmpCurrItem.Level != aLevel)
                            {
                                continue;
                            }

                            tmpCachedData.Add(tmpCurrItem);
                        }
                    }

                    foreach (var tmpItem in tmpCachedData)
                    {
                        tmpCachedKeys.Add(tmpItem.KeyValueItem);
                    }

                    return tmpCachedKeys;
                }
                catch (Exception aEx)
                {
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetKeyByLevel",
                        aEx);
                    return new List<KeyValueUnionItem>();
                }
            }
        }

        /// <summary>
        /// Resolves each key in aKeyList to its stored item, drops keys that are not found, and
        /// sorts with CompareLevelThenOrderSecond, so the caller's key order is not kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<JwTreeViewItemV2> GetSortedItemsByKeys(List<string> aKeyList)
        {
            lock (syncLock)
            {
                try
                {
                    // Null or empty input returns a new empty list without any lookups.
                    if (aKeyList == null ||
                        aKeyList.Count == 0)
                    {
                        return new List<JwTreeViewItemV2>();
                    }
                    List<JwTreeViewItemV2> tmpCachedData = new List<JwTreeViewItemV2>();
                    // A key repeated in aKeyList adds the same item twice.
                    foreach (var tmpKey in aKeyList)
                    {
                        JwTreeViewItemV2 tmpCurrItem;
                        if (this.itemStore.TryGetItem(tmpKey,
                            out tmpCurrItem))
                        {
                            tmpCachedData.Add(tmpCurrItem);
                        }
                    }

                    tmpCachedData.Sort(DelegateCache.Instance.CompareLevelThenOrderSecond);

                    return tmpCachedData;
                }
                catch (Exception aEx)
                {
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetDataListByLevel",
                        aEx);
                    return new List<JwTreeViewItemV2>();
                }
            }
        }

        /// <summary>
        /// Same as GetSortedItemsByKeys, but sorts with CompareLevelThenOrderThird and returns each
        /// item's KeyValueItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<KeyValueUnionItem> GetSortedKeyValueItemsByKeys(List<string> aKeyList)
        {
            lock (syncLock)
            {
                try
                {
                    if (aKeyList == null ||
                        aKeyList.Count == 0)
                    {
                        return new List<KeyValueUnionItem>();
                    }

                    List<KeyValueUnionItem> tmpCachedKeys = new List<KeyValueUnionItem>();

                    List<JwTreeViewItemV2> tmpCachedData = new List<JwTreeViewItemV2>();
                    foreach (var tmpKey in aKeyList)
                    {
                        JwTreeViewItemV2 tmpCurrItem;
                        if (this.itemStore.TryGetItem(tmpKey,
                            out tmpCurrItem))
                        {
                            tmpCachedData.Add(tmpCurrItem);
                        }
                    }

                    tmpCachedData.Sort(DelegateCache.Instance.CompareLevelThenOrderThird);

                    foreach (var tmpItem in tmpCachedData)
                    {
                        tmpCachedKeys.Add(tmpItem.KeyValueItem);
                    }

                    return tmpCachedKeys;
                }
                catch (Exception aEx)
                {
                    LogRegistry.Control.Error("JwTreeViewV2 Cache_GetKeyByLevel",
                        aEx);
                    return new List<KeyValueUnionItem>();
                }
            }
        }

        /// <summary>
        /// Delegates to itemStore.GetSortedItems under syncLock. Unlike the queries above,
        /// exceptions from the store are not caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<JwTreeViewItemV2> GetCheckedItems(bool aWithNull)
        {
            lock (syncLock)
            {
                return this.itemStore.GetSortedItems(aWithNull);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<KeyValueUnionItem> GetCheckedKeyValueItems(bool aWithNull)
        {
            lock (syncLock)
            {
                return this.itemStore.GetSortedKeyValueItems(aWithNull);
            }
        }

        /// <summary>
        /// Returns itemStore's registered items for aOption under syncLock, with no catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<JwTreeViewItemV2> GetAllItems(bool aOption)
        {
            lock (syncLock)
            {
                return this.itemStore.GetRegisteredItems(aOption);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<KeyValueUnionItem> GetAllKeyValueItems(bool aOption)
        {
            lock (syncLock)
            {
                return this.itemStore.GetRegisteredKeyValueItems(aOption);
            }
        }

        /// <summary>
        /// Reports whether itemStore holds an item for aKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsCached(string aKey)
        {
            lock (syncLock)
            {
                return this.itemStore.ContainsItem(aKey);
            }
        }

        /// <summary>
        /// Returns the items collection itself. The lock is released as the method returns, so
        /// callers enumerate the collection without holding syncLock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IEnumerable<JwTreeViewItemV2> EnumerateItems()
        {
            lock (syncLock)
            {
                return items;
            }
        }

        /// <summary>
        /// Clears all check state through UncheckAllItems while holding syncLock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetCache()
        {
            lock (syncLock)
            {
                this.UncheckAllItems();
            }
        }

        /// <summary>
        /// Replaces the check state with exactly the listed keys. It first clears every registered
        /// item without propagation, then checks each listed item that exists and propagates from
        /// it via PropagateCheck.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetCheckedKeys(params string[] aKeyList)
        {
            lock (syncLock)
            {
                try
                {
                    // With nothing registered there is nothing to change, so even an empty key
                    // list leaves the state as it is.
                    if (this.itemStore.RegisteredCount() == 0)
                    {
                        return;
                    }

                    // An empty or null key list means uncheck everything.
                    if (aKeyList == null ||
                        aKeyList.Length == 0)
                    {
                        this.UncheckAllItems();

                        return;
                    }

                    // Clearing calls SetItemChecked directly, so no propagation runs for the
                    // cleared items; the PropagateCheck calls below rebuild the state from the
                    // listed keys.
                    foreach (var tmpItem in this.itemStore.RegisteredItems())
                    {
                        this.SetItemChecked(tmpItem,
                            false);
                    }

                    List<JwTreeViewItemV2> tmpCachedData = new List<JwTreeViewItemV2>();
                    // Unknown keys are dropped. For example, keys [a, zz] where only a is stored
                    // check a alone.
                    foreach (var tmpKey in aKeyList)
                    {
                        JwTreeViewItemV2 tmpCurrItem;
                        if (this.itemStore.TryGetItem(tmpKey,
                            out tmpCurrItem))
                        {
                            tmpCachedData.Add(tmpCurrItem);
                        }
                    }

                    // Items are sorted with CompareLevelDescending before checking, so
                    // PropagateCheck runs in that comparer's order. Changing the comparer changes
                    // which earlier results each propagation step sees.
                    tmpCachedData.Sort(DelegateCache.Instance.CompareLevelDescending);
                    foreach (var tmpItem in tmpCachedData)
                    {
                        this.SetItemChecked(tmpItem,
                            true);
                        this.PropagateCheck(tmpItem,
                            true);
                    }
                }
                catch (Exception aEx)
                {
                    // Errors are logged and not rethrown; items cleared before a failure stay
                    // cleared.
                    LogRegistry.Control.Error("JwTreeViewV2 ReloadCache",
                        aEx);
                }
            }
        }

        /// <summary>
        /// Unchecks each listed key that exists and propagates from it, leaving all other items as
        /// they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetUncheckedKeys(params string[] aKeyList)
        {
            lock (syncLock)
            {
                try
                {
                    if (this.itemStore.RegisteredCount() == 0)
                    {
                        return;
                    }

                    // Unlike SetCheckedKeys, an empty key list changes nothing here.
                    if (aKeyList == null ||
                        aKeyList.Length == 0)
                    {
                        return;
                    }

                    List<JwTreeViewItemV2> tmpCachedData = new List<JwTreeViewItemV2>();
                    foreach (var tmpKey in aKeyList)
                    {
                        JwTreeViewItemV2 tmpCurrItem;
                        if (this.itemStore.TryGetItem(tmpKey,
                            out tmpCurrItem))
                        {
                            tmpCachedData.Add(tmpCurrItem);
                        }
                    }

                    // Items are ordered by CompareLevelDescendingAlt before they are unchecked and
                    // propagated.
                    tmpCachedData.Sort(DelegateCache.Instance.CompareLevelDescendingAlt);
                    foreach (var tmpItem in tmpCachedData)
                    {
                        this.SetItemChecked(tmpItem,
                            false);
                        this.PropagateCheck(tmpItem,
                            false);
                    }
                }
                catch (Exception aEx)
                {
                    LogRegistry.Control.Error("JwTreeViewV2 ReloadCache",
                        aEx);
                }
            }
        }

        /// <summary>
        /// Both counts read itemStore under syncLock. CountAll returns ItemCount, and CountCached
        /// returns RegisteredCount, the same count that SetCheckedKeys and SetUncheckedKeys test
        /// against zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CountAll()
        {
            lock (syncLock)
            {
                return this.itemStore.ItemCount();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CountCached()
        {
            lock (syncLock)
            {
                return this.itemStore.RegisteredCount();
            }
        }

        /// <param name="aItem"></param>
        /// <param name="aIsChecked"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateItemCheck(
            JwTreeViewItemV2 aItem,
            bool aIsChecked)
        {
            // Takes syncLock so propagation cannot interleave with the locked queries. C# locks
            // are reentrant on the same thread, so calling this from code already holding syncLock
            // does not block.
            lock (syncLock)
            {
                this.PropagateCheck(aItem,
                    aIsChecked);
            }
        }

        /// <summary>
        /// Locked lookup used by the event handlers below to swap the item passed with an event for
        /// the instance held in itemStore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool Cache_TryGetValue(
            string aKey,
            out JwTreeViewItemV2 oValue)
        {
            lock (syncLock)
            {
                return this.itemStore.TryGetItem(aKey,
                    out oValue);
            }
        }
        #endregion

        #region 处理事件

        /// <summary>
        /// Handles an expand or collapse notification. It ignores events whose aControlId differs
        /// from this control's ControlId, then acts on the IsExpanded value of the item stored
        /// under the event item's key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemExpandedChanged(
            string aControlId,
            JwTreeViewItemV2 aItem)
        {
            try
            {
                if (!aControlId.Equals(this.ControlId))
                {
                    return;
                }

                JwTreeViewItemV2 tmpItem;
                // Events for keys no longer in itemStore are dropped.
                if (!this.Cache_TryGetValue(aItem.Key,
                    out tmpItem))
                {
                    return;
                }

                // Expanded items go to JwTreeView_ExpandCollapse and collapsed ones to
                // JwTreeView_SelectedCollapse, each as a one-item list with true.
                if (tmpItem.IsExpanded == true)
                {
                    this.JwTreeView_ExpandCollapse(
                        new List<JwTreeViewItemV2>
                        {
                            tmpItem
                        },
                        true);
                }
                else
                {
                    this.JwTreeView_SelectedCollapse(
                        new List<JwTreeViewItemV2>
                        {
                            tmpItem
                        },
                        true);
                }
            }
            catch (Exception aEx)
            {
                LogRegistry.Control.Error("JwTreeViewV2 wHilFOFeWg",
                    aEx);
            }
        }

        /// <summary>
        /// Handles a delete request. When a Deleting handler is set, it must return true for the
        /// delete to go ahead; with none set, the delete always proceeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemDeleteRequested(
            string aControlId,
            JwTreeViewItemV2 aItem)
        {
            try
            {
                if (!aControlId.Equals(this.ControlId))
                {
                    return;
                }

                JwTreeViewItemV2 tmpItem;
                if (!this.Cache_TryGetValue(aItem.Key,
                    out tmpItem))
                {
                    return;
                }

                if (this.Deleting == null ||
                    this.Deleting(tmpItem.KeyValueItem))
                {
                    // DeleteData removes the key with true as its flag. deletedCallback then
                    // receives the KeyValueItem of the item that was looked up before deletion, so
                    // it still gets the data.
                    this.DeleteData(new List<string>
                    {
                        tmpItem.Key
                    },
                    true);

                    if (deletedCallback != null)
                    {
                        deletedCallback(tmpItem.KeyValueItem);
                    }
                }
            }
            catch (Exception aEx)
            {
                LogRegistry.Control.Error("JwTreeViewV2 tGlfjnSnsV",
                    aEx);
            }
        }

        /// <summary>
        /// Applies an uncheck coming from an item. It sets the item to false if it is not already
        /// false, propagates under the search-running flag, and queues a refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemUnchecked(
            string aControlId,
            JwTreeViewItemV2 aItem)
        {
            try
            {
                // While the flag is set, this handler and OnItemChecked return at once, so check
                // events raised during propagation do not start a second propagation.
                if (GetSearchRunning())
                {
                    return;
                }

                if (!aControlId.Equals(this.ControlId))
                {
                    return;
                }

                JwTreeViewItemV2 tmpItem;
                if (!this.Cache_TryGetValue(aItem.Key,
                    out tmpItem))
                {
                    return;
                }

                // Only an item whose IsChecked is not already false is set, so an unchecked item
                // is not set again.
                if (tmpItem.IsChecked != false)
                {
                    this.SetChecked(tmpItem,
                        false);
                }

                // The flag is raised only around UpdateItemCheck; the SetChecked call above runs
                // before it is set.
                this.SetSearchRunning(true);
                this.UpdateItemCheck(tmpItem,
                    false);
                this.SetSearchRunning(false);

                // The refresh is queued after propagation, so it sees the final check state.
                this.QueueRefresh();
            }
            catch (Exception aEx)
            {
                LogRegistry.Control.Error("JwTreeViewV2 jRllqOqABX",
                    aEx);
            }
        }

        /// <summary>
        /// Mirror of OnItemUnchecked for checking: the same guards and the same flag bracket, with
        /// true in place of false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemChecked(
            string aControlId,
            JwTreeViewItemV2 aItem)
        {
            try
            {
                if (GetSearchRunning())
                {
                    return;
                }

                if (!aControlId.Equals(this.ControlId))
                {
                    return;
                }

                JwTreeViewItemV2 tmpItem;
                if (!this.Cache_TryGetValue(aItem.Key,
                    out tmpItem))
                {
                    return;
                }

                if (tmpItem.IsChecked != true)
                {
                    this.SetChecked(tmpItem,
                        true);
                }

                this.SetSearchRunning(true);
                this.UpdateItemCheck(tmpItem,
                    true);
                this.SetSearchRunning(false);

                this.QueueRefresh();
            }
            catch (Exception aEx)
            {
                LogRegistry.Control.Error("JwTreeViewV2 bKeFgEsyCp",
                    aEx);
            }
        }

        /// <summary>
        /// Selects the stored instance for the event's key, so SelectedItem holds the itemStore
        /// object rather than the event's argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemSelected(
            string aControlId,
            JwTreeViewItemV2 aItem)
        {
            try
            {
                if (!aControlId.Equals(this.ControlId))
                {
                    return;
                }

                JwTreeViewItemV2 tmpItem;
                if (!this.Cache_TryGetValue(aItem.Key,
                    out tmpItem))
                {
                    return;
                }

                this.SelectedItem = tmpItem;
            }
            catch (Exception aEx)
            {
                LogRegistry.Control.Error("JwTreeViewV2 FakFmtZUxx",
                    aEx);
            }
        }

        /// <summary>
        /// When vertical scrolling is disabled, this marks unhandled wheel events as handled, so
        /// later handlers on the route that skip handled events do not act on them. Otherwise it
        /// leaves the event untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseWheel(
            object aSender,
            MouseWheelEventArgs aE)
        {
            if (this.VerticalScrollBarVisibility != ScrollBarVisibility.Disabled)
            {
                return;
            }

            if (aE.Handled != true)
            {
                aE.Handled = true;
            }
        }

        /// <summary>
        /// Selects the first row when the list has items and nothing is selected; an existing
        /// selection is left alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectFirstItem()
        {
            try
            {
                if (this.Items != null
                    && this.Items.Count > 0
                    && this.SelectedIndex == -1)
                {
                    this.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwTreeViewV2 OnLoaded",
                    ex);
            }
        }

        #endregion
    }
}
