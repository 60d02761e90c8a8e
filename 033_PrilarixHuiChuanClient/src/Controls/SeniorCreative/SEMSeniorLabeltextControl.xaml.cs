using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;
using HuiChuanDb = Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
	public class SEMSeniorLabeltextControl : MainControlContent, IComponentConnector
	{
		private static readonly List<ColumnConfigEnum> ColumnConfigs;

		private static List<MSearchColumnType> searchColumns;

		private SearchCache searchCache;

		private readonly string advSearchKey;

		private Dictionary<string, SqlColumn> editColumns;

		private RoutedCommand addCommand;

		private RoutedCommand addBatchCommand;

		private RoutedCommand deleteReAddCommand;

		private RoutedCommand copyCommand;

		private RoutedCommand cutCommand;

		private RoutedCommand deleteCommand;

		private RoutedCommand pasteCommand;

		private RoutedCommand restoreCommand;

		private RoutedCommand selectAllCommand;

		private WordEditModel wordEditModel;

		private URLEditModel urlEditModel;

		internal ExGridData JwDataGrid_SEMLabeltext;

		internal ExAdvSearch JwComboBoxSearch_AdvSearch;

		internal JwButtonImage JwButtonBoxItem_Upload;

		internal JwButtonImage Button_Export;

		internal JwButtonImage Button_Add;

		internal JwButtonImage Button_AddBatch;

		internal JwButtonBox ComboBox_Delete;

		internal JwButtonBoxItem JwButtonBoxItem_Dele;

		internal JwButtonBoxItem JwButtonBoxItem_DeleAddBack;

		internal JwButtonImage Button_Restore;

		internal JwButtonImage Button_Copy;

		internal JwButtonImage Button_Paste;

		internal JwButtonImage Button_Cut;

		internal JwButtonBox Edvance_Edit;

		internal JwButtonBoxItem JwButtonBoxItem_WordEdit;

		internal JwButtonBoxItem JwButtonBoxItem_UrlEdit;

		internal JwButtonImage Button_SetTrackUrl;

		internal JwButtonBoxItem JwButtonBoxItem_MyUrlProperty;

		internal JwButtonBoxItem JwButtonBoxItem_UrlPropertyDele;

		internal CommandBinding commandBinding_SelectAll;

		internal CommandBinding Hotkey_Add;

		internal CommandBinding Hotkey_Delete;

		internal CommandBinding Hotkey_Restore;

		internal CommandBinding Hotkey_Paste;

		internal CommandBinding Hotkey_Copy;

		internal CommandBinding Hotkey_Cut;

		internal CommandBinding Hotkey_AddBatch;

		internal CommandBinding Hotkey_DeleteReAdd;

		internal KeyBinding keyBinding_SelectAll;

		internal KeyBinding KeyBinding_Add;

		internal KeyBinding KeyBinding_Delete;

		internal KeyBinding KeyBinding_Restore;

		internal KeyBinding KeyBinding_Paste;

		internal KeyBinding KeyBinding_Copy;

		internal KeyBinding KeyBinding_Cut;

		internal KeyBinding KeyBinding_AddBatch;

		internal KeyBinding KeyBinding_DeleteReAdd;

		internal AutoEdit AutoEdit;

		private bool _contentLoaded;

		public void InitGridColoumn()
		{
			try
			{
				int frozenColumnCount;
				List<ExGridDataColumn> list = BuildColumns(out frozenColumnCount);
				ExGridDataSort sort = new ExGridDataSort(HuiChuanDb.SEMSenitorLabeltextEditor.EditorTag, ListSortDirection.Descending);
				JwDataGrid_SEMLabeltext.InitDataGrid<ExGridDataColumn>(searchCache, list, sort, frozenColumnCount, 120, 50, 2000);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(19634), ex);
			}
		}

		private List<ExGridDataColumn> BuildColumns(out int frozenColumnCount)
		{
			int num;
			List<ExColumnConfigModel> configModelList = ColumnConfigHelper.GetColumnConfig(ColumnConfigs, out num);
			List<ExGridDataColumn> list = new List<ExGridDataColumn>();
			searchColumns = new List<MSearchColumnType>();
			ExGridDataColumn exColumn;
			MSearchColumnType mSearchColumn;
			CreateColumn((SqlColumn)HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus, out exColumn, out mSearchColumn);
			if (exColumn != null)
			{
				list.Insert(0, exColumn);
			}
			CreateColumn((SqlColumn)HuiChuanDb.SEMSenitorLabeltextEditor.EditorTag, out exColumn, out mSearchColumn);
			if (exColumn != null)
			{
				list.Insert(1, exColumn);
			}
			frozenColumnCount = 3;
			foreach (ExColumnConfigModel item in configModelList)
			{
				SqlColumn value;
				if (BSEMSenitorLabeltext.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out value))
				{
					CreateColumn(value, out exColumn, out mSearchColumn);
					if (exColumn != null)
					{
						exColumn.Width = item.Width;
						list.Add(exColumn);
					}
					if (mSearchColumn != null)
					{
						searchColumns.Add(mSearchColumn);
					}
					if (item.IsFixed)
					{
						frozenColumnCount++;
					}
				}
			}
			return list;
		}

		private static bool NameIn(string name, params int[] keys)
		{
			foreach (int key in keys)
			{
				if (name == StringTable.Get(key))
				{
					return true;
				}
			}
			return false;
		}

		private void CreateColumn(SqlColumn config, out ExGridDataColumn column, out MSearchColumnType searchColumn)
		{
			try
			{
				column = null;
				searchColumn = null;
				string cn = config.Name.ToLower();
				if (cn == StringTable.Get(23938))
				{
					DataTemplate tempalte = null;
					InvokeHelper.Invoke(new Action(() =>
					{
						tempalte = (Resources[StringTable.Get(462602)] as DataGridTemplateColumn).CellTemplate;
					}), null, true, DispatcherPriority.Normal);
					ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Checkbox, CommonFilterHelper.ErrorFilter, ErrorFilterWhere);
					column = new ExGridDataColumn(config.Name, config, tempalte, false, true, filter, null, 30.0);
				}
				else if (cn == StringTable.Get(11596))
				{
					DataTemplate tempalte = null;
					InvokeHelper.Invoke(new Action(() =>
					{
						tempalte = (Resources[StringTable.Get(107674)] as DataGridTemplateColumn).CellTemplate;
					}), null, true, DispatcherPriority.Normal);
					ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Checkbox, CommonFilterHelper.TagFilter, null);
					column = new ExGridDataColumn(config.Name, config, tempalte, false, true, filter, null, 30.0);
				}
				else if (NameIn(cn, 19680, 19702, 24152, 24168, 24078, 24096, 19728, 109754, 109736, 102198, 140564, 139560, 139074, 140580, 139618, 139156, 140596, 148098, 140918))
				{
					column = new ExGridDataColumn(config, false, true, new ExGridDataFilterText());
					searchColumn = new MSearchColumnType(config, FilterEnum.Text, null, "", "", true);
				}
				else if (cn == StringTable.Get(58866))
				{
					column = new ExGridDataColumn(config, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Link);
					searchColumn = new MSearchColumnType(config, FilterEnum.Text, null, "", "", true);
				}
				else if (cn == StringTable.Get(24188))
				{
					column = new ExGridDataColumn(config, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
					searchColumn = new MSearchColumnType(config, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
				}
				else if (cn == StringTable.Get(43052))
				{
					List<MEnumFilterItem> list = new List<MEnumFilterItem>();
					list.Add(new MEnumFilterItem
					{
						Text = StringTable.Get(41224),
						Value = 1L
					});
					list.Add(new MEnumFilterItem
					{
						Text = StringTable.Get(41232),
						Value = 2L
					});
					column = new ExGridDataColumn(config, false, true, new ExGridDataFilter(JwDataGridFilterType.Checkbox, list, null));
					searchColumn = new MSearchColumnType(config, FilterEnum.Enum, list, "", "", true);
				}
				else if (cn == StringTable.Get(11606))
				{
					column = new ExGridDataColumn(config, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
					searchColumn = new MSearchColumnType(config, FilterEnum.Enum, EnumFilterManager.IdeaStatus(), "", "", true);
				}
				else if (cn == StringTable.Get(140548))
				{
					DataTemplate dataTemplate = null;
					InvokeHelper.Invoke(new Action(() =>
					{
						dataTemplate = (Resources[StringTable.Get(464988)] as DataGridTemplateColumn).CellTemplate;
					}), this, true, DispatcherPriority.Normal);
					column = new ExGridDataColumn(config, dataTemplate, false, true, null);
					searchColumn = null;
				}
				else if (cn == StringTable.Get(17904))
				{
					column = new ExGridDataColumn(config, true, true, new ExGridDataFilterText());
					searchColumn = new MSearchColumnType(config, FilterEnum.Text, null, "", "", true);
				}
				else
				{
					string title = config.Title;
					if (config.Name.EndsWith(StringTable.Get(19808)))
					{
						title += StringTable.Get(19820);
					}
					else if (config.Name.EndsWith(StringTable.Get(19828)))
					{
						title += StringTable.Get(19840);
					}
					else if (config.Name.EndsWith(StringTable.Get(19850)))
					{
						title += StringTable.Get(19862);
					}
					column = new ExGridDataColumn(config, title, false, true, new ExGridDataFilterDigit());
					searchColumn = new MSearchColumnType(config, FilterEnum.Numeric, null, title, "", true);
				}
			}
			catch (Exception ex)
			{
				column = null;
				searchColumn = null;
				LogHelper.Log.Error(StringTable.Get(19872), ex);
			}
		}

		private WhereBuilder ErrorFilterWhere(SqlColumn column, MSearchFilter curSearchFilter)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			WhereBuilder whereBuilder2 = new WhereBuilder();
			try
			{
				MSearchFilterItem filterItem = curSearchFilter.FilterItem;
				int? num = 0;
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
				{
					WhereBuilder whereBuilder3 = HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus != "" & HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus != StringTable.Get(8914) & HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus != new Value(null);
					whereBuilder2 = HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus == "" | HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus == StringTable.Get(8914) | HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus == new Value(null);
					whereBuilder = whereBuilder3 | whereBuilder2;
					num = null;
				}
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
				{
					num = MyConvert.ToInt(filterItem.ValueList[0], 0);
				}
				if (num == 0)
				{
					whereBuilder = HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus != "" & HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus != StringTable.Get(8914) & HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus != new Value(null);
				}
				if (num == 1)
				{
					whereBuilder = HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus == "" | HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus == StringTable.Get(8914) | HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus == new Value(null);
				}
				return whereBuilder;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(24202), ex);
				return whereBuilder;
			}
		}

		public SEMSeniorLabeltextControl()
		{
			advSearchKey = StringTable.Get(150036);
			addCommand = new RoutedCommand();
			addBatchCommand = new RoutedCommand();
			deleteReAddCommand = new RoutedCommand();
			copyCommand = new RoutedCommand();
			cutCommand = new RoutedCommand();
			deleteCommand = new RoutedCommand();
			pasteCommand = new RoutedCommand();
			restoreCommand = new RoutedCommand();
			selectAllCommand = new RoutedCommand();
			SelectTreeItems = new List<MLeftTreeFilter>();
			InitializeComponent();
			searchCache = new SearchCache(BuildCommand(), new Column[] { HuiChuanDb.SEMSenitorLabeltextEditor.IdeaId, HuiChuanDb.Account.AccountId });
			InitEvents();
		}

		private void InitEvents()
		{
			Button_Add.Click += Button_Add_Click;
			Button_Export.Click += Button_Export_Click;
			JwButtonBoxItem_Dele.Click += Button_Delete_Click;
			JwButtonBoxItem_DeleAddBack.Click += Button_DeleteReAdd_Click;
			Button_Restore.Click += Button_Restore_Click;
			Button_Copy.Click += Button_Copy_Click;
			Button_Paste.Click += Button_Paste_Click;
			Button_Cut.Click += Button_Cut_Click;
			JwButtonBoxItem_WordEdit.Click += Button_WordEdit_Click;
			JwButtonBoxItem_UrlEdit.Click += Button_UrlEdit_Click;
			Button_AddBatch.Click += Button_AddBatch_Click;
			JwButtonBoxItem_MyUrlProperty.Click += Button_AddUrlParam_Click;
			JwButtonBoxItem_UrlPropertyDele.Click += Button_DeleteUrlParam_Click;
			JwButtonBoxItem_Upload.Click += Button_Upload_Click;
			JwDataGrid_SEMLabeltext.GetSearchIndex = LoadSearchIndex;
			JwDataGrid_SEMLabeltext.LoadData = LoadGridData;
			JwDataGrid_SEMLabeltext.SearchWatermark = StringTable.Get(24260);
			JwDataGrid_SEMLabeltext.SearchUnique = StringTable.Get(150064) + 307;
			JwDataGrid_SEMLabeltext.SelectedKeysChanged += OnSelectedKeysChanged;
			JwDataGrid_SEMLabeltext.ColumnHeaderChanged += OnColumnHeaderChanged;
			JwDataGrid_SEMLabeltext.TrackingFilterEvent += OnTrackingFilter;
			JwDataGrid_SEMLabeltext.TrackingSortChangedEvent += OnTrackingSortChanged;
			JwDataGrid_SEMLabeltext.TrackingTextSearchEvent += OnTrackingTextSearch;
			JwComboBoxSearch_AdvSearch.SelectedValuePath = StringTable.Get(20006);
			JwComboBoxSearch_AdvSearch.DisplayMemberPath = StringTable.Get(20018);
			JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
			JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
			JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
			JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
			LoadSearchTemplates();
			AutoEdit.SetControl(ELocalMateriayType.SEMSeniorLabel_Text);
			AutoEdit.ChangedEvent += AutoEdit_Changed;
			AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
			AutoEdit.SetEditValue += AutoEdit_SetEditValue;
			AutoEdit.GetSize += GetSize;
			AutoEdit.LoadData(null);
			HotkeyModel hotkey = HotkeyManager.GetHotkey(StringTable.Get(7548));
			if (hotkey != null)
			{
				commandBinding_SelectAll.Command = selectAllCommand;
				commandBinding_SelectAll.Executed += Hotkey_SelectAll_Executed;
				keyBinding_SelectAll.Key = hotkey.Key;
				keyBinding_SelectAll.Modifiers = hotkey.Modifier;
				keyBinding_SelectAll.Command = commandBinding_SelectAll.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7570));
			if (hotkey != null)
			{
				Hotkey_Add.Command = addCommand;
				Hotkey_Add.Executed += Hotkey_Add_Executed;
				KeyBinding_Add.Key = hotkey.Key;
				KeyBinding_Add.Modifiers = hotkey.Modifier;
				KeyBinding_Add.Command = Hotkey_Add.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7650));
			if (hotkey != null)
			{
				Hotkey_AddBatch.Command = addBatchCommand;
				Hotkey_AddBatch.Executed += Hotkey_AddBatch_Executed;
				KeyBinding_AddBatch.Key = hotkey.Key;
				KeyBinding_AddBatch.Modifiers = hotkey.Modifier;
				KeyBinding_AddBatch.Command = Hotkey_AddBatch.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7670));
			if (hotkey != null)
			{
				Hotkey_DeleteReAdd.Command = deleteReAddCommand;
				Hotkey_DeleteReAdd.Executed += Hotkey_DeleteReAdd_Executed;
				KeyBinding_DeleteReAdd.Key = hotkey.Key;
				KeyBinding_DeleteReAdd.Modifiers = hotkey.Modifier;
				KeyBinding_DeleteReAdd.Command = Hotkey_DeleteReAdd.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7580));
			if (hotkey != null)
			{
				Hotkey_Delete.Command = deleteCommand;
				Hotkey_Delete.Executed += Hotkey_Delete_Executed;
				KeyBinding_Delete.Key = hotkey.Key;
				KeyBinding_Delete.Modifiers = hotkey.Modifier;
				KeyBinding_Delete.Command = Hotkey_Delete.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7596));
			if (hotkey != null)
			{
				Hotkey_Restore.Command = restoreCommand;
				Hotkey_Restore.Executed += Hotkey_Restore_Executed;
				KeyBinding_Restore.Key = hotkey.Key;
				KeyBinding_Restore.Modifiers = hotkey.Modifier;
				KeyBinding_Restore.Command = Hotkey_Restore.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7614));
			if (hotkey != null)
			{
				Hotkey_Copy.Command = copyCommand;
				Hotkey_Copy.Executed += Hotkey_Copy_Executed;
				KeyBinding_Copy.Key = hotkey.Key;
				KeyBinding_Copy.Modifiers = hotkey.Modifier;
				KeyBinding_Copy.Command = Hotkey_Copy.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7626));
			if (hotkey != null)
			{
				Hotkey_Paste.Command = pasteCommand;
				Hotkey_Paste.Executed += Hotkey_Paste_Executed;
				KeyBinding_Paste.Key = hotkey.Key;
				KeyBinding_Paste.Modifiers = hotkey.Modifier;
				KeyBinding_Paste.Command = Hotkey_Paste.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7640));
			if (hotkey != null)
			{
				Hotkey_Cut.Command = cutCommand;
				Hotkey_Cut.Executed += Hotkey_Cut_Executed;
				KeyBinding_Cut.Key = hotkey.Key;
				KeyBinding_Cut.Modifiers = hotkey.Modifier;
				KeyBinding_Cut.Command = Hotkey_Cut.Command;
			}
		}

		private void OnColumnHeaderChanged()
		{
			try
			{
				ClientHelper.SaveColumnConfig(ColumnConfigEnum.SEM_Senior_LabeltextList, JwDataGrid_SEMLabeltext.Columns);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(20046), ex);
			}
		}

		private void Hotkey_Add_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Add_Click(null, null);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		private void Hotkey_AddBatch_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_AddBatch_Click(null, null);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		private void Hotkey_DeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_DeleteReAdd_Click(null, null);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		private void Hotkey_Copy_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Copy_Click(null, null);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		private void Hotkey_Cut_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Cut_Click(null, null);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		private void Hotkey_Delete_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Delete_Click(null, null);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		private void Hotkey_Paste_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Paste_Click(null, null);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		private void Hotkey_Restore_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Restore_Click(null, null);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		private void Hotkey_SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				((MultiSelector)JwDataGrid_SEMLabeltext).SelectAll();
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		private Command BuildCommand()
		{
			Command command = HuiChuanDb.SEMSenitorLabeltextEditor.Select(BSEMSenitorLabeltext.DisplayColumn.Values.ToArray());
			command.InnerJoin(HuiChuanDb.IdeaList, new ColumnPair[] { new ColumnPair(HuiChuanDb.SEMSenitorLabeltextEditor.IdeaId, HuiChuanDb.IdeaList.IdeaId) });
			command.InnerJoin(HuiChuanDb.PlanList, new ColumnPair[] { new ColumnPair(HuiChuanDb.IdeaList.PlanId, HuiChuanDb.PlanList.PlanId) });
			command.InnerJoin(HuiChuanDb.PlanEditor, new ColumnPair[] { new ColumnPair(HuiChuanDb.PlanList.PlanId, HuiChuanDb.PlanEditor.PlanId) });
			command.InnerJoin(HuiChuanDb.GroupList, new ColumnPair[] { new ColumnPair(HuiChuanDb.PlanList.GroupId, HuiChuanDb.GroupList.GroupId) });
			command.InnerJoin(HuiChuanDb.GroupEditor, new ColumnPair[] { new ColumnPair(HuiChuanDb.GroupList.GroupId, HuiChuanDb.GroupEditor.GroupId) });
			command.InnerJoin(HuiChuanDb.Account, new ColumnPair[] { new ColumnPair(HuiChuanDb.GroupList.AccountId, HuiChuanDb.Account.AccountId) });
			command.LeftJoin(HuiChuanDb.IdeaList, HuiChuanDb.IdeaReportStatis, new ColumnPair[] { new ColumnPair(HuiChuanDb.IdeaList.IdeaId, HuiChuanDb.IdeaReportStatis.IdeaId) });
			return command;
		}

		private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!ClientHelper.CanEdit())
				{
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1004000L, StringTable.Get(109908), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text) ?? "");
				ModuleBatchAddAction moduleBatchAddAction = new ModuleBatchAddAction();
				moduleBatchAddAction.SetType(ELocalMateriayType.SEMSeniorLabel_Text, EExBatchTreeType.Idea, EPlanBatchAddType.Batch, true);
				ShellWindow.PopupShowDialog(StringTable.Get(150108), moduleBatchAddAction, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(66942), ex);
			}
		}

		private void Button_Upload_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (JwDataGrid_SEMLabeltext.SelectedCount == 0)
				{
					MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1001000L, StringTable.Get(24492), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
				UploadWindow uploadWindow = new UploadWindow(GetSelectedIds, ELocalMateriayType.SEMSeniorLabel_Text, false);
				ShellWindow.PopupShowDialog(StringTable.Get(22976), uploadWindow, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(24506), ex);
			}
		}

		private void Button_Add_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1003000L, StringTable.Get(24906), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
				AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.SEMSeniorLabel_Text, AddNew);
				autoAdd.GetSize += GetSize;
				if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text) + StringTable.Get(21854), autoAdd, Window.GetWindow(this)))
				{
					FreshControl();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(24932), ex);
			}
		}

		private List<Size> GetSize(double width, double height)
		{
			try
			{
				return new List<Size>
				{
					new Size
					{
						Width = width,
						Height = height
					}
				};
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(71220), ex);
				return null;
			}
		}

		private bool AddNew(long accountId, Dictionary<long, List<long>> ids, Dictionary<string, object> values, Progress progress)
		{
			Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
			List<Column> list = HuiChuanDb.SEMSenitorLabeltextEditor.GetColumns().ToList();
			foreach (string item in values.Keys)
			{
				Column column = list.Find((Column ele) => ele.Name.Equals(item));
				if (column is null)
				{
					LogHelper.Log.Error(StringTable.Get(138460) + item + StringTable.Get(138478));
				}
				else
				{
					dictionary[(SqlColumn)column] = values[item];
				}
			}
			return BSEMSenitorLabeltext.AddNew(accountId, ids, dictionary, progress);
		}

		public void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ExportHelper.Export(JwDataGrid_SEMLabeltext, StringTable.Get(150128), GetExportValue);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(24878), ex);
			}
		}

		private object GetExportValue(DataReaderItem item, SqlColumn column)
		{
			try
			{
				string value = (string)item[column];
				if (string.IsNullOrEmpty(value))
				{
					return StringTable.Get(19576);
				}
				string name = column.Name?.ToLower();
				if (string.IsNullOrEmpty(name))
				{
					name = column.AsName.ToLower();
				}
				if (name == StringTable.Get(11596))
				{
					int tag = MyConvert.ToInt(value, 0);
					if (tag == 0)
					{
						return null;
					}
					return CommonEnumExtensions.ToDesc((ETagType)tag);
				}
				if (name == StringTable.Get(11606))
				{
					return CommonEnumExtensions.ToDesc((EIdeaStatus)MyConvert.ToInt(value, 0));
				}
				if (name == StringTable.Get(24188))
				{
					return CommonTypeManager.GetPauseDesc(value);
				}
				if (name == StringTable.Get(43052))
				{
					return CommonEnumExtensions.ToDesc((EShowMode)MyConvert.ToInt(value, 0));
				}
				if (NameIn(name, 58866, 17904, 109754))
				{
					return ExportHelper.GetNumContent(value);
				}
				if (NameIn(name, 24168, 24096, 19702, 109736, 102198))
				{
					return value;
				}
				if (column.Column.Type == DataType.Int && MyConvert.ToInt(value, 0) == 0)
				{
					return StringTable.Get(19576);
				}
				if (column.Column.Type == DataType.Double)
				{
					double number = MyConvert.ToDouble(value, 0.0);
					if (number == 0.0)
					{
						return StringTable.Get(19576);
					}
					if (column.Title.IndexOf(StringTable.Get(110212)) >= 0 || column.Title.IndexOf(StringTable.Get(44312)) >= 0)
					{
						return DisplayHelper.DoublePercent(number);
					}
					return DisplayHelper.Double(number);
				}
				return value;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(110220), ex);
				return 0;
			}
		}

		private void Button_Delete_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = JwDataGrid_SEMLabeltext.SelectedCount;
				if (selectedCount == 0)
				{
					MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1005000L, StringTable.Get(24716), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
				CommandManager.DeleteManager.Delete(GetSelectedIds, selectedCount, ELocalMateriayType.SEMSeniorLabel_Text, BSEMSenitorLabeltext.DeleteSEMSenitorLabeltext);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(24730), ex);
			}
		}

		private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = JwDataGrid_SEMLabeltext.SelectedCount;
				if (selectedCount == 0)
				{
					MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1005001L, StringTable.Get(24354), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
				CommandManager.DeleteManager.DeleReAdd(GetSelectedIds, selectedCount, ELocalMateriayType.SEMSeniorLabel_Text, BSEMSenitorLabeltext.DeleteReAddSEMSenitorLabeltext);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(24372), ex);
			}
		}

		private void Button_Restore_Click(object sender, RoutedEventArgs e)
		{
			int selectedCount = JwDataGrid_SEMLabeltext.SelectedCount;
			if (selectedCount == 0)
			{
				MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1009000L, StringTable.Get(24702), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
			CommandManager.RestoreManager.Restore(GetSelectedIds, selectedCount, ELocalMateriayType.SEMSeniorLabel_Text, BSEMSenitorLabeltext.ResotreSEMSenitorLabeltext, RefreshData);
		}

		private void Button_Copy_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = JwDataGrid_SEMLabeltext.SelectedCount;
				if (selectedCount == 0)
				{
					MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1006000L, StringTable.Get(24650), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
				CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, BSEMSenitorLabeltext.mCopyColumn, ELocalMateriayType.SEMSeniorLabel_Text, CopyCutPasteType.Copy, BSEMSenitorLabeltext.Copy);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(24664), ex);
			}
		}

		private void Button_Paste_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMSeniorLabel_Text)
				{
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1008000L, StringTable.Get(24566), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
				ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
				moduleBatchCopy.setmdeliveryMode(1);
				moduleBatchCopy.SetType(ELocalMateriayType.SEMSeniorLabel_Text, ELocalMateriayType.Idea);
				moduleBatchCopy.ClickSubmit += BatchCopy_ClickSubmit;
				if (ShellWindow.PopupShowDialog(StringTable.Get(150144), moduleBatchCopy, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1008001L, StringTable.Get(67072), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
					RefreshData();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(24592), ex);
			}
		}

		private IResult BatchCopy_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
		{
			ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)popup;
			Dictionary<long, Dictionary<long, List<long>>> data = moduleBatchCopy.Result.Data;
			CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
			Dictionary<long, List<long>> source = Convert(model.Indexs);
			CommandManager.PasteManager.PasteIdea(StringTable.Get(150144), source, data, model, BSEMSenitorLabeltext.Paste);
			return moduleBatchCopy.Result;
		}

		private void Button_Cut_Click(object sender, RoutedEventArgs e)
		{
			int selectedCount = JwDataGrid_SEMLabeltext.SelectedCount;
			if (selectedCount == 0)
			{
				MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1007000L, StringTable.Get(24442), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
			CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, BSEMSenitorLabeltext.mCopyColumn, ELocalMateriayType.SEMSeniorLabel_Text, CopyCutPasteType.Cut, BSEMSenitorLabeltext.Copy);
		}

		private void Button_WordEdit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = GetSelectedCount();
				if (selectedCount == 0)
				{
					MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> actions = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
				{
					{ EWordEditType.Common, BSEMSenitorLabeltext.WordEditCommon },
					{ EWordEditType.Replace, BSEMSenitorLabeltext.WordEditReplace },
					{ EWordEditType.Insert, BSEMSenitorLabeltext.WordEditInsert },
					{ EWordEditType.Delete, BSEMSenitorLabeltext.WordEditDelete }
				};
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1010000L, StringTable.Get(66198), StringTable.Get(137932) + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
				ModuleWordEdit moduleWordEdit = new ModuleWordEdit(ELocalMateriayType.SEMSeniorLabel_Text, selectedCount, GetSelectedIds, actions, RefreshAfterEdit, wordEditModel);
				ShellWindow.PopupShowDialog(StringTable.Get(150160), moduleWordEdit, Window.GetWindow(this));
				if (moduleWordEdit.Result.Data != null)
				{
					wordEditModel = moduleWordEdit.Result.Data;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(66654), ex);
			}
		}

		private void Button_UrlEdit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = GetSelectedCount();
				if (selectedCount == 0)
				{
					MessageHelper.Show(StringTable.Get(66596), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1010000L, StringTable.Get(66198), StringTable.Get(137720) + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text));
				ModuleURLEdit moduleURLEdit = new ModuleURLEdit(ELocalMateriayType.SEMSeniorLabel_Text, selectedCount, GetSelectedIds, BSEMSenitorLabeltext.UrlEdit, RefreshAfterEdit, urlEditModel);
				ShellWindow.PopupShowDialog(StringTable.Get(150180), moduleURLEdit, Window.GetWindow(this));
				if (moduleURLEdit.Result.Data != null)
				{
					urlEditModel = moduleURLEdit.Result.Data;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(110030), ex);
			}
		}

		private void Button_AddUrlParam_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!ClientHelper.CanEdit())
				{
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1012000L, StringTable.Get(66514), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text) ?? "");
				string title = StringTable.Get(66536);
				ModuleUrlParam moduleUrlParam = new ModuleUrlParam();
				if (ShellWindow.PopupShowDialog(title, moduleUrlParam, Window.GetWindow(this)))
				{
					CommandManager.EditManager.AddPara(GetSelectedCount(), GetSelectedIds, RefreshAfterEdit, moduleUrlParam.Result.Data, BSEMSenitorLabeltext.AddPara);
					TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1012002L, StringTable.Get(66350), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text) ?? "");
					FreshControl();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(66552), ex);
			}
		}

		private void Button_DeleteUrlParam_Click(object sender, RoutedEventArgs e)
		{
			TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1012001L, StringTable.Get(66328), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text) ?? "");
			CommandManager.EditManager.DeletePara(GetSelectedCount(), GetSelectedIds, RefreshAfterEdit, BSEMSenitorLabeltext.DeletePara);
			TrackingManager.ClickAsync(ETrackCode.HuiChuanEditor, 1012002L, StringTable.Get(66350), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorLabel_Text) ?? "");
		}

		public override void RefreshData()
		{
			JwDataGrid_SEMLabeltext.ToRefreshData();
		}

		private void RefreshAfterEdit()
		{
			FreshControl();
			AutoEdit.LoadData(JwDataGrid_SEMLabeltext.GetSelectedKeysList());
		}

		private SearchIndex[] GetSearchIndexes(ExGridDataCondition condition)
		{
			try
			{
				List<SearchIndex> list = new List<SearchIndex>();
				foreach (MLeftTreeFilter treeFilter in SelectTreeItems)
				{
					SearchIndex searchIndex = new SearchIndex();
					searchIndex.Index = DBKeyHelper.GetDBIndex(treeFilter.accId);
					if (treeFilter.Ids != null && treeFilter.Ids.Count > 0)
					{
						searchIndex.Where = (WhereBuilder)(HuiChuanDb.IdeaList.PlanId == treeFilter.Ids.ToArray());
					}
					if (treeFilter.FirstLevelIds != null && treeFilter.FirstLevelIds.Count > 0)
					{
						if (searchIndex.Where == null)
						{
							searchIndex.Where = (WhereBuilder)(HuiChuanDb.IdeaList.GroupId == treeFilter.FirstLevelIds.ToArray());
						}
						else
						{
							searchIndex.Where.Or(HuiChuanDb.IdeaList.GroupId == treeFilter.FirstLevelIds.ToArray());
						}
					}
					if (condition != null && condition.Where != null)
					{
						if (searchIndex.Where == null)
						{
							searchIndex.Where = condition.Where.Copy();
						}
						else
						{
							searchIndex.Where.And(condition.Where);
						}
					}
					list.Add(searchIndex);
					DBKeyHelper.ReportStatis(HuiChuanDb.IdeaReportStatis, searchIndex.Index);
				}
				searchCache.Sort = condition.Sort;
				return list.ToArray();
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(20370), ex);
				return null;
			}
		}

		private void OnSelectedKeysChanged(List<string> keys)
		{
			AutoEdit.LoadData(keys);
		}

		private List<SelectedIndex<long>> GetSelectedIndexes()
		{
			List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
			try
			{
				foreach (KeyValuePair<int, Dictionary<long, List<long>>> item in GroupKeys(JwDataGrid_SEMLabeltext.GetSelectedKeys()))
				{
					foreach (KeyValuePair<long, List<long>> item2 in item.Value)
					{
						list.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(20434), ex);
			}
			return list;
		}

		private Dictionary<int, Dictionary<long, List<long>>> GroupKeys(List<SearchKey> keys)
		{
			Dictionary<int, Dictionary<long, List<long>>> dictionary = new Dictionary<int, Dictionary<long, List<long>>>();
			SearchKey[] array = keys.ToArray();
			if (array == null || array.Length == 0)
			{
				return dictionary;
			}
			foreach (SearchKey searchKey in array)
			{
				int plat = searchKey.DBIndex.Plat;
				long iD = searchKey.DBIndex.ID;
				long key = MyConvert.ToLong((string)searchKey.Key[0], 0L);
				if (!dictionary.ContainsKey(plat))
				{
					dictionary[plat] = new Dictionary<long, List<long>>();
				}
				if (!dictionary[plat].ContainsKey(iD))
				{
					dictionary[plat][iD] = new List<long>();
				}
				dictionary[plat][iD].Add(key);
			}
			return dictionary;
		}

		private int GetSelectedCount()
		{
			return JwDataGrid_SEMLabeltext.SelectedCount;
		}

		private List<SearchKey> GetSelectedKeys()
		{
			return JwDataGrid_SEMLabeltext.GetSelectedKeys();
		}

		private Dictionary<long, List<long>> GetSelectedIds()
		{
			List<SearchKey> keys = new List<SearchKey>();
			InvokeHelper.Invoke(new Action(() =>
			{
				keys = JwDataGrid_SEMLabeltext.GetSelectedKeys();
			}), null, true, DispatcherPriority.Normal);
			return Convert(keys);
		}

		private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
		{
			Dictionary<long, List<long>> dictionary = new Dictionary<long, List<long>>();
			for (int i = 0; i < aKeys.Count; i++)
			{
				if (!dictionary.ContainsKey(aKeys[i].DBIndex.ID))
				{
					dictionary[aKeys[i].DBIndex.ID] = new List<long>();
				}
				dictionary[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
			}
			return dictionary;
		}

		internal void ResetColumns()
		{
			try
			{
				int frozenColumnCount;
				List<ExGridDataColumn> list = BuildColumns(out frozenColumnCount);
				JwDataGrid_SEMLabeltext.ResetColumn<ExGridDataColumn>(searchCache, list, frozenColumnCount);
				RefreshData();
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(25180), ex);
			}
		}

		private void FreshControl()
		{
			JwDataGrid_SEMLabeltext.FreshChontrol();
		}

		private void OnTrackingTextSearch(object filter)
		{
			TrackingManager.ClickAsync(ETrackCode.HuiChuanFilter, 2001001L, StringTable.Get(21154), StringTable.Get(16706));
		}

		private void OnTrackingSortChanged(object i)
		{
			string empty = string.Empty;
			if (i is JwDataGridColumnSort jwDataGridColumnSort)
			{
				empty = jwDataGridColumnSort.ColumnSortName;
			}
			TrackingManager.ClickAsync(ETrackCode.HuiChuanFilter, 2003001L, StringTable.Get(21178) + empty + StringTable.Get(21188), StringTable.Get(16706));
		}

		private void OnTrackingFilter(object filter)
		{
			if (filter is ExGridDataColumn exGridDataColumn)
			{
				TrackingManager.ClickAsync(ETrackCode.HuiChuanFilter, 2002001L, StringTable.Get(21202) + exGridDataColumn.ColumnName + StringTable.Get(21188), StringTable.Get(16706));
			}
		}

		private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
		{
			MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
			if (sender is Border border)
			{
				mAdvSearchTemplateItem = border.Tag as MAdvSearchTemplateItem;
			}
			if (mAdvSearchTemplateItem == null)
			{
				return;
			}
			WhereBuilder advSearchWhere = GetAdvSearchWhere(mAdvSearchTemplateItem.Conditions);
			if (advSearchWhere.WhereCount <= 0)
			{
				return;
			}
			JwDataGrid_SEMLabeltext.SetFilterCustomWhere(StringTable.Get(21212), mAdvSearchTemplateItem.TemplateName, advSearchWhere);
		}

		public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			if (conditions == null || conditions.Count <= 0)
			{
				return whereBuilder;
			}
			foreach (MAdvSearchColumnCondition condition in conditions)
			{
				WhereBuilder whereBuilder2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
				if (whereBuilder2.WhereCount > 0)
				{
					whereBuilder.And(whereBuilder2);
				}
			}
			return whereBuilder;
		}

		private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is Button btn) || !(btn.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
				{
					return;
				}
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(advSearchKey, searchColumns, OnAdvSearchSaved, mAdvSearchTemplateItem);
				ShellWindow.PopupShowDialog(StringTable.Get(21224), moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(advSearchKey + StringTable.Get(21236), ex);
			}
		}

		private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is Button btn) || !(btn.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
				{
					return;
				}
				if (JwMessageBox.Show(StringTable.Get(21336) + mAdvSearchTemplateItem.TemplateName + StringTable.Get(21354), StringTable.Get(9114), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(advSearchKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuanDb.DataBase);
					MAdvSearchTemplateItem mAdvSearchTemplateItem2 = null;
					foreach (MAdvSearchTemplateItem item in searchTemplates)
					{
						if (mAdvSearchTemplateItem.UUID == item.UUID)
						{
							mAdvSearchTemplateItem2 = item;
							break;
						}
					}
					if (mAdvSearchTemplateItem2 != null)
					{
						searchTemplates.Remove(mAdvSearchTemplateItem2);
					}
					AdvSearchManager.SaveTemplates(advSearchKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, searchTemplates);
					LoadSearchTemplates();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(advSearchKey + StringTable.Get(21362), ex);
			}
		}

		private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
		{
			try
			{
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(advSearchKey, searchColumns, OnAdvSearchSaved, null);
				ShellWindow.PopupShowDialog(StringTable.Get(21224), moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(advSearchKey + StringTable.Get(21466), ex);
			}
		}

		private void OnAdvSearchSaved(MAdvSearchTemplateItem templage)
		{
			LoadSearchTemplates();
			if (templage != null)
			{
				WhereBuilder advSearchWhere = GetAdvSearchWhere(templage.Conditions);
				JwDataGrid_SEMLabeltext.SetFilterCustomWhere(StringTable.Get(21212), templage.TemplateName, advSearchWhere);
				RefreshData();
			}
		}

		private void LoadSearchTemplates()
		{
			ThreadPoolHelper.Work(LoadSearchTemplatesWork, "");
		}

		internal void SetPlanFilter(KeyValueItem item)
		{
			try
			{
				long num = MyConvert.ToLong(item.Tag, 0L);
				if (num > 0)
				{
					string name = item.Key;
					WhereBuilder whereBuilder = new WhereBuilder();
					whereBuilder.And(HuiChuanDb.PlanList.PlanId == (Value)num);
					JwDataGrid_SEMLabeltext.SetFilterAttach(advSearchKey + StringTable.Get(25206), StringTable.Get(25232), name, whereBuilder);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(25240), ex);
			}
		}

		private void AutoEdit_SetEditValue(string id)
		{
			try
			{
				if (editColumns == null)
				{
					InitEditColumns();
				}
				List<SqlColumn> list = editColumns.Values.ToList();
				list.Add((SqlColumn)HuiChuanDb.SEMSenitorLabeltextEditor.RepeatTag);
				list.Add((SqlColumn)HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus);
				Command command = HuiChuanDb.SEMSenitorLabeltextEditor.Select(list.ToArray());
				string[] array = id.Split('_');
				if (array == null || array.Length != 2)
				{
					return;
				}
				long num = MyConvert.ToLong(array[0], 0L);
				long num2 = MyConvert.ToLong(array[1], 0L);
				command.WhereBuilder = (WhereBuilder)(HuiChuanDb.SEMSenitorLabeltextEditor.IdeaId == (Value)num2);
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(num));
				if (dataReader.Read().Count() != 1)
				{
					AutoEdit.SetClear();
					return;
				}
				DataReaderItem dataReaderItem = dataReader.Read().First();
				List<string> list2 = new List<string>();
				foreach (SqlColumn value in editColumns.Values)
				{
					if (value.Column.Name.Equals(HuiChuanDb.SEMSenitorLabeltextEditor.State.Name))
					{
						object obj = dataReaderItem[value.Column];
						list2.Add((obj == null) ? StringTable.Get(19576) : CommonEnumExtensions.ToDesc((EIdeaStatus)MyConvert.ToInt(obj, 0)));
					}
					else
					{
						list2.Add((string)dataReaderItem[value.Column]);
					}
				}
				AutoEdit.UpdateValues(list2);
				AutoEdit.SetError((long?)dataReaderItem[HuiChuanDb.SEMSenitorLabeltextEditor.RepeatTag], (string)dataReaderItem[HuiChuanDb.SEMSenitorLabeltextEditor.LocalStatus]);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(138642), ex);
			}
		}

		private void AutoEdit_DicValueChanged(string item, Dictionary<long, string> value)
		{
			try
			{
				if (editColumns == null || value == null || value.Count == 0 || string.IsNullOrEmpty(item))
				{
					return;
				}
				string name = ControlHelper.GetName(item);
				SqlColumn column;
				if (!editColumns.TryGetValue(name, out column))
				{
					LogHelper.Log.Error(StringTable.Get(138670) + name + StringTable.Get(138478));
					return;
				}
				CommandManager.EditManager.EditBatchMethod(column.Column, value, GetSelectedCount, GetSelectedIndexes, RefreshAfterEdit, BSEMSenitorLabeltext.UpdataEditor, JwDataGrid_SEMLabeltext.GetSelectedKeys);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(138700), ex);
			}
		}

		private void AutoEdit_Changed(string item, JwReturnData value)
		{
			try
			{
				if (editColumns == null)
				{
					InitEditColumns();
				}
				if (!value.IsChanged)
				{
					return;
				}
				if (string.IsNullOrEmpty(value.Value) && GetSelectedCount() > 1)
				{
					return;
				}
				string name = ControlHelper.GetName(item);
				SqlColumn column;
				if (!editColumns.TryGetValue(name, out column))
				{
					LogHelper.Log.Error(StringTable.Get(138670) + name + StringTable.Get(138478));
					return;
				}
				CommandManager.EditManager.EditorMethod(column.Column, value.Value, GetSelectedCount, GetSelectedIndexes, RefreshAfterEdit, BSEMSenitorLabeltext.UpdataEditor, JwDataGrid_SEMLabeltext.GetSelectedKeys);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(22006), ex);
			}
		}

		private void InitEditColumns()
		{
			try
			{
				List<string> listItems = AutoEdit.GetItemNames();
				editColumns = new Dictionary<string, SqlColumn>();
				List<Column> list = HuiChuanDb.SEMSenitorLabeltextEditor.GetColumns().ToList();
				foreach (string item in listItems)
				{
					Column column = list.Find((Column ele) => ele.Name.Equals(item));
					if (column is not null)
					{
						editColumns[item] = (SqlColumn)column;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(StringTable.Get(138734), ex);
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri(StringTable.Get(150200), UriKind.Relative);
				Application.LoadComponent(this, resourceLocator);
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		internal Delegate _CreateDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				JwDataGrid_SEMLabeltext = (ExGridData)target;
				break;
			case 2:
				JwComboBoxSearch_AdvSearch = (ExAdvSearch)target;
				break;
			case 3:
				JwButtonBoxItem_Upload = (JwButtonImage)target;
				break;
			case 4:
				Button_Export = (JwButtonImage)target;
				break;
			case 5:
				Button_Add = (JwButtonImage)target;
				break;
			case 6:
				Button_AddBatch = (JwButtonImage)target;
				break;
			case 7:
				ComboBox_Delete = (JwButtonBox)target;
				break;
			case 8:
				JwButtonBoxItem_Dele = (JwButtonBoxItem)target;
				break;
			case 9:
				JwButtonBoxItem_DeleAddBack = (JwButtonBoxItem)target;
				break;
			case 10:
				Button_Restore = (JwButtonImage)target;
				break;
			case 11:
				Button_Copy = (JwButtonImage)target;
				break;
			case 12:
				Button_Paste = (JwButtonImage)target;
				break;
			case 13:
				Button_Cut = (JwButtonImage)target;
				break;
			case 14:
				Edvance_Edit = (JwButtonBox)target;
				break;
			case 15:
				JwButtonBoxItem_WordEdit = (JwButtonBoxItem)target;
				break;
			case 16:
				JwButtonBoxItem_UrlEdit = (JwButtonBoxItem)target;
				break;
			case 17:
				Button_SetTrackUrl = (JwButtonImage)target;
				break;
			case 18:
				JwButtonBoxItem_MyUrlProperty = (JwButtonBoxItem)target;
				break;
			case 19:
				JwButtonBoxItem_UrlPropertyDele = (JwButtonBoxItem)target;
				break;
			case 20:
				commandBinding_SelectAll = (CommandBinding)target;
				break;
			case 21:
				Hotkey_Add = (CommandBinding)target;
				break;
			case 22:
				Hotkey_Delete = (CommandBinding)target;
				break;
			case 23:
				Hotkey_Restore = (CommandBinding)target;
				break;
			case 24:
				Hotkey_Paste = (CommandBinding)target;
				break;
			case 25:
				Hotkey_Copy = (CommandBinding)target;
				break;
			case 26:
				Hotkey_Cut = (CommandBinding)target;
				break;
			case 27:
				Hotkey_AddBatch = (CommandBinding)target;
				break;
			case 28:
				Hotkey_DeleteReAdd = (CommandBinding)target;
				break;
			case 29:
				keyBinding_SelectAll = (KeyBinding)target;
				break;
			case 30:
				KeyBinding_Add = (KeyBinding)target;
				break;
			case 31:
				KeyBinding_Delete = (KeyBinding)target;
				break;
			case 32:
				KeyBinding_Restore = (KeyBinding)target;
				break;
			case 33:
				KeyBinding_Paste = (KeyBinding)target;
				break;
			case 34:
				KeyBinding_Copy = (KeyBinding)target;
				break;
			case 35:
				KeyBinding_Cut = (KeyBinding)target;
				break;
			case 36:
				KeyBinding_AddBatch = (KeyBinding)target;
				break;
			case 37:
				KeyBinding_DeleteReAdd = (KeyBinding)target;
				break;
			case 38:
				AutoEdit = (AutoEdit)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}

		static SEMSeniorLabeltextControl()
		{
			ColumnConfigs = new List<ColumnConfigEnum>
			{
				ColumnConfigEnum.SEM_Senior_LabeltextList,
				ColumnConfigEnum.IdeaId,
				ColumnConfigEnum.IdeaTitle,
				ColumnConfigEnum.Pause,
				ColumnConfigEnum.IdeaScope,
				ColumnConfigEnum.IdeaPrice,
				ColumnConfigEnum.MaterialDingyueStatus,
				ColumnConfigEnum.MaterialEditedStatus
			};
			searchColumns = new List<MSearchColumnType>();
		}

		private SearchIndex[] LoadSearchIndex(ExGridDataCondition condition)
		{
			return GetSearchIndexes(condition);
		}

		private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition)
		{
			IJwDataGridItem[] items = searchCache.GetIndexs<SEMSeniorLabeltextItem>(GetSearchIndexes(condition));
			return items;
		}

		private void LoadSearchTemplatesWork()
		{
			MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(advSearchKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuanDb.DataBase);
			InvokeHelper.BeginInvoke(new Action(() =>
			{
				JwComboBoxSearch_AdvSearch.ItemsSource = templates;
			}), this, true, DispatcherPriority.Normal);
		}
	}
}
