/*
 * Drives a WPF screen that lists local component records from several account databases, edits
 * them and runs batch actions on the selected rows. The constructor builds a SearchCache from a
 * joined query, and the grid then calls GetSearchIndex and LoadData with its filter condition,
 * which produces one search index per account chosen in SelectTreeItems. Selection changes flow
 * into the AutoEdit panel; its change events are mapped through the lazily built _Columns
 * dictionary to table columns and handed to EditManager together with BComponentSearchThreePic
 * update methods. Toolbar buttons follow one pattern: record a tracking click, check access,
 * require a selection where needed, then hand off to a manager that receives GetSelectDBKey or
 * GetSelectKey as a callback. SetColumns builds the grid columns and also refills the static
 * search-column list used by the advanced-search dialogs, which otherwise see the empty list it
 * starts with.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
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
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using ResultType = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// ComponentSearchThreePic.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentSearchThreePic : MainControlContent
    {
        #region 默认值

        /// <summary>
        /// 表格默认列显示配置
        /// </summary>
        static readonly List<ColumnConfigEnum> DefaultColumnConfig = new List<ColumnConfigEnum>
        {
ColumnConfigEnum.走词客组件状态 ,ColumnConfigEnum.浏览量 ,ColumnConfigEnum.员工ID ,ColumnConfigEnum.点击量 ,ColumnConfigEnum.静态链接 ,ColumnConfigEnum.转化量 ,ColumnConfigEnum.展现量 ,ColumnConfigEnum.账户ID
        };

        /// <summary>
        /// 获取保存查询列可选项信息
        /// </summary>
        static List<MSearchColumnType> _MSearchColumnTypeCache = new List<MSearchColumnType>();

        /// <summary>
        /// 查询列缓存key路径
        /// </summary>
        readonly string AdvSearchCacheKey = AppConfig.Method.GetAppPathEvent("{0}(Version2)/AdvSearch/Column.json".FormatValue(AccessType.走词客组件.ToName()));

        #endregion

        #region 变量

        /// <summary>
        /// 缓存查询
        /// </summary>
        private SearchCache _SearchCache;

        /// <summary>
        /// 编辑列
        /// </summary>
        Dictionary<string, SqlColumn> _Columns;

        /// <summary>
        /// Material type handed to the edit panel, the add, delete, restore and copy managers and
        /// the tracking calls; Paste also compares the clipboard model's DataType against this
        /// value before doing anything.
        /// </summary>
        private ELocalMateriayType _Type = ELocalMateriayType.走词客组件;

        /// <summary>
        /// Last grid condition seen by GetSearchIndex; its Where is copied into every per-account
        /// search index built there.
        /// </summary>
        private ExGridDataCondition _Condition;

        #endregion

        /// <summary>
        /// The order of the steps below matters: named controls exist only after
        /// InitializeComponent, SelectTreeItems must be a list before the grid asks for search
        /// indexes, and _SearchCache must exist before InitGridColoumn or RefreshColumn hand it to
        /// the grid.
        /// </summary>
        public ComponentSearchThreePic()
        {
            InitializeComponent();

            SelectTreeItems = new List<MLeftTreeFilter>();

            // The cache wraps the joined query from GetCommand and is given the editor table's
            // component ID column and the account ID column, so the rows it returns carry
            // component, account and report values together.
            _SearchCache = new SearchCache(GetCommand(), HuiChuan.ComponentSeacherThreePicEditor.ComponentID, HuiChuan.Account.AccountId);

            // Handlers are wired only after the cache exists, because grid callbacks such as
            // LoadData read it.
            Initialize();
        }

        /// <summary>
        /// Wires the toolbar buttons, the grid callbacks, the advanced-search combo box and the
        /// edit panel; the grid's columns are supplied separately through InitGridColoumn.
        /// </summary>
        private void Initialize()
        {
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            Button_Delete1.Click += Button_Delete_Click;
            Button_Delete2.Click += Button_DeleteReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            Button_BatchEdit.Click += Button_BatchEdit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;

            // 设置列表标记 搜索框默认文字、默认加载列、选择事件、查询事件
            JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            // The grid calls LoadData with its current condition; LoadData rebuilds the
            // per-account indexes through GetSearchIndex and then reads rows from _SearchCache.
            JwDataGrid_Content.LoadData = LoadData;
            JwDataGrid_Content.SearchWatermark = "搜索ID、创意名称";
            // Gives this grid's search box a fixed identity string, which is the same for every
            // instance of this control.
            JwDataGrid_Content.SearchUnique = "JwDataGrid_Content_" + 307.ToString();
            JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilterEvent;
            JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChangedEvent;
            JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearchEvent;

            // 高级查询相关事件
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "ID";
            // Combo items are MAdvSearchTemplateItem objects shown by TemplateName; the delete,
            // edit and mouse-down handlers read the item back from the Tag of the element that
            // raised the event.
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Templates load on a worker thread, so the combo box can stay empty for a moment
            // after construction.
            LoadSearchComboBox();

            // 编辑控件初始化
            AutoEdit.SetControl(_Type);
            // The panel is configured for _Type first; the LoadData(null) call at the end starts
            // it with no selected rows.
            AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            AutoEdit.GetSize += GetActualSize;
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            AutoEdit.LoadData(null);
        }

        #region 列表及事件

        /// <summary>
        /// 初始化表格列
        /// </summary>
        public void InitGridColoumn()
        {
            // The default sort is EditorTag descending, and the fixed count from SetColumns tells
            // the grid how many leading columns are fixed; any error is only logged and leaves the
            // grid without columns.
            try
            {
                List<ExGridDataColumn> viewColumns = SetColumns(out int fixedCount);
                ExGridDataSort sort = new ExGridDataSort(HuiChuan.ComponentSeacherThreePicEditor.EditorTag, ListSortDirection.Descending);
                JwDataGrid_Content.InitDataGrid(_SearchCache, viewColumns, sort, fixedCount, 100, 50, 2000);
            }
            catch (Exception ex)
            {
                LogHelper.Error("表格列初始化出错！", ex);
            }
        }

        /// <summary>
        /// 表格默认查询语句
        /// </summary>
        /// <returns></returns>
        private Command GetCommand()
        {
            // Selects every column in BComponentSearchThreePic.DisplayColumn; SetColumns looks
            // configurable columns up in this same dictionary, so each configurable column it
            // shows is part of this select.
            var columns = BComponentSearchThreePic.DisplayColumn.Values.ToArray();
            Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(columns);
            // The two inner joins drop editor rows whose component or owning account has no match,
            // while the report join is a left join so components without statistics still appear
            // with empty report values.
            command.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentSeacherThreePicEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
            command.LeftJoin(HuiChuan.ComponentReportStatis, new ColumnPair(HuiChuan.ComponentList.ComponentId, HuiChuan.ComponentReportStatis.ComponentId));
            command.GetSqlText(DBKeyHelper.GetDBIndex(210812805));
            return command;
        }

        /// <summary>
        /// 根据选中账户生成查询索引
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Builds one SearchIndex per account ticked in SelectTreeItems, each pointing at that
            // account's database index and sharing the same Where. Example: two ticked accounts
            // with a text filter give two indexes with the identical filter; no ticked accounts
            // give an empty array, so the cache receives no index to read.
            try
            {
                _Condition = condition;
                List<SearchIndex> searchIndexs = new List<SearchIndex>();
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (_Condition != null && _Condition.Where != null)
                        searchIndex.Where = _Condition.Where;
                    searchIndexs.Add(searchIndex);
                    DBKeyHelper.ReportStatis(HuiChuan.ComponentReportStatis, searchIndex.Index);
                }
                // The sort is stored once on the shared cache rather than on each index, so every
                // account's rows are ordered the same way.
                _SearchCache.Sort = condition.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取查询索引出错！", ex);
                // On failure the grid gets null instead of an index array and the error is only
                // logged.
                return null;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="condition"></param>
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            var indexs = GetSearchIndex(condition);
            // Rows are materialised as ComponentSearchThreePicItem, which the grid shows through
            // the IJwDataGridItem interface.
            var items = _SearchCache.GetIndexs<ComponentSearchThreePicItem>(indexs);
            return items;
        }

        /// <summary>
        /// 查询相关信息
        /// </summary>
        private List<SelectedIndex<long>> UpdataSelect()
        {
            // Groups the selected keys by database through Convert and tags each group with the
            // numeric value of ELocalMateriayType.组件, not _Type; EditManager receives this list
            // when applying edits. On an exception it is logged and the groups built so far are
            // returned.
            List<SelectedIndex<long>> selectedIndexs = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in Convert(JwDataGrid_Content.GetSelectedKeys()))
                {
                    selectedIndexs.Add(new SelectedIndex<long>((int)ELocalMateriayType.组件, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取选中项出错！", ex);
            }
            return selectedIndexs;
        }

        /// <summary>
        /// 勾选列表ID发生改变
        /// </summary>
        /// <param name="ids"></param>
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> ids)
        {
            try
            {
                // The panel gets the raw string keys of the ticked rows; later edits made in it
                // reach the same selection through UpdataSelect and GetSelectCount.
                AutoEdit.LoadData(ids);
            }
            catch (Exception ex)
            {
                LogHelper.Error("选择表格行数据编辑出错!", ex);
            }
        }

        /// <summary>
        /// 列表搜索埋点
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Content_TrackingTextSearchEvent(object obj)
        {
            // Only records a tracking click; the search itself is run by the grid.
            TrackingManager.ClickAsync(ETrackCode.Local, 2001001, "列表搜索", "选中组件");
        }

        /// <summary>
        /// 列表排序埋点
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Content_TrackingSortChangedEvent(object obj)
        {
            string sortName = string.Empty;
            // A sort event whose payload is not a column sort is still tracked, with an empty name
            // inside the brackets.
            if (obj is JwDataGridColumnSort columnSort)
            {
                sortName = columnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Local, 2003001, "列表排序【" + sortName + "】", "选中组件");
        }

        /// <summary>
        /// 列表筛选埋点
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Content_TrackingFilterEvent(object obj)
        {
            // Filter events whose payload is not an ExGridDataColumn are not tracked at all.
            if (obj is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.Local, 2002001, "列表筛选【" + column.ColumnName + "】", "选中组件");
            }
        }

        /// <summary>
        /// 获取已选项
        /// </summary>
        /// <returns></returns>
        private int GetSelectCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// Handed to CopyManager as a callback together with Convert, so the manager reads the raw
        /// keys and groups them itself.
        /// </summary>
        private List<SearchKey> GetSelectKey()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// Handed as a callback to the delete, restore, upload, batch-edit and bind-type managers,
        /// which call it themselves instead of receiving a prepared list. The read goes through
        /// InvokeHelper.Invoke on the dispatcher; _Keys starts as an empty list, so if the delegate
        /// does not run the result is an empty dictionary.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectDBKey()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() => _Keys = JwDataGrid_Content.GetSelectedKeys(), null, true, DispatcherPriority.Normal);
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups keys by database ID and keeps the first element of each key as the record ID.
        /// Example: keys (DB 5, 10), (DB 5, 11) and (DB 7, 3) give {5: [10, 11], 7: [3]}. Order
        /// inside a group follows the input, duplicates are kept, and an empty list gives an empty
        /// dictionary.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> list = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!list.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    list[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Only the first part of each key is kept, cast to long.
                list[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return list;
        }

        /// <summary>
        /// 刷新列显示信息，必须为主线程
        /// </summary>
        internal void RefreshColumn()
        {
            // Rebuilds the column list, resets it on the grid with the same cache, then reloads
            // the data so the rows match the new column set.
            try
            {
                List<ExGridDataColumn> viewColumns = SetColumns(out int fixedCount);
                JwDataGrid_Content.ResetColumn(_SearchCache, viewColumns, fixedCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("列表信息刷新出错！", ex);
            }
        }

        #endregion 列表及事件

        #region 列表列信息

        /// <summary>
        /// 列表列信息
        /// </summary>
        /// <returns></returns>
        public List<ExGridDataColumn> SetColumns(out int fixCount)
        {
            // The fixed count produced here is overwritten further down, so the final value
            // depends only on the fixed flags of configs that match a display column.
            var configs = ColumnConfigHelper.GetColumnConfig(DefaultColumnConfig, out fixCount);
            var viewColumns = new List<ExGridDataColumn>();
            // The static list is replaced on every call and is shared by all instances, so the
            // advanced-search dialogs see the columns from the most recent SetColumns call of any
            // instance.
            _MSearchColumnTypeCache = new List<MSearchColumnType>();

            // 公共列信息 状态列、名称列
            SetExGridDataColumn(HuiChuan.ComponentSeacherThreePicEditor.LocalStatus, out ExGridDataColumn dataColumn, out MSearchColumnType searchColumnType);
            // The status column goes first and the tag column second; neither case builds a search
            // type, so neither is offered in advanced search.
            if (dataColumn != null)
                viewColumns.Insert(0, dataColumn);
            if (searchColumnType != null)
                _MSearchColumnTypeCache.Add(searchColumnType);

            SetExGridDataColumn(HuiChuan.ComponentSeacherThreePicEditor.EditorTag, out ExGridDataColumn dataColumn1, out MSearchColumnType searchColumnType1);
            if (dataColumn1 != null)
                viewColumns.Insert(1, dataColumn1);
            if (searchColumnType1 != null)
                _MSearchColumnTypeCache.Add(searchColumnType1);
            // Three leading columns count as fixed, plus one for each fixed config matched below.
            // Example: two matching configs marked fixed give 5.
            fixCount = 3;

            // 可选项列信息
            foreach (ExColumnConfigModel item in configs)
            {
                // Config names are lower-cased before the lookup, so DisplayColumn keys must be
                // lower-case to match; configs with no match are skipped completely and add
                // nothing to the fixed count.
                if (BComponentSearchThreePic.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    SetExGridDataColumn(sqlColumn, out ExGridDataColumn dataColumn2, out MSearchColumnType searchColumnType2);
                    if (dataColumn2 != null)
                    {
                        // Only configurable columns take the saved width; the two leading columns
                        // keep whatever SetExGridDataColumn gave them.
                        dataColumn2.Width = item.Width;
                        viewColumns.Add(dataColumn2);
                    }

                    if (searchColumnType2 != null)
                        _MSearchColumnTypeCache.Add(searchColumnType2);

                    if (item.IsFixed)
                        fixCount++;
                }
            }
            return viewColumns;
        }

        /// <summary>
        /// 列表列信息
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="dataColumn"></param>
        /// <param name="searchColumnType"></param>
        private void SetExGridDataColumn(SqlColumn sqlColumn, out ExGridDataColumn dataColumn, out MSearchColumnType searchColumnType)
        {
            // Chooses the display template, grid filter and advanced-search type from the
            // lower-cased column name; both outputs stay null when nothing is built, so callers
            // skip the column.
            try
            {
                dataColumn = null;
                searchColumnType = null;
                switch (sqlColumn.Name.ToLower())
                {
                    case "localstatus":
                        DataTemplate _tempalte = null;
                        // The cell template is taken from a DataGridTemplateColumn in this
                        // control's Resources, read through InvokeHelper on the dispatcher; the
                        // status filter is given the Filter method below to turn a bound or
                        // unbound choice into SQL.
                        InvokeHelper.Invoke(() => { _tempalte = (Resources["LocalStatusTemplate"] as DataGridTemplateColumn).CellTemplate; }, null, true, DispatcherPriority.Normal);
                        dataColumn = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.文字筛选, CommonFilterHelper.ErrorFilter, Filter), null, 30);
                        break;

                    case "editortag":
                        DataTemplate _tempalte1 = null;
                        InvokeHelper.Invoke(() => { _tempalte1 = (Resources["EditTagTemplate"] as DataGridTemplateColumn).CellTemplate; }, null, true, DispatcherPriority.Normal);
                        // The tag column gets a text-style filter backed by
                        // CommonFilterHelper.TagFilter and no search type.
                        dataColumn = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte1, false, true, new ExGridDataFilter(JwDataGridFilterType.文字筛选, CommonFilterHelper.TagFilter), null, 30);
                        break;

                    case "accountid":
                    case "accountname":
                    case "accountgroupname":
                    case "accountauthorizestatus":
                    case "innercompanyname":
                    case "userbalance":
                    case "creator":
                        // Account fields are text-filtered in the grid and offered as text
                        // conditions in advanced search; they differ from the component-ID group
                        // below only in the second constructor argument.
                        dataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.文字, null, "", "");
                        break;

                    case "componentid":
                    case "custom":
                    case "componentname":
                        dataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.文字, null, "", "");
                        break;

                    case "businessname":
                        // Built like the text columns above, but shown with the link-column
                        // template.
                        dataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.添加链接列);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.文字, null, "", "");
                        break;

                    case "delflags":
                        // The enum columns pass the same option set to the grid filter and to the
                        // search type, so both places offer the same choices.
                        dataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.枚举, EnumFilterManager.BindLevel(), "", "");
                        break;

                    case "delcomponentauth":
                        dataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.枚举, EnumFilterManager.Pause, "", "");
                        break;

                    case "componentstatus":
                        dataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.枚举, EnumFilterManager.ComponentStatus(), "", "");
                        break;

                    default:
                        // Any other name is treated as a numeric column, and the title gets a
                        // suffix from the name's ending. Example: a column titled T and named
                        // "clickaccount" is shown as "T(当前账户)". The checks are case-sensitive, so
                        // the last one needs a capital "All".
                        string title = sqlColumn.Title;
                        if (sqlColumn.Name.EndsWith("id"))
                        {
                            title += "(组件ID)";
                        }
                        else if (sqlColumn.Name.EndsWith("account"))
                        {
                            title += "(当前账户)";
                        }
                        else if (sqlColumn.Name.EndsWith("All"))
                        {
                            title += "(账户总计)";
                        }
                        dataColumn = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit(), null);
                        // The suffixed title is used for advanced search too, so the grid and the
                        // search dialog show the same label.
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.数字, null, title, "");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception nulls both outputs so the caller leaves the column out instead of
                // adding a half-built one.
                dataColumn = null;
                searchColumnType = null;
                LogHelper.Error("表格初始化列未定义:", ex);
            }
        }

        /// <summary>
        /// 显示文本筛选配置信息
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="arg"></param>
        /// <returns></returns>
        private WhereBuilder Filter(SqlColumn sqlColumn, MSearchFilter arg)
        {
            // Adapter for the grid filter's signature; only the FilterItem of the argument is
            // used.
            MSearchFilterItem item = arg.FilterItem;
            return Filter(sqlColumn, item);
        }

        /// <summary>
        /// 显示文本筛选配置信息
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private WhereBuilder Filter(SqlColumn sqlColumn, MSearchFilterItem item)
        {
            // Maps the status filter's selected values to a condition on LocalStatus, where bound
            // means not empty, not null and not "未绑定". One value 0 gives bound rows, one value 1
            // gives unbound rows, two values give bound OR unbound, and any other input yields an
            // empty builder. Example: ValueList ["1"] sets FilterType to 1 and adds only the
            // unbound clause.
            WhereBuilder where = new WhereBuilder();
            WhereBuilder where1 = new WhereBuilder();
            WhereBuilder where2 = new WhereBuilder();
            try
            {
                int? FilterType = 0;
                if (item.ValueList != null && item.ValueList.Count == 2)
                {
                    where2 = HuiChuan.ComponentSeacherThreePicEditor.LocalStatus != "" &
                         HuiChuan.ComponentSeacherThreePicEditor.LocalStatus != "未绑定" &
                         HuiChuan.ComponentSeacherThreePicEditor.LocalStatus != (string)null;
                    where1 = HuiChuan.ComponentSeacherThreePicEditor.LocalStatus == "" |
                         HuiChuan.ComponentSeacherThreePicEditor.LocalStatus == "未绑定" |
                         HuiChuan.ComponentSeacherThreePicEditor.LocalStatus == (string)null;
                    where = where2 | where1;
                    // A null FilterType skips both single-value branches below, so only the
                    // combined condition is returned.
                    FilterType = null;
                }
                else if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    FilterType = item.ValueList[0].ToInt();
                }

                // In the single-value case the builder is still empty here, so And leaves just
                // this one clause.
                if (FilterType == 0 && FilterType != null)
                {
                    where.And(HuiChuan.ComponentSeacherThreePicEditor.LocalStatus != "" &
                        HuiChuan.ComponentSeacherThreePicEditor.LocalStatus != "未绑定" &
                        HuiChuan.ComponentSeacherThreePicEditor.LocalStatus != (string)null);
                }
                if (FilterType == 1 && FilterType != null)
                {
                    where.And(HuiChuan.ComponentSeacherThreePicEditor.LocalStatus == "" |
                        HuiChuan.ComponentSeacherThreePicEditor.LocalStatus == "未绑定" |
                        HuiChuan.ComponentSeacherThreePicEditor.LocalStatus == (string)null);
                }
                return where;
            }
            catch (Exception ex)
            {
                LogHelper.Error("通过状态筛选出错！", ex);
                // On error the builder is returned as far as it was built, which may be empty.
                return where;
            }
        }

        #endregion 列表列信息

        #region 表格操作行为:新增、批量新增、编辑、批量编辑、删除、复制、移动、粘贴、恢复、批量上传

        /// <summary>
        /// 添加新的组件项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tracking click is sent before the access check, so refused attempts are
                // recorded too.
                TrackingManager.ClickAsync(ETrackCode.Local, 1003000, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                // The action proceeds only when HasNotWrite returns true; every button handler in
                // this control uses the same check.
                if (AccessControl.HasNotWrite() == false)
                    return;
                // The dialog calls back into AddNew to save each new component; only a true dialog
                // result refreshes the grid through FreshControl.
                ComponentAutoAdd window = new ComponentAutoAdd(_Type, AddNew);
                window.GetSize += GetActualSize;
                if (ShellWindow.PopupShowDialog(_Type.GetAttachBinderData() + "-添加", window, Window.GetWindow(this)) == true)
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("添加新组件失败！", ex);
            }
        }

        /// <summary>
        /// 获取窗口尺寸
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private List<Size> GetActualSize(double width, double height)
        {
            try
            {
                // Wraps the given size in a single-element list; it serves the GetSize events of
                // the edit panel and the add dialog.
                return new List<Size> { new Size { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取窗口尺寸出错：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 按绑定层级组装新增组件数据
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="bindDic"></param>
        /// <param name="values"></param>
        /// <param name="bindLevel"></param>
        /// <returns></returns>
        private bool AddNew(long accountId, Dictionary<long, List<long>> bindDic, Dictionary<string, object> values, int bindLevel)
        {
            // Maps editor field names to table columns, then adds the binding level and the
            // binding targets before handing the row to the business layer. Field names that have
            // no table column are logged and dropped rather than failing the add.
            Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>();
            List<Column> columns = HuiChuan.ComponentSeacherThreePicEditor.GetColumns().ToList();
            foreach (string key in values.Keys)
            {
                Column column = columns.Find(a => a.Name.Equals(key));
                if (column is null)
                {
                    LogHelper.Error($"新增列{key}不存在编辑配置中!");
                }
                else
                {
                    // The indexer overwrites, so a repeated column keeps the last value given.
                    dic[(SqlColumn)column] = values[key];
                }
            }
            // bindLevel 0 stores level 1 with the account ID, 1 stores level 2 with a JSON list of
            // the bindDic keys, and 2 stores level 3 with a JSON list of all ID lists flattened,
            // skipping null lists. Example: bindDic {1: [10, 11], 2: null} at bindLevel 2 stores
            // [10,11]. Any other bindLevel adds neither column.
            switch (bindLevel)
            {
                case 0:
                    // Dictionary.Add throws when the key is already present, so the field values
                    // must not contain these two columns; that exception is not caught here and
                    // reaches the caller.
                    dic.Add(HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel, 1);
                    dic.Add(HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings, accountId);
                    break;

                case 1:
                    dic.Add(HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel, 2);
                    dic.Add(HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings, MyJson.SerializeObject(bindDic.Keys.ToList(), ""));
                    break;

                case 2:
                    dic.Add(HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel, 3);
                    List<long> ids = new List<long>();
                    foreach (List<long> list in bindDic.Values)
                    {
                        if (list != null)
                            ids.AddRange(list);
                    }
                    dic.Add(HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings, MyJson.SerializeObject(ids, ""));
                    break;
            }
            return BComponentSearchThreePic.AddNew(accountId, dic);
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // The count and file name are declared outside the try so the worker lambda below
            // captures them.
            int _Count = 0;
            string _FileName = string.Empty;

            try
            {
                TrackingManager.ClickAsync(ETrackCode.Export, 1002000, AccessType.走词客组件.ToName(), "");
                if (AccessControl.HasNotWrite() == false)
                    return;
                // The selection count is read once here and becomes the progress total, whatever
                // number of rows is written later.
                _Count = GetSelectCount();
                if (_Count == 0)
                {
                    DialogWindow.ShowInformation("请至少选择一条数据！", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Export, 1012000, AccessType.走词客组件.ToName(), "选中组件");

                string currentDirectory = AppConfig.Method.GetExportPathEvent();
                _FileName = string.Empty;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = currentDirectory;
                // The suggested name comes from FileHelper inside the last export folder, and the
                // folder the user picks is stored back after the dialog closes.
                saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(currentDirectory, "组件", ".csv");
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "csv格式数据文件|*.csv";
                saveFileDialog.RestoreDirectory = true;
                // 显示保存文件对话框
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo _FileInfo = new FileInfo(saveFileDialog.FileName);
                AppConfig.Method.SetExportPathEvent(_FileInfo.DirectoryName);
                _FileName = saveFileDialog.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> Columns = JwDataGrid_Content.GetJwColumns();
                // With no grid columns the export ends after a file was chosen but before anything
                // is written.
                if (Columns == null || Columns.Count <= 0)
                {
                    return;
                }
                foreach (ExGridDataColumn item in Columns)
                {
                    // Only visible columns are exported, in grid order, and the status and tag
                    // template columns are excluded by name.
                    if (item.Visibility == Visibility.Visible
                        && item.Column.Name.ToLower().Equals(HuiChuan.ComponentSeacherThreePicEditor.EditorTag.Name.ToLower()) == false
                        && item.Column.Name.ToLower().Equals(HuiChuan.ComponentSeacherThreePicEditor.LocalStatus.Name.ToLower()) == false
                        )
                    {
                        _ColumnsList.Add(item);
                    }
                }

                string _title = "组件";
                // The lambda runs inside the progress window. FileMode.Create creates or
                // overwrites the file before the empty-column check, so that early return leaves
                // an empty file and skips the completion report.
                CsvWriteProgressWindow.Start(_title, "导出", progress =>
                {
                    int _Total = _Count;//总数
                    int _Success = 0;//成功数
                    progress.ReportProgress(0, _Total);
                    int n = 0;
                    using (FileStream fs = new FileStream(_FileName, FileMode.Create))
                    {
                        using (StreamWriter writer = new StreamWriter(fs, Encoding.Default))
                        {
                            using (CsvHelper.CsvWriter csv = new CsvHelper.CsvWriter(writer, CSVConfig.GetConfig("账户导出")))
                            {
                                if (_ColumnsList == null || _ColumnsList.Count == 0)
                                {
                                    return;
                                }

                                foreach (ExGridDataColumn item in _ColumnsList)
                                {
                                    csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.走词客组件, item));
                                }
                                csv.NextRecord();

                                // The selected keys are read again here inside the lambda and
                                // turned into rows by the grid, instead of reusing the count
                                // captured earlier.
                                var dataReaderItems = JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray());
                                foreach (var item in dataReaderItems)
                                {
                                    n++;
                                    _Success++;
                                    foreach (ExGridDataColumn dataColumn in _ColumnsList)
                                    {
                                        // A null cell becomes an empty field so each row keeps the
                                        // header's column count; other values are formatted per
                                        // column by AccountExportHelper.GetIdeaContent.
                                        object value1 = item[dataColumn.Column];
                                        if (value1 == null)
                                        {
                                            csv.WriteField(string.Empty);
                                            continue;
                                        }

                                        string _FormatingValue = AccountExportHelper.GetIdeaContent(dataColumn.Column.Column, value1);

                                        csv.WriteField(_FormatingValue);
                                    }
                                    progress.ReportProgress(n, _Total, _Success);
                                    csv.NextRecord();
                                }
                            }
                        }
                    }
                    // Failures are reported as the total minus rows written. Example: 10 selected
                    // and 8 rows returned report 8 successes and 2 failures.
                    progress.ReportComplete(_Success, _Total - _Success, _FileName, _title, "files.example"); //完成后报告
                    TrackingManager.ClickAsync(ETrackCode.Export, 1012001, AccessType.走词客组件.ToName(), "选中组件");
                }, null, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Error("导出文件失败！", ex);
            }
        }

        /// <summary>
        /// 一键删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tracking, access check and empty-selection message come first; the manager then
                // receives GetSelectDBKey and calls it itself rather than getting a prepared key
                // list.
                TrackingManager.ClickAsync(ETrackCode.Local, 1005000, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                if (AccessControl.HasNotWrite() == false)
                    return;
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    DialogWindow.ShowInformation("请至少选择一条数据！", "提示", false);
                    return;
                }
                DeleteManager.Delete(GetSelectDBKey, count, _Type, BComponentSearchThreePic.Delete);
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除组件出错:", ex);
            }
        }

        /// <summary>
        /// 一键删除并新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Local, 1005001, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                if (AccessControl.HasNotWrite() == false)
                    return;
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    DialogWindow.ShowInformation("请至少选择一条数据！", "提示", false);
                    return;
                }
                // Same checks as the plain delete; the manager is given the business layer's
                // delete-and-recreate method instead.
                DeleteManager.DeleReAdd(GetSelectDBKey, count, _Type, BComponentSearchThreePic.DeleteReAdd);
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除组件出错:", ex);
            }
        }

        /// <summary>
        /// 一键恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Local, 1009000, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                if (AccessControl.HasNotWrite() == false)
                    return;
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    DialogWindow.ShowInformation("请至少选择一条数据！", "提示", false);
                    return;
                }
                // Of the delete, recreate and restore actions, only restore passes RefreshData to
                // its manager.
                RestoreManager.Restore(GetSelectDBKey, count, _Type, BComponentSearchThreePic.Restore, RefreshData);
            }
            catch (Exception ex)
            {
                LogHelper.Error("操作还原失败！", ex);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Local, 1006000, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                if (AccessControl.HasNotWrite() == false)
                    return;
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    DialogWindow.ShowInformation("请至少选择一条数据！", "提示", false);
                    return;
                }
                // Copy and cut share the business copy method and copy-column list and differ only
                // in the CopyCutPasteType given to CopyManager; the manager gets the raw keys and
                // Convert to group them.
                CopyManager.CopyMateriay(GetSelectKey, Convert, count, BComponentSearchThreePic.mCopyColumn, _Type, CopyCutPasteType.复制, BComponentSearchThreePic.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Error("操作组件复制失败！", ex);
            }
        }

        /// <summary>
        /// 移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Local, 1007000, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                if (AccessControl.HasNotWrite() == false)
                    return;
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    DialogWindow.ShowInformation("请至少选择一条数据！", "提示", false);
                    return;
                }
                CopyManager.CopyMateriay(GetSelectKey, Convert, count, BComponentSearchThreePic.mCopyColumn, _Type, CopyCutPasteType.剪切, BComponentSearchThreePic.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Error("组件移动失败！", ex);
            }
        }

        /// <summary>
        ///粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Local, 1008000, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                if (AccessControl.HasNotWrite() == false)
                    return;

                // The clipboard model must hold data of this same material type; otherwise the
                // paste stops without a message.
                if (CopyCutPasteHelper.GetModel().DataType != _Type)
                    return;
                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
                moduleBatchCopy.setmdeliveryMode(1);
                // The batch-copy module is set up to paste into plan-type targets, and its submit
                // is handled by ModuleBatchCopy_ClickSubmit.
                moduleBatchCopy.SetType(_Type, ELocalMateriayType.计划);
                moduleBatchCopy.ClickSubmit += ModuleBatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog("组件批量复制", moduleBatchCopy, Window.GetWindow(this)) == true)
                {
                    // The grid refresh and the success tracking click happen only when the dialog
                    // returns true.
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.Local, 1008001, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("组件粘贴失败！", ex);
            }
        }

        /// <summary>
        /// 复制入队
        /// </summary>
        /// <param name="type"></param>
        /// <param name="moduleBatch"></param>
        /// <returns></returns>
        private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup moduleBatch)
        {
            // Each key of the module's result data is a paste target, and the sources are the
            // clipboard keys grouped by database. Total progress is sources times targets.
            // Example: 4 copied items pasted into 3 targets give a total of 12.
            ModuleBatchCopy movehandle = (ModuleBatchCopy)moduleBatch;
            Dictionary<long, Dictionary<long, List<long>>> pateDic = movehandle.Result.Data;

            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> _SourceDic = Convert(data.Indexs);
            string _title = "组件批量复制";
            var _Progress = new Prilarix.Common.Progress(_title, null);
            int _SourceCount = data.Indexs.Count;//总数
            int _Total = (_SourceCount * pateDic.Keys.Count);//总数
            _Progress.TotalValue = _Total;
            _Progress.SetValue(0);

            // One task per target runs Paste with the full source set and the shared progress
            // object; each task reports 完成 once Paste returns.
            IResult result = ThreadPoolHelper.Invoke<long>(pateDic.Keys.ToList(), item =>
            {
                return new Progress
                {
                    StartRunFunction = (p, parent) =>
                    {
                        BComponentSearchThreePic.Paste(item, data.EditType, _SourceDic, _Progress);
                        return ProgressState.完成;
                    }
                };
            }
            , _title, "");
            // On success the module's own result is returned so the dialog keeps its data;
            // otherwise the thread-pool result is returned.
            return result.State == ResultType.成功 ? movehandle.Result : result;
        }

        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BatchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each word-edit mode maps to its business method; ModuleWordEdit reads the
                // selection through GetSelectDBKey and is given FreshEditControl to refresh the
                // grid and panel.
                TrackingManager.ClickAsync(ETrackCode.Local, 1010000, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                if (AccessControl.HasNotWrite() == false)
                    return;
                int count = GetSelectCount();
                if (count == 0)
                {
                    DialogWindow.ShowInformation("请至少选择一条数据！", "提示", false);
                    return;
                }
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> actionSetDic = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                     { EWordEditType.常规, BComponentSearchThreePic.WordEditCommon},
                     { EWordEditType.替换, BComponentSearchThreePic.WordEditReplace},
                     { EWordEditType.插入, BComponentSearchThreePic.WordEditInsert},
                     { EWordEditType.删除, BComponentSearchThreePic.WordEditDelete}
                };
                var win = new ModuleWordEdit(_Type, count, GetSelectDBKey, actionSetDic, FreshEditControl, null);
                ShellWindow.PopupShowDialog(_Type.GetAttachBinderData() + "批量操作", win, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("发生了错误!", ex);
            }
        }

        /// <summary>
        /// 批量增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Local, 1004000, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                if (AccessControl.HasNotWrite() == false)
                    return;
                ModuleBatchAddAction moduleBatchAdd = new ModuleBatchAddAction();
                // Unlike the other batch actions this one needs no selected rows; the module is
                // configured with 匹配模式 and 批量上传修改.
                moduleBatchAdd.SetType(_Type, EExBatchTreeType.匹配模式, EPlanBatchAddType.批量上传修改, true);
                ShellWindow.PopupShowDialog(_Type.GetAttachBinderData() + "批量增加", moduleBatchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("发生了错误!", ex);
            }
        }

        /// <summary>
        /// 批量上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Local, 1001000, ((int)AccessType.走词客组件).ToString(), _Type.GetAttachBinderData());
                if (AccessControl.HasNotWrite() == false)
                    return;
                // Upload needs at least one selected row; the window receives GetSelectDBKey and
                // reads the selection itself.
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    DialogWindow.ShowInformation("请至少选择一条数据！", "提示", false);
                    return;
                }
                UploadWindow uploadWindow = new UploadWindow(GetSelectDBKey, _Type, false);
                ShellWindow.PopupShowDialog(AccessType.走词客组件.ToName(), uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("组件批量上传发生异常!", ex);
            }
        }

        #endregion 表格操作行为:新增、批量新增、编辑、批量编辑、删除、复制、移动、粘贴、恢复、批量上传

        #region 表格上方操作按钮

        #region 高级查询

        /// <summary>
        /// 点击已保存的查询项，按其条件筛选
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked template comes from the Border's Tag; a click from any other element, or
            // a template whose conditions produce no clause, changes nothing.
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
                return;

            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0)
                return;
            // The filter is labelled with the template name; unlike AdvSearchHandle this path does
            // not call RefreshData.
            JwDataGrid_Content.SetFilterCustomWhere(AccessType.走词客组件.ToName(), item.TemplateName, where);
        }

        /// <summary>
        /// 根据高级查询条件生成查询语句
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs one clause per condition; conditions that produce no clause are skipped, and
            // null or empty input returns an empty builder.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                // For string columns, 为空 and 不为空 become 等于 and 不等于 against a single empty string.
                // This rewrites the passed condition objects in place, so the template keeps the
                // rewritten sign. Example: a 为空 condition becomes 等于 with TextList and ValueList
                // both set to [""].
                if (condition.Column.Type == DataType.String)
                {
                    if (condition.Filter.FilterSign == EFilterSign.为空)
                    {
                        condition.Filter.FilterSign = EFilterSign.等于;
                        condition.Filter.TextList = new List<string> { "" };
                        condition.Filter.ValueList = new List<object> { "" };
                    }
                    else if (condition.Filter.FilterSign == EFilterSign.不为空)
                    {
                        condition.Filter.FilterSign = EFilterSign.不等于;
                        condition.Filter.TextList = new List<string> { "" };
                        condition.Filter.ValueList = new List<object> { "" };
                    }
                }
                WhereBuilder filterWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (filterWhere.WhereCount > 0)
                    where.And(filterWhere);
            }
            return where;
        }

        /// <summary>
        /// 点击按钮，编辑公共查询，用完可能会调用LoadSearchComboBox
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog gets the search column types built by SetColumns and AdvSearchHandle
                // as its callback; passing null as the last argument opens it for a new template.
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(AdvSearchCacheKey, _MSearchColumnTypeCache, AdvSearchHandle, null);
                ShellWindow.PopupShowDialog(AccessType.走词客组件.ToName() + "高级查询", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(AdvSearchCacheKey + "出现异常！", ex);
            }
        }

        /// <summary>
        /// 删除已添加的筛选条件
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                MAdvSearchTemplateItem item;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                    if (item == null)
                        return;
                }
                else
                {
                    return;
                }

                MessageBoxResult messageBoxResult = JwMessageBox.Show($"是否删除【{item.TemplateName}】？", "提示", JwMessageBoxButton.YesNo);
                if (messageBoxResult == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage instead of taken from the combo box and
                    // matched by UUID; when none matches, the list is saved unchanged. The combo
                    // box is reloaded afterwards either way.
                    var templates = AdvSearchManager.GetSearchTemplates(AdvSearchCacheKey, Data.V3.Xiaolu.DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem lastItem = null;
                    foreach (var items in templates)
                    {
                        if (item.UUID == items.UUID)
                        {
                            lastItem = items;
                            break;
                        }
                    }
                    if (lastItem != null)
                        templates.Remove(lastItem);
                    AdvSearchManager.SaveTemplates(AdvSearchCacheKey, Data.V3.Xiaolu.DataCache.UserId, templates);
                    LoadSearchComboBox();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(AdvSearchCacheKey + "出现异常！", ex);
            }
        }

        /// <summary>
        /// 编辑高级筛选
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                MAdvSearchTemplateItem item;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                    if (item == null)
                        return;
                }
                else
                {
                    return;
                }

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Passing the item opens the same dialog on that template for editing.
                moduleAdvSearch.IniAdvSearch(AdvSearchCacheKey, _MSearchColumnTypeCache, AdvSearchHandle, item);
                ShellWindow.PopupShowDialog(AccessType.走词客组件.ToName() + "高级查询", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(AdvSearchCacheKey + "出现异常！", ex);
            }
        }

        /// <summary>
        /// 高级查询--查询
        /// </summary>
        /// <param name="searchTemplatesHandle">查询语句</param>
        private void AdvSearchHandle(MAdvSearchTemplateItem searchTemplatesHandle)
        {
            //值为空不处理，只有添加状态
            LoadSearchComboBox();
            // The combo box is reloaded first in every case so a newly saved template appears; a
            // null template ends here without applying a filter.
            if (searchTemplatesHandle == null)
                return;

            WhereBuilder where = GetAdvSearchWhere(searchTemplatesHandle.Conditions);

            // Unlike the mouse-down path, an empty builder is applied as well, and the grid is
            // refreshed afterwards.
            JwDataGrid_Content.SetFilterCustomWhere(AccessType.走词客组件.ToName(), searchTemplatesHandle.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 加载已保存的搜索列表
        /// </summary>
        private void LoadSearchComboBox()
        {
            // Templates are read on a worker thread and assigned to ItemsSource through
            // BeginInvoke on the UI dispatcher, so the method returns before the list is filled.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(AdvSearchCacheKey, Data.V3.Xiaolu.DataCache.UserId, HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() => { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }, this, true, DispatcherPriority.Normal);
            }, "");
        }

        /// <summary>
        /// 设置关键字过滤
        /// </summary>
        /// <param name="keyWord"></param>
        internal void SetWordWhere(KeyValueItem keyWord)
        {
            try
            {
                // The Tag is parsed as a plan ID with default 0, and only a positive ID adds a
                // filter. Example: Tag "42" limits rows to plan 42 and labels the filter with the
                // keyword's Key; an empty or non-numeric Tag leaves the grid unchanged.
                long _PlanId = MyConvert.ToLong(keyWord.Tag, 0);
                if (_PlanId > 0)
                {
                    string _KeyName = keyWord.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(HuiChuan.PlanList.PlanId == _PlanId);
                    JwDataGrid_Content.SetFilterAttach(AdvSearchCacheKey + "快捷查询", "搜索计划ID", _KeyName, where);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("快捷查询出现异常！", ex);
            }
        }

        #endregion 高级查询

        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload; restore, paste, advanced search and RefreshColumn all end
            // with this call.
            JwDataGrid_Content.ToRefreshData();
        }

        #endregion 表格上方操作按钮

        #region 编辑区域

        /// <summary>
        /// 刷新编辑控制
        /// </summary>
        private void FreshControl()
        {
            // Used after adding a component and, through FreshEditControl, after edits in the
            // panel or batch modules.
            JwDataGrid_Content.FreshChontrol();
        }

        /// <summary>
        /// 刷新表格并重新加载编辑区
        /// </summary>
        private void FreshEditControl()
        {
            FreshControl();
            // The panel reloads from the current selection so it shows the values just saved.
            AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// 选择编辑绑定层级
        /// </summary>
        /// <param name="name"></param>
        private void AutoEdit_JwButtonClick(string name)
        {
            try
            {
                // Opens the bind-type editor for the current selection count; the manager reads
                // keys through GetSelectDBKey and saves through UpdateBindType.
                EditManager.ShowEditBindType(GetSelectCount(), ELocalMateriayType.走词客组件, FreshEditControl, Window.GetWindow(this), GetSelectDBKey, BComponentSearchThreePic.UpdateBindType);
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量编辑处理出现异常！", ex);
            }
        }

        /// <summary>
        /// 编辑区值发生变化
        /// </summary>
        /// <param name="name"></param>
        /// <param name="jwReturnData"></param>
        private void AutoEdit_ChangedEvent(string name, JwReturnData jwReturnData)
        {
            try
            {
                // _Columns is built on first use; this handler and AutoEdit_SetEditValue are the
                // only ones that build it.
                if (_Columns == null)
                    UnicodeTextEditColumn();
                if (jwReturnData.IsChanged == false)
                    return;

                // An empty value is ignored when more than one row is selected, so clearing a
                // field cannot blank many rows at once; with one row it is applied.
                if (string.IsNullOrEmpty(jwReturnData.Value))
                {
                    if (GetSelectCount() > 1)
                    {
                        return;
                    }
                }

                string _Name = ControlHelper.GetName(name);
                // Panel names are normalised with ControlHelper.GetName and must match a column
                // found by UnicodeTextEditColumn; unmatched names are logged and the edit is
                // dropped.
                if (!_Columns.TryGetValue(_Name, out SqlColumn sqlColumn))
                {
                    LogHelper.Error($"{_Name}不存在编辑配置中!");
                    return;
                }
                // EditManager gets callbacks for the selection count, the grouped selection and
                // the refresh, plus the business update method.
                EditManager.EditorMethod(sqlColumn.Column, jwReturnData.Value, GetSelectCount, UpdataSelect, FreshEditControl, BComponentSearchThreePic.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量编辑处理出现异常！", ex);
            }
        }

        /// <summary>
        /// 多个链接批量编辑
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private void AutoEdit_DicValueChanged(string name, Dictionary<long, string> value)
        {
            try
            {
                // This handler does not build _Columns, so it does nothing until one of the other
                // two handlers has built it; empty maps and empty names are ignored as well.
                if (_Columns == null || value == null || value.Count == 0 || string.IsNullOrEmpty(name))
                    return;

                string _Name = ControlHelper.GetName(name);
                if (!_Columns.TryGetValue(_Name, out SqlColumn sqlColumn))
                {
                    LogHelper.Error($"{_Name}不存在编辑配置中!");
                    return;
                }
                EditManager.EditBatchMethod(sqlColumn.Column, value, GetSelectCount, UpdataSelect, FreshEditControl, BComponentSearchThreePic.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error("多个链接批量编辑处理出现异常！", ex);
            }
        }

        /// <summary>
        /// 加载单行数据到编辑区
        /// </summary>
        /// <param name="obj"></param>
        private void AutoEdit_SetEditValue(string obj)
        {
            try
            {
                if (_Columns == null)
                    UnicodeTextEditColumn();
                var columns = _Columns.Values.ToList();
                // LocalStatus and ComponentBindings are added to the query because the level text
                // and the error display below need them even when the panel does not edit them.
                columns.Add(HuiChuan.ComponentSeacherThreePicEditor.LocalStatus);
                columns.Add(HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings);
                Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(columns.ToArray());
                // The key has the form "dbIndex_id", and anything that does not split into exactly
                // two parts is ignored. Example: "3_1024" reads component 1024 from database index
                // 3.
                string[] obj1 = obj.Split('_');
                if (obj1 == null || obj1.Length != 2)
                    return;
                long _DBIndex = obj1[0].ToLong();
                long _ID = obj1[1].ToLong();
                command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == _ID;
                var _DataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(_DBIndex));
                // Any result other than exactly one row clears the panel.
                if (_DataReader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                var item = _DataReader.Read().First();

                // One entry is added per edit column, in _Columns order.
                List<string> _Details = new List<string>();
                foreach (var column in _Columns.Values)
                {
                    if (column.Column.Name.Equals(HuiChuan.ComponentSeacherThreePicEditor.Status.Name))
                    {
                        object obj2 = item[column.Column];
                        // A null status shows 未知; otherwise the number is cast to EComponentStatus
                        // and its bound text is shown.
                        _Details.Add(obj2 == null ? "未知" : ((EComponentStatus)obj2.ToInt()).GetAttachBinderData());
                    }
                    else if (column.Column.Name.Equals(HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel.Name))
                    {
                        // Level 0 shows 空, level 1 the account-level text, and higher levels the
                        // count of bound IDs from the JSON followed by the level's text. Example:
                        // level 2 with bindings [5,6,7] shows "3组" and the level-2 text; an empty
                        // list shows 未知组数.
                        int value = (int)item[column.Column];
                        if (value == 0)
                        {
                            _Details.Add("空");
                        }
                        else if (value == 1)
                        {
                            _Details.Add(EComponentBindLevel.账户级.GetAttachBinderData());
                        }
                        else
                        {
                            List<long> list = MyJson.Deserialize((string)item[HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings], new List<long>());
                            if (list.Count == 0)
                            {
                                _Details.Add("未知组数");
                            }
                            else
                            {
                                _Details.Add($"{list.Count}组{((EComponentBindLevel)value).GetAttachBinderData()}");
                            }
                        }
                    }
                    else
                    {
                        // Every other column is shown as its string value.
                        _Details.Add((string)item[column.Column]);
                    }
                }
                AutoEdit.SetLocalShow(_Details);
                // The row's LocalStatus goes to the panel's error display.
                AutoEdit.SetError(0, (string)item[HuiChuan.ComponentSeacherThreePicEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                LogHelper.Error("组装单行数据失败！", ex);
            }
        }

        /// <summary>
        /// 初始化编辑列
        /// </summary>
        private void UnicodeTextEditColumn()
        {
            try
            {
                // Maps each name shown in the edit panel to the editor-table column with the same
                // name; names without a column are skipped, so later edits to them are logged and
                // dropped.
                List<string> lst = AutoEdit.GetEditShowNameList();
                // The dictionary is assigned before the loop, so after an exception it stays
                // partly filled and is not rebuilt, because callers rebuild only when it is null.
                _Columns = new Dictionary<string, SqlColumn>();
                List<Column> columns = HuiChuan.ComponentSeacherThreePicEditor.GetColumns().ToList();
                foreach (var item in lst)
                {
                    var column = columns.Find(a => a.Name.Equals(item));
                    if (column is not null)
                        _Columns[item] = (SqlColumn)column;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("组装单行数据失败！", ex);
            }
        }

        #endregion 编辑区域
    }
}
