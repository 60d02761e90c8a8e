/*
 * Drives a WPF grid page that lists procedurally built ideas (rows whose CreativeMaterialMode is
 * Procedural) for the accounts picked in the left tree, and runs create, edit, copy, delete, pause
 * and export on the selected rows. The grid pulls rows through two callbacks,
 * JwDataGrid_ProCreative_GetSearchIndex and JwDataGrid_ProCreative_LoadData, which both build one
 * SearchIndex per selected account from SelectTreeItems and the grid's current condition. Each
 * action opens a popup control whose ClickSubmit handler wraps remote Idea API calls in Progress
 * objects run by ThreadStart or ListStart, then re-reads the changed plans so the local tables
 * match. Saved advanced-search templates are loaded on a worker thread and shown in a combo box,
 * and they add a "HighSearch" filter to the grid. The column list is built from
 * BProceduralIdea.DisplayColumn and the saved column configuration, and rebuilt by ToResetColumn.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls;
using Prilarix.TouTiao.Client.Controls.Idea;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Common;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using MyIdeaStyle = Prilarix.TouTiao.Client.Controls.Models.value;

namespace Prilarix.TouTiao.Client.Controls
{
	using TouTiao = Prilarix.Data.V3.TouTiao;
	using Prilarix.TouTiao.Client.Controls.Interface;
	using User = QuaveNor.Ellanix.V4.User;
	using EPlatform = QuaveNor.EPlatform;
	using Auth = QuaveNor.Auth;
	using EOptStatus = QuaveNor.Toutiao.EOptStatus;
	using EIdeaStatus = QuaveNor.Toutiao.EIdeaStatus;
	using EIdeaOperateStatus = QuaveNor.Toutiao.EIdeaOperateStatus;
	using EMaterialType1 = QuaveNor.Toutiao.EMaterialType1;
	using IdeaList = QuaveNor.Model.IdeaTtList;
	using PlanIdeaInfo = QuaveNor.Model.IdeaTtInfo;
	using IdeaInfo = QuaveNor.Model.CreativeItem;
	using ResultStateEnum = Prilarix.TouTiao.Client.Controls.Models.ResultState;
	using CustomCreativeList = QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;
	using TitleMaterial = QuaveNor.Toutiao.Api.CreativeService.TitleMaterial;
	using WordList = QuaveNor.Toutiao.Api.CreativeService.WordList;
	using ImageMaterials = QuaveNor.Toutiao.Api.CreativeService.ImageMaterials;
	using ImageInfo2 = QuaveNor.Toutiao.Api.CreativeService.ImageInfo;
	using VideoMaterial = QuaveNor.Toutiao.Api.CreativeService.VideoMaterial;
	using VideoInfo = QuaveNor.Toutiao.Api.CreativeService.VideoInfo;
	using SubTitleMaterial = QuaveNor.Toutiao.Api.CreativeService.SubTitleMaterial;
	using AdData = QuaveNor.Model.AdData;

	/// <summary>
	/// ProceduralIdeaControl.xaml 的交互逻辑
	/// </summary>
	public partial class ProceduralIdeaControl : MainControlContent
	{
		#region 变量
		/// <summary>
		/// 列组
		/// </summary>
		private readonly static List<ColumnConfigEnum> _columnConfigs = new List<ColumnConfigEnum>() { ColumnConfigEnum.ColumnLeftAdvPlanIdea, ColumnConfigEnum.ColumnRightPlanIdea, ColumnConfigEnum.ColumnOtherPlanIdea, ColumnConfigEnum.ColumnMatrialPlanIdea, ColumnConfigEnum.ColumnSolutionPlanIdea };

		/// <summary>
		/// 高级搜索项
		/// </summary>
		private static List<MSearchColumnType> _advSearchColumns = new List<MSearchColumnType>();

		/// <summary>
		/// 缓存搜索
		/// </summary>
		private SearchCache _searchCache;

		/// <summary>
		/// Typename
		/// </summary>
		private readonly string _typeName;
		#endregion

		#region 初始化
		/// <summary>
		/// 框架类
		/// </summary>
		public ProceduralIdeaControl()
		{
			// Set before InitDataGrid and IniEvent start worker jobs that read _typeName.
			_typeName = "ProceduralIdea";
			// Created before the grid is set up, because the grid's load callbacks loop over
			// SelectTreeItems in ToSearchIndexs. An empty list yields no search indexes and so no
			// rows.
			SelectTreeItems = new List<MLeftTreeFilter>();
			// The named XAML elements used by InitDataGrid and IniEvent exist only after
			// InitializeComponent.
			InitializeComponent();
			InitDataGrid();
			IniEvent();
		}

		/// <summary>
		/// 初始化事件
		/// </summary>
		private void IniEvent()
		{
			//创建
			this.Button_Add.Click += Button_Add_Click;
			//复制
			this.Button_EasyCopy.Click += Button_EasyCopy_Click;
			//状态
			this.Button_PauseSet.Click += Button_Set_Pause_Click;
			//删除
			this.Button_Delete.Click += Button_Delete_Click;
			//导出
			this.MenuItem_ExportDetails.Click += MenuItem_ExportDetails_Click;
			// Both export menu items share ToExportValue to format cell values. ExportSelected
			// exports what the grid holds, and ExportDetails exports a report for the selected
			// rows.
			this.MenuItem_ExportSelected.Click += MenuItem_ExportSelected_Click;

			#region 列表事件
			//列头发生更改
			this.JwDataGrid_ProCreative.ColumnHeaderChanged += JwDataGrid_ProCreative_ColumnHeaderChanged;
			//列表搜索索引
			this.JwDataGrid_ProCreative.GetSearchIndex = JwDataGrid_ProCreative_GetSearchIndex;
			//列表数据加载对象
			this.JwDataGrid_ProCreative.LoadData = JwDataGrid_ProCreative_LoadData;
			//列表搜索水印
			this.JwDataGrid_ProCreative.SearchWatermark = "创意标题";
			//设置搜索标记
			this.JwDataGrid_ProCreative.SearchUnique = "plancreative" + 303.ToString();
			//跟踪文本搜索
			this.JwDataGrid_ProCreative.TrackingTextSearchEvent += Tracking_TextSearchEvent;
			//跟踪排序
			this.JwDataGrid_ProCreative.TrackingSortChangedEvent += Tracking_SortChangedEvent;
			//跟踪筛选
			this.JwDataGrid_ProCreative.TrackingFilterEvent += Tracking_TrackingFilterEvent;
			#endregion

			#region 高级搜索
			//筛选项
			this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "PlanId";
			// Template items are bound by PlanId for value and Title for display. The handlers
			// below read the clicked template from the sender's Tag, not from the selection.
			this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "Title";
			//切换筛选项
			this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
			//新建筛选
			this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
			//删除筛选
			this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_ButtonDeleteClick;
			//编辑筛选
			this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
			// Fills the template combo box in the background, so the control appears before the
			// stored templates are read.
			IniDataGridAdvSearch();
			#endregion
		}
		#endregion

		#region 加载数据
		/// <summary>
		/// 初始化列表
		/// </summary>
		private void InitDataGrid()
		{
			try
			{
				// The cache wraps the joined select from ToSearchCommand. The grid cannot load
				// rows until it is built.
				_searchCache = new SearchCache(ToSearchCommand());
				// frozenColumnCount is 1 plus the number of fixed columns (see ToLoadColumns) and
				// becomes the grid's frozen column count.
				var columns = ToLoadColumns(out int frozenColumnCount);
				// The first load is sorted by plan id, newest (largest) first.
				ExGridDataSort sort = new ExGridDataSort(TouTiao.PlanIdea.PlanId, ListSortDirection.Descending);
				JwDataGrid_ProCreative.InitDataGrid(_searchCache, columns, sort, frozenColumnCount, 120, 50, 2000);
				// Builds _advSearchColumns on the thread pool. Template columns in
				// ToInitializeColumns then reach the UI thread through InvokeHelper.Invoke.
				ThreadPoolHelper.Work(IniDataGrid, _typeName + "_IniDataGrid");
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"InitDataGrid {ex}");
			}
		}

		/// <summary>
		/// 加载高级搜索
		/// </summary>
		private void IniDataGridAdvSearch()
		{
			// Runs on the thread pool, so reading the stored templates does not block the UI
			// thread.
			ThreadPoolHelper.Work(ToLoadDataGridAdvSearch);
		}

		/// <summary>
		/// 加载高级搜索
		/// </summary>
		private void ToLoadDataGridAdvSearch()
		{
			#region 参数
			// Reads the templates stored for this page type and the current user from the data
			// store.
			var templates = AdvSearchManager.GetSearchTemplates(_typeName,
																User.UserId,
																TouTiao.DataBase);
			#endregion

			#region 显示搜索
			// ItemsSource is a WPF property, so it is set through the dispatcher rather than on
			// the worker thread that read the templates.
			InvokeHelper.BeginInvoke(new Action(() =>
			{
				this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
			}), this, true, DispatcherPriority.Normal);
			#endregion
		}

		/// <summary>
		/// 初始列表数据
		/// </summary>
		private void IniDataGrid()
		{
			try
			{
				#region 加载表格列
				// A new list is assigned instead of cleared, so a dialog that already holds the
				// old list keeps it unchanged while this one fills.
				_advSearchColumns = new List<MSearchColumnType>();
				foreach (var item in BProceduralIdea.DisplayColumn)
				{
					// Only the search-column half of the result is kept. Every display column,
					// shown or not, becomes filterable in advanced search.
					ToInitializeColumns(item.Value, out ExGridDataColumn _, out MSearchColumnType _searchCol);
					// ToInitializeColumns outputs null when building the column threw, and such
					// columns are left out.
					if (_searchCol != null)
					{
						_advSearchColumns.Add(_searchCol);
					}
				}
				#endregion
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"IniDataGrid {ex}");
			}
		}

		/// <summary>
		/// 初始列表数据
		/// </summary>
		private List<ExGridDataColumn> ToLoadColumns(out int int_Lock)
		{
			//获取列头设置
			var result = ColumnConfigHelper.GetColumnConfig(_columnConfigs, out int_Lock);
			#region 加载表格列
			// Builds the visible columns in saved-config order and counts the fixed ones for
			// freezing.
			List<ExGridDataColumn> _column = new List<ExGridDataColumn>();
			// Whatever GetColumnConfig wrote to int_Lock is replaced. The count starts at 1 and
			// grows by one per fixed column, so three fixed columns give 4.
			int_Lock = 1;
			foreach (var i in result)
			{
				#region 列元数据
				// Config names are lowercased before the lookup, so DisplayColumn keys must be
				// lowercase. Unknown names are skipped and do not add to the frozen count.
				if (!BProceduralIdea.DisplayColumn.TryGetValue(i.ColumnName.ToLower(), out SqlColumn _columnMeta))
				{
					continue;
				}
				#endregion

				// The search-column output is discarded here. IniDataGrid is the only caller that
				// keeps it.
				ToInitializeColumns(_columnMeta, out ExGridDataColumn _col, out _);

				if (_col != null)
				{
					// The width saved in the column config replaces any default width.
					_col.Width = i.Width;
					_column.Add(_col);
				}

				//固定列
				if (i.IsFixed)
				{
					// This is counted even when _col came back null, so the frozen count can
					// exceed the columns built before it.
					int_Lock++;
				}
			}
			#endregion
			return _column;
		}

		/// <summary>
		/// 初始化列
		/// </summary>
		/// <param name="_columnMeta"></param>
		/// <returns></returns>
		private void ToInitializeColumns(SqlColumn _columnMeta, out ExGridDataColumn _ExdataGridColumn, out MSearchColumnType _mSearchColumnType)
		{
			try
			{
				// The name is lowercased so the case labels can be lowercase, but the default
				// branch below checks suffixes on the original-case Name.
				switch (_columnMeta.Name.ToLower())
				{
					#region 定向管理
					// These columns get the plain text filter and are not flagged with
					// ExTemplateType.Bool.
					case Column.AppList:
					case Column.InventoryType:
					case "smartinventory":
					case "sceneinventory":
					case Column.Platform:
						_ExdataGridColumn = new ExGridDataColumn(_columnMeta, false, true, new ExGridDataFilterText());
						_mSearchColumnType = new MSearchColumnType(_columnMeta, FilterEnum.Text, null, "", "", true);
						break;
					#endregion

					#region 模板列
					// These carousel columns render through the cell template of the
					// DataGridTemplateColumn_Idea resource.
					case "planslidecarousel":
					case "imageslidecarousel":
					case "plancarousel":
					case "imagecarousel":
						DataTemplate dataTemplate = null;
						// This runs on a thread-pool thread when called from IniDataGrid.
						// Resources belong to the UI thread, so the lookup is made there
						// synchronously and the template is ready before the column is built.
						InvokeHelper.Invoke(new Action(() =>
						{
							dataTemplate = (Resources["DataGridTemplateColumn_Idea"] as DataGridTemplateColumn).CellTemplate;
						}), this, true, DispatcherPriority.Normal);
						_ExdataGridColumn = new ExGridDataColumn(_columnMeta, dataTemplate, true, true, new ExGridDataFilterText());
						_mSearchColumnType = new MSearchColumnType(_columnMeta, FilterEnum.Text, null, "", "", true);
						break;
					#endregion

					#region 附加信息
					// Flag-like columns drawn with the Bool cell template, still filtered as text.
					case Column.segmentedaudienceversion:
					case Column.audiencev2differencead:
					case Column.audiencesegmenttype:
					case Column.closepassbackthirdparty:

					case "outweather":
					case "subscribe":
					case "forceshowad":
					case "topact":

					case "autoextendenabled":
					case "downloadenhanced":
					case "downloadenhanced2":
					case "symbol":
					case "fristscreen":

					case "isvideo":
					case "ismulti":
					case "autorename":
					case "instantpage":
					case "wechatcard":
						_ExdataGridColumn = new ExGridDataColumn(_columnMeta, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Bool);
						_mSearchColumnType = new MSearchColumnType(_columnMeta, FilterEnum.Text, null, "", "", true);
						break;
					#endregion

					#region 状态
					// Each status column gets an enum drop-down filter built from its own
					// EnumFilterManager list, both in the grid and in advanced search.
					case Column.Pause:
						_ExdataGridColumn = new ExGridDataColumn(_columnMeta, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaPause, null));
						_mSearchColumnType = new MSearchColumnType(_columnMeta, FilterEnum.Enum, EnumFilterManager.IdeaPause, "", "", true);
						break;
					case Column.operationstatus:
						_ExdataGridColumn = new ExGridDataColumn(_columnMeta, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus, null));
						_mSearchColumnType = new MSearchColumnType(_columnMeta, FilterEnum.Enum, EnumFilterManager.IdeaStatus, "", "", true);
						break;
					case Column.MaterialMode:
						_ExdataGridColumn = new ExGridDataColumn(_columnMeta, false, true, new ExGridDataFilterEnum(EnumFilterManager.ImageMode, null));
						_mSearchColumnType = new MSearchColumnType(_columnMeta, FilterEnum.Enum, EnumFilterManager.ImageMode, "", "", true);
						break;
					#endregion

					// The idea id filters as a number and keeps its metadata title unchanged.
					case Column.IdeaId:
						_ExdataGridColumn = new ExGridDataColumn(_columnMeta, false, true, new ExGridDataFilterDigit());
						_mSearchColumnType = new MSearchColumnType(_columnMeta, FilterEnum.Digit, null, "", "", true);
						break;
					// Any other column is treated as numeric. A display title is derived from the
					// name's ending: a name ending in "Percent" or "Rate" gets "%", and one ending
					// in "Roas" gets "ROAS". For example, title "Click" with name "ClickRate"
					// becomes "Click%". The check is case-sensitive, so "clickrate" gets no
					// suffix.
					default:
						string _title = _columnMeta.Title;
						if (_columnMeta.Name.EndsWith("Percent"))
						{
							_title += "%";
						}
						else if (_columnMeta.Name.EndsWith("Rate"))
						{
							_title += "%";
						}
						else if (_columnMeta.Name.EndsWith("Roas"))
						{
							_title += "ROAS";
						}
						_ExdataGridColumn = new ExGridDataColumn(_columnMeta, _title, false, true, new ExGridDataFilterDigit());
						_mSearchColumnType = new MSearchColumnType(_columnMeta, FilterEnum.Digit, null, _title, "", true);
						break;
				}
			}
			catch (Exception ex)
			{
				// Out parameters must be assigned on every path. Callers treat null as "skip this
				// column".
				_ExdataGridColumn = null;
				_mSearchColumnType = null;
				//记录错误信息
				Logger.Error($"ToLoadColumnConfigCreative {ex}");
			}
		}

		/// <summary>
		/// 搜索创意
		/// </summary>
		private Command ToSearchCommand()
		{
			// Selects every display column, so switching visible columns needs no new query.
			var command = TouTiao.PlanIdea.Select(BProceduralIdea.DisplayColumn.Values.ToArray());

			//获取计划关联表
			command.InnerJoin(TouTiao.PlanIdea, TouTiao.PlanList, new ColumnPair(TouTiao.PlanIdea.PlanId, TouTiao.PlanList.PlanId));
			//计划
			command.InnerJoin(TouTiao.PlanList, TouTiao.Plan, new ColumnPair(TouTiao.PlanList.PlanId, TouTiao.Plan.PlanId));
			//分组
			command.InnerJoin(TouTiao.PlanList, TouTiao.Group, new ColumnPair(TouTiao.PlanList.GroupId, TouTiao.Group.GroupId));
			//统计报表
			command.LeftJoin(TouTiao.PlanIdea, TouTiao.PlanReportStatis, new ColumnPair(TouTiao.PlanIdea.PlanId, TouTiao.PlanReportStatis.PlanId));

			return command;
		}

		/// <summary>
		/// 获取请求地址
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		private SearchIndex[] JwDataGrid_ProCreative_GetSearchIndex(ExGridDataCondition condition)
		{
			// The grid calls this to learn which data sources and filters a condition maps to.
			// LoadData uses the same mapping.
			return ToSearchIndexs(condition);
		}

		/// <summary>
		/// 加载数据
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		private IJwDataGridItem[] JwDataGrid_ProCreative_LoadData(ExGridDataCondition condition)
		{
			// Rows come back typed as ProceduralIdeaItem, which GetSelectedItem later casts the
			// selected keys to.
			IJwDataGridItem[] items = _searchCache.GetIndexs<ProceduralIdeaItem>(ToSearchIndexs(condition));
			return items;
		}
		#endregion

		#region 辅助方法

		/// <summary>
		/// 应用搜索
		/// </summary>
		/// <param name="template"></param>
		/// <returns></returns>
		private void ToApplyAdvSearch(MAdvSearchTemplateItem template)
		{
			// The template list is reloaded first, so a template just saved in the dialog shows in
			// the combo box. This happens even when template is null.
			IniDataGridAdvSearch();
			if (template == null)
			{
				return;
			}
			// A template with no conditions yields an empty WhereBuilder, which is still applied
			// here, unlike the combo-box click handler.
			var where = ToAdvSearchWhere(template.Conditions);
			// The "HighSearch" key gives advanced search a single filter slot, so applying another
			// template replaces the last one.
			JwDataGrid_ProCreative.SetFilterCustomWhere("HighSearch", template.TemplateName, where);
			this.RefreshData();
		}

		/// <summary>
		/// 个性搜索
		/// </summary>
		/// <param name="conditions"></param>
		/// <returns></returns>
		private WhereBuilder ToAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
		{
			WhereBuilder wbParent = new WhereBuilder();
			// Null or empty conditions give an empty builder, not null, so callers can read
			// WhereCount directly.
			if (conditions == null || conditions.Count <= 0)
			{
				return wbParent;
			}
			foreach (var item in conditions)
			{
				// Conditions that produce no clauses are skipped, so an incomplete row does not
				// add an empty And group.
				var wb = AdvSearchHelper.ToWhereBuilder(item.Column, item.Filter);
				if (wb.WhereCount > 0)
				{
					// Every condition is joined with And, so a row must meet all of them.
					wbParent.And(wb);
				}
			}
			return wbParent;
		}

		/// <summary>
		/// 跟踪文本事件
		/// </summary>
		/// <param name="obj"></param>
		private void Tracking_TextSearchEvent(object obj)
		{
			// A tracking failure is logged and swallowed, so it cannot break the search that
			// raised the event.
			try
			{
				//跟踪事件
				TrackingManager.ClickAsync(ETrackCode.TrackingUserDataHandlesSearch,
											2001000L,
											"OceanProgramCreativeSelf",
											LogUdpPayload.Page.DateOnline);
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"{ex}");
			}
		}

		/// <summary>
		/// 跟踪排序
		/// </summary>
		/// <param name="obj"></param>
		private void Tracking_SortChangedEvent(object obj)
		{
			try
			{
				// The sort event arrives as object. Anything but a JwDataGridColumnSort is
				// ignored, and the sorted column's name goes into the tracking label.
				var columnSort = obj as JwDataGridColumnSort;
				if (columnSort == null)
				{
					return;
				}
				//跟踪事件
				TrackingManager.ClickAsync(ETrackCode.TrackingUserDataHandlesSearch,
											2003000L,
											$"OceanProgramCreativeSelf_{columnSort.ColumnSortName}",
											LogUdpPayload.Page.DateOnline);
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"{ex}");
			}
		}

		/// <summary>
		/// 跟踪筛选
		/// </summary>
		/// <param name="obj"></param>
		private void Tracking_TrackingFilterEvent(object obj)
		{
			try
			{
				// Only ExGridDataColumn payloads are tracked, and the column name becomes part of
				// the label.
				var dataGridColumn = obj as ExGridDataColumn;
				if (dataGridColumn == null)
				{
					return;
				}
				//跟踪事件
				TrackingManager.ClickAsync(ETrackCode.TrackingUserDataHandlesSearch,
											2002000L,
											$"OceanProgramCreativeSelf_{dataGridColumn.ColumnName}",
											LogUdpPayload.Page.DateOnline);
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"{ex}");
			}
		}

		/// <summary>
		/// 筛选条件
		/// </summary>
		public override void RefreshData()
		{
			// Makes the grid query again, which goes back through ToSearchIndexs and the search
			// cache.
			this.JwDataGrid_ProCreative.ToRefreshData();
		}

		// The forms MainControl calls (a template plan's name clicked; the column setup closed): hand on to
		// Refresh and ToResetColumn.
		internal void ReloadIdeaByPlanId(KeyValueItem item) => Refresh(item);

		internal void RefreshColumCurrentGrid() => ToResetColumn();

		/// <summary>
		/// 刷新计划
		/// </summary>
		/// <param name="_accItem"></param>
		internal void Refresh(KeyValueItem _accItem)
		{
			// Expects Tag to hold the plan id and Key to hold the label shown for the filter.
			if (_accItem == null)
			{
				return;
			}
			//计划分组
			long _pid = MyConvert.ToLong(_accItem.Tag);
			// A missing or non-numeric Tag converts to a value of 0 or less and leaves the filter
			// unchanged.
			if (_pid <= 0)
			{
				return;
			}
			var where = (TouTiao.PlanList.PlanId == _pid);
			// Stored under "filterPlanName", so choosing another plan replaces the previous plan
			// filter instead of adding to it.
			JwDataGrid_ProCreative.SetFilterCustomWhere("filterPlanName", _accItem.Key, where);
		}
		#endregion

		#region 业务

		/// <summary>
		/// 匹配数据
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		private SearchIndex[] ToSearchIndexs(ExGridDataCondition a)
		{
			try
			{
				// One SearchIndex per account in the tree selection, each aimed at that account's
				// database through GetDBIndex.
				List<SearchIndex> index = new List<SearchIndex>();
				foreach (var item in SelectTreeItems)
				{
					SearchIndex searchIndex = new SearchIndex();
					searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
					if (a != null && a.Where != null)
					{
						// Each index gets its own copy of the grid's Where. The And calls below
						// then add to that copy, not to the condition every account shares.
						searchIndex.Where = a.Where.Copy();
					}
					WhereBuilder plancy = null;
					if (item.Ids != null && item.Ids.Count > 0)
					{
						// Selected plans and selected groups are joined with Or, so a row passes
						// if it is in either. For example, Ids {5,6} with FirstLevelIds {9} gives
						// planId in (5,6) OR groupId in (9).
						plancy = TouTiao.PlanList.PlanId == item.Ids.ToArray();
					}
					if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
					{
						if (plancy == null)
						{
							plancy = TouTiao.PlanList.GroupId == item.FirstLevelIds.ToArray();
						}
						else
						{
							plancy.Or(TouTiao.PlanList.GroupId == item.FirstLevelIds.ToArray());
						}
					}
					// Whatever path is taken, the procedural-mode clause is always added. With no
					// grid condition and no tree ids it is the only filter, so the account still
					// shows only procedural ideas.
					if (searchIndex.Where == null)
					{
						searchIndex.Where = plancy;
						if (searchIndex.Where == null)
						{
							searchIndex.Where = TouTiao.PlanIdea.CreativeMaterialMode == (int)ECreativeMaterialMode.Procedural;
						}
						else
						{
							searchIndex.Where.And(TouTiao.PlanIdea.CreativeMaterialMode == (int)ECreativeMaterialMode.Procedural);
						}
					}
					else
					{
						// Plan/group restriction and mode are added to the copied grid condition
						// with And.
						searchIndex.Where.And(plancy);
						searchIndex.Where.And(TouTiao.PlanIdea.CreativeMaterialMode == (int)ECreativeMaterialMode.Procedural);
					}
					index.Add(searchIndex);
					// Called once per account index with the idea report table.
					DBKeyHelper.ReportStatis(TouTiao.IdeaReportStatis, searchIndex.Index);
				}
				// The grid's sort is stored on the shared cache, so the next GetIndexs call
				// returns rows in that order.
				_searchCache.Sort = a.Sort;
				return index.ToArray();
			}
			catch (Exception ex)
			{
				// On any exception the grid gets null instead of an index array.
				Logger.Error("匹配数据"+ex);
				return null;
			}
		}
		/// <summary>
		/// 刷新数据
		/// </summary>
		internal void RefreshGrid()
		{
			JwDataGrid_ProCreative.ToRefreshData();
		}

		/// <summary>
		/// 列表修改时刷新列表
		/// </summary>
		internal void ToResetColumn()
		{
			try
			{
				int _frozenColumnCount;
				var _Colum = ToLoadColumns(out _frozenColumnCount);
				// The search cache is reused. Passing null for the sort keeps the grid's current
				// ordering, and the data is then reloaded to fill the new columns.
				JwDataGrid_ProCreative.ResetColumn(_searchCache, _Colum, null, _frozenColumnCount);
				RefreshData();
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"ToResetColumn {ex}");
			}
		}

		/// <summary>
		/// 列表项
		/// </summary>
		/// <param name="cache"></param>
		/// <returns></returns>
		private ProceduralIdeaItem[] ToGetItems(SearchCache cache)
		{

			try
			{
				// Returns every item the cache holds, not only the selected rows.
				return cache.GetIndexs<ProceduralIdeaItem>();
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"匹配数据{ex}");
				return null;
			}
		}

		/// <summary>
		/// 检索被选中的广告
		/// </summary>
		/// <returns></returns>
		private List<SelectedIndex<long>> GetSelectIndex()
		{
			#region 参数
			List<SelectedIndex<long>> Sel = new List<SelectedIndex<long>>();
			#endregion
			try
			{
				// Groups the selected rows by platform and data-source id before turning each
				// group into a SelectedIndex.
				var _dicIndex = ToDicIndex(JwDataGrid_ProCreative.GetSelectedKeys());
				foreach (var plat in _dicIndex)
				{
					foreach (var accItem in plat.Value)
					{
						// One SelectedIndex per (platform, data source) pair. The data-source id
						// sits in the account slot, so later handlers treat it as item.accId. An
						// exception leaves the list empty or partly filled.
						Sel.Add(new SelectedIndex<long>(plat.Key, accItem.Key, accItem.Value, 0));
					}
				}
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"GetSelectIndex {ex}");
			}
			return Sel;
		}

		/// <summary>
		/// 检索被选中的广告
		/// </summary>
		/// <returns></returns>
		private Dictionary<int, Dictionary<long, List<long>>> ToDicIndex(List<SearchKey> keys)
		{
			Dictionary<int, Dictionary<long, List<long>>> _dicIndex = new Dictionary<int, Dictionary<long, List<long>>>();
			#region 提取选中项
			// Calls keys.ToArray() directly, so a null list throws before the length check. An
			// empty selection returns an empty dictionary.
			SearchKey[] SeKey = keys.ToArray();
			if (SeKey == null || SeKey.Length == 0)
			{
				return _dicIndex;
			}
			foreach (var item in SeKey)
			{
				var plat = item.DBIndex.Plat;
				var db = item.DBIndex.ID;
				// Only the first key part is used, and it is the row id.
				var id = MyConvert.ToLong(item.Key[0]);
				//平台色引
				if (!_dicIndex.ContainsKey(plat))
				{
					// Nested buckets are created on demand. For example, keys (plat 1, db 7, id
					// 10), (1, 7, 11) and (1, 8, 12) give {1: {7: [10, 11], 8: [12]}}.
					_dicIndex[plat] = new Dictionary<long, List<long>>();
				}
				//数据源索引
				if (!_dicIndex[plat].ContainsKey(db))
				{
					_dicIndex[plat][db] = new List<long>();
				}
				//添加账户
				_dicIndex[plat][db].Add(id);
			}
			#endregion
			return _dicIndex;
		}

		/// <summary>
		/// 获取计划对象
		/// </summary>
		/// <returns></returns>
		private ProceduralIdeaItem GetSelectedItem()
		{
			// Returns a row only when exactly one is selected. Zero or several selected rows give
			// null, and so does a key that is not a ProceduralIdeaItem.
			var list = JwDataGrid_ProCreative.GetSelectedKeys();
			if (list == null || list.Count != 1)
			{
				return null;
			}
			return list[0] as ProceduralIdeaItem;
		}

		#endregion

		#region 表格事件

		/// <summary>
		/// 列头发生更改
		/// </summary>
		private void JwDataGrid_ProCreative_ColumnHeaderChanged()
		{
			// Only the ColumnLeftAdvPlanIdea group is saved, although ToLoadColumns reads all five
			// groups.
			DataBase.ColumnConfig.Save(ColumnConfigEnum.ColumnLeftAdvPlanIdea, JwDataGrid_ProCreative.Columns);
		}

		/// <summary>
		/// 编辑创意
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_Edit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Permission comes first, so a refused user sends no tracking event and sees no
				// dialog.
				if (!CheckPermission(EPermissionOper.Edit))
				{
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.TrackingOperationMachine,
											1014000L,
											"OceanProgramCreativeSelfEditor",
											LogUdpPayload.Page.DateOnline);
				var ideaIt = GetSelectedItem();
				// GetSelectedItem is null unless exactly one row is selected, so selecting several
				// rows shows this message too.
				if (JwDataGrid_ProCreative.SelectedCount <= 0 || ideaIt == null)
				{
					JwMessageBox.Show("请选中原始视频创意后，进行编辑！");
					return;
				}
				//加载账户编辑资料
				List<AccItem> _selectAccountItems = new List<AccItem>();
				// The account list entry is matched by Aid as a string. A missing entry leaves the
				// list empty, and the edit dialog still opens.
				AccItem _accItem = AppConfig.AccountList.Find(p => p.Aid == ideaIt.accountid.ToString());
				if (_accItem != null)
				{
					_selectAccountItems.Add(_accItem);
				}
				//加载计划资料
				bool _success = ToLoadIdeaEdit(ideaIt.accountid, ideaIt.ideaid, out var ideaEdit, ideaIt.planid);
				if (!_success)
				{
					JwMessageBox.Show("加载计划资料失败，无法进行编辑！");
					return;
				}
				// Wraps the single loaded edit as a TouTiao-platform SelectedIndex, which is the
				// shape SetValue and later ToProIdeaEdit take.
				var value = new SelectedIndex<IdeaEdit>((int)EPlatform.TouTiao, ideaIt.accountid, new List<IdeaEdit> { ideaEdit }, 0);

				string title = "修改原始视频创意";
				// Reads the plan and group settings that shape the edit form. It can return null
				// after a read error.
				var ideaStyle = ToLoadIdeaStyle(ideaIt.accountid, ideaIt.planid);
				ECreativeMaterialMode? modeCreative = ECreativeMaterialMode.Procedural;
				// Inventory types are cast one by one from stored ints to the enum. A null
				// InventoryType list throws here and is caught below.
				ModelDeliveryType _mdel = new ModelDeliveryType()
				{
					InventoryType = ideaEdit.InventoryType.Select(t => (QuaveNor.Toutiao.EInventoryType)t).ToList(),
					SmartInventory = ideaEdit.SmartInventory,
					SceneInventory = (QuaveNor.Toutiao.ESceneInventory?)ideaEdit.SceneInventory,
				};
				// The mode is Procedural when the loaded idea has any material mode, and null when
				// it has none.
				if (ideaEdit.CreativeMaterialMode.HasValue)
				{
					modeCreative = ECreativeMaterialMode.Procedural;
				}
				else
				{
					modeCreative = null;
				}
				ModelIdeaStyle _modelIdeaStyle = new ModelIdeaStyle() { _CreativeMaterialMode = modeCreative, _DeliveryType = _mdel };
				ProceduralIdeaEditControl _templates = new ProceduralIdeaEditControl()
				{
					Width = 950,
					MaxHeight = 700,
					HorizontalAlignment = HorizontalAlignment.Center,
					m_Value = ideaStyle,
					modelIdeaStyle = _modelIdeaStyle
				};
				// Saving goes through IdeaEditForm_ClickSubmit. The grid reloads only when
				// PopupShowDialog returns true.
				_templates.ClickSubmit += IdeaEditForm_ClickSubmit;
				_templates.SeAccount(_selectAccountItems, ideaIt.ideaid);
				_templates.SetValue(new List<SelectedIndex<IdeaEdit>> { value });
				if (PopupShowDialog(title, _templates, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.TrackingOperationMachine,
												1014001L,
												"OceanProgramCreativeSelfEditorSuccess",
												LogUdpPayload.Page.DateOnline);
					//显示结果
					RefreshData();
				}
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"QuickEdit {ex}");
			}
		}

		/// <summary>
		/// 检索编辑对象
		/// </summary>
		/// <param name="accid">账户</param>
		/// <param name="planid">计划编号</param>
		/// <returns></returns>
		private MyIdeaStyle ToLoadIdeaStyle(long accid, long? planid)
		{
			try
			{
				MyIdeaStyle item0 = new MyIdeaStyle();
				//加载关联计划
				Command command;
				// Reads one row that joins plan and group fields for the plan. With several rows,
				// the last one read wins.
				DataReader reader;
				//获取计划ID
				if (accid <= 0 || planid <= 0)
				{
					// Invalid ids give an empty style object, not null, so the edit form still
					// opens with default settings.
					return item0;
				}
				var where = (TouTiao.PlanList.PlanId == planid);
				//命令
				command = TouTiao.PlanList.Select(TouTiao.Group.GroupId,
												TouTiao.Group.LandingType,
												TouTiao.Plan.PromotionType,
												TouTiao.Plan.DeliveryRange,
												TouTiao.Plan.DownloadType,
												TouTiao.Plan.AppType,
												TouTiao.Plan.UnionVideoType,
												TouTiao.Group.MarketingPurpose,
												TouTiao.Group.CampaignType,
												TouTiao.Plan.InventoryCatalog,
												TouTiao.Plan.InventoryType
											);
				command.WhereBuilder = where;
				reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
				if (reader != null && reader.Count > 0)
				{
					//遍历数据
					foreach (var item in reader.Read())
					{
						item0._GroupId = MyConvert.ToLong(item[TouTiao.Group.GroupId]);
						item0._LandingType = MyConvert.ToNullableInt(item[TouTiao.Group.LandingType]);
						item0._PromotionType = MyConvert.ToNullableInt(item[TouTiao.Plan.PromotionType]);
						item0._DeliveryRange = MyConvert.ToNullableInt(item[TouTiao.Plan.DeliveryRange]);
						item0._DownloadType = MyConvert.ToNullableInt(item[TouTiao.Plan.DownloadType]);
						item0._AppType = MyConvert.ToNullableInt(item[TouTiao.Plan.AppType]);
						item0._UnionVideoType = MyConvert.ToNullableInt(item[TouTiao.Plan.UnionVideoType]);
						item0._MarketingPurpose = MyConvert.ToNullableInt(item[TouTiao.Group.MarketingPurpose]);
						item0.CampaignType = MyConvert.ToNullableInt(item[TouTiao.Group.CampaignType]);
						// A null InventoryCatalog makes .Value throw, and the catch then returns
						// null instead of a partly filled style.
						item0._InventoryCatalog = (EInventoryCatalog)MyConvert.ToNullableInt(item[TouTiao.Plan.InventoryCatalog]).Value;
						// InventoryType is stored as a JSON array of ints in a string column.
						item0._InventoryType = MyJson.Deserialize<List<int>>((string)item[TouTiao.Plan.InventoryType]);
					}
				}
				return item0;
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"GetValue {ex}");
			}
			return null;
		}


		/// <summary>
		/// 检索编辑对象
		/// </summary>
		/// <param name="accid">账户</param>
		/// <param name="ideaid"></param>
		/// <param name="value"></param>
		/// <param name="planid"></param>
		/// <returns></returns>
		private bool ToLoadIdeaEdit(long accid, long ideaid, out IdeaEdit value, long planid = 0)
		{
			value = null;
			try
			{
				// Any account id of 0 or less fails before any query or API call.
				if (accid <= 0)
				{
					return false;
				}
				//获取关联planid
				if (planid == 0)
				{
					//加载关联计划
					var where = (TouTiao.IdeaList.IdeaId == ideaid);
					//命令
					Command command = TouTiao.IdeaList.Select(TouTiao.IdeaList.PlanId);
					command.WhereBuilder = where;
					DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
					//遍历数据
					planid = MyConvert.ToLong(reader.Read().First()[TouTiao.IdeaList.PlanId]);
				}
				// Reads the plan's ideas from the API. A non-success status or empty data is
				// logged with the serialized reply and returns false.
				var item = QuaveNor.Toutiao.Idea.ListReadV2(accid, new IdeaList { PlanId = planid });
				if (item.Status != EStatus.Success || item.Data == null)
				{
					Logger.Error($"加载计划资料失败，无法进行编辑！{ideaid}, {MyJson.SerializeObject(item)}");
					return false;
				}
				// A second call for the same plan, whose reply is not used.
				QuaveNor.Toutiao.Idea.List(accid, new IdeaList { PlanId = planid });
				PlanIdeaInfo info = item.Data;
				// Copies the API reply field by field into the edit model. Only these fields reach
				// the edit form and the later save calls.
				value = new IdeaEdit()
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
					AbstractList = info.AbstractList,
					DynamicCreativeSwitch = info.DynamicCreativeSwitch,
					ComponentInfo = info.ComponentInfo,
				};
				return true;
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"加载计划资料失败，无法进行编辑！{ex}");
			}
			return false;
		}
		#endregion

		#region 创建

		/// <summary>
		/// 修改创意提交
		/// </summary>
		/// <param name="windowButtonType"></param>
		/// <param name="userControlPopup"></param>
		/// <returns></returns>
		private IResult IdeaEditForm_ClickSubmit(UserControlPopup.ButtonType windowButtonType, UserControlPopup userControlPopup)
		{
			// The cast assumes the popup is the ProceduralIdeaEditControl opened by
			// Button_Edit_Click.
			ProceduralIdeaEditControl _dialog = (ProceduralIdeaEditControl)userControlPopup;
			var itemAdd = _dialog.Result.Data;
			//修改创意
			IResult result = ThreadStart(() => itemAdd, ToProIdeaEdit, "原始视频创意");
			// A failed run returns its own result. Otherwise the dialog's Result is returned,
			// which the popup uses to decide whether to close.
			if (result.State == ResultStateEnum.Failure)
			{
				return result;
			}
			return _dialog.Result;
		}

		/// <summary>
		/// 新建创意
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_Add_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				#region 权限检验
				if (!CheckPermission(EPermissionOper.Edit))
				{
					return;
				}
				#endregion
				TrackingManager.ClickAsync(ETrackCode.TrackingOperationMachine,
											1013000L,
											"OceanProgramCreativeSelfAdd",
											LogUdpPayload.Page.DateOnline);
				//获取选中的账户
				List<AccItem> _selectAccountItems = new List<AccItem>();
				foreach (var _item in SelectTreeItems)
				{
					// Tree accounts are matched to configured accounts by Aid string. Accounts
					// with no match are dropped quietly.
					AccItem _accItem = AppConfig.AccountList.Find(p => p.Aid == _item.accId.ToString());
					if (_accItem != null)
					{
						_selectAccountItems.Add(_accItem);
					}
				}
				// With no matching account the create dialog never opens.
				if (_selectAccountItems.Count <= 0)
				{
					PopupShowOK("加载账户资料失败，请重新选择！");
					return;
				}
				string title = "新建原始视频创意";
				ProceduralIdeaCreateControl _template = new ProceduralIdeaCreateControl()
				{
					Width = 950,
					MaxHeight = 700,
					HorizontalAlignment = HorizontalAlignment.Center,
				};
				// The create dialog sends its data to listCreate_ClickSubmitV3, and the grid
				// refreshes only after a confirmed dialog.
				_template.ClickSubmit += listCreate_ClickSubmitV3;
				_template.SetAccountItems(_selectAccountItems);
				if (PopupShowDialog(title, _template, Window.GetWindow(this)))
				{
					//显示结果
					RefreshData();
				}
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"Button_CreatePlanIdea_Click {ex}");
			}
		}
		#endregion

		#region 提交数据

		/// <summary>
		/// 确定提交
		/// </summary>
		/// <param name="windowButtonType"></param>
		/// <param name="userControlPopup"></param>
		/// <returns></returns>
		private IResult listCreate_ClickSubmitV3(UserControlPopup.ButtonType windowButtonType, UserControlPopup userControlPopup)
		{
			// The "success" event is sent when the submit starts, before the create call runs or
			// its outcome is known.
			TrackingManager.ClickAsync(ETrackCode.TrackingOperationMachine,
										1013001L,
										"OceanProgramCreativeSelfAddSuccess",
										LogUdpPayload.Page.DateOnline);
			ProceduralIdeaCreateControl _dialog = (ProceduralIdeaCreateControl)userControlPopup;
			var itemAdd = _dialog.Result.Data;
			//创建
			IResult result = ThreadStart(() => itemAdd, ToProIdeaCreatedV2, "原始视频创意");
			if (result.State == ResultStateEnum.Failure)
			{
				return result;
			}
			return _dialog.Result;
		}

		/// <summary>
		/// 修改创意
		/// </summary>
		private Prilarix.Common.Progress ToProIdeaEdit(SelectedIndex<IdeaEdit> item)
		{
			// The Progress only holds the work. StartRunFunction runs when the caller's progress
			// runner starts it.
			Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
			sp.StartRunFunction = (p, parent) =>
			{
				#region 参数
				var resultSDK = new ReturnArray<PlanIdeaInfo>();
				#endregion

				#region 添加
				//标识编辑状态
				var index = item.keys[0];
				// The first edit's IsCreativeMaterialMode picks the API path for the whole batch:
				// 1 goes to EditCustom, and any other value, including null, goes to
				// EditProcedural.
				var _ideaCreateSource = MyConvert.ToInt(index?.IsCreativeMaterialMode);
				List<long> _refreshid = new List<long>();
				#region 视频动态内容
				if (1 == _ideaCreateSource)
				{
					//修改创意
					resultSDK = QuaveNor.Toutiao.Idea.EditCustom(item.accId, item.keys.ToArray());
					if (resultSDK.Status == EStatus.Success)
					{
						// Re-reads each plan so local rows match, and collects the creative ids
						// the reply lists for a later refresh.
						foreach (var info in resultSDK.Datas)
						{
							//刷新Planitem,确保数据更新生效
							QuaveNor.Toutiao.Idea.ListReadV2(item.accId, new IdeaList()
							{
								PlanId = index.PlanId,
							});
							//获取刷新创意id
							_refreshid.AddRange(info.CreativeIds?.ToList());
						}
						//系统速度
						System.Threading.Thread.Sleep(2000);
						//刷新创意
						QuaveNor.Toutiao.Idea.List(item.accId, new IdeaList
						{
							Ids = _refreshid.ToArray(),
						});
					}
				}
				#endregion
				#region 原始视频
				else
				{
					//修改创意
					resultSDK = QuaveNor.Toutiao.Idea.EditProcedural(item.accId, item.keys.ToArray());
					if (resultSDK.Status == EStatus.Success)
					{
						// Removes local image and title rows for each plan in the reply, then
						// re-reads the plan. Replaced materials then do not remain next to the new
						// ones.
						foreach (var info in resultSDK.Datas)
						{
							//清除重复图片
							if (info.PlanId != null && info.PlanId > 0)
							{
								TouTiao.PlanIdeaImageList.Delete(TouTiao.PlanIdeaImageList.PlanId == info.PlanId).ExecuteNonQuery(DBKeyHelper.GetDBIndex(item.accId));
								TouTiao.PlanIdeaTitleList.Delete(TouTiao.PlanIdeaTitleList.PlanId == info.PlanId).ExecuteNonQuery(DBKeyHelper.GetDBIndex(item.accId));
							}
							//刷新Planitem,确保数据更新生效
							QuaveNor.Toutiao.Idea.ListReadV2(item.accId, new IdeaList()
							{
								PlanId = info.PlanId,
							});
						}
					}
				}
				#endregion
				//记录错误日志
				if (resultSDK.Status != EStatus.Success)
				{
					// API failures only go to the progress log with their code and message. The
					// function still returns Success either way.
					foreach (var fail in resultSDK.Fails)
					{
						sp.WriteLog(EPlatform.TouTiao.ToDesc(),
									item.accId.ToString(),
									string.Empty,
									fail.Code.ToString(),
									fail.Message);
					}
				}
				#endregion
				return ProgressState.Success;
			};
			return sp;
		}

		/// <summary>
		/// 创建创意
		/// </summary>
		private Prilarix.Common.Progress ToProIdeaCreatedV2(SelectedIndex<IdeaEdit> item)
		{
			Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
			sp.StartRunFunction = (p, parent) =>
			{
				//创建创意
				var resultSDK = BIdea.AddProcedural(item.accId, item.keys.ToArray(), RefreshData);
				// Plans are re-read only when the call succeeded and returned at least one item.
				if (resultSDK.Status == EStatus.Success && resultSDK.Datas.Length != 0)
				{
					foreach (var info in resultSDK.Datas)
					{
						//刷新Planitem,确保数据更新生效
						QuaveNor.Toutiao.Idea.ListReadV2(item.accId, new IdeaList()
						{
							PlanId = info.PlanId,
						});
					}
				}
				//记录错误日志
				if (resultSDK.Status != EStatus.Success)
				{
					foreach (var fail in resultSDK.Fails)
					{
						sp.WriteLog(EPlatform.TouTiao.ToDesc(),
									item.accId.ToString(),
									fail.GetItem<IdeaEdit>(item.keys).Title,
									fail.Code.ToString(),
									fail.Message);
					}
				}
				return ProgressState.Success;
			};
			return sp;
		}
		#endregion

		#region 按钮事件

		/// <summary>
		/// 刷新状态
		/// </summary>
		private void ToRefreshIdeaItems()
		{
			// Queued on the dispatcher so the grid redraw runs on the UI thread after the pause
			// dialog closes. Errors are logged inside the queued action.
			InvokeHelper.BeginInvoke(new Action(() =>
			{
				try
				{
					JwDataGrid_ProCreative.FreshChontrol();
				}
				catch (Exception ex)
				{
					//记录错误信息
					Logger.Error($"ToRefreshIdeaItems {ex}");
				}
			}), null, true, DispatcherPriority.Normal);
		}

		/// <summary>
		/// 复制
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_EasyCopy_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// This click is tracked before the permission check, unlike edit and delete.
				TrackingManager.ClickAsync(ETrackCode.TrackingOperationMachine, 1001000L, "OceanProgramCreativeSelfCopy", LogUdpPayload.Page.Study);
				if (!CheckPermission(EPermissionOper.Copy))
				{
					return;
				}
				List<SelectedIndex<long>> _selectedIndexs = GetSelectIndex();
				if (_selectedIndexs == null || _selectedIndexs.Count == 0)
				{
					PopupShowOK("请先选中数据项！");
					return;
				}
				List<long> _accIds = new List<long>();
				ModuleCopyNumIdea _modulCreativeCover;
				foreach (var item in _selectedIndexs)
				{
					_accIds.Add(item.accId);
				}
				// The dialog gets every selected account id but only the first group's keys.
				// SetShow receives the total selected row count.
				_modulCreativeCover = new ModuleCopyNumIdea(_accIds, _selectedIndexs[0].keys, null)
				{
					Width = 450,
					Height = 380
				};
				_modulCreativeCover.SetShow(JwDataGrid_ProCreative.SelectedCount);
				_modulCreativeCover.ClickSubmit += ModulCreativeCover_ClickSubmit;
				if (PopupShowDialog("创意复制", _modulCreativeCover, Window.GetWindow(this)))
				{
					//显示结果
					RefreshData();
				}
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"Button_Cover_Click {ex}");
			}
		}

		/// <summary>
		/// 复制创意
		/// </summary>
		/// <param name="windowButtonType"></param>
		/// <param name="userControlPopup"></param>
		/// <returns></returns>
		private IResult ModulCreativeCover_ClickSubmit(UserControlPopup.ButtonType windowButtonType, object userControlPopup)
		{
			TrackingManager.ClickAsync(ETrackCode.TrackingOperationMachine, 1001001L, "OceanProgramCreativeSelfCopySuccess", LogUdpPayload.Page.Study);
			ModuleCopyNumIdea _dialog = (ModuleCopyNumIdea)userControlPopup;
			var copyValue = _dialog.Result.Data;
			// One counter is shared by every account's progress, so the progress value keeps
			// counting across groups instead of restarting per account.
			int idx = 1;
			IResult result = ListStart(() => GetSelectIndex(), item =>
			{
				var _skus = new List<IProgress>();
				// Keys are split into batches no larger than the platform's add limit for
				// creatives. For example, a limit of 2 with 5 keys gives batches of 2, 2 and 1.
				int _limit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Creative, EOperationType.Add);
				var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, _limit);
				var sp = new Prilarix.Common.Progress();
				sp.StartRunFunction = (p, parent) =>
				{
					foreach (var temItems in itemKeys)
					{
						foreach (var temItem in temItems)
						{
							// Each key is copied on its own into the chosen target ids, Num times,
							// and writes its log to sp.
							EasyCopyHelper.IdeaProCopy(item.accId, temItem,
								copyValue.Ids,
								copyValue.Num,
								sp);
							//记录进度
							p.SetValue(idx++);
						}
					}
					return ProgressState.Success;
				};
				_skus.Add(sp);
				// One progress per selection group. ListStart re-reads the selection through
				// GetSelectIndex when it runs.
				return _skus;
			}, "自建原始视频创意复制策略");
			if (result.State == ResultStateEnum.Failure)
			{
				return result;
			}
			return _dialog.Result;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_Delete_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!CheckPermission(EPermissionOper.Edit))
				{
					return;
				}
				//是否为空
				int count = JwDataGrid_ProCreative.SelectedCount;
				if (count <= 0)
				{
					JwMessageBox.Show("请先选中需要操作的原始视频创意！");
					return;
				}
				if (JwMessageBox.Show($"是否要删除{count.ToString()}个数据", "删除确认", JwMessageBoxButton.OKCancel) != MessageBoxResult.OK)
				{
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.TrackingOperationMachine,
											1008000L,
											"OceanProgramCreativeSelfDelete",
											LogUdpPayload.Page.DateOnline);
				// Deletion runs per account through ToDeleteIdea. RefreshData is called right
				// after ThreadStart returns.
				ThreadStart(GetSelectIndex, ToDeleteIdea, "删除创意");
				//显示结果
				RefreshData();
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"Button_Delete_Click {ex}");
			}
		}

		/// <summary>
		/// 删除创意
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		private Prilarix.Common.Progress ToDeleteIdea(SelectedIndex<long> item)
		{
			var progress = new Prilarix.Common.Progress();
			var ideaEditor = new List<IdeaEdit>();
			var ideaID = new List<long>();
			progress.StartRunFunction = (p, parent) =>
			{
				foreach (long key in item.keys)
				{
					// Each selected key goes into ToLoadIdeaEdit's planid parameter with ideaid 0.
					// The loaded creatives are then compared against the same key. Keys whose load
					// fails are skipped without a log entry.
					if (!ToLoadIdeaEdit(item.accId, 0, out IdeaEdit ideaEdit, key))
					{
						continue;
					}
					var creatives = ideaEdit.Creatives;
					// A plan must keep at least one creative. No creatives, or only one, logs code
					// "-17" and leaves the plan out of the edit.
					if (creatives == null || creatives.Count() <= 0)
					{
						//没有可保留的创意
						progress.WriteLog(EPlatform.TouTiao.ToDesc(),
										item.accId.ToString(),
										key.ToString(),
										"-17",
										"原始视频创意至少需要保留一个创意，无法删除");
					}
					else if (creatives.Count() == 1)
					{
						//仅剩一个创意
						progress.WriteLog(EPlatform.TouTiao.ToDesc(),
										item.accId.ToString(),
										creatives[0].CreativeId.ToString(),
										"-17",
										"原始视频创意至少需要保留一个创意，无法删除");
					}
					else
					{
						//剔除需要删除的创意
						var keepCreatives = new List<IdeaInfo>();
						// Keeps every creative except the one whose id equals the key, and records
						// the key for the delete call.
						foreach (var creative in creatives)
						{
							if (creative.CreativeId != key)
							{
								keepCreatives.Add(creative);
							}
							else
							{
								ideaID.Add(key);
							}
						}
						ideaEdit.Creatives = keepCreatives;
						ideaEditor.Add(ideaEdit);
					}
				}
				// All plans of this account are re-saved in one EditCustom call with the reduced
				// creative lists. Only after success with data are the removed ids deleted and the
				// plans re-read.
				var resultSDK = QuaveNor.Toutiao.Idea.EditCustom(item.accId, ToCustomIdeaEdits(ideaEditor).ToArray());
				if (resultSDK.Status == EStatus.Success && resultSDK.Datas.Count() > 0)
				{
					QuaveNor.Toutiao.Idea.DeleteIdea(Auth.GetAuth(EPlatform.TouTiao, item.accId, DataOperation.Write, 0), ideaID.ToArray());
					foreach (var info in resultSDK.Datas)
					{
						//刷新Planitem,确保数据更新生效
						QuaveNor.Toutiao.Idea.ListReadV2(item.accId, new IdeaList()
						{
							PlanId = info.PlanId,
						});
					}
				}
				//记录错误日志
				if (resultSDK.Status != EStatus.Success)
				{
					foreach (var fail in resultSDK.Fails)
					{
						progress.WriteLog(EPlatform.TouTiao.ToDesc(),
										item.accId.ToString(),
										fail.GetItem<long>(item.keys).ToString(),
										fail.Code.ToString(),
										fail.Message);
					}
				}
				// API failures are logged per failed key. The progress still reports Success.
				return ProgressState.Success;
			};
			return progress;
		}

		/// <summary>
		/// 转换为自定义创意编辑对象
		/// </summary>
		/// <param name="ideaEdits"></param>
		/// <returns></returns>
		private List<IdeaEdit> ToCustomIdeaEdits(List<IdeaEdit> ideaEdits)
		{
			// Null in gives null out. Each edit becomes a new IdeaEdit with only the account,
			// plan, creative list and ad data that EditCustom is given here.
			if (ideaEdits == null)
			{
				return null;
			}
			var result = new List<IdeaEdit>();
			foreach (var edit in ideaEdits)
			{
				var creativeList = new List<CustomCreativeList>();
				// Each creative's id, image mode, title, word ids, image ids and video are rebuilt
				// into the custom creative format. Null word or image id lists stay null.
				foreach (var info in edit.Creatives)
				{
					var creative = new CustomCreativeList()
					{
						CreativeId = info.CreativeId,
						ImageMode = (QuaveNor.Toutiao.EMaterialType1)info.ImageMode
					};
					creative.TitleMaterial = new TitleMaterial()
					{
						Title = info.Title,
						WordList = info.CreativeWordIds?.Select(id => new WordList() { WordId = id }).ToList()
					};
					creative.ImageMaterials = info.ImageIds?.Select(id => new ImageMaterials()
					{
						ImageInfo = new ImageInfo2() { ImageId = id }
					}).ToList();
					// Video material is added only when a VideoId is present. Its cover image
					// comes from the creative's ImageId.
					creative.VideoMaterial = !string.IsNullOrEmpty(info.VideoId)
						? new VideoMaterial()
						{
							ImageInfo = new ImageInfo2() { ImageId = info.ImageId },
							VideoInfo = new VideoInfo() { VideoId = info.VideoId }
						}
						: null;
					// The subtitle belongs to the idea, so every creative of the edit gets the
					// same SubTitleMaterial.
					creative.SubTitleMaterial = edit.SubTitle != null
						? new SubTitleMaterial() { SubTitle = edit.SubTitle }
						: null;
					creative.DerivePosterCid = info.DerivePosterCid;
					creative.ThirdPartyId = info.ThirdPartyId;
					creativeList.Add(creative);
				}
				result.Add(new IdeaEdit()
				{
					AccountId = edit.AccountId,
					PlanId = edit.PlanId,
					CreativeList = creativeList.ToArray(),
					AdData = new AdData()
					{
						ThirdIndustryId = edit.ThirdIndustryId,
						AdKeywords = edit.AdKeywords,
						Source = edit.Source,
						IesCoreUserId = edit.IesCoreUserId,
						PlayableUrl = edit.PlayableUrl,
						IsFeedAndFavSee = edit.IsFeedAndFavSee ?? 0,
						CreativeAutoGenerateSwitch = edit.CreativeAutoGenerateSwitch,
						AppName = edit.AppName,
						WebUrl = edit.WebUrl,
						ExternalUrl = edit.ExternalUrl,
						IsCommentDisable = edit.IsCommentDisable,
						AdDownloadStatus = edit.AdDownloadStatus,
						CreativeDisplayMode = edit.CreativeDisplayMode,
						Supplements = null
					}
				});
			}
			return result;
		}

		/// <summary>
		/// 修改暂停状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_Set_Pause_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				#region 权限检验
				if (!CheckPermission(EPermissionOper.Edit))
				{
					return;
				}
				#endregion
				#region 检验
				if (JwDataGrid_ProCreative.SelectedCount <= 0)
				{
					JwMessageBox.Show("请先选中需要操作的原始视频创意！");
					return;
				}
				#endregion
				string title = "修改广告状态";
				// Needs exactly one selected row for the dialog's initial value. With several
				// selected rows the method returns without a message.
				var item = GetSelectedItem();
				if (item == null)
				{
					return;
				}
				ModulePause _template;
				_template = new ModulePause();
				_template.ClickSubmit += Template_ClickSubmit;
				_template.SetShow(JwDataGrid_ProCreative.SelectedCount);
				// The dialog starts at the row's current pause value, but the submit applies the
				// choice to every selected row.
				_template.SetValue(item.vpause);
				if (PopupShowDialog(title, _template, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.TrackingOperationMachine,
												1003000L,
												"OceanProgramCreativeSelfTypeState",
												LogUdpPayload.Page.DateOnline);
					//显示结果
					ToRefreshIdeaItems();
				}
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"SetPauseIdea {ex}");
			}
		}

		/// <summary>
		/// 修改广告状态
		/// </summary>
		/// <param name="windowButtonType"></param>
		/// <param name="userControlPopup"></param>
		/// <returns></returns>
		private IResult Template_ClickSubmit(UserControlPopup.ButtonType windowButtonType, object userControlPopup)
		{
			#region 参数
			EOptStatus status = EOptStatus.Update;
			ModulePause _dialog = (ModulePause)userControlPopup;
			#endregion
			#region 设置参数
			//反向存储
			if (_dialog.Result.Data == 1)
			{
				// Data 1 maps to EOptStatus.Update, and any other value maps to Disable.
				status = EOptStatus.Update;
			}
			else
			{
				status = EOptStatus.Disable;
			}
			#endregion
			IResult result = ThreadStart(GetSelectIndex, item =>
			{
				var sp = new Prilarix.Common.Progress();
				sp.StartRunFunction = (p, parent) =>
				{
					// The status change goes to every selected key of one account in a single
					// call. On success those ideas are fetched again by the ids returned.
					var resultSDK = QuaveNor.Toutiao.Idea.UpdateStatus(item.accId, item.keys.ToArray(), status);
					if (resultSDK.Status == EStatus.Success)
					{
						//实时获取列表，刷新数据
						QuaveNor.Toutiao.Idea.List(item.accId, new IdeaList() { Ids = resultSDK.Datas.Select(p2 => p2.IdeaId.Value).ToArray() });
					}
					//记录错误日志
					if (resultSDK.Status != EStatus.Success)
					{
						foreach (var fail in resultSDK.Fails)
						{
							sp.WriteLog(EPlatform.TouTiao.ToDesc(),
										item.accId.ToString(),
										fail.GetItem<long>(item.keys).ToString(),
										fail.Code.ToString(),
										fail.Message);
						}
					}
					return ProgressState.Success;
				};
				return sp;
			}, "原始视频创意");
			if (result.State == ResultStateEnum.Failure)
			{
				return result;
			}
			return _dialog.Result;
		}
		#endregion

		#region 导出

		/// <summary>
		/// 导出当前所选
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuItem_ExportSelected_Click(object sender, RoutedEventArgs e)
		{
			// Exports what the grid holds, using ToExportValue for each cell.
			ExportHelper.Export(JwDataGrid_ProCreative, "原始视频创意", ToExportValue);
		}

		/// <summary>
		/// 导出当前页所有订单
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuItem_ExportDetails_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.TrackingOperationMachine,
											1012000L,
											"OceanProgramCreativeSelfExport",
											"DataExport");
				var keys = GetSelectIndex();
				#region 读取数据
				if (keys == null || keys.Count == 0)
				{
					PopupShowOK("请先选中数据项！");
					return;
				}
				#endregion
				int count = 0;
				foreach (var item in keys)
				{
					// Adds up the keys across all account groups to give the exporter the total
					// row count.
					count += item.keys.Count();
				}
				//开始导出
				ExportHelper.ExportDetails(keys, BProceduralIdea.ColumnsReportDetails, count, "原始视频创意报表", 5, ToExportValue);
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"ModulAvailableAmount_ClickSubmit {ex}");
			}
		}
		
		/// <summary>
		/// 处理导出字段值
		/// </summary>
		/// <param name="item"></param>
		/// <param name="column"></param>
		/// <returns></returns>
		private object ToExportValue(DataReaderItem item, SqlColumn column)
		{
			// Every value is first read as a string. Null cells export as an empty string.
			string type = (string)item[column];
			if (type == null)
			{
				return string.Empty;
			}
			switch (column.Name?.ToLower())
			{
				case Column.modifytime:
					// The stored modify time is an int that GetDateTimeByDay turns into a date,
					// written as "yyyy-MM-dd HH:mm:ss".
					return DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(type)).ToString("yyyy-MM-dd HH:mm:ss");
				case Column.operationstatus:
					// Status, pause and material-mode codes export as their enum descriptions
					// instead of raw numbers.
					return ((EIdeaStatus)MyConvert.ToInt(type)).ToDesc();
				case Column.Pause:
					return ((EIdeaOperateStatus)MyConvert.ToInt(type)).ToDesc();
				case Column.MaterialMode:
					return ((EMaterialType1)MyConvert.ToInt(type)).ToDesc();
				default:
					//导出数据
					if (!String.IsNullOrEmpty(column.Name) &&
						ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
					{
						return ToRateText(type);
					}
					//数字
					if (column.Column.Type == DataType.Float)
					{
						// Float columns export rounded to whole numbers.
						return ((double)item[column]).ToString("f0");
					}
					if (!String.IsNullOrEmpty(type.ToString()))
					{
						// Other non-empty text is written with a tab after it.
						return $"{type}\t";
					}
					return string.Empty;
			}
		}

		/// <summary>
		/// 比率文本
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private string ToRateText(object type)
		{
			// Converts to double and adds a percent sign. For example, "0.5" becomes "0.50%".
			return $"{MyConvert.ToDouble(type).ToString("f2")}%";
		}
		#endregion

		/// <summary>
		/// 切换筛选项
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
		{
			MAdvSearchTemplateItem _mSearchTemplate = null;
			var _border = sender as Border;
			if (_border != null)
			{
				// The template is read from the clicked Border's Tag, not from the combo box
				// selection.
				_mSearchTemplate = _border.Tag as MAdvSearchTemplateItem;
			}
			if (_mSearchTemplate == null)
			{
				return;
			}
			var where = ToAdvSearchWhere(_mSearchTemplate.Conditions);
			// A template whose conditions yield no clause leaves the current filter untouched.
			if (where.WhereCount <= 0)
			{
				return;
			}
			// Uses the same "HighSearch" slot as ToApplyAdvSearch, replacing any earlier template
			// filter.
			JwDataGrid_ProCreative.SetFilterCustomWhere("HighSearch", _mSearchTemplate.TemplateName, where);
			this.RefreshData();
		}

		/// <summary>
		/// 新建筛选
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
		{
			try
			{
				ModuleAdvSearch _moduSearch = new ModuleAdvSearch();
				// Passing null opens an empty template. ToApplyAdvSearch runs when the dialog
				// applies it.
				_moduSearch.IniAdvSearch(this._typeName,
										 _advSearchColumns,
										 ToApplyAdvSearch,
										 null);
				PopupShowDialog("高级筛选", _moduSearch, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"{this._typeName}AdvSearch {ex}");
			}
		}

		/// <summary>
		/// 修改筛选
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
		{
			try
			{
				MAdvSearchTemplateItem _mSearchTemplate = null;
				var button = sender as Button;
				if (button != null)
				{
					_mSearchTemplate = button.Tag as MAdvSearchTemplateItem;
				}

				if (_mSearchTemplate == null)
				{
					return;
				}
				ModuleAdvSearch _moduSearch = new ModuleAdvSearch();
				// Same dialog as for a new template, but seeded with the clicked template so its
				// conditions can be edited.
				_moduSearch.IniAdvSearch(this._typeName,
										 _advSearchColumns,
										 ToApplyAdvSearch,
										 _mSearchTemplate);
				PopupShowDialog("高级筛选", _moduSearch, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"{this._typeName}Search_ButtonEditClick {ex}");
			}
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwComboBoxSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
		{
			try
			{
				MAdvSearchTemplateItem _mSearchTemplate = null;
				var button = sender as Button;
				if (button != null)
				{
					_mSearchTemplate = button.Tag as MAdvSearchTemplateItem;
				}

				if (_mSearchTemplate == null)
				{
					return;
				}
				if (JwMessageBox.Show($"是否要删除筛选项：{_mSearchTemplate.TemplateName}", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					// Templates are reread from the store rather than taken from the combo box, so
					// the saved list starts from stored data.
					var templates = AdvSearchManager.GetSearchTemplates(_typeName,
															   User.UserId,
															   TouTiao.DataBase);
					MAdvSearchTemplateItem _mStatisticsTemplates = null;
					foreach (MAdvSearchTemplateItem item in templates)
					{
						// Matching is by UUID, not by name. Only the first match is removed, and
						// when none matches the list is saved back unchanged.
						if (_mSearchTemplate.UUID==item.UUID)
						{
							_mStatisticsTemplates = item;
							break;
						}
					}
					if (_mStatisticsTemplates != null)
					{
						templates.Remove(_mStatisticsTemplates);
					}
					AdvSearchManager.SaveTemplates(_typeName,
															   User.UserId,
															   templates);
					// Reloads the combo box from the store so the deleted template disappears.
					IniDataGridAdvSearch();
				}
			}
			catch (Exception ex)
			{
				//记录错误信息
				Logger.Error($"{this._typeName}Search_ButtonDeleteClick {ex}");
			}
		}
	}
}
