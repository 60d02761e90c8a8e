/*
 * Runs the grid page for component service bookings. It builds the grid's columns and the list of
 * searchable fields, and turns the left-tree selection and grid conditions into per-account
 * SearchIndex queries against a SearchCache built on one shared join command. It also wires the
 * toolbar buttons to BComponentServiceBooking operations. Most actions follow the same path: check
 * server access, require a selection, then pass a callback such as GetSelectedDic to a manager or
 * dialog, which groups the selected keys by database index. The side editor (AutoEdit) shows one
 * row's values and writes edits back through configEdits, which is built lazily from the editor's
 * column names. Saved advanced-search templates load on a worker thread and become WhereBuilder
 * filters that are applied as custom grid filters.
 */
using Prilarix.LanmeNia;
using CsvHelper;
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
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
// nameof(PlanControl) only gives the grid's search key its text; 033 PlanControl is still out of the build (its own
// type, in Prilarix.HuiChuan.Client.Controls, is found before this alias once it is built).
using PlanControl = Prilarix.HuiChuan.Client.Controls.MainControlContent;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentServiceBookingControl : MainControlContent
    {
        #region 变量及常量

        /// <summary>
        /// Column groups passed to ColumnConfigHelper to get the user's column layout (names,
        /// widths, fixed flags) for this page. The order of this list is the order the helper is
        /// asked for.
        /// </summary>
        private static readonly List<ColumnConfigEnum> SColumnListM = new()
        {
            ColumnConfigEnum.ComponentServiceBooking,
            ColumnConfigEnum.ReportShow,
            ColumnConfigEnum.ReportClick,
            ColumnConfigEnum.ReportClickRate,
            ColumnConfigEnum.ReportCost,
            ColumnConfigEnum.ReportCpc,
            ColumnConfigEnum.ReportCpm,
            ColumnConfigEnum.ReportConvert
        };

        /// <summary>
        /// Static, so every instance of this control shares one list. GetColumns replaces it each
        /// time columns are built. The advanced-search editor reads it, so it is empty until
        /// columns have been built at least once.
        /// </summary>
        private static List<MSearchColumnType> searchColumnTypes = new();

        /// <summary>
        /// Key under which advanced-search templates are stored and loaded, and under which the
        /// custom grid filter is set. FilterByPlan adds "_Plan" to it so the plan filter gets its
        /// own key.
        /// </summary>
        private readonly string advSearchKey = nameof(ComponentServiceBookingControl);

        /// <summary>
        /// Maps each AutoEdit column name to the editor column it edits. It stays null until
        /// MakeConfigEdits runs, which happens the first time a value is read or changed.
        /// </summary>
        private Dictionary<string, SqlColumn> configEdits;

        /// <summary>
        /// Cache that runs BuildCommand's query per database index and serves grid rows; it is
        /// created in the constructor before any grid call uses it.
        /// </summary>
        private SearchCache searchCache;

        /// <summary>
        /// Last condition received in GetSearchIndex; its Where is copied into every SearchIndex
        /// built there.
        /// </summary>
        private ExGridDataCondition AdvSearchCondition;

        /// <summary>
        /// Fixed to Component in the constructor; passed to every manager, dialog and tracking call
        /// to pick component-specific behaviour and display text.
        /// </summary>
        private ELocalMateriayType materiayType;

        /// <summary>
        /// Builds the columns and initialises the grid with them, sorted by the tag column in
        /// descending order by default. Exceptions are only logged, so a failure leaves the grid
        /// uninitialised without telling the user.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                List<ExGridDataColumn> gridColumnList = GetColumns(out int fixedColumnCount);

                // 默认排序
                ExGridDataSort defaultSortModel = new(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.EditorTag, ListSortDirection.Descending);

                // fixedColumnCount comes from GetColumns and tells the grid how many leading
                // columns stay frozen.
                JwDataGrid_Content.InitDataGrid(searchCache, gridColumnList, defaultSortModel, fixedColumnCount);
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// 重新设置列并刷新
        /// </summary>
        internal void ResetColumns()
        {
            // Rebuilds the column set (for example after the user changes the column
            // configuration) and then reloads the data so the rows match the new columns.
            try
            {
                List<ExGridDataColumn> gridColumnList = GetColumns(out int fixedColumnCount);
                JwDataGrid_Content.ResetColumn(searchCache, gridColumnList, fixedColumnCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// Returns the grid columns in display order and refills the static searchColumnTypes as a
        /// side effect. The status and tag columns always come first, followed by the configured
        /// columns in the order the configuration returns them.
        /// </summary>
        private List<ExGridDataColumn> GetColumns(out int fixedColumnCount)
        {
            // Widths and fixed flags come from the stored user configuration; the second out value
            // is not needed here.
            List<ExColumnConfigModel> colWidthBase = ColumnConfigHelper.GetColumnConfig(SColumnListM, out _);
            List<ExGridDataColumn> vvret = new();
            // A new list replaces the shared one, so the search fields never pile up over repeated
            // rebuilds.
            searchColumnTypes = new List<MSearchColumnType>();
            // The LocalStatus and EditorTag cases in GetColumn return no search type, so these two
            // columns never reach searchColumnTypes; the null checks only guard the general case.
            GetColumn(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus, out ExGridDataColumn c0, out MSearchColumnType? type0);
            if (c0 != null) vvret.Insert(0, c0);
            if (type0 != null) searchColumnTypes.Add(type0);
            GetColumn(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.EditorTag, out ExGridDataColumn c1, out MSearchColumnType? type1);
            if (c1 != null) vvret.Insert(1, c1);
            if (type1 != null) searchColumnTypes.Add(type1);
            // The count starts at 3 and each configured column marked IsFixed adds one. For
            // example, two fixed columns in the configuration give 5.
            fixedColumnCount = 3;
            foreach (ExColumnConfigModel col in colWidthBase)
            {
                // Configured names are matched in lowercase against
                // BComponentServiceBooking.DisplayColumn. A configured column with no match is
                // skipped entirely: it gets no column, no search type, and its IsFixed flag is not
                // counted.
                if (BComponentServiceBooking.DisplayColumn.TryGetValue(col.ColumnName.ToLower(), out SqlColumn aColumn))
                {
                    GetColumn(aColumn, out ExGridDataColumn c2, out MSearchColumnType? type2);
                    if (c2 != null)
                    {
                        // The stored width overrides whatever width GetColumn gave the column.
                        c2.Width = new DataGridLength(col.Width);
                        vvret.Add(c2);
                    }
                    if (type2 != null)
                    {
                        searchColumnTypes.Add(type2);
                    }
                    if (col.IsFixed)
                    {
                        fixedColumnCount += 1;
                    }
                }
            }
            return vvret;
        }


        /// <summary>
        /// Builds the grid column and, for searchable columns, the advanced-search field type for
        /// one SQL column. The branch is chosen by the column's lowercased name. Both out values
        /// start as null, and on any exception both are reset to null and the error is logged, so
        /// callers must check each one separately.
        /// </summary>
        private void GetColumn(SqlColumn c, out ExGridDataColumn dgc, out MSearchColumnType? type)
        {
            try
            {
                dgc = null;
                type = null;
                var cname = c.Name.ToLower();
                // The case labels are compared with the lowercased name, so the ...CName constants
                // must themselves be lowercase for any case to match.
                switch (cname)
                {
                    case ComponentServiceBookingItemDao.LocalStatusCName:
                        DataTemplate temp0 = null;
                        // The cell template is taken from the control's XAML resources inside
                        // InvokeHelper.Invoke. temp0 is read right after the call, so the delegate
                        // must have run by then.
                        InvokeHelper.Invoke(new Action(delegate ()
                        {
                            temp0 = ((DataGridTemplateColumn)Resources["LocalStatusTemplate"]).CellTemplate;
                        }));
                        // The status column uses an enum filter whose options come from
                        // CommonFilterHelper.ErrorFilter. SearchErrFilter is passed as the
                        // function that turns the chosen option into a WHERE clause.
                        dgc = new ExGridDataColumn(c.Name, c, temp0, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, SearchErrFilter), null, 30);
                        break;
                    case ComponentServiceBookingItemDao.EditorTagCName:
                        DataTemplate temp1 = null;
                        InvokeHelper.Invoke(new Action(delegate ()
                        {
                            temp1 = ((DataGridTemplateColumn)Resources["TagTemplate"]).CellTemplate;
                        }));
                        // The tag column's enum filter has no custom WHERE builder, unlike the
                        // status column.
                        dgc = new ExGridDataColumn(c.Name, c, temp1, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null), null, 30);
                        break;
                    case ComponentServiceBookingItemDao.AccountIDCName:
                    case ComponentServiceBookingItemDao.AccountNameCName:
                    case ComponentServiceBookingItemDao.ComponentIDCName:
                    case ComponentServiceBookingItemDao.ComponentNameCName:
                    case ComponentServiceBookingItemDao.PauseTimeCName:
                    case ComponentServiceBookingItemDao.RefundTimeCName:
                    case ComponentServiceBookingItemDao.CancelReasonCName:
                        // Plain text columns: a text filter in the grid and a Text field in
                        // advanced search.
                        dgc = new ExGridDataColumn(c, false, true, new ExGridDataFilterText());
                        type = new MSearchColumnType(c, FilterEnum.Text);
                        break;
                    case ComponentServiceBookingItemDao.ProvinceCName:
                    case ComponentServiceBookingItemDao.CityCName:
                    case ComponentServiceBookingItemDao.RefundReasonCName:
                        dgc = new ExGridDataColumn(c, false, true, new ExGridDataFilterText());
                        type = new MSearchColumnType(c, FilterEnum.Text);
                        break;
                    case ComponentServiceBookingItemDao.OpenedCName:
                        // Same as the text columns, but with the second flag set to true and the
                        // TemplateOpened cell template.
                        dgc = new ExGridDataColumn(c, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.TemplateOpened);
                        type = new MSearchColumnType(c, FilterEnum.Text);
                        break;
                    case ComponentServiceBookingItemDao.BindingLevelCName:
                        // Enum columns take their filter options from EnumFilterManager. The same
                        // option set goes into the grid filter and the search type, so both offer
                        // the same choices.
                        dgc = new ExGridDataColumn(c, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()), null, null, null, null, ExTemplateType.Default);
                        type = new MSearchColumnType(c, FilterEnum.Enum, EnumFilterManager.BindLevel());
                        break;
                    case ComponentServiceBookingItemDao.PauseCName:
                        dgc = new ExGridDataColumn(c, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null, null, null, null, ExTemplateType.Default);
                        type = new MSearchColumnType(c, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case ComponentServiceBookingItemDao.StatusCName:
                        dgc = new ExGridDataColumn(c, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()), null, null, null, null, ExTemplateType.Default);
                        type = new MSearchColumnType(c, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                        break;
                    default:

                        // Every unnamed column, such as the report statistics, is treated as
                        // numeric. Its title gets a hint from its name suffix: a name ending with
                        // the cost suffix shows title + "(负数)", and a name ending with either
                        // ratio suffix shows title + "(单位：%)".
                        string cnameinfo = c.Title;
                        if (c.Name.EndsWith(ComponentServiceBookingItemDao.CostCName))
                        {
                            cnameinfo += "(负数)";
                        }
                        else if (c.Name.EndsWith(ComponentServiceBookingItemDao.OrderRatioCName))
                        {
                            cnameinfo += "(单位：%)";
                        }
                        else if (c.Name.EndsWith(ComponentServiceBookingItemDao.RadioCName))
                        {
                            cnameinfo += "(单位：%)";
                        }
                        // The adjusted title is used both as the grid header and as the name of
                        // the search field (cname), so the two always read the same.
                        dgc = new ExGridDataColumn(c, cnameinfo, false, true, new ExGridDataFilterDigit(), null, null, null, null, ExTemplateType.Default);
                        type = new MSearchColumnType(c, FilterEnum.Num, cname: cnameinfo);
                        break;
                }
            }
            catch (Exception ex)
            {
                dgc = null;
                type = null;
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// Adapter for the grid filter callback; it takes the single filter item out of the
        /// MSearchFilter and builds the WHERE clause from it.
        /// </summary>
        private WhereBuilder SearchErrFilter(SqlColumn column, MSearchFilter para)
        {
            MSearchFilterItem item = para.FilterItem;

            return SearchErrFilter(column, item);
        }

        /// <summary>
        /// 搜索过滤-审核状态
        /// 分为两组 0-进度正常 1-进度出现异常
        /// </summary>
        private WhereBuilder SearchErrFilter(SqlColumn column, MSearchFilterItem item)
        {
            // Builds the WHERE clause for the local-status filter. A status counts as one group
            // when it is not "", not "0" and not null, and as the other group when it is any of
            // those three.
            WhereBuilder where = new();
            WhereBuilder where1, where2;
            where1 = new WhereBuilder();
            where2 = new WhereBuilder();

            try
            {
                var getpara = 0;
                // With both options chosen, the result is the OR of the two groups, which matches
                // every row. getpara is set to 3 so neither of the single-option branches below
                // adds anything.
                if (item.ValueList != null && item.ValueList.Count == 2)
                {
                    where1 = (Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus != "" & Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus != "0" & Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus != new Value(null));
                    where2 = (Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus == "" | Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus == "0" | Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus == new Value(null));
                    where = where1 | where2;
                    getpara = 3;
                }

                // With one option chosen, the value is parsed as an int, and a value that cannot
                // be parsed becomes 0. For example, ["1"] gives 1 and selects the empty/"0"/null
                // group.
                if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    getpara = MyConvert.ToInt(item.ValueList[0], 0);
                }

                // This branch also runs when ValueList is null, empty, or holds more than two
                // items, because getpara then keeps its starting value of 0.
                if (getpara == 0)
                {   //审核通过
                    where.And(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus != "" & Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus != "0" & Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus != new Value(null));

                }
                if (getpara == 1)
                {   //审核异常
                    where.And(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus == "" | Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus == "0" | Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus == new Value(null));
                }

                // If an exception occurs, the catch returns whatever had been built so far, which
                // may be an empty builder.
                return where;

            }
            catch (Exception ex)
            {
                Log.Error("ClassNote_EditControl_设置filter异常", ex);
                return where;
            }
        }

        private void InitAdvSearchUseMe()
        {
            try
            {
                searchColumnTypes = new List<MSearchColumnType>();
                foreach (var data in BIdea.DisplayColumn)
                {
                    GetColumn(data.Value, out ExGridDataColumn dataColumn, out MSearchColumnType? type);
                    if (type != null)
                    {
                        searchColumnTypes.Add(type);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }
        #endregion

        #region 初始化

        /// <summary>
        /// The order matters here. SelectTreeItems is set before anything can query, so
        /// GetSearchIndex sees an empty list instead of null. The search cache is built from the
        /// shared command and keyed by ComponentID then AccountId. InitializeEvent runs last
        /// because it needs the XAML controls created by InitializeComponent.
        /// </summary>
        public ComponentServiceBookingControl()
        {
            materiayType = ELocalMateriayType.Component;
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // Convert later reads Key[0] of each selected key as a long, so it relies on
            // ComponentID being the first key column here.
            searchCache = new SearchCache(BuildCommand(), new Column[] { Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID, Prilarix.Data.V3.HuiChuan.Account.AccountId });
            InitializeEvent();
        }

        /// <summary>
        /// 界面出事化时给相关控件添加事件
        /// </summary>
        private void InitializeEvent()
        {
            // All toolbar handlers are attached here once; each re-checks selection and server
            // access itself when clicked.
            Button_Add.Click += ButtonAddAuto_Click;
            Button_Export.Click += Button_Export_Click;
            JwButtonBoxItem_Delete.Click += ButtonDelete_Click;
            JwButtonBoxItem_DeleteReAdd.Click += ButtonDeleteAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_WordEdit.Click += JwButtonBoxItem_WordEdit_Click;
            JwButtonBoxItem_URL.Click += JwButtonBoxItem_URL_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            // The grid pulls data through these two callbacks. GetSearchIndex turns a condition
            // into per-database queries, and LoadData runs them through searchCache.
            JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Content.LoadData = LoadData;
            JwDataGrid_Content.SearchWatermark = "请输入推广部件ID、名称及操作者";
            // Unique search key built from this type's name, the literal text "PlanControl" and
            // "307".
            JwDataGrid_Content.SearchUnique = GetType().Name + nameof(PlanControl) + 307.ToString();
            JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilterEvent;
            JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChangedEvent;
            JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearchEvent;

            //初始化高级查询条件
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            // Template items bind by UUID and show TemplateName; the delete handler also matches
            // templates by UUID.
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBox_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Loads the saved templates on a worker thread; the combo box fills once they arrive.
            JwComboBoxSearch_AdvSearch_LoadData();

            //选择文本按钮
            this.AutoEdit.SetControl(ELocalMateriayType.Component);
            // The AutoEdit panel reports single-value edits, per-row batch edits, requests to
            // display a row, and its extra button through these four events.
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            // First load of the AutoEdit panel, called without arguments, before any row is
            // selected.
            this.AutoEdit.LoadData();
        }

        /// <summary>
        /// Asks the grid to reload, which calls GetSearchIndex and LoadData again with the current
        /// condition.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Content.ToRefreshData();
        }
        #endregion

        #region 搜索

        /// <summary>
        /// 统一的数据查询指令，避免重复，便于输出
        /// </summary>
        /// <returns></returns>

        private Command BuildCommand()
        {
            // Every column in BComponentServiceBooking.DisplayColumn is selected, so GetColumns
            // can build columns only from that same set.
            var vcomand = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Select(
                BComponentServiceBooking.DisplayColumn.Values.ToArray());

            // These inner joins drop editor rows whose component is missing from ComponentList or
            // whose account is missing from Account. The chain runs editor → component → account.
            vcomand.InnerJoin(Prilarix.Data.V3.HuiChuan.ComponentList,
              new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID,
              Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId));
            vcomand.InnerJoin(Prilarix.Data.V3.HuiChuan.Account,
              new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
              Prilarix.Data.V3.HuiChuan.Account.AccountId));
            // The report statistics are left-joined, so a component without a statistics row still
            // appears, with empty report columns.
            vcomand.LeftJoin(Prilarix.Data.V3.HuiChuan.ComponentReportStatis,
              new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
              Prilarix.Data.V3.HuiChuan.ComponentReportStatis.ComponentId));

            return vcomand;
        }

        /// <summary>
        /// 按条件加载右侧数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // Resolves the condition into per-database indexes and reads the matching rows from
            // the cache as ComponentServiceBookingItem objects; the result is null if
            // GetSearchIndex failed.
            IJwDataGridItem[] items = searchCache.GetIndexs<ComponentServiceBookingItem>(GetSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// 按计划筛选
        /// </summary>
        /// <param name="item"></param>
        internal void FilterByPlan(KeyValueItem item)
        {
            try
            {
                // The plan ID comes from item.Tag. A value that is missing, not numeric or not
                // positive becomes 0 or less and is ignored, so no filter is set.
                long planId = MyConvert.ToLong(item.Tag, 0);
                if (planId > 0)
                {
                    string planName = item.Key;
                    WhereBuilder where = new();
                    where.And(Prilarix.Data.V3.HuiChuan.PlanList.PlanId == planId);
                    // The filter is attached under its own "_Plan" key, so it sits alongside the
                    // advanced-search filter under advSearchKey without replacing it. The plan
                    // name is the label shown for it.
                    JwDataGrid_Content.SetFilterAttach(advSearchKey + "_Plan", "分页-部件0页", planName, where);
                }
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        #endregion
        #region 业务
        /// <summary>
        /// 添加自动创建部件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAddAuto_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is tracked before the access check, so it is recorded even when the
                // server refuses access.
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1003000, "自动生成按钮-", EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                // The dialog calls back into AddNewAuto with the user's choices; the grid
                // refreshes only when the dialog returns true.
                ComponentAutoAdd boxContent = new(materiayType, AddNewAuto);

                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(materiayType) + "智能生成", boxContent, Window.GetWindow(this)))
                {
                    FreshAfterIdeaEdit();
                }
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// 自动添加部件
        /// </summary>
        /// <param name="autoCnt"></param>
        /// <param name="BindDic"></param>
        /// <param name="auto"></param>
        /// <returns></returns>
        private bool AddNewAuto(long autoCnt, Dictionary<long, List<long>> BindDic, Dictionary<string, object> auto, int action)
        {
            // Gathers the values for a new editor row and passes them to
            // BComponentServiceBooking.AddNew. Each key in auto must exactly match
            // (case-sensitive) an editor column name. Unknown keys are logged and skipped, not
            // treated as errors.
            Dictionary<SqlColumn, object> adds = new(); // 保存添加编辑器数据


            //准备将值插入到DataReader中
            List<Column> columns = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.GetColumns().ToList();
            foreach (var item in auto.Keys)
            {
                //通过名称装configEdits里找到唯一跟item绑定的Column
                var column = columns.Find(a => a.Name.Equals(item));
                if (column is null)
                {
                    Log.Error("找不到编辑器中的列-" + item);
                    continue;
                }

                //将值保存到编辑中
                adds[(SqlColumn)column] = auto[item];
            }

            // action sets the binding level and what ComponentBindings stores. With any value
            // other than 0, 1 or 2, neither column is added.
            switch (action)
            {
                case 0://一组一个部件
                    // Level 1: ComponentBindings holds the count autoCnt itself, not a list of
                    // IDs.
                    adds.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentLevel, 1);
                    adds.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentBindings, autoCnt);
                    break;
                case 1://所有组对应一个部件
                    adds.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentLevel, 2);
                    // Level 2: ComponentBindings holds the BindDic keys as JSON. For example,
                    // BindDic {10:[1,2], 20:null} is stored as [10,20].
                    adds.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentBindings, MyJson.SerializeObject(BindDic.Keys.ToList(), ""));
                    break;
                case 2://所有计划对应一个部件
                    adds.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentLevel, 3);

                    // Level 3: all value lists are joined into one, with null lists skipped. The
                    // same BindDic {10:[1,2], 20:null} is stored as [1,2]. autoCnt still goes to
                    // AddNew in every case.
                    List<long> plcnt = new();
                    foreach (var item in BindDic.Values)
                    {
                        if (item != null) plcnt.AddRange(item);
                    }

                    adds.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentBindings, MyJson.SerializeObject(plcnt, ""));
                    break;
            }

            //在数据库插入数据
            return BComponentServiceBooking.AddNew(autoCnt, adds);
        }
        /// <summary>
        /// Exports the selected rows to a CSV file. It checks access and the selection, asks for a
        /// file name, gathers the visible exportable columns, then writes the header and rows
        /// inside a progress run.
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                // The selection count taken here is also the progress total, and it is used to
                // report how many rows failed.
                int count = SelectedCount();
                if (count == 0)
                {
                    TipsWindow.ShowLog("请至少选择一项数据", "[提示]", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Creation, 1012000, "导出选中部件", "分页-部件0页");

                // The dialog opens in the last export folder. FileAttachNum_FileName proposes a
                // default name based on "部件导出" in that folder.
                string initialDirectory = AppConfig.Method.GetExportPathEvent();
                string FileName = string.Empty;

                SaveFileDialog saveFileDialog = new()
                {
                    InitialDirectory = initialDirectory,
                    FileName = FileHelper.FileAttachNum_FileName(initialDirectory, "部件导出", "csv"),
                    DefaultExt = "csv",
                    Filter = "csv文件(*.csv)|*.csv",
                    RestoreDirectory = true
                };
                // Returns when the dialog gives false, that is, when it is cancelled. The chosen
                // folder is saved as the next starting folder before the export begins.
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo fileInfo = new(saveFileDialog.FileName);
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                FileName = saveFileDialog.FileName;

                List<ExGridDataColumn> itemCollecton = new();

                // If the grid has no columns at all, nothing is written, although the file name
                // has already been chosen and the folder saved.
                List<ExGridDataColumn> columnList = JwDataGrid_Content.GetJwColumns();
                if (columnList == null || columnList.Count <= 0)
                {
                    return;
                }
                else
                {
                    foreach (ExGridDataColumn colItem in columnList)
                    {
                        // Only visible columns are exported, and the tag and local-status columns
                        // are always left out. The names are compared in lowercase.
                        if (colItem.Visibility == Visibility.Visible && !colItem.Column.Name.ToLower().Equals(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.EditorTag.Name.ToLower()) && !colItem.Column.Name.ToLower().Equals(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus.Name.ToLower()))
                        {
                            itemCollecton.Add(colItem);
                        }
                    }
                }

                string title = "部件导出";
                // The file is written inside the progress callback. itemCollecton and FileName are
                // gathered beforehand and captured by the lambda.
                GMethodProgress.RunProgress(title, "导出文件中", progress =>
                {
                    //获取需要导出的列名称
                    int cnt = count;
                    int sucCnt = 0;
                    progress.ReportProgress(0, cnt);
                    int i = 0;
                    // FileMode.Create overwrites an existing file. The CSV uses a comma delimiter
                    // and the platform's default text encoding.
                    using (FileStream fs = new(FileName, FileMode.Create))
                    using (StreamWriter ws = new(fs, System.Text.Encoding.Default))
                    using (CsvWriter csv = new(ws, CSVConfig.GetConfig(",")))
                    {
                        // With no exportable columns, the method returns before any header is
                        // written and before FinishText. The file has already been created, so it
                        // is left empty.
                        if (itemCollecton == null || itemCollecton.Count == 0)
                        {
                            return;
                        }

                        foreach (var item in itemCollecton)
                        {
                            // GetTitleIgnoreReport gives the header text for each column, so it
                            // can differ from the grid header.
                            csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.Component, item));
                        }
                        csv.NextRecord();//换行
                        // Rows are fetched by the selected keys, so sucCnt counts the rows
                        // actually returned. If fewer rows come back than were selected,
                        // FinishText reports cnt - sucCnt as failures.
                        var dataitem = JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray());
                        foreach (var array in dataitem)
                        {
                            i++;
                            sucCnt++;
                            foreach (var item in itemCollecton)
                            {
                                // A null cell is written as an empty field. Otherwise
                                // GetIdeaContent turns the raw value into text based on the
                                // column.
                                var obj = array[item.Column];
                                if (obj == null)
                                {
                                    csv.WriteField(string.Empty);
                                    continue;
                                }
                                string content = AccountExportHelper.GetIdeaContent(item.Column.Column, obj);
                            
                                csv.WriteField(content);
                            }
                            progress.ReportProgress(i, cnt, sucCnt);
                            csv.NextRecord();//换行
                        }
                    }
                    // Reports the success and failure counts and the file path when the run
                    // finishes. The second tracking call records completion only after every row
                    // has been written.
                    progress.FinishText(sucCnt, cnt - sucCnt, FileName, title);

                    TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Creation, 1012001, "导出选中部件", "分页-部件0页");
                });
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// 刷新右侧选中内容
        /// </summary>
        private void FreshAfterIdeaEdit()
        {
            // Reloads the grid content and keeps the current selection and filters.
            JwDataGrid_Content.FreshChontrol();
        }

        /// <summary>
        /// 编辑完成后刷新右侧内容及属性栏
        /// </summary>
        private void FreshAfterEdit()
        {
            // Refreshes the grid first and then reloads AutoEdit for the keys still selected, so
            // the side panel shows the values just edited.
            FreshAfterIdeaEdit();
            this.AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        private void JwDataGrid_Content_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 2001001, "输入文本搜索", "分页-部件0页");
        }

        private void JwDataGrid_Content_TrackingSortChangedEvent(object obj)
        {
            // The sort column name is tracked when the event object is a JwDataGridColumnSort;
            // otherwise the tracked text has an empty name.
            string vvKey = string.Empty;
            if (obj is JwDataGridColumnSort model)
            {
                vvKey = model.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 2003001, "按字段-{" + vvKey + "}-排序", "分页-部件0页");
        }

        private void JwDataGrid_Content_TrackingFilterEvent(object obj)
        {
            //统计筛选点击
            if (obj is ExGridDataColumn col)
            {
                // Only filter events that come from an ExGridDataColumn are tracked, and they are
                // tagged with that column's name.
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 2002001, "按字段-{" + col.ColumnName + "}-筛选", "分页-部件0页");
            }
        }

        /// <summary>
        /// 左侧切换选中项
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Builds one SearchIndex per selected left-tree account, in tree order. Each index
            // gets the account's database and the grid's current Where, and the same Where goes
            // into every index. With nothing selected, the array is empty and no rows load. On an
            // exception, the method logs and returns null.
            try
            {
                // The condition is kept in AdvSearchCondition so the Where can be copied into each
                // index.
                AdvSearchCondition = condition;
                List<SearchIndex> searchIndexs = new();

                //保存当前选中的节点对象
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    // The account ID decides which database the index points to. Two tree items
                    // from the same account produce two indexes for the same database.
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (AdvSearchCondition != null && AdvSearchCondition.Where != null)
                    {
                        index.Where = AdvSearchCondition.Where;
                    }
                    searchIndexs.Add(index);
                    // ReportStatis is called for the statistics table on each index's database
                    // before the query runs.
                    DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.ComponentReportStatis, index.Index);
                }

                // The sort is set on the shared cache, not on each index, so every database uses
                // the same order.
                searchCache.Sort = condition.Sort;

                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
                return null;
            }
        }

        /// <summary>
        /// Turns the current selection into one SelectedIndex per database, each holding that
        /// database's component IDs. An exception is logged and the entries built so far are
        /// returned.
        /// </summary>
        private List<QuaveNor.Ellanix.SelectedIndex<long>> GetSelectedIndexs()
        {
            List<QuaveNor.Ellanix.SelectedIndex<long>> vRet = new();
            try
            {
                // Convert groups the selected keys by DBIndex.ID; each group becomes one entry.
                var datas = Convert(JwDataGrid_Content.GetSelectedKeys());
                foreach (var data in datas)
                {
                    vRet.Add(new QuaveNor.Ellanix.SelectedIndex<long>(8, data.Key, data.Value));
                }
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
            return vRet;
        }



        /// <summary>
        /// 右侧点选操作
        /// </summary>
        /// <param name="keys"></param>
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> keys)
        {
            // Each selection change reloads the AutoEdit panel for the newly selected keys.
            try
            {
                this.AutoEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                Log.Error(GetType() + "_JwDataGrid_Content_SelectedKeysChanged", ex);
            }
        }

        #endregion

        #region 编辑
        /// <summary>
        /// Reads the count from the grid. It is passed as a delegate to the edit managers so they
        /// read the count when they run.
        /// </summary>
        private int SelectedCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }
        private ComponentServiceBookingItem? GetFirstItem()
        {
            List<SearchKey>? keyList = JwDataGrid_Content.GetSelectedKeys();

            if (keyList == null || keyList.Count != 1)
            {
                return null;
            }

            ComponentServiceBookingItem? item = (object)keyList[0] as ComponentServiceBookingItem;

            return item;
        }

        private List<ComponentServiceBookingItem>? GetAllItem()
        {
            List<SearchKey>? list = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentServiceBookingItem> res = new List<ComponentServiceBookingItem>();
            if (list == null || list.Count == 0)
            {
                return null;
            }
            foreach (var item in list){
                res.Add((object)item as ComponentServiceBookingItem);
            }
            return res;
        }

        /// <summary>
        /// Passed as a callback to CopyManager, which reads the selection when it runs instead of
        /// at click time.
        /// </summary>
        private List<SearchKey> GetSelectedSearchKeys()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// Reads the selection on the UI thread and groups it by database. The managers and dialogs
        /// that get this method as a callback can therefore call it when they run.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedDic()
        {
            List<SearchKey> vvKeys = new();
            // vvKeys is read after Invoke returns, so this depends on the delegate running before
            // Invoke comes back.
            InvokeHelper.Invoke(
                new Action(
                    delegate ()
                    {
                        vvKeys = JwDataGrid_Content.GetSelectedKeys();
                    }));

            return Convert(vvKeys);
        }

        /// <summary>
        /// Groups search keys by database ID and keeps the order of selection in each list. For
        /// example, (db 3, 101), (db 3, 102), (db 5, 7) give {3:[101,102], 5:[7]}. An empty list
        /// gives an empty dictionary.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> vvRet = new();

            for (int i = 0; i < aKeys.Count; i++)
            {
                //判断当前的DBID是否存在HASH表里
                if (!vvRet.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    vvRet[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Key[0] is unboxed straight to long, so it must hold a boxed long; a boxed int
                // would throw InvalidCastException.
                vvRet[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }

            return vvRet;
        }

        /// <summary>
        /// Restores the selected components. The RestoreManager gets GetSelectedDic as a callback,
        /// the restore function and RefreshData for after the restore.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1009000, "恢复按钮-", EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                // The early return for an empty selection shows a tip instead of opening the
                // restore flow.
                int count = SelectedCount();
                if (count == 0)
                {
                    TipsWindow.ShowLog("请至少选择一项数据", "[提示]", false);
                    return;
                }

                // GetSelectedDic is passed as a method, not called, so the manager fetches the
                // grouped selection itself.
                CommandManager.RestoreManager.Restore(GetSelectedDic, count, materiayType,
                BComponentServiceBooking.Restore, RefreshData);

            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// Copy and Cut call CopyManager the same way, differing only in CopyCutPasteType; both use
        /// BComponentServiceBooking.Copy and its copy column set.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1006000, "复制按钮-", EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                int count = SelectedCount();
                if (count == 0)
                {
                    TipsWindow.ShowLog("请至少选择一项数据", "[提示]", false);
                    return;

                }

                //执行复制命令
                CopyManager.CopyMateriay(GetSelectedSearchKeys, Convert, count, BComponentServiceBooking.mCopyColumn, materiayType,
                Prilarix.HuiChuan.Common.CopyCutPasteType.Copy, BComponentServiceBooking.Copy);
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// Same flow as copy, with the Cut type; what happens to the source rows is up to
        /// CopyManager and the paste step.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1007000, "剪切按钮-", EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                int count = SelectedCount();
                if (count == 0)
                {
                    TipsWindow.ShowLog("请至少选择一项数据", "[提示]", false);
                    return;
                }

                //执行剪切命令
                CopyManager.CopyMateriay(GetSelectedSearchKeys, Convert, count, BComponentServiceBooking.mCopyColumn, materiayType,
                Prilarix.HuiChuan.Common.CopyCutPasteType.Cut, BComponentServiceBooking.Copy);
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// Pastes what is on the clipboard model into targets chosen in a ModuleBatchCopy dialog.
        /// The grid refreshes and completion is tracked only when the dialog returns true.
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1008000, "粘贴按钮-", EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                // The clipboard content comes from CopyCutPasteHelper, which the copy and cut
                // actions filled.
                CopyCutPasteModel vModel = CopyCutPasteHelper.GetModel();

                //如果剪切板中的类型与现行类型不一致时，直接返回
                if (vModel.DataType != materiayType)
                {
                    // Clipboard content of another material type is ignored without a message, so
                    // only components copied as components can be pasted here.
                    return;
                }

                // The dialog is set up for component data with plans as paste targets.
                // ClickPasteAction does the work when the user submits.
                ModuleBatchCopy vvContent = new();
                vvContent.setmdeliveryMode(1);
                vvContent.SetType(materiayType, ELocalMateriayType.Plan);
                vvContent.ClickSubmit += ClickPasteAction;


                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(materiayType) + "粘贴", vvContent, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1008001, "点击粘贴指令", EnumExtensions.GetAttachBinderData(materiayType));
                }
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// 粘贴操作流程
        /// </summary>
        /// <param name="btype"></param>
        /// <param name="bPopup"></param>
        /// <returns></returns>
        private IResult ClickPasteAction(UserControlPopup.ButtonType btype, UserControlPopup bPopup)
        {
            // Runs the paste once the paste dialog is submitted. The targets come from the
            // dialog's result keys, and the source rows come from the clipboard, grouped by
            // database.
            ModuleBatchCopy vvBox = (ModuleBatchCopy)bPopup;
            var vvTargets = vvBox.Result.Data;

            //执行粘贴窗口
            var data = CopyCutPasteHelper.GetModel();
            var vvDic = Convert(data.Indexs);

            string pname = EnumExtensions.GetAttachBinderData(materiayType) + "粘贴";

            var vProgress = new Prilarix.Common.Progress(pname, null);

            //一次批量粘贴选取内容
            int vvMaxCnt = data.Indexs.Count * vvTargets.Keys.Count;
            // The progress total is sources × targets; for example, 4 copied components pasted
            // into 3 targets gives 12. It is set to 0 first so the progress display updates.
            vProgress.TotalValue = vvMaxCnt;
            vProgress.SetValue(0); //触发更新事件


            // One progress task runs per target key. Each calls Paste with the shared vProgress
            // and returns Sucess as soon as Paste returns.
            IResult result = vvTargets.Keys.ToList().RunAsyncs((item) =>
            {
                return new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent) =>
                    {
                        Prilarix.HuiChuan.Bll.BComponentServiceBooking.Paste(item, data.EditType, vvDic, vProgress);
                        return Prilarix.Common.ProgressState.Sucess;
                    }
                };
            }, pname);

            // On success the dialog's own result is returned, so the popup receives its Data.
            // Otherwise the combined run result is returned in its place.
            if (result.State == EResultState.Sucess)
            {
                return vvBox.Result;
            }
            return result;

        }


        /// <summary>
        /// 删除(不可恢复的)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            // Deletes the selected components without the option to restore them, through
            // DeleteManager with the grouped selection as a callback.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1005000, "彻底删除按钮-", EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                int count = SelectedCount();
                if (count == 0)
                {
                    TipsWindow.ShowLog("请至少选择一项数据", "[提示]", false);
                    return;
                }

                // The manager gets GetSelectedDic and the count and runs
                // BComponentServiceBooking.Delete. No RefreshData is passed here, unlike restore.
                DeleteManager.Delete(GetSelectedDic, count, materiayType, BComponentServiceBooking.Delete);
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// 删除(可恢复的)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDeleteAdd_Click(object sender, RoutedEventArgs e)
        {
            // Deletes the selected rows so they can be restored later, using the recycle-bin path
            // of DeleteManager and BComponentServiceBooking.DeleteReAdd.
            try
            {

                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1005001, "回收站按钮-", EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                int count = SelectedCount();
                if (count == 0)
                {
                    TipsWindow.ShowLog("请至少选择一项数据", "[提示]", false);
                    return;
                }

                DeleteManager.DeleReAdd(GetSelectedDic, count, materiayType, BComponentServiceBooking.DeleteReAdd);
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            // Opens the batch upload dialog set to components. Unlike the other actions, it needs
            // no selection and does not refresh the grid afterwards.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1004000, "批量上传按钮-", EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                ModuleBatchAddAction boxContent = new();
                boxContent.SetType(materiayType);

                ShellWindow.PopupShowDialog("推广部件批量上传", boxContent, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// Opens the upload window for the selected components. The window gets GetSelectedDic and
        /// the material type, with false as its third argument.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1001000, "上传按钮-", EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                // Reads the grid's SelectedCount directly; this has the same effect as
                // SelectedCount().
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    TipsWindow.ShowLog("请至少选择一项数据", "[提示]", false);
                    return;
                }

                UploadWindow boxContent = new(GetSelectedDic, materiayType, false);
                ShellWindow.PopupShowDialog("计划上传", boxContent, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// Opens the URL editor for the selection. This action tracks the click and checks the
        /// selection but does not call AccessController.CheckServerAccess.
        /// </summary>
        private void JwButtonBoxItem_URL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1010000, "分页-部件0页", "URL编辑按钮-" + EnumExtensions.GetAttachBinderData(materiayType));

                int count = SelectedCount();
                if (count == 0)
                {
                    TipsWindow.ShowLog("请至少选择一条数据", "[提示]", false);
                    return;
                }

                // The editor gets the count, the selection callback, the BLL URL edit function,
                // and FreshAfterEdit to refresh the grid and side panel afterwards.
                ModuleURLEdit boxContent = new(materiayType, count, GetSelectedDic, BComponentServiceBooking.UrlEdit, FreshAfterEdit);

                ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(materiayType) + "URL编辑", boxContent, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// Opens the batch text editor for the selected components after the access and selection
        /// checks.
        /// </summary>
        private void JwButtonBoxItem_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Page_UI_Newcomponent_Component, 1010000, "分页-部件0页", "批量文本-" + EnumExtensions.GetAttachBinderData(materiayType));

                //判断服务器是否支持，如果不支持直接提示
                if (!AccessController.CheckServerAccess())
                {
                    return;
                }

                int count = SelectedCount();
                if (count == 0)
                {
                    TipsWindow.ShowLog("请至少选择一项数据", "[提示]", false);
                    return;
                }

                // Maps each text edit mode to its BLL handler. The dialog calls the handler for
                // the chosen mode with a progress object, a database ID, the IDs in that database
                // and the edit argument.
                Dictionary<Prilarix.ExControl.EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>> wordEditor = new()
                    {
                        { Prilarix.ExControl.EWordEditType.Common, Prilarix.HuiChuan.Bll.BComponentServiceBooking.WordEditCommon },
                        { Prilarix.ExControl.EWordEditType.Replace, Prilarix.HuiChuan.Bll.BComponentServiceBooking.WordEditReplace },
                        { Prilarix.ExControl.EWordEditType.Insert, Prilarix.HuiChuan.Bll.BComponentServiceBooking.WordEditInsert },
                        { Prilarix.ExControl.EWordEditType.Delete, Prilarix.HuiChuan.Bll.BComponentServiceBooking.WordEditDelete },
                    };

                ModuleWordEdit boxContent = new(materiayType, count, GetSelectedDic, wordEditor, FreshAfterEdit);

                ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(materiayType) + "文本编辑", boxContent, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }
        #endregion


        #region 选择文本统一修改

        /// <summary>
        /// 更多设置-选择绑定部件
        /// </summary>
        /// <param name="tag"></param>
        private void AutoEdit_JwButtonClick(string tag)
        {
            // Opens the binding-type editor for the selection and applies changes through
            // BComponentServiceBooking.UpdateBindType; FreshAfterEdit runs afterwards.
            try
            {
                Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.ShowEditBindType(SelectedCount(), materiayType, FreshAfterEdit, Window.GetWindow(this), GetSelectedDic, Prilarix.HuiChuan.Bll.BComponentServiceBooking.UpdateBindType);
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// 读取部件属性
        /// </summary>
        /// <param name="id"></param>
        private void AutoEdit_SetEditValue(string id)
        {
            // Shows one component's values in AutoEdit. It reads the row from the account's
            // database by component ID, converts status and binding level to display text, and
            // sends the values in configEdits order.
            try
            {
                // configEdits is built on first use so the panel's column names are known before
                // the query is built.
                if (configEdits == null)
                {
                    MakeConfigEdits();
                }

                // LocalStatus and ComponentBindings are added to the query even when the panel
                // does not show them, because SetError and the binding count below read them.
                List<SqlColumn> columns = configEdits.Values.ToList();
                columns.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus);
                columns.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentBindings);
                Command command = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Select(columns.ToArray());

                List<string> showData = new();
                // The ID must look like "accountId_componentId", for example "12_345". Anything
                // that does not split into exactly two parts returns without clearing the panel.
                // Non-numeric parts become 0.
                string[] ids = id.Split('_');
                if (ids == null || ids.Length != 2)
                {
                    return;
                }

                long accId = MyConvert.ToLong(ids[0], 0);
                long compId = MyConvert.ToLong(ids[1], 0);

                // Only ComponentID goes into the WHERE clause. The account part of the ID only
                // selects the database.
                command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID == compId;
                DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

                // Anything other than exactly one matching row clears the panel and stops.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }

                // The values are added in the order configEdits.Values yields them; that order is
                // what SetEditValueFast receives.
                DataReaderItem item = reader.Read().First();

                // Status and ComponentLevel are turned into display text; every other column is
                // cast to string as it is, so those columns must hold strings or null.
                foreach (var column in configEdits.Values)
                {
                    //特殊处理状态和级别
                    if (column.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Status.Name))
                    {
                        object status = item[column.Column];
                        showData.Add(status == null ? "--" : EnumExtensions.GetAttachBinderData((EComponentStatus)MyConvert.ToInt(status, 0)));
                    }
                    else if (column.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentLevel.Name))
                    {
                        // The level value is unboxed to int, so the column must return a boxed
                        // int. ModuleGroup shows its enum text, and PartComponent shows "--".
                        int level = (int)item[column.Column];
                        if (level == (int)EComponentBindLevel.ModuleGroup)
                        {
                            showData.Add(EnumExtensions.GetAttachBinderData(EComponentBindLevel.ModuleGroup));
                        }
                        else if (level == (int)EComponentBindLevel.PartComponent)
                        {
                            showData.Add("--");
                        }
                        else
                        {
                            // Other levels count the IDs in the ComponentBindings JSON. For
                            // example, "[1,2,3]" shows "已绑定3个" followed by the level text. An
                            // empty list, or JSON that cannot be parsed and falls back to the
                            // empty default, shows "未绑定".
                            List<long> bindIds = MyJson.Deserialize<List<long>>((string)item[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentBindings], new List<long>());
                            if (bindIds.Count == 0)
                            {
                                showData.Add("未绑定");
                            }
                            else
                            {
                                showData.Add($"已绑定{bindIds.Count}个{EnumExtensions.GetAttachBinderData((EComponentBindLevel)level)}");
                            }
                        }
                    }
                    else
                    {
                        showData.Add((string)item[column.Column]);
                    }
                }

                // The row's local status is passed to SetError as text.
                AutoEdit.SetEditValueFast(showData);
                AutoEdit.SetError(0, (string)item[Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// 批量修改选中项目属性
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void AutoEdit_DicValueChanged(string key, Dictionary<long, string> value)
        {
            // Applies per-row values from AutoEdit to one column, where value maps each ID to its
            // new text. Unlike the other AutoEdit handlers, it does not build configEdits, so it
            // does nothing until a read or single edit has built it.
            try
            {
                if (configEdits == null || value == null || value.Count == 0 || string.IsNullOrEmpty(key))
                {
                    return;
                }

                // GetName turns the panel key into the name used in configEdits. Only columns
                // found there may be edited; any other column is logged and refused.
                var labelname = ControlHelper.GetName(key);
                //过滤重复编辑的状态
                if (!configEdits.TryGetValue(labelname, out SqlColumn column))
                {
                    Log.Error("字段[" + labelname + "]不允许被修改");
                    return;
                }

                // EditBatchMethod gets the count and selection as delegates, the per-row values,
                // the BLL update function and FreshAfterEdit.
                CommandManager.EditManager.EditBatchMethod(column.Column, value, SelectedCount, GetSelectedIndexs, FreshAfterEdit, BComponentServiceBooking.UpdataEditor);
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }

        /// <summary>
        /// Applies one value from AutoEdit to every selected row, after building configEdits on
        /// first use.
        /// </summary>
        private void AutoEdit_ChangedEvent(string key, JwReturnData value)
        {
            try
            {
                //m批量任务栏修改点击事件返回
                if (configEdits == null)
                {
                    MakeConfigEdits();
                }
                // Events that report no change are ignored.
                if (!value.IsChanged)
                {
                    return;
                }
                // An empty value is applied only when one row (or none) is selected; with several
                // rows selected it is ignored, so a field cannot be cleared across many rows at
                // once.
                if (string.IsNullOrEmpty(value.Value) && SelectedCount() > 1)
                {
                    return;
                }

                var labelname = ControlHelper.GetName(key);
                //过滤重复编辑的状态
                if (!configEdits.TryGetValue(labelname, out SqlColumn column))
                {
                    Log.Error("字段[" + labelname + "]不允许被修改");
                    return;
                }

                // EditorMethod writes the single value to the resolved column for every selected
                // index and then runs FreshAfterEdit.
                CommandManager.EditManager.EditorMethod(column.Column, value.Value, SelectedCount, GetSelectedIndexs, FreshAfterEdit, BComponentServiceBooking.UpdataEditor);
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }
        /// <summary>
        /// 整理出动态属性-批量操作项
        /// </summary>
        private void MakeConfigEdits()
        {
            // Builds configEdits from the column names AutoEdit shows. Each name must exactly
            // match an editor column name; names with no match are left out and therefore cannot
            // be edited.
            try
            {
                List<string> columns = this.AutoEdit.GetColumnNames();

                // A new dictionary replaces the old one each time, and names are added in the
                // order GetColumnNames returns them.
                configEdits = new Dictionary<string, SqlColumn>();
                List<Column> aIColumns = Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.GetColumns().ToList();
                foreach (var item in columns)
                {
                    Column aBidearimp = aIColumns.Find(a => a.Name.Equals(item));
                    if (aBidearimp is not null)
                    {
                        configEdits[item] = aBidearimp;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(Tag + GMethod.GetMethodName(), ex);
            }
        }
        #endregion

        #region 高级查询

        /// <summary>
        /// 初始化高级搜索
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_LoadData()
        {
            // The templates load off the UI thread; WorkTread posts the result back to the combo
            // box.
            ThreadPoolHelper.Work(() =>
            {
                WorkTread();
            }, "");
        }

        /// <summary>
        /// 初始化高级搜索
        /// </summary>
        private void WorkTread()
        {
            // Templates are read for this page's key and the current user, so each user sees only
            // the templates saved under their own ID.
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(advSearchKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
            // The ItemsSource assignment is posted to the UI thread without waiting, so the combo
            // box may still show old items briefly.
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }), this);
        }

        /// <summary>
        /// 设置查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBox_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked item's Border carries its template in Tag; clicks from anything else, or
            // without a template, do nothing.
            MAdvSearchTemplateItem? item = null;
            if (sender is Border vRetFilter)
            {
                item = vRetFilter.Tag as MAdvSearchTemplateItem;

            }
            if (item == null)
            {
                return;
            }
            // A template that yields no conditions leaves the current filter as it is. Otherwise
            // the filter is set under advSearchKey, with the template name as its label.
            WhereBuilder vvRetCommand = GetAdvSearchWhere(item.Conditions);
            if (vvRetCommand.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Content.SetFilterCustomWhere(advSearchKey, item.TemplateName, vvRetCommand);
        }

        /// <summary>
        /// ANDs together the WHERE clauses of all the template's conditions. Conditions that yield
        /// nothing are skipped, and a null or empty list gives an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (MAdvSearchColumnCondition item in conditions)
            {
                // Bool columns cannot use Null/NotNull directly, so they are rewritten as Equal or
                // NotEqual to an empty string. The rewrite changes the condition object itself, so
                // the template now holds the rewritten form.
                if (item.Column.Type == DataType.Bool && (item.Filter.FilterSign == EFilterSign.Null || item.Filter.FilterSign == EFilterSign.NotNull))
                {
                    if (item.Filter.FilterSign == EFilterSign.Null)
                    {
                        item.Filter.FilterSign = EFilterSign.Equal;
                        item.Filter.TextList = new List<string> { "" };
                        item.Filter.ValueList = new List<object> { "" };
                    }

                    if (item.Filter.FilterSign == EFilterSign.NotNull)
                    {
                        item.Filter.FilterSign = EFilterSign.NotEqual;
                        item.Filter.TextList = new List<string> { "" };
                        item.Filter.ValueList = new List<object> { "" };
                    }

                    // After the rewrite, the Bool case goes through the same FilterValue call as
                    // every other column.
                    WhereBuilder vvRetCommand = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (vvRetCommand.WhereCount > 0)
                    {
                        where.And(vvRetCommand);
                    }
                }
                else
                {
                    WhereBuilder vvRetCommand = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (vvRetCommand.WhereCount > 0)
                    {
                        where.And(vvRetCommand);
                    }
                }
            }
            return where;
        }

        /// <summary>
        /// Opens the template editor filled with the clicked template; the button's Tag must carry
        /// that template, otherwise nothing happens.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is Button vvObj)
                {
                    if (!(vvObj.Tag is MAdvSearchTemplateItem vvCombo))
                        return;
                    ModuleAdvSearch boxContent = new();
                    // searchColumnTypes gives the editor its list of fields; it holds only what
                    // the last column build produced.
                    boxContent.IniAdvSearch(advSearchKey, searchColumnTypes, JwComboBoxSearch_AdvSearch_SearchComplete, vvCombo);
                    ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(materiayType) + "高级搜索条件", boxContent, Window.GetWindow(this));
                }
            }
            catch (Exception ex)
            {
                Log.Error(advSearchKey + EnumExtensions.GetAttachBinderData(materiayType) + "高级搜索条件编辑异常", ex);
            }
        }

        /// <summary>
        /// 删除一个高级搜索条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            // Deletes a saved template after the user confirms. The templates are reloaded from
            // storage, the match is found by UUID, and the list is saved and shown again.
            try
            {
                if (sender is Button vvObj)
                {

                    if (vvObj.Tag is MAdvSearchTemplateItem vvCombo)
                        if (JwMessageBox.Show("确认删除高级搜索\"" + vvCombo.TemplateName + "\"嘛?", "[提示]", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            // The list comes from storage, not from the combo box, so the saved
                            // copy is what gets edited.
                            MSearchTemplates vvTemplates = AdvSearchManager.GetSearchTemplates(advSearchKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                            MAdvSearchTemplateItem vvDelItem = null;
                            foreach (MAdvSearchTemplateItem item in vvTemplates)
                            {
                                if (vvCombo.UUID == item.UUID)
                                {
                                    vvDelItem = item;
                                    break;
                                }
                            }
                            // If no saved template has the UUID, the list is saved again
                            // unchanged.
                            if (vvDelItem != null) vvTemplates.Remove(vvDelItem);
                            AdvSearchManager.SaveTemplates(advSearchKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, vvTemplates);
                            JwComboBoxSearch_AdvSearch_LoadData();
                        }
                }
            }
            catch (Exception ex)
            {
                Log.Error(advSearchKey + EnumExtensions.GetAttachBinderData(materiayType) + "高级搜索条件编辑异常", ex);
            }
        }


        //添加一个高级搜索条件
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            // Opens the template editor with no template, for a new one;
            // JwComboBoxSearch_AdvSearch_SearchComplete runs when it finishes.
            try
            {
                ModuleAdvSearch boxContent = new();
                boxContent.IniAdvSearch(advSearchKey, searchColumnTypes, JwComboBoxSearch_AdvSearch_SearchComplete);
                ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(materiayType) + "高级搜索条件", boxContent, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(advSearchKey + EnumExtensions.GetAttachBinderData(materiayType) + "高级搜索条件添加异常", ex);
            }
        }

        /// <summary>
        /// 新一个创建一个高级搜索结束事件
        /// </summary>
        /// <param name="data"></param>
        private void JwComboBoxSearch_AdvSearch_SearchComplete(MAdvSearchTemplateItem data)
        {
            // The template list reloads even when data is null, so edits and deletions show in the
            // combo box.
            this.JwComboBoxSearch_AdvSearch_LoadData();
            if (data == null)
            {
                return;
            }
            // Unlike the item click, the filter here is applied even if the template yields an
            // empty WHERE clause, and the grid is then refreshed.
            WhereBuilder vvRetCommand = GetAdvSearchWhere(data.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere(advSearchKey, data.TemplateName, vvRetCommand);
            RefreshData();
        }

        #endregion
    }
}
