/*
 * Shows a per-creative statistics report in a grid and lets the user export it and manage saved
 * advanced-search templates. The constructor builds a SearchCache from one fixed joined query,
 * hooks the grid's index and load delegates, then sets up the columns. For each selected account
 * filter, the grid's search condition becomes a SearchIndex pointing at that account's database.
 * The cache then runs the query over those indexes using the grid's sort. Saved templates turn
 * into a WhereBuilder that is set as the grid's "AdvSearch" custom filter, followed by a refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common.Extensions;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// BaseReport_IdeaStatic.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_IdeaStatic : Prilarix.QianChuan.Client.Controls.MainControlContent
    {
        /// <summary>
        /// Static, so it is shared by every instance; each constructor overwrites it with its own
        /// GetReportName, and export uses whichever instance was built last.
        /// </summary>
        internal static Func<string> ReportNameGetter;
        /// <summary>
        /// Built once from GetCommand and reused for every load; GetIndexs changes its Sort before
        /// each query, and the grid is bound to it in InitDataGridConfig and ReloadConfig.
        /// </summary>
        private Data.V3.SearchCache _SearchCache;
		/// <summary>
		/// Also serves as the key for loading and saving search templates and as the prefix of the
		/// grid's SearchUnique, so changing it hides previously saved templates.
		/// </summary>
		private readonly string _ModuleName;
        /// <summary>
        /// The order matters: SelectTreeItems must exist before any load enumerates it, the cache
        /// must exist before OnLoad's delegates and InitDataGridConfig use it, and the grid
        /// delegates are wired before the columns are initialised.
        /// </summary>
        public BaseReport_IdeaStatic()
        {
            InitializeComponent();
			_ModuleName = "创意名称数据";
            this.SelectTreeItems = new List<Prilarix.QianChuan.Model.MLeftTreeFilter>();
            this._SearchCache = new Data.V3.SearchCache(GetCommand());
            //2.页面加载
            OnLoad();
            InitDataGridConfig();
            ReportNameGetter = GetReportName;
        }

        //2.页面加载
        private void OnLoad()
        {
            // The grid calls GetSearchIndex for the index set alone and LoadData to fetch rows;
            // LoadData calls GetIndexs again, so each load also refreshes the cache's Sort from
            // the current condition.
            this.JwDataGrid_Report.GetSearchIndex = (a) => { return GetIndexs(a); };
            this.JwDataGrid_Report.LoadData = (a) => { return this._SearchCache.GetIndexs<BaseReportIdeaStaticItem>(GetIndexs(a)); };
            this.JwDataGrid_Report.SearchWatermark = "搜索创意名称、计划或组名称";
            // Produces "创意名称数据:308", which sets this grid's search apart from other grids.
            this.JwDataGrid_Report.SearchUnique = _ModuleName + ":" + 308;
            this.JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;
            this.Button_Export.Click += Button_Export_Click;
            // Template loading runs on a pool thread, so the constructor returns before the
            // templates are read.
            InitAdvSearchTemplateButton();
        }

        //1.数据加载
        /// <summary>
        /// The queried range shown on every row of the statistics (its day column), as the last
        /// refresh set it.
        /// </summary>
        static string _range = "";

        /// <summary>
        /// Returns the date range from the most recent RefreshData on any instance, or an empty
        /// string before the first refresh.
        /// </summary>
        internal static string GetDay() => _range;

        /// <summary>
        /// The range is stored before the grid refreshes, so rows loaded during the refresh see the
        /// new value.
        /// </summary>
        public override void RefreshData()
        {
            // Formats as "yyyy-MM-dd~yyyy-MM-dd", the same text GetReportName builds from the same
            // two fields.
            _range = _SDate.ToString("yyyy-MM-dd") + "~" + _EDate.ToString("yyyy-MM-dd");
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Yields one SearchIndex per selected tree item, so no selection gives an empty array and
        /// a repeated account gives a repeated index.
        /// </summary>
        private Data.V3.SearchIndex[] GetIndexs(Prilarix.ExControl.ExGridDataCondition condition)
        {
            List<Data.V3.SearchIndex> siList = new List<Data.V3.SearchIndex>();
            // Each index gets its own WhereBuilder that ANDs in the grid's condition, so every
            // account database is filtered the same way.
            foreach (Prilarix.QianChuan.Model.MLeftTreeFilter accMTreeFilter in SelectTreeItems)
            {
                Data.V3.SearchIndex si = new Data.V3.SearchIndex();
                //DLList
                si.Index = Prilarix.QianChuan.Helper.DBKeyHelper.GetDBIndex(accMTreeFilter.accId);
                Data.V3.WhereBuilder w = new Data.V3.WhereBuilder();
                w.And(condition.Where);
                si.Where = w;
                siList.Add(si);
                // Runs once per account with the current start date, end date and device, and
                // always before the query runs, because the cache only queries once the grid has
                // the array back.
                Prilarix.QianChuan.Helper.DBKeyHelper.ReportStatis(Data.V3.QianChuan.IdeaReportStatis, si.Index, this._SDate, this._EDate, this._Device);
            }
            // Sort is cache-wide state rather than per index; it is overwritten on every call.
            this._SearchCache.Sort = condition.Sort;
            return siList.ToArray();
        }

        /// <summary>
        /// Selects every column in DisplayBaseStaticColumn from the idea statistics table and
        /// chains inner joins: statistics to idea by IdeaId, idea to plan and to group, and group
        /// to account. A statistics row with no matching idea, plan, group or account is therefore
        /// dropped.
        /// </summary>
        private Data.V3.Command GetCommand()
        {
            Data.V3.Command command = Data.V3.QianChuan.IdeaReportStatis.Select(Prilarix.QianChuan.Bll.BIdeaReport.DisplayBaseStaticColumn.Values.ToArray());
            #region 表连接
            //IdeaList
            command.InnerJoin(Data.V3.QianChuan.IdeaList, new Data.V3.ColumnPair(Data.V3.QianChuan.IdeaReportStatis.IdeaId, Data.V3.QianChuan.IdeaList.IdeaId));
            //PlanList
            command.InnerJoin(Data.V3.QianChuan.PlanList, new Data.V3.ColumnPair(Data.V3.QianChuan.PlanList.PlanId, Data.V3.QianChuan.IdeaList.PlanId));
            //GroupList
            command.InnerJoin(Data.V3.QianChuan.GroupList, new Data.V3.ColumnPair(Data.V3.QianChuan.GroupList.GroupId, Data.V3.QianChuan.IdeaList.GroupId));
            //Account
            command.InnerJoin(Data.V3.QianChuan.Account, new Data.V3.ColumnPair(Data.V3.QianChuan.Account.AccountId, Data.V3.QianChuan.GroupList.AccountId));
            #endregion
            return command;
        }

        #region 导出
        /// <summary>
        /// Exports the grid as "基础数据", formatting each cell through the lambda; any exception is
        /// logged instead of thrown.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.QianChuan.Client.Common.ExportHelper.Export(this.JwDataGrid_Report, "基础数据",
                     (dr, column) =>
                     {
                         // Columns without a Name fall back to AsName, which is then used as is,
                         // without lowercasing.
                         string name = column.Name?.ToLower();
                         if (string.IsNullOrEmpty(name))
                         {
                             name = column.AsName;
                         }
                         // The custom first column holds no data; its export value is the report
                         // date range from ReportNameGetter.
                         if (name == "adname")
                         {
                             return ReportNameGetter();
                         }
                         // Any null or empty cell exports as "--", so no later case sees empty
                         // text.
                         string txt = (string)dr[column];
                         if (txt == null || string.IsNullOrEmpty(txt))
                         {
                             return "--";
                         }
                         switch (name)
                         {
                             case "source":
                                 // Source and bd are stored as integers and exported as their
                                 // descriptions; source goes through the EPlatform enum's ToDesc.
                                 return ((Prilarix.Common.EPlatform)Prilarix.Common.MyConvert.ToInt(txt)).ToDesc();
                             case "bd":
                                 return QuaveNor.CommonTypeManager.GetBdStatusDesc(Prilarix.Common.MyConvert.ToInt(txt));
                             case "pause":
                                 return QuaveNor.CommonTypeManager.GetPauseDesc(txt);
                             case "landingtype":
                                 // Reads the raw cell as an int: 2 and 1 map to their own labels,
                                 // and any other value, such as 0, exports as the product detail
                                 // label.
                                 switch ((int)dr[column])
                                 {
                                     case 2:
                                         return "抖音落地页";
                                     case 1:
                                         return "商品橱窗";
                                     default:
                                         return "商品详情";
                                 }
                             default:
                                 // Rate columns are found by lowercase Name in DicRateName and
                                 // printed to two decimals with a percent sign, so "0.5" exports
                                 // as "0.50%".
                                 if (!string.IsNullOrEmpty(column.Name) && Prilarix.QianChuan.Client.Common.ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                                 {
                                     double d = Prilarix.Common.MyConvert.ToDouble(txt);
                                     return $"{d.ToString("f2")}%";
                                 }
                                 else
                                 {
                                     // Decimal columns print to two decimals; any other text is
                                     // wrapped in double quotes, so abc becomes "abc" in the
                                     // output.
                                     if (column.Column.Type == Data.V3.DataType.Decimal)
                                     {
                                         return ((double)dr[column]).ToString("f2");
                                     }
                                     else
                                     {
                                         if (!string.IsNullOrEmpty(txt.ToString()))
                                         {
                                             return $"\"{txt}\"";
                                         }
                                         else
                                         {
                                             return "--";
                                         }
                                     }
                                 }
                         }
                     });
            }
            catch (Exception ex)
            {
                Loger.Error($"导出 ERROR:", ex);
            }
        }
        #endregion    
        /// <summary>
        /// The value shown in the "adname" column on export.
        /// </summary>
        private string GetReportName()
        {
            return $"{this._SDate.ToString("yyyy-MM-dd")}~{this._EDate.ToString("yyyy-MM-dd")}";
        }

        private void JwDataGrid_Report_TrackingTextSearchEvent(object parameter)
        {
        }
        /// <summary>
        /// Reads the sort column name when the parameter is a JwDataGridColumnSort and otherwise
        /// leaves it empty.
        /// </summary>
        private void JwDataGrid_Report_TrackingSortChangedEvent(object parameter)
        {
            string name = string.Empty;
            if (parameter is Prilarix.Control.JwDataGridColumnSort sort)
            {
                name = sort.ColumnSortName;
            }
        }
        private void JwDataGrid_Report_TrackingFilterEvent(object parameter)
        {

        }
        #region 搜索模板
        /// <summary>
        /// The Border's Tag holds the template. A template whose conditions produce no clauses
        /// leaves the grid's filter and data unchanged.
        /// </summary>
        private void TemplateName_MouseDown(object sender, System.Windows.RoutedEventArgs e)
        {
            Prilarix.ExControl.MAdvSearchTemplateItem item = null;
            if (sender is System.Windows.Controls.Border lbl)
            {
                item = lbl.Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
            }
            if (item == null) { return; }
            Data.V3.WhereBuilder item2 = GetAdvSearchWhere(item.Conditions);
            if (item2.WhereCount <= 0)
            {
                return;
            }
            // The filter is set under the fixed "AdvSearch" key, labelled with the template name,
            // and only takes effect after the refresh.
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", item.TemplateName, item2);
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// Builds the AND of every condition's filter; a null or empty list, or conditions that
        /// each yield no clause, give a builder with WhereCount 0.
        /// </summary>
        public Data.V3.WhereBuilder GetAdvSearchWhere(List<Prilarix.ExControl.MAdvSearchColumnCondition> conditions)
        {
            Data.V3.WhereBuilder rw = new Data.V3.WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return rw;
            }
            foreach (var tag in conditions)
            {
                // AdvSearchManager turns one column/filter pair into clauses; empty results are
                // skipped so they add nothing to the AND.
                Data.V3.WhereBuilder item2 = Prilarix.ExControl.AdvSearchManager.FilterValue(tag.Column, tag.Filter);
                if (item2.WhereCount > 0)
                {
                    rw.And(item2);
                }
            }
            return rw;
        }
        /// <summary>
        /// Only a Button whose Tag is a template opens the editor; the template is passed in so the
        /// editor starts from its conditions, and ApplySearchFun handles the result.
        /// </summary>
        private void Button_EditSearchTemplate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                System.Windows.Controls.Button btn;
                Prilarix.ExControl.MAdvSearchTemplateItem item;
                if (sender is System.Windows.Controls.Button)
                {
                    btn = sender as System.Windows.Controls.Button;
                    item = btn.Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
                    if (item == null) { return; }
                }
                else
                {
                    return;
                }
                // The editor gets the shared search-column list that InitDataGridSearchType fills
                // on a pool thread, so opening it very early may show fewer columns.
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(_ModuleName, _DisplaySearchColumList, ApplySearchFun, item);
            }
            catch (Exception ex)
            {
                Loger.Error($"{_ModuleName} ERROR:", ex);
            }
        }
        /// <summary>
        /// Deletion reloads the stored templates for this module and user instead of using the
        /// clicked object, then matches by UUID.
        /// </summary>
        private void Button_DelSearchTemplate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                System.Windows.Controls.Button btn;
                Prilarix.ExControl.MAdvSearchTemplateItem rTemplateItem;
                if (sender is System.Windows.Controls.Button)
                {
                    btn = sender as System.Windows.Controls.Button;
                    rTemplateItem = btn.Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
                    if (rTemplateItem == null) { return; }
                }
                else
                {
                    return;
                }
                if (Prilarix.Control.JwMessageBox.Show("是否删除搜索模版" + rTemplateItem.TemplateName + "?", "", Prilarix.Control.JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var allSearchTemplates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(_ModuleName, QuaveNor.Ellanix.V4.User.UserId, Data.V3.QianChuan.DataBase);
                    Prilarix.ExControl.MAdvSearchTemplateItem item = null;
                    // Only the first template with the same UUID is removed.
                    foreach (var sitem in allSearchTemplates)
                    {
                        if (rTemplateItem.UUID == sitem.UUID)
                        {
                            item = sitem;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        allSearchTemplates.Remove(item);
                    }
                    // The list is saved even when nothing matched, which writes it back unchanged;
                    // the buttons are rebuilt afterwards.
                    Prilarix.ExControl.AdvSearchManager.SaveTemplates(_ModuleName, QuaveNor.Ellanix.V4.User.UserId, allSearchTemplates);
                    this.InitAdvSearchTemplateButton();
                }
            }
            catch (Exception ex)
            {
                Loger.Error($"{_ModuleName} ERROR:", ex);
            }
        }
        /// <summary>
        /// A null template tells the editor to create a new one.
        /// </summary>
        private void Button_AddSearchTemplate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(_ModuleName, _DisplaySearchColumList, ApplySearchFun, null);
            }
            catch (Exception ex)
            {
                Loger.Error($"{_ModuleName} ERROR:", ex);
            }
        }
        /// <summary>
        /// Called by the editor. The template buttons are reloaded even when no template comes
        /// back; unlike TemplateName_MouseDown, a template with no clauses is still applied and the
        /// grid refreshed.
        /// </summary>
        private void ApplySearchFun(Prilarix.ExControl.MAdvSearchTemplateItem item)
        {
            this.InitAdvSearchTemplateButton();
            if (item == null)
            {
                return;
            }
            Data.V3.WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// Static and shared by all instances; InitDataGridSearchType replaces it with a new list
        /// each time, and it feeds the template editor.
        /// </summary>
        private static System.Collections.Generic.List<Prilarix.ExControl.MSearchColumnType> _DisplaySearchColumList = new List<Prilarix.ExControl.MSearchColumnType>();
        /// <summary>
        /// The column configuration groups passed to ColumnConfigHelper to choose which grid
        /// columns appear and in what order.
        /// </summary>
        private readonly static List<Prilarix.QianChuan.Model.ColumnConfigEnum> _ColumnConfig = new List<Prilarix.QianChuan.Model.ColumnConfigEnum>() { Model.ColumnConfigEnum.CreateManage, Model.ColumnConfigEnum.Other };
        private void InitAdvSearchTemplateButton()
        {
            // Templates are read on a thread-pool thread; the result is then handed to the UI
            // thread through InvokeHelper.BeginInvoke at Normal priority.
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                var allSearchTemplates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(_ModuleName, QuaveNor.Ellanix.V4.User.UserId, Data.V3.QianChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
            }, "");
        }
        #endregion

        //设置表格列
        private void InitDataGridConfig()
        {
            // Failures while building columns are logged and leave the grid without columns; the
            // search-type setup runs separately on a pool thread.
            try
            {
                int maxlevel;
                var columns = GetParentConfigColumns(out maxlevel);
                this.JwDataGrid_Report.InitDataGrid(this._SearchCache, columns, levelCount: maxlevel);
                //设置查询条件列
                Prilarix.Common.ThreadHelper.Pool(InitDataGridSearchType, $"{_ModuleName}:设置查询条件列");
            }
            catch (Exception e)
            {
                Loger.Error("获取广告列表 ERROR:", e);
            }
        }

        /// <summary>
        /// Only configured columns whose lowercase name is a key of DisplayBaseStaticColumn are
        /// shown, in configuration order. Each fixed one raises the level count from its base of 3,
        /// so two fixed columns give 5.
        /// </summary>
        private List<Prilarix.ExControl.ExGridDataColumn> GetParentConfigColumns(out int maxlevel)
        {
            int maxLevelCount;
            var columns = Client.Common.ColumnConfigHelper.GetColumnConfig(_ColumnConfig, out maxLevelCount);
            List<Prilarix.ExControl.ExGridDataColumn> list = new List<Prilarix.ExControl.ExGridDataColumn>();
            maxlevel = 3;
            foreach (var column in columns)
            {
                if (Prilarix.QianChuan.Bll.BIdeaReport.DisplayBaseStaticColumn.TryGetValue(column.ColumnName.ToLower(), out var item))
                {
                    // A column whose setup threw comes back null and is left out, but it still
                    // counts toward the level count if it is fixed.
                    GetColumnConfig(item, out var dgColumn, out _);
                    if (dgColumn != null)
                    {
                        list.Add(dgColumn);
                    }
                    if (column.IsFixed)
                    {
                        maxlevel++;
                    }
                }
            }
            // The custom "adname" column always goes first, 173 wide, whatever the configuration
            // says.
            list.Insert(0, new Prilarix.ExControl.ExGridDataColumn(Prilarix.QianChuan.Model.JwDataGridQuery.CustomColumn, "adname", width: 173));
            return list;
        }

        /// <summary>
        /// Builds the advanced-search column list from every column in DisplayBaseStaticColumn, not
        /// just the displayed ones. Columns that return no search type, such as "adname", are
        /// skipped, and errors are logged.
        /// </summary>
        private void InitDataGridSearchType()
        {
            try
            {
                _DisplaySearchColumList = new List<Prilarix.ExControl.MSearchColumnType>();
                foreach (var a in Prilarix.QianChuan.Bll.BIdeaReport.DisplayBaseStaticColumn)
                {
                    //设置查询条件列
                    GetColumnConfig(a.Value, out _, out Prilarix.ExControl.MSearchColumnType adv);
                    if (adv != null)
                    {
                        _DisplaySearchColumList.Add(adv);
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Error("高级找证 上查询条件出错:", e);
            }
        }
        /// <summary>
        /// Both outputs are set on every path. On any exception both are null, and callers treat
        /// null as "skip this column".
        /// </summary>
        private void GetColumnConfig(Data.V3.SqlColumn c, out Prilarix.ExControl.ExGridDataColumn dg, out Prilarix.ExControl.MSearchColumnType column)
        {
            try
            {
                var name = c.Name.ToLower();
                // Matching is on the lowercase name, while the unit suffix checks in the default
                // case use the Name as written.
                switch (name)
                {
                    // "adname" gets a custom filter backed by SearchFilter_CreativeCreateTime and
                    // no advanced-search entry.
                    case "adname":
                        dg = new Prilarix.ExControl.ExGridDataColumn(c,
                            false, searchVisibleType: true, filter: new Prilarix.ExControl.ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.Custom, null, SearchFilter_CreativeCreateTime))
                        {
                            ColumnTitle = "计划ID",
                        };
                        column = null;
                        break;

                    // The filter shows the three landing-type values 0, 1 and 2 in the grid and in
                    // advanced search.
                    case "landingtype":
                        var items = new List<Prilarix.Control.MEnumFilterItem>();
                        items.Add(new Prilarix.Control.MEnumFilterItem() { Text = "商品详情页", Value = 0 });
                        items.Add(new Prilarix.Control.MEnumFilterItem() { Text = "商品橱窗", Value = 1 });
                        items.Add(new Prilarix.Control.MEnumFilterItem() { Text = "抖音落地页", Value = 2 });
                        dg = new Prilarix.ExControl.ExGridDataColumn(c, false, searchVisibleType: true, filter: new Prilarix.ExControl.ExGridDataFilterEnum(items));
                        column = new Prilarix.ExControl.MSearchColumnType(c, Prilarix.ExControl.FilterEnum.Enum, items, "", "");
                        break;

                    // Both time columns use the same text filter in the grid and in advanced
                    // search.
                    case "creativecreatetime":
                    case "createtime":
                        dg = new Prilarix.ExControl.ExGridDataColumn(c,
                            true, searchVisibleType: true, filter: new Prilarix.ExControl.ExGridDataFilterText());
                        column = new Prilarix.ExControl.MSearchColumnType(c, Prilarix.ExControl.FilterEnum.Text, null, "", "");
                        break;

                    // Any other column is numeric. Suffixes are checked in order Ratio, Cost,
                    // Count, so only one unit is added: a title of 消耗 on a column named StatCost
                    // becomes 消耗(元).
                    default:
                        var title = c.Title;
                        if (c.Name.EndsWith("Ratio"))
                        {
                            title += "(%)";
                        }
                        else if (c.Name.EndsWith("Cost"))
                        {
                            title += "(元)";
                        }
                        else if (c.Name.EndsWith("Count"))
                        {
                            title += "(次)";
                        }

                        dg = new Prilarix.ExControl.ExGridDataColumn(c, title,
                            false, true, filter: new Prilarix.ExControl.ExGridDataFilterDigit());
                        column = new Prilarix.ExControl.MSearchColumnType(c, Prilarix.ExControl.FilterEnum.Digit, null, title, "");
                        break;
                }
            }
            catch (Exception e)
            {
                dg = null;
                column = null;
                Loger.Error("设置显示列ERROR:", e);
            }
        }

        /// <summary>
        /// Needs at least two values, taken as start and end and each passed through
        /// DateTimeHelper.GetDay. It returns an inclusive range clause, or null when fewer than two
        /// values are given.
        /// </summary>
        private Data.V3.WhereBuilder SearchFilter_CreativeCreateTime(Data.V3.SqlColumn column, Prilarix.Control.MSearchFilter item)
        {
            if (item.FilterItem.ValueList.Count > 1)
            {
                var start = Prilarix.Common.DateTimeHelper.GetDay(Prilarix.Common.MyConvert.ToDateTime(item.FilterItem.ValueList[0]));
                var end = Prilarix.Common.DateTimeHelper.GetDay(Prilarix.Common.MyConvert.ToDateTime(item.FilterItem.ValueList[1]));
                return (column.Column >= start) & (column.Column <= end);
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the columns from the current configuration, resets them on the same cache and
        /// refreshes. The search-type list is rebuilt on a pool thread and may finish after the
        /// grid has already refreshed.
        /// </summary>
        internal void ReloadConfig()
        {
            try
            {
                int maxlevel;
                var columns = GetParentConfigColumns(out maxlevel);
                Prilarix.Common.ThreadHelper.Pool(InitDataGridSearchType, $"{_ModuleName}:设置查询条件列");
                this.JwDataGrid_Report.ResetColumn(this._SearchCache, columns, levelCount: maxlevel);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception e)
            {
                Loger.Error("ReloadConfig ERROR:", e);
            }
        }
    }
}
