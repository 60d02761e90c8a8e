/*
 * Lists creatives in a data grid and runs the create, edit, one-to-many copy, pause/enable and
 * delete operations on them. The constructor builds a SearchCache around a joined database
 * command, then lays out the columns from the saved column config, then wires the buttons,
 * tracking hooks and grid callbacks. When the grid searches, GetSearchIndex and LoadData both go
 * through CreatbrilaViaIndex, which builds one SearchIndex per left-tree selection. Saved
 * advanced-search templates are loaded per user on a pool thread and applied as named custom
 * filters. Each write operation goes through BatchOpera.Normal, whose Progress jobs call the Idea
 * SDK and then read the changed creatives back so the local list matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Idea;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Common;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using Prilarix.Data.V3;
using Action = System.Action;
using EMaterialType = QuaveNor.EMaterialType;
// Logger: the client log (Prilarix.TouTiao.Log); User: the V4 user whose id keys the saved searches.
using Logger = Prilarix.TouTiao.Log;
using User = QuaveNor.Ellanix.V4.User;
// The names this screen shares with QuaveNor's other enums: the Toutiao creative ones, QuaveNor's platform.
using EPlatform = QuaveNor.EPlatform;
using EOptStatus = QuaveNor.Toutiao.EOptStatus;
using EIdeaStatus = QuaveNor.Toutiao.EIdeaStatus;
using EIdeaOperateStatus = QuaveNor.Toutiao.EIdeaOperateStatus;
using EMaterialType1 = QuaveNor.Toutiao.EMaterialType1;
using IdeaList = global::QuaveNor.Model.IdeaTtList;
using PlanIdeaInfo = global::QuaveNor.Model.IdeaTtInfo;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using CustomCreativeList = QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;

namespace Prilarix.TouTiao.Client.Controls
{
	using TouTiao = Prilarix.Data.V3.TouTiao;
	// The client's result state (ExControl's state shares the name).
	using ResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

	public partial class IdeaControl : MainControlContent
	{

		#region 全局变量
		/// <summary>
		/// Column-config keys handed to ColumnConfigHelper.GetColumnConfig to get the saved layout
		/// and widths; ColumnHeaderChanged writes changes back under Campaign_5 only.
		/// </summary>
		private static readonly List<ColumnConfigEnum> _ColumnConfigEnum = new List<ColumnConfigEnum>()
		{
			ColumnConfigEnum.Campaign_5,
			ColumnConfigEnum.Campaign_9,
			ColumnConfigEnum.Campaign_10,
			ColumnConfigEnum.Campaign_11,
			ColumnConfigEnum.Campaign_14
		};
		/// <summary>
		/// Static, so every IdeaControl shares it; InitSearchConditions swaps in a new empty list
		/// on a pool thread and then fills it, and the template dialogs read whatever it holds at
		/// the moment they open.
		/// </summary>
		private static List<MSearchColumnType> _SearchColumns = new List<MSearchColumnType>();
		/// <summary>
		/// Created once in InitDataGrid and reused by ResetColumn and LoadData; CreatbrilaViaIndex
		/// stores the grid's current sort on it before every query.
		/// </summary>
		private SearchCache _SearchCache;
		/// <summary>
		/// Set to ModuleName.IdeaInfo and used as the key for saved templates, as the prefix of the
		/// grid's SearchUnique, and as the name given to log entries and batch jobs.
		/// </summary>
		private readonly string _FunctionName;

		#endregion

		/// <summary>
		/// The order matters: SelectTreeItems starts empty, so a search before any tree selection
		/// yields no indexes; InitializeComponent must run before InitDataGrid and LoadEvent, which
		/// both touch the XAML controls.
		/// </summary>
		public IdeaControl()
		{
			_FunctionName = ModuleName.IdeaInfo;
			SelectTreeItems = new List<MLeftTreeFilter>();
			InitializeComponent();
			InitDataGrid();
			LoadEvent();
		}


		#region 显示初始化逻辑 && 基本事件
		/// <summary>
		/// 显示初始化逻辑
		/// </summary>
		private void InitDataGrid()
		{
			// Any failure here is only logged, which leaves the grid without columns or data
			// source.
			try
			{
				// The search cache must exist before InitDataGrid hands it to the grid;
				// CreatbrilaViaIndex later writes the sort onto it.
				_SearchCache = new SearchCache(CreateCommand());
				// copySpace comes back as 1 plus the number of fixed columns found in the config.
				List<ExGridDataColumn> columns = CreateColumns(out int copySpace);
				// The default order is newest idea id first.
				ExGridDataSort exGridDataSort = new ExGridDataSort(TouTiao.IdeaList.IdeaId, ListSortDirection.Descending);
				JwDataGrid_Creative.InitDataGrid(_SearchCache, columns, exGridDataSort, copySpace);
				// Runs on a pool thread; CreateColumn marshals its one resource lookup back to the
				// UI thread, so the whole build can happen off the dispatcher.
				ThreadPoolHelper.Work(InitSearchConditions, _FunctionName + "左侧列表筛选初始化");
			}
			catch (Exception e)
			{
				Logger.Error("生成用户界面出错", e);
			}
		}

		/// <summary>
		/// 初始化筛选条件
		/// </summary>
		private void InitSearchConditions()
		{
			// Builds a search column for every DisplayColumn entry, not only the visible ones; an
			// entry for which CreateColumn failed comes back null and is left out.
			try
			{
				// 高级筛选初始化
				_SearchColumns = new List<MSearchColumnType>();
				foreach (var cKv in BIdea.DisplayColumn)
				{
					CreateColumn(cKv.Value, out _, out MSearchColumnType search);
					if (search != null)
					{
						_SearchColumns.Add(search);
					}
				}
			}
			catch (Exception e)
			{
				Logger.Error("高级筛选初始化 失败", e);
			}
		}
		/// <summary>
		/// 创建列
		/// </summary>
		private List<ExGridDataColumn> CreateColumns(out int copySpace)
		{
			// Reads the saved column configs for the keys in _ColumnConfigEnum, in their saved
			// order.
			var list = ColumnConfigHelper.GetColumnConfig(_ColumnConfigEnum, out int width);
			List<ExGridDataColumn> ColumnsDisplayItems = new();
			// Counting starts at 1, and each fixed config column that maps to a DisplayColumn adds
			// one, even when building its grid column failed; for example, three fixed columns
			// give 4.
			copySpace = 1;
			foreach (ExColumnConfigModel item in list)
			{
				// The config name is lowercased before the lookup, and a config column with no
				// matching entry is skipped.
				if (BIdea.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column))
				{
					CreateColumn(column, out ExGridDataColumn gridDataColumn, out _);
					if (gridDataColumn != null)
					{
						// The width saved in the config overrides the column's default width.
						gridDataColumn.Width = item.Width;
						ColumnsDisplayItems.Add(gridDataColumn);
					}
					if (item.IsFixed)
					{
						copySpace++;
					}
				}
			}
			return ColumnsDisplayItems;
		}

		/// <summary>
		/// 生成搜索列信息
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <param name="c"></param>

		private void CreateColumn(SqlColumn a, out ExGridDataColumn b, out MSearchColumnType c)
		{
			try
			{
				switch (a.Name.ToLower())
				{
					case "ideaid":
					case "检索预览":
					case "advcreativeid":
					case "aweme_account_id":
					case "mini_program_id":
					{
						b = new(a, false, true, new ExGridDataFilterText());
						c = new(a, FilterEnum.Text);
						break;
					}
					case "planid":
						{
							DataTemplate dataTemplate = null;
							// InitSearchConditions calls this on a pool thread, and reading the
							// control's Resources needs the UI thread, so the lookup is invoked
							// there synchronously. A missing key or a wrong column type throws,
							// and the catch then nulls both outputs.
							InvokeHelper.Invoke(() =>
							{
								dataTemplate = ((DataGridTemplateColumn)Resources["1B833E9BD222BC1BB928A47DE3E3C57E"]).CellTemplate;
							}, this);
							b = new ExGridDataColumn(a, dataTemplate, true, true, new ExGridDataFilterText());
							c = new(a, FilterEnum.Text);
						}
						break;
					case "operationstatus":
						{
							// The grid filter and the advanced-search column share the same
							// EnumFilterManager list, so both offer the same choices.
							b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaPause));
							c = new(a, FilterEnum.Enum, EnumFilterManager.IdeaPause);
						}
						break;

					case "combostatus":
						{
							b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus));
							c = new(a, FilterEnum.Enum, EnumFilterManager.IdeaStatus);
						}
						break;
					case "creativematerialmode":
						{
							b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.ImageMode));
							c = new(a, FilterEnum.Enum, EnumFilterManager.ImageMode);
						}
						break;
					case "cost":
						{
							b = new ExGridDataColumn(a, false, true, new ExGridDataFilterDigit());
							c = new(a, FilterEnum.Digit);
						}
						break;

					// Any column not named above becomes a digit column whose title may get a
					// percent sign.
					default:
						{
							string aa = a.Title;
							// These suffix checks run on the original, case-sensitive name; for
							// example, a column named ClickRateActual with the title 点击率 becomes
							// 点击率% in both the grid header and the search column.
							if (a.Name.EndsWith("RateActual"))
							{
								aa += "%";
							}
							else if (a.Name.EndsWith("RateEstimate"))
							{
								aa += "%";
							}
							else if (a.Name.EndsWith("RateStatis"))
							{
								aa += "%";
							}
							b = new ExGridDataColumn(a, aa, false, true, new ExGridDataFilterDigit());
							c = new(a, FilterEnum.Digit, title: aa);
							break;
						}
				}
			}
			catch (Exception e)
			{
				b = null;
				c = null;
				Logger.Error("生成搜索组件出错", e);
			}

		}

		/// <summary>
		/// 数据命令
		/// </summary>
		/// <returns></returns>
		private Command CreateCommand()
		{
			// Selects every DisplayColumn from Idea and joins IdeaList on IdeaId, then PlanIdea
			// and Plan on PlanId and Group on GroupId, all as inner joins. An idea with no
			// matching row in any of these tables is left out. The report statistics use a left
			// join, so ideas with no statistics row still appear.
			Command command = TouTiao.Idea.Select(BIdea.DisplayColumn.Values.ToArray());
			command.InnerJoin(TouTiao.Idea, TouTiao.IdeaList, new ColumnPair(TouTiao.Idea.IdeaId, TouTiao.IdeaList.IdeaId));
			command.InnerJoin(TouTiao.IdeaList, TouTiao.PlanIdea, new ColumnPair(TouTiao.IdeaList.PlanId, TouTiao.PlanIdea.PlanId));
			command.InnerJoin(TouTiao.IdeaList, TouTiao.Plan, new ColumnPair(TouTiao.IdeaList.PlanId, TouTiao.Plan.PlanId));
			command.InnerJoin(TouTiao.IdeaList, TouTiao.Group, new ColumnPair(TouTiao.IdeaList.GroupId, TouTiao.Group.GroupId));
			command.LeftJoin(TouTiao.Idea, TouTiao.IdeaReportStatis, new ColumnPair(TouTiao.Idea.IdeaId, TouTiao.IdeaReportStatis.IdeaId));
			return command;
		}
		#endregion

		#region 基本的事件添加
		/// <summary>
		/// 类表加载结束触发
		/// </summary>
		private void LoadEvent()
		{
			// 添加创意点击事件
			Button_Add.Click += Button_Add_Click;
			// 一镜多投点击
			Button_EasyCopy.Click += Button_EasyCopy_Click;
			// 暂停与恢复广告
			Button_PauseSet.Click += Button_PauseSet_Click;
			// 删除广告
			Button_Delete.Click += Button_Delete_Click;
			// 导出表格
			MenuItem_Export.Click += MenuItem_Export_Click;
			// 导出明细
			MenuItem_ExportDetails.Click += MenuItem_ExportDetails_Click;

			#region 列表列信息和过滤事件

			// 列表发生变化
			JwDataGrid_Creative.ColumnHeaderChanged += JwDataGrid_Creative_ColumnHeaderChanged;
			// 搜索处理
			JwDataGrid_Creative.GetSearchIndex = GetSearchIndex;
			// The grid calls this to fetch rows; GetSearchIndex above supplies the per-account
			// search indexes.
			JwDataGrid_Creative.LoadData = LoadData;
			JwDataGrid_Creative.SearchWatermark = "搜索账户ID或广告ID";
			JwDataGrid_Creative.SearchUnique = _FunctionName + 303;
			JwDataGrid_Creative.TrackingTextSearchEvent += JwDataGrid_Creative_TrackingTextSearchEvent;
			JwDataGrid_Creative.TrackingSortChangedEvent += JwDataGrid_Creative_TrackingSortChangedEvent;
			JwDataGrid_Creative.TrackingFilterEvent += JwDataGrid_Creative_TrackingFilterEvent;

			#endregion

			#region 高级筛选事件
			// Template names act as both the value and the display text in the drop-down.
			JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
			JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
			JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
			JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
			JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
			JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
			// Runs last and returns at once; the template list fills in later from a pool thread.
			IniAdvSearch();

			#endregion
		}


		/// <summary>
		/// 初始高级筛选
		/// </summary>
		private void IniAdvSearch()
		{
			// Reads the user's saved templates off the UI thread, then sets ItemsSource through
			// BeginInvoke. Save and delete call this again to reload the list.
			ThreadPoolHelper.Work(() =>
			{
				MSearchTemplates tmpl = AdvSearchManager.GetSearchTemplates(_FunctionName, User.UserId, TouTiao.DataBase);
				InvokeHelper.BeginInvoke(() =>
				{
					JwComboBoxSearch_AdvSearch.ItemsSource = tmpl;
				}, this);
			}, "");
		}

		/// <summary>
		/// 编辑模板
		/// </summary>
		private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
		{
			// Does nothing unless the sender is a Button whose Tag is the template item. The
			// dialog opens on that item and reports back through ModelAdvSearchTemplate_Save.
			try
			{
				if (!(sender is Button sd))
					return;
				if (!(sd.Tag is MAdvSearchTemplateItem AdvItem))
					return;

				ModuleAdvSearch moduleAdvSearch = new();
				moduleAdvSearch.IniAdvSearch(_FunctionName, _SearchColumns, ModelAdvSearchTemplate_Save, AdvItem);
				ShellWindow.PopupShowDialog(Windows.弹窗_标题_高级筛选模板, moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception ee)
			{
				Logger.Error(_FunctionName + "高级搜索模板处理出错", ee);
			}
		}

		/// <summary>
		/// 删除模板
		/// </summary>
		private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is Button sd))
					return;
				if (!(sd.Tag is MAdvSearchTemplateItem AdvItem))
					return;
				// After the user confirms, the templates are read fresh from the store and the
				// first one with the same UUID is removed. The whole list is then saved even when
				// no match was found, and the drop-down is reloaded.
				if (JwMessageBox.Show("确定要删除模板【" + AdvItem.TemplateName + "】吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_FunctionName, User.UserId, TouTiao.DataBase);

					MAdvSearchTemplateItem temple = null;
					foreach (MAdvSearchTemplateItem tp in templates)
					{
						if (AdvItem.UUID == tp.UUID)
						{
							temple = tp;
							break;
						}
					}
					if (temple != null)
						templates.Remove(temple);

					AdvSearchManager.SaveTemplates(_FunctionName, User.UserId, templates);
					IniAdvSearch();
				}
			}
			catch (Exception ee)
			{
				Logger.Error(_FunctionName + "高级搜索模板 删除出错", ee);
			}

		}

		/// <summary>
		/// 添加模板
		/// </summary>
		private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
		{
			try
			{
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				// Passing null as the item opens the dialog for a new template.
				moduleAdvSearch.IniAdvSearch(_FunctionName, _SearchColumns, ModelAdvSearchTemplate_Save, null);
				ShellWindow.PopupShowDialog(Windows.弹窗_标题_高级筛选模板, moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				Logger.Error(_FunctionName + "高级搜索模板添加出错", ex);
			}
		}

		/// <summary>
		///高级筛选下拉点击
		/// </summary>
		private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
		{
			// A template whose conditions produce no clause does nothing, so the filter already in
			// place stays. Otherwise the template is set as the custom filter under
			// ModuleName.AdvSearch, labelled with its name, and the grid refreshes.
			MAdvSearchTemplateItem SelectItem = null;
			if (sender is Border Size)
			{
				SelectItem = Size.Tag as MAdvSearchTemplateItem;
			}
			if (SelectItem == null)
				return;

			Prilarix.Data.V3.WhereBuilder builder = GetAdvSearch(SelectItem.Conditions);
			if (builder.WhereCount <= 0)
				return;
			JwDataGrid_Creative.SetFilterCustomWhere(ModuleName.AdvSearch, SelectItem.TemplateName, builder);
			RefreshData();
		}
		/// <summary>
		/// 保存高级筛选模块配置
		/// </summary>
		/// <param name="item">要保存的项</param>
		private void ModelAdvSearchTemplate_Save(MAdvSearchTemplateItem item)
		{
			// The drop-down reloads even when the dialog returns no item. Unlike a click on a
			// template, a saved template is applied even if its builder has no clauses.
			IniAdvSearch();
			if (item == null) return;

			Prilarix.Data.V3.WhereBuilder builder = GetAdvSearch(item.Conditions);
			JwDataGrid_Creative.SetFilterCustomWhere(ModuleName.AdvSearch, item.TemplateName, builder);
			RefreshData();
		}

		/// <summary>
		/// 获取高级筛选
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		private Prilarix.Data.V3.WhereBuilder GetAdvSearch(List<MAdvSearchColumnCondition> list)
		{
			// ANDs together the clause of each condition and skips conditions that produce none; a
			// null or empty list gives an empty builder. For example, conditions for cost and
			// status plus one blank condition give cost AND status.
			var where = new Prilarix.Data.V3.WhereBuilder();
			if (list == null || list.Count <= 0) return where;

			foreach (MAdvSearchColumnCondition ct in list)
			{
				Prilarix.Data.V3.WhereBuilder builder = AdvSearchHelper.GetWhere(ct.Column, ct.Filter);
				if (builder.WhereCount > 0)
				{
					where.And(builder);
				}
			}

			return where;
		}

		#endregion

		/// <summary>
		/// 监控 文本输入框搜索
		/// </summary>
		/// <param name="sender"></param>
		private void JwDataGrid_Creative_TrackingTextSearchEvent(object sender)
		{
			// Tracking failures are caught and logged, so a tracking error never interrupts the
			// text search it reports.
			try
			{
				TrackingManager.ClickAsync(ETrackCode._911, 2001000, "文本框输入筛选", "");
			}
			catch (Exception ee)
			{
				Logger.Error("XiaoLuRank JwDataGrid_SDK_TrackingTextSearchEvent Error", ee);
			}

		}

		/// <summary>
		/// 监控 列排序动作
		/// </summary>
		/// <param name="sender"></param>
		private void JwDataGrid_Creative_TrackingSortChangedEvent(object sender)
		{
			try
			{
				// The sort event's sender is expected to be the JwDataGridColumnSort; any other
				// sender sends nothing.
				if (!(sender is JwDataGridColumnSort keyText))
					return;

				TrackingManager.ClickAsync(ETrackCode._911, 2003000, "列排序 " + keyText.ColumnSortName, "");
			}
			catch (Exception ee)
			{
				Logger.Error("XiaoLuRank JwDataGrid_SDK_TrackingTextSearchEvent Error", ee);
			}
		}

		/// <summary>
		///  高级筛选
		/// </summary>
		/// <param name="sender"></param>
		private void JwDataGrid_Creative_TrackingFilterEvent(object sender)
		{
			try
			{
				// Only a column sender is reported, and its ColumnName goes into the tracking
				// label.
				if (!(sender is ExGridDataColumn keyText))
					return;

				TrackingManager.ClickAsync(ETrackCode._911, 2002000, "过滤功能 " + keyText.ColumnName, "");
			}
			catch (Exception ee)
			{
				Logger.Error("XiaoLuRank JwDataGrid_SDK_TrackingTextSearchEvent Error", ee);
			}
		}


		/// <summary>
		/// 重新加载数据
		/// </summary>
		internal void ReloadData()
		{
			// Does the same as RefreshData: asks the grid to query again through LoadData.
			JwDataGrid_Creative.ToRefreshData();
		}

		/// <summary>
		/// 刷新数据
		/// </summary>
		public override void RefreshData()
		{
			JwDataGrid_Creative.ToRefreshData();
		}

		// The forms MainControl calls (a plan name clicked; the column setup closed): hand on to FilterByPlan and
		// RefreshDataHead.
		internal void ControlRefreshByPlanId(KeyValueItem item) => FilterByPlan(item);

		internal void RefreshColumCurrentGrid() => RefreshDataHead();

		/// <summary>
		/// 按计划筛选
		/// </summary>
		internal void FilterByPlan(KeyValueItem item)
		{
			// Plan rows carry the plan id in Tag. A Tag that does not convert, or converts to zero
			// or less, leaves the filter unchanged; otherwise the filter is labelled with item.Key
			// and matches PlanList.PlanId.
			if (item == null)
				return;
			long planId = MyConvert.ToLong(item.Tag, 0L);
			if (planId <= 0)
				return;
			JwDataGrid_Creative.SetFilterCustomWhere("计划ID", item.Key, TouTiao.PlanList.PlanId == planId);
		}

		/// <summary>
		/// 导出明细
		/// </summary>
		private void MenuItem_ExportDetails_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The click is recorded before the selection check, so it is tracked even when
				// nothing is selected.
				TrackingManager.ClickAsync(ETrackCode._913, 1012000, "广告列表_导出明细", "");
				var selectedKeys = GetSelectKeys();
				if (selectedKeys == null || selectedKeys.Count == 0)
				{
					JwMessageBox.Show(Windows.右侧操作_未选择广告);
					return;
				}
				// Adds up the idea ids across all selected accounts; for example, 3 ideas in one
				// account and 5 in another give 8.
				int count = 0;
				foreach (var key in selectedKeys)
				{
					count += key.keys.Count;
				}
				ExportHelper.ExportDetails(selectedKeys, BIdea.ColumnsReportDetails, count, "广告明细", 4, GetColumnValue);
			}
			catch (Exception ee)
			{
				Logger.Error("导出明细出错", ee);
			}
		}

		/// <summary>
		/// 导出
		/// </summary>
		private void MenuItem_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Exports what the grid shows, formatting each cell through GetColumnValue.
				ExportHelper.Export(JwDataGrid_Creative, "广告列表", GetColumnValue);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// 导出指定列
		/// </summary>
		private object GetColumnValue(DataReaderItem item, SqlColumn column)
		{
			// A null value becomes "--". Known columns are turned into text: modifytime is a day
			// number turned into a date, status and material-mode values become their enum
			// descriptions, and operationstatus 1 gets its own label before the enum lookup.
			string value = (string)item[column];
			if (value == null)
				return "--";

			switch (column.Name?.ToLower())
			{
				case "planid":
					return value;
				case "modifytime":
					return DateTimeHelper.GetDateTimeByDay(value.ToInt()).ToString("yyyy-MM-dd");
				case "combostatus":
					return ((EIdeaStatus)value.ToInt()).ToDesc();
				case "operationstatus":
					{
						if (value.ToInt() == 1)
							return "一键快速启用";
						return ((EIdeaOperateStatus)value.ToInt()).ToDesc();
					}
				case "creativematerialmode":
					return ((EMaterialType1)value.ToInt()).ToDesc();
				default:
					break;
			}

			//导出比率
			if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
			{
				return value.ToDouble().ToString("#.##") + "%";
			}
			if (column.Column.Type == DataType.Float)
				return ((double)item[column]).ToString("#.##");

			// All other non-empty values are wrapped in single quotes; an empty string becomes
			// "--".
			if (!string.IsNullOrEmpty(value.ToString()))
				return "'" + value + "'";
			else
				return "--";



		}

		/// <summary>
		/// 获取筛选条件
		/// </summary>
		private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
		{
			// The grid's search callback and LoadData share CreatbrilaViaIndex, so both build the
			// same indexes and set the same sort.
			return CreatbrilaViaIndex(condition);
		}
		/// <summary>
		/// 获取筛选条件
		/// </summary>
		private SearchIndex[] CreatbrilaViaIndex(ExGridDataCondition condition)
		{
			// Builds one SearchIndex per left-tree selection on that account's database. Its where
			// is the grid's condition AND the tree clause AND CreativeMaterialMode equal to null.
			// For example, where W with plan ids 1 and 2 and group id 7 gives W AND (PlanId
			// matches 1,2 OR GroupId matches 7) AND CreativeMaterialMode null. No tree selections
			// give an empty array.
			try
			{
				List<SearchIndex> searchIndexList = new List<SearchIndex>();
				foreach (var treeFilter in SelectTreeItems)
				{
					var SearchIndex = new SearchIndex();
					SearchIndex.Index = DBKeyHelper.GetDBIndex(treeFilter.accId);

					// Each account's index gets its own copy of condition.Where, so the And calls
					// below do not add to the grid's own builder.
					if (condition != null && condition.Where != null)
						SearchIndex.Where = condition.Where.Copy();
					// Plan ids come from the first tree level and group ids from the second; when
					// both are present they are ORed into one clause.
					Prilarix.Data.V3.WhereBuilder planWhere = null;
					// 层级1
					if (treeFilter.Ids != null && treeFilter.Ids.Count > 0)
					{
						planWhere = (TouTiao.IdeaList.PlanId == treeFilter.Ids.ToArray());
					}
					// 层级2
					if (treeFilter.FirstLevelIds != null && treeFilter.FirstLevelIds.Count > 0)
					{
						if (planWhere == null)
							planWhere = (TouTiao.IdeaList.GroupId == treeFilter.FirstLevelIds.ToArray());
						else
							planWhere.Or(TouTiao.IdeaList.GroupId == treeFilter.FirstLevelIds.ToArray());
					}

					// With no grid condition, the tree clause becomes the base, and the
					// material-mode clause is added to it; if there is no tree clause either, the
					// material-mode clause alone is used.
					if (SearchIndex.Where == null)
					{
						SearchIndex.Where = planWhere;
						if (SearchIndex.Where == null)
							SearchIndex.Where = TouTiao.PlanIdea.CreativeMaterialMode == new Prilarix.Data.V3.Value(null);
						else
							SearchIndex.Where.And(TouTiao.PlanIdea.CreativeMaterialMode == new Prilarix.Data.V3.Value(null));
					}	
					else
					{
						SearchIndex.Where.And(planWhere);
						SearchIndex.Where.And(TouTiao.PlanIdea.CreativeMaterialMode == new Prilarix.Data.V3.Value(null));
					}

					searchIndexList.Add(SearchIndex);

					// 统计报表
					DBKeyHelper.ReportStatis(Data.V3.TouTiao.IdeaReportStatis, SearchIndex.Index);
				}

				// The sort is stored once after the loop and so applies to every index. With a
				// null condition this line throws, and the method logs the error and returns null.
				_SearchCache.Sort = condition.Sort;

				return searchIndexList.ToArray();
			}
			catch (Exception ee)
			{
				Logger.Error("搜索发生错误", ee);
			}
			return null;
		}





		/// <summary>
		/// 刷新列表头
		/// </summary>
		internal void RefreshDataHead()
		{
			// Rebuilds the columns from the current saved config, passes null as the sort to
			// ResetColumn, and then queries again.
			try
			{
				List<ExGridDataColumn> columns = CreateColumns(out int copySpace);
				JwDataGrid_Creative.ResetColumn(_SearchCache, columns, null, copySpace);
				RefreshData();
			}
			catch (Exception e)
			{
				Logger.Error("刷新列表头错误", e);
			}
		}

		/// <summary>
		/// 获取数据
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
		{
			try
			{
				// A null index array from CreatbrilaViaIndex is passed straight to the cache.
				return _SearchCache.GetIndexs<IdeaItem>(CreatbrilaViaIndex(condition));
			}
			catch (Exception ee)
			{
				Logger.Error("搜索发生错误", ee);
			}
			return null;
		}

		/// <summary>
		/// 获取选中项
		/// </summary>
		/// <returns></returns>
		private List<SelectedIndex<long>> GetSelectKeys()
		{
			List<SelectedIndex<long>> selecIndex = new List<SelectedIndex<long>>();
			try
			{
				// PlatDbId groups the grid's selected keys by platform and then by database id.
				// Each (platform, database) pair becomes one SelectedIndex, whose second value the
				// batch handlers read as accId. For example, keys (6,100,11), (6,100,12) and
				// (6,200,13) give (6,100,[11,12]) and (6,200,[13]). If an error occurs, the
				// entries built so far are returned.
				foreach (var key in PlatDbId(JwDataGrid_Creative.GetSelectedKeys()))
				{
					foreach (var key1 in key.Value)
					{
						selecIndex.Add(new SelectedIndex<long>(key.Key, key1.Key, key1.Value));
					}

				}
			}
			catch (Exception ee)
			{
				Logger.Error("获取选中项发生错误", ee);
			}
			return selecIndex;
		}




		/// <summary>
		/// 获取选中项
		/// </summary>
		/// <returns></returns>
		private Dictionary<int, Dictionary<long, List<long>>> PlatDbId(List<SearchKey> keylist)
		{

			Dictionary<int, Dictionary<long, List<long>>> values = new Dictionary<int, Dictionary<long, List<long>>>();
			// A null list throws here before the empty check; GetSelectKeys catches that.
			SearchKey[] keys = keylist.ToArray();
			if (keys == null || keys.Length == 0)
				return values;

			foreach (SearchKey key in keys)
			{
				int plat = key.DBIndex.Plat;
				long dbId = key.DBIndex.ID;
				// The first key part holds the idea id as a string.
				long tableId = ((string)key.Key[0]).ToLong();




				// Buckets are created the first time a platform or database appears; a key
				// selected twice adds its id twice.
				if (!values.ContainsKey(plat))
					values[plat] = new Dictionary<long, List<long>>();
				if (!values[plat].ContainsKey(dbId))
					values[plat][dbId] = new List<long>();
				values[plat][dbId].Add(tableId);
			}
			return values;
		}

		/// <summary>
		/// 获取第一个选中项
		/// </summary>
		/// <returns></returns>
		///
		private IdeaItem GetFirstSelectedItem()
		{
			// Returns null unless exactly one key is selected and that key object is an IdeaItem.
			var selectKeys = JwDataGrid_Creative.GetSelectedKeys();
			if (selectKeys == null || selectKeys.Count != 1)
				return null;
			return selectKeys[0] as IdeaItem;
		}
		/// <summary>
		/// 列表发生变化时
		/// </summary>
		private void JwDataGrid_Creative_ColumnHeaderChanged()
		{
			PermissionManager.SaveColumnConfig(ColumnConfigEnum.Campaign_5, JwDataGrid_Creative.Columns);
		}
		/// <summary>
		/// 修改广告和创意
		/// </summary>
		private void Button_Edit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				IdeaItem itemIdIt;

				// A missing edit permission returns at once; otherwise the click is tracked and
				// exactly one selected creative is needed.
				if (!BPermission.IsPermission(EPermissionOper.修改))
					return;

				TrackingManager.ClickAsync(ETrackCode._913, 1014000, "广告列表_修改", "");
				itemIdIt = GetFirstSelectedItem();
				if (JwDataGrid_Creative.SelectedCount <= 0 || itemIdIt == null)
				{
					JwMessageBox.Show("请先选择一条广告");
					return;
				}
				List<QuaveNor.Ellanix.V4.Account.AccItem> item = new List<QuaveNor.Ellanix.V4.Account.AccItem>();
				// The account is matched in AppConfig.AccountList by comparing the Aid string with
				// the account id; if none matches, the list passed to GetPlanIds stays empty.
				var acc = AppConfig.AccountList.Find(a => a.Aid == itemIdIt.accountid.ToString());
				if (acc != null)
				{
					item.Add(acc);
				}
				// 获取广告infos
				if (!GetInfoById(itemIdIt.accountid, itemIdIt.ideaid, out QuaveNor.Model.IdeaTtEdit ideaEdit))
				{
					JwMessageBox.Show("获取广告失败，广告不存在、已删除或您无权限访问");
					return;
				}
				QuaveNor.Ellanix.V4.SelectedIndex<QuaveNor.Model.IdeaTtEdit> selIndex = new(6, itemIdIt.accountid, new List<QuaveNor.Model.IdeaTtEdit>() { ideaEdit });
				// Loads the plan and group settings the edit form needs; GetCampaigns returns null
				// if its query throws.
				value v = GetCampaigns(itemIdIt.accountid, itemIdIt.ideaid);
				IdeaEditControl u = new IdeaEditControl
				{
					Width = 950,
					MaxHeight = 700,
					HorizontalAlignment = HorizontalAlignment.Center,
					m_Value = v,
					modelIdeaStyle = new()
					{
						_CreativeMaterialMode = ideaEdit.CreativeMaterialMode != null ? ECreativeMaterialMode.自定义 : null,
						_DeliveryType = new ModelDeliveryType()
						{
							InventoryType = ideaEdit.InventoryType?.Select(a => (QuaveNor.Toutiao.EInventoryType)a).ToList(),
							SmartInventory = ideaEdit.SmartInventory,
							SceneInventory = (QuaveNor.Toutiao.ESceneInventory?)ideaEdit.SceneInventory
						}
					}
				};
				// Saving runs in Button_Submit_Click while the dialog is open; a true result from
				// PopupShowDialog is tracked and followed by a refresh.
				u.ClickSubmit += Button_Submit_Click;
				u.GetPlanIds(item, itemIdIt.ideaid);
				u.SetValue(new List<QuaveNor.Ellanix.V4.SelectedIndex<IdeaEdit>>() { selIndex });

				if (ShellWindow.PopupShowDialog("广告修改", u, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode._913, 1014001, "广告列表_修改_确认", "");
					RefreshData();
				}
			}
			catch (Exception ee)
			{
				Logger.Error("广告修改出错 广告修改出错", ee);
			}
		}

		/// <summary>
		/// 获取ID的值
		/// </summary>
		/// <param name="accountId"></param>
		/// <param name="ideaId"></param>
		/// <returns></returns>
		private value GetCampaigns(long accountId, long? ideaId)
		{
			// Non-positive ids return an empty object without a query. A null ideaId makes the
			// lifted comparison false, so it still queries. Each row read overwrites every field,
			// so the last row wins. Text values are parsed into nullable ints, and InventoryType
			// is JSON-deserialized into a list of ints.
			try
			{
				value item = new value();
				if (accountId <= 0 || ideaId <= 0)
				{
					return item;
				}
				var where = TouTiao.IdeaList.IdeaId == ideaId;
				var Command = TouTiao.IdeaList.Select(TouTiao.Group.GroupId, TouTiao.Group.LandingType, TouTiao.Plan.PromotionType, TouTiao.Plan.DeliveryRange, TouTiao.Plan.DownloadType, TouTiao.Plan.AppType, TouTiao.Plan.UnionVideoType, TouTiao.Group.MarketingPurpose, TouTiao.Group.CampaignType, TouTiao.Plan.InventoryCatalog, TouTiao.Plan.InventoryType);
				Command.WhereBuilder = where;
				var ret = Command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				if (ret != null && ret.Count > 0)
				{
					foreach (var kv in ret.Read())
					{
						item._GroupId = ((string)kv[TouTiao.Group.GroupId]).ToLong();
						item._LandingType = ((string)kv[TouTiao.Group.LandingType]).ToNullableInt();
						item._PromotionType = ((string)kv[TouTiao.Plan.PromotionType]).ToNullableInt();
						item._DeliveryRange = ((string)kv[TouTiao.Plan.DeliveryRange]).ToNullableInt();
						item._DownloadType = ((string)kv[TouTiao.Plan.DownloadType]).ToNullableInt();
						item._AppType = ((string)kv[TouTiao.Plan.AppType]).ToNullableInt();
						item._UnionVideoType = ((string)kv[TouTiao.Plan.UnionVideoType]).ToNullableInt();
						item._MarketingPurpose = ((string)kv[TouTiao.Group.MarketingPurpose]).ToNullableInt();
						item.CampaignType = ((string)kv[TouTiao.Group.CampaignType]).ToNullableInt();
						item._InventoryCatalog = (EInventoryCatalog)((string)kv[TouTiao.Plan.InventoryCatalog]).ToNullableInt();
						item._InventoryType = ((string)kv[TouTiao.Plan.InventoryType]).Deserialize<List<int>>();
					}
				}
				return item;
			}
			catch (Exception ee)
			{
				Logger.Error("IdeaControl.GetCampaigns", ee);
			}
			return null;
		}



		/// <summary>
		/// 点击广告修改保存按钮
		/// </summary>
		private Prilarix.TouTiao.Client.Controls.Interface.IResult Button_Submit_Click(UserControlPopup.ButtonType bt, UserControlPopup ucp)
		{
			// Saves each account's edited ads as one Progress job. The edit is sent only when the
			// first key's IsCreativeMaterialMode is 1. An Errors list on the first returned item
			// marks the whole call failed. On success the plan is read again, the new creatives
			// are listed by id, their Status and OptStatus are copied into the read plan info, and
			// that info is passed to AddIdea. After that, each key's DeleteIdeaIds are deleted.
			IdeaEditControl planIdeaEdit = (IdeaEditControl)ucp;
			var itemAdd = planIdeaEdit.Result.Data;
			Prilarix.TouTiao.Client.Controls.Interface.IResult result = BatchOpera.Normal(() => itemAdd, (item) =>
				{
					ReturnArray<PlanIdeaInfo> resultSDK = new();
					Return<PlanIdeaInfo> resultIdeaList = new();
					var sp = new Prilarix.Common.Progress();
					sp.StartRunFunction = (p, parent) =>
					{
						int idx = item.keys[0].IsCreativeMaterialMode;
						List<long> ideaids = new List<long>();
						if (1 == idx.ToInt())
						{
							resultSDK = QuaveNor.Toutiao.Idea.EditCustom(item.accId, item.keys.ToArray());
							if (resultSDK.Datas != null
												&& resultSDK.Datas.Length > 0
												&& resultSDK.Datas[0].Errors != null)
							{
								resultSDK.Status = EStatus.Fail;
							}
							if (resultSDK.Status == EStatus.Success)
							{
								foreach (var idea in resultSDK.Datas)
								{
									resultIdeaList = QuaveNor.Toutiao.Idea.ListReadV2(item.accId, new IdeaList() { PlanId = item.keys[0].PlanId });
									ideaids.AddRange(idea.CreativeIds?.ToList());
								}
								// Waits two seconds on the progress thread before listing the new
								// creatives by id.
								Thread.Sleep(2000);
								var resultIdeaNews = QuaveNor.Toutiao.Idea.List(item.accId, new IdeaList() { Ids = ideaids != null ? ideaids.ToArray().Select(a => a).ToArray() : null });
								if (resultIdeaNews.Datas != null)
								{
									if (resultIdeaList.Data?.Creatives != null)
									{
										var FindItem = resultIdeaNews.Datas;
										foreach (var creative in resultIdeaList.Data.Creatives)
										{
											// Only creatives found in the new listing take its
											// Status and OptStatus; the rest keep the values from
											// ListReadV2.
											var ideanew = FindItem.Find(a => a.IdeaId == creative.CreativeId);
											if (ideanew != null)
											{
												creative.Status = ideanew.Status;
												creative.OptStatus = ideanew.OptStatus;
											}
										}

										QuaveNor.Toutiao.Idea.AddIdea(QuaveNor.Auth.GetAuth(EPlatform.Toutiao, item.accId), new PlanIdeaInfo[] { resultIdeaList.Data });
									}
								}

								foreach (var delIdea in item.keys)
								{
									if (delIdea.DeleteIdeaIds != null && delIdea.DeleteIdeaIds.Count > 0)
									{
										QuaveNor.Toutiao.Idea.DeleteIdea(QuaveNor.Auth.GetAuth(EPlatform.Toutiao, item.accId), delIdea.DeleteIdeaIds.ToArray());
									}
								}
							}
						}
						// 错误提示
						if (resultSDK.Status != EStatus.Success)
						{
							// Failures listed in Fails are logged one row each; otherwise the
							// Errors of the first returned item are logged.
							if (resultSDK.Fails.Count() > 0)
							{
								foreach (var fail in resultSDK.Fails)
								{
									sp.WriteLog(new string[] { EPlatform.Toutiao.ToDesc(), item.accId.ToString(), "", fail.Code.ToString(), fail.Message });
								}
							}
							else
							{
								foreach (var fail in resultSDK.Datas[0].Errors)
								{
									sp.WriteLog(new string[] { EPlatform.Toutiao.ToDesc(), item.accId.ToString(), "", fail.Code.ToString(), fail.Message });
								}
							}

						}
						return Prilarix.Common.ProgressState.End;
					};
					return sp;
				}, _FunctionName);
			// On success the dialog's own Result is returned, so the popup gets the edited data;
			// otherwise it gets the batch failure.
			if (result.State == ResultState.Success)
			{
				return planIdeaEdit.Result;
			}
			else
			{
				return result;
			}
		}

		/// <summary>
		/// 获取广告信息
		/// </summary>
		private bool GetInfoById(long accountId, long ideaId, out QuaveNor.Model.IdeaTtEdit ideaEdit)
		{
			// Returns false for a non-positive account id, for an idea with no local row (First
			// throws and the catch logs it), or when ListReadV2 does not succeed or returns no
			// data. The plan id is read from the account's local IdeaList, and the plan's ad info
			// is then fetched and copied field by field into a new edit object.
			ideaEdit = null;
			try
			{
				if (accountId <= 0)
					return false;
				var where = TouTiao.IdeaList.IdeaId == ideaId;
				var command = TouTiao.IdeaList.Select(TouTiao.IdeaList.PlanId);
				command.WhereBuilder = where;
				long planId = ((string)command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read().First()[TouTiao.IdeaList.PlanId]).ToLong();
				var result = QuaveNor.Toutiao.Idea.ListReadV2(accountId, new IdeaList() { PlanId = planId });
				if (result.Status != EStatus.Success || result.Data == null)
				{
					Logger.m.Error("获取广告失败，广告不存在、已删除或您无权限访问" + ideaId.ToString() + " " + MyJson.SerializeObject(result));
					return false;
				}
				QuaveNor.Toutiao.Idea.List(accountId, new IdeaList() { PlanId = planId });
				var info = result.Data;
				ideaEdit = new QuaveNor.Model.IdeaTtEdit
				{
					AccountId = info.AccountId,
					ModifyTime = info.ModifyTime,
					PlanId = info.PlanId,
					Title = info.Title,
					InventoryType = info.InventoryType,
					SmartInventory = info.SmartInventory,
					SceneInventory = info.SceneInventory,
					AdKeywords = info.AdKeywords,
					ThirdIndustryId = info.ThirdIndustryId,
					Source = info.Source,
					CreativeDisplayMode = info.CreativeDisplayMode,
					TrackUrl = info.TrackUrl,
					ActionTrackUrl = info.ActionTrackUrl,
					VideoPlayEffectiveTrackUrl = info.VideoPlayEffectiveTrackUrl,
					VideoPlayDoneTrackUrl = info.VideoPlayDoneTrackUrl,
					VideoPlayTrackUrl = info.VideoPlayTrackUrl,
					IsCommentDisable = info.IsCommentDisable,
					CloseVideoDetail = info.CloseVideoDetail,
					GenerateDerivedAd = info.GenerateDerivedAd,
					PlayableUrl = info.PlayableUrl,
					IsPresentedVideo = info.IsPresentedVideo,
					CreativeMaterialMode = info.CreativeMaterialMode,
					TitleList = info.TitleList,
					ImageList = info.ImageList,
					Creatives = info.Creatives,
					AdvancedCreativeType = info.AdvancedCreativeType,
					AdvancedCreativeTitle = info.AdvancedCreativeTitle,
					AppName = info.AppName,
					WebUrl = info.WebUrl,
					ExternalUrl = info.ExternalUrl,
					ActionText = info.ActionText,
					SubTitle = info.SubTitle,
					IsFeedAndFavSee = info.IsFeedAndFavSee,
					Status = info.Status,
					CreativeAutoGenerateSwitch = info.CreativeAutoGenerateSwitch,
					PromotionCard = info.PromotionCard,
					IesCoreUserId = info.IesCoreUserId,
					ComponentInfo = info.ComponentInfo,
					DynamicCreativeSwitch = info.DynamicCreativeSwitch,
					AdDownloadStatus = info.AdDownloadStatus
				};
				return true;
			}
			catch (Exception ee)
			{
				Logger.Error("获取广告失败，广告不存在、已删除或您无权限访问", ee);
				return false;
			}
		}

		/// <summary>
		/// 将广告信息转换为修改参数
		/// </summary>
		/// <param name="ideaEdits"></param>
		/// <returns></returns>
		private List<QuaveNor.Model.IdeaTtEdit> SetIdeasConfig(List<QuaveNor.Model.IdeaTtEdit> ideaEdits)
		{
			// Turns loaded ads into the edit payload EditCustom takes: one CustomCreativeList per
			// creative, plus an AdData built from the ad's own fields. A null input gives null.
			if (ideaEdits == null)
				return null;
			var ideas = new List<QuaveNor.Model.IdeaTtEdit>();
			foreach (var idea in ideaEdits)
			{
				var imageItems = new List<CustomCreativeList>();
				foreach (var ideaInfo in idea.Creatives)
				{
					var imageItem = new CustomCreativeList();
					imageItem.CreativeId = ideaInfo.CreativeId;
					imageItem.ImageMode = (EMaterialType1)ideaInfo.ImageMode;
					var ids = new List<QuaveNor.Model.AbstractMaterials>();
					// 文案融合
					if (ideaInfo.StructAbstractInfo != null && ideaInfo.StructAbstractInfo.Count > 0)
					{
						foreach (var ideaStructAbstractInfo in ideaInfo.StructAbstractInfo)
						{
							ids.Add(new QuaveNor.Model.AbstractMaterials()
							{
								StructAbstractInfo = new List<QuaveNor.Model.MStructabstractinfo> { ideaStructAbstractInfo }
							});
						}
					}
					if (ideaInfo.TextAbstractInfo != null)
					{
						ids.Add(new QuaveNor.Model.AbstractMaterials()
						{
							TextAbstractInfo = ideaInfo.TextAbstractInfo
						});
					}
					imageItem.AbstractMaterials = ids?.ToArray();

					imageItem.TitleMaterial = new QuaveNor.Toutiao.Api.CreativeService.TitleMaterial()
					{
						Title = ideaInfo.Title,
						WordList = ideaInfo.CreativeWordIds?.Select(a => new QuaveNor.Toutiao.Api.CreativeService.WordList()
						{
							WordId = a
						}).ToList()
					};
					// Only the ad's first ComponentInfo is sent, with its id parsed to a nullable
					// long; no component info sends null.
					imageItem.ComponentMaterials = idea.ComponentInfo == null || idea.ComponentInfo.Count == 0 ? null : new QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials[]
					{
						new QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials()
						{
							ComponentId = idea.ComponentInfo[0].ComponentId.ToNullableLong()
						}
					};
					imageItem.SubTitleMaterial = idea.SubTitle != null ? new QuaveNor.Toutiao.Api.CreativeService.SubTitleMaterial()
					{
						SubTitle = idea.SubTitle
					} : null;
					imageItem.DerivePosterCid = ideaInfo.DerivePosterCid;
					imageItem.ThirdPartyId = ideaInfo.ThirdPartyId;
					// In video and video-first modes only the video and its cover image are sent,
					// and an empty VideoId sends no video material; every other mode sends one
					// ImageMaterials per image id.
					if (imageItem.ImageMode == EMaterialType1.视频 || imageItem.ImageMode == EMaterialType1.视频优先)
					{
						imageItem.VideoMaterial = !string.IsNullOrEmpty(ideaInfo.VideoId) ? new QuaveNor.Toutiao.Api.CreativeService.VideoMaterial()
						{
							ImageInfo = new QuaveNor.Toutiao.Api.CreativeService.ImageInfo()
							{
								ImageId = ideaInfo.ImageId
							},
							VideoInfo = new QuaveNor.Toutiao.Api.CreativeService.VideoInfo
							{
								VideoId = ideaInfo.VideoId
							}
						} : null;
					}
					else
					{
						imageItem.ImageMaterials = ideaInfo.ImageIds?.ToList().Select(a => new QuaveNor.Toutiao.Api.CreativeService.ImageMaterials()
						{
							ImageInfo = new QuaveNor.Toutiao.Api.CreativeService.ImageInfo()
							{
								ImageId = a
							}
						}).ToList();
					}
					imageItems.Add(imageItem);
				}
				ideas.Add(new QuaveNor.Model.IdeaTtEdit
				{
					AccountId = idea.AccountId,
					PlanId = idea.PlanId,
					CreativeList = imageItems?.ToArray(),
					AdData = new QuaveNor.Model.AdData()
					{
						ThirdIndustryId = idea.ThirdIndustryId,
						AdKeywords = idea.AdKeywords != null ? idea.AdKeywords : null,
						Source = idea.Source,
						IesCoreUserId = idea.IesCoreUserId,
						PlayableUrl = idea.PlayableUrl,
						IsFeedAndFavSee = idea.IsFeedAndFavSee ?? 0,
						CreativeAutoGenerateSwitch = idea.CreativeAutoGenerateSwitch,
						AppName = idea.AppName,
						WebUrl = idea.WebUrl,
						ExternalUrl = idea.ExternalUrl,
						IsCommentDisable = idea.IsCommentDisable,
						AdDownloadStatus = idea.AdDownloadStatus,
						CreativeDisplayMode = idea.CreativeDisplayMode,
						Supplements = null

					}
				});
			}
			return ideas;
		}

		/// <summary>
		/// 新建广告
		/// </summary>
		private void Button_Add_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Collects one account for each left-tree selection that matches an account in
				// AppConfig.AccountList, and refuses when none match.
				if (!BPermission.IsPermission(EPermissionOper.修改))
					return;
				TrackingManager.ClickAsync(ETrackCode._913, 1013000, "广告列表_新建广告", "");

				var acc = new List<QuaveNor.Ellanix.V4.Account.AccItem>();
				foreach (var item in SelectTreeItems)
				{
					var acc1 = AppConfig.AccountList.Find(a => a.Aid == item.accId.ToString());
					if (acc1 != null)
					{
						acc.Add(acc1);
					}
				}
				if (acc.Count <= 0)
				{
					JwMessageBox.Show(Windows.右侧操作_未选择账号);
					return;
				}
				string str = "新建广告创意";
				var item2 = new List<long>();
				// Reached only when at least one account matched, so SelectTreeItems has an
				// element. Only the first selection's HalfFirstLevelIds are passed to the form.
				if (SelectTreeItems[0].HalfFirstLevelIds != null)
				{
					foreach (var item1 in SelectTreeItems[0].HalfFirstLevelIds)
					{
						item2.Add(item1);
					}
				}
				IdeaCreateControl u = new IdeaCreateControl
				{
					Width = 950,
					MaxHeight = 700,
					HorizontalAlignment = HorizontalAlignment.Center,
				};
				u.ClickSubmit += Button_add_Click;
				u.SetAccountItems(acc);
				u.GetID(item2);
				if (ShellWindow.PopupShowDialog(str, u, Window.GetWindow(this)))
					RefreshData();
			}
			catch (Exception ee)
			{
				Logger.Error("广告创意添加失败", ee);
			}
		}


		/// <summary>
		/// 点击广告添加保存按钮
		/// </summary>
		private Prilarix.TouTiao.Client.Controls.Interface.IResult Button_add_Click(UserControlPopup.ButtonType bt, UserControlPopup ucp)
		{
			// Tracked when the confirm button is pressed, before any request is sent.
			TrackingManager.ClickAsync(ETrackCode._913, 1013001, "广告列表_新建广告_确认", "");
			IdeaCreateControl u = (IdeaCreateControl)ucp;

			var itemAdd = u.Result.Data;
			Prilarix.TouTiao.Client.Controls.Interface.IResult result = BatchOpera.Normal(() => itemAdd, (item) =>
				{
					var sp = new Prilarix.Common.Progress();
					sp.StartRunFunction = (p, parent) =>
					{
						List<long> ideaids = new List<long>();
						// Creates the ads for one account. On success, each returned plan is read
						// again with DataOperation.Update and its creative ids are collected.
						// After a two-second wait, those ids are listed with Update; this step is
						// skipped when there are none.
						var resultSDK = QuaveNor.Toutiao.Idea.AddCustom(item.accId, item.keys.ToArray());
						if (resultSDK.Status == EStatus.Success)
						{
							foreach (var idea in resultSDK.Datas)
							{
								QuaveNor.Toutiao.Idea.ListReadV2(item.accId, new IdeaList() { PlanId = idea.PlanId }, DataOperation.Update);
								if (idea.CreativeIds != null)
									ideaids.AddRange(idea.CreativeIds);
							}

							Thread.Sleep(2000);
							if (ideaids.Count > 0)
								QuaveNor.Toutiao.Idea.List(item.accId, new IdeaList() { Ids = ideaids.ToArray() }, DataOperation.Update);
						}
						if (resultSDK.Status != EStatus.Success)
						{
							foreach (var fail in resultSDK.Fails)
							{
								// Each failure is logged with the title of the key it refers to.
								sp.WriteLog(new string[] { EPlatform.Toutiao.ToDesc(), item.accId.ToString(), fail.GetItem(item.keys).Title, fail.Code.ToString(), fail.Message });
							}
						}
						return Prilarix.Common.ProgressState.End;
					};
					return sp;
				}, _FunctionName);
			if (result.State == ResultState.Success)
			{
				return u.Result;
			}
			return result;
		}

		/// <summary>
		/// 操作一步多投创意
		/// </summary>
		private void Button_EasyCopy_Click(object sender, RoutedEventArgs e)
		{

			try
			{
				// The click is tracked before the permission check, so it is recorded even when
				// permission is refused.
				TrackingManager.ClickAsync(ETrackCode._913, 1001000, "广告列表_一镜多投", "一镜多投");
				if (!BPermission.IsPermission(EPermissionOper.复制))
					return;

				var SelectedKeys = GetSelectKeys();

				// 合法性校验
				if (SelectedKeys == null || SelectedKeys.Count == 0)
				{
					JwMessageBox.Show(Windows.右侧操作_未选择广告);
					return;
				}
				// Holds one id per selected (platform, database) pair, so the same account can
				// appear more than once. The dialog is given the first pair's keys only.
				var itIds = new List<long>();
				foreach (var se in SelectedKeys)
				{
					itIds.Add(se.accId);
				}
				// 初始化操作控件，并进行复制
				ModuleCopyNumIdea module = new ModuleCopyNumIdea(itIds, null, SelectedKeys[0].keys)
				{
					Width = 450,
					Height = 380
				};

				module.SetShow(JwDataGrid_Creative.SelectedCount);
				module.ClickSubmit += ModuleEasyCopy_ClickSubmit;
				if (ShellWindow.PopupShowDialog(Windows.一镜多投, module, Window.GetWindow(this)))
				{
					RefreshData();
				}
			}
			catch (Exception ee)
			{
				Logger.Error("一镜多投出错", ee);
			}
		}

		/// <summary>
		/// 提交一镜多投数据
		/// </summary>
		private Prilarix.TouTiao.Client.Controls.Interface.IResult ModuleEasyCopy_ClickSubmit(UserControlPopup.ButtonType bt, object ucp)
		{
			// Handles the copy dialog's confirm button: copies every selected creative to the
			// target ids the dialog returns, Num times each.
			TrackingManager.ClickAsync(ETrackCode._913, 1001001, "广告列表_一镜多投_下拉框操作", "一镜多投");
			ModuleCopyNumIdea module = (ModuleCopyNumIdea)ucp;
			var copyValue = module.Result.Data;
			// Captured by every account's progress function, so the progress value keeps counting
			// across accounts instead of restarting at 1.
			int idx = 1;

			// 执行批量复制
			var result = BatchOpera.Normal(GetSelectKeys, (item) =>
			{
				// 获取操作的Plan数量限制
				int smallNum = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, QuaveNor.EMaterialType.CreativeID, EOperationType.修改);

				// 进行限制分割
				var itemKeys = Prilarix.Common.ListSplitHelper<long>.SplitByCount(item.keys, smallNum);

				// 使用进度，进行网络请求操作
				Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
				sp.StartRunFunction = (p, parent) =>
				{
					// 分步复制
					foreach (var its in itemKeys)
					{
						foreach (var key in its)
						{
							// 执行一镜多投操作
							EasyCopyHelper.IdeaCopy(item.accId, key, copyValue.Ids, copyValue.Num, sp);
							// 进度条显示
							p.SetValue(idx++);
						}
					}
					return Prilarix.Common.ProgressState.End;
				};
				return new List<Prilarix.Common.IProgress>() { sp };
			}, _FunctionName + "一镜多投");
			if (result.State == ResultState.Success)
			{
				return module.Result;
			}
			return result;
		}

		/// <summary>
		///  操作开关广告
		/// </summary>
		private void Button_PauseSet_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!BPermission.IsPermission(EPermissionOper.修改))
					return;

				//合法性校验					
				if (JwDataGrid_Creative.SelectedCount <= 0)
				{
					JwMessageBox.Show(Windows.右侧操作_未选择广告);
					return;
				}
				string str = Windows.操作广告状态;
				var ide = GetFirstSelectedItem();
				// The dialog opens on enable only when exactly one creative is selected and its
				// vpause is 1; any other selection opens it on pause.
				bool m = ide != null && ide.vpause == 1;
				ModulePause ucB = new();
				ucB.ClickSubmit += SetPause;
				ucB.SetShow(JwDataGrid_Creative.SelectedCount);
				ucB.JwGroupBox_Text.Visibility = Visibility.Visible;
				ucB.SetValue(m ? 0 : 1);
				if (ShellWindow.PopupShowDialog(str, ucB, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode._913, 1003000, "广告列表_一键调状态", "");
					// After success the grid is redrawn through the dispatcher instead of being
					// queried again.
					ReFocusAndDataGrid();
				}

			}
			catch (Exception ee)
			{
				Logger.Error("ReportControl.Button_Plan_Click", ee);
			}
		}

		/// <summary>
		/// 暂停广告
		/// </summary>
		private Prilarix.TouTiao.Client.Controls.Interface.IResult SetPause(UserControlPopup.ButtonType bt, object ucp)
		{
			// A dialog value of 1 becomes Disable, and any other value becomes Enable.
			var a = (ModulePause)ucp;
			var status = EOptStatus.Disable;
			//首次点击暂停为关闭，
			if (a.Result.Data == 1)
				status = EOptStatus.Disable;
			else
				status = EOptStatus.Enable;

			// Each account's keys are split by the platform's limit, and each chunk gets its own
			// Progress; for example, a limit of 100 and 250 ids give three jobs of 100, 100 and
			// 50. Each job sends one UpdateStatus and then reads the returned ids back with
			// Update.
			Prilarix.TouTiao.Client.Controls.Interface.IResult result = BatchOpera.Normal(GetSelectKeys, (item) =>
			{
				// 获取操作的Plan数量限制
				int quantity = SDK.OperManager.GetQuantityLimit((EPlatform)item.plat, QuaveNor.EMaterialType.CreativeID, EOperationType.修改);

				// 进行限制分割
				var itemKeys = Prilarix.Common.ListSplitHelper<long>.SplitByCount(item.keys, quantity);
				// 使用进度，进行网络请求操作
				List<Prilarix.Common.IProgress> ips = new List<Prilarix.Common.IProgress>();
				foreach (var its in itemKeys)
				{
					Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
					sp.StartRunFunction = (p, parent) =>
					{
						var resultSDK = QuaveNor.Toutiao.Idea.UpdateStatus(item.accId, its.ToArray(), status);
						if (resultSDK.Status == EStatus.Success && resultSDK.Datas.Length > 0)
						{
							var Ids = resultSDK.Datas?.Select(idea => idea.IdeaId.Value).ToArray();
							if (Ids.Length > 0)
								QuaveNor.Toutiao.Idea.List(item.accId, new IdeaList() { Ids = Ids }, DataOperation.Update);
						}
						// 错误提示
						if (resultSDK.Status != EStatus.Success)
						{
							foreach (var fail in resultSDK.Fails)
							{
								sp.WriteLog(new string[] { EPlatform.Toutiao.ToDesc(), item.accId.ToString(), fail.GetItem(item.keys).ToString(), fail.Code.ToString(), fail.Message });
							}
						}
						return Prilarix.Common.ProgressState.End;
					};
					ips.Add(sp);
				}
				return ips;
			}, _FunctionName);
			if (result.State == ResultState.Success)
			{
				return a.Result;
			}
			return result;
		}

		/// <summary>
		/// 刷新列表控件
		/// </summary>
		private void ReFocusAndDataGrid()
		{
			// FreshDataGrid is queued on the dispatcher instead of running at once.
			InvokeHelper.BeginInvoke(FreshDataGrid);
		}

		/// <summary>
		/// 刷新列表控件
		/// </summary>
		private void FreshDataGrid()
		{
			try
			{
				JwDataGrid_Creative.FreshChontrol();
			}
			catch (Exception e)
			{
				Logger.Error("刷新列表出错", e);
			}
		}




		/// <summary>
		/// 删除广告
		/// </summary>
		private void Button_Delete_Click(object sender, RoutedEventArgs e)
		{

			try
			{
				if (!BPermission.IsPermission(EPermissionOper.修改))
					return;

				if (JwDataGrid_Creative.SelectedCount <= 0)
				{
					JwMessageBox.Show(Windows.右侧操作_未选择广告);
					return;
				}
				// Shows how many creatives are selected and asks for confirmation; the batch
				// result is not checked, and the grid refreshes after the batch call returns.
				if (JwMessageBox.Show("确定要删除所选的" + JwDataGrid_Creative.SelectedCount.ToString() + "个广告吗？", "批量操作", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
				{
					TrackingManager.ClickAsync(ETrackCode._913, 1008000, "广告列表_批量删除", "");

					// 批量删除广告
					BatchOpera.Normal(GetSelectKeys, DeleteCreatives, _FunctionName);

					RefreshData();
				}
			}
			catch (Exception ee)
			{
				Logger.Error("删除广告失败", ee);
			}

		}

		/// <summary>
		/// 从所属广告中移除选中的创意
		/// </summary>
		private Prilarix.Common.IProgress DeleteCreatives(SelectedIndex<long> item)
		{
			// Removes the selected creatives by editing each parent ad without them. An ad is
			// collected only once, from the first selected creative read for its plan, and an ad
			// left with one creative or none is refused with a log row. For example, if plan P has
			// 11, 12 and 13 and 11 and 12 are selected, P is sent with only 13.
			var sp = new Prilarix.Common.Progress();
			var ideaEditor = new List<QuaveNor.Model.IdeaTtEdit>();
			// Holds the plan of the last creative read successfully; the refresh at the end reads
			// that plan again.
			long? planid = 0;
			var keyValues = new Dictionary<long, QuaveNor.Model.IdeaTtEdit>();
			sp.StartRunFunction = (p, parent) =>
			{
				foreach (var key in item.keys)
				{
					// A creative whose ad cannot be loaded is skipped without a log row.
					if (!GetInfoById(item.accId, key, out QuaveNor.Model.IdeaTtEdit ideaEdit))
						continue;
					planid = ideaEdit.PlanId;
					var creatives = ideaEdit.Creatives;
					if (creatives != null && creatives.Count() == 1)
					{
						sp.WriteLog(new string[] { EPlatform.Toutiao.ToDesc(), "'" + item.accId.ToString() + "'", "'" + creatives[0].CreativeId.ToString() + "'", (-17).ToString(), "广告下创意不足，无法删除" });
					}
					else if (creatives == null || creatives.Count() <= 0)
					{
						sp.WriteLog(new string[] { EPlatform.Toutiao.ToDesc(), "'" + item.accId.ToString() + "'", "'" + key.ToString() + "'", (-17).ToString(), "广告下创意不足，无法删除" });
					}
					else if (!keyValues.ContainsKey(planid.Value))
					{
						keyValues.Add(planid.Value, ideaEdit);
						ideaEditor.Add(ideaEdit);
					}
				}

				// Every selected id is filtered out of every collected ad, so creatives of several
				// ads can be removed in one pass.
				foreach (var edit in ideaEditor)
				{
					foreach (var its in item.keys)
					{
						edit.Creatives = edit.Creatives.Where(a => a.CreativeId != its).ToList();
					}
				}

				var ideas = SetIdeasConfig(ideaEditor)?.ToArray();
				// Sends all edited ads in one EditCustom call for the account. On success with
				// data, the selected ids are passed to DeleteIdea, and the plan in planid is read
				// again for each returned item.
				var resultSDK = QuaveNor.Toutiao.Idea.EditCustom(item.accId, ideas);
				if (resultSDK.Status == EStatus.Success && resultSDK.Datas.Count() > 0)
				{
					if (item.keys != null || item.keys.Count > 0)
					{
						QuaveNor.Toutiao.Idea.DeleteIdea(QuaveNor.Auth.GetAuth(EPlatform.Toutiao, item.accId), item.keys?.ToArray());
					}
					foreach (var data in resultSDK.Datas)
					{
						if (planid > 0)
						{
							QuaveNor.Toutiao.Idea.ListReadV2(item.accId, new IdeaList() { PlanId = planid }, DataOperation.Update);
						}
					}
				}

				// 错误提示
				if (resultSDK.Status != EStatus.Success)
				{
					// Failures are logged with the account id wrapped in single quotes.
					foreach (var fail in resultSDK.Fails)
					{
						sp.WriteLog(new string[] { EPlatform.Toutiao.ToDesc(), "'" + item.accId.ToString() + "'", fail.GetItem(item.keys).ToString(), fail.Code.ToString(), fail.Message });
					}
				}
				return Prilarix.Common.ProgressState.End;
			};
			return sp;
		}
	}
}
