using Prilarix.LanmeNia;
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
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
	using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

	public class SEMSeniorPTMixedControl : global::Prilarix.HuiChuan.Client.Controls.MainControlContent, IComponentConnector
	{
		private static readonly List<ColumnConfigEnum> columnConfigTypes;

		private static List<MSearchColumnType> searchColumns;

		private SearchCache searchCache;

		private readonly string advSearchKey;

		private Dictionary<string, SqlColumn> editColumns;

		private RoutedCommand autoAddCommand;

		private RoutedCommand batchAddCommand;

		private RoutedCommand deleteReAddCommand;

		private RoutedCommand copyCommand;

		private RoutedCommand cutCommand;

		private RoutedCommand deleteCommand;

		private RoutedCommand pasteCommand;

		private RoutedCommand restoreCommand;

		private RoutedCommand selectAllCommand;

		private WordEditModel wordEditModel;

		private URLEditModel urlEditModel;

		internal ExGridData JwDataGrid_SEMSeniorPTMixed;

		internal ExAdvSearch JwComboBoxSearch_AdvSearch;

		internal JwButtonImage JwButtonBoxItem_Upload;

		internal JwButtonImage Button_Export;

		internal JwButtonImage Button_Add;

		internal JwButtonImage Button_AddBatch;

		internal JwButtonBox ComboBox_Delete;

		internal JwButtonBoxItem ButtonItem_Delete;

		internal JwButtonBoxItem ButtonItem_DeleteReAdd;

		internal JwButtonImage Button_Restore;

		internal JwButtonImage Button_Copy;

		internal JwButtonImage Button_Paste;

		internal JwButtonImage Button_Cut;

		internal JwButtonBox Edvance_Edit;

		internal JwButtonBoxItem ButtonItem_WordEdit;

		internal JwButtonBoxItem ButtonItem_UrlEdit;

		internal JwButtonImage Button_SetTrackUrl;

		internal JwButtonBoxItem ButtonItem_AddUrlParam;

		internal JwButtonBoxItem ButtonItem_DeleteUrlParam;

		internal CommandBinding CommandBinding_SelectAll;

		internal CommandBinding CommandBinding_AutoAdd;

		internal CommandBinding CommandBinding_Delete;

		internal CommandBinding CommandBinding_Restore;

		internal CommandBinding CommandBinding_Paste;

		internal CommandBinding CommandBinding_Copy;

		internal CommandBinding CommandBinding_Cut;

		internal CommandBinding CommandBinding_BatchAdd;

		internal CommandBinding CommandBinding_DeleteReAdd;

		internal KeyBinding KeyBinding_SelectAll;

		internal KeyBinding KeyBinding_AutoAdd;

		internal KeyBinding KeyBinding_Delete;

		internal KeyBinding KeyBinding_Restore;

		internal KeyBinding KeyBinding_Paste;

		internal KeyBinding KeyBinding_Copy;

		internal KeyBinding KeyBinding_Cut;

		internal KeyBinding KeyBinding_BatchAdd;

		internal KeyBinding KeyBinding_DeleteReAdd;

		internal AutoEdit AutoEdit;

		private bool _contentLoaded;

		public void InitGridColoumn()
		{
			try
			{
				List<ExGridDataColumn> gridColumns = BuildGridColumns(out var frozenColumnCount);
				ExGridDataSort sort = new ExGridDataSort(HuiChuan.SEMSeniorPTMixedEditor.EditorTag, ListSortDirection.Descending);
				JwDataGrid_SEMSeniorPTMixed.InitDataGrid(searchCache, gridColumns, sort, frozenColumnCount, 120.0, 50.0, 2000.0);
			}
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(19634), e);
			}
		}

		private List<ExGridDataColumn> BuildGridColumns(out int fixedColumnCount)
		{
			List<ExColumnConfigModel> list = ColumnConfigHelper.GetColumnConfig(columnConfigTypes, out int _);
			List<ExGridDataColumn> list2 = new List<ExGridDataColumn>();
			searchColumns = new List<MSearchColumnType>();
			CreateColumn((SqlColumn)HuiChuan.SEMSeniorPTMixedEditor.LocalStatus, out var localStatusColumn, out var _);
			if (localStatusColumn != null)
			{
				list2.Insert(0, localStatusColumn);
			}
			CreateColumn((SqlColumn)HuiChuan.SEMSeniorPTMixedEditor.EditorTag, out var editorTagColumn, out var _);
			if (editorTagColumn != null)
			{
				list2.Insert(1, editorTagColumn);
			}
			fixedColumnCount = 3;
			foreach (ExColumnConfigModel config in list)
			{
				if (BSEMSeniorPTMixed.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out var value))
				{
					CreateColumn(value, out var gridColumn, out var searchColumn);
					if (gridColumn != null)
					{
						gridColumn.Width = config.Width;
						list2.Add(gridColumn);
					}
					if (searchColumn != null)
					{
						searchColumns.Add(searchColumn);
					}
					if (config.IsFixed)
					{
						fixedColumnCount++;
					}
				}
			}
			return list2;
		}

		private static bool IsOneOf(string name, params int[] stringIds)
		{
			foreach (int id in stringIds)
			{
				if (name == StringTable.Get(id))
				{
					return true;
				}
			}
			return false;
		}

		private void CreateColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
		{
			try
			{
				gridColumn = null;
				searchColumn = null;
				string columnName = column.Name.ToLower();
				if (columnName == StringTable.Get(23938))
				{
					DataTemplate template = null;
					InvokeHelper.Invoke(() => { template = (Resources[StringTable.Get(462602)] as DataGridTemplateColumn).CellTemplate; });
					ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Include, CommonFilterHelper.ErrorFilter, new ExGridDataFilterCustomDelegate(FilterLocalStatus));
					gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30.0, null, null);
				}
				else if (columnName == StringTable.Get(11596))
				{
					DataTemplate template = null;
					InvokeHelper.Invoke(() => { template = (Resources[StringTable.Get(107674)] as DataGridTemplateColumn).CellTemplate; });
					ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Include, CommonFilterHelper.TagFilter, null);
					gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30.0, null, null);
				}
				else if (IsOneOf(columnName, 19680, 19702, 24152, 24168, 24078, 24096, 19728))
				{
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Text);
					searchColumn = new MSearchColumnType(column, FilterEnum.String, null, "", "", true);
				}
				else if (columnName == StringTable.Get(58866))
				{
					gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.ReadOnly);
					searchColumn = new MSearchColumnType(column, FilterEnum.String, null, "", "", true);
				}
				else if (columnName == StringTable.Get(24188))
				{
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null), null, null, null, null, ExTemplateType.Text);
					searchColumn = new MSearchColumnType(column, FilterEnum.Digit, EnumFilterManager.Pause, "", "", true);
				}
				else if (columnName == StringTable.Get(43052))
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
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Include, list, null), null, null, null, null, ExTemplateType.Text);
					searchColumn = new MSearchColumnType(column, FilterEnum.Digit, list, "", "", true);
				}
				else if (columnName == StringTable.Get(11606))
				{
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus(), null), null, null, null, null, ExTemplateType.Text);
					searchColumn = new MSearchColumnType(column, FilterEnum.Digit, EnumFilterManager.IdeaStatus(), "", "", true);
				}
				else if (columnName == StringTable.Get(17904))
				{
					gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Text);
					searchColumn = new MSearchColumnType(column, FilterEnum.String, null, "", "", true);
				}
				else if (columnName == StringTable.Get(140548))
				{
					DataTemplate dataTemplate = null;
					InvokeHelper.Invoke(() => { dataTemplate = (Resources[StringTable.Get(464988)] as DataGridTemplateColumn).CellTemplate; }, this);
					gridColumn = new ExGridDataColumn(column, dataTemplate, false, true, null, null, null, null, null);
					searchColumn = null;
				}
				else if (IsOneOf(columnName, 25136, 138998, 147654, 147676, 147698, 109736, 102198))
				{
					gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Text);
					searchColumn = new MSearchColumnType(column, FilterEnum.String, null, "", "", true);
				}
				else
				{
					string text = column.Title;
					if (column.Name.EndsWith(StringTable.Get(19808)))
					{
						text += StringTable.Get(19820);
					}
					else if (column.Name.EndsWith(StringTable.Get(19828)))
					{
						text += StringTable.Get(19840);
					}
					else if (column.Name.EndsWith(StringTable.Get(19850)))
					{
						text += StringTable.Get(19862);
					}
					gridColumn = new ExGridDataColumn(column, text, false, true, new ExGridDataFilterDigit(null), null, null, null, null, ExTemplateType.Text);
					searchColumn = new MSearchColumnType(column, FilterEnum.Number, null, text, "", true);
				}
			}
			catch (Exception innerException)
			{
				gridColumn = null;
				searchColumn = null;
				AppLog.Log.Error(StringTable.Get(19872), innerException);
			}
		}

		private WhereBuilder FilterLocalStatus(SqlColumn column, MSearchFilter searchFilter)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			WhereBuilder whereBuilder2 = new WhereBuilder();
			WhereBuilder b = new WhereBuilder();
			try
			{
				MSearchFilterItem filterItem = searchFilter.FilterItem;
				int? num = 0;
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
				{
					whereBuilder2 = HuiChuan.SEMSeniorPTMixedEditor.LocalStatus != "" & HuiChuan.SEMSeniorPTMixedEditor.LocalStatus != StringTable.Get(8914) & HuiChuan.SEMSeniorPTMixedEditor.LocalStatus != new Value(null);
					b = HuiChuan.SEMSeniorPTMixedEditor.LocalStatus == "" | HuiChuan.SEMSeniorPTMixedEditor.LocalStatus == StringTable.Get(8914) | HuiChuan.SEMSeniorPTMixedEditor.LocalStatus == new Value(null);
					whereBuilder = whereBuilder2 | b;
					num = null;
				}
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
				{
					num = MyConvert.ToInt(filterItem.ValueList[0], 0);
				}
				int? num2 = num;
				int? num3 = 0;
				if (num2.GetValueOrDefault() == num3.GetValueOrDefault() && num2.HasValue)
				{
					whereBuilder = HuiChuan.SEMSeniorPTMixedEditor.LocalStatus != "" & HuiChuan.SEMSeniorPTMixedEditor.LocalStatus != StringTable.Get(8914) & HuiChuan.SEMSeniorPTMixedEditor.LocalStatus != new Value(null);
				}
				num2 = num;
				num3 = 1;
				if (num2.GetValueOrDefault() == num3.GetValueOrDefault() && num2.HasValue)
				{
					whereBuilder = HuiChuan.SEMSeniorPTMixedEditor.LocalStatus == "" | HuiChuan.SEMSeniorPTMixedEditor.LocalStatus == StringTable.Get(8914) | HuiChuan.SEMSeniorPTMixedEditor.LocalStatus == new Value(null);
				}
				return whereBuilder;
			}
			catch (Exception innerException)
			{
				AppLog.Log.Error(StringTable.Get(24202), innerException);
				return whereBuilder;
			}
		}

		public SEMSeniorPTMixedControl()
		{
			advSearchKey = StringTable.Get(147720);
			autoAddCommand = new RoutedCommand();
			batchAddCommand = new RoutedCommand();
			deleteReAddCommand = new RoutedCommand();
			copyCommand = new RoutedCommand();
			cutCommand = new RoutedCommand();
			deleteCommand = new RoutedCommand();
			pasteCommand = new RoutedCommand();
			restoreCommand = new RoutedCommand();
			selectAllCommand = new RoutedCommand();
			InitializeComponent();
			searchCache = new SearchCache(BuildCommand(), new Column[2]
			{
				((SEMSeniorTable)HuiChuan.SEMSeniorPTMixedEditor).IdeaId,
				HuiChuan.Account.AccountId
			});
			InitEvents();
		}

		private void InitEvents()
		{
			((ButtonBase)Button_Add).Click += Button_Add_Click;
			((ButtonBase)Button_Export).Click += Button_Export_Click;
			ButtonItem_Delete.Click += Delete_Click;
			ButtonItem_DeleteReAdd.Click += DeleteReAdd_Click;
			((ButtonBase)Button_Restore).Click += Button_Restore_Click;
			((ButtonBase)Button_Copy).Click += Button_Copy_Click;
			((ButtonBase)Button_Paste).Click += Button_Paste_Click;
			((ButtonBase)Button_Cut).Click += Button_Cut_Click;
			ButtonItem_WordEdit.Click += WordEdit_Click;
			ButtonItem_UrlEdit.Click += UrlEdit_Click;
			((ButtonBase)Button_AddBatch).Click += Button_AddBatch_Click;
			ButtonItem_AddUrlParam.Click += AddUrlParam_Click;
			ButtonItem_DeleteUrlParam.Click += DeleteUrlParam_Click;
			((ButtonBase)JwButtonBoxItem_Upload).Click += Button_Upload_Click;
			JwDataGrid_SEMSeniorPTMixed.GetSearchIndex = GetSearchIndex;
			JwDataGrid_SEMSeniorPTMixed.LoadData = LoadData;
			((JwDataGrid)JwDataGrid_SEMSeniorPTMixed).SearchWatermark = StringTable.Get(24260);
			((JwDataGrid)JwDataGrid_SEMSeniorPTMixed).SearchUnique = StringTable.Get(147756) + 307;
			((JwDataGrid)JwDataGrid_SEMSeniorPTMixed).SelectedKeysChanged += OnSelectedKeysChanged;
			((JwDataGrid)JwDataGrid_SEMSeniorPTMixed).ColumnHeaderChanged += OnColumnHeaderChanged;
			((JwDataGrid)JwDataGrid_SEMSeniorPTMixed).TrackingFilterEvent += OnTrackingFilter;
			((JwDataGrid)JwDataGrid_SEMSeniorPTMixed).TrackingSortChangedEvent += OnTrackingSortChanged;
			((JwDataGrid)JwDataGrid_SEMSeniorPTMixed).TrackingTextSearchEvent += OnTrackingTextSearch;
			((Selector)JwComboBoxSearch_AdvSearch).SelectedValuePath = StringTable.Get(20006);
			((ItemsControl)JwComboBoxSearch_AdvSearch).DisplayMemberPath = StringTable.Get(20018);
			JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
			JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
			JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
			JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
			LoadSearchTemplates();
			this.AutoEdit.SetControl(ELocalMateriayType.SEMSeniorPTMixed);
			this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
			this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
			this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
			this.AutoEdit.GetSize += GetSize;
			this.AutoEdit.LoadData(null);
			HotkeyModel hotkey = HotkeyManager.GetHotkey(StringTable.Get(7548));
			if (hotkey != null)
			{
				CommandBinding_SelectAll.Command = selectAllCommand;
				CommandBinding_SelectAll.Executed += new ExecutedRoutedEventHandler(SelectAllCommand_Executed);
				KeyBinding_SelectAll.Key = hotkey.Key;
				KeyBinding_SelectAll.Modifiers = hotkey.Modifier;
				KeyBinding_SelectAll.Command = CommandBinding_SelectAll.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7570));
			if (hotkey != null)
			{
				CommandBinding_AutoAdd.Command = autoAddCommand;
				CommandBinding_AutoAdd.Executed += new ExecutedRoutedEventHandler(AutoAddCommand_Executed);
				KeyBinding_AutoAdd.Key = hotkey.Key;
				KeyBinding_AutoAdd.Modifiers = hotkey.Modifier;
				KeyBinding_AutoAdd.Command = CommandBinding_AutoAdd.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7650));
			if (hotkey != null)
			{
				CommandBinding_BatchAdd.Command = batchAddCommand;
				CommandBinding_BatchAdd.Executed += new ExecutedRoutedEventHandler(BatchAddCommand_Executed);
				KeyBinding_BatchAdd.Key = hotkey.Key;
				KeyBinding_BatchAdd.Modifiers = hotkey.Modifier;
				KeyBinding_BatchAdd.Command = CommandBinding_BatchAdd.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7670));
			if (hotkey != null)
			{
				CommandBinding_DeleteReAdd.Command = deleteReAddCommand;
				CommandBinding_DeleteReAdd.Executed += new ExecutedRoutedEventHandler(DeleteReAddCommand_Executed);
				KeyBinding_DeleteReAdd.Key = hotkey.Key;
				KeyBinding_DeleteReAdd.Modifiers = hotkey.Modifier;
				KeyBinding_DeleteReAdd.Command = CommandBinding_DeleteReAdd.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7580));
			if (hotkey != null)
			{
				CommandBinding_Delete.Command = deleteCommand;
				CommandBinding_Delete.Executed += new ExecutedRoutedEventHandler(DeleteCommand_Executed);
				KeyBinding_Delete.Key = hotkey.Key;
				KeyBinding_Delete.Modifiers = hotkey.Modifier;
				KeyBinding_Delete.Command = CommandBinding_Delete.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7596));
			if (hotkey != null)
			{
				CommandBinding_Restore.Command = restoreCommand;
				CommandBinding_Restore.Executed += new ExecutedRoutedEventHandler(RestoreCommand_Executed);
				KeyBinding_Restore.Key = hotkey.Key;
				KeyBinding_Restore.Modifiers = hotkey.Modifier;
				KeyBinding_Restore.Command = CommandBinding_Restore.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7614));
			if (hotkey != null)
			{
				CommandBinding_Copy.Command = copyCommand;
				CommandBinding_Copy.Executed += new ExecutedRoutedEventHandler(CopyCommand_Executed);
				KeyBinding_Copy.Key = hotkey.Key;
				KeyBinding_Copy.Modifiers = hotkey.Modifier;
				KeyBinding_Copy.Command = CommandBinding_Copy.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7626));
			if (hotkey != null)
			{
				CommandBinding_Paste.Command = pasteCommand;
				CommandBinding_Paste.Executed += new ExecutedRoutedEventHandler(PasteCommand_Executed);
				KeyBinding_Paste.Key = hotkey.Key;
				KeyBinding_Paste.Modifiers = hotkey.Modifier;
				KeyBinding_Paste.Command = CommandBinding_Paste.Command;
			}
			hotkey = HotkeyManager.GetHotkey(StringTable.Get(7640));
			if (hotkey != null)
			{
				CommandBinding_Cut.Command = cutCommand;
				CommandBinding_Cut.Executed += new ExecutedRoutedEventHandler(CutCommand_Executed);
				KeyBinding_Cut.Key = hotkey.Key;
				KeyBinding_Cut.Modifiers = hotkey.Modifier;
				KeyBinding_Cut.Command = CommandBinding_Cut.Command;
			}
		}

		private void OnColumnHeaderChanged()
		{
			try
			{
				ClientSession.Current.SaveColumnConfig(ColumnConfigEnum.SEMSeniorPTMixed, JwDataGrid_SEMSeniorPTMixed.Columns);
			}
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(20046), e);
			}
		}

		private void AutoAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Add_Click(null, null);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(ex);
			}
		}

		private void BatchAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_AddBatch_Click(null, null);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(ex);
			}
		}

		private void DeleteReAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				DeleteReAdd_Click(null, null);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(ex);
			}
		}

		private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Copy_Click(null, null);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(ex);
			}
		}

		private void CutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Cut_Click(null, null);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(ex);
			}
		}

		private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Delete_Click(null, null);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(ex);
			}
		}

		private void PasteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Paste_Click(null, null);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(ex);
			}
		}

		private void RestoreCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Restore_Click(null, null);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(ex);
			}
		}

		private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				((MultiSelector)JwDataGrid_SEMSeniorPTMixed).SelectAll();
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(ex);
			}
		}

		private Command BuildCommand()
		{
			Command command = HuiChuan.SEMSeniorPTMixedEditor.Select(Enumerable.ToArray(BSEMSeniorPTMixed.DisplayColumn.Values));
			command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorPTMixedEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
			command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
			command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
			command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
			command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
			command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
			command.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId));
			return command;
		}

		private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!ClientSession.Current.CheckPermission())
				{
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1004000L, StringTable.Get(66906), StringTable.Get(119206));
				ModuleBatchAddAction moduleBatchAddAction = new ModuleBatchAddAction();
				moduleBatchAddAction.SetType(ELocalMateriayType.SEMSeniorPTMixed, EExBatchTreeType.IdeaView, EPlanBatchAddType.NineCommon, true);
				ShellWindow.PopupShowDialog(StringTable.Get(147794), moduleBatchAddAction, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(66942), ex);
			}
		}

		private void Button_Upload_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (JwDataGrid_SEMSeniorPTMixed.SelectedCount == 0)
				{
					MessageHelper.Default.ShowMessage(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1001000L, StringTable.Get(24492), StringTable.Get(119206));
				UploadWindow uploadWindow = new UploadWindow(GetSelectedIds, ELocalMateriayType.SEMSeniorPTMixed, false);
				ShellWindow.PopupShowDialog(StringTable.Get(22976), uploadWindow, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(24506), ex);
			}
		}

		private void Button_Add_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1003000L, StringTable.Get(67208), StringTable.Get(119206));
				AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.SEMSeniorPTMixed, AddNew);
				autoAdd.GetSize += GetSize;
				if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMSeniorPTMixed.GetAttachBinderData() + StringTable.Get(21854), autoAdd, Window.GetWindow(this)))
				{
					FreshControl();
				}
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(24932), ex);
			}
		}

		private bool AddNew(long id, Dictionary<long, List<long>> ids, Dictionary<string, object> values, Progress progress)
		{
			Dictionary<SqlColumn, object> columnValues = new Dictionary<SqlColumn, object>();
			List<Column> list = HuiChuan.SEMSeniorPTMixedEditor.GetColumns().ToList();
			foreach (string key in values.Keys)
			{
				Column column = list.Find((Column a) => a.Name.Equals(key));
				if (column is null)
				{
					AppLog.Log.Error(StringTable.Get(138460) + key + StringTable.Get(138478));
				}
				else
				{
					columnValues[(SqlColumn)column] = values[key];
				}
			}
			return BSEMSeniorPTMixed.AddNew(id, ids, columnValues, progress);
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
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(71220), e);
				return null;
			}
		}

		public void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ExportHelper.Export(JwDataGrid_SEMSeniorPTMixed, StringTable.Get(147814), GetExportValue);
			}
			catch (Exception e2)
			{
				AppLog.Log.Error(StringTable.Get(24878), e2);
			}
		}

		private object GetExportValue(DataReaderItem item, SqlColumn column)
		{
			try
			{
				string text = (string)item[column];
				if (text == null || string.IsNullOrEmpty(text))
				{
					return StringTable.Get(19576);
				}
				string text2 = column.Name?.ToLower();
				if (string.IsNullOrEmpty(text2))
				{
					text2 = column.AsName.ToLower();
				}
				if (text2 == StringTable.Get(11596))
				{
					int num = MyConvert.ToInt(text, 0);
					if (num == 0)
					{
						return null;
					}
					return ((ETagType)num).ToDesc();
				}
				if (text2 == StringTable.Get(11606))
				{
					return ((EIdeaStatus)MyConvert.ToInt(text, 0)).ToDesc();
				}
				if (text2 == StringTable.Get(24188))
				{
					return QuaveNor.CommonTypeManager.GetPauseDesc(text);
				}
				if (text2 == StringTable.Get(43052))
				{
					return ((EShowMode)MyConvert.ToInt(text, 0)).ToDesc();
				}
				if (IsOneOf(text2, 58866, 17904, 109754))
				{
					return ExportHelper.GetNumContent(text);
				}
				if (IsOneOf(text2, 24168, 24096, 19702, 109736, 102198))
				{
					return text.ToString();
				}
				if (column.Column.Type == DataType.Date && MyConvert.ToInt(text, 0) == 0)
				{
					return StringTable.Get(19576);
				}
				if (column.Column.Type == DataType.Double)
				{
					double num3 = MyConvert.ToDouble(text, 0.0);
					if (num3 == 0.0)
					{
						return StringTable.Get(19576);
					}
					if (column.Title.IndexOf(StringTable.Get(110212)) >= 0 || column.Title.IndexOf(StringTable.Get(44312)) >= 0)
					{
						return DisplayHelper.DoublePercent(num3);
					}
					return DisplayHelper.Double(num3);
				}
				return text;
			}
			catch (Exception innerException)
			{
				AppLog.Log.Error(StringTable.Get(110220), innerException);
				return 0;
			}
		}

		private void Delete_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = JwDataGrid_SEMSeniorPTMixed.SelectedCount;
				if (selectedCount == 0)
				{
					MessageHelper.Default.ShowMessage(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1005000L, StringTable.Get(24716), StringTable.Get(119206));
				DeleteManager.Delete(GetSelectedIds, selectedCount, ELocalMateriayType.SEMSeniorPTMixed, BSEMSeniorPTMixed.DeleteSEMSeniorPTMixed);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(24730), ex);
			}
		}

		private void DeleteReAdd_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = JwDataGrid_SEMSeniorPTMixed.SelectedCount;
				if (selectedCount == 0)
				{
					MessageHelper.Default.ShowMessage(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1005001L, StringTable.Get(24354), StringTable.Get(119206));
				DeleteManager.DeleReAdd(GetSelectedIds, selectedCount, ELocalMateriayType.SEMSeniorPTMixed, BSEMSeniorPTMixed.DeleteReAddSEMSeniorPTMixed);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(24372), ex);
			}
		}

		private void Button_Restore_Click(object sender, RoutedEventArgs e)
		{
			int selectedCount = JwDataGrid_SEMSeniorPTMixed.SelectedCount;
			if (selectedCount == 0)
			{
				MessageHelper.Default.ShowMessage(StringTable.Get(20202), StringTable.Get(9114), false);
			}
			else
			{
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1009000L, StringTable.Get(24702), StringTable.Get(119206));
				RestoreManager.Restore(GetSelectedIds, selectedCount, ELocalMateriayType.SEMSeniorPTMixed, BSEMSeniorPTMixed.ResotreSEMSeniorPTMixed, RefreshData);
			}
		}

		private void Button_Copy_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = JwDataGrid_SEMSeniorPTMixed.SelectedCount;
				if (selectedCount == 0)
				{
					MessageHelper.Default.ShowMessage(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1006000L, StringTable.Get(24650), StringTable.Get(119206));
				CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, BSEMSeniorPTMixed.mCopyColumn, ELocalMateriayType.SEMSeniorPTMixed, CopyCutPasteType.Copy, BSEMSeniorPTMixed.Copy);
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(24664), ex);
			}
		}

		private void Button_Paste_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
				if (model.DataType != ELocalMateriayType.SEMSeniorPTMixed)
				{
					return;
				}
				if (model.Indexs.Count > 0)
				{
					TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1008000L, StringTable.Get(24566), StringTable.Get(119206));
				}
				ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
				moduleBatchCopy.setmdeliveryMode(1);
				moduleBatchCopy.SetType(ELocalMateriayType.SEMSeniorPTMixed, ELocalMateriayType.IdeaMonitor);
				moduleBatchCopy.ClickSubmit += BatchCopy_ClickSubmit;
				if (ShellWindow.PopupShowDialog(StringTable.Get(147830), moduleBatchCopy, Window.GetWindow(this)))
				{
					if (moduleBatchCopy.Result.State == ResultState.Success)
					{
						TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1008001L, StringTable.Get(120588), StringTable.Get(119206));
					}
					RefreshData();
				}
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(24592), ex);
			}
		}

		private IResult BatchCopy_ClickSubmit(Prilarix.HuiChuan.Client.Controls.UserControlPopup.ButtonType buttonType, Prilarix.HuiChuan.Client.Controls.UserControlPopup popup)
		{
			ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)(object)popup;
			Dictionary<long, Dictionary<long, List<long>>> data = moduleBatchCopy.Result.Data;
			CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
			Dictionary<long, List<long>> arg = Convert(model.Indexs);
			PasteManager.PasteIdea(StringTable.Get(147830), arg, data, model, BSEMSeniorPTMixed.Paste);
			return moduleBatchCopy.Result;
		}

		private void Button_Cut_Click(object sender, RoutedEventArgs e)
		{
			int selectedCount = JwDataGrid_SEMSeniorPTMixed.SelectedCount;
			if (selectedCount == 0)
			{
				MessageHelper.Default.ShowMessage(StringTable.Get(20202), StringTable.Get(9114), false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1007000L, StringTable.Get(24442), StringTable.Get(119206));
			CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, BSEMSeniorPTMixed.mCopyColumn, ELocalMateriayType.SEMSeniorPTMixed, CopyCutPasteType.Cut, BSEMSeniorPTMixed.Copy);
		}

		private void WordEdit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = GetSelectedCount();
				if (selectedCount == 0)
				{
					MessageHelper.Default.ShowMessage(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1010000L, StringTable.Get(66198), StringTable.Get(147846));
				Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> editActions = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
				{
					{ EWordEditType.Common, BSEMSeniorPTMixed.WordEditCommon },
					{ EWordEditType.Replace, BSEMSeniorPTMixed.WordEditReplace },
					{ EWordEditType.Insert, BSEMSeniorPTMixed.WordEditInsert },
					{ EWordEditType.Delete, BSEMSeniorPTMixed.WordEditDelete }
				};
				ModuleWordEdit moduleWordEdit = new ModuleWordEdit(ELocalMateriayType.SEMSeniorPTMixed, selectedCount, GetSelectedIds, editActions, RefreshAfterEdit, wordEditModel);
				ShellWindow.PopupShowDialog(StringTable.Get(147868), moduleWordEdit, Window.GetWindow(this));
				if (moduleWordEdit.Result.Data != null)
				{
					wordEditModel = moduleWordEdit.Result.Data;
				}
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(66654), ex);
			}
		}

		private void UrlEdit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = GetSelectedCount();
				if (selectedCount == 0)
				{
					MessageHelper.Default.ShowMessage(StringTable.Get(66596), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1010000L, StringTable.Get(66198), StringTable.Get(147888));
				ModuleURLEdit moduleURLEdit = new ModuleURLEdit(ELocalMateriayType.SEMSeniorPTMixed, selectedCount, GetSelectedIds, BSEMSeniorPTMixed.UrlEdit, RefreshAfterEdit, urlEditModel);
				ShellWindow.PopupShowDialog(StringTable.Get(147910), moduleURLEdit, Window.GetWindow(this));
				if (moduleURLEdit.Result.Data != null)
				{
					urlEditModel = moduleURLEdit.Result.Data;
				}
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(110030), ex);
			}
		}

		private void AddUrlParam_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!ClientSession.Current.CheckPermission())
				{
					return;
				}
				if (GetSelectedCount() < 1)
				{
					MessageHelper.Default.ShowMessage(StringTable.Get(20202), StringTable.Get(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1012000L, StringTable.Get(66514), StringTable.Get(119206));
				string message = StringTable.Get(66536);
				ModuleUrlParam moduleUrlParam = new ModuleUrlParam();
				if (ShellWindow.PopupShowDialog(message, moduleUrlParam, Window.GetWindow(this)))
				{
					EditManager.AddPara(GetSelectedCount(), GetSelectedIds, RefreshAfterEdit, moduleUrlParam.Result.Data, BSEMSeniorPTMixed.AddPara);
					if (moduleUrlParam.Result.State == ResultState.Success)
					{
						TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1012002L, StringTable.Get(66350), StringTable.Get(119206));
					}
					FreshControl();
				}
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(66552), ex);
			}
		}

		private void DeleteUrlParam_Click(object sender, RoutedEventArgs e)
		{
			if (GetSelectedCount() == 0)
			{
				MessageHelper.Default.ShowMessage(StringTable.Get(20202), StringTable.Get(9114), false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1012001L, StringTable.Get(66328), StringTable.Get(119206));
			EditManager.DeletePara(GetSelectedCount(), GetSelectedIds, RefreshAfterEdit, BSEMSeniorPTMixed.DeletePara);
			TrackingManager.ClickAsync(ETrackCode.PageBtnClick, 1012002L, StringTable.Get(66350), StringTable.Get(119206));
		}

		public override void RefreshData()
		{
			((JwDataGrid)JwDataGrid_SEMSeniorPTMixed).ToRefreshData();
		}

		private void RefreshAfterEdit()
		{
			FreshControl();
			this.AutoEdit.LoadData(JwDataGrid_SEMSeniorPTMixed.GetSelectedKeysList());
		}

		private SearchIndex[] GetSearchIndexes(ExGridDataCondition condition)
		{
			try
			{
				List<SearchIndex> list = new List<SearchIndex>();
				foreach (MLeftTreeFilter treeFilter in base.SelectTreeItems)
				{
					SearchIndex item = new SearchIndex();
					item.Index = DBKeyHelper.GetDBIndex(treeFilter.accId);
					if (treeFilter.Ids != null && treeFilter.Ids.Count > 0)
					{
						item.Where = (WhereBuilder)(HuiChuan.IdeaList.PlanId == treeFilter.Ids.ToArray());
					}
					if (treeFilter.FirstLevelIds != null && treeFilter.FirstLevelIds.Count > 0)
					{
						if (item.Where == null)
						{
							item.Where = (WhereBuilder)(HuiChuan.IdeaList.GroupId == treeFilter.FirstLevelIds.ToArray());
						}
						else
						{
							item.Where.Or(HuiChuan.IdeaList.GroupId == treeFilter.FirstLevelIds.ToArray());
						}
					}
					if (condition != null && condition.Where != null)
					{
						if (item.Where == null)
						{
							item.Where = condition.Where.Copy();
						}
						else
						{
							item.Where.And(condition.Where);
						}
					}
					list.Add(item);
					DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, item.Index);
				}
				searchCache.Sort = condition.Sort;
				return list.ToArray();
			}
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(20370), e);
				return null;
			}
		}

		private SEMSeniorPTMixedItem[] GetAllItems(SearchCache cache)
		{
			try
			{
				return cache.GetIndexs<SEMSeniorPTMixedItem>(new SearchIndex[0]);
			}
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(20402), e);
				return null;
			}
		}

		private void OnSelectedKeysChanged(List<string> keys)
		{
			this.AutoEdit.LoadData(keys);
		}

		private List<SelectedIndex<long>> GetSelectedIndexes()
		{
			List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
			try
			{
				foreach (KeyValuePair<int, Dictionary<long, List<long>>> item in GroupKeys(JwDataGrid_SEMSeniorPTMixed.GetSelectedKeys()))
				{
					foreach (KeyValuePair<long, List<long>> item2 in item.Value)
					{
						list.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
					}
				}
			}
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(20434), e);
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
			SearchKey[] array2 = array;
			foreach (SearchKey obj in array2)
			{
				int plat = obj.DBIndex.Plat;
				long iD = obj.DBIndex.ID;
				long key = MyConvert.ToLong((string)obj.Key[0], 0L);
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
			return JwDataGrid_SEMSeniorPTMixed.SelectedCount;
		}

		private SEMSeniorPTMixedItem GetSelectedItem()
		{
			List<SearchKey> selectedKeys = JwDataGrid_SEMSeniorPTMixed.GetSelectedKeys();
			if (selectedKeys == null || selectedKeys.Count != 1)
			{
				return null;
			}
			return (object)selectedKeys[0] as SEMSeniorPTMixedItem;
		}

		private List<SEMSeniorPTMixedItem> GetSelectedItems()
		{
			List<SearchKey> selectedKeys = JwDataGrid_SEMSeniorPTMixed.GetSelectedKeys();
			List<SEMSeniorPTMixedItem> list = new List<SEMSeniorPTMixedItem>();
			if (selectedKeys == null || selectedKeys.Count == 0)
			{
				return null;
			}
			foreach (SearchKey item in selectedKeys)
			{
				list.Add((object)item as SEMSeniorPTMixedItem);
			}
			return list;
		}

		private List<SearchKey> GetSelectedKeys()
		{
			return JwDataGrid_SEMSeniorPTMixed.GetSelectedKeys();
		}

		private Dictionary<long, List<long>> GetSelectedIds()
		{
			List<SearchKey> keys = new List<SearchKey>();
			InvokeHelper.Invoke(() => { keys = JwDataGrid_SEMSeniorPTMixed.GetSelectedKeys(); });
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
				List<ExGridDataColumn> gridColumns = BuildGridColumns(out var frozenColumnCount);
				JwDataGrid_SEMSeniorPTMixed.ResetColumn(searchCache, gridColumns, frozenColumnCount);
				RefreshData();
			}
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(25180), e);
			}
		}

		private void FreshControl()
		{
			JwDataGrid_SEMSeniorPTMixed.FreshChontrol();
		}

		private void OnTrackingTextSearch(object sender)
		{
			TrackingManager.ClickAsync(ETrackCode.TableFunction, 2001001L, StringTable.Get(21154), StringTable.Get(16706));
		}

		private void OnTrackingSortChanged(object sender)
		{
			string ColumnSortName = string.Empty;
			JwDataGridColumnSort jwDataGridColumnSort = sender as JwDataGridColumnSort;
			if (jwDataGridColumnSort != null)
			{
				ColumnSortName = jwDataGridColumnSort.ColumnSortName;
			}
			TrackingManager.ClickAsync(ETrackCode.TableFunction, 2003001L, StringTable.Get(21178) + ColumnSortName + StringTable.Get(21188), StringTable.Get(16706));
		}

		private void OnTrackingFilter(object sender)
		{
			ExGridDataColumn exGridDataColumn = sender as ExGridDataColumn;
			if (exGridDataColumn != null)
			{
				TrackingManager.ClickAsync(ETrackCode.TableFunction, 2002001L, StringTable.Get(21202) + exGridDataColumn.ColumnName + StringTable.Get(21188), StringTable.Get(16706));
			}
		}

		private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
		{
			MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
			Border border = sender as Border;
			if (border != null)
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
			JwDataGrid_SEMSeniorPTMixed.SetFilterCustomWhere(StringTable.Get(21212), mAdvSearchTemplateItem.TemplateName, advSearchWhere);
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
				Button button = sender as Button;
				if (button == null)
				{
					return;
				}
				MAdvSearchTemplateItem tag = button.Tag as MAdvSearchTemplateItem;
				if (tag == null)
				{
					return;
				}
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(advSearchKey, searchColumns, OnAdvSearchSaved, tag);
				ShellWindow.PopupShowDialog(StringTable.Get(21224), moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(advSearchKey + StringTable.Get(21236), ex);
			}
		}

		private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
		{
			try
			{
				Button button = sender as Button;
				if (button == null)
				{
					return;
				}
				MAdvSearchTemplateItem tag = button.Tag as MAdvSearchTemplateItem;
				if (tag == null)
				{
					return;
				}
				if (JwMessageBox.Show(StringTable.Get(21336) + tag.TemplateName + StringTable.Get(21354), StringTable.Get(9114), JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
				{
					MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(advSearchKey, DataCache.UserId, HuiChuan.DataBase);
					MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
					foreach (MAdvSearchTemplateItem item in searchTemplates)
					{
						if (tag.UUID == item.UUID)
						{
							mAdvSearchTemplateItem = item;
							break;
						}
					}
					if (mAdvSearchTemplateItem != null)
					{
						searchTemplates.Remove(mAdvSearchTemplateItem);
					}
					AdvSearchManager.SaveTemplates(advSearchKey, DataCache.UserId, searchTemplates);
					LoadSearchTemplates();
				}
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(advSearchKey + StringTable.Get(21362), ex);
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
				AppLog.Log.Error(advSearchKey + StringTable.Get(21466), ex);
			}
		}

		private void OnAdvSearchSaved(MAdvSearchTemplateItem template)
		{
			LoadSearchTemplates();
			if (template != null)
			{
				WhereBuilder advSearchWhere = GetAdvSearchWhere(template.Conditions);
				JwDataGrid_SEMSeniorPTMixed.SetFilterCustomWhere(StringTable.Get(21212), template.TemplateName, advSearchWhere);
				RefreshData();
			}
		}

		private void LoadSearchTemplates()
		{
			ThreadPoolHelper.Work(LoadSearchTemplatesWork, "");
		}

		internal void FilterByPlan(KeyValueItem planItem)
		{
			try
			{
				long num = MyConvert.ToLong(planItem.Tag, 0L);
				if (num > 0)
				{
					string sortName = planItem.Key;
					WhereBuilder whereBuilder = new WhereBuilder();
					whereBuilder.And(HuiChuan.PlanList.PlanId == (Value)num);
					((JwDataGrid)JwDataGrid_SEMSeniorPTMixed).SetFilterAttach(advSearchKey + StringTable.Get(25206), StringTable.Get(25232), sortName, (object)whereBuilder);
				}
			}
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(25240), e);
			}
		}

		private void AutoEdit_SetEditValue(string key)
		{
			try
			{
				if (editColumns == null)
				{
					InitEditColumns();
				}
				List<SqlColumn> list = editColumns.Values.ToList();
				list.Add((SqlColumn)HuiChuan.SEMSeniorPTMixedEditor.RepeatTag);
				list.Add((SqlColumn)HuiChuan.SEMSeniorPTMixedEditor.LocalStatus);
				Command command = HuiChuan.SEMSeniorPTMixedEditor.Select(list.ToArray());
				string[] array = key.Split('_');
				if (array != null && array.Length == 2)
				{
					long accountId = MyConvert.ToLong(array[0], 0L);
					long num = MyConvert.ToLong(array[1], 0L);
					command.WhereBuilder = (WhereBuilder)(HuiChuan.SEMSeniorPTMixedEditor.IdeaId == (Value)num);
					DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
					if (dataReader.Read().Count() != 1)
					{
						this.AutoEdit.SetClear();
					}
					else
					{
						DataReaderItem dataReaderItem = dataReader.Read().First();
						List<string> list2 = new List<string>();
						foreach (SqlColumn value in editColumns.Values)
						{
							if (value.Column.Name.Equals(HuiChuan.SEMSeniorPTMixedEditor.State.Name))
							{
								object obj = dataReaderItem[value.Column];
								list2.Add((obj == null) ? StringTable.Get(19576) : ((EIdeaStatus)MyConvert.ToInt(obj, 0)).ToDesc());
							}
							else
							{
								list2.Add((string)dataReaderItem[value.Column]);
							}
						}
						this.AutoEdit.SetValues(list2);
						this.AutoEdit.SetError((long?)dataReaderItem[HuiChuan.SEMSeniorPTMixedEditor.RepeatTag], (string)dataReaderItem[HuiChuan.SEMSeniorPTMixedEditor.LocalStatus]);
					}
				}
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(138642), ex);
			}
		}

		private void AutoEdit_DicValueChanged(string controlName, Dictionary<long, string> values)
		{
			try
			{
				if (editColumns != null && values != null && values.Count != 0 && !string.IsNullOrEmpty(controlName))
				{
					string text = ControlHelper.GetName(controlName);
					if (!editColumns.TryGetValue(text, out var value))
					{
						AppLog.Log.Error(StringTable.Get(138670) + text + StringTable.Get(138478));
					}
					else
					{
						EditManager.EditBatchMethod(value.Column, values, GetSelectedCount, GetSelectedIndexes, RefreshAfterEdit, BSEMSeniorPTMixed.UpdataEditor, JwDataGrid_SEMSeniorPTMixed.GetSelectedKeys);
					}
				}
			}
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(138700), e);
			}
		}

		private void AutoEdit_ChangedEvent(string controlName, JwReturnData returnData)
		{
			try
			{
				if (editColumns == null)
				{
					InitEditColumns();
				}
				if (!returnData.IsChanged)
				{
					return;
				}
				if (string.IsNullOrEmpty(returnData.Value) && GetSelectedCount() > 1)
				{
					return;
				}
				string text = ControlHelper.GetName(controlName);
				if (!editColumns.TryGetValue(text, out var value))
				{
					AppLog.Log.Error(StringTable.Get(138670) + text + StringTable.Get(138478));
				}
				else
				{
					EditManager.EditorMethod(value.Column, returnData.Value, GetSelectedCount, GetSelectedIndexes, RefreshAfterEdit, BSEMSeniorPTMixed.UpdataEditor, JwDataGrid_SEMSeniorPTMixed.GetSelectedKeys);
				}
			}
			catch (Exception e)
			{
				AppLog.Log.Error(StringTable.Get(22006), e);
			}
		}

		private void InitEditColumns()
		{
			try
			{
				List<string> list = this.AutoEdit.GetColumnNames();
				editColumns = new Dictionary<string, SqlColumn>();
				List<Column> list2 = HuiChuan.SEMSeniorPTMixedEditor.GetColumns().ToList();
				foreach (string item in list)
				{
					Column column = list2.Find((Column a) => a.Name.Equals(item));
					if (column is not null)
					{
						editColumns[item] = (SqlColumn)column;
					}
				}
			}
			catch (Exception ex)
			{
				AppLog.Log.Error(StringTable.Get(138734), ex);
			}
		}

		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[DebuggerNonUserCode]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri(StringTable.Get(147930), UriKind.Relative);
				Application.LoadComponent(this, resourceLocator);
			}
		}

		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[DebuggerNonUserCode]
		internal Delegate _CreateDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[DebuggerNonUserCode]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				JwDataGrid_SEMSeniorPTMixed = (ExGridData)target;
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
				ButtonItem_Delete = (JwButtonBoxItem)target;
				break;
			case 9:
				ButtonItem_DeleteReAdd = (JwButtonBoxItem)target;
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
				ButtonItem_WordEdit = (JwButtonBoxItem)target;
				break;
			case 16:
				ButtonItem_UrlEdit = (JwButtonBoxItem)target;
				break;
			case 17:
				Button_SetTrackUrl = (JwButtonImage)target;
				break;
			case 18:
				ButtonItem_AddUrlParam = (JwButtonBoxItem)target;
				break;
			case 19:
				ButtonItem_DeleteUrlParam = (JwButtonBoxItem)target;
				break;
			case 20:
				CommandBinding_SelectAll = (CommandBinding)target;
				break;
			case 21:
				CommandBinding_AutoAdd = (CommandBinding)target;
				break;
			case 22:
				CommandBinding_Delete = (CommandBinding)target;
				break;
			case 23:
				CommandBinding_Restore = (CommandBinding)target;
				break;
			case 24:
				CommandBinding_Paste = (CommandBinding)target;
				break;
			case 25:
				CommandBinding_Copy = (CommandBinding)target;
				break;
			case 26:
				CommandBinding_Cut = (CommandBinding)target;
				break;
			case 27:
				CommandBinding_BatchAdd = (CommandBinding)target;
				break;
			case 28:
				CommandBinding_DeleteReAdd = (CommandBinding)target;
				break;
			case 29:
				KeyBinding_SelectAll = (KeyBinding)target;
				break;
			case 30:
				KeyBinding_AutoAdd = (KeyBinding)target;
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
				KeyBinding_BatchAdd = (KeyBinding)target;
				break;
			case 37:
				KeyBinding_DeleteReAdd = (KeyBinding)target;
				break;
			case 38:
				this.AutoEdit = (AutoEdit)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}

		static SEMSeniorPTMixedControl()
		{
			columnConfigTypes = new List<ColumnConfigEnum>
			{
				ColumnConfigEnum.SEMSeniorPTMixed,
				ColumnConfigEnum.SUnitDeviceOS,
				ColumnConfigEnum.SUnitProvinceCity,
				ColumnConfigEnum.SUnitSourceType,
				ColumnConfigEnum.SUnitSearchTag,
				ColumnConfigEnum.PlanDefaultView,
				ColumnConfigEnum.SUnitTypeExtension,
				ColumnConfigEnum.IdeaConvertExtension
			};
			searchColumns = new List<MSearchColumnType>();
		}

		private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
		{
			return GetSearchIndexes(condition);
		}

		private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
		{
			IJwDataGridItem[] indexs = searchCache.GetIndexs<SEMSeniorPTMixedItem>(GetSearchIndexes(condition));
			return indexs;
		}

		private void LoadSearchTemplatesWork()
		{
			MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(advSearchKey, DataCache.UserId, HuiChuan.DataBase);
			InvokeHelper.BeginInvoke(() => { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }, this);
		}
	}
}
