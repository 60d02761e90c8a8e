/*
 * Shows the accounts chosen in the side tree in a data grid, and runs batch edits, CSV export and
 * saved advanced searches on them. Grid columns come from the column configuration matched against
 * BAccount.DisplayColumn, and each filter is turned into a WhereBuilder clause. Rows come from a
 * SearchCache built on GetCommand, queried once per selected tree account. Each batch edit opens a
 * popup whose submit handler gives DAccount.BatchOption one Progress job per selected account. The
 * constructor must create _SearchCache before ReInitColumns. The static _ColumnTypeList is shared
 * by every instance.
 */
using EPlatform = Prilarix.Common.EPlatform;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.Target.Control;
using Prilarix.Editor.SogouSEM.Client.Converter;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using QuaveNor.Ellanix.V4;
using ModuleAdvSearch = Prilarix.Editor.VelsalixSEM.Client.Controls.ModuleAdvSearch;
using AccountEdit = QuaveNor.Model.AccountEdit;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
	/// <summary>
	/// AccountControl.xaml 的交互逻辑
	/// </summary>
	public partial class AccountControl : MainControlContent
	{
		/// <summary>
		/// Column configuration entries requested from ColumnConfigHelper; static, so all instances
		/// ask for the same set.
		/// </summary>
		private readonly static List<ColumnConfigEnum> _ColNames = new List<ColumnConfigEnum>
		{
			ColumnConfigEnum.SogouAccount_AccountNmae,
			ColumnConfigEnum.SogouAccount_AccountDesc,
			ColumnConfigEnum.SogouAccount_Budget
		};
		/// <summary>
		/// Key under which advanced-search templates are stored and loaded. It is also the base of
		/// the grid's SearchUnique and the prefix of advanced-search log messages.
		/// </summary>
		private string _Template = "AdvSearch_SogouSEM_Account";
		/// <summary>
		/// Gets one entry for each built column whose GetColumn_Type produced a search type.
		/// AccountName produces none, so it never shows up in advanced search.
		/// </summary>
		private static List<MSearchColumnType> _ColumnTypeList = new List<MSearchColumnType>();
		/// <summary>
		/// Created in the constructor from GetCommand before ReInitColumns runs; column setup,
		/// LoadData and the selected-row helpers all read it.
		/// </summary>
		private SearchCache _SearchCache = null;
		/// <summary>
		/// The last condition the grid handed to GetSearchIndex. GetExSelectedModel reuses it to
		/// rebuild the indexes, so it is null until the grid has loaded once.
		/// </summary>
		private ExGridDataCondition _ExCondition = null;
		/// <summary>
		/// Account ids from the last SetLeftTree call that reached the reports. Null makes the next
		/// call reload without the unchanged-selection check.
		/// </summary>
		private List<long> _Exps;
		/// <summary>
		/// Report date range stored together with _Exps, so it is never null while _Exps is set;
		/// the next SetLeftTree compares against it.
		/// </summary>
		private SDK.Ellanix.V4.Report.MReportConfig _RecordReportConfig;

		/// <summary>
		/// Lowercased names of four statistics columns; GetColumn_Type gives their advanced-search
		/// type the "Percent" format.
		/// </summary>
		private static List<string> _PercentColumnNames = new List<string>
		{
            Sem.AccountReportConvertStatis.CTR.Name.ToLower(),
            Sem.AccountReportConvertStatis.ITR.Name.ToLower(),
            Sem.AccountReportConvertStatis.CAR.Name.ToLower(),
            Sem.AccountReportConvertStatis.WSR.Name.ToLower()
		};

		#region 初始化
		/// <summary>
		/// Builds the grid for the first time: columns from GetAllColumns, default sort, the shared
		/// SearchCache and the fixed-column count. It then queues OnStartStatistics on the thread
		/// pool.
		/// </summary>
		private void ReInitColumns()
		{
			try
			{
				int freCols;                                            //获取所有列
				List<ExGridDataColumn> listColumns = GetAllColumns(out freCols);
				// The default order is AccountId descending, so higher ids are listed first.
				ExGridDataSort sort = new ExGridDataSort(Sem.Account.AccountId, System.ComponentModel.ListSortDirection.Descending);
				this.JwDataGrid_Account.InitDataGrid(this._SearchCache, listColumns, sort, freCols, 120, 50, 800);
				//加载统计数据
				ThreadPoolHelper.Work(OnStartStatistics, this._Template);
			}
			catch (Exception ex)
			{
				// Errors are logged, not thrown, so the constructor still finishes when the grid
				// setup fails.
				LogHelper.Log.Error("初始化账户列表出错", ex);
			}
		}
		/// <summary>
		/// Returns grid columns in configuration order, keeping only entries whose lowercased name
		/// is a key of BAccount.DisplayColumn. It also refills the shared search-type list. On an
		/// exception it returns the empty list and freCols stays 0.
		/// </summary>
		private List<ExGridDataColumn> GetAllColumns(out int freCols)
		{
			List<ExGridDataColumn> listColumns = new List<ExGridDataColumn>();
			freCols = 0;
			try
			{
				int freeCols0 = 0;                                                                       //获取所有列
				List<ExColumnConfigModel> lcol = ColumnConfigHelper.GetColumnConfig(_ColNames, out freeCols0);
				List<ExGridDataColumn> listCols = new List<ExGridDataColumn>();
				AccountControl._ColumnTypeList.Clear();

				// Counting starts at 1, so two fixed configuration entries give freCols = 3.
				int freeCols = 1;
				foreach (ExColumnConfigModel item in lcol)
				{
					// A configuration entry with no matching display column is dropped entirely,
					// so it neither shows nor counts as fixed.
					if (BAccount.DisplayColumn.ContainsKey(item.ColumnName.ToLower()))
					{
						SqlColumn column;
						bool isExist = BAccount.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out column);

						ExGridDataColumn col;                                                               //配置列的视图，筛选方式
						MSearchColumnType type;
						// Either out value can come back null, for example for regiontype when no
						// filter items are available, or after a caught exception.
						this.GetColumn_Type(column, out col, out type);

						if (type != null)
						{
							// The static list is cleared at the start of each call and refilled
							// here. The list is shared by all instances and feeds the
							// advanced-search dialog.
							AccountControl._ColumnTypeList.Add(type);
						}

						if (col != null)
						{
							listCols.Add(col);
						}

						if (item.IsFixed == true)
						{
							freeCols += 1;
						}
					}
				}
				freCols = freeCols;
				listColumns = listCols;
				return listColumns;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取账户列出错", ex);
				return listColumns;
			}
		}

		/// <summary>
		/// Rebuilds the columns through GetAllColumns, which also refills the shared search-type
		/// list. It resets them on the existing grid and reloads the rows. Unlike ReInitColumns it
		/// passes no sort and queues no statistics work.
		/// </summary>
		internal void ReAdjustColumns()
		{
			try
			{
				int freCols;                                            //获取所有列
				List<ExGridDataColumn> listColumns = GetAllColumns(out freCols);
				this.JwDataGrid_Account.ResetColumn(this._SearchCache, listColumns, null, freCols);
				this.JwDataGrid_Account.ToRefreshData();
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("重置账户列出错", ex);
			}
		}

		/// <summary>
		/// Chooses the grid column (view, converter, filter) and the advanced-search type for one
		/// SqlColumn. Both outs start as null, and any branch or exception can leave them that way.
		/// </summary>
		private void GetColumn_Type(SqlColumn column, out ExGridDataColumn col, out MSearchColumnType type)
		{
			col = null;
			type = null;
			try {
				// The match on the name is case-sensitive, while the DisplayColumn lookup used
				// lowercase. A name that differs only in case falls to the default branch.
				switch (column.Name)
				{
					case "AccountName":
						// AccountName gets a platform converter and no search type, so it can be
						// shown and filtered in the grid but not searched in advanced search.
						col = new ExGridDataColumn(column, false, true, null, new PlatformConverter());
						break;
					case "pcprice":
						// pcprice filters go through CustomFilterHandler, which compares the
						// values as doubles.
						col = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, null, CustomFilterHandler));
						type = new MSearchColumnType(column, FilterEnum.Money);
						break;
					case "Budget":
						col = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Money), null, null, null, null, ExTemplateType.Money);
						type = new MSearchColumnType(column, FilterEnum.Long, null);
						break;
					case "PreBalance":
						col = new ExGridDataColumn(column, true, true, new ExGridDataFilter(JwDataGridFilterType.Money));
						type = new MSearchColumnType(column, FilterEnum.Long, null);
						break;
					case "ExcludeIp":
						col = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Money));
						type = new MSearchColumnType(column, FilterEnum.Long, null, "", "", true);
						break;
					case "regiontype":
						// If the enum filter items cannot be loaded, the method returns with both
						// outs null, so regiontype is left out of the grid and of advanced search.
						List<MEnumFilterItem> items = CommonFilterHelper.GetFilter(EMaterialType.Account);
						if (items == null)
						{
							LogHelper.Log.Error("获取密码类型失败！");
							return;
						}

						DataTemplate _tempalte = null;
						InvokeHelper.Invoke(() =>
						{
							// The resource must be a DataGridTemplateColumn; its CellTemplate is
							// reused as the cell template of the new column.
							_tempalte = (this.Resources["DataTemplate_RegionType"] as DataGridTemplateColumn).CellTemplate;
						});

						col = new ExGridDataColumn(column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, this.EnumFilterHandler));
						type = new MSearchColumnType(column, FilterEnum.Enum, items, "", "", true);
						break;
					default:
						// Suffixes add a mode to the title. For example, a column named "cost_2"
						// titled "Cost" becomes "Cost (OCPM)"; names without _1, _2 or _3 keep
						// their title.
						string title = column.Title;
						if (column.Name.EndsWith("_1"))
						{
							title += " (OCPC)";
						}
						else if (column.Name.EndsWith("_2"))
						{
							title += " (OCPM)";
						}
						else if (column.Name.EndsWith("_3"))
						{
							title += " (OCPS)";
						}
						string _Format = "";
						if (AccountControl._PercentColumnNames.Contains(column.Name.ToLower()))
						{
							_Format = "Percent";
						}
						// Unlike pcprice, no filter handler is passed for these custom-filter
						// columns.
						col = new ExGridDataColumn(column, title, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom));
						type = new MSearchColumnType(column, FilterEnum.Money, null, title, _Format, true);
						break;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("配置账户列出错", ex);
			}
		}

		/// <summary>
		/// Turns one grid filter item into a numeric clause on the column. Between excludes both
		/// ends. MoreEqual is a strict &gt; and also matches 0; LessMore is &gt;= and also matches
		/// 0. Less and LessEqual exclude 0. For example, MoreEqual 5 gives column &gt; 5 OR column
		/// = 0. Any other sign returns an empty builder.
		/// </summary>
		private WhereBuilder CustomFilterHandler(SqlColumn col, MSearchFilter filter)
		{

			WhereBuilder rwhere = new WhereBuilder();
			try
			{
				Column column = col.Column;
				MSearchFilterItem item = filter.FilterItem;
				switch (item.FilterSign)
				{
					case EFilterSign.Equal:
						rwhere.And(column == MyConvert.ToDouble(item.ValueList[0]));
						break;
					case EFilterSign.NotEqual:
						rwhere.And(column != MyConvert.ToDouble(item.ValueList[0]));
						break;
					case EFilterSign.Between:
						// Between reads ValueList[1]; if it is missing, the exception is caught
						// and the builder comes back empty.
						rwhere.And(column > MyConvert.ToDouble(item.ValueList[0]) & column < MyConvert.ToDouble(item.ValueList[1]));
						break;
					case EFilterSign.MoreEqual:
						rwhere.And(column > MyConvert.ToDouble(item.ValueList[0]) | column == 0);
						break;
					case EFilterSign.LessMore:
						rwhere.And(column >= MyConvert.ToDouble(item.ValueList[0]) | column == 0);
						break;
					case EFilterSign.Less:
						rwhere.And(column < MyConvert.ToDouble(item.ValueList[0]) & column != 0);
						break;
					case EFilterSign.LessEqual:
						rwhere.And(column <= MyConvert.ToDouble(item.ValueList[0]) & column != 0);
						break;
				}
				return rwhere;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("账户筛选条件出错", ex);
				return rwhere;
			}
		}

		/// <summary>
		/// 枚举列的筛选条件
		/// </summary>
		private WhereBuilder EnumFilterHandler(SqlColumn col, MSearchFilter filter)
		{
			// Builds an IN or NOT IN clause for an enum column from the selected filter entries.
			WhereBuilder rwhere = new WhereBuilder();
			try
			{
				MSearchFilterItem item = filter.FilterItem;
				List<long> codes = new List<long>();
				// Each entry's display text is first mapped to codes with
				// CommonFilterHelper.GetCode. Only when that returns null is the entry's value
				// used as an int code. A TextList shorter than ValueList throws, and the builder
				// comes back empty.
				for (int i = 0; i < item.ValueList.Count; i++)
				{
					string text = item.TextList[i];
					List<long> found = CommonFilterHelper.GetCode(EMaterialType.Account, text);
					if (found != null)
					{
						codes.AddRange(found);
					}
					else
					{
						codes.Add(MyConvert.ToInt(item.ValueList[i]));
					}
				}
				// An empty code list is replaced by the single code 999999, so the clause always
				// has at least one value.
				if (codes.Count <= 0)
				{
					codes = new List<long> { 999999 };
				}

				// Equal, Contain and Include give column IN (codes); NotContain, Exclude and
				// NotEqual give NOT IN. Any other sign adds nothing.
				switch (item.FilterSign)
				{
					case EFilterSign.Equal:
					case EFilterSign.Contain:
					case EFilterSign.Include:
						List<Value> inValues = new List<Value>();
						foreach (long code in codes)
						{
							inValues.Add(new Value(code));
						}
						rwhere.And(col.Column == inValues.ToArray());
						break;
					case EFilterSign.NotContain:
					case EFilterSign.Exclude:
					case EFilterSign.NotEqual:
						List<Value> outValues = new List<Value>();
						foreach (long code in codes)
						{
							outValues.Add(new Value(code));
						}
						rwhere.And(col.Column != outValues.ToArray());
						break;
				}
				return rwhere;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("账户枚举筛选出错", ex);
				return rwhere;
			}
		}
		#endregion

		#region 统计获取数据
		private void OnStartStatistics()
		{
		}
		#endregion

		public AccountControl()
		{
			// InitializeComponent must run first so the named controls exist before _IniHandler
			// wires their events.
			this.InitializeComponent();
			this._IniHandler();

			// The cache is built from GetCommand before ReInitColumns, because InitDataGrid
			// receives it.
			this._SearchCache = new SearchCache(this.GetCommand());
			this.ReInitColumns();
		}
		/// <summary>
		/// 响应事件初始化到对应属性
		/// </summary>
		private void _IniHandler()
		{
			//事件响应
            this.Button_BudgetSet.Click += this.BatchEdit_BudgetSet;
            this.Button_IPExcludeSet.Click += this.IPEx_Set;
			this.Button_Export.Click += this.Button_Export_Click;
			this.Button_DescSet.Click += this.Desc_Set;
			this.Button_Region.Click += this.Region_Set;

			//数据填充方法
			this.JwDataGrid_Account.LoadData += LoadData;
			// Assigned, not added, so this is the only index provider the grid uses.
			this.JwDataGrid_Account.GetSearchIndex = GetSearchIndex;

			//标准跟踪
			this.JwDataGrid_Account.SearchWatermark = "请输入账户名称";
			this.JwDataGrid_Account.SearchUnique = this._Template + 156.ToString();
			this.JwDataGrid_Account.TrackingFilterEvent += OnTrackingFilterChanged;
			this.JwDataGrid_Account.TrackingSortChangedEvent += OnTrackingSortChanged;
			this.JwDataGrid_Account.TrackingTextSearchEvent += OnTrackingTextSearched;

			this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
			this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
			this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += this.Template_Search;
			this.JwComboBoxSearch_AdvSearch.ButtonAddClick += this.Button_Add_Click;
			this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += this.Button_Delete_Click;
			this.JwComboBoxSearch_AdvSearch.ButtonEditClick += this.Button_Edit_Click;
			// Starts loading the saved templates into the combo box on a pool thread; the
			// constructor does not wait for it.
			this.IniAdvSearch();
		}
		/// <summary>
		/// 初始化控件，上级控件切换重新绑定
		/// </summary>
		public override void RefreshData()
		{
			this.JwDataGrid_Account.ToRefreshData();
		}


		#region 查询表达入口
		/// <summary>
		/// 获取命令入口
		/// </summary>
		/// <returns></returns>
		private Command GetCommand()
		{
			// Selects every display column. Left joins keep accounts that have no statistics or
			// extension row; their joined columns come back empty.
			Command command = Sem.Account.Select(BAccount.DisplayColumn.Values.ToArray());
			command.LeftJoin(Sem.Account, Sem.AccountReportConvertStatis, new ColumnPair(Sem.Account.AccountId, Sem.AccountReportConvertStatis.AccountId));
			command.LeftJoin(Sem.Account, Sem.AccountExtend, new ColumnPair(Sem.Account.AccountId, Sem.AccountExtend.AccountId));
			return command;
		}
		private AccountItem[] LoadData(ExGridDataCondition condition)
		{
			// Indexes and where clause come from GetSearchIndex, so the cache is queried once for
			// each selected tree account.
			SearchIndex[] sindexs = GetSearchIndex(condition);
			AccountItem[] items = this._SearchCache.GetIndexs<AccountItem>(sindexs);
			return items;
		}
		/// <summary>
		/// 获取查询语句信息
		/// </summary>
		/// <returns></returns>
		private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
		{
			try
			{
				// Saved so GetExSelectedModel can later rebuild the same indexes outside a grid
				// load.
				this._ExCondition = condition;
				List<SearchIndex> indexs = new List<SearchIndex>();
				// One index per selected tree account, all sharing the grid's where clause. With
				// no tree selection the array is empty and no rows load.
				foreach (var item in this.SelectTreeItems)
				{
					SearchIndex index = new SearchIndex();
					index.Index = DBKeyHelper.GetTableIndex(item.accId);
					index.Where = condition.Where;
					indexs.Add(index);

					// Called for each index before the query is returned.
					DBKeyHelper.ReportStatis(Sem.AccountReportConvertStatis, index.Index);
				}

				// Sort is stored on the shared cache rather than on each index.
				this._SearchCache.Sort = condition.Sort;
				return indexs.ToArray();
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("DataGrid加载数据 获取条件时出错", ex);
				// Null is returned on error; GetExSelectedModel calls ToList on this result.
				return null;
			}
		}
		#endregion

		#region 报表相关
		/// <summary>
		/// 报表左侧栏表达式
		/// </summary>
		/// <param name="accIds"></param>
		internal void SetLeftTree(List<long> accIds)
		{
			try
			{
				// A null list returns before any state changes, so the reports keep their previous
				// accounts.
				if (accIds == null)
					return;

                // Without a stored report setting, a fallback range is used whose startDate is one
                // day back and whose endDate is seven days back.
                var config = AppConfig.Method.GetReportSetEvent();
                if (config == null)
                    config = new SDK.Ellanix.V4.Report.MReportConfig
                    {
                        startDate = DateTime.Now.AddDays(-1),
                        endDate = DateTime.Now.AddDays(-7)
                    };


                //数量相同 并且时间范围相同 直接返回
                if (this._Exps != null && accIds.Count == this._Exps.Count)
                {
                    // The reload is skipped only when all of these hold: the count matches the
                    // last list, neither date is today, every previous id is still present, and
                    // both dates print the same as the recorded ones. For example, [1,2] followed
                    // by [2,1] with an unchanged past range returns here. Any range that touches
                    // today always reloads.
                    if (config.endDate.ToString("yyyy-MM-dd") != DateTime.Now.ToString("yyyy-MM-dd"))
                    {
                        if (config.startDate.ToString("yyyy-MM-dd") != DateTime.Now.ToString("yyyy-MM-dd"))
                        {
                            var exp = this._Exps.Except(accIds).ToList();
                            if (exp == null || exp.Count == 0)
                            {
                                if (config.startDate.ToString().Equals(this._RecordReportConfig.startDate.ToString()))
                                {
                                    if (config.endDate.ToString().Equals(this._RecordReportConfig.endDate.ToString()))
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // Selection and range are recorded before the reports load, so the next call
                // compares against this call.
                this._Exps = accIds;
                this._RecordReportConfig = config;

                foreach (var item in accIds)
                {
                    // Reports statistics for each account's table index, as GetSearchIndex does
                    // for grid loads.
                    DBKeyHelper.ReportStatis(Sem.AccountReportConvertStatis, DBKeyHelper.GetTableIndex(item));
                }

                // All seven report tabs get the same account list.
                this.MyTotalReport.SetDataSource(accIds);
                this.MyClickReport.SetDataSource(accIds);
                this.MyConvReport.SetDataSource(accIds);
                this.MyCostReport.SetDataSource(accIds);
                this.MyCustomReport.SetDataSource(accIds);
                this.MyKeywordReport.SetDataSource(accIds);
                this.MyAccountDayReport.SetDataSource(accIds);

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("设置报表账户出错", ex);
            }
        }
        /// <summary>
        /// After a report download (MainControl): the report tabs and the grid read the accounts'
        /// statistics again. SetLeftTree skips an unchanged selection, so its record is cleared first.
        /// </summary>
        internal void RefreshAccountReportByAccIDS(List<long> accIds)
        {
            // An already shown selection takes priority over the argument; accIds is used only
            // before the first SetLeftTree.
            List<long> shown = this._Exps ?? accIds;
            this._Exps = null;
            SetLeftTree(shown);
            // Reloads the grid as well, so its statistics columns match the refreshed reports.
            RefreshData();
        }
        /// <summary>
        /// 账户后的批量编辑的参数键
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, List<long>> GetPlatACCount(List<SearchKey> keys)
        {
            // Groups the selected keys' DBIndex ids by platform number, skipping null keys and
            // keys without DBIndex. For example, (plat 2, id 5) and (plat 2, id 7) give {2: [5,
            // 7]}.
            Dictionary<int, List<long>> builder = new Dictionary<int, List<long>>();
            if (keys == null || keys.Count <= 0)
            {
                return builder;
            }
            foreach (SearchKey key in keys)
            {
                if (key != null && key.DBIndex != null)
                {
                    int plat = MyConvert.ToInt(key.DBIndex.Plat);
                    if (!builder.ContainsKey(plat))
                    {
                        builder[plat] = new List<long>();
                    }
                    builder[plat].Add(key.DBIndex.ID);
                }
            }
            return builder;
        }
		#endregion

		#region 账户后部的批量操作入口
		/// <summary>
		/// 获取右侧表格的选中信息
		/// </summary>
		/// <returns></returns>
		private List<SelectedIndex<long>> GetSelectedList()
		{
			// Returns one entry for each tree account that is known in AppConfig.AccountList and
			// whose id is among the grid's selected keys on the same platform. A tree account not
			// selected in the grid is left out.
			List<SelectedIndex<long>> GetSelected = new List<SelectedIndex<long>>();
			try
			{
				List<SearchKey> keys = this.JwDataGrid_Account.GetSelectedKeys();
				// An empty grid selection returns an empty list, so the batch jobs have nothing to
				// run.
				if (keys.Count <= 0)
				{
					return GetSelected;
				}
				var dic = GetPlatACCount(keys);
				foreach (var _left in this.SelectTreeItems)
				{
					int plat = _left.plat;
					long _accId = _left.accId;

					// Accounts are matched by comparing Aid with the account id as a string.
					var model = AppConfig.AccountList.Find(e => e.Aid.Equals(_accId.ToString()));

					if (model != null && dic.ContainsKey(plat) && dic[plat].Contains(_accId))
					{
						// The entry carries AInnerId as its innerId, which the description patch
						// uses instead of the account id.
						GetSelected.Add(new SelectedIndex<long>(plat, _accId, new List<long> { _accId }, model.AInnerId));
					}
				}
				return GetSelected;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取选中账户出错", ex);
			}
			return GetSelected;
		}

		/// <summary>
		/// 仅选中一个账户时返回该账户
		/// </summary>
		private AccountItem GetCurrentSelect()
		{
			List<SearchKey> keys = this.JwDataGrid_Account.GetSelectedKeys();
			if (keys == null || keys.Count != 1)
			{
				return null;
			}
			// Null when the single selected key is not an AccountItem.
			return keys[0] as AccountItem;
		}

		/// <summary>
		/// 获取选中或排除选中的账户信息
		/// </summary>
		private GetExSelectedModel GetExSelectedModel()
		{
			GetExSelectedModel model = new GetExSelectedModel();
			model.GetDic = new Dictionary<long, List<long>>();
			try
			{
				List<SearchKey> keys = new List<SearchKey>();
				// In select-all mode on a grid that has at least MaxDisplay rows, the keys the
				// user left unselected are collected instead of the selected ones.
				if (this.JwDataGrid_Account.TotalCount >= this.JwDataGrid_Account.MaxDisplay && this.JwDataGrid_Account.IsSelectedAll != false)
				{
					model.IsExceptSelected = true;
					keys = this.JwDataGrid_Account.GetExceptSelectedKeys();
				}
				else
				{
					model.IsAcccountSelected = true;
					model.IsExceptSelected = false;
					keys = this.JwDataGrid_Account.GetSelectedKeys();
				}
				// Rebuilds the indexes from the last grid condition. If they come back null,
				// ToList throws and the model is returned partly filled.
				model.mIndexs = this.GetSearchIndex(this._ExCondition).ToList();

				if (keys != null && keys.Count > 0)
				{
					model.GetDic = this.GetPlatDic(keys);
				}
				model.GetSelected = new List<SelectedIndex<long>>();
				foreach (long plat in model.GetDic.Keys)
				{
					// Each platform group becomes one SelectedIndex holding all ids of that
					// platform.
					model.GetSelected.Add(new SelectedIndex<long>(2, plat, model.GetDic[plat], 0));
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取选中模型出错", ex);
			}
			return model;
		}

		/// <summary>
		/// 按平台分组选中的主键
		/// </summary>
		private Dictionary<long, List<long>> GetPlatDic(List<SearchKey> keys)
		{
			// Same grouping as GetPlatACCount but keyed by long platform; null or empty keys give
			// an empty dictionary.
			Dictionary<long, List<long>> builder = new Dictionary<long, List<long>>();
			if (keys == null || keys.Count <= 0)
			{
				return builder;
			}
			foreach (SearchKey key in keys)
			{
				if (key != null && key.DBIndex != null)
				{
					long plat = MyConvert.ToLong(key.DBIndex.Plat);
					if (!builder.ContainsKey(plat))
					{
						builder[plat] = new List<long>();
					}
					builder[plat].Add(key.DBIndex.ID);
				}
			}
			return builder;
		}

		/// <summary>
		/// 记录失败的修改结果
		/// </summary>
		private static void WriteFailLog(Prilarix.Common.Progress sp, SelectedIndex<long> item, QuaveNor.Return ret)
		{
			// Only failed results are logged. The message is the first failure's message, falling
			// back to ret.Message when that is null or empty.
			if (ret.Status != EStatus.Success)
			{
				string msg = ret.Message;
				if (ret.Fails != null && ret.Fails.Length != 0)
				{
					msg = ret.Fails[0]?.Message;
				}
				if (string.IsNullOrEmpty(msg))
				{
					msg = ret.Message;
				}
				// Log row: platform data, the account id twice, the status code and the message.
				sp.WriteLog(new string[] { EPlatform.Sougou.GetAttachBinderData(), item.accId.ToString(), item.accId.ToString(), ret.Code.ToString(), msg });
			}
		}

		#region 地区设置
		/// <summary>
		/// 地区定向设置
		/// </summary>
		private void Region_Set(object sender, RoutedEventArgs e)
		{
			try
			{
				if (this.JwDataGrid_Account.SelectedCount <= 0)
				{
					DialogHelper.ShowMessageBox("请选择要操作的账户！", "提示", false);
					return;
				}
				// With exactly one selected account, the dialog is prefilled from that account's
				// cached regions; otherwise it gets the list delegate for multiple accounts.
				AccountItem item = this.GetCurrentSelect();
				Region uc = new Region(this.GetExSelectedModel(), null);
				uc.JwCheckBox_Account.Visibility = Visibility.Collapsed;
				if (item != null)
				{
					var regions = CacheManage.GetRegions(item.accountid);
					// The region type is 2 unless the cached list is empty or starts with
					// 10009999, in which case it is 1.
					regions.rtype = 2;
					if (regions.regions == null || regions.regions.Length == 0 || regions.regions[0] == 10009999)
					{
						regions.rtype = 1;
					}
					uc.SetValue(regions);
				}
				else
				{
					uc.SetMuiltyValue(this.GetSelectedList, false);
				}

				uc.ClickSubmit += ModuleRegion_ClickSubmit;
				// After a confirmed dialog, a null result tells the user nothing was changed.
				if (ShellWindow.PopupShowDialog("行业设置", uc, Window.GetWindow(this)))
				{
					if (uc.Result.Data == null)
					{
						DialogHelper.ShowMessageBox("未操作任何数据", "提示", false);
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("地区设置出错", ex);
			}
		}
		/// <summary>
		/// 区域标定 保存事件
		/// </summary>
		/// <param name="btn"></param>
		/// <param name="uc"></param>
		/// <returns></returns>
		private IResult ModuleRegion_ClickSubmit(UserControlPopup.ButtonType btn, UserControlPopup uc)
		{
			Region module = (Region)uc;
			var region = module.Result.Data;

			// BatchOption receives GetSelectedList and builds one Progress job per selected
			// account. Each job edits the region type and targets, records tracking and logs a
			// failure. Every job returns Success, so API failures show only in the log.
			var result = DAccount.BatchOption<long>(
				this.GetSelectedList,
				(item) =>
				{
					Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
					sp.StartRunFunction = (p, parent) =>
					{
						var ret = QuaveNor.SEM.Account.Edit(AuthHelper.GetAuth(item.accId), new AccountEdit { AccountId = item.accId, RegionType = region.rtype, RegionTarget = region.regions });
						TrackingManager.ClickAsync(ETrackCode.Operate, 1002001, "标注行业", "Account");
						WriteFailLog(sp, item, ret);
						return ProgressState.Success;
					};
					return sp;
				}, "地区设置", "");

			// On success the popup's own result is returned so the dialog gets its data back;
			// otherwise the batch result is returned.
			if (result.State == ResultState.Success)
				return module.Result;
			else
				return result;
		}
		#endregion

		#region 预算设置
		/// <summary>
		/// 批量预算出价
		/// </summary>
		private void BatchEdit_BudgetSet(object sender, RoutedEventArgs e)
		{
			try
			{
				// Tracking fires before the selection check, so the click counts even when nothing
				// is selected.
				TrackingManager.ClickAsync(ETrackCode.Operate, 1002000, "账户-预算设置", "Account");

				if (this.GetSelectedCount() <= 0)
				{
					DialogHelper.ShowMessageBox("请选择要操作的账户！", "提示", false);
					return;
				}
				string itemTitle = "设置账户预算";
				//现实账户的预算
				double val = 0;
				// The current budget is prefilled only for a single selected account with a
				// positive budget; otherwise the value is 0 and the edit type is Null.
				var item = GetCurrentSelect();
				if (null != item && MyConvert.ToDouble(item.budget) > 0)
				{
					val = MyConvert.ToDouble(item.budget);
				}
				ModuleBid ctrl = new ModuleBid
				{
					DescText = "账户下计划预算总和 超过账户预算时账户下计划会从高预算向低预算管理\r\n请如实填写账户预算 尊重真实数据 批量设置账户预算影响到账户下所有计划\r\n请注意设置账户预算的同时不能超过推广总预算 推广总预算可以点击左侧品牌名称设置",
					Width = 340.0,
					Height = 100.0,
					ItemsText = "账户预算(元):"
				};

				ctrl.ClickSubmit += this.Set_Submit;
				// GetSelectedCount is passed as a delegate.
				ctrl.SetShow(this.GetSelectedCount, val > 0 ? EEditPriceType.Override : EEditPriceType.Null, val, 0.01m);

				if (ShellWindow.PopupShowDialog(itemTitle, ctrl, Window.GetWindow(this)))
				{
					ReloadCurrentStruct();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("预算设置出错", ex);
			}
		}
		private IResult Set_Submit(UserControlPopup.ButtonType btn, object t)
		{
			ModuleBid module = (ModuleBid)t;
			var itemPrice = module.Result.Data;
			// Budgets above 10,000,000 are capped, so 12,000,000 is sent as 10,000,000.
			if (itemPrice.Value > 10000000)
			{
				itemPrice.Value = 10000000;
			}

			var result = DAccount.BatchOption<long>(
				this.GetSelectedList,
				(item) =>
				{
					Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
					sp.StartRunFunction = (p, parent) =>
					{
						// Every selected account gets the same budget.
						var ret = QuaveNor.SEM.Account.Edit(AuthHelper.GetAuth(item.accId), new AccountEdit { AccountId = item.accId, Budget = itemPrice.Value });
						TrackingManager.ClickAsync(ETrackCode.Operate, 1002001, "账户-预算设置", "Account");
						WriteFailLog(sp, item, ret);
						return ProgressState.Success;
					};
					return sp;
				}, "预算设置", "");

			if (result.State == ResultState.Success)
				return module.Result;
			else
				return result;
		}
		#endregion

		#region IP排除
		/// <summary>
		/// IP排除
		/// </summary>
		private void IPEx_Set(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.Operate, 1002000, "账户-IP排除设置", "Account");

				// The check uses the selected-key count, while the budget dialog uses
				// SelectedCount.
				if (this.JwDataGrid_Account.GetSelectedKeys().Count <= 0)
				{
					DialogHelper.ShowMessageBox("请选择要操作的账户！", "提示", false);
					return;
				}

				//弹窗标题
				string itemTitle = "搜狗账户IPExclude管理";
				//弹窗功能区域
				ModuleIPExclude ctrl = new ModuleIPExclude() { Width = 540, Height = 300 };

				List<string> Ips = null;
				// Only a single selected account has its cached excluded IPs shown; with several
				// accounts the dialog starts empty.
				AccountItem item = this.GetCurrentSelect();
				if (item != null)
				{
					Ips = CacheManage.GetIPExclude(item.accountid);
					ctrl.SetValue(new IPExcludeEditModel() { ExIps = Ips });
				}

				ctrl.ClickSubmit += this.IPExcludeClickSubmit;

				//弹出窗口
				if (ShellWindow.PopupShowDialog(itemTitle, ctrl, Window.GetWindow(this)))
				{
					ReloadCurrentStruct();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("IP排除设置出错", ex);
			}
		}
		private IResult IPExcludeClickSubmit(UserControlPopup.ButtonType btn, UserControlPopup uc)
		{
			ModuleIPExclude exc = (ModuleIPExclude)uc;
			var ipExResult = exc.Result.Data;
			List<string> Ips = new List<string>();
			// A null IP list from the dialog is treated as empty.
			if (ipExResult.ExIps != null)
			{
				Ips.AddRange(ipExResult.ExIps);
			}

			var result = DAccount.BatchOption<long>(GetSelectedList,
				item =>
				{
					Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
					sp.StartRunFunction = (p, parent) =>
					{
						// The final list is computed per account, because Override and removal
						// modes start from that account's cached IPs.
						var ex = this.GetCurrentEditType(item.accId, Ips, ipExResult.opertype);
						var ret = QuaveNor.SEM.Account.Edit(
										AuthHelper.GetAuth(item.accId), new AccountEdit { AccountId = item.accId, ExcludeIp = ex });
						TrackingManager.ClickAsync(ETrackCode.Operate, 1002001, "账户-IP排除设置", "Account");
						WriteFailLog(sp, item, ret);
						return ProgressState.Success;
					};
					return sp;
				}, "IP排除设置", "");

			if (result.State == ResultState.Success)
				return exc.Result;
			else
				return result;
		}
		/// <summary>
		/// 根据修改类型获取排除IP列表
		/// </summary>
		/// <param name="_accId"></param>
		/// <param name="Ips"></param>
		/// <param name="opertype"></param>
		/// <returns></returns>
		private string[] GetCurrentEditType(long _accId, List<string> Ips, EEditType opertype)
		{
			// Cover sends the given list as is. Override sends the union with the cached list,
			// without duplicates. Any other type removes the given IPs from the cached list. For
			// example, cached [a, b, c] and given [b] give [a, b, c] for Override and [a, c] for
			// removal.
			if (opertype == EEditType.Cover)
			{
				return Ips.ToArray();
			}
			else
			{
				var Ips_org = CacheManage.GetIPExclude(_accId);
				if (opertype == EEditType.Override)
				{
					//1.并集
					var nips = new List<string>();
					nips.AddRange(Ips_org);
					nips.AddRange(Ips);
					return nips.Distinct().ToArray();
				}
				else
				{
					//2.差集 交集
					var intscts = Ips_org.Intersect(Ips).ToList();
					var diff = Ips_org.Except(intscts).ToArray();
					if (diff == null || diff.Length == 0)
					{
						// An empty difference is sent as a one-element array holding an empty
						// string, not as an empty array.
						diff = new string[] { "" };
					}
					return diff;
				}
			}
		}
		#endregion

		#region 账户数据导出
		private void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Only rows selected in the grid are exported.
				var _Keys = this.JwDataGrid_Account.GetSelectedKeys();
				if (_Keys == null || _Keys.Count() == 0)
				{
					DialogHelper.ShowMessageBox("请选择要导出的账户数据！", "提示", false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.Operate, 1012000,
					"账户-导出", "Account");

				string directory = AppConfig.Method.GetExportPathEvent();
				string _FileName = string.Empty;
				Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog()
				{
					InitialDirectory = directory,
					FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(directory, "账户列表.csv", ".csv"),
					DefaultExt = ".csv",
					Filter = "CSV (逗号分隔)  (.csv)|*.csv",
					RestoreDirectory = true
				};
				if (sfd.ShowDialog() == false)
				{
					return;
				}
				FileInfo filename = new FileInfo(sfd.FileName);
				// The chosen folder is stored as the next export start directory.
				AppConfig.Method.SetExportPathEvent(filename.DirectoryName);
				_FileName = sfd.FileName;

				List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();//获取列
				var cols = this.JwDataGrid_Account.GetJwColumns();
				if (cols == null || cols.Count <= 0)
				{
					return;
				}

				// Only visible columns are exported, in the order the grid returns them.
				foreach (ExGridDataColumn col in cols)
				{
					if (col.Visibility == Visibility.Visible)
					{
						_ColumnsList.Add(col);
					}
				}
				var title = "账户列表.csv";
				DAccount.ExportOption(title, "正在导出账户数据", progress =>
				{
					int total = _Keys.Count;
					int ErrCount = 0;
					progress.ReportProgress(0, total);

					int outCount = 0;
					// FileMode.Create truncates an existing file; the file is created before the
					// column check below.
					using (FileStream fs = new FileStream(_FileName, FileMode.Create))
					{
						// Encoding.Default decides the file's code page, which depends on the
						// runtime and the system.
						using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, Encoding.Default))
						{
							using (var csv = new CsvWriter(sw, new CsvConfiguration(CultureInfo.InvariantCulture)))
							{
								if (_ColumnsList == null || _ColumnsList.Count == 0)
								{
									return;
								}
								//表头
								foreach (ExGridDataColumn columnX in _ColumnsList)
								{
									csv.WriteField(columnX.ColumnTitle);
								}
								csv.NextRecord();

								foreach (var item in this.JwDataGrid_Account.GetDataRow(_Keys.ToArray()))
								{
									outCount++;
									ErrCount++;
									foreach (ExGridDataColumn columnX in _ColumnsList)
									{
										// Null cells are written as empty fields; other values go
										// through GetOutputValue.
										object value = item[columnX.Column];
										if (value == null)
										{
											csv.WriteField(string.Empty);
											continue;
										}
										object fw = GetOutputValue(columnX.Column.Column, value);
										csv.WriteField(fw);
									}
									progress.ReportProgress(outCount, total, ErrCount);
									csv.NextRecord();
								}
							}
						}
					}

					progress.ShowExportResult(ErrCount, total - ErrCount, _FileName, title, "账户");
					TrackingManager.ClickAsync(ETrackCode.Operate, 1012001,
				  			"账户-导出", "Account");
				}, null);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("账户导出出错", ex);
			}
		}
		/// <summary>
		/// 获取导出数据项
		/// </summary>
		/// <param name="col"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		private object GetOutputValue(Column col, object value)
		{
			// Formats one cell for export by lowercased column name. Platform ids and region types
			// become names. pcprice gets two decimals, or "-" for 0, so 3.5 becomes "3.50".
			// Budget, balance, float and int zeros become a single space. exregion is read as a
			// JSON int list and turned into region text. On an exception the raw value is
			// returned.
			string name;
		    try
		    {
			    if (value == null)
			        return " ";

			    name = col.Name.ToLower();
			    switch (name)
			    {
				    case "platform":
					    int platformId = MyConvert.ToInt(value);
					    if (EnumFilterManager.PlatformName.TryGetValue(platformId, out string _plat))
					    {
						    return _plat;
					    }
					    else
					    {
						    return " ";
					    }
				    case "regiontype":
					    int id = MyConvert.ToInt(value);
					    // The region type is looked up as a Sogou account status for the PC
					    // device.
					    var istatus = StatusManager.GetStatus(EPlatform.Sougou, EMaterialType.Account, id, EDevice.PC);
					    if (istatus != null)
					    {
						    return istatus.Name;
					    }
					    else
					    {
						    return " ";
					    }
				    case "pcprice":
					    Double price = MyConvert.ToDouble(value);
					    return price != 0 ? price.ToString("f2") : "-";
				    case "budget":
				    case "prebalance":
					    Double budget = MyConvert.ToDouble(value);
					    return budget == 0 ? " " : DisplayHelper.Double(budget);
				    case "exregion":
					    return RegionManager.ToRegionText(Prilarix.Common.MyJson.Deserialize<List<int>>(value.ToString()));
				    default:
					    if (col.Type == DataType.Float)
					    {
						    Double douval = MyConvert.ToDouble(value);
						    // Float columns whose title contains 率 or % are written as
						    // percentages, the others as plain numbers.
						    if (col.Title.IndexOf("率") >= 0 || col.Title.IndexOf("%") >= 0)
						    {
							    return douval == 0 ? " " : DisplayHelper.DoublePercent(douval);
						    }
						    else
						    {
							    return douval == 0 ? " " : DisplayHelper.Double(douval);
						    }
					    }
					    else if (col.Type == DataType.Int)
					    {
						    int j = MyConvert.ToInt(value);
						    if (j == 0) return " ";
						    else return j;
					    }
					    return value;
			    }
		    }
		    catch (Exception ex)
		    {
		        LogHelper.Log.Error("DataGrid加载数据 获取列数据转换类型时出错", ex);
		    }

		    return value;
		}
		#endregion

		#region 账户描述
		private void Desc_Set(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.Operate, 1002000, "账户-账户描述", "Account");

				// The dialog has no prefill; the same description is written to every selected
				// account.
				if (this.JwDataGrid_Account.GetSelectedKeys().Count <= 0)
				{
					DialogHelper.ShowMessageBox("请选择要操作的账户！", "提示", false);
					return;
				}

				//弹窗标题
				string itemTitle = "账户描述管理";

				//弹窗功能区域
				ModuleDescriptSet ctrl = new ModuleDescriptSet();
				//添加返回信息
				ctrl.ClickSubmit += DescTextClickSubmit;
				//弹出窗口
				if (ShellWindow.PopupShowDialog(itemTitle, ctrl, Window.GetWindow(this)))
				{
					ReloadCurrentStruct();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("账户描述设置出错", ex);
			}
		}
		private IResult DescTextClickSubmit(UserControlPopup.ButtonType btn, UserControlPopup uc)
		{
			ModuleDescriptSet moduleDesc = (ModuleDescriptSet)uc;
			var desc = moduleDesc.Result.Data;
			var result = DAccount.BatchOption<long>(
				this.GetSelectedList,
				item =>
				{
					Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
					sp.StartRunFunction = (p, parent) =>
					{
						// The patch goes by the account's inner id, taken from AInnerId in
						// GetSelectedList, not by accId.
						QuaveNor.Ellanix.V4.Account.PatchModel model = new QuaveNor.Ellanix.V4.Account.PatchModel();
						model.AccountIds = new long[] { item.innerId };
						model.Descript = desc;
						QuaveNor.Ellanix.V4.Result ret = QuaveNor.Ellanix.V4.Account.Patch(model);
						// The local description is saved only when Patch succeeds.
						if (ret.Status == ResutStatus.Success)
						{
							BAccount.SaveDesc(item.accId, desc);
						}
						TrackingManager.ClickAsync(ETrackCode.Operate, 1002001, "账户-账户描述", "Account");
						// This failure row has four fields, without the status code written by
						// WriteFailLog.
						if (ret.Status != ResutStatus.Success)
						{
							sp.WriteLog(new string[] { EPlatform.Sougou.GetAttachBinderData(), item.accId.ToString(), item.accId.ToString(), "修改账户描述失败" });
						}
						return ProgressState.Success;
					};
					return sp;
				}, "账户描述设置", "");

			if (result.State == ResultState.Success)
				return moduleDesc.Result;
			else
				return result;
		}
		#endregion
		#endregion

		#region 列表刷新
		/// <summary>
		/// 列表重新刷新
		/// </summary>
		private void ReloadCurrentStruct()
		{
			// Queued with BeginInvoke, so the closing dialog handler does not wait for the grid
			// refresh.
			InvokeHelper.BeginInvoke(this.RefreshGridControl);
		}
		private void RefreshGridControl()
		{
			try
			{
				this.JwDataGrid_Account.FreshChontrol();
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("刷新账户列表出错", ex);
			}
		}
		/// <summary>
		/// Also passed as a delegate to the budget dialog, which reads the count when it needs it.
		/// </summary>
		private int GetSelectedCount()
		{
			return this.JwDataGrid_Account.SelectedCount;
		}
		#endregion

		#region 标准跟踪
		private void OnTrackingTextSearched(object obj)
		{
			TrackingManager.ClickAsync(ETrackCode.Query, 2001000, "账户-搜索", "Account");
		}
		private void OnTrackingSortChanged(object obj)
		{
			string indexName = string.Empty;

			// The sort name stays empty when the event object is not a JwDataGridColumnSort.
			JwDataGridColumnSort index = obj as JwDataGridColumnSort;
			if (index != null)
			{
				indexName = index.ColumnSortName;
			}
			TrackingManager.ClickAsync(ETrackCode.Query, 2005000, "账户-排序:" + indexName, "Account");
		}
		private void OnTrackingFilterChanged(object obj)
		{
			// Filter changes are tracked only when the event object is a grid column.
			ExGridDataColumn index = obj as ExGridDataColumn;
			if (index != null)
			{
				TrackingManager.ClickAsync(ETrackCode.Query, 2002000, "账户-筛选:" + index.ColumnName, "Account");
			}
		}
		#endregion

		#region 高级搜索
		private void Template_Search(object sender, RoutedEventArgs e)
		{
			MAdvSearchTemplateItem template = null;
			Border _border = sender as Border;
			if (_border != null)
			{
				// The clicked template comes from the Border's Tag.
				template = _border.Tag as MAdvSearchTemplateItem;
			}
			if (template == null)
			{
				return;
			}

			WhereBuilder _where = GetAdvSearchWhere(template.Conditions);
			// A template that yields no clause leaves the current filter unchanged; Search, by
			// contrast, applies even an empty one.
			if (_where.WhereCount <= 0)
			{
				return;
			}

			// The clause is stored under the fixed key "AdvSearch" with the template name as its
			// label, and the data is reloaded.
			JwDataGrid_Account.SetFilterCustomWhere("AdvSearch", template.TemplateName, _where);
			RefreshData();
		}

		//获取当前查询语句的筛选语句
		public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
		{
			// Combines all template conditions with AND. pcprice and wirelessprice build numeric
			// clauses here, and all other columns go through AdvSearchManager.FilterValue. Null or
			// empty conditions give an empty builder.
			WhereBuilder result = new WhereBuilder();
			if (conditions == null || conditions.Count <= 0)
			{
				return result;
			}
			foreach (MAdvSearchColumnCondition item in conditions)
			{
				Column column = item.Column;

				var col = item.Column.Name.ToLower();
				switch (col)
				{
					case "pcprice":
						WhereBuilder _where2 = new WhereBuilder();
						switch (item.Filter.FilterSign)
						{
							case EFilterSign.Equal:
								_where2 = column == MyConvert.ToDouble(item.Filter.ValueList[0]);
								break;
							case EFilterSign.NotEqual:
								_where2 = column != MyConvert.ToDouble(item.Filter.ValueList[0]);
								break;
							case EFilterSign.Between:
								_where2 = column > MyConvert.ToDouble(item.Filter.ValueList[0]) & column < MyConvert.ToDouble(item.Filter.ValueList[1]);
								break;
							case EFilterSign.MoreEqual:
								// As in CustomFilterHandler, pcprice's MoreEqual and LessMore also
								// match 0.
								_where2 = column > MyConvert.ToDouble(item.Filter.ValueList[0]) | column == 0;
								break;
							case EFilterSign.LessMore:
								_where2 = column >= MyConvert.ToDouble(item.Filter.ValueList[0]) | column == 0;
								break;
							case EFilterSign.Less:
								_where2 = column < MyConvert.ToDouble(item.Filter.ValueList[0]) & column != 0;
								break;
							case EFilterSign.LessEqual:
								_where2 = column <= MyConvert.ToDouble(item.Filter.ValueList[0]) & column != 0;
								break;
						}
						result.And(_where2);
						break;
					case "wirelessprice":
						WhereBuilder _where1 = new WhereBuilder();
						switch (item.Filter.FilterSign)
						{
							case EFilterSign.Equal:
								_where1 = column == MyConvert.ToDouble(item.Filter.ValueList[0]);
								break;
							case EFilterSign.NotEqual:
								_where1 = column != MyConvert.ToDouble(item.Filter.ValueList[0]);
								break;
							case EFilterSign.Between:
								_where1 = column > MyConvert.ToDouble(item.Filter.ValueList[0]) & column < MyConvert.ToDouble(item.Filter.ValueList[1]);
								break;
							case EFilterSign.MoreEqual:
								// Unlike pcprice, wirelessprice's MoreEqual and LessMore do not
								// match 0; Less and LessEqual still exclude 0.
								_where1 = column > MyConvert.ToDouble(item.Filter.ValueList[0]);
								break;
							case EFilterSign.LessMore:
								_where1 = column >= MyConvert.ToDouble(item.Filter.ValueList[0]);
								break;
							case EFilterSign.Less:
								_where1 = column < MyConvert.ToDouble(item.Filter.ValueList[0]) & column != 0;
								break;
							case EFilterSign.LessEqual:
								_where1 = column <= MyConvert.ToDouble(item.Filter.ValueList[0]) & column != 0;
								break;
						}
						result.And(_where1);
						break;
					default:
						if (item.Column.Type == DataType.Bool)
						{
							if (item.Filter.FilterSign == EFilterSign.True || item.Filter.FilterSign == EFilterSign.False)
							{
								#region 加入真假判断
								// True and False are rewritten in place to Equal and NotEqual with
								// an empty value. This changes the template's condition objects,
								// so a later pass sees the rewritten sign.
								if (item.Filter.FilterSign == EFilterSign.True)
								{
									item.Filter.FilterSign = EFilterSign.Equal;
									item.Filter.TextList = new List<string>() { "" };
									item.Filter.ValueList = new List<object>() { "" };
								}
								if (item.Filter.FilterSign == EFilterSign.False)
								{
									item.Filter.FilterSign = EFilterSign.NotEqual;
									item.Filter.TextList = new List<string>() { "" };
									item.Filter.ValueList = new List<object>() { "" };
								}
								#endregion
								WhereBuilder item1 = AdvSearchManager.FilterValue(item.Column, item.Filter);
								// Clauses that come back empty are not added.
								if (item1.WhereCount > 0)
									result.And(item1);
								continue;
							}
						}

						WhereBuilder item2 = AdvSearchManager.FilterValue(item.Column, item.Filter);
						if (item2.WhereCount > 0)
							result.And(item2);
						break;
				}
			}
			return result;
		}

		private void Button_Edit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Button btn = sender as Button;
				MAdvSearchTemplateItem searchTemplate;
				if (btn != null)
				{
					// The template to edit comes from the button's Tag; without one, nothing
					// opens.
					searchTemplate = btn.Tag as MAdvSearchTemplateItem;
					if (searchTemplate == null)
					{
						return;
					}
				}
				else
				{
					return;
				}

				ModuleAdvSearch ctrl = new ModuleAdvSearch();
				// The dialog gets the shared column types and Search as its callback, so saving
				// reloads the list and applies the template.
				ctrl.IniAdvSearch(this._Template, _ColumnTypeList, this.Search, searchTemplate);

				ShellWindow.PopupShowDialog("高级搜索", ctrl, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(this._Template + "编辑高级搜索出错", ex);
			}
		}
		private void Button_Delete_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Button btn = sender as Button;
				MAdvSearchTemplateItem searchTemplate;
				if (btn != null)
				{
					searchTemplate = btn.Tag as MAdvSearchTemplateItem;
					if (searchTemplate == null)
					{
						return;
					}
				}
				else
				{
					return;
				}

				if (JwMessageBox.Show("确定删除模板：" + searchTemplate.TemplateName + ",是否继续？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					// The list is reloaded from storage and the template is matched by UUID. If
					// none matches, the unchanged list is saved.
					MSearchTemplates templateList = AdvSearchManager.GetSearchTemplates(this._Template, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
					MAdvSearchTemplateItem removex = null;
					foreach (var item in templateList)
					{
						if (searchTemplate.UUID == item.UUID)
						{
							removex = item;
							break;
						}
					}
					if (removex != null)
					{
						templateList.Remove(removex);
					}
					AdvSearchManager.SaveTemplates(this._Template, QuaveNor.Ellanix.V4.User.UserId, templateList);
					// Reloads the combo box so the deleted template disappears.
					this.IniAdvSearch();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(this._Template + "删除高级搜索出错", ex);
			}
		}
		private void Button_Add_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ModuleAdvSearch ctrl = new ModuleAdvSearch();
				// A null template opens the dialog for a new search.
				ctrl.IniAdvSearch(this._Template, _ColumnTypeList, this.Search, null);
				ShellWindow.PopupShowDialog("高级搜索", ctrl, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(this._Template + "添加高级搜索出错", ex);
			}
		}
		/// <summary>
		/// 执行高级搜索
		/// </summary>
		private void Search(MAdvSearchTemplateItem template)
		{
			// The combo box is reloaded even when no template comes back, so saved changes always
			// appear.
			this.IniAdvSearch();

			if (template == null)
			{
				return;
			}
			WhereBuilder _where = GetAdvSearchWhere(template.Conditions);
			JwDataGrid_Account.SetFilterCustomWhere("AdvSearch", template.TemplateName, _where);
			RefreshData();
		}
		/// <summary>
		/// 初始化高级搜索
		/// </summary>
		private void IniAdvSearch()
		{
			// Templates are read on a pool thread; ItemsSource is assigned through BeginInvoke on
			// this control.
			ThreadHelper.Pool(() =>
			{
				MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this._Template, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
				InvokeHelper.BeginInvoke(() =>
				{
					this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
				}, this);
			}, "");
		}
		#endregion
	}
}
