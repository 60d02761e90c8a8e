/*
 * Shows a plan report split by day, device, city and account in a grid, with column filters,
 * per-user saved advanced searches, a totals row and Excel export. The constructor builds a
 * SearchCache from the query in GetCommand, then wires the grid delegates and builds the columns.
 * On every grid load, GetSearchIndexs turns the state stored by RefreshData (date range, device,
 * selected tree items) into one SearchIndex per selected item. The rows, the totals row and the
 * cache sort order all come from that one method. GetGridColumn maps each SqlColumn to a grid
 * column and an optional advanced-search entry, and saved templates are loaded on pool threads and
 * applied as a custom filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Bll;
using Columns = Prilarix.Data.V3;
using EPlatform = QuaveNor.EPlatform;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	/// <summary>
	/// RegionReport_PlanCityDay.xaml 的交互逻辑
	/// </summary>
	public partial class RegionReport_PlanCityDay : UserControl, IRefreshControl
	{
		#region 私有成员变量
		/// <summary>
		/// Starts empty, so until RefreshData supplies tree items, GetSearchIndexs builds no search
		/// indexes.
		/// </summary>
		private List<MLeftTreeFilter> SelectedPlanInfos = new List<MLeftTreeFilter>();
		/// <summary>
		/// 计划地域缓存类
		/// </summary>
		private SearchCache m_Cache;
		/// <summary>
		/// Key for this report's saved templates, for the pool job names, and the prefix of the
		/// grid's SearchUnique.
		/// </summary>
		private readonly string m_searchUnique = "RegionReport_PlanCityDay";
		//高级搜索添加列
		private static List<MSearchColumnType> AdvSearchColumns = new List<MSearchColumnType>();
		/// <summary>
		/// The column-config keys passed to ColumnConfigHelper. Only entries whose names also exist
		/// in BPlanReport.DisplayCityDayColumn become grid columns.
		/// </summary>
		private static readonly List<ColumnConfigEnum> ColumnConfigEnums = new List<ColumnConfigEnum>() { ColumnConfigEnum.City, ColumnConfigEnum.Cost, ColumnConfigEnum.CostSharePercent, ColumnConfigEnum.ConvertSharePercent, ColumnConfigEnum.RevenueSharePercent };
		/// <summary>
		/// Used only to build the totals row.
		/// </summary>
		private Bll.EditorHelper m_Repository = new Bll.EditorHelper();
		/// <summary>
		/// 开始时间
		/// </summary>
		private DateTime m_startDate = DateTime.Now.AddDays(-7);
		/// <summary>
		/// 结束时间
		/// </summary>
		private DateTime m_endDate = DateTime.Now.AddDays(-1);
		/// <summary>
		/// 设备ID
		/// </summary>
		private int m_deviceId = 0;
		#endregion

		#region 构造函数
		/// <summary>
		/// The order matters: the cache must exist before InitDataGrid hands it to the grid, and
		/// InitAdvSearch attaches the grid delegates that read it.
		/// </summary>
		public RegionReport_PlanCityDay()
		{
			// Must run first, because JwDataGrid_Report, JwComboBoxSearch_AdvSearch and
			// Button_Export are XAML elements that are null before it runs.
			InitializeComponent();

			//新建一个计划地域缓存
			m_Cache = new SearchCache(GetCommand(), new Prilarix.Data.V3.Column[] { });

			//初始化控件
			InitAdvSearch();

			//初始化表格控件
			InitDataGrid();
			
		}
		#endregion

		#region 初始化表格控件
		/// <summary>
		/// 初始化表格控件
		/// </summary>
		private void InitDataGrid()
		{
			try
			{
				int fixedColumnCount;
				// The fixed-column count is worked out inside GetTableColumns from the config
				// entries marked IsFixed.
				var columns = GetTableColumns(out fixedColumnCount);
				//初始化表格控件
				JwDataGrid_Report.InitDataGrid(m_Cache, columns, null, fixedColumnCount, 120, 50, 800);

				//高级搜索可添加列
				Prilarix.Common.ThreadHelper.Pool(InitAdvSearchColumns, m_searchUnique + "GetAdvSearchColumnType");
			}
			catch (Exception ex)
			{
				// The exception is logged and swallowed, so the control is still built, possibly
				// with no columns.
				LogHelper.Log.Error($@"初始化表格控件出错", ex);
			}
		}

		/// <summary>
		/// GetTableColumns
		/// </summary>
		/// <returns></returns>
		private List<ExGridDataColumn> GetTableColumns(out int fixedColumnCount)
		{
			int showPercent = 100;
			// The showPercent out value is returned by the helper but not read here.
			var dicColumn = ColumnConfigHelper.GetColumnConfig(ColumnConfigEnums, out showPercent);

			var cols = new List<ExGridDataColumn>();

			//默认列
			fixedColumnCount = 3;
			// Config entries are kept in their config order.
			foreach (var item in dicColumn)
			{
				SqlColumn sqlColumn;
				// The lookup uses the lower-cased config name, so an entry with no matching
				// display column is dropped and does not count toward the fixed columns.
				if (BPlanReport.DisplayCityDayColumn.TryGetValue(item.ColumnName.ToLower(), out sqlColumn))
				{
					//表格显示列
					ExGridDataColumn column;
					MSearchColumnType advSearchType;
					GetGridColumn(sqlColumn, out column, out advSearchType);
					if (column != null)
					{
						cols.Add(column);
					}
					// Counted even when GetGridColumn returned null for this entry.
					if (item.IsFixed)
					{
						fixedColumnCount += 1;
					}
				}
			}
			//账户
			cols.Insert(0, new ExGridDataColumn("账户", Columns.Sem.Account.AccountName.Name, null, 173));
			//地域
			cols.Insert(0, new ExGridDataColumn("地域", Columns.Sem.PlanReportCityRegion.Region.Name, null, 173));
			//添加设备列
			ExGridDataColumn deviceColumn;
			MSearchColumnType deviceAdvSearch;
			// The device column is looked up by its exact name, not lower-cased. If the key is
			// missing, the indexer throws and InitDataGrid or RefreshColumns logs the error.
			GetGridColumn(BPlanReport.DisplayCityDayColumn[Columns.Sem.PlanReportCityRegion.Device.Name], out deviceColumn, out deviceAdvSearch);
			cols.Insert(0, deviceColumn);
			//添加日期
			cols.Insert(0, new ExGridDataColumn("日期", Columns.Sem.PlanReportCityRegion.Day.Name, null, 173));
			// Each Insert(0) pushes the earlier columns right, so the final order is 日期, device,
			// 地域, 账户, then the configured columns. With City and Cost matched, that is six
			// columns. The 账户 and 地域 columns here are built directly, without the popup filters
			// that GetGridColumn would attach.
			return cols;
		}

		/// <summary>
		/// 获取表格列
		/// </summary>
		/// <param name="fixedColumnCount"></param>
		/// <param name="dicColumn"></param>
		/// <returns></returns>
		private List<ExGridDataColumn> GetColumns(out int fixedColumnCount, Dictionary<string, SqlColumn> dicColumn)
		{
			// Builds one grid column per dictionary entry and skips entries that fail to convert.
			// The fixed count stays at 1 whatever the entries are.
			var cols = new List<ExGridDataColumn>();
			//默认列
			fixedColumnCount = 1;
			foreach (var item in dicColumn)
			{
				//表格显示列
				ExGridDataColumn column;
				MSearchColumnType advSearchType;
				GetGridColumn(item.Value, out column, out advSearchType);
				if (column != null)
				{
					cols.Add(column);
				}
			}
			return cols;
		}

		/// <summary>
		/// 初始化高级搜索
		/// </summary>
		private void InitAdvSearchColumns()
		{
			try
			{
				// Runs on a pool thread. It walks every display column, not just the configured
				// ones, so advanced search can offer columns the grid does not show.
				AdvSearchColumns = new List<MSearchColumnType>();
				foreach (var item in BPlanReport.DisplayCityDayColumn)
				{
					ExGridDataColumn column;
					MSearchColumnType advSearchType;
					GetGridColumn(item.Value, out column, out advSearchType);
					// Date, 地域 and 账户 return a null search type, so they never appear in advanced
					// search.
					if (advSearchType != null)
					{
						AdvSearchColumns.Add(advSearchType);
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error($@"初始化高级搜索出错", ex);
			}
		}

		/// <summary>
		/// GetGridColumn
		/// </summary>
		/// <param name="column"></param>
		/// <param name="gridColumn"></param>
		/// <param name="advSearchType"></param>
		private void GetGridColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType advSearchType)
		{
			try
			{
				// The switch compares lower-cased names on both sides, so matching ignores the
				// casing of SqlColumn names.
				var name = column.Name.ToLower();
				switch (name)
				{
					// Date is filtered only through DateFilter's range and is kept out of advanced
					// search. It is the only case that returns early; the rest break, which ends
					// the method the same way.
					case string n when n == Columns.Sem.PlanReportCityRegion.Day.Name.ToLower()://日期
					//日期控件
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.DateYMD, aCustomFilterFun: DateFilter));
					gridColumn.ColumnTitle = "日期";
					advSearchType = null;
					return;
					// The labels are the column names lower-cased, as the switch value is. City is
					// matched by its name (a table column carries no alias).
					case string n when n == Columns.Sem.PlanReportCityRegion.City.Name.ToLower()://地域
					gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
					advSearchType = new MSearchColumnType(column, FilterEnum.Text);
					break;
					// Plan ID and plan name share a plain text filter.
					case string n when n == Columns.Sem.PlanReportCityRegion.PlanId.Name.ToLower() || n == Columns.Sem.PlanList.PlanName.Name.ToLower()://计划ID
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
					advSearchType = new MSearchColumnType(column, FilterEnum.Text);
					break;
					// Typed region names are turned into region codes by RegionFilter.
					case string n when n == Columns.Sem.PlanReportCityRegion.Region.Name.ToLower():
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.TextPopup, aCustomFilterFun: RegionFilter));
					gridColumn.ColumnTitle = "地域";
					advSearchType = null;
					break;
					case string n when n == Columns.Sem.Account.AccountName.Name.ToLower()://账户
					// Uses AccountRegionFilter, which maps the typed text to SEM region codes just
					// as RegionFilter does.
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.TextPopup, aCustomFilterFun: AccountRegionFilter));
					gridColumn.ColumnTitle = "账户";
					advSearchType = null;
					break;
					case string n when n == Columns.Sem.PlanReportCityRegion.Device.Name.ToLower()://设备
					// The values 1 and 2 match the mapping ExportValueFormat uses, and 0 is the
					// "unlimited" choice.
					List<MEnumFilterItem> list = new List<MEnumFilterItem>();
					list.Add(new MEnumFilterItem { Text = SearchFilter.ValueUnlimited, Value = 0 });
					list.Add(new MEnumFilterItem { Text = "电脑", Value = 1 });
					list.Add(new MEnumFilterItem { Text = "手机", Value = 2 });
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(list));
					advSearchType = new MSearchColumnType(column, FilterEnum.Enum, list);
					break;
					default:
					//表格列
					var name1 = column.Title;
					if (column.Name.EndsWith("_CostStr"))
					{
						name1 = name1 + @"_金额($)";
					}
					else if (column.Name.EndsWith("_RateStr"))
					{
						name1 = name1 + @"_占比(%)";
					}
					else if (column.Name.EndsWith("cost"))
					{
						name1 = name1 + @"(￥)";
					}
					gridColumn = new ExGridDataColumn(column, name1, false, true, new ExGridDataFilterDigit());
					advSearchType = new MSearchColumnType(column, FilterEnum.Digit, null, name1);
					break;
				}
			}
			catch (Exception ex)
			{
				// Both outputs are null on failure, so every caller's null check skips the column.
				gridColumn = null;
				advSearchType = null;
				LogHelper.Log.Error($@"转换成JwDataGrid列出错", ex);
			}
		}
		#endregion

		#region 列过滤委托
		/// <summary>
		/// 处理日期过滤
		/// </summary>
		/// <param name="column"></param>
		/// <param name="filter"></param>
		/// <returns></returns>
		private WhereBuilder DateFilter(SqlColumn column, MSearchFilter filter)
		{
			// A range needs two values: the first is the start and the second the end. With fewer,
			// no condition is added.
			if (filter.FilterItem.ValueList.Count > 1)
			{
				var startDate = Prilarix.Common.DateTimeHelper.GetDay(Prilarix.Common.MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
				var endDate = Prilarix.Common.DateTimeHelper.GetDay(Prilarix.Common.MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
				// Both ends are normalised by GetDay to the same day form that GetSearchIndexs
				// compares against Day, and the range includes both ends.
				return column.Column >= startDate & column.Column <= endDate;
			}
			return null;
		}

		/// <summary>
		/// 地域过滤
		/// </summary>
		/// <param name="column"></param>
		/// <param name="filter"></param>
		/// <returns></returns>
		private WhereBuilder RegionFilter(SqlColumn column, MSearchFilter filter)
		{
			// With no values there is no condition, so the column does not restrict the rows.
			if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
			{
				return null;
			}
			var list = RegionManager.GetAllRegion(EPlatform.Sem);
			List<long> codes = new List<long>();
			foreach (var item in filter.FilterItem.ValueList)
			{
				//多选 查找前方匹配		 
				if (filter.FilterItem.FilterSign == EFilterSign.Contain
					|| filter.FilterItem.FilterSign == EFilterSign.NotContain
					|| filter.FilterItem.FilterSign == EFilterSign.NotEqual
					|| filter.FilterItem.FilterSign == EFilterSign.Equal
					)
				{
					foreach (var itemp in list.Where(itemp => itemp.Name.IndexOf(item.ToString()) >= 0))
					{
						// A region that matches several typed values is added once per match.
						codes.Add(itemp.Code);
					}
				}
				else
				{
					foreach (var itemp in list.Where(itemp => itemp.Name == item.ToString()))
					{
						codes.Add(itemp.Code);
					}

				}
			}
			// The negative signs exclude the collected codes. Every other sign requires the column
			// to be one of them.
			if (filter.FilterItem.FilterSign == EFilterSign.NotIn
				|| filter.FilterItem.FilterSign == EFilterSign.NotEqual
				|| filter.FilterItem.FilterSign == EFilterSign.NotContain
				)
			{
				return column.Column != codes.ToArray();
			}
			else
			{
				return column.Column == codes.ToArray();
			}
		}

		/// <summary>
		/// 地域过滤
		/// </summary>
		/// <param name="column"></param>
		/// <param name="filter"></param>
		/// <returns></returns>
		private WhereBuilder AccountRegionFilter(SqlColumn column, MSearchFilter filter)
		{
			// Same name-to-code matching as RegionFilter, applied to whatever column the grid
			// passes in.
			if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
			{
				return null;
			}
			var list = RegionManager.GetAllRegion(EPlatform.Sem);
			List<long> codes = new List<long>();
			foreach (var item in filter.FilterItem.ValueList)
			{
				//多选 查找前方匹配		 
				if (filter.FilterItem.FilterSign == EFilterSign.Contain
					|| filter.FilterItem.FilterSign == EFilterSign.NotContain
					|| filter.FilterItem.FilterSign == EFilterSign.NotEqual
					|| filter.FilterItem.FilterSign == EFilterSign.Equal
					)
				{
					foreach (var itemp in list.Where(itemp => itemp.Name.IndexOf(item.ToString()) >= 0))
					{
						codes.Add(itemp.Code);
					}
				}
				else
				{
					foreach (var itemp in list.Where(itemp => itemp.Name == item.ToString()))
					{
						codes.Add(itemp.Code);
					}

				}
			}
			if (filter.FilterItem.FilterSign == EFilterSign.NotIn
				|| filter.FilterItem.FilterSign == EFilterSign.NotEqual
				|| filter.FilterItem.FilterSign == EFilterSign.NotContain
				)
			{
				return column.Column != codes.ToArray();
			}
			else
			{
				return column.Column == codes.ToArray();
			}
		}
		#endregion

		#region 刷新表格
		/// <summary>
		/// 刷新表格,修改列
		/// </summary>
		internal void RefreshColumns()
		{
			try
			{
				int fixedColumnCnt;
				// Column config can change after construction, so the columns are rebuilt from the
				// current config, handed to the same cache, and then the data is reloaded.
				var columns = GetTableColumns(out fixedColumnCnt);

				Prilarix.Common.ThreadHelper.Pool(InitAdvSearchColumns, m_searchUnique + "GetAdvSearchColumnType");
				//重新绑定表格列
				JwDataGrid_Report.ResetColumn(m_Cache, columns, null, fixedColumnCnt);
				//刷新表格数据
				JwDataGrid_Report.ToRefreshData();
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error($@"刷新表格，修改列出错", ex);
			}
		}
		#endregion

		#region 初始化高级搜索控件
		/// <summary>
		/// 初始化高级搜索控件
		/// </summary>
		private void InitAdvSearch()
		{
			//显示字段和值绑定字段
			JwComboBoxSearch_AdvSearch.SelectedValuePath = Columns.Sem.Account.AccountId.Name;
			// Value and display paths for the template combo box, whose items are set in
			// LoadAdvSearchData.
			JwComboBoxSearch_AdvSearch.DisplayMemberPath = Columns.Sem.Account.AccountName.Name;


			// These handlers read the template item from the sender's Tag.
			JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(AdvSearch_ItemBorderMouseDown);
			JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(AdvSearch_ButtonAddClick);
			JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(AdvSearch_ButtonDeleteClick);
			JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(AdvSearch_ButtonEditClick);

			//刷新高级搜索
			LoadAdvSearchList();

			//表格绑定搜索代码块
			JwDataGrid_Report.GetSearchIndex = JwDataGrid_Report_GetSearchIndex;
			//表格LoadData事件
			JwDataGrid_Report.LoadData = JwDataGrid_Report_LoadData;

			//设置搜索提示和唯一标识
			JwDataGrid_Report.SearchWatermark = "搜索  地域名称";
			// The grid's own search key, built from m_searchUnique plus a fixed suffix.
			JwDataGrid_Report.SearchUnique = m_searchUnique + "_" + 154.ToString();

			//导出click
			Button_Export.Click += Button_Export_Click;

			//“总计”行代理
			JwDataGrid_Report.SummaryRowDelegate = JwDataGrid_Report_SummaryRow;
		}
		#endregion

		#region 表格委托
		/// <summary>
		/// 表格获取搜索索引
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		private SearchIndex[] JwDataGrid_Report_GetSearchIndex(ExGridDataCondition condition)
		{
			// Both this delegate and LoadData go through GetSearchIndexs, so searching and loading
			// see the same dates, device and plan filters.
			return GetSearchIndexs(condition);
		}

		/// <summary>
		/// 表格加载数据
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		private IJwDataGridItem[] JwDataGrid_Report_LoadData(ExGridDataCondition condition)
		{
			// The cache runs the query from GetCommand against each index and returns the rows as
			// PlanCityDayItem.
			IJwDataGridItem[] items = m_Cache.GetIndexs<PlanCityDayItem>(GetSearchIndexs(condition));
			return items;
		}

		/// <summary>
		/// 表格合计行
		/// </summary>
		/// <param name="condition"></param>
		/// <param name="items"></param>
		/// <returns></returns>
		private IJwDataGridItem JwDataGrid_Report_SummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
		{
			// The loaded items are ignored. GetSummaryRow computes the totals with its own query.
			return GetSummaryRow(condition, items);
		}
		#endregion

		#region 表格合计行
		/// <summary>
		/// 获取表格合计行
		/// </summary>
		/// <param name="condition"></param>
		/// <param name="items"></param>
		/// <returns></returns>
		private IJwDataGridItem GetSummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
		{
			var cmd = GetSummaryCommand();
			var indexArr = GetSearchIndexs(condition);
			// The totals run over the same search indexes as the rows, so they follow the current
			// date, device, plan and grid filters.
			return m_Repository.CreateSummaryRow(JwDataGrid_Report, cmd, indexArr, BPlanReport.CityDaySummaryColumn, BPlanReport.DisplayCityDayColumn);
		}

		/// <summary>
		/// GetSummaryCommand
		/// </summary>
		/// <returns></returns>
		private Command GetSummaryCommand()
		{
			// Same joins as GetCommand, but selecting the summary columns. Changes to one join
			// list must be made in both to keep totals and rows consistent.
			var cmd = Sem.PlanReportCityRegion.Select(BPlanReport.CityDaySummaryColumn.Values.ToArray());
			cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportCityRegion.PlanId, Sem.PlanList.PlanId));
			cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
			// A left join keeps city rows that have no matching conversion row for the same plan,
			// device, day and city.
			cmd.LeftJoin(Sem.PlanReportConvertCityRegion,
						  new ColumnPair(Sem.PlanReportCityRegion.PlanId, Sem.PlanReportConvertCityRegion.PlanId),
						  new ColumnPair(Sem.PlanReportCityRegion.Device, Sem.PlanReportConvertCityRegion.Device),
						  new ColumnPair(Sem.PlanReportCityRegion.Day, Sem.PlanReportConvertCityRegion.Day),
						  new ColumnPair(Sem.PlanReportCityRegion.City, Sem.PlanReportConvertCityRegion.City)
				);
			return cmd;
		}
		#endregion

		#region 外部调用刷新
		/// <summary>
		/// 外部调用刷新数据
		/// </summary>
		/// <param name="_sdate"></param>
		/// <param name="_edate"></param>
		/// <param name="_device"></param>
		/// <param name="_selectTreeItems"></param>
		public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
		{
			// GetSearchIndexs reads these fields on every load, so they are set before the
			// refresh. A negative device skips the device filter, and a start later than the end
			// leaves an empty day range.
			m_startDate = _sdate;
			m_endDate = _edate;
			m_deviceId = _device;
			// The caller's list is kept by reference, so later changes to it affect later loads.
			SelectedPlanInfos = _selectTreeItems;
			JwDataGrid_Report.ToRefreshData();
		}
		#endregion

		#region 组装获取报表搜索索引

		/// <summary>
		/// 组装获取报表搜索索引
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
		{
			// Both bounds use GetDay's day form and are included in the range.
			var kd = Prilarix.Common.DateTimeHelper.GetDay(m_startDate);
			var jd = Prilarix.Common.DateTimeHelper.GetDay(m_endDate);
			List<SearchIndex> searchIndexs = new List<SearchIndex>();
			// One SearchIndex per selected tree item, each with its own WHERE. Two selected
			// accounts give two indexes.
			foreach (var item in SelectedPlanInfos)
			{
				WhereBuilder where = new WhereBuilder();
				// Device 0, the initial value, still adds the condition Device == 0. Only a
				// negative value leaves the device open.
				if (m_deviceId >= 0)
				{
					where.And(Sem.PlanReportCityRegion.Device == m_deviceId);
				}
				// When the whole account is not checked, only the item's plan ids are kept. With
				// the account checked, or no ids, every plan of that account is included.
				if (!item.IsCheckedAcc)
				{
					if (item.Ids != null && item.Ids.Count > 0)
					{
						where.And(Sem.PlanList.PlanId == item.Ids.ToArray());
					}
				}
				where.And(Sem.PlanReportCityRegion.Day >= kd & Sem.PlanReportCityRegion.Day <= jd);
				where.And(condition.Where);
				// The index is computed from the item's platform and account id.
				SearchIndex searchIndex = new SearchIndex { Index = DBKeyHelper.GetTableIndex(item.plat, item.accId), Where = where };
				searchIndexs.Add(searchIndex);
			}
			// Side effect: the sort is set on the shared cache on every call, including the
			// totals-row call.
			m_Cache.Sort = condition.Sort;
			return searchIndexs.ToArray();
		}

		/// <summary>
		/// 获取查询命令
		/// </summary>
		/// <returns></returns>
		private Command GetCommand()
		{
			// Selects every display column, whether or not the grid shows it. The joins must match
			// GetSummaryCommand.
			var cmd = Sem.PlanReportCityRegion.Select(BPlanReport.DisplayCityDayColumn.Values.ToArray());
			cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportCityRegion.PlanId, Sem.PlanList.PlanId));
			cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
			cmd.LeftJoin(Sem.PlanReportConvertCityRegion,
						  new ColumnPair(Sem.PlanReportCityRegion.PlanId, Sem.PlanReportConvertCityRegion.PlanId),
						  new ColumnPair(Sem.PlanReportCityRegion.Device, Sem.PlanReportConvertCityRegion.Device),
						  new ColumnPair(Sem.PlanReportCityRegion.Day, Sem.PlanReportConvertCityRegion.Day),
						  new ColumnPair(Sem.PlanReportCityRegion.City, Sem.PlanReportConvertCityRegion.City)
				);
			return cmd;
		}

		#endregion

		#region 导出数据
		/// <summary>
		/// 导出表格
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// ExportValueFormat turns the stored codes into readable text for each exported
				// cell.
				ExportHelpers.Export(JwDataGrid_Report, "成本分析板块账户计划报表", ExportValueFormat);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error($@"导出Excel出错", ex);
			}
		}

		private object ExportValueFormat(DataReaderItem item, SqlColumn column)
		{
			//指定字段由状态修改成文本
			string strValue = item[column].Value as string;
			// When the cell's Value is not a string, or is an empty string, the cell exports as
			// "-".
			if (strValue == null || string.IsNullOrEmpty(strValue) == true)
			{
				return "-";
			}
			// Columns with no name fall back to their alias, which is not lower-cased.
			string name = column.Name?.ToLower();
			if (string.IsNullOrEmpty(name))
			{
				name = column.AsName;
			}
			switch (name)
			{
				case string n when n == Columns.Sem.PlanReportCityRegion.Region.Name.ToLower() || n == Columns.Sem.Account.AccountName.Name.ToLower():
				// The value is read as a region code, with 0 when it fails to parse. An unknown
				// code exports as null.
				int regionValue = MyConvert.ToInt(strValue, 0);
				var region = RegionManager.GetRegion(EPlatform.Sem, regionValue);
				if (region == null)
				{
					return null;
				}
				return region.Name;
				case string n when n == Columns.Sem.PlanReportCityRegion.PauseDesc.Name.ToLower():
				return CommonTypeManager.GetPauseDesc(strValue);
				case string n when n == Columns.Sem.PlanReportCityRegion.Device.Name.ToLower():
				// Uses the same codes as the device filter: 2 is 手机, 1 is 电脑, anything else is
				// "-".
				int deviceValue = (int)item[column];
				switch (deviceValue)
				{
					case 2:
					return "手机";
					case 1:
					return "电脑";
				}
				return "-";
				case string n when n == Columns.Sem.PlanReportCityRegion.Day.Name.ToLower():
				// The stored day number is turned back into a date, for example as "2020-03-05".
				return DateTimeHelper.GetDateTimeByDay((int)item[column]).ToString("yyyy-MM-dd");
				default:
				// Rate columns known to ExportHelpers.DicRateName export with two decimals and a
				// percent sign.
				if (!string.IsNullOrEmpty(column.Name) && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
				{
					return ConvertRateValue(strValue);
				}
				if (column.Column.Type == DataType.Double)
				{
					// Other double columns export with two decimals.
					return ((double)item[column]).ToString("F2");
				}
				return strValue;
			}
		}

		private string ConvertRateValue(object value)
		{
			// A value that does not parse becomes 0, giving "0.00%". "3.1" gives "3.10%".
			return MyConvert.ToDouble(value, 0d).ToString("F2") + "%";
		}
		#endregion

		#region 高级搜索事件
		/// <summary>
		/// LoadAdvSearchData
		/// </summary>
		private void LoadAdvSearchData()
		{
			//获取搜索模板
			Prilarix.ExControl.MSearchTemplates templates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(m_searchUnique, User.UserId, Prilarix.Data.V3.Sem.DataBase);
			// The templates are fetched on a pool thread, but ItemsSource must be set on the UI
			// thread, hence BeginInvoke.
			InvokeHelper.BeginInvoke(new Action(() => { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }));
		}

		//查询
		private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
		{
			MAdvSearchTemplateItem item = null;
			var border = sender as Border;
			if (border != null)
			{
				item = border.Tag as MAdvSearchTemplateItem;
			}
			if (item == null)
			{
				return;
			}
			// A template whose conditions all produce empty filters is ignored, and the grid is
			// left as it was.
			WhereBuilder where = GetAdvSearchWhere(item.Conditions);
			if (where.WhereCount <= 0)
			{
				return;
			}
			// The filter is stored under the template-search type's key, with the template name as
			// its label.
			JwDataGrid_Report.SetFilterCustomWhere(JwSearchTypes.UserTemplatesUnique.GetHashCode().ToString(), item.TemplateName, where);
			JwDataGrid_Report.ToRefreshData();
		}

		//增加查询
		private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
		{
			try
			{
				var module = new ModuleAdvSearch();
				// A null template item opens the dialog for a new template. AdvSearchManagerAction
				// is called back when it finishes.
				module.IniAdvSearch(m_searchUnique, AdvSearchColumns, AdvSearchManagerAction, null);
				ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(m_searchUnique + "搜索事件出错", ex);
			}
		}

		//删除查询
		private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
		{
			try
			{
				Button button = sender as Button;
				if (button == null)
				{
					return;
				}
				MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
				if (item == null)
				{
					return;
				}
				var messageBoxResult = JwMessageBox.Show("删除搜索模板" + item.TemplateName + "?", "提示", JwMessageBoxButton.YesNo);
				if (messageBoxResult == MessageBoxResult.Yes)
				{
					// The templates are reloaded from the store and the one with the same UUID is
					// removed. If none matches, the unchanged list is saved back.
					var templates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(m_searchUnique, User.UserId, Prilarix.Data.V3.Sem.DataBase);
					MAdvSearchTemplateItem exitem = null;
					foreach (var itemp in templates)
					{
						if (item.UUID == itemp.UUID)
						{
							exitem = itemp;
							break;
						}
					}
					if (exitem != null)
					{
						templates.Remove(exitem);
					}
					Prilarix.ExControl.AdvSearchManager.SaveTemplates(m_searchUnique, User.UserId, templates);
					LoadAdvSearchList();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(m_searchUnique + "删除搜索出错", ex);
			}
		}

		//编辑查询
		private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
		{
			try
			{
				Button button = sender as Button;
				if (button == null)
				{
					return;
				}
				MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
				if (item == null)
				{
					return;
				}
				var module = new ModuleAdvSearch();
				// Passing the clicked item opens the dialog on that existing template.
				module.IniAdvSearch(m_searchUnique, AdvSearchColumns, AdvSearchManagerAction, item);
				ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(m_searchUnique + "编辑搜索出错", ex);
			}
		}

		/// <summary>
		/// AdvSearchManagerAction
		/// </summary>
		/// <param name="templateItem"></param>
		private void AdvSearchManagerAction(MAdvSearchTemplateItem templateItem)
		{
			//刷新高级搜索
			LoadAdvSearchList();
			// A null template only refreshes the list. Otherwise the template is applied even when
			// its WHERE is empty, unlike a click on a list item.
			if (templateItem == null)
			{
				return;
			}
			WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
			JwDataGrid_Report.SetFilterCustomWhere(JwSearchTypes.UserTemplatesUnique.GetHashCode().ToString(), templateItem.TemplateName, where);
			JwDataGrid_Report.ToRefreshData();
		}

		/// <summary>
		/// 获取高级搜索条件
		/// </summary>
		/// <param name="conditions"></param>
		/// <returns></returns>
		public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
		{
			WhereBuilder where = new WhereBuilder();
			// Null or no conditions give an empty builder, which callers treat as "no filter"
			// through WhereCount.
			if (conditions == null || conditions.Count <= 0)
			{
				return where;
			}
			foreach (var item in conditions)
			{
				WhereBuilder build = Prilarix.ExControl.AdvSearchManager.FilterValue(item.Column, item.Filter);
				// Only conditions that produce a filter are ANDed in, so an empty condition does
				// not block the others.
				if (build.WhereCount > 0)
				{
					where.And(build);
				}
			}
			return where;
		}

		/// <summary>
		/// LoadAdvSearchList
		/// </summary>
		private void LoadAdvSearchList()
		{
			// Runs LoadAdvSearchData off the UI thread. The combo box updates later, when that
			// thread finishes.
			Prilarix.Common.ThreadHelper.Pool(LoadAdvSearchData, string.Empty);
		}
		#endregion
	}
}
