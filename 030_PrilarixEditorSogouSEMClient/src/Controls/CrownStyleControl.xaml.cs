/*
 * Lists advanced style items in an editing grid and lets the user edit them in batches. A joined
 * query over styles, groups, plans and accounts feeds a SearchCache, and the current tree
 * selection is turned into one search index per account so the grid can page rows. Toolbar
 * buttons, context-menu items and optional hotkeys call into shared click handlers. These check
 * the selection and pass callbacks for keys, counts and refreshes to the copy, cut, paste, delete,
 * restore, upload and parameter managers. Selection changes drive the right-hand CrownStyleEdit
 * panel, which calls back here for keys, counts and refreshes. Column setup fills a static list of
 * searchable columns used by the advanced-search dialogs and saved templates, and export writes
 * the selected rows to a CSV file under a progress window.
 */
namespace Prilarix.Editor.SogouSEM.Client.Controls
{
	using CsvHelper;
	using CsvHelper.Configuration;
	using Prilarix.Common;
	using Prilarix.Control;
	using Prilarix.Data.V3;
	using Prilarix.Data.V3.SEM;
	using Prilarix.Editor.SogouSEM.Bll;
	using Prilarix.Editor.SogouSEM.Client.Common;
	using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
	using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
	using Prilarix.Editor.SogouSEM.Client.Converter;
	using Prilarix.Editor.SogouSEM.Common;
	using Prilarix.Editor.SogouSEM.ImportExport.Export;
	using Prilarix.Editor.SogouSEM.Model;
	using Prilarix.ExControl;
	using QuaveNor.Ellanix.V4;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Threading.Tasks;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using static Prilarix.Data.V3.Sem;
	// The client's advanced-search popup stands under the VelsalixSEM namespace.
	using ModuleAdvSearch = Prilarix.Editor.VelsalixSEM.Client.Controls.ModuleAdvSearch;
	using Prilarix.Common.Extensions;
	using CustomProgress = Prilarix.Editor.SogouSEM.Client.Controls.Progress.CustomProgress;

	/// <summary>
	/// CrownStyleControl.xaml 的交互逻辑
	/// </summary>
	public partial class CrownStyleControl : MainControlContent
	{
		/// <summary>
		/// Used as the module name in tracking calls, as the key under which advanced-search
		/// templates are loaded and saved, and in thread and log names.
		/// </summary>
		private readonly string ModuleName = "需提效助手-授权管理";
		#region 字段

		/// <summary>
		/// Column configuration group read by ColumnConfigHelper to decide which columns appear,
		/// their widths and whether they count as fixed.
		/// </summary>
		private static readonly List<ColumnConfigEnum> DisplayColumnEnum = new List<ColumnConfigEnum> { ColumnConfigEnum.CrownStyle };
		/// <summary>
		/// Lower-case names of the two columns InitColumns puts at the front by itself; configured
		/// entries with these names are skipped so those columns are not added a second time.
		/// </summary>
		private static List<string> RepeatColumn = new List<string> { "tag", "localstatus" };
		/// <summary>
		/// Lower-cased names of the rate statistics; a column handled by the default case whose
		/// name is in this list gets the search format "P".
		/// </summary>
		private static List<string> DecimalColumn = new List<string> { IdeaReportConvertStatis.CTR.Name.ToLower(), IdeaReportConvertStatis.ITR.Name.ToLower(), IdeaReportConvertStatis.CAR.Name.ToLower(), IdeaReportConvertStatis.WSR.Name.ToLower() };
		/// <summary>
		/// Handed to the advanced-search dialogs as the set of columns a template can filter on.
		/// </summary>
		private static List<MSearchColumnType> CrownStyleEditorColumn = new List<MSearchColumnType>();
		/// <summary>
		/// Cache the grid pages through, built from GetCommand's query for the current account and
		/// keyed on the editor Id column.
		/// </summary>
		private SearchCache _Cache;
		/// <summary>
		/// Last grid condition seen by JwDataGrid_Content_GetSearchIndex; GetExSelectedKey rebuilds
		/// search indexes from it so batch operations see the grid's current filter.
		/// </summary>
		private ExGridDataCondition _EGDE;
		/// <summary>
		/// Last values returned by the URL and word batch-edit dialogs; each is passed into the
		/// next dialog of its kind and replaced whenever that dialog returns data.
		/// </summary>
		private URLEditModel _URLModel = null;
		private WordEditModel _WordModel = null;
		public Func<List<long>> GetSelectAccountID;
		private Dictionary<string, SqlColumn> _ColumnDic;
		/// <summary>
		/// Each hotkey gets its own RoutedCommand instance; the command binding and the key binding
		/// for that hotkey share it, and that shared instance is what links the key press to its
		/// Execute handler.
		/// </summary>
		private RoutedCommand AddNewStyleBatchPaste = new RoutedCommand();
		private RoutedCommand CopyStyleBatchPaste = new RoutedCommand();
		private RoutedCommand CutStyleBatchPaste = new RoutedCommand();
		private RoutedCommand DelStyleBatchPaste = new RoutedCommand();
		private RoutedCommand PasteStyleBatchPaste = new RoutedCommand();
		private RoutedCommand RestoreStyleBatchPaste = new RoutedCommand();
		private RoutedCommand CB_Find = new RoutedCommand();
		private RoutedCommand Batch = new RoutedCommand();
		private RoutedCommand DeleteReAddStyleBatchPaste = new RoutedCommand();
		#endregion

		#region 行为特征

		/// <summary>
		/// Order matters: named XAML elements exist only after InitializeComponent, and InitGrid
		/// hands _Cache to the grid, so the cache must be created before InitGrid runs.
		/// </summary>
		public CrownStyleControl()
		{
			InitializeComponent();
			InitializeEvents();

			_Cache = new SearchCache(GetCommand(), Sem.Account.AccountId, CrownStyleEditor.Id);
			_Cache.IsOpenNewConnGetCount = true;

			InitGrid();
		}

		#region 事件

		/// <summary>
		/// Wires buttons, menu items and grid events to their handlers, starts loading saved search
		/// templates and sets up hotkeys. A hotkey is bound only when HotkeyManager returns a
		/// definition for it; otherwise its binding elements get no command and the key does
		/// nothing here.
		/// </summary>
		private void InitializeEvents()
		{
			JwButtonBoxItem_Upload.Click += ButtonBoxItem_Upload_Click;
			Button_Add.Click += Button_Add_Click;
			Button_Export.Click += Button_Export_Click;

			ButtonBoxItem_Delete.Click += ButtonBoxItem_Delete_Click;
			ButtonBoxItem_DeleteReAdd.Click += ButtonBoxItem_DeleteReAdd_Click;
			Button_Restore.Click += Button_Restore_Click;

			Button_Copy.Click += Button_Copy_Click;
			Button_Paste.Click += Button_Paste_Click;
			Button_Cut.Click += Button_Cut_Click;
			ButtonBoxItem_WordEdit.Click += ButtonBoxItem_WordEdit_Click;
			ButtonBoxItem_UrlEdit.Click += ButtonBoxItem_UrlEdit_Click;
			Button_AddBatch.Click += Button_AddBatch_Click;

			Button_SetTrackUrl.Click += Button_SetTrackUrl_Click;
			ButtonBoxItem_AddParameter.Click += ButtonBoxItem_AddParameter_Click;
			ButtonBoxItem_DeleteParameter.Click += ButtonBoxItem_DeleteParameter_Click;

			//编辑区
			JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
			JwDataGrid_Content.SelectedCountChanged += JwDataGrid_Content_SelectedCountChanged;
			JwDataGrid_Content.LoadData += JwDataGrid_Content_LoadData;
			// LoadData below also calls JwDataGrid_Content_GetSearchIndex, so both paths build
			// indexes the same way from the same condition.
			JwDataGrid_Content.GetSearchIndex = GetSearchIndexHandler;
			JwDataGrid_Content.SearchWatermark = "按授权名、ID、链接、账户ID\\计划ID\\单元ID搜索";
			JwDataGrid_Content.SearchUnique = "CrownStylbrilaVia" + 156.ToString();
			JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilterEvent;
			JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChangedEvent;
			JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearchEvent;

			//右侧编辑区
			CrownStyleEdit.GetExSelectedKey += GetExSelectedKey;
			CrownStyleEdit.GetSelectedCount += GetSelectedCount;
			CrownStyleEdit.RefreshGrid += RefreshGrid;
			//高级搜索
			JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
			JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
			JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += ComboBox_AdvSearch_ItemBorderMouseDown;
			JwComboBoxSearch_AdvSearch.ButtonAddClick += ComboBox_AdvSearch_ButtonAddClick;
			JwComboBoxSearch_AdvSearch.ButtonDeleteClick += ComboBox_AdvSearch_ButtonDeleteClick;
			JwComboBoxSearch_AdvSearch.ButtonEditClick += ComboBox_AdvSearch_ButtonEditClick;

			//加载高级搜索模板
			RefreshAdvSearchGridTemplate();
			//右键菜单事件
			Menu_Copy.Click += Button_Copy_Click;
			// Context-menu items reuse the toolbar handlers; because their sender is a menu item
			// and not a JwButtonImage, Copy and Cut pass 0 instead of 100 as their last argument.
			Menu_Cut.Click += Button_Cut_Click;
			Menu_Paste.Click += Button_Paste_Click;

			Menu_Delete.Click += ButtonBoxItem_Delete_Click;
			Menu_DeleteReAdd.Click += ButtonBoxItem_DeleteReAdd_Click;
			Menu_Restore.Click += Button_Restore_Click;

			Menu_Upload.Click += ButtonBoxItem_Upload_Click;
			Menu_SelectAll.Click += Button_SelectAll_Click;

			//快捷键设置*******************************
			HotkeyModel hotkey = null;
			// The Find hotkey is wired to ExecutbrilaVia, which selects every row in the grid.
			hotkey = HotkeyManager.GetHotkey(EditHotKey.Find.GetAttachBinderData());
			if (hotkey != null)
			{
				cb_Selected.Command = CB_Find;
				// Executed is attached to the command binding, and the key binding below takes the
				// same command, so pressing the key reaches this handler.
				cb_Selected.Executed +=
					new ExecutedRoutedEventHandler(ExecutbrilaVia);
				kb_Selected.Key = hotkey.Key;
				kb_Selected.Modifiers = hotkey.Modifier;
				kb_Selected.Command = cb_Selected.Command;
			}

			hotkey = HotkeyManager.GetHotkey(EditHotKey.New.GetAttachBinderData());
			if (hotkey != null)
			{
				cb_New.Command = AddNewStyleBatchPaste;
				cb_New.Executed +=
					new ExecutedRoutedEventHandler(ExecuteAddNew);
				kb_New.Key = hotkey.Key;
				kb_New.Modifiers = hotkey.Modifier;
				kb_New.Command = cb_New.Command;
			}

			hotkey = HotkeyManager.GetHotkey(EditHotKey.Delete.GetAttachBinderData());
			if (hotkey != null)
			{
				cb_Delete.Command = DelStyleBatchPaste;
				cb_Delete.Executed +=
					new ExecutedRoutedEventHandler(ExecuteDelete);
				kb_Delete.Key = hotkey.Key;
				kb_Delete.Modifiers = hotkey.Modifier;
				kb_Delete.Command = cb_Delete.Command;
			}

			hotkey = HotkeyManager.GetHotkey(EditHotKey.Copy.GetAttachBinderData());
			if (hotkey != null)
			{
				cb_Copy.Command = CopyStyleBatchPaste;
				cb_Copy.Executed +=
					new ExecutedRoutedEventHandler(ExecuteCopy);
				kb_Copy.Key = hotkey.Key;
				kb_Copy.Modifiers = hotkey.Modifier;
				kb_Copy.Command = cb_Copy.Command;
			}

			hotkey = HotkeyManager.GetHotkey(EditHotKey.Cut.GetAttachBinderData());
			if (hotkey != null)
			{
				cb_Cut.Command = CutStyleBatchPaste;
				cb_Cut.Executed +=
					new ExecutedRoutedEventHandler(ExecuteCut);
				kb_Cut.Key = hotkey.Key;
				kb_Cut.Modifiers = hotkey.Modifier;
				kb_Cut.Command = cb_Cut.Command;
			}

			hotkey = HotkeyManager.GetHotkey(EditHotKey.Paste.GetAttachBinderData());
			if (hotkey != null)
			{
				cb_Paste.Command = PasteStyleBatchPaste;
				cb_Paste.Executed +=
					new ExecutedRoutedEventHandler(ExecutePaste);
				kb_Paste.Key = hotkey.Key;
				kb_Paste.Modifiers = hotkey.Modifier;
				kb_Paste.Command = cb_Paste.Command;
			}

			hotkey = HotkeyManager.GetHotkey(EditHotKey.Restore.GetAttachBinderData());
			if (hotkey != null)
			{
				cb_Restore.Command = RestoreStyleBatchPaste;
				cb_Restore.Executed +=
					new ExecutedRoutedEventHandler(ExecuteRestore);
				kb_Restore.Key = hotkey.Key;
				kb_Restore.Modifiers = hotkey.Modifier;
				kb_Restore.Command = cb_Restore.Command;
			}

			// The Batch hotkey is bound to the batch add command.
			hotkey = HotkeyManager.GetHotkey(EditHotKey.Batch.GetAttachBinderData());
			if (hotkey != null)
			{
				cb_DeleteReAdd.Command = Batch;
				cb_DeleteReAdd.Executed +=
								new ExecutedRoutedEventHandler(ExecuteBatch);
				kb_DeleteReAdd.Key = hotkey.Key;
				kb_DeleteReAdd.Modifiers = hotkey.Modifier;
				kb_DeleteReAdd.Command = cb_DeleteReAdd.Command;
			}

		}

		/// <summary>
		/// Hotkey wrappers call the click handlers with a null sender and null args. None of the
		/// called handlers read the args, and Copy and Cut treat a null sender like a menu item
		/// (last argument 0). Exceptions are logged here so a failing handler does not escape
		/// command routing.
		/// </summary>
		private void ExecuteAddNew(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Add_Click(null, null);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error(ex);
			}
		}
		private void ExecuteCopy(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Copy_Click(null, null);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error(ex);
			}
		}

		private void ExecuteCut(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Cut_Click(null, null);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error(ex);
			}
		}

		private void ExecuteDelete(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				ButtonBoxItem_Delete_Click(null, null);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error(ex);
			}
		}

		private void ExecutePaste(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Paste_Click(null, null);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error(ex);
			}
		}
		private void ExecuteRestore(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Restore_Click(null, null);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error(ex);
			}
		}

		/// <summary>
		/// Selects all rows in the grid.
		/// </summary>
		private void ExecutbrilaVia(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				JwDataGrid_Content.SetSelectedAll();
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error(ex);
			}
		}
		private void ExecuteBatch(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_AddBatch_Click(null, null);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error(ex);
			}
		}

		private void ExecuteDeleteReAdd(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				ButtonBoxItem_DeleteReAdd_Click(null, null);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error(ex);
			}
		}

		#endregion

		/// <summary>
		/// Asks the grid to reload, which goes back through LoadData and the search indexes built
		/// from the current tree selection.
		/// </summary>
		public override void RefreshData()
		{
			JwDataGrid_Content.ToRefreshData();
		}
		#endregion

		#region 加载编辑区数据
		/// <summary>
		/// The grid calls this to fetch rows: its condition becomes one search index per selected
		/// tree item, and the cache returns the matching rows as CrownStyleItem.
		/// </summary>
		private CrownStyleItem[] JwDataGrid_Content_LoadData(ExGridDataCondition con)
		{
			return _Cache.GetIndexs<CrownStyleItem>(JwDataGrid_Content_GetSearchIndex(con));
		}

		/// <summary>
		/// Base query: the style list's display columns, inner-joined to its editor row by Id, to
		/// its group, the group's plan, the group and plan editor rows and the plan's account.
		/// Because every join is inner, a style row lacking any of these linked rows does not
		/// appear in the grid.
		/// </summary>
		private Command GetCommand()
		{
			Command command = AdvancedStylesList.Select(BCrownStyle.DisplayColumn.Values.ToArray());
			command.InnerJoin(AdvancedStylesList, CrownStyleEditor, new ColumnPair(AdvancedStylesList.Id, CrownStyleEditor.Id));
			command.InnerJoin(AdvancedStylesList, GroupList, new ColumnPair(AdvancedStylesList.GroupId, GroupList.GroupId));
			command.InnerJoin(GroupList, PlanList, new ColumnPair(GroupList.PlanId, PlanList.PlanId));
			command.InnerJoin(GroupList, GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
			command.InnerJoin(PlanList, PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
			command.InnerJoin(PlanList, Sem.Account, new ColumnPair(PlanList.AccountId, Sem.Account.AccountId));
			return command;
		}

		private Prilarix.Data.V3.SearchIndex[] GetSearchIndexHandler(Prilarix.ExControl.ExGridDataCondition con)
		{
			return JwDataGrid_Content_GetSearchIndex(con);
		}

		/// <summary>
		/// Turns a grid condition into per-account search indexes and stores the condition and its
		/// sort for later calls. If anything throws, it logs and returns null.
		/// </summary>
		private Prilarix.Data.V3.SearchIndex[] JwDataGrid_Content_GetSearchIndex(Prilarix.ExControl.ExGridDataCondition con)
		{
			try
			{
				_EGDE = con;

				List<Prilarix.Data.V3.SearchIndex> mIndexs = new List<SearchIndex>();
				foreach (var item in SelectTreeItems)
				{
					Prilarix.Data.V3.SearchIndex index = new Prilarix.Data.V3.SearchIndex();
					// The table index is taken from the tree item's account, so each account's
					// rows are searched in the table that DBKeyHelper maps it to.
					index.Index = DBKeyHelper.GetTableIndex(item.accId);
					if (_EGDE != null && _EGDE.Where != null)
					{
						index.Where = _EGDE.Where.Copy();
					}

					// Tree restriction: GroupId in the item's Ids OR PlanId in its FirstLevelIds.
					// Example: Ids {11, 12} and FirstLevelIds {5} give GroupId IN (11, 12) OR
					// PlanId IN (5); with only one list filled, only that half is used.
					WhereBuilder where = null;
					//注意：单元和计划不需要包含同级
					if (item.Ids != null && item.Ids.Count > 0)
					{
						where = AdvancedStylesList.GroupId == item.Ids.ToArray();
					}

					if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
					{
						if (where == null)
						{
							where = AdvancedStylesList.PlanId == item.FirstLevelIds.ToArray();
						}
						else
						{
							where.Or(AdvancedStylesList.PlanId == item.FirstLevelIds.ToArray());
						}
					}

					// With no grid filter the tree restriction becomes the index's whole where;
					// otherwise it is ANDed onto the grid's filter, so a row must satisfy both.
					if (index.Where == null)
					{
						index.Where = where;
					}
					else
					{
						index.Where.And(where);
					}

					mIndexs.Add(index);
				}
				// The sort is stored on the shared cache, so the following GetIndexs call returns
				// rows in the grid's current order.
				_Cache.Sort = con.Sort;
				return mIndexs.ToArray();
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：加载编辑区数据数据失败", ex);
				return null;
			}
		}

		/// <summary>
		/// Callback handed to the edit panel and the batch dialogs. It queues a grid reload and,
		/// when exactly one row is selected, reloads that row into the panel; with several rows
		/// selected the panel is left as it is.
		/// </summary>
		private void RefreshGrid()
		{
			ReloadEditData();
			if (GetSelectedCount() == 1)
			{
				CrownStyleEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList(), false);
			}
		}
		#endregion

		#region 导出数据
		/// <summary>
		///  导出编辑区数据
		/// </summary>
		private void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Only the selected rows are exported; with nothing selected a message is shown
				// and no dialog opens.
				var keys = this.JwDataGrid_Content.GetSelectedKeys();
				if (keys == null || keys.Count == 0)
				{
					Dialogs.MessageHelper.ShowMessage("请选择有效的授权！", "提示", false);
					return;
				}

				// One tracking event is sent before the save dialog opens and a second one after
				// the file has been written.
				TrackingManager.ClickAsync(ETrackCode.需提效助手授权英文版编辑区, 1012000L, "数据浏览_导出明细数据", ModuleName);

				// The dialog opens in the last export folder, and the folder of the chosen file is
				// stored back as the new default.
				var path = AppConfig.Method.GetExportPathEvent();

				string fileName = string.Empty;
				Microsoft.Win32.SaveFileDialog sd = new Microsoft.Win32.SaveFileDialog()
				{
					InitialDirectory = path,
					FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(path, "需提效助手-授权管理", ".csv"),//文件创建日期
					DefaultExt = ".csv",
					Filter = "csv文件(*.csv)|*.csv",
					RestoreDirectory = true,
				};

				// Cancelling the dialog ends the export before any file is created.
				if (sd.ShowDialog() == false)
				{
					return;
				}

				System.IO.FileInfo fileInfo = new System.IO.FileInfo(sd.FileName);
				AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
				fileName = sd.FileName;

				List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
				var dataColumns = JwDataGrid_Content.GetJwColumns();
				if (dataColumns == null || dataColumns.Count <= 0)
				{
					return;
				}

				// Only visible columns are exported, and the tag and local-status columns are left
				// out even when visible. Example: visible Id, Tag and Price columns produce a
				// header of Id and Price.
				foreach (var item in dataColumns)
				{
					if (item.Visibility == Visibility.Visible && !item.Column.Name.ToLower().Equals(CrownStyleEditor.Tag.Name.ToLower()) && !item.Column.Name.ToLower().Equals(CrownStyleEditor.LocalStatus.Name.ToLower()))
					{
						columnsList.Add(item);
					}
				}

				string title = "需提效助手-授权管理";
				// The file is written inside the progress callback; the stream, writer and CSV
				// writer are disposed when the using block ends, before CompleteExport reports the
				// counts.
				ProgressWindow.Show(title, "请耐心等待，正在导出授权", delegate (CustomProgress progress)
				{
					int totalCount = keys.Count;
					int successCount = 0;
					progress.ReportProgress(0, totalCount);
					int index = 0;
					using (FileStream stream = new FileStream(fileName, FileMode.Create))
					using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
					using (CsvWriter csv = new CsvWriter(writer, new CsvConfiguration(CultureInfo.InvariantCulture)))
					{
						if (columnsList == null || columnsList.Count == 0)
						{
							return;
						}

						foreach (var column in columnsList)
						{
							string columnTitle = column.ColumnTitle;
							// Columns whose table ExportHelper knows get their header from
							// ExportHelper.GetTitle; the rest keep the grid's column title.
							if (ExportHelper.TableNameTypes.TryGetValue(column.Column.Column.Table.GetTableName(), out ELocalMateriayType type))
							{
								columnTitle = ExportHelper.GetTitle(type, column.Column);
							}
							csv.WriteField(columnTitle);
						}
						csv.NextRecord();

						// Rows are fetched from the grid for the selected keys. Each written row
						// counts as a success, so the failure count passed to CompleteExport is
						// the number of keys minus the rows actually returned.
						foreach (DataReaderItem row in JwDataGrid_Content.GetDataRow(keys.ToArray()))
						{
							index++;
							successCount++;
							foreach (var column in columnsList)
							{
								object value = row[column.Column];
								// Null cells are written as empty fields; other values go through
								// FormatValue.
								if (value == null)
								{
									csv.WriteField(string.Empty);
								}
								else
								{
									object text = FormatValue(column.Column.Column, value);
									csv.WriteField<object>(text);
								}
							}
							progress.ReportProgress(index, totalCount, successCount);
							csv.NextRecord();
						}
					}

					progress.CompleteExport(successCount, totalCount - successCount, fileName, title, "导出授权");
					TrackingManager.ClickAsync(ETrackCode.需提效助手授权英文版编辑区, 1012001L, "数据浏览_导出明细数据完成", ModuleName);
				}, null);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：导出编辑区数据数据失败", ex);
			}
		}

		/// <summary>
		/// 导出时格式化单元格的值
		/// </summary>
		private object FormatValue(Column column, object value)
		{
			// Picks the export text by lower-cased column name. Names without a case fall back to
			// the column type, and if anything throws, the raw value is returned after logging.
			try
			{
				if (value == null)
				{
					return "";
				}

				switch (column.Name.ToLower())
				{
					case "platform":
						// Platform codes become names through EnumFilterManager.PlatformName;
						// codes not in that map, and values that do not parse (read as 0), export
						// as empty text unless 0 itself is mapped.
						int platform = MyConvert.ToInt(value, 0);
						if (EnumFilterManager.PlatformName.TryGetValue(platform, out string platformName))
						{
							return platformName;
						}
						return "";
					case "pause":
						return QuaveNor.CommonTypeManager.GetPauseDesc(value);
					case "accountid":
					case "planid":
					case "id":
						// Ids of 11 or more digits get a leading tab so spreadsheet programs open
						// them as text instead of as a number. Example: 12345678901 becomes
						// "\t12345678901", while the 10-digit 1234567890 is written as is.
						Regex regex = new Regex(@"^\d{11,}$");
						if (regex.IsMatch(value.ToString()))
						{
							return "\t" + value.ToString();
						}
						return value.ToString();
					case "price":
					case "mobileprice":
						// Zero prices, including values that fail to parse, export as empty text;
						// all others are formatted with DisplayHelper.Double.
						double price = MyConvert.ToDouble(value, 0d);
						if (price == 0d)
						{
							return "";
						}
						return DisplayHelper.Double(price);
					default:
						if (column.Type == DataType.Double)
						{
							double number = MyConvert.ToDouble(value, 0d);
							// Double columns whose title contains "率" or "%" are written with
							// DisplayHelper.DoublePercent and other double columns with
							// DisplayHelper.Double. Both kinds export zero as empty text.
							if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("%") >= 0)
							{
								if (number == 0d)
								{
									return "";
								}
								return DisplayHelper.DoublePercent(number);
							}

							if (number == 0d)
							{
								return "";
							}
							return DisplayHelper.Double(number);
						}
						// Non-double values go back unchanged, and CsvWriter writes them under the
						// invariant culture configured for the export.
						return value;
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：导出数据格式化失败", ex);
				return value;
			}
		}

		private string PercentText(object value)
		{
			return MyConvert.ToDouble(value, 0d).ToString("0.00") + "%";
		}
		#endregion

		#region 右侧编辑结果区
		/// <summary>
		/// 重新初始化编辑区控件
		/// </summary>
		internal void InitGrid()
		{
			try
			{
				// The grid starts sorted by editor Id, highest first, with the fixed-column count
				// that InitColumns computes.
				var mColumns = InitColumns(out int fixedCount);

				ExGridDataSort sort = new ExGridDataSort(CrownStyleEditor.Id, ListSortDirection.Descending);
				JwDataGrid_Content.InitDataGrid(_Cache, mColumns, sort, fixedCount, 120d, 50d, 2000d);
				ThreadPoolHelper.Work(delegate { }, ModuleName + "-InitGrid");
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区：初始化编辑区数据表格异常", ex);
			}
		}

		/// <summary>
		/// 重新设置编辑区的列
		/// </summary>
		internal void ResetGrid()
		{
			try
			{
				// Rebuilds the columns from the current configuration without passing a sort, then
				// reloads data through the new columns.
				var mColumns = InitColumns(out int fixedCount);
				JwDataGrid_Content.ResetColumn(_Cache, mColumns, null, fixedCount);
				JwDataGrid_Content.ToRefreshData();
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区：重置编辑区数据表格列异常", ex);
			}
		}

		/// <summary>
		/// 列含义、基础列固定列
		/// fixedCount=固定列个数
		/// </summary>
		private List<ExGridDataColumn> InitColumns(out int fixedCount)
		{
			// Builds columns in display order: local status, then tag, then each configured column
			// that BCrownStyle.DisplayColumn knows. Configured names it does not know are skipped.
			// On an exception it logs and returns an empty list with fixedCount 0.
			List<ExGridDataColumn> mColumnsList = new List<ExGridDataColumn>();
			fixedCount = 0;
			try
			{
				List<ExColumnConfigModel> configList = ColumnConfigHelper.GetColumnConfig(DisplayColumnEnum, out int standCount);
				List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
				CrownStyleEditorColumn.Clear();

				//添加 活动状态
				SetDataColumnValue(CrownStyleEditor.LocalStatus, out ExGridDataColumn mStatusColumn, out MSearchColumnType mStatusSearch);
				if (mStatusColumn != null)
				{
					columns.Insert(0, mStatusColumn);
				}

				SetDataColumnValue(CrownStyleEditor.Tag, out ExGridDataColumn mCheckColumn, out MSearchColumnType mCheckSearch);
				if (mCheckColumn != null)
				{
					columns.Insert(1, mCheckColumn);
				}

				// The fixed count starts at 3 and grows by one for each kept configured column
				// marked IsFixed. Example: two such fixed columns give fixedCount 5.
				int count = 3;
				foreach (var info in configList)
				{
					// The configured name is lower-cased before both the repeat check and the
					// DisplayColumn lookup, so differences in letter case in the configuration do
					// not matter.
					if (!RepeatColumn.Contains(info.ColumnName.ToLower()) && BCrownStyle.DisplayColumn.TryGetValue(info.ColumnName.ToLower(), out SqlColumn item))
					{
						SetDataColumnValue(item.Column, out ExGridDataColumn column1, out MSearchColumnType m1);
						if (m1 != null)
						{
							// CrownStyleEditorColumn is static and is cleared at the start of each
							// call to InitColumns or ResetGrid and refilled here; the list is
							// shared by every instance.
							CrownStyleEditorColumn.Add(m1);
						}

						// The configured width replaces the column's default width.
						if (column1 != null)
						{
							column1.Width = info.Width;
							columns.Add(column1);
						}

						if (info.IsFixed)
						{
							count++;
						}
					}
				}

				fixedCount = count;
				mColumnsList = columns;
				return mColumnsList;
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区：初始化编辑区数据表格列异常", ex);
				return mColumnsList;
			}
		}

		/// <summary>
		/// 设置数据列的列名等属性
		/// </summary>
		private void SetDataColumnValue(Column data, out ExGridDataColumn dataColumn, out MSearchColumnType mSearchColumnType)
		{
			// Builds the grid column for one data column, and for searchable columns also its
			// advanced-search column, chosen by lower-cased name. Both outputs stay null if an
			// exception is logged. Local status, tag, crowd price and platform produce no search
			// column, so advanced search offers no filter on them.
			dataColumn = null;
			mSearchColumnType = null;
			try
			{
				switch (data.Name.ToLower())
				{
					case "localstatus":
						DataTemplate _tempalteStatus = null;
						// Cell templates are read from this control's XAML resources inside
						// InvokeHelper.Invoke, like the other resource reads in this method.
						InvokeHelper.Invoke(delegate
						{
							_tempalteStatus = (Resources["LocalStatus"] as DataGridTemplateColumn).CellTemplate;
						});
						ExGridDataFilter filter9 = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, LocalStatusFilter);
						dataColumn = new ExGridDataColumn((SqlColumn)data, _tempalteStatus, false, true, filter9, null, 30);
						break;
					case "tag":
						DataTemplate _tempalteTag = null;
						InvokeHelper.Invoke(delegate
						{
							_tempalteTag = (Resources["Tag"] as DataGridTemplateColumn).CellTemplate;
						});
						ExGridDataFilter filterTag = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
						dataColumn = new ExGridDataColumn((SqlColumn)data, _tempalteTag, false, true, filterTag, null, 30);
						break;
					case "crowdprice"://溢价
						DataTemplate _tempalte2 = null;
						InvokeHelper.Invoke(delegate
						{
							_tempalte2 = (Resources["CrowdPrice"] as DataGridTemplateColumn).CellTemplate;
						}, this);
						dataColumn = new ExGridDataColumn((SqlColumn)data, _tempalte2, false, true, null);
						mSearchColumnType = null;
						// Returns instead of breaking; nothing follows the switch, so the effect
						// is the same.
						return;
					case "platform":
						dataColumn = new ExGridDataColumn((SqlColumn)data, false, true, null, new PlatformConverter());
						break;
					case "mobilecoeff":
					case "mobilebidprice":
					case "directisconvert":
						dataColumn = new ExGridDataColumn((SqlColumn)data, false, true, new ExGridDataFilter(JwDataGridFilterType.Distinct));
						mSearchColumnType = new MSearchColumnType(data, FilterEnum.Distinct, null, "", "", false);
						break;
					case "accountid":
					case "planid":
					case "directplanmediatype":
						dataColumn = new ExGridDataColumn((SqlColumn)data, false, true, new ExGridDataFilter(JwDataGridFilterType.Distinct));
						mSearchColumnType = new MSearchColumnType(data, FilterEnum.Distinct, null, "", "", true);
						break;
					case "id":
					case "qzsource":
					case "mexpand":
					case "medianame":
						dataColumn = new ExGridDataColumn((SqlColumn)data, true, true, new ExGridDataFilter(JwDataGridFilterType.Distinct));
						mSearchColumnType = new MSearchColumnType(data, FilterEnum.Distinct, null, "", "", true);
						break;
					case "pause":
						List<MEnumFilterItem> pauseItems = new List<MEnumFilterItem>();
						// The pause filter offers the values 0 and 1, and the same item list is
						// used by the grid filter and the search column.
						pauseItems.Add(new MEnumFilterItem() { Text = "启用", Value = 0L });
						pauseItems.Add(new MEnumFilterItem() { Text = "暂停", Value = 1L });
						dataColumn = new ExGridDataColumn((SqlColumn)data, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, pauseItems, null));
						mSearchColumnType = new MSearchColumnType(data, FilterEnum.Enum, pauseItems, "", "", true);
						break;
					case "status":
						// The status filter offers fixed codes; StatusCodeFilter turns the picked
						// items into the list of codes actually queried.
						List<MEnumFilterItem> statusItems = new List<MEnumFilterItem>();
						statusItems.Add(new MEnumFilterItem() { Text = "有效", Value = 53L });
						statusItems.Add(new MEnumFilterItem() { Text = "审核中", Value = 52L });
						statusItems.Add(new MEnumFilterItem() { Text = "审核拒绝", Value = 51L });
						statusItems.Add(new MEnumFilterItem() { Text = "其他", Value = 1000L });
						DataTemplate _tempalte3 = null;
						InvokeHelper.Invoke(delegate
						{
							_tempalte3 = (Resources["Status"] as DataGridTemplateColumn).CellTemplate;
						});
						ExGridDataFilter filter3 = new ExGridDataFilter(JwDataGridFilterType.Enum, statusItems, StatusCodeFilter);
						dataColumn = new ExGridDataColumn((SqlColumn)data, _tempalte3, false, true, filter3);
						mSearchColumnType = new MSearchColumnType(data, FilterEnum.Enum, statusItems, "", "", true);
						break;
					case "mobilestatus":
						List<MEnumFilterItem> mobileStatusItems = new List<MEnumFilterItem>();
						mobileStatusItems.Add(new MEnumFilterItem() { Text = "有效", Value = 63L });
						mobileStatusItems.Add(new MEnumFilterItem() { Text = "审核中", Value = 62L });
						mobileStatusItems.Add(new MEnumFilterItem() { Text = "审核拒绝", Value = 61L });
						mobileStatusItems.Add(new MEnumFilterItem() { Text = "其他", Value = 1000L });
						DataTemplate _tempalte4 = null;
						InvokeHelper.Invoke(delegate
						{
							_tempalte4 = (Resources["MobileStatus"] as DataGridTemplateColumn).CellTemplate;
						});
						ExGridDataFilter filter4 = new ExGridDataFilter(JwDataGridFilterType.Enum, mobileStatusItems, StatusCodeFilter);
						dataColumn = new ExGridDataColumn((SqlColumn)data, _tempalte4, false, true, filter4);
						mSearchColumnType = new MSearchColumnType(data, FilterEnum.Enum, mobileStatusItems, "", "", true);
						break;
					default:
						#region 添加通配符,防止有漏掉的情况
						// Default case: the title gets a suffix chosen by the first name ending
						// that matches, in the order tested below, and the column uses a text
						// filter.
						string title = data.Title;
						if (data.Name.EndsWith("url"))
						{
							title += "(URL)";
						}
						else if (data.Name.EndsWith("mobileurl"))
						{
							title += "(移动出价)URL";
						}
						else if (data.Name.EndsWith("promotion"))
						{
							title += "(推广内容)";
						}
						string format = "";
						// Rate columns listed in DecimalColumn get search format "P"; all others
						// get an empty format.
						if (DecimalColumn.Contains(data.Name.ToLower()))
						{
							format = "P";
						}

						dataColumn = new ExGridDataColumn((SqlColumn)data, title, false, true, new ExGridDataFilter(JwDataGridFilterType.Text));
						mSearchColumnType = new MSearchColumnType(data, FilterEnum.Text, null, title, format, true);
						#endregion
						break;
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区：设置编辑区数据表格-数据列属性异常", ex);
			}
		}

		/// <summary>
		/// 活动状态列的筛选条件
		/// </summary>
		private WhereBuilder LocalStatusFilter(SqlColumn column, MSearchFilter filter)
		{
			// Builds the where clause for the local status column from the picked filter values.
			WhereBuilder where = new WhereBuilder();
			try
			{
				MSearchFilterItem item = filter.FilterItem;
				// Picking both offered values means no restriction, so null is returned.
				if (item.ValueList != null && item.ValueList.Count == 2)
				{
					return null;
				}

				int value = 0;
				if (item.ValueList != null && item.ValueList.Count > 0)
				{
					value = MyConvert.ToInt(item.ValueList[0], 0);
				}

				// A first value of 0 (also when nothing is picked or it does not parse) matches
				// rows with a non-empty, non-zero LocalStatus or a non-zero RepeatStatus. Any
				// other value matches rows whose LocalStatus is empty, "0" or null and whose
				// RepeatStatus is 0 or null.
				if (value == 0)
				{
					where = CrownStyleEditor.LocalStatus != "" & CrownStyleEditor.LocalStatus != "0" & CrownStyleEditor.LocalStatus != new Value(null);
					where.Or(CrownStyleEditor.RepeatStatus != (Value)0 & CrownStyleEditor.RepeatStatus != new Value(null));
				}
				else
				{
					where = CrownStyleEditor.LocalStatus == "" | CrownStyleEditor.LocalStatus == "0" | CrownStyleEditor.LocalStatus == new Value(null);
					where.And(CrownStyleEditor.RepeatStatus == (Value)0 | CrownStyleEditor.RepeatStatus == new Value(null));
				}
				return where;
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区：活动状态筛选失败", ex);
				return where;
			}
		}

		/// <summary>
		/// 状态列的筛选条件
		/// </summary>
		private WhereBuilder StatusCodeFilter(SqlColumn column, MSearchFilter filter)
		{
			WhereBuilder where = new WhereBuilder();
			try
			{
				// Each picked item's text is mapped through CommonFilterHelper.GetCode. When that
				// gives null, the item's value is used as an integer instead, or 0 if it does not
				// parse. Example: an unmapped item with value 53 adds the code 53.
				Column col = column.Column;
				MSearchFilterItem item = filter.FilterItem;
				List<long> codes = new List<long>();
				for (int i = 0; i < item.ValueList.Count; i++)
				{
					string text = item.TextList[i];
					List<long> list = CommonFilterHelper.GetCode(QuaveNor.EMaterialType.AdvancedStyle, text);
					if (list != null)
					{
						codes.AddRange(list);
					}
					else
					{
						codes.Add(MyConvert.ToInt(item.ValueList[i], 0));
					}
				}

				// An empty code list is replaced with the single code 999999, so the IN or NOT IN
				// clause below always gets at least one value.
				if (codes.Count <= 0)
				{
					codes = new List<long>() { 999999L };
				}

				// Equals, In and Contains all become "column IN codes" and the three negative
				// signs become NOT IN; any other sign returns an empty where.
				switch (item.FilterSign)
				{
					case EFilterSign.Equals:
					case EFilterSign.In:
					case EFilterSign.Contains:
						List<Value> inValues = new List<Value>();
						foreach (long code in codes)
						{
							inValues.Add(new Value(code));
						}
						where.And(col == inValues.ToArray());
						break;
					case EFilterSign.NotIn:
					case EFilterSign.NotContains:
					case EFilterSign.NotEquals:
						List<Value> notInValues = new List<Value>();
						foreach (long code in codes)
						{
							notInValues.Add(new Value(code));
						}
						where.And(col != notInValues.ToArray());
						break;
					default:
						return where;
				}
				return where;
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区：状态筛选失败", ex);
				return where;
			}
		}

		#endregion

		#region 返回编辑区信息
		/// <summary>
		/// 将与数据库关联的对象处理
		/// <returns>辑区对象列 Id</returns>
		/// </summary>
		private Dictionary<long, List<long>> GetSelectIdOrIndexMatch(List<SearchKey> selectedKeys)
		{
			// Groups keys by their database index ID, taking the second key component as the style
			// Id. The cast requires that component to be a boxed long. Example: keys (7, 100), (7,
			// 101) and (9, 200) give {7: [100, 101], 9: [200]}. A repeated key is added twice.
			Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
			for (int i = 0; i < selectedKeys.Count; i++)
			{
				if (!result.ContainsKey(selectedKeys[i].DBIndex.ID))
				{
					result[selectedKeys[i].DBIndex.ID] = new List<long>();
				}
				result[selectedKeys[i].DBIndex.ID].Add((long)selectedKeys[i].Key[1]);
			}
			return result;
		}

		private Dictionary<long, List<long>> GetSelectIdOrIndexMatch()
		{
			// Parameterless form passed as a callback to the copy, cut and upload code; it reads
			// the selection through InvokeHelper.Invoke, like the other UI reads done from
			// delegates in this file.
			List<SearchKey> mkeys = new List<SearchKey>();
			InvokeHelper.Invoke(delegate
			{
				mkeys = JwDataGrid_Content.GetSelectedKeys();
			});
			return GetSelectIdOrIndexMatch(mkeys);
		}

		/// <summary>
		/// 获取选中的可编辑实体的EasyGridKeys
		/// </summary>
		private List<SearchKey> KeysFunction()
		{
			// Key source passed to CopyManager for copy and cut.
			return JwDataGrid_Content.GetSelectedKeys();
		}

		/// <summary>
		/// 获取选中的授权所在的表及Id
		/// </summary>
		private List<SelectedIndex<long>> GetSelectedIndexs()
		{
			// Wraps each account group from GetSelectIdOrIndexMatch into a SelectedIndex; if an
			// exception is logged, the entries built so far are returned.
			List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();
			try
			{
				foreach (var item in GetSelectIdOrIndexMatch(JwDataGrid_Content.GetSelectedKeys()))
				{
					result.Add(new SelectedIndex<long>(2, item.Key, item.Value, 0L));
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区：获取选中授权失败", ex);
			}
			return result;
		}

		/// <summary>
		/// 获取选中的可编辑实体的Id
		/// </summary>
		private GetExSelectedModel GetExSelectedKey()
		{
			// Describes the selection for batch operations and is passed as a callback so each
			// manager reads it when it runs.
			GetExSelectedModel mkeys = new GetExSelectedModel()
			{
				GetDic = new Dictionary<long, List<long>>()
			};

			try
			{
				List<SearchKey> selectKeys = new List<SearchKey>();//选中的关键字信息
				// If the grid holds fewer rows than it can display, or the user has not selected
				// all, the model lists the selected keys. Otherwise it is marked IsExceptSelected
				// and lists the keys left out of the select-all, so an operation covers every row
				// matching the search indexes except those. Both branches rebuild the indexes from
				// _EGDE.
				if ((JwDataGrid_Content.TotalCount < JwDataGrid_Content.MaxDisplay) || (JwDataGrid_Content.IsSelectedAll == false))
				{
					mkeys.IsExceptSelected = false;
					selectKeys = JwDataGrid_Content.GetSelectedKeys();//获取被选键Id:EasyGridKeys
					mkeys.mIndexs = JwDataGrid_Content_GetSearchIndex(_EGDE).ToList();
				}
				else
				{
					mkeys.IsExceptSelected = true;
					selectKeys = JwDataGrid_Content.GetExceptSelectedKeys();//获取被选键Id:EasyGridKeys
					mkeys.mIndexs = JwDataGrid_Content_GetSearchIndex(_EGDE).ToList();
				}

				//全选的情况下select不能为空
				if (selectKeys != null && selectKeys.Count > 0)
				{
					// With no keys, GetDic stays the empty dictionary created above, so
					// GetSelected also ends up empty.
					mkeys.GetDic = GetSelectIdOrIndexMatch(selectKeys);
				}

				mkeys.GetSelected = new List<SelectedIndex<long>>();
				foreach (var key in mkeys.GetDic.Keys)
				{
					mkeys.GetSelected.Add(new SelectedIndex<long>(2, key, mkeys.GetDic[key], 0));
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区：获取选中授权失败", ex);
			}
			return mkeys;
		}
		#endregion

		#region 编辑区
		private void JwDataGrid_Content_TrackingTextSearchEvent(object sender)
		{
			TrackingManager.ClickAsync(ETrackCode.授列授权版报告编辑区, 2001000L, "数据浏览_关键词搜索", ModuleName);
		}

		private void JwDataGrid_Content_TrackingSortChangedEvent(object sender)
		{
			string name = string.Empty;
			// The column name is added only when the sender is a JwDataGridColumnSort; otherwise
			// the tracked text ends with an empty name.
			if (sender is JwDataGridColumnSort key)
			{
				name = key.ColumnSortName;
			}

			TrackingManager.ClickAsync(ETrackCode.授列授权版报告编辑区, 2005000L, "数据浏览_表格列信息排序-" + name, ModuleName);
		}

		private void JwDataGrid_Content_TrackingFilterEvent(object sender)
		{
			if (sender is ExGridDataColumn key)
			{
				TrackingManager.ClickAsync(ETrackCode.授列授权版报告编辑区, 2002000L, "数据浏览_表格列信息筛选-" + key.ColumnName, ModuleName);
			}
		}

		/// <summary>
		/// 编辑区-表格数据选中的单元个数发生变化后
		/// </summary>
		private void JwDataGrid_Content_SelectedKeysChanged(List<string> list)
		{
			// One selected row loads its key into the panel with isSelectedAll false. Several rows
			// pass an empty list and true, and no selection passes an empty list and null. The
			// panel is enabled whenever something is selected.
			try
			{
				bool? isSelectedAll = null;
				List<string> mKeys = new List<string>();
				if (JwDataGrid_Content.HasSelected)
				{
					if (JwDataGrid_Content.SelectedOne)
					{
						isSelectedAll = false;
						mKeys = JwDataGrid_Content.GetSelectedKeysList();
					}
					else
					{
						isSelectedAll = true;
					}

					if (CrownStyleEdit.IsEnabled == false)
					{
						CrownStyleEdit.IsEnabled = true;
					}
				}
				CrownStyleEdit.LoadData(mKeys, isSelectedAll);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区：加载选中授权失败", ex);
			}
		}

		/// <summary>
		/// 编辑区-表格数据选中的单元个数发生变化后
		/// </summary>
		private void JwDataGrid_Content_SelectedCountChanged(int oldValue, int value)
		{
			// When oldValue is zero or less, the panel is disabled and given an empty list with
			// null; any other change enables it.
			if (oldValue <= 0)
			{
				CrownStyleEdit.IsEnabled = false;
				CrownStyleEdit.LoadData(new List<string>(), null);
				return;
			}

			CrownStyleEdit.IsEnabled = true;
		}

		private int GetSelectedCount()
		{
			return JwDataGrid_Content.SelectedCount;
		}

		private bool HasSelected()
		{
			return JwDataGrid_Content.HasSelected;
		}
		#endregion

		#region 操作编辑区
		/// <summary>
		/// 点击编辑菜单后，页面获取焦点
		/// </summary>
		private void ContextMenu_Opened(object sender, MouseButtonEventArgs e)
		{
			JwDataGrid_Content.Focus();
		}

		/// <summary>
		/// 删除参数
		/// </summary>
		private void ButtonBoxItem_DeleteParameter_Click(object sender, RoutedEventArgs e)
		{
			// The manager gets callbacks for the selection and the count instead of values, plus
			// RefreshGrid to refresh the grid and panel afterwards.
			try
			{
				if (!HasSelected())
				{
					Dialogs.MessageHelper.ShowMessage("请选择要操作的授权！", "提示", false);
					return;
				}

				ParaEditManager.DeleteParameter(GetExSelectedKey, GetSelectedCount, ELocalMateriayType.CrownStyle, RefreshGrid);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：删除参数失败", ex);
			}
		}

		/// <summary>
		/// 添加参数
		/// </summary>
		private void ButtonBoxItem_AddParameter_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!HasSelected())
				{
					JwMessageBox.Show("请选择要操作的授权！");
					return;
				}

				string title = "需提效助手-授权管理-添加参数";
				ModuleUrlParam page = new ModuleUrlParam();
				bool isSuccess = true;
				// Parameters are applied only when the dialog returns true. AddParameter can clear
				// isSuccess through ref, and in that case a TrackParaTip dialog is shown centred
				// on the main window.
				if (ShellWindow.PopupShowDialog(title, page, Window.GetWindow(this)))
				{
					ParaEditManager.AddParameter(GetExSelectedKey, GetSelectedCount, ELocalMateriayType.CrownStyle, RefreshGrid, page.Result.Data, ref isSuccess);
					ReloadEditData();
				}

				if (!isSuccess)
				{
					new TrackParaTip() { Owner = Application.Current.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner }.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：添加参数失败", ex);
			}
		}

		/// <summary>
		/// 设置Track_url
		/// </summary>
		private void Button_SetTrackUrl_Click(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// 弹出批量添加授权窗口
		/// </summary>
		private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Opens batch adding of styles at the ad-group tree level; this handler does not
				// reload the grid afterwards.
				ModuleBatchAdd mdb = new ModuleBatchAdd();
				mdb.SetType(ELocalMateriayType.CrownStyle, EExBatchTreeType.Adgroup);
				ShellWindow.PopupShowDialog("需提效助手-授权管理-批量添加授权", mdb, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理_编辑区：批量添加授权失败", ex);
			}
		}

		/// <summary>
		/// 批量修改授权
		/// </summary>
		private void ButtonBoxItem_WordEdit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!HasSelected())
				{
					Dialogs.MessageHelper.ShowMessage("请选择有效的授权！", "提示", false);
					return;
				}

				// The dialog starts from the last word-edit values, and a non-null result replaces
				// them for the next time.
				ModuleWordEdit mdb = new ModuleWordEdit(ELocalMateriayType.CrownStyle, GetExSelectedKey, RefreshGrid, GetSelectedCount, _WordModel);
				ShellWindow.PopupShowDialog(Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(ELocalMateriayType.CrownStyle) + "-批量修改", mdb, Window.GetWindow(this));
				if (mdb.GetValue().Data != null)
				{
					_WordModel = mdb.GetValue().Data;
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区-批量修改", ex);
			}
		}

		/// <summary>
		/// 批量修改URL
		/// </summary>
		private void ButtonBoxItem_UrlEdit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!HasSelected())
				{
					Dialogs.MessageHelper.ShowMessage("请选择要操作的授权！", "提示", false);
					return;
				}

				ModuleURLEdit mdb = new ModuleURLEdit(ELocalMateriayType.CrownStyle, GetExSelectedKey, RefreshGrid, GetSelectedCount, _URLModel);
				ShellWindow.PopupShowDialog("需提效助手-授权管理-批量修改URL", mdb, Window.GetWindow(this));
				if (mdb.GetValue().Data != null)
				{
					_URLModel = mdb.GetValue().Data;
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("编辑区-批量修改URL", ex);
			}
		}

		/// <summary>
		///  点击复制按钮后
		/// </summary>
		private void Button_Copy_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// A count of zero, or more than 5000, is refused with a message. The image toolbar
				// button passes 100 as the last argument; menu items and hotkeys pass 0.
				int count = JwDataGrid_Content.SelectedCount;
				if (count == 0)
				{
					Dialogs.MessageHelper.ShowMessage("请选择有效的授权！", "提示", false);
					return;
				}

				if (count > 5000)
				{
					Dialogs.MessageHelper.ShowMessage("当前操作授权数量超过5000个，请减少授权数量后重新进行操作。", "提示", false);
					return;
				}

				if (sender is JwButtonImage)
				{
					CopyManager.Copy(KeysFunction, GetSelectIdOrIndexMatch, count, ELocalMateriayType.CrownStyle, BCrownStyle.mCopyColumns, BCrownStyle.Copy, false, 100);
				}
				else
				{
					CopyManager.Copy(KeysFunction, GetSelectIdOrIndexMatch, count, ELocalMateriayType.CrownStyle, BCrownStyle.mCopyColumns, BCrownStyle.Copy, false, 0);
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：复制授权失败", ex);
			}
		}

		/// <summary>
		/// 修改选中对象的状态为删重下线
		/// </summary>
		private void ButtonBoxItem_DeleteReAdd_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Unlike delete, this asks for no confirmation before handing the selection to
				// DeleteManager.DeleReAdd.
				if (JwDataGrid_Content.HasSelected == false)
				{
					Dialogs.MessageHelper.ShowMessage("请选择有效的授权！", "提示", false);
					return;
				}

				DeleteManager.DeleReAdd(GetExSelectedKey, GetSelectedCount, ELocalMateriayType.CrownStyle, BCrownStyle.DeleteReAdd);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：下线数据失败", ex);
			}
		}

		/// <summary>
		///  修改数据库中授权的状态为删除
		/// </summary>
		private void ButtonBoxItem_Delete_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (JwDataGrid_Content.HasSelected == false)
				{
					Dialogs.MessageHelper.ShowMessage("请选择有效的授权！", "提示", false);
					return;
				}

				// Delete asks for confirmation first; the count is read now as a value, while the
				// selection is passed as a callback.
				if (JwMessageBox.Show("确定要删除选中的授权吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					DeleteManager.Delete(GetExSelectedKey, GetSelectedCount(), ELocalMateriayType.CrownStyle, BCrownStyle.Delete);
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：删除数据失败", ex);
			}
		}

		/// <summary>
		/// 点击添加按钮后
		/// </summary>
		public void Button_Add_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The grid reloads only when the add dialog returns true.
				var dlg = new Add.CrownStyleAdd(null);
				if (ShellWindow.PopupShowDialog(ELocalMateriayType.CrownStyle.GetAttachBinderData() + "编辑区-添加授权-弹出窗口", dlg, Window.GetWindow(this)))
				{
					ReloadEditData();
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：添加数据失败", ex);
			}
		}

		/// <summary>
		/// 上传授权
		/// </summary>
		private void ButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (JwDataGrid_Content.HasSelected == false)
				{
					Dialogs.MessageHelper.ShowMessage("请选择有效的授权！", "提示", false);
					return;
				}

				// The upload window gets the parameterless GetSelectIdOrIndexMatch so it reads the
				// selection itself.
				UploadWindow page = new UploadWindow(GetSelectIdOrIndexMatch, ELocalMateriayType.CrownStyle, false);
				ShellWindow.PopupShowDialog("上传授权", page, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：上传数据失败", ex);
			}
		}

		/// <summary>
		/// 粘贴授权
		/// </summary>
		private void Button_Paste_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Paste does nothing unless the clipboard model holds styles. Otherwise target ad
				// groups are picked in ModuleBatchCopy, whose submit runs
				// ModuleBatchCopy_ClickSubmit, and the grid refreshes when the dialog returns
				// true.
				if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.CrownStyle)
				{
					return;
				}

				ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
				moduleBatchCopy.SetType(ELocalMateriayType.CrownStyle, ELocalMateriayType.AdGroup);
				moduleBatchCopy.ClickSubmit += ModuleBatchCopy_ClickSubmit;
				if (ShellWindow.PopupShowDialog("需提效助手-粘贴授权", moduleBatchCopy, Window.GetWindow(this)))
				{
					RefreshData();
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：粘贴授权失败", ex);
			}
		}

		private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup content)
		{
			// Returns module.Result at once while pasting runs on a pool thread, so the dialog can
			// close before the paste has finished.
			ModuleBatchCopy module = (ModuleBatchCopy)content;
			var _TargetParent = module.Result.Data;

			CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
			ThreadPoolHelper.Work(delegate
			{
				try
				{
					// Sources come from the keys stored in the clipboard model at copy or cut
					// time, not from the current grid selection.
					var _SourceDic = GetSelectIdOrIndexMatch(data.Indexs);

					string title = "需提效助手-粘贴授权";
					var _Progress = new Prilarix.Common.Progress(title, null);
					ProgressWindow.Show(_Progress, title, "请耐心等待，正在粘贴授权", delegate (CustomProgress customProgress)
					{
						int _TotalAllCount = 0;
						foreach (var item in _SourceDic.Values)
						{
							_TotalAllCount += item.Count;
						}

						// Sums the group lists of every target entry. Example: 3 copied styles and
						// two target entries holding 2 and 3 groups give 3 × 5 = 15 progress
						// steps.
						int _TotalCount = 0;
						foreach (var p in _TargetParent)
						{
							foreach (var k in p.Value)
							{
								_TotalCount += k.Value.Count;
							}
						}

						//授权拷贝至单元个数等于“选中授权个数*选中单元个数”
						int TotalValue = _TotalAllCount * _TotalCount;
						customProgress.ReportProgress(0, TotalValue);
						_Progress.TotalValue = TotalValue;
						_Progress.SetValue(0);
						// Up to four target keys are pasted at once, sharing _Progress and
						// _SourceDic across threads. Each one checks the cancel flag before
						// starting, so cancelling skips targets that have not begun.
						Parallel.ForEach(_TargetParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
						{
							if (_Progress.IsCancel == true) { return; }
							var _GroupDic = _TargetParent[item];
							BCrownStyle.Paste(_Progress, item, _GroupDic, data.EditType, _SourceDic);
						});
						if (_Progress.IsCancel == true) { return; }
						customProgress.Complete();
					}, null);
					// After ProgressWindow.Show returns, the refresh for the target parents runs
					// through InvokeHelper.Invoke; the ?. skips it when no handler is set.
					InvokeHelper.Invoke(delegate
					{
						DeleteManager.Refresh?.Invoke(ELocalMateriayType.CrownStyle, _TargetParent.Keys.ToList());
					});
				}
				catch (Exception ex)
				{
					Prilarix.Common.Logger.Log.Error("授权管理：粘贴授权失败", ex);
				}
			}, "");
			return module.Result;
		}

		/// <summary>
		/// 剪切授权
		/// </summary>
		private void Button_Cut_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Cut has the same count limits and the same argument choice by sender as copy.
				int count = GetSelectedCount();
				if (count == 0)
				{
					Dialogs.MessageHelper.ShowMessage("请选择有效的授权！", "提示", false);
					return;
				}

				if (count > 5000)
				{
					Dialogs.MessageHelper.ShowMessage("当前操作授权数量超过5000个，请减少授权数量后重新进行操作。", "提示", false);
					return;
				}

				if (sender is JwButtonImage)
				{
					CopyManager.Cut(KeysFunction, GetSelectIdOrIndexMatch, count, ELocalMateriayType.CrownStyle, BCrownStyle.mCopyColumns, BCrownStyle.Copy, 100);
				}
				else
				{
					CopyManager.Cut(KeysFunction, GetSelectIdOrIndexMatch, count, ELocalMateriayType.CrownStyle, BCrownStyle.mCopyColumns, BCrownStyle.Copy, 0);
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：剪切授权失败", ex);
			}
		}

		/// <summary>
		/// 还原授权
		/// </summary>
		private void Button_Restore_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (JwDataGrid_Content.HasSelected == false)
				{
					Dialogs.MessageHelper.ShowMessage("请选择有效的授权！", "提示", false);
					return;
				}

				// Restore asks for confirmation first. The selection is captured by calling
				// GetExSelectedKey after the user confirms, while the count is still passed as a
				// callback.
				if (JwMessageBox.Show("确定要还原选中的授权？\r\n\r\n说明：还原打开全局筛选。", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					RestoreManager.Restore(GetExSelectedKey(), GetSelectedCount, ELocalMateriayType.CrownStyle, BCrownStyle.Restore);
				}
			}
			catch (Exception ex)
			{
				Prilarix.Common.Logger.Log.Error("授权管理：还原授权失败", ex);
			}
		}

		/// <summary>
		/// 全选授权
		/// </summary>
		private void Button_SelectAll_Click(object sender, RoutedEventArgs e)
		{
			JwDataGrid_Content.SetSelectedAll();
		}
		#endregion

		#region 初始化查询关键字汇总表的数据

		/// <summary>
		/// 从指定sql语句中获得表格数据
		/// </summary>
		internal void ReloadEditData()
		{
			// Queued with BeginInvoke, so the method returns before the grid refreshes and can be
			// called from worker threads; errors are logged inside the queued delegate.
			InvokeHelper.BeginInvoke(delegate
			{
				try
				{
					JwDataGrid_Content.FreshChontrol();
				}
				catch (Exception ex)
				{
					Prilarix.Common.Logger.Log.Error("更新编辑区数据失败", ex);
				}
			});
		}
		#endregion

		#region 高级筛选

		/// <summary>
		/// 刷新绑定的模板gird
		/// </summary>
		private void RefreshAdvSearchGridTemplate()
		{
			// Templates load on a pool thread and ItemsSource is set on the UI thread, so the
			// combo box stays empty until the load finishes.
			ThreadHelper.Pool(delegate
			{
				var templates = AdvSearchManager.GetSearchTemplates(ModuleName, User.UserId, Prilarix.Data.V3.Sem.DataBase);
				InvokeHelper.BeginInvoke(delegate
				{
					JwComboBoxSearch_AdvSearch.ItemsSource = templates;
				}, this);
			}, "");
		}

		/// <summary>
		/// Applies the clicked template as the grid's custom filter under the key "AdvSarchKey" and
		/// reloads. A template whose conditions build no clause leaves the grid unchanged.
		/// </summary>
		private void ComboBox_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
		{
			MAdvSearchTemplateItem template = null;
			Border myBorder = sender as Border;
			if (myBorder != null)
			{
				template = myBorder.Tag as MAdvSearchTemplateItem;
			}
			if (template == null)
			{
				return;
			}

			//获取筛选规则对应的关键词搜索规则
			var where = GetAdvSearchWhere(template.Conditions);
			if (where.WhereCount <= 0)
			{
				return;
			}

			JwDataGrid_Content.SetFilterCustomWhere("AdvSarchKey", template.TemplateName, where);
			RefreshData();//重新远程加在数据
		}

		/// <summary>
		/// 获取筛选规则对应的关键词搜索规则
		/// </summary>
		public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
		{
			// Combines a template's conditions into one where clause; a null or empty list gives
			// an empty where.
			WhereBuilder where = new WhereBuilder();
			if (conditions == null || conditions.Count <= 0)
			{
				return where;
			}

			foreach (var con in conditions)
			{
				// Date conditions using IsEmpty or IsNotEmpty are rewritten in place to Equals or
				// NotEquals against "", so the template's condition objects keep the rewritten
				// sign afterwards.
				if (con.Column.Type == DataType.Date)
				{
					if (con.Filter.FilterSign == EFilterSign.IsEmpty || con.Filter.FilterSign == EFilterSign.IsNotEmpty)
					{
						if (con.Filter.FilterSign == EFilterSign.IsEmpty)
						{
							con.Filter.FilterSign = EFilterSign.Equals;
							con.Filter.TextList = new List<string> { "" };
							con.Filter.ValueList = new List<object> { "" };
						}

						if (con.Filter.FilterSign == EFilterSign.IsNotEmpty)
						{
							con.Filter.FilterSign = EFilterSign.NotEquals;
							con.Filter.TextList = new List<string> { "" };
							con.Filter.ValueList = new List<object> { "" };
						}
					}
				}
				// Only conditions whose filter builds at least one clause are ANDed in. Example:
				// of two conditions, if one builds nothing, the result is the other alone.
				var valueWhere = AdvSearchManager.FilterValue(con.Column, con.Filter);
				if (valueWhere.WhereCount > 0)
				{
					where.And(valueWhere);
				}
			}
			return where;
		}

		private void ComboBox_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
		{
			try
			{
				// The template to edit comes from the button's Tag; the dialog is opened with it
				// and reports back through AdvSearchClick.
				System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
				MAdvSearchTemplateItem template;
				if (button != null)
				{
					template = button.Tag as MAdvSearchTemplateItem;
					if (template == null)
					{
						return;
					}
				}
				else
				{
					return;
				}

				ModuleAdvSearch page = new ModuleAdvSearch();
				page.IniAdvSearch(ModuleName, CrownStyleEditorColumn, new Action<MAdvSearchTemplateItem>(AdvSearchClick), template);
				ShellWindow.PopupShowDialog("筛选条件", page, Window.GetWindow(this));
			}
			catch (Exception error)
			{
				Prilarix.Common.Logger.Log.Error(ModuleName + "-Button_SearchTemplateEdit_Click.", error);
			}
		}

		private void ComboBox_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
		{
			try
			{
				System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
				MAdvSearchTemplateItem template;
				if (button != null)
				{
					template = button.Tag as MAdvSearchTemplateItem;
					if (template == null)
					{
						return;
					}
				}
				else
				{
					return;
				}
				// After confirmation the stored templates are reloaded and matched by UUID, not
				// taken from the combo items. If no match is found, the unchanged list is saved.
				// The combo box is then reloaded.
				if (JwMessageBox.Show("确定要删除 " + template.TemplateName + " 模板？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(ModuleName, User.UserId, Prilarix.Data.V3.Sem.DataBase);
					MAdvSearchTemplateItem templateItem = null;
					foreach (MAdvSearchTemplateItem item in templates)
					{
						if (template.UUID == item.UUID)
						{
							templateItem = item;
							break;
						}
					}

					if (templateItem != null)
					{
						templates.Remove(templateItem);
					}

					AdvSearchManager.SaveTemplates(ModuleName, User.UserId, templates);
					RefreshAdvSearchGridTemplate();
				}
			}
			catch (Exception error)
			{
				Prilarix.Common.Logger.Log.Error(ModuleName + "-Button_SearchTemplateDelete_Click.", error);
			}
		}

		private void ComboBox_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
		{
			try
			{
				// Opens the same dialog with no template, for creating a new one.
				ModuleAdvSearch page = new ModuleAdvSearch();
				page.IniAdvSearch(ModuleName, CrownStyleEditorColumn, new Action<MAdvSearchTemplateItem>(AdvSearchClick), null);
				ShellWindow.PopupShowDialog("筛选条件", page, Window.GetWindow(this));
			}
			catch (Exception error)
			{
				Prilarix.Common.Logger.Log.Error(ModuleName + "-Button_SearchTemplateAdd_Click.", error);
			}
		}

		/// <summary>
		/// Callback from the advanced-search dialog. It reloads the template list every time; a
		/// null template ends there. Otherwise the template is applied even when its where is
		/// empty, unlike the item-click path.
		/// </summary>
		private void AdvSearchClick(MAdvSearchTemplateItem template)
		{
			RefreshAdvSearchGridTemplate();

			if (template == null)
			{
				return;
			}

			//获取筛选规则对应的关键词搜索规则
			var where = GetAdvSearchWhere(template.Conditions);
			JwDataGrid_Content.SetFilterCustomWhere("AdvSarchKey", template.TemplateName, where);
			RefreshData();//重新远程加在数据
		}
		#endregion
	}
}
