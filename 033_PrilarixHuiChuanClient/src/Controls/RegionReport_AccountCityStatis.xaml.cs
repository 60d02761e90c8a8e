/*
 * Shows an account-by-city statistics report in a data grid, with a summary row, export, and saved
 * advanced-search templates. The constructor wires the grid's index and load callbacks. These
 * build one search index per selected tree account and let the shared search cache run the joined
 * query against each index. The summary row reuses those same indexes with a summary column set.
 * DisplayFunc turns raw reader values into export text, and GetExGridDataColumn decides each
 * column's grid filter together with its advanced-search counterpart. Column lists come from the
 * saved column configuration, and the advanced-search column list is rebuilt on a pool thread
 * after the grid is set up or reset.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Model;
using System;
using EPlatform = Prilarix.Common.EPlatform;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using SummaryRowReader = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class RegionReport_AccountCityStatis : MainControlContent
    {
        /// <summary>
        /// Holds the base query and the current sort. It is created in the constructor before
        /// ColumnInit because the grid is initialised and later reset with this same cache.
        /// </summary>
        private SearchCache _SearchCache;

        /// <summary>
        /// 高级搜索模块标识
        /// </summary>
        private readonly string _AdvSearchModule = "RegionReport_AccountCityStatis";

        /// <summary>
        /// Builds the summary row from the summary query; only HandlerSummaryRow uses it.
        /// </summary>
        private SummaryRowReader _ReaderExport = new SummaryRowReader();

        /// <summary>
        /// 列配置项
        /// </summary>
        private static readonly List<ColumnConfigEnum> _ConfigWidth = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.RegionReport_Account,
            ColumnConfigEnum.RegionReport_City,
            ColumnConfigEnum.RegionReport_Statis
        };

        /// <summary>
        /// 搜索的字段
        /// </summary>
        private static List<MSearchColumnType> _SearchColumns = new List<MSearchColumnType>();

        public RegionReport_AccountCityStatis()
        {
            InitializeComponent();

            // Must exist before any load, since GetIndex iterates it. Left empty, GetIndex yields
            // no indexes and nothing is queried.
            SelectTreeItems = new List<MLeftTreeFilter>();

            // The cache starts with the joined query from Command() and no extra columns. It must
            // be built before ColumnInit hands it to the grid.
            _SearchCache = new SearchCache(Command(), new Column[0]);
            GridInit();
            ColumnInit();
        }

        /// <summary>
        /// 表格初始化
        /// </summary>
        private void GridInit()
        {
            // The grid calls these two delegates back whenever it needs indexes or rows, so both
            // run on every refresh.
            JwDataGrid_Report.GetSearchIndex = GetIndex;
            JwDataGrid_Report.LoadData = LoadData;

            this.JwDataGrid_Report.SearchWatermark = "请输入消费满意度评价ID";
            this.JwDataGrid_Report.SearchUnique = _AdvSearchModule + "_" + 307;
            this.JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;

            this.Button_Export.Click += Button_Export_Click;

            // Reads this module's templates for the current user on a pool thread.
            LoadAdvSearch();

            JwDataGrid_Report.SummaryRowDelegate = HandlerSummaryRow;
        }

        /// <summary>
        /// 数据同步
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload, which leads back through LoadData to GetIndex.
            this.JwDataGrid_Report.ToRefreshData();
        }

        private SearchIndex[] GetIndex(ExGridDataCondition whereCondition)
        {
            var indexs = new List<SearchIndex>();
            // One SearchIndex per selected account: the database index comes from the account id,
            // and the where clause wraps the grid's current condition. With three accounts
            // selected, three indexes come back, each with the same filter; with none, an empty
            // array.
            foreach (var item in SelectTreeItems)
            {
                var index = new SearchIndex();
                index.Index = DBKeyHelper.GetDBIndex(item.accId);

                var where = new WhereBuilder();
                where.And(whereCondition.Where);
                index.Where = where;

                indexs.Add(index);

                // Called once per selected account with the date range and device values held by
                // the control.
                DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.AccountReportConvertCityRegionStatis, index.Index, _SDate, _EDate, _Device);
            }

            // The grid's sort is stored on the cache so the next query through it uses the same
            // order. This runs on every call, including the summary row's.
            _SearchCache.Sort = whereCondition.Sort;
            var item1 = indexs.ToArray();

            return item1;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="whereCondition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition whereCondition)
        {
            // The cache runs its query against each index and returns the rows as
            // AccountCityStatisItem.
            IJwDataGridItem[] items = _SearchCache.GetIndexs<AccountCityStatisItem>(GetIndex(whereCondition));
            return items;
        }

        /// <summary>
        /// 获取初始化的command
        /// </summary>
        /// <returns></returns>
        private Command Command()
        {
            // Selects every display column of the city statistics table. The inner join on
            // AccountId drops statistics rows that have no matching account.
            var command = Prilarix.Data.V3.HuiChuan.AccountReportConvertCityRegionStatis.Select(BRegionReport.DisplayAccountCityStatisColumn.Values.ToArray());
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair[]
            {
                new ColumnPair(Prilarix.Data.V3.HuiChuan.AccountReportConvertCityRegionStatis.AccountId,Prilarix.Data.V3.HuiChuan.Account.AccountId)
            });

            return command;
        }

        /// <summary>
        /// 汇总行
        /// </summary>
        /// <param name="whereCondition"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private IJwDataGridItem HandlerSummaryRow(ExGridDataCondition whereCondition, List<IJwDataGridItem> list)
        {
            // The summary query keeps the same join as Command(), and the indexes come from
            // GetIndex with the same condition, so the totals cover the same rows the grid shows.
            var command = GetSummaryCommand();
            var indexs = GetIndex(whereCondition);

            return _ReaderExport.CreateSummaryRow(JwDataGrid_Report, command, indexs, BRegionReport.DisplayAccountCityStatisSummaryColumn, BRegionReport.DisplayAccountCityStatisColumn);
        }

        /// <summary>
        /// 获取汇总的command
        /// </summary>
        /// <returns></returns>
        private Command GetSummaryCommand()
        {
            // Same table and join as Command(), but selects the summary column set instead of the
            // display columns.
            var command = Prilarix.Data.V3.HuiChuan.AccountReportConvertCityRegionStatis.Select(BRegionReport.DisplayAccountCityStatisSummaryColumn.Values.ToArray());
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair[]
            {
                new ColumnPair(Prilarix.Data.V3.HuiChuan.AccountReportConvertCityRegionStatis.AccountId,Prilarix.Data.V3.HuiChuan.Account.AccountId)
            });

            return command;
        }

        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid with DisplayFunc formatting each cell. Any failure is logged
                // and not rethrown, so the click never brings down the UI.
                ExportHelper.ExportByFlow(JwDataGrid_Report, "统购转化城市数据存档表", DisplayFunc);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("_btnReportExport_Click", ex);
            }
        }

        /// <summary>
        /// 列格式化
        /// </summary>
        /// <param name="dataReader"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        private object DisplayFunc(DataReaderItem dataReader, SqlColumn header)
        {
            // The name is lowercased for matching. When it is empty, the alias is used as is,
            // without lowercasing.
            var name = header.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = header.AsName;
            }

            // The device column never shows its own value; every exported row gets the control's
            // start and end dates instead.
            if (name == "device")
            {
                return $"{_SDate.ToString("yyyy-MM-dd")} ~ {_EDate.ToString("yyyy-MM-dd")}";
            }

            // Checked before the switch, so any column whose value is null or empty exports as "-"
            // without reaching the cases below.
            var value = (string)dataReader[header];
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "-";
            }

            switch (name)
            {
                case "platform":
                    {
                        // The value is parsed with 0 as the fallback and looked up in the platform
                        // name map; unknown codes export as "-".
                        var d = MyConvert.ToInt(value, 0);
                        if (FilterManager.PlatformName.TryGetValue(d, out var name1))
                        {
                            return name1;
                        }
                        return "-";
                    }
                case "bdstatus":
                    {
                        return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                    }
                case "isbdpause":
                    {
                        return CommonTypeManager.GetPauseDesc(value);
                    }
                case "paymentplan":
                    {
                        // Only codes 1 and 2 have names. 0, which the grid filter lists as all,
                        // and any other code export as "-".
                        var v = (int)dataReader[header];
                        switch (v)
                        {
                            case 2:
                                return "日预算乐享";

                            case 1:
                                return "月预算领奖";
                        }
                        return "-";
                    }
                case "salescity":
                    {
                        // The number is padded to two digits and used for both parts: 5 gives
                        // "05时05分", and 12 gives "12时12分".
                        var a = (int)dataReader[header];

                        var s = MyConvert.ToString(a);
                        if (a < 10)
                        {
                            s = "0" + a;
                        }
                        return s + "时" + s + "分";
                    }
                case "saleprovince":
                case "salecity":
                    {
                        var a = (int)dataReader[header];
                        // Both province and city codes are looked up in the region table for
                        // EPlatform.Jd; a code with no region exports as "-".
                        var d1 = RegionManager.GetRegion(EPlatform.Jd, MyConvert.ToInt(a, 0));
                        if (d1 != null)
                        {
                            return d1.Name;
                        }
                        return "-";
                    }
            }

            // Columns listed in the export helper's rate names are shown as percentages. This
            // check uses the raw header name, so a header that has only an alias never takes this
            // branch.
            if (!string.IsNullOrEmpty(header.Name) && ExportHelper.DicRateName.ContainsKey(header.Name.ToLower()))
            {
                return FormatRate(value);
            }
            // Remaining double columns use the "N" format of the current culture, with group
            // separators. Everything else exports as its string value.
            if (header.Column.Type == DataType.Double)
            {
                return ((double)dataReader[header]).ToString("N");
            }
            return value;
        }

        /// <summary>
        /// 格式化百分比
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string FormatRate(object value)
        {
            // Non-numeric input becomes 0, giving "0%". Up to six decimals are kept and trailing
            // zeros dropped, so 12.5 gives "12.5%" and 0.12345678 gives "0.123457%".
            var i = MyConvert.ToDouble(value, 0);

            return i.ToString("0.######") + "%";
        }

        private void JwDataGrid_Report_TrackingTextSearchEvent(object item)
        {
        }

        private void JwDataGrid_Report_TrackingSortChangedEvent(object item1)
        {
            var orderName = string.Empty;
            if (item1 is JwDataGridColumnSort item)
            {
                orderName = item.ColumnSortName;
            }
        }

        private void JwDataGrid_Report_TrackingFilterEvent(object item)
        {
        }

        private void AdvSearch_Ok_Click(object sender1, RoutedEventArgs e1)
        {
            // Only a Border whose Tag is a template applies a filter; any other sender does
            // nothing.
            MAdvSearchTemplateItem tag = null;
            var sender = sender1 as Border;
            if (sender != null)
            {
                tag = sender.Tag as MAdvSearchTemplateItem;
            }

            if (tag == null)
                return;

            var builder = GetAdvSearchWhere(tag.Conditions);

            // A template whose conditions produce no where clause leaves the current filter
            // untouched rather than clearing it.
            if (builder.WhereCount <= 0)
            {
                return;
            }

            // The custom-where slot is set under the template name, then the grid reloads.
            JwDataGrid_Report.SetFilterCustomWhere(SearchMark.CustomerWhere, tag.TemplateName, builder);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取高级搜索的条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var whereBuilder = new WhereBuilder();

            // Null or empty conditions give an empty builder, which callers see as WhereCount 0.
            if (conditions == null || conditions.Count <= 0)
            {
                return whereBuilder;
            }

            foreach (var item in conditions)
            {
                // Each condition becomes its own clause. Those that yield nothing are skipped, and
                // the rest are ANDed, so every remaining condition must hold.
                var w = AdvSearchManager.FilterValue(item.Column, item.Filter);

                if (w.WhereCount > 0)
                {
                    whereBuilder.And(w);
                }
            }

            return whereBuilder;
        }

        /// <summary>
        /// 编辑搜索模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a Button whose Tag is a template opens the editor, preloaded with that
                // template; other senders return quietly.
                if (!(sender is Button a))
                    return;
                if (!(a.Tag is MAdvSearchTemplateItem b))
                    return;

                ModuleAdvSearch ctrl = new ModuleAdvSearch();
                // The editor gets the module key, the current search column list, and the callback
                // that reloads templates and applies the result.
                ctrl.IniAdvSearch(_AdvSearchModule, _SearchColumns, AdvSearchResultCallback, b);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(_AdvSearchModule + "_AdvSearch", ex);
            }
        }

        /// <summary>
        /// 删除搜索模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteAdvSearch(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button a))
                    return;
                if (!(a.Tag is MAdvSearchTemplateItem b))
                    return;

                // Nothing is removed unless the user answers Yes.
                if (JwMessageBox.Show("是否删除模板：" + b.TemplateName + "？", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }

                // Templates are re-read, and the one to delete is matched by UUID, not by
                // reference; only the first match is removed.
                var templates = AdvSearchManager.GetSearchTemplates(_AdvSearchModule, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                MAdvSearchTemplateItem d = null;
                foreach (var item in templates)
                {
                    if (b.UUID == item.UUID)
                    {
                        d = item;
                        break;
                    }
                }

                if (d != null)
                {
                    templates.Remove(d);
                }

                // The list is saved even when no match was found, and the templates are reloaded
                // afterwards.
                AdvSearchManager.SaveTemplates(_AdvSearchModule, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);

                LoadAdvSearch();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(_AdvSearchModule + "_DeleteAdvSearch", ex);
            }
        }

        /// <summary>
        /// 新建模板按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddTemplateButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch ctrl = new ModuleAdvSearch();
                // Passing null as the template opens the editor for a new one.
                ctrl.IniAdvSearch(_AdvSearchModule, _SearchColumns, AdvSearchResultCallback, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(_AdvSearchModule + "_AddTemplate", ex);
            }
        }

        /// <summary>
        /// 高级搜索回调
        /// </summary>
        /// <param name="template"></param>
        private void AdvSearchResultCallback(MAdvSearchTemplateItem template)
        {
            // Templates are reloaded first, so the list is refreshed even when the editor returns
            // null and nothing is applied.
            LoadAdvSearch();

            if (template == null)
            {
                return;
            }

            // Unlike AdvSearch_Ok_Click, the where is applied even when it is empty.
            var where = GetAdvSearchWhere(template.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere(SearchMark.CustomerWhere, template.TemplateName, where);

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        private void LoadAdvSearch()
        {
            // The template read runs on a pool thread, and the follow-up is marshalled back
            // through InvokeHelper.
            ThreadHelper.Pool(() =>
            {
                AdvSearchManager.GetSearchTemplates(_AdvSearchModule, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                }, null, true);
            }, "");
        }

        #region Columns

        /// <summary>
        /// 列配置
        /// </summary>
        private void ColumnInit()
        {
            try
            {
                // Columns are built before the grid is initialised with the shared search cache.
                var columns = GetColumns(out var visibleCount);
                JwDataGrid_Report.InitDataGrid(_SearchCache, columns, null, visibleCount, 120, 50, 800);

                // The advanced-search column list is rebuilt on a pool thread after the grid is
                // set up.
                ThreadHelper.Pool(() =>
                {
                    RenderColumns();
                }, _AdvSearchModule + "_RenderColumns");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("重新加载字段展示", ex);
            }
        }

        /// <summary>
        /// 根据配置列得到column
        /// </summary>
        /// <param name="visibleCount"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumns(out int visibleCount)
        {
            var columnConfig = ColumnConfigHelper.GetColumnConfig(_ConfigWidth, out _);
            var columns = new List<ExGridDataColumn>();
            // Starts at 3 and grows by one for each configured column found in the display map
            // that is marked fixed. A duplicate name skips the increment, while a column whose
            // builder failed still counts.
            visibleCount = 3;
            foreach (var item in columnConfig)
            {
                // Config names are matched against the display map in lowercase; names not in the
                // map are ignored.
                if (BRegionReport.DisplayAccountCityStatisColumn.TryGetValue(item.ColumnName.ToLower(), out var a))
                {
                    GetExGridDataColumn(a, out var c, out _);
                    if (c != null)
                    {
                        if (columns.Any(p => p.ColumnName == item.ColumnName))
                        {
                            continue;
                        }
                        columns.Add(c);
                    }

                    if (item.IsFixed)
                    {
                        visibleCount += 1;
                    }
                }
            }
            // After the loop, paymentplan is inserted at position 0, then the device column titled
            // 序号 in front of it. The grid's first two columns are therefore these two, followed by
            // the configured columns in config order.
            GetExGridDataColumn(BRegionReport.DisplayAccountCityStatisColumn["paymentplan"], out var f500, out _);
            columns.Insert(0, f500);
            columns.Insert(0, new ExGridDataColumn("序号", "device", null, 173));

            return columns;
        }

        /// <summary>
        /// 渲染列
        /// </summary>
        private void RenderColumns()
        {
            try
            {
                // A new list is assigned before it is filled. Because the field is static, every
                // instance of this control shares the list built last.
                _SearchColumns = new List<MSearchColumnType>();
                foreach (var item in BRegionReport.DisplayAccountCityStatisColumn)
                {
                    // Only the search-column output is used; columns that yield none, such as
                    // device, are left out.
                    GetExGridDataColumn(item.Value, out _, out var column);
                    if (column == null)
                        continue;
                    _SearchColumns.Add(column);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("渲染列", ex);
            }
        }

        /// <summary>
        /// 根据链接响应列数据转换成表格的列
        /// </summary>
        /// <param name="header"></param>
        /// <param name="column"></param>
        /// <param name="searchColumn"></param>
        private void GetExGridDataColumn(SqlColumn header, out ExGridDataColumn column, out MSearchColumnType searchColumn)
        {
            try
            {
                // Matching is on the lowercased name. Each case decides a column's grid filter and
                // its advanced-search type together.
                var name = header.Name.ToLower();
                switch (name)
                {
                    case "device":
                        {
                            // Device gets a digit filter backed by TimeFilterFunc and no search
                            // column. The early return skips the shared tail.
                            column = new ExGridDataColumn(header, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.Digit, null, TimeFilterFunc)
                                , null);

                            column.ColumnTitle = "按设备日期筛选";
                            searchColumn = null;
                            return;
                        }
                    case "sadplatform":
                    case "bddeviceid":
                    case "salesarea":
                    case "salesareasysname":
                    case "saleprovince":
                    case "salecity":
                    case "salecityareaid":
                        {
                            column = new ExGridDataColumn(header, false, true, new ExGridDataFilterText(), null);
                            searchColumn = new MSearchColumnType(header, FilterEnum.Contians);
                            break;
                        }
                    case "jdsalesaccount":
                    case "ishasbdpackage":
                        {
                            // These differ from the previous text group only in the first boolean
                            // passed to the column.
                            column = new ExGridDataColumn(header, true, true, new ExGridDataFilterText(), null);
                            searchColumn = new MSearchColumnType(header, FilterEnum.Contians);
                            break;
                        }
                    case "paymentplan":
                        {
                            // The enum items match DisplayFunc's paymentplan names: 1 and 2 map to
                            // the same texts there, and 0 stands for all.
                            var items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem() { Text = "全部", Value = 0 });
                            items.Add(new MEnumFilterItem() { Text = "月预算领奖", Value = 1 });
                            items.Add(new MEnumFilterItem() { Text = "日预算乐享", Value = 2 });
                            column = new ExGridDataColumn(header, false, true, new ExGridDataFilterEnum(items), null);
                            searchColumn = new MSearchColumnType(header, FilterEnum.IdEnum, items);
                            break;
                        }
                    default:
                        {
                            // Other columns are numeric. Their title gets a unit suffix from the
                            // name's ending, (%) for the RateRead and RatePrice endings and (元)
                            // for Avg, and the same title goes to the search column.
                            var title = header.Title;
                            if (header.Name.EndsWith(DataGridStatisType.RateRead))
                            {
                                title += "(%)";
                            }
                            else if (header.Name.EndsWith(DataGridStatisType.Avg))
                            {
                                title += "(元)";
                            }
                            else if (header.Name.EndsWith(DataGridStatisType.RatePrice))
                            {
                                title += "(%)";
                            }
                            column = new ExGridDataColumn(header, title, false, true, new ExGridDataFilterDigit(), null);
                            searchColumn = new MSearchColumnType(header, FilterEnum.EqGreatLess, null, title);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs are null, which the loops in GetColumns and
                // RenderColumns skip.
                column = null;
                searchColumn = null;
                LogHelper.Logger.Error("列配置", ex);
            }
        }

        /// <summary>
        /// 时间筛选
        /// </summary>
        /// <param name="header"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private WhereBuilder TimeFilterFunc(SqlColumn header, MSearchFilter item)
        {
            // Needs at least two values, read as start and end. Each is reduced to a day by
            // DateTimeHelper, and the range includes both ends. Fewer values return null.
            if (item.FilterItem.ValueList.Count > 1)
            {
                var sDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(item.FilterItem.ValueList[0]));
                var eDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(item.FilterItem.ValueList[1]));

                return header.Column >= sDay & header.Column <= eDay;
            }

            return null;
        }

        #endregion Columns

        /// <summary>
        /// 重新加载列
        /// </summary>
        internal void ColumnChangeCallback()
        {
            try
            {
                // Columns are rebuilt from the current config and the search column list on a pool
                // thread. The grid is then reset with the same cache before reloading; errors are
                // only logged.
                var columns = GetColumns(out var visibleCount);

                ThreadHelper.Pool(() =>
                {
                    RenderColumns();
                }, _AdvSearchModule + "_RenderColumns");
                JwDataGrid_Report.ResetColumn(_SearchCache, columns, null, visibleCount);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("重新加载字段展示", ex);
            }
        }
    }
}
