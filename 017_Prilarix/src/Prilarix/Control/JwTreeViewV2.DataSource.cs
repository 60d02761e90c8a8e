/*
 * Loading, searching and querying for a tree that is shown as a flat ListBox. Each item carries
 * its own Key, Parent and Level. BuildTreeItems prepares a full batch by resetting per-item state,
 * computing depth and child flags, and sorting by mSortType. AttachNewItems prepares an
 * incremental batch against what itemStore already holds. The public add, delete and replace
 * methods hand the actual change to members kept elsewhere in the class. When aRefresh is set,
 * they finish with the same sequence: Refresh(true, false), AppendEmptyEntry, then QueueRefresh.
 * SetDataSearchText reloads the data from a filter and restores the checked and expanded keys, and
 * ApplyDataSource runs it again after every load while search text is stored.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace Prilarix.Control
{
    public partial class JwTreeViewV2 : ListBox
    {
        #region 处理方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwTreeViewItemV2> BuildTreeItems(IEnumerable<JwTreeViewItemV2> aSourceList, bool aAllowRecord)
        {
            try
            {
                if (aSourceList == null || aSourceList.Count() == 0)
                {
                    return new List<JwTreeViewItemV2>();
                }

                // If two items share a key, the later one overwrites the earlier, so only one item
                // per key reaches the result.
                Dictionary<string, JwTreeViewItemV2> itemDic = new Dictionary<string, JwTreeViewItemV2>();
                // Holds only keys that some item in the batch names as its parent. A parent key
                // pointing outside the batch is stored too, but no item looks it up.
                Dictionary<string, bool> parentDic = new Dictionary<string, bool>();

                foreach (var item in aSourceList)
                {
                    string key = item.Key;
                    string parentKey = item.Parent;

                    itemDic[key] = item;
                    if (!string.IsNullOrEmpty(parentKey))
                    {
                        parentDic[parentKey] = true;
                    }
                }

                // Keys are copied to a list first because the loop writes back into itemDic
                // through its indexer. Enumerating the live key collection while doing that would
                // fail.
                foreach (var key in itemDic.Keys.ToList())
                {
                    JwTreeViewItemV2 info = itemDic[key];
                    string infoKey = info.Key;
                    string parentKey = info.Parent;

                    // Every item in the batch starts out linked to this control, with index -1,
                    // unchecked and collapsed, whatever state it came in with.
                    info.Control = new WeakReference(this);
                    info.SetSearchKey(this.ControlId);
                    info.SetCurrentIndex(-1);
                    info.IsChecked = false;
                    info.IsExpanded = false;

                    // Order indices are drawn from the auto index only when recording is allowed.
                    // Otherwise each item keeps whatever order it already has.
                    if (aAllowRecord)
                    {
                        info.SetOrder(this.GetAutoIndex().GetNewIndex());
                    }

                    int recursionCount = 0;
                    // Level counts only ancestors present in this same batch. The walk stops at
                    // the first parent key that is empty or not in itemDic, or after itemDic.Count
                    // steps when the parents form a loop. With A having no
                    // parent, B under A and C under B, C gets 2; an item whose parent is outside
                    // the batch gets 0.
                    while (!string.IsNullOrEmpty(parentKey) && recursionCount < itemDic.Count && itemDic.TryGetValue(parentKey, out JwTreeViewItemV2 parentInfo))
                    {
                        parentKey = parentInfo.Parent;
                        recursionCount++;
                    }
                    info.Level = recursionCount;

                    // HasItemns depends only on the batch itself. With A as a root and B under A,
                    // parentDic is {A: true}, so A gets true and B gets false. An item whose
                    // children arrive in a later batch gets false here.
                    if (parentDic.TryGetValue(infoKey, out bool hasChild) && hasChild != false)
                    {
                        info.HasItemns = true;
                    }
                    else
                    {
                        info.HasItemns = false;
                    }
                    itemDic[infoKey] = info;
                }

                // Sorting happens after levels are set, so OrderByEntity sees final Level and
                // HasItemns values.
                return OrderByEntity(itemDic.Values.ToList(), this.mSortType);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_Pre_PrepareData", ex);
            }
            return new List<JwTreeViewItemV2>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwTreeViewItemV2> AttachNewItems(IEnumerable<JwTreeViewItemV2> aDataList)
        {
            try
            {
                // Despite the name, this list holds the same instances passed in, so SetOrder and
                // Level change the caller's objects. Duplicate keys inside aDataList are not
                // filtered here, only keys already in the store.
                List<JwTreeViewItemV2> aDataCloneList = new List<JwTreeViewItemV2>();
                foreach (var item in aDataList)
                {
                    if (!this.itemStore.ContainsItem(item.Key))
                    {
                        item.SetOrder(this.GetAutoIndex().GetNewIndex());
                        aDataCloneList.Add(item);
                    }
                }

                Dictionary<string, JwTreeViewAddInfo> dic = new Dictionary<string, JwTreeViewAddInfo>();
                List<JwTreeViewAddInfo> list = new List<JwTreeViewAddInfo>();

                foreach (var item in aDataCloneList)
                {
                    JwTreeViewAddInfo info = new JwTreeViewAddInfo();
                    info.Key = item.Key;
                    info.Parent = item.Parent;

                    dic[info.Key] = info;
                    list.Add(info);
                }

                foreach (var item in list)
                {
                    string parentKey = item.Parent;
                    string infoKey = item.Key;

                    // A root item gets no parent link and a default level of 0.
                    if (string.IsNullOrEmpty(parentKey))
                    {
                        dic[infoKey].ParentItem = null;
                        dic[infoKey].DefaultLevel = 0;
                        continue;
                    }

                    // A parent found in the same batch is linked as ParentItem, so the child's
                    // depth can follow that chain instead of a fixed number.
                    if (dic.TryGetValue(parentKey, out JwTreeViewAddInfo parentInfo))
                    {
                        dic[infoKey].ParentItem = parentInfo;
                        continue;
                    }

                    JwTreeViewItemV2 parentCacheInfo;
                    // A parent already on screen gives a fixed depth one below it. For example, a
                    // parent stored at Level 2 makes the new child's DefaultLevel 3. A parent
                    // found neither in the batch nor the store leaves the info's ParentItem and
                    // DefaultLevel unset.
                    bool isParentKeyExisted = this.itemStore.TryGetItem(parentKey, out parentCacheInfo);
                    if (isParentKeyExisted)
                    {
                        dic[infoKey].ParentItem = null;
                        dic[infoKey].DefaultLevel = parentCacheInfo.Level + 1;
                        continue;
                    }
                }

                foreach (var item in aDataCloneList)
                {
                    // Copies the computed level back onto each item. If two batch items share a
                    // key, both read the info stored last for that key.
                    if (dic.TryGetValue(item.Key, out JwTreeViewAddInfo info))
                    {
                        item.Level = info.Level;
                    }
                }

                return OrderByEntity(aDataCloneList, this.mSortType);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_add_AddData", ex);
            }

            return new List<JwTreeViewItemV2>();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool MatchesSearchText(string aText, JwTreeViewItemV2 aModel)
        {
            try
            {
                if (string.IsNullOrEmpty(aText))
                {
                    return true;
                }
                if (aModel == null || string.IsNullOrEmpty(aModel.Value))
                {
                    return false;
                }

                if (this.TextSearchCustom != null && this.TextSearchCustom(aText, aModel))
                {
                    return true;
                }

                // Only Value is lower-cased; aText is used as given in an ordinal substring test.
                // For example, "ab" matches the Value "xABy".
                if (aModel.Value.ToString().ToLower().Contains(aText))
                {
                    return true;
                }

                // The second test uses the ValuePinyin text in the same way. Any exception raised
                // here is logged and counts as no match.
                if (aModel.ValuePinyin.ToString().ToLower().Contains(aText))
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_refresh_Search_fv", ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyDataSource(IEnumerable<JwTreeViewItemV2> aDataSouce, bool aAllowRecord = false, bool aRebuild = true)
        {
            try
            {
                // LoadData runs before the search is reapplied because the filter reads its input
                // through GetAllDataSource, so the new data must already be loaded.
                this.LoadData(aDataSouce, aAllowRecord, aRebuild);
                if (!string.IsNullOrEmpty(this.mSearchText))
                {
                    this.SetDataSearchText(this.mSearchText);
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_set_ItemsSource", ex);
            }
        }
        #endregion

        /// <summary>
        /// 绑定的数据源
        /// </summary>
        public IEnumerable<JwTreeViewItemV2> ItemsSource
        {
            // Reading enumerates the control's current items rather than returning the object last
            // assigned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.EnumerateItems(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                // Assigning is a full rebuild without recording order indices, going through
                // ApplyDataSource so an active search stays applied.
                this.ApplyDataSource(value, false, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDataHead(List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            try
            {
                if (aKvList == null || aKvList.Count == 0)
                {
                    return;
                }
                List<JwTreeViewItemV2> autoList = new List<JwTreeViewItemV2>();
                foreach (var item in aKvList)
                {
                    JwTreeViewItemV2 model = new JwTreeViewItemV2(item, null);
                    autoList.Add(model);
                }

                this.AddDataHead(autoList, aRefresh);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_AddDataHead", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDataHead(List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            try
            {
                if (aDataList == null || aDataList.Count == 0)
                {
                    return;
                }
                this.InsertItems(aDataList);
                if (aRefresh)
                {
                    this.Refresh(true, false);
                    this.AppendEmptyEntry();
                    this.QueueRefresh();
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_AddDataHead", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDataLast(List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            try
            {
                if (aDataList == null || aDataList.Count == 0)
                {
                    return;
                }

                // AddItems appends rather than inserting. The error is logged under the same key
                // used by AddDataHead.
                this.AddItems(aDataList);
                if (aRefresh)
                {
                    this.Refresh(true, false);
                    this.AppendEmptyEntry();
                    this.QueueRefresh();
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_AddDataHead", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDataLast(List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            try
            {
                if (aKvList == null || aKvList.Count == 0)
                {
                    return;
                }
                List<JwTreeViewItemV2> autList = new List<JwTreeViewItemV2>();
                foreach (var item in aKvList)
                {
                    JwTreeViewItemV2 model = new JwTreeViewItemV2(item, null);
                    autList.Add(model);
                }
                this.AddDataLast(autList, aRefresh);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_AddDataHead", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteData(List<string> aKeyList, bool aRefresh = true)
        {
            try
            {
                if (aKeyList == null || aKeyList.Count == 0)
                {
                    return;
                }
                // Removal is done by RemoveItems, and each of the three refresh calls runs only
                // when aRefresh is set.
                this.RemoveItems(aKeyList);
                if (aRefresh)
                {
                    this.Refresh(true, false);
                    this.AppendEmptyEntry();
                    this.QueueRefresh();
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_DeleteData", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteData(string aKey, bool aRefresh = true)
        {
            try
            {
                // A single key is wrapped in a one-element list. A null key therefore still passes
                // the list overload's empty check and reaches RemoveItems.
                List<string> list = new List<string>() { aKey };
                this.DeleteData(list, aRefresh);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_DeleteData", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteChild(params string[] aParnetKeyList)
        {
            if (aParnetKeyList == null || aParnetKeyList.Length == 0)
            {
                return;
            }
            RemoveChildrenOf(aParnetKeyList);
            this.Refresh(true, false);
            this.AppendEmptyEntry();
            this.QueueRefresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteChild(List<string> aParnetKeyList, bool aRefresh = true)
        {
            if (aParnetKeyList == null || aParnetKeyList.Count == 0)
            {
                return;
            }
            // The list is copied to an array because RemoveChildrenOf takes the same form as the
            // params overload.
            RemoveChildrenOf(aParnetKeyList.ToArray());
            if (aRefresh)
            {
                this.Refresh(true, false);
                this.AppendEmptyEntry();
                this.QueueRefresh();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReplaceData(string aParentKey, List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            try
            {
                ReplaceChildren(aParentKey, aDataList);
                if (aRefresh)
                {
                    this.Refresh(true, false);
                    this.AppendEmptyEntry();
                    this.QueueRefresh();
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_ReplaceData", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReplaceData(string aParentKey, List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            try
            {
                // An empty key/value list returns before ReplaceChildren is called. Through this
                // overload, children are never replaced with nothing, unlike the item-list
                // overload.
                if (aKvList == null || aKvList.Count == 0)
                {
                    return;
                }
                List<JwTreeViewItemV2> autoList = new List<JwTreeViewItemV2>();
                foreach (var item in aKvList)
                {
                    JwTreeViewItemV2 model = new JwTreeViewItemV2(item, null);
                    autoList.Add(model);
                }
                this.ReplaceData(aParentKey, autoList, aRefresh);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_ReplaceData", ex);
            }
        }

        #region 控件功能相关
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataSearchText(string aSearchText)
        {
            if (this.ShowLoadingSpinner && this.DG_Loading != null)
            {
                DG_Loading.DelayShow();
            }
            try
            {
                // The text is stored before filtering, so ApplyDataSource and Refresh() can replay
                // it later.
                this.mSearchText = aSearchText;
                this.mSearchLevel = new List<int>();

                if (!string.IsNullOrEmpty(this.GetSearchLevelText()))
                {
                    // The level text is a comma list. For example, "1,,3" gives [1, 3], because
                    // empty entries are dropped, and each entry is converted with 0 passed as the
                    // fallback.
                    var aLevelArray = this.GetSearchLevelText().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    if (aLevelArray != null && aLevelArray.Length > 0)
                    {
                        foreach (var aLevelItem in aLevelArray)
                        {
                            this.mSearchLevel.Add(MyConvert.ToInt(aLevelItem, 0));
                        }
                    }
                }

                List<string> oldExpandList = new List<string>();
                if (this.checkedKeys != null && this.checkedKeys.Count > 0)
                {
                    // The keys are copied before LoadData runs, so the loop below compares the old
                    // keys with the child index of the reloaded data.
                    oldExpandList = this.checkedKeys.Keys.ToList();
                }

                List<JwTreeViewItemV2> newSource = new List<JwTreeViewItemV2>();
                if (this.DataRefreshCustom != null)
                {
                    // A custom refresh callback replaces the built-in filter completely. It
                    // receives only the text and sort type, not the parsed levels.
                    newSource = this.DataRefreshCustom(aSearchText, this.mSortType);
                }
                else
                {
                    newSource = this.searchFilter(this.GetAllDataSource(), aSearchText, this.mSearchLevel, this.mSortType);
                }

                // The result is loaded with order recording on and rebuild off.
                this.LoadData(newSource, true, false);

                if (oldExpandList.Count > 0)
                {
                    List<string> midList = new List<string>();
                    foreach (var item in oldExpandList)
                    {
                        List<string> children;
                        // 判断Key是否还存在
                        if (this.ChildKeyIndex.TryGetForwardLinks(item, out children))
                        {
                            if (children.Count > 0)
                            {
                                // 还存在且包含子节点, 从收缩字典中移除
                                this.checkedKeys.TryRemove(item, out _);
                            }
                            else
                            {
                                // 还存在但不包含子节点
                                midList.Add(item);
                            }
                        }
                    }
                    if (midList.Count > 0)
                    {
                        // Keys that survive without children are passed to SetSelectedKeys
                        // together in one call.
                        this.SetSelectedKeys(midList.ToArray());
                    }
                }
                if (this.expandedKeys.Count > 0)
                {
                    // The expanded keys are reapplied after reloading, so branches that were open
                    // stay open when they still exist.
                    this.ExpandKeys(this.expandedKeys.ToArray());
                }

                if (this.filterCompletedHandlers != null)
                {
                    // Handlers run after the data and key state are restored but before the empty
                    // entry is appended and the refresh is queued.
                    this.filterCompletedHandlers();
                }
                this.AppendEmptyEntry();
                this.QueueRefresh();
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_SetDataSearchText", ex);
            }
            finally
            {
                if(this.DG_Loading!=null)
                    DG_Loading.EndShow();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearTextWithoutSearch()
        {
            try
            {
                this.mSearchText = string.Empty;
                if (this.GetSearchBox() != null)
                {
                    InvokeHelper.BeginInvokeOnCheck(this, new Action(this.ResetScrolling), "");
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("Error_ClearTextWithoutSearch", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataSort(JwTreeViewSortType aSort)
        {
            // Sorting is delegated entirely to SetSortType.
            this.SetSortType(aSort);
        }
        #endregion

        #region 外部设置
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataSource(IEnumerable<JwTreeViewItemV2> aDataSource)
        {
            // This goes through the ItemsSource setter, so any active search is reapplied after
            // the load.
            this.ItemsSource = aDataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataSource(List<KeyValueUnionItem> aKvList)
        {
            List<JwTreeViewItemV2> autoList = new List<JwTreeViewItemV2>();
            // A null or empty list calls LoadData directly rather than going through ItemsSource.
            // Stored search text is therefore not replayed on the emptied control.
            if (aKvList == null || aKvList.Count == 0)
            {
                this.LoadData(null, false, true);
                return;
            }
            foreach (var item in aKvList)
            {
                JwTreeViewItemV2 model = new JwTreeViewItemV2(item, null);
                autoList.Add(model);
            }
            this.ItemsSource = autoList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearDataSource()
        {
            // Empties the control the same way, with a rebuild and no search replay.
            this.LoadData(null, false, true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Refresh()
        {
            // After the control refreshes, the stored search runs again, even when that text is
            // empty. The data is then reloaded from the filter, not left as it was.
            this.Refresh(true, false);
            this.SetDataSearchText(this.mSearchText);
        }
        #endregion

        #region 获取数据

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwTreeViewItemV2 GetActiveData()
        {
            if (this.SelectedItem == null)
            {
                return null;
            }
            return this.SelectedItem as JwTreeViewItemV2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValueUnionItem GetActiveKvData()
        {
            if (this.SelectedItem == null)
            {
                return null;
            }
            return (this.SelectedItem as JwTreeViewItemV2).KeyValueItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JwTreeViewItemV2> GetDataList(int aLevel)
        {
            return this.GetSortedItemsOfLevel(aLevel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetKeyList(int aLevel)
        {
            return this.GetSortedKeysOfLevel(aLevel);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<KeyValueUnionItem> GetKvDataList(int aLevel)
        {
            return this.GetSortedKeyValueItemsOfLevel(aLevel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetViewChildKeys(string aParentKey)
        {
            return this.GetChildKeys(aParentKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetSourceChildKeys(string aParentKey)
        {
            return this.GetSubKeys(aParentKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JwTreeViewItemV2> GetChildDatas(string aParentKey)
        {
            return this.GetChildItems(aParentKey);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwTreeViewItemV2 GetData(string aKey)
        {
            return this.GetItem(aKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JwTreeViewItemV2> GetDataList(List<string> aKeyList)
        {
            return this.GetSortedItemsByKeys(aKeyList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<KeyValueUnionItem> GetKvDataList(List<string> aKeyList)
        {
            return this.GetSortedKeyValueItemsByKeys(aKeyList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JwTreeViewItemV2> GetAllDataSource(bool aSort = true)
        {
            return this.GetCheckedItems(aSort);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JwTreeViewItemV2> GetAllDataView(bool aSort = true)
        {
            return this.GetAllItems(aSort);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValueUnionItem GetKvData(string aKey)
        {
            return this.GetKeyValueItem(aKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<KeyValueUnionItem> GetAllKvDataSource(bool aSort = true)
        {
            return this.GetCheckedKeyValueItems(aSort);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<KeyValueUnionItem> GetAllKvDataView(bool aSort = true)
        {
            return this.GetAllKeyValueItems(aSort);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwTreeViewItemV2 GetParentData(string aKey)
        {
            return this.FindParentItem(aKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetParentKey(string aKey)
        {
            return this.FindParentKey(aKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValueUnionItem GetParentKvData(string aKey)
        {
            return this.FindParentKeyValueItem(aKey);
        }
        #endregion

        #region 获取复选框数据

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JwTreeViewItemV2> GetSelectedDatas(bool aWithNull = false)
        {
            return this.Cache_GetCheckedDataListByView(aWithNull);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JwTreeViewItemV2> GetSelectedDatas(int aLevel, bool aWithNull = false)
        {
            return this.Cache_GetCheckedDataListByView(aLevel, aWithNull);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<int, List<string>> GetSelectedKeys(bool aWithNull = false)
        {
            return this.GetKeysByLevel(aWithNull);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetSelectedKeys(int aLevel, bool aWithNull = false)
        {
            List<JwTreeViewItemV2> dataList = this.Cache_GetCheckedDataListByView(aLevel, aWithNull);
            if (dataList == null || dataList.Count == 0)
            {
                return new List<string>();
            }
            return dataList.Select(t => t.Key).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetSelectedKeys(string aParentKey, bool aWithNull = false)
        {
            return this.GetChildKeys(aParentKey, aWithNull);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool? IsSelected(string aKey, bool aContainChild = true)
        {
            return this.GetCheckState(aKey, aContainChild);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<int, List<KeyValueUnionItem>> GetSelectedKvDatas(bool aWithNull = false)
        {
            return this.GetKeyValueItemsByLevel(aWithNull);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<KeyValueUnionItem> GetSelectedKvDatas(int aLevel, bool aWithNull = false)
        {
            List<JwTreeViewItemV2> dataList = this.Cache_GetCheckedDataListByView(aLevel, aWithNull);
            if (dataList == null || dataList.Count == 0)
            {
                return new List<KeyValueUnionItem>();
            }
            return dataList.Select(t => t.KeyValueItem).ToList();
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCollapsed(params string[] aKeyList)
        {
            this.CollapseKeys(aKeyList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCollapsedAll()
        {
            this.CollapseAllItems();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetExpand(params string[] aKeyList)
        {
            this.ExpandByKeys(aKeyList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetExpandAll()
        {
            this.ExpandAllItems();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedAll()
        {
            this.SetSearchRunning(true);
            this.CheckAllItems();
            this.SetSearchRunning(false);
            this.QueueRefresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataValue(string aKey, string aValue, bool aRefresh = true)
        {
            bool isSuccess = this.SetItemValue(aKey, aValue);
            if (isSuccess)
            {
                if (aRefresh)
                {
                    this.Refresh(false, true);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetScrollIntoView(string aKey)
        {
            // Scrolls only when the key is found in the cache. An unknown key does nothing.
            if (this.Cache_TryGetValue(aKey, out JwTreeViewItemV2 model))
            {
                this.ScrollIntoView(model);
            }
            return;
        }
    }
}
