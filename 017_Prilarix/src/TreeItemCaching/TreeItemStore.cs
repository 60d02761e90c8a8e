/*
 * Caches tree items by key in one dictionary and marks a subset of those keys as registered in a
 * second one. Items are added here through the indexer setter, which always registers the key.
 * ClearRegisteredKeys can later drop every registration while the items stay, so the registered
 * set may be smaller than the item set. Lookups, lists and counts come in two forms, one over
 * every stored item and one over registered keys only, and the list builders can sort by Level and
 * then by GetOrder. RemoveItem and ClearAndDispose take entries out of both dictionaries.
 */
using Prilarix.Common;
using Prilarix.Control;
using Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace TreeItemCaching
{
    internal class TreeItemStore
    {
        /// <summary>
        /// Registered keys; only the key matters, and the value is always true. A key here yields
        /// an item only while items also holds it.
        /// </summary>
        private ConcurrentDictionary<string, bool> registeredKeys = new ConcurrentDictionary<string, bool>();
        /// <summary>
        /// Every stored item by key, registered or not.
        /// </summary>
        private ConcurrentDictionary<string, JwTreeViewItemV2> items = new ConcurrentDictionary<string, JwTreeViewItemV2>();
        /// <summary>
        /// Succeeds only when key is registered and its item is still stored; otherwise item is
        /// null.
        /// </summary>
        public bool TryGetRegisteredItem(string key, out JwTreeViewItemV2 item)
        {
            item = null;
            if (!this.registeredKeys.ContainsKey(key))
            {
                return false;
            }
            return this.items.TryGetValue(key, out item);
        }
        /// <summary>
        /// 不参考IsEnable
        /// </summary>
        public bool TryGetItem(string key, out JwTreeViewItemV2 item)
        {
            // Looks in items alone, so an item whose registration was cleared is still found.
            item = null;
            return this.items.TryGetValue(key, out item);
        }

        /// <summary>
        /// Takes a snapshot of all stored items, registered or not. When sorted, the order is by
        /// Level, and by GetOrder within the same Level. Errors are logged and give an empty list
        /// instead of throwing.
        /// </summary>
        internal List<JwTreeViewItemV2> GetSortedItems(bool sort)
        {
            try
            {
                if (this.items == null || this.items.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }
                List<JwTreeViewItemV2> list = new List<JwTreeViewItemV2>();
                // Each enumerated key is fetched again, so a key removed in between is skipped
                // instead of being added as null.
                foreach (string key in this.items.Keys)
                {
                    JwTreeViewItemV2 item;
                    if (this.items.TryGetValue(key, out item))
                    {
                        list.Add(item);
                    }
                }
                if (sort)
                {
                    // Level is compared first and GetOrder only breaks ties: items at (Level 1,
                    // order 5), (0, 9) and (1, 2) sort to (0, 9), (1, 2), (1, 5). List.Sort is not
                    // stable, so items equal on both values come in no set order.
                    list.Sort((JwTreeViewItemV2 x, JwTreeViewItemV2 y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return x.GetOrder().CompareTo(y.GetOrder());
                        }
                        return x.Level.CompareTo(y.Level);
                    });
                }
                return list;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("GetListAll Error", ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// Builds the same list as GetSortedItems, sorted the same way, then maps each item to its
        /// KeyValueItem, giving one entry per stored item.
        /// </summary>
        internal List<KeyValueUnionItem> GetSortedKeyValueItems(bool sort)
        {
            try
            {
                if (this.items == null || this.items.Count == 0)
                {
                    return new List<KeyValueUnionItem>();
                }
                List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
                List<JwTreeViewItemV2> treeItems = new List<JwTreeViewItemV2>();
                foreach (string key in this.items.Keys)
                {
                    JwTreeViewItemV2 item;
                    if (this.items.TryGetValue(key, out item))
                    {
                        treeItems.Add(item);
                    }
                }
                if (sort)
                {
                    treeItems.Sort((JwTreeViewItemV2 x, JwTreeViewItemV2 y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return x.GetOrder().CompareTo(y.GetOrder());
                        }
                        return x.Level.CompareTo(y.Level);
                    });
                }
                foreach (JwTreeViewItemV2 treeItem in treeItems)
                {
                    list.Add(treeItem.KeyValueItem);
                }
                return list;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("GetListAllKeyValue Error", ex);
                return new List<KeyValueUnionItem>();
            }
        }

        /// <summary>
        /// Like GetSortedItems but limited to registered keys; a registered key with no stored item
        /// is left out, so the result can be shorter than RegisteredCount.
        /// </summary>
        internal List<JwTreeViewItemV2> GetRegisteredItems(bool sort)
        {
            try
            {
                if (this.registeredKeys == null || this.registeredKeys.Count == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }
                List<JwTreeViewItemV2> list = new List<JwTreeViewItemV2>();
                foreach (string key in this.registeredKeys.Keys)
                {
                    JwTreeViewItemV2 item;
                    if (this.items.TryGetValue(key, out item))
                    {
                        list.Add(item);
                    }
                }
                if (sort)
                {
                    list.Sort((JwTreeViewItemV2 x, JwTreeViewItemV2 y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return x.GetOrder().CompareTo(y.GetOrder());
                        }
                        return x.Level.CompareTo(y.Level);
                    });
                }
                return list;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("GetListAll Error", ex);
                return new List<JwTreeViewItemV2>();
            }
        }

        /// <summary>
        /// Registered-only counterpart of GetSortedKeyValueItems, with the same ordering and the
        /// same skipping of keys that have no item.
        /// </summary>
        internal List<KeyValueUnionItem> GetRegisteredKeyValueItems(bool sort)
        {
            try
            {
                if (this.registeredKeys == null || this.registeredKeys.Count == 0)
                {
                    return new List<KeyValueUnionItem>();
                }
                List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
                List<JwTreeViewItemV2> treeItems = new List<JwTreeViewItemV2>();
                foreach (string key in this.registeredKeys.Keys)
                {
                    JwTreeViewItemV2 item;
                    if (this.items.TryGetValue(key, out item))
                    {
                        treeItems.Add(item);
                    }
                }
                if (sort)
                {
                    treeItems.Sort((JwTreeViewItemV2 x, JwTreeViewItemV2 y) =>
                    {
                        if (x.Level == y.Level)
                        {
                            return x.GetOrder().CompareTo(y.GetOrder());
                        }
                        return x.Level.CompareTo(y.Level);
                    });
                }
                foreach (JwTreeViewItemV2 treeItem in treeItems)
                {
                    list.Add(treeItem.KeyValueItem);
                }
                return list;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("GetListAllKeyValue Error", ex);
                return new List<KeyValueUnionItem>();
            }
        }

        /// <summary>
        /// Builds a fresh list of registered items, unsorted and without the error handling of
        /// GetRegisteredItems.
        /// </summary>
        public ICollection<JwTreeViewItemV2> RegisteredItems()
        {
            List<JwTreeViewItemV2> list = new List<JwTreeViewItemV2>();
            foreach (string key in this.registeredKeys.Keys)
            {
                JwTreeViewItemV2 item;
                if (this.items.TryGetValue(key, out item))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// ConcurrentDictionary returns a point-in-time copy of its values, so later changes to the
        /// store do not show up in the returned collection.
        /// </summary>
        public ICollection<JwTreeViewItemV2> Items()
        {
            return this.items.Values;
        }

        /// <summary>
        /// Copy of the registered keys, taken the same way as Items.
        /// </summary>
        public ICollection<string> RegisteredKeys()
        {
            return this.registeredKeys.Keys;
        }

        public ICollection<string> ItemKeys()
        {
            return this.items.Keys;
        }


        /// <summary>
        /// Copies the items before clearing so the background task can run ClearReferences on each one
        /// after the dictionary is emptied. The method returns before that work finishes, and the
        /// task ends with a forced GC.Collect.
        /// </summary>
        public void ClearAndDispose()
        {
            // Registrations are dropped first, so registered lookups fail before the items
            // themselves are gone.
            this.registeredKeys.Clear();
            var _ClearList = new List<JwTreeViewItemV2>();
            foreach (JwTreeViewItemV2 value in this.items.Values)
            {
                _ClearList.Add(value);
            }
            ThreadHelper.Pool(() =>
            {
                foreach (JwTreeViewItemV2 item in _ClearList)
                {
                    item.ClearReferences();
                }
                _ClearList.Clear();
                GC.Collect();
            }, "");
            // The store is emptied on the calling thread, so new items can be added at once while
            // ClearReferences may still be running on the copied ones.
            this.items.Clear();
        }
        /// <summary>
        /// 查找指定的Key是否存在
        /// </summary>
        /// <param name="key">Key</param>
        public bool ContainsItem(string key)
        {
            // Checks items only, whether or not the key is registered.
            return this.items.ContainsKey(key);
        }
        /// <summary>
        /// 从最终结果集中移除结果
        /// </summary>
        public bool RemoveItem(string key, out JwTreeViewItemV2 item)
        {
            // The registration is dropped even when no item is stored, and the result reports only
            // whether an item was removed.
            this.registeredKeys.TryRemove(key, out _);
            return this.items.TryRemove(key, out item);
        }

        /// <summary>
        /// The getter returns null for an unknown key instead of throwing. The setter overwrites
        /// any item under key and always registers it, so setting a key again after
        /// ClearRegisteredKeys registers it again.
        /// </summary>
        public JwTreeViewItemV2 this[string key]
        {
            get
            {
                this.items.TryGetValue(key, out var value);
                return value;
            }
            set
            {
                this.registeredKeys[key] = true;
                this.items[key] = value;
            }
        }

        /// <summary>
        /// Can be less than ItemCount after ClearRegisteredKeys.
        /// </summary>
        public int RegisteredCount()
        {
            return this.registeredKeys.Count;
        }

        public int ItemCount()
        {
            return this.items.Count;
        }

        /// <summary>
        /// Leaves every item stored, so Items, ItemCount, TryGetItem and ContainsItem still see
        /// them while the registered views become empty.
        /// </summary>
        internal void ClearRegisteredKeys()
        {
            this.registeredKeys.Clear();
        }

        public TreeItemStore()
        {
        }
    }
}
