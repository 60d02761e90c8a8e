/*
 * Shows a per-day, per-region account report in a grid, with saved column layouts, per-column
 * filters, a summary row, export and reusable advanced-search templates. The constructor builds a
 * SearchCache over the report query, wires the grid's data, search-index and summary delegates,
 * then builds the columns. RefreshData stores the date range, device and selected tree items and
 * asks the grid to refresh. The grid then calls back into LoadData and SummaryRow, which both
 * build one SearchIndex per selected tree item. The static dicSearchColumn list, rebuilt by each
 * instance, feeds the advanced-search dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using QuaveNor.Model;
using Sem = Prilarix.Data.V3.Sem;
using EPlatform = QuaveNor.EPlatform;
using User = QuaveNor.Ellanix.V4.User;
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	public partial class RegionReport_AccountProvDay : UserControl, IRefreshControl
	{
		/// <summary>
		/// SearchCache must be assigned before iniColumn runs, because InitDataGrid and later
		/// ResetColumn receive it.
		/// </summary>
		public RegionReport_AccountProvDay()
		{
			this.InitializeComponent();
			this.SearchCache = new SearchCache(this.GetCommand(), new Column[0]);
			this.IniControl();
			this.iniColumn();
		}

		/// <summary>
		/// Builds the grid columns from the saved column configuration. It passes the count of
		/// frozen leading columns and width settings to InitDataGrid, then hands IniSearchColumn to
		/// ThreadHelper.Pool under a key built from WindowUnique. Failures are logged rather than
		/// thrown, leaving the grid uninitialised.
		/// </summary>
		private void iniColumn()
		{
			try
			{
				int indexNum;
				List<ExGridDataColumn> columnDatas = this.GetColumnDatas(out indexNum);
				this.JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(this.SearchCache, columnDatas, null, new int?(indexNum), new double?(120.0), new double?(50.0), new double?(800.0));
				ThreadHelper.Pool(new Action(this.IniSearchColumn), this.WindowUnique + "_ColumnConfigPool_");
			}
			catch (Exception exception)
			{
				LogHelper.Logger.Error("列表初始化错误", exception);
			}
		}

		/// <summary>
		/// Keeps only configured columns whose lowercased name is found in
		/// BAccountReport.DisplayProvColumn, and turns each into a grid column through
		/// IniGridColumn. indexNum starts at 3 for the three leading columns inserted at the end,
		/// plus one per configured column marked IsFixed. For example, two fixed configured columns
		/// give 5.
		/// </summary>
		private List<ExGridDataColumn> GetColumnDatas(out int indexNum)
		{
			int num;
			List<ExColumnConfigModel> currentColumns = ColumnConfigHelper.GetColumnConfig(RegionReport_AccountProvDay.ColumnConfigSortEnum, out num);
			List<ExGridDataColumn> list = new List<ExGridDataColumn>();
			indexNum = 3;
			foreach (ExColumnConfigModel exColumnConfigModel in currentColumns)
			{
				SqlColumn column;
				if (BAccountReport.DisplayProvColumn.TryGetValue(exColumnConfigModel.ColumnName.ToLower(), out column))
				{
					ExGridDataColumn exGridDataColumn;
					MSearchColumnType searchColumnType;
					this.IniGridColumn(column, out exGridDataColumn, out searchColumnType);
					if (exGridDataColumn != null)
					{
						list.Add(exGridDataColumn);
					}
					if (exColumnConfigModel.IsFixed)
					{
						indexNum++;
					}
				}
			}
			// Each Insert(0) pushes earlier inserts right, so the final order is day, device type,
			// region name, then the configured columns.
			list.Insert(0, new ExGridDataColumn("地域名称", "provregion", null, new double?(173.0), null, null, 0));
			ExGridDataColumn item;
			MSearchColumnType searchColumnType2;
			this.IniGridColumn(BAccountReport.DisplayProvColumn["devicetype"], out item, out searchColumnType2);
			list.Insert(0, item);
			list.Insert(0, new ExGridDataColumn("日期", "day", null, new double?(173.0), null, null, 0));
			return list;
		}

		/// <summary>
		/// Builds one grid column per dictionary entry and skips entries whose IniGridColumn call
		/// failed; indexNum is always reported as 1 here.
		/// </summary>
		private List<ExGridDataColumn> GetColumnDatas(out int indexNum, Dictionary<string, SqlColumn> dicColumn)
		{
			List<ExGridDataColumn> list = new List<ExGridDataColumn>();
			indexNum = 1;
			foreach (KeyValuePair<string, SqlColumn> keyValuePair in dicColumn)
			{
				ExGridDataColumn item;
				MSearchColumnType searchColumnType;
				this.IniGridColumn(keyValuePair.Value, out item, out searchColumnType);
				if (item != null)
				{
					list.Add(item);
				}
			}
			return list;
		}

		/// <summary>
		/// The static list is replaced with a new empty list before it is filled, so readers see an
		/// empty or partial list until the loop ends. Day and provregion produce no search type in
		/// IniGridColumn, so they never appear in the advanced-search columns.
		/// </summary>
		private void IniSearchColumn()
		{
			try
			{
				RegionReport_AccountProvDay.dicSearchColumn = new List<MSearchColumnType>();
				foreach (KeyValuePair<string, SqlColumn> keyValuePair in BAccountReport.DisplayProvColumn)
				{
					ExGridDataColumn exGridDataColumn;
					MSearchColumnType searchColumnType;
					this.IniGridColumn(keyValuePair.Value, out exGridDataColumn, out searchColumnType);
					if (searchColumnType != null)
					{
						RegionReport_AccountProvDay.dicSearchColumn.Add(searchColumnType);
					}
				}
			}
			catch (Exception exception)
			{
				LogHelper.Logger.Error("IniSearchColumn", exception);
			}
		}

		/// <summary>
		/// Chooses column and search settings by lowercased column name. Day gets a date-range
		/// filter through FilterDay and region gets a lookup filter through FilterRegion, both with
		/// no search type. Hour columns get text filters, device type gets a three-item enum
		/// filter, and every other column gets a numeric filter. On any exception both outputs are
		/// null, which callers treat as "skip this column".
		/// </summary>
		private void IniGridColumn(SqlColumn column, out ExGridDataColumn conlumn, out MSearchColumnType type)
		{
			try
			{
				string text = column.Name.ToLower();
				if (text == "day")
				{
					conlumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter((JwDataGridFilterType)6, null, (SqlColumn sqlcolumn, MSearchFilter filter) => this.FilterDay(sqlcolumn, filter)), null, null, null, null, 0);
					conlumn.ColumnTitle = "日期";
					type = null;
				}
				else if (text == "hourrange" || text == "hour")
				{
					conlumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, 0);
					type = new MSearchColumnType(column, FilterEnum.ExFilterText, null, "", "", true);
				}
				else if (text == "provregion")
				{
					conlumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter((JwDataGridFilterType)5, null, (SqlColumn sqlcolumn, MSearchFilter filter) => this.FilterRegion(sqlcolumn, filter)), null, null, null, null, 0);
					conlumn.ColumnTitle = "地域名称";
					type = null;
				}
				else if (text == "devicetype")
				{
					// Values 0, 1 and 2 match what ExportFormat maps back: 1 is PC, 2 is mobile,
					// and anything else is the "all" text.
					List<MEnumFilterItem> list = new List<MEnumFilterItem>();
					list.Add(new MEnumFilterItem
					{
						Text = "全部",
						Value = 0L
					});
					list.Add(new MEnumFilterItem
					{
						Text = "PC",
						Value = 1L
					});
					list.Add(new MEnumFilterItem
					{
						Text = "移动",
						Value = 2L
					});
					conlumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(list, null), null, null, null, null, 0);
					type = new MSearchColumnType(column, FilterEnum.ExFilterEnum, list, "", "", true);
				}
				else
				{
					// The unit suffix is chosen from the end of column.Name. For example, a name
					// ending in "Cost" gets "(元)" appended, and the same title is passed to the
					// search column.
					string text2 = column.Title;
					if (column.Name.EndsWith("Rate"))
					{
						text2 += "(%)";
					}
					else if (column.Name.EndsWith("ConvertsRate"))
					{
						text2 += "(‰)";
					}
					else if (column.Name.EndsWith("Cost"))
					{
						text2 += "(元)";
					}
					conlumn = new ExGridDataColumn(column, text2, false, true, new ExGridDataFilterDigit(null), null, null, null, null, 0);
					type = new MSearchColumnType(column, FilterEnum.ExFilterDigit, null, text2, "", true);
				}
			}
			catch (Exception exception)
			{
				conlumn = null;
				type = null;
				LogHelper.Logger.Error("IniColumn", exception);
			}
		}

		/// <summary>
		/// Needs at least two filter values, the start and end dates. Each is converted to the
		/// integer day form through DateTimeHelper.GetDay, and both ends of the range are
		/// inclusive. With zero or one value it returns null.
		/// </summary>
		private WhereBuilder FilterDay(SqlColumn sqlcolumn, MSearchFilter filter)
		{
			if (filter.FilterItem.ValueList.Count > 1)
			{
				int day = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
				int day2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
				return sqlcolumn.Column >= day & sqlcolumn.Column <= day2;
			}
			return null;
		}

		/// <summary>
		/// Turns the region names typed in the filter into region codes from the RegionManager
		/// list. For filter signs 2, 3, 4 and 5 a name matches when it contains the value; for
		/// other signs it must be equal. For example, a contains-style value collects the code of
		/// every region whose name includes it. Signs 3, 11 and 5 produce a not-equal test against
		/// the code array, and all others an equal test.
		/// </summary>
		private WhereBuilder FilterRegion(SqlColumn sqlcolumn, MSearchFilter filter)
		{
			// A null or empty value list returns null before the region list is loaded.
			if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
			{
				return null;
			}
			List<RegionItem> allRegion = RegionManager.GetAllRegion((EPlatform)10);
			List<long> include = new List<long>();
			foreach (object value in filter.FilterItem.ValueList)
			{
				if (filter.FilterItem.FilterSign == (EFilterSign)4 || filter.FilterItem.FilterSign == (EFilterSign)2 || filter.FilterItem.FilterSign == (EFilterSign)5 || filter.FilterItem.FilterSign == (EFilterSign)3)
				{
					foreach (RegionItem regionItem in from itemp in allRegion
					where itemp.Name.IndexOf(value.ToString()) >= 0
					select itemp)
					{
						include.Add(regionItem.Code);
					}
					continue;
				}
				foreach (RegionItem regionItem2 in from itemp in allRegion
				where itemp.Name == value.ToString()
				select itemp)
				{
					include.Add(regionItem2.Code);
				}
			}
			if (filter.FilterItem.FilterSign == (EFilterSign)3 || filter.FilterItem.FilterSign == (EFilterSign)11 || filter.FilterItem.FilterSign == (EFilterSign)5)
			{
				return (WhereBuilder)(sqlcolumn.Column != include.ToArray());
			}
			return (WhereBuilder)(sqlcolumn.Column == include.ToArray());
		}

		/// <summary>
		/// Rebuilds columns from the current column configuration, refreshes the static
		/// search-column list, swaps the grid's columns and reloads the data. Errors are logged
		/// only.
		/// </summary>
		internal void ResetDataGridColumn()
		{
			try
			{
				int indexNum;
				List<ExGridDataColumn> columnDatas = this.GetColumnDatas(out indexNum);
				ThreadHelper.Pool(new Action(this.IniSearchColumn), this.WindowUnique + "_ColumnConfigPool_");
				this.JwDataGrid_Report.ResetColumn<ExGridDataColumn>(this.SearchCache, columnDatas, null, new int?(indexNum));
				this.JwDataGrid_Report.ToRefreshData();
			}
			catch (Exception exception)
			{
				LogHelper.Logger.Error("ResetDataGridColumn", exception);
			}
		}

		/// <summary>
		/// The template combo displays TemplateName and selects by UUID; its add, edit, delete and
		/// item-click events open or apply search templates. The grid delegates set here are what
		/// make the grid call LoadData, GetSearchIndex and SummaryRow.
		/// </summary>
		private void IniControl()
		{
			this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
			this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
			this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(this.JwComboBoxSearch_ItemBorderMouseDown);
			this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(this.btnComboxSearchAdd_Click);
			this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(this.btnComboxSearchDelete_Click);
			this.JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(this.btnComboxSearchEdit_Click);
			this.LoadSearchTemplates();
			this.JwDataGrid_Report.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(this.GetSearchIndex);
			this.JwDataGrid_Report.LoadData = new ExGridData.LoadDataDelegate(this.LoadData);
			this.JwDataGrid_Report.SearchWatermark = "数据筛选查询";
			this.JwDataGrid_Report.SearchUnique = this.WindowUnique + "_" + 154.ToString();
			this.Button_Export.Click += new RoutedEventHandler(this.Button_Export_Click);
			this.JwDataGrid_Report.SummaryRowDelegate = new Func<ExGridDataCondition, List<IJwDataGridItem>, IJwDataGridItem>(this.SummaryRow);
		}

		/// <summary>
		/// Runs the summary query over the same search indexes as the data rows, so the summary
		/// respects the same date, device, tree selection and grid filters.
		/// </summary>
		private IJwDataGridItem RefreshSummary(ExGridDataCondition condition, List<IJwDataGridItem> items)
		{
			Command comm = this.GetSummaryCommand();
			SearchIndex[] indexs = this.GetSearchIndexs(condition);
			return this._ProvDayDealHelper.CreateSummaryRow(this.JwDataGrid_Report, comm, indexs, BAccountReport.ProvSummaryColumn, BAccountReport.DisplayProvColumn);
		}

		/// <summary>
		/// Uses the same joins as GetCommand but selects the summary columns. The inner join to
		/// Account keeps only rows with a matching account. The left join on account, device, day
		/// and province keeps report rows that have no conversion row.
		/// </summary>
		private Command GetSummaryCommand()
		{
			Command command = Sem.AccountReportProvRegion.Select(BAccountReport.ProvSummaryColumn.Values.ToArray<SqlColumn>());
			command.InnerJoin(Sem.Account, new ColumnPair[]
			{
				new ColumnPair(Sem.AccountReportProvRegion.AccountId, Sem.Account.AccountId)
			});
			command.LeftJoin(Sem.AccountReportConvertProvRegion, new ColumnPair[]
			{
				new ColumnPair(Sem.AccountReportProvRegion.AccountId, Sem.AccountReportConvertProvRegion.AccountId),
				new ColumnPair(Sem.AccountReportProvRegion.Device, Sem.AccountReportConvertProvRegion.Device),
				new ColumnPair(Sem.AccountReportProvRegion.Day, Sem.AccountReportConvertProvRegion.Day),
				new ColumnPair(Sem.AccountReportProvRegion.Prov, Sem.AccountReportConvertProvRegion.Prov)
			});
			return command;
		}

		/// <summary>
		/// Public entry point for the host: it stores the arguments, and the grid refresh then
		/// reads them back through GetSearchIndexs. A negative _device drops the device condition
		/// entirely.
		/// </summary>
		public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
		{
			this._sdate = _sdate;
			this._edate = _edate;
			this._device = _device;
			this._selectTreeItems = _selectTreeItems;
			this.JwDataGrid_Report.ToRefreshData();
		}

		/// <summary>
		/// Produces one SearchIndex per selected tree item, with the table index taken from its
		/// platform and account id. Each where clause is the device match (only when _device &gt;=
		/// 0), then the inclusive day range, then the grid's own condition, all joined with And. An
		/// empty tree selection yields an empty array.
		/// </summary>
		private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
		{
			List<SearchIndex> list = new List<SearchIndex>();
			int day = DateTimeHelper.GetDay(this._sdate);
			int day2 = DateTimeHelper.GetDay(this._edate);
			foreach (MLeftTreeFilter mleftTreeFilter in this._selectTreeItems)
			{
				SearchIndex searchIndex = new SearchIndex();
				searchIndex.Index = DBKeyHelper.GetTableIndex(mleftTreeFilter.plat, mleftTreeFilter.accId);
				WhereBuilder whereBuilder = new WhereBuilder();
				if (this._device >= 0)
				{
					whereBuilder.And(Sem.AccountReportProvRegion.Device == this._device);
				}
				whereBuilder.And(Sem.AccountReportProvRegion.Day >= day & Sem.AccountReportProvRegion.Day <= day2);
				whereBuilder.And(condition.Where);
				searchIndex.Where = whereBuilder;
				list.Add(searchIndex);
			}
			// Side effect: the grid's sort is stored on SearchCache, so the following GetIndexs
			// call uses it.
			this.SearchCache.Sort = condition.Sort;
			return list.ToArray();
		}

		private Command GetCommand()
		{
			// Selects every display column, with the same join shape as GetSummaryCommand; the
			// constructor passes this command to SearchCache.
			Command command = Sem.AccountReportProvRegion.Select(BAccountReport.DisplayProvColumn.Values.ToArray<SqlColumn>());
			command.InnerJoin(Sem.Account, new ColumnPair[]
			{
				new ColumnPair(Sem.AccountReportProvRegion.AccountId, Sem.Account.AccountId)
			});
			command.LeftJoin(Sem.AccountReportConvertProvRegion, new ColumnPair[]
			{
				new ColumnPair(Sem.AccountReportProvRegion.AccountId, Sem.AccountReportConvertProvRegion.AccountId),
				new ColumnPair(Sem.AccountReportProvRegion.Device, Sem.AccountReportConvertProvRegion.Device),
				new ColumnPair(Sem.AccountReportProvRegion.Day, Sem.AccountReportConvertProvRegion.Day),
				new ColumnPair(Sem.AccountReportProvRegion.Prov, Sem.AccountReportConvertProvRegion.Prov)
			});
			return command;
		}

		private void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// ExportFormat is applied to each cell as the grid is exported; errors are logged,
				// not shown.
				ExportHelpers.Export(this.JwDataGrid_Report, "地域分布日表", new Func<DataReaderItem, SqlColumn, object>(this.ExportFormat));
			}
			catch (Exception exception)
			{
				LogHelper.Logger.Error("Button_Export_Click", exception);
			}
		}

		/// <summary>
		/// Converts one cell to export text. An empty value becomes "-". A region code becomes the
		/// region name, or null if the code is unknown. Device codes become text and day integers
		/// become yyyy-MM-dd. Rate columns listed in ExportHelpers.DicRateName get a percent sign.
		/// Columns of type (DataType)9 print as a double with up to eight decimals, and anything
		/// else is exported as is.
		/// </summary>
		private object ExportFormat(DataReaderItem dri, SqlColumn column)
		{
			string text = (string)dri[column];
			if (text == null || string.IsNullOrEmpty(text))
			{
				return "-";
			}
			// The lowercased Name is preferred; AsName is used as it stands when Name is null or
			// empty.
			string text2 = column.Name?.ToLower();
			if (string.IsNullOrEmpty(text2))
			{
				text2 = column.AsName;
			}
			if (text2 == "provregion")
			{
				int regionCode = MyConvert.ToInt(text, 0);
				RegionItem region = RegionManager.GetRegion((EPlatform)10, new int?(regionCode));
				if (region != null)
				{
					return region.Name;
				}
				return null;
			}
			if (text2 == "pauseexplain")
			{
				return CommonTypeManager.GetPauseDesc(text);
			}
			if (text2 == "devicetype")
			{
				switch ((int)dri[column])
				{
				case 1:
					return "PC";
				case 2:
					return "移动";
				}
				return "全部";
			}
			if (text2 == "day")
			{
				return DateTimeHelper.GetDateTimeByDay((int)dri[column]).ToString("yyyy-MM-dd");
			}
			if (!string.IsNullOrEmpty(column.Name) && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
			{
				return this.FormatRate(text);
			}
			if (column.Column.Type == (DataType)9)
			{
				return ((double)dri[column]).ToString("0.########");
			}
			return text;
		}

		/// <summary>
		/// Unparsable input falls back to 0 and gives "0%". The format drops trailing zeros, so
		/// "12.50" becomes "12.5%".
		/// </summary>
		private string FormatRate(object obj)
		{
			return MyConvert.ToDouble(obj, 0.0).ToString("0.########") + "%";
		}

		/// <summary>
		/// Applies a clicked template by its Border.Tag. A template whose conditions produce no
		/// where terms is ignored and the grid is left as it is. Otherwise the filter goes under
		/// the key "advSearchWhere", the same key AdvSearchSaved uses.
		/// </summary>
		private void JwComboBoxSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
		{
			MAdvSearchTemplateItem madvSearchTemplateItem = null;
			Border border = sender as Border;
			if (border != null)
			{
				madvSearchTemplateItem = (border.Tag as MAdvSearchTemplateItem);
			}
			if (madvSearchTemplateItem == null)
			{
				return;
			}
			WhereBuilder advSearchWhere = this.GetAdvSearchWhere(madvSearchTemplateItem.Conditions);
			if (advSearchWhere.WhereCount <= 0)
			{
				return;
			}
			this.JwDataGrid_Report.SetFilterCustomWhere("advSearchWhere", madvSearchTemplateItem.TemplateName, advSearchWhere);
			this.JwDataGrid_Report.ToRefreshData();
		}

		/// <summary>
		/// ANDs together the where clause of each condition, skipping those with no terms. A null
		/// or empty list returns an empty builder whose WhereCount is 0.
		/// </summary>
		public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			if (conditions == null || conditions.Count <= 0)
			{
				return whereBuilder;
			}
			foreach (MAdvSearchColumnCondition madvSearchColumnCondition in conditions)
			{
				WhereBuilder whereBuilder2 = AdvSearchManager.FilterValue(madvSearchColumnCondition.Column, madvSearchColumnCondition.Filter);
				if (whereBuilder2.WhereCount > 0)
				{
					whereBuilder.And(whereBuilder2);
				}
			}
			return whereBuilder;
		}

		/// <summary>
		/// Opens the advanced-search dialog preloaded with the template from the button's Tag;
		/// saving calls AdvSearchSaved.
		/// </summary>
		private void btnComboxSearchEdit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				MAdvSearchTemplateItem mAdvSearchTemplateItem = (sender as Button)?.Tag as MAdvSearchTemplateItem;
				if (mAdvSearchTemplateItem == null)
				{
					return;
				}
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(this.WindowUnique, RegionReport_AccountProvDay.dicSearchColumn, new Action<MAdvSearchTemplateItem>(this.AdvSearchSaved), mAdvSearchTemplateItem);
				ShellWindow.PopupShowDialog("高级筛选设置", moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception exception)
			{
				LogHelper.Logger.Error(this.WindowUnique + "btnComboxSearchEdit_Click", exception);
			}
		}

		/// <summary>
		/// After confirmation, reloads the stored templates and removes the entry with the same
		/// UUID, matching by UUID rather than by reference. It then saves the list, even when no
		/// entry matched, and reloads the combo.
		/// </summary>
		private void btnComboxSearchDelete_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				MAdvSearchTemplateItem mAdvSearchTemplateItem = (sender as Button)?.Tag as MAdvSearchTemplateItem;
				if (mAdvSearchTemplateItem == null)
				{
					return;
				}
				if (JwMessageBox.Show("确认要删除 " + mAdvSearchTemplateItem.TemplateName + " 吗？", "确认", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(this.WindowUnique, User.UserId, Sem.DataBase);
					MAdvSearchTemplateItem item = null;
					foreach (MAdvSearchTemplateItem madvSearchTemplateItem in searchTemplates)
					{
						if (mAdvSearchTemplateItem.UUID == madvSearchTemplateItem.UUID)
						{
							item = madvSearchTemplateItem;
							break;
						}
					}
					if (item != null)
					{
						searchTemplates.Remove(item);
					}
					AdvSearchManager.SaveTemplates(this.WindowUnique, User.UserId, searchTemplates);
					this.LoadSearchTemplates();
				}
			}
			catch (Exception exception)
			{
				LogHelper.Logger.Error(this.WindowUnique + "btnComboxSearchDelete_Click", exception);
			}
		}

		/// <summary>
		/// Same dialog as edit, but with no template, so it starts empty.
		/// </summary>
		private void btnComboxSearchAdd_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(this.WindowUnique, RegionReport_AccountProvDay.dicSearchColumn, new Action<MAdvSearchTemplateItem>(this.AdvSearchSaved), null);
				ShellWindow.PopupShowDialog("高级筛选设置", moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception exception)
			{
				LogHelper.Logger.Error(this.WindowUnique + "btnComboxSearchAdd_Click", exception);
			}
		}

		/// <summary>
		/// Reloads the combo, then applies the saved template straight away. Unlike the item-click
		/// handler, it does so even when the conditions produce no where terms.
		/// </summary>
		private void AdvSearchSaved(MAdvSearchTemplateItem item)
		{
			this.LoadSearchTemplates();
			if (item == null)
			{
				return;
			}
			WhereBuilder advSearchWhere = this.GetAdvSearchWhere(item.Conditions);
			this.JwDataGrid_Report.SetFilterCustomWhere("advSearchWhere", item.TemplateName, advSearchWhere);
			this.JwDataGrid_Report.ToRefreshData();
		}

		/// <summary>
		/// Template loading is handed to ThreadHelper.Pool, so the combo fills later than this call
		/// returns.
		/// </summary>
		private void LoadSearchTemplates()
		{
			ThreadHelper.Pool(new Action(this.LoadSearchTemplatesPool), "");
		}

		/// <summary>
		/// Reads templates for this window and user, then passes the ItemsSource assignment to
		/// InvokeHelper.BeginInvoke rather than setting it directly here.
		/// </summary>
		private void LoadSearchTemplatesPool()
		{
			MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.WindowUnique, User.UserId, Sem.DataBase);
			InvokeHelper.BeginInvoke(delegate
			{
				this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
			}, null, true, DispatcherPriority.Normal);
		}

		private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
		{
			return this.GetSearchIndexs(condition);
		}

		/// <summary>
		/// Fetches AccountProvDayItem rows through SearchCache for the indexes built from the
		/// stored date range, device and tree selection.
		/// </summary>
		private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
		{
			IJwDataGridItem[] items = this.SearchCache.GetIndexs<AccountProvDayItem>(this.GetSearchIndexs(condition));
			return items;
		}

		private IJwDataGridItem SummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
		{
			return this.RefreshSummary(condition, items);
		}

		/// <summary>
		/// Starts empty, so the grid builds no search indexes until RefreshData supplies a
		/// selection.
		/// </summary>
		private List<MLeftTreeFilter> _selectTreeItems = new List<MLeftTreeFilter>();

		/// <summary>
		/// Assigned once in the constructor and shared by LoadData, GetSearchIndexs and the grid
		/// column setup.
		/// </summary>
		private SearchCache SearchCache;

		/// <summary>
		/// Prefix for template storage, pool keys and the grid's SearchUnique, so the templates and
		/// keys of this report stay separate from those of other windows.
		/// </summary>
		private readonly string WindowUnique = "RegionReport_AccountProvDay";

		/// <summary>
		/// Static, so every instance shares one list, and each instance's IniSearchColumn replaces
		/// it for all of them.
		/// </summary>
		private static List<MSearchColumnType> dicSearchColumn = new List<MSearchColumnType>();

		/// <summary>
		/// Passed to ColumnConfigHelper.GetColumnConfig to pick which saved column settings this
		/// report uses.
		/// </summary>
		private static readonly List<ColumnConfigEnum> ColumnConfigSortEnum = new List<ColumnConfigEnum>
		{
			(ColumnConfigEnum)0,
			(ColumnConfigEnum)9,
			(ColumnConfigEnum)10,
			(ColumnConfigEnum)12,
			(ColumnConfigEnum)11
		};

		private Bll.EditorHelper _ProvDayDealHelper = new Bll.EditorHelper();

		/// <summary>
		/// Set when the control is constructed: seven days back through one day back, until
		/// RefreshData overrides it.
		/// </summary>
		private DateTime _sdate = DateTime.Now.AddDays(-7.0);

		private DateTime _edate = DateTime.Now.AddDays(-1.0);

		/// <summary>
		/// Defaults to 0, which passes the &gt;= 0 check, so a Device == 0 condition applies until
		/// RefreshData sets another value.
		/// </summary>
		private int _device;
	}
}
