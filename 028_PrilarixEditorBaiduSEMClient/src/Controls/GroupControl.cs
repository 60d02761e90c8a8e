/*
 * Builds the group data grid's columns and initializes the grid. GetGridDataColumn reads the
 * column configuration for RequestColumn and maps it to grid columns. It puts a local-status
 * column and one display column at the front, then adds the configured columns in config order
 * with their configured widths. Along the way it refills the static SearchColumns, which all
 * instances share. InitDataGrid passes that column list and the fixed-column count to the grid
 * with a descending sort on GroupEditor.Tag, then hands Check_Editor to ThreadPoolHelper.Work.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;


namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        #region 属性定义

        /// <summary>
        /// Column set whose configuration (order, width, fixed flag) GetGridDataColumn requests
        /// from ColumnConfigHelper; a column absent here never reaches the grid through the config
        /// loop.
        /// </summary>
        private static readonly List<ColumnConfigEnum> RequestColumn = new List<ColumnConfigEnum>() {ColumnConfigEnum.WordOriginalUrl, ColumnConfigEnum.MobileWordOriginalUrl, ColumnConfigEnum.PlanQuery, ColumnConfigEnum.PlatformScene, ColumnConfigEnum.HourForCustom, ColumnConfigEnum.IsSyncPlanQuery, ColumnConfigEnum.StartTime, ColumnConfigEnum.EndTime, ColumnConfigEnum.SyncMethod, ColumnConfigEnum.MobileUrlSyncMethod, ColumnConfigEnum.UrlSyncMethod, ColumnConfigEnum.Price, ColumnConfigEnum.PriceSyncMethod, ColumnConfigEnum.GroupPriceRatio, ColumnConfigEnum.IsPriceSyncMethodQuery};

        /// <summary>
        /// Static, so it is shared by every GroupControl, and each GetGridDataColumn call replaces
        /// it with a new list.
        /// </summary>
        private static List<MSearchColumnType> SearchColumns;

        private static List<string> ColumnNameList;

        private readonly string _logPrefix;

        private SearchCache tableCache;

        public System.Action RefreshGrid;

        private Action<KeyValueItem> actionColor;

        private ExGridDataCondition gridCondition;

        /// <summary>
        /// 批量操作结束事件
        /// </summary>
        public System.Action Button_ActionAdd;
        
        private MEditPriceItem ShowPrice;
        public Func<List<QuaveNor.Ellanix.V4.Account.AccItem>> GetSelectAccount;
        public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AKeyWordAdd;

        private RoutedCommand copyCommand;
        private RoutedCommand copyNameCommand;
        private RoutedCommand cutCommand;
        private RoutedCommand pasteCommand;
        private RoutedCommand deleteCommand;
        private RoutedCommand restoreCommand;
        private RoutedCommand uploadCommand;
        private RoutedCommand exportCommand;
        private RoutedCommand selectAllCommand;

        private URLEditModel urlEditModel;

        private WordEditModel wordEditModel;

        #endregion


        /// <summary>
        /// 初始化数据表格
        /// </summary>
        private void InitDataGrid()
        {
            // Only exceptions raised while building columns or initializing the grid, or while
            // scheduling the work item, are caught here; the handler logs them under code 616 and
            // does not rethrow.
            try
            {
                int fixedCount;
                // Must run before InitDataGrid because it also yields fixedCount and repopulates
                // SearchColumns.
                var realColumns = GetGridDataColumn(out fixedCount);
                ExGridDataSort sortModel = new ExGridDataSort(GroupEditor.Tag, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Group.InitDataGrid(tableCache, realColumns, sortModel, fixedCount, 120, 50, 800);

                // Check_Editor is passed to ThreadPoolHelper.Work with a tag made of _logPrefix
                // followed by "300".
                ThreadPoolHelper.Work(() =>
                {
                    this.Check_Editor();
                }, _logPrefix+300.ToString());
            }
            catch (Exception ex)
            {
                this.Log().Error("ERR[" + 616 + "]", ex);
            }
            return;
        }

        private void Check_Editor()
        {
        }
        

        /// <summary>
        /// 依据列配置获取真实的数据表格数据列定义。
        /// </summary>
        /// <param name="fixedCount">固定列数量</param>
        /// <returns>排序后的返回数据表格支持的动态真实列定义</returns>
        private List<ExGridDataColumn> GetGridDataColumn(out int fixedCount)
        {
            var columnConfigList = ColumnConfigHelper.GetColumnConfig(RequestColumn, out var width);
            List<ExGridDataColumn> realColumns = new List<ExGridDataColumn>();
            // Search types are collected only from the config loop below; those of the two leading
            // columns are discarded.
            SearchColumns = new List<MSearchColumnType>();

            ExGridDataColumn exGridDataColumn;
            MSearchColumnType searchColumnType;
            ConvertGridDataColumn(Prilarix.Data.V3.Sem.GroupEditor.LocalStatus, out exGridDataColumn, out searchColumnType);
            if (exGridDataColumn != null)
            {
                // Index 0 keeps the local-status column ahead of every configured column.
                realColumns.Insert(0,(exGridDataColumn));
            }
            // The key comes from the helper call as it stands; when BGroup.DisplayColumn has no
            // entry for it, no second leading column is added.
            if (BGroup.DisplayColumn.TryGetValue(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11754), out var modelColumn))
            {
                ConvertGridDataColumn(modelColumn.Column, out var exGridDataColumn1, out var searchColumnType1);
                if (exGridDataColumn1 != null)
                {
                    realColumns.Insert(1, 
                        (exGridDataColumn1));
                }
            }
            // The count starts at 3 regardless of how many leading columns were inserted, and each
            // fixed configured column adds one; for example, two fixed config entries give 5.
            fixedCount = 3;
            //依据排序配置排序配置中的动态列。
            foreach (var columnConfig in columnConfigList)
            {
                // Config names are lowercased before lookup, so DisplayColumn keys are expected in
                // lowercase; entries with no match are skipped and are not counted as fixed even
                // when IsFixed is set.
                if (BGroup.DisplayColumn.TryGetValue(columnConfig.ColumnName.ToLower(), out var modelColumn1))
                {
                    ConvertGridDataColumn(modelColumn1.Column, out var exGridDataColumn1, out var searchColumnType1);
                    if (exGridDataColumn1 != null)
                    {
                        // The configured width replaces whatever width ConvertGridDataColumn
                        // assigned.
                        exGridDataColumn1.Width = columnConfig.Width;
                        realColumns.Add(exGridDataColumn1);
                    }
                    if (searchColumnType1 != null)
                    {
                        SearchColumns.Add(searchColumnType1);
                    }
                    if (columnConfig.IsFixed)
                    {
                        fixedCount += 1;
                    }
                }
            }
            return realColumns;
        }
    }
}
