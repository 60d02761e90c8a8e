/////////////////////////////////////////////////////////////////
// description: 可自定义的数据表格控件
namespace Prilarix.Control
{
    #region using

    using Prilarix.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Input;
    using JW = Strings.StringTable;

    #endregion using


    public partial class JwDataGrid : DataGrid
    {
        #region 字段、属性


        /// <summary>
        /// Caps how many items SetDataSource, AddData and InsertData put into the displayed
        /// collection. Those loads only apply the cap when the value is above zero, so zero or a
        /// negative value shows every item. Items past the cap are still stored in itemsByKey,
        /// which is why the key and data getters in this file can return rows that are not on
        /// screen.
        /// </summary>
        public int MaxDisplay
        {
            get
            {
                return maxDisplay;
            }
            set
            {
                // Only stores the value; rows already loaded are not trimmed or extended, so set
                // it before loading data.
                maxDisplay = value;
            }
        }

        /// <summary>
        /// 是否已经有选择的
        /// </summary>
        public bool HasSelected => selectedKeys.Count > 0;


        /// <summary>
        /// 是否只选择了一个
        /// </summary>
        public bool SelectedOne => selectedKeys.Count == 1;

        /// <summary>
        /// 选择的数量
        /// 注意：如果有操作的问题，如果当前是选择了全部，但数量大于显示，则这儿统计的是全部
        /// 所以这儿需要注意下，这儿只统计当前已经加载是数量
        /// </summary>
        public int SelectedCount
        {
            get
            {
                // The count starts from the number of keys in selectedKeys, with a null map
                // counted as zero, before the display-cap adjustment below.
                int result = 0;

                if (selectedKeys == null)
                {
                    result = 0;
                }
                else
                {
                    result = selectedKeys.Count;
                }

                // Past the display cap, only the loaded rows sit in selectedKeys, so a select-all is
                // counted from the whole set instead. For example, TotalCount 500, MaxDisplay 100
                // and 3 exclusions gives 497. A null IsSelectedAll counts the same way, but only
                // once something is excluded. With MaxDisplay at 0, any TotalCount above zero
                // takes this path.
                if (TotalCount > MaxDisplay)
                {
                    if (this.IsSelectedAll == true)
                    {
                        result = TotalCount - ExceptSelectedCount;
                    }
                    else if (this.IsSelectedAll == null && ExceptSelectedCount > 0)
                    {
                        result = TotalCount - ExceptSelectedCount;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Holds the count subtracted from TotalCount in SelectedCount when select-all is active
        /// past the display cap; only this class can assign it.
        /// </summary>
        public int ExceptSelectedCount
        {
            get
            {
                return exceptCount;
            }
            private set
            {
                exceptCount = value;
            }
        }

        /// <summary>
        /// The count of all rows used by SelectedCount, which is not the same as the number of
        /// displayed rows; only this class can assign it.
        /// </summary>
        public int TotalCount
        {
            get
            {
                // The getter waits on loadWaitHandle before reading, so it can block. SelectedCount
                // calls it on every read.
                loadWaitHandle.Wait();
                return totalCount;
            }
            private set
            {
                totalCount = value;
            }
        }
        #endregion 字段、属性

        /// <summary>
        /// 获取选中的数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<T> GetSelectedDataList<T>()
        {
            // The walk is over dataSource, the displayed rows, not itemsByKey, so selected items
            // held back by MaxDisplay are never returned. The result follows display order. For
            // example, with rows A, B and C shown and A and C selected, the result is [A, C].
            // Items that are not of type T are skipped without error.
            var result = new List<T>();

            // With nothing selected there is no need to scan the rows, and an empty list is
            // returned.
            if (this.selectedKeys == null || this.selectedKeys.Count == 0)
            {
                return result;
            }

            // An empty or missing display list also yields an empty list, even if selectedKeys is
            // not empty.
            if ((this.dataSource == null) || (this.dataSource.Count == 0))
            {
                return result;
            }

            foreach (var item in this.dataSource)
            {
                if (this.selectedKeys.ContainsKey(item.GetKey()))
                {
                    if (item is T)
                    {
                        // The item's static type is the row interface and T is unconstrained, so
                        // the cast goes through object. The is-check just above ensures it
                        // succeeds.
                        var data = (T)(object)item;
                        result.Add(data);
                    }
                }
            }

            return result;
        }



        /// <summary>
        /// 获取选中的第一个数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetSelectedDataFirst<T>()
        {
            // Takes the first non-null value yielded by GetSelectedDataFlow and stops there. For a
            // non-nullable value type T the null test is always true, so the first yielded value
            // is returned. If nothing is yielded, default(T) is returned.
            foreach (var item in GetSelectedDataFlow<T>())
            {
                if (item != null)
                {
                    var data = item;
                    return data;
                }
            }
            return default;
        }

        /// <summary>
        /// 获取需要排除操作的 key
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetExceptSelectedKeysFlow()
        {
            // As an iterator, this check runs on the first MoveNext, not when the method is
            // called. The keys are read from deselectedKeys while the caller enumerates.
            // GetExceptSelectedKeysList copies them into a new list at call time instead.
            if (this.deselectedKeys == null || this.deselectedKeys.Count == 0)
            {
                yield break;
            }

            foreach (var pair in this.deselectedKeys)
            {
                yield return pair.Key;
            }
        }


        /// <summary>
        /// 获取需要排除操作的 key
        /// </summary>
        /// <returns></returns>
        public List<string> GetExceptSelectedKeysList()
        {
            // Returns a new list each call, so the caller may change it without touching
            // deselectedKeys.
            List<string> result = new List<string>();

            if (this.deselectedKeys == null || this.deselectedKeys.Count == 0)
            {
                return result;
            }

            foreach (var key in this.deselectedKeys.Keys)
            {
                result.Add(key);
            }

            return result;
        }



        /// <summary>
        /// 获取需要排除的数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetExceptSelectedDataFlow<T>()
        {
            // Each excluded key is mapped through itemsByKey. Keys that are no longer loaded are
            // dropped, and so are items not of type T, so this can yield fewer items than there
            // are excluded keys. A Reset load clears itemsByKey but keeps deselectedKeys, so
            // exclusions left from the previous load yield nothing here unless the new load has
            // the same keys.
            if (this.deselectedKeys == null || this.deselectedKeys.Count == 0)
            {
                yield break;
            }

            foreach (var pair in this.deselectedKeys)
            {
                if (this.itemsByKey.TryGetValue(pair.Key, out var item))
                {
                    if (item is T)
                    {
                        var data = (T)(object)item;
                        yield return data;
                    }
                }
            }
        }


        /// <summary>
        /// 获取需要排除的数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<T> GetExceptSelectedDataList<T>()
        {
            // This is the eager form of GetExceptSelectedDataFlow, with the same filtering by
            // loaded key and by type.
            List<T> result = new List<T>();

            if (this.deselectedKeys == null || this.deselectedKeys.Count == 0)
            {
                return result;
            }

            foreach (var pair in this.deselectedKeys)
            {
                if (this.itemsByKey.TryGetValue(pair.Key, out var item))
                {
                    if (item is T)
                    {
                        var data = (T)(object)item;

                        result.Add(data);
                    }
                }
            }

            return result;
        }



        /// <summary>
        /// 返回所有数据的 key
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetAllKeysFlow()
        {
            // Covers every loaded key, rows past the MaxDisplay cap included. The order is the
            // enumeration order of itemsByKey, not the display order.
            if (this.itemsByKey == null || this.itemsByKey.Count == 0)
            {
                yield break;
            }

            foreach (var pair in this.itemsByKey)
            {
                yield return pair.Key;
            }
        }


        /// <summary>
        /// 返回所有数据的 key
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllKeysList()
        {
            // Builds a fresh list of every loaded key, hidden rows included.
            List<string> result = new List<string>();

            if (this.itemsByKey == null || this.itemsByKey.Count == 0)
            {
                return result;
            }

            foreach (var key in this.itemsByKey.Keys)
            {
                result.Add(key);
            }

            return result;
        }




        /// <summary>
        /// 获取所有数据
        /// 每次调用都遍历一次集合
        /// 未进行优化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetAllDataFlow<T>()
        {
            // Yields every loaded item of type T, including items past the display cap. It reads
            // itemsByKey while the caller enumerates, so the map should not change during
            // enumeration.
            if (this.itemsByKey == null || this.itemsByKey.Count == 0)
            {
                yield break;
            }

            foreach (var item in this.itemsByKey.Values)
            {
                if (item is T)
                {
                    var data = (T)(object)item;
                    yield return data;
                }
            }
        }


        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<T> GetAllDataList<T>()
        {
            // This is the eager form of GetAllDataFlow. It returns a new list with every loaded
            // item that is a T.
            List<T> result = new List<T>();

            if (this.itemsByKey == null || this.itemsByKey.Count == 0)
            {
                return result;
            }

            foreach (var item in this.itemsByKey.Values)
            {
                if (item is T)
                {
                    var data = (T)(object)item;
                    result.Add(data);
                }
            }

            return result;
        }



        /// <summary>
        /// 获取某个数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public T GetData<T>(string aKey)
        {
            // A missing key and an item of the wrong type both return default(T), so the caller
            // cannot tell the two apart.
            if (this.itemsByKey.TryGetValue(aKey, out var item))
            {
                if (item is T)
                {
                    var data = (T)(object)item;
                    return data;
                }
                else
                {
                    return default;
                }
            }
            else
            {
                return default;
            }
        }






        /// <summary>
        /// 获取一批数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aKeyList"></param>
        /// <returns></returns>
        public List<T> GetDataList<T>(List<string> aKeyList)
        {
            // aKeyList must not be null. The result follows the order of aKeyList, and a key
            // listed twice adds its item twice. Keys that are not loaded, and items that are not a
            // T, are skipped.
            List<T> result = new List<T>();

            foreach (var key in aKeyList)
            {
                if (this.itemsByKey.TryGetValue(key, out var item))
                {
                    if (item is T)
                    {
                        var data = (T)(object)item;
                        result.Add(data);
                    }
                }
            }

            return result;
        }




        /// <summary>
        /// 获取数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aKeyList"></param>
        /// <returns></returns>
        public IEnumerable<T> GetDataFlow<T>(List<string> aKeyList)
        {
            // Lazy: aKeyList is read only when the caller enumerates, so changes made to the list
            // before then are seen.
            foreach (var key in aKeyList)
            {
                if (this.itemsByKey.TryGetValue(key, out var item))
                {
                    if (item is T)
                    {
                        var data = (T)(object)item;
                        yield return data;
                    }
                }
            }
        }



        /// <summary>
        /// 获取第一个数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetFirstData<T>()
        {
            // Gives the first item of type T in itemsByKey order. This is not always the first
            // displayed row, for example after MoveUp or MoveDown has reordered dataSource.
            if (this.itemsByKey == null || this.itemsByKey.Count == 0)
            {
                return default;
            }

            foreach (var item in this.itemsByKey.Values)
            {
                if (item is T)
                {
                    var data = (T)(object)item;
                    return data;
                }
            }

            return default;
        }



        /// <summary>
        /// 返回第一个数据的 key
        /// </summary>
        /// <returns></returns>
        public string GetFirstKey()
        {
            // Returns the first key in itemsByKey order whatever its item's type, and null when
            // nothing is loaded.
            if (this.itemsByKey == null || this.itemsByKey.Count == 0)
            {
                return default;
            }

            foreach (var key in this.itemsByKey.Keys)
            {
                return key;
            }

            return default;
        }


        /// <summary>
        /// 返回统计行数据
        /// </summary>
        /// <returns></returns>
        public IJwDataGridItem GetSummaryRow()
        {
            // When ShowSummaryRow is on, the first displayed row is taken as the summary row. An
            // error is logged and null is returned rather than thrown.
            try
            {
                if (this.ShowSummaryRow == false || (this.dataSource == null) || (this.dataSource.Count == 0))
                {
                    return null;
                }

                return this.dataSource[0];
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20492), ex);
                return null;
            }
        }





        /// <summary>
        /// 返回正在刷新加载的行
        /// </summary>
        /// <returns></returns>
        public List<IJwDataGridItem> GetLoadingRow()
        {
            // ToList takes a copy of the keys before GetItemsByKeys runs.
            return GetItemsByKeys(this.visibleKeys.Keys.ToList());
        }



        /// <summary>
        /// 显示加载动画
        /// </summary>
        public void BeginLoading()
        {
            // Does nothing when DG_Loading is null. Failures are logged and not thrown, so a
            // caller can invoke it around a load without its own handling.
            try
            {
                if (this.DG_Loading == null)
                {
                    return;
                }

                this.DG_Loading.DelayShow();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20522), ex);
            }
        }



        /// <summary>
        /// 结束加载动画
        /// </summary>
        public void EndLoading()
        {
            // Matches BeginLoading: it is a no-op when DG_Loading is null, and errors are logged
            // only.
            try
            {
                if (this.DG_Loading == null)
                {
                    return;
                }

                this.DG_Loading.EndShow();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20550), ex);
            }
        }




        /// <summary>
        /// 向下移动
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aStep"></param>
        public void MoveDown(string aKey, int aStep)
        {
            // The item is found by key, then by its position in dataSource, and moved aStep rows
            // down. The target is clamped to the last row: with 5 rows, index 3 and step 4, the
            // target of 7 becomes 4. The clamp only guards the upper end.
            try
            {
                if (!this.itemsByKey.TryGetValue(aKey, out var item))
                {
                    return;
                }

                // A loaded item held back by MaxDisplay is not in dataSource, so IndexOf returns
                // -1 and nothing moves.
                int index = this.dataSource.IndexOf(item);

                if (index == -1)
                {
                    return;
                }

                // An item that is already the last row stays where it is.
                if (index == this.dataSource.Count - 1)
                {
                    return;
                }

                int target = index + aStep;

                if (target > this.dataSource.Count - 1)
                {
                    target = this.dataSource.Count - 1;
                }

                this.dataSource.Move(index, target);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20574), ex);
            }
        }



        /// <summary>
        /// 向上移动
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aStep"></param>
        public void MoveUp(string aKey, int aStep)
        {
            // The item is moved aStep rows up, with the target clamped to the first row. For
            // example, index 2 with step 5 gives -3, which becomes 0. Unknown keys and rows not on
            // display are ignored.
            try
            {
                if (!this.itemsByKey.TryGetValue(aKey, out var item))
                {
                    return;
                }

                int index = this.dataSource.IndexOf(item);

                if (index == -1)
                {
                    return;
                }

                // An item that is already the first row stays where it is.
                if (index == 0)
                {
                    return;
                }

                int target = index - aStep;

                if (target < 0)
                {
                    target = 0;
                }

                this.dataSource.Move(index, target);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20594), ex);
            }
        }




        /// <summary>
        /// 判断是否已经选择了全部
        /// </summary>
        public bool? IsSelectedAll
        {
            // Three states: true for select-all, false for none, and null for a partial state.
            // SelectedCount treats null like true only when something is excluded. A non-Reset
            // SetDataSource sets it to false.
            get
            {
                return isSelectedAllValue;
            }

            private set
            {
                isSelectedAllValue = value;
            }
        }




        /// <summary>
        /// 置灰指定行
        /// </summary>
        /// <param name="aKeyList"></param>
        public void SetDisabledKeys(params string[] aKeyList)
        {
            // A null or empty key list re-enables every row rather than disabling none. Each known
            // key is marked disabled and deselected through DeselectItem, and unknown keys are
            // ignored. UpdateSelectionState runs once after the whole list, not once per row.
            try
            {
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    this.ResetAllDisabled();
                    return;
                }

                foreach (var key in aKeyList)
                {
                    if (this.itemsByKey.TryGetValue(key, out var item))
                    {
                        item.RowIsDisabled = true;
                        this.DeselectItem(item);
                    }
                }
                this.UpdateSelectionState();

            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(11840), ex);
            }
        }



        /// <summary>
        /// 启用指定行
        /// </summary>
        /// <param name="aKeyList"></param>
        public void SetEnabledKeys(params string[] aKeyList)
        {
            // Only clears RowIsDisabled. Rows deselected by SetDisabledKeys stay deselected, and
            // UpdateSelectionState is not called. An empty list does nothing here, unlike
            // SetDisabledKeys, where an empty list enables everything.
            try
            {
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    return;
                }

                foreach (var key in aKeyList)
                {
                    if (this.itemsByKey.TryGetValue(key, out var item))
                    {
                        item.RowIsDisabled = false;
                    }
                }



            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(11874), ex);
            }
        }



        /// <summary>
        /// 取消所有行的置灰
        /// </summary>
        private void ResetAllDisabled()
        {
            // Re-enables every loaded row, hidden ones included, and leaves the selection state as
            // it is.
            try
            {
                foreach (var pair in this.itemsByKey)
                {
                    pair.Value.RowIsDisabled = false;
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(11906), ex);
            }
        }



        /// <summary>
        /// 置灰所有行
        /// </summary>
        public void SetDisabledAll()
        {
            // Every loaded row is disabled, including rows past the display cap, and then
            // SetSelectedNone clears the selection.
            try
            {
                foreach (var pair in this.itemsByKey)
                {
                    pair.Value.RowIsDisabled = true;
                }

                SetSelectedNone();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(11940), ex);
            }
        }



        /// <summary>
        /// 更新显示
        /// </summary>
        public void FreshData()
        {
            try
            {
                // Items.Refresh rebuilds the grid's view over the current rows, so changes that
                // raised no collection notification become visible.
                this.Items.Refresh();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20610), ex);
            }
        }




        /// <summary>
        /// 给 DataGrid 绑定数据使用
        /// </summary>
        public IEnumerable<IJwDataGridItem> ItemsSource
        {
            // Returns dataSource, the display list, which holds at most MaxDisplay rows when a cap
            // is set, not every loaded item. base.ItemsSource, the inherited DataGrid property, is
            // separate and is bound in SetDataSource.
            get
            {
                return this.dataSource;
            }
            set
            {
                // Assigning this property always loads with the default Reset condition.
                SetDataSource(value);
            }
        }

        /// <summary>
        /// Main load path. It rebuilds itemsByKey from aValues, sets each item's ProSelected from
        /// the kept selection, copies up to MaxDisplay items into a staging list, and then replaces
        /// dataSource in one block passed to InvokeHelper. The finally block runs on every exit,
        /// including a null aValues or a logged failure. It updates selection state, raises the
        /// data-changed notification, binds base.ItemsSource if it is unset, and posts
        /// ForwardToPendingUpdate.
        /// </summary>
        public void SetDataSource(IEnumerable<IJwDataGridItem> aValues, JwDataGridConditionType aConditionType = JwDataGridConditionType.Reset)
        {
            try
            {
                // itemsByKey is cleared for every condition type, Reset included. After this
                // point, only keys from aValues can be looked up.
                this.itemsByKey.Clear();

                // Only a non-Reset load drops select-all and both key sets. Under Reset, keys from
                // the previous load stay in selectedKeys and deselectedKeys.
                if (aConditionType != JwDataGridConditionType.Reset)
                {
                    this.IsSelectedAll = false;
                    this.selectedKeys.Clear();
                    this.deselectedKeys.Clear();
                }

                // A null source clears the displayed rows and returns early, but the finally block
                // still runs.
                if (aValues == null)
                {
                    // 跨线程
                    InvokeHelper.InvokeOnCheck(this, ClearItems, JW.GetText(11810), 0);

                    return;
                }

                var _DataSource = new List<IJwDataGridItem>();

                foreach (var item in aValues)
                {
                    // A null item throws and is logged by the catch below. The display replacement
                    // happens after this loop, so dataSource keeps its old rows, while itemsByKey
                    // keeps the items read before the null one.
                    if (item == null)
                    {
                        throw new Exception(JW.GetText(20632));
                    }

                    var key = item.GetKey();

                    // For duplicate keys the first occurrence wins. Later items with the same key
                    // are neither stored nor displayed.
                    if (this.itemsByKey.ContainsKey(key))
                    {
                        // not do something
                    }
                    else
                    {
                        this.itemsByKey[key] = item;

                        // Under select-all, every new key that is not excluded is added to
                        // selectedKeys, hidden rows past the cap included.
                        if (this.IsSelectedAll == true)
                        {
                            if (!this.deselectedKeys.ContainsKey(key))
                            {
                                this.selectedKeys[key] = true;
                            }

                        }

                        // Reset sets ProSelected from the kept selection. When select-all is off,
                        // an item whose key is not in selectedKeys keeps whatever ProSelected it
                        // already had.
                        if (aConditionType == JwDataGridConditionType.Reset)
                        {
                            if (this.IsSelectedAll == true)
                            {
                                if (this.deselectedKeys.ContainsKey(key))
                                {
                                    item.ProSelected = false;
                                }
                                else
                                {
                                    item.ProSelected = true;
                                }
                            }
                            else
                            {
                                if (this.selectedKeys.ContainsKey(key))
                                {
                                    item.ProSelected = true;
                                }
                            }
                        }
                        else
                        {
                            item.ProSelected = false;
                        }

                        // Only the first MaxDisplay unique items are staged for display. For
                        // example, with MaxDisplay 100 and 250 unique items, itemsByKey holds 250
                        // and dataSource gets 100.
                        if (this.MaxDisplay > 0)
                        {
                            if (_DataSource.Count < this.MaxDisplay)
                            {
                                _DataSource.Add(item);
                            }
                        }
                        else
                        {
                            _DataSource.Add(item);
                        }
                    }
                }

                // 跨线程
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Clear and AddRange run in the same invoked block, so the old rows are
                    // swapped for the staged list in one step.
                    this.dataSource.Clear();
                    this.dataSource.AddRange(_DataSource);
                }, JW.GetText(11810), 0);

                return;
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(11810), ex);
                return;
            }
            finally
            {
                this.UpdateSelectionState();
                this.NotifyDataChanged();

                // base.ItemsSource is bound only once, when it is still unset, so later loads
                // change dataSource instead of rebinding.
                if (base.ItemsSource == null)
                {
                    // 跨线程
                    InvokeHelper.InvokeOnCheck(this, BindItemsSource, JW.GetText(11810), 0);
                }

                // Uses BeginInvokeOnCheck rather than InvokeOnCheck, and comes after the binding
                // step above.
                InvokeHelper.BeginInvokeOnCheck(this, ForwardToPendingUpdate, JW.GetText(11810));
            }
        }








        /// <summary>
        /// 清空 DataGrid 的数据源
        /// </summary>
        public void ClearDataSource()
        {
            // Clears the stored items and both selection key maps. IsSelectedAll is left as it is,
            // so a select-all state carries over to the next load.
            try
            {
                this.itemsByKey.Clear();
                this.selectedKeys.Clear();
                this.deselectedKeys.Clear();

                // 跨线程
                InvokeHelper.InvokeOnCheck(this, ResetItemsSource, JW.GetText(20722), 0);

                return;
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20722), ex);
                return;
            }
            finally
            {
                // The finally block makes sure the selection state and change notification follow
                // the clear even when ResetItemsSource fails.
                this.UpdateSelectionState();
                this.NotifyDataChanged();
            }
        }





        /// <summary>
        /// 移除数据
        /// </summary>
        /// <param name="aKeyList"></param>
        public void RemoveData(params string[] aKeyList)
        {
            // A null or empty key list returns at once, without updating selection state or
            // raising a notification.
            if (aKeyList == null || aKeyList.Length == 0)
            {
                return;
            }

            try
            {
                foreach (var key in aKeyList)
                {
                    // Each known key is removed from the item map, the displayed rows and both
                    // selection key maps. Unknown keys are ignored. Removing a displayed row does
                    // not bring a row that was held back by MaxDisplay into view.
                    if (this.itemsByKey.TryGetValue(key, out var item))
                    {
                        this.itemsByKey.Remove(key);

                        this.dataSource.Remove(item);

                        this.selectedKeys.Remove(key);
                        this.deselectedKeys.Remove(key);
                    }
                }

                this.UpdateSelectionState();
                this.NotifyDataChanged();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20464), ex);
            }
        }

        /// <summary>
        /// 添加数据
        ///     使用场景：
        ///     分批次更新DataGrid 数据
        ///     每一批次更新使用 AddData方法
        ///     所有批次数据加载完成之后，需要使用带过滤方式，进行分页
        ///     AddData 可以避免因集合发生变化导致DataGrid 行列发生变化的问题
        ///     
        ///     只用于不带过滤过滤条件的
        /// </summary>
        /// <param name="aValues"></param>
        public void AddData(IEnumerable<IJwDataGridItem> aValues)
        {
            // Appends a batch to the end of the displayed rows. Every incoming item has
            // ProSelected cleared, and IsSelectedAll and selectedKeys are not consulted. An item
            // whose key is already loaded replaces the earlier item: the old one leaves the
            // display and the new one goes to the end. The MaxDisplay cap counts only this batch,
            // so a grid already showing 100 rows under a cap of 100 still gets up to 100 more.
            try
            {
                var _DataSource = new List<IJwDataGridItem>();

                if (aValues != null)
                {
                    foreach (var item in aValues)
                    {
                        if (item == null)
                        {
                            throw new Exception(JW.GetText(20632));
                        }

                        item.ProSelected = false;

                        if (this.itemsByKey.TryGetValue(item.GetKey(), out var previous))
                        {
                            // Removing the earlier item from the staging list covers a key
                            // repeated within the same batch. The invoked removal from dataSource
                            // covers a key from an earlier load.
                            _DataSource.Remove(previous);
                            InvokeHelper.InvokeOnCheck(this, () => this.dataSource.Remove(previous), JW.GetText(20680), 0);
                        }
                        // The map entry for the key is overwritten, so later lookups return the
                        // newest item.
                        this.itemsByKey[item.GetKey()] = item;

                        if (this.MaxDisplay > 0)
                        {
                            if (_DataSource.Count < this.MaxDisplay)
                            {
                                _DataSource.Add(item);
                            }
                        }
                        else
                        {
                            _DataSource.Add(item);
                        }
                    }
                }

                // The staging list is never null. An empty batch returns before the selection and
                // notify calls, but the finally block still runs.
                if (_DataSource == null || _DataSource.Count == 0)
                {
                    return;
                }

                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    this.dataSource.AddRange(_DataSource);
                }, JW.GetText(20680), 0);

                this.UpdateSelectionState();
                this.NotifyDataChanged();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20680), ex);
            }
            finally
            {
                // If the grid was never bound, it is bound here even when the batch was empty or
                // failed.
                if (base.ItemsSource == null)
                {
                    InvokeHelper.InvokeOnCheck(this, RebindItemsSource, JW.GetText(20680), 0);
                }
            }
        }




        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="aValue"></param>
        public void AddData(IJwDataGridItem aValue)
        {
            // A null aValue becomes a one-element array holding null. The batch overload then
            // throws on it, and that exception is logged, not thrown to the caller.
            AddData(new[] { aValue });
        }




        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="aValues"></param>
        /// <param name="aIndex"></param>
        public void InsertData(IEnumerable<IJwDataGridItem> aValues, int aIndex = 0)
        {
            // Works like the batch AddData: ProSelected is cleared, a key already loaded replaces
            // the earlier item, and the cap counts only this batch. The difference is that the
            // staged items are inserted at aIndex and keep their batch order.
            try
            {
                var _DataSource = new List<IJwDataGridItem>();

                if (aValues != null)
                {
                    foreach (var item in aValues)
                    {
                        if (item == null)
                        {
                            throw new Exception(JW.GetText(20632));
                        }

                        item.ProSelected = false;

                        if (this.itemsByKey.TryGetValue(item.GetKey(), out var previous))
                        {
                            _DataSource.Remove(previous);
                            InvokeHelper.InvokeOnCheck(this, () => this.dataSource.Remove(previous), JW.GetText(20698), 0);
                        }
                        this.itemsByKey[item.GetKey()] = item;

                        if (this.MaxDisplay > 0)
                        {
                            if (_DataSource.Count < this.MaxDisplay)
                            {
                                _DataSource.Add(item);
                            }
                        }
                        else
                        {
                            _DataSource.Add(item);
                        }
                    }
                }

                if (_DataSource == null || _DataSource.Count == 0)
                {
                    return;
                }

                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The index is clamped at both ends. A negative aIndex inserts at the top, and
                    // an index past the end appends: with 3 rows and aIndex 10, the items go in at
                    // position 3.
                    var index = Math.Max(aIndex, 0);

                    if (this.dataSource.Count >= index)
                    {
                        this.dataSource.InsertRange(index, _DataSource);
                    }
                    else
                    {
                        this.dataSource.InsertRange(this.dataSource.Count, _DataSource);
                    }

                }, JW.GetText(20698), 0);

                this.UpdateSelectionState();
                this.NotifyDataChanged();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20698), ex);
            }
            finally
            {
                if (base.ItemsSource == null)
                {
                    // This matches AddData: the grid is bound here only if base.ItemsSource is
                    // still unset.
                    InvokeHelper.InvokeOnCheck(this, ReattachItemsSource, JW.GetText(20698), 0);
                }
            }
        }




        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="aValue"></param>
        /// <param name="aIndex"></param>
        public void InsertData(IJwDataGridItem aValue, int aIndex = 0)
        {
            // A null aValue inserts nothing and simply returns, while the single-item AddData logs
            // an error for a null value. Apart from that, this follows the batch InsertData for
            // one item, with the same replacement of an existing key and the same index clamping.
            try
            {
                var _DataSource = new List<IJwDataGridItem>();

                if (aValue != null)
                {
                    var item = aValue;

                    if (item == null)
                    {
                        throw new Exception(JW.GetText(20632));
                    }

                    item.ProSelected = false;

                    if (this.itemsByKey.TryGetValue(item.GetKey(), out var previous))
                    {
                        // Only the displayed copy of the earlier item has to be removed; a single
                        // item cannot repeat within its own batch.
                        InvokeHelper.InvokeOnCheck(this, () => this.dataSource.Remove(previous), JW.GetText(20698), 0);
                    }
                    this.itemsByKey[item.GetKey()] = item;

                    if (this.MaxDisplay > 0)
                    {
                        if (_DataSource.Count < this.MaxDisplay)
                        {
                            _DataSource.Add(item);
                        }
                    }
                    else
                    {
                        _DataSource.Add(item);
                    }
                }

                if (_DataSource == null || _DataSource.Count == 0)
                {
                    return;
                }

                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    var index = Math.Max(aIndex, 0);

                    if (this.dataSource.Count >= index)
                    {
                        this.dataSource.InsertRange(index, _DataSource);
                    }
                    else
                    {
                        this.dataSource.InsertRange(this.dataSource.Count, _DataSource);
                    }

                }, JW.GetText(20698), 0);

                this.UpdateSelectionState();
                this.NotifyDataChanged();

            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(JW.GetText(20698), ex);
            }
            finally
            {
                if (base.ItemsSource == null)
                {
                    InvokeHelper.InvokeOnCheck(this, RestoreItemsSource, JW.GetText(20698), 0);
                }
            }


        }







        #region 刷新数据


        /// <summary>
        /// 刷新数据
        /// </summary>
        public void ToRefreshData()
        {
            // Queues a Reset load. Under Reset, SetDataSource keeps selectedKeys, deselectedKeys
            // and IsSelectedAll, so the current selection is applied to the refreshed rows.
            QueueLoad(JwDataGridConditionType.Reset);
        }

        #endregion 刷新数据
    }
}
