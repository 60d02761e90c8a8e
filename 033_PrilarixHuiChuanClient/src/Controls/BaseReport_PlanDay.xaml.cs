/*
 * Shows a daily plan report in a paged grid, with export, advanced-search templates and a summary
 * row. GetIndex turns the selected left-tree items, device, date range and the grid's own
 * condition into one SearchIndex per item. Both the grid's index callback and its load callback go
 * through GetIndex and then read rows from the shared _SearchCache, which holds the joined detail
 * command. The summary row runs a separate aggregate command against the same indexes. Columns
 * come from the user's column config, matched against BPlanReport.DisplayBaseDayColumn, with the
 * day column placed first. Advanced-search column types are rebuilt on a pool thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Microsoft.Win32;
using MyConvert = Prilarix.Common.MyConvert;
using Button = System.Windows.Controls.Button;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Data.V3.Ellanix;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3.Huichuan;
using JwLogHelper = Prilarix.HuiChuan.Client.Log;
namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using SummaryRowHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

    public partial class BaseReport_PlanDay : MainControlContent
    {

        /// <summary>
        /// Holds the detail command from getTable together with the current sort. GetIndex
        /// overwrites its Sort on every call, so the last condition passed in decides the order of
        /// the loaded rows.
        /// </summary>
        private SearchCache _SearchCache;
        /// <summary>
        /// Used as the key for saved search templates, as part of the grid's SearchUnique name and
        /// as a prefix in log messages, so renaming it separates existing templates from this page.
        /// </summary>
        private readonly string PageName = "计划日报表";


        /// <summary>
        /// Builds the grid's summary row from the aggregate command and the column maps passed in
        /// SummaryRow_RowData.
        /// </summary>
        SummaryRowHelper _SummaryRowHelper = new SummaryRowHelper();

        /// <summary>
        /// The order matters. InitializeComponent must run first so that JwDataGrid_Report exists,
        /// and the cache must be built before IniDataGridColumn hands it to InitDataGrid.
        /// SelectTreeItems starts empty, so GetIndex returns no indexes until items are added.
        /// </summary>
        public BaseReport_PlanDay()
        {
            InitializeComponent();
            SelectTreeItems = new List<MLeftTreeFilter>();
            _SearchCache = new SearchCache(getTable(), new Column[0]);
             IniDataGrid();
            IniDataGridColumn();
        }


        private void IniDataGrid()
        {
            // The index callback and the load callback both route through GetIndex, so paging and
            // row loading always use the same filters.
            JwDataGrid_Report.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(ExGridDataGetSearchIndex);
            JwDataGrid_Report.LoadData = new ExGridData.LoadDataDelegate(ExGridDataLoadData);
            JwDataGrid_Report.SearchWatermark = "输入计划名称"; //暂时只能按名称模糊搜索
            // Gives the value "计划日报表_307", which keeps this grid's search state apart from other
            // lists.
            JwDataGrid_Report.SearchUnique = PageName + "_" + 307; //不同列表的唯一名称
            JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_TrackingFilterEvent;        //筛选事件跟踪器
            JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_TrackingSortChangedEvent;//排序事件跟踪器
            JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_TrackingTextSearchEvent; //简易搜索事件  
            Button_Export.Click += Button_Export_Click;  //导出
            IniAdvSearch();  //高级搜索
            // The grid calls this to build the totals row for the current condition.
            JwDataGrid_Report.SummaryRowDelegate = SummaryRow_RowData;  //汇总行委托
        }

        private SearchIndex[] ExGridDataGetSearchIndex(ExGridDataCondition condition)
        {
            return GetIndex(condition);
        }

        private IJwDataGridItem[] ExGridDataLoadData(ExGridDataCondition condition)
        {
            // GetIndex is evaluated again here rather than reused, so it also resets
            // _SearchCache.Sort from this condition before the rows are read.
            IJwDataGridItem[] items = _SearchCache.GetIndexs<BaseReportPlanDayItem>(GetIndex(condition));
            return items;
        }

        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();//刷新列表
        }
        /// <summary>
        /// Produces one SearchIndex per selected tree item, each aimed at that item's account
        /// database. For example, two selected accounts with _Device = 1 give two indexes, each
        /// filtering Device == 1, its own group ids, the day range and the grid's where. An empty
        /// selection yields an empty array.
        /// </summary>
        private SearchIndex[] GetIndex(ExGridDataCondition Condition)
        {
            List<SearchIndex> indexs = new List<SearchIndex>();
            int sday = DateTimeHelper.GetDay(_SDate);
            // Both dates become integer day keys, and the clause added below keeps rows whose Day
            // lies between them, both ends included.
            int eday = DateTimeHelper.GetDay(_EDate);
            foreach (MLeftTreeFilter item in SelectTreeItems)
            {
                WhereBuilder BaseWhere = new WhereBuilder();
                // A negative _Device adds no device filter, so every device is included.
                if (_Device >= 0)
                {
                    BaseWhere.And(HuiChuan.PlanReport.Device == _Device);
                }
                // A null or empty Ids list adds no group filter, so every group reachable through
                // the joins is included.
                if (item.Ids != null && item.Ids.Count > 0)
                {
                    BaseWhere.And(HuiChuan.PlanList.GroupId == item.Ids.ToArray());
                }
                //时间查询
                BaseWhere.And(HuiChuan.PlanReport.Day >= sday & HuiChuan.PlanReport.Day <= eday);
                // The grid's own filter, search text and advanced-search clauses are ANDed after
                // the page filters.
                BaseWhere.And(Condition.Where);
                SearchIndex index = new Prilarix.Data.V3.SearchIndex();
                // Each account maps to its own database index, so the same where clause runs once
                // per account's store.
                index.Index = DBKeyHelper.GetDBIndex(item.accId);
                index.Where = BaseWhere;
                indexs.Add(index);
            }
            // This side effect is the path by which a sort change reaches the data. Both grid
            // callbacks rely on it.
            _SearchCache.Sort = Condition.Sort;

            return indexs.ToArray();
        }
        /// <summary>
        /// The inner joins drop report rows that have no matching plan, group or account. The left
        /// join to PlanReportConvert matches on both PlanId and Day, so rows without conversion
        /// data are kept and their conversion columns are empty.
        /// </summary>
        private Command getTable()
        {
           var  command = HuiChuan.PlanReport.Select(BPlanReport.DisplayBaseDayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanReport.PlanId));
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));

            command.LeftJoin(HuiChuan.PlanReportConvert, new ColumnPair(HuiChuan.PlanReport.PlanId, HuiChuan.PlanReportConvert.PlanId), new ColumnPair(HuiChuan.PlanReport.Day, HuiChuan.PlanReportConvert.Day));
            return command;
        }

        /// <summary>
        /// currentItems is not used. The totals come from the summary command and the same indexes
        /// as the detail load.
        /// </summary>
        private IJwDataGridItem SummaryRow_RowData(ExGridDataCondition condition, List<IJwDataGridItem> currentItems)
        {
          return _SummaryRowHelper.CreateSummaryRow(JwDataGrid_Report, getSummaryTable(), GetIndex(condition), BPlanReport.DisplayBaseDaySummaryColumn, BPlanReport.DisplayBaseDayColumn);
         
        }

        /// <summary>
        /// Mirrors getTable's inner joins but has no PlanReportConvert join, so
        /// DisplayBaseDaySummaryColumn is resolved only against the plan, group and account tables.
        /// </summary>
        private Command getSummaryTable()
        {
           var command = HuiChuan.PlanReport.Select(BPlanReport.DisplayBaseDaySummaryColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanReport.PlanId));
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));

            return command;
        }

        #region 导出
        /// <summary>
        /// 导出
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export failures are only logged; the user gets no message from this handler.
                ExportHelper.ExportByFlow(JwDataGrid_Report, "计划日报表", this.FormatExportValue);
            }
            catch (Exception ex)
            {
                JwLogHelper.Error("导出", ex);
            }
        }

        /// <summary>
        /// Called for each exported cell. It dispatches on the lower-cased column name and falls
        /// back to AsName when Name is empty. AsName is not lower-cased, so an alias matches the
        /// cases below only if it is already lower case.
        /// </summary>
        private object FormatExportValue(DataReaderItem dr, SqlColumn sqlColumn)
        {
            //唯一值,注意大小写
            string obj_tostring = (string)dr[sqlColumn];
            // Null or empty values return "" before any case runs, so the numeric conversions
            // below never see an empty value.
            if (obj_tostring == null || string.IsNullOrEmpty(obj_tostring))
            {
                return "";
            }
            //获取行header
            string columnname = sqlColumn.Name?.ToLower();

            //把别名修改为字段名
            if (string.IsNullOrEmpty(columnname))
            {
                columnname = sqlColumn.AsName;
            }
            switch (columnname)
            {
                case "platform":
                    int _platform = MyConvert.ToInt(obj_tostring);
                    string platformname;
                    // A platform code that is not in FilterManager.PlatformName exports as an
                    // empty string.
                    if (FilterManager.PlatformName.TryGetValue(_platform, out platformname))
                    {
                        return platformname;
                    }
                    else
                    {
                        return "";
                    }
                case "bdstatus":
                    var status = MyConvert.ToInt(obj_tostring);
                    var bdstatus = CommonTypeManager.GetBdStatusDesc(status);
                    return bdstatus;
                case "pausedesc":
                    return CommonTypeManager.GetPauseDesc(obj_tostring);
                case "platformstatus":
                    // 2 maps to approved and 1 to rejected. Any other value, 0 included, exports
                    // as pending, which matches the platformstatus filter items.
                    var _statusValue = (int)dr[sqlColumn];
                    switch (_statusValue)
                    {
                        case 2:
                            return "审核通过";
                        case 1:
                            return "审核不通过";
                        default:
                            return "待审核";
                    }
                case "day":
                    var d = (int)dr[sqlColumn];
                    // The stored integer day key is turned back into a date and written in Chinese
                    // year, month and day form.
                    var dt = DateTimeHelper.GetDateTimeByDay(d);
                    string day_str = dt.ToString("yyyy年MM月dd日");
                    return day_str;
                case "device":
                    // Zero-pads single digits and repeats the value. For example, 5 becomes
                    // "05-05时" and 12 becomes "12-12时".
                    int _index = (int)dr[sqlColumn];
                    var _val = MyConvert.ToString(_index);
                    if (_index < 10)
                        _val = "0" + _index;
                    return _val + "-" + _val + "时";
                case "isdynamic":
                    // Only the single values 1, 2, 4, 8, 16 and 32 have text. Any other value,
                    // such as the combination 3, exports as its number.
                    int _int = (int)dr[sqlColumn];
                    if (obj_tostring != null)
                    {
                        switch (_int)
                        {
                            case 1:
                                return "资讯样式";
                            case 2:
                                return "视频样式";
                            case 4:
                                return "搜索样式";
                            case 8:
                                return "直播";
                            case 16:
                                return "短视频";
                            case 32:
                                return "免费视频";
                            default:
                                break;
                        }
                    }
                    return _int.ToString();
                case "modecharge":
                    // The numeric code is cast to the delivery-mode enum and exported as that
                    // enum's description text.
                    return ((EDeliveryMode)MyConvert.ToInt(obj_tostring)).ToDesc();
                case "typecharge":
                    return ((EChargeType)MyConvert.ToInt(obj_tostring)).ToDesc();
                default:
                    {

                        //处理百分号
                        if (!string.IsNullOrEmpty(sqlColumn.Name) && ExportHelper.DicRateName.ContainsKey(sqlColumn.Name.ToLower()))
                        {
                            // Columns listed in ExportHelper.DicRateName get two decimals and a
                            // percent sign. For example, "3.5" becomes "3.50%".
                            return toPer(obj_tostring);
                        }
                        // Other double columns get one decimal place. For example, 2.46 becomes
                        // "2.5".
                        if (sqlColumn.Column.Type == DataType.Double)
                        {
                            return ((double)dr[sqlColumn]).ToString("0.0");
                        }
                        return obj_tostring;
                    }
            }
        }
        private string toPer(object a)
        {
            return MyConvert.ToDouble(a).ToString("0.00") + "%";
        }
        #endregion

        #region 列表事件
        //文本搜索
        private void JwDataGrid_TrackingTextSearchEvent(object obj)
        {
        }

        //排序改变
        private void JwDataGrid_TrackingSortChangedEvent(object obj)
        {
            string _sortname = string.Empty;
            // Only the column name is read here. The actual reordering reaches the data through
            // Condition.Sort in GetIndex.
            JwDataGridColumnSort sort = obj as JwDataGridColumnSort;
            if (sort != null)
            {
                _sortname = sort.ColumnSortName;
            }
        }


        //筛选改变
        private void JwDataGrid_TrackingFilterEvent(object obj)
        {
           
        }
        #endregion

        //应用模板
        private void btnSearchTemplate_ToumbClick(object sender, RoutedEventArgs e)
        {
            // The clicked Border carries the template in its Tag. A missing template returns
            // without changing the grid.
            MAdvSearchTemplateItem item = null;
            Border _border = sender as Border;
            if (_border != null)
            {
                item = _border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            // A template whose conditions produce no clause returns early, so any advanced filter
            // already set stays in place.
            if (where.WhereCount <= 0)
                return;
            // Uses the same "AdvSearch" key as IniAdvSearch(item), so both paths manage a single
            // advanced-search slot on the grid.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);//设置搜索条件
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 高级查询，转为临时参数
        /// </summary>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Each condition goes through AdvSearchManager.FilterValue and is ANDed in. Conditions
            // that yield no clause are skipped. A null or empty list returns a builder with
            // WhereCount 0.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;

            foreach (var cc in conditions)
            {
                var element = Prilarix.ExControl.AdvSearchManager.FilterValue(cc.Column, cc.Filter);
                if (element.WhereCount > 0)
                {
                    where.And(element);
                }
            }
            return where;
        }

        #region 右键菜单
        //编辑模板
        private void btnAdvSearchEdit_ToumbClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item;
                Button btn = sender as Button;
                // The handler acts only when the sender is a Button whose Tag holds a template.
                if (btn == null || btn.Tag as MAdvSearchTemplateItem == null)
                    return;
                else
                    item = btn.Tag as MAdvSearchTemplateItem;
                ModuleAdvSearch _search = new ModuleAdvSearch();
                // Opens the editor with the template and _SearchColumnTypes, passing IniAdvSearch
                // as the callback. _SearchColumnTypes is rebuilt by BuilderSearchColumnTypes on a
                // pool thread.
                _search.IniAdvSearch(PageName, _SearchColumnTypes, IniAdvSearch, item);
            }
            catch (Exception ex)
            {
                JwLogHelper.Error(PageName + "编辑模板", ex);
            }
        }

        //删除模板
        private void btnAdvSearchDelete_ToumbClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                MAdvSearchTemplateItem item;
                if (btn == null || btn.Tag as MAdvSearchTemplateItem == null)
                    return;
                else
                    item = btn.Tag as MAdvSearchTemplateItem;
                // Any answer other than Yes leaves the templates untouched.
                if (JwMessageBox.Show("确认删除" + item.TemplateName + "模板?", "删除确认", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }
                // The stored list is reloaded, and the first entry with the same UUID is removed.
                // If nothing matches, the list is saved back unchanged.
                var templatelist = AdvSearchManager.GetSearchTemplates(PageName, DataCache.UserId, HuiChuan.DataBase);
                MAdvSearchTemplateItem _fristitem = null;
                foreach (var tp in templatelist)
                {
                    if (item.UUID == tp.UUID)
                    {
                        _fristitem = tp;
                        break;
                    }
                }
                if (_fristitem != null)
                {
                    templatelist.Remove(_fristitem);
                }
                // The list is saved first and the template list is then reloaded.
                AdvSearchManager.SaveTemplates(PageName, DataCache.UserId, templatelist);
                IniAdvSearch();
            }
            catch (Exception ex)
            {
                JwLogHelper.Error(PageName + "删除模板", ex);
            }
        }

        //新增模板
        private void btnAdvSearchNew_ToumbClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch _search = new ModuleAdvSearch();
                // Same editor as editing, but no template is passed, so a new one is created.
                _search.IniAdvSearch(PageName, _SearchColumnTypes, IniAdvSearch);

            }
            catch (Exception ex)
            {
                JwLogHelper.Error(PageName + "新增模板", ex);
            }
        }
        #endregion



        /// <summary>
        /// Callback after editing. It reloads the templates, then applies the returned template
        /// under "AdvSearch" and refreshes. A null item only reloads.
        /// </summary>
        private void IniAdvSearch(MAdvSearchTemplateItem item)
        {
            IniAdvSearch();

            if (item == null)
                return;
            // Unlike btnSearchTemplate_ToumbClick, there is no WhereCount check, so even an empty
            // where is set on the grid.
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);//设置搜索条件
            JwDataGrid_Report.ToRefreshData();
        }

        private void IniAdvSearch()
        {
            // The templates are read on a pool thread, and InvokeHelper.BeginInvoke then queues
            // work back to the UI thread.
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                var temp = AdvSearchManager.GetSearchTemplates(PageName, DataCache.UserId, HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {

                });
            }, "");
        }


        #region 列名

        /// <summary>
        /// These config entries are what ColumnConfigHelper resolves into the page's visible
        /// columns and their order.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _ColumnConfigEnum = new List<ColumnConfigEnum>() { ColumnConfigEnum.日期, ColumnConfigEnum.账户名称,  ColumnConfigEnum.计划ID, ColumnConfigEnum.计划名称, ColumnConfigEnum.投放状态 , ColumnConfigEnum.资讯ID , ColumnConfigEnum.新增计划ID };
        //查询列名 包括隐藏的
        private static List<MSearchColumnType> _SearchColumnTypes = new List<MSearchColumnType>();
        //通过查询列构建列
        private void IniDataGridColumn()
        {
            try
            {
                int fixedCount;
                var items = BuilderColumn(out fixedCount);

                // The columns are set synchronously, while the advanced-search types are built
                // afterwards in the background.
                JwDataGrid_Report.InitDataGrid(_SearchCache, items, null, fixedCount, 120, 50, 800);

                Prilarix.Common.ThreadHelper.Pool(() =>
                {
                    BuilderSearchColumnTypes();
                }, PageName + "构建查询");
            }
            catch (Exception ex)
            {
                JwLogHelper.Error("IniDataGridColumn", ex);
            }
        }
        //构建当前列
        private List<ExGridDataColumn> BuilderColumn(out int fixCount)
        {
            // fixCount starts at 3 and grows by one for each IsFixed config item found in
            // DisplayBaseDayColumn, unless that item was skipped as a duplicate. For example, two
            // fixed, found, distinct items give 5.
            int currentNumber;
            List<ExColumnConfigModel> configmodel = ColumnConfigHelper.GetColumnConfig(_ColumnConfigEnum, out currentNumber);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            fixCount = 3;

            foreach (var item in configmodel)
            {
                SqlColumn SqlColumn;
                // Config names are lower-cased for the lookup. Names absent from
                // DisplayBaseDayColumn produce no column and do not count toward fixCount.
                if (!BPlanReport.DisplayBaseDayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn))
                {
                    continue;
                }
                ExGridDataColumn _column0;

                MSearchColumnType searchmodel;
                GetColumnTemplateModel(SqlColumn, out _column0, out searchmodel);
                if (_column0 != null)
                {
                    // The duplicate check compares the config name with the ColumnName of the
                    // columns already built.
                    if (columns.Any(c => c.ColumnName == item.ColumnName))
                    {
                        continue;
                    }
                    columns.Add(_column0);
                }

                if (item.IsFixed)
                {
                    fixCount = fixCount + 1;
                }

            }
            ExGridDataColumn _column;

            MSearchColumnType searchmodel_isVisible;
            // The day column is built directly from the "day" entry and inserted at index 0, so it
            // always leads the grid whatever the config says.
            GetColumnTemplateModel(BPlanReport.DisplayBaseDayColumn["day"], out _column, out searchmodel_isVisible);

            columns.Insert(0, _column);
           
            return columns;
        }

        //构建查询列
        private void BuilderSearchColumnTypes()
        {
            try
            {
                // Every display column whose builder returns a search type is added. Day returns
                // null, so it never appears in advanced search.
                _SearchColumnTypes = new List<MSearchColumnType>();
                foreach (var item in Prilarix.HuiChuan.Bll.BPlanReport.DisplayBaseDayColumn)
                {
                    ExGridDataColumn _column;

                    MSearchColumnType searchmodel;
                    GetColumnTemplateModel(item.Value, out _column, out searchmodel);
                    if (searchmodel != null)
                    {
                        _SearchColumnTypes.Add(searchmodel);
                    }

                }
            }
            catch (Exception ex)
            {
                JwLogHelper.Error("BuilderSearchColumnTypes", ex);
            }
        }
        //构建列和查询列
        private void GetColumnTemplateModel(SqlColumn sqlcolumn, out ExGridDataColumn datacolumn, out MSearchColumnType searchtype)
        {
            try
            {

                // Every path, the catch included, assigns both out values. Callers treat a null
                // datacolumn or searchtype as "skip".
                string columnname = sqlcolumn.Name.ToLower();

                switch (columnname)
                {
                    case "day":
                        //日期过滤器
                        datacolumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilter(JwDataGridFilterType.自定义筛选, null, DayFilter));
                        datacolumn.ColumnTitle = "日期";
                        searchtype = null;
                        break;

                    case "isduplicate":
                    case "monitormode":
                    case "priorityrule":
                    case "accountpriority":
                        //文本筛选
                        datacolumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilterText());
                        searchtype = new MSearchColumnType(sqlcolumn, FilterEnum.同真D, null);
                        break;

                    case "shareinterests":
                    case "isolddbcustomer":
                        //多选筛选
                        datacolumn = new ExGridDataColumn(sqlcolumn, true, true, new ExGridDataFilterText());
                        searchtype = new MSearchColumnType(sqlcolumn, FilterEnum.同真D, null);
                        break;
                    case "modecharge":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>
                            {
                            new MEnumFilterItem() { Text = "资讯流", Value = 1 },
                            new MEnumFilterItem() { Text = "视频流", Value = 2 },
                            new MEnumFilterItem() { Text = "搜索", Value = 4 },
                            new MEnumFilterItem() { Text = "直播流", Value = 8 }
                            };
                            datacolumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilterEnum(items));
                            // The same items serve both the grid filter and the advanced search.
                            // Their texts match what FormatExportValue writes for these values.
                            searchtype = new MSearchColumnType(sqlcolumn, FilterEnum.枚举D, items);

                        }
                        break;
                    case "typecharge":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>
                            {
                            new MEnumFilterItem() { Text = "无计费", Value = 1 },
                             new MEnumFilterItem() { Text = "CPC", Value = 2 },
                              new MEnumFilterItem() { Text = "CPM", Value = 4 }
                            };
                            datacolumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilterEnum(items));
                            searchtype = new MSearchColumnType(sqlcolumn, FilterEnum.枚举D, items);
                        }
                        break;
                    case "isdynamic":
                        {
                            //枚举筛选
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>
                            {
                            new MEnumFilterItem() { Text = "资讯样式", Value = 1 },
                            new MEnumFilterItem() { Text = "视频样式", Value = 2 },
                            new MEnumFilterItem() { Text = "搜索样式", Value = 4 }
                             };
                            datacolumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilterEnum(items));
                            searchtype = new MSearchColumnType(sqlcolumn, FilterEnum.枚举D, items);
                        }
                        break;
                    case "platformstatus":
                        {
                            //枚举筛选
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>
                            {
                            new MEnumFilterItem() { Text = "待审核", Value = 0 },
                            new MEnumFilterItem() { Text = "审核不通过", Value = 1 },
                            new MEnumFilterItem() { Text = "审核通过", Value = 2 }
                            };
                            datacolumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilterEnum(items));
                            searchtype = new MSearchColumnType(sqlcolumn, FilterEnum.枚举D, items);
                        }
                        break;

                    default:
                        {
                            string title = sqlcolumn.Title;
                            // Adds a period suffix to the title. For example, a name ending in
                            // "_stat2" gets "（昨日）". "_stat" does not match "_stat2" or "_stat3",
                            // so exactly one branch applies.
                            if (sqlcolumn.Name.EndsWith("_stat"))
                            {
                                title += "（今日）";
                            }
                            else if (sqlcolumn.Name.EndsWith("_stat2"))
                            {
                                title += "（昨日）";
                            }
                            else if (sqlcolumn.Name.EndsWith("_stat3"))
                            {
                                title += "（近30日）";
                            }
                            //数字筛选
                            datacolumn = new ExGridDataColumn(sqlcolumn, title, false, true, new ExGridDataFilterDigit());
                            searchtype = new MSearchColumnType(sqlcolumn, FilterEnum.数字D, null, title);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                datacolumn = null;
                searchtype = null;
                JwLogHelper.Error("构建历史列表列失败", ex);
            }
        }

        //日期过滤
        private WhereBuilder DayFilter(SqlColumn column, MSearchFilter item)
        {
            // At least two values are needed: a start and an end, each turned into a day key for
            // an inclusive range. For example, 2024-01-01 and 2024-01-31 give Day between their
            // keys. Fewer values return null.
            if (item.FilterItem.ValueList.Count > 1)
            {
                var sday = DateTimeHelper.GetDay(MyConvert.ToDateTime(item.FilterItem.ValueList[0]));
                var eday = DateTimeHelper.GetDay(MyConvert.ToDateTime(item.FilterItem.ValueList[1]));
                return column.Column >= sday & column.Column <= eday;
            }
            return null;
        }

        //刷新当前列
        internal void RefreshColumn()
        {
            // Rebuilds the columns from the current config and starts the search-type rebuild in
            // the background. It then resets the grid's columns and reloads the data so they
            // match.
            try
            {
                int fixedCount;
                var items = BuilderColumn(out fixedCount);
                Prilarix.Common.ThreadHelper.Pool(() =>
                {
                    BuilderSearchColumnTypes();
                }, PageName + "构建查询");
                JwDataGrid_Report.ResetColumn(_SearchCache, items, null, fixedCount);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex) { JwLogHelper.Error("构建列表", ex); }
        }

        #endregion

    }
}
