/*
 * Shows ComponentGoodsHologramEditor rows in a grid with an AutoEdit panel that displays and
 * writes the fields of the selected rows. The grid loads rows through a SearchCache built on a
 * joined select, using one SearchIndex for each account chosen in the left tree. The constructor
 * creates SelectTreeItems and the Cache, and InitEvent then wires the buttons, grid hooks,
 * template combo box and editor. InitGridColoumn and ReSetGridColumns build the columns with
 * CreateColumn, which also fills the static SearchColumnTypeList used by the advanced-search
 * dialogs. Most toolbar actions check ClickRight, read the selection grouped by database index and
 * pass it to CommandManager helpers and BComponentGoodsHologram routines. Saved search templates
 * are queued through ThreadPoolHelper.Work and applied to the grid as custom where-filters.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// ComponentGoodsHologramControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentGoodsHologramControl : MainControlContent
    {
        #region 成员变量

        /// <summary>
        /// Key under which this screen's advanced-search templates are loaded and saved together
        /// with the user id. It is also the prefix of the template log messages and of the plan
        /// filter label in JwDataGrid_Content_AreaSelectedKeys.
        /// </summary>
        private readonly string ModuleName = "component_goodshologram";

        /// <summary>
        /// Entries handed to ColumnConfigHelper.GetColumnConfig in GetColumns. The items it returns
        /// decide which display columns are appended, in what order, with which width and whether
        /// they count as fixed.
        /// </summary>
        private static readonly List<ColumnConfigEnum> mColumConfig = new List<ColumnConfigEnum>{
            ColumnConfigEnum.Component_Ideal_3458_Default,
            ColumnConfigEnum.Component_GoodsHologram_2493_Default,
            ColumnConfigEnum.Component_GoodsHologram_3469_Default,
            ColumnConfigEnum.Component_GoodsHologram_11647_Default,
            ColumnConfigEnum.Component_GoodsHologram_364_Default,
            ColumnConfigEnum.Component_GoodsHologram_365_Default,
            ColumnConfigEnum.Component_GoodsHologram_698_Default,
            ColumnConfigEnum.Component_GoodsHologram_699_Default
        };

        /// <summary>
        /// 搜索条件的搜索字段
        /// </summary>
        private static List<MSearchColumnType> SearchColumnTypeList = new List<MSearchColumnType>();

        /// <summary>
        /// 编辑器反查列
        /// </summary>
        private Dictionary<string, SqlColumn> dicEditorColumn;

        /// <summary>
        /// 搜索缓存
        /// </summary>
        private SearchCache Cache;

        /// <summary>
        /// 当前查询条件
        /// </summary>
        private ExGridDataCondition mCondition;

        /// <summary>
        /// Material type of this screen. It is passed to most CommandManager helpers and dialogs
        /// and used as the tracking remark. It is also compared with the clipboard model, so only
        /// data of this same type can be pasted here.
        /// </summary>
        private ELocalMateriayType mType = ELocalMateriayType.ComponentGoodsHologram;

        #endregion 成员变量

        #region 初始化加载

        /// <summary>
        /// SelectTreeItems is created first so GetIndexsEvent has a list to enumerate.
        /// InitializeComponent has to run before InitEvent, because the named XAML elements that
        /// InitEvent wires are only assigned there. The Cache is built on the joined query from
        /// GetSelectPlanCommand and keyed by ComponentID and AccountId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ComponentGoodsHologramControl()
        {
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            Cache = new SearchCache(this.GetSelectPlanCommand(), new Column[] { HuiChuan.ComponentGoodsHologramEditor.ComponentID, HuiChuan.Account.AccountId });
            this.InitEvent();
        }

        /// <summary>
        /// Wires the toolbar buttons, grid hooks, search-template combo box and AutoEdit panel.
        /// GetSearchIndex and LoadData are plain assignments, so each replaces any earlier handler
        /// instead of adding one. Template loading starts here and finishes asynchronously, and
        /// AutoEdit.LoadData(null) primes the editor with a null selection before any row is
        /// picked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitEvent()
        {
            this.Button_Add.Click += this.JwButtonAdd_Click;
            this.Button_Export.Click += this.ButtonExport_Click;
            this.JwButtonBoxItem_Delete.Click += this.JwButtonImage_Delete_Click;
            this.JwButtonBoxItem_DeleteToInvaild.Click += this.JwButtonImage_DeleteToInvaild_Click;
            this.Button_Restore.Click += this.JwButtonImage_Restore_Click;
            this.Button_Copy.Click += this.JwButtonImage_Copy_Click;
            this.Button_Paste.Click += this.JwButtonImage_Paste_Click;
            this.Button_Cut.Click += this.JwButtonImage_Cut_Click;
            this.JwButtonBoxItem_WordFormat.Click += this.Edvance_WordFormat_Click;
            this.JwButtonBoxItem_Url.Click += this.Edvance_Url_Click;
            this.Button_AddBatch.Click += this.JwButtonImage_BatchAdd_Click;
            this.JwButtonBoxItem_Upload.Click += this.JWButtonBoxItem_UploadMaterialFile;

            // The grid pulls its index list and its rows through these two hooks, and both of them
            // end up in GetIndexsEvent.
            this.JwDataGrid_Content.GetSearchIndex = this.GetSearchIndexEvent;
            this.JwDataGrid_Content.LoadData = this.LoadDataEvent;
            this.JwDataGrid_Content.SearchWatermark = "请输入元素名称";
            this.JwDataGrid_Content.SearchUnique = "ComponentGoodsHologramControl" + 307.ToString();
            this.JwDataGrid_Content.SelectedKeysChanged += this.JwDataGrid_Content_SelectedMessageChanged;
            this.JwDataGrid_Content.TrackingFilterEvent += this.OnSelectedFilterChanged;
            this.JwDataGrid_Content.TrackingSortChangedEvent += this.OnSelectedSortChanged;
            this.JwDataGrid_Content.TrackingTextSearchEvent += this.OnTextSearchChanged;

            // Combo items are MAdvSearchTemplateItem objects: UUID is the value that identifies
            // one and TemplateName is the text shown.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += this.JwComboBox_AdvSearch_AdvSearchTemplateItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += this.JwButtonImage_AdvSearch_Click;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += this.JwButtonImage_AdvSearchTemplateItemDelete_Click;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += this.JwButtonImage_AdvSearchTemplateItemEdit_Click;
            this.JwComboBox_AdvSearchLoadSearchTemplate();

            // The editor panel is set to this material type before its events are hooked and
            // before the initial LoadData call.
            this.AutoEdit.SetControl(ELocalMateriayType.ComponentGoodsHologram);
            this.AutoEdit.ChangedEvent += this.AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += this.AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += this.AutoEdit_SetEditValue;
            this.AutoEdit.JwButtonClick += this.AutoEdit_JwButtonClick;
            this.AutoEdit.GetSize += this.GetSizeEvent;
            this.AutoEdit.LoadData(null);
        }

        /// <summary>
        /// Builds the column set and hands it to the grid, together with the shared Cache, the
        /// fixed-column count from GetColumns and a default descending sort on EditorTag. Any
        /// exception is only logged, so a failure here does not reach the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitGridColoumn()
        {
            try
            {
                var cols = this.GetColumns(out int size);
                var sort = new ExGridDataSort(HuiChuan.ComponentGoodsHologramEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                this.JwDataGrid_Content.InitDataGrid(Cache, cols, sort, size);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2007), error);
            }
        }

        /// <summary>
        /// Rebuilds both the grid columns and the static SearchColumnTypeList from scratch on each
        /// call. Because that list is static, every instance of this control shares whichever list
        /// was built last. num starts at 3 and grows by one for each fixed configured column that
        /// was matched, so two fixed matched entries give 5. Unmatched entries are skipped before
        /// the fixed check and never count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> GetColumns(out int num)
        {
            var tmpList = ColumnConfigHelper.GetColumnConfig(mColumConfig, out int configCount);
            List<ExGridDataColumn> gridColumns = new List<ExGridDataColumn> { };
            num = 3;
            SearchColumnTypeList = new List<MSearchColumnType>();
            // LocalStatus and EditorTag are put at positions 0 and 1 with Insert, ahead of every
            // configured column. The null checks let a failed CreateColumn simply leave a column
            // out.
            this.CreateColumn(HuiChuan.ComponentGoodsHologramEditor.LocalStatus, out ExGridDataColumn column, out MSearchColumnType searchcolumntype);
            if (column != null)
            {
                gridColumns.Insert(0, column);
            }
            if (searchcolumntype != null)
            {
                SearchColumnTypeList.Add(searchcolumntype);
            }
            this.CreateColumn(HuiChuan.ComponentGoodsHologramEditor.EditorTag, out column, out searchcolumntype);
            if (column != null)
            {
                gridColumns.Insert(1, column);
            }
            if (searchcolumntype != null)
            {
                SearchColumnTypeList.Add(searchcolumntype);
            }
            //显示列
            foreach (var item in tmpList)
            {
                // A config entry whose lower-cased name has no entry in
                // BComponentGoodsHologram.DisplayColumn is dropped silently and does not add to
                // the fixed count.
                if (!BComponentGoodsHologram.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column_))
                {
                    continue;
                }
                this.CreateColumn(column_, out column, out searchcolumntype);
                if (column != null)
                {
                    // The configured width replaces whatever width the created column had, and
                    // configured columns are appended in the order the config returns them.
                    column.Width = item.Width;
                    gridColumns.Add(column);
                }
                if (searchcolumntype != null)
                {
                    SearchColumnTypeList.Add(searchcolumntype);
                }
                if (item.IsFixed)
                {
                    num++;
                }
            }

            return gridColumns;
        }

        /// <summary>
        /// Chooses the grid column and an optional search-field description by the column's
        /// lower-cased name. Both outs start as null, and any exception resets them to null and
        /// logs it, so callers must null-check both. The text, enum and digit cases produce an
        /// MSearchColumnType so the column can be picked in advanced search. The status, tag and
        /// componentid cases produce none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType searchcolumntype)
        {
            try
            {
                gridColumn = null;
                searchcolumntype = null;
                string name = column.Name.ToLower();

                switch (name)
                {
                    case "status":
                        DataTemplate Status = null;
                        // The template is fetched through InvokeHelper.Invoke so the Resources
                        // lookup goes through the dispatcher. Status is read right after the call,
                        // so this case relies on the delegate having run by then.
                        InvokeHelper.Invoke(delegate () { Status = (this.Resources["componentStatus"] as DataGridTemplateColumn).CellTemplate; }, null, true, DispatcherPriority.Normal);
                        // Filtering on this column is routed to StatusFilterEvent, which turns the
                        // chosen filter values into a where clause on LocalStatus.
                        gridColumn = new ExGridDataColumn(column.Name, column, Status, false, true, new ExGridDataFilter(JwDataGridFilterType.CustomEnum, CommonFilterHelper.ErrorFilter, this.StatusFilterEvent), null, 30);
                        break;
                    case "tag":
                        DataTemplate tagTemplate = null;
                        InvokeHelper.Invoke(delegate () { tagTemplate = (this.Resources["componentEditorTagTemplate"] as DataGridTemplateColumn).CellTemplate; }, null, true, DispatcherPriority.Normal);
                        // The tag column uses CommonFilterHelper.TagFilter with a null where
                        // callback, unlike the status column, which routes to StatusFilterEvent.
                        gridColumn = new ExGridDataColumn(column.Name, column, tagTemplate, false, true, new ExGridDataFilter(JwDataGridFilterType.CustomEnum, CommonFilterHelper.TagFilter, null), null, 30);
                        break;
                    case "componentbindings":
                    case "dataprecisionid":
                    case "componentlevel":
                    case "datalevel":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        searchcolumntype = new MSearchColumnType(column, FilterEnum.TextCustom, null, "", "", true);
                        break;
                    case "componentid":
                        DataTemplate dataTemplate = null;
                        InvokeHelper.Invoke(delegate () { dataTemplate = (this.Resources["componentIdTemplate"] as DataGridTemplateColumn).CellTemplate; }, this, true, DispatcherPriority.Normal);
                        // componentid gets its template and passes null where the other cases pass
                        // a filter, and it has no search type.
                        gridColumn = new ExGridDataColumn(column, dataTemplate, false, true, null, null);
                        searchcolumntype = null;
                        break;
                    case "bindstat":
                    case "bindreport":
                    case "planid":
                    case "typestatus":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        searchcolumntype = new MSearchColumnType(column, FilterEnum.TextCustom, null, "", "", true);
                        break;
                    case "planname":
                    case "plansubject":
                    case "sourcematerial":
                        gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Editor);
                        searchcolumntype = new MSearchColumnType(column, FilterEnum.TextCustom, null, "", "", true);
                        break;
                    case "bindlevel":
                        gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel(), null), null);
                        searchcolumntype = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.BindLevel(), "", "", true);
                        break;
                    case "ispause":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null), null);
                        searchcolumntype = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
                        break;
                    case "componentstatus":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus(), null), null);
                        searchcolumntype = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.ComponentStatus(), "", "", true);
                        break;
                    // Every other column is treated as numeric, with a digit filter and a Digit
                    // search type. A name ending in _jan, _feb or _mar gets a month suffix on its
                    // title, so a column x_feb titled T is shown as T_2月. The check is
                    // case-sensitive on the raw name, and the adjusted title is used in both the
                    // grid and the search type.
                    default:
                        var title = column.Title;
                        if (column.Name.EndsWith("_jan"))
                        {
                            title += "_1月";
                        }
                        else if (column.Name.EndsWith("_feb"))
                        {
                            title += "_2月";
                        }
                        else if (column.Name.EndsWith("_mar"))
                        {
                            title += "_3月";
                        }
                        gridColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(), null);
                        searchcolumntype = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
                        break;
                }
            }
            catch (Exception e)
            {
                gridColumn = null;
                searchcolumntype = null;
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2021), e);
            }
        }

        #region 筛选

        /// <summary>
        /// Grid filter callback for the status column. It passes only the filter's FilterItem on to
        /// StatusFilterCommon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private WhereBuilder StatusFilterEvent(SqlColumn column, MSearchFilter filter)
        {
            MSearchFilterItem searchFilterItem = filter.FilterItem;
            return this.StatusFilterCommon(column, searchFilterItem);
        }

        /// <summary>
        /// Turns the selected status values into a where clause on LocalStatus. "Empty" means equal
        /// to the empty string, to a string null or to a null value, and "not empty" is the
        /// opposite of all three. status starts at 0, and two selected values produce "not empty OR
        /// empty" and set status to null so neither later branch adds anything. One value is parsed
        /// with a default of 0, while a null ValueList or any other count keeps 0. So 0 selects
        /// non-empty, 1 selects empty, and any other parsed number leaves the where empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private WhereBuilder StatusFilterCommon(SqlColumn column, MSearchFilterItem searchFilterItem)
        {
            WhereBuilder where = new WhereBuilder();
            WhereBuilder whereNotEmpty = new WhereBuilder();
            WhereBuilder whereEmpty = new WhereBuilder();
            try
            {
                var col = column.Column;
                int? status = 0;
                if (searchFilterItem.ValueList != null)
                {
                    if (searchFilterItem.ValueList.Count == 2)
                    {
                        whereNotEmpty = HuiChuan.ComponentGoodsHologramEditor.LocalStatus != "" &
                            HuiChuan.ComponentGoodsHologramEditor.LocalStatus != Value.String(null) &
                            HuiChuan.ComponentGoodsHologramEditor.LocalStatus != new Value(null);
                        whereEmpty = HuiChuan.ComponentGoodsHologramEditor.LocalStatus == "" |
                            HuiChuan.ComponentGoodsHologramEditor.LocalStatus == Value.String(null) |
                            HuiChuan.ComponentGoodsHologramEditor.LocalStatus == new Value(null);
                        where = whereNotEmpty | whereEmpty;
                        status = null;
                    }
                    if (searchFilterItem.ValueList.Count == 1)
                    {
                        status = MyConvert.ToInt(searchFilterItem.ValueList[0], 0);
                    }
                }

                // Reached with the default 0 as well, so an empty ValueList also filters to rows
                // whose LocalStatus is not empty.
                if (status == 0)
                {
                    where.And(HuiChuan.ComponentGoodsHologramEditor.LocalStatus != "" &
                        HuiChuan.ComponentGoodsHologramEditor.LocalStatus != Value.String(null) &
                        HuiChuan.ComponentGoodsHologramEditor.LocalStatus != new Value(null));
                }
                if (status == 1)
                {
                    where.And(HuiChuan.ComponentGoodsHologramEditor.LocalStatus == "" |
                        HuiChuan.ComponentGoodsHologramEditor.LocalStatus == Value.String(null) |
                        HuiChuan.ComponentGoodsHologramEditor.LocalStatus == new Value(null));
                }

                return where;
            }
            catch (Exception e)
            {
                LoggerManager.Logger.Error("_JwDataGridView_ComponentStatusFilterEvent出错！", e);
                return where;
            }
        }
        #endregion 筛选

        /// <summary>
        /// Replaces the shared static SearchColumnTypeList with search types built from
        /// BIdea.DisplayColumn instead of BComponentGoodsHologram.DisplayColumn, and discards the
        /// grid columns CreateColumn returns. An error is logged and leaves whatever part of the
        /// list was already filled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreatbrilaViaColumnType()
        {
            try
            {
                SearchColumnTypeList = new List<MSearchColumnType>();
                foreach (var item in BIdea.DisplayColumn)
                {
                    this.CreateColumn(item.Value, out ExGridDataColumn column, out MSearchColumnType searchcolumntype);
                    if (searchcolumntype != null)
                    {
                        SearchColumnTypeList.Add(searchcolumntype);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerManager.Logger.Error("CreatbrilaViaColumnType出错！", e);
            }
        }

        /// <summary>
        /// Base query for the SearchCache: every BComponentGoodsHologram display column from the
        /// editor table, joined to ComponentList by component id and to Account by the list's
        /// account id. The two inner joins drop editor rows that have no matching list or account
        /// row. The left join to ComponentReportStatis keeps rows that have no statistics.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Command GetSelectPlanCommand()
        {
            //查询所选字段
            var command = HuiChuan.ComponentGoodsHologramEditor.Select(BComponentGoodsHologram.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentGoodsHologramEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
            command.LeftJoin(HuiChuan.ComponentReportStatis, new ColumnPair(HuiChuan.ComponentList.ComponentId, HuiChuan.ComponentReportStatis.ComponentId));

            return command;
        }

        #endregion 初始化加载

        #region 点击事件

        //添加
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            // The click is tracked before the ClickRight check, so a refused click is still
            // recorded. The manual-add dialog receives AddComponentEvent as its save callback, and
            // the grid items are refreshed only when the dialog returns true.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1003000L, "手动添加元素", mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }

                ComponentAutoAdd automatic = new ComponentAutoAdd(mType, this.AddComponentEvent);
                automatic.GetSize += this.GetSizeEvent;
                //打开 自动添加的页面
                if (ShellWindow.PopupShowDialog(mType.GetAttachBinderData() + "-手动添加", automatic, Window.GetWindow(this)))
                {
                    this.FreshDataItem();
                }
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2034), error);
            }
        }

        /// <summary>
        /// Size callback shared by the manual-add dialog and the AutoEdit panel. It wraps the given
        /// width and height in a one-element list, and it returns null only if an exception is
        /// caught.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<Size> GetSizeEvent(double width, double height)
        {
            try
            {
                return new List<Size> { new Size { Width = width, Height = height } };
            }
            catch (Exception e)
            {
                LoggerManager.Logger.Error("GetSizeEvent出错！", e);
                return null;
            }
        }

        /// <summary>
        /// Builds the column-to-value map for one new element and stores it with
        /// BComponentGoodsHologram.AddNew for the given account. Value keys are matched to
        /// editor-table columns by exact, case-sensitive name, and unmatched keys are logged and
        /// skipped. Exceptions are not caught here, so they reach the dialog that invoked the
        /// callback.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool AddComponentEvent(long accountId, Dictionary<long, List<long>> bindings, Dictionary<string, object> values, int bindType)
        {
            Dictionary<SqlColumn, object> data = new Dictionary<SqlColumn, object>();
            var columns = HuiChuan.ComponentGoodsHologramEditor.GetColumns().ToList();
            foreach (var item in values.Keys)
            {
                var column = columns.Find(a => a.Name.Equals(item));
                if (column is null)
                {
                    LoggerManager.Logger.Error("未找到" + item + "属性");
                }
                else
                {
                    data[(SqlColumn)column] = values[item];
                }
            }

            // bindType fixes ComponentLevel and ComponentBindings: 0 stores level 1 with the
            // account id itself, 1 stores level 2 with a JSON list of the binding keys, and 2
            // stores level 3 with a JSON list of all bound ids. Any other value adds neither
            // column. Dictionary.Add throws if values already supplied either column, so the
            // dialog's values must not carry them.
            switch (bindType)
            {
                case 0:
                    data.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentLevel, 1);
                    data.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentBindings, accountId);
                    break;
                case 1:
                    data.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentLevel, 2);
                    data.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentBindings, MyJson.SerializeObject(bindings.Keys.ToList(), ""));
                    break;
                case 2:
                    {
                        data.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentLevel, 3);
                        // Null id lists are skipped while flattening, and the keys are not
                        // included. For example, bindings {10:[1,2], 11:null, 12:[3]} give [1,2,3]
                        // before MyJson serializes them.
                        List<long> ids = new List<long>();
                        foreach (var item in bindings.Values)
                        {
                            if (item != null)
                            {
                                ids.AddRange(item);
                            }
                        }
                        data.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentBindings, MyJson.SerializeObject(ids, ""));
                        break;
                    }
            }

            return BComponentGoodsHologram.AddNew(accountId, data);
        }

        //导出
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports the selected rows to a CSV file the user chooses. The selection count is
            // taken before the dialog and becomes the progress total, and the folder of the chosen
            // file becomes the next default export path. Only visible columns are written, with
            // EditorTag and LocalStatus left out by a case-insensitive name comparison. The
            // writing itself runs in ExportSelected under the progress dialog from
            // ThreadPoolHelper.RunCustomProgress.
            try
            {
                if (!ClickRight.GetResult())
                {
                    return;
                }

                int count = this.GetSelectedContentCount();
                if (count == 0)
                {
                    CommonWindow.HintWindow(ColorStyle.Warn, UCPath.Hint_Warn, "请选择要导出的元素！");
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Export, 1012000L, "批量导出元素", "");

                string filePath = AppConfig.Method.GetExportPathEvent();
                string fileName = string.Empty;
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    InitialDirectory = filePath,
                    FileName = FileHelper.FileAttachNum_FileName(filePath, "导出数据", ".csv"),
                    DefaultExt = ".csv",
                    Filter = "CSV (逗号分隔)(*.csv)|*.csv|所有文件(*.*)|*.*",
                    RestoreDirectory = true
                };

                //打开win32的文件选择器
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }
                //获取带文件名的路径-e.Result.File
                System.IO.FileInfo info = new System.IO.FileInfo(saveFileDialog.FileName);
                AppConfig.Method.SetExportPathEvent(info.DirectoryName);
                fileName = saveFileDialog.FileName;
                List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> columns = this.JwDataGrid_Content.GetJwColumns();
                // With no grid columns there is nothing to export, so the method returns without a
                // message.
                if (!(columns != null && columns.Count > 0))
                {
                    return;
                }

                foreach (var item in columns)
                {
                    if ((item.Visibility == Visibility.Visible) &&
                        !item.Column.Name.ToLower().Equals(HuiChuan.ComponentGoodsHologramEditor.EditorTag.Name.ToLower()) &&
                        !item.Column.Name.ToLower().Equals(HuiChuan.ComponentGoodsHologramEditor.LocalStatus.Name.ToLower()))
                    {
                        columnsList.Add(item);
                    }
                }
                string title = "元素批量导出";
                ThreadPoolHelper.RunCustomProgress(title, "正在导出……", delegate (CustomProgress progress)
                {
                    this.ExportSelected(progress, count, fileName, columnsList, title);
                }, null);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2047), error);
            }
        }

        /// <summary>
        /// Writes one header row of titles from AccountExportHelper.GetTitleIgnoreReport, then one
        /// record for each row returned for the selected keys. Null cells become empty fields, and
        /// other values are formatted by AccountExportHelper.GetIdeaContent. FileMode.Create
        /// overwrites an existing file. index and exported always move together, so the report
        /// counts total minus rows written as not exported: 10 selected with 8 rows returned
        /// reports 8 and 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportSelected(CustomProgress progress, int total, string fileName, List<ExGridDataColumn> columnsList, string title)
        {
            int exported = 0;
            progress.ReportProgress(0, total);
            int index = 0;
            using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, Encoding.Default))
            using (CsvWriter csv = new CsvWriter(writer, CSVConfig.GetConfig(",")))
            {
                // The file has already been created at this point, so an empty column list leaves
                // an empty file and skips both the result report and the completion tracking.
                if (columnsList == null || columnsList.Count == 0)
                {
                    return;
                }
                foreach (var column in columnsList)
                {
                    csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.ComponentGoodsHologram, column));
                }
                csv.NextRecord();
                // The selected keys are read again here instead of being reused from the click, so
                // the rows written follow the selection at export time, while total was fixed
                // before the dialog.
                foreach (DataReaderItem row in this.JwDataGrid_Content.GetDataRow(this.JwDataGrid_Content.GetSelectedKeys().ToArray()))
                {
                    index++;
                    exported++;
                    foreach (var column in columnsList)
                    {
                        object value = row[column.Column];
                        if (value == null)
                        {
                            csv.WriteField(string.Empty);
                        }
                        else
                        {
                            string content = AccountExportHelper.GetIdeaContent((SqlColumn)column.Column.Column, value);
                            csv.WriteField(content);
                        }
                    }
                    progress.ReportProgress(index, total, exported);
                    csv.NextRecord();
                }
            }
            progress.ReportExportResult(exported, total - exported, fileName, title, "导出");
            TrackingManager.ClickAsync(ETrackCode.Export, 1012001L, "批量导出元素_完成", "");
        }

        //刷新UI
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            this.JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// After-edit callback handed to the edit, URL, word-format and bind-type helpers. It
        /// refreshes the grid items and reloads the editor panel with the current selection, so the
        /// values shown follow the change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshUI()
        {
            this.FreshDataItem();
            this.AutoEdit.LoadData(this.JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// Turns the grid's condition into one SearchIndex for each account chosen in the left
        /// tree. Each index gets that account's database index from DBKeyHelper and the same shared
        /// Where object. The condition is stored in mCondition, report statistics are registered
        /// for each index, and the condition's sort is copied into the Cache. An empty tree
        /// selection gives an empty array, while a null condition fails at condition.Sort, is
        /// logged and returns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SearchIndex[] GetIndexsEvent(ExGridDataCondition condition)
        {
            try
            {
                mCondition = condition;
                List<SearchIndex> indexs = new List<SearchIndex>();
                foreach (var item in this.SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (mCondition != null && mCondition.Where != null)
                    {
                        index.Where = mCondition.Where;
                    }
                    indexs.Add(index);
                    DBKeyHelper.ReportStatis(HuiChuan.ComponentReportStatis, index.Index);
                }

                Cache.Sort = condition.Sort;

                return indexs.ToArray();
            }
            catch (Exception e)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2052), e);
                return null;
            }
        }

        /// <summary>
        /// Grid hook that computes the search indexes; it only forwards to GetIndexsEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SearchIndex[] GetSearchIndexEvent(ExGridDataCondition condition)
        {
            return this.GetIndexsEvent(condition);
        }

        /// <summary>
        /// Grid hook for loading rows. It recomputes the indexes, updating mCondition and
        /// Cache.Sort on the way, and has the Cache return ComponentGoodsHologramItem rows for
        /// them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IJwDataGridItem[] LoadDataEvent(ExGridDataCondition condition)
        {
            IJwDataGridItem[] items = Cache.GetIndexs<ComponentGoodsHologramItem>(this.GetIndexsEvent(condition));
            return items;
        }

        #endregion 点击事件

        #region 右键菜单

        /// <summary>
        /// Wraps the current selection, grouped by database index through Convert, into
        /// SelectedIndex entries tagged with ERecordType.点击统计 for the edit helpers. An exception is
        /// logged, and the entries built so far are returned, possibly none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SelectedIndex<long>> GetContextKeys()
        {
            List<SelectedIndex<long>> selectedIndexs = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in Convert(this.JwDataGrid_Content.GetSelectedKeys()))
                {
                    selectedIndexs.Add(new SelectedIndex<long>((int)ERecordType.点击统计, item.Key, item.Value));
                }
            }
            catch (Exception e)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2060), e);
            }

            return selectedIndexs;
        }

        /// <summary>
        /// Each change of the grid selection reloads the editor panel with the newly selected keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwDataGrid_Content_SelectedMessageChanged(List<string> data)
        {
            try
            {
                this.AutoEdit.LoadData(data);
            }
            catch (Exception e)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2069), e);
            }
        }

        /// <summary>
        /// Wrapper for the selection count that can be passed as a delegate, so the edit helpers
        /// read the count when they run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GetSelectedContentCount()
        {
            return this.JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// 获取选中元素
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ComponentGoodsHologramItem GetSelectedItem()
        {
            var list = this.JwDataGrid_Content.GetSelectedKeys();
            // Anything other than exactly one selected key gives null. The single key is then
            // converted with as, which also gives null when it is not a
            // ComponentGoodsHologramItem.
            if (list == null || list.Count != 1)
            {
                return null;
            }
            return (object)list[0] as ComponentGoodsHologramItem;
        }

        /// <summary>
        /// 获取选中元素数组
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<ComponentGoodsHologramItem> GetSelectedItems()
        {
            var list = this.JwDataGrid_Content.GetSelectedKeys();
            List<ComponentGoodsHologramItem> items = new List<ComponentGoodsHologramItem> { };
            // No selection returns null rather than an empty list, so callers must null-check the
            // result.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            foreach (var item in list)
            {
                items.Add((object)item as ComponentGoodsHologramItem);
            }
            return items;
        }

        /// <summary>
        /// Passed as a delegate to CopyManager.CopyMateriay, so the selection is read when the copy
        /// helper runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SearchKey> GetSelectedIndexs()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetSelectedKeys()
        {
            // The selection is read through InvokeHelper.Invoke so the grid is accessed via the
            // dispatcher. The keys are grouped by Convert after the delegate has filled them.
            List<SearchKey> keys = new List<SearchKey>();
            InvokeHelper.Invoke(delegate ()
            {
                keys = this.JwDataGrid_Content.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);
            return Convert(keys);
        }

        /// <summary>
        /// Groups selected keys by database index id into lists of element ids, keeping the
        /// selection order inside each list. The first Key element is unboxed as long, so it must
        /// hold a boxed long or the cast throws. For example, (db 5, 100), (db 5, 101), (db 7, 200)
        /// give {5:[100,101], 7:[200]}, and a duplicated key appears twice in its list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> sourceDic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!sourceDic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    sourceDic[aKeys[i].DBIndex.ID] = new List<long>();
                }

                sourceDic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }

            return sourceDic;
        }

        #endregion 右键菜单

        #region 数据显示与刷新

        /// <summary>
        /// 重置表格列并刷新数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReSetGridColumns()
        {
            // Rebuilds the column set, along with the shared search types, and swaps it into the
            // grid with the same Cache, then reloads the data. An error is logged and skips the
            // reload.
            try
            {
                var cols = this.GetColumns(out int size);
                this.JwDataGrid_Content.ResetColumn(Cache, cols, size);
                this.RefreshData();
            }
            catch (Exception e)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2018), e);
            }
        }

        /// <summary>
        /// Refreshes the grid's items through FreshChontrol, a different grid call from the
        /// ToRefreshData used by RefreshData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FreshDataItem()
        {
            this.JwDataGrid_Content.FreshChontrol();
        }

        #endregion 数据显示与刷新

        #region 事件实践

        /// <summary>
        /// Tracking-only handlers: they report search, sort and filter interactions and do not
        /// change the grid themselves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTextSearchChanged(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 2001001L, "顶部搜索筛选", "");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSelectedSortChanged(object sender)
        {
            string remark = string.Empty;
            // Any sender other than a JwDataGridColumnSort leaves the remark empty, so the tracked
            // text becomes 字段排序().
            if (sender is JwDataGridColumnSort _sender)
            {
                remark = _sender.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Click, 2003001L, $"字段排序({remark})", "");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSelectedFilterChanged(object sender)
        {
            // Filter changes whose sender is not an ExGridDataColumn are not tracked at all.
            if (sender is ExGridDataColumn _e)
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 2002001L, $"字段筛选({_e.ColumnName})", "");
            }
        }

        #region 高级搜索

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwComboBox_AdvSearch_AdvSearchTemplateItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // Applies a saved template picked in the combo list; the template travels in the
            // clicked Border's Tag. A template whose conditions yield no where terms is ignored
            // and leaves the current filter in place. Otherwise it becomes the grid's custom 高级搜索
            // filter, with no RefreshData call made here.
            MAdvSearchTemplateItem advSearchTemplateItem = null;
            if (sender is System.Windows.Controls.Border _sender)
            {
                advSearchTemplateItem = _sender.Tag as MAdvSearchTemplateItem;
            }
            if (advSearchTemplateItem == null)
            {
                return;
            }

            WhereBuilder whereBuilder = this.GetAdvSearchWhere(advSearchTemplateItem.Conditions);

            if (whereBuilder.WhereCount <= 0)
            {
                return;
            }

            this.JwDataGrid_Content.SetFilterCustomWhere("高级搜索", advSearchTemplateItem.TemplateName, whereBuilder);
        }

        /// <summary>
        /// ANDs together the where that AdvSearchManager.FilterValue builds for each condition and
        /// skips conditions that yield nothing; null or empty input gives an empty builder. For
        /// string columns, Is_Null is rewritten to Equal "" and Not_Null to Not_Equal "" before
        /// filtering, so "name is null" becomes name == "". The rewrite changes the passed
        /// condition objects in place, so the template keeps the rewritten signs afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return whereBuilder;
            }

            foreach (var item in conditions)
            {
                string key = item.Column.Name.ToString().ToLower();
                if (item.Column.Type == DataType.String && (
                    item.Filter.FilterSign == EFilterSign.Not_Null ||
                    item.Filter.FilterSign == EFilterSign.Is_Null))
                {
                    // At most one rewrite applies to a condition: after the first, the sign is
                    // Equal and no longer matches Not_Null.
                    if (item.Filter.FilterSign == EFilterSign.Is_Null)
                    {
                        item.Filter.FilterSign = EFilterSign.Equal;
                        item.Filter.TextList = new List<string> { "" };
                        item.Filter.ValueList = new List<object> { "" };
                    }
                    if (item.Filter.FilterSign == EFilterSign.Not_Null)
                    {
                        item.Filter.FilterSign = EFilterSign.Not_Equal;
                        item.Filter.TextList = new List<string> { "" };
                        item.Filter.ValueList = new List<object> { "" };
                    }
                    var filterWhereTemp = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (filterWhereTemp.WhereCount > 0)
                    {
                        whereBuilder.And(filterWhereTemp);
                    }
                    continue;
                }
                WhereBuilder filterWhere = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (filterWhere.WhereCount > 0)
                {
                    whereBuilder.And(filterWhere);
                }
            }

            return whereBuilder;
        }

        /// <summary>
        /// Opens the advanced-search dialog prefilled with the template from the clicked button's
        /// Tag, using the shared SearchColumnTypeList as the selectable fields. The dialog reports
        /// back through JwComboBox_AdvSearch_ColumnsUpdateEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_AdvSearchTemplateItemEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem advSearchTemplateItem = null;
                if (sender is System.Windows.Controls.Button _sender)
                {
                    advSearchTemplateItem = _sender.Tag as MAdvSearchTemplateItem;
                }

                if (advSearchTemplateItem == null)
                {
                    return;
                }
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(ModuleName, SearchColumnTypeList, this.JwComboBox_AdvSearch_ColumnsUpdateEvent, advSearchTemplateItem);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(ModuleName + "修改搜索模板异常", error);
            }
        }

        /// <summary>
        /// After confirmation, reloads the stored templates for this module and user, removes the
        /// entry with the same UUID, saves the list and reloads the combo box. Matching is by UUID
        /// against a fresh load, not by the clicked instance. If no entry matches, the unchanged
        /// list is still saved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_AdvSearchTemplateItemDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem advSearchTemplateItem = null;
                if (sender is System.Windows.Controls.Button _sender)
                {
                    advSearchTemplateItem = _sender.Tag as MAdvSearchTemplateItem;
                }
                if (advSearchTemplateItem == null)
                {
                    return;
                }
                if (JwMessageBox.Show($"是否删除搜索模板：{advSearchTemplateItem.TemplateName}？", "提示", JwMessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(ModuleName, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem editItem = null;
                    foreach (var item in templates)
                    {
                        if (advSearchTemplateItem.UUID == item.UUID)
                        {
                            editItem = item;
                            break;
                        }
                    }
                    if (editItem != null)
                    {
                        templates.Remove(editItem);
                    }
                    AdvSearchManager.SaveTemplates(ModuleName, DataCache.UserId, templates);

                    this.JwComboBox_AdvSearchLoadSearchTemplate();
                }
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(ModuleName + "删除搜索模板异常", error);
            }
        }

        /// <summary>
        /// Opens the advanced-search dialog for a new template, so no template item is passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_AdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(ModuleName, SearchColumnTypeList, this.JwComboBox_AdvSearch_ColumnsUpdateEvent);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(ModuleName + "打开搜索设置异常", error);
            }
        }

        /// <summary>
        /// Dialog callback: the combo list is always reloaded. When a template comes back, its
        /// where is set as the custom 高级搜索 filter and the grid reloads. Unlike a click in the combo
        /// list, an empty where is applied here as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwComboBox_AdvSearch_ColumnsUpdateEvent(MAdvSearchTemplateItem model)
        {
            this.JwComboBox_AdvSearchLoadSearchTemplate();
            if (model == null)
            {
                return;
            }
            WhereBuilder whereBuilder = this.GetAdvSearchWhere(model.Conditions);
            this.JwDataGrid_Content.SetFilterCustomWhere("高级搜索", model.TemplateName, whereBuilder);
            this.RefreshData();
        }

        /// <summary>
        /// Queues the template load through ThreadPoolHelper.Work. Right after this returns, the
        /// combo box may still show the previous list until
        /// DoJwComboBox_AdvSearchLoadSearchTemplate has assigned the new one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwComboBox_AdvSearchLoadSearchTemplate()
        {
            ThreadPoolHelper.Work(new Action(this.DoJwComboBox_AdvSearchLoadSearchTemplate), "");
        }
        #endregion 高级搜索

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void JwDataGrid_Content_AreaSelectedKeys(KeyValueItem e)
        {
            // Adds a plan filter to the grid. e.Tag is parsed as a plan id with a default of 0,
            // and non-positive or unparsable values are ignored. The where PlanList.PlanId ==
            // planId is attached under ModuleName + 产品筛选, with e.Key as its key.
            try
            {
                long planId = MyConvert.ToLong(e.Tag, 0);
                if (planId <= 0)
                {
                    return;
                }
                string key = e.Key;
                WhereBuilder where = new WhereBuilder();
                where.And(HuiChuan.PlanList.PlanId == planId);
                this.JwDataGrid_Content.SetFilterAttach(this.ModuleName + "产品筛选", "", key, where);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error("子账户右键产品筛选", error);
            }
        }

        /// <summary>
        /// Loads one element's values into the editor. obj must have two '_'-separated parts,
        /// database index then component id, so "3_12345" reads component 12345 from database index
        /// 3. Any other number of parts returns without touching the editor. The query reads the
        /// mapped editor columns plus LocalStatus and ComponentBindings, and the values go to
        /// AutoEdit.SetValue in the order of dicEditorColumn.Values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AutoEdit_SetEditValue(string obj)
        {
            try
            {
                // The editor column map is built on first use, because this can run before any
                // edit event has built it.
                if (dicEditorColumn == null)
                {
                    this.FleshEditorCloumn();
                }
                List<SqlColumn> getcolumn = dicEditorColumn.Values.ToList();
                getcolumn.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus);
                getcolumn.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentBindings);
                var command = HuiChuan.ComponentGoodsHologramEditor.Select(getcolumn.ToArray());
                string[] paths = obj.Split(new char[] { '_' });
                if (paths == null || paths.Length != 2)
                {
                    return;
                }
                // DBIndex
                long dbIndex = MyConvert.ToLong(paths[0], 0);
                // 元素Id
                long item = MyConvert.ToLong(paths[1], 0);
                command.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == item;
                DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(dbIndex));
                // Any result other than exactly one row clears the editor instead of showing
                // values.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }

                var read = reader.Read().First();
                List<string> data = new List<string>();
                foreach (var editor in dicEditorColumn.Values)
                {
                    if (editor.Column.Name.Equals(HuiChuan.ComponentGoodsHologramEditor.Status.Name))
                    {
                        var atmid = read[editor.Column];
                        // Status is shown as the display text of EComponentStatus, or as empty
                        // when the stored value is null; an unparsable value maps through the
                        // default 0.
                        data.Add(atmid.Value == null ? "" : (((EComponentStatus)MyConvert.ToInt(atmid, 0)).GetAttachBinderData()));
                    }
                    else if (editor.Column.Name.Equals(HuiChuan.ComponentGoodsHologramEditor.ComponentLevel.Name))
                    {
                        // The stored level is unboxed directly, so a null level throws. The whole
                        // load then ends in the catch before SetValue, leaving the editor as it
                        // was.
                        int bindLevel = (int)read[editor.Column];

                        if (bindLevel == (int)EComponentBindLevel.AccountLevel)
                        {
                            //账户层级
                            data.Add(EComponentBindLevel.AccountLevel.GetAttachBinderData());
                            continue;
                        }
                        else if (bindLevel == (int)EComponentBindLevel.None)
                        {
                            //不绑定
                            data.Add(EComponentBindType.NoBinding.GetAttachBinderData());
                            continue;
                        }
                        // Other levels list the bound ids parsed from the ComponentBindings JSON,
                        // with an empty list as fallback. "[1,2,3]" shows 绑关联 3个 followed by the
                        // level's display text, and "[]" shows 无.
                        var list = MyJson.Deserialize<List<long>>((string)read[HuiChuan.ComponentGoodsHologramEditor.ComponentBindings], new List<long>());
                        if (list.Count == 0)
                        {
                            data.Add("无");
                            continue;
                        }
                        data.Add($"绑关联 {list.Count}个{((EComponentBindLevel)bindLevel).GetAttachBinderData()}");
                    }
                    else
                    {
                        // Every other editor column is cast straight to string.
                        data.Add((string)read[editor.Column]);
                    }
                }

                AutoEdit.SetValue(data);
                // LocalStatus is handed to the editor as its error text, at index 0.
                AutoEdit.SetError(0, (string)read[HuiChuan.ComponentGoodsHologramEditor.LocalStatus]);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error("反查出错！", error);
                return;
            }
        }

        /// <summary>
        /// Batch edit with a separate value for each key. arg1 is reduced to the editor name by
        /// ControlHelper.GetName and looked up in dicEditorColumn. This handler does not build the
        /// map itself, so it does nothing until SetEditValue or ChangedEvent has built it, and
        /// empty input is ignored too. EditBatchMethod gets the count and key callbacks, RefreshUI
        /// for afterwards and BComponentGoodsHologram.UpdataEditor as the writer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AutoEdit_DicValueChanged(string arg1, Dictionary<long, string> dic)
        {
            try
            {
                if (dicEditorColumn == null || dic == null || dic.Count == 0 || string.IsNullOrEmpty(arg1))
                {
                    return;
                }

                string editname = ControlHelper.GetName(arg1);
                if (!dicEditorColumn.TryGetValue(editname, out SqlColumn setEditCol))
                {
                    LoggerManager.Logger.Error("不包含" + editname + "属性");
                    return;
                }

                CommandManager.EditManager.EditBatchMethod(setEditCol.Column, dic, this.GetSelectedContentCount, this.GetContextKeys, this.RefreshUI, BComponentGoodsHologram.UpdataEditor);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error("编辑错误", error);
            }
        }

        /// <summary>
        /// Single-value edit for the selected rows. Unchanged values are ignored, and an empty
        /// value is ignored when more than one row is selected, so a field can only be cleared with
        /// one row or none selected. The editor name is mapped to its column as in
        /// AutoEdit_DicValueChanged and handed to EditManager.EditorMethod with the same callbacks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AutoEdit_ChangedEvent(string arg1, JwReturnData arg2)
        {
            try
            {
                if (dicEditorColumn == null)
                {
                    this.FleshEditorCloumn();
                }
                if (!arg2.IsChanged)
                {
                    return;
                }

                if (string.IsNullOrEmpty(arg2.Value) && this.GetSelectedContentCount() > 1)
                {
                    return;
                }
                string editname = ControlHelper.GetName(arg1);
                if (!dicEditorColumn.TryGetValue(editname, out SqlColumn setEditCol))
                {
                    LoggerManager.Logger.Error("不包含" + editname + "属性");
                    return;
                }

                CommandManager.EditManager.EditorMethod(setEditCol.Column, arg2.Value, this.GetSelectedContentCount, this.GetContextKeys, this.RefreshUI, BComponentGoodsHologram.UpdataEditor);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error("编辑错误！", error);
            }
        }

        /// <summary>
        /// Builds the map from editor parameter names to editor-table columns, matching names
        /// exactly and case-sensitively; names with no column are left out. The field is replaced
        /// before it is filled, so an exception part-way leaves a partial map that later calls
        /// treat as already built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FleshEditorCloumn()
        {
            try
            {
                List<string> editor = this.AutoEdit.GetEditorParam();
                dicEditorColumn = new Dictionary<string, SqlColumn>();
                var tmpdic = HuiChuan.ComponentGoodsHologramEditor.GetColumns().ToList();
                foreach (var item in editor)
                {
                    var tempsqlcolumn = tmpdic.Find(a => a.Name.Equals(item));
                    if (tempsqlcolumn is not null)
                    {
                        dicEditorColumn[item] = (SqlColumn)tempsqlcolumn;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerManager.Logger.Error("FleshEditorCloumn出错！", e);
            }
        }

        #region 复制、剪切、粘贴、删除、还原

        /// <summary>
        /// Copy and cut share CopyManager.CopyMateriay and differ only in the CopyCutPasteType. The
        /// selection and the Convert grouping are passed as delegates, together with
        /// BComponentGoodsHologram.mCopyColumn and its Copy routine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1006000L, "复制", mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }
                var count = this.GetSelectedContentCount();
                if (count == 0)
                {
                    CommonWindow.HintWindow(ColorStyle.Warn, UCPath.Hint_Warn, "请选择要复制的元素！");
                    return;
                }
                CommandManager.CopyManager.CopyMateriay(this.GetSelectedIndexs, this.Convert, count, BComponentGoodsHologram.mCopyColumn, mType, CopyCutPasteType.复制, BComponentGoodsHologram.Copy);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2043), error);
            }
        }

        /// <summary>
        /// Pasting only goes ahead when the clipboard model holds this screen's material type;
        /// otherwise it returns with no message. The batch-copy dialog is set to mode 1 with this
        /// type and ELocalMateriayType.Idea, and its submit runs PastEvent. The grid reloads and
        /// the submit is tracked only when the dialog returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1008000L, "粘贴", mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }
                if (CopyCutPasteHelper.GetModel().DataType != mType)
                {
                    return;
                }
                ModuleBatchCopy setModule = new ModuleBatchCopy();
                setModule.setmdeliveryMode(1);
                setModule.SetType(mType, ELocalMateriayType.Idea);
                setModule.ClickSubmit += this.PastEvent;
                if (ShellWindow.PopupShowDialog("批量粘贴", setModule, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.Click, 1008001L, "粘贴_提交", mType.GetAttachBinderData());
                }
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2038), error);
            }
        }

        /// <summary>
        /// Pastes the clipboard rows into each target key chosen in the dialog. The copied keys are
        /// grouped by database index once, and the shared progress total is copied rows times
        /// targets, so 4 rows into 3 targets gives 12. Each target runs
        /// BComponentGoodsHologram.Paste in its own Progress step, which reports success once Paste
        /// returns. When every step succeeds the dialog's own Result is returned; otherwise the
        /// cycle result is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IResult PastEvent(UserControlPopup.ButtonType type, UserControlPopup content)
        {
            ModuleBatchCopy setMod = content as ModuleBatchCopy;

            var dataBox = setMod.Result.Data;
            var data = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> _SourceDic = Convert(data.Indexs);
            string title = "批量粘贴";
            Progress _Progress = new Progress(title);
            int total = data.Indexs.Count * dataBox.Keys.Count;
            _Progress.TotalValue = total;
            _Progress.SetValue(0);
            IResult _RetPaste = ResultManager.iCycleData(dataBox.Keys.ToList(),
                delegate (long item)
                {
                    return new Progress
                    {
                        StartRunFunction = delegate (Progress p, IProgress parent)
                        {
                            BComponentGoodsHologram.Paste(item, data.EditType, _SourceDic, _Progress);
                            return ProgressState.State_Success;
                        }
                    };
                },
                "批量粘贴",
                ""
            );

            if (_RetPaste.State == RetState.AllSuccess)
            {
                return setMod.Result;
            }
            return _RetPaste;
        }

        /// <summary>
        /// Restore hands the selection delegate, the count and BComponentGoodsHologram.Restore to
        /// RestoreManager, plus RefreshData so the grid reloads afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1009000L, "恢复", mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }
                var count = this.GetSelectedContentCount();
                if (count == 0)
                {
                    CommonWindow.HintWindow(ColorStyle.Warn, UCPath.Hint_Warn, "请选择要恢复的元素！");
                    return;
                }

                CommandManager.RestoreManager.Restore(this.GetSelectedKeys, count, mType, BComponentGoodsHologram.Restore, this.RefreshData);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2039), error);
            }
        }

        /// <summary>
        /// Delete-to-invalid passes the selection delegate and BComponentGoodsHologram.DeleteReAdd
        /// to DeleteManager.DeleReAdd after the same permission and selection checks as delete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_DeleteToInvaild_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1005001L, "删除后无效", mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }
                var count = this.GetSelectedContentCount();
                if (count == 0)
                {
                    CommonWindow.HintWindow(ColorStyle.Warn, UCPath.Hint_Warn, "请选择要删除的元素！");
                    return;
                }

                CommandManager.DeleteManager.DeleReAdd(this.GetSelectedKeys, count, mType, BComponentGoodsHologram.DeleteReAdd);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2045), error);
            }
        }

        /// <summary>
        /// Reads SelectedCount directly, the same value GetSelectedContentCount returns, before
        /// handing BComponentGoodsHologram.Delete to DeleteManager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1005000L, "删除", mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }

                var count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    CommonWindow.HintWindow(ColorStyle.Warn, UCPath.Hint_Warn, "请选择要删除的元素！");
                    return;
                }

                CommandManager.DeleteManager.Delete(this.GetSelectedKeys, count, mType, BComponentGoodsHologram.Delete);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2063), error);
            }
        }

        /// <summary>
        /// Cut stores the selection with CopyCutPasteType.剪切; paste later reads that EditType back
        /// from the clipboard model and passes it to BComponentGoodsHologram.Paste.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1007000L, "剪切", mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }
                var count = this.GetSelectedContentCount();
                if (count == 0)
                {
                    CommonWindow.HintWindow(ColorStyle.Warn, UCPath.Hint_Warn, "请选择要剪切的元素！");
                    return;
                }

                CommandManager.CopyManager.CopyMateriay(this.GetSelectedIndexs, this.Convert, count, BComponentGoodsHologram.mCopyColumn, mType, CopyCutPasteType.剪切, BComponentGoodsHologram.Copy);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2042), error);
            }
        }
        #endregion
        #region 批量添加
        /// <summary>
        /// Opens the batch-add dialog on the account tree in the 批量制作其他物料 mode for this material
        /// type, after tracking and the permission check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JwButtonImage_BatchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1004000L, "批量添加", mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }
                ModuleBatchAddAction setMod = new ModuleBatchAddAction();
                setMod.SetType(mType, EExBatchTreeType.账户树, EPlanBatchAddType.批量制作其他物料, true);
                ShellWindow.PopupShowDialog("批量添加", setMod, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2033), error);
            }

        }

        /// <summary>
        /// Needs at least one selected row; the upload window receives the selection delegate and
        /// this material type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JWButtonBoxItem_UploadMaterialFile(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1001000L, EnumTranslate.GetLocalText(2044), mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }
                if (this.JwDataGrid_Content.SelectedCount == 0)
                {
                    CommonWindow.HintWindow(ColorStyle.Warn, UCPath.Hint_Warn, EnumTranslate.GetLocalText(2048));
                    return;
                }
                UploadWindow control = new UploadWindow(this.GetSelectedKeys, mType, false);
                ShellWindow.PopupShowDialog(EnumTranslate.GetLocalText(2061), control, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2046), error);
            }
        }
        #endregion
        #region 修改URL
        /// <summary>
        /// Opens the URL editor for the selected rows with BComponentGoodsHologram.UrlEdit as the
        /// writer and RefreshUI as the after-edit callback. An empty selection shows a warning
        /// instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Edvance_Url_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1010000L, "高级编辑", "修改URL-" + mType.GetAttachBinderData());
                int count = this.GetSelectedContentCount();
                if (count == 0)
                {
                    CommonWindow.HintWindow(ColorStyle.Warn, UCPath.Hint_Warn, "请选择要修改的元素！");
                    return;
                }

                Controls.SeniorEditor.ModuleURLEdit control = new Controls.SeniorEditor.ModuleURLEdit(mType, count, this.GetSelectedKeys, BComponentGoodsHologram.UrlEdit, this.RefreshUI);
                ShellWindow.PopupShowDialog(mType.GetAttachBinderData() + "修改URL", control, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2037), error);
            }
        }
        #endregion 修改URL
        #region 修改绑关

        /// <summary>
        /// Button inside the editor panel that opens the bind-type editor for the current
        /// selection. It writes through BComponentGoodsHologram.UpdateBindType and refreshes with
        /// RefreshUI, and the obj argument is not used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AutoEdit_JwButtonClick(string obj)
        {
            try
            {
                int count = this.GetSelectedContentCount();
                CommandManager.EditManager.ShowEditBindType(count, mType, this.RefreshUI, Window.GetWindow(this), this.GetSelectedKeys, BComponentGoodsHologram.UpdateBindType);
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2064), error);
            }
        }
        #endregion 修改绑关

        #region 词根命名格式化

        /// <summary>
        /// Maps each EWordEditType to its BComponentGoodsHologram handler, so ModuleWordEdit can
        /// call the one matching the user's choice. Each handler has the shape (Progress, long,
        /// List&lt;long&gt;, object).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Edvance_WordFormat_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1010000L, "高级编辑", "词根命名格式化-" + mType.GetAttachBinderData());
                if (!ClickRight.GetResult())
                {
                    return;
                }
                int count = this.GetSelectedContentCount();
                if (count == 0)
                {
                    CommonWindow.HintWindow(ColorStyle.Warn, UCPath.Hint_Warn, "请选择要进行词根格式化的元素！");
                    return;
                }
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> wordType = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> {
                    { EWordEditType.Common,BComponentGoodsHologram.WordEditCommon },
                    { EWordEditType.Replace,BComponentGoodsHologram.WordEditReplace },
                    { EWordEditType.Insert,BComponentGoodsHologram.WordEditInsert },
                    { EWordEditType.Delete,BComponentGoodsHologram.WordEditDelete } };

                Controls.SeniorEditor.ModuleWordEdit control = new Controls.SeniorEditor.ModuleWordEdit(mType, count, this.GetSelectedKeys, wordType, this.RefreshUI);
                ShellWindow.PopupShowDialog("词根命名格式化", control, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                LoggerManager.Logger.Error(EnumTranslate.GetLocalText(2036), error);
            }
        }
        #endregion 词根命名格式化
        #endregion 事件实践

        #region 搜索模板数据处理


        /// <summary>
        /// Reads the templates for this module and user, then assigns them to the combo box through
        /// InvokeHelper.BeginInvoke, because a WPF control's ItemsSource has to be set via its
        /// dispatcher.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoJwComboBox_AdvSearchLoadSearchTemplate()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(ModuleName, DataCache.UserId, HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(delegate ()
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this, true, DispatcherPriority.Normal);
        }

        #endregion 搜索模板数据处理
    }
}
