/*
 * Builds the column layout for the plan list grid. InitDataGrid asks GetColumnsConfig for the
 * columns and a locked-column count, then passes them to JwDataGrid_Plan.InitDataGrid with the
 * search cache and a descending sort on the editor column. GetColumnsConfig puts the local status
 * column first and the editor column second, then appends one column for each configured entry
 * that BPlan.DisplayColumn maps. Any exception during setup is logged under the page name and not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Edit;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls {
    public partial class PlanControl : MainControlContent {
        /// <summary>
        /// Used as the source tag when errors from this page are logged.
        /// </summary>
        private readonly string _pageName = "唯一标识-方案列表";
        private SearchCache _searchCache;

        private Action<List<SelectedIndex<long>>> _setLocalStart;
        private Action<long, string, EDeliveryMode> _setDelivery;

        private ExGridDataCondition _initExCondition;

        /// <summary>
        /// The columns that ColumnConfigHelper is asked to resolve for this page.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _needShowColumns = new List<ColumnConfigEnum>() {
            ColumnConfigEnum.PlanConfigurationType,  //投放类型
            ColumnConfigEnum.CreativeId, //创意ID
            ColumnConfigEnum.PlanDeliveryMethod,  //投放方式
            ColumnConfigEnum.CoverPrice,  //抢量价格
            ColumnConfigEnum.PlanFrequency,  //推送频次
            ColumnConfigEnum.CreateAt,  //同步时间
            ColumnConfigEnum.PlanDeliveryType,  //投放类型
            ColumnConfigEnum.Level,  //计划级别
            ColumnConfigEnum.PlanDeliveryTime,  //投放时段
            ColumnConfigEnum.PlanBudget,  //总预算
            ColumnConfigEnum.PlanDeliveryDateStart,  //投放周期开始时间
            ColumnConfigEnum.PlanDeliveryDateEnd,  //投放周期结束时间
            ColumnConfigEnum.PlanDeliveryDay,  //日均剩余预算
            ColumnConfigEnum.PlanDeliveryBudget,  //单日预算
            ColumnConfigEnum.PlanDeliveryPrice,  //投放价格
            ColumnConfigEnum.OptimizePriceType,  //优化价格
            ColumnConfigEnum.ExcludeCrowdPackage,  //排除人群包
            ColumnConfigEnum.PlanCustomerPackage,  //客户人群包
            ColumnConfigEnum.UploadPlatform,  //上传平台
            ColumnConfigEnum.PlanDeliveryArea,  //投放地区
            ColumnConfigEnum.PlanDeliveryAudience,  //投放受众
            ColumnConfigEnum.ProjectState,  //推送状态
            ColumnConfigEnum.JwStartDay,  //预计开机时间
            ColumnConfigEnum.ListState,  //列表状态  
            ColumnConfigEnum.OperatorContent,  //操作内容
            ColumnConfigEnum.OperatorPerson,  //操作人
            ColumnConfigEnum.OperatorTime,  //操作时间
            ColumnConfigEnum.Deleted,  //是否删除
            ColumnConfigEnum.DeletedTime,  //删除时间
            ColumnConfigEnum.DeletedPerson,  //删除人
            ColumnConfigEnum.PlanDeliveryAudienceDataShow,  //投放人群展示      
            ColumnConfigEnum.PlanRegionLocationPackage,  //地域包
            ColumnConfigEnum.PlanDeliveryMode,  //投放方式

        };

        /// <summary>
        /// Static, and rebuilt on each GetColumnsConfig call, so every instance sees the list from
        /// the most recent build.
        /// </summary>
        private static List<MSearchColumnType> _searchColumnType;

        private RoutedCommand _copyCommand;
        private RoutedCommand _copyNameCommand;
        private RoutedCommand _cutCommand;
        private RoutedCommand _pasteCommand;
        private RoutedCommand _deleteCommand;
        private RoutedCommand _deleteReAddCommand;
        private RoutedCommand _restoreCommand;
        private RoutedCommand _uploadCommand;
        private RoutedCommand _exportCommand;

        private MEditPriceItem _editPriceItem;
        private WordEditModel _wordEditModel;
        private List<long> _planIds;
        private object _syncRoot;

        private void InitDataGrid() {
            try {
                // The out value is the locked-column count computed in GetColumnsConfig, and it is
                // passed on as the grid's sortCol argument.
                var columns = GetColumnsConfig(out var sortCol);

                var sortTag = new ExGridDataSort(PlanEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Plan.InitDataGrid(_searchCache, columns, sortTag, sortCol, 120, 50, 2000);
            }
            catch (Exception err) {
                MainMetroApp.Logger.Error(_pageName, err);
            }
        }

        private List<ExGridDataColumn> GetColumnsConfig(out int lockColumnCount) {
            // The count returned here is replaced below by a base of 3 plus the configured fixed
            // columns.
            var columConfig = ColumnConfigHelper.GetColumnConfig(_needShowColumns, out lockColumnCount);

            var columns = new List<ExGridDataColumn>();
            _searchColumnType = new List<MSearchColumnType>();

            ExGridDataColumn localStatusColumn;
            MSearchColumnType localStatusColumSearchName;
            // Inserting at index 0 keeps local status as the leftmost data column. Its search type
            // is not added to _searchColumnType.
            CreateColumn(PlanEditor.LocalStatus, out localStatusColumn, out localStatusColumSearchName);
            if (localStatusColumn != null) {
                columns.Insert(0, localStatusColumn);
            }

            ExGridDataColumn editorColumn;
            MSearchColumnType editorColumSearchName;
            // The editor column comes right after local status and is the column the default
            // descending sort uses.
            CreateColumn(PlanEditor.EditorTag, out editorColumn, out editorColumSearchName);
            if (editorColumn != null) {
                columns.Add(editorColumn);
            }

            if (editorColumSearchName != null) {
                _searchColumnType.Add(editorColumSearchName);
            }

            //锁定的列base1
            lockColumnCount = 3;  //选项列(1) + 状态(2) + 操作者(3)

            //列配置的列
            foreach (var columnConfig in columConfig) {
                // Config names are lower-cased before lookup. Entries with no mapping are skipped
                // entirely, so they add no column, no search type and no locked count.
                if (Prilarix.HuiChuan.Bll.BPlan.DisplayColumn.TryGetValue(columnConfig.ColumnName.ToLower(), out var sqlColumn) == false) {
                    continue;
                }

                ExGridDataColumn column;
                MSearchColumnType columSearchName;
                // CreateColumn may return a null column or a null search type, and each is added
                // only when present.
                CreateColumn(sqlColumn, out column, out columSearchName);
                if (column != null) {
                    // The configured width overrides whatever width CreateColumn set.
                    column.Width = columnConfig.Width;
                    columns.Add(column);
                }

                if (columSearchName != null) {
                    _searchColumnType.Add(columSearchName);
                }

                // Each fixed entry widens the locked region, even when its column came back null.
                // For example, two fixed mapped entries give 3 + 2 = 5 locked columns.
                if (columnConfig.IsFixed) {
                    lockColumnCount++;
                }
            }

            // Order is local status, editor, then the mapped entries in the order
            // ColumnConfigHelper returned them.
            return columns;
        }
    }
}
