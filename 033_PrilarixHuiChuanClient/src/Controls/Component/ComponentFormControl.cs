/*
 * Hosts the component-form page. It shows a WPF grid of component editor rows joined to their
 * component list, account and report statistics, along with an editor panel, saved advanced-search
 * templates and batch actions over the selected rows. The grid pulls data through two callbacks
 * wired in InitControl, and both go through dtGrid_GetSearchIndex. That method turns the left-tree
 * account selection and the grid's filter condition into one SearchIndex per account database for
 * the shared SearchCache. Column setup in _ViewColumns and _SpecialColumn also refills the static
 * _DynamicSearchColumns list that the advanced-search dialogs read. Editor changes find their
 * target column through _ColumnList, which SetInput builds lazily, and batch buttons pass
 * selection callbacks such as GetSelectIndex and Convert to shared managers before refreshing
 * through RefreshData or RefreshSelected.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentFormControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentFormControl : MainControlContent
    {
        #region GridView列信息
        /// <summary>
        /// Default grid columns handed to ColumnConfigHelper.GetColumnConfig. An entry returned
        /// from there is shown only if its lowercased name is a key of
        /// BComponentForm.DisplayColumn.
        /// </summary>
        readonly static List<ColumnConfigEnum> DIDGRIDCOLUMNS = new List<ColumnConfigEnum>() {
            ColumnConfigEnum.ComponentForm,
            ColumnConfigEnum.AccountName,
            ColumnConfigEnum.ComponentFSize,
            ColumnConfigEnum.ComponentStatus,
            ColumnConfigEnum.ReportDataCost,
            ColumnConfigEnum.ReportClick,
            ColumnConfigEnum.ReportOrder,
            ColumnConfigEnum.ComponentPause,
              };
        /// <summary>
        /// 动态查询条件类型
        /// </summary>
        static List<MSearchColumnType> _DynamicSearchColumns = new List<MSearchColumnType>();
        #endregion


        /// <summary>
        /// Key under which this page's advanced-search templates are loaded and saved per user. It
        /// is also prefixed to some log messages and to the plan filter key.
        /// </summary>
        private readonly string UniqueName = InitHelper.ComponentFormUniqueName;
        #region 成员
        /// <summary>
        /// 显示的列
        /// </summary>
        private Dictionary<string, SqlColumn> _ColumnList;
        /// <summary>
        /// 缓存
        /// </summary>
        private SearchCache cache;
        /// <summary>
        /// 数据条件
        /// </summary>
        private ExGridDataCondition mExGridDataCondition;
        /// <summary>
        /// 素材类型
        /// </summary>
        private ELocalMateriayType data_type = ELocalMateriayType.Component;
        #endregion

        #region 初始化

        public ComponentFormControl()
        {
            // Starts with no tree selection, so dtGrid_GetSearchIndex yields an empty index array
            // until the left tree supplies accounts.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The cache runs the joined query from GetSearchCommand and identifies rows by
            // component ID plus account ID. It must exist before InitControl wires the grid's
            // LoadData to it.
            cache = new SearchCache(GetSearchCommand(), new Column[] { HuiChuanTables.ComponentFormEditor.ComponentID, HuiChuanTables.Account.AccountId });
            // Wiring comes after InitializeComponent because it attaches handlers to the named
            // controls the XAML creates.
            InitControl();
        }

        /// <summary>
        /// 绑定控件事件
        /// </summary>
        private void InitControl()
        {
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += JwButtonBoxItem_Export_Click;
            ButtonItem_Delete.Click += ComponentForm_Delete_Click;
            ButtonItem_DeleteReAdd.Click += ComponentForm_DeleteReAdd_Click;
            Button_Restore.Click += ComponentRestore_Click;
            Button_Copy.Click += ComponentBatchCopy_Click;
            Button_Paste.Click += ComponentBatchPaste_Click;
            Button_Cut.Click += ComponentBatchCut_Click;
            ButtonItem_WordEdit.Click += ComponentWordEdit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;
            // Both grid callbacks route through dtGrid_GetSearchIndex. Every load therefore also
            // stores the latest condition and copies its sort into the cache before rows are
            // fetched.
            JwDataGrid_Content.GetSearchIndex = condition => dtGrid_GetSearchIndex(condition);
            JwDataGrid_Content.LoadData = condition => cache.GetIndexs<ComponentFormItem>(dtGrid_GetSearchIndex(condition));
            JwDataGrid_Content.SearchWatermark = InitHelper.ComponentSearchWatermark;
            JwDataGrid_Content.SearchUnique = InitHelper.SearchUniquePrefix + 307.ToString();
            // Selection changes reload the editor panel with the selected keys. The three tracking
            // events below only send usage clicks.
            JwDataGrid_Content.SelectedKeysChanged += dtGrid_SelectedKeysChanged;
            JwDataGrid_Content.TrackingFilterEvent += dtGrid_TrackingFilterEvent;
            JwDataGrid_Content.TrackingSortChangedEvent += dtGrid_TrackingSortChangedEvent;
            JwDataGrid_Content.TrackingTextSearchEvent += jwSearch_TrackingSearchEvent;
            JwComboBoxSearch_AdvSearch.SelectedValuePath = InitHelper.AdvSearchValuePath;
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = InitHelper.AdvSearchDisplayPath;
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearchItem_MouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += btAdvSearchAdd_Click;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += btAdvSearchDelete_Click;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += btAdvSearchEdit_Click;
            // Template loading runs on a worker thread, so the drop-down fills asynchronously
            // after construction.
            LoadSearchTemplates();
            this.AutoEdit.SetControl(ELocalMateriayType.Component);
            this.AutoEdit.ChangedEvent += autoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += autoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += SetAutoEditColumn;
            this.AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            // Loads the editor with no selection so it starts empty.
            this.AutoEdit.LoadData(null);
        }

        /// <summary>
        /// 查询语句
        /// </summary>
        private Command GetSearchCommand()
        {
            // Selects the display columns from the editor table. The two inner joins drop editor
            // rows whose component or account row is missing. The left join keeps components with
            // no report statistics, leaving those columns null.
            Command command = HuiChuanTables.ComponentFormEditor.Select(BComponentForm.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuanTables.ComponentList, new ColumnPair(HuiChuanTables.ComponentFormEditor.ComponentID, HuiChuanTables.ComponentList.ComponentId));
            command.InnerJoin(HuiChuanTables.Account, new ColumnPair(HuiChuanTables.ComponentList.AccountId, HuiChuanTables.Account.AccountId));
            command.LeftJoin(HuiChuanTables.ComponentReportStatis, new ColumnPair(HuiChuanTables.ComponentList.ComponentId, HuiChuanTables.ComponentReportStatis.ComponentId));
            return command;
        }

        #endregion

        #region 列表列初始化

        /// <summary>
        /// 初始表格列
        /// </summary>
        public void InitGridColoumn()
        {
            // A failure is logged and leaves the grid uninitialised instead of throwing to the
            // caller.
            try
            {
                // _ViewColumns supplies both the column list and the frozen-column count, and it
                // also replaces the static search types.
                var columns = _ViewColumns(out var _index);
                // Rows are ordered by EditorTag, descending, by default.
                ExGridDataSort sort = new ExGridDataSort(HuiChuanTables.ComponentFormEditor.EditorTag, ListSortDirection.Descending);
                this.JwDataGrid_Content.InitDataGrid(cache, columns, sort, _index, 100, 50, 2000);
            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.InitGridColumnError, e);
            }
        }
        /// <summary>
        /// 获取GridView列
        /// </summary>
        /// <returns></returns>
        List<ExGridDataColumn> _ViewColumns(out int index)
        {
            // The out index written by the config helper is reassigned further down, so only the
            // returned column configs are used from this call.
            var column_config = ColumnConfigHelper.GetColumnConfig(DIDGRIDCOLUMNS, out index);
            var columns = new List<ExGridDataColumn>();
            // The list is replaced rather than cleared. Because it is static, every instance of
            // the page sees the search types from the most recent rebuild.
            _DynamicSearchColumns = new List<MSearchColumnType>();

            // The local-status column is inserted at position 0 and the editor-tag column at
            // position 1, so these two precede every configured column.
            _SpecialColumn(HuiChuanTables.ComponentFormEditor.LocalStatus, out ExGridDataColumn fristColumn, out MSearchColumnType LocalFilter);
            if (fristColumn != null)
                columns.Insert(0, fristColumn);
            if (LocalFilter != null)
                _DynamicSearchColumns.Add(LocalFilter);

            _SpecialColumn(HuiChuanTables.ComponentFormEditor.EditorTag, out ExGridDataColumn localColumn, out MSearchColumnType LocalColumnTypeFilter);
            if (localColumn != null)
                columns.Insert(1, localColumn);
            if (LocalColumnTypeFilter != null)
                _DynamicSearchColumns.Add(LocalColumnTypeFilter);

            // Frozen-column count. It starts at 3 and grows by one for each configured column that
            // is marked IsFixed and found in DisplayColumn; for example, two such fixed columns
            // give 5.
            index = 3;
            foreach (var item in column_config)
            {
                // DisplayColumn is looked up by lowercased name. A config entry with no match is
                // skipped entirely and adds neither a grid column nor a search type.
                if (BComponentForm.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column))
                {
                    _SpecialColumn(column, out ExGridDataColumn ctcolumn, out MSearchColumnType CTtypeFilter);
                    if (ctcolumn != null)
                    {

                        // The configured width replaces whatever width _SpecialColumn chose.
                        ctcolumn.Width = item.Width;
                        columns.Add(ctcolumn);
                    }
                    if (CTtypeFilter != null)
                        _DynamicSearchColumns.Add(CTtypeFilter);
                    // The count grows even when _SpecialColumn failed and returned no grid column.
                    if (item.IsFixed)
                        index++;
                }
            }
            return columns;
        }
        /// <summary>
        /// 特殊的表头添加
        /// </summary>
        /// <param name="EContentName"></param>
        /// <param name="gExGridDataColumn"></param>
        private void _SpecialColumn(SqlColumn EContentName, out ExGridDataColumn gExGridDataColumn, out MSearchColumnType MSearchColumnType)
        {
            // Maps one column to its grid column and, for most kinds, to a matching
            // advanced-search type. Both outs are null after an exception or when a branch does
            // not set them, so callers check each one for null.
            try
            {
                gExGridDataColumn = null;
                MSearchColumnType = null;
                // The name is matched in lowercase, so a case constant can only match if it is
                // itself lowercase.
                string columnName = EContentName.Name.ToLower();
                switch (columnName)
                {
                    case InitHelper.ErrorColumnName:
                        {
                            DataTemplate _tempalte = null;
                            // The cell template lives in this control's XAML resources, so it is
                            // read through InvokeHelper.Invoke at Normal priority on the control's
                            // dispatcher.
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (this.Resources[InitHelper.ErrorTemplateKey] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            // Filters through error_CustomWhere as its custom where builder. No
                            // search type is set, so this column cannot be chosen in advanced
                            // search.
                            gExGridDataColumn = new ExGridDataColumn(EContentName.Name, EContentName, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.素材, CommonFilterHelper.ErrorFilter, error_CustomWhere), null, 30);
                            break;
                        }
                    case InitHelper.EditorTagColumnName:
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (this.Resources[InitHelper.TagTemplateKey] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            // Uses the same template lookup as the error column, filtered with
                            // CommonFilterHelper.TagFilter and no custom where. No search type is
                            // produced.
                            gExGridDataColumn = new ExGridDataColumn(EContentName.Name, EContentName, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.素材, CommonFilterHelper.TagFilter, null), null, 30);
                            break;
                        }
                    case InitHelper.TextColumn1:
                    case InitHelper.TextColumn2:
                    case InitHelper.TextColumn3:
                    case InitHelper.TextColumn4:
                    case InitHelper.TextColumn5:
                    case InitHelper.TextColumn6:
                    case InitHelper.TextColumn7:
                        {
                            // Plain text columns get a text filter and a Value-kind search type
                            // with empty title and extra text.
                            gExGridDataColumn = new ExGridDataColumn(EContentName, false, true, new ExGridDataFilterText(null), null);
                            MSearchColumnType = new MSearchColumnType(EContentName, FilterEnum.Value, null, string.Empty, string.Empty);
                            break;
                        }
                    case InitHelper.ComponentTextColumn1:
                    case InitHelper.ComponentTextColumn2:
                    case InitHelper.ComponentTextColumn3:
                    case InitHelper.ComponentTextColumn4:
                    case InitHelper.ComponentTextColumn5:
                        {
                            // The component text columns are treated exactly like the plain text
                            // columns above.
                            gExGridDataColumn = new ExGridDataColumn(EContentName, false, true, new ExGridDataFilterText(null), null);
                            MSearchColumnType = new MSearchColumnType(EContentName, FilterEnum.Value, null, string.Empty, string.Empty);
                            break;
                        }
                    case InitHelper.JoinPlanColumnName:
                        {
                            // Uses the join-plan template kind from ExTemplateType together with a
                            // text filter.
                            gExGridDataColumn = new ExGridDataColumn(EContentName, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.加入计划);
                            MSearchColumnType = new MSearchColumnType(EContentName, FilterEnum.Value, null, string.Empty, string.Empty);
                            break;
                        }
                    case InitHelper.BindLevelColumnName:
                        {
                            // The bind-level filter and the search type both list the values from
                            // EnumFilterManager.BindLevel(), which is called once for each.
                            gExGridDataColumn = new ExGridDataColumn(EContentName, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel(), null), null);
                            MSearchColumnType = new MSearchColumnType(EContentName, FilterEnum.Enum, EnumFilterManager.BindLevel(), string.Empty, string.Empty);
                            break;
                        }
                    case InitHelper.PauseColumnName:
                        {
                            // The pause and status columns below follow the same enum pattern as
                            // bind level, each with its own value source.
                            gExGridDataColumn = new ExGridDataColumn(EContentName, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null), null);
                            MSearchColumnType = new MSearchColumnType(EContentName, FilterEnum.Enum, EnumFilterManager.Pause, string.Empty, string.Empty);
                            break;
                        }
                    case InitHelper.StatusColumnName:
                        {
                            gExGridDataColumn = new ExGridDataColumn(EContentName, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus(), null), null);
                            MSearchColumnType = new MSearchColumnType(EContentName, FilterEnum.Enum, EnumFilterManager.ComponentStatus(), string.Empty, string.Empty);
                            break;
                        }
                    default:
                        {
                            // Any other column is treated as numeric and gets a digit filter and a
                            // Digit search type. Its title gains the suffix for the first matching
                            // name ending, checked in order 1, 2, 3.
                            string title = EContentName.Title;
                            if (EContentName.Name.EndsWith(InitHelper.ColumnSuffix1))
                                title = title + InitHelper.TitleSuffix1;
                            else if (EContentName.Name.EndsWith(InitHelper.ColumnSuffix2))
                                title = title + InitHelper.TitleSuffix2;
                            else if (EContentName.Name.EndsWith(InitHelper.ColumnSuffix3))
                                title = title + InitHelper.TitleSuffix3;
                            gExGridDataColumn = new ExGridDataColumn(EContentName, title, false, true, new ExGridDataFilterDigit(null), null);
                            MSearchColumnType = new MSearchColumnType(EContentName, FilterEnum.Digit, null, title, string.Empty);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // Reassigned because C# requires out parameters to be set on every exit path,
                // including this catch.
                gExGridDataColumn = null;
                MSearchColumnType = null;
                LogHelper.Error(InitHelper.SpecialColumnError, e);
            }
        }

        /// <summary>
        /// 初始化高级查询的列
        /// </summary>
        private void InitDynamicSearchColumns()
        {
            try
            {
                // Rebuilds the static search list from BIdea.DisplayColumn, keeping only columns
                // for which _SpecialColumn returns a search type. The grid columns produced here
                // are discarded.
                _DynamicSearchColumns = new List<MSearchColumnType>();
                foreach (var item in BIdea.DisplayColumn)
                {
                    _SpecialColumn(item.Value, out ExGridDataColumn column, out MSearchColumnType searchColumn);
                    if (searchColumn != null)
                        _DynamicSearchColumns.Add(searchColumn);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.InitSearchColumnError, e);
            }
        }
        #endregion
        #region 过滤器

        /// <summary>
        /// Overload used as the error column's custom filter. It forwards the filter's item to the
        /// item-based overload.
        /// </summary>
        private WhereBuilder error_CustomWhere(SqlColumn column, MSearchFilter filter)
        {
            var filterItem = filter.FilterItem;
            return error_CustomWhere(column, filterItem);
        }

        /// <summary>
        /// Builds the error column's where clause from the chosen values. With two values, the
        /// clause matches rows both with and without an error status, so nothing is excluded. With
        /// one value, 0 keeps rows whose LocalStatus is non-empty, not the normal value and not
        /// null, while 1 keeps rows that are empty, normal or null. For example, ValueList {"1"}
        /// gives selIndex 1 and adds the second clause.
        /// </summary>
        private WhereBuilder error_CustomWhere(SqlColumn column, MSearchFilterItem filterItem)
        {
            WhereBuilder where = new WhereBuilder();
            WhereBuilder contain = new WhereBuilder();
            try
            {
                // The default of 0 means a null or empty ValueList falls through to the error-rows
                // clause.
                int? selIndex = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    WhereBuilder hasStatus = (HuiChuanTables.ComponentFormEditor.LocalStatus != "") & (HuiChuanTables.ComponentFormEditor.LocalStatus != InitHelper.LocalStatusNormal) & (HuiChuanTables.ComponentFormEditor.LocalStatus != new Value(null));
                    contain = ((HuiChuanTables.ComponentFormEditor.LocalStatus == "") | (HuiChuanTables.ComponentFormEditor.LocalStatus == InitHelper.LocalStatusNormal) | (HuiChuanTables.ComponentFormEditor.LocalStatus == new Value(null)));

                    where = (hasStatus | contain);
                    // Null skips both single-choice branches below, so the combined clause stands
                    // alone.
                    selIndex = null;
                }

                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    // Converted with 0 as the fallback. Any value other than 0 or 1 adds no clause
                    // and leaves an empty where.
                    selIndex = MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                if (selIndex == 0)
                {
                    where.And((HuiChuanTables.ComponentFormEditor.LocalStatus != "") & (HuiChuanTables.ComponentFormEditor.LocalStatus != InitHelper.LocalStatusNormal) & (HuiChuanTables.ComponentFormEditor.LocalStatus != new Value(null)));

                }
                if (selIndex == 1)
                {
                    where.And(((HuiChuanTables.ComponentFormEditor.LocalStatus == "") | (HuiChuanTables.ComponentFormEditor.LocalStatus == InitHelper.LocalStatusNormal) | (HuiChuanTables.ComponentFormEditor.LocalStatus == new Value(null))));

                }

                return where;
            }
            catch (Exception e)
            {
                // On failure, the clause built so far is returned rather than null.
                LogHelper.Error(InitHelper.ErrorFilterWhereError, e);
                return where;
            }
        }
        #endregion

        #region 数据查询条件
        /// <summary>
        /// Turns the tree selection into one SearchIndex per selected account. Each index is
        /// resolved through DBKeyHelper.GetDBIndex and carries the same grid where clause; for
        /// example, three selected accounts give three indexes sharing one where.
        /// </summary>
        private SearchIndex[] dtGrid_GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                // The latest condition is kept in a field so it outlives this call.
                mExGridDataCondition = condition;
                List<SearchIndex> indexs = new List<SearchIndex>();
                foreach (MLeftTreeFilter itemId in this.SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(itemId.accId);
                    // A null condition or a null where leaves that index unfiltered.
                    if (mExGridDataCondition != null && mExGridDataCondition.Where != null)
                    {
                        searchIndex.Where = mExGridDataCondition.Where;
                    }
                    indexs.Add(searchIndex);
                    // DBKeyHelper.ReportStatis is called with the report statistics table for each
                    // account's database index before the array is returned.
                    DBKeyHelper.ReportStatis(HuiChuanTables.ComponentReportStatis, searchIndex.Index);
                }
                // The grid's sort is copied onto the shared cache so that GetIndexs orders rows
                // the same way the grid does.
                this.cache.Sort = condition.Sort;
                return indexs.ToArray();
            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.GetSearchIndexError, e);
            }
            // Null is returned only after a logged exception. An empty tree selection returns an
            // empty array instead.
            return null;
        }
        #endregion

        #region 共用
        /// <summary>
        /// Wraps the grouped selection from Convert into SelectedIndex&lt;long&gt; entries, one per
        /// database index. On error, the entries built so far are returned. This is the selection
        /// callback passed to EditManager.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedKeys()
        {
            List<SelectedIndex<long>> selectedKeys = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in Convert(this.JwDataGrid_Content.GetSelectedKeys()))
                {
                    selectedKeys.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.GetSelectedKeysError, e);
            }
            return selectedKeys;
        }

        private void dtGrid_SelectedKeysChanged(List<string> item)
        {
            try
            {
                // Forwards the selected key strings to the editor panel. An exception is logged
                // and the panel keeps its previous content.
                AutoEdit.LoadData(item);
            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.SelectedKeysChangedError, e);
            }
        }

        /// <summary>
        /// Selection count as kept by the grid. It is used by the batch buttons and passed as a
        /// callback to EditManager.
        /// </summary>
        private int GetSelectCount()
        {
            return this.JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// Returns null unless exactly one key is selected. The key is cast through object with as,
        /// so the result is also null when the key is not a ComponentFormItem.
        /// </summary>
        private ComponentFormItem GetSelectItem()
        {
            var selectedItem = this.JwDataGrid_Content.GetSelectedKeys();
            if (selectedItem == null || selectedItem.Count != 1)
            {
                return null;
            }
            return (object)selectedItem[0] as ComponentFormItem;
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is selected. Keys that are not
        /// ComponentFormItem become null entries in the list.
        /// </summary>
        private List<ComponentFormItem> GetSelectItems()
        {
            var selectedItem = this.JwDataGrid_Content.GetSelectedKeys();
            var list = new List<ComponentFormItem>();
            if (selectedItem == null || selectedItem.Count == 0)
            {
                return null;
            }
            foreach (var item in selectedItem)
            {
                list.Add((object)item as ComponentFormItem);
            }
            return list;
        }

        /// <summary>
        /// Raw selected keys, read without dispatcher marshalling. This method is handed to
        /// CopyManager as a callback.
        /// </summary>
        private List<SearchKey> GetSelectSearchKeys()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// Reads the selection through InvokeHelper.Invoke at Normal priority before grouping it.
        /// This is the selection callback given to the upload, word-edit, bind-type, restore and
        /// delete dialogs.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectIndex()
        {
            var _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_Content.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups selected keys by database index ID, taking the first key part as the row ID. For
        /// example, keys (db 5, 10), (db 5, 11) and (db 7, 3) give {5: [10, 11], 7: [3]}. The first
        /// key part must be a boxed long, because unboxing any other type throws
        /// InvalidCastException. An empty list gives an empty dictionary.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> DbIndexes = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!DbIndexes.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    DbIndexes[aKeys[i].DBIndex.ID] = new List<long>();
                }
                DbIndexes[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return DbIndexes;
        }
        #endregion

        #region 刷新高级查询的列

        /// <summary>
        /// Rebuilds columns and search types after a column-config change, resets the grid columns
        /// against the same cache, then reloads the data.
        /// </summary>
        internal void RefreshColumn()
        {
            try
            {
                var columns = _ViewColumns(out var _index);
                this.JwDataGrid_Content.ResetColumn(cache, columns, _index);

                RefreshData();
            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.RefreshColumnError, e);
            }
        }

        #endregion

        #region 基础方法实现

        /// <summary>
        /// Redraws the grid through FreshChontrol; used after components are added.
        /// </summary>
        private void dtGrid_FreshChontrolEvent()
        {
            this.JwDataGrid_Content.FreshChontrol();
        }


        private void jwSearch_TrackingSearchEvent(object arg)
        {
            // Sends a usage click for a text search. The event argument is not used.
            TrackingManager.ClickAsync(ETrackCode.ComponentForm, 2001001L, InitHelper.SearchTrackName, InitHelper.ComponentFormName);
        }

        private void dtGrid_TrackingSortChangedEvent(object obj)
        {
            // Stays empty when the argument is not a JwDataGridColumnSort, so the tracked name is
            // then just the prefix and suffix.
            var SortName = string.Empty;
            if (obj is JwDataGridColumnSort sort)
            {
                SortName = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.ComponentForm, 2003001L, InitHelper.SortTrackPrefix + SortName + InitHelper.TrackSuffix, InitHelper.ComponentFormName);
        }


        private void dtGrid_TrackingFilterEvent(object obj)
        {
            //列过滤统计
            if (obj is ExGridDataColumn column)
            {
                // Only column filters are tracked. Any other argument type sends nothing.
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 2002001L, InitHelper.FilterTrackPrefix + column.ColumnName + InitHelper.TrackSuffix, InitHelper.ComponentFormName);
            }
        }
        #endregion

        #region 一级菜单

        /// <summary>
        /// Applies a saved template when its drop-down row is clicked; the template is carried on
        /// the Border's Tag.
        /// </summary>
        private void AdvSearchItem_MouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem _tempalteItem = null;
            var border = sender as Border;
            if (border != null)
            {
                _tempalteItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (_tempalteItem == null)
                return;
            var _where = GetAdvSearchWhere(_tempalteItem.Conditions);
            // A template whose conditions yield no clause is ignored and the current filter is
            // left in place.
            if (_where.WhereCount <= 0)
                return;
            // Uses the same filter key string as AdvSearchCallBack.
            this.JwDataGrid_Content.SetFilterCustomWhere("智能素材JwComboBoxSearch_AdvSearch", _tempalteItem.TemplateName, _where);
        }

        /// <summary>
        /// 获取高级查询where条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together one clause per condition. Null or empty conditions give an empty
            // where, which callers test with WhereCount.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;
            foreach (var column in conditions)
            {
                // A Text column with a not-contains sign is switched to the matching or-null sign,
                // with a single empty string as text and value, so rows where the column is null
                // also match. The change is written into the condition object itself, so a
                // template passed in keeps the new sign after this call.
                if (column.Column.Type == DataType.Text)
                {
                    //选择不包含、空时，自动添加 or is null 
                    if (column.Filter.FilterSign == EFilterSign.NotContains || column.Filter.FilterSign == EFilterSign.NotContainsMulit)
                    {
                        if (column.Filter.FilterSign == EFilterSign.NotContains)
                        {
                            column.Filter.FilterSign = EFilterSign.NotContainsOrNull;
                            column.Filter.TextList = new List<string>() { "" };
                            column.Filter.ValueList = new List<object>() { "" };
                        }
                        if (column.Filter.FilterSign == EFilterSign.NotContainsMulit)
                        {
                            column.Filter.FilterSign = EFilterSign.NotContainsMulitOrNull;
                            column.Filter.TextList = new List<string>() { "" };
                            column.Filter.ValueList = new List<object>() { "" };
                        }

                        var whereM1 = AdvSearchManager.FilterValue(column.Column, column.Filter);
                        if (whereM1.WhereCount > 0)
                        {
                            where.And(whereM1);
                        }
                        // The continue skips the generic conversion below, so this condition is
                        // not added a second time.
                        continue;
                    }

                }

                // Every other condition is converted as it is, and conditions that produce no
                // clause are dropped.
                WhereBuilder whereM2 = AdvSearchManager.FilterValue(column.Column, column.Filter);
                if (whereM2.WhereCount > 0)
                {
                    where.And(whereM2);
                }

            }
            return where;
        }

        /// <summary>
        /// 修改高级查询列筛选条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAdvSearchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the search dialog preloaded with the template from the button's Tag and
                // the current static search types. The dialog reports back through
                // AdvSearchCallBack.
                MAdvSearchTemplateItem _tempalte = null;
                var button = sender as Button;
                if (button != null)
                    _tempalte = button.Tag as MAdvSearchTemplateItem;
                if (_tempalte == null)
                {
                    return;
                }

                var mAdvSearchWindow = new ModuleAdvSearch();
                mAdvSearchWindow.IniAdvSearch(UniqueName, _DynamicSearchColumns, this.AdvSearchCallBack, _tempalte);

                ShellWindow.PopupShowDialog(InitHelper.AdvSearchTitle, mAdvSearchWindow, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogHelper.Error(UniqueName + InitHelper.AdvSearchEditError, ex);
            }
        }

        /// <summary>
        /// 删除一级菜单筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAdvSearchDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem _tempalte = null;
                var button = sender as Button;
                if (button != null)
                    _tempalte = button.Tag as MAdvSearchTemplateItem;
                if (_tempalte == null)
                {
                    return;
                }
                // After confirmation, the stored templates are reloaded and the one with the same
                // UUID is removed. The list is saved back even when no match was found, and then
                // the drop-down is reloaded.
                if (JwMessageBox.Show(InitHelper.DeleteTemplateConfirmPrefix + _tempalte.TemplateName + InitHelper.DeleteTemplateConfirmSuffix, InitHelper.TipTitle, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates template = AdvSearchManager.GetSearchTemplates(UniqueName, DataCache.UserId, HuiChuanTables.DataBase);
                    MAdvSearchTemplateItem _tempalteD = null;
                    foreach (MAdvSearchTemplateItem item in template)
                    {
                        if (_tempalte.UUID == item.UUID)
                        {
                            _tempalteD = item;
                            break;
                        }
                    }
                    if (_tempalteD != null)
                        template.Remove(_tempalteD);
                    AdvSearchManager.SaveTemplates(UniqueName, DataCache.UserId, template);
                    this.LoadSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(UniqueName + InitHelper.AdvSearchDeleteError, ex);
            }
        }

        /// <summary>
        /// 添加一级菜单快捷筛选器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAdvSearchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the same dialog as editing, but with no template, so it starts blank.
                var mAdvSearchWindow = new ModuleAdvSearch();
                mAdvSearchWindow.IniAdvSearch(UniqueName, _DynamicSearchColumns, this.AdvSearchCallBack, null);
                ShellWindow.PopupShowDialog(InitHelper.AdvSearchTitle, mAdvSearchWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(UniqueName + InitHelper.AdvSearchAddError, ex);
            }
        }
        /// <summary>
        /// 添加修改回调
        /// </summary>
        private void AdvSearchCallBack(MAdvSearchTemplateItem tempalte)
        {

            // The drop-down is reloaded before the null check, so the list refreshes even when no
            // template comes back.
            this.LoadSearchTemplates();
            if (tempalte == null)
            {
                return;
            }
            // Unlike the click path, the clause is applied and the data refreshed even when the
            // clause is empty.
            WhereBuilder where = GetAdvSearchWhere(tempalte.Conditions);

            this.JwDataGrid_Content.SetFilterCustomWhere("智能素材JwComboBoxSearch_AdvSearch", tempalte.TemplateName, where);

            RefreshData();
        }

        /// <summary>
        /// 加载下拉列表
        /// </summary>
        private void LoadSearchTemplates()
        {
            // The template fetch runs on the thread pool. Only the ItemsSource assignment is
            // marshalled back with BeginInvoke.
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(UniqueName, DataCache.UserId, HuiChuanTables.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true, DispatcherPriority.Normal);
            }, "");
        }

        #endregion

        #region 二级菜单
        /// <summary>
        /// 切换计划
        /// </summary>
        internal void SwithPlan(KeyValueItem item)
        {
            try
            {
                // The plan ID comes from the item's Tag. A missing or non-positive ID leaves the
                // filters unchanged, otherwise a PlanList.PlanId filter labelled with the item's
                // key is attached.
                long planId = MyConvert.ToLong(item.Tag, 0);
                if (planId > 0)
                {
                    string text = item.Key;
                    var wherebuilder = new WhereBuilder();
                    wherebuilder.And(HuiChuanTables.PlanList.PlanId == planId);
                    this.JwDataGrid_Content.SetFilterAttach(UniqueName + InitHelper.SwitchPlanFilterSuffix, InitHelper.ComponentFormName, text, wherebuilder);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.SwitchPlanError, ex);
            }
        }
        #endregion

        #region 编辑器

        /// <summary>
        /// 设置AutoEdit
        /// </summary>
        private void SetAutoEditColumn(string name)
        {
            // Fills the editor panel for one row whose name is the account ID and the component ID
            // joined by an underscore; for example, "12_345" gives account 12 and component 345.
            // The query reads the mapped editor columns plus LocalStatus and ComponentBindings
            // from that account's database.
            try
            {
                // Builds the name-to-column map on first use.
                if (this._ColumnList == null)
                    SetInput();

                List<SqlColumn> list = this._ColumnList.Values.ToList();
                list.Add(HuiChuanTables.ComponentFormEditor.LocalStatus);
                list.Add(HuiChuanTables.ComponentFormEditor.ComponentBindings);
                var command = HuiChuanTables.ComponentFormEditor.Select(list.ToArray());
                var values = name.Split('_');
                // A name without exactly one underscore is ignored and the panel is left as it
                // was.
                if (values == null || values.Length != 2)
                    return;
                long accountId = MyConvert.ToLong(values[0], 0);
                long componentId = MyConvert.ToLong(values[1], 0);
                command.WhereBuilder = HuiChuanTables.ComponentFormEditor.ComponentID == componentId;

                var readerlist = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                // Any result other than exactly one row clears the panel.
                if (readerlist.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                var dataBase = readerlist.Read().First();
                var list1 = new List<string>();
                // Produces one text per column in _ColumnList order, and that list is what
                // SetEditText receives.
                foreach (var item in this._ColumnList.Values)
                {
                    if (item.Column.Name.Equals(HuiChuanTables.ComponentFormEditor.Status.Name))
                    {
                        var _int = dataBase[item.Column];
                        // A null status shows the unknown-status text. Otherwise the integer is
                        // shown through EComponentStatus.
                        list1.Add(_int.Value == null ? InitHelper.UnknownStatus : ((EComponentStatus)MyConvert.ToInt(_int, 0)).GetAttachBinderData());
                    }
                    else if (item.Column.Name.Equals(HuiChuanTables.ComponentFormEditor.ComponentLevel.Name))
                    {
                        // Level 0 shows no binding and level 1 shows the level name. Higher levels
                        // count the IDs in the JSON ComponentBindings list, which is how
                        // AddComponent stores levels 2 and 3; for example, level 3 with two stored
                        // IDs shows count 2 with that level's name.
                        var _level = (int)dataBase[item.Column];
                        if (_level == 0)
                        {
                            list1.Add(InitHelper.NoBindLevelText);
                        }
                        else if (_level == 1)
                        {
                            list1.Add(((EComponentBindLevel)_level).GetAttachBinderData());
                        }
                        else
                        {
                            var liLong = MyJson.Deserialize<List<long>>((string)dataBase[HuiChuanTables.ComponentFormEditor.ComponentBindings], new List<long>());
                            if (liLong.Count == 0)
                                list1.Add(InitHelper.EmptyBindingText);
                            else
                                list1.Add(string.Format(InitHelper.BindingCountFormat, liLong.Count, ((EComponentBindLevel)_level).GetAttachBinderData()));
                        }
                    }
                    else
                        list1.Add((string)dataBase[item.Column]);
                }
                AutoEdit.SetEditText(list1);
                // LocalStatus is passed to the editor's error display at position 0.
                AutoEdit.SetError(0, (string)dataBase[HuiChuanTables.ComponentFormEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.SetAutoEditColumnError, ex);
            }
        }

        /// <summary>
        /// 通过请求数据设置editor
        /// </summary>
        /// <param name="arg"></param>
        /// <param name="dic"></param>
        private void autoEdit_DicValueChanged(string arg, Dictionary<long, string> dic)
        {
            try
            {
                // Unlike autoEdit_ChangedEvent, this does not build _ColumnList, so it does
                // nothing until that map exists. Null or empty dictionaries and empty names are
                // also ignored.
                if (this._ColumnList == null || dic == null || dic.Count == 0 || string.IsNullOrEmpty(arg))
                {
                    return;
                }
                // The control name is mapped back to the field name used as the _ColumnList key.
                var textBox_name = ControlHelper.GetName(arg);
                if (this._ColumnList.TryGetValue(textBox_name, out var column) == false)
                {
                    LogHelper.Error(InitHelper.ColumnNotFoundPrefix + textBox_name + InitHelper.ColumnNotFoundSuffix);
                    return;
                }
                // Applies per-row values in batch through BComponentForm.UpdataEditor, with
                // RefreshSelected passed as the refresh callback.
                EditManager.EditBatchMethod(column.Column, dic, GetSelectCount, GetSelectedKeys, RefreshSelected, BComponentForm.UpdataEditor, null);

            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.DicValueChangedError, e);
            }
        }

        /// <summary>
        /// editor数据改变
        /// </summary>
        private void autoEdit_ChangedEvent(string arg1, JwReturnData arg2)
        {
            try
            {
                if (this._ColumnList == null)
                {
                    SetInput();
                }
                // Values that did not change are not written.
                if (!arg2.IsChanged)
                {
                    return;
                }
                // An empty value is refused when more than one row is selected, so clearing the
                // field cannot blank a column across many rows. With one row selected, the empty
                // value is written.
                if (string.IsNullOrEmpty(arg2.Value) && GetSelectCount() > 1)
                {
                    return;
                }
                var textBox_name = ControlHelper.GetName(arg1);
                if (this._ColumnList.TryGetValue(textBox_name, out var column) == false)
                {
                    LogHelper.Error(InitHelper.ColumnNotFoundPrefix + textBox_name + InitHelper.ColumnNotFoundSuffix);
                    return;
                }
                // Applies the single value to the selection through BComponentForm.UpdataEditor,
                // with RefreshSelected as the refresh callback.
                EditManager.EditorMethod(column.Column, arg2.Value, GetSelectCount, GetSelectedKeys, RefreshSelected, BComponentForm.UpdataEditor, null);
            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.EditorChangedError, e);
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        private void SetInput()
        {
            try
            {
                // The map's keys are the editor's field names, each matched by exact,
                // case-sensitive name to an editor table column, and names with no column are left
                // out. The map is replaced on every call, and a failure leaves the new, partly
                // filled map in place.
                List<string> mlist = this.AutoEdit.GetAutoEditList();
                this._ColumnList = new Dictionary<string, SqlColumn>();
                List<Column> columns = HuiChuanTables.ComponentFormEditor.GetColumns().ToList();
                foreach (var item in mlist)
                {
                    var acol = columns.Find((Column a) => a.Name.Equals(item));
                    if (acol is not null)
                    {
                        this._ColumnList[item] = (SqlColumn)acol;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.SetInputError, e);
            }
        }

        /// <summary>
        /// 修改绑定层级
        /// </summary>
        private void AutoEdit_JwButtonClick(string name)
        {
            try
            {
                // Opens the bind-type editor for the current count. GetSelectIndex is passed as a
                // callback instead of a snapshot, and BComponentForm.UpdateBindType is the worker.
                EditManager.ShowEditBindType(GetSelectCount(), ELocalMateriayType.Component, RefreshSelected, Window.GetWindow(this), GetSelectIndex, BComponentForm.UpdateBindType);
            }
            catch (Exception e)
            {
                LogHelper.Error(InitHelper.EditBindTypeError, e);
            }
        }
        #endregion

        #region 批量按钮
        /// <summary>
        /// 批量上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The batch buttons follow the same order: send a usage click, stop if the
                // permission check fails, stop with a tip when nothing is selected, then open the
                // dialog or manager.
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1001000L, InitHelper.UploadTrackName, this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                    return;
                int count = GetSelectCount();
                if (count == 0)
                {
                    MessageHelper.ShowMessage(InitHelper.SelectDataTip, InitHelper.TipTitle, false);
                    return;
                }
                // The upload window receives GetSelectIndex as a delegate, so it reads the
                // selection through that callback.
                var window = new UploadWindow(GetSelectIndex, this.data_type, false);
                ShellWindow.PopupShowDialog(InitHelper.UploadTitle, window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.UploadError, ex);
            }
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1004000L, InitHelper.BatchAddTrackName, this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                    return;
                ModuleBatchAddAction module = new ModuleBatchAddAction();
                // Passes default values for the tree and plan add types; only the component
                // material type is set.
                module.SetType(ELocalMateriayType.Component, default(EExBatchTreeType), default(EPlanBatchAddType), true);
                ShellWindow.PopupShowDialog(InitHelper.BatchAddTitle, module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.BatchAddError, ex);
            }
        }

        /// <summary>
        /// 高级编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentWordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1010000L, InitHelper.WordEditTrackName, InitHelper.WordEditTrackPrefix + this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                {
                    return;
                }
                int _Count = GetSelectCount();
                if (_Count == 0)
                {
                    MessageHelper.ShowMessage(InitHelper.SelectDataTip, InitHelper.TipTitle, false);
                    return;
                }
                // Maps each word-edit mode to its BComponentForm worker. Each worker takes a
                // progress, a long, a list of longs and an object, as the Action type requires.
                var funlist = new Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>>()
                    {
                        { EWordEditType.Common, BComponentForm.WordEditCommon },
                        { EWordEditType.Replace, BComponentForm.WordEditReplace },
                        { EWordEditType.Insert, BComponentForm.WordEditInsert },
                        { EWordEditType.Delete, BComponentForm.WordEditDelete },
                    };
                var window = new ModuleWordEdit(
                    ELocalMateriayType.Component,
                    _Count,
                    GetSelectIndex,
                    funlist,
                    this.RefreshSelected,
                    null);


                ShellWindow.PopupShowDialog(InitHelper.WordEditTitle, window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.WordEditError, ex);
            }
        }

        /// <summary>
        /// 批量剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentBatchCut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1007000L, InitHelper.CutTrackName, this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                    return;
                int _Count = GetSelectCount();
                if (_Count == 0)
                {
                    MessageHelper.ShowMessage(InitHelper.SelectDataTip, InitHelper.TipTitle, false);
                    return;
                }

                // CopyManager receives the raw-key reader and Convert as callbacks, plus the
                // columns in BComponentForm.mCopyColumn. Cut and copy differ only in
                // CopyCutPasteType.
                CopyManager.CopyMateriay(GetSelectSearchKeys, Convert, _Count, BComponentForm.mCopyColumn, this.data_type, CopyCutPasteType.Cut, BComponentForm.Copy);

            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.CutError, ex);
            }
        }

        /// <summary>
        /// 批量粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentBatchPaste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1008000L, InitHelper.PasteTrackName, this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                    return;
                // Pasting proceeds only when the clipboard model holds component rows. Otherwise
                // the handler returns without a message.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.Component)
                {
                    return;
                }
                ModuleBatchCopy mm = new ModuleBatchCopy();
                mm.setmdeliveryMode(1);
                // Mode 1 is set on the dialog and accounts are its paste targets; the submit is
                // handled by Mm_ClickSubmit.
                mm.SetType(ELocalMateriayType.Component, ELocalMateriayType.Account);
                mm.ClickSubmit += this.Mm_ClickSubmit;
                // The data is refreshed and a second usage click sent only when the dialog reports
                // success.
                if (ShellWindow.PopupShowDialog(InitHelper.PasteTitle, mm, Window.GetWindow(this)))
                {
                    this.RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1008001L, InitHelper.PasteExecuteTrackName, this.data_type.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.PasteError, ex);
            }
        }

        IResult Mm_ClickSubmit(UserControlPopup.ButtonType arg1, UserControlPopup arg2)
        {
            // The dialog's result keys are the paste targets it collected.
            var mm = arg2 as ModuleBatchCopy;
            var result = mm.Result.Data;
            var data = CopyCutPasteHelper.GetModel();
            // The clipboard rows are grouped by database once and reused for every target.
            var _SourceDic = Convert(data.Indexs);
            var _title = InitHelper.PasteTitle;

            var _Progress = new Prilarix.Common.Progress(_title, null);
            // The total is source rows times targets; for example, 3 copied rows and 4 accounts
            // give 12.
            int _TotalCount = data.Indexs.Count * result.Keys.Count;
            _Progress.TotalValue = _TotalCount;
            _Progress.SetValue(0);
            // Runs one progress item per target, each calling BComponentForm.Paste with the
            // grouped rows and the shared progress.
            var _result = ProgressHelper.ProgressRunField(result.Keys.ToList(), item => new Prilarix.Common.Progress()
            {
                StartRunFunction = (p, parent) =>
                {
                    BComponentForm.Paste(item, data.EditType, _SourceDic, _Progress);
                    return ProgressState.Completed;
                }
            }, _title, "");
            // On success, the dialog's own result is returned; otherwise the progress result is
            // returned.
            if (_result.State == ResultState.Success)
            {
                return mm.Result;
            }
            else
            {
                return _result;
            }
        }

        /// <summary>
        /// 批量复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentBatchCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1006000L, InitHelper.CopyTrackName, this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                    return;
                int _Count = GetSelectCount();
                if (_Count == 0)
                {
                    MessageHelper.ShowMessage(InitHelper.SelectDataTip, InitHelper.TipTitle, false);
                    return;
                }

                // Same call as cut, with the Copy type.
                CopyManager.CopyMateriay(GetSelectSearchKeys, Convert, _Count, BComponentForm.mCopyColumn, this.data_type, CopyCutPasteType.Copy, BComponentForm.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.CopyError, ex);
            }
        }

        /// <summary>
        /// 批量恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentRestore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1009000L, InitHelper.RestoreTrackName, this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                    return;
                int _Count = GetSelectCount();
                if (_Count == 0)
                {
                    MessageHelper.ShowMessage(InitHelper.SelectDataTip, InitHelper.TipTitle, false);
                    return;
                }
                // Restore receives RefreshData as its refresh callback.
                RestoreManager.Restore(GetSelectIndex, _Count, this.data_type, BComponentForm.Restore, this.RefreshData);
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.RestoreError, ex);
            }
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentForm_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1005000L, InitHelper.DeleteTrackName, this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                    return;
                int _Count = GetSelectCount();
                if (_Count == 0)
                {
                    MessageHelper.ShowMessage(InitHelper.SelectDataTip, InitHelper.TipTitle, false);
                    return;
                }
                // Delete and delete-and-re-add both pass GetSelectIndex and the count, and differ
                // only in the BComponentForm worker.
                DeleteManager.Delete(GetSelectIndex, _Count, this.data_type, BComponentForm.Delete);
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.DeleteError, ex);
            }
        }

        /// <summary>
        /// 批量删除重加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentForm_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1005001L, InitHelper.DeleteReAddTrackName, this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                    return;
                int _Count = GetSelectCount();
                if (_Count == 0)
                {
                    MessageHelper.ShowMessage(InitHelper.SelectDataTip, InitHelper.TipTitle, false);
                    return;
                }

                DeleteManager.DeleReAdd(GetSelectIndex, _Count, this.data_type, BComponentForm.DeleteReAdd);
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.DeleteReAddError, ex);
            }
        }

        /// <summary>
        /// 自动添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ComponentForm, 1003000L, InitHelper.AutoAddTrackName, this.data_type.GetAttachBinderData());
                if (!ProgressHelper.CheckPermission())
                    return;
                // AddComponent is the callback the add window uses to save a new component.
                ComponentAutoAdd window = new ComponentAutoAdd(this.data_type, AddComponent);

                if (ShellWindow.PopupShowDialog(this.data_type.GetAttachBinderData() + InitHelper.AutoAddTitleSuffix, window, Window.GetWindow(this)))
                {
                    // The grid is redrawn only when the dialog reports success.
                    this.dtGrid_FreshChontrolEvent();
                }


            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.AutoAddError, ex);
            }
        }

        /// <summary>
        /// 新增组件
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="bindings">绑定的对象</param>
        /// <param name="values">字段值</param>
        /// <param name="bindType">绑定方式</param>
        /// <returns></returns>
        private bool AddComponent(long accountId, Dictionary<long, List<long>> bindings, Dictionary<string, object> values, int bindType)
        {
            // Maps field names from the add window to editor columns by exact name, logging and
            // skipping unknown names. It then stores the binding level and bindings chosen by
            // bindType.
            var editValues = new Dictionary<SqlColumn, object>();
            List<Column> columns = HuiChuanTables.ComponentFormEditor.GetColumns().ToList();
            foreach (var item in values.Keys)
            {
                var column = columns.Find((Column a) => a.Name.Equals(item));
                if (column is null)
                {
                    LogHelper.Error(InitHelper.AddColumnNotFoundPrefix + item + InitHelper.ColumnNotFoundSuffix);
                }
                else
                {
                    editValues[(SqlColumn)column] = values[item];
                }
            }
            // bindType 0 stores level 1 with the account ID itself. Type 1 stores level 2 with a
            // JSON list of the bindings' keys, and type 2 stores level 3 with a JSON list of every
            // ID in the bindings' lists, skipping null lists. For example, bindings {7: [1, 2], 8:
            // null} give a list of 7 and 8 for type 1 and a list of 1 and 2 for type 2. Any other
            // type adds neither value, and the incoming values must not already hold these two
            // columns, since Dictionary.Add throws on a duplicate key.
            switch (bindType)
            {
                case 0:
                    editValues.Add(HuiChuanTables.ComponentFormEditor.ComponentLevel, 1);
                    editValues.Add(HuiChuanTables.ComponentFormEditor.ComponentBindings, accountId);
                    break;
                case 1:
                    editValues.Add(HuiChuanTables.ComponentFormEditor.ComponentLevel, 2);
                    editValues.Add(HuiChuanTables.ComponentFormEditor.ComponentBindings, MyJson.SerializeObject(bindings.Keys.ToList(), ""));
                    break;
                case 2:
                    editValues.Add(HuiChuanTables.ComponentFormEditor.ComponentLevel, 3);
                    var ids = new List<long>();
                    foreach (var list in bindings.Values)
                    {
                        if (list != null)
                            ids.AddRange(list);
                    }
                    editValues.Add(HuiChuanTables.ComponentFormEditor.ComponentBindings, MyJson.SerializeObject(ids, ""));
                    break;
            }
            // Returns the result of BComponentForm.AddNew for that account.
            return BComponentForm.AddNew(accountId, editValues);
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButtonBoxItem_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Here the permission and selection checks come before the usage click, so the
                // click is sent only once an export can start.
                if (!ProgressHelper.CheckPermission())
                    return;
                int _Count = GetSelectCount();
                if (_Count == 0)
                {
                    MessageHelper.ShowMessage(InitHelper.SelectDataTip, InitHelper.TipTitle, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Export, 1012000L, InitHelper.ExportTrackName, InitHelper.ComponentFormName);
                string exportFolderPath = AppConfig.Method.GetExportPathEvent();
                string FileName = string.Empty;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = exportFolderPath;
                // Proposes a file name in the last export folder through
                // FileHelper.FileAttachNum_FileName. The chosen folder is saved back for the next
                // export.
                dialog.FileName = FileHelper.FileAttachNum_FileName(exportFolderPath, InitHelper.ExportFileName, InitHelper.CsvExtension);
                dialog.DefaultExt = InitHelper.CsvExtension;
                dialog.Filter = InitHelper.CsvFilter;
                dialog.RestoreDirectory = true;
                // Cancelling the dialog stops the export before any file is created.
                if (dialog.ShowDialog() == false)
                    return;
                FileInfo fileInfo = new FileInfo(dialog.FileName);
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                FileName = dialog.FileName;

                List<ExGridDataColumn> ColumnsList = new List<ExGridDataColumn>();
                var jwcolumns = JwDataGrid_Content.GetJwColumns();
                if (jwcolumns == null || jwcolumns.Count <= 0)
                {
                    return;
                }

                // Exports visible columns only, leaving out the editor-tag and local-status
                // columns, with names compared after lowercasing.
                foreach (var item in jwcolumns)
                {
                    if (item.Visibility == Visibility.Visible)
                    {
                        if (!item.Column.Name.ToLower().Equals(HuiChuanTables.ComponentFormEditor.EditorTag.Name.ToLower())
                        && !item.Column.Name.ToLower().Equals(HuiChuanTables.ComponentFormEditor.LocalStatus.Name.ToLower()))
                        {
                            ColumnsList.Add(item);
                        }
                    }
                }
                var title = InitHelper.ExportTitle;
                ProgressHelper.ProgressRunField(title, InitHelper.ExportProgressText, progress =>
                {
                    // The total is the selection count taken before the dialog. Rows written are
                    // counted as they come from the grid.
                    int total = _Count;
                    int currentCount = 0;
                    progress.ReportProgress(0, total);
                    int number = 0;
                    // FileMode.Create overwrites an existing file of the chosen name.
                    using (var fileStream = new FileStream(FileName, FileMode.Create))
                    {
                        using (var streamWriter = new StreamWriter(fileStream, Encoding.Default))
                        {
                            using (var csv = new CsvWriter(streamWriter, CSVConfig.GetConfig(InitHelper.CsvConfigName)))
                            {
                                // With no columns left, the lambda returns before writing the
                                // header. This leaves an empty file and skips the completion
                                // notice and the second usage click.
                                if (ColumnsList == null || ColumnsList.Count == 0)
                                {
                                    return;
                                }
                                foreach (var gc in ColumnsList)
                                {
                                    csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(this.data_type, gc));
                                }
                                csv.NextRecord();

                                var KeyList = this.JwDataGrid_Content.GetSelectedKeys().ToArray();
                                // Rows are fetched from the grid for the selected keys, and each
                                // row writes one field per exported column.
                                var reader_Items = this.JwDataGrid_Content.GetDataRow(KeyList);
                                foreach (DataReaderItem reader_IItem in reader_Items)
                                {
                                    number++;
                                    currentCount++;
                                    foreach (var item in ColumnsList)
                                    {
                                        var _value = reader_IItem[item.Column];
                                        // Null values become empty fields. Other values are
                                        // formatted by AccountExportHelper.GetIdeaContent for
                                        // their column.
                                        if (_value == null)
                                        {
                                            csv.WriteField(string.Empty);
                                        }
                                        else
                                        {
                                            var rettxt = AccountExportHelper.GetIdeaContent((SqlColumn)item.Column.Column, _value);
                                            csv.WriteField(rettxt);
                                        }
                                    }
                                    progress.ReportProgress(number, total, currentCount);
                                    csv.NextRecord();
                                }
                            }
                        }
                    }
                    // Reports the rows written and the shortfall against the selection count; for
                    // example, 10 selected with 8 rows returned gives 8 and 2.
                    progress.ShowComplete(currentCount, total - currentCount, FileName, title, InitHelper.ExportCompleteText);
                    TrackingManager.ClickAsync(ETrackCode.Export, 1012001L, InitHelper.ExportExecuteTrackName, InitHelper.ComponentFormName);
                }, null, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Error(InitHelper.ExportError, ex);
            }
        }
        #endregion


        #region 刷新数据
        /// <summary>
        /// Reloads the grid's data. It is called after restore, paste, template changes and column
        /// resets.
        /// </summary>
        public override void RefreshData()
        {
            //刷新数据
            JwDataGrid_Content.ToRefreshData();
        }

        #endregion

        #region 编辑器

        /// <summary>
        /// 刷新表格并重新加载编辑器
        /// </summary>
        private void RefreshSelected()
        {
            // Redraws the grid first, then reloads the editor with the current selection so it
            // shows the edited values.
            dtGrid_FreshChontrolEvent();
            AutoEdit.LoadData(this.JwDataGrid_Content.GetSelectedKeysList());
        }

        #endregion
    }
}
