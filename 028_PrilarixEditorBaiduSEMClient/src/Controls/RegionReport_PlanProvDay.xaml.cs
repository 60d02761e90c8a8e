/*
 * Shows a per-day, per-prov report grid read through a SearchCache, and lets the user save, edit,
 * delete and apply compound-query templates. The constructor builds the cache over a joined select
 * command, InitUI wires the grid delegates and the template combo-box events, and InitDataGrid
 * then lays out columns from the saved column configuration. RefreshData stores the date range,
 * device and tree selection in fields that GetCacheIndex reads on every query, so row loading and
 * the summary row share the same filters. Grid columns and compound-query items both come from the
 * switch in KeyValueToGridCol, and templates load on a pool thread before the combo box is updated
 * through InvokeHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Ellanix.V4;
using QuaveNor.SEM;
using Prilarix.ExControl;
using EPlatform = QuaveNor.EPlatform;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class RegionReport_PlanProvDay : UserControl, IRefreshControl
    {
        /// <summary>
        /// RefreshData replaces this list by reference. GetCacheIndex builds one SearchIndex per
        /// entry, so an empty list gives the grid no table indexes to query.
        /// </summary>
        private List<MLeftTreeFilter> _selectTreeItems = new List<MLeftTreeFilter>();

        /// <summary>
        /// Created once in the constructor over the display-column command. GetCacheData reads rows
        /// through it, and GetCacheIndex overwrites its Sort on every query.
        /// </summary>
        private SearchCache _cache;

        /// <summary>
        /// Prefix passed to logging, to AdvSearchManager template storage and to the grid's
        /// SearchUnique. The constructor sets it before InitUI and InitDataGrid read it.
        /// </summary>
        private readonly string _logHead;

        /// <summary>
        /// This list is static, so every instance of this panel shares it. InitAdvancbrilaViaColumns
        /// replaces it with a new list rather than clearing it, so a dialog opened meanwhile keeps
        /// a complete list.
        /// </summary>
        private static List<MSearchColumnType> advancbrilaViaCols = new List<MSearchColumnType>();

        /// <summary>
        /// Config groups handed to ColumnConfigHelper.GetColumnConfig. GetColumns uses the returned
        /// entries, in order, to choose which DisplayProvColumn entries appear and how many are
        /// fixed.
        /// </summary>
        private static readonly List<ColumnConfigEnum> columnConfigs = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.ProvDay_Common_Exist,
            ColumnConfigEnum.ProvDay_Det_Consume,
            ColumnConfigEnum.ProvDay_Det_XiaolueTransForm,
            ColumnConfigEnum.ProvDay_Det_XiaolueConvert,
            ColumnConfigEnum.ProvDay_Det_SearchWord
        };

        /// <summary>
        /// Used only by SummaryData to build the summary row.
        /// </summary>
        private Bll.EditorHelper dbHelper = new Bll.EditorHelper();

        /// <summary>
        /// Defaults span today minus seven days through yesterday. GetCacheIndex reduces both
        /// bounds to day numbers, so the time of day kept here has no effect.
        /// </summary>
        private DateTime _sDate = DateTime.Now.AddDays(-7);

        private DateTime _eDate = DateTime.Now.AddDays(-1);

        /// <summary>
        /// A negative value means no device condition. The default of 0 is not negative, so queries
        /// made before the first RefreshData already filter on device 0.
        /// </summary>
        private int _device;

        public RegionReport_PlanProvDay()
        {

            _logHead = SdkConfig.OptLogReport_DataAna + SdkConfig.Type_Device_Prov_Day;

            // InitializeComponent must run before InitUI and InitDataGrid, which use the named
            // controls. The cache must exist before InitDataGrid, which passes _cache to the grid.
            InitializeComponent();
            _cache = new SearchCache(CreateCacheCommand(), new Column[0]);


            // InitUI sets the grid's GetSearchIndex and LoadData delegates before InitDataGrid
            // hands the grid its cache and columns.
            InitUI();
            InitDataGrid();
        }

        /// <summary>
        /// Any exception from column setup is logged and swallowed, so the grid is left without the
        /// columns it would have received.
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                int rightStartIndex;
                var cols = GetColumns(out rightStartIndex);

                JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(_cache, cols, null,
                    rightStartIndex, 120, 50, 800);

                // The compound-query columns are built on a pool thread. The add and edit dialogs
                // read advancbrilaViaCols, so a dialog opened before this finishes may see an empty
                // list.
                ThreadHelper.Pool(InitAdvancbrilaViaColumns, _logHead + " DataGridIni");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(" 初始化Grid列（InitDataGrid）", ex);
            }
        }

        /// <summary>
        /// 配置化列头
        /// </summary>
        /// <param name="rightStartIndex"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumns(out int rightStartIndex)
        {
            // The first three columns shown are always date, plat and prov. They are inserted
            // after the loop, and rightStartIndex counts them from the start.
            int count;
            var listConfig = ColumnConfigHelper.GetColumnConfig(columnConfigs, out count);

            var cols = new List<ExGridDataColumn>();
            // Starts at 3 for the three leading columns and grows by one for each fixed config
            // entry that matches a known column. For example, two matching fixed entries give 5.
            rightStartIndex = 3;
            foreach (var v in listConfig)
            {
                SqlColumn fcol;
                // Lookup uses the config name in lower case. An entry with no matching
                // DisplayProvColumn key is skipped and does not raise rightStartIndex, even if it
                // is fixed.
                if (BPlanReport.DisplayProvColumn.TryGetValue(v.ColumnName.ToLower(), out fcol))
                {
                    ExGridDataColumn dataColumn;
                    MSearchColumnType advItem;
                    KeyValueToGridCol(fcol, out dataColumn, out advItem);
                    // KeyValueToGridCol returns null when it fails, so that column is left out. A
                    // fixed entry still raises rightStartIndex here.
                    if (dataColumn != null)
                    {
                        cols.Add(dataColumn);
                    }

                    if (v.IsFixed)
                    {
                        rightStartIndex++;
                    }
                }
            }

            // Each insert goes to index 0, so the three inserts run in reverse. The final order is
            // date, plat, prov, then the config columns. The date and prov columns here are built
            // directly from a title, key and width rather than through KeyValueToGridCol.
            cols.Insert(0, new ExGridDataColumn("地域", "prov", null, 173));
            ExGridDataColumn dcol;
            MSearchColumnType adv;
            // The indexer throws if DisplayProvColumn has no "plat" key. The exception reaches the
            // catch in InitDataGrid or RefreshColumn.
            KeyValueToGridCol(BPlanReport.DisplayProvColumn["plat"], out dcol, out adv);
            cols.Insert(0, dcol);
            cols.Insert(0, new ExGridDataColumn("日期", "ymd", null, 173));
            return cols;
        }

        /// <summary>
        /// 获得列的所有信息
        /// </summary>
        /// <param name="rightStartIndex"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumns(out int rightStartIndex, Dictionary<string, SqlColumn> dic)
        {
            // Builds one column per dictionary entry, in enumeration order, and skips entries
            // whose conversion failed. rightStartIndex is always 1, whatever the entries are.
            var cols = new List<ExGridDataColumn>();
            rightStartIndex = 1;
            foreach (var kv in dic)
            {
                ExGridDataColumn dataColumn;
                MSearchColumnType advItem;
                KeyValueToGridCol(kv.Value, out dataColumn, out advItem);
                if (dataColumn != null)
                {
                    cols.Add(dataColumn);
                }
            }
            return cols;
        }

        private void InitAdvancbrilaViaColumns()
        {
            try
            {
                advancbrilaViaCols = new List<MSearchColumnType>();
                // Offers every DisplayProvColumn entry, not only the columns shown in the grid.
                // The ymd and prov cases produce no compound-query item and are left out.
                foreach (var kv in BPlanReport.DisplayProvColumn)
                {
                    ExGridDataColumn dataColumn;
                    MSearchColumnType advItem;
                    KeyValueToGridCol(kv.Value, out dataColumn, out advItem);
                    // A null item means either one of the cases that give no item or an exception
                    // logged in KeyValueToGridCol.
                    if (advItem != null)
                    {
                        advancbrilaViaCols.Add(advItem);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("初始化复合查询列（InitAdvancbrilaViaColumns）", ex);
            }
        }

        /// <summary>
        /// Both out values are always assigned. The lower-cased column name picks the filter kind,
        /// and any exception, including a null kv, sets both to null and is logged.
        /// </summary>
        private void KeyValueToGridCol(SqlColumn kv, out ExGridDataColumn dataColumn, out MSearchColumnType advItem)
        {
            try
            {
                var key = kv.Name.ToLower();
                switch (key)
                {
                    // A date filter whose where clause comes from YMD_Custom. It is not offered in
                    // compound queries.
                    case "ymd":
                        dataColumn = new ExGridDataColumn(kv, false, true, new ExGridDataFilter(JwDataGridFilterType.Date,
                            null, YMD_Custom))
                        {
                            ColumnTitle = "日期",
                        };
                        advItem = null;
                        break;
                    case "prov_id":
                        // The only case that passes true as the second constructor argument.
                        dataColumn = new ExGridDataColumn(kv, true, true, new ExGridDataFilterText(null));
                        advItem = new MSearchColumnType(kv, FilterEnum.Text);
                        break;
                    case "queue":
                        dataColumn = new ExGridDataColumn(kv, false, true, new ExGridDataFilterText(null));
                        advItem = new MSearchColumnType(kv, FilterEnum.Text);
                        break;
                    case "prov":
                        // A text filter whose where clause comes from Prov_Custom, which turns
                        // typed names into region codes.
                        dataColumn = new ExGridDataColumn(kv, false, true, new ExGridDataFilter(JwDataGridFilterType.Text,
                            null, Prov_Custom))
                        {
                            ColumnTitle = "地域",
                        };
                        advItem = null;
                        break;
                    case "plat":
                        {
                            // The same three-item list, with values 0, 1 and 2, backs both the
                            // grid filter and the compound-query item. ExportColumnValue maps
                            // these values back to the same texts.
                            var advCampaign_Paused = new List<MEnumFilterItem>();
                            advCampaign_Paused.Add(new MEnumFilterItem { Text = "暂停全部", Value = 0 });
                            advCampaign_Paused.Add(new MEnumFilterItem { Text = "推广暂停", Value = 1 });
                            advCampaign_Paused.Add(new MEnumFilterItem { Text = "计划暂停", Value = 2 });
                            dataColumn = new ExGridDataColumn(kv, false, true,
                                                              new ExGridDataFilterEnum(advCampaign_Paused));
                            advItem = new MSearchColumnType(kv, FilterEnum.EnumCheck, advCampaign_Paused);
                        }
                        break;

                    default:
                        // Checks rate, then radio, then ms, and the first match wins. For example,
                        // a name ending in "rate" gets "(%)". EndsWith here tests kv.Name as
                        // written, while the switch key is lower-cased.
                        string title = kv.Title;
                        if (kv.Name.EndsWith("rate"))
                        {
                            title += "(%)";
                        }
                        else if (kv.Name.EndsWith("radio"))
                        {
                            title += "(倍)";
                        }
                        else if (kv.Name.EndsWith("ms"))
                        {
                            title += "(ms)";
                        }
                        dataColumn = new ExGridDataColumn(kv, title, false, true, new ExGridDataFilterDigit(null));
                        // Passes the suffixed title so the compound-query dialog shows the same
                        // label as the grid header.
                        advItem = new MSearchColumnType(kv, FilterEnum.Digit, null, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                dataColumn = null;
                advItem = null;
                LogHelper.Log.Error(" DataGrid列设置（KeyValueToGridCol）", ex);
            }
        }
        /// <summary>
        /// 昂自定义的Ymd
        /// </summary>
        /// <param name="kv"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder YMD_Custom(SqlColumn kv, MSearchFilter filter)
        {
            // Needs at least two values, taking the first as the start and the second as the end.
            // Each is converted to a DateTime, then to a day number, and the result is an
            // inclusive range. With fewer than two values it returns null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int sDate = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int eDate = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                // The & operator joins both comparisons into one WhereBuilder.
                return kv.Column >= sDate & kv.Column <= eDate;
            }
            return null;
        }
        private WhereBuilder Prov_Custom(SqlColumn kv, MSearchFilter filter)
        {
            // The column is compared against region codes, so typed names are turned into codes
            // from the full region list. An empty or null value list returns null.
            if (filter.FilterItem.ValueList != null && filter.FilterItem.ValueList.Count > 0)
            {
                List<RegionItem> allRegion = RegionManager.GetAllRegion(EPlatform.Ellanix);
                List<long> strItems = new List<long>();
                foreach (var item in filter.FilterItem.ValueList)
                {
                    //模糊查询
                    if (filter.FilterItem.FilterSign == EFilterSign.Like
                        || filter.FilterItem.FilterSign == EFilterSign.Begin
                        || filter.FilterItem.FilterSign == EFilterSign.End
                        || filter.FilterItem.FilterSign == EFilterSign.NotLike)
                    {
                        var tempItems = allRegion.Where(itemp => itemp.Name.IndexOf(item.ToString()) >= 0).ToList();
                        foreach (var oneItem in tempItems)
                        {
                            strItems.Add(oneItem.Code);
                        }
                    }
                    else
                    {
                        // Any other sign needs an exact name match. A code matched by more than
                        // one value is added once per match.
                        var tempItems = allRegion.Where(itemp => itemp.Name == item.ToString()).ToList();
                        foreach (var oneItem in tempItems)
                        {
                            strItems.Add(oneItem.Code);
                        }
                    }
                }
                // These two signs build an exclusion over the collected codes. Every other sign
                // builds an inclusion.
                if (filter.FilterItem.FilterSign == EFilterSign.NotLike
                    || filter.FilterItem.FilterSign == EFilterSign.NotEquals)
                {
                    return  kv.Column != strItems.ToArray();
                }
                return kv.Column == strItems.ToArray();
            }
            return null;
        }
        /// <summary>
        /// The combo box shows templates by TemplateName and keys them by UUID. Templates load in
        /// the background, so the list may be empty just after construction.
        /// </summary>
        private void InitUI()
        {
            JwComboBoxSearch_AdvSearch.SelectedValuePath = AdvSearchManager.Field_UUID;
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = AdvSearchManager.Field_TemplateName;
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += Jw_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            DataBindComboxBoxSearchTemplates();

            // GetSearchIndex and LoadData both go through GetCacheIndex, so rows and the summary
            // row use the same date, device and tree filters.
            JwDataGrid_Report.GetSearchIndex = GetCacheIndex;
            JwDataGrid_Report.LoadData = GetCacheData;
            this.JwDataGrid_Report.SearchWatermark = "推广计划名称/ID查询";
            this.JwDataGrid_Report.SearchUnique = _logHead + SdkConfig.Type_Device_Prov_Day;
            this.Button_Export.Click += Button_Export_Click;

            this.JwDataGrid_Report.SummaryRowDelegate = SummaryData;
        }

        /// <summary>
        /// Builds a new summary command on each call and reuses GetCacheIndex for its filters. That
        /// call also writes _cache.Sort.
        /// </summary>
        private IJwDataGridItem SummaryData(ExGridDataCondition where, List<IJwDataGridItem> Items)
        {
            Command snapshotCmd = CreateCommand();
            var indexs = GetCacheIndex(where);

            return dbHelper.CreateSummaryRow(JwDataGrid_Report, snapshotCmd, indexs, BPlanReport.ProvSummaryColumn, BPlanReport.DisplayProvColumn);
        }

        /// <summary>
        /// Uses the same joins as CreateCacheCommand but selects ProvSummaryColumn. The filters
        /// from GetCacheIndex name PlanList and PlanReportProvRegion columns, so both joins must
        /// stay present. The left join on plan, device, day and prov keeps report rows that have no
        /// matching convert row.
        /// </summary>
        private Command CreateCommand()
        {
            var snapshotCmd = Sem.PlanReportProvRegion.Select(BPlanReport.ProvSummaryColumn.Values.ToArray());
            snapshotCmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportProvRegion.PlanId, Sem.PlanList.PlanId));
            snapshotCmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            snapshotCmd.LeftJoin(Sem.PlanReportConvertProvRegion
                , new ColumnPair(Sem.PlanReportProvRegion.PlanId, Sem.PlanReportConvertProvRegion.PlanId),
                  new ColumnPair(Sem.PlanReportProvRegion.Device, Sem.PlanReportConvertProvRegion.Device),
                  new ColumnPair(Sem.PlanReportProvRegion.Day, Sem.PlanReportConvertProvRegion.Day),
                  new ColumnPair(Sem.PlanReportProvRegion.Prov, Sem.PlanReportConvertProvRegion.Prov));
            return snapshotCmd;
        }

        /// <summary>
        /// Only stores the arguments and asks the grid to refresh. The grid then calls
        /// GetSearchIndex and LoadData, which read these fields.
        /// </summary>
        public void RefreshData(DateTime sDate, DateTime eDate, int device, List<MLeftTreeFilter> selectTreeItems)
        {
            _sDate = sDate;
            _eDate = eDate;
            _device = device;
            _selectTreeItems = selectTreeItems;
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获得日期，端口的过滤
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetCacheIndex(ExGridDataCondition condition)
        {
            // Both bounds become day numbers, and the day condition below includes both ends.
            int sDateInt = _sDate.GetDay();
            int eDateInt = _eDate.GetDay();
            List<SearchIndex> items = new List<SearchIndex>();
            foreach (var t in _selectTreeItems)
            {
                SearchIndex sItem = new SearchIndex();
                // Each tree item picks its own table index from plat and accId and gets its own
                // where clause.
                sItem.Index = DBKeyHelper.GetTableIndex(t.plat, t.accId);
                var where = new WhereBuilder();
                if (_device >= 0)
                {
                    where.And(Sem.PlanReportProvRegion.Device == _device);
                }

                // Plans are limited only when the item is not a whole checked account and has ids.
                // Otherwise every plan of that account is included.
                if (!t.IsCheckedAcc && t.Ids != null && t.Ids.Count > 0)
                {
                    where.And(Sem.PlanList.PlanId == t.Ids.ToArray());
                }
                where.And(Sem.PlanReportProvRegion.Day >= sDateInt & Sem.PlanReportProvRegion.Day <= eDateInt);
                where.And(condition.Where);
                sItem.Where = where;

                items.Add(sItem);
            }
            // Stores the grid's sort on the shared cache, which GetIndexs reads afterwards.
            _cache.Sort = condition.Sort;
            return items.ToArray();
        }

        private Command CreateCacheCommand()
        {
            // The selected columns must cover every key KeyValueToGridCol can turn into a grid
            // column, since those columns read from DisplayProvColumn.
            var cacheCmd = Sem.PlanReportProvRegion.Select(BPlanReport.DisplayProvColumn.Values.ToArray());
            cacheCmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportProvRegion.PlanId, Sem.PlanList.PlanId));
            cacheCmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            cacheCmd.LeftJoin(Sem.PlanReportConvertProvRegion
                , new ColumnPair(Sem.PlanReportProvRegion.PlanId, Sem.PlanReportConvertProvRegion.PlanId),
                  new ColumnPair(Sem.PlanReportProvRegion.Device, Sem.PlanReportConvertProvRegion.Device),
                  new ColumnPair(Sem.PlanReportProvRegion.Day, Sem.PlanReportConvertProvRegion.Day),
                  new ColumnPair(Sem.PlanReportProvRegion.Prov, Sem.PlanReportConvertProvRegion.Prov));
            return cacheCmd;
        }

        private IJwDataGridItem[] GetCacheData(ExGridDataCondition condition)
        {
            // GetCacheIndex is evaluated as the argument first, so the sort is set before
            // GetIndexs runs. Rows come back as PlanProvDayItem.
            IJwDataGridItem[] items = _cache.GetIndexs<PlanProvDayItem>(GetCacheIndex(condition));
            return items;
        }

        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Every exported cell passes through ExportColumnValue.
                ExportHelpers.Export(JwDataGrid_Report, "区域数据", ExportColumnValue);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("初始化数据导出（RegionProvDayPage_Export_Click）异常", ex);
            }
        }
        /// <summary>
        /// 自定义导出值
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        private object ExportColumnValue(DataReaderItem reader, SqlColumn columnName)
        {
            // Concatenating with an empty string always gives text. An empty result exports
            // SdkConfig.Except_Err instead of a blank cell.
            var strReader = reader[columnName] + "";
            if (strReader == null
                || string.IsNullOrEmpty(strReader))
            {
                return SdkConfig.Except_Err;
            }

            // Falls back to AsName when Name is null or empty. That name is used as is, while Name
            // is compared in lower case.
            var strName = columnName.Name?.ToLower();
            if (string.IsNullOrEmpty(strName))
            {
                strName = columnName.AsName;
            }
            switch (strName)
            {
                case "prov":
                    // Turns the stored region code into its name. An unknown code exports null.
                    var regionid = MyConvert.ToInt(strReader);
                    var cmp = RegionManager.GetRegion(EPlatform.Ellanix, regionid);
                    if (cmp == null)
                    {
                        return null;
                    }
                    else
                    {
                        return cmp.Name;
                    }
                case "campaign_pause":
                    return CommonTypeManager.GetPauseDesc(strReader);
                case "plat":
                    // Values 2 and 1 map to their texts from KeyValueToGridCol's enum list. Any
                    // other value, including 0, gets the text for value 0.
                    int dataDatail = (int)reader[columnName];
                    if (dataDatail == 2)
                    {
                        return "计划暂停";
                    }
                    else if (dataDatail == 1)
                    {
                        return "推广暂停";
                    }
                    return "暂停全部";
                case "ymd":
                    // Converts the stored day number to yyyyMMdd text.
                    return ((int)reader[columnName]).GetDateTimeByDay().ToString("yyyyMMdd");

                default:
                    // Names listed in ExportHelpers.DicRateName go through FormatRate, and other
                    // decimal columns get two decimals without a percent sign. For example, 12.3
                    // becomes "12.30%" or "12.30".
                    if (!string.IsNullOrEmpty(columnName.Name) && ExportHelpers.DicRateName.ContainsKey(columnName.Name.ToLower()))
                    {
                        return FormatRate(strReader);
                    };
                    if (columnName.Column.Type == DataType.Decimal)
                    {
                        return ((double)reader[columnName]).ToString("f2");
                    }
                    return strReader;

            }
        }
        private string FormatRate(object _value)
        {
            return MyConvert.ToDouble(_value).ToString("f2") + "%";
        }
        /// <summary>
        /// 快捷搜索的点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The template is read from the Tag of the clicked Border. A click that gives no
            // template, or a template whose conditions build no clause, returns early and leaves
            // the current filter in place.
            MAdvSearchTemplateItem item = null;
            var border = sender as Border;
            if (border != null)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            var cmp = GetAdvSearchWhere(item.Conditions);
            if (cmp.WhereCount <= 0)
            {
                return;
            }
            // Uses the same "AdvSearch" key as AfterModify.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", item.TemplateName, cmp);
            JwDataGrid_Report.ToRefreshData();
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Joins each condition's clause with AND and skips conditions whose clause has no
            // terms. A null or empty list returns a new, unfilled builder.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var filter in conditions)
            {
                var cmp = AdvSearchManager.FilterValue(filter.Column, filter.Filter);
                if (cmp.WhereCount > 0)
                {
                    where.And(cmp);
                }
            }
            return where;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            // The template from the button's Tag is handed to the dialog for editing, and
            // AfterModify runs when the dialog finishes. The dialog gets advancbrilaViaCols as it
            // stands at the moment it opens.
            try
            {
                Button btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                MAdvSearchTemplateItem item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(_logHead, advancbrilaViaCols, AfterModify, item);
                ShellWindow.PopupShowDialog("复合查询", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(_logHead + " 推广计划 打开修改快速查询（JwComboBoxSearch_AdvSearch_ButtonEditClick）", ex);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            // After the user confirms, templates are reloaded from storage and the one with the
            // same UUID is removed. The remaining list is saved and the combo box rebound. If no
            // UUID matches, the reloaded list is saved unchanged.
            try
            {
                Button btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                MAdvSearchTemplateItem item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                if (JwMessageBox.Show("只删除您的复合查询:\r\n" + item.TemplateName + " 吗?", "询问", JwMessageBoxButton.YesNo)
                                == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(_logHead, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem findModel = null;
                    foreach (MAdvSearchTemplateItem eachItem in templates)
                    {
                        if (item.UUID == eachItem.UUID)
                        {
                            findModel = eachItem;
                            break;
                        }
                    }
                    if (findModel != null)
                    {
                        templates.Remove(findModel);
                    }
                    AdvSearchManager.SaveTemplates(_logHead, User.UserId, templates);
                    DataBindComboxBoxSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(_logHead + " 推广计划 删除快速查询（Jw_AdvSearch_ButtonDeleteClick）", ex);
            }
        }
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                // Passing null as the template opens the dialog for a new template.
                advSearch.IniAdvSearch(_logHead, advancbrilaViaCols, AfterModify, null);
                ShellWindow.PopupShowDialog("复合查询", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(_logHead + " 复合查询（JwComboBoxSearch_AdvSearch_ButtonAddClick）", ex);
            }
        }

        /// <summary>
        /// The combo box is always rebound. With a null template the method stops there. Otherwise
        /// the template is applied without the WhereCount check that the click handler makes.
        /// </summary>
        private void AfterModify(MAdvSearchTemplateItem templateItem)
        {
            DataBindComboxBoxSearchTemplates();
            if (templateItem == null)
            {
                return;
            }
            var cmp = GetAdvSearchWhere(templateItem.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, cmp);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 绑定模板
        /// </summary>
        private void DataBindComboxBoxSearchTemplates()
        {
            // Storage is read on a pool thread, and ItemsSource is set back on the UI thread
            // because WPF controls must be touched on their dispatcher. Callers return before the
            // list is updated.
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(_logHead, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, null, true, DispatcherPriority.Normal);
            }, "");
        }

        /// <summary>
        /// Rebuilds the columns from the current column config and rebuilds the compound-query
        /// columns in the background again. ResetColumn keeps the same cache, and the grid is then
        /// refreshed. Any exception is logged.
        /// </summary>
        internal void RefreshColumn()
        {
            try
            {
                int rightStartIndex;
                var cols = GetColumns(out rightStartIndex);
                ThreadHelper.Pool(InitAdvancbrilaViaColumns, _logHead + " DataGridIni");
                JwDataGrid_Report.ResetColumn<ExGridDataColumn>(_cache, cols, null, rightStartIndex);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("重置Grid列（RefreshColumn）", ex);
            }
        }
    }
}
