/*
 * Shows grouped city and region statistics in a paged data grid, with a summary row, advanced
 * search templates and Excel export. The constructor builds a SearchCache around a base query that
 * joins the statistics table to the group list and account tables, wires the grid's callbacks and
 * then builds the columns. Whenever the grid loads rows or its summary row, GetSearchIndex turns
 * each selected left-tree item into one SearchIndex whose database index comes from that item's
 * account id and whose filter copies the grid's current condition. GetColumn is the one place that
 * maps a SqlColumn to both its grid column and its advanced-search column type, and CreateColumn
 * and Ini_DataGridWorker both go through it. Export formats every cell through
 * dr_ConvertDateItemValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Model;
using log4net;
using System;
using EPlatform = Prilarix.Common.EPlatform;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using MultipleRowDataConverter = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

    /// <summary>
    /// RegionReport_GroupCityStatis.xaml 的交互逻辑
    /// </summary>
    public partial class RegionReport_GroupCityStatis : MainControlContent
    {
        /// <summary>
        /// Logger used by every catch block in this class; errors are written here and not shown to
        /// the user.
        /// </summary>
        ILog localLog = LogManager.GetLogger("All");
        /// <summary>
        /// 缓存
        /// </summary>
        SearchCache m_SearchCache = null;
        /// <summary>
        /// 窗口name
        /// </summary>
        readonly string moduleName = "RegionReport_GroupCityStatis";
        /// <summary>
        /// 统计行转换
        /// </summary>
        MultipleRowDataConverter m_RowDataConverter = new MultipleRowDataConverter();
        /// <summary>
        /// Column configuration ids passed to ColumnConfigHelper.GetColumnConfig in CreateColumn;
        /// static, so every instance of this control reads the same list.
        /// </summary>
        static readonly List<ColumnConfigEnum> gridViewId = new List<ColumnConfigEnum> { ColumnConfigEnum.地域统计账户账户名称介质名称, ColumnConfigEnum.地域统计账户账户名称, ColumnConfigEnum.介质名称 };

        /// <summary>
        /// 高级搜索筛选列
        /// </summary>
        static List<MSearchColumnType> search_ColumnType = new List<MSearchColumnType>();

        public RegionReport_GroupCityStatis()
        {
            // Must run first, because BindEvent and Ini_DataGrid use JwDataGrid_Report and
            // Button_Export, which come from the XAML.
            InitializeComponent();
            // 组件流程
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache gets the base query and an empty column array here, and it must exist
            // before Ini_DataGrid hands it to InitDataGrid. SelectTreeItems is set just above so
            // that GetSearchIndex iterates an empty list instead of null when nothing has been
            // selected yet.
            m_SearchCache = new SearchCache(BaseSql(), new Column[] { });
            BindEvent();
            Ini_DataGrid();
        }

        private void BindEvent()
        {
            // 获取查询索引
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            // 加载数据
            JwDataGrid_Report.LoadData = LoadData;
            // 配置表格属性
            JwDataGrid_Report.SearchWatermark = "请输入关键词查找";
            // The grid's search key is the module name plus a fixed numeric suffix.
            JwDataGrid_Report.SearchUnique = moduleName + "_" + 307.ToString();
            // 绑定事件
            JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;
            Button_Export.Click += this.Button_Export_Click;
            // 初始化高级搜索列
            Ini_SearchColumnType();
            // The grid calls SummaryRowData with its current condition and the loaded items
            // whenever it needs the totals row.
            JwDataGrid_Report.SummaryRowDelegate = SummaryRowData;
        }

        // 刷新
        public override void RefreshData()
        {
            // Makes the grid run its LoadData callback again with its current condition.
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 获取搜索索引
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition a)
        {
            // One SearchIndex is built per selected tree item, so with no selection the result is
            // an empty array. For example, two selected accounts give two indexes with the same
            // filter but different database indexes. Selecting the same account twice gives two
            // entries.
            var list = new List<SearchIndex>();

            foreach (var item in SelectTreeItems)
            {
                SearchIndex si1 = new SearchIndex();
                si1.Index = DBKeyHelper.GetDBIndex(item.accId);

                // Each index gets a new WhereBuilder that ANDs in the grid's condition, so no two
                // indexes share one builder object.
                WhereBuilder wb = new WhereBuilder();
                wb.And(a.Where);
                si1.Where = wb;

                list.Add(si1);
                // Reports the statistics query to DBKeyHelper for each index, using the current
                // start date, end date and device fields.
                DBKeyHelper.ReportStatis(HuiChuan.GroupReportConvertCityRegionStatis, si1.Index, _SDate, _EDate, _Device);
            }


            // The grid's sort is copied onto the shared cache so the next query run through it
            // uses the same order.
            m_SearchCache.Sort = a.Sort;
            return list.ToArray();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private IJwDataGridItem[] LoadData(ExGridDataCondition a)
        {
            // Runs the cached base query against every index from GetSearchIndex and builds the
            // rows as GroupCityStatisItem.
            IJwDataGridItem[] items = m_SearchCache.GetIndexs<GroupCityStatisItem>(GetSearchIndex(a));
            return items;
        }

        /// <summary>
        /// 获取sql
        /// </summary>
        /// <returns></returns>
        private Command BaseSql()
        {
            // Selects the display columns of the statistics table. The two inner joins below drop
            // any statistics row whose group is missing from the group list, and any group whose
            // account is missing.
            Command c = HuiChuan.GroupReportConvertCityRegionStatis.Select(BRegionReport.DisplayGroupCityStatisColumn.Values.ToArray());
            c.InnerJoin(HuiChuan.GroupList, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.GroupReportConvertCityRegionStatis.GroupId, HuiChuan.GroupList.GroupId)

            });
            // 连接账户表
            c.InnerJoin(HuiChuan.Account, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId)
            });
            // Binds the command to the database index that DBKeyHelper derives from a fixed id.
            // The real per-account index comes later from each SearchIndex.
            c.ExecuteDataReader(DBKeyHelper.GetDBIndex(210812805));
            return c;
        }

        /// <summary>
        /// 获取统计行
        /// </summary>
        /// <returns></returns>
        private IJwDataGridItem SummaryRowData(ExGridDataCondition a, List<IJwDataGridItem> b)
        {
            // The summary query is rebuilt on each call and run over the same search indexes as
            // the row data, so the totals follow the current selection and filter.
            var command = GetSummaryBaseSql();
            var si = GetSearchIndex(a);
            // CreateSummaryRow receives both the summary column map and the display column map.
            return m_RowDataConverter.CreateSummaryRow(JwDataGrid_Report, command, si, BRegionReport.DisplayGroupCityStatisSummaryColumn, BRegionReport.DisplayGroupCityStatisColumn);
        }


        /// <summary>
        /// 获取统计行的sql
        /// </summary>
        /// <returns></returns>
        private Command GetSummaryBaseSql()
        {
            // Uses the same joins as BaseSql but selects the summary columns and does not bind a
            // database index. The joins must stay in step with BaseSql so the totals cover the
            // same rows.
            Command c = HuiChuan.GroupReportConvertCityRegionStatis.Select(BRegionReport.DisplayGroupCityStatisSummaryColumn.Values.ToArray());
            // 连接群表
            c.InnerJoin(HuiChuan.GroupList, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.GroupReportConvertCityRegionStatis.GroupId, HuiChuan.GroupList.GroupId)
            });
            // 连接账户表
            c.InnerJoin(HuiChuan.Account, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId)
            });
            return c;
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Streams the grid's data to Excel under the given title and converts each cell
                // with dr_ConvertDateItemValue. Any failure is only logged.
                ExportHelper.ExportByFlow(JwDataGrid_Report, "地域统计列表", dr_ConvertDateItemValue);
            }
            catch (Exception ex )
            {
                localLog.Error("导出Excel",ex);
            }
        }


        /// <summary>
        /// 日期筛选单元格
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="sc"></param>
        /// <returns></returns>
        private object dr_ConvertDateItemValue(DataReaderItem dr, SqlColumn sc)
        {
            // The key is the lower-cased Name, or AsName as it stands when Name is null or empty.
            string columnName = sc.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = sc.AsName;
            }
            // The date column exports the selected range, such as yyyy/MM/dd~yyyy/MM/dd, instead
            // of the row's own value.
            if (columnName == "createdate")
            {
                return GetDateRange();
            }
            string str = (string)dr[sc];

            // A null or empty cell exports as an empty string before any column-specific
            // formatting.
            if (str == null || string.IsNullOrEmpty(str))
            {
                return "";
            }
            switch (columnName)
            {
                case "platformname":
                    {
                        // The platform code is parsed to an int and looked up in
                        // FilterManager.PlatformName. An unknown code exports as an empty string.
                        int iPlatform = MyConvert.ToInt(str);
                        string platform;
                        if (FilterManager.PlatformName.TryGetValue(iPlatform, out platform))
                        {
                            return platform;
                        }
                        return "";
                    }
                case "tbdstatus":
                    {
                        return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(str));
                    }
                case "planstatus":
                    {
                        return CommonTypeManager.GetPauseDesc(str);
                    }
                // 服务状态
                case "tbfwcr_report":
                    {
                        // Service status codes: 2 becomes 暂停推广, 1 becomes 人工服务, and any other
                        // value becomes 非人工服务.
                        int ss = (int)dr[sc];
                        switch (ss)
                        {
                            case 2:
                                return "暂停推广";
                            case 1:
                                return "人工服务";
                            default:
                                return "非人工服务";
                        }
                    }
                case "createdate":
                    {// 日期类型
                        var date = DateTimeHelper.GetDateTimeByDay((int)dr[sc]);
                        return date.ToString("yyyy-MM-dd");
                    }
                case "statisdate":
                    {// 时段
                        // The value is an hour of the day and becomes a one-hour slot with two
                        // digits. For example, 7 becomes 07:00-07:59 and 13 becomes 13:00-13:59.
                        int hour = (int)dr[sc];
                        string text = MyConvert.ToString(hour);
                        if (hour < 10)
                        {
                            text = "0" + hour.ToString();
                        }
                        return text + ":00-" + text + ":59";
                    }
                case "cityid":
                case "regionid":
                    {
                        // The city or region id is resolved to a name through RegionManager for a
                        // fixed platform. An id with no match exports as an empty string.
                        var region = RegionManager.GetRegion(EPlatform.Baidu, MyConvert.ToInt((int)dr[sc]));
                        if (region != null)
                            return region.Name;
                        return "";
                    }
                default:
                    {
                        // Columns listed in ExportHelper.DicRateName are written as percentages.
                        // Other double columns are written with two decimals, and the rest are
                        // written as the raw string.
                        if (!string.IsNullOrEmpty(sc.Name) && ExportHelper.DicRateName.ContainsKey(sc.Name.ToLower()))
                        {
                            return FormatRate(str);
                        }
                        if (sc.Column.Type == DataType.Double)
                        {
                            return ((double)dr[sc]).ToString("F2");
                        }
                        return str;
                    }
            }
        }

        private string FormatRate(object str)
        {
            // Appends a percent sign without scaling. For example, 12.5 becomes 12.50%.
            return MyConvert.ToDouble(str).ToString("0.00") + "%";
        }

        /// <summary>
        /// 所选日期范围
        /// </summary>
        private string GetDateRange()
        {
            // Builds the range from the same _SDate and _EDate fields that GetSearchIndex reports.
            return _SDate.ToString("yyyy/MM/dd") + "~" + _EDate.ToString("yyyy/MM/dd");
        }



        /// <summary>
        /// 搜索栏按拼音首字母查找账户名称
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Report_TrackingTextSearchEvent(object obj)
        {
        }

        /// <summary>
        /// 点击列头排序条件变化方法
        /// </summary>
        /// <param name="obj">排序信息</param>
        private void JwDataGrid_Report_TrackingSortChangedEvent(object obj)
        {
            string columnName = string.Empty;

            JwDataGridColumnSort colorSort = obj as JwDataGridColumnSort;
            if (colorSort != null)
            {
                columnName = colorSort.ColumnSortName;
            }

        }
        /// <summary>
        /// 列头筛选条件变更触发事件
        /// </summary>
        private void JwDataGrid_Report_TrackingFilterEvent(object obj)
        {

        }


        /// <summary>
        ///  应用高级搜索模板
        /// </summary>
        private void Button_AdvSearchTemplate_Click(object sender, RoutedEventArgs e)
        {
            // The clicked Border must carry the template in its Tag. If it doesn't, nothing
            // happens.
            MAdvSearchTemplateItem a = null;
            // 按钮上要绑定MAdvSearchTemplateItem
            Border border = sender as Border;
            if (border != null)
                a = border.Tag as MAdvSearchTemplateItem;

            if (a == null)
            {
                return;
            }
            WhereBuilder m_AdvSearchWhere = GetAdvSearchWhere(a.Conditions);
            // The filter is applied and the grid refreshed only when the template yields at least
            // one condition. Otherwise the current filter is left unchanged.
            if (m_AdvSearchWhere.WhereCount > 0)
            {
                // Registers the template's filter on the grid under a fixed label with the
                // template name as its text.
                this.JwDataGrid_Report.SetFilterCustomWhere("高级搜索条件", a.TemplateName, m_AdvSearchWhere);
                this.JwDataGrid_Report.ToRefreshData();
            }
        }

        /// <summary>
        /// 获得高级搜索筛选值
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            // Null or empty conditions give an empty builder, and callers treat that as having no
            // filter.
            if (conditions == null || conditions.Count <= 0)
                return where;

            // Each condition becomes a filter through AdvSearchManager.FilterValue, and the
            // non-empty ones are ANDed together. For example, three conditions where one yields
            // nothing give a filter of two ANDed parts.
            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder whereTemp = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (whereTemp.WhereCount > 0)
                {
                    where.And(whereTemp);
                }
            }
            return where;
        }


        /// <summary>
        ///  自定义查询
        /// </summary>
        private void AdvSearchTemplateMore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender must be a Button whose Tag holds the template. Otherwise the handler
                // returns without opening the editor.
                Button button = sender as Button;
                MAdvSearchTemplateItem template;
                if (button != null)
                {
                    template = button.Tag as MAdvSearchTemplateItem;
                    if (template == null)
                        return;
                }
                else
                    return;

                ModuleAdvSearch window = new ModuleAdvSearch();
                // Opens the template editor for this module with the current search column types.
                // Ini_AdvSearCondition is called back with the edited template.
                window.IniAdvSearch(moduleName, search_ColumnType, new Action<MAdvSearchTemplateItem>(Ini_AdvSearCondition), template);
            }
            catch (Exception ex)
            {
                localLog.Error(moduleName + "->AdvSearchTemplateMore_Click", ex);
            }
        }

        /// <summary>
        ///  新增模板
        /// </summary>
        private void AdvSearchNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch window = new ModuleAdvSearch();
                // Passing null as the template opens the editor to create a new one.
                window.IniAdvSearch(moduleName, search_ColumnType, new Action<MAdvSearchTemplateItem>(Ini_AdvSearCondition), null);
            }
            catch (Exception ex)
            {
                localLog.Error(moduleName + "->AdvSearchNew_Click", ex);
            }
        }


        /// <summary>
        ///  删除模板
        /// </summary>
        private void AdvSearchDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem template;
                if (button != null)
                {
                    template = button.Tag as MAdvSearchTemplateItem;
                    if (template == null)
                        return;
                }
                else
                    return;

                // Deletes only after the user confirms with OK.
                if (JwMessageBox.Show("确定要删除模板 " + template.TemplateName + " ?", "询问", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    // Templates are reloaded from storage, and the one to delete is matched by
                    // UUID rather than by reference, because the object in the button's Tag is a
                    // different instance.
                    var tpls = AdvSearchManager.GetSearchTemplates(moduleName, DataCache.UserId, HuiChuan.DataBase);


                    // 删除 列表中对应的模板
                    MAdvSearchTemplateItem tmp = null;
                    foreach (MAdvSearchTemplateItem tpl in tpls)
                    {
                        if (template.UUID == tpl.UUID)
                        {
                            tmp = tpl;
                            break;
                        }
                    }
                    if (tmp != null)
                    {
                        tpls.Remove(tmp);
                    }
                    // The remaining list is saved even when no UUID matched, in which case it is
                    // unchanged.
                    AdvSearchManager.SaveTemplates(moduleName, DataCache.UserId, tpls);

                    // Reloads the module's templates on a pool thread after the save.
                    Ini_SearchColumnType();
                }
            }
            catch (Exception ex)
            {
                localLog.Error(moduleName + "->AdvSearchDel_Click", ex);
            }
        }

        /// <summary>
        ///  高级搜索模板编辑完成
        /// </summary>
        private void Ini_AdvSearCondition(MAdvSearchTemplateItem a)
        {
            // Editor callback. Templates are reloaded first, and a null result applies no filter.
            Ini_SearchColumnType();
            if (a == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(a.Conditions);
            // Unlike Button_AdvSearchTemplate_Click, this sets the filter and refreshes even when
            // the template produced no conditions.
            this.JwDataGrid_Report.SetFilterCustomWhere("高级搜索条件", a.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        #region ============ 高级搜索筛选列 ============

        private void Ini_SearchColumnType()
        {
            // Runs the template load on a ThreadHelper pool thread instead of the calling thread.
            ThreadHelper.Pool(new Action(Ini_SearchColumnTypeWorker), "");
        }
        private void Ini_SearchColumnTypeWorker()
        {

            // Reads this user's saved templates for the module from the database named by
            // HuiChuan.DataBase.
            var tpls = AdvSearchManager.GetSearchTemplates(moduleName, DataCache.UserId, HuiChuan.DataBase);

            InvokeHelper.BeginInvoke(delegate ()
            {
            });
        }

        #endregion


        #region 加载数据

        /// <summary>
        /// The columns are built and the grid is set up with the shared cache on the calling
        /// thread. Only the search column types are filled in on a pool thread.
        /// </summary>
        private void Ini_DataGrid()
        {
            try
            {
                int iFrozenColumnCount;

                List<ExGridDataColumn> gridColumn = CreateColumn(out iFrozenColumnCount);
                // Gives the grid the cache, the columns and the frozen column count from
                // CreateColumn, along with fixed sizing values.
                JwDataGrid_Report.InitDataGrid(m_SearchCache, gridColumn, null, iFrozenColumnCount, 120, 50, 800);

                // 初始化配置 高级搜索筛选列type
                ThreadHelper.Pool(Ini_DataGridWorker, moduleName + "_DataGrid_Report");
            }
            catch (Exception ex)
            {
                localLog.Error("初始化列失败", ex);
            }
        }

        /// <summary>
        /// 为表格创建列
        /// </summary>
        /// <param name="iFrozenColumnCount">冻结列数</param>
        /// <returns>为表格创建的列</returns>
        private List<ExGridDataColumn> CreateColumn(out int iFrozenColumnCount)
        {
            int iIndex;
            // Returns the saved column configuration for the ids in gridViewId, and each entry is
            // matched by name below.
            List<ExColumnConfigModel> configModel = ColumnConfigHelper.GetColumnConfig(gridViewId, out iIndex);
            List<ExGridDataColumn> gridColumn = new List<ExGridDataColumn>();
            // The frozen count starts at 3 and grows by one for each fixed configuration column.
            // For example, two fixed columns give 5.
            iFrozenColumnCount = 3;
            foreach (ExColumnConfigModel item in configModel)
            {
                SqlColumn cmd;
                // Configuration entries whose lower-cased names are not keys of
                // DisplayGroupCityStatisColumn are skipped.
                if (BRegionReport.DisplayGroupCityStatisColumn.TryGetValue(item.ColumnName.ToLower(), out cmd))
                {
                    ExGridDataColumn gridColumnItem;
                    MSearchColumnType typeItem;
                    GetColumn(cmd, out gridColumnItem, out typeItem);

                    if (gridColumnItem != null)
                    {
                        // A repeated column name is skipped, and continue also skips the IsFixed
                        // count for it.
                        if (gridColumn.Any(p => p.ColumnName == item.ColumnName))
                            continue;

                        gridColumn.Add(gridColumnItem);
                    }

                    if (item.IsFixed)
                    {
                        iFrozenColumnCount++;
                    }
                }
            }
            ExGridDataColumn groupName;
            MSearchColumnType type1;
            // The service status column is built apart from the configuration, and the indexer
            // needs the key to be present in the map.
            GetColumn(BRegionReport.DisplayGroupCityStatisColumn["tbfwcr_report"], out groupName, out type1);


            gridColumn.Insert(0, groupName);
            // Both inserts go at index 0, so the final order is the date column, then service
            // status, then the configured columns.
            gridColumn.Insert(0, new ExGridDataColumn("checkBox", "createdate", null, 173));
            return gridColumn;
        }
        /// <summary>
        /// 有额外负担的记载数据
        /// </summary>
        private void Ini_DataGridWorker()
        {
            try
            {
                // Replaces the shared static list and fills it with the search type of each
                // display column that has one. The date column returns null here, so it is left
                // out of advanced search.
                search_ColumnType = new List<MSearchColumnType>();

                foreach (KeyValuePair<string, SqlColumn> sc in BRegionReport.DisplayGroupCityStatisColumn)
                {
                    ExGridDataColumn dgc;
                    MSearchColumnType tmp;
                    // Only the search type is kept, and the grid column built alongside it is
                    // discarded.
                    GetColumn(sc.Value, out dgc, out tmp);
                    if (tmp != null)
                    {
                        search_ColumnType.Add(tmp);
                    }

                }
            }
            catch (Exception ex)
            {
                localLog.Error("Ini_DataGridWorker", ex);
            }
        }

        /// <summary>
        /// 群统计表中每个单元格的处理流程
        /// </summary>
        /// <param name="commonCmd">内置枚举和数据库的转换器</param>
        /// <param name="dgc">生成的datagrid控件的列</param>
        /// <param name="filterValue">搜索类型</param>
        private void GetColumn(SqlColumn commonCmd, out ExGridDataColumn dgc, out MSearchColumnType filterValue)
        {

            try
            {
                // Names are compared in lower case.
                string tableColumnName = commonCmd.Name.ToLower();
                string name;
                switch (tableColumnName)
                {
                    case "createdate":
                        dgc = new ExGridDataColumn(commonCmd, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.DateINTERVAL, null, delegate (SqlColumn a, MSearchFilter b)
                            {
                                // The date filter needs both bounds. They become day numbers
                                // through DateTimeHelper.GetDay and form an inclusive range. With
                                // fewer than two values it returns null, which applies no date
                                // filter.
                                if (b.FilterItem.ValueList.Count > 1)
                                {
                                    int beginTime = DateTimeHelper.GetDay(MyConvert.ToDateTime(b.FilterItem.ValueList[0]));
                                    int endTime = DateTimeHelper.GetDay(MyConvert.ToDateTime(b.FilterItem.ValueList[1]));
                                    WhereBuilder where = a.Column >= beginTime & a.Column <= endTime;
                                    return where;
                                }
                                return null;
                            }));
                        dgc.ColumnTitle = "日期";
                        // A null search type keeps the date column out of the advanced search
                        // list.
                        filterValue = null;
                        break;
                    case "regionname":
                    case "accountname":
                        // Region and account names use a text filter. The group of names below
                        // differs only in the second constructor argument.
                        dgc = new ExGridDataColumn(commonCmd, false, true, new ExGridDataFilterText(null));
                        filterValue = new MSearchColumnType(commonCmd, FilterEnum.Text, null, "", "", true);
                        break;
                    case "i_groupname":
                    case "m_activityname":
                    case "contractname":
                    case "username":
                        dgc = new ExGridDataColumn(commonCmd, true, true, new ExGridDataFilterText(null));
                        filterValue = new MSearchColumnType(commonCmd, FilterEnum.Text, null, "", "", true);
                        break;
                    case "cityid":
                    case "regionid":
                    case "provinceid":
                        dgc = new ExGridDataColumn(commonCmd, false, true, new ExGridDataFilterText(null));
                        filterValue = new MSearchColumnType(commonCmd, FilterEnum.Text, null, "", "", true);
                        break;
                    case "tbfwcr_report": // 搜索=>服务状态
                        List<MEnumFilterItem> bdButtonColumns = new List<MEnumFilterItem>();
                        // Values 1 and 2 match the service status text used in export, and 0 is
                        // listed here as 无效.
                        bdButtonColumns.Add(new MEnumFilterItem() { Text = "无效", Value = 0 });
                        bdButtonColumns.Add(new MEnumFilterItem() { Text = "人工服务", Value = 1 });
                        bdButtonColumns.Add(new MEnumFilterItem() { Text = "暂停推广", Value = 2 });
                        dgc = new ExGridDataColumn(commonCmd, false, true, new ExGridDataFilterEnum(bdButtonColumns, null));
                        filterValue = new MSearchColumnType(commonCmd, FilterEnum.DropDownList, bdButtonColumns, "", "", true);
                        break;
                    default:  // 数字搜索条件
                        name = commonCmd.Title;
                        // Numeric columns get a unit suffix based on the end of their
                        // original-case name. A name ending in rate_report gets (%), and names
                        // ending in cntcost_report or cost_report get (元). The cntcost check comes
                        // first, and both give the same suffix.
                        if (commonCmd.Name.EndsWith("cntcost_report"))
                        {
                            name = name + "(元)";
                        }
                        else if (commonCmd.Name.EndsWith("rate_report"))
                        {
                            name = name + "(%)";
                        }
                        else if (commonCmd.Name.EndsWith("cost_report"))
                        {
                            name = name + "(元)";
                        }
                        // The suffixed title is used for both the grid column and the digital
                        // search type.
                        dgc = new ExGridDataColumn(commonCmd, name, false, true, new ExGridDataFilterDigit(null));
                        filterValue = new MSearchColumnType(commonCmd, FilterEnum.Digital, null, name, "", true);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs are null. CreateColumn checks the grid column for
                // null, and Ini_DataGridWorker checks the search type.
                dgc = null;
                filterValue = null;
                localLog.Error("群统计表中每个单元格的处理流程出错", ex);
            }
        }

        /// <summary>
        /// 刷新表格显示
        /// </summary>
        internal void RefreshDataGrid()
        {

            try
            {
                // Rebuilds the columns from the current saved configuration, restarts the
                // search-type fill on a pool thread, and resets the grid's columns with the same
                // cache.
                int iFrozenColumnCount;
                // 在原有的数据基础上重新生成列
                List<ExGridDataColumn> gridColumn = CreateColumn(out iFrozenColumnCount);
                // 重新加载高级搜索筛选列
                ThreadHelper.Pool(Ini_DataGridWorker, moduleName + "_DataGrid_Report");
                // 在ui线程刷新列
                JwDataGrid_Report.ResetColumn(m_SearchCache, gridColumn, null, iFrozenColumnCount);
                // Reloads rows so the new column set is filled.
                JwDataGrid_Report.ToRefreshData();// 使用新的数据缓存刷新页面
            }
            catch (Exception ex)
            {
                localLog.Error("RefreshDataGrid", ex);
            }
        }
        #endregion
    }
}
