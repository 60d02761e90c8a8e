/*
 * Shows per-account, per-province statistics in a data grid, with a footer summary row, export,
 * saved advanced-search templates and user-configured columns. The constructor builds a
 * SearchCache over a query of the statistics table joined to Account, wires the grid's callbacks,
 * then sets up the columns. Each load or summary request goes through GetSearchIndex, which makes
 * one SearchIndex per selected tree item and runs the statistics generation for that index. The
 * cache then reads AccountProvStatisItem rows from those indexes. Advanced-search conditions
 * become a custom where clause on the grid, and export formats each cell through SetExportValue.
 */
using System;
using EPlatform = Prilarix.Common.EPlatform;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using ExportSummaryGridHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    public partial class RegionReport_AccountProvStatis : MainControlContent
    {
        #region 私有成员...

        /// <summary>
        /// Holds the base query and the current sort. Data loads, the summary row and column resets
        /// all use this one instance, so they read the same source command.
        /// </summary>
        private SearchCache _SearchCache;

        //保存模板类型
        private readonly string _TemplateType = "RegionReport_AccountProvStatis";

        /// <summary>
        /// Builds the footer row from the summary command and the indexes of the current condition.
        /// </summary>
        private readonly ExportSummaryGridHelper _ExportGridSummaryHelper = new ExportSummaryGridHelper();

        /// <summary>
        /// Groups passed to ColumnConfigHelper in GetShowColumns to get the user's column order and
        /// fixed flags.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _ColumnGroups = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.RegionReport_AccountProvStatis_ProvinceStatisColumn1,
            ColumnConfigEnum.RegionReport_AccountProvStatis_ProvinceStatisColumn2,
            ColumnConfigEnum.RegionReport_AccountProvStatis_ProvinceStatisColumn3
        };

        /// <summary>
        /// Static, so every instance shares it. InitSearchData_Report replaces the whole list from
        /// a pool thread. Until that finishes, the advanced-search dialog gets whatever list is
        /// there, which starts empty.
        /// </summary>
        private static List<MSearchColumnType> 列筛选 = new List<MSearchColumnType>();

        #endregion

        /// <summary>
        /// SelectTreeItems and _SearchCache are created before InitData_Report hands the cache to
        /// InitDataGrid. The grid delegates are wired before the columns are configured.
        /// </summary>
        public RegionReport_AccountProvStatis()
        {
            InitializeComponent();
            // With no items selected, GetSearchIndex returns an empty array, so no index is
            // queried.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache starts with no column list and gets its columns when InitDataGrid or
            // ResetColumn is called.
            _SearchCache = new SearchCache(newDataGridSource(), new Column[] { });
            InitJwDataGrid_Report();


            InitData_Report();
        }

        #region 初始化

        #region 数据表格...

        /// <summary>
        /// Connects the grid to this control: index building, item loading, the tracking events,
        /// the export button and the summary-row delegate. It also starts the background template
        /// load.
        /// </summary>
        private void InitJwDataGrid_Report()
        {
            //搜索索引
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            //加载数据
            JwDataGrid_Report.LoadData = GetIndexsItem;
            JwDataGrid_Report.SearchWatermark = "请输入：账户ID/账户名称";

            //此处为了取消卸载之前的搜索
            JwDataGrid_Report.SearchUnique = _TemplateType + "|" +  (int)MModuleType.AccountProvStatisReport;

            JwDataGrid_Report.TrackingFilterEvent += TrackingFilterEventHandler;
            JwDataGrid_Report.TrackingSortChangedEvent += TrackingSortChangedEventHandler;
            JwDataGrid_Report.TrackingTextSearchEvent += TrackingTextSearchEventHandler;
            Button_Export.Click += Button_Export_Click;
            InitData();

            JwDataGrid_Report.SummaryRowDelegate = doSummaryRowDelegate;
        }
        #endregion

        #endregion

        #region Filter

        /// <summary>
        /// Reloads through the grid, whose LoadData delegate is GetIndexsItem.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }
        #endregion

        #region 使用方法

        //搜索索引
        private SearchIndex[] GetSearchIndex(ExGridDataCondition a)
        {
            var s = new List<SearchIndex>();
            // Runs ReportStatis for every selected item on each call. Both data loads and the
            // summary row call this method, so one refresh can trigger generation more than once
            // with the same dates and device.
            foreach (MLeftTreeFilter leftTreeFilter in SelectTreeItems)
            {
                SearchIndex si = new SearchIndex();
                // The database index is chosen from the tree item's account id.
                si.Index = DBKeyHelper.GetDBIndex(leftTreeFilter.accId);                
                // A new WhereBuilder wraps the grid's condition, so each SearchIndex owns a
                // separate where object.
                var where = new WhereBuilder();
                where.And(a.Where);
                si.Where = where;
                s.Add(si);
                //生成统计数据
                DBKeyHelper.ReportStatis(AccountReportConvertProvRegionStatis, si.Index, this._SDate, this._EDate, this._Device);
            }

            // Setting the sort here is a side effect shared with the summary path, because that
            // path also calls this method.
            _SearchCache.Sort = a.Sort;
            return s.ToArray();
        }

        private IJwDataGridItem[] GetIndexsItem(ExGridDataCondition a)
        {
            return _SearchCache.GetIndexs<AccountProvStatisItem>(GetSearchIndex(a));
        }

        /// <summary>
        /// Base row query: the display columns of AccountReportConvertProvRegionStatis, inner
        /// joined to Account on AccountId. Because the join is inner, statistic rows without a
        /// matching account are dropped.
        /// </summary>
        private Command newDataGridSource()
        {

            var com = AccountReportConvertProvRegionStatis.Select(BRegionReport.DisplayAccountProvStatisColumn.Values.ToArray());

            com.InnerJoin(HuiChuan.Account, new ColumnPair(AccountReportConvertProvRegionStatis.AccountId, HuiChuan.Account.AccountId));//增加账户名称显示

            return com;
        }

        //统计页脚行计算
        private IJwDataGridItem doSummaryRowDelegate(ExGridDataCondition pCondition, List<IJwDataGridItem> pDataSource)
        {
            var com =  SummaryRow();

            // The same indexes and statistics generation as the data load, so the footer covers
            // the same databases and filter as the rows.
            SearchIndex[] mIndex = GetSearchIndex(pCondition);
            return _ExportGridSummaryHelper.CreateSummaryRow(this.JwDataGrid_Report, com, mIndex, BRegionReport.DisplayAccountProvStatisSummaryColumn, BRegionReport.DisplayAccountProvStatisColumn);

        }

        //统计查询
        private Command SummaryRow()
        {
            // Uses the same join as newDataGridSource but the summary column set, so the totals
            // cover the same rows the grid shows.
            var com = AccountReportConvertProvRegionStatis.Select(BRegionReport.DisplayAccountProvStatisSummaryColumn.Values.ToArray());

            com.InnerJoin(HuiChuan.Account, new ColumnPair(AccountReportConvertProvRegionStatis.AccountId, HuiChuan.Account.AccountId));//增加账户名称显示
            return com;
        }


        #endregion

        #region 按钮事件...

        /// <summary>
        /// Errors during export are logged and not rethrown, so a failed export leaves the control
        /// working.
        /// </summary>
        public  void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ExportByFlow calls SetExportValue for each cell it writes.
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, "act_jsy_bi_con_regionaccount", this.SetExportValue);
            }
            catch (Exception ex)
            {
                Log.WriteError("导出异常", ex);
            }
        }


        /// <summary>
        /// Picks the output text for one cell by its lowercased column name. If the column has no
        /// Name, it falls back to AsName, which is used as it is and not lowercased.
        /// </summary>
        private object SetExportValue(DataReaderItem dataReader, SqlColumn column)
        {

            var columnname = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnname))
            {
                columnname = column.AsName;
            }
            //设置导出时间格式

            if (columnname == "date")
            {
                // The date column does not show the row's own value. It shows the current start
                // and end days joined by 至.
                return _SDate.ToString("yyyy-MM-dd") + "  至  " + _EDate.ToString("yyyy-MM-dd");
            }
            else
            {
                var o = (string)dataReader[column];
                // Null or empty values become "-" before any column-specific formatting.
                if (o == null || string.IsNullOrEmpty(o))
                {
                    return "-";
                }
                switch (columnname)
                {
                    case "platformid":
                        string platformName;
                        // Platform ids not found in FilterManager.PlatformName also export as "-".
                        if (FilterManager.PlatformName.TryGetValue(MyConvert.ToInt(o), out platformName))
                        {
                            return platformName;
                        }
                        return "-";
                    case "status":

                        return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(o));

                    case "pausestatus":

                        return CommonTypeManager.GetPauseDesc(o);
                    case "state":
                        // Uses the same codes as the state filter in GetSearchColumnCascade: 2 is
                        // paused, 1 is enabled, and any other value gets the unknown-state text.
                        var state = (int)dataReader[column];
                        switch (state)
                        {
                            case 2:
                                return CommonConstraint.AccountSwitch_暂停;
                            case 1:
                                return CommonConstraint.AccountSwitch_启用;
                        }
                        return "未知状态";
                    case "hour":
                        var hour = (int)dataReader[column];

                        var hourStr = MyConvert.ToString(hour);
                        // Pads to two digits: hour 7 gives "07:00~07:59" and hour 15 gives
                        // "15:00~15:59".
                        if (hour < 10)
                        {
                            hourStr = "0" + hour;
                        }
                        return hourStr + ":00~" + hourStr + ":59";
                    case "region":
                    case "provinceid":
                        var provinceid = (int)dataReader[column];
                        // Both region and provinceid are looked up in the BaiDu region table. An
                        // id with no match exports as "-".
                        var provinceData = RegionManager.GetRegion(EPlatform.BaiDu, MyConvert.ToInt(provinceid));

                        return provinceData == null ? "-" : provinceData.Name;
                }


                // Rate columns listed in ExportHelper.DicRateName become percentages with up to
                // two decimals, for example 12.5 gives "12.5%" and 3 gives "3%". This check runs
                // before the Float check, so it takes priority.
                if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                {
                    return SetExportFloat(o);
                }
                if (column.Column.Type == DataType.Float)
                {
                    // Other float columns get exactly two decimals, for example 3.14159 gives
                    // "3.14".
                    return ((double)dataReader[column]).ToString("0.00");
                }
                return o;
            }


        }

        /// <summary>
        /// The format drops trailing zeros: 7.50 gives "7.5%".
        /// </summary>
        private string SetExportFloat(object pObject)
        {
            var v = MyConvert.ToDouble(pObject);
            return v.ToString("0.##") + "%";
        }
        #endregion

        #region 交互事件...

        private void TrackingTextSearchEventHandler(object pArg)
        {
        }

        //排序
        private void TrackingSortChangedEventHandler(object pArg)
        {
            var columnSortName = string.Empty;
            var exGridDataColumnSort = pArg as JwDataGridColumnSort;
            if (exGridDataColumnSort != null)
                columnSortName = exGridDataColumnSort.ColumnSortName;
        }

        //过滤
        private void TrackingFilterEventHandler(object pArg)
        {
           
        }

        //高级查询事件
        private void AdvSearchEventHandler(object sender, RoutedEventArgs e)
        {
            // Applies a saved template picked from a Border's Tag. A template that produces no
            // where clauses leaves the current filter and data unchanged.
            MAdvSearchTemplateItem template = null;
            if (sender is Border)
            {
                template = ((Border)sender).Tag as MAdvSearchTemplateItem;
            }
            if(template == null) { return; }
            var w = GetAdvSearchWhere(template.Conditions);
            if (w.WhereCount <= 0) { return; }
            // The filter is stored under AdvSearch_CustomWhereID with the template name as its
            // label, then the grid reloads.
            JwDataGrid_Report.SetFilterCustomWhere(AdvSearch_CustomWhereID, template.TemplateName, w);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Combines the clause from each condition with AND. Conditions that give no clause are
        /// skipped, and a null or empty list returns an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var w = new WhereBuilder();
            if (conditions == null||conditions.Count<=0) { return w; }
            foreach(var item in conditions)
            {
                var temp = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (temp.WhereCount>0)
                {
                    w.And(temp);
                }
            }
            return w;
        }

        //高级查询按钮事件
        protected  void Button_AdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the editor for the template stored in the button's Tag. Close_Ex is passed
                // as the callback.
                var button = sender as Button;
                if (button == null) { return; }
                var tag = button.Tag as MAdvSearchTemplateItem;
                if (tag == null) { return; }
                ModuleAdvSearch s = new ModuleAdvSearch();
                s.IniAdvSearch(_TemplateType, 列筛选, Close_Ex, tag);
            }
            catch (Exception ex)
            {
                Log.WriteError(_TemplateType + "|Exception", ex);
            }
        }

        //高级查询按钮事件
        protected  void Button_AdvSearchDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null) { return; }
                var tag = button.Tag as MAdvSearchTemplateItem;
                if (tag == null) { return; }
                if (JwMessageBox.Show("确定删除高级查询：" + tag.TemplateName + "吗？", "删除", JwMessageBoxButton.YesNo)== System.Windows.MessageBoxResult.Yes)
                {
                    // Reads the stored templates again rather than using a cached list. It removes
                    // the entry whose UUID matches and saves the whole list. If nothing matches,
                    // the list is saved unchanged.
                    var ts = AdvSearchManager.GetSearchTemplates(_TemplateType, DataCache.UserId, DataBase);

                    MAdvSearchTemplateItem delItem = null;
                    foreach (var item in ts)
                    {
                        if (tag.UUID == item.UUID)
                        {
                            delItem = item;
                            break;
                        }
                    }
                    if (delItem != null)
                    {
                        ts.Remove(delItem);
                    }
                    AdvSearchManager.SaveTemplates(_TemplateType, DataCache.UserId, ts);
                    // Reloads templates so the deleted entry drops out.
                    InitData();
                }
            }
            catch (Exception ex)
            {
                Log.WriteError(_TemplateType + "|Exception", ex);
            }
        }

        //高级查询按钮事件
        protected  void Button_AdvSearch_SearchClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch s = new ModuleAdvSearch();
                // A null template opens the editor to create a new search.
                s.IniAdvSearch(_TemplateType, 列筛选, Close_Ex, null);
            }
            catch (Exception ex)
            {
                Log.WriteError(_TemplateType + "|Exception", ex);
            }
        }

        /// <summary>
        /// Reloads templates, then applies the returned template. Unlike AdvSearchEventHandler, it
        /// applies the where even if it has no clauses, which can replace an earlier custom filter.
        /// </summary>
        protected  void Close_Ex(MAdvSearchTemplateItem pItem)
        {
            InitData();
            if (pItem == null) { return; }
            var w = GetAdvSearchWhere(pItem.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere(AdvSearch_CustomWhereID, pItem.TemplateName, w);
            JwDataGrid_Report.ToRefreshData();
        }
        private void InitData()
        {
            // The template query runs on a pool thread. Any control updates after it must go
            // through InvokeHelper.BeginInvoke.
            Prilarix.Common.ThreadHelper.Pool(GetTemplates, "");
        }
        /// <summary>
        /// 初始化数据，加载模板
        /// </summary>
        private void GetTemplates()
        {
            var temps = AdvSearchManager.GetSearchTemplates(_TemplateType, DataCache.UserId, DataBase);

            InvokeHelper.BeginInvoke(() =>
            {
            });
        }
        #endregion

        #region 初始化搜索字段..
        /// <summary>
        /// Sets up the grid with the configured columns and iStart, which counts fixed columns. The
        /// search-field list is built in the background so the constructor does not wait on it.
        /// </summary>
        private void InitData_Report()
        {
            try
            {
                int iStart;
                var dis = GetShowColumns(out iStart);//增加显示列
                this.JwDataGrid_Report.InitDataGrid( _SearchCache, dis, null, iStart, 120, 50, 800);

                Prilarix.Common.ThreadHelper.Pool(InitSearchData_Report, _TemplateType + "|搜索条件刷新");
            }
            catch (Exception ex)
            {
                Log.WriteError("初始化数据表格异常", ex);
            }
        }

        /// <summary>
        /// Keeps configured columns that appear in DisplayAccountProvStatisColumn, skipping unknown
        /// names and repeated names. iStart starts at 3 and adds one for each fixed column found.
        /// For example, a fixed accountname plus an unfixed countdevice gives 4. The state column
        /// and then the date column are inserted at position 0, so the final order is date, state,
        /// then the configured columns.
        /// </summary>
        private List<ExGridDataColumn> GetShowColumns(out int iStart)
        {
            int configStart;
            var dbs = ColumnConfigHelper.GetColumnConfig(_ColumnGroups, out configStart);
            var ret = new List<ExGridDataColumn>();
             iStart = 3;
            foreach (var v in dbs)
            {
                SqlColumn act;
                if (BRegionReport.DisplayAccountProvStatisColumn.TryGetValue(v.ColumnName.ToLower(), out act))
                {
                    ExGridDataColumn egdc;
                    MSearchColumnType s;
                    GetSearchColumnCascade(act, out egdc, out s);
                    if (egdc != null)
                    {
                        if (ret.Any(p => p.ColumnName == v.ColumnName))
                        {
                            // A repeated name continues before the IsFixed check, so it does not
                            // raise iStart.
                            continue;
                        }
                        ret.Add(egdc);
                    }
                    // This is outside the egdc null check, so a fixed column whose setup failed
                    // still adds to iStart.
                    if (v.IsFixed)
                    {
                        iStart += 1;
                    }
                }
            }
            ExGridDataColumn stateColumn;
            MSearchColumnType statbrilaVia;
            GetSearchColumnCascade(BRegionReport.DisplayAccountProvStatisColumn["state"], out stateColumn, out statbrilaVia);
            ret.Insert(0, stateColumn);
            ret.Insert(0, new ExGridDataColumn("账户名称", "date", null, 173));
            return ret;
        }

        /// <summary>
        /// Builds the advanced-search field list from every display column, skipping columns with
        /// no search type, such as date. The static list is replaced only after the loop, so on an
        /// exception it keeps its previous contents.
        /// </summary>
        private void InitSearchData_Report()
        {
            try
            {
                var rs = new List<MSearchColumnType>();
                foreach (var item in BRegionReport.DisplayAccountProvStatisColumn)
                {
                    ExGridDataColumn cMG;
                    MSearchColumnType o;
                    GetSearchColumnCascade(item.Value, out cMG, out o);
                    if (o == null)
                    {
                        continue;
                    }
                    rs.Add(o);
                }
                列筛选 = rs;
            }
            catch (Exception ex)
            {
                Log.WriteError("底层格式化异常", ex);
            }
        }

        /// <summary>
        /// 获取数据的搜索与显示样式
        /// </summary>
        /// <param name="column"></param>
        /// <param name="c1">数据显示样式</param>
        /// <param name="c2">上层搜索显示样式</param>
        private void GetSearchColumnCascade(SqlColumn column, out ExGridDataColumn c1, out MSearchColumnType c2)
        {
            try
            {
                string key = column.Name.ToLower();
                switch (key)
                {
                    case "date":
                        c1 = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.ValueDate, null, FilterValue_Date));
                        c1.ColumnTitle = "日期";
                        c2 = null;
                        break;
                    case "accountid":
                    case "accountname":
                        c1 = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                        c2 = new MSearchColumnType(column, Prilarix.ExControl.FilterEnum.String);
                        break;
                    case "countprovince":
                    case "countdevice":
                    case "countrt":
                    case "provinceid":
                    case "region":
                        c1 = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                         c2 = new MSearchColumnType(column, Prilarix.ExControl.FilterEnum.String);
                        break;
                    case "state":
                        var values = new List<MEnumFilterItem>();
                        // Value 0 stands for all states. Values 1 and 2 match the export mapping
                        // for enabled and paused.
                        values.Add(new MEnumFilterItem() { Text = "全部", Value = 0 });
                        values.Add(new MEnumFilterItem() { Text =CommonConstraint.AccountSwitch_启用, Value = 1 });
                        values.Add(new MEnumFilterItem() { Text = CommonConstraint.AccountSwitch_暂停, Value = 2 });
                        c1 = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(values));
                        c2 = new MSearchColumnType(column, Prilarix.ExControl.FilterEnum.List, values);
                        break;
                    default:
                         var title = column.Title;
                        // The suffixes are checked in order on the column name as written, and
                        // only the first match adds its text to the title.
                        if (column.Name.EndsWith(CommonConstraint.RateSuffix))
                        {
                            title += CommonConstraint.RateSuffixText;
                        }
                        else if (column.Name.EndsWith(CommonConstraint.QualitySuffix))
                        {
                          title += CommonConstraint.QualitySuffixText;
                        }
                        else if(column.Name.EndsWith(CommonConstraint.WeightSuffix))
                        {
                            title += CommonConstraint.WeightSuffixText;
                        }


                        c1 = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit());
                        c2 = new MSearchColumnType(column, Prilarix.ExControl.FilterEnum.Double, null,title);
                        break;
                }
            }
            catch (Exception ex)
            {
                c1 = null;
                c2 = null;
                Log.WriteError("GetSearchColumnCascade", ex);
            }
        }

        #region 过滤器...

        private WhereBuilder FilterValue_Date(SqlColumn source, MSearchFilter f)
        {
            // A date filter needs a start and an end value. Each is cut to its day, and the range
            // includes both days. With fewer than two values it returns null.
            if (f.FilterItem.ValueList.Count > 1)
            {
                var d1 = DateTimeHelper.GetDay(MyConvert.ToDateTime(f.FilterItem.ValueList[0]));
                var d2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(f.FilterItem.ValueList[1]));
                return source.Column >= d1 & source.Column <= d2;
            }
            return null;
        }
        #endregion

        #endregion


        /// <summary>
        /// Rebuilds the columns after the configuration changes, restarts the background
        /// search-field build, resets the grid columns on the same cache and reloads. Errors are
        /// logged and leave the grid as it was.
        /// </summary>
        internal void ResetGridControl()
        {
            try
            {
                int iStart;
                var rs = GetShowColumns(out iStart);
                Prilarix.Common.ThreadHelper.Pool(InitSearchData_Report, _TemplateType + "|搜索条件刷新");
                this.JwDataGrid_Report.ResetColumn(_SearchCache, rs, null, iStart);
             
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.WriteError("动态配置数据表格异常", ex);
            }
        }
    }
}
