/*
 * Shows a grid of plans for the accounts in SelectTreeItems, with toolbar actions that add, copy,
 * rename, delete and batch-edit those plans. The grid pulls rows through GetSearchIndices, which
 * turns each SelectTreeItems entry and the grid's current conditions into one SearchIndex. The
 * shared SearchCache resolves those indices against a plan query left-joined to the conversion
 * statistics table. Edit actions share one pattern: a button handler checks permission and
 * selection and opens a popup; the popup's submit callback groups the selected keys by account
 * through GetSelectesIds and runs the remote plan API in chunked progress tasks via
 * SelectedIndex.Execute. After a change the grid is refreshed and ReloadTreePlanEvent reports the
 * affected accounts, while saved advanced-search templates are loaded in the background and
 * applied as custom WHERE filters on the grid.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.EasyCopy.Models;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy;
using Prilarix.Baidu.Feed.Client.Controls.Plan;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using AccountTreeHelper = FeedHelpers.FeedDataHelper;
using StatisticsHelper = global::ClientHelpers.ClientHelper;
using EditHelper = global::ClientHelpers.ClientHelper;
using EPlatform = QuaveNor.EPlatform;
using ProcedureState = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region 初始化
        /// <summary>
        /// Column-configuration keys passed to ColumnConfigHelper.GetColumnConfig, which returns
        /// the saved column layout (names, widths, fixed flags) that AddDataGridColumn turns into
        /// grid columns.
        /// </summary>
        private readonly static List<ColumnConfigEnum> _columnConfig = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.Branding,
            ColumnConfigEnum.AISelect,
            ColumnConfigEnum.IndustryTemplate
        };
        /// <summary>
        /// Filter types for every display column, offered as fields in the advanced-search dialog.
        /// Being static, it is shared by all instances, and AddComboBoxColumn replaces it on a
        /// thread-pool thread each time a control initialises its grid.
        /// </summary>
        private static List<MSearchColumnType> _columnList = new List<MSearchColumnType>();

        /// <summary>
        /// Raised on double-click of a plan row, with the plan id in Tag and the plan name in Key.
        /// </summary>
        public event Action<KeyValueItem> ClickPlanNameEvent;

        /// <summary>
        /// Raised with per-account id lists whenever plans change. Most raises happen inside
        /// ThreadPoolHelper.Work, so handlers may run off the UI thread.
        /// </summary>
        public event Action<List<QuaveNor.Model.SelectedIndex<long>>> ReloadTreePlanEvent;

        /// <summary>
        /// Page key that scopes saved advanced-search templates, smart export and the name of
        /// background work started here.
        /// </summary>
        private readonly string _pagePlanKey;
        /// <summary>
        /// Row cache built once from GetSearchCommand. LoadData reads rows from it and
        /// GetSearchIndices writes its Sort.
        /// </summary>
        SearchCache _cache;
        private StatisticsHelper _statisticsHelper;
        public PlanControl()
        {
            this._pagePlanKey = UnitedCacheKeyDefinition.Plan;
            this._statisticsHelper = new StatisticsHelper();
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Creates the XAML elements such as JwDataGrid_Plan and JwComboBoxSearch_AdvSearch;
            // initDataGrid and bindEvent below both refer to them.
            InitializeComponent();
            // The cache must exist before initDataGrid, which hands it to the grid together with
            // the columns.
            this._cache = new SearchCache(this.GetSearchCommand());


            // Columns and default sort are set before bindEvent attaches the grid's data delegates
            // and starts the first template load.
            this.initDataGrid();
            bindEvent();
        }
        /// <summary>
        /// 绑定控件
        /// </summary>
        private void bindEvent()
        {
            // 增、删、改
            this.Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
            // The NewCopy item opens the cross-account copy flow in NewPlanCopyButton_Click.
            this.JwButtonBoxItem_NewCopy.Click += new RoutedEventHandler(NewPlanCopyButton_Click);
            this.Button_BudgetSet.Click += new RoutedEventHandler(Button_BudgetSet_Click);
            this.Button_DateSet.Click += new RoutedEventHandler(Button_DateSet_Click);
            this.Button_Delete.Click += new RoutedEventHandler(Button_Delete_Click);
            this.Button_PauseSet.Click += new RoutedEventHandler(Button_PauseSet_Click);
            this.Button_ScheduleSet.Click += new RoutedEventHandler(Button_ScheduleSet_Click);
            this.Button_Export.Click += new RoutedEventHandler(Button_Export_Click);

            // 下拉菜单按钮
            this.Menu_CopyName.Click += new RoutedEventHandler(Menu_CopyName_Click);
            // The dropdown Export item shares the toolbar Export handler.
            this.JwButtonBoxItem_Export.Click += new RoutedEventHandler(Button_Export_Click);
            this.JwButtonBoxItem_SmartExport.Click += new RoutedEventHandler(JwButtonBoxItem_SmartExport_Click);
            this.JwButtonBoxItem_CopyNum.Click += new RoutedEventHandler(JwButtonBoxItem_CopyNum_Click);
            // This item opens the ModuleNameBatch popup in Button_Copy_Click, whose submit
            // rewrites the names of the selected plans.
            this.JwButtonBoxItem_CopyName.Click += new RoutedEventHandler(Button_Copy_Click);

            // 表格
            this.JwDataGrid_Plan.GetSearchIndex = GetSearchIndex;
            // The grid calls these delegates with its current conditions: LoadData for rows and
            // SummaryRowDelegate for the totals row. Each call rebuilds the search indices from
            // SelectTreeItems, so a change in the tree selection takes effect on the next refresh.
            this.JwDataGrid_Plan.LoadData = LoadData;
            this.JwDataGrid_Plan.SummaryRowDelegate = SummaryRow;

            this.JwDataGrid_Plan.SearchWatermark = "ID/名称";
            // Key under which the grid keeps its search state: the type name followed by 304.
            this.JwDataGrid_Plan.SearchUnique = this.GetType().Name + 304.ToString();
            // The tracking handlers only report usage; they do not change the query.
            this.JwDataGrid_Plan.TrackingTextSearchEvent += JwDataGrid_TrackingTextSearchEvent;
            this.JwDataGrid_Plan.TrackingSortChangedEvent += JwDataGrid_TrackingSortChangedEvent;
            this.JwDataGrid_Plan.TrackingFilterEvent += JwDataGrid_TrackingFilterEvent;
            this.JwDataGrid_Plan.ColumnHeaderChanged += JwDataGrid_ColumnHeaderChanged;
            this.JwDataGrid_Plan.PreviewKeyDown += JwDataGrid_PreviewKeyDown;

            // 高级筛选
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            // Templates are displayed by TemplateName and identified by UUID, the same field the
            // delete handler matches on.
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // 表格中点击计划名称
            this.JwDataGrid_Plan.MouseDoubleClick += JwDataGrid_Plan_MouseDoubleClick;

            // 加载高级筛选模板
            this.addMenu();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void initDataGrid()
        {
            try
            {
                List<ExGridDataColumn> columns = this.AddDataGridColumn(out int fixedColumnCount);
                // Default ordering is newest plan id first.
                ExGridDataSort reportSort = new ExGridDataSort(BaiduFeed.PlanList.PlanId, System.ComponentModel.ListSortDirection.Descending);
                this.JwDataGrid_Plan.InitDataGrid(this._cache, columns, reportSort, fixedColumnCount, 120, 50, 800);

                // Filter types are built for all display columns on the thread pool, so the
                // constructor does not wait for the enum lookups. Until this finishes, the
                // advanced-search dialog gets the previous or empty _columnList.
                ThreadPoolHelper.Work(() => { this.AddComboBoxColumn(); }, _pagePlanKey + ":AddComboBoxColumn");
            }
            catch (Exception e)
            {
                ExLogger.Error("PlanControl.InitDataGrid 出现异常", e);
            }

        }
        /// <summary>
        /// 重置columns
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                // Rebuilds the columns from the current saved layout. ToRefreshData then reloads
                // rows so they match the new column set. Null is passed where initDataGrid passes
                // the default sort.
                List<ExGridDataColumn> columns = this.AddDataGridColumn(out int fixedColumnCount);
                this.JwDataGrid_Plan.ResetColumn(this._cache, columns, null, fixedColumnCount);
                this.JwDataGrid_Plan.ToRefreshData();
            }
            catch (Exception e)
            {
                ExLogger.Error("PlanControl.ResetColumns 出现异常", e);
            }
        }
        /// <summary>
        /// 添加列
        /// </summary>
        /// <param name="fixedColumnCount"></param>
        private List<ExGridDataColumn> AddDataGridColumn(out int fixedColumnCount)
        {
            // Returned only when an exception escapes the loop, so callers get an empty list
            // rather than null.
            List<ExGridDataColumn> columnList = new List<ExGridDataColumn>();
            fixedColumnCount = 0;
            try
            {
                int level = 0;
                List<ExColumnConfigModel> columnConfigList = Prilarix.Baidu.Feed.Client.Common.ColumnConfigHelper.GetColumnConfig(_columnConfig, out level);

                List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
                // Starts at 1 and rises by one for each saved entry marked fixed, so two fixed
                // entries give a fixedColumnCount of 3. An entry is counted even when
                // GetColumnAndFilterType fails to build its column.
                int fixedIndex = 1;
                foreach (ExColumnConfigModel m in columnConfigList)
                {
                    SqlColumn sqlColumn;
                    // Saved entries are matched to BPlan.DisplaySqlColumn by lower-cased column
                    // name. Entries whose name is not found there are dropped without a message.
                    if (BPlan.DisplaySqlColumn.TryGetValue(m.ColumnName.ToLower(), out sqlColumn))
                    {
                        ExGridDataColumn column;
                        MSearchColumnType filterType;
                        this.GetColumnAndFilterType(sqlColumn, out column, out filterType);
                        if (column != null)
                        {
                            // The width comes from the saved layout, not from a column default.
                            column.Width = new DataGridLength(m.Width);
                            columns.Add(column);
                        }
                        if (m.IsFixed)
                        {
                            fixedIndex++;
                        }
                    }
                }
                // Assigned only on success; after an exception fixedColumnCount stays 0.
                fixedColumnCount = fixedIndex;
                return columns;
            }
            catch (Exception e)
            {
                ExLogger.Error("PlanControl.ResetColumns 出现异常", e);
                return columnList;
            }
        }
        /// <summary>
        /// 添加下拉菜单列
        /// </summary>
        private void AddComboBoxColumn()
        {
            try
            {
                // A new list object is assigned before filling, and the advanced-search handlers
                // read this field when they open the dialog.
                _columnList = new List<MSearchColumnType>();
                // Iterates every display column, not only the configured ones, so advanced search
                // can filter on columns the grid does not show.
                foreach (KeyValuePair<string, SqlColumn> keyValue in BPlan.DisplaySqlColumn)
                {
                    // 添加列
                    ExGridDataColumn column;
                    MSearchColumnType filterType;
                    // Only the filter type is kept here; the built column is discarded.
                    this.GetColumnAndFilterType(keyValue.Value, out column, out filterType);

                    // 添加下拉选项
                    if (filterType != null)
                    {
                        _columnList.Add(filterType);
                    }
                }
            }
            catch (Exception e)
            {
                ExLogger.Error("PlanControl.AddComboBoxColumn 出现异常", e);
            }
        }
        /// <summary>
        /// 获取列
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="outColumn"></param>
        /// <param name="outFilterType"></param>
        private void GetColumnAndFilterType(SqlColumn sqlColumn, out ExGridDataColumn outColumn, out MSearchColumnType outFilterType)
        {
            try
            {
                // The column name is matched case-insensitively. Each case pairs a grid column
                // filter with the matching advanced-search filter kind: text, enum or number.
                switch (sqlColumn.Name.ToLower())
                {
                    case "planid":
                        // planid is built with both boolean flags true, while the plain text
                        // columns below pass false first.
                        outColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;
                    case "chainjid":
                        DataTemplate goodsNameTemplate = null;
                        // AddComboBoxColumn calls this method from a thread-pool thread. The cell
                        // template is therefore read from Resources through InvokeHelper.Invoke on
                        // the control's dispatcher instead of directly.
                        InvokeHelper.Invoke(() => { goodsNameTemplate = (Resources["tempPlanChainName"] as DataGridTemplateColumn).CellTemplate; }, this, true, DispatcherPriority.Normal);
                        outColumn = new ExGridDataColumn(sqlColumn, goodsNameTemplate, true, true, new ExGridDataFilterText());
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;
                    case "landingpage":
                        // Enum filters take their options from CommonFilterHelper for the named
                        // enum. The same list feeds both the grid filter and advanced search, so
                        // both offer identical choices.
                        List<MEnumFilterItem> landingPageList = CommonFilterHelper.GetFilter(BaiduFeedEnum.PlanLandingPage);
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(landingPageList));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, landingPageList);
                        break;
                    case "planname":
                    case "accountname":
                    case "createtime":
                    case "starttime":
                    case "endtime":
                    case "producttype":
                    case "status":
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;
                    case "frequency":
                        List<MEnumFilterItem> frequencyList = CommonFilterHelper.GetFilter(BaiduFeedEnum.Frequency);
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(frequencyList));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, frequencyList);
                        break;
                    case "schedule":
                        // schedule offers the two options 2 (两天内) and 1 (三天以上). It routes them
                        // through GetCreateFilteWhere instead of the default enum comparison.
                        List<MEnumFilterItem> enumList3 = new List<MEnumFilterItem>();
                        enumList3.Add(new MEnumFilterItem() { Text = "两天内", Value = 2 });
                        enumList3.Add(new MEnumFilterItem() { Text = "三天以上", Value = 1 });
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enumList3, GetCreateFilteWhere));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, enumList3);
                        break;
                    case "plandeliverytime":
                        // plandeliverytime gets an explicit header, and its filter only tests for
                        // null or not null through GetPlanDeliveryTimeFilteWhere.
                        List<MEnumFilterItem> enumList4 = new List<MEnumFilterItem>();
                        enumList4.Add(new MEnumFilterItem() { Text = "空", Value = 2 });
                        enumList4.Add(new MEnumFilterItem() { Text = "有数据", Value = 1 });
                        outColumn = new ExGridDataColumn(sqlColumn, "计划投放天数", false, true, new ExGridDataFilterEnum(enumList4, GetPlanDeliveryTimeFilteWhere));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, enumList4);
                        break;
                    case "pause":
                        // 有 maps to 0 and 无 to 1, and the filter compares the column against these
                        // numbers.
                        List<MEnumFilterItem> enumList = new List<MEnumFilterItem>();
                        enumList.Add(new MEnumFilterItem() { Text = "有", Value = 0 });
                        enumList.Add(new MEnumFilterItem() { Text = "无", Value = 1 });
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enumList));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, enumList);
                        break;
                    case "adxtype":
                        List<MEnumFilterItem> adxTypeList = CommonFilterHelper.GetFilter(BaiduFeedEnum.AdxType);
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(adxTypeList));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, adxTypeList);
                        break;
                    case "status_code":
                        List<MEnumFilterItem> statusCodeList = CommonFilterHelper.GetFilter(BaiduFeedEnum.StatusCode);
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(statusCodeList));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, statusCodeList);
                        break;
                    case "campaigntype":
                        List<MEnumFilterItem> campaignTypeList = CommonFilterHelper.GetFilter(BaiduFeedEnum.CampaignType);
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(campaignTypeList));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, campaignTypeList);
                        break;
                    case "pricetype":
                        // pricetype takes its options from the ExtendAudience enum, the same enum
                        // ValueFormat uses when exporting this column.
                        List<MEnumFilterItem> priceTypeList = CommonFilterHelper.GetFilter(BaiduFeedEnum.ExtendAudience);
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(priceTypeList));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, priceTypeList);
                        break;
                    case "ctr":
                        // ctr gets a percent-aware number filter.
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterDigitPercent());
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Number);
                        break;

                    default:
                        // Every other column is treated as numeric. The advanced-search format
                        // string is the title followed by a pattern chosen by the name's suffix: a
                        // name ending in 率 with title 点击率 gives 点击率0.00%, one ending in 花费 gets
                        // 0.00, one ending in 产出 gets 0. A name with none of these suffixes keeps
                        // the bare title.
                        string re = sqlColumn.Title;
                        if (sqlColumn.Name.EndsWith("产出"))
                        {
                            re += "0";
                        }
                        else if (sqlColumn.Name.EndsWith("花费"))
                        {
                            re += "0.00";
                        }
                        else if (sqlColumn.Name.EndsWith("率"))
                        {
                            re += "0.00%";
                        }
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterDigit());
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Number, null, re);
                        break;
                }
            }
            catch (Exception e)
            {
                // On failure both outputs are null. AddDataGridColumn skips a null column and
                // AddComboBoxColumn skips a null filter type.
                outColumn = null;
                outFilterType = null;
                ExLogger.Error("PlanControl.GetColumnAndFilterType 出现异常", e);
            }
        }

        // 事件绑定 追踪
        #region 绑定ExGridData追踪方法
        private void JwDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // 删除
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.D) || (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.Delete)))
            {
                // Ctrl+D or Ctrl+Delete runs the delete flow. Only the left Ctrl key is checked,
                // and the state is read from Keyboard rather than from e. The handlers are given
                // null sender and args, which neither of them reads.
                this.Button_Delete_Click(null, null);
            }
            // 快捷新增
            else if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.N))
            {
                // Ctrl+N opens the add-plan popup, with the same permission check as the button.
                this.Button_Add_Click(null, null);
            }
        }

        /// <summary>
        /// Both delegates go through GetSearchIndices, which also resets _cache.Sort to the grid's
        /// current sort.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition conditions)
        {
            return this.GetSearchIndices(conditions);
        }

        private IJwDataGridItem[] LoadData(ExGridDataCondition conditions)
        {
            SearchIndex[] indexs = this.GetSearchIndices(conditions);
            // Rows come from the cache for the built indices, materialised as PlanItem.
            IJwDataGridItem[] datas = this._cache.GetIndexs<PlanItem>(indexs);
            return datas;
        }

        private IJwDataGridItem SummaryRow(ExGridDataCondition conditions, List<IJwDataGridItem> item)
        {
            return ISummaryGetData(conditions, item);
        }
        #endregion


        #region 统计汇总行
        private IJwDataGridItem ISummaryGetData(ExGridDataCondition conditions, List<IJwDataGridItem> item)
        {
            try
            {
                // The summary uses its own command over BPlan.SummaryColumn but the same indices
                // as the rows, so totals follow the current filter and account selection.
                Prilarix.Data.V3.Command command = GetSummaryCommand();
                SearchIndex[] indexs = GetSearchIndices(conditions);
                // The totals row is whatever the statistics helper builds from the grid, command
                // and indices. On any exception the summary row is null.
                var datas = _statisticsHelper.CreateSummaryRow(JwDataGrid_Plan, command, indexs, BPlan.SummaryColumn, BPlan.DisplaySqlColumn);
                return datas;
            }
            catch (Exception e)
            {
                ExLogger.Error("统计出现异常", e);
                return null;
            }
        }
        private Prilarix.Data.V3.Command GetSummaryCommand()
        {
            try
            {
                Prilarix.Data.V3.Command command = BaiduFeed.Plan.Select(BPlan.SummaryColumn.Values.ToArray());
                // The statistics table is left-joined on plan id, so plans without statistics rows
                // still appear in the totals.
                command.LeftJoin(BaiduFeed.PlanReportConvertStatis, new ColumnPair(BaiduFeed.Plan.PlanId, BaiduFeed.PlanReportConvertStatis.PlanId));
                return command;
            }
            catch (Exception e)
            {
                ExLogger.Error("创建统计出现异常", e);
                return null;
            }
        }
        #endregion

        #region 业务行为追踪
        private void JwDataGrid_TrackingFilterEvent(object columnObject)
        {
            try
            {

                // Only column objects are tracked; any other argument is ignored.
                ExGridDataColumn column = columnObject as ExGridDataColumn;
                if (column == null)
                    return;
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2002001L, $"直接筛选列:{column.ColumnName}", MStaticConfig.GeneralSearch);
            }
            catch (Exception e)
            {
                ExLogger.Error("筛选列：业务行为追踪异常", e);
            }
        }
        private void JwDataGrid_TrackingSortChangedEvent(object sortObject)
        {
            try
            {
                // When the argument is not a column sort, the event is still sent with an empty
                // column name.
                string column = string.Empty;
                JwDataGridColumnSort sort = sortObject as JwDataGridColumnSort;
                if (sort != null)
                {
                    column = sort.ColumnSortName;
                }
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2003001L, $"排序列:{column}", MStaticConfig.GeneralSearch);
            }
            catch (Exception e)
            {
                ExLogger.Error("排序列：业务行为追踪异常", e);
            }
        }
        private void JwDataGrid_TrackingTextSearchEvent(object textObject)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2001001L, "搜索框检索", MStaticConfig.GeneralSearch);
            }
            catch (Exception e)
            {
                ExLogger.Error("搜索框检索：业务行为追踪异常", e);
            }
        }
        #endregion
        #endregion

        #region 业务逻辑
        /// <summary>
        /// 刷新界面
        /// </summary>
        public override void RefreshData()
        {
            // ToRefreshData makes the grid query again through its LoadData and SummaryRow
            // delegates.
            this.JwDataGrid_Plan.ToRefreshData();
        }
        #region 筛选
        #region 高级筛选
        /// <summary>
        /// 筛选
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private WhereBuilder GetCreateFilteWhere(SqlColumn column, MSearchFilter filter)
        {
            // Builds the custom schedule condition from the first selected value, and an empty
            // builder means no restriction. Value 1 (三天以上) compares the column for equality with
            // the date expression text, and any other positive value, such as 2 (两天内), compares
            // for inequality. Values of 0 or below, or an empty value list, add nothing.
            WhereBuilder where = new WhereBuilder();
            try
            {
                if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
                {
                    return where;
                }
                // Only the first value counts, so when both options are selected the first one
                // decides.
                int createFilter = filter.FilterItem.ValueList[0].ToInt();
                if (createFilter <= 0)
                {
                    return where;
                }
                if (createFilter == 1)
                {
                    where &= column.Column == "AddDate(Day,-2,CONVERT(Date,GETDATE()))";
                }
                else
                {
                    where &= column.Column != "AddDate(Day,-2,CONVERT(Date,GETDATE()))";
                }

                return where;
            }
            catch (Exception e)
            {
                ExLogger.Error($"筛选配置出现异常。", e);
                return where;
            }
        }
        /// <summary>
        /// 筛选计划投放天数
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private WhereBuilder GetPlanDeliveryTimeFilteWhere(SqlColumn column, MSearchFilter filter)
        {
            // Value 2 (空) keeps rows whose column is null. Any other positive value, such as 1
            // (有数据), keeps non-null rows. Values of 0 or below, or no values, add nothing.
            WhereBuilder where = new WhereBuilder();
            try
            {
                if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
                {
                    return where;
                }
                int createFilter = filter.FilterItem.ValueList[0].ToInt();
                if (createFilter <= 0)
                {
                    return where;
                }
                if (createFilter == 2)
                {
                    where &= column.Column == new Prilarix.Data.V3.Value(null);
                }
                else
                {
                    where |= column.Column != new Prilarix.Data.V3.Value(null);
                }
                return where;
            }
            catch (Exception e)
            {
                ExLogger.Error($"筛选配置出现异常。", e);
                return where;
            }
        }
        #endregion
        #endregion
        #region 统计
        #region 选中项
        private List<Prilarix.Data.V3.SearchKey> GetSelectesSearchKeys()
        {
            return JwDataGrid_Plan.GetSelectedKeys();
        }
        private Dictionary<long, List<long>> OrderSelectesSearchKeys(List<Prilarix.Data.V3.SearchKey> source)
        {
            // Groups the first key part of each selected key under its DBIndex.ID, keeping
            // selection order. Keys (ID 7, 11), (ID 7, 12) and (ID 9, 13) give {7: [11, 12], 9:
            // [13]}. Null or empty input gives an empty dictionary. Key[0] is unboxed as long, so
            // it must hold a long.
            Dictionary<long, List<long>> outDic = new Dictionary<long, List<long>>();
            if (source == null || source.Count == 0)
            {
                return outDic;
            }
            else
            {
                for (int i = 0; i < source.Count; i++)
                {
                    if (!outDic.ContainsKey(source[i].DBIndex.ID))
                    {
                        outDic[source[i].DBIndex.ID] = new List<long>();
                    }
                    outDic[source[i].DBIndex.ID].Add((long)source[i].Key[0]);
                }
                return outDic;
            }
        }
        private PlanItem GetPlanItem()
        {
            // Returns a plan only when exactly one row is selected. Callers use it to pre-fill
            // popups and fall back to blank values for multi-selection. The key is cast with as,
            // so a key that is not a PlanItem also yields null.
            var keys = JwDataGrid_Plan.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as PlanItem;
        }
        #endregion
        #region 搜索实体
        /// <summary>
        /// 获取显示方案
        /// </summary>
        /// <returns></returns>
        private Prilarix.Data.V3.SearchIndex[] GetSearchIndices(ExGridDataCondition conditions)
        {
            try
            {
                // One index per tree entry. With no tree entries the array is empty and the grid
                // shows no rows.
                List<Prilarix.Data.V3.SearchIndex> searchIndexList = new List<Prilarix.Data.V3.SearchIndex>();
                foreach (var item in SelectTreeItems)
                {

                    //获取方案列表
                    Prilarix.Data.V3.SearchIndex searchIndex = new Prilarix.Data.V3.SearchIndex();
                    // The table index is derived from the entry's platform and account id, so each
                    // account is searched in its own table.
                    searchIndex.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                    WhereBuilder where = new WhereBuilder();
                    // 设置筛选账户
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        where.And(BaiduFeed.Plan.PlanId == item.Ids.ToArray());
                    }
                    // 设置筛选条件
                    where.And(conditions.Where);
                    // 添加搜索条件
                    searchIndex.Where = where;
                    searchIndexList.Add(searchIndex);
                    // DBKeyHelper.ReportStatis is called with the statistics table and this index,
                    // once for each tree entry.
                    DBKeyHelper.ReportStatis(BaiduFeed.PlanReportConvertStatis, searchIndex.Index);
                }
                // The sort is stored on the shared cache here, so every caller, including the
                // summary path, applies the grid's current sort.
                _cache.Sort = conditions.Sort;
                return searchIndexList.ToArray();
            }
            catch (Exception e)
            {
                ExLogger.Error($"获取搜索项报错", e);
                // On failure the grid receives null instead of an index array.
                return null;
            }
        }
        /// <summary>
        /// 获取统计项
        /// </summary>
        /// <returns></returns>
        private Prilarix.Data.V3.Command GetSearchCommand()
        {
            // Selects every display column with the statistics table left-joined on plan id. It is
            // built once, in the constructor, for the cache.
            Prilarix.Data.V3.Command command = BaiduFeed.Plan.Select(BPlan.DisplaySqlColumn.Values.ToArray());
            command.LeftJoin(BaiduFeed.PlanReportConvertStatis, new ColumnPair(BaiduFeed.PlanReportConvertStatis.PlanId, BaiduFeed.Plan.PlanId));
            return command;
        }
        /// <summary>
        /// 读取缓存中的方案
        /// </summary>
        private PlanItem[] LoadPlanItems(SearchCache cache)
        {
            PlanItem[] infoArray = cache.GetIndexs<PlanItem>();
            return infoArray;
        }
        #endregion

        #region 列配置通知
        /// <summary>
        /// 列头列表更改状态
        /// </summary>
        private void JwDataGrid_ColumnHeaderChanged()
        {
            try
            {
                // The current grid columns are saved under AISelect, one of the keys in
                // _columnConfig that AddDataGridColumn reads back.
                Prilarix.Baidu.Feed.Client.Common.ColumnConfigHelper.SaveConfig(ColumnConfigEnum.AISelect, JwDataGrid_Plan.Columns);
            }
            catch (Exception e)
            {
                ExLogger.Error("PlanControl.JwDataGrid_ColumnHeaderChanged 出现异常", e);
            }
        }
        #endregion
        #region ComboBox下拉菜单方法

        #region 下拉列表方法
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked template travels in the Border's Tag; a click without one is
                // ignored.
                MAdvSearchTemplateItem item = null;
                Border border = sender as Border;
                if (border != null)
                {
                    item = border.Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }
                WhereBuilder where = this.GetAdvSearchWhere(item.Conditions);
                // A template whose conditions produce no clauses leaves the current filter
                // untouched.
                if (where.WhereCount <= 0)
                {
                    return;
                }
                // The result is applied as the grid's custom advanced-search filter, labelled with
                // the template name, and then the rows reload.
                this.JwDataGrid_Plan.SetFilterCustomWhere(MStaticConfig.GeneralAdvSearch, item.TemplateName, where);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                ExLogger.Error($"JwComboBoxSearch_Conditions_ItemBorderMouseDown处理出现异常。", ex);
            }
        }
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            try
            {
                // ANDs together the clause from each condition and skips conditions that yield
                // nothing. A null or empty list gives an empty builder, and any exception returns
                // null.
                WhereBuilder where = new WhereBuilder();
                if (conditions == null || conditions.Count <= 0)
                {
                    return where;
                }
                foreach (var condition in conditions)
                {
                    WhereBuilder filterWhere = null;
                    // schedule conditions use GetCreateFilteWhere, the same builder the grid's
                    // schedule filter uses, so a template and a column filter produce the same
                    // clause.
                    if (condition.Column.Name == "schedule")
                    {
                        filterWhere = GetCreateFilteWhere((SqlColumn)condition.Column, new MSearchFilter() { FilterItem = condition.Filter });
                    }
                    else
                    {
                        filterWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                    }

                    if (filterWhere != null && filterWhere.WhereCount > 0)
                    {
                        where.And(filterWhere);
                    }
                }
                return where;
            }
            catch (Exception e)
            {
                ExLogger.Error("获取高级筛选出现异常", e);
                return null;
            }

        }
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                Button button = sender as Button;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }
                // The dialog edits the template passed in, offers the fields in _columnList, and
                // calls AdvSearchCompletedCallback when it finishes.
                ModuleAdvSearch content = new ModuleAdvSearch() { Height = 500 };
                content.IniAdvSearch(_pagePlanKey, _columnList, AdvSearchCompletedCallback, item);
                ShellWindow.PopupShowDialog($"高级筛选", content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                ExLogger.Error(_pagePlanKey + "JwComboBoxSearch_Conditions_ButtonEditClick处理出现异常。", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                Button button = sender as Button;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }
                // After confirmation, the templates are read again from storage and the match is
                // found by UUID rather than by the Tag instance. If no UUID matches, the list is
                // saved unchanged. Reloading the menu then shows the saved list.
                if (JwMessageBox.Show($"是否删除模板{item.TemplateName}？", MStaticConfig.GeneralMessage, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates delTemplates = AdvSearchManager.GetSearchTemplates(_pagePlanKey, DataCache.UserId, Prilarix.Data.V3.BaiduFeed.DataBase);
                    MAdvSearchTemplateItem delItem = null;
                    foreach (var template in delTemplates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            delItem = template;
                            break;
                        }
                    }
                    if (delItem != null)
                    {
                        delTemplates.Remove(delItem);
                    }
                    AdvSearchManager.SaveTemplates(_pagePlanKey, DataCache.UserId, delTemplates);
                    this.addMenu();
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error(_pagePlanKey + "JwComboBoxSearch_Conditions_ButtonDeleteClick处理出现异常。", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch content = new ModuleAdvSearch() { Height = 500 };
                // Passing null as the template opens the dialog for a new one.
                content.IniAdvSearch(_pagePlanKey, _columnList, AdvSearchCompletedCallback, null);
                ShellWindow.PopupShowDialog($"高级筛选", content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                ExLogger.Error(_pagePlanKey + "JwComboBoxSearch_Conditions_ButtonAddClick处理出现异常。", ex);
            }
        }
        /// <summary>
        /// 高级筛选及模板回调方法
        /// </summary>
        /// <param name="item"></param>
        private void AdvSearchCompletedCallback(MAdvSearchTemplateItem item)
        {
            try
            {
                // The menu reloads first, so a template saved in the dialog appears even when no
                // filter is applied afterwards.
                this.addMenu();
                if (item == null)
                {
                    return;
                }
                WhereBuilder where = this.GetAdvSearchWhere(item.Conditions);
                // Unlike the template click, this path applies the where clause without checking
                // that it has any clauses.
                this.JwDataGrid_Plan.SetFilterCustomWhere(MStaticConfig.GeneralAdvSearch, item.TemplateName, where);

                this.RefreshData();
            }
            catch (Exception ex)
            {
                ExLogger.Error($"AdvSearchCompletedCallback处理出现异常。", ex);
            }
        }
        private void addMenu()
        {
            try
            {
                // Templates are read on the thread pool, and ItemsSource is set back on the
                // dispatcher with BeginInvoke, because WPF controls may only be changed from their
                // own thread.
                ThreadPoolHelper.Work(() =>
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_pagePlanKey, DataCache.UserId, Prilarix.Data.V3.BaiduFeed.DataBase);
                    InvokeHelper.BeginInvoke(new Action(() =>
                    {
                        this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                    }), this, true, DispatcherPriority.Normal);
                });
            }
            catch (Exception ex)
            {
                ExLogger.Error($"addMenu处理出现异常。", ex);
            }

        }
        #endregion


        #endregion
        #endregion
        #region 方案编辑
        // 修改 计划名称
        private void JwDataGrid_Plan_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Uses the grid's selected data row; a double-click with no plan row selected does
                // nothing.
                PlanItem item = this.JwDataGrid_Plan.GetSelectedData() as PlanItem;
                if (item == null)
                {
                    return;
                }
                ClickPlanNameEvent?.Invoke(new KeyValueItem() { Tag = item.planid, Key = item.planname });
            }
            catch (Exception ex)
            {
                ExLogger.Error($"JwDataGrid_Plan_MouseDoubleClick处理出现异常。", ex);
            }
        }
        // 复制名称
        private void Menu_CopyName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty selection shows the empty-selection message, and more than 5000 rows is
                // refused with its own message.
                int count = this.JwDataGrid_Plan.SelectedCount;
                if (count == 0)
                {
                    MMessageBox.ShowInformation(BMessageBoxHlper.EmptySelectedItemMessage, MStaticConfig.GeneralMessage, false);
                    return;
                }
                if (count > 5000)
                {
                    MMessageBox.ShowInformation("最多支持复制5000项", MStaticConfig.GeneralMessage, false);
                    return;
                }
                // CopyManager receives the two selection delegates plus the count, rather than a
                // list of keys.
                CopyManager.CopyPlan(GetSelectesSearchKeys, OrderSelectesSearchKeys, count, true);
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Menu_CopyName_Click处理出现异常。", ex);
            }
        }
        // 复制
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            var keys = JwDataGrid_Plan.GetSelectedKeys();
            var searchKeys = keys?.Select(o => o as PlanItem).ToList();
            try
            {
                if (!EditHelper.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }

                if (searchKeys == null || searchKeys.Count == 0)
                {
                    JwMessageBox.Show(BMessageBoxHlper.EmptySelectedItemMessage);
                    return;
                }
                ModuleNameBatch content = new ModuleNameBatch(100, searchKeys.Count, true, 1);
                content.ClickSubmit += SelecItemCopy_ClickSubmit;

                // The only range choice offered is 方案前, with key 0.
                content.SetTargetRangeItems(0, new List<JwComboBoxItem>() {
                    new JwComboBoxItem
                    {
                        Content = "方案前",
                        Tag=new KeyValueItem{Key="0",Value="方案前"}
                    }
                });

                content.Lable_Mouse.Visibility = this.Visibility;
                content.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                content.JwTextBox_Name.Watermark = "设置名称";
                content.JwLabel_BatchItem.Content = $"共选中【{searchKeys.Count}】项";
                // On confirmation the tree is told to reload the selected accounts, and the grid
                // refreshes through the dispatcher.
                if (ShellWindow.PopupShowDialog(MStaticConfig.GeneralCopy, content, Window.GetWindow(this)))
                {
                    List<QuaveNor.Model.SelectedIndex<long>> list = GetSelectesIds();
                    ReloadTreePlanEvent?.Invoke(list);
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Button_Copy_Click处理出现异常。", ex);
            }
        }
        private IResult SelecItemCopy_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            // The selection is read again at submit time. In list mode the new name for row i is
            // data.Items[i], so the selection order must match the order the popup was built with.
            ModuleNameBatch content = (ModuleNameBatch)popup;
            ModuleNameBatchItem data = content.Result.Data;
            var keys = JwDataGrid_Plan.GetSelectedKeys();
            var searchKeys = keys?.Select(o => o as PlanItem).ToList();
            try
            {
                // Each entry keeps the plan id as Key, the current name as Value, and the PlanItem
                // as Tag for grouping.
                var itemList = searchKeys.Select(s => new KeyValueItem(s.planid, s.planname, s)).ToArray();
                for (int i = 0; i < itemList.Length; i++)
                {
                    // Rows whose id is 0 or below keep their old name but are still sent.
                    if (itemList[i].Key.ToLong() > 0)
                    {
                        // Type 2 is find-and-replace: the regex built from FindString, with the
                        // IsCaps option, rewrites the current name using ReplaceString. Any other
                        // type takes the name entered for that position.
                        itemList[i].Value = data.Type == 2 ? WordEditHelper.GetWordEditRegex(data.FindString, data.IsCaps).Replace(itemList[i].Value, data.ReplaceString) : data.Items[i];
                    }
                }

                // Entries are grouped by account id so that each remote edit call targets one
                // account.
                Dictionary<long, List<KeyValueItem>> tdic = new Dictionary<long, List<KeyValueItem>>();
                foreach (var keyItem in itemList)
                {
                    PlanItem tag = keyItem.Tag as PlanItem;
                    if (!tdic.TryGetValue(tag.accountid, out var list))
                    {
                        tdic[tag.accountid] = new List<KeyValueItem>() { keyItem };
                    }
                    else
                    {
                        list.Add(keyItem);
                    }
                }

                // Each account becomes a SelectedIndex for the 百度 platform. Execute runs the
                // progress tasks returned for each account under the 执行 label and reports an
                // overall State.
                var n = SelectedIndex.Execute(() => tdic.Select(s => new QuaveNor.Model.SelectedIndex<KeyValueItem>((int)EPlatform.百度, s.Key, s.Value)).ToList(), (item) =>
                {
                    // The platform's edit quantity limit decides how the account's entries are
                    // split; each chunk becomes one Progress with one API call.
                    var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Plan, EOperationType.Edit);
                    var chunk = ListSplitHelper<KeyValueItem>.SplitByCount(item.keys, quantityLimit);
                    var spList = new List<IProgress>();
                    foreach (var idList in chunk)
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            var rdata = QuaveNor.Baidu.Feed.Plan.Edit(item.accId, idList.Select(s => new PlanEdit { PlanId = s.Key.ToLong(), PlanName = s.Value }).ToArray());
                            // A failed call is logged once per failed item, with that item's new
                            // name. The task still returns Completed, so partial failures appear
                            // in the log rather than as a failed task.
                            if (rdata.Status != EStatus.Success)
                            {
                                foreach (var fail in rdata.Fails)
                                {
                                    sp.WriteLog(EPlatform.百度.ToDesc(), item.accId.ToString(), fail.GetItem(idList).Value.ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                            return ProgressState.Completed;
                        };
                        spList.Add(sp);
                    }
                    return spList;
                }, "执行");
                // Returning content.Result lets the popup close as successful; otherwise the
                // Execute result goes back to the popup.
                if (n.State == ProcedureState.Success)
                {
                    return content.Result;
                }
                return n;
            }
            catch (Exception ex)
            {
                // An exception becomes a failed result carrying the exception text.
                return content.Result.Fail(string.Format("复制出现异常：{0}", ex));
            }
        }
        // 复制份数
        private void JwButtonBoxItem_CopyNum_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This path requires only view permission, unlike the edit actions.
                TrackingManager.ClickAsync(ETrackCode.Plan, 1001000L, $"方案替换", MStaticConfig.GeneralCreate);
                if (!EditHelper.HasPermission(EPermissionOper.查看))
                {
                    return;
                }
                List<QuaveNor.Model.SelectedIndex<long>> sourceItems = GetSelectesIds();
                if (sourceItems == null || sourceItems.Count == 0)
                {
                    MMessageBox.ShowInformation(BMessageBoxHlper.EmptySelectedItemMessage, MStaticConfig.GeneralMessage, false);
                    return;
                }
                ModuleCopyNumPlan content = new ModuleCopyNumPlan();
                content.SetShow(this.JwDataGrid_Plan.SelectedCount);
                content.ClickSubmit += CopyNum_ClickSubmit;
                if (ShellWindow.PopupShowDialog($"复制", content, Window.GetWindow(this)))
                {
                    // After a confirmed copy the grid reloads through RefreshData.
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"JwButtonBoxItem_CopyNum_Click处理出现异常。", ex);
            }
        }
        private IResult CopyNum_ClickSubmit(UserControlPopup.ButtonType type, object sender)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1001001L, $"复制方案成功", MStaticConfig.GeneralCreate);
                ModuleCopyNumPlan content = (ModuleCopyNumPlan)sender;
                MEasyCopyValue copyValue = content.Result.Data;
                // idx is shared by all account groups, so progress counts copied plans across the
                // whole run: three plans spread over two accounts report 1, 2 and 3.
                int idx = 1;
                var n = SelectedIndex.Execute(() => GetSelectesIds(), (item) =>
                {
                    var sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (long id in item.keys)
                        {
                            // Each selected plan is copied copyValue.Num times by EasyCopyHelper,
                            // which receives the progress for logging.
                            EasyCopyHelper.PlanCopy(item.accId, id, copyValue.Num, sp);
                            p.SetValue(idx++);
                        }
                        return ProgressState.Completed;
                    };
                    return sp;
                }, "执行");
                // The tree reload is sent whether or not the copy succeeded.
                ThreadPoolHelper.Work(() =>
                {
                    ReloadTreePlanEvent?.Invoke(GetSelectesIds());
                });
                if (n.State == ProcedureState.Success)
                {
                    return content.Result;
                }
                return n;
            }
            catch (Exception ex)
            {
                ExLogger.Error($"CopyNum_ClickSubmit处理出现异常。", ex);
                return null;
            }
        }
        // 新增
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1013000L, $"新增计划", MStaticConfig.GeneralSearch);
                if (!EditHelper.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }

                PlanCreatecontrol content = new PlanCreatecontrol();
                List<AccItem> items = new List<AccItem>();
                // Only accounts present both in the tree selection and in AppConfig.AccountList
                // are offered; any other account is skipped.
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    AccItem accItem = AppConfig.AccountList.Find(s => s.Aid == item.accId);
                    if (accItem != null)
                    {
                        items.Add(accItem);
                    }
                }
                content.SetAccountItems(items);
                content.ClickSubmit += PlanCreateControl_ClickSubmit;
                ShellWindow.PopupShowDialog($"添加计划", content, Window.GetWindow(this));
                // The grid reloads after the popup closes, whether or not it was confirmed.
                this.RefreshData();
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Button_Add_Click处理出现异常。", ex);
            }
        }
        private IResult PlanCreateControl_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            try
            {
                PlanCreatecontrol content = (PlanCreatecontrol)popup;
                // The popup yields the plans to create, already grouped by account.
                List<QuaveNor.Model.SelectedIndex<PlanEdit>> itemAdd = content.Result.Data;
                var n = SelectedIndex.Execute(() => itemAdd, (item) =>
                {
                    // The chunk size comes from the Add quantity limit rather than the Edit one.
                    var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Plan, EOperationType.Add);
                    var chunk = ListSplitHelper<PlanEdit>.SplitByCount(item.keys, quantityLimit);
                    var spList = new List<IProgress>();
                    foreach (var idList in chunk)
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            var rdata = QuaveNor.Baidu.Feed.Plan.Add(item.accId, idList.ToArray());
                            if (rdata.Status != EStatus.Success)
                            {
                                foreach (var fail in rdata.Fails)
                                {
                                    // Failures are logged with the plan name of the failing item
                                    // in the chunk.
                                    sp.WriteLog(EPlatform.百度.ToDesc(), item.accId.ToString(), fail.GetItem(idList).PlanName, fail.Code.ToString(), fail.Message);
                                }
                            }
                            // Completed is returned even after failures; the details are only in
                            // the log.
                            return ProgressState.Completed;
                        };
                        spList.Add(sp);
                    }
                    return spList;
                }, "执行");
                ThreadPoolHelper.Work(() =>
                {
                    // Each SelectedIndex from the popup produces one tree reload entry for its
                    // account, with an empty id list.
                    var selectedIndexs = new List<QuaveNor.Model.SelectedIndex<long>>();
                    foreach (var added in itemAdd)
                    {
                        selectedIndexs.Add(new QuaveNor.Model.SelectedIndex<long>((int)EPlatform.百度, added.accId, new List<long>()));
                    }
                    ReloadTreePlanEvent?.Invoke(selectedIndexs);
                });
                if (n.State == ProcedureState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.Plan, 1013001L, $"新增计划成功", MStaticConfig.GeneralSearch);
                    return content.Result;
                }
                return n;
            }
            catch (Exception ex)
            {
                ExLogger.Error($"PlanCreateControl_ClickSubmit处理出现异常。", ex);
                return null;
            }
        }
        #region 方案定时任务
        private void Button_ScheduleSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1004000L, $"定时任务", MStaticConfig.GeneralSearch);
                if (!EditHelper.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }
                if (JwDataGrid_Plan.GetSelectedKeys() == null || JwDataGrid_Plan.GetSelectedKeys().Count <= 0)
                {
                    MMessageBox.ShowInformation(BMessageBoxHlper.EmptySelectedItemMessage, MStaticConfig.GeneralMessage, false);
                    return;
                }
                string title = "批量定时任务";
                // A single selection pre-fills the dialog from the plan's stored schedule, unless
                // the schedule text is -.
                PlanItem item = GetPlanItem();

                ScheduleModel value = null;
                if (item != null && !item.schedule.Equals("-"))
                {
                    value = new ScheduleModel();
                    // vschedule holds the schedule as serialized text, which is deserialized into
                    // PlanSchedule entries.
                    value.Schedules = item.vschedule.ToString().Deserialize<PlanSchedule[]>();
                }

                ModuleScheduleSet content = new ModuleScheduleSet();
                content.ClickSubmit += ScheduleSet_ClickSubmit;
                content.SetShow(this.JwDataGrid_Plan.SelectedCount);
                content.SetValue(value);
                if (ShellWindow.PopupShowDialog($"{title}", content, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Button_ScheduleSet_Click处理出现异常。", ex);
            }
        }
        private IResult ScheduleSet_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            try
            {
                ModuleScheduleSet content = (ModuleScheduleSet)popup;
                ScheduleModel schedule = content.Result.Data;
                var n = SelectedIndex.Execute(() => GetSelectesIds(), (item) =>
                {
                    var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Plan, EOperationType.Edit);
                    var chunk = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
                    var spList = new List<IProgress>();
                    foreach (var idList in chunk)
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            // Every plan in the chunk receives the same schedule array from the
                            // dialog.
                            var rdata = QuaveNor.Baidu.Feed.Plan.Edit(item.accId, idList.Select(s => new PlanEdit { Schedule = schedule.Schedules, PlanId = s }).ToArray());
                            if (rdata.Status != EStatus.Success)
                            {
                                foreach (var fail in rdata.Fails)
                                {
                                    // Failed items are logged with the id taken from the chunk.
                                    sp.WriteLog(EPlatform.百度.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                            return ProgressState.Completed;
                        };
                        spList.Add(sp);
                    }
                    return spList;
                }, "执行");
                if (n.State == ProcedureState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.Plan, 1004001L, $"定时任务设置成功", MStaticConfig.GeneralSearch);
                    return content.Result;
                }
                return n;
            }
            catch (Exception ex)
            {
                ExLogger.Error($"ScheduleSet_ClickSubmit处理出现异常。", ex);
                return null;
            }
        }
        #endregion


        #region 方案单个修改
        #region 导出
        private void JwButtonBoxItem_SmartExport_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Plan, 1017000L, $"智能导出", MStaticConfig.GeneralSearch);
            // ExportHelper.SmartExport works from the page key and the grid.
            ExportHelper.SmartExport(_pagePlanKey, this.JwDataGrid_Plan);
        }
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ValueFormat is passed so that each raw cell becomes readable export text.
                ExportHelper.Export(this.JwDataGrid_Plan, "批量修改模板名称", ValueFormat);
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Button_Export_Click处理出现异常。", ex);
            }
        }
        private object ValueFormat(DataReaderItem item, SqlColumn column)
        {
            string column_value;
            string columnName;
            try
            {
                // plandeliverytime has no value of its own. Its text is built from start and end
                // time in the form yyyy-MM-dd-yyyy-MM-dd, or 空 when the end time is empty.
                if (column.Name?.ToLower() == "plandeliverytime")
                {
                    object start = item[BaiduFeed.Plan.Starttime];
                    object end = item[BaiduFeed.Plan.Endtime];
                    if (string.IsNullOrEmpty(end.ToString()))
                    {
                        return "空";
                    }
                    DateTime startDate = Prilarix.Common.MyConvert.ToDateTime(start);
                    DateTime endDate = Prilarix.Common.MyConvert.ToDateTime(end);
                    return $"{startDate.ToString("yyyy-MM-dd")}-{endDate.ToString("yyyy-MM-dd")}";
                }

                // The raw value is cast to string, so the remaining branches expect string-typed
                // cells.
                column_value = (string)item[column];
                if (column.Name?.ToLower() == "status")
                {
                    // status is shown only when status_code is 3: 0 gives 投放中 and any other value
                    // 暂停中. Every other code exports as -.
                    if ((int)item["status_code"] == 3)
                    {
                        return column_value == "0" ? "投放中" : "暂停中";
                    }
                    return "-";
                }
                // Empty values export as -.
                if (String.IsNullOrEmpty(column_value))
                {
                    return "-";
                }
                columnName = column.Name?.ToLower();
                // A column without a name falls back to its alias for the switch below.
                if (String.IsNullOrEmpty(columnName))
                {
                    columnName = column.AsName;
                }
                switch (columnName)
                {
                    case "statusreason":
                        // Any non-empty statusreason exports as 禁用.
                        return "禁用";
                    case "frequency":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Frequency, column_value.ToInt(0));
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(column_value);
                    case "budget":
                        // A budget of 0, or text that does not parse, exports as 不限; 120 becomes
                        // 120.00.
                        double budget = column_value.ToDouble(0);
                        return budget != 0 ? budget.ToString("0.00") : "不限";
                    case "schedule":
                        string value = null;
                        CommonTypeManager.GetScheduleTypeDesc(column_value, out value);
                        return value;
                    case "adxtype":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AdxType, column_value.ToInt(0));
                    case "status":
                        return column_value == "0" ? "投放中" : "暂停中";
                    case "status_code":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.StatusCode, column_value.ToInt(0));
                    case "campaigntype":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CampaignType, column_value.ToInt(0));
                    case "controlbudget":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ControlBudget, column_value.ToInt(0));
                    case "pricetype":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ExtendAudience, column_value.ToInt(0));
                    case "ctr":
                        // ctr is exported as a percent with two decimals, so 1.5 becomes 1.50%.
                        // Zero or unparsable values export as empty text.
                        double visit = column_value.ToDouble(0);
                        if (visit == 0)
                        {
                            return "";
                        }
                        return $"{visit.ToString("0.00")}%";
                    case "click":
                        // click 0 gives empty text; 12 becomes 12.00.
                        double click = column_value.ToDouble(0);
                        if (click == 0)
                        {
                            return "";
                        }
                        return click.ToString("0.00");
                    case "landingpage":
                        // landingpage 0 means 不上传, and any other value 上传.
                        return Prilarix.Common.MyConvert.ToString(column_value) == "0" ? "不上传" : "上传";
                    default:
                        return column_value;
                }
            }
            catch (Exception e)
            {
                ExLogger.Error("PlanControl.ValueFormat 出现异常", e);
                // Any exception is logged and exports null for that cell.
                return null;
            }
        }
        #endregion
        private void Button_DateSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1005000L, $"日期设置", MStaticConfig.GeneralSearch);
                if (!EditHelper.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }
                if (JwDataGrid_Plan.GetSelectedKeys() == null || JwDataGrid_Plan.GetSelectedKeys().Count <= 0)
                {
                    MMessageBox.ShowInformation(BMessageBoxHlper.EmptySelectedItemMessage, MStaticConfig.GeneralMessage, false);
                    return;
                }
                string title = "日期设置";
                // Dates are pre-filled only for a single selection, as yyyy-MM-dd text.
                PlanItem item = GetPlanItem();
                DateModel date = null;
                if (item != null)
                {
                    date = new DateModel();
                    date.StartDate = item.vstarttime.ToString("yyyy-MM-dd");
                    date.EndDate = item.vendtime.ToString("yyyy-MM-dd");
                }
                ModuleDateSet content = new ModuleDateSet() { Height = 80 };
                content.ClickSubmit += DateSet_ClickSubmit;
                content.SetShow(this.JwDataGrid_Plan.SelectedCount);
                content.SetValue(date);
                if (ShellWindow.PopupShowDialog($"{title}", content, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Button_DateSet_Click处理出现异常。", ex);
            }
        }
        private IResult DateSet_ClickSubmit(UserControlPopup.ButtonType type, object sender)
        {
            try
            {
                ModuleDateSet content = (ModuleDateSet)sender;
                DateModel value = content.Result.Data;
                var n = SelectedIndex.Execute(() => GetSelectesIds(), (item) =>
                {
                    var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Plan, EOperationType.Edit);
                    var chunk = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
                    var spList = new List<IProgress>();
                    foreach (var idList in chunk)
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            // The dialog's date text is converted with MyConvert.ToDateTime, and
                            // the same start and end go to every plan in the chunk.
                            var rdata = QuaveNor.Baidu.Feed.Plan.Edit(item.accId, idList.Select(s => new PlanEdit { PlanId = s, StartTime = Prilarix.Common.MyConvert.ToDateTime(value.StartDate), EndTime = Prilarix.Common.MyConvert.ToDateTime(value.EndDate) }).ToArray());
                            if (rdata.Status != EStatus.Success)
                            {
                                foreach (var fail in rdata.Fails)
                                {
                                    sp.WriteLog(EPlatform.百度.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                            return ProgressState.Completed;
                        };
                        spList.Add(sp);
                    }
                    return spList;
                }, "执行");
                if (n.State == ProcedureState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.Plan, 1005001L, $"批量设置日期成功", MStaticConfig.GeneralSearch);
                    return content.Result;
                }
                return n;
            }
            catch (Exception ex)
            {
                ExLogger.Error($"DateSet_ClickSubmit处理出现异常。", ex);
                return null;
            }
        }
        #region 方案删除
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1008000L, $"方案删除", MStaticConfig.GeneralSearch);
                if (!EditHelper.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }
                if (JwDataGrid_Plan.GetSelectedKeys() == null || JwDataGrid_Plan.GetSelectedKeys().Count <= 0)
                {
                    MMessageBox.ShowInformation(BMessageBoxHlper.EmptySelectedItemMessage, MStaticConfig.GeneralMessage, false);
                    return;
                }
                // Nothing is deleted unless OK is chosen on the confirmation, which shows the
                // selected count.
                if (JwMessageBox.Show($"是否删除【{JwDataGrid_Plan.SelectedCount}】项，删除后不能恢复，是否确定删除！", "删除", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    var n = SelectedIndex.Execute(() => GetSelectesIds(), (item) =>
                    {
                        var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Plan, EOperationType.Delete);
                        var chunk = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
                        var spList = new List<IProgress>();
                        foreach (var idList in chunk)
                        {
                            var sp = new Prilarix.Common.Progress();
                            sp.StartRunFunction = (p, parent) =>
                            {
                                var rdata = QuaveNor.Baidu.Feed.Plan.Delete(item.accId, idList.ToArray());
                                // A response with this code is treated as done, without logging
                                // failures.
                                if (rdata.Code == 912401411)
                                {
                                    return ProgressState.Completed;
                                }
                                if (rdata.Status != EStatus.Success)
                                {
                                    foreach (var fail in rdata.Fails)
                                    {
                                        sp.WriteLog(EPlatform.百度.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(), fail.Message);
                                    }
                                }
                                return ProgressState.Completed;
                            };
                            spList.Add(sp);
                        }
                        return spList;
                    }, "执行");
                    if (n.State == ProcedureState.Success)
                    {
                        TrackingManager.ClickAsync(ETrackCode.Plan, 1008001L, $"方案删除成功", MStaticConfig.GeneralSearch);
                    }
                    // The grid reloads whatever the outcome. The tree reload then runs on the
                    // thread pool with the selection as it stands at that moment.
                    this.RefreshData();
                    // 发送select
                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreePlanEvent?.Invoke(GetSelectesIds());
                    });
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Button_Delete_Click处理出现异常。", ex);
            }
        }
        #endregion

        #region 方案出价
        private void Button_BudgetSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1002000L, $"方案出价", MStaticConfig.GeneralSearch);
                if (!EditHelper.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }
                if (JwDataGrid_Plan.GetSelectedKeys() == null || JwDataGrid_Plan.GetSelectedKeys().Count <= 0)
                {
                    MMessageBox.ShowInformation(BMessageBoxHlper.EmptySelectedItemMessage, MStaticConfig.GeneralMessage, false);
                    return;
                }
                string title = "日预算设置";
                // -1 marks no pre-filled budget. Only a single plan with a positive budget
                // pre-fills the value and starts in 改为 mode; otherwise the dialog starts in 删除
                // mode.
                double priceValue = -1;
                PlanItem item = GetPlanItem();
                if (item != null && item.budget.ToDouble(0) > 0)
                {
                    priceValue = item.budget.ToDouble(0);
                }
                ModuleBid content = new ModuleBid() { DescText = "", Width = 340, Height = 100, ItemsText = MStaticConfig.GeneralBtn3 };
                content.ClickSubmit += BudgetSet_ClickSubmit;
                content.SetShow(this.JwDataGrid_Plan.SelectedCount, priceValue > 0 ? EEditPriceType.改为 : EEditPriceType.删除, 1, priceValue, 50);
                if (ShellWindow.PopupShowDialog($"{title}", content, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Button_BudgetSet_Click处理出现异常。", ex);
            }
        }
        private IResult BudgetSet_ClickSubmit(UserControlPopup.ButtonType type, object sender)
        {
            try
            {
                ModuleBid content = (ModuleBid)sender;
                MEditPriceItem priceItem = content.Result.Data;
                var n = SelectedIndex.Execute(() => GetSelectesIds(), (item) =>
                {
                    var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Plan, EOperationType.Edit);
                    var chunk = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
                    var spList = new List<IProgress>();
                    foreach (var idList in chunk)
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            // The check runs once per chunk: unless the type is 删除, a value below
                            // 50 fails the chunk without any API call. For example, 30 with 改为
                            // logs 预算不能小于50 and fails, while 50 passes.
                            if (priceItem.Value < 50 && priceItem.Type != EEditPriceType.删除)
                            {
                                sp.WriteLog(((EPlatform)item.plat).ToDesc(), item.accId.ToString(), string.Join(",", idList), "预算", "预算不能小于50");
                                return ProgressState.Fail;
                            }
                            // The same budget value goes to every plan in the chunk, including in
                            // 删除 mode, where it is whatever the dialog returned.
                            var rdata = QuaveNor.Baidu.Feed.Plan.Edit(item.accId, idList.Select(s => new PlanEdit { Budget = priceItem.Value, PlanId = s }).ToArray());
                            if (rdata.Status != EStatus.Success)
                            {
                                foreach (var fail in rdata.Fails)
                                {
                                    sp.WriteLog(EPlatform.百度.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                            return ProgressState.Completed;
                        };
                        spList.Add(sp);
                    }
                    return spList;
                }, "执行");
                if (n.State == ProcedureState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.Plan, 1002001L, $"方案出价成功", MStaticConfig.GeneralSearch);
                    return content.Result;
                }
                return n;
            }
            catch (Exception ex)
            {
                ExLogger.Error($"BudgetSet_ClickSubmit处理出现异常。", ex);
                return null;
            }
        }
        #endregion

        #region 暂停推广
        private void Button_PauseSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1003000L, $"暂停设置", MStaticConfig.GeneralSearch);
                if (!EditHelper.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }
                if (JwDataGrid_Plan.GetSelectedKeys() == null || JwDataGrid_Plan.GetSelectedKeys().Count <= 0)
                {
                    MMessageBox.ShowInformation(BMessageBoxHlper.EmptySelectedItemMessage, MStaticConfig.GeneralMessage, false);
                    return;
                }
                string title = "暂停推广";
                PlanItem item = GetPlanItem();
                // value becomes false only when the single selected plan's pause text is 有.
                bool value = true;
                if (item != null && item.pause.Equals("有"))
                {
                    value = false;
                }

                // True only for a single selected plan whose pause text is not 有; a
                // multi-selection always gives false.
                bool isShowPauseSet = item != null & value;

                ModulePause content = new ModulePause();
                content.ClickSubmit += PauseSet_ClickSubmit;
                content.SetShow(isShowPauseSet, this.JwDataGrid_Plan.SelectedCount);
                if (ShellWindow.PopupShowDialog($"{title}", content, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Button_PauseSet_Click处理出现异常。", ex);
            }
        }
        private IResult PauseSet_ClickSubmit(UserControlPopup.ButtonType type, object sender)
        {
            try
            {
                ModulePause content = (ModulePause)sender;
                bool pause = content.Result.Data;
                var n = SelectedIndex.Execute(() => GetSelectesIds(), (item) =>
                {
                    var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Plan, EOperationType.Edit);
                    var chunk = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);
                    var spList = new List<IProgress>();
                    foreach (var idList in chunk)
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            // Every plan in the chunk gets the same pause flag from the dialog.
                            var rdata = QuaveNor.Baidu.Feed.Plan.Edit(item.accId, idList.Select(s => new PlanEdit { Pause = pause, PlanId = s }).ToArray());
                            if (rdata.Status != EStatus.Success)
                            {
                                foreach (var fail in rdata.Fails)
                                {
                                    sp.WriteLog(EPlatform.百度.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                            else
                            {
                                // On success the changed plans are listed again by the ids the
                                // edit returned; the list result is not read here.
                                QuaveNor.Baidu.Feed.Plan.List(item.accId, rdata.Datas.Select(s => s.PlanId.Value).ToArray());
                            }

                            return ProgressState.Completed;
                        };
                        spList.Add(sp);
                    }
                    return spList;
                }, "执行");
                if (n.State == ProcedureState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.Plan, 1003001L, $"暂停设置成功", MStaticConfig.GeneralSearch);
                    return content.Result;
                }
                return n;
            }
            catch (Exception ex)
            {
                ExLogger.Error($"PauseSet_ClickSubmit处理出现异常。", ex);
                return null;
            }
        }
        #endregion

        #region 批量修改名称
        private void JwButtonBoxItem_RenameBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string title = "批量修改名称";
                PlanItem item = GetPlanItem();
                // A single selected plan pre-fills its name; otherwise the box starts empty.
                string value = item == null ? string.Empty : item.planname;

                ModuleName content = new ModuleName();
                content.JwCheckBox_url.Visibility = Visibility.Collapsed;
                content.ClickSubmit += RenameBatch_ClickSubmit;
                content.SetValue(value);
                if (ShellWindow.PopupShowDialog($"{title}", content, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"Button_NameSet_Click处理出现异常。", ex);
            }
        }
        private IResult RenameBatch_ClickSubmit(UserControlPopup.ButtonType type, object sender)
        {
            try
            {
                ModuleName content = (ModuleName)sender;
                string groupName = content.Result.Data;
                var n = SelectedIndex.Execute(() => GetSelectesIds(), (item) =>
                {
                    var sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        try
                        {
                            // Only the first id of each account group is renamed, so with several
                            // plans in one account only one of them changes.
                            PlanEdit edit = new PlanEdit { PlanId = item.keys[0], PlanName = groupName };
                            var rdata = QuaveNor.Baidu.Feed.Plan.Edit(item.accId, new PlanEdit[] { edit });
                            // The edited plan is listed again by the id the edit returned, and its
                            // CampaignType is copied onto the edit result.
                            var listData = QuaveNor.Baidu.Feed.Plan.List(item.accId, new long[] { Prilarix.Common.MyConvert.ToLong(rdata.Datas[0].PlanId, 0L) });
                            rdata.Datas[0].CampaignType = listData.Datas[0].CampaignType;
                            TrackingManager.ClickAsync(ETrackCode.Plan, 1014001L, $"批量修改名称成功", MStaticConfig.GeneralSearch);
                            if (rdata.Status != EStatus.Success)
                            {
                                foreach (var fail in rdata.Fails)
                                {
                                    sp.WriteLog(EPlatform.百度.ToDesc(), item.accId.ToString(), fail.GetItem(item.keys).ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                        }
                        catch (Exception runEx)
                        {
                            // Any exception, including an empty result list, fails this account's
                            // task instead of escaping Execute.
                            ExLogger.Error("批量修改名称出现异常", runEx);
                            return ProgressState.Fail;
                        }
                        return ProgressState.Completed;
                    };
                    return sp;
                }, "执行");
                if (n.State == ProcedureState.Success)
                {
                    // 发送select
                    ThreadPoolHelper.Work(() =>
                    {
                        // On success the tree reloads the selected accounts on the thread pool.
                        var selectedIndexs = GetSelectesIds();
                        ReloadTreePlanEvent?.Invoke(selectedIndexs);
                    });
                    return content.Result;
                }
                return n;
            }
            catch (Exception ex)
            {
                ExLogger.Error($"RenameBatch_ClickSubmit处理出现异常。", ex);
                return null;
            }
        }
        #endregion

        #region 刷新控件
        private void FreshControl()
        {
            // Queues FreshGrid on the dispatcher at normal priority, so callers on any thread can
            // use it. Null is passed where the other InvokeHelper calls pass the control.
            InvokeHelper.BeginInvoke(new Action(FreshGrid), null, true, DispatcherPriority.Normal);
        }
        private void FreshGrid()
        {
            try
            {
                // FreshChontrol is the grid refresh used after popup edits, whereas RefreshData
                // uses ToRefreshData.
                this.JwDataGrid_Plan.FreshChontrol();
            }
            catch (Exception ex)
            {
                ExLogger.Error($"FreshGrid处理出现异常。", ex);
            }
        }
        #endregion

        #endregion


        #endregion
        #region 账户树方案复制
        /// <summary>
        /// 账户树方案选择复制
        /// </summary>
        private void NewPlanCopyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditHelper.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }

                // Groups are formed per account, so this rejects a selection that spans accounts
                // but allows many plans from one account.
                List<QuaveNor.Model.SelectedIndex<long>> sourceItems = GetSelectesIds();
                if (sourceItems == null || sourceItems.Count == 0)
                {
                    MMessageBox.ShowInformation(BMessageBoxHlper.EmptySelectedItemMessage, MStaticConfig.GeneralMessage, false);
                    return;
                }

                if (sourceItems.Count > 1)
                {
                    MMessageBox.ShowInformation(MStaticConfig.HintSelectPlanOne, MStaticConfig.GeneralMessage, false);
                    return;
                }


                // 选择账户
                long targetAccountId = 0;
                string copyAccountName = null;
                // SelectAccount returns at most one entry. Cancelling yields none, leaves
                // copyAccountName null, and stops the copy.
                foreach (var item in SelectAccount())
                {
                    targetAccountId = item.Key;
                    copyAccountName = item.Value;
                }
                if (String.IsNullOrEmpty(copyAccountName))
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Plan, 1001000L, $"复制计划", MStaticConfig.GeneralSearch);
                string sourceAccountName = string.Empty;
                // The source account is looked up among 百度 accounts by the selection's account id.
                AccItem accountItem = AppConfig.AccountList.Find(s => s.Aid == sourceItems[0].accId && s.Plat == (Prilarix.Common.EPlatform)EPlatform.百度);
                if (accountItem != null)
                {
                    sourceAccountName = accountItem.AName;
                }

                long sourceAccountId = accountItem.Aid;
                string sourceDes = accountItem.AName;
                List<long> planIds = sourceItems[0].keys;
                // The dialog receives the source and target accounts and the selected plan ids;
                // InitControl runs only after both are set.
                ModuleNewCopy content = new ModuleNewCopy() { Width = 960, Height = 550 };
                content.SetAccount(sourceAccountId, sourceDes, targetAccountId, copyAccountName);
                content.SetPlans(planIds);
                content.InitControl();

                ShellWindow.PopupShowDialog($"复制", content, Window.GetWindow(this));
                // Only when the dialog reports a change are the source and target accounts
                // reloaded in the tree and the grid refreshed, all on the thread pool.
                if (content.IsFresh)
                {
                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreePlanEvent?.Invoke(sourceItems);
                        var selectedIndexs = new List<QuaveNor.Model.SelectedIndex<long>>();
                        selectedIndexs.Add(new QuaveNor.Model.SelectedIndex<long>((int)EPlatform.百度, targetAccountId, new List<long>() { }));
                        ReloadTreePlanEvent?.Invoke(selectedIndexs);
                        this.RefreshData();
                    });
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"CopyPlanButton_Click处理出现异常。", ex);
            }
        }
        #endregion
        #region 方案替换
        /// <summary>
        /// 方案替换
        /// </summary>
        private void CopyPlanButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1001000L, $"方案替换", MStaticConfig.GeneralAdd);
                if (!EditHelper.HasPermission(EPermissionOper.查看))
                {
                    return;
                }

                List<QuaveNor.Model.SelectedIndex<long>> sourceItems = GetSelectesIds();
                if (sourceItems == null || sourceItems.Count == 0)
                {
                    MMessageBox.ShowInformation(BMessageBoxHlper.EmptySelectedItemMessage, MStaticConfig.GeneralMessage, false);
                    return;
                }
                if (sourceItems.Count > 1)
                {
                    MMessageBox.ShowInformation(MStaticConfig.HintSelectPlanOne, MStaticConfig.GeneralMessage, false);
                    return;
                }


                string sourceAccountName = string.Empty;
                // The source account name is for display and stays empty when the account is not
                // in AppConfig.AccountList.
                AccItem item = AppConfig.AccountList.Find(s => s.Aid == sourceItems[0].accId && s.Plat == (Prilarix.Common.EPlatform)EPlatform.百度);
                if (item != null)
                {
                    sourceAccountName = item.AName;
                }
                ModuleCopy content = new ModuleCopy() { Width = 960, Height = 545 };
                content.SetValue(new ModuleAccountCopyItem() { AccountId = sourceItems[0].accId, AccountName = sourceAccountName, Ids = sourceItems[0].keys });
                // The handler is attached to the static ModuleCopy event, so the dialog can ask
                // for any account id to be reloaded through ModuleCopyRefreshTreeByAccountId.
                ModuleCopy.RefreshTreeByAccountId += ModuleCopyRefreshTreeByAccountId;
                ShellWindow.PopupShowDialog($"复制", content, Window.GetWindow(this));
                if (content.IsFresh)
                {
                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreePlanEvent?.Invoke(sourceItems);
                    });
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"CopyPlanButton_Click处理出现异常。", ex);
            }
        }
        private void ModuleCopyRefreshTreeByAccountId(long a)
        {
            ThreadPoolHelper.Work(() =>
            {
                // Reloads the given account in the tree with an empty id list, on the thread pool.
                ReloadTreePlanEvent?.Invoke(new List<QuaveNor.Model.SelectedIndex<long>>() { new QuaveNor.Model.SelectedIndex<long>((int)EPlatform.百度, a, new List<long>() { }) });
            });
        }

        #endregion
        #endregion

        #region 账户树复制方案选择器
        private Dictionary<long, string> SelectAccount()
        {
            // Shows a single-selection picker over all account items. Cancelling or choosing
            // nothing returns an empty dictionary; otherwise the result has one entry mapping
            // account id to display text.
            Dictionary<long, string> outValue = new Dictionary<long, string>();
            ModuleSelectBox content = new ModuleSelectBox();
            content.Width = 360;
            content.Height = 400;
            content.SelectBox.Title = "目标账户";
            content.SelectBox.SetStyle = JwSelectBoxStyleTag.普通;
            content.SelectBox.ShowCount = true;
            content.SelectBox.ShowSearch = true;
            content.SelectBox.SelectionMode = SelectionMode.Single;
            content.SetItemsSource(AccountTreeHelper.GetAccountItems(true), true);
            if (!ShellWindow.PopupShowDialog("目标账户", content, Window.GetWindow(this)))
            {
                return outValue;
            }
            List<KeyValueItem> settings = content.Result.Data;
            if (settings.Count <= 0)
            {
                return outValue;
            }
            KeyValueItem settingItem = settings[0];
            // The account key text is parsed with ToLong.
            long settingValue = settingItem.Key.ToLong();
            outValue.Add(settingValue, settingItem.Value);
            return outValue;

        }
        #endregion
        #region V4批量编辑方案
        /// <summary>
        /// 批量编辑操作指标
        /// </summary>
        private List<QuaveNor.Model.SelectedIndex<long>> GetSelectesIds()
        {
            // Flattens the platform → account → ids map into one SelectedIndex per platform and
            // account. On any exception the list built so far is returned, which may be empty.
            List<QuaveNor.Model.SelectedIndex<long>> outIds = new List<QuaveNor.Model.SelectedIndex<long>>();
            try
            {
                var keyValues = BuildListByPlatAndKeys(JwDataGrid_Plan.GetSelectedKeys());
                foreach (var plat in keyValues)
                {
                    foreach (var item in plat.Value)
                    {
                        outIds.Add(new QuaveNor.Model.SelectedIndex<long>(plat.Key, item.Key, item.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                ExLogger.Error($"GetSelectesIds处理出现异常。", ex);
            }
            return outIds;
        }
        private static Dictionary<int, Dictionary<long, List<long>>> BuildListByPlatAndKeys(List<Prilarix.Data.V3.SearchKey> keyValues)
        {
            // Nests ids first by DBIndex.Plat and then by DBIndex.ID, keeping selection order.
            // Keys with platform 1, accounts 7, 7 and 9, and ids 11, 12 and 13 give {1: {7: [11,
            // 12], 9: [13]}}. Key[0] is cast to string and parsed, so the key part must be a
            // string here.
            Dictionary<int, Dictionary<long, List<long>>> dic = new Dictionary<int, Dictionary<long, List<long>>>();
            var keys = keyValues.ToArray();
            if (keys == null || keys.Length == 0)
            {
                return dic;
            }
            foreach (var key in keys)
            {
                var plat = key.DBIndex.Plat;
                var accountId = key.DBIndex.ID;
                var id = ((string)key.Key[0]).ToLong();

                if (!dic.ContainsKey(plat))
                {
                    dic[plat] = new Dictionary<long, List<long>>();
                }

                if (!dic[plat].ContainsKey(accountId))
                {
                    dic[plat][accountId] = new List<long>();
                }

                dic[plat][accountId].Add(id);
            }
            return dic;
        }
        #endregion
    }
}
