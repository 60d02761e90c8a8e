/*
 * Shows a per-idea statistics report in a WPF data grid, backed by a search cache over a query
 * that joins the idea report statistics table to the idea, group, plan and account tables.
 * RefreshData stores the date range, device and selected tree items and asks the grid to refresh.
 * The grid then calls back GetSearchIndex, LoadDataSource and the summary delegate, which build
 * one search index per selected tree item. Saved advanced-search templates are read on a pool
 * thread, shown in a combo box and applied to the grid as a custom filter. Export turns each cell
 * into display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.ExControl;
using Prilarix.Control;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Data.V3.SEM;
using QuaveNor;
using QuaveNor.Baidu;
using Prilarix.Login.V4;
using QuaveNor.Ellanix.V4;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// BaseReport_IdeaStatic.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_IdeaStatic : UserControl, IRefreshControl
    {

        /// <summary>
        /// Selected left-tree filters. GetSearchIndexs builds one search index per entry, so an
        /// empty list yields no indexes. RefreshData replaces this with the caller's list object
        /// itself; it does not copy it.
        /// </summary>
        private List<MLeftTreeFilter> _selectTreeItems = new List<MLeftTreeFilter>();

        /// <summary>
        /// Static, so it is shared by every instance. Each constructor overwrites it, and it then
        /// points at GetStatisPeriod of the most recently constructed control. ConvertObjValue
        /// reads the period through it.
        /// </summary>
        internal static Func<string> _getStatisPeriod;

        SearchCache _cache = null;
        /// <summary>
        /// Key under which advanced-search templates are read and saved. It also prefixes the
        /// grid's search key and the log messages.
        /// </summary>
        private readonly string _uniqueId = "23b17b20-d8ee-433e-a23b-31fe17466291";
        Bll.EditorHelper _helperRowSummary = new Bll.EditorHelper();

        /// <summary>
        /// The default range runs from seven days before construction to one day before, with the
        /// time of day kept. It stays in effect until RefreshData replaces it.
        /// </summary>
        DateTime _sDate = DateTime.Now.AddDays(-7);
        DateTime _eDate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Starts at 0. In GetSearchIndexs any value of 0 or above adds a device condition, so a
        /// device filter applies even before RefreshData. Only a negative value leaves the device
        /// unfiltered.
        /// </summary>
        int _device;

        /// <summary>
        /// Column configuration entries handed to ColumnConfigHelper when GetColumnConfigs builds
        /// the grid columns.
        /// </summary>
        static readonly List<ColumnConfigEnum> _dicColumnConfig = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.IdeaMaterialTitle,
            ColumnConfigEnum.IdeaPreview,
            ColumnConfigEnum.PlanName,
            ColumnConfigEnum.ProfessionalName,
            ColumnConfigEnum.GroupName,
            
        };

        /// <summary>
        /// Static list of fields offered by the advanced-search designer. InitDicAdvSearch replaces
        /// it on a pool thread, so a designer opened early may see an empty or earlier list.
        /// </summary>
        static List<MSearchColumnType> _dicAdvSearch = new List<MSearchColumnType>();


        public BaseReport_IdeaStatic()
        {
            InitializeComponent();

            _selectTreeItems = new List<MLeftTreeFilter>();

            // The cache must exist before LoadGrid, because InitDataGrid and ResetColumn both
            // receive it. Its query is the main command with no extra columns.
            _cache = new SearchCache(this.GetMainCommand(), new Prilarix.Data.V3.Column[] { });



            // LoadThisView assigns the grid's delegates (LoadData, GetSearchIndex,
            // SummaryRowDelegate) before LoadGrid initializes the grid.
            LoadThisView();
            LoadGrid();


            _getStatisPeriod = GetStatisPeriod;
        }


        /// <summary>
        /// 加载当前视图内容
        /// </summary>
        private void LoadThisView()
        {
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            // Clicking a template item rebuilds its WHERE clause. If the clause is empty, the
            // handler returns and whatever template filter was set before stays in place.
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += delegate (object sender, RoutedEventArgs e)
            {
                MAdvSearchTemplateItem item = null;
                if (sender is Border item_m)
                {
                    item = item_m.Tag as MAdvSearchTemplateItem;
                }
                if (item == null) return;

                WhereBuilder where = GetAdvSearchWhere(item.Conditions);

                if (where.WhereCount <= 0) { return; }
                // Both this handler and AdvSearch_UpdateTemplate use the filter key
                // "advsearch_select", so applying one template replaces the filter of the previous
                // one.
                JwDataGrid_Report.SetFilterCustomWhere("advsearch_select", item.TemplateName, where);
                JwDataGrid_Report.ToRefreshData();

            };

            // Opens the designer with a null template, which asks for a new one. Once it is saved,
            // AdvSearch_UpdateTemplate reloads the list and applies the template.
            JwComboBoxSearch_AdvSearch.ButtonAddClick += delegate (object sender, RoutedEventArgs e)
            {
                try
                {
                    ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                    moduleAdvSearch.IniAdvSearch(_uniqueId, _dicAdvSearch, AdvSearch_UpdateTemplate, null);
                    ShellWindow.PopupShowDialog("条件查询设计器", moduleAdvSearch, Window.GetWindow(this));
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error(_uniqueId + ".添加高级搜索演示", ex);
                }
            };


            // Deletes a template after a yes/no confirmation. The stored list is re-read, the
            // entry is matched by UUID and removed, the list is saved, and the combo box is
            // reloaded. If no UUID matches, the unchanged list is saved anyway.
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += delegate (object sender, RoutedEventArgs e)
            {
                try
                {
                    MAdvSearchTemplateItem item = null;
                    if (sender is System.Windows.Controls.Button item_m)
                    {
                        item = item_m.Tag as MAdvSearchTemplateItem;
                    }
                    if (item == null) return;

                    MessageBoxResult result = JwMessageBox.Show("确定要删除：'" + item.TemplateName + "'的高级搜索吗？", UIFrameHelper.MsgTitle, JwMessageBoxButton.YesNo);
                    if (result == MessageBoxResult.Yes)
                    {
                        // The list is read from storage again rather than taken from the combo
                        // box, so the removal and save work on the stored set of templates.
                        MSearchTemplates items = AdvSearchManager.GetSearchTemplates(_uniqueId, User.UserId, Sem.DataBase);

                        MAdvSearchTemplateItem find = null;
                        foreach (MAdvSearchTemplateItem _item in items)
                        {
                            if (item.UUID == _item.UUID)
                            {
                                find = _item;
                                break;
                            }
                        }
                        if (find != null) items.Remove(find);

                        AdvSearchManager.SaveTemplates(_uniqueId, User.UserId, items);

                        JwComboBoxSearch_AdvSearch_LoadItems();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error(_uniqueId + ".删除高级搜索", ex);
                }
            };


            // Same designer as the add button, but the clicked template is passed in so its
            // conditions can be edited.
            JwComboBoxSearch_AdvSearch.ButtonEditClick += delegate (object sender, RoutedEventArgs e)
                {
                    try
                    {

                        MAdvSearchTemplateItem item = null;
                        if (sender is System.Windows.Controls.Button item_m)
                        {
                            item = item_m.Tag as MAdvSearchTemplateItem;
                        }
                        if (item == null) return;

                        ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                        moduleAdvSearch.IniAdvSearch(_uniqueId, _dicAdvSearch, AdvSearch_UpdateTemplate, item);
                        ShellWindow.PopupShowDialog("条件查询设计器", moduleAdvSearch, Window.GetWindow(this));
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Log.Error(_uniqueId + ".编辑高级搜索演示", ex);
                    }
                };

            // Both data delegates go through GetSearchIndexs, so row loading and the search index
            // use the same filters.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = LoadDataSource;
            JwDataGrid_Report.SearchWatermark = "创意标题、创意文章";
            JwDataGrid_Report.SearchUnique = _uniqueId + "_" + 154;

            this.Button_Export.Click += Button_Export_Click;

            JwComboBoxSearch_AdvSearch_LoadItems();
            JwDataGrid_Report.SummaryRowDelegate = LoadSummaryData;
        }


        /// <summary>
        /// 组合高级搜索条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Combines every condition with AND. A condition whose filter yields no WHERE parts is
            // skipped. For example, with conditions A and B where B is empty, the result is A
            // alone. For null or empty input the returned builder has WhereCount 0.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) return where;

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder itemWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (itemWhere.WhereCount > 0)
                {
                    where.And(itemWhere);
                }
            }
            return where;
        }


        /// <summary>
        /// 高级搜索模板保存后刷新
        /// </summary>
        /// <param name="item"></param>
        private void AdvSearch_UpdateTemplate(MAdvSearchTemplateItem item)
        {
            // Reloads the template list first, then applies the saved template. Unlike the item
            // click handler, an empty WHERE is still set on the grid here.
            JwComboBoxSearch_AdvSearch_LoadItems();
            if (item == null) return;

            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("advsearch_select", item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }


        /// <summary>
        /// 加载高级搜索模板
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_LoadItems()
        {
            // Storage is read on a pool thread. The result is handed to the UI thread through
            // BeginInvoke, because ItemsSource must be set on the dispatcher thread.
            ThreadHelper.Pool(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_uniqueId, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, null, true, DispatcherPriority.Normal);
            }, "");
        }



        /// <summary>
        /// 加载列表内容
        /// </summary>
        private void LoadGrid()
        {
            try
            {
                // fixedIndex is returned by GetColumnConfigs and tells the grid how many leading
                // columns to fix.
                List<ExGridDataColumn> columns = GetColumnConfigs(out int fixedIndex);

                JwDataGrid_Report.InitDataGrid(_cache, columns, null, fixedIndex, 120, 50, 800);

                // The search-field list is built in the background so grid setup does not wait for
                // it.
                ThreadHelper.Pool(InitDicAdvSearch, _uniqueId + "Search");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("初始化创意静态报告", ex);
            }
        }

        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export routes every cell through ConvertObjValue to get its text.
                ExportHelpers.Export(JwDataGrid_Report, "创意静态报告", ConvertObjValue);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("创意静态报告导出", ex);
            }
        }

        private object ConvertObjValue(DataReaderItem item, SqlColumn column)
        {
            // Column names are compared in lower case. If there is no name, AsName is used as it
            // stands, without lowercasing.
            string colName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(colName)) colName = column.AsName;

            // The statistics date column is exported as the current period text, not as the stored
            // cell value. This check runs before the cell is read.
            if (colName == BIdeaReport.StatisDateCName)
            {
                return _getStatisPeriod();
            }

            // A null or empty cell exports as an empty string, before any status, rate or number
            // formatting.
            string value = (string)item[column];
            if (value == null || string.IsNullOrEmpty(value)) return "";

            switch (colName)
            {
                case BIdeaReport.StatusName:
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                case BIdeaReport.StatusInner:
                    return CommonTypeManager.GetPauseDesc(value);
                // The status value 2 and 1 each map to their own label, and every other value maps
                // to the third label. These match the enum items built in GetExGridDataColumn.
                case "status":
                    if ((int)item[column] == 2)
                    {
                        return "无保家";
                    }
                    else if ((int)item[column] == 1)
                    {
                        return "异常数据";
                    }
                    else
                    {
                        return "有保家";
                    }

            }

            // Rate columns are listed by lowercase name in ExportHelpers.DicRateName and get a
            // percent string. Other Double columns get two decimals, and everything else is
            // returned unchanged.
            if (!string.IsNullOrEmpty(column.Name) && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
            {
                return PercentToStr(value);
            }
            else if (column.Column.Type == DataType.Double)
            {
                return ((double)item[column]).ToString("f2");
            }
            return value;
        }
        private string PercentToStr(object obj)
        {
            // Two decimals plus a percent sign. For example, "12.345" becomes "12.35%". The
            // fallback value given to MyConvert is 0.
            return MyConvert.ToDouble(obj, 0).ToString("f2") + "%";
        }

        private string GetStatisPeriod()
        {
            // Dates only, joined by " - ", in the form yyyy-MM-dd - yyyy-MM-dd.
            return _sDate.ToString("yyyy-MM-dd") + " - " + _eDate.ToString("yyyy-MM-dd");
        }


        #region DataGrid

        SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            return GetSearchIndexs(condition);
        }

        IJwDataGridItem[] LoadDataSource(ExGridDataCondition condition)
        {
            var indexs = GetSearchIndexs(condition);
            // The cache fetches rows as BaseReportIdeaStaticItem for the given indexes. Sorting
            // was set on the cache while the indexes were built.
            IJwDataGridItem[] dataRows = _cache.GetIndexs<BaseReportIdeaStaticItem>(indexs);
            return dataRows;
        }


        private IJwDataGridItem LoadSummaryData(ExGridDataCondition condition, List<IJwDataGridItem> bindata)
        {
            return Loadreportsummary(condition, bindata);
        }

        /// <summary>
        /// 统计列数据
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="bindata"></param>
        /// <returns></returns>
        private IJwDataGridItem Loadreportsummary(ExGridDataCondition condition, List<IJwDataGridItem> bindata)
        {

            // The summary uses the same indexes as the grid rows, so totals reflect the same tree
            // selection, device and grid filters.
            Command command = GetSummaryCommand();

            var indexs = GetSearchIndexs(condition);

            return _helperRowSummary.CreateSummaryRow(JwDataGrid_Report, command, indexs,
                                                    BIdeaReport.BaseStaticSummaryColumn, BIdeaReport.DisplayBaseStaticColumn);
        }



        /// <summary>
        /// 获取搜索缓存索引
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            // Builds one index per selected tree item. The table index comes from the item's plat
            // and accId, and the WHERE is the device condition (if any) AND the grid's condition.
            // ReportStatis is called for each index with the date range and device.
            List<SearchIndex> indexs = new List<SearchIndex>();
            foreach (MLeftTreeFilter item in _selectTreeItems)
            {
                SearchIndex index = new SearchIndex();
                index.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);

                WhereBuilder wbuilder = new WhereBuilder();
                if (_device >= 0)
                {
                    wbuilder.And(Sem.IdeaReportAllConvertStatis.Device == _device);
                }
                wbuilder.And(condition.Where);


                index.Where = wbuilder;
                indexs.Add(index);

                DBKeyHelper.ReportStatis(Sem.IdeaReportAllConvertStatis, index.Index, _sDate, _eDate, _device);
            }

            // Side effect: the grid's sort is copied to the shared cache, and later cache reads
            // use it.
            _cache.Sort = condition.Sort;
            return indexs.ToArray();
        }


        private Command GetMainCommand()
        {
            // Inner joins go from the statistics rows to the idea, then group, plan and account. A
            // row with no match at any step is left out of the report.
            var command = Sem.IdeaReportAllConvertStatis.Select(BIdeaReport.DisplayBaseStaticColumn.Values.ToArray());
            command.InnerJoin(Sem.IdeaList, new ColumnPair[] { new ColumnPair(Sem.IdeaReportAllConvertStatis.IdeaId, Sem.IdeaList.IdeaId) });
            command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.IdeaList.GroupId));
            command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            return command;
        }


        private Command GetSummaryCommand()
        {
            // Same joins as GetMainCommand; only the selected columns differ. The two must stay in
            // step, or the summary would count different rows than the grid shows.
            var command = Sem.IdeaReportAllConvertStatis.Select(BIdeaReport.BaseStaticSummaryColumn.Values.ToArray());
            command.InnerJoin(Sem.IdeaList, new ColumnPair[] { new ColumnPair(Sem.IdeaReportAllConvertStatis.IdeaId, Sem.IdeaList.IdeaId) });
            command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.IdeaList.GroupId));
            command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            return command;
        }

        #endregion


        /// <summary>
        /// The parameters share the field names, which is why the assignments use this. The grid
        /// refresh then calls back into GetSearchIndexs with the new values.
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            this._sDate = _sdate;
            this._eDate = _edate;
            this._device = _device;
            this._selectTreeItems = _selectTreeItems;
            JwDataGrid_Report.ToRefreshData();
        }


        /// <summary>
        /// 获取列配置数据
        /// </summary>
        /// <param name="fixedIndex"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumnConfigs(out int fixedIndex)
        {
            // The second output of GetColumnConfig is discarded.
            List<ExColumnConfigModel> columns = ColumnConfigHelper.GetColumnConfig(_dicColumnConfig, out _);

            List<ExGridDataColumn> columnsData = new List<ExGridDataColumn>();
            // Starts at 3 and grows by one for each fixed configured column that maps to a display
            // column. For example, two fixed matches give 5. The count rises even when building
            // the grid column failed.
            fixedIndex = 3;
            foreach (ExColumnConfigModel model in columns)
            {
                // Configured names with no entry in DisplayBaseStaticColumn are skipped.
                if (BIdeaReport.DisplayBaseStaticColumn.TryGetValue(model.ColumnName.ToLower(), out SqlColumn column))
                {
                    GetExGridDataColumn(column, out ExGridDataColumn gridDataColumn, out MSearchColumnType searchColumnType);
                    if (gridDataColumn != null)
                    {
                        columnsData.Add(gridDataColumn);
                    }
                    if (model.IsFixed)
                    {
                        fixedIndex++;
                    }
                }
            }

            ExGridDataColumn colstatus;
            MSearchColumnType filterstatus;
            // The status column is looked up by the key "status"; a missing key throws, and the
            // callers' try blocks catch it.
            GetExGridDataColumn(BIdeaReport.DisplayBaseStaticColumn["status"], out colstatus, out filterstatus);
            // Both inserts go to position 0, so the final order is the statistics date, then
            // status, then the configured columns.
            columnsData.Insert(0, colstatus);


            columnsData.Insert(0, new ExGridDataColumn(BIdeaReport.StatisDateCName, BIdeaReport.StatisDateCName, null, 173));
            return columnsData;
        }


        /// <summary>
        /// 初始化可用的高级搜索字段
        /// </summary>
        private void InitDicAdvSearch()
        {
            try
            {
                // Rebuilt from every display column. The statistics date column is left out
                // because its search type is null.
                _dicAdvSearch = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item in BIdeaReport.DisplayBaseStaticColumn)
                {
                    ExGridDataColumn column;
                    MSearchColumnType type;
                    GetExGridDataColumn(item.Value, out column, out type);
                    if (type != null)
                    {
                        _dicAdvSearch.Add(type);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("计划账户初始化搜索类型", ex);
            }
        }


        /// <summary>
        /// 获取ExGridDataColumn对象
        /// </summary>
        /// <param name="sqlcolumn"></param>
        /// <param name="gridDataColumn"></param>
        /// <param name="searchColumnType"></param>
        private void GetExGridDataColumn(SqlColumn sqlcolumn, out ExGridDataColumn gridDataColumn, out MSearchColumnType searchColumnType)
        {
            try
            {
                // Picks the grid filter and search type from the lowercase column name. The date
                // column gets a custom date filter and no advanced search. Id-like and text
                // columns get text filters. Status gets an enum filter. Every other column is
                // treated as numeric.
                string colname = sqlcolumn.Name.ToLower();
                switch (colname)
                {
                    case BIdeaReport.StatisDateCName:
                        // Date filtering is done by FilterCustomImp, which turns the picked range
                        // into day numbers.
                        gridDataColumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, null, FilterCustomImp));
                        gridDataColumn.ColumnTitle = "统计周期";
                        searchColumnType = null;
                        break;
                    case BIdeaReport.MainIdCName:
                    case BIdeaReport.QFenCName:
                        // These two differ from the next group only by the first flag passed to
                        // ExGridDataColumn being true.
                        gridDataColumn = new ExGridDataColumn(sqlcolumn, true, true, new ExGridDataFilterText());
                        searchColumnType = new MSearchColumnType(sqlcolumn, FilterEnum.STRING, null, "", "");
                        break;
                    case BIdeaReport.PositionCName:
                    case BIdeaReport.ShowUrlCName:
                    case BIdeaReport.DestUrlCName:
                    case BIdeaReport.MobileDestUrlCName:
                    case BIdeaReport.OneCost2OneDiv:
                    case BIdeaReport.ConvertRate2OneDiv:
                    case BIdeaReport.CtrDiv:
                    case BIdeaReport.PosName:
                        gridDataColumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilterText());
                        searchColumnType = new MSearchColumnType(sqlcolumn, FilterEnum.STRING, null, "", "");
                        break;
                    case "status":
                        // Enum values 0, 1 and 2 line up with the status labels produced by
                        // ConvertObjValue on export.
                        List<MEnumFilterItem> ideaStyle = new List<MEnumFilterItem>();
                        ideaStyle.Add(new MEnumFilterItem() { Text = CommonTypeManager.STATUS_INNER_RUNNION_DESC, Value = 0 });
                        ideaStyle.Add(new MEnumFilterItem() { Text = "异常数据", Value = 1 });
                        ideaStyle.Add(new MEnumFilterItem() { Text = "无保家", Value = 2 });
                        gridDataColumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilterEnum(ideaStyle));
                        searchColumnType = new MSearchColumnType(sqlcolumn, FilterEnum.ENUM, ideaStyle, "", "");
                        break;
                    default:

                        string colTitle = sqlcolumn.Title;
                        // The suffix depends on the raw, un-lowercased name. For example, a name
                        // ending in "toolcall" gets "-工具" added to its title, and that title is
                        // used for both the grid and the search type.
                        if (sqlcolumn.Name.EndsWith("toolcall")) colTitle += "-工具";
                        else if (sqlcolumn.Name.EndsWith("discall")) colTitle += "-电话";
                        else if (sqlcolumn.Name.EndsWith("mediacall")) colTitle += "-媒体";

                        gridDataColumn = new ExGridDataColumn(sqlcolumn, colTitle, false, true, new ExGridDataFilterDigit());
                        searchColumnType = new MSearchColumnType(sqlcolumn, FilterEnum.INT, null, colTitle, "");
                        break;


                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are null. GetColumnConfigs drops a null grid column, and
                // InitDicAdvSearch drops a null search type.
                gridDataColumn = null;
                searchColumnType = null;
                LogHelper.Log.Error("创意报告获取列", ex);
            }
        }

        /// <summary>
        /// 处理统计周期的条件搜索
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder FilterCustomImp(SqlColumn column, MSearchFilter filter)
        {
            // Needs at least two values, the start and end dates. Each is converted to a day
            // number by DateTimeHelper.GetDay, and both ends of the range are inclusive. With
            // fewer values it returns null, which adds no condition.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int ymdstart = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int ymdend = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= ymdstart & column.Column <= ymdend;
            }
            return null;
        }


        /// <summary>
        /// 重置grid列
        /// </summary>
        internal void ResetGrid()
        {
            // Rebuilds the columns from the current configuration, restarts the search-field
            // rebuild, resets the grid's columns on the same cache, and reloads the data.
            try
            {
                List<ExGridDataColumn> columns = GetColumnConfigs(out int fixedIndex);
                ThreadHelper.Pool(InitDicAdvSearch, _uniqueId + "Search");


                JwDataGrid_Report.ResetColumn(_cache, columns, null, fixedIndex);
                JwDataGrid_Report.ToRefreshData();


            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("，报告重设列", ex);
            }
        }

    }
}
