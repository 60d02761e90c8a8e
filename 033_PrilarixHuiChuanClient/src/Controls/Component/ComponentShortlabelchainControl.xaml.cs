/*
 * Drives a WPF list view of short-link component records: it builds the grid's columns and
 * matching search columns from a column configuration, turns the left-tree selection into one
 * search index per database, and loads rows through a SearchCache whose base query joins the
 * component, list, account and report-statistics tables. Toolbar buttons run add, CSV export,
 * delete, restore, copy/cut/paste, link editing and upload on the selected rows, which are grouped
 * per database index through Convert. Saved advanced-search templates are loaded in the background
 * and applied to the grid as custom where clauses. The right-hand AutoEdit panel shows a single
 * selected record and writes edits back through dColumn, a column map built lazily from the
 * panel's keys. The static mSearchColumns list is rebuilt whenever the grid columns are, and the
 * advanced-search dialogs read it.
 */
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Microsoft.Win32;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using CsvHelper;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentShortlabelchainControl : MainControlContent
    {
        #region 变量
        /// <summary>
        /// Keys passed to ColumnConfigHelper.GetColumnConfig. Its result decides which extra
        /// columns follow the two leading ones, in what order, at what width and whether they are
        /// frozen. Only names also found in BComponentShortlabelchain.DisplayColumn become grid
        /// columns.
        /// </summary>
        private static readonly List<ColumnConfigEnum> mColumnConfigKey = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.ComponentShortlabelchain,
            ColumnConfigEnum.CompListName,
            ColumnConfigEnum.CompName,
            ColumnConfigEnum.CompStatus,
            ColumnConfigEnum.CompLevel,
           ColumnConfigEnum.CompUrlServer1,
           ColumnConfigEnum.CompUrlIp,
           ColumnConfigEnum.Note,

        };
        /// <summary>
        /// Map from an AutoEdit key to its editor-table column. It stays null until BuildColum
        /// runs, and the edit handlers use it to resolve a panel field name to the column to
        /// update.
        /// </summary>
        private Dictionary<string, SqlColumn> dColumn;
        /// <summary>
        /// Key under which advanced-search templates are stored and loaded and custom filters are
        /// attached to the grid; some log messages also start with it.
        /// </summary>
        private readonly string Temp = "广告组件搜索";
        /// <summary>
        /// Material type passed to every popup, manager and tracking call, so they act on
        /// short-link components.
        /// </summary>
        private readonly ELocalMateriayType ETY = ELocalMateriayType.ComponentShortlabelchain;
        /// <summary>
        /// Static, so every instance of this control shares one list. GetDataGridColumne and
        /// InitSearch each replace it wholesale, and the advanced-search editor receives whatever
        /// was built last.
        /// </summary>
        private static List<MSearchColumnType> mSearchColumns = new List<MSearchColumnType>();
        /// <summary>
        /// Query cache created in the constructor from GetCommand. Grid initialisation, column
        /// reset and row loading all go through it, and BuildSearchIndex writes the current sort
        /// into it.
        /// </summary>
        private SearchCache searchCache;
        /// <summary>
        /// Last grid condition seen by BuildSearchIndex; its Where is copied onto every search
        /// index built from it.
        /// </summary>
        private ExGridDataCondition aExGridDataCondition;
        #endregion

        #region InitGridColoumn 初始化列
        /// <summary>
        /// 初始化列
        /// </summary>
        #region InitGridColoumn
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitGridColoumn()
        {
            // Must run after the constructor, because the grid is initialised with searchCache.
            // The Fixed count from GetDataGridColumne tells the grid how many leading columns stay
            // frozen, and the default sort is EditorTag descending. Any failure is only logged.
            try
            {
                //获取配置表列
                int Fixed = 0;
                // Rebuilds the static mSearchColumns as a side effect.
                List<ExGridDataColumn> list = GetDataGridColumne(out Fixed);
                ExGridDataSort en = new ExGridDataSort(ComponentShortlabelchainEditor.EditorTag, ListSortDirection.Descending);
                JwDataGrid_Content.InitDataGrid(searchCache, list, en, Fixed, 100, 50, 2000);
            }
            catch (Exception ex)
            {
                DLLog.Error("InitGridColoumn", ex);
            }
        }
        #endregion
        #region GetDataGridColumne
        /// <summary>
        /// 配置表列
        /// </summary>
        /// <param name="Fixed"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> GetDataGridColumne(out int Fixed)
        {

            int mColumnWidth;
            List<ExColumnConfigModel> _ColumnWidth = Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(mColumnConfigKey, out mColumnWidth);
            
            List<ExGridDataColumn> ExGridDataColumns = new List<ExGridDataColumn>();
            // Cleared here so the search columns always match the grid columns about to be
            // returned. Each column that yields a search type adds one entry.
            mSearchColumns = new List<MSearchColumnType>();
            ExGridDataColumn mExGridDataColumn_1;
            MSearchColumnType mSearchColumnType_1;

            // LocalStatus goes first at index 0 and EditorTag second at index 1, ahead of every
            // configured column, whatever the configuration says.
            ExGridDataColumnAdjustmentFilter((SqlColumn)ComponentShortlabelchainEditor.LocalStatus, out mExGridDataColumn_1, out mSearchColumnType_1);

            if (mExGridDataColumn_1 != null)
            {
                ExGridDataColumns.Insert(0, mExGridDataColumn_1);
            }
            if (mSearchColumnType_1 != null) { mSearchColumns.Add(mSearchColumnType_1); }
            ExGridDataColumn mExGridDataColumn_2;
            MSearchColumnType mSearchColumnType_2;
            ExGridDataColumnAdjustmentFilter((SqlColumn)ComponentShortlabelchainEditor.EditorTag, out mExGridDataColumn_2, out mSearchColumnType_2);
            if (mExGridDataColumn_2 != null) { ExGridDataColumns.Insert(1, mExGridDataColumn_2); }
            if (mSearchColumnType_2 != null) { mSearchColumns.Add(mSearchColumnType_2); }

            // The frozen count starts at 3, and each configured column found with IsFixed set adds
            // one. For example, two fixed configuration entries give 5.
            Fixed = 3;

            // Configuration entries are used in the order they come back. An entry whose
            // lower-cased name is not a key of DisplayColumn is skipped silently, so a misspelled
            // name in the configuration simply drops that column.
            foreach (ExColumnConfigModel mColumnConfig in _ColumnWidth)
            {
                SqlColumn Column;
                if (BComponentShortlabelchain.DisplayColumn.TryGetValue(mColumnConfig.ColumnName.ToLower(), out Column))
                {
                    ExGridDataColumn mExGridDataColumn;
                    MSearchColumnType mSearchColumnType;

                    ExGridDataColumnAdjustmentFilter(Column, out mExGridDataColumn, out mSearchColumnType);

                    if (mExGridDataColumn != null)
                    {
                        // The configured width replaces whatever width
                        // ExGridDataColumnAdjustmentFilter gave the column.
                        mExGridDataColumn.Width = mColumnConfig.Width;
                        ExGridDataColumns.Add(mExGridDataColumn);
                    }
                    if (mSearchColumnType != null) { mSearchColumns.Add(mSearchColumnType); }
                    if (mColumnConfig.IsFixed) { Fixed += 1; }
                }
            }
            return ExGridDataColumns;
        }
        #endregion
        #region ExGridDataColumnAdjustmentFilter
        /// <summary>
        /// Maps one column, by its lower-cased Name, to a grid column definition and, when the
        /// column is searchable, to an advanced-search column type. Both outputs start as null, so
        /// the catch block leaves nulls for the caller to skip. The component-name and tag cases
        /// yield only a grid column, so they never appear in the advanced-search list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExGridDataColumnAdjustmentFilter(SqlColumn Sql, out ExGridDataColumn mExGridDataColumn, out MSearchColumnType mSearchColumnType)
        {
            try
            {
                mExGridDataColumn = null;
                mSearchColumnType = null;
                // Lower-casing lets the lower-case case labels match whatever casing the column
                // name has.
                string key = Sql.Name.ToLower();
                switch (key)
                {

                    case "componentname":
                        #region
                        DataTemplate d_cn = null;
                        InvokeHelper.Invoke(() =>
                        {
                            // The cell template comes from the XAML resource ExTemplateType_1 and
                            // is read inside InvokeHelper.Invoke. If the resource is missing, the
                            // as-cast gives null and the property access throws; the catch then
                            // returns two null outputs.
                            d_cn = (Resources["ExTemplateType_1"] as DataGridTemplateColumn).CellTemplate;
                        });
                        string NameName = Sql.Name;
                        SqlColumn NameSql = Sql;
                        // This text-box filter is handed ExGridDataFilterComponentName. That
                        // method builds its condition on LocalStatus and ignores the column passed
                        // to it.
                        ExGridDataFilter LandingPageURLFilter = new ExGridDataFilter(JwDataGridFilterType.TemplateContainTextBox, CommonFilterHelper.ErrorFilter, ExGridDataFilterComponentName);
                        mExGridDataColumn = new ExGridDataColumn(NameName, NameSql, d_cn, false, true, LandingPageURLFilter, null, 30);
                        #endregion
                        break;
                    case "tag":
                        #region
                        // Same pattern as the name column, but with the ExTemplateType_5 template
                        // and the tag filter, and with no custom where method.
                        DataTemplate d_tag = null;
                        InvokeHelper.Invoke(() =>
                        {
                            d_tag = (Resources["ExTemplateType_5"] as DataGridTemplateColumn).CellTemplate;
                        });
                        string tName = Sql.Name;
                        SqlColumn tSql = Sql;
                        ExGridDataFilter mGridDataFilter_tag = new ExGridDataFilter(JwDataGridFilterType.TemplateContainTextBox, CommonFilterHelper.TagFilter, null);
                        mExGridDataColumn = new ExGridDataColumn(tName, tSql, d_tag, false, true, mGridDataFilter_tag, null, 30);

                        #endregion
                        break;
                    // Each of these plain text columns gets a text filter in the grid and a text
                    // search type in advanced search.
                    case "componentcode":
                    case "compcontent":
                    case "compurlbackup1":
                    case "compurlbackup2":
                    case "compurlbackup3":
                    case "compurlbackup4":
                    case "compurlbackup5":
                    case "compurlbackup6":
                    case "compurlbackup7":
                    case "compurlserver1":
                    case "compurlserver2":
                    case "compurlserver3":
                    case "compurlserver4":
                    case "compurlip":
                        #region
                        mExGridDataColumn = new ExGridDataColumn(Sql, false, true, new ExGridDataFilterText(), null);
                        mSearchColumnType = new MSearchColumnType(Sql, FilterEnum.Text);
                        #endregion
                        break;
                    // Status uses the status cell template but still filters and searches as text.
                    case "status":
                        #region
                        mExGridDataColumn = new ExGridDataColumn(Sql, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.ExGridDataType_Status);
                        mSearchColumnType = new MSearchColumnType(Sql, FilterEnum.Text);
                        #endregion
                        break;
                    // The grid filter and the advanced search both take their choices from
                    // EnumFilterManager.BindLevel(), so both offer the same options.
                    case "namearea":
                        #region
                        mExGridDataColumn = new ExGridDataColumn(Sql, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()), null, null, null, null, ExTemplateType.None);
                        mSearchColumnType = new MSearchColumnType(Sql, FilterEnum.Enum, EnumFilterManager.BindLevel());
                        #endregion
                        break;
                    // Pause choices come from EnumFilterManager.Pause, for both the grid and the
                    // search.
                    case "pause":
                        #region
                        mExGridDataColumn = new ExGridDataColumn(Sql, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null);
                        mSearchColumnType = new MSearchColumnType(Sql, FilterEnum.Enum, EnumFilterManager.Pause);
                        #endregion
                        break;
                    // Local-status choices come from EnumFilterManager.ComponentStatus(), which is
                    // called once for each output.
                    case "localstatus":
                        #region
                        mExGridDataColumn = new ExGridDataColumn(Sql, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus(), null), null);
                        mSearchColumnType = new MSearchColumnType(Sql, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                        #endregion
                        break;
                    // Every other column is treated as numeric, with a digit filter and a digit
                    // search type. A name ending in _0, _1 or _2 gets the attached text of
                    // EConUrlType.site, show or track appended to its Title. For example, a column
                    // titled T and named x_1 is shown as T followed by show's text. Any other name
                    // keeps the bare Title.
                    default:
                        string ColumnName = Sql.Title;
                        if (Sql.Name.EndsWith("_0"))
                        {
                            ColumnName = ColumnName + EConUrlType.site.GetAttachBinderData();
                        }
                        else if (Sql.Name.EndsWith("_1"))
                        {
                            ColumnName = ColumnName + EConUrlType.show.GetAttachBinderData();
                        }
                        else if (Sql.Name.EndsWith("_2"))
                        {
                            ColumnName = ColumnName + EConUrlType.track.GetAttachBinderData();
                        }
                        mExGridDataColumn = new ExGridDataColumn(Sql, ColumnName, false, true, new ExGridDataFilterDigit(), null);
                        mSearchColumnType = new MSearchColumnType(Sql, FilterEnum.Digit, null, ColumnName, "");
                        break;
                }
            }
            catch (Exception e)
            {
                // Both outputs are reset, so a half-filled pair never reaches the caller.
                mExGridDataColumn = null;
                mSearchColumnType = null;
                DLLog.Error("ExGridDataColumnAdjustmentFilter", e);
            }
        }
        #endregion

        #region ExGridDataFilterComponentName 里层条件筛选带正则的查询
        /// <summary>
        /// Custom where method for the component-name filter. It unwraps the inner
        /// MSearchFilterItem and hands it to ColumnValueForeMatRegex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder ExGridDataFilterComponentName(SqlColumn column, MSearchFilter filterItem)
        {
            MSearchFilterItem FilterItem = filterItem.FilterItem;
            return ColumnValueForeMatRegex(column, FilterItem);
        }

        #endregion

        #region ColumnValueForeMatRegex
        /// <summary>
        /// 根据条件返回Whrer
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filterItem"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder ColumnValueForeMatRegex(SqlColumn column, MSearchFilterItem filterItem)
        {
            // Builds a condition on LocalStatus from the filter's values and does not use the
            // column argument. The "not set" form means LocalStatus equals an empty string, a
            // default byte or a null Value, and the "set" form is the negation of all three. A
            // single value parsed with ToInt picks the form: 0 gives "set" and 1 gives "not set".
            // Two values give the OR of both forms.
            WhereBuilder vWhreBuilder = new WhereBuilder();
            WhereBuilder wbslZH = new WhereBuilder();
            WhereBuilder wbslBZ = new WhereBuilder();
            try
            {
                // Starts at 0, so a value list that is absent, empty or longer than two falls into
                // the "set" branch below. The two-value branch sets it to null, so neither
                // single-value branch adds to the OR.
                int? intValue = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    // Example: ValueList ["0","1"] builds both halves and ORs them, so rows with
                    // or without a LocalStatus value both match.
                    wbslZH = ComponentShortlabelchainEditor.LocalStatus != "" & ComponentShortlabelchainEditor.LocalStatus != new byte() & ComponentShortlabelchainEditor.LocalStatus != new Value(null);
                    wbslBZ = ComponentShortlabelchainEditor.LocalStatus == "" | ComponentShortlabelchainEditor.LocalStatus == new byte() | ComponentShortlabelchainEditor.LocalStatus == new Value(null);

                    vWhreBuilder = wbslZH | wbslBZ;
                    intValue = null;
                }
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    // For example, ["1"] gives 1. A value such as "2" matches neither branch
                    // below, and the returned builder has no condition.
                    intValue = filterItem.ValueList[0].ToInt();
                }

                if (intValue == 0)
                {

                    vWhreBuilder.And(ComponentShortlabelchainEditor.LocalStatus != ""
                        & ComponentShortlabelchainEditor.LocalStatus != new byte()
                        & ComponentShortlabelchainEditor.LocalStatus != new Value(null));
                }
                if (intValue == 1)
                {

                    vWhreBuilder.And(ComponentShortlabelchainEditor.LocalStatus == ""
                         | ComponentShortlabelchainEditor.LocalStatus == new byte()
                         | ComponentShortlabelchainEditor.LocalStatus == new Value(null));

                }
                return vWhreBuilder;

            }
            catch (Exception e)
            {
                // On an exception the builder as built so far is returned, not null.
                DLLog.Error("ColumnValueForeMatRegex", e);
                return vWhreBuilder;
            }


        }
        #endregion

        #endregion IniGrid

        #region InitSearch 
        /// <summary>
        /// 初始化搜索栏
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitSearch()
        {
            // Rebuilds the static mSearchColumns from BIdea.DisplayColumn. The grid-column outputs
            // are discarded and only the search types are kept.
            try
            {
                mSearchColumns = new List<MSearchColumnType>();
                foreach (var item in BIdea.DisplayColumn)
                {
                    ExGridDataColumn mExGridDataColumn;
                    MSearchColumnType mSearchColumnType;
                    ExGridDataColumnAdjustmentFilter(item.Value, out mExGridDataColumn, out mSearchColumnType);
                    if (mSearchColumnType != null) { mSearchColumns.Add(mSearchColumnType); }
                }

            }
            catch (Exception ex)
            {
                DLLog.Error("InitSearch", ex);
            }
        }
        #endregion

        #region ComponentShortlabelchainControl
        /// <summary>
        /// 构造
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentShortlabelchainControl()
        {

            // Set before anything else, so BuildSearchIndex has a list to iterate even before the
            // tree selects anything. InitializeComponent must come before BindEvents, because the
            // handlers attach to XAML-named controls.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The cache is built from GetCommand's joined query, with
            // ComponentShortlabelchainEditor.ComponentID and Account.AccountId passed as its
            // column arguments.
            searchCache = new SearchCache(GetCommand(), ComponentShortlabelchainEditor.ComponentID, Data.V3.HuiChuan.Account.AccountId);
            // Runs after searchCache exists, because it wires the grid's load callbacks that read
            // the cache.
            BindEvents();
        }

        /// <summary>
        /// Wires the toolbar buttons, grid callbacks, advanced-search combo box and AutoEdit panel.
        /// It then starts the background template load and loads the panel with no selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindEvents()
        {
            //增删改查
            this.Button_Add.Click += AddButton_Click;
            this.Button_Export.Click += ExcelOutButton_Click;
            // The short-chain menu item is wired to DeleteButton_Click, which runs
            // DeleteManager.Delete.
            this.JwButtonBoxItem_ShortChain.Click += DeleteButton_Click;
            this.JwButtonBoxItem_DeleteReAdd.Click += DeleteReAddButton_Click;//整个删除在添加
            this.Button_Restore.Click += RestoreButton_Click;//还原
            this.Button_Copy.Click += CopyButton_Click;
            this.Button_Paste.Click += PasteButton_Click;
            this.Button_Cut.Click += CutButton_Click;
            // The URL-replace item opens the word-edit dialog in WordEditButton_Click.
            this.JwButtonBoxItem_UrlReplace.Click += WordEditButton_Click;//批量修改链接
          
            this.JwButtonBoxItem_URLEdit.Click += URLEditButton_Click;

            this.Button_AddBatch.Click += BatchAdd_Click;
            this.JwButtonBoxItem_Upload.Click += UploadButton_Click;

            //查询
            this.JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            // Both grid callbacks rebuild the search indexes from the current tree selection, so
            // every load uses the latest selection and condition.
            this.JwDataGrid_Content.LoadData = GetJwDataGridItem;
            this.JwDataGrid_Content.SearchWatermark = "搜索创意名称";
            this.JwDataGrid_Content.SearchUnique = "ComponentShortlabelchain_" + 307.ToString();
            // A selection change reloads the AutoEdit panel with the selected keys.
            this.JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            // The three tracking hooks only report usage through TrackingManager and do not change
            // the query.
            this.JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilterEvent;
            this.JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChangedEvent;
            this.JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearchEvent;

            //高级搜索
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            // Templates are both shown and identified by their TemplateName property.
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;


            // The templates load in the background, so the combo box can stay empty for a moment
            // after construction.
            LoadSearchTemplates();
           
            // 右侧详细
            this.AutoEdit.SetControl(ELocalMateriayType.ComponentShortlabelchain);
            // The panel is configured for this material type before its events are wired, and
            // LoadData(null) starts it without a record.
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            this.AutoEdit.LoadData(null);

        }


        /// <summary>
        /// Base query: this table's display columns, inner-joined to ComponentList on ComponentID
        /// and to Account through the list's AccountId. Only components with both a list row and an
        /// account row appear. ComponentReportStatis is left-joined, so a component without
        /// statistics still gets a row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command GetCommand()
        {
            Command command = ComponentShortlabelchainEditor.Select(BComponentShortlabelchain.DisplayColumn.Values.ToArray());
            command.InnerJoin(ComponentList, new ColumnPair(ComponentShortlabelchainEditor.ComponentID, ComponentList.ComponentId));
            command.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId));
            command.LeftJoin(ComponentReportStatis, new ColumnPair(ComponentList.ComponentId, ComponentReportStatis.ComponentId));
            return command;
        }

        #region GetSearchIndex 查询
        /// <summary>
        /// Produces one SearchIndex per selected tree item, keyed by DBKeyHelper.GetDBIndex of its
        /// account id, each carrying the same Where from the condition; two selected accounts give
        /// two indexes with identical Where. DBKeyHelper.ReportStatis is called with the statistics
        /// table for each index, and the condition's sort is copied into searchCache. No tree items
        /// give an empty array. An exception is logged and null is returned; this includes a null
        /// condition reaching condition.Sort.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] BuildSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                aExGridDataCondition = condition;
                List<SearchIndex> indexes = new List<SearchIndex>();
                foreach (MLeftTreeFilter treeItem in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(treeItem.accId);
                    if (aExGridDataCondition != null && aExGridDataCondition.Where != null)
                    {
                        index.Where = aExGridDataCondition.Where;
                    }
                    indexes.Add(index);
                    DBKeyHelper.ReportStatis(ComponentReportStatis, index.Index);
                }
                searchCache.Sort = condition.Sort;
                return indexes.ToArray();
            }
            catch (Exception ex)
            {
                DLLog.Error("GetSearchIndex", ex);
                return null;
            }
        }

        /// <summary>
        /// Grid callback for the index list alone. It shares BuildSearchIndex with
        /// GetJwDataGridItem, so both record the same condition and sort.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            return BuildSearchIndex(condition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJwDataGridItem[] GetJwDataGridItem(ExGridDataCondition condition)
        {
            // Rows are read from the cache as ComponentShortlabelchainItem for the indexes just
            // built. If BuildSearchIndex failed, null is passed on to GetIndexs.
            IJwDataGridItem[] items = searchCache.GetIndexs<ComponentShortlabelchainItem>(BuildSearchIndex(condition));
            return items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> keys)
        {
            try
            {
                this.AutoEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                DLLog.Error("JwDataGrid_Content_SelectedKeysChanged", ex);
            }
        }
        #endregion


        #region BatchAdd_Click 批量添加
        /// <summary>
        /// Like every toolbar action, this first records a click and then stops silently when
        /// WorkHelper.IsSuccess() is false. It opens the batch-add dialog for this material type
        /// and refreshes nothing afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1004000L, "批量添加", ETY.GetAttachBinderData());
                if (!WorkHelper.IsSuccess()) { return; }
                Controls.Modules.ModuleBatchAddAction ui = new Controls.Modules.ModuleBatchAddAction();
                ui.SetType(ETY);
                ShellWindow.PopupShowDialog("批量添加", ui, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                DLLog.Error("BatchAdd_Click", ex);
            }
        }
        #endregion

        #region AddButton_Click 添加

        /// <summary>
        /// The add dialog receives AddData as its save callback. The grid is refreshed only when
        /// the dialog returns true.
        /// </summary>
        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1003000L, "添加", ETY.GetAttachBinderData());
                if (!WorkHelper.IsSuccess()) { return; }
                ComponentAutoAdd ui = new ComponentAutoAdd(ETY, AddData);
                if (ShellWindow.PopupShowDialog(ETY.GetAttachBinderData() + "添加.", ui, Window.GetWindow(this)))
                { FreshControl(); }
               
            }
            catch (Exception ex)
            {
                DLLog.Error("AddButton_Click", ex);
            }
        }

        #region AddData 添加数据
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="aAccountId"></param>
        /// <param name="aUnitBindings"></param>
        /// <param name="dictionary"></param>
        /// <param name="Level"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AddData(long aAccountId, Dictionary<long, List<long>> aUnitBindings, Dictionary<string, object> dictionary, int Level)
        {
            // Turns the dialog's field dictionary into column/value pairs for the editor table,
            // adds the level and binding columns, and saves the result through
            // BComponentShortlabelchain.AddNew for the given account. There is no catch here, so
            // exceptions go back to the dialog that called it.
            Dictionary<SqlColumn, object> dCls = new Dictionary<SqlColumn, object>();
            #region 项目组创意
            List<Column> showen = ComponentShortlabelchainEditor.GetColumns().ToList();
            // Keys are matched to editor columns by exact, case-sensitive name. Unknown keys are
            // logged and skipped rather than treated as fatal.
            foreach (string item in dictionary.Keys)
            {

                Column showc = showen.Find(a => a.Name.Equals(item));
                if (showc is null)
                {
                    DLLog.Error("显示表不包含字段" + item + ".");
                    continue;
                }
                // Assigned through the indexer, so if two keys resolve to the same column, the
                // last value wins.
                dCls[(SqlColumn)showc] = dictionary[item];
            }
            #endregion
            // Level 0, 1 and 2 store ComponentLevel 1, 2 and 3. Account level binds the account id
            // itself. Project level stores the JSON list of the aUnitBindings keys, and unit level
            // stores all non-null value lists flattened into one. For example, bindings {10:[1,2],
            // 20:null} store [10,20] at Level 1 and [1,2] at Level 2. Any other Level adds neither
            // column. These columns use Add, so a dictionary that already supplied ComponentLevel
            // or ComponentBindings makes Add throw.
            switch (Level)
            {
                case 0:
                    //账户级别
                    dCls.Add((SqlColumn)ComponentShortlabelchainEditor.ComponentLevel, 1);
                    dCls.Add((SqlColumn)ComponentShortlabelchainEditor.ComponentBindings, aAccountId);
                    break;
                case 1:
                    //项目级别
                    dCls.Add((SqlColumn)ComponentShortlabelchainEditor.ComponentLevel, 2);

                    dCls.Add((SqlColumn)ComponentShortlabelchainEditor.ComponentBindings, MyJson.SerializeObject(aUnitBindings.Keys.ToList(), ""));
                    break;
                case 2:
                    //单元级别
                    dCls.Add((SqlColumn)ComponentShortlabelchainEditor.ComponentLevel, 3);

                    List<long> pIDList = new List<long>();
                    foreach (List<long> values in aUnitBindings.Values)
                    {
                        if (values != null)
                        {
                            pIDList.AddRange(values);
                        }
                    }
                    dCls.Add((SqlColumn)ComponentShortlabelchainEditor.ComponentBindings, MyJson.SerializeObject(pIDList, ""));
                    break;

            }
            return BComponentShortlabelchain.AddNew(aAccountId, dCls);
        }
        #endregion
        #endregion

        #region ExcelOutButton_Click 导出Excel
        /// <summary>
        /// 导出Excel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcelOutButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                
                // Export needs a selection. The progress total is the grid's SelectedCount, not
                // the number of rows returned later.
                if (!WorkHelper.IsSuccess()) { return; }
                int Count = GetSelectCount();
                if (Count == 0)
                {
                    logoWindow.Show("请先选择", "警告", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.ML, 1012000L, "导出导出", "");
                // The dialog opens in the last export folder. Once the user confirms the dialog,
                // the chosen folder is stored back before any data is written.
                string mUserPath = AppConfig.Method.GetExportPathEvent();
                
                string _FileName = string.Empty;
                SaveFileDialog mSaveFileDialog = new SaveFileDialog();
                mSaveFileDialog.InitialDirectory = mUserPath;
                mSaveFileDialog.FileName = FileHelper.FileAttachNum_FileName(mUserPath, "短链", ".csv");
                mSaveFileDialog.DefaultExt = ".csv";
                mSaveFileDialog.Filter = "Comma Separated File (.csv)|*.csv";
                mSaveFileDialog.RestoreDirectory = true;
                // Cancelling ends the export with nothing written and the stored folder unchanged.
                if (mSaveFileDialog.ShowDialog() == false) { return; }
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(mSaveFileDialog.FileName);
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                _FileName = mSaveFileDialog.FileName;


                List<ExGridDataColumn> exGridDataColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> _JwDataGridColumns = JwDataGrid_Content.GetJwColumns();
                // With no grid columns nothing is written, although the export folder has already
                // been remembered.
                if (_JwDataGridColumns == null || _JwDataGridColumns.Count <= 0)
                {
                    return;
                }
                // Exported columns are the visible grid columns, in grid order, minus EditorTag
                // and LocalStatus, compared by lower-cased name.
                foreach (ExGridDataColumn _ExGridDataColumn in _JwDataGridColumns)
                {
                    if (_ExGridDataColumn.Visibility == Visibility.Visible && !_ExGridDataColumn.Column.Name.ToLower().Equals(ComponentShortlabelchainEditor.EditorTag.Name.ToLower()) && !_ExGridDataColumn.Column.Name.ToLower().Equals(ComponentShortlabelchainEditor.LocalStatus.Name.ToLower()))
                    {
                        exGridDataColumnsList.Add(_ExGridDataColumn);
                    }
                }
                string title = "创建单元";
                // Writing runs inside WorkHelper.RunProgress, which supplies a progress reporter.
                // The column list and the file name are captured by the delegate.
                WorkHelper.RunProgress(title, "正在写入cvs文件", delegate (CustomProgress progress)
                {
                    int Total = Count;
                    int Exportnum = 0;
                    progress.ReportProgress(0, Total);
                    int Currentnum = 0;
                    // FileMode.Create truncates any existing file, so the file is emptied even if
                    // the column check below returns. The text uses Encoding.Default and the CSV
                    // settings from CSVConfig.GetConfig("TY").
                    using (FileStream fs = new FileStream(_FileName, FileMode.Create))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                        {
                            using (CsvWriter csvWriter = new CsvWriter(sw, CSVConfig.GetConfig("TY")))
                            {

                                //INI表头
                                if (exGridDataColumnsList == null || exGridDataColumnsList.Count == 0)
                                {
                                    // Reached when every visible column was excluded: the delegate
                                    // ends with an empty file and no completion report.
                                    return;
                                }
                                foreach (ExGridDataColumn column in exGridDataColumnsList)
                                {
                                    // Header cells are the titles
                                    // AccountExportHelper.GetTitleIgnoreReport gives for each
                                    // column, in the same order as the data cells below.
                                    csvWriter.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.ComponentShortlabelchain, column));
                                }
                                csvWriter.NextRecord();

                                // Rows are fetched only for the selected keys. Their number and
                                // order are whatever GetDataRow returns.
                                foreach (DataReaderItem _Item in JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray()))//数据
                                {
                                    Currentnum++;
                                    Exportnum++;
                                    foreach (ExGridDataColumn mExGridDataColumn in exGridDataColumnsList)
                                    {
                                        // A null cell is written as an empty field. Any other
                                        // value is formatted by AccountExportHelper.GetIdeaContent
                                        // using the column's underlying SqlColumn.
                                        object value = _Item[mExGridDataColumn.Column];
                                        if (value == null)
                                        {
                                            csvWriter.WriteField(string.Empty);
                                        }
                                        else
                                        {
                                            string ExportValue = AccountExportHelper.GetIdeaContent((SqlColumn)mExGridDataColumn.Column.Column, value);

                                            csvWriter.WriteField(ExportValue);
                                        }
                                    }

                                    progress.ReportProgress(Currentnum, Total, Exportnum);
                                    csvWriter.NextRecord();
                                }
                            }
                        }
                    }

                    // The second count is Total minus the rows written. For example, 10 selected
                    // rows with 8 returned report 8 exported and 2 not. The completion click is
                    // tracked afterwards.
                    progress.ExportShow(Exportnum, Total - Exportnum, _FileName, title, null);
                    TrackingManager.ClickAsync(ETrackCode.ML, 1012001L, "完成导对象导出", "");
                }, null, 0);
            }

            catch (Exception ex)
            {
                DLLog.Error("ExcelOutButton_Click", ex);
            }
        }
        #endregion


        #region RefreshData 刷新
        /// <summary>
        /// Reloads the grid. Restore passes it as its follow-up callback, and paste and template
        /// saving call it directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            this.JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// Follow-up callback for the edit, word-edit, URL-edit and bind-type flows. It refreshes
        /// the grid and then reloads the panel with the current selection, so the panel shows the
        /// updated values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshEdit()
        {
            FreshControl();
            this.AutoEdit.LoadData(this.JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// Also used after a successful add dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshControl()
        {
            JwDataGrid_Content.FreshChontrol();
        }
        #endregion
        #endregion

        #region DeleteButton_Click 删除
        /// <summary>
        /// Runs DeleteManager.Delete on the selection, with GetSelectIndexes supplying the ids
        /// grouped per database and BComponentShortlabelchain.Delete doing the work. No refresh
        /// callback is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                TrackingManager.ClickAsync(ETrackCode.DL, 1005000L, "短链替换", ETY.GetAttachBinderData());

                if (!WorkHelper.IsSuccess()) { return; }

                // SelectedCount, not the key list, decides whether anything is selected; zero
                // shows a warning and stops.
                int aCount = JwDataGrid_Content.SelectedCount;
                if (aCount == 0)
                {
                    logoWindow.Show("请先选择", "警告", false);
                    return;
                }
                Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.Delete(GetSelectIndexes, aCount, ETY, BComponentShortlabelchain.Delete);

            }
            catch (Exception ex)
            {
                DLLog.Error("DeleteButton_Click", ex);
            }
        }
        #endregion

        #region DeleteReAddButton_Click 重新添加
        /// <summary>
        /// Same selection rules as delete. DeleteManager.DeleReAdd receives
        /// BComponentShortlabelchain.DeleteReAdd as the worker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteReAddButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1005001L, "删除重添", ETY.GetAttachBinderData());
                if (!WorkHelper.IsSuccess()) { return; }
                int aCount = JwDataGrid_Content.SelectedCount;
                if (aCount == 0)
                {
                    logoWindow.Show("请先选择", "警告", false);
                    return;
                }
                Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.DeleReAdd(GetSelectIndexes, aCount, ETY, BComponentShortlabelchain.DeleteReAdd);
                
            }
            catch (Exception ex)
            {
                DLLog.Error("DeleteReAddButton_Click", ex);
            }
        }
        #endregion

        #region RestoreButton_Click 还原
        /// <summary>
        /// 还原
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1009000L, "还原", ETY.GetAttachBinderData());
                if (!WorkHelper.IsSuccess()) { return; }
                int aCount = JwDataGrid_Content.SelectedCount;
                if (aCount == 0)
                {
                    logoWindow.Show("请先选择", "警告", false);
                    return;
                }
                // Unlike delete, restore passes RefreshData, so the grid reloads after
                // RestoreManager finishes.
                Prilarix.HuiChuan.Client.Controls.CommandManager.RestoreManager.Restore(GetSelectIndexes, aCount, ETY, BComponentShortlabelchain.Restore, RefreshData);

            }
            catch (Exception ex)
            {
                DLLog.Error("RestoreButton_Clic", ex);
            }
        }
        #endregion

        #region  CopyButton_Click   复制

        /// <summary>
        /// Copy and cut both hand CopyManager the raw selected keys, Convert for grouping them, the
        /// copy column set and the same BComponentShortlabelchain.Copy. Only the CopyCutPasteType
        /// differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1006000L, "复制", ETY.GetAttachBinderData());
                if (!WorkHelper.IsSuccess()) { return; }
                int aCount = JwDataGrid_Content.SelectedCount;
                if (aCount == 0)
                {
                    logoWindow.Show("请先选择", "警告", false);
                    return;
                }
                // The count passed along is the grid's SelectedCount read just above.
                CopyManager.CopyMateriay(GetCopyKeys, Convert, aCount, BComponentShortlabelchain.mCopyColumn, ETY, CopyCutPasteType.Copy, BComponentShortlabelchain.Copy);

            }
            catch (Exception ex)
            {
                DLLog.Error("CopyButton_Click", ex);
            }
        }
        #endregion

        #region  PasteButton_Click 粘贴
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1008000L, "粘贴", ETY.GetAttachBinderData());
                if (!WorkHelper.IsSuccess()) { return; }
                // Pasting does nothing when the stored copy or cut data belongs to another
                // material type, and no warning is shown.
                if (CopyCutPasteHelper.GetModel().DataType != ETY) { return; }
                Controls.Modules.ModuleBatchCopy ui = new Controls.Modules.ModuleBatchCopy();
                ui.setmdeliveryMode(1);
                // The dialog picks targets of type Account, and its submit runs
                // ModuleBatchCopy_ClickSubmit.
                ui.SetType(ETY, ELocalMateriayType.Account);
                ui.ClickSubmit += ModuleBatchCopy_ClickSubmit;
                // The grid refresh and the completion tracking happen only when the dialog reports
                // success.
                if (ShellWindow.PopupShowDialog("粘贴", ui, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.DL, 1008001L, "完成粘贴", ETY.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                DLLog.Error("PasteButton_Click", ex);
            }
        }


        #region ModuleBatchCopy_ClickSubmit
        /// <summary>
        /// Only the keys of the dialog's result are used here, as paste targets. The stored source
        /// keys are regrouped per database with Convert. One Progress step per target then runs
        /// BComponentShortlabelchain.Paste with the stored EditType, and all steps report into one
        /// shared progress bar. For example, 4 stored keys pasted to 3 targets give a total of 12.
        /// On success the dialog's own result is returned; otherwise WorkHelper's result goes back
        /// to the popup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType Type, UserControlPopup UC)
        {
            Controls.Modules.ModuleBatchCopy ui = (Controls.Modules.ModuleBatchCopy)UC;
            //复制完成粘贴
            Dictionary<long, Dictionary<long, List<long>>> mResult = ui.Result.Data;
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> _SourceDic = Convert(data.Indexs);
            string title = "粘贴";
            Progress _Progress = new Progress(title, null);
            int Total = data.Indexs.Count * mResult.Keys.Count;
            _Progress.TotalValue = Total;
            _Progress.SetValue(0);
            IResult _Base = WorkHelper.Work(mResult.Keys.ToList(), delegate (long item)
            {
                return new Progress
                {
                    StartRunFunction = delegate (Progress p, IProgress parent)
                    {
                        BComponentShortlabelchain.Paste(item, data.EditType, _SourceDic, _Progress);
                        // Each step returns ProgressState.OK whenever Paste returns normally.
                        return ProgressState.OK;
                    }
                };
            }, title, "");
            if (_Base.State == DLState.Success)
            {
                return ui.Result;
            }
            return _Base;
        }
        #endregion
        #endregion

        #region CutButton_Click 剪切
        /// <summary>
        /// Identical to copy except that it passes CopyCutPasteType.Cut.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CutButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1007000L, "剪切", ETY.GetAttachBinderData());
                if (!WorkHelper.IsSuccess()) { return; }
                int aCount = JwDataGrid_Content.SelectedCount;
                if (aCount == 0)
                {
                    logoWindow.Show("请先选择", "警告", false);
                    return;
                }
                Prilarix.HuiChuan.Client.Controls.CommandManager.CopyManager.CopyMateriay(GetCopyKeys, Convert, aCount, BComponentShortlabelchain.mCopyColumn, ETY, CopyCutPasteType.Cut, BComponentShortlabelchain.Copy);

            }
            catch (Exception ex)
            {
                DLLog.Error("CutButton_Click", ex);
            }
        }
        #endregion

        #region WordEditButton_Click 文本编辑

        /// <summary>
        /// Opens the batch link editor with the selection count, GetSelectIndexes for the selected
        /// ids grouped per database, a handler for each edit mode, and RefreshEdit to run
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WordEditButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1010000L, "链接批量修改", ETY.GetAttachBinderData());
                if (!WorkHelper.IsSuccess()) { return; }
                int aCount = GetSelectCount();
                if (aCount == 0)
                {
                    logoWindow.Show("请先选择", "警告", false);
                    return;
                }
                // Keyed by EWordEditType, so the dialog can look up the handler for the mode the
                // user chooses: common word, replace, insert or delete.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> dWordEditType = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                {
                   { EWordEditType.CommonWord, BComponentShortlabelchain.WordEditCommon},
                   { EWordEditType.Replace, BComponentShortlabelchain.WordEditReplace },
                   { EWordEditType.Insert, BComponentShortlabelchain.WordEditInsert },
                   { EWordEditType.Delete, BComponentShortlabelchain.WordEditDelete }
                };
                ModuleWordEdit ui = new ModuleWordEdit(ETY, aCount, GetSelectIndexes, dWordEditType, RefreshEdit, null);
                ShellWindow.PopupShowDialog("链接批量修改", ui, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                DLLog.Error("WordEditButton_Click", ex);
            }
        }
        #endregion

        #region URLEditButton_Click URL编辑

        /// <summary>
        /// Opens the URL editor for the selection, with BComponentShortlabelchain.UrlEdit as the
        /// worker and RefreshEdit as the follow-up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void URLEditButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1010000L, "链接编辑", ETY.GetAttachBinderData());
                int aCount = GetSelectCount();
                if (aCount == 0)
                {
                    logoWindow.Show("请先选择", "警告", false);
                    return;
                }
                ModuleURLEdit ui = new ModuleURLEdit(ETY, aCount, GetSelectIndexes, BComponentShortlabelchain.UrlEdit, RefreshEdit, null);
                ShellWindow.PopupShowDialog(ETY.GetAttachBinderData() + "链接编辑", ui, Window.GetWindow(this));
            }

            catch (Exception ex)
            {
                DLLog.Error("URLEditButton_Click", ex);
            }
        }
        #endregion

        #region 获取选中
        /// <summary>
        /// 获取选中
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetSelectIndexes()
        {
            // The keys are read inside InvokeHelper.Invoke and then grouped per database with
            // Convert. Dialogs and managers receive this method as a delegate and call it when
            // they need the selection.
            List<SearchKey> _SearchKeys = new List<SearchKey>();
            InvokeHelper.Invoke(() => { _SearchKeys = JwDataGrid_Content.GetSelectedKeys(); });
            return Convert(_SearchKeys);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SelectedIndex<long>> GetSelectedIndexList()
        {
            // Each per-database group from Convert is wrapped as a SelectedIndex<long> with the
            // same fixed first argument. Errors are logged, and whatever was gathered so far is
            // returned.
            List<SelectedIndex<long>> indexes = new List<SelectedIndex<long>>();
            try
            {
                foreach (KeyValuePair<long, List<long>> pair in Convert(JwDataGrid_Content.GetSelectedKeys()))
                {
                    indexes.Add(new SelectedIndex<long>(8, pair.Key, pair.Value));
                }
            }
            catch (Exception ex)
            {
                DLLog.Error("GetSelectedIndexList", ex);
            }
            return indexes;
        }

        /// <summary>
        /// Single source of the selection count for export, word and URL editing, and the panel
        /// edit handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        #region GetSelectedKeyEntity 获取选中.
        /// <summary>
        /// 获取单条选项
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentShortlabelchainItem GetSelectedKeyEntity()
        {
            // Returns null unless exactly one key is selected, and also when that key is not a
            // ComponentShortlabelchainItem.
            List<SearchKey> _SearchKeys = JwDataGrid_Content.GetSelectedKeys();
            if (_SearchKeys == null || _SearchKeys.Count != 1) { return null; }
            return _SearchKeys[0] as ComponentShortlabelchainItem;
        }
        #endregion

        #region GetSelectedKeyEntityList 获取选中
        /// <summary>
        /// 获取多个选项
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ComponentShortlabelchainItem> GetSelectedKeyEntityList()
        {
            // Returns null, not an empty list, when nothing is selected. A key of another type
            // becomes a null entry because of the as-cast.
            List<SearchKey> _SearchKeys = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentShortlabelchainItem> entitys = new List<ComponentShortlabelchainItem>();
            if (_SearchKeys == null || _SearchKeys.Count == 0) { return null; }
            foreach (SearchKey key in _SearchKeys)
            {
                entitys.Add(key as ComponentShortlabelchainItem);
            }
            return entitys;
        }
        #endregion

        #region GetSelectedKeys 获取选中
        /// <summary>
        /// 获取选中
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SearchKey> GetCopyKeys()
        {
            // Raw, ungrouped keys, because CopyManager also receives Convert to group them.
            return JwDataGrid_Content.GetSelectedKeys();
        }
        #endregion

        /// <summary>
        /// Groups keys by DBIndex.ID, taking Key[0] as a long id. For example, keys (db 3, 7), (db
        /// 3, 9) and (db 5, 1) give {3: [7, 9], 5: [1]}. Duplicates are kept, order within a group
        /// follows the input, and a null list throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dKeys = new Dictionary<long, List<long>>();

            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dKeys.ContainsKey(aKeys[i].DBIndex.ID)) { dKeys[aKeys[i].DBIndex.ID] = new List<long>(); }
                dKeys[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return dKeys;
        }


        #endregion







        #region JwbuttonBox 上传

        #region [未知,OutSidbrilaVia]
        #region UploadButton_Click
        /// <summary>
        /// 上传
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private void UploadButton_Click(object sender, RoutedEventArgs e)
        {
            // Needs a selection. The upload window gets GetSelectIndexes to read the selection
            // itself, and no refresh follows here.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 1001000L, "上传", ETY.GetAttachBinderData());

                if (!WorkHelper.IsSuccess()) { return; }
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    logoWindow.Show("请先选择", "警告", false);
                    return;
                }
                UploadWindow ui = new UploadWindow(GetSelectIndexes, ETY, false);
                ShellWindow.PopupShowDialog("上传", ui, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                DLLog.Error("UploadButton_Click", ex);
            }
        }
        #endregion
        #endregion
        #endregion

        #region  JwComboBoxSearch_AdvSearch 高级搜索


        #region RefreshAdvSearch
        /// <summary>
        /// 刷新高级搜索
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshAdvSearch()
        {
            // Rebuilds the grid columns and the static search-column list, resets the grid on the
            // same searchCache with the new frozen count, and reloads.
            try
            {
                //获取Column 筛选条件 
                int Fixed;
                List<ExGridDataColumn> list = GetDataGridColumne(out Fixed);
                JwDataGrid_Content.ResetColumn(searchCache, list, Fixed);
                RefreshData();

            }
            catch (Exception ex)
            {
                DLLog.Error("RefreshAdvSearch", ex);
            }
        }
        #endregion




        #region TrackingAccountTextSearchEvent
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Content_TrackingTextSearchEvent(object obj)
        {
            // Records only that a keyword search happened, not what was searched.
            TrackingManager.ClickAsync(ETrackCode.DL, 2001001L, "搜索关键词", "");
        }
        #endregion

        #region TrackingSortChanged
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Content_TrackingSortChangedEvent(object obj)
        {
            // An obj that is not a JwDataGridColumnSort is still tracked, with an empty column
            // name.
            string ColumnSortName = string.Empty;
            JwDataGridColumnSort mJwDataGridColumnSort = obj as JwDataGridColumnSort;
            if (mJwDataGridColumnSort != null)
            {
                ColumnSortName = mJwDataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.DL, 2003001L, "排序,列名:" + ColumnSortName + "", "");
        }
        #endregion


        #region TrackingAccountFilterEvent
        /// <summary>
        /// 筛选
        /// </summary>
        /// <param name="obj"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Content_TrackingFilterEvent(object obj)
        {
            // Filter changes are tracked only when obj is an ExGridDataColumn; anything else is
            // ignored.
            var mExGridDataColumn = obj as ExGridDataColumn;
            if (mExGridDataColumn != null)
            {
                TrackingManager.ClickAsync(ETrackCode.DL, 2002001L, "筛选,列名:" + mExGridDataColumn.ColumnName + "", "");
            }
        }
        #endregion




        #region JwComboBoxSearch_AdvSearch_ItemBorderMouseDown
        /// <summary>
        /// The clicked item's Border carries its template in Tag. A template whose conditions
        /// produce no clause leaves the current filter untouched. Otherwise its where is set as the
        /// grid's custom filter under Temp, with the template name. RefreshData is not called here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem mAdvSearchTemplateItem = null;

            if (sender is Border)
            {
                mAdvSearchTemplateItem = (sender as Border).Tag as MAdvSearchTemplateItem;
            }
            if (mAdvSearchTemplateItem == null) { return; }
            WhereBuilder mIdeaWhereBuilder = GetAdvSearchWhere(mAdvSearchTemplateItem.Conditions);
            if (mIdeaWhereBuilder.WhereCount <= 0) { return; }
            JwDataGrid_Content.SetFilterCustomWhere(Temp, mAdvSearchTemplateItem.TemplateName, mIdeaWhereBuilder);

        }
        #endregion

        #region GetQueryAccountWhere
        /// <summary>
        /// 获取高级搜索的条件.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the clause that AdvSearchManager.FilterValue yields for each
            // condition, skipping conditions that yield none. A null or empty list gives an empty
            // builder.
            WhereBuilder vWhere = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return vWhere;
            }
            foreach (MAdvSearchColumnCondition cCondition in conditions)
            {
                string name = cCondition.Column.Name.ToString().ToLower();
                // Date conditions with the two special range signs are rewritten before filtering:
                // IsRangeDateYestoday becomes IsNull and IsRangeDateNo becomes IsNotNull, each
                // with a single empty text and value. The rewrite changes the condition object
                // itself, so the template item passed in keeps the new sign afterwards.
                if (
                   (cCondition.Column.Type == DataType.Date) &&
                   (cCondition.Filter.FilterSign == EFilterSign.IsRangeDateYestoday || cCondition.Filter.FilterSign == EFilterSign.IsRangeDateNo))
                {

                    if (cCondition.Filter.FilterSign == EFilterSign.IsRangeDateYestoday)
                    {
                        cCondition.Filter.FilterSign = EFilterSign.IsNull;
                        cCondition.Filter.TextList = new List<string>() { "" };
                        cCondition.Filter.ValueList = new List<object>() { "" };

                    }
                    // Checked after the first rewrite, which has already changed the sign to
                    // IsNull, so at most one of the two branches runs.
                    if (cCondition.Filter.FilterSign == EFilterSign.IsRangeDateNo)
                    {
                        cCondition.Filter.FilterSign = EFilterSign.IsNotNull;
                        cCondition.Filter.TextList = new List<string>() { "" };
                        cCondition.Filter.ValueList = new List<object>() { "" };

                    }


                    WhereBuilder mWhereBuilder = AdvSearchManager.FilterValue(cCondition.Column, cCondition.Filter);
                    if (mWhereBuilder.WhereCount <= 0) { continue; }
                    vWhere.And(mWhereBuilder);
                    continue;
                }

                // Every other condition gets the same FilterValue-and-AND step, without any
                // rewrite.
                WhereBuilder NewMWhereBuilder = AdvSearchManager.FilterValue(cCondition.Column, cCondition.Filter);
                if (NewMWhereBuilder.WhereCount > 0)
                {
                    vWhere.And(NewMWhereBuilder);
                }
            }
            return vWhere;
        }
        #endregion
        #region JwComboBoxSearch_AdvSearch_ButtonEditClick
        /// <summary>
        /// Opens the advanced-search editor filled in from the clicked template, with the current
        /// static mSearchColumns and ModuleAdvSearch_SaveTemplate as the save callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is Button)
                {
                    MAdvSearchTemplateItem mAdvSearchTemplateItem = (sender as Button).Tag as MAdvSearchTemplateItem;
                    if (mAdvSearchTemplateItem == null) { return; }
                    ModuleAdvSearch _ModuleAdvSearch = new ModuleAdvSearch();
                    _ModuleAdvSearch.IniAdvSearch(Temp, mSearchColumns, ModuleAdvSearch_SaveTemplate, mAdvSearchTemplateItem);
                    ShellWindow.PopupShowDialog("高级搜索编辑", _ModuleAdvSearch, Window.GetWindow(this));
                }
            }
            catch (Exception ex)
            {
                DLLog.Error(Temp + "RefreshAdvSearch", ex);
            }

        }
        #endregion

        #region JwComboBoxSearch_AdvSearch_ButtonDeleteClick
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is Button)
                {
                    MAdvSearchTemplateItem mAdvSearchTemplateItem = (sender as Button).Tag as MAdvSearchTemplateItem;
                    if (mAdvSearchTemplateItem == null) { return; }
                    // After confirmation the template list is reloaded from storage and the entry
                    // with the same UUID is removed. The list is saved back even when no match was
                    // found, and then the combo box is reloaded.
                    if (JwMessageBox.Show("确认删除高级搜索模板:\"" + mAdvSearchTemplateItem.TemplateName + "\"吗?", "警告", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        MSearchTemplates mMSearchTemplates = AdvSearchManager.GetSearchTemplates(Temp, DataCache.UserId, DataBase);
                        MAdvSearchTemplateItem mNeedDelete = null;
                        foreach (MAdvSearchTemplateItem item in mMSearchTemplates)
                        {
                            if (mAdvSearchTemplateItem.UUID == item.UUID)
                            {
                                mNeedDelete = item;
                                break;
                            }
                        }

                        if (mNeedDelete != null)
                        {
                            mMSearchTemplates.Remove(mNeedDelete);
                        }
                        AdvSearchManager.SaveTemplates(Temp, DataCache.UserId, mMSearchTemplates);
                        LoadSearchTemplates();

                    }
                }
            }
            catch (Exception ex)
            {
                DLLog.Error(Temp + "JwComboBoxSearch_AdvSearch_ButtonDeleteClick", ex);
            }
        }

        #endregion

        #region JwComboBoxSearch_AdvSearch_ButtonAddClick
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same editor as for editing, but with null in place of a template.
                ModuleAdvSearch _ModuleAdvSearch = new ModuleAdvSearch();
                _ModuleAdvSearch.IniAdvSearch(Temp, mSearchColumns, ModuleAdvSearch_SaveTemplate, null);
                ShellWindow.PopupShowDialog("高级搜索编辑", _ModuleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                DLLog.Error(Temp + "JwComboBoxSearch_AdvSearch_ButtonAddClick", ex);
            }
        }
        #endregion



        #region 高级搜索 END
        /// <summary>
        /// 设置高級搜索
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSearchTemplates()
        {
            // The fetch runs on a pool thread, and only the ItemsSource assignment is sent back
            // through InvokeHelper.BeginInvoke. Nothing waits for it, so if two loads overlap,
            // whichever finishes last sets the list.
            ThreadPoolHelper.Work(delegate ()
            {
                MSearchTemplates mMSearchTemplates = AdvSearchManager.GetSearchTemplates(Temp, DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(delegate ()
               {
                   JwComboBoxSearch_AdvSearch.ItemsSource = mMSearchTemplates;
               }, this);
            }, "");
        }
        #endregion
        #region    刷新高级搜索 InitAdvSearch
        /// <summary>
        /// Called by the editor after a save. The combo box reloads, and a non-null saved template
        /// is applied at once as the grid's custom filter, even when its where is empty, before the
        /// grid is refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ModuleAdvSearch_SaveTemplate(MAdvSearchTemplateItem SearchTemplateItem)
        {
            LoadSearchTemplates();
            if (SearchTemplateItem == null) { return; }
            WhereBuilder mIdeaWhereBuilder = GetAdvSearchWhere(SearchTemplateItem.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere(Temp, SearchTemplateItem.TemplateName, mIdeaWhereBuilder);
            RefreshData();
        }

        #endregion
        #endregion

        #region 右侧详细

        /// <summary>
        /// The item's Tag is read as a long plan id. Only a positive id attaches a filter of
        /// PlanList.PlanId equal to that id, under the key Temp plus "_JwPathList" with the item's
        /// Key as its name. Zero or negative ids leave the grid as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetComponentFolderClick(KeyValueItem mm)
        {
            //处理物料库_组的查询结果.
            try
            {
                long aPlanId = mm.Tag.ToLong();
                if (aPlanId > 0)
                {
                    string aName = mm.Key;
                    WhereBuilder where = new WhereBuilder();
                   
                    where.And(PlanList.PlanId == aPlanId);
                    JwDataGrid_Content.SetFilterAttach(Temp + "_JwPathList", "", aName, where);
                }
            }
            catch (Exception e)
            {
                DLLog.Error("SetMaterialComponentFolderClick", e);
            }
        }

        #region AutoEdit_SetEditValue
        /// <summary>
        /// 编辑复赋值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_SetEditValue(string obj)
        {
            // obj must be "dbIndex_componentId". For example, "3_12345" queries database index 3
            // for ComponentID 12345. A value that does not split into exactly two parts is
            // ignored, and a result count other than one clears the panel.
            try
            {

                // dColumn is built on first use from the panel's keys.
                if (dColumn == null) { BuildColum(); }

                // LocalStatus and ComponentBindings are added to the select so the error text and
                // the binding count below can be read, even when the panel does not show them.
                List<SqlColumn> mSqlColumn = dColumn.Values.ToList();
                mSqlColumn.Add((SqlColumn)ComponentShortlabelchainEditor.LocalStatus);
                mSqlColumn.Add((SqlColumn)ComponentShortlabelchainEditor.ComponentBindings);
                Command command = ComponentShortlabelchainEditor.Select(mSqlColumn.ToArray());
                string[] tags = obj.Split(new char[] { '_' });
                if (tags == null || tags.Length != 2)
                {
                    return;
                }
                long index = tags[0].ToLong();
                long id = tags[1].ToLong();
                command.WhereBuilder = ComponentShortlabelchainEditor.ComponentID == id;
                DataReader mDataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(index));
                if (mDataReader.Read().Count() != 1) { AutoEdit.SetClear(); return; }
                //获取实体.
                DataReaderItem item = mDataReader.Read().First();
                List<string> Values = new List<string>();
                // One display string per dColumn entry, in the map's enumeration order;
                // AutoEdit.SetData receives them in that order.
                foreach (SqlColumn temp in dColumn.Values)
                {
                    if (temp.Column.Name.Equals(ComponentShortlabelchainEditor.Status.Name))
                    {
                        object OS = item[temp.Column];
                        // Status is shown as the attached text of EComponentStatus for its integer
                        // value, and null becomes an empty string.
                        Values.Add(OS == null ? "" : ((EComponentStatus)(OS.ToInt())).GetAttachBinderData());
                    }
                    else if (temp.Column.Name.Equals(ComponentShortlabelchainEditor.ComponentLevel.Name))
                    {
                        // Level 1 shows the text of EComponentBindLevel.Account, and level 0 shows
                        // a fixed account-level label. Higher levels count the ids in the
                        // ComponentBindings JSON: "[5,6]" at level 2 shows "[2]个" followed by the
                        // text of EComponentBindLevel value 2, while an empty list shows an
                        // unknown-level label. The (int) cast needs a non-null integer value.
                        int level = (int)item[temp.Column];
                        if (level == 1)
                        {
                            Values.Add(EComponentBindLevel.Account.GetAttachBinderData());
                        }
                        else if (level == 0)
                        {
                            Values.Add("账户级");
                        }
                        else
                        {
                            List<long> pids = MyJson.Deserialize<List<long>>((string)item[ComponentShortlabelchainEditor.ComponentBindings], new List<long>());
                            if (pids.Count == 0)
                            {
                                Values.Add("未知级别");
                            }
                            else
                            {
                                Values.Add(string.Format("[{0}]个{1}", pids.Count, ((EComponentBindLevel)level).GetAttachBinderData()));
                            }
                        }
                    }
                    else
                    {
                        // Every other panel column is read as a string.
                        Values.Add((string)item[temp.Column]);
                    }

                }
                AutoEdit.SetData(Values);
                // LocalStatus goes to the panel as the error text at position 0.
                AutoEdit.SetError(0, (string)item[ComponentShortlabelchainEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                DLLog.Error("SetControl", ex);
            }

        }
        #endregion

        #region AutoEdit_DicValueChanged
        /// <summary>
        /// 多选编辑
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_DicValueChanged(string name, Dictionary<long, string> dicValue)
        {
            try
            {
                // Unlike ChangedEvent, this handler does not build dColumn, so before the first
                // ChangedEvent or SetEditValue call it returns without editing. An empty name or
                // value map is also ignored.
                if (dColumn == null || dicValue == null || dicValue.Count == 0 || string.IsNullOrEmpty(name)) { return; }
                // GetName turns the panel's field name into the dColumn key.
                string tagName = name.GetName();
                SqlColumn select;
                if (!dColumn.TryGetValue(tagName, out select))
                {
                    DLLog.Error("不存在对应的列名" + tagName + ".");
                    return;
                }

                // The batch edit receives the value map, the getters for selection count and index
                // list, RefreshEdit as the follow-up and BComponentShortlabelchain.UpdataEditor as
                // the worker.
                CommandManager.EditManager.EditBatchMethod(
                      select.Column
                      , dicValue
                      , GetSelectCount
                      , GetSelectedIndexList
                      , RefreshEdit
                       , BComponentShortlabelchain.UpdataEditor
                       , null);
            }
            catch (Exception ex)
            {
                DLLog.Error("AutoEdit_DicValueChanged", ex);
            }
        }
        #endregion

        #region AutoEdit_ChangedEvent
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_ChangedEvent(string name, JwReturnData editData)
        {
            try
            {
                if (dColumn == null) { BuildColum(); }

                if (!editData.IsChanged) { return; }//输入框内容改变的时候，才修改，否则不修改
                // An empty value is ignored when more than one row is selected, so clearing a
                // field works only with a single selection. For example, three selected rows and
                // an empty box make no edit.
                if (string.IsNullOrEmpty(editData.Value) && GetSelectCount() > 1) { return; }
                string tName = name.GetName();
                SqlColumn select;
                if (!dColumn.TryGetValue(tName, out select))
                {
                    DLLog.Error("不存在对应的列名" + tName + ".");
                    return;
                }
                // A single-value edit goes through EditorMethod with the same getters, follow-up
                // and worker as the batch path.
                CommandManager.EditManager.EditorMethod(
                    select.Column, editData.Value,
                    GetSelectCount,
                    GetSelectedIndexList,
                    RefreshEdit,
                     BComponentShortlabelchain.UpdataEditor,
                     null);
            }
            catch (Exception ex)
            {
                DLLog.Error("UpDataValue", ex);
            }
        }
        #endregion

        #region BuildColum 获取项目组创意列
        /// <summary>
        /// 获取列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildColum()
        {
            // Maps each AutoEdit key to the editor column with exactly that name. Keys without
            // such a column are left out, so the edit handlers log a missing-column error for
            // them. Each call replaces dColumn with a new map.
            try
            {
                List<string> EditKeys = AutoEdit.GetKeyList();
                dColumn = new Dictionary<string, SqlColumn>();

                #region 项目组创意
                List<Column> showens = ComponentShortlabelchainEditor.GetColumns().ToList();
                foreach (string item in EditKeys)
                {
                    Column showc = showens.Find(a => a.Name.Equals(item));
                    if (showc is not null)
                    {
                        dColumn[item] = (SqlColumn)showc;
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {

                DLLog.Error("BuildColum", ex);
            }
        }
        #endregion

        #region AutoEdit_JwButtonClick
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_JwButtonClick(string obj)
        {
            try
            {
                // Opens the bind-type editor for the current selection, with
                // BComponentShortlabelchain.UpdateBindType as the worker and RefreshEdit as the
                // follow-up.
                CommandManager.EditManager.ShowEditBindType(GetSelectCount(), ETY, RefreshEdit, Window.GetWindow(this), GetSelectIndexes, BComponentShortlabelchain.UpdateBindType);
            }
            catch (Exception ex)
            {
                DLLog.Error("AutoEdit_JwButtonClick", ex);
            }
        }
        #endregion
        #endregion
    }


}
