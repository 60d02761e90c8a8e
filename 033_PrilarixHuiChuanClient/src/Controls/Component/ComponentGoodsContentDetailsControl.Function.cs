/*
 * Turns grid and selection state into query inputs and key groups, and reports grid interactions
 * to tracking. GetSearchIndexes builds one SearchIndex per account chosen in the left tree,
 * attaches the grid's current Where, and copies the grid sort into _searchCache. Convert groups
 * selected SearchKeys by database index ID. The dialogs and managers in the other parts take the
 * selection as this grouped form, via GetSelectedIndexDic or Convert. The remaining helpers read
 * or refresh JwDataGrid_Content directly.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.Component
{

    /// <summary>
    /// 创意内容页面
    /// </summary>
    public partial class ComponentGoodsContentDetailsControl : MainControlContent
    {
        #region 代码呈现
        /// <summary>
        /// Grid数据搜索时需要调用此方法
        /// </summary>
        /// <returns></returns>
        private Prilarix.Data.V3.SearchIndex[] GetSearchIndexes(ExGridDataCondition a)
        {
            try
            {
                // Keeps the latest grid condition in _gridCondition.
                this._gridCondition = a;
                List<Prilarix.Data.V3.SearchIndex> l = new List<Prilarix.Data.V3.SearchIndex>();
                // Creates one index per account in SelectTreeItems, located through
                // DBKeyHelper.GetDBIndex. An empty tree selection produces an empty array.
                foreach (Prilarix.HuiChuan.Model.MLeftTreeFilter item in SelectTreeItems)
                {
                    Prilarix.Data.V3.SearchIndex i = new Prilarix.Data.V3.SearchIndex();
                    i.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (_gridCondition != null && _gridCondition.Where != null)
                    {
                        // Every account's index gets the same Where clause. When the condition or
                        // its Where is null, the index has no Where.
                        i.Where = _gridCondition.Where;
                    }
                    l.Add(i);

                    // ReportStatis is called with the component report statistics table and each
                    // account's database index, before the indexes are returned.
                    DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.ComponentReportStatis, i.Index);
                }
                // The sort is kept on the shared cache, not on each index.
                this._searchCache.Sort = a.Sort;
                return l.ToArray();
            }
            catch (Exception ex)
            {
                // Returns null on failure rather than a partial array.
                Log.Error("1.glgF验证Grid数据异常" + LanguageHelper.Besofficious, ex);
                return null;
            }
        }


        /// <summary>
        /// 获取本地数据库选中的ARG列的值
        /// </summary>
        /// <returns></returns>
        private List<QuaveNor.Ellanix.SelectedIndex<long>> GetSelectedIndexes()
        {
            List<QuaveNor.Ellanix.SelectedIndex<long>> keys = new List<QuaveNor.Ellanix.SelectedIndex<long>>();
            try
            {
                // Groups the selection by database ID and adds one SelectedIndex per database that
                // holds the row keys in that database.
                Dictionary<long, List<long>> dics = this.Convert(JwDataGrid_Content.GetSelectedKeys());
                foreach (var item in dics)
                {
                    keys.Add(new QuaveNor.Ellanix.SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                Log.Error("7.G4MD获取本地数据库选中的ARG列的值" + LanguageHelper.Besofficious, ex);
            }
            // If anything throws, the groups built so far are returned, which may be an empty
            // list.
            return keys;
        }

        #endregion

        #region 内部方法
        /// <summary>
        /// 当前Grid选中的数据发送改变
        /// </summary>
        private void Grid_SelectedKeysChanged(List<string> keys)
        {
            try
            {
                this.AutoEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                Log.Error("laY刷新数据异常", ex);
            }
        }


        /// <summary>
        /// 获取选中的行数
        /// </summary>
        /// <returns></returns>
        private int GetSelectedCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// 获取选中的行数据
        /// </summary>
        /// <returns></returns>
        private ComponentGoodsContentDetailsItem GetSelectedItem()
        {
            List<Prilarix.Data.V3.SearchKey> rows = this.JwDataGrid_Content.GetSelectedKeys();

            // An item comes back only when exactly one row is selected. With no selection or
            // several rows the result is null. It is also null if the key is not a
            // ComponentGoodsContentDetailsItem.
            if (rows == null || rows.Count != 1) return null;
            else return (object)rows[0] as ComponentGoodsContentDetailsItem;
        }

        private List<ComponentGoodsContentDetailsItem> GetSelectedItems()
        {
            List<Prilarix.Data.V3.SearchKey> rows = this.JwDataGrid_Content.GetSelectedKeys();
            List<ComponentGoodsContentDetailsItem> R = new List<ComponentGoodsContentDetailsItem>();
            // With no selection the result is null, not an empty list. Callers must check for
            // null.
            if (rows == null || rows.Count == 0) return null;
            else
            {
                foreach (var item in rows)
                {
                    R.Add((object)item as ComponentGoodsContentDetailsItem);
                }
                return R;
            }
        }

        /// <summary>
        /// 获取选中的行
        /// </summary>
        /// <returns></returns>
        private List<Prilarix.Data.V3.SearchKey> GetSelectedKeys()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// 拷贝选中的行  获取选中的行数
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetSelectedIndexDic()
        {
            List<Prilarix.Data.V3.SearchKey> _Keys = new List<Prilarix.Data.V3.SearchKey>();
            // The grid is read inside InvokeHelper.Invoke. This method is handed to dialogs and
            // command managers as the callback that fetches the current selection.
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_Content.GetSelectedKeys();
            });

            return Convert(_Keys);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID and keeps the first part of each key. For example, keys (db 3,
        /// 10), (db 3, 11) and (db 5, 7) give {3: [10, 11], 5: [7]}. Repeated keys are kept, and an
        /// empty input gives an empty dictionary.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<Prilarix.Data.V3.SearchKey> aKeys)
        {
            Dictionary<long, List<long>> aIndexs = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!aIndexs.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    aIndexs[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Key[0] must hold a boxed long, or this cast throws.
                aIndexs[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return aIndexs;
        }

        /// <summary>
        /// 初始化表格的列
        /// </summary>
        internal void ResetGridColumns()
        {
            try
            {
                int freezingCount;
                List<ExGridDataColumn> columnList = this.GetGridColumns(out freezingCount);
                // Swaps in the newly built column set while keeping the same search cache, then
                // reloads the data so the grid shows the new columns.
                this.JwDataGrid_Content.ResetColumn(this._searchCache, columnList, freezingCount);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error(LanguageHelper.InitDataGrid, ex);
            }
        }

        private void FreshControl()
        {
            this.JwDataGrid_Content.FreshChontrol();
        }
        #endregion

        #region 记录点击
        private void TrackTextSearch(object a)
        {
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 2001001, LanguageHelper.SearchTextName, LanguageHelper.Buttons);
        }
        private void TrackSortChanged(object a)
        {
            string customName = string.Empty;
            // When the argument is not a JwDataGridColumnSort, the tracked name is just the sort
            // label.
            if (a is Prilarix.Control.JwDataGridColumnSort)
                customName = ((Prilarix.Control.JwDataGridColumnSort)a).ColumnSortName;

            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 2003001, LanguageHelper.SortName + customName, LanguageHelper.Buttons);
        }
        private void TrackFilter(object a)
        {
            // Filter clicks are tracked only when the argument is an ExGridDataColumn. Anything
            // else is ignored.
            if (a is ExGridDataColumn column)
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Button, 2002001, LanguageHelper.TitleFilterName + column.ColumnName, LanguageHelper.Buttons);
        }
        #endregion
    }
}
