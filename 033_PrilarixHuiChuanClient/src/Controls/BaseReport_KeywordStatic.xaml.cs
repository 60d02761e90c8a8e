/*
 * Shows a keyword report grid whose rows come from report statistics joined to the keyword, plan,
 * group and account tables. The constructor creates a SearchCache with the row query, connects the
 * grid's load, search-index and summary delegates, and builds columns from the saved column
 * configuration. On each load, GetSearchIndex turns every selected tree filter into a database
 * index plus the grid's where clause, and SearchCache runs the query against those indexes. Export
 * formats each cell through ExportFilterTextHandler. Advanced search templates are stored per
 * UniqueName and user, and an applied template is set on the grid as custom filter "-1".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.Login;
using QuaveNor;
using Prilarix.Control;
using HuiChuanDb = Prilarix.Data.V3.HuiChuan;
using BaseProcess = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

namespace Prilarix.HuiChuan.Client.Controls;

/// <summary>
/// 推广详细报表
/// </summary>
public partial class BaseReport_KeywordStatic : MainControlContent
{
    #region Field

    /// <summary>
    /// Static, so every instance shares it, and the last constructed instance's closure supplies
    /// the date-range text.
    /// </summary>
    internal static Func<string> SearchConditionFunc;
    /// <summary>
    /// Needs at least one instance to have been constructed first, because SearchConditionFunc is
    /// assigned only in the constructor.
    /// </summary>
    internal static string dayDay() => SearchConditionFunc();

    /// <summary>
    /// Holds the row query and the current sort; every grid page load reads through it.
    /// </summary>
    private SearchCache SearchCache;

    /// <summary>
    /// Full type name of this control; it keys the grid's search state, the stored advanced search
    /// templates and the log messages.
    /// </summary>
    private readonly string UniqueName;

    private readonly BaseProcess BaseProcess;

    #endregion

    #region Init

    /// <summary>
    /// 推广详细报表
    /// </summary>
    public BaseReport_KeywordStatic()
    {
        UniqueName = this.GetType().FullName!;
        BaseProcess = new BaseProcess();

        // Must run before InitGrid and InitColumn, because both use JwDataGrid_Report and
        // Button_Export, which the XAML creates.
        InitializeComponent();
        // Starts empty, so GetSearchIndex returns no indexes and the grid loads nothing until the
        // tree selection fills this list.
        SelectTreeItems = new List<MLeftTreeFilter>();

        // The cache starts with the joined row query and no extra columns; InitColumn later hands
        // it to the grid.
        SearchCache = new SearchCache(GetCommand(), Array.Empty<Column>());

        InitGrid();

        InitColumn();

        // Assigned last, so it replaces any delegate left by an earlier instance.
        SearchConditionFunc = GetSearchCondition;
    }

    /// <summary>
    /// Joins the start and end dates, each formatted with the date-only pattern, with " 至 " between
    /// them; the export's searchcondition column uses this text.
    /// </summary>
    private string GetSearchCondition() => _SDate.ToString(CDateTimeFormat.Date) + " 至 " + _EDate.ToString(CDateTimeFormat.Date);

    private void InitGrid()
    {
        // The grid calls back into these two delegates to get the index list and the page items
        // for each load.
        JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
        JwDataGrid_Report.LoadData = GetDataGridItems;

        JwDataGrid_Report.SearchWatermark = "搜索关键词";
        JwDataGrid_Report.SearchUnique = UniqueName + "SearchUnique" + 307;

        JwDataGrid_Report.TrackingFilterEvent += OnTrackingFilter;
        JwDataGrid_Report.TrackingSortChangedEvent += OnSortChanged;
        JwDataGrid_Report.TrackingTextSearchEvent += OnTextSearch;

        Button_Export.Click += Button_Export_Click;

        // Template loading is queued on a pool thread, so it does not block construction.
        ReInitTemplate();
        JwDataGrid_Report.SummaryRowDelegate = OnSummaryRow;
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    public override void RefreshData()
    {
        JwDataGrid_Report.ToRefreshData();
    }

    #endregion

    #region SelectTreeItems

    /// <summary>
    /// Builds one SearchIndex per selected tree filter, using that filter's account database index
    /// and the grid's current where clause. For example, three selected accounts give three
    /// indexes, each carrying the same condition.
    /// </summary>
    private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
    {
        var list = new List<SearchIndex>();
        foreach (var filter in SelectTreeItems)
        {
            var si = new SearchIndex();
            si.Index = DBKeyHelper.GetDBIndex(filter.accId);

            // Each index gets its own WhereBuilder that wraps condition.Where with And, so the
            // indexes do not share one builder instance.
            var wb = new WhereBuilder();
            wb.And(condition.Where);
            si.Where = wb;

            list.Add(si);

            // Runs once per index for the current date range and device. GetDataGridItems and
            // OnSummaryRow both call GetSearchIndex, so this runs for each of them.
            DBKeyHelper.ReportStatis(HuiChuanDb.KeywordReportConvertStatis, si.Index, _SDate, _EDate,
                _Device);
        }

        // The sort is kept on the shared cache so that the next GetIndexs call uses it.
        SearchCache.Sort = condition.Sort;

        return list.ToArray();
    }

    private IJwDataGridItem[] GetDataGridItems(ExGridDataCondition condition)
    {
        var items = SearchCache.GetIndexs<BaseReportKeywordStaticItem>(GetSearchIndex(condition));
        return items;
    }

    private Command GetCommand()
    {
        // Inner joins drop any report row whose keyword, plan, group or account row is missing.
        // Group is reached through the keyword, and account through the group.
        var cmd = HuiChuanDb.KeywordReportConvertStatis.Select(BKeywordReport.DisplayBaseStaticColumn.Values.ToArray());
        cmd.InnerJoin(HuiChuanDb.KeywordList, [new ColumnPair(HuiChuanDb.KeywordReportConvertStatis.KeywordId, HuiChuanDb.KeywordList.KeywordId)]);
        cmd.InnerJoin(HuiChuanDb.PlanList, [new ColumnPair(HuiChuanDb.PlanList.PlanId, HuiChuanDb.KeywordList.PlanId)]);
        cmd.InnerJoin(HuiChuanDb.GroupList, [new ColumnPair(HuiChuanDb.GroupList.GroupId, HuiChuanDb.KeywordList.GroupId)]);
        cmd.InnerJoin(HuiChuanDb.Account, [new ColumnPair(HuiChuanDb.Account.AccountId, HuiChuanDb.GroupList.AccountId)]);

        return cmd;
    }

    #endregion

    /// <summary>
    /// Uses the same indexes and filters as the page rows, but runs its own command with the
    /// summary column set.
    /// </summary>
    private IJwDataGridItem OnSummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> pageItems)
    {
        var cmd = GetCommandSummary();

        var wbs = GetSearchIndex(condition);

        var item = BaseProcess.CreateSummaryRow(JwDataGrid_Report, cmd, wbs,
            BKeywordReport.DisplayBaseStaticSummaryColumn, BKeywordReport.DisplayBaseStaticColumn);

        return item;
    }

    /// <summary>
    /// Must keep the same joins as GetCommand, so the totals cover exactly the rows the grid shows.
    /// </summary>
    private Command GetCommandSummary()
    {
        var cmd = HuiChuanDb.KeywordReportConvertStatis.Select(BKeywordReport.DisplayBaseStaticSummaryColumn.Values.ToArray());
        cmd.InnerJoin(HuiChuanDb.KeywordList, [new ColumnPair(HuiChuanDb.KeywordReportConvertStatis.KeywordId, HuiChuanDb.KeywordList.KeywordId)]);
        cmd.InnerJoin(HuiChuanDb.PlanList, [new ColumnPair(HuiChuanDb.PlanList.PlanId, HuiChuanDb.KeywordList.PlanId)]);
        cmd.InnerJoin(HuiChuanDb.GroupList, [new ColumnPair(HuiChuanDb.GroupList.GroupId, HuiChuanDb.KeywordList.GroupId)]);
        cmd.InnerJoin(HuiChuanDb.Account, [new ColumnPair(HuiChuanDb.Account.AccountId, HuiChuanDb.GroupList.AccountId)]);

        return cmd;
    }

    #region Button

    public void Button_Export_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // Each exported cell passes through ExportFilterTextHandler before it is written. Any
            // exception is only logged.
            ExportHelper.ExportByFlow(JwDataGrid_Report, "推广报表-基础报表", ExportFilterTextHandler);
        }
        catch (Exception ex)
        {
            MyLog.Msg.Error("导出错误", ex);
        }
    }

    /// <summary>
    /// The column name is lowercased before it is matched. When the name is empty, AsName is used
    /// as it is, so it must match the cases below in exact case.
    /// </summary>
    private object ExportFilterTextHandler(DataReaderItem a, SqlColumn column)
    {
        var name = column.Name?.ToLower();
        if (string.IsNullOrEmpty(name))
        {
            name = column.AsName;
        }

        // Pseudo-column that is filled with the report's date range text instead of a database
        // value.
        if (name == "searchcondition")
        {
            return GetSearchCondition();
        }

        var show = (string)a[column];
        // Null or empty cells export as "-" before any column-specific formatting is applied.
        if (show is null || string.IsNullOrEmpty(show))
        {
            return "-";
        }

        switch (name)
        {
            case KeywordList.SplatformCode:
                // A value that cannot be parsed becomes 0, and codes missing from PlatformName
                // export as "-".
                var intformStatus = MyConvert.ToInt(show, 0);
                if (FilterManager.PlatformName.TryGetValue(intformStatus, out var formStatus))
                {
                    return formStatus;
                }

                return "-";
            case KeywordList.StatusCode:
                return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(show, 0));
            case KeywordList.PausedCode:
                return CommonTypeManager.GetPauseDesc(show);
            case KeywordList.TrialStatusCode:
                var val = (int)a[column];
                // Only 1 and 2 have their own labels; 0 and every other value export as 未审核.
                switch (val)
                {
                    case 2:
                        return "质量公证(已找回)";
                    case 1:
                        return "质量公证(不能找回)";
                    default:
                        return "未审核";
                }
            case "createdday":
                // The column stores a day number, which DateTimeHelper turns back into a date for
                // year-month-day output.
                var tempDateTime = DateTimeHelper.GetDateTimeByDay((int)a[column]);

                return tempDateTime.ToString(CStyleFormatDate.Y_M_D);
            case "hour":
            {
                var hour = (int)a[column];
                var h = MyConvert.ToString(hour);
                // Pads single-digit hours, so 7 exports as "07:00-07:59" and 13 as "13:00-13:59".
                if (hour < 10)
                {
                    h = "0" + hour;
                }

                return h + ":00-" + h + ":59";
            }
        }

        // Columns listed in DicRateName are converted to double (0 if unparsable) and get "元"
        // appended, so "12.5" exports as "12.5元".
        if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
        {
            return GetStringWithRMB(show);
        }

        // Double columns are read again as double and formatted with ToString, which uses the
        // current culture.
        if (column.Column.Type == DataType.Double)
        {
            return ((double)a[column]).ToString();
        }

        return show;
    }

    private string GetStringWithRMB(object a)
    {
        return MyConvert.ToDouble(a, 0d).ToString() + "元";
    }

    private void OnTextSearch(object e)
    {
        // do nothing
    }

    /// <summary>
    /// Sorting reaches the data through condition.Sort in GetSearchIndex, not through this handler.
    /// </summary>
    private void OnSortChanged(object s)
    {
        var sort = "";
        if (s is JwDataGridColumnSort dataGridColumnSort)
            sort = dataGridColumnSort.ColumnSortName;
    }

    /// <summary>
    /// 表格过滤
    /// </summary>
    private void OnTrackingFilter(object sender)
    {
    }

    #endregion

    #region 自定义搜索按钮

    /// <summary>
    /// Returns null when the sender is not a Border or its Tag is not a template item, even though
    /// the signature is non-nullable; callers check for null.
    /// </summary>
    private MAdvSearchTemplateItem GetTag(object sender)
    {
        MAdvSearchTemplateItem? tag = null;

        var btn = sender as Border;
        if (btn is not null)
        {
            tag = btn.Tag as MAdvSearchTemplateItem;
        }
        return tag!;
    }

    private void button_AdvSearch_Click(object sender, RoutedEventArgs e)
    {
        var tag = GetTag(sender);
        if (tag is null)
        {
            return;
        }

        // A template whose conditions produce no clauses is ignored, so the current filter and
        // data stay unchanged.
        var where = GetAdvSearchWhere(tag.Conditions);
        if (where.WhereCount <= 0)
        {
            return;
        }

        JwDataGrid_Report.SetFilterCustomWhere("-1", tag.TemplateName, where);

        JwDataGrid_Report.ToRefreshData();
    }

    /// <summary>
    /// 根据高级搜索，获取条件
    /// </summary>
    /// <returns></returns>
    public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
    {
        // Empty or null input gives a builder with WhereCount 0. Otherwise every condition's
        // filter is ANDed in, and filters that contribute no clauses are skipped.
        var where = new WhereBuilder();
        if (conditions is null || conditions.Count <= 0)
        {
            return where;
        }

        foreach (var condition in conditions!)
        {
            var filter = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
            if (filter.WhereCount > 0)
            {
                where.And(filter);
            }
        }

        return where;
    }

    /// <summary>
    /// 编辑
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void button_AdvSearch_Edit_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var btn = sender as Button;
            var tag = btn?.Tag as MAdvSearchTemplateItem;
            if (tag is null)
            {
                return;
            }

            var as1 = new ModuleAdvSearch();
            // Opens the editor on the existing template. Callback_Update receives the saved
            // result.
            as1.IniAdvSearch(UniqueName, AdvSearchReportColumnType, Callback_Update, tag);
        }
        catch (Exception ex)
        {
            MyLog.Msg.Error(UniqueName + nameof(button_AdvSearch_Edit_Click), ex);
        }
    }

    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_AdvSearch_Remove_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var btn = sender as Button;
            var tag = btn?.Tag as MAdvSearchTemplateItem;
            if (tag is null)
            {
                return;
            }

            if (JwMessageBox.Show("确定删除模板 " + tag.TemplateName + " 吗？", "提示",
                    JwMessageBoxButton.YesNo) ==
                MessageBoxResult.Yes)
            {
                // Reloads the stored templates and removes the one with the matching UUID, then
                // saves the list back. If no UUID matches, the list is saved unchanged.
                var templates =
                    AdvSearchManager.GetSearchTemplates(UniqueName, DataCache.UserId, HuiChuanDb.DataBase);

                MAdvSearchTemplateItem? delete = null;
                foreach (var item in templates)
                {
                    if (tag.UUID == item.UUID)
                    {
                        delete = item;
                        break;
                    }
                }

                if (delete is not null)
                {
                    templates.Remove(delete);
                }

                AdvSearchManager.SaveTemplates(UniqueName, DataCache.UserId, templates);

                ReInitTemplate();
            }
        }
        catch (Exception ex)
        {
            MyLog.Msg.Error(UniqueName + "Button_AdvSearch_Remove_Click", ex);
        }
    }

    /// <summary>
    /// 添加
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void button_AdvSearch_Add_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var as1 = new ModuleAdvSearch();
            // Passing null opens the editor for a new template.
            as1.IniAdvSearch(UniqueName, AdvSearchReportColumnType, Callback_Update, null);
        }
        catch (Exception ex)
        {
            MyLog.Msg.Error(UniqueName + "button_AdvSearch_Add_Click", ex);
        }
    }

    /// <summary>
    /// 回调
    /// </summary>
    private void Callback_Update(MAdvSearchTemplateItem tag)
    {
        // Reloads the template list first. A null tag means there is nothing to apply. Unlike the
        // template button click, this applies the where clause even when it is empty.
        ReInitTemplate();
        if (tag is null)
        {
            return;
        }

        var where = GetAdvSearchWhere(tag.Conditions);
        JwDataGrid_Report.SetFilterCustomWhere("-1", tag.TemplateName, where);

        JwDataGrid_Report.ToRefreshData();
    }

    private void ReInitTemplate()
    {
        // DelayReInitTemplate runs on a pool thread.
        ThreadHelper.Pool(DelayReInitTemplate, "");
    }

    private void DelayReInitTemplate()
    {
        AdvSearchManager.GetSearchTemplates(UniqueName, DataCache.UserId, HuiChuanDb.DataBase);

        InvokeHelper.BeginInvoke(() => { }, null, true, DispatcherPriority.Normal);
    }

    #endregion

    #region Init Column

    private void InitColumn()
    {
        try
        {
            var columns = InitColumnsByColumnConfig(out var fixedNum);
            // fixedNum counts the leading columns the grid keeps fixed.
            JwDataGrid_Report.InitDataGrid(SearchCache, columns, null, fixedNum, 120, 50, 800);

            // The advanced search column types are built in the background. Until that finishes,
            // the editor may receive an empty or stale list.
            ThreadHelper.Pool(ThreadGetSearchTemplate, UniqueName + nameof(InitColumn));
        }
        catch (Exception ex)
        {
            MyLog.Msg.Error("初始化列失败", ex);
        }
    }

    /// <summary>
    /// Column configuration keys used to read the user's saved column layout.
    /// </summary>
    private static readonly List<ColumnConfigEnum> ColumnConfigEnums = new List<ColumnConfigEnum>
    {
        ColumnConfigEnum.KeywordStatic_Seq,
        ColumnConfigEnum.KeywordStatic_KeywordString,
        ColumnConfigEnum.KeywordStatic_CatePath
    };

    /// <summary>
    /// Static, so all instances share it. ThreadGetSearchTemplate rebuilds it on every column
    /// initialisation.
    /// </summary>
    private static List<MSearchColumnType> AdvSearchReportColumnType = new List<MSearchColumnType>();

    private List<ExGridDataColumn> InitColumnsByColumnConfig(out int fixedNum)
    {
        // 动态化 列表初始化
        var configList = ColumnConfigHelper.GetColumnConfig(ColumnConfigEnums, out _);

        var list = new List<ExGridDataColumn>();
        // Starts at 3 and gains one for each fixed config entry that is not skipped. For example,
        // two fixed entries give 5.
        fixedNum = 3;

        foreach (var item in configList)
        {
            // Configured columns missing from the display column map are skipped entirely and do
            // not add to fixedNum.
            if (!BKeywordReport.DisplayBaseStaticColumn.TryGetValue(item.ColumnName.ToLower(), out var column))
            {
                continue;
            }

            GetGridDataColumn(column, out var columns, out _);

            if (columns is not null)
            {
                // Duplicates are matched on the exact ColumnName, and a skipped duplicate does not
                // add to fixedNum.
                if (list.Any(p => p.ColumnName == item.ColumnName))
                {
                    continue;
                }

                list.Add(columns);
            }

            if (item.IsFixed)
            {
                fixedNum++;
            }
        }

        // The search keyword column is always placed first, with width 173, whatever the
        // configuration says.
        list.Insert(0,
            new ExGridDataColumn(KeywordList.Keyword, "搜索词", null, 173)
        );

        return list;
    }

    #endregion

    #region Column

    private void ThreadGetSearchTemplate()
    {
        try
        {
            // Columns with no search type are left out, namely createdday and any column whose
            // construction failed.
            AdvSearchReportColumnType = new List<MSearchColumnType>();
            foreach (var item in BKeywordReport.DisplayBaseStaticColumn)
            {
                GetGridDataColumn(item.Value, out var column, out var searchReportColumn);
                if (searchReportColumn is null)
                {
                    continue;
                }

                AdvSearchReportColumnType.Add(searchReportColumn);
            }
        }
        catch (Exception ex)
        {
            MyLog.Msg.Error("获取列名失败", ex);
        }
    }

    /// <summary>
    /// Picks the filter kind by lowercased name: createdday gets a date filter and no advanced
    /// search type, name columns get text filters, keyword and query set the first flag true, and
    /// trial status gets an enum filter. All other columns get a digit filter.
    /// </summary>
    private void GetGridDataColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumnType)
    {
        try
        {
            switch (column.Name.ToLower())
            {
                case "createdday":
                    gridColumn = new ExGridDataColumn(column, false, true,
                        new ExGridDataFilter(JwDataGridFilterType.Date, null, ExGridDataFilterCustom));
                    gridColumn.ColumnTitle = "日期";
                    searchColumnType = null!;
                    return;
                case "username":
                case "accountname":
                case "planname":
                case "groupname":
                case "unitname":
                case "catepath":
                case "keywordstring":
                    gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                    searchColumnType = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                    return;
                case "keyword":
                case "query":
                    gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null));
                    searchColumnType = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                    return;
                case KeywordList.TrialStatusCode:
                    // Values 0, 1 and 2 match the export labels, except that 0 is shown here as 无.
                    var items = new List<MEnumFilterItem>
                    {
                        new MEnumFilterItem { Text = "无", Value = 0L },
                        new MEnumFilterItem { Text = "质量公证(不能找回)", Value = 1L },
                        new MEnumFilterItem { Text = "质量公证(已找回)", Value = 2L }
                    };
                    gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(items, null));
                    searchColumnType = new MSearchColumnType(column, FilterEnum.Enum, items, "", "", true);
                    return;
            }

            var title = column.Title;
            // The suffix test uses column.Name without lowercasing, and "rate" is checked first.
            // For example, "clickrate" gets "(%)", "avgcost" gets "(元)" and "staytime" gets "(秒)".
            if (column.Name.EndsWith("rate"))
            {
                title += "(%)";
            }
            else if (column.Name.EndsWith("cost"))
            {
                title += "(元)";
            }
            else if (column.Name.EndsWith("time"))
            {
                title += "(秒)";
            }

            gridColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null));
            searchColumnType = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
        }
        catch (Exception ex)
        {
            // On failure both outputs are null, and the callers skip null results.
            gridColumn = null!;
            searchColumnType = null!;
            MyLog.Msg.Error("生成列失败", ex);
        }
    }

    private WhereBuilder ExGridDataFilterCustom(SqlColumn column, MSearchFilter filter)
    {
        // Needs at least two values. Both are converted to day numbers and form an inclusive
        // range; with fewer values the method returns null.
        if (filter.FilterItem.ValueList.Count > 1)
        {
            var date1 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
            var date2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
            return column.Column >= date1 & column.Column <= date2;
        }

        return null!;
    }

    #endregion

    /// <summary>
    /// Rebuilds the columns from the current configuration, refreshes the advanced search types in
    /// the background, then resets the grid and reloads the data.
    /// </summary>
    internal void SetColumn()
    {
        try
        {
            var columns = InitColumnsByColumnConfig(out var fixedNum);

            ThreadHelper.Pool(ThreadGetSearchTemplate, UniqueName + nameof(InitColumn));

            JwDataGrid_Report.ResetColumn(SearchCache, columns, null, fixedNum);
            JwDataGrid_Report.ToRefreshData();
        }
        catch (Exception ex)
        {
            MyLog.Msg.Error("初始化报表列错误", ex);
        }
    }
}
