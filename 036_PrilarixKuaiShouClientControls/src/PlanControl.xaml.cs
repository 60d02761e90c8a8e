/*
 * Shows the Kuaishou ad plans of the accounts picked in the tree in a paged grid, and runs batch
 * actions on the selected rows. The grid gets its columns from the user's column setup mapped
 * through BPlan.DisplayColumn. It calls back into GetGridSearchIndex and LoadGridData, which build
 * one SearchIndex per selected account and read PlanItem rows through the shared SearchCache. Each
 * toolbar button checks permission and the selection, then opens a popup. On submit, the popup
 * hands per-account selections to CommonV3Helper.CommonHandlerV3 together with a factory of
 * Progress objects, whose StartRunFunction calls the Kuaishou SDK and writes failures to the
 * progress log. Successful changes raise ReloadTreePlanEvent or RefreshPlanStatusEvent, and saved
 * advanced-search templates are turned into custom WHERE filters on the grid.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.Login.V4;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Controls.EasyCopy.Models;
using Prilarix.KuaiShou.Model;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.Common;
using SJ = Prilarix.Data.V3.KuaiShou;
using JwMessageBox = Prilarix.Control.JwMessageBox;
using JwMessageBoxButton = Prilarix.Control.JwMessageBoxButton;
using DbColumn = Prilarix.Data.V3.Column;
using DataGridTemplateColumn = System.Windows.Controls.DataGridTemplateColumn;
using QuaveNor;
using Prilarix.KuaiShou.Helper;
// The Kuaishou SDK requests (Plan.List/Group.List) and the platform enum with 快手, named plainly.
using PlanList = QuaveNor.Feed.Kuaishou.Model.PlanList;
using GroupList = QuaveNor.Feed.Kuaishou.Model.GroupList;
using EPlatform = Prilarix.Common.EPlatform;
// EResultState: the popups' result state (036 ResultState).
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;

// User: the signed-in user of the Ellanix V4 service (as MainControl).
using User = QuaveNor.Ellanix.V4.User;
// The permission check and the per-account run, under PlanControl's names (ClientHelper).
using LimitHelper = Prilarix.KuaiShou.Client.Common.ClientHelper;
using CommonV3Helper = Prilarix.KuaiShou.Client.Common.ClientHelper;
using JwDataGridColumnHeaderEventHelper = Prilarix.KuaiShou.Client.Common.ClientHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    // Inside the namespace: the alias would clash with the global namespace Kuaishou (044 Kuaishou.Http).
    using Kuaishou = QuaveNor.Feed.Kuaishou;

    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// 当前操作id
        /// </summary>
        private readonly string adv_id = "V4.快手.期数";

        /// <summary>
        /// Raised with the affected accounts after create, copy, rename and delete, so the tree can
        /// reload their plans. Most callers queue it through ThreadPoolHelper.Work, but the
        /// batch-rename path raises it directly on the calling thread, so handlers should not
        /// assume either thread.
        /// </summary>
        public event Action<List<SelectedIndex<long>>> ReloadTreePlanEvent;
        /// <summary>
        /// Raised from inside a running Progress after the platform accepts a put-status change for
        /// one account; the bool is true only when the new status is the pause value.
        /// </summary>
        public event Action<SelectedIndex<long>, bool> RefreshPlanStatusEvent;
        /// <summary>
        /// Raised on a double-click of a plan-name TextBlock, carrying its Tag as Tag and its Text
        /// as Key.
        /// </summary>
        public event Action<KeyValueItem> ClickPlanNameEvent;

        //序列值
        private static readonly List<ColumnConfigEnum> SequenceColumnConfigEnum = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.计划,
            ColumnConfigEnum.基础数据,
            ColumnConfigEnum.转化数据,
            ColumnConfigEnum.互动数据,
            ColumnConfigEnum.视频数据
        };

        /// <summary>
        /// Shared by the grid setup, the index builder and the row loader: it is built once with
        /// the plan query, handed to the grid in InitDataGrid and ResetColumn, and
        /// GetGridSearchIndex writes the current sort into it before rows are read.
        /// </summary>
        private SearchCache SearchCache;

        /// <summary>
        /// 高级筛选条件
        /// </summary>
        private static List<MSearchColumnType> AdvSearchColumn = new List<MSearchColumnType>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public PlanControl()
        {
            // Starts empty, so until the tree sets a selection GetGridSearchIndex builds no
            // indexes and the grid shows no rows.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must run before EventHandle and InitDataGrid, because both use the named XAML
            // elements it creates.
            this.InitializeComponent();

            // The cache has to exist before InitDataGrid passes it to the grid. CommandHelper
            // builds a fresh Command on every read, and this read is the one the cache keeps.
            SearchCache = new SearchCache(CommandHelper, new DbColumn[0]);
            // Wires the handlers and the grid callbacks first, so the grid set up by InitDataGrid
            // already has its GetSearchIndex and LoadData delegates.
            EventHandle();
            InitDataGrid();
        }

        /// <summary>
        /// Subscribes the toolbar buttons, hands the grid its index and data callbacks plus
        /// tracking handlers, and binds the advanced-search combo box. The template list is filled
        /// in the background.
        /// </summary>
        private void EventHandle()
        {
            this.Button_Add.Click += Button_Add_Click;
            this.Button_HostingProject.Click += Button_HostingProject_Click;
            this.Button_BatchName.Click += Button_BatchName_Click;
            this.Button_CopyNumMore.Click += Button_CopyNumMore_Click;
            this.Button_CopyNum.Click += Button_Copynum_Click;
            this.Button_Budget.Click += Button_Budget_Click;
            this.Button_Status.Click += Button_Status_Click;
            this.Button_Export.Click += Button_Export_Click;
            this.Button_Delete.Click += Button_Delete_Click;

            this.JwDataGrid_Plan.ColumnHeaderChanged += JwDataGrid_Plan_ColumnHeaderChanged;
            // The grid calls these two delegates when it reloads: first to learn which database
            // indexes and filter to use, then to fetch the rows.
            this.JwDataGrid_Plan.GetSearchIndex = GetGridSearchIndex;
            this.JwDataGrid_Plan.LoadData = LoadGridData;
            JwDataGrid_Plan.SearchWatermark = "输入计划ID、计划名称";
            // String plus int concatenation, so the number is simply appended as text to the
            // tracking key.
            JwDataGrid_Plan.SearchUnique = "V4.搜索框功能使用埋点（除媒体）" + 302;
            JwDataGrid_Plan.TrackingFilterEvent += JwDataGrid_Plan_TrackingFilterEvent;
            JwDataGrid_Plan.TrackingSortChangedEvent += JwDataGrid_Plan_TrackingSortChangedEvent;
            JwDataGrid_Plan.TrackingTextSearchEvent += JwDataGrid_Plan_TrackingTextSearchEvent;

            // These paths match the MAdvSearchTemplateItem members that the delete handler
            // compares (UUID) and that the filter label shows (TemplateName).
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Returns at once; the combo box is filled later when the background load dispatches
            // its result to the UI thread.
            this.RefreshAdvSearchTemplate();
        }

        /// <summary>
        /// 初始化datagrid列
        /// </summary>
        private void InitDataGrid()
        {
            // A failure here is only logged, so the control can stay up with no grid columns
            // rather than failing construction.
            try
            {
                //构造DataGrid表头
                var columns = GetDataGridColumns(out var fixcolumnCount);
                // The default order is newest plan ID first, keyed on the PlanList table's PlanId
                // column.
                ExGridDataSort sort = new ExGridDataSort(SJ.PlanList.PlanId, ListSortDirection.Descending);
                // Passes the shared cache, the configured columns, the default sort and the
                // fixed-column count into the grid.
                JwDataGrid_Plan.InitDataGrid(SearchCache, columns, sort, fixcolumnCount, 120, 50, 2000);

                //因为高级搜索字段较多，使用线程池初始化构造
                ThreadPoolHelper.Work(InitAdvSearch, adv_id + 4096.Description());
            }
            catch (Exception ex)
            {
                // Exceptions from column building or queuing the advanced-search setup end here
                // and are logged with a fixed message code.
                LogHelper._4.Error(4146.Description(), ex);
            }
        }

        /// <summary>
        /// 获取相应的DataGrid列表头
        /// </summary>
        /// <param name="fixcolumnCount">无滚动条为左边的列数，有滚动条为有内容滚动条左边部分宽度</param>
        private List<ExGridDataColumn> GetDataGridColumns(out int fixcolumnCount)
        {
            //获取用户自定义配置信息
            var dbColumnConfigModels = ColumnConfigHelper.GetColumnConfig(SequenceColumnConfigEnum, out var fixcolumnCount1);
            // Only configured columns whose lowercased name appears in BPlan.DisplayColumn become
            // grid columns; others are skipped silently.
            var columns = new List<ExGridDataColumn>();
            // The count starts at 1 and grows by one for each fixed config. For example, five
            // configured columns with two marked fixed give a count of 3.
            fixcolumnCount = 1; //频道和序列字段为默认字段;当用户选择配置字段时，根据用户配置的为固定列的数量后，fixcolumncount重新赋值

            // Keeps the user's configured order, so the grid columns appear in config order, not
            // in the order of DisplayColumn.
            foreach (var config in dbColumnConfigModels)
            {
                // The lookup key is lowercased, so the DisplayColumn keys must be lowercase for a
                // config to match.
                if (BPlan.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out var dbcolumn))
                {
                    // The search-column output is discarded here; only InitAdvSearch keeps it.
                    CreateDataColumn(dbcolumn, out var exDataColumn, out var searchcolumn);
                    // A null column means CreateDataColumn hit an exception; that config is then
                    // left out of the grid.
                    if (exDataColumn != null)
                    {
                        // The user's saved title and width override what CreateDataColumn chose.
                        exDataColumn.ColumnTitle = config.Name;
                        exDataColumn.Width = config.Width;
                        columns.Add(exDataColumn);
                    }

                    //判断是否为固定列
                    if (config.IsFixed)
                    {
                        // Counted even when the column itself failed to build, because this check
                        // sits outside the null test.
                        fixcolumnCount++;
                    }
                }
            }
            // Returns the built columns; the fixed count goes back through the out parameter.
            return columns;
        }

        /// <summary>
        /// 生成相应的DataGrid列
        /// </summary>
        private void CreateDataColumn(SqlColumn dbcolumn, out ExGridDataColumn column, out MSearchColumnType searchcolumn)
        {
            try
            {
                // The switch keys on the lowercased column name, so a column whose name differs
                // only in case takes the same branch.
                string columnName = dbcolumn.Name.ToLower();
                // Each branch builds a matching pair: the grid column with its header filter, and
                // the advanced-search descriptor with the same kind of filter (text, enum or
                // numeric).
                switch (columnName)
                {
                    // Status uses a text filter and the dynamic status template instead of a plain
                    // text cell.
                    case "planstatus":
                        column = new ExGridDataColumn(dbcolumn, true, true, new ExGridDataFilterText()) { TemplateType = ExTemplateType.动态模板状态 };
                        searchcolumn = new MSearchColumnType(dbcolumn, FilterEnum.文本搜索);
                        break;
                    case "planname":
                        DataTemplate dataTemplate = null;
                        // Resources belong to the control's thread, and InitAdvSearch reaches this
                        // method from ThreadPoolHelper.Work, so the lookup is marshalled. The
                        // template is used on the next statement, so the call must finish before
                        // it returns.
                        Prilarix.Control.InvokeHelper.Invoke(this, () =>
                        {
                            dataTemplate = (this.Resources["DataGridTemplateColumn_PlanName"] as DataGridTemplateColumn).CellTemplate;
                        }, "", 0);
                        column = new ExGridDataColumn(dbcolumn, dataTemplate, true, true, new ExGridDataFilterText());
                        searchcolumn = new MSearchColumnType(dbcolumn, FilterEnum.文本搜索);
                        break;
                    case "pause":
                        // Enum columns take their value list from EnumFilterManager, and the same
                        // list feeds the advanced-search condition so both filters offer the same
                        // choices.
                        column = new ExGridDataColumn(dbcolumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        searchcolumn = new MSearchColumnType(dbcolumn, FilterEnum.枚举条件, EnumFilterManager.Pause);
                        break;
                    case "campaigntype":
                        column = new ExGridDataColumn(dbcolumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.CampaignType));
                        searchcolumn = new MSearchColumnType(dbcolumn, FilterEnum.枚举条件, EnumFilterManager.CampaignType);
                        break;
                    case "hostingprojecttype":
                        // The header filter for this enum also gets GetHostingProjectColumnWhere,
                        // so selecting values builds a custom WHERE instead of the default enum
                        // match.
                        column = new ExGridDataColumn(dbcolumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.HostingProjectType, GetHostingProjectColumnWhere));
                        searchcolumn = new MSearchColumnType(dbcolumn, FilterEnum.枚举条件, EnumFilterManager.HostingProjectType);
                        break;
                    case "campaignstatus":
                        column = new ExGridDataColumn(dbcolumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.CampaignStatus));
                        searchcolumn = new MSearchColumnType(dbcolumn, FilterEnum.枚举条件, EnumFilterManager.CampaignStatus);
                        break;
                    // Unlike the default numeric branch, the header filter is given
                    // GetBudgetWhere, which also takes the budget schedule column into account.
                    case "daybudget":  //这里列的绑定属性和搜索实体属性不一致，需要特殊处理
                        var title = dbcolumn.Title;
                        column = new ExGridDataColumn(dbcolumn, title, true, true, new ExGridDataFilterDigit(GetBudgetWhere));
                        searchcolumn = new MSearchColumnType(dbcolumn, FilterEnum.数值条件, null, title);
                        break;
                    // Every column not named above becomes a numeric column with a digit filter,
                    // using the column's own title for both the grid and the search descriptor.
                    default:
                        title = dbcolumn.Title;
                        column = new ExGridDataColumn(dbcolumn, title, true, true, new ExGridDataFilterDigit());
                        searchcolumn = new MSearchColumnType(dbcolumn, FilterEnum.数值条件, null, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Both outputs are set to null so the out parameters are always assigned; callers
                // test for null to skip the column.
                column = null;
                searchcolumn = null;
                LogHelper._4.Error(7188.Description(), ex);
            }
        }

        /// <summary>
        /// 增加列类型为动态列预算列的筛选条件
        /// </summary>
        private WhereBuilder GetBudgetWhere(SqlColumn p, MSearchFilter f)
        {
            // Passes the filtered column, the plan's DayBudgetSchedule column and the filter to
            // FilterHelper, which builds the budget condition.
            return FilterHelper.GetBudgetWhere(p, SJ.Plan.DayBudgetSchedule, f);
        }

        /// <summary>
        /// 增加列类型为动态列托管项目的筛选条件
        /// </summary>
        private WhereBuilder GetHostingProjectColumnWhere(SqlColumn p, MSearchFilter f)
        {
            // Builds the condition through FilterHelper using the plan's HostingProjectId column
            // together with the filtered column.
            return FilterHelper.GetHostingProjectNameWhere(p, SJ.Plan.HostingProjectId, f);
        }

        /// <summary>
        /// 初始化高级筛选
        /// </summary>
        private void InitAdvSearch()
        {
            try
            {
                // The field is static, so each run replaces the list every PlanControl instance
                // hands to ModuleAdvSearch.
                AdvSearchColumn = new List<MSearchColumnType>();
                foreach (var keyValue in BPlan.AdvSearchColumn)
                {
                    // Reuses the same column factory as the grid so that advanced-search
                    // conditions match the header filters; the grid column built here is thrown
                    // away.
                    CreateDataColumn(keyValue.Value, out var _, out var searchcolumn);

                    // Columns whose factory call failed come back null and are left out of the
                    // advanced-search choices.
                    if (searchcolumn != null)
                    {
                        AdvSearchColumn.Add(searchcolumn);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure keeps whatever columns were added before the exception.
                LogHelper._4.Error(8458.Description(), ex);
            }
        }

        // The form 036 MainControl calls after a column setup is saved.
        internal void RefreshParentType() => ResetColumn();

        /// <summary>
        /// 当用户更改了表头的时候，触发的动作
        /// </summary>
        internal void ResetColumn()
        {
            try
            {
                //构造DataGrid表头
                var columns = GetDataGridColumns(out var fixcolumnCount);
                // Rebuilds the grid columns with the same cache but no sort argument, unlike the
                // first setup, then reloads data so the new columns are filled.
                JwDataGrid_Plan.ResetColumn(SearchCache, columns, null, fixcolumnCount);
                this.JwDataGrid_Plan.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(8400.Description(), ex);
            }
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        private void RefreshControl()
        {
            // Queued onto the control's dispatcher through BeginInvoke, so callers on any thread
            // can request a redraw; errors are logged inside the queued action.
            Prilarix.Control.InvokeHelper.BeginInvoke(this, () =>
            {
                try
                {
                    // Used after edit, status and budget popups, where the grid is redrawn rather
                    // than reloaded through ToRefreshData.
                    this.JwDataGrid_Plan.FreshChontrol();
                }
                catch (Exception ex)
                {
                    LogHelper._4.Error(8240.Description(), ex);
                }
            }, "");
        }

        /// <summary>
        /// 根据搜索条件加载数据
        /// </summary>
        public override void RefreshData()
        {
            // Triggers the grid's reload, which in turn calls GetGridSearchIndex and LoadGridData.
            this.JwDataGrid_Plan.ToRefreshData();
        }

        /// <summary>
        /// 生成节点索引集合
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetGridSearchIndex(ExGridDataCondition condition)
        {
            // Any exception makes the method return null instead of a partial list.
            try
            {
                List<SearchIndex> list = new List<SearchIndex>();
                // One index per selected tree account: each account maps to its own database
                // index.
                foreach (var account in SelectTreeItems)
                {
                    var indexs = new SearchIndex();
                    indexs.Index = DBKeyHelper.GetDBIndex(account.accId);
                    // An account with listed plan IDs is limited to those plans; an account with
                    // an empty or null list shows all of its plans.
                    if (!(account.Ids == null || account.Ids.Count == 0))
                    {
                        // Comparing the column with the ID array builds a filter on the listed
                        // plan IDs.
                        indexs.Where = (SJ.Plan.PlanId == account.Ids.ToArray());
                    }

                    // Without a plan-ID filter the grid's condition is used as is; otherwise it is
                    // ANDed on. For example, account 100 with IDs [5, 7] and a name search gives
                    // "PlanId in 5,7 AND name filter", while an account with no IDs gets only the
                    // name filter.
                    if (indexs.Where == null)
                    {
                        indexs.Where = condition.Where;
                    }
                    else
                    {
                        indexs.Where.And(condition.Where);
                    }

                    list.Add(indexs);
                    // Reports each index to DBKeyHelper with the plan report statistics table,
                    // once per selected account.
                    DBKeyHelper.ReportStatis(SJ.PlanReportStatis, indexs.Index);
                }
                // The sort is stored on the cache, not on the indexes, so LoadGridData reads it
                // from SearchCache.
                SearchCache.Sort = condition.Sort;
                return list.ToArray();
            }
            catch (Exception ex)
            {

                LogHelper._4.Error(8358.Description(), ex);
                // Null goes back to the grid, or straight into GetIndexs when the call comes from
                // LoadGridData.
                return null;
            }
        }

        /// <summary>
        /// 按表格条件加载数据
        /// </summary>
        private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition)
        {
            // Builds the indexes afresh on every load, so the current tree selection and sort are
            // always used; exceptions from GetIndexs are not caught here.
            IJwDataGridItem[] items = SearchCache.GetIndexs<PlanItem>(GetGridSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// 加载数据库数据
        /// </summary>
        private PlanItem[] LoadDataTable(SearchCache dt, SearchIndex[] indexs)
        {
            try
            {
                // Returns null instead of throwing when the cache read fails.
                return dt.GetIndexs<PlanItem>(indexs);
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(8066.Description(), ex);
                return null;
            }
        }

        /// <summary>
        /// 构造计划列表的查询命令
        /// </summary>
        private Command CommandHelper
        {
            get
            {
                // Selects every display column from the Plan table. Each read of the property
                // builds a new Command.
                var command = Prilarix.Data.V3.KuaiShou.Plan.Select(BPlan.DisplayColumn.Values.ToArray());

                // The inner joins drop plans that have no PlanList row or whose account is missing
                // from the Account table.
                command.InnerJoin(Prilarix.Data.V3.KuaiShou.PlanList, new ColumnPair(Prilarix.Data.V3.KuaiShou.Plan.PlanId, Prilarix.Data.V3.KuaiShou.PlanList.PlanId));
                command.InnerJoin(Prilarix.Data.V3.KuaiShou.Account, new ColumnPair(Prilarix.Data.V3.KuaiShou.PlanList.AccountId, Prilarix.Data.V3.KuaiShou.Account.AccountId));
                // A left join, so plans with no report statistics row still appear, with empty
                // statistic columns.
                command.LeftJoin(Prilarix.Data.V3.KuaiShou.PlanReportStatis, new ColumnPair(Prilarix.Data.V3.KuaiShou.PlanList.PlanId, Prilarix.Data.V3.KuaiShou.PlanReportStatis.PlanId));

                return command;
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid under a fixed sheet name, turning each raw cell into display
                // text through GetCellValue.
                ExportHelper.Export(JwDataGrid_Plan, "期数计划表", GetCellValue);
            }
            catch (Exception ex)
            {

                LogHelper._4.Error(6656.Description(), ex);
            }
        }

        /// <summary>
        /// 获取相应的数据值
        /// </summary>
        private object GetCellValue(DataReaderItem datarow, SqlColumn column)
        {
            // Every cell is read as a string; empty or null values are shown as "无" before any
            // column-specific handling.
            var oldValue = (string)datarow[column];
            if (oldValue == null || string.IsNullOrEmpty(oldValue))
            {
                return "无";
            }

            // Falls back to the alias when the column has no name, so computed columns can still
            // hit the switch.
            string name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = column.AsName;
            }

            switch (name)
            {
                //计划类型
                case "campaigntype":
                    {
                        // Unparsable text becomes 0, and any code missing from the name map is
                        // exported as "无".
                        var type = MyConvert.ToInt(oldValue, 0);
                        if (EnumFilterManager.CampaignTypeName.TryGetValue(type, out string value))
                            return value;
                        return "无";
                    }
                //投放状态
                case "campaignstatus":
                    {
                        var type = MyConvert.ToInt(oldValue, 0);
                        if (EnumFilterManager.CampaignStatusName.TryGetValue(type, out string value))
                            return value;
                        return "无";
                    }
                //暂停状态
                case "pause":
                    {
                        var type = MyConvert.ToInt(oldValue, 0);
                        if (EnumFilterManager.PutStatusName.TryGetValue(type, out string value))
                            return value;
                        return "无";
                    }
                //预算
                case "daybudget":
                    {
                        //预算计划
                        var planBudget = MyJson.Deserialize<long[]>((string)datarow[SJ.Plan.DayBudgetSchedule]);
                        // A non-empty schedule wins over the single day budget; the value shown is
                        // the entry for today.
                        if (planBudget != null && planBudget.Length > 0)
                        {
                            // DayOfWeek runs from Sunday = 0, so subtracting 1 makes Monday index
                            // 0. Sunday becomes -1 and is moved to 6; for example, Wednesday (3)
                            // reads index 2.
                            var idx = (int)DateTime.Now.DayOfWeek - 1; //0-6
                            if (idx == -1)
                                idx = 6;
                            var item = planBudget[idx];
                            // A zero entry means no daily limit and is shown as "不限".
                            if (item == 0)
                                return "不限";
                            // The "#" format prints the number with no decimals or grouping, for
                            // example 5000 as "5000".
                            return item.ToString("#");
                        }
                        else
                        {
                            if (oldValue == null)
                                return "无";

                            // Without a schedule the stored day budget is parsed as a double, with
                            // 0 both for unparsable text and for no limit.
                            var dayBudget = MyConvert.ToDouble(oldValue, 0);
                            if (dayBudget == 0)
                                return "不限";
                            else
                                return dayBudget.ToString("#");
                        }
                    }
                default:
                    {
                        // Columns whose title ends with "率" or whose name ends with "cpm" are
                        // shown as percentages; all other values are exported unchanged.
                        if (oldValue != null
                            && (column.Title.EndsWith("率")
                            || name.EndsWith("cpm")))
                        {
                            return DoubleText(oldValue);
                        }

                        return oldValue;
                    }
            }
        }

        /// <summary>
        /// 百分比显示
        /// </summary>
        private string DoubleText(object oldValue) => MyConvert.ToDouble(oldValue, 0).ToString("0.00") + "%";

        /// <summary>
        /// 新建计划按钮事件
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            // The click is tracked before the permission check, so it is counted even when the
            // user is then turned away.
            TrackingManager.ClickAsync(ETrackCode.快手期数操作, 1013000, "新建计划", "期数操作");
            try
            {
                // Leaves quietly when the edit permission is missing.
                if (!LimitHelper.IsHavePerm(EPermissionOper.编辑))
                    return;

                var control = new PlanCreateControl();
                control.Width = 500;

                var accountItems = new List<AccItem>();
                foreach (var item in SelectTreeItems)
                {
                    // Only tree accounts found in AppConfig.AccountList, matched by ID as text,
                    // are offered in the popup; unknown accounts are skipped.
                    var account = AppConfig.AccountList.Find(a => a.Aid == item.accId.ToString());
                    if (account != null)
                    {
                        accountItems.Add(account);
                    }
                }

                control.SetAccountItems(accountItems);
                // The submit handler does the actual creation; the popup only collects the input.
                control.ClickSubmit += Controls_ItemAdd_ClickSubmit;
                // The dialog's bool result decides whether the grid reloads.
                var result = ShellWindow.PopupShowDialog("新建计划", control, System.Windows.Window.GetWindow(this));
                if (result)
                {
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(3636.Description(), ex);
            }
        }

        private IResult Controls_ItemAdd_ClickSubmit(UserControlPopup.ButtonType button, object body)
        {
            var control = (PlanCreateControl)body;
            var itemAdd = control.Result.Data;
            // One counter shared by every account's Progress, so the progress values run 1, 2, 3
            // and so on across all created plans. For example, two accounts with 2 and 3 plans
            // produce values 1 to 5 in the order the progresses run.
            var idx = 1;

            // CommonHandlerV3 takes a supplier of per-account selections and a factory that turns
            // each selection into a Progress; here the supplier just returns the popup's data.
            var result = CommonV3Helper.CommonHandlerV3(() => itemAdd, item => CreatePlan(item, () => idx++), "创建计划");
            if (result.State == EResultState.成功)
            {
                // Asks the tree to reload each account that received plans; the empty ID list
                // marks the account as a whole.
                ThreadPoolHelper.Work(() => ReloadTreePlanEvent?.Invoke(itemAdd.Select(k => new SelectedIndex<long>(Platform.快手, k.accId, new List<long>(), 0)).ToList()), "");
                // On success the popup's own result is returned; on any other state, the handler's
                // result.
                return control.Result;
            }

            return result;
        }

        /// <summary>
        /// 创建计划
        /// </summary>
        private Progress CreatePlan(SelectedIndex<PlanEdit> item, Func<int> nextIndex)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // Each PlanEdit in the account's list is created with a separate call, so one
                // failure does not stop the next plan.
                foreach (var key in item.keys)
                {
                    // On failure, the log line uses the requested plan name, since the failed
                    // response may carry no Data.
                    var plan = Kuaishou.Plan.Add(item.accId, key);
                    // A failed create is logged under the requested plan name. On success the new
                    // plan is read back with Plan.List, so later reads can include it.
                    if (plan.Status != EStatus.成功)
                    {
                        sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", key.PlanName, $"{plan.Code}", $"{plan.Message}");
                    }
                    else
                    {
                        //刷新计划
                        Kuaishou.Plan.List(item.accId, new PlanList { Id = plan.Data.PlanId }, true);
                    }

                    // Advances the shared counter once per plan, whether its create succeeded or
                    // failed.
                    p.SetValue(nextIndex());
                }
                return ProgressState.完成;
            };
            return sp;
        }

        /// <summary>
        /// 计划托管
        /// </summary>
        private void Button_HostingProject_Click(object sender, RoutedEventArgs e)
        {
            // Unlike most buttons here, this handler has no tracking call and no try/catch.
            if (!LimitHelper.IsHavePerm(EPermissionOper.编辑))
            {
                return;
            }

            var accountItems = new List<AccItem>();
            foreach (var item in SelectTreeItems)
            {
                var account = AppConfig.AccountList.Find(a => a.Aid == item.accId.ToString());
                if (account != null)
                {
                    accountItems.Add(account);
                }
            }

            // At least one selected account must exist in AppConfig.AccountList before the hosting
            // popup opens.
            if (accountItems.Count <= 0)
            {
                NotifyHelper.Caption("请先选择相应的账户", "温馨提示");
                return;
            }
            var control = new HostingProjectCreateControl();
            control.Width = 900;
            control.MaxHeight = 700;
            control.ClickSubmit += Controls_ItemHostingProject_ClickSubmit;
            control.SetAccountItems(accountItems);
            // The submit handler runs the creation; a true result reloads the grid.
            var result = ShellWindow.PopupShowDialog("新建计划托管", control, System.Windows.Window.GetWindow(this));
            if (result)
            {
                this.RefreshData();
            }
        }

        private IResult Controls_ItemHostingProject_ClickSubmit(UserControlPopup.ButtonType button, object body)
        {
            var control = (HostingProjectCreateControl)body;
            var itemAdd = control.Result.Data;

            // Same pattern as plan creation: CommonHandlerV3 runs CreateHostingProject for each
            // account's list of HostingProjectInfo.
            var result = CommonV3Helper.CommonHandlerV3(() => itemAdd, item => CreateHostingProject(item), "新建托管");
            if (result.State == EResultState.成功)
            {
                ThreadPoolHelper.Work(() => ReloadTreePlanEvent?.Invoke(itemAdd.Select(k => new SelectedIndex<long>(Platform.快手, k.accId, new List<long>(), 0)).ToList()), "");
                return control.Result;
            }

            return result;
        }

        /// <summary>
        /// 创建计划托管
        /// </summary>
        private Progress CreateHostingProject(SelectedIndex<HostingProjectInfo> item)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var key in item.keys)
                {
                    // Set to false by any failed upload, which then skips creating this project
                    // but moves on to the next one.
                    var flag = true;
                    // Numbers the material groups from 1 in the error messages.
                    var index = 1;
                    foreach (var photo in key.PhotoList)
                    {
                        //视频批量上传
                        if (item.accId != photo.VideoAccountId)
                        {
                            // Video is uploaded only when it belongs to another account
                            // (VideoAccountId differs from the target). Material type 1 is sent as
                            // MASTER and any other type as OTHER.
                            var video = Kuaishou.Video.UploadVideo(item.accId, photo.CreativeMaterialType == 1 ? EUploadVideoType.MASTER : EUploadVideoType.OTHER, photo.VideoPath, photo.VideoName);
                            // The first failed upload breaks out of the photo loop, so later
                            // groups of this project are not uploaded.
                            if (video.Status != EStatus.成功)
                            {
                                LogHelper._4.Error($"快手上传视频，第【{index}】组上传视频发生错误，code【{video.Code}】，message【{video.Message}】");
                                sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", "", $"{video.Code}", $"上传第【{index}】组视频发生错误，{video.Message}");
                                flag = false;
                                break;
                            }
                            // Replaces the old photo ID in PhotoInfos with the ID the platform
                            // returned for this account, parsed as long with 0 on failure.
                            key.PhotoInfos.Find(s => s.PhotoId == photo.PhotoId).PhotoId = MyConvert.ToLong(video.Data.Id, 0);
                        }

                        // 当智能封面为false的时候才上传图片素材
                        if (photo.ImageToken != null)
                        {
                            // A cover image is uploaded only when smart cover is not on and the
                            // image belongs to another account; its size is checked before
                            // uploading.
                            if (!(key.SmartCover == true) && item.accId != photo.ImageAccountId)
                            {
                                ImageSizeHelper.ImageSizeCheck(photo.ImagePath);
                                //图片批量上传
                                var image = Kuaishou.Image.UploadImage(item.accId, EUploadImageType.MATERIAL, photo.ImagePath);
                                if (image.Status != EStatus.成功)
                                {
                                    LogHelper._4.Error($"快手上传视频，第【{index}】组上传图片发生错误，code【{image.Code}】，message【{image.Message}】");
                                    sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", "", $"{image.Code}", $"上传第【{index}】组图片发生错误，{image.Message}");
                                    flag = false;
                                    break;
                                }
                                // Swaps the old cover token in PhotoInfos for the uploaded image's
                                // ID.
                                key.PhotoInfos.Find(s => s.CoverImageToken == photo.ImageToken).CoverImageToken = image.Data.Id;
                            }
                        }
                        // Only reached when neither upload failed, so the number matches the group
                        // being worked on.
                        index++;
                    }

                    // Creation runs only when every upload for this project succeeded.
                    if (flag)
                    {
                        //创建计划
                        var hosting = Kuaishou.Hosting.Add(item.accId, key);
                        // A failed create is logged under the project name. A success with no Data
                        // does nothing further.
                        if (hosting.Status != EStatus.成功)
                        {
                            sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", key.ProjectName, $"{hosting.Code}", $"{hosting.Message}");
                        }
                        else if (hosting.Data != null)
                        {
                            // The create reply gives the project ID; Hosting.Detail is needed to
                            // learn the plan ID behind it.
                            var plan = Kuaishou.Hosting.Detail(item.accId, hosting.Data.ProjectId.Value);
                            //刷新计划
                            if (plan.Status == EStatus.成功 && plan.Data != null)
                            {
                                // Reads the plan back, stamps the hosting project's ID and name
                                // onto it, then reads its ad groups and creatives. Each step needs
                                // the plan ID found in the detail call.
                                Kuaishou.Plan.List(item.accId, new PlanList { Id = plan.Data.PlanId.Value }, true);
                                //增加计划托管ID，计划托管名称
                                Kuaishou.Plan.UpdateHostingProject(item.accId, new PlanInfo
                                {
                                    PlanId = plan.Data.PlanId,
                                    HostingProjectId = plan.Data.ProjectId,
                                    HostingProjectName = plan.Data.ProjectName,
                                });


                                // Reads the ad groups of the new plan; their IDs feed the creative
                                // reload below.
                                var group = Kuaishou.Group.List(item.accId, new GroupList { PlanId = plan.Data.PlanId.Value }, DataOperation.刷新子项);
                                //刷新广告创意
                                if (group.Status == EStatus.成功 && group.Datas != null && group.Datas.Length > 0)
                                {
                                    // Reloads the creatives of every group found, in one call.
                                    Kuaishou.Idea.List(item.accId, new ProgramIdeaList { Ids = group.Datas.Select(k => k.GroupId.Value).ToArray() });
                                }
                            }
                        }
                    }
                }
                return ProgressState.完成;
            };

            return sp;
        }

        /// <summary>
        /// 编辑计划或计划托管
        /// </summary>
        private void Button_CommonUse_Click(object sender, RoutedEventArgs e)
        {
            // Edit of one selected row: a row with a hosting project ID opens the hosting editor,
            // otherwise the plan editor.
            TrackingManager.ClickAsync(ETrackCode.快手期数操作, 1014000, "复制计划", "期数操作");
            try
            {
                if (!LimitHelper.IsHavePerm(EPermissionOper.编辑))
                    return;

                // GetSelectedKey returns null unless exactly one row is selected, so
                // multi-selection is rejected by the same message.
                var planIt = GetSelectedKey() as PlanItem;
                if (this.JwDataGrid_Plan.SelectedCount <= 0 || planIt == null)
                {
                    JwMessageBox.Show("请选择相应的计划");
                    return;
                }

                var accountItems = new List<AccItem>();
                // The account list holds at most the one row's account, or stays empty when it is
                // not in AppConfig.AccountList.
                var accItem = AppConfig.AccountList.Find(a => a.Aid == planIt.accountid.ToString());
                if (accItem != null)
                {
                    accountItems.Add(accItem);
                }

                if (planIt.hostingprojectid.HasValue)
                {
                    // The hosting project ID, not the plan ID, is passed on to Hosting.Detail
                    // through the method's second argument.
                    if (!TryGetHostingProjectModel(planIt.accountid, planIt.hostingprojectid.Value, out var hostingProject))
                    {
                        JwMessageBox.Show("获取计划托管发生异常");
                        return;
                    }

                    var title = "编辑计划托管";
                    var control = new HostingProjectEditControl();
                    control.Width = 900;
                    control.MaxHeight = 700;
                    control.ClickSubmit += HostingProjectEdit_ClickSubmit;
                    control.SetAccountItems(accountItems);
                    // The editor gets a single-account, single-project selection, which
                    // HostingProjectEdit_ClickSubmit later submits.
                    control.SetValue(new List<SelectedIndex<HostingProjectInfo>>
                        {new SelectedIndex<HostingProjectInfo>(Platform.快手, planIt.accountid, new List<HostingProjectInfo> {hostingProject})});
                    var result = ShellWindow.PopupShowDialog(title, control, Window.GetWindow(this));
                    if (result)
                    {
                        // Edits redraw the grid through RefreshControl rather than a full reload.
                        RefreshControl();
                    }
                }
                else
                {
                    // Loads the plan's current values from the platform; failure stops before the
                    // popup opens.
                    if (!TryGetPlanModel(planIt.accountid, planIt.planid, out var plan))
                    {
                        JwMessageBox.Show("获取计划信息异常");
                        return;
                    }

                    var item = new SelectedIndex<PlanEdit>(Platform.快手, planIt.accountid, new List<PlanEdit> { plan });
                    var title = "编辑计划";
                    var control = new PlanEditControl();
                    // The plan ID is kept in the name box's Tag alongside the current name.
                    control.JwTextBox_PlanName.Text = planIt.planname;
                    control.JwTextBox_PlanName.Tag = planIt.planid;
                    control.SetAccountItems(accountItems);
                    control.ClickSubmit += PlanEdit_ClickSubmit;
                    control.Width = 500;
                    control.SetValue(new List<SelectedIndex<PlanEdit>> { item });
                    var result = ShellWindow.PopupShowDialog(title, control, Window.GetWindow(this));
                    if (result)
                    {
                        RefreshControl();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(3644.Description(), ex);
            }
        }

        private IResult HostingProjectEdit_ClickSubmit(UserControlPopup.ButtonType button, UserControlPopup body)
        {
            // The popup data is a list of per-account SelectedIndex values that CommonHandlerV3
            // passes one by one to EditHostingProject.
            var control = (HostingProjectEditControl)body;
            var itemAdd = control.Result.Data;
            var result = CommonV3Helper.CommonHandlerV3(() => itemAdd, item => EditHostingProject(item), "编辑托管");
            if (result.State == EResultState.成功)
            {
                return control.Result;
            }

            return result;
        }

        private IResult PlanEdit_ClickSubmit(UserControlPopup.ButtonType button, UserControlPopup body)
        {
            // Returns null when the body is not a PlanEditControl, so no edit is run.
            if (!(body is PlanEditControl control))
                return null;

            var itemAddPlans = control.Result.Data;
            var result = CommonV3Helper.CommonHandlerV3(() => itemAddPlans, item => EditPlanV3(item), "修改计划");
            return result.State == EResultState.成功 ? control.Result : result;
        }

        /// <summary>
        /// 获取计划托管
        /// </summary>
        private bool TryGetHostingProjectModel(long accid, long planid, out HostingProjectInfo result)
        {
            result = null;
            try
            {
                // Any failed status or empty Data is logged with the serialized reply and reported
                // as false.
                var retHostInfo = Kuaishou.Hosting.Detail(accid, planid);
                if (retHostInfo.Status != EStatus.成功 || retHostInfo.Data == null)
                {
                    LogHelper._4.Error($"获取计划ID【{planid}】的托管，返回异常结果：{MyJson.SerializeObject(retHostInfo)}");
                    return false;
                }

                result = retHostInfo.Data;
                // The account ID is stamped onto the returned info.
                result.AccountId = accid;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(7860.Description(), ex);
                return false;
            }
        }

        /// <summary>
        /// 获取计划基本信息
        /// </summary>
        private bool TryGetPlanModel(long accountId, long planid, out PlanEdit result)
        {
            result = null;
            try
            {
                // Asks for the single plan by ID; only the first returned row is used.
                var program_idea = Kuaishou.Plan.List(accountId, new PlanList
                {
                    Id = planid,
                }, true);

                // Fails when the call reports an error or returns no rows, logging the serialized
                // reply.
                if (program_idea.Status != EStatus.成功 || program_idea.Datas == null || program_idea.Datas.Length == 0)
                {
                    LogHelper._4.Error($"获取计划ID【{planid}】的计划详情，返回异常结果：{MyJson.SerializeObject(program_idea)}");
                    return false;
                }

                var plan = program_idea.Datas[0];
                // AccountId falls back to the requested account when the reply has none. A null
                // PlanId or PlanType makes .Value throw, which the catch turns into false.
                result = new PlanEdit
                {
                    AccountId = plan.AccountId ?? accountId,
                    DayBudget = plan.DayBudget,
                    DayBudgetSchedule = plan.DayBudgetSchedule,
                    PlanId = plan.PlanId.Value,
                    PlanName = plan.PlanName,
                    PlanType = plan.PlanType.Value
                };
                return true;
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(7860.Description(), ex);
                return false;
            }
        }

        /// <summary>
        /// 修改计划
        /// </summary>
        private Progress EditPlanV3(SelectedIndex<PlanEdit> item)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // Only the first key of the account's list is sent, matching the editor, which is
                // filled with a single plan.
                var plan = Kuaishou.Plan.Edit(item.accId, item.keys[0]);
                if (plan.Status != EStatus.成功)
                {
                    // A failure is logged under the plan name; the run still ends in the completed
                    // state.
                    sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", item.keys[0].PlanName, $"{plan.Code}", $"{plan.Message}");
                }
                return ProgressState.完成;
            };

            return sp;
        }

        /// <summary>
        /// 编辑计划托管
        /// </summary>
        private Progress EditHostingProject(SelectedIndex<HostingProjectInfo> item)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // Uploads materials exactly as creation does, then edits the project only when
                // every upload of it succeeded.
                foreach (var key in item.keys)
                {
                    var flag = true;
                    var index = 1;
                    foreach (var photo in key.PhotoList)
                    {
                        //视频批量上传
                        if (item.accId != photo.VideoAccountId)
                        {
                            // As in creation, video from another account is uploaded to this
                            // account, and the returned ID replaces the old one in PhotoInfos.
                            var video = Kuaishou.Video.UploadVideo(item.accId, photo.CreativeMaterialType == 1 ? EUploadVideoType.MASTER : EUploadVideoType.OTHER, photo.VideoPath, photo.VideoName);
                            if (video.Status != EStatus.成功)
                            {
                                LogHelper._4.Error($"快手上传视频，第【{index}】组上传视频发生错误，code【{video.Code}】，message【{video.Message}】");
                                sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", "", $"{video.Code}", $"上传第【{index}】组视频发生错误，{video.Message}");
                                flag = false;
                                break;
                            }
                            key.PhotoInfos.Find(s => s.PhotoId == photo.PhotoId).PhotoId = MyConvert.ToLong(video.Data.Id, 0);
                        }

                        // 当智能封面为false的时候才上传图片素材
                        if (photo.ImageToken != null)
                        {
                            // A cover image is uploaded only when smart cover is off and the image
                            // belongs to another account.
                            if (!(key.SmartCover == true) && item.accId != photo.ImageAccountId)
                            {
                                ImageSizeHelper.ImageSizeCheck(photo.ImagePath);
                                //图片批量上传
                                var image = Kuaishou.Image.UploadImage(item.accId, EUploadImageType.MATERIAL, photo.ImagePath);
                                if (image.Status != EStatus.成功)
                                {
                                    LogHelper._4.Error($"快手上传视频，第【{index}】组上传图片发生错误，code【{image.Code}】，message【{image.Message}】");
                                    sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", "", $"{image.Code}", $"上传第【{index}】组图片发生错误，{image.Message}");
                                    flag = false;
                                    break;
                                }
                                key.PhotoInfos.Find(s => s.CoverImageToken == photo.ImageToken).CoverImageToken = image.Data.Id;
                            }
                        }
                        index++;
                    }

                    if (flag)
                    {
                        // On success the follow-up reads use the plan and project IDs already held
                        // in the edited info, so no detail call is made.
                        var hosting = Kuaishou.Hosting.Edit(item.accId, key);
                        if (hosting.Status != EStatus.成功)
                        {
                            sp.WriteLog(EPlatform.快手.ToDesc(),
                                        $"{item.accId}", key.ProjectName,
                                        $"{hosting.Code}", $"{hosting.Message}"
                                        );
                        }
                        else if (hosting.Data != null)
                        {
                            //刷新计划
                            Kuaishou.Plan.List(item.accId, new PlanList
                            {
                                Id = key.PlanId.Value
                            }, true);
                            //增加计划托管ID，计划托管名称
                            Kuaishou.Plan.UpdateHostingProject(item.accId, new PlanInfo
                            {
                                PlanId = key.PlanId,
                                HostingProjectId = key.ProjectId,
                                HostingProjectName = key.ProjectName,
                            });

                            // Reads the plan's ad groups; their IDs drive the creative reload
                            // below.
                            var group = Kuaishou.Group.List(item.accId, new GroupList { PlanId = key.PlanId.Value }, DataOperation.刷新子项);
                            //刷新广告创意
                            if (group.Status == EStatus.成功 && group.Datas != null && group.Datas.Length > 0)
                            {
                                Kuaishou.Idea.List(item.accId, new ProgramIdeaList { Ids = group.Datas.Select(k => k.GroupId.Value).ToArray() });
                            }
                        }
                    }
                }
                return ProgressState.完成;
            };
            return sp;
        }

        /// <summary>
        /// 双击可修改名称
        /// </summary>
        private void DataGridCell_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // ClickCount of 2 or more marks a double-click; single clicks do nothing.
            if (e.ClickCount >= 2)
            {
                // Only TextBlock senders are handled, since Tag and Text are read from it.
                if (!(sender is TextBlock txt))
                    return;

                ClickPlanNameEvent?.Invoke(new KeyValueItem
                {
                    Tag = txt.Tag,
                    Key = txt.Text
                });
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void Button_Copynum_Click(object sender, RoutedEventArgs e)
        {
            // Single-account copy, which needs the add permission rather than the edit permission.
            TrackingManager.ClickAsync(ETrackCode.快手期数操作, 1001000, 36710.Description(), 15916.Description());
            try
            {
                if (!LimitHelper.IsHavePerm(EPermissionOper.新增))
                    return;

                // Groups the selected rows by platform and account, one entry per account.
                List<SelectedIndex<long>> sourceItems = GetSelectedPlan();
                if (sourceItems == null || sourceItems.Count == 0)
                {
                    NotifyHelper.Caption("请选择相应的对象", "温馨提示");
                    return;
                }

                // This copy works on one account only, so a selection spanning two accounts is
                // refused.
                if (sourceItems.Count > 1)
                {
                    NotifyHelper.Caption("快手多推计划批量复制只支持单账户复制，已为您筛选出请先对相应的计划进行筛选", "温馨提示");
                    return;
                }

                var selectedKeys = this.JwDataGrid_Plan.GetSelectedKeys();
                // Counts selected rows that belong to a hosting project; a mix is refused first,
                // then any hosting row at all.
                var count = selectedKeys.Count(p => (p as PlanItem).hostingprojectid.HasValue);
                if (count > 0 && count < selectedKeys.Count)
                {
                    JwMessageBox.Show("计划托管不能和（广告）计划混合复制");
                    return;
                }

                if (count > 0)
                {
                    JwMessageBox.Show("计划托管不支持批量复制");
                    return;
                }

                //账户信息
                var accountName = string.Empty;
                // The account name is looked up by ID and Kuaishou platform; it stays empty when
                // no account matches.
                var accItem = AppConfig.AccountList.Find(a => a.Aid == sourceItems[0].accId.ToString() && a.Plat == EPlatform.快手);
                if (accItem != null)
                {
                    accountName = accItem.AName;
                }

                //复制容器
                ModuleCopy moduleCopy = new ModuleCopy()
                {
                    Width = 960,
                    MinHeight = 700,
                    MaxHeight = 700,
                };

                // Moves the copy-count label and number box into their panel, and that panel into
                // the popup's bottom-left area.
                moduleCopy.StarkPanel_CopyNum.Children.Add(moduleCopy.JwTextBlock_CopyNum);
                moduleCopy.StarkPanel_CopyNum.Children.Add(moduleCopy.JwTextBoxNumberInteger_CopyNum);

                moduleCopy.SetBottomLeftControl(moduleCopy.StarkPanel_CopyNum);
                // The popup gets the source account and the selected plan IDs of that account.
                moduleCopy.SetValue(new MAccountCopyItem
                {
                    AccountId = sourceItems[0].accId,
                    AccountName = accountName,
                    PlanIds = sourceItems[0].keys
                });
                // The dialog's return value is ignored; whether anything was copied is read from
                // IsFresh afterwards.
                ShellWindow.PopupShowDialog("计划批量复制", moduleCopy, Window.GetWindow(this));

                if (moduleCopy.IsFresh)
                {
                    // The tree reload is queued and the grid reloads only when the copy popup
                    // reports a change.
                    ThreadPoolHelper.Work(() => ReloadTreePlanEvent?.Invoke(sourceItems), "");
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(6464.Description(), ex);
            }
        }

        /// <summary>
        /// 批量复制
        /// </summary>
        private void Button_CopyNumMore_Click(object sender, RoutedEventArgs e)
        {
            // Copies each selected plan a chosen number of times; the same hosting-project checks
            // as single-account copy apply first.
            TrackingManager.ClickAsync(ETrackCode.快手期数操作, 1001000, 36710.Description(), "复制计划");
            try
            {
                if (!LimitHelper.IsHavePerm(EPermissionOper.新增))
                    return;

                List<SelectedIndex<long>> sourceItems = GetSelectedPlan();
                if (sourceItems == null || sourceItems.Count == 0)
                {
                    NotifyHelper.Caption("请选择相应的对象", "温馨提示");
                    return;
                }

                var selectedKeys = this.JwDataGrid_Plan.GetSelectedKeys();
                // A non-null nullable here is the same test as HasValue in the other handlers.
                var count = selectedKeys.Count((p) => { return (p as PlanItem).hostingprojectid != null; });
                if (count > 0 && count < selectedKeys.Count)
                {
                    Prilarix.Control.JwMessageBox.Show("计划托管不能和（广告）计划混合复制");
                    return;
                }

                if (count > 0)
                {
                    JwMessageBox.Show("计划托管不支持批量复制");
                    return;
                }

                var control = new ModuleCopyNumPlan();
                // The popup shows how many rows are selected.
                control.SetShow(this.JwDataGrid_Plan.SelectedCount);
                control.ClickSubmit += Controls_ClickSubmit;
                var result = ShellWindow.PopupShowDialog("计划批量复制", control, Window.GetWindow(this));
                if (result)
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(3156.Description(), ex);
            }
        }

        private IResult Controls_ClickSubmit(UserControlPopup.ButtonType button, object body)
        {
            TrackingManager.ClickAsync(ETrackCode.快手期数操作, 1001001, "确定", "复制计划");
            var control = (ModuleCopyNumPlan)body;
            var copyValue = control.Result.Data;
            // This overload's factory takes an account ID and one plan ID, so each selected plan
            // gets its own copy run with the number from the popup.
            var result = CommonV3Helper.CommonHandlerV3(GetSelectedPlan,
                                                        (accId, item) => CopyPlanV3(accId, item, copyValue.Num),
                                                       "批量复制", true);

            // The tree reload is queued after every submit, whatever state the copy ended in.
            ThreadPoolHelper.Work(() => ReloadTreePlanEvent?.Invoke(GetSelectedPlan()), "");

            if (result.State == EResultState.成功)
            {
                return control.Result;
            }
            return result;
        }

        /// <summary>
        /// 计划复制
        /// </summary>
        private Progress CopyPlanV3(long accId, long item, int num)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // EasyCopyHelper receives the Progress itself so that it can write its own log
                // entries; the run always reports completion.
                EasyCopyHelper.PlanCopy(accId, item, num, sp);
                return ProgressState.完成;
            };
            return sp;
        }

        /// <summary>
        /// 批量修改计划名称
        /// </summary>
        private void Button_BatchName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!LimitHelper.IsHavePerm(EPermissionOper.编辑))
                    return;

                // Rename needs at least one selected row, and like copy it refuses any selection
                // that contains hosting projects.
                var selectedKeys = this.JwDataGrid_Plan.GetSelectedKeys();
                if (selectedKeys == null || selectedKeys.Count == 0)
                {
                    JwMessageBox.Show("请选择相应的计划");
                    return;
                }

                var count = selectedKeys.Count(p => (p as PlanItem).hostingprojectid.HasValue);
                if (count > 0 && count < selectedKeys.Count)
                {
                    JwMessageBox.Show(36386.Description());
                    return;
                }

                if (count > 0)
                {
                    JwMessageBox.Show(36874.Description());
                    return;
                }

                var planItems = selectedKeys.Select(k => k as PlanItem).ToList();
                // The selected row count is passed to the rename popup.
                var control = new ModuleBatchName(false, 36908.Description(), planItems.Count, 100, 0, true);
                control.ClickSubmit += Controls_BatchNameClickSubmit;
                // The dialog result is not checked: the tree reload and redraw below run after the
                // popup closes, even when it was cancelled.
                ShellWindow.PopupShowDialog(36920.Description(), control, Window.GetWindow(this));

                var selectedPlans = GetSelectedPlan();
                // Raised directly here, unlike the create and copy paths, which queue it on
                // ThreadPoolHelper.Work.
                ReloadTreePlanEvent?.Invoke(selectedPlans);
                RefreshControl();
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(36940.Description(), ex);
            }
        }

        private IResult Controls_BatchNameClickSubmit(UserControlPopup.ButtonType button, UserControlPopup body)
        {
            var control = (ModuleBatchName)body;
            var batchName = control.Result.Data;
            // The selection is read again at submit time, so rows changed while the popup was open
            // are what gets renamed.
            var planItems = this.JwDataGrid_Plan.GetSelectedKeys()?.Select(k => k as PlanItem).ToList();
            try
            {
                // Each entry holds the plan ID, the current name and the row itself.
                var names = planItems.Select(p => new KeyValueItem(p.planid, p.planname, p)).ToArray();
                for (int i = 0; i < names.Length; i++)
                {
                    // Rows whose plan ID does not parse to a positive number keep their current
                    // name.
                    if (MyConvert.ToLong(names[i].Key, 0) > 0)
                    {
                        // Type 2 runs a find-and-replace on the current name; type 0 gives every
                        // plan the first entry of Names; any other type takes Names by position.
                        // For example, type 1 with Names ["A", "B"] renames the first row "A" and
                        // the second "B".
                        names[i].Value = batchName.Type == 2
                            ? WordEditHelper.GetWordEditRegex(batchName.FindString, batchName.IsCaps).Replace(names[i].Value, batchName.ReplaceString)
                            : batchName.Names[batchName.Type == 0 ? 0 : i];
                    }
                }

                // Groups the renamed entries by account so each account's calls run under one
                // selection.
                var tdic = new Dictionary<long, List<KeyValueItem>>();
                foreach (var kv in names)
                {
                    var planItem = kv.Tag as PlanItem;
                    if (!tdic.TryGetValue(planItem.accountid, out var list))
                    {
                        tdic[planItem.accountid] = new List<KeyValueItem> { kv };
                    }
                    else
                    {
                        list.Add(kv);
                    }
                }

                // EditPlanNames returns one Progress per plan, so each rename is tracked on its
                // own.
                var result = CommonV3Helper.CommonHandlerV3(() => tdic.Select(k => new SelectedIndex<KeyValueItem>(Platform.快手, k.Key, k.Value, 0)).ToList(),
                                                            item => EditPlanNames(item),
                                                            4650.Description());
                return result.State == EResultState.成功 ? control.Result : result;
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(36996.Description(), ex);
                // An exception while preparing the names fails the popup's result instead of
                // closing it as successful.
                return control.Result.Fail(37042.Description());
            }
        }

        /// <summary>
        /// 修改计划名称，每个计划一个进度
        /// </summary>
        private List<IProgress> EditPlanNames(SelectedIndex<KeyValueItem> item)
        {
            var progresses = new List<IProgress>();
            // Since C# 5 each foreach iteration has its own kv, so every Progress closure renames
            // its own plan.
            foreach (var kv in item.keys)
            {
                var sp = new Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    // Only the account, plan ID and new name are sent; other plan fields are left
                    // out of the edit.
                    var edit = Kuaishou.Plan.Edit(item.accId, new PlanEdit
                    {
                        AccountId = item.accId,
                        PlanId = MyConvert.ToLong(kv.Key, 0),
                        PlanName = kv.Value
                    });

                    if (edit.Status != EStatus.成功)
                    {
                        // Each failure entry of the reply is logged under the plan ID.
                        foreach (var fail in edit.Fails)
                        {
                            sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", kv.Key, $"{fail.Code}", $"{fail.Message}");
                        }
                    }
                    return ProgressState.完成;
                };
                progresses.Add(sp);
            }
            return progresses;
        }

        /// <summary>
        /// 计划删除（支持批量删除）
        /// </summary>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!LimitHelper.IsHavePerm(EPermissionOper.编辑))
                    return;

                // Delete needs a selection of 1 to 20 rows, and the rows must be all hosting
                // projects or all plans.
                if (this.JwDataGrid_Plan.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择相应的计划");
                    return;
                }

                if (this.JwDataGrid_Plan.SelectedCount > 20)
                {
                    JwMessageBox.Show("由于平台限制，单次删除计划数最大限制为20条");
                    return;
                }

                var selectedKeys = this.JwDataGrid_Plan.GetSelectedKeys();
                var count = selectedKeys.Count(p => (p as PlanItem).hostingprojectid.HasValue);
                if (count > 0 && count < selectedKeys.Count)
                {
                    JwMessageBox.Show("计划托管不能和（广告）计划混合删除");
                    return;
                }

                // The confirm box states how many rows will go; nothing runs unless the user picks
                // OK.
                if (JwMessageBox.Show("确定要删除" + this.JwDataGrid_Plan.SelectedCount + "条记录？\n删除后无法恢复！", "温馨提示", JwMessageBoxButton.OKCancel) ==
                    MessageBoxResult.OK)
                {
                    // Tracked only after the user confirms.
                    TrackingManager.ClickAsync(ETrackCode.快手期数操作, 1008000, "确认删除", "期数操作");
                    // A positive count here means every selected row is a hosting project, because
                    // mixed selections were refused above.
                    if (count > 0)
                    {
                        // Hosting projects are deleted by passing the project IDs of the selected
                        // rows of this account together with this account's plan IDs.
                        CommonV3Helper.CommonHandlerV3(GetSelectedPlan, item => DeleteHostingProject(item, selectedKeys), "删除推广");
                    }
                    else
                    {
                        // Plain plans are deleted by setting their put status to the delete value.
                        CommonV3Helper.CommonHandlerV3(GetSelectedPlan, DeletePlan, "删除推广");
                    }
                    // The grid reload and the queued tree reload run after both handler paths.
                    RefreshData();
                    ThreadPoolHelper.Work(() => ReloadTreePlanEvent?.Invoke(GetSelectedPlan()), "");
                }
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(4344.Description(), ex);
            }
        }

        /// <summary>
        /// 删除计划托管
        /// </summary>
        private Progress DeleteHostingProject(SelectedIndex<long> item, List<SearchKey> selectedKeys)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // For example, with rows from account 1 under projects 10 and 11 and a row from
                // account 2 under project 20, the account 1 call sends projects [10, 11] with
                // account 1's plan IDs.
                var del = Kuaishou.Hosting.Delete(item.accId, new HostingProjectDelete
                {
                    ProjectIds = selectedKeys.Select(k => k as PlanItem).Where(n => n.accountid == item.accId).Select(n => n.hostingprojectid.Value).ToArray(),
                    PlanIds = item.keys.ToArray()
                });
                if (del.Status != EStatus.成功)
                {
                    foreach (var fail in del.Fails)
                    {
                        // GetItem maps each failure back to one of the account's plan IDs for the
                        // log.
                        sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", fail.GetItem(item.keys).ToString(), $"{fail.Code}", $"{fail.Message}");
                    }
                }
                return ProgressState.完成;
            };
            return sp;
        }

        /// <summary>
        /// 删除计划
        /// </summary>
        private Progress DeletePlan(SelectedIndex<long> item)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // Deletion goes through the put-status call with the delete value, covering all of
                // the account's selected plans in one request.
                var del = Kuaishou.Plan.EditPutStatus(item.accId, item.keys.ToArray(), EPutStatus.删除);
                if (del.Status != EStatus.成功)
                {
                    foreach (var fail in del.Fails)
                    {
                        sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", fail.GetItem(item.keys).ToString(), $"{fail.Code}", $"{fail.Message}");
                    }
                }
                return ProgressState.完成;
            };
            return sp;
        }

        /// <summary>
        /// 开启或暂停计划
        /// </summary>
        private void Button_Status_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!LimitHelper.IsHavePerm(EPermissionOper.编辑))
                    return;

                if (this.JwDataGrid_Plan.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择相应的计划");
                    return;
                }

                // The same 1 to 20 row limit as delete applies to status changes.
                if (this.JwDataGrid_Plan.SelectedCount > 20)
                {
                    JwMessageBox.Show("由于平台限制，单次删除计划数最大限制为20条");
                    return;
                }

                var selectedKeys = this.JwDataGrid_Plan.GetSelectedKeys();
                var count = selectedKeys.Count(p => (p as PlanItem).hostingprojectid.HasValue);
                if (count > 0 && count < selectedKeys.Count)
                {
                    JwMessageBox.Show("计划托管不能和（广告）计划混合开启暂停");
                    return;
                }

                var title = "开启/暂停";
                // The pause flag comes from the row only when exactly one is selected; for several
                // rows it is false.
                var pm = GetSelectedKey() as PlanItem;
                var tag = pm != null && pm.vpause;
                var control = new ModulePause();
                // The popup carries the hosting-project flag to the submit handler, which picks
                // the API from it.
                if (count > 0)
                {
                    control.IsHostingProject = true;
                }
                control.ClickSubmit += Controls_StatusClickSubmit;
                control.SetShow(tag, this.JwDataGrid_Plan.SelectedCount, "期数操作");

                var result = ShellWindow.PopupShowDialog(title, control, Window.GetWindow(this));
                if (result)
                {
                    // Tracked and redrawn only when the popup returns true.
                    TrackingManager.ClickAsync(ETrackCode.快手期数操作, 1003000, "确定", "开启暂停");
                    RefreshControl();
                }
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(3620.Description(), ex);
            }
        }

        /// <summary>
        /// 设置开启或暂停的值
        /// </summary>
        private IResult Controls_StatusClickSubmit(UserControlPopup.ButtonType button, object body)
        {
            var control = (ModulePause)body;
            var value = control.Result.Data;
            // The selection is read once, before any account runs, and every account's Progress
            // filters this same list.
            var selectedKeys = this.JwDataGrid_Plan.GetSelectedKeys();
            // Chooses between the hosting-project and plan status calls by the mode stored on the
            // popup.
            if (control.IsHostingProject)
            {
                var result = CommonV3Helper.CommonHandlerV3(GetSelectedPlan,
                                                             item => UpdateHostingProjectStatus(item, value, selectedKeys),
                                                            "开启暂停");
                return result.State == EResultState.成功 ? control.Result : result;
            }
            else
            {
                var result = CommonV3Helper.CommonHandlerV3(GetSelectedPlan,
                                                            item => UpdateV3(item, value),
                                                           "开启暂停");
                return result.State == EResultState.成功 ? control.Result : result;
            }
        }

        /// <summary>
        /// 修改计划托管状态
        /// </summary>
        private Progress UpdateHostingProjectStatus(SelectedIndex<long> item, EPutStatus value, List<SearchKey> selectedKeys)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // As with delete, only the project IDs of this account's selected rows are sent
                // with each account's call.
                var status = Kuaishou.Hosting.EditPutStatus(item.accId, selectedKeys.Select(k => k as PlanItem).Where(n => n.accountid == item.accId).Select(n => n.hostingprojectid.Value).ToArray(), item.keys.ToArray(), value);
                // Failures are logged per plan; only a fully successful reply raises
                // RefreshPlanStatusEvent for the account.
                if (status.Status != EStatus.成功)
                {
                    foreach (var fail in status.Fails)
                    {
                        sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", fail.GetItem(item.keys).ToString(), $"{fail.Code}", $"{fail.Message}");
                    }
                }
                else
                {
                    RefreshPlanStatusEvent?.Invoke(item, value == EPutStatus.暂停);
                }
                return ProgressState.完成;
            };

            return sp;
        }

        /// <summary>
        /// 修改计划广告状态
        /// </summary>
        private Progress UpdateV3(SelectedIndex<long> item, EPutStatus value)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // Sends all of the account's selected plans in one status call.
                var status = Kuaishou.Plan.EditPutStatus(item.accId, item.keys.ToArray(), value);
                if (status.Status != EStatus.成功)
                {
                    foreach (var fail in status.Fails)
                    {
                        sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", fail.GetItem(item.keys).ToString(), $"{fail.Code}", $"{fail.Message}");
                    }
                }
                else
                {
                    // On success the status event is raised first, then each plan is read back one
                    // by one so its new status can be picked up.
                    RefreshPlanStatusEvent?.Invoke(item, value == EPutStatus.暂停);

                    //刷新计划
                    foreach (var key in item.keys)
                    {
                        Kuaishou.Plan.List(item.accId, new PlanList { Id = key }, true);
                    }
                }
                return ProgressState.完成;
            };

            return sp;

        }

        /// <summary>
        /// 计划预算设置
        /// </summary>
        private void Button_Budget_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!LimitHelper.IsHavePerm(EPermissionOper.编辑))
                    return;

                if (this.JwDataGrid_Plan.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择相应的计划");
                    return;
                }

                var selectedKeys = this.JwDataGrid_Plan.GetSelectedKeys();
                var count = selectedKeys.Count(p => (p as PlanItem).hostingprojectid.HasValue);
                if (count > 0 && count < selectedKeys.Count)
                {
                    JwMessageBox.Show("计划托管不能和（广告）计划混合设置预算");
                    return;
                }

                // Budget edit is refused for any hosting project row, whether mixed or not.
                if (count > 0)
                {
                    JwMessageBox.Show("由于平台限制，计划托管不支持预算修改");
                    return;
                }

                var title = "预算设置";
                var planIt = GetSelectedKey() as PlanItem;

                var control = new ModuleBudget { Width = 420, Height = 156 };
                control.Scene = "期数操作";
                // The popup is pre-filled with the row's budget and schedule only when exactly one
                // row is selected.
                if (planIt != null)
                {
                    var val = new MBudget
                    {
                        DayBudget = planIt.vbudget,
                        DayBudgetSchedule = planIt.budgetSchedule
                    };

                    control.SetValue(val);
                }
                control.ClickSubmit += Controls_BudgetClickSubmit;
                // The popup is told how many rows the budget will apply to.
                control.SetShow(this.JwDataGrid_Plan.SelectedCount);
                var result = ShellWindow.PopupShowDialog(title, control, Window.GetWindow(this));
                if (result)
                {
                    TrackingManager.ClickAsync(ETrackCode.快手期数操作, 1002000, "预算设置", "期数操作");
                    RefreshControl();
                }
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(5472.Description(), ex);
            }
        }

        /// <summary>
        /// 编辑预算
        /// </summary>
        private IResult Controls_BudgetClickSubmit(UserControlPopup.ButtonType button, object body)
        {
            var control = (ModuleBudget)body;
            var model = control.Result.Data;
            // Calls the MBudget overload of UpdateV3, not the put-status one.
            var result = CommonV3Helper.CommonHandlerV3(GetSelectedPlan, item => UpdateV3(item, model), "编辑预算");
            return result.State == EResultState.成功 ? control.Result : result;
        }

        private Progress UpdateV3(SelectedIndex<long> item, MBudget model)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                // Each plan gets its own edit call carrying both the day budget and the schedule
                // from the popup, and each failure is logged under the plan ID.
                foreach (var key in item.keys)
                {
                    var edit = Kuaishou.Plan.Edit(item.accId, new PlanEdit
                    {
                        AccountId = item.accId,
                        PlanId = key,
                        DayBudget = model.DayBudget,
                        DayBudgetSchedule = model.DayBudgetSchedule
                    });

                    if (edit.Status != EStatus.成功)
                    {
                        sp.WriteLog(EPlatform.快手.ToDesc(), $"{item.accId}", $"{key}", $"{edit.Code}", $"{edit.Message}");
                    }
                }
                return ProgressState.完成;
            };
            return sp;
        }

        private List<SelectedIndex<long>> GetSelectedPlan()
        {
            // On an exception the list built so far is returned, possibly empty, instead of
            // throwing.
            var result = new List<SelectedIndex<long>>();
            try
            {
                // Flattens the platform and account map into one SelectedIndex per account,
                // holding that account's plan IDs.
                var dic = GetSelectedPlanDic(this.JwDataGrid_Plan.GetSelectedKeys());
                foreach (var item in dic)
                {
                    foreach (var value in item.Value)
                    {
                        result.Add(new SelectedIndex<long>(item.Key, value.Key, value.Value, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(6152.Description(), ex);
            }
            return result;
        }

        private Dictionary<int, Dictionary<long, List<long>>> GetSelectedPlanDic(List<SearchKey> keys)
        {
            var result = new Dictionary<int, Dictionary<long, List<long>>>();
            // An empty selection returns an empty map at once.
            var dbkeys = keys.ToArray();
            if (dbkeys == null || dbkeys.Length == 0)
                return result;

            foreach (var key in dbkeys)
            {
                // The platform and account come from each key's database index; the plan ID is the
                // first key part, parsed as long with 0 on failure.
                var Plat = key.DBIndex.Plat;
                var accId = key.DBIndex.ID;
                var planId = MyConvert.ToLong((string)key.Key[0], 0);
                // Builds the nested buckets as needed. For example, plans "5" and "6" of account 7
                // and plan "9" of account 8 on one platform give {platform: {7: [5, 6], 8: [9]}}.
                // Duplicates are kept.
                if (!result.ContainsKey(Plat))
                {
                    result[Plat] = new Dictionary<long, List<long>>();
                }
                if (!result[Plat].ContainsKey(accId))
                {
                    result[Plat][accId] = new List<long>();
                }
                result[Plat][accId].Add(planId);
            }
            return result;
        }

        private SearchKey GetSelectedKey()
        {
            // Returns the only selected key, or null when none or more than one row is selected.
            var key = JwDataGrid_Plan.GetSelectedKeys();
            if (key == null || key.Count != 1)
                return null;

            return key[0];
        }

        /// <summary>
        /// 列头改变
        /// </summary>
        private void JwDataGrid_Plan_ColumnHeaderChanged()
        {
            //埋点上报
            JwDataGridColumnHeaderEventHelper.日数据ColumnHeaderChanged(ColumnConfigEnum.计划, JwDataGrid_Plan.Columns);
        }

        /// <summary>
        /// 埋点：快手日数据，文案搜索按钮点击
        /// </summary>
        private void JwDataGrid_Plan_TrackingTextSearchEvent(object sender)
        {
            // Tracks use of the grid's text search under a fixed event code.
            TrackingManager.ClickAsync(ETrackCode.快手日数据操作, 2001000, "文案搜索", "期数操作");
        }

        /// <summary>
        /// 埋点：快手日数据，列表排序按钮点击
        /// </summary>
        private void JwDataGrid_Plan_TrackingSortChangedEvent(object sender)
        {
            // The sort column name is added to the tracking label when the sender is a
            // JwDataGridColumnSort; otherwise the label ends in an empty name.
            var columnName = string.Empty;
            if (sender is JwDataGridColumnSort jwDataGridColumnSort)
            {
                columnName = jwDataGridColumnSort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.快手日数据操作, 2003000, "日期数据-排序-" + columnName, "期数操作");
        }

        /// <summary>
        /// 埋点：快手日数据，列表筛选按钮点击
        /// </summary>
        private void JwDataGrid_Plan_TrackingFilterEvent(object sender)
        {
            // Only header filters raised by an ExGridDataColumn are tracked, labelled with that
            // column's name.
            if (sender is ExGridDataColumn exGridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.快手日数据操作, 2002000, "筛选" + exGridDataColumn.ColumnName, "期数操作");
            }
        }

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            // The template comes from the clicked item's Border Tag; any other sender or tag is
            // ignored.
            if (sender is Border border)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (templateItem == null)
                return;

            var where = GetAdvSearchWhere(templateItem.Conditions);
            // A template that yields no conditions leaves the grid's filter and data unchanged.
            if (where.WhereCount > 0)
            {
                // Sets the template's WHERE as the grid's custom filter, labelled with the
                // template name, then reloads.
                JwDataGrid_Plan.SetFilterCustomWhere(SearchColumnFilter.ColumnName, templateItem.TemplateName, where);
                RefreshData();
            }
        }

        /// <summary>
        /// 获取高级筛选条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Returns an empty builder for a null or empty condition list; callers check
            // WhereCount.
            var where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;

            foreach (var item in conditions)
            {
                var itemWhere = new WhereBuilder();
                // Columns are matched by reference: the day budget and hosting-project name
                // columns reuse the grid's custom builders, and every other column goes through
                // AdvSearchManager.FilterValue.
                switch (item.Column)
                {
                    case var _ when ReferenceEquals(item.Column, SJ.Plan.DayBudget):
                        itemWhere = GetBudgetWhere((SqlColumn)item.Column, new MSearchFilter { FilterItem = item.Filter });
                        break;
                    case var _ when ReferenceEquals(item.Column, SJ.Plan.HostingProjectName):
                        itemWhere = GetHostingProjectColumnWhere((SqlColumn)item.Column, new MSearchFilter { FilterItem = item.Filter });
                        break;
                    default:
                        itemWhere = AdvSearchManager.FilterValue(item.Column, item.Filter);
                        break;
                }

                // Conditions that produce no WHERE clause are skipped; the others are ANDed
                // together.
                if (itemWhere.WhereCount > 0)
                {
                    where.And(itemWhere);
                }
            }
            return where;
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template comes from the clicked button's Tag; any other sender or a missing
                // template ends the handler.
                MAdvSearchTemplateItem templateItem;
                if (sender is Button button)
                {
                    templateItem = button.Tag as MAdvSearchTemplateItem;
                    if (templateItem == null)
                        return;
                }
                else
                {
                    return;
                }

                // The editor gets the shared advanced-search columns and calls
                // AdvSearchSavedAction when the template is saved.
                var control = new ModuleAdvSearch();
                control.IniAdvSearch(adv_id, AdvSearchColumn, AdvSearchSavedAction, templateItem);
                ShellWindow.PopupShowDialog("编辑高级筛选", control, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(adv_id + 4838.Description(), ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem templateItem;
                if (sender is Button button)
                {
                    templateItem = button.Tag as MAdvSearchTemplateItem;
                    if (templateItem == null)
                        return;
                }
                else
                {
                    return;
                }

                // Deletion needs a Yes in the confirm box.
                if (JwMessageBox.Show("确定要删除模板【" + templateItem.TemplateName + "】吗？\n删除后无法恢复！", "温馨提示", JwMessageBoxButton.YesNo) ==
                    MessageBoxResult.Yes)
                {
                    //删除
                    var templates = AdvSearchManager.GetSearchTemplates(adv_id, User.UserId, SJ.DataBase);

                    MAdvSearchTemplateItem delItem = null;
                    foreach (var item in templates)
                    {
                        if (templateItem.UUID == item.UUID)
                        {
                            delItem = item;
                            break;
                        }
                    }

                    if (delItem != null)
                    {
                        templates.Remove(delItem);
                    }
                    // The list is saved even when no match was found, then the combo box is
                    // reloaded.
                    AdvSearchManager.SaveTemplates(adv_id, User.UserId, templates);
                    RefreshAdvSearchTemplate();
                }
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(adv_id + 4823.Description(), ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var control = new ModuleAdvSearch();
                // A null template opens the editor for a new template.
                control.IniAdvSearch(adv_id, AdvSearchColumn, AdvSearchSavedAction, null);
                ShellWindow.PopupShowDialog("编辑高级筛选", control, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper._4.Error(adv_id + 4842.Description(), ex);
            }
        }


        private void AdvSearchSavedAction(MAdvSearchTemplateItem templateItem)
        {
            // The template list is reloaded first, whether or not a template came back.
            RefreshAdvSearchTemplate();

            // Without a returned template, no filter is applied.
            if (templateItem == null)
                return;

            var where = GetAdvSearchWhere(templateItem.Conditions);
            // Unlike the item click, the WHERE is applied even when it has no conditions.
            JwDataGrid_Plan.SetFilterCustomWhere(SearchColumnFilter.ColumnName, templateItem.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 刷新高级筛选模板选项
        /// </summary>
        private void RefreshAdvSearchTemplate()
        {
            // Templates are read inside ThreadPoolHelper.Work and the combo box is set through the
            // dispatcher, since ItemsSource must be assigned on the control's thread.
            ThreadPoolHelper.Work(
                () =>
                {
                    var templates = AdvSearchManager.GetSearchTemplates(adv_id, User.UserId, SJ.DataBase);
                    // The latest finished load wins, because each refresh replaces ItemsSource
                    // with its own list.
                    Prilarix.Control.InvokeHelper.BeginInvoke(this, () => JwComboBoxSearch_AdvSearch.ItemsSource = templates, "");
                }, "");
        }
    }
}
