// The members PlanControl's pieces call and none of them declares, written from their callers: the
// toolbar, menu and hotkey handlers that .InitEvents wires hand on to the handlers of .FormatValues/.Buttons that do the same
// job with the command managers (CopyManager, DeleteManager, RestoreManager, ModuleWordEdit...); the
// grid and editor delegates hand on to the selection and search-index methods beside them; the
// hidden-named fields are the ones the pieces share (cache, last grid condition, hotkey commands,
// the plan-name click event, the last bid and word-edit values); MainControl's RefreshColumn.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.SeniorEditor;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {
        // value chosen: the screen's own name, so that the plan grid's saved searches stay apart
        private string FrameMenuTag => nameof(PlanControl);

        // value chosen: the plan's long word-list columns, whose search field gets the wider size
        private static readonly List<string> _warpLines = new List<string> { "negativewords", "exactnegativewords" };

        /// <summary> The plan grid's cache (account id, plan id), built in the constructor. </summary>
        private SearchCache _planSearchCache;

        /// <summary> The grid's last condition, kept by GetSearchIndexs for export and selection. </summary>
        private ExGridDataCondition _lastCondition;

        /// <summary> The handlers of ClickPlanNameEvent. </summary>
        private Action<KeyValueItem> _clickPlanNameHandlers;

        /// <summary> The last bid given in the bid popup. </summary>
        private MEditPriceItem _lastPrice;

        /// <summary> The word-edit popup's last value, handed back to it the next time. </summary>
        private WordEditModel _lastWordEdit;

        /// <summary> The advanced-search templates' key (a hidden text). </summary>
        private readonly string MOfEsK6ARw = "#" + nameof(MOfEsK6ARw);

        /// <summary> The advanced-search columns: the search types of the grid's configured columns. </summary>
        private List<MSearchColumnType> _advSearchColumns => ColumnConfig_PriceType ?? new List<MSearchColumnType>();

        // The hotkey commands: select all, add, batch add, delete and re-add, delete, restore, copy, paste, cut.
        private static readonly RoutedCommand _selectAllCommand = new RoutedCommand();
        private static readonly RoutedCommand _addCommand = new RoutedCommand();
        private static readonly RoutedCommand _batchAddCommand = new RoutedCommand();
        private static readonly RoutedCommand _deleteReAddCommand = new RoutedCommand();
        private static readonly RoutedCommand _deleteCommand = new RoutedCommand();
        private static readonly RoutedCommand _restoreCommand = new RoutedCommand();
        private static readonly RoutedCommand _copyCommand = new RoutedCommand();
        private static readonly RoutedCommand _pasteCommand = new RoutedCommand();
        private static readonly RoutedCommand _cutCommand = new RoutedCommand();

        // The selection delegates CopyManager and ModuleWordEdit take (as btnCopy_Click passes them).
        private List<SearchKey> GetPlanSearchKeys() => GetSelectedKeys();
        private Dictionary<long, List<long>> GetKeysByAccount(List<SearchKey> keys) => GetDic(keys);
        private GetExSelectedModel GetPlanSelectedModel() => GetSelctedModel();
        private void RefreshAfterWordEdit() => DataGridRefresh();
        private void RefreshGridCallback() => DataGridRefresh();

        /// <summary>
        /// The step the constructor takes once the cache stands (where 030's PlanControl builds its
        /// grid; the hotkeys are bound in InitControlEvent): the grid set up on the cache, as
        /// InitDataGrid_Plan does.
        /// </summary>
        private void InitHotKey()
        {
            VCachePlan = _planSearchCache;
            InitDataGrid_Plan();
        }

        /// <summary> InitDataGrid_Plan's follow-up: the grid loads its first data. </summary>
        private void CallUIOutSearch(object key)
        {
            DataGridRefresh();
        }

        private void GetSqlColumnExGridDataColumn(SqlColumn col, out ExGridDataColumn gridCol, out MSearchColumnType searchCol) => GetColumn(col, out gridCol, out searchCol);

        private List<ExGridDataColumn> Colunms(out int columnIndex) => ExeDataGridColumn(out columnIndex);

        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition) => GetSearchIndexs(condition);

        private Dictionary<long, List<long>> GetSelectedDic(List<SearchKey> keys) => GetDic(keys);

        private WhereBuilder plan_scheduletarget(SqlColumn column, MSearchFilter filter) => BuildScheduleWhere(column, filter);

        private object LookupName(Column column, object value, int device) => FormatColumnValue(column, value, device);

        /// <summary> MainControl's re-fill after the column settings change. </summary>
        public void RefreshColumn() => SetTable();

        #region 表格与编辑区

        private SearchIndex[] JwDataGrid_Plan_GetSearchIndex(ExGridDataCondition condition) => GetSearchIndexs(condition);

        private void PlanEdit_RefreshGridData() => JwDataGrid_Plan.ToRefreshData();

        private int PlanEdit_GetSelectedCount() => GetSelectedCount();

        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> PlanEdit_GetSelectedKey() => GetSelectedIndexes();

        private GetExSelectedModel PlanEdit_GetExSelectedKey() => GetSelctedModel();

        private void JwDataGrid_Plan_SelectedKeysChanged(List<string> keys) => LoadPlanEdit(keys);

        private void JwDataGrid_Plan_MouseDoubleClick(object sender, MouseButtonEventArgs e) => Grid_MouseDoubleClick(sender, e);

        private void JwDataGrid_Plan_ColumnHeaderChanged()
        {
            ThreadHelper.Pool(() =>
            {
                Common.ModuleManager.Instance.SetColumnHeaderColor(ColumnConfigEnum.PlanName, JwDataGrid_Plan.Columns);
            }, "");
        }

        private void JwDataGrid_Plan_TrackingFilterEvent(object sender) => TrackColumnClick(sender);

        private void JwDataGrid_Plan_TrackingSortChangedEvent(object sender) => TrackSortClick(sender);

        private void JwDataGrid_Plan_TrackingTextSearchEvent(object sender) => TrackClick(sender);

        /// <summary> The advanced search applied: the grid reloads with it. </summary>
        private void JwDataGrid_Plan_UpdateExGridData() => JwDataGrid_Plan.ToRefreshData();

        /// <summary> The bid popup's price on a row: the grid shows the row again. </summary>
        private void GridDataModify(PlanItem item, string name, object value)
        {
            InvokeHelper.BeginInvoke(() => JwDataGrid_Plan.FreshChontrol());
        }

        #endregion

        #region 高级搜索

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e) => AdvSearchTemplate_Click(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e) => AdvSearchNew(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            TemplateDelete_Click(sender, e);
            _AdvSearch_Load();
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e) => AdvSearch(sender, e);

        /// <summary> The saved templates, read on a pool thread and shown in the box (as AccountControl). </summary>
        private void _AdvSearch_Load()
        {
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(MOfEsK6ARw, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }

        #endregion

        #region 工具栏与菜单

        private void JwButtonBoxItem_Edit_Click(object sender, RoutedEventArgs e) => WordEdit_Click(sender, e);

        private void Upload_Click(object sender, RoutedEventArgs e) => Plan_Local_Click(sender, e);

        private void Button_Add_Click(object sender, RoutedEventArgs e) => BtnAdd_Click(sender, e);

        private void BatchAdd_Click(object sender, RoutedEventArgs e) => BatchBid_Click(sender, e);

        private void Delete_Click(object sender, RoutedEventArgs e) => btnDeleSubject_Click(sender, e);

        private void DeleteReAdd_Click(object sender, RoutedEventArgs e) => btnDeleReUpload_Click(sender, e);

        private void Restore_Click(object sender, RoutedEventArgs e) => btnRestore_Click(sender, e);

        private void Menu_Copy_Click(object sender, RoutedEventArgs e) => btnCopy_Click(sender, e);

        private void Menu_Cut_Click(object sender, RoutedEventArgs e) => Cut_Click(sender, e);

        /// <summary> The plan grid's export (its other version, on another data layer, is PlanControl.Export.cs): the client's grid export with the plan screen's column texts. </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e) => Common.ExportHelpers.Export(JwDataGrid_Plan, "计划", (row, column) => LookupName((Column)column, row[column].Value, 0));

        /// <summary> Paste: the copied plans into the accounts chosen in the batch-copy popup. </summary>
        private void PasteParameter_Click(object sender, RoutedEventArgs e) => BtnBatchCopy_Click(sender, e);

        /// <summary> The plan names of the selection to the clipboard (CopyManager's name-only copy). </summary>
        private void CopyName_Click(object sender, RoutedEventArgs e)
        {
            int count = JwDataGrid_Plan.SelectedCount;
            if (count == 0)
            {
                return;
            }
            CommandManager.CopyManager.CopyPlan(GetSelectedKeys, GetDic, count, true);
        }

        /// <summary> The plans with local errors or duplicate names (the local-status search's first state). </summary>
        private void Error_Click(object sender, RoutedEventArgs e)
        {
            var filter = new MSearchFilter();
            filter.FilterItem = new MSearchFilterItem(SearchColumnValueType.Int);
            filter.FilterItem.ValueList = new List<object> { 0 };
            WhereBuilder where = BuildLocalStatusWhere(Sem.PlanEditor.LocalStatus, filter);
            JwDataGrid_Plan.SetFilterCustomWhere("Error", "错误", where);
            JwDataGrid_Plan.ToRefreshData();
        }

        #endregion
    }
}
