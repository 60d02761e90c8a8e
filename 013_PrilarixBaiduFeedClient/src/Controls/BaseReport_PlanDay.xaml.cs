/*
 * Shows a WPF report grid of plan data per day and lets the user filter, sort, export and save
 * advanced-search templates for it. The constructor builds a SearchCache from the joined report
 * query, then wires grid callbacks and loads column layout. When the grid needs rows it calls
 * GetSearchIndex, which turns the selected tree items, device, date range and grid filter into one
 * SearchIndex per item, and the cache runs the query against each index. Export maps raw cell
 * values to display text per column. The search-type list is rebuilt on a pool thread and shared
 * through a static field with the template editor.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Login.V3;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BaseReport_PlanDay.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_PlanDay : MainControlContent
    {
		/// <summary>
		/// Key under which advanced-search templates are stored and loaded, and the prefix for log
		/// text and thread names.
		/// </summary>
		private readonly string _module = "DayReport";
		private SearchCache _SearchCache;
		/// <summary>
		/// Column-config groups whose user settings decide which columns the grid shows and which
		/// are frozen.
		/// </summary>
		private static readonly List<ColumnConfigEnum> _columnConfigQuery = new List<ColumnConfigEnum>
		{
			ColumnConfigEnum.报表计划维度按天,
			ColumnConfigEnum.报表计划维度按天转化,
			ColumnConfigEnum.报表计划维度按天下载,
			ColumnConfigEnum.报表计划维度按天转化下载
		};
		/// <summary>
		/// Static, so every instance shares it; InitSearchTypes replaces it on a pool thread and
		/// the template editor reads it.
		/// </summary>
		private static List<MSearchColumnType> _searchTypeColumns = new List<MSearchColumnType>();
		private global::ClientHelpers.ClientHelper Logic = new global::ClientHelpers.ClientHelper();

		public BaseReport_PlanDay()
		{
			InitializeComponent();
			SelectTreeItems = new List<MLeftTreeFilter>();
			// The cache is built with the base query from GetCommand before InitializeFuncData
			// hands it to the grid.
			this._SearchCache = new SearchCache(GetCommand(), new Column[0]);
			InitializeEvents();
			InitializeFuncData();
		}

		#region 初始化
		private void InitializeEvents()
		{
			JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
			JwDataGrid_Report.LoadData = LoadData;
			JwDataGrid_Report.SearchWatermark = "计划|超链接";
			// Key the grid uses for its search text, made from the module name, a suffix and a
			// fixed number.
			JwDataGrid_Report.SearchUnique = _module + "_PlanDay" + 304;
			JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
			JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
			JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;
			Button_Export.Click += Button_Export_Click;

			// Registers the callback that builds the totals row.
			this.JwDataGrid_Report.SummaryRowDelegate = SummaryRow;
			this.InitAdvSearchList();
		}
		/// <summary>
		/// Builds the totals row from the same search indexes as the grid rows, so totals follow
		/// the current filters.
		/// </summary>
		IJwDataGridItem SummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
		{
			Prilarix.Data.V3.Command command = GetSummaryCommand();
			SearchIndex[] index = GetSearchIndex(condition);
			return Logic.CreateSummaryRow(JwDataGrid_Report, command, index, BPlanReport.SummaryBaseDayColumn, BPlanReport.DisplayBaseDayColumn);
		}

		/// <summary>
		/// The totals query reads from the plan table with the converted-statistics table
		/// left-joined on plan id, unlike the row query in GetCommand.
		/// </summary>
		private Command GetSummaryCommand()
		{
			Command command = BaiduFeed.Plan.Select(BPlanReport.SummaryBaseDayColumn.Values.ToArray());
			command.LeftJoin(BaiduFeed.PlanReportConvertStatis, new ColumnPair(BaiduFeed.Plan.PlanId, BaiduFeed.PlanReportConvertStatis.PlanId));
			return command;
		}

		public override void RefreshData()
		{
			JwDataGrid_Report.ToRefreshData();
		}
		#endregion

		#region 加载列表数据

		/// <summary>
		/// Called by the grid for each load; rows come from the cache for the indexes built from
		/// the current condition.
		/// </summary>
		private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
		{
			IJwDataGridItem[] items = _SearchCache.GetIndexs<BaseReportPlanDayItem>(GetSearchIndex(condition));
			return items;
		}
		#endregion

		#region GetWhere

		/// <summary>
		/// Gives one SearchIndex per selected tree item; with no selected items the array is empty
		/// and no rows load. Each index gets its own WhereBuilder so filters do not leak between
		/// items.
		/// </summary>
		private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
		{
			List<SearchIndex> searchIndexs = new List<SearchIndex>();
			// Dates are stored as day numbers, so the range is compared as integers.
			int sDate = (int)DateTimeHelper.GetDay(_SDate);
			int eDate = (int)DateTimeHelper.GetDay(_EDate);

			foreach (var item in this.SelectTreeItems)
			{
				WhereBuilder where = new WhereBuilder();

				// A negative device value means no device filter.
				if (this._Device >= 0)
				{
					where.And(BaiduFeed.PlanReport.Device == _Device);
				}
				// An item with no plan ids is not limited by plan, only by device, date and grid
				// filter.
				if (item.Ids != null && item.Ids.Count > 0)
				{
					where.And(BaiduFeed.PlanList.PlanId == item.Ids.ToArray());
				}

				where.And(BaiduFeed.PlanReport.Day >= sDate & BaiduFeed.PlanReport.Day <= eDate);

				where.And(condition.Where);
				SearchIndex si = new SearchIndex();
				// The database index is chosen from the item's account id, so each item may query
				// a different store.
				si.Index = DBKeyHelper.GetDBIndex(item.accId);
				si.Where = where;
				searchIndexs.Add(si);
			}
			// The grid's sort is set on the shared cache as a side effect, so this must run before
			// the cache loads rows.
			_SearchCache.Sort = condition.Sort;
			return searchIndexs.ToArray();

		}

		private Command GetCommand()
		{
			Command command = BaiduFeed.PlanReport.Select(BPlanReport.DisplayBaseDayColumn.Values.ToArray());
			command.InnerJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.PlanList.PlanId, BaiduFeed.PlanReport.PlanId));
			command.InnerJoin(BaiduFeed.Account, new ColumnPair(BaiduFeed.PlanList.AccountId, BaiduFeed.Account.AccountId));
			// Conversion data is left-joined on plan, device and day together, so each report row
			// matches at most its own day and device, and rows without conversions are kept.
			command.LeftJoin(BaiduFeed.PlanReportConvert, new ColumnPair(BaiduFeed.PlanReport.PlanId,BaiduFeed.PlanReportConvert.PlanId), new ColumnPair(BaiduFeed.PlanReport.Device, BaiduFeed.PlanReportConvert.Device), new ColumnPair(BaiduFeed.PlanReport.Day, BaiduFeed.PlanReportConvert.Day));
			

			return command;
		}
		#endregion
		#region 导出

		/// <summary>
		/// Export failures are logged and not shown to the user.
		/// </summary>
		public void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ExportHelper.Export(JwDataGrid_Report, "账户层级完全日", LogicExportValue);
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error("导出", ex);
			}
		}

		/// <summary>
		/// Turns one cell into export text: empty values become "--", known columns get readable
		/// text, rate columns get a percent sign, and other doubles are given two decimals.
		/// </summary>
		private object LogicExportValue(DataReaderItem item, SqlColumn col)
		{
			string value = (string)item[col];
			if (value == null || string.IsNullOrEmpty(value))
			{
				return "--";
			}
			// The lowercased full name picks the case; when there is no name the alias is used as
			// written.
			string name = col.Name?.ToLower();
			if (string.IsNullOrEmpty(name))
			{
				name = col.AsName;
			}
			switch (name)
			{
				case "planlist.device":
					return ((EPlatform)MyConvert.ToInt(value, 0)).ToDesc();
				case "planlist.bdstatus":
					return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
				case "planlist.pausestatus":
					return CommonTypeManager.GetPauseDesc(value);
				// Device codes: 2 gives "PC", 1 gives mobile, and any other value gives "--".
				case "planreport.device":
					switch ((int)item[col])
					{
						case 2:
							return "PC";
						case 1:
							return "移动端";
						default:
							return "--";
					}
				case "planreport.day":
					// Day numbers become a date followed by the weekday name in the current
					// culture.
					return DateTimeHelper.GetDateTimeByDay((int)item[col]).ToString("yyyy-MM-dd dddd");
				case "planreport.rateaux_rate_aux_conv":
				case "planreportconvert.rate_aux_conv":
					return DisplayHelper.DoublePercent((double?)item[col]);
				default:
					// Rate columns are found by lowercased name in the export helper's rate table;
					// for example a value of 12.3 exports as "12.30%".
					if (!string.IsNullOrEmpty(col.Name) && ExportHelper.DicRateName.ContainsKey(col.Name.ToLower()))
					{
						return PercentValue(value);
					}
					else if (col.Column.Type == DataType.Double)
					{
						return ((double)item[col]).ToString("F2");
					}
					else
					{
						return value;
					}
			}
		}

		/// <summary>
		/// A value that cannot be converted becomes 0, so it exports as "0.00%".
		/// </summary>
		private string PercentValue(object value)
		{
			return MyConvert.ToDouble(value, 0.00).ToString("F2") + "%";
		}
		#endregion

		#region 单列表顶部菜单实现
		private void JwDataGrid_Report_TrackingTextSearchEvent(object sender)
		{
		}

		private void JwDataGrid_Report_TrackingSortChangedEvent(object sender)
		{
			var colDesc = string.Empty;
			if (sender is JwDataGridColumnSort column)
			{
				var colName = column.ColumnSortName;
			}
		}

		private void JwDataGrid_Report_TrackingFilterEvent(object sender)
		{
		}
		#endregion

		#region 高级搜索
		/// <summary>
		/// Applies a template picked from the list as a custom filter and reloads; a template whose
		/// conditions build no clauses is ignored.
		/// </summary>
		private void AdvSearch_Copy_Click(object sender, RoutedEventArgs e)
		{
			MAdvSearchTemplateItem item = null;
			if (sender is System.Windows.Controls.Border border)
			{
				item = border.Tag as MAdvSearchTemplateItem;
			}
			if (item == null)
			{
				return;
			}
			WhereBuilder where = GetAdvSearchWhere(item.Conditions);
			if (where.WhereCount <= 0)
			{
				return;
			}
			this.JwDataGrid_Report.SetFilterCustomWhere("DayReport_TopTitle", item.TemplateName, where);
			this.JwDataGrid_Report.ToRefreshData();
		}
		/// <summary>
		/// Joins the clauses of all conditions with AND, skipping conditions that produce nothing;
		/// null or empty input gives an empty builder.
		/// </summary>
		public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
		{
			WhereBuilder where = new WhereBuilder();
			if (conditions != null && conditions.Count > 0)
			{
				foreach (MAdvSearchColumnCondition item in conditions)
				{
					WhereBuilder builder = AdvSearchManager.FilterValue(item.Column, item.Filter);
					if (builder.WhereCount > 0)
					{
						where.And(builder);
					}
				}
			}
			return where;
		}
		private void AdvSearch_EditTpl_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				MAdvSearchTemplateItem item = null;
				if (sender is Button btn)
				{
					item = btn.Tag as MAdvSearchTemplateItem;
				}
				if (item == null)
				{
					return;
				}
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				// Opens the template editor with the shared search types; on save it calls
				// AdvSearch_SavbrilaVia.
				moduleAdvSearch.IniAdvSearch(this._module, BaseReport_PlanDay._searchTypeColumns, this.AdvSearch_SavbrilaVia, item);
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error(_module + "« ±º‰≤È—ØŒÛ≤ŸÕ·", ex);
			}
		}
		private void AdvSearch_DelTpl_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				MAdvSearchTemplateItem item = null;
				if (sender is Button btn)
				{
					item = btn.Tag as MAdvSearchTemplateItem;
				}
				if (item == null)
				{
					return;
				}
				MessageBoxResult result = JwMessageBox.Show("ƒ˙»∑∂®“™…æ≥˝£∫" + item.TemplateName + "?", "Tips", JwMessageBoxButton.YesNo);
				if (result == MessageBoxResult.Yes)
				{
					// Templates are reloaded from storage and matched by UUID, so the removed item
					// is the stored copy and not the button's tag object.
					MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_module, DataCache.UserId, BaiduFeed.DataBase);
					MAdvSearchTemplateItem item2 = null;
					foreach (MAdvSearchTemplateItem tpl in templates)
					{
						if (item.UUID == tpl.UUID)
						{
							item2 = tpl;
							break;
						}
					}
					if (item2 != null)
					{
						templates.Remove(item2);
					}
					// Saves the list even when no UUID matched.
					AdvSearchManager.SaveTemplates(_module, DataCache.UserId, templates);
					this.InitAdvSearchList();
				}

			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error(_module + "« ±º‰≤È—ØŒÛ≤ŸÕ·", ex);
			}
		}
		private void AdvSearch_NewTpl_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(this._module, BaseReport_PlanDay._searchTypeColumns, this.AdvSearch_SavbrilaVia, null);
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error(_module + "« ±º‰≤È—ØŒÛ≤ŸÕ·", ex);
			}
		}
		/// <summary>
		/// Callback after the editor saves: refreshes the template list, then applies the saved
		/// template to the grid; a null item only refreshes the list.
		/// </summary>
		private void AdvSearch_SavbrilaVia(MAdvSearchTemplateItem item)
		{
			InitAdvSearchList();
			if (item == null)
			{
				return;
			}
			WhereBuilder where = GetAdvSearchWhere(item.Conditions);
			this.JwDataGrid_Report.SetFilterCustomWhere("DayReport_TopTitle", item.TemplateName, where);
			this.JwDataGrid_Report.ToRefreshData();
		}

		private void InitAdvSearchList()
		{
		}
		#endregion

		#region 初始化数据

		/// <summary>
		/// Builds the grid columns on the UI thread, then fills the search types on a pool thread.
		/// </summary>
		private void InitializeFuncData()
		{
			try
			{
				int i;
				List<ExGridDataColumn> columns = GetColumsByConfig(out i);
				// Passes the frozen-column count from GetColumsByConfig with fixed sizes for the
				// grid.
				JwDataGrid_Report.InitDataGrid(_SearchCache, columns, null, i, 120, 50, 800);

				ThreadHelper.Pool(() =>
				{
					InitSearchTypes();
				}, _module + "_FuncData");
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error("加载用户报表列配置", ex);
			}
		}
		/// <summary>
		/// Keeps only configured columns that exist in the display map and puts day and device
		/// first.
		/// </summary>
		private List<ExGridDataColumn> GetColumsByConfig(out int frozen)
		{
			List<ExColumnConfigModel> thisEnums = ColumnConfigHelper.GetColumnConfig(BaseReport_PlanDay._columnConfigQuery, out frozen);
			List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
			// The frozen count starts at 3 whatever the config returns and grows by one for each
			// fixed column that is shown.
			frozen = 3;
			foreach (ExColumnConfigModel item in thisEnums)
			{
				if (BPlanReport.DisplayBaseDayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn col))
				{
					GetColumn(col, out ExGridDataColumn col1, out MSearchColumnType searchType);
					if (col1 != null)
					{
						columns.Add(col1);
					}

					if (item.IsFixed)
					{
						frozen++;
					}
				}
			}

			// Day and device are always added, so they can appear twice if the config also lists
			// them.
			GetColumn(BPlanReport.DisplayBaseDayColumn["planreport.device"], out ExGridDataColumn column, out MSearchColumnType searchType1);
			GetColumn(BPlanReport.DisplayBaseDayColumn["planreport.day"], out ExGridDataColumn column1, out MSearchColumnType searchType2);

			// Device goes in first at position 0, then day, so the grid starts with day then
			// device.
			columns.Insert(0, column);
			columns.Insert(0, column1);
			return columns;
		}
		/// <summary>
		/// Gives each display column a search type, skipping those with none, such as the day
		/// column.
		/// </summary>
		private void InitSearchTypes()
		{
			try
			{
				_searchTypeColumns = new List<MSearchColumnType>();
				foreach (KeyValuePair<string, SqlColumn> item in BPlanReport.DisplayBaseDayColumn)
				{
					GetColumn(item.Value, out ExGridDataColumn col, out MSearchColumnType searchType);
					if (searchType != null)
					{
						_searchTypeColumns.Add(searchType);
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error("创建高级搜索基础字段", ex);
			}
		}
		/// <summary>
		/// Maps a SQL column to its grid column and filter, and to the search type the template
		/// editor uses. Text columns get text filters, device gets a fixed list, day gets a date
		/// range, and everything else is treated as numeric.
		/// </summary>
		private void GetColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchType)
		{
			try
			{
				switch (sqlColumn.Name.ToLower())
				{
					case "planreport.day":
						column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, aCustomFilterFun: Filter__PlanReport_Day));
						column.ColumnTitle = "日期";
						searchType = null;
						break;
					case "proposalreport.proposalname":
					case "planreport.imgcreativeurl":
					case "planreport.textlinkurl":
					case "planlist.planname":
						column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
						searchType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
						break;
					case "planlist.whitelist":
					case "proposallist.device":
						column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
						searchType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
						break;
					// The list includes "all" with value 0 next to mobile (1) and PC (2).
					case "planreport.device":
						List<MEnumFilterItem> enums1 = new List<MEnumFilterItem>();
						enums1.Add(new MEnumFilterItem() { Text = @"全部", Value = 0 });
						enums1.Add(new MEnumFilterItem() { Text = @"移动端", Value = 1 });
						enums1.Add(new MEnumFilterItem() { Text = @"PC", Value = 2 });
						column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enums1));
						searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, aEnumSource: enums1);
						break;
					default:
						string title = sqlColumn.Title;
						// Unit suffixes are matched against the name in its original case, unlike
						// the lowercased switch; for example a name ending in "Cost" gets a
						// currency title.
						if (sqlColumn.Name.EndsWith("Rate"))
						{
							title = title + @"(%)";
						}
						else if (sqlColumn.Name.EndsWith("Cost"))
						{
							title = title + @"(元)";
						}
						else if (sqlColumn.Name.EndsWith("Cpc"))
						{
							title = title + @"(元)";
						}
						column = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit());
						searchType = new MSearchColumnType(sqlColumn, FilterEnum.Digital, null, title);
						break;
				}
			}
			catch (Exception ex)
			{
				// On any error both outputs are null, so callers skip the column and its search
				// type.
				column = null;
				searchType = null;
				LogHelper.Logger.Error("根据数据库列获取过滤模板", ex);
			}
		}


		/// <summary>
		/// Date-range filter for the day column: needs at least two values, start then end, each
		/// turned into a day number for an inclusive range; otherwise returns null.
		/// </summary>
		private WhereBuilder Filter__PlanReport_Day(SqlColumn column, MSearchFilter item)
		{
			if (item.FilterItem.ValueList.Count > 1)
			{
				int sDate = DateTimeHelper.GetDay(MyConvert.ToDateTime(item.FilterItem.ValueList[0]));
				int eDate = DateTimeHelper.GetDay(MyConvert.ToDateTime(item.FilterItem.ValueList[1]));
				return column.Column >= sDate & column.Column <= eDate;
			}
			return null;
		}
		#endregion

		#region 重新加载
		/// <summary>
		/// Rebuilds the grid after the column settings change: columns are rebuilt, search types
		/// are refreshed in the background, and data is reloaded.
		/// </summary>
		internal void RbrilaViaAgain()
		{
			try
			{
				int i;
				List<ExGridDataColumn> columns = GetColumsByConfig(out i);
				ThreadHelper.Pool(() =>
				{
					InitSearchTypes();
				}, _module + "_FuncData");

				JwDataGrid_Report.ResetColumn(_SearchCache, columns, null, i);
				JwDataGrid_Report.ToRefreshData();
			}
			catch (Exception ex)
			{
				LogHelper.Logger.Error("重新构建表格", ex);
			}
		}
		#endregion

	}
}
