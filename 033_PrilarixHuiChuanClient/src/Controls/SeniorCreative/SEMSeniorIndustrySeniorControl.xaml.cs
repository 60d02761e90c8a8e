/*
 * Shows creatives of one material type in a grid and lets the user search, edit, copy, paste,
 * delete, restore and export them. Rows come through a SearchCache built on CreateCommand. When
 * the grid needs data it calls GetIndex, which turns the left-tree selection and the grid's own
 * filters into one SearchIndex per database, and then LoadData, which reads the rows through the
 * cache. Most toolbar actions take GetIdeaDic, which reads the selection when it is needed, and
 * Amend, which refreshes the grid and the AutoEdit panel after a change. AutoEdit edits are
 * written back through the UpdataColumns map, which is built the first time it is needed.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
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
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using B = Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative;

public partial class SEMSeniorIndustrySeniorControl : MainControlContent
{
	/// <summary>
	/// Nine routed commands for the optional hotkeys. Each one is given to a command binding in
	/// InitControl only if its hotkey is configured. Using a separate instance per binding keeps
	/// one key gesture from running another binding's handler.
	/// </summary>
	private RoutedCommand _routedCommandNumberOne = new RoutedCommand();

	private RoutedCommand _routedCommandNumberTwo = new RoutedCommand();

	private RoutedCommand _routedCommandNumberThree = new RoutedCommand();

	private RoutedCommand _routedCommandNumberFuor = new RoutedCommand();

	private RoutedCommand _routedCommandNumberFive = new RoutedCommand();

	private RoutedCommand _routedCommandNumberSix = new RoutedCommand();

	private RoutedCommand _routedCommandNumberSeven = new RoutedCommand();

	private RoutedCommand _routedCommandNumberEight = new RoutedCommand();

	private RoutedCommand _routedCommandNumberNine = new RoutedCommand();

	/// <summary>
	/// Settings the word-edit dialog returned last time. They are passed into the next dialog, and
	/// they are replaced only when the dialog returns non-null data.
	/// </summary>
	private WordEditModel wordEditModel;

	/// <summary>
	/// Settings the URL-edit dialog returned last time. They are handed back to the next dialog and
	/// kept unless it returns non-null data.
	/// </summary>
	private URLEditModel URLEditModel;

	/// <summary>
	/// Default column set given to ColumnConfigHelper when the grid columns are built.
	/// </summary>
	private static readonly List<ColumnConfigEnum> DefaultColumn = new List<ColumnConfigEnum>
	{
		ColumnConfigEnum.IdeaView_Common,
		ColumnConfigEnum.IdeaView_Pass,
		ColumnConfigEnum.IdeaView_Reject,
		ColumnConfigEnum.IdeaView_ShowNum,
		ColumnConfigEnum.IdeaView_Cost,
		ColumnConfigEnum.IdeaView_Clicks,
		ColumnConfigEnum.IdeaView_ClickRate,
		ColumnConfigEnum.IdeaView_Expcm
	};

	/// <summary>
	/// Columns offered to the advanced-search dialog. The list is static, so every instance of this
	/// control shares it. It is replaced each time GetColumnConfig runs, so it holds the entries
	/// from whichever instance built its columns last.
	/// </summary>
	private static List<MSearchColumnType> AdvColumnList = new List<MSearchColumnType>();

	/// <summary>
	/// Row cache created in the constructor, with IdeaId and AccountId as key columns.
	/// InitGridColoumn, ResetGridColumn and LoadData read from it, and GetIndex stores the current
	/// sort on it.
	/// </summary>
	private SearchCache _tableCache;

	/// <summary>
	/// Key that scopes saved advanced-search templates and the grid's filter attachment. It is also
	/// used as a prefix in some log messages. It is set in the constructor before InitControl,
	/// which needs it.
	/// </summary>
	private readonly string SEMSeniorIndustrySeniorControlUnique;

	/// <summary>
	/// Maps AutoEdit column names to editor-table columns. It stays null until UpdataColumnsIni
	/// runs from AutoEdit_SetEditValue or OnAutoEditChangedEvent. AutoEdit_DicValueChanged only
	/// uses the map if it has already been built.
	/// </summary>
	private Dictionary<string, SqlColumn> UpdataColumns;

	/// <summary>
	/// Sets up the grid from the saved column config. GetColumnConfig returns the count of fixed
	/// columns through its out parameter, and that count is passed to InitDataGrid with a default
	/// sort of EditorTag, descending. Any error is logged and the grid is left without columns.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void InitGridColoumn()
	{
		try
		{
			int width;
			List<ExGridDataColumn> columnConfig = GetColumnConfig(out width);
			ExGridDataSort sort = new ExGridDataSort(B.SEMSeniorIndustrySeniorEditor.EditorTag, ListSortDirection.Descending);
			JwDataGrid_SEMSeniorIndustrySenior.InitDataGrid(_tableCache, columnConfig, sort, width, 120, 50, 2000);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20191231050005"), ex);
		}
	}

	/// <summary>
	/// Builds the grid columns. The LocalStatus and EditorTag columns come first at positions 0 and
	/// 1, then the saved config entries follow in order. The advanced-search list is rebuilt at the
	/// same time, from config entries only. The fixed count starts at 3 and grows by one for each
	/// config entry marked fixed, so two fixed entries give 5.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private List<ExGridDataColumn> GetColumnConfig(out int fixedCount)
	{
		int _lock;
		List<ExColumnConfigModel> columnConfig = ColumnConfigHelper.GetColumnConfig(DefaultColumn, out _lock);
		List<ExGridDataColumn> list = new List<ExGridDataColumn>();
		// The shared advanced-search list is replaced, not cleared, so a list handed out earlier
		// keeps its old entries.
		AdvColumnList = new List<MSearchColumnType>();
		// The advanced-search entry for this leading column is thrown away, since the LocalStatus
		// case never creates one.
		CreateColumn((SqlColumn)B.SEMSeniorIndustrySeniorEditor.LocalStatus, out var dataGridColumn2, out var advSearchColumn);
		if (dataGridColumn2 != null)
		{
			list.Insert(0, dataGridColumn2);
		}
		CreateColumn((SqlColumn)B.SEMSeniorIndustrySeniorEditor.EditorTag, out var dataGridColumn3, out advSearchColumn);
		if (dataGridColumn3 != null)
		{
			list.Insert(1, dataGridColumn3);
		}
		fixedCount = 3;
		foreach (ExColumnConfigModel item in columnConfig)
		{
			SqlColumn sqlColumn;
			// The lookup uses the config name in lower case. Names that are not in DisplayColumn
			// are skipped without a message, so they add no column and are not counted as fixed.
			if (!BSEMSeniorIndustrySenior.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out sqlColumn))
			{
				continue;
			}
			CreateColumn(sqlColumn, out var dataGridColumn, out var advSearchColumn2);
			if (dataGridColumn != null)
			{
				// The width saved in the user's config replaces the width the column was created
				// with.
				dataGridColumn.Width = item.Width;
				list.Add(dataGridColumn);
			}
			if (advSearchColumn2 != null)
			{
				AdvColumnList.Add(advSearchColumn2);
			}
			// A matched entry counts as fixed even if CreateColumn returned no grid column for it.
			if (item.IsFixed)
			{
				fixedCount++;
			}
		}
		return list;
	}

	/// <summary>
	/// Creates the grid column for a SqlColumn, and optionally its advanced-search entry, chosen by
	/// the column's lower-case name. Both outputs start as null, so any case that does not set the
	/// search entry leaves it null. On an exception both outputs are null again and the error is
	/// logged, so callers must check for null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CreateColumn(SqlColumn column, out ExGridDataColumn dataGridColumn, out MSearchColumnType advSearchColumn)
	{
		try
		{
			dataGridColumn = null;
			advSearchColumn = null;
			string text = column.Name.ToLower();
			switch (text)
			{
			case "localstatus":
			{
				DataTemplate _tempalte = null;
				// Cell templates come from this control's resources. The template is read straight
				// after the call, so the code relies on InvokeHelper.Invoke finishing before it
				// returns.
				InvokeHelper.Invoke(delegate
				{
					_tempalte = (Resources["localStatus"] as DataGridTemplateColumn).CellTemplate;
				});
				// The local-status column uses an enum filter whose items come from
				// CommonFilterHelper.ErrorFilter. Its where clause is built by this class's
				// ErrorFilter. It is 30 wide and gets no advanced-search entry.
				dataGridColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.ENum, CommonFilterHelper.ErrorFilter, ErrorFilter), null, 30.0);
				break;
			}
			case "tagid":
			{
				DataTemplate _tempalte = null;
				InvokeHelper.Invoke(delegate
				{
					_tempalte = (Resources["UnitName"] as DataGridTemplateColumn).CellTemplate;
				});
				// The tag column uses an enum filter with the TagFilter items and no custom where
				// builder. It gets no advanced-search entry.
				dataGridColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.ENum, CommonFilterHelper.TagFilter, null), null, 30.0);
				break;
			}
			case "accountname":
			case "planname":
			case "keywordtxt":
			case "statusdesc":
			case "isoffline":
			case "localtag":
			case "groupname":
				// These name-like columns get a text filter both in the grid and in advanced
				// search.
				dataGridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
				advSearchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
				break;
			case "ipro1":
				// Uses the IdeaStatus cell template but still filters as text.
				dataGridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.IdeaStatus);
				advSearchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
				break;
			case "addstatus":
				// Pause-state column. The same pause list feeds both the grid filter and the
				// advanced-search enum.
				dataGridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
				advSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
				break;
			case "showmode":
			{
				// Show-mode options are built here: 1 is 优选 and 2 is 轮播. GetExportValue turns the
				// stored number into text through EShowMode.
				List<MEnumFilterItem> list = new List<MEnumFilterItem>();
				list.Add(new MEnumFilterItem
				{
					Text = "优选",
					Value = 1L
				});
				list.Add(new MEnumFilterItem
				{
					Text = "轮播",
					Value = 2L
				});
				dataGridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.ENum, list, null));
				advSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, list, "", "", true);
				break;
			}
			case "ideastatus":
				// EnumFilterManager.IdeaStatus() is called once for the grid filter and once for
				// the search entry.
				dataGridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
				advSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.IdeaStatus(), "", "", true);
				break;
			case "ipro":
				dataGridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
				advSearchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
				break;
			case "destination_url":
			{
				DataTemplate dataTemplate = null;
				InvokeHelper.Invoke(delegate
				{
					dataTemplate = (Resources["destination_url"] as DataGridTemplateColumn).CellTemplate;
				}, this);
				// The destination URL column shows a template, with no filter and no
				// advanced-search entry.
				dataGridColumn = new ExGridDataColumn(column, dataTemplate, false, true, null);
				advSearchColumn = null;
				break;
			}
			case "operationstatus":
			case "title":
			case "exttagid":
			case "campaignname":
			case "combination":
			case "remark":
				// More text-filtered columns, set up in the same way as the name-like group above.
				dataGridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
				advSearchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
				break;
			default:
			{
				// All other columns are numeric and get a digit filter. A channel suffix on the
				// original-case name adds a tag to the title, checked in order: _pc, then _wap,
				// then _all. For example, a column named cost_pc titled T is shown as T(计算机). The
				// tagged title is also used in advanced search.
				string title = column.Title;
				if (column.Name.EndsWith("_pc"))
				{
					title += "(计算机)";
				}
				else if (column.Name.EndsWith("_wap"))
				{
					title += "(移动)";
				}
				else if (column.Name.EndsWith("_all"))
				{
					title += "(全部)";
				}
				dataGridColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit());
				advSearchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
				break;
			}
			}
		}
		catch (Exception ex)
		{
			dataGridColumn = null;
			advSearchColumn = null;
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20210608034006"), ex);
		}
	}

	/// <summary>
	/// Builds the where clause for the local-status filter. A status counts as set when it is not
	/// "", not "0" and not null. Two selected values give the OR of set and unset, and num becomes
	/// null so neither later branch replaces that result. One value is parsed: 0 picks set rows, 1
	/// picks unset rows, and any other number leaves the builder empty. With no value list, num
	/// stays 0 and set rows are chosen. On an error, whatever result exists so far is returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private WhereBuilder ErrorFilter(SqlColumn column, MSearchFilter filter)
	{
		WhereBuilder result = new WhereBuilder();
		WhereBuilder whereBuilder = new WhereBuilder();
		WhereBuilder whereBuilder2 = new WhereBuilder();
		try
		{
			_ = column.Column;
			MSearchFilterItem filterItem = filter.FilterItem;
			int? num = 0;
			if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
			{
				whereBuilder = B.SEMSeniorIndustrySeniorEditor.LocalStatus != "" & B.SEMSeniorIndustrySeniorEditor.LocalStatus != "0" & B.SEMSeniorIndustrySeniorEditor.LocalStatus != new Value(null);
				whereBuilder2 = B.SEMSeniorIndustrySeniorEditor.LocalStatus == "" | B.SEMSeniorIndustrySeniorEditor.LocalStatus == "0" | B.SEMSeniorIndustrySeniorEditor.LocalStatus == new Value(null);
				result = whereBuilder | whereBuilder2;
				num = null;
			}
			if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
			{
				num = MyConvert.ToInt(filterItem.ValueList[0], 0);
			}
			if (num == 0)
			{
				result = B.SEMSeniorIndustrySeniorEditor.LocalStatus != "" & B.SEMSeniorIndustrySeniorEditor.LocalStatus != "0" & B.SEMSeniorIndustrySeniorEditor.LocalStatus != new Value(null);
			}
			if (num == 1)
			{
				result = B.SEMSeniorIndustrySeniorEditor.LocalStatus == "" | B.SEMSeniorIndustrySeniorEditor.LocalStatus == "0" | B.SEMSeniorIndustrySeniorEditor.LocalStatus == new Value(null);
			}
			return result;
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20220101120008"), ex);
			return result;
		}
	}

	/// <summary>
	/// InitializeComponent must run first, because the cache, the resources and InitControl all use
	/// named elements. The cache must exist before InitControl connects LoadData, which reads from
	/// it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public SEMSeniorIndustrySeniorControl()
	{
		SEMSeniorIndustrySeniorControlUnique = "20191203010004";
		InitializeComponent();
		// The cache keys rows by idea id and account id.
		_tableCache = new SearchCache(CreateCommand(), new Column[2]
		{
			B.SEMSeniorIndustrySeniorEditor.IdeaId,
			B.Account.AccountId
		});
		InitControl();
	}

	/// <summary>
	/// Wires up buttons, grid delegates, the advanced-search combo box, the AutoEdit panel and the
	/// hotkeys. The handlers only run after this method, so it must be called once, from the
	/// constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitControl()
	{
		Button_Add.Click += Button_Add_Click;
		Button_Export.Click += Button_Export_Click;
		Button_Delete.Click += Button_Delete_Click;
		Button_DeleteReAdd.Click += Button_DeleteReAdd_Click;
		Button_Restore.Click += Button_Restore_Click;
		Button_Copy.Click += Button_Copy_Click;
		Button_Paste.Click += Button_Paste_Click;
		Button_Cut.Click += Button_Cut_Click;
		Button_WordEdit.Click += Button_AmendIdea_Click;
		JwButtonBoxItem_DestinationURL.Click += Button_URLEdit_Click;
		Button_AddBatch.Click += Button_AddBatch_Click;
		JwButtonBoxItem_UrlParamAdd.Click += Button_AddUrlParam_Click;
		JwButtonBoxItem_DestinationURLDelete.Click += Button_URLEditDelete_Click;
		JwButtonBoxItem_Upload.Click += Button_Upload_Click;
		// The grid calls these two delegates whenever it reloads. GetIndex builds the per-database
		// conditions and LoadData fetches the rows.
		JwDataGrid_SEMSeniorIndustrySenior.GetSearchIndex = GetIndex;
		JwDataGrid_SEMSeniorIndustrySenior.LoadData = LoadData;
		JwDataGrid_SEMSeniorIndustrySenior.SearchWatermark = "我的搜索 ";
		JwDataGrid_SEMSeniorIndustrySenior.SearchUnique = "20191203010004" + 307.ToString();
		JwDataGrid_SEMSeniorIndustrySenior.SelectedKeysChanged += JwDataGrid_SEMSeniorIndustry_SelectedKeysChanged;
		JwDataGrid_SEMSeniorIndustrySenior.ColumnHeaderChanged += JwDataGrid_SEMSeniorIndustry_ColumnHeaderChanged;
		JwDataGrid_SEMSeniorIndustrySenior.TrackingFilterEvent += JwDataGrid_SEMSeniorIndustry_TrackingFilterEvent;
		JwDataGrid_SEMSeniorIndustrySenior.TrackingSortChangedEvent += JwDataGrid_SEMSeniorIndustry_TrackingSortChangedEvent;
		JwDataGrid_SEMSeniorIndustrySenior.TrackingTextSearchEvent += JwDataGrid_SEMSeniorIndustry_TrackingTextSearchEvent;
		// Saved templates are shown and selected by their TemplateName property.
		JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
		JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
		JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_CustomSearchItemClick;
		// The add button opens the advanced-search dialog with no template. Its handler is named
		// for copying.
		JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonCopyClick;
		JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
		JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
		// Loads the saved templates in the background. The combo box is filled later, on the UI
		// thread.
		IniTemplateList();
		AutoEdit.SetControl(ELocalMateriayType.SEM创意高度评级行业高校);
		AutoEdit.ChangedEvent += OnAutoEditChangedEvent;
		AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
		AutoEdit.SetEditValue += AutoEdit_SetEditValue;
		AutoEdit.GetSize += GetColumnSize;
		AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
		// Starts the AutoEdit panel with no selection.
		AutoEdit.LoadData(null);
		// Each hotkey is optional. If one is not configured, its binding gets no command and its
		// key gesture stays unset. The binding names do not match their actions:
		// CommandBinding_Number4 runs add, Number1 runs delete-and-re-add, Number6 runs copy, and
		// so on, as wired below.
		HotkeyModel hotkey = HotkeyManager.GetHotkey("EditCheckAll");
		if (hotkey != null)
		{
			CommandBinding_EditCheckAll.Command = _routedCommandNumberNine;
			CommandBinding_EditCheckAll.Executed += CommandBinding_EditCheckAll_Executed;
			_keyNumberCheckAll.Key = hotkey.Key;
			_keyNumberCheckAll.Modifiers = hotkey.Modifier;
			_keyNumberCheckAll.Command = CommandBinding_EditCheckAll.Command;
		}
		hotkey = HotkeyManager.GetHotkey("EditAdd");
		if (hotkey != null)
		{
			CommandBinding_Number4.Command = _routedCommandNumberOne;
			CommandBinding_Number4.Executed += CommandBinding_Number4_Executed;
			_keyNumberOne.Key = hotkey.Key;
			_keyNumberOne.Modifiers = hotkey.Modifier;
			_keyNumberOne.Command = CommandBinding_Number4.Command;
		}
		hotkey = HotkeyManager.GetHotkey("EditBatchAddIdea");
		if (hotkey != null)
		{
			CommandBinding_Number2.Command = _routedCommandNumberTwo;
			CommandBinding_Number2.Executed += CommandBinding_Number2_Executed;
			_keyNumberTwo.Key = hotkey.Key;
			_keyNumberTwo.Modifiers = hotkey.Modifier;
			_keyNumberTwo.Command = CommandBinding_Number2.Command;
		}
		hotkey = HotkeyManager.GetHotkey("EditDeleteReAdd");
		if (hotkey != null)
		{
			CommandBinding_Number1.Command = _routedCommandNumberThree;
			CommandBinding_Number1.Executed += CommandBinding_Number1_Executed;
			_keyNumberThree.Key = hotkey.Key;
			_keyNumberThree.Modifiers = hotkey.Modifier;
			_keyNumberThree.Command = CommandBinding_Number1.Command;
		}
		hotkey = HotkeyManager.GetHotkey("EditDelete");
		if (hotkey != null)
		{
			CommandBinding_Number3.Command = _routedCommandNumberSix;
			CommandBinding_Number3.Executed += CommandBinding_Number3_Executed;
			_keyNumberSix.Key = hotkey.Key;
			_keyNumberSix.Modifiers = hotkey.Modifier;
			_keyNumberSix.Command = CommandBinding_Number3.Command;
		}
		hotkey = HotkeyManager.GetHotkey("EditRestore");
		if (hotkey != null)
		{
			CommandBinding_Number9.Command = _routedCommandNumberEight;
			CommandBinding_Number9.Executed += CommandBinding_Number9_Executed;
			_keyNumberEight.Key = hotkey.Key;
			_keyNumberEight.Modifiers = hotkey.Modifier;
			_keyNumberEight.Command = CommandBinding_Number9.Command;
		}
		hotkey = HotkeyManager.GetHotkey("EditCopy");
		if (hotkey != null)
		{
			CommandBinding_Number6.Command = _routedCommandNumberFuor;
			CommandBinding_Number6.Executed += CommandBinding_Number6_Executed;
			_keyNumberFour.Key = hotkey.Key;
			_keyNumberFour.Modifiers = hotkey.Modifier;
			_keyNumberFour.Command = CommandBinding_Number6.Command;
		}
		hotkey = HotkeyManager.GetHotkey("EditPaste");
		if (hotkey != null)
		{
			CommandBinding_Number7.Command = _routedCommandNumberSeven;
			CommandBinding_Number7.Executed += CommandBinding_Number7_Executed;
			_keyNumberSeven.Key = hotkey.Key;
			_keyNumberSeven.Modifiers = hotkey.Modifier;
			_keyNumberSeven.Command = CommandBinding_Number7.Command;
		}
		hotkey = HotkeyManager.GetHotkey("EditCut");
		if (hotkey != null)
		{
			CommandBinding_Number8.Command = _routedCommandNumberFive;
			CommandBinding_Number8.Executed += CommandBinding_Number8_Executed;
			_keyNumberFive.Key = hotkey.Key;
			_keyNumberFive.Modifiers = hotkey.Modifier;
			_keyNumberFive.Command = CommandBinding_Number8.Command;
		}
	}

	/// <summary>
	/// Saves the current grid columns under IdeaView_Common whenever the user changes the column
	/// headers.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void JwDataGrid_SEMSeniorIndustry_ColumnHeaderChanged()
	{
		try
		{
			PersonalSetHelper.SaveColumnConfig(ColumnConfigEnum.IdeaView_Common, JwDataGrid_SEMSeniorIndustrySenior.Columns);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20191203020004"), ex);
		}
	}

	/// <summary>
	/// The hotkey handlers call the matching button handler with null sender and null args, which
	/// those handlers never read. Any exception is logged here.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CommandBinding_Number4_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			Button_Add_Click(null, null);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(ex);
		}
	}

	/// <summary>
	/// Hotkey for batch add, which runs the same code as the batch-add button.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CommandBinding_Number2_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			Button_AddBatch_Click(null, null);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(ex);
		}
	}

	/// <summary>
	/// Hotkey for delete-and-re-add.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CommandBinding_Number1_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			Button_DeleteReAdd_Click(null, null);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CommandBinding_Number6_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			Button_Copy_Click(null, null);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(ex);
		}
	}

	/// <summary>
	/// Hotkey for cut. Button_Cut_Click has no try block of its own, so this catch is the one that
	/// logs its errors.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CommandBinding_Number8_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			Button_Cut_Click(null, null);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CommandBinding_Number3_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			Button_Delete_Click(null, null);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CommandBinding_Number7_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			Button_Paste_Click(null, null);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(ex);
		}
	}

	/// <summary>
	/// Hotkey for restore. Button_Restore_Click has no try block, so this catch logs its errors.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CommandBinding_Number9_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			Button_Restore_Click(null, null);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(ex);
		}
	}

	/// <summary>
	/// Selects every row in the grid.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CommandBinding_EditCheckAll_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		try
		{
			JwDataGrid_SEMSeniorIndustrySenior.SelectAll();
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(ex);
		}
	}

	/// <summary>
	/// Base query: all DisplayColumn values from the editor table, joined in a chain. Editor joins
	/// idea, idea joins plan, plan joins plan editor, plan joins group, group joins group editor,
	/// and group joins account. Because these are inner joins, a creative appears only if all of
	/// those rows exist. Report statistics are left-joined, so creatives with no statistics still
	/// appear.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private Command CreateCommand()
	{
		Command command = B.SEMSeniorIndustrySeniorEditor.Select(BSEMSeniorIndustrySenior.DisplayColumn.Values.ToArray());
		command.InnerJoin(B.IdeaList, new ColumnPair(B.SEMSeniorIndustrySeniorEditor.IdeaId, B.IdeaList.IdeaId));
		command.InnerJoin(B.PlanList, new ColumnPair(B.IdeaList.PlanId, B.PlanList.PlanId));
		command.InnerJoin(B.PlanEditor, new ColumnPair(B.PlanList.PlanId, B.PlanEditor.PlanId));
		command.InnerJoin(B.GroupList, new ColumnPair(B.PlanList.GroupId, B.GroupList.GroupId));
		command.InnerJoin(B.GroupEditor, new ColumnPair(B.GroupList.GroupId, B.GroupEditor.GroupId));
		command.InnerJoin(B.Account, new ColumnPair(B.GroupList.AccountId, B.Account.AccountId));
		command.LeftJoin(B.IdeaList, B.IdeaReportStatis, new ColumnPair(B.IdeaList.IdeaId, B.IdeaReportStatis.IdeaId));
		return command;
	}

	/// <summary>
	/// Opens the batch-add dialog, but only when RefreshEftKey returns true. The grid is not
	/// refreshed afterward.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			if (PersonalSetHelper.RefreshEftKey())
			{
				TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1004000L, "BatchAddCreative", "SeniorIndustryCreative");
				ModuleBatchAddAction moduleBatchAddAction = new ModuleBatchAddAction();
				moduleBatchAddAction.SetType(ELocalMateriayType.SEM创意高度评级行业高校, EExBatchTreeType.Check, EPlanBatchAddType.批量添加创意, true);
				ShellWindow.PopupShowDialog("20200604310009", moduleBatchAddAction, Window.GetWindow(this));
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20191203040002"), ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_Upload_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			// Uploading needs at least one selected creative.
			if (JwDataGrid_SEMSeniorIndustrySenior.SelectedCount == 0)
			{
				MessageBoxHelper.Show(UIHelper.MESSAGE_SELECTIDEA, UIHelper.SUBMIT, false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1001000L, "EditCreativeInformation", "SeniorIndustryCreative");
			// The upload window gets the GetIdeaDic callback and reads the selection itself.
			UploadWindow content = new UploadWindow(GetIdeaDic, ELocalMateriayType.SEM创意高度评级行业高校, false);
			ShellWindow.PopupShowDialog(UIHelper.DIALOG_UPLOAD, content, Window.GetWindow(this));
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20191203050008"), ex);
		}
	}

	/// <summary>
	/// Only the edit-phone button is handled here; other names are ignored. EditManager gets
	/// callbacks for the selection count, the keys, and Amend for the refresh afterward.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void AutoEdit_JwButtonClick(string name)
	{
		try
		{
			if (name == "Button_EditPhone")
			{
				EditManager.ShowEditPhone(GetSelectCount, ELocalMateriayType.SEM创意高度评级行业高校, Amend, Window.GetWindow(this), GetSelectKeys, BSEMSeniorIndustrySenior.UpdataEditor);
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error("Edit phone failed.", ex);
		}
	}

	/// <summary>
	/// The dialog title is the material type's attached text plus "添加". The grid is refreshed only
	/// when the dialog returns true.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_Add_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1003000L, "AddCreative", "SeniorIndustryCreative");
			ModuleSeniorCreativePhoneAdd content = new ModuleSeniorCreativePhoneAdd();
			if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEM创意高度评级行业高校) + "添加", content, Window.GetWindow(this)))
			{
				FreshChontrol();
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error("Add creative failed.", ex);
		}
	}

	/// <summary>
	/// Returns a single size equal to the width and height passed in.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private List<Size> GetColumnSize(double width, double height)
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
			Prilarix.HuiChuan.Log.LogHelper.Error("Get column size failed.", ex);
			return null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Button_Export_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			// Export goes through ExportHelper, which asks GetExportValue for the text of each
			// cell.
			ExportHelper.Export(JwDataGrid_SEMSeniorIndustrySenior, "SEMSeniorIndustrySenior", GetExportValue);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error("Export failed.", ex);
		}
	}

	/// <summary>
	/// Turns one cell into export text. Null or empty text becomes 未选择. The column is identified by
	/// its lower-case Name, or by AsName if there is no Name. Enum columns are turned into
	/// descriptions. Columns not listed fall through to type checks: an Int zero and a Double zero
	/// become 未选择. A Double whose title contains 率 or 占比 is written as a percentage, and other
	/// doubles use DisplayHelper.Double. On an error it returns 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private object GetExportValue(DataReaderItem item, SqlColumn column)
	{
		try
		{
			string text = (string)item[column];
			if (text == null || string.IsNullOrEmpty(text))
			{
				return "未选择";
			}
			string name = column.Name?.ToLower();
			if (string.IsNullOrEmpty(name))
			{
				name = column.AsName.ToLower();
			}
			switch (name)
			{
			case "tagid":
			{
				// A tag of 0, or text that does not parse, exports as null. Empty text has already
				// returned 未选择.
				int tagType = MyConvert.ToInt(text, 0);
				if (tagType == 0)
				{
					return null;
				}
				return ((ETagType)tagType).ToDesc();
			}
			case "ideastatus":
				return ((EIdeaStatus)MyConvert.ToInt(text, 0)).ToDesc();
			case "addstatus":
				return CommonTypeManager.GetPauseDesc(text);
			case "showmode":
				return ((EShowMode)MyConvert.ToInt(text, 0)).ToDesc();
			case "ipro1":
			case "ipro":
			case "combination":
				// These columns are formatted by ExportHelper.GetNumContent.
				return ExportHelper.GetNumContent(text);
			case "statusdesc":
			case "localtag":
			case "planname":
			case "exttagid":
			case "campaignname":
				return text;
			}
			if (column.Column.Type == DataType.Int && MyConvert.ToInt(text, 0) == 0)
			{
				return "未选择";
			}
			if (column.Column.Type == DataType.Double)
			{
				double value = MyConvert.ToDouble(text, 0d);
				if (value == 0d)
				{
					return "未选择";
				}
				if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("占比") >= 0)
				{
					return DisplayHelper.DoublePercent(value);
				}
				return DisplayHelper.Double(value);
			}
			return text;
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error("Get export value failed.", ex);
			return 0;
		}
	}

	/// <summary>
	/// DeleteManager gets the selection callback, the count and the delete method for this material
	/// type. Confirmation and refresh are left to it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_Delete_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			int selectedCount = JwDataGrid_SEMSeniorIndustrySenior.SelectedCount;
			if (selectedCount == 0)
			{
				MessageBoxHelper.Show(UIHelper.MESSAGE_SELECTIDEA, UIHelper.SUBMIT, false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1005000L, "DeleteCreative", "SeniorIndustryCreative");
			DeleteManager.Delete(GetIdeaDic, selectedCount, ELocalMateriayType.SEM创意高度评级行业高校, BSEMSeniorIndustrySenior.DeleteSEMSeniorIndustrySenior);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error("Delete creative failed.", ex);
		}
	}

	/// <summary>
	/// Delete-and-re-add works like delete, but passes the matching DeleteReAdd method.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			int selectedCount = JwDataGrid_SEMSeniorIndustrySenior.SelectedCount;
			if (selectedCount == 0)
			{
				MessageBoxHelper.Show(UIHelper.MESSAGE_SELECTIDEA, UIHelper.SUBMIT, false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1005001L, "DeleteReAddCreative", "SeniorIndustryCreative");
			DeleteManager.DeleReAdd(GetIdeaDic, selectedCount, ELocalMateriayType.SEM创意高度评级行业高校, BSEMSeniorIndustrySenior.DeleteReAddSEMSeniorIndustrySenior);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error("Delete and re-add creative failed.", ex);
		}
	}

	/// <summary>
	/// This handler has no try block. RefreshData is passed so the grid can be reloaded once the
	/// restore finishes.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_Restore_Click(object sender, RoutedEventArgs e)
	{
		int selectedCount = JwDataGrid_SEMSeniorIndustrySenior.SelectedCount;
		if (selectedCount == 0)
		{
			MessageBoxHelper.Show(UIHelper.MESSAGE_SELECTIDEA, UIHelper.SUBMIT, false);
			return;
		}
		TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1009000L, "RestoreCreative", "SeniorIndustryCreative");
		RestoreManager.Restore(GetIdeaDic, selectedCount, ELocalMateriayType.SEM创意高度评级行业高校, BSEMSeniorIndustrySenior.ResotreSEMSeniorIndustrySenior, RefreshData);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_Copy_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			int selectedCount = JwDataGrid_SEMSeniorIndustrySenior.SelectedCount;
			if (selectedCount == 0)
			{
				MessageBoxHelper.Show(UIHelper.MESSAGE_SELECTIDEA, UIHelper.SUBMIT, false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1006000L, "CopyCreative", "SeniorIndustryCreative");
			// CopyManager gets the selected keys and Convert, which groups them by DBIndex.ID,
			// together with the columns to copy. Cut runs the same call with CopyCutPasteType.Cut.
			CopyManager.CopyMateriay(GetSelectKeysList, Convert, selectedCount, BSEMSeniorIndustrySenior.mCopyColumn, ELocalMateriayType.SEM创意高度评级行业高校, CopyCutPasteType.Copy, BSEMSeniorIndustrySenior.Copy);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error("Copy creative failed.", ex);
		}
	}

	/// <summary>
	/// Paste only goes ahead when the clipboard model holds this material type. The dialog picks
	/// targets at unit (单元) level, and ModuleBatchCopy_ClickSubmit does the actual paste. After the
	/// dialog returns true, a submit is tracked if the result State is default, and the grid is
	/// reloaded.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_Paste_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
			if (model.DataType != ELocalMateriayType.SEM创意高度评级行业高校)
			{
				return;
			}
			if (model.Indexs.Count > 0)
			{
				TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1008000L, "PasteCreative", "SeniorIndustryCreative");
			}
			ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
			moduleBatchCopy.setmdeliveryMode(1);
			moduleBatchCopy.SetType(ELocalMateriayType.SEM创意高度评级行业高校, ELocalMateriayType.单元);
			moduleBatchCopy.ClickSubmit += ModuleBatchCopy_ClickSubmit;
			if (ShellWindow.PopupShowDialog("粘贴", moduleBatchCopy, Window.GetWindow(this)))
			{
				if (moduleBatchCopy.Result.State == default)
				{
					TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1008001L, "PasteCreativeSubmit", "SeniorIndustryCreative");
				}
				RefreshData();
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error("Paste creative failed.", ex);
		}
	}

	/// <summary>
	/// Runs on the dialog's submit. The targets are the dialog's nested id map, and the sources are
	/// the clipboard indexes grouped by Convert. It pastes with BSEMSeniorIndustrySenior.Paste and
	/// returns the dialog's own result.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
	{
		ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)popup;
		Dictionary<long, Dictionary<long, List<long>>> targets = moduleBatchCopy.Result.Data;
		CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
		Dictionary<long, List<long>> sources = Convert(model.Indexs);
		PasteManager.PasteIdea("粘贴", sources, targets, model, BSEMSeniorIndustrySenior.Paste);
		return moduleBatchCopy.Result;
	}

	/// <summary>
	/// Same as copy, except it uses CopyCutPasteType.Cut. It has no try block and does not refresh
	/// the grid here.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_Cut_Click(object sender, RoutedEventArgs e)
	{
		int selectedCount = JwDataGrid_SEMSeniorIndustrySenior.SelectedCount;
		if (selectedCount == 0)
		{
			MessageBoxHelper.Show(UIHelper.MESSAGE_SELECTIDEA, UIHelper.SUBMIT, false);
			return;
		}
		TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1007000L, "CutCreative", "SeniorIndustryCreative");
		CopyManager.CopyMateriay(GetSelectKeysList, Convert, selectedCount, BSEMSeniorIndustrySenior.mCopyColumn, ELocalMateriayType.SEM创意高度评级行业高校, CopyCutPasteType.Cut, BSEMSeniorIndustrySenior.Copy);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_AmendIdea_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			int selectCount = GetSelectCount();
			if (selectCount == 0)
			{
				MessageBoxHelper.Show(UIHelper.MESSAGE_SELECTIDEA, UIHelper.SUBMIT, false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1010000L, "CreativeWindow", LogHelper.Get("20210921340006"));
			// Maps each word-edit mode to the business method that carries it out. The dialog
			// picks the entry for the mode the user chooses.
			Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> replaceMethod = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
			{
				{
					EWordEditType.word_edit_type_common,
					BSEMSeniorIndustrySenior.WordEditCommon
				},
				{
					EWordEditType.word_edit_type_replace,
					BSEMSeniorIndustrySenior.WordEditReplace
				},
				{
					EWordEditType.word_edit_type_Insert,
					BSEMSeniorIndustrySenior.WordEditInsert
				},
				{
					EWordEditType.word_edit_type_Delete,
					BSEMSeniorIndustrySenior.WordEditDelete
				}
			};
			// The previous wordEditModel is passed in so the dialog can show the last settings.
			// Amend refreshes the grid and AutoEdit after edits.
			ModuleWordEdit moduleWordEdit = new ModuleWordEdit(ELocalMateriayType.SEM创意高度评级行业高校, selectCount, GetIdeaDic, replaceMethod, Amend, wordEditModel);
			ShellWindow.PopupShowDialog(LogHelper.Get("20201217060012"), moduleWordEdit, Window.GetWindow(this));
			if (moduleWordEdit.Result.Data != null)
			{
				wordEditModel = moduleWordEdit.Result.Data;
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20200106130002"), ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_URLEdit_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			int selectCount = GetSelectCount();
			if (selectCount == 0)
			{
				MessageBoxHelper.Show("请先选择需要编辑URL的创意", UIHelper.SUBMIT, false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1010000L, "CreativeWindow", LogHelper.Get("20210506070008"));
			// The URL edit dialog uses UrlEdit and gets back the last URLEditModel.
			ModuleURLEdit moduleURLEdit = new ModuleURLEdit(ELocalMateriayType.SEM创意高度评级行业高校, selectCount, GetIdeaDic, BSEMSeniorIndustrySenior.UrlEdit, Amend, URLEditModel);
			ShellWindow.PopupShowDialog(LogHelper.Get("20210706190007"), moduleURLEdit, Window.GetWindow(this));
			if (moduleURLEdit.Result.Data != null)
			{
				URLEditModel = moduleURLEdit.Result.Data;
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20201217060004"), ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_AddUrlParam_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			// Nothing happens when RefreshEftKey returns false.
			if (!PersonalSetHelper.RefreshEftKey())
			{
				return;
			}
			if (GetSelectCount() < 1)
			{
				MessageBoxHelper.Show(UIHelper.MESSAGE_SELECTIDEA, UIHelper.SUBMIT, false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1012000L, "AddUrlParam", "SeniorIndustryCreative");
			string title = "添加URL参数";
			ModuleUrlParam moduleUrlParam = new ModuleUrlParam();
			if (ShellWindow.PopupShowDialog(title, moduleUrlParam, Window.GetWindow(this)))
			{
				// GetSelectCount is read again after the dialog, so the count reflects the
				// selection at submit time. The parameter data comes from the dialog's result.
				EditManager.AddPara(GetSelectCount(), GetIdeaDic, Amend, moduleUrlParam.Result.Data, BSEMSeniorIndustrySenior.AddPara);
				if (moduleUrlParam.Result.State == default)
				{
					TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1012002L, "UrlParamSubmit", "SeniorIndustryCreative");
				}
				FreshChontrol();
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error("Add URL parameter failed.", ex);
		}
	}

	/// <summary>
	/// Deletes URL parameters from the selection with no dialog in this method. Both the delete
	/// code and the submit tracking code are sent.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button_URLEditDelete_Click(object sender, RoutedEventArgs e)
	{
		if (GetSelectCount() == 0)
		{
			MessageBoxHelper.Show(UIHelper.MESSAGE_SELECTIDEA, UIHelper.SUBMIT, false);
			return;
		}
		TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1012001L, "DeleteUrlParam", "SeniorIndustryCreative");
		EditManager.DeletePara(GetSelectCount(), GetIdeaDic, Amend, BSEMSeniorIndustrySenior.DeletePara);
		TrackingManager.ClickAsync(ETrackCode.创意Tab点击, 1012002L, "UrlParamSubmit", "SeniorIndustryCreative");
	}

	/// <summary>
	/// Makes the grid reload, which calls GetIndex and then LoadData.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void RefreshData()
	{
		JwDataGrid_SEMSeniorIndustrySenior.ToRefreshData();
	}

	/// <summary>
	/// Callback after an edit. It refreshes the grid rows, then reloads AutoEdit with the current
	/// selection so the panel shows the new values.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Amend()
	{
		FreshChontrol();
		AutoEdit.LoadData(JwDataGrid_SEMSeniorIndustrySenior.GetSelectedKeysList());
	}

	/// <summary>
	/// Builds one SearchIndex per selected left-tree item, with its database index taken from the
	/// item's account id. The where clause starts from the Ids matched against PlanId, adds
	/// FirstLevelIds matched against GroupId using Or, and then adds the grid's condition using
	/// And. An item with neither id list uses a copy of the grid's where clause, or no clause at
	/// all. It returns null on an error.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private SearchIndex[] GetIndex(ExGridDataCondition condition)
	{
		try
		{
			List<SearchIndex> list = new List<SearchIndex>();
			foreach (MLeftTreeFilter selectTreeItem in SelectTreeItems)
			{
				SearchIndex item = new SearchIndex();
				item.Index = DBKeyHelper.GetDBIndex(selectTreeItem.accId);
				if (selectTreeItem.Ids != null && selectTreeItem.Ids.Count > 0)
				{
					item.Where = (WhereBuilder)(B.IdeaList.PlanId == selectTreeItem.Ids.ToArray());
				}
				if (selectTreeItem.FirstLevelIds != null && selectTreeItem.FirstLevelIds.Count > 0)
				{
					if (item.Where == null)
					{
						item.Where = (WhereBuilder)(B.IdeaList.GroupId == selectTreeItem.FirstLevelIds.ToArray());
					}
					else
					{
						item.Where.Or(B.IdeaList.GroupId == selectTreeItem.FirstLevelIds.ToArray());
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
				// Report statistics are requested for each database index used in the search.
				DBKeyHelper.ReportStatis(B.IdeaReportStatis, item.Index);
			}
			// The grid's sort is stored on the cache so the next read is ordered the same way.
			_tableCache.Sort = condition.Sort;
			return list.ToArray();
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20191203080006"), ex);
			return null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
	{
		// Reads rows for the built indexes from the cache as SEMSeniorIndustrySeniorItem objects.
		IJwDataGridItem[] items = _tableCache.GetIndexs<SEMSeniorIndustrySeniorItem>(GetIndex(condition));
		return items;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void JwDataGrid_SEMSeniorIndustry_SelectedKeysChanged(List<string> args)
	{
		// Keeps the AutoEdit panel in step with the grid selection.
		AutoEdit.LoadData(args);
	}

	/// <summary>
	/// Flattens the selection into one SelectedIndex per platform and DBIndex.ID pair, each holding
	/// its idea ids. On an error the list built so far is returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private List<SelectedIndex<long>> GetSelectKeys()
	{
		List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
		try
		{
			Dictionary<int, Dictionary<long, List<long>>> dictionary = GroupKeysByPlatform(JwDataGrid_SEMSeniorIndustrySenior.GetSelectedKeys());
			foreach (KeyValuePair<int, Dictionary<long, List<long>>> item in dictionary)
			{
				foreach (KeyValuePair<long, List<long>> item2 in item.Value)
				{
					list.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
				}
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20191203080010"), ex);
		}
		return list;
	}

	/// <summary>
	/// Groups keys first by DBIndex.Plat, then by DBIndex.ID, parsing Key[0] as text into a long (0
	/// if it fails). For example, keys (1,10,"7"), (1,10,"8") and (2,3,"9") give {1:{10:[7,8]},
	/// 2:{3:[9]}}. Duplicates are kept.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private Dictionary<int, Dictionary<long, List<long>>> GroupKeysByPlatform(List<SearchKey> ideaKeys)
	{
		Dictionary<int, Dictionary<long, List<long>>> dictionary = new Dictionary<int, Dictionary<long, List<long>>>();
		SearchKey[] array = ideaKeys.ToArray();
		if (array == null || array.Length == 0)
		{
			return dictionary;
		}
		SearchKey[] array2 = array;
		foreach (SearchKey searchKey in array2)
		{
			int plat = searchKey.DBIndex.Plat;
			long iD = searchKey.DBIndex.ID;
			long num = MyConvert.ToLong((string)searchKey.Key[0], 0L);
			if (!dictionary.ContainsKey(plat))
			{
				dictionary[plat] = new Dictionary<long, List<long>>();
			}
			if (!dictionary[plat].ContainsKey(iD))
			{
				dictionary[plat][iD] = new List<long>();
			}
			dictionary[plat][iD].Add(num);
		}
		return dictionary;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private int GetSelectCount()
	{
		return JwDataGrid_SEMSeniorIndustrySenior.SelectedCount;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private List<SearchKey> GetSelectKeysList()
	{
		return JwDataGrid_SEMSeniorIndustrySenior.GetSelectedKeys();
	}

	/// <summary>
	/// Reads the selected keys inside InvokeHelper.Invoke and converts them right after, so the
	/// code relies on the call finishing first. Dialogs and managers call this whenever they need
	/// the current selection.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private Dictionary<long, List<long>> GetIdeaDic()
	{
		List<SearchKey> _Keys = new List<SearchKey>();
		InvokeHelper.Invoke(delegate
		{
			_Keys = JwDataGrid_SEMSeniorIndustrySenior.GetSelectedKeys();
		});
		return Convert(_Keys);
	}

	/// <summary>
	/// Groups keys by DBIndex.ID, unboxing Key[0] as a long. For example, IDs 10, 10 and 3 with
	/// keys 7, 8 and 9 give {10:[7,8], 3:[9]}. An empty list gives an empty dictionary.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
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

	/// <summary>
	/// Rebuilds the columns, and with them the shared advanced-search list, from the current
	/// config. The fixed count comes back through _lock, then the grid is reloaded.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ResetGridColumn()
	{
		try
		{
			int _lock;
			List<ExGridDataColumn> columnConfig = GetColumnConfig(out _lock);
			JwDataGrid_SEMSeniorIndustrySenior.ResetColumn(_tableCache, columnConfig, _lock);
			RefreshData();
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20201222010008"), ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void FreshChontrol()
	{
		JwDataGrid_SEMSeniorIndustrySenior.FreshChontrol();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void JwDataGrid_SEMSeniorIndustry_TrackingTextSearchEvent(object args)
	{
		TrackingManager.ClickAsync(ETrackCode.检索, 2001001L, "TextSearch", "SEMSeniorIndustrySenior");
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void JwDataGrid_SEMSeniorIndustry_TrackingSortChangedEvent(object args)
	{
		// If args is not a column sort, the tracking name is just ColumnSortClick.
		string empty = string.Empty;
		if (args is JwDataGridColumnSort jwDataGridColumnSort)
		{
			empty = jwDataGridColumnSort.ColumnSortName;
		}
		TrackingManager.ClickAsync(ETrackCode.检索, 2003001L, "ColumnSort" + empty + "Click", "SEMSeniorIndustrySenior");
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void JwDataGrid_SEMSeniorIndustry_TrackingFilterEvent(object args)
	{
		// A filter event is tracked only when its argument is a grid column.
		if (args is ExGridDataColumn exGridDataColumn)
		{
			TrackingManager.ClickAsync(ETrackCode.检索, 2002001L, "ColumnFilter" + exGridDataColumn.ColumnName + "Click", "SEMSeniorIndustrySenior");
		}
	}

	/// <summary>
	/// The template comes from the Tag of the clicked Border. It is applied only when it yields at
	/// least one condition; otherwise the current filter stays as it is.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void JwComboBoxSearch_AdvSearch_CustomSearchItemClick(object sender, RoutedEventArgs e)
	{
		MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
		if (sender is Border border)
		{
			mAdvSearchTemplateItem = border.Tag as MAdvSearchTemplateItem;
		}
		if (mAdvSearchTemplateItem != null)
		{
			WhereBuilder advSearchWhere = GetAdvSearchWhere(mAdvSearchTemplateItem.Conditions);
			if (advSearchWhere.WhereCount > 0)
			{
				JwDataGrid_SEMSeniorIndustrySenior.SetFilterCustomWhere("AdvSearch", mAdvSearchTemplateItem.TemplateName, advSearchWhere);
			}
		}
	}

	/// <summary>
	/// Joins each condition's filter with And, skipping those that produce nothing. Null or empty
	/// conditions give an empty builder, whose WhereCount is 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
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

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
	{
		try
		{
			if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem editModel))
			{
				return;
			}
			ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
			// Opens the dialog on an existing template. Amend is the overload that matches the
			// callback type IniAdvSearch expects.
			moduleAdvSearch.IniAdvSearch(SEMSeniorIndustrySeniorControlUnique, AdvColumnList, Amend, editModel);
			ShellWindow.PopupShowDialog(LogHelper.Get("20200601150012"), moduleAdvSearch, Window.GetWindow(this));
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(SEMSeniorIndustrySeniorControlUnique + LogHelper.Get("20210104030004"), ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
	{
		try
		{
			if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
			{
				return;
			}
			// After the user confirms, templates are reloaded from storage, the one with the same
			// UUID is removed, and the rest are saved. If no match is found, the unchanged list is
			// still saved.
			if (JwMessageBox.Show(LogHelper.Get("20200806120000") + mAdvSearchTemplateItem.TemplateName + LogHelper.Get("20200318100012"), UIHelper.SUBMIT, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
			{
				MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(SEMSeniorIndustrySeniorControlUnique, DataCache.UserId, B.DataBase);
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
				AdvSearchManager.SaveTemplates(SEMSeniorIndustrySeniorControlUnique, DataCache.UserId, searchTemplates);
				IniTemplateList();
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(SEMSeniorIndustrySeniorControlUnique + LogHelper.Get("20210104030008"), ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void JwComboBoxSearch_AdvSearch_ButtonCopyClick(object sender, RoutedEventArgs e)
	{
		try
		{
			ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
			// A null template opens the dialog on a new, empty template.
			moduleAdvSearch.IniAdvSearch(SEMSeniorIndustrySeniorControlUnique, AdvColumnList, Amend, null);
			ShellWindow.PopupShowDialog(LogHelper.Get("20200601150012"), moduleAdvSearch, Window.GetWindow(this));
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(SEMSeniorIndustrySeniorControlUnique + LogHelper.Get("20210104030011"), ex);
		}
	}

	/// <summary>
	/// Called after the advanced-search dialog saves. It reloads the template list and, when a
	/// template is given, applies its where clause under AdvSearch and reloads the grid. Unlike the
	/// item click, this applies the clause even when it has no conditions.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Amend(MAdvSearchTemplateItem template)
	{
		IniTemplateList();
		if (template != null)
		{
			WhereBuilder advSearchWhere = GetAdvSearchWhere(template.Conditions);
			JwDataGrid_SEMSeniorIndustrySenior.SetFilterCustomWhere("AdvSearch", template.TemplateName, advSearchWhere);
			RefreshData();
		}
	}

	/// <summary>
	/// Templates are read on a pool thread, and ItemsSource is set later through BeginInvoke. The
	/// combo box therefore updates after this method returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void IniTemplateList()
	{
		void action()
		{
			MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(SEMSeniorIndustrySeniorControlUnique, DataCache.UserId, B.DataBase);
			InvokeHelper.BeginInvoke(delegate
			{
				JwComboBoxSearch_AdvSearch.ItemsSource = templates;
			}, this);
		}
		ThreadPoolHelper.Work(action, "");
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void JwComboBoxSearch_AdvSearch_SelectedCustomItemChanged(KeyValueItem selectedItem)
	{
		try
		{
			// Tag is parsed as a plan id. Only positive ids add a PlanId filter, shown with the
			// item's Key as its text.
			long longValue = MyConvert.ToLong(selectedItem.Tag, 0L);
			if (longValue > 0)
			{
				string key = selectedItem.Key;
				WhereBuilder whereBuilder = new WhereBuilder();
				whereBuilder.And(B.PlanList.PlanId == (Value)longValue);
				JwDataGrid_SEMSeniorIndustrySenior.SetFilterAttach(SEMSeniorIndustrySeniorControlUnique + LogHelper.Get("20211215120006"), LogHelper.Get("20211028070006"), key, whereBuilder);
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20211025030006"), ex);
		}
	}

	/// <summary>
	/// Fills AutoEdit for one row. The name is expected as two parts joined by '_', for example
	/// "12_345". The first part picks the database index and the second is the idea id. Any other
	/// shape returns without doing anything. Unless exactly one row is found, the panel is cleared.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void AutoEdit_SetEditValue(string name)
	{
		try
		{
			if (UpdataColumns == null)
			{
				UpdataColumnsIni();
			}
			List<SqlColumn> list = UpdataColumns.Values.ToList();
			// RepeatTag and LocalStatus are read as well, for the error markers set at the end.
			list.Add((SqlColumn)B.SEMSeniorIndustrySeniorEditor.RepeatTag);
			list.Add((SqlColumn)B.SEMSeniorIndustrySeniorEditor.LocalStatus);
			Command command = B.SEMSeniorIndustrySeniorEditor.Select(list.ToArray());
			string[] array = name.Split(new char[1] { '_' });
			if (array == null || array.Length != 2)
			{
				return;
			}
			long num = MyConvert.ToLong(array[0], 0L);
			long longValue = MyConvert.ToLong(array[1], 0L);
			command.WhereBuilder = (WhereBuilder)(B.SEMSeniorIndustrySeniorEditor.IdeaId == (Value)longValue);
			DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(num));
			if (dataReader.Read().Count() != 1)
			{
				AutoEdit.SetClear();
				return;
			}
			DataReaderItem first = dataReader.Read().First();
			List<string> list2 = new List<string>();
			// Values are added in the order of UpdataColumns.Values, the same order the query
			// used. State is shown through EIdeaStatus, or as 未选择 when it is null.
			foreach (SqlColumn value in UpdataColumns.Values)
			{
				if (value.Column.Name.Equals(B.SEMSeniorIndustrySeniorEditor.State.Name))
				{
					object obj = first[value.Column];
					list2.Add((obj == null) ? "未选择" : ((EIdeaStatus)MyConvert.ToInt(obj, 0)).ToDesc());
				}
				else
				{
					list2.Add((string)first[value.Column]);
				}
			}
			AutoEdit.UpdateEdit(list2);
			AutoEdit.SetError((long?)first[B.SEMSeniorIndustrySeniorEditor.RepeatTag], (string)first[B.SEMSeniorIndustrySeniorEditor.LocalStatus]);
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20220825040007"), ex);
		}
	}

	/// <summary>
	/// Applies per-row values from AutoEdit as a batch edit. It needs UpdataColumns already built,
	/// a non-empty dictionary and a name. The name is normalised by ControlHelper.GetName; unknown
	/// names are logged and skipped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void AutoEdit_DicValueChanged(string name, Dictionary<long, string> keyValues)
	{
		try
		{
			if (UpdataColumns != null && keyValues != null && keyValues.Count != 0 && !string.IsNullOrEmpty(name))
			{
				string name2 = ControlHelper.GetName(name);
				if (!UpdataColumns.TryGetValue(name2, out var value))
				{
					Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20220825040008") + name2 + LogHelper.Get("20191014220008"));
				}
				else
				{
					EditManager.EditBatchMethod(value.Column, keyValues, GetSelectCount, GetSelectKeys, Amend, BSEMSeniorIndustrySenior.UpdataEditor, JwDataGrid_SEMSeniorIndustrySenior.GetSelectedKeys);
				}
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20220825040009"), ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAutoEditChangedEvent(string name, JwReturnData e)
	{
		try
		{
			if (UpdataColumns == null)
			{
				UpdataColumnsIni();
			}
			// A change is applied when the value is not empty, or when at most one row is
			// selected. Clearing a field while several rows are selected is ignored.
			if (e.IsChanged && (!string.IsNullOrEmpty(e.Value) || GetSelectCount() <= 1))
			{
				string name2 = ControlHelper.GetName(name);
				if (!UpdataColumns.TryGetValue(name2, out var value))
				{
					Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20220825040008") + name2 + LogHelper.Get("20191014220008"));
					return;
				}
				object obj = e.Value;
				// For this one column the whole JwReturnData is passed on, instead of only its
				// Value.
				if (name2 == LogHelper.Get("20202018100010"))
				{
					obj = e;
				}
				EditManager.EditorMethod(value.Column, obj, GetSelectCount, GetSelectKeys, Amend, BSEMSeniorIndustrySenior.UpdataEditor, JwDataGrid_SEMSeniorIndustrySenior.GetSelectedKeys);
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20201217060021"), ex);
		}
	}

	/// <summary>
	/// Matches each AutoEdit column name to the editor-table column with exactly the same Name.
	/// Names with no match are skipped. If an exception occurs, the partly built map is kept.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void UpdataColumnsIni()
	{
		try
		{
			List<string> columns = AutoEdit.GetColumns();
			UpdataColumns = new Dictionary<string, SqlColumn>();
			List<Column> list = B.SEMSeniorIndustrySeniorEditor.GetColumns().ToList();
			foreach (string item in columns)
			{
				Column obj = list.Find(delegate(Column a)
				{
					return a.Name.Equals(item);
				});
				if (obj is not null)
				{
					UpdataColumns[item] = (SqlColumn)obj;
				}
			}
		}
		catch (Exception ex)
		{
			Prilarix.HuiChuan.Log.LogHelper.Error(LogHelper.Get("20220905020010"), ex);
		}
	}
}
