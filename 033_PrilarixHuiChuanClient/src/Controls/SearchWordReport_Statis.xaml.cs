/*
 * Shows keyword statistics for the selected accounts in a WPF data grid, with a summary row, an
 * export with per-column formatting, and saved advanced-search filter templates. The constructor
 * builds a SearchCache around a joined select command, wires the grid's delegates and then builds
 * the columns from the user's column configuration. Every grid load and every summary row goes
 * through GetSearchIndexs, which turns the selected tree items into one SearchIndex each, carrying
 * the grid's filter, and stores the grid's sort on the shared cache. Templates become WhereBuilder
 * filters applied under the "AdvSearch" custom filter key before a refresh. The column metadata
 * given to the template editor is kept in the static _allColumnType, which is refilled on a pool
 * thread.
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
using Prilarix.SDKV3.Huichuan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using Summary = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

    public partial class SearchWordReport_Statis : MainControlContent
    {
        /// <summary>
        /// Internal and static, so code elsewhere in the assembly can get the current range text as
        /// "start,end" without a reference to the screen.
        /// </summary>
        internal static Func<string> _dateRangeText;
        /// <summary>
        /// The only key passed to ColumnConfigHelper.GetColumnConfig, so it selects which saved
        /// column layout GetJwDataColumns walks.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _columnsConfig = new List<ColumnConfigEnum> { ColumnConfigEnum.WordReport_Static_Render };
        /// <summary>
        /// Shared by all instances and replaced by LoadSearchType on a pool thread, so the template
        /// editor gets whatever list is current, which is empty until the first background load
        /// finishes.
        /// </summary>
        private static List<MSearchColumnType> _allColumnType = new List<MSearchColumnType>();
        /// <summary>
        /// Holds the joined select command; the grid loads its rows from it, and GetSearchIndexs
        /// overwrites its Sort before each load.
        /// </summary>
        private SearchCache _dataCash;
        private readonly string TabCode = TablbrilaViaTemplateInfo.SEARCHTEMPLATE_TABCODE_WordReportStatic;//请勿修改此字段，会导致查询数据模板功能，无法正确读取正常数据
        /// <summary>
        /// Builds the grid's summary row from the summary command and the same search indexes as
        /// the data.
        /// </summary>
        private Summary _summary = new Summary();
        public SearchWordReport_Statis()
        {
            InitializeComponent();
            // Starts empty, and with no selected items GetSearchIndexs returns an empty array.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must be created before IniDataGrid and IniColumns, because the LoadData delegate and
            // InitDataGrid both use _dataCash; it starts with an empty column array.
            this._dataCash = new SearchCache(GetCommand(), new Column[0]);
            IniDataGrid();
            IniColumns();
            // Static, so it reads the dates of whichever instance was constructed last; each
            // new screen replaces the delegate and the instance it is bound to.
            _dateRangeText = DateRangeText;
        }
        /// <summary>
        /// The selected start and end dates, joined by ",": the text of the export's "datetime"
        /// column and of _dateRangeText.
        /// </summary>
        private string DateRangeText()
        {
            return _SDate.ToString(Common.GConstant.InternalFormatDate) + "," + _EDate.ToString(Common.GConstant.InternalFormatDate);
        }
        /// <summary>
        /// Reloading the grid calls back into the GetSearchIndex and LoadData delegates set in
        /// IniDataGrid.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }
        private void IniDataGrid()
        {
            this.JwDataGrid_Report.GetSearchIndex = (a) =>
            {
                return this.GetSearchIndexs(a);
            };
            this.JwDataGrid_Report.LoadData = (a) =>
            {
                // Rebuilds the indexes on every load, which also repeats the ReportStatis call for
                // each account and resets the cache's sort before the items are read.
                var tm = this._dataCash.GetIndexs<SearchWordReportStaticItem>(this.GetSearchIndexs(a)); return tm;
            };
            JwDataGrid_Report.SearchWatermark = "关键词/地域/设备计划名称过滤";
            // Tab code plus "_307"; if TabCode were "X", the key would be "X_307".
            JwDataGrid_Report.SearchUnique = this.TabCode + "_" + 307.ToString();
            JwDataGrid_Report.TrackingFilterEvent += (a) =>
            {
            };
            JwDataGrid_Report.TrackingSortChangedEvent += (a) =>
            {
                string column = string.Empty;
                var jwSort = a as JwDataGridColumnSort;
                if (jwSort != null)
                {
                    column = jwSort.ColumnSortName;
                }
            };
            JwDataGrid_Report.TrackingTextSearchEvent += (a) =>
            {
            };
            Button_Export.Click += Button_Export_Click;
            // Starts loading the saved templates in the background as part of grid setup.
            IniAdvSearchTemplateList();
            //设置表头合计栏
            JwDataGrid_Report.SummaryRowDelegate = (a, items) => { return GetSummaryRow(a, items); };
        }
        /// <summary>
        /// Builds one SearchIndex per selected tree item: the account id is mapped to a database
        /// index, and the grid's Where is ANDed into a new WhereBuilder. ReportStatis is then
        /// called with the table, that index, the date range and _Device. Duplicate tree items each
        /// produce their own index. Side effect: the grid's sort is stored on _dataCash.
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition searchCondition)
        {
            List<SearchIndex> result = new List<SearchIndex>();
            foreach (MLeftTreeFilter curAccount in SelectTreeItems)
            {
                SearchIndex searchIndex = new SearchIndex();
                searchIndex.Index = DBKeyHelper.GetDBIndex(curAccount.accId);
                // A new builder for each account, so no two indexes hold the same builder object.
                WhereBuilder whereBulder = new WhereBuilder();
                whereBulder.And(searchCondition.Where);
                searchIndex.Where = whereBulder;
                result.Add(searchIndex);
                DBKeyHelper.ReportStatis(HuiChuan.SearchwordReportStatis, searchIndex.Index, this._SDate, this._EDate, _Device);
            }
            // Stored on the shared cache rather than returned, so it applies to the next GetIndexs
            // call.
            _dataCash.Sort = searchCondition.Sort;
            return result.ToArray();
        }
        /// <summary>
        /// Selects the display columns of the statistics table and inner-joins group, plan and
        /// account. Because the joins are inner, rows with no matching group, plan or account are
        /// left out. Account is reached through GroupList.AccountId.
        /// </summary>
        private Command GetCommand()
        {
            Command cmd = HuiChuan.SearchwordReportStatis.Select(BSearchWordReport.DisplayStaticColumn.Values.ToArray());
            cmd.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.SearchwordReportStatis.GroupId, HuiChuan.GroupList.GroupId));
            cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.SearchwordReportStatis.PlanId, HuiChuan.PlanList.PlanId));
            cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            return cmd;
        }
        /// <summary>
        /// The loaded items are not used; the row is built from a separate summary command run over
        /// the same indexes, so the filter and sort side effects of GetSearchIndexs happen again
        /// here.
        /// </summary>
        private IJwDataGridItem GetSummaryRow(ExGridDataCondition exGridDataCondition, List<IJwDataGridItem> a)
        {

            Command cmds = GetCommandSummary();
            var arrInfos = GetSearchIndexs(exGridDataCondition);
            return _summary.CreateSummaryRow(this.JwDataGrid_Report, cmds, arrInfos, BSearchWordReport.DisplayStaticSummaryColumn, BSearchWordReport.DisplayStaticColumn);
        }
        /// <summary>
        /// Same joins as GetCommand with the summary columns selected; both must keep matching
        /// joins for the summary to cover the same rows as the grid.
        /// </summary>
        private Command GetCommandSummary()
        {
            Command cmd = HuiChuan.SearchwordReportStatis.Select(BSearchWordReport.DisplayStaticSummaryColumn.Values.ToArray());
            cmd.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.SearchwordReportStatis.GroupId, HuiChuan.GroupList.GroupId));
            cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.SearchwordReportStatis.PlanId, HuiChuan.PlanList.PlanId));
            cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            return cmd;
        }
        /// <summary>
        /// Exports the grid through a per-cell formatter that turns raw values into display text.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, "关键词报表统计", (item, column) =>
                {
                    string name;
                    // Uses the lowercased Name, or AsName as it stands when Name is null or empty.
                    if (string.IsNullOrEmpty(column.Name?.ToLower()))
                        name = column.AsName;
                    else
                        name = column.Name?.ToLower();
                    // Every exported date cell holds the selected range, e.g. "start,end",
                    // whatever the row contains.
                    if (name == "datetime")
                    {
                        return DateRangeText();
                    }


                    var data = (string)item[column];

                    // Empty cells export as "--" before any per-column formatting.
                    if (data == null || string.IsNullOrEmpty(data))
                    {
                        return "--";
                    }
                    switch (name)
                    {
                        case "platform":
                            string plstr;
                            // The cell is parsed as an int (0 if parsing fails) and looked up in
                            // PlatformName; codes with no entry export as "--".
                            if (Common.FilterManager.PlatformName.TryGetValue(MyConvert.ToInt(data, 0), out plstr))
                            {
                                return plstr;
                            }
                            return "--";
                        case "ebstatus":
                            return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(data, 0));
                        case "pausestatus":
                            return CommonTypeManager.GetPauseDesc(data);
                        case "screendirection":
                            var ptype = (int)item[column];
                            switch (ptype)
                            {
                                case 2:
                                    return "横屏";
                                case 1:
                                    return "竖屏";
                                default:
                                    return "--";
                            }
                        case "selecteddate":

                            var date = (int)item[column];
                            var time = MyConvert.ToString(date);
                            if (date < 10)
                            {
                                time = "0" + date.ToString();
                            }
                            // A value of 7 is padded to "07" and exports as "07:00-07:59"; 13
                            // gives "13:00-13:59".
                            return time + ":00-" + time + ":59";

                        default:
                            // Rate columns are checked before the decimal type, so a rate stored
                            // as a decimal still exports as a percentage.
                            if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                            {
                                return RateConvert(data);
                            }
                            if (column.Column.Type == Prilarix.Data.V3.DataType.Decimal)
                            {
                                // "N2" adds group separators by culture; 1234.5 becomes "1,234.50"
                                // under an English culture.
                                return ((double)item[column]).ToString("N2");
                            }
                            return data;
                    }

                });
            }
            catch (Exception ex)
            {
                // Any exception from the export or the formatter is only logged.
                LogHelper.Error("Button_Export_Click", ex);
            }
        }

        /// <summary>
        /// Two decimals plus a percent sign: "12.3" gives "12.30%", and unparseable text falls back
        /// to 0, giving "0.00%".
        /// </summary>
        private string RateConvert(object column_data)
        {
            return MyConvert.ToDouble(column_data, 0).ToString("F2") + "%";
        }
        #region 通用方法

        #region 新高级搜索模板功能 

        /// <summary>
        /// Applies a clicked template; the template comes from the Border's Tag, and a template
        /// whose conditions yield no clauses changes neither the filter nor the data.
        /// </summary>
        private void MAdvSearchTemplateBorder_MouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            if (sender is Border border)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }

            if (templateItem is null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            if (where.WhereCount > 0)
            {
                // The same "AdvSearch" key that SetNewFilterTemplate uses.
                JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, where);
                JwDataGrid_Report.ToRefreshData();
            }
        }
        /// <summary>
        /// ANDs together the filter of each condition and skips conditions that produce no clauses;
        /// null or empty input gives an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions is null || conditions.Count <= 0) { return where; }
            foreach (MAdvSearchColumnCondition temp in conditions)
            {
                WhereBuilder t = AdvSearchManager.FilterValue(temp.Column, temp.Filter);
                if (t.WhereCount > 0)
                { where.And(t); }
            }
            return where;
        }
        //点击编缉模板按钮
        private void MAdvSearchTemplateEditButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem templateItem = null;
                if (sender is Button button)
                {
                    templateItem = button.Tag as MAdvSearchTemplateItem;
                }

                if (templateItem is null)
                {
                    return;
                }
                ModuleAdvSearch c = new ModuleAdvSearch();
                // Opens the editor on the existing template; the callback reloads the list and
                // applies the saved template.
                c.IniAdvSearch(this.TabCode, _allColumnType, arg =>
                {
                    SetNewFilterTemplate(arg);
                },templateItem);
            }
            catch (Exception ex)
            {
                LogHelper.Error(this.TabCode + "模板编缉事件报错", ex);
            }
        }
        //点击删除模板按钮
        private void MAdvSearchTemplateDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem templateItem = null;
                if (sender is Button button)
                {
                    templateItem = button.Tag as MAdvSearchTemplateItem;
                }

                if (templateItem is null)
                {
                    return;
                }
                if (JwMessageBox.Show("确定要删除 " + templateItem.TemplateName + " 模板吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Reloads the stored templates, finds the clicked one by UUID and removes it;
                    // if none matches, the unchanged list is still saved and the list reloaded.
                    MSearchTemplates systemTemplates = AdvSearchManager.GetSearchTemplates(this.TabCode, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem item = null;
                    foreach (MAdvSearchTemplateItem t in systemTemplates)
                    {
                        if (templateItem.UUID == t.UUID)
                        {
                            item = t;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        systemTemplates.Remove(item);
                    }
                    AdvSearchManager.SaveTemplates(this.TabCode, DataCache.UserId, systemTemplates);
                    IniAdvSearchTemplateList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(this.TabCode + "模板删除功能报错", ex);
            }
        }
        //点击所有的新建按钮。
        private void MAdvSearchTemplateAddNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch c = new ModuleAdvSearch();
                c.IniAdvSearch(this.TabCode, _allColumnType, (arg) =>
                {
                    SetNewFilterTemplate(arg);
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error(this.TabCode + "模板新建事件报错", ex);
            }
        }
        /// <summary>
        /// Reloads the list before the null check, so the list is refreshed even when the editor
        /// returns nothing. Unlike the border click, the filter is applied and the grid refreshed
        /// even when the where is empty.
        /// </summary>
        private void SetNewFilterTemplate(MAdvSearchTemplateItem templateItem)
        {
            IniAdvSearchTemplateList();
            if (templateItem is null) { return; }
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// Reads the stored templates on a pool thread, then queues a call on the UI thread.
        /// </summary>
        private void IniAdvSearchTemplateList()
        {
            ThreadHelper.Pool(() =>
            {
                MSearchTemplates systemTemplates = AdvSearchManager.GetSearchTemplates(this.TabCode, DataCache.UserId, HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                }, null, true);

            }, "");
        }
        #endregion

        /// <summary>
        /// Builds the columns, gives them to the grid with the frozen count and a default height of
        /// 120, then fills the column types in the background.
        /// </summary>
        private void IniColumns()
        {
            try
            {
                int frozenColumnCount;
                List<ExGridDataColumn> _Columns = GetJwDataColumns(out frozenColumnCount);
                JwDataGrid_Report.InitDataGrid(_dataCash, _Columns, null, frozenColumnCount, defHeight: 120);
                ThreadHelper.Pool(() => { LoadSearchType(); }, this.TabCode + "LoadSearchType");
            }
            catch (Exception ex)
            {
                LogHelper.Error("初始化表格配置失败", ex);
            }
        }

        /// <summary>
        /// Walks the configured columns in config order and keeps those whose lowercased name is a
        /// display column. Each kept column is built by IniName. Frozen columns start at 3 and each
        /// fixed config entry adds one, so two fixed columns give 5. A fixed entry still counts
        /// when IniName returned null, but not when it was skipped as a duplicate.
        /// </summary>
        private List<ExGridDataColumn> GetJwDataColumns(out int frozenColumnCount)
        {
            var selectColumns = BSearchWordReport.DisplayStaticColumn;
            List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(_columnsConfig, out int version);
            List<ExGridDataColumn> _Columns = new List<ExGridDataColumn>();
            frozenColumnCount = 3; // 默认冻结前三列（固定列+日期）

            foreach (var item in configs)
            {
                if (selectColumns.TryGetValue(item.ColumnName.ToLower(), out var sel))
                {
                    ExGridDataColumn c;
                    MSearchColumnType t;
                    IniName(sel, out c, out t);
                    if (c != null)
                    {
                        //如果重复则不添加
                        if (_Columns.Any(p => p.ColumnName == item.ColumnName))
                        {
                            continue;
                        }
                        _Columns.Add(c);                        
                    }
                    if(item.IsFixed)
                    {
                        frozenColumnCount += 1; // 如果是固定列则冻结
                    }
                }
            }

            // Prepended whatever the config says, so the date column is always first, with width
            // 173.
            _Columns.Insert(0, new ExGridDataColumn("datetime", "datetime", null, 173));

            return _Columns;
        }

        /// <summary>
        /// Rebuilds the static list from every display column, not just the configured ones,
        /// keeping only entries with a search type; the datetime column has none, so it is left
        /// out.
        /// </summary>
        private void LoadSearchType()
        {
            try
            {
                _allColumnType = new List<MSearchColumnType>();
                foreach (var item in BSearchWordReport.DisplayStaticColumn)
                {
                    ExGridDataColumn c;
                    MSearchColumnType t;
                    IniName(item.Value, out c, out t);
                    if (t != null)
                    {
                        _allColumnType.Add(t);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("初始化数据查询失败", ex);
            }
        }

        /// <summary>
        /// Maps a column by its lowercased name to a grid column with its filter kind, plus a
        /// search type for the template editor. Text columns get text filters, screen direction
        /// gets a three-value enum, and any other column is numeric.
        /// </summary>
        private void IniName(SqlColumn name, out ExGridDataColumn column, out MSearchColumnType type)
        {
            {
                try
                {
                    var csname = name.Name.ToLower();
                    switch (csname)
                    {
                        case "datetime":
                            // With two or more values, keeps rows whose day lies between the day
                            // of the first value and the day of the second, inclusive; with fewer,
                            // it returns null.
                            column = new ExGridDataColumn(name, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom_Day, null, (lm, a) =>
                            {
                                if (a.FilterItem.ValueList.Count > 1)
                                {
                                    var beginTime = DateTimeHelper.GetDay(MyConvert.ToDateTime(a.FilterItem.ValueList[0]));
                                    var endTime = DateTimeHelper.GetDay(MyConvert.ToDateTime(a.FilterItem.ValueList[1]));
                                    return lm.Column >= beginTime & lm.Column <= endTime;
                                }
                                else
                                {
                                    return null;
                                }

                            }));
                            column.ColumnTitle = "日期";
                            type = null;
                            break;
                        case "adzoneid":
                            column = new ExGridDataColumn(name, true, true, new ExGridDataFilterText(null));
                            type = new MSearchColumnType(name, FilterEnum.Text, null, string.Empty, string.Empty, true);
                            break;
                        case "ownername":
                        case "channelname":
                            column = new ExGridDataColumn(name, false, true, new ExGridDataFilterText(null));
                            type = new MSearchColumnType(name, FilterEnum.Text, null, string.Empty, string.Empty, true);
                            break;
                        case "agentname":
                        case "indepName":
                            column = new ExGridDataColumn(name, false, true, new ExGridDataFilterText(null));
                            type = new MSearchColumnType(name, FilterEnum.Text, null, string.Empty, string.Empty, true);
                            break;
                        case "screendirection":
                            List<MEnumFilterItem> ls = new List<MEnumFilterItem>();
                            ls.Add(new MEnumFilterItem { Text = "无", Value = 0 });
                            ls.Add(new MEnumFilterItem { Text = "竖屏", Value = 1 });
                            ls.Add(new MEnumFilterItem { Text = "横屏", Value = 2 });
                            column = new ExGridDataColumn(name, false, true, new ExGridDataFilterEnum(ls));
                            type = new MSearchColumnType(name, FilterEnum.Enum, ls, string.Empty, string.Empty, true);
                            break;
                        default:
                            // Suffixes are matched case-sensitively on the unlowered name;
                            // "click_count" gets the title plus the count suffix.
                            string dis = name.Title;
                            if (name.Name.EndsWith("_count"))
                            {
                                dis += "(计数)";
                            }
                            if (name.Name.EndsWith("_cost"))
                            {
                                dis += "(计费)";
                            }
                            if (name.Name.EndsWith("_avg"))
                            {
                                dis += "(平均)";
                            }

                            column = new ExGridDataColumn(name, dis, false, true, new ExGridDataFilterDigit(null));
                            type = new MSearchColumnType(name, FilterEnum.Digit, null, dis, string.Empty, true);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // On failure both outputs are null, and callers skip null columns and types.
                    column = null;
                    type = null;
                    LogHelper.Error("配置数据列报错：", ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the columns from the current config, refills the column types in the
        /// background, resets the grid's columns on the same cache and reloads; unlike IniColumns,
        /// no default height is passed.
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                int frozenColumnCount;
                List<ExGridDataColumn> _Columns = GetJwDataColumns(out frozenColumnCount);
                ThreadHelper.Pool(() => { LoadSearchType(); }, this.TabCode + "LoadSearchType");
                JwDataGrid_Report.ResetColumn(_dataCash, _Columns, null, frozenColumnCount);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("重置表格列失败", ex);
            }
        }
    }
}
