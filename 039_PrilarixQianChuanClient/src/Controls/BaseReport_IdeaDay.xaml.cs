/*
 * Shows a daily creative report in a grid backed by a SearchCache, whose command selects
 * IdeaReport rows joined to their idea and plan. When the grid loads, _loadData builds one
 * SearchIndex per selected left-tree account, each filtered by device, the _SDate to _EDate day
 * range and the grid's own condition, and the cache runs them with the grid's sort. Grid columns
 * come from the saved column config plus leading date and status columns. The same per-column
 * builder also fills the search-column list used by the advanced search template dialogs. A chosen
 * template is applied to the grid as a custom "AdvSearch" filter, and Export formats each cell
 * through _exportGetValue.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.ExControl;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using EPlatform = Prilarix.Common.EPlatform;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.QianChuan.Client.Controls
{
    using QianChuan = Prilarix.Data.V3.QianChuan;

    /// <summary>
    /// BaseReport_IdeaDay.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_IdeaDay : MainControlContent
    {
        /// <summary>
        /// Shared logger for every catch block on this page; errors are logged and not rethrown, so
        /// a failed handler just stops.
        /// </summary>
        private static readonly log4net.ILog _Logger = LogHelper.Log;
        /// <summary>
        /// Created once in the constructor and handed to the grid in InitDataGrid and ResetColumn;
        /// _getSearchIndex also writes its Sort before each load.
        /// </summary>
        private SearchCache _SearchCache;
        /// <summary>
        /// Key for this page's saved search templates, and the prefix of the grid's SearchUnique
        /// and of log messages.
        /// </summary>
        private readonly string _PageName = "BaseReport_IdeaDay";

        /// <summary>
        /// Column config groups passed to ColumnConfigHelper.GetColumnConfig to choose which
        /// columns the grid shows.
        /// </summary>
        private static readonly List<ColumnConfigEnum> DefaultDayShowColumns = new List<ColumnConfigEnum>() { ColumnConfigEnum.ReportBase, ColumnConfigEnum.IdeaReport };

        /// <summary>
        /// Static, so shared by all instances; _initSearchColumnWindow assigns a new list on a pool
        /// thread, and the template dialogs receive whichever list is current when they open.
        /// </summary>
        private static List<MSearchColumnType> _searchProperties = new List<MSearchColumnType>();

        public BaseReport_IdeaDay()
        {
            InitializeComponent();

            // Starts empty, so until items are selected _getSearchIndex returns no indexes.
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            // The cache must exist before _initDataGrid passes it to the grid; it starts with the
            // join command from CreateCommand and no extra columns.
            _SearchCache = new SearchCache(CreateCommand(), new Column[0]);

            _initEvent();

            _initDataGrid();
        }

        private void _initEvent()
        {
            // The grid calls this back for its query indexes; _loadData calls it as well.
            JwDataGrid_Report.GetSearchIndex = _getSearchIndex;

            JwDataGrid_Report.LoadData = _loadData;

            JwDataGrid_Report.SearchWatermark = "计划|创意-输入关键词";
            // Built from the page name so the search text is kept under a key specific to this
            // page.
            JwDataGrid_Report.SearchUnique = _PageName + "_List_SearchText_308";

            JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Creative_TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Creative_TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Creative_TrackingTextSearchEvent;
            Button_Export.Click += Button_Export_Click;

            _loadAdvSearchTemplate();
        }

        public override void RefreshData()
        {

            // Asks the grid to reload, which ends in _loadData.
            JwDataGrid_Report.ToRefreshData();
        }


        /// <summary>
        /// Returns one SearchIndex per selected tree item, each with its own where builder, so the
        /// same date and device filter is run once per account.
        /// </summary>
        private SearchIndex[] _getSearchIndex(ExGridDataCondition a)
        {
            List<SearchIndex> indexs = new List<SearchIndex>();

            // Both bounds are turned into the integer day form compared with IdeaReport.Day, and
            // the range is inclusive at both ends.
            int dayStart = DateTimeHelper.GetDay(_SDate);
            int dayEnd = DateTimeHelper.GetDay(_EDate);

            foreach (var item in SelectTreeItems)
            {
                WhereBuilder where = new WhereBuilder();
                // A negative _Device means no device filter is added.
                if (_Device >= 0)
                {
                    where.And(QianChuan.IdeaReport.Device == _Device);
                }

                where.And(QianChuan.IdeaReport.Day >= dayStart & QianChuan.IdeaReport.Day <= dayEnd);

                where.And(a.Where);

                SearchIndex tIndex = new SearchIndex();

                // Each account's rows are queried in the database index that DBKeyHelper picks for
                // its accId.
                tIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                tIndex.Where = where;

                indexs.Add(tIndex);
            }

            // Side effect: the sort the grid asked for is stored on the cache, so a load must pass
            // through this method to pick up a changed sort.
            _SearchCache.Sort = a.Sort;

            return indexs.ToArray();
        }

        private IJwDataGridItem[] _loadData(ExGridDataCondition a)
        {
            // Runs the per-account queries through the cache and returns the rows as
            // BaseReportIdeaDayItem.
            IJwDataGridItem[] items = _SearchCache.GetIndexs<BaseReportIdeaDayItem>(_getSearchIndex(a));
            return items;
        }

        private Command CreateCommand()
        {
            // Selects every column in DisplayBaseDayColumn from IdeaReport.
            var tCommand = QianChuan.IdeaReport.Select(BIdeaReport.DisplayBaseDayColumn.Values.ToArray());

            // Inner joins leave out report rows whose idea, or whose idea's plan, has no list
            // entry.
            tCommand.InnerJoin(QianChuan.IdeaList, new ColumnPair(QianChuan.IdeaReport.IdeaId, QianChuan.IdeaList.IdeaId));
            tCommand.InnerJoin(QianChuan.PlanList, new ColumnPair(QianChuan.PlanList.PlanId, QianChuan.IdeaList.PlanId));

            return tCommand;
        }

        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export reads the grid and formats each cell through _exportGetValue; a failure
                // is only logged.
                ExportHelper.Export(JwDataGrid_Report, "计划", _exportGetValue);
            }
            catch (Exception ex)
            {
                _Logger.Error("Button_Export_Click", ex);
            }
        }

        /// <summary>
        /// Turns one cell into export text by checking the column name first, then the rate list,
        /// then the column type.
        /// </summary>
        private object _exportGetValue(DataReaderItem a, SqlColumn b)
        {
            var val = (string)a[b];
            // Null or empty cells export as "-" before any name-based formatting.
            if (val == null || string.IsNullOrEmpty(val))
            {
                return "-";
            }

            // Columns without a Name are matched by AsName instead, which is compared as is,
            // without lowercasing.
            var name = b.Name?.ToLower();

            if (string.IsNullOrEmpty(name))
            {
                name = b.AsName;
            }

            if (name == "platform") return ((EPlatform)MyConvert.ToInt(val, 0)).ToDesc();
            if (name == "delivery_mode") return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(val, 0));
            if (name == "pause") return CommonTypeManager.GetPauseDesc(val);
            if (name == "request_status")
            {
                // Status codes map as 2 to 审核 and 1 to 失败; any other code, such as 0, exports as
                // 通过.
                switch ((int)a[b])
                {
                    case 2:
                        return "审核";
                    case 1:
                        return "失败";
                }
                return "通过";
            }
            // The stored day integer is turned back into a date and written as yyyy-MM-dd.
            if (name == "stat_datetime") return DateTimeHelper.GetDateTimeByDay((int)a[b]).ToString("yyyy-MM-dd");

            // Columns listed in DicRateName are formatted by _getRateValue, so 12.3 becomes
            // "12.30%".
            if (!string.IsNullOrEmpty(b.Name) && ExportHelper.DicRateName.ContainsKey(b.Name.ToLower()))
            {
                return _getRateValue(val);
            }

            if (b.Column.Type == DataType.Double)
            {
                // Remaining double columns get two decimals, so 3.14159 becomes "3.14".
                return ((double)a[b]).ToString("F2");
            }

            if (!string.IsNullOrEmpty(val.ToString()))
            {
                // Anything else is wrapped in single quotes, so 123 becomes '123'.
                return "'" + val + "'";
            }

            return "-";
        }

        private string _getRateValue(object a)
        {
            // Two decimals plus a percent sign, so 5 gives "5.00%".
            return MyConvert.ToDouble(a, 0).ToString("F2") + "%";
        }

        private void JwDataGrid_Creative_TrackingSortChangedEvent(object a)
        {
            string columnName = string.Empty;
            JwDataGridColumnSort b = a as JwDataGridColumnSort;

            if (b != null)
            {
                columnName = b.ColumnSortName;
            }
        }

        private void JwDataGrid_Creative_TrackingFilterEvent(object a)
        {
        }

        private void JwDataGrid_Creative_TrackingTextSearchEvent(object a)
        {
        }

        /// <summary>
        /// Applies a saved template when its Border is clicked; the template travels in the
        /// Border's Tag, and a template whose conditions build no where leaves the filter
        /// unchanged.
        /// </summary>
        private void _AdvSearchTemplateBorder_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem tSearchTemplate = null;
            Border tBorder = sender as Border;
            if (tBorder != null)
                tSearchTemplate = tBorder.Tag as MAdvSearchTemplateItem;
            if (tSearchTemplate == null)
                return;

            var where = GetAdvSearchWhere(tSearchTemplate.Conditions);
            if (where.WhereCount <= 0)
                return;

            // Stored under the fixed "AdvSearch" key with the template's name, then the grid
            // reloads with it.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", tSearchTemplate.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Joins each condition's filter with And and skips conditions whose filter builds nothing;
        /// null or empty input returns an empty builder with WhereCount 0.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder result = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
                return result;

            foreach (var condition in conditions)
            {
                WhereBuilder where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount > 0)
                    result.And(where);
            }

            return result;
        }

        /// <summary>
        /// 修改条件模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _updSearchTemplateButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem tSearchTemplate = null;
                Button tBtn = sender as Button;
                if (tBtn != null)
                    tSearchTemplate = tBtn.Tag as MAdvSearchTemplateItem;
                if (tSearchTemplate == null)
                    return;

                ModuleAdvSearch tModule = new ModuleAdvSearch();
                // Opens the editor with the current search columns and this template;
                // _setTabSelect is called back with the result.
                tModule.IniAdvSearch(_PageName, _searchProperties, _setTabSelect, tSearchTemplate);
            }
            catch (Exception ex)
            {
                _Logger.Error(_PageName + "，修改自定义高级搜索条件 报错：", ex);
            }
        }

        private void _delSearchTemplateButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem tSearchTemplate = null;
                Button tBtn = sender as Button;
                if (tBtn != null)
                    tSearchTemplate = tBtn.Tag as MAdvSearchTemplateItem;
                if (tSearchTemplate == null)
                    return;

                // Nothing changes unless the user confirms.
                if (JwMessageBox.Show("确定要删除“" + tSearchTemplate.TemplateName + "”的条件模板吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The stored list is read again and matched by UUID, so the removal works on
                    // the saved copy rather than the object in the Tag.
                    var templates = AdvSearchManager.GetSearchTemplates(_PageName, User.UserId, QianChuan.DataBase);
                    MAdvSearchTemplateItem tRemoveItem = null;
                    foreach (var item in templates)
                    {
                        if (tSearchTemplate.UUID == item.UUID)
                        {
                            tRemoveItem = item;
                            break;
                        }
                    }
                    if (tRemoveItem != null)
                        templates.Remove(tRemoveItem);
                    // The whole list is saved back, even when no UUID matched, and the template
                    // list is then reloaded.
                    AdvSearchManager.SaveTemplates(_PageName, User.UserId, templates);
                    _loadAdvSearchTemplate();
                }
            }
            catch (Exception ex)
            {
                _Logger.Error(_PageName + "，删除高级搜索条件模板 报错：", ex);
            }
        }

        private void _addSearchTemplateButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch tModule = new ModuleAdvSearch();
                // Passing null as the template opens the dialog for a new template.
                tModule.IniAdvSearch(_PageName, _searchProperties, _setTabSelect, null);
            }
            catch (Exception ex)
            {
                _Logger.Error(_PageName + "，新增自定义高级搜索条件 报错：", ex);
            }
        }

        /// <summary>
        /// Callback from the template dialog: reloads templates and, when a template is returned,
        /// applies its where and refreshes; unlike the Border click, an empty where is still
        /// applied.
        /// </summary>
        private void _setTabSelect(MAdvSearchTemplateItem m)
        {
            _loadAdvSearchTemplate();
            if (m == null)
                return;

            var where = GetAdvSearchWhere(m.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", m.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 加载自定义搜索条件模板
        /// </summary>
        private void _loadAdvSearchTemplate()
        {
            // Reads the templates on a pool thread, then queues work on the UI thread through
            // InvokeHelper.
            ThreadHelper.Pool(() =>
            {
                AdvSearchManager.GetSearchTemplates(_PageName, User.UserId, QianChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                });
            }, "");
        }

        private void _initDataGrid()
        {
            try
            {
                int tDefaultGridFixedIndex;

                // The out value is the fixed column index worked out by _getDataGrid.
                var tGridData = _getDataGrid(out tDefaultGridFixedIndex);

                // InitDataGrid is given the same _SearchCache that _loadData queries.
                JwDataGrid_Report.InitDataGrid(_SearchCache, tGridData, null, tDefaultGridFixedIndex, 120, 50, 800);

                // The search column list is built in the background after the grid is set up.
                ThreadHelper.Pool(_initSearchColumnWindow, this._PageName + "自定义搜索");
            }
            catch (Exception ex)
            {
                _Logger.Error("_initDataGrid", ex);
            }
        }

        /// <summary>
        /// Builds the grid columns from the saved config and returns the fixed column index in a.
        /// </summary>
        private List<ExGridDataColumn> _getDataGrid(out int a)
        {
            int tDefaultGridFixedIndex;
            // Config entries are matched to SQL columns by lowercased name; entries with no match
            // are dropped.
            var tConfigs = ColumnConfigHelper.GetColumnConfig(DefaultDayShowColumns, out tDefaultGridFixedIndex);

            var tGridData = new List<ExGridDataColumn>();

            // Starts at 3 and rises by one for each fixed config entry found in
            // DisplayBaseDayColumn, whether or not its column was built; two such entries give 5.
            a = 3;

            foreach (var item in tConfigs)
            {
                if (BIdeaReport.DisplayBaseDayColumn.TryGetValue(item.ColumnName.ToLower(), out var sqlColumn))
                {
                    _getDataGrid(sqlColumn, out ExGridDataColumn c, out MSearchColumnType tColSearchCfg);

                    if (c != null)
                    {
                        tGridData.Add(c);
                    }
                    if (item.IsFixed)
                    {
                        a = ++a;
                    }
                }
            }

            _getDataGrid(BIdeaReport.DisplayBaseDayColumn["request_status"], out ExGridDataColumn status, out MSearchColumnType tColSearchCfg_status);
            _getDataGrid(BIdeaReport.DisplayBaseDayColumn[ReportColNames.StatDateTimeText], out ExGridDataColumn datetime, out MSearchColumnType tColSearchCfg_datetime);

            // Each insert at 0 pushes earlier ones right, so status, inserted first, ends up
            // second after the date column.
            tGridData.Insert(0, status);
            tGridData.Insert(0, datetime);
            return tGridData;
        }

        /// <summary>
        /// Builds one search entry per DisplayBaseDayColumn value; the date column yields none, so
        /// it is not offered in advanced search.
        /// </summary>
        private void _initSearchColumnWindow()
        {
            try
            {
                // A new list is assigned rather than cleared, so a dialog opened earlier keeps the
                // list it received.
                _searchProperties = new List<MSearchColumnType>();

                foreach (var item in BIdeaReport.DisplayBaseDayColumn)
                {
                    _getDataGrid(item.Value, out ExGridDataColumn c, out MSearchColumnType tColSearchCfg);
                    if (tColSearchCfg != null)
                        _searchProperties.Add(tColSearchCfg);
                }
            }
            catch (Exception ex)
            {
                _Logger.Error("初始化自定义搜索-本地化错误-2", ex);
            }
        }

        /// <summary>
        /// Picks the grid column and advanced search type for one SQL column from its lowercased
        /// name.
        /// </summary>
        private void _getDataGrid(SqlColumn a, out ExGridDataColumn b, out MSearchColumnType c)
        {
            try
            {
                var tColName = a.Name.ToLower();

                switch (tColName)
                {
                    case ReportColNames.IdeaIdText:
                    case ReportColNames.IdeaTitleText:
                    case ReportColNames.AwemeIdText:
                    case ReportColNames.AwemeNameText:
                    case ReportColNames.MaterialIdText:
                    case ReportColNames.ImageModeText:
                    case ReportColNames.AdvIdText:
                    case ReportColNames.AdvNameText:
                        {
                            // Id and name columns get a text filter in both the grid and advanced
                            // search.
                            b = new ExGridDataColumn(a, false, true, new ExGridDataFilterText(), null);
                            c = new MSearchColumnType(a, FilterEnum.Text, null);
                            break;
                        }
                    case ReportColNames.StatDateTimeText:
                        {
                            // The date column uses a DateTime filter whose where comes from
                            // filterDateTime, and it has no advanced search entry.
                            b = new ExGridDataColumn(a, false, true, new ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.DateTime, null, filterDateTime), null);

                            b.ColumnTitle = a.Title;

                            c = null;
                            break;
                        }
                    case ReportColNames.PlanTitleText:
                    case ReportColNames.PlanIdText:
                        {
                            // Plan columns differ from the text group above only in the second
                            // constructor argument being true.
                            b = new ExGridDataColumn(a, true, true, new ExGridDataFilterText(), null);

                            c = new MSearchColumnType(a, FilterEnum.Text, null);

                            break;
                        }
                    case "request_status":

                        // The enum filter offers 全部 as value 0 alongside codes 1 and 2, the same
                        // codes the export maps.
                        List<MEnumFilterItem> tFilterEnum_Status = new List<MEnumFilterItem>();
                        tFilterEnum_Status.Add(new MEnumFilterItem() { Text = "全部", Value = 0 });
                        tFilterEnum_Status.Add(new MEnumFilterItem() { Text = "失败", Value = 1 });
                        tFilterEnum_Status.Add(new MEnumFilterItem() { Text = "审核", Value = 2 });

                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(tFilterEnum_Status), null);
                        c = new MSearchColumnType(a, FilterEnum.Enum, tFilterEnum_Status);
                        break;

                    default:
                        {
                            var tTitle = a.Title;

                            // Columns ending in win_cost, order_count or goods_price all get the
                            // （均价） suffix, used for both the grid title and the search entry.
                            if (a.Name.EndsWith("win_cost"))
                            {
                                tTitle += "（均价）";
                            }
                            else if (a.Name.EndsWith("order_count"))
                            {
                                tTitle += "（均价）";
                            }
                            else if (a.Name.EndsWith("goods_price"))
                            {
                                tTitle += "（均价）";
                            }

                            // Every other column is numeric, with a digit filter.
                            b = new ExGridDataColumn(a, tTitle, false, true, new ExGridDataFilterDigit(), null);
                            c = new MSearchColumnType(a, FilterEnum.Digit, null, tTitle);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs are null, and the failure is logged.
                b = null;
                c = null;
                _Logger.Error("InitGridData2", ex);
            }
        }

        /// <summary>
        /// Turns a DateTime filter into an inclusive day range on the column, taking the first two
        /// values as start and end; with fewer than two values it returns null.
        /// </summary>
        private WhereBuilder filterDateTime(SqlColumn col, Prilarix.Control.MSearchFilter b)
        {
            var count = b.FilterItem.ValueList.Count<object>();

            if (count > 1)
            {
                int s_date = DateTimeHelper.GetDay(MyConvert.ToDateTime(b.FilterItem.ValueList.ElementAt<object>(0)));

                int e_date = DateTimeHelper.GetDay(MyConvert.ToDateTime(b.FilterItem.ValueList.ElementAt<object>(1)));

                return col.Column >= s_date & col.Column <= e_date;
            }
            return null;
        }


        /// <summary>
        /// Rebuilds the columns after the column config changes, restarts the search-column job,
        /// and resets and reloads the grid with the same cache.
        /// </summary>
        internal void ResetColumn()
        {
            try
            {
                int tDefaultGridFixedIndex;

                var tGridData = _getDataGrid(out tDefaultGridFixedIndex);

                ThreadHelper.Pool(_initSearchColumnWindow, this._PageName + "自定义搜索");

                JwDataGrid_Report.ResetColumn(_SearchCache, tGridData, null, tDefaultGridFixedIndex);

                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                _Logger.Error("JwDataGrid_Creative_TrackingFilterEvent", ex);
            }
        }
    }

}
