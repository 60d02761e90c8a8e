/*
 * Shows editor rows from one editor table in a searchable, filterable grid and lets the user add,
 * delete, restore, copy, cut, paste, upload, export and batch-edit them. The constructor builds a
 * SearchCache over a joined query keyed by idea id and account id. It then wires buttons, grid
 * callbacks, the advanced-search combo box, the AutoEdit side panel and optional hotkeys. Grid
 * loads go through BuildSearchIndexes, which turns the left-tree selection plus the grid filter
 * into one SearchIndex per tree item. Selected rows are regrouped into per-database id lists
 * (Convert, GroupSelectedKeys) and passed as delegates to the shared delete, restore, copy, paste
 * and edit managers. The column layout built by GetDataGridColumn also refills the static
 * filterlist that the advanced-search dialogs read.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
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
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ClientSettings = dy5Hcmasin1tLe9nxU.ahl7GsQYSvWTqT8MFK;
using LogSource = Prilarix.HuiChuan.Client.ClientLog;
using MessagePrompt = rwh8FDL5h30Rh3Pfjk.htoK3vM2GpGB97r5bR;
using TextResources = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
	/// <summary>
	/// SEMSeniorNebulaBannerControl.xaml 的交互逻辑
	/// </summary>
	public partial class SEMSeniorNebulaBannerControl : MainControlContent
	{
		/// <summary>
		/// Cache that the grid loads rows through. It is built once in the constructor from
		/// CreateCommand, keyed on IdeaId then AccountId, and BuildSearchIndexes sets its Sort on
		/// every load.
		/// </summary>
		private Prilarix.Data.V3.SearchCache searchCache;

		/// <summary>
		/// Key under which this view's advanced-search templates are loaded, saved and logged; it
		/// is also the prefix of the attach key in FilterByPlan.
		/// </summary>
		private readonly string SearchUnique = TextResources.RCI7UiLdhuU(147302);

		/// <summary>
		/// Maps AutoEdit field labels to editor table columns. It stays null until InitColumnNames
		/// runs, which AutoEdit_Changed and AutoEdit_SetEditValue trigger on first use;
		/// AutoEdit_DicValueChanged does nothing while it is still null.
		/// </summary>
		private Dictionary<string, Prilarix.Data.V3.SqlColumn> mColumnName;

		/// <summary>
		/// Column configuration groups that ColumnConfigHelper reads to decide which configured
		/// columns appear, their order and their widths; it is filled once by the static
		/// constructor.
		/// </summary>
		private static readonly List<ColumnConfigEnum> columnconfigenum;

		/// <summary>
		/// Searchable column descriptors offered to the advanced-search dialog. It is static, so
		/// every instance shares it, and GetDataGridColumn replaces it on each column build, so it
		/// holds the filters of the most recent build.
		/// </summary>
		private static List<MSearchColumnType> filterlist;

		/// <summary>
		/// Commands for the keyboard shortcuts; JwControlEvent attaches each one only when
		/// HotkeyManager returns a hotkey for it.
		/// </summary>
		private RoutedCommand AddIdeaCommand = new RoutedCommand();

		private RoutedCommand AddBatchCommand = new RoutedCommand();

		private RoutedCommand DeleteReAddCommand = new RoutedCommand();

		private RoutedCommand CopyCommand = new RoutedCommand();

		private RoutedCommand CutCommand = new RoutedCommand();

		private RoutedCommand DeleteCommand = new RoutedCommand();

		private RoutedCommand PasteCommand = new RoutedCommand();

		private RoutedCommand RestoreCommand = new RoutedCommand();

		private RoutedCommand SelectAllCommand = new RoutedCommand();

		/// <summary>
		/// Word-edit settings from the last word-edit dialog, handed back to the next dialog so it
		/// can start from them; replaced only when a dialog returns non-null data.
		/// </summary>
		private WordEditModel mWordEdit;

		/// <summary>
		/// URL-edit settings from the last URL-edit dialog, kept and handed back the same way as
		/// mWordEdit.
		/// </summary>
		private URLEditModel mURLEdit;

		/// <summary>
		/// Builds the grid columns and gives them to the grid with the cache and a default
		/// descending sort on EditorTag. The returned index is passed on as the grid's column index
		/// argument. Failures are logged and leave the grid without columns.
		/// </summary>
		public void InitGridColoumn()
		{
			try
			{
				int iIndex;
				List<ExGridDataColumn> newDataGridColumn = GetDataGridColumn(out iIndex);
				ExGridDataSort newDataGridSort = new ExGridDataSort(Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag, ListSortDirection.Descending);
				JwDataGrid_SEMSeniorNebulaBanner.InitDataGrid(searchCache, newDataGridColumn, newDataGridSort, iIndex, 120.0, 50.0, 2000.0);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(19634), exception);
			}
		}

		/// <summary>
		/// Builds the column list in a fixed order: the LocalStatus column at position 0, the
		/// EditorTag column at position 1, then each configured column that
		/// BSEMSeniorNebulaBanner.DisplayColumn knows, looked up by its lower-cased name. The
		/// configured width replaces the column's default width. index starts at 3 and grows by one
		/// for each known configured column marked IsFixed, so two fixed columns give 5. filterlist
		/// is rebuilt from the filters that GetDataColumn returns.
		/// </summary>
		private List<ExGridDataColumn> GetDataGridColumn(out int index)
		{
			int widthLevel;
			List<ExColumnConfigModel> columnConfig = ColumnConfigHelper.GetColumnConfig(columnconfigenum, out widthLevel);
			List<ExGridDataColumn> list = new List<ExGridDataColumn>();
			// Starting filterlist from empty on each build keeps columns from repeating when
			// ResetColumns rebuilds the layout.
			filterlist = new List<MSearchColumnType>();
			GetDataColumn((SqlColumn)Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus, out var column, out var filter);
			if (column != null)
			{
				list.Insert(0, column);
			}
			GetDataColumn((SqlColumn)Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag, out var column2, out var filter2);
			if (column2 != null)
			{
				list.Insert(1, column2);
			}
			index = 3;
			foreach (ExColumnConfigModel item in columnConfig)
			{
				// Configured columns with no entry in DisplayColumn are skipped and neither add a
				// column nor change index.
				if (BSEMSeniorNebulaBanner.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var value))
				{
					GetDataColumn(value, out var column3, out var filter3);
					if (column3 != null)
					{
						column3.Width = item.Width;
						list.Add(column3);
					}
					if (filter3 != null)
					{
						filterlist.Add(filter3);
					}
					if (item.IsFixed)
					{
						index++;
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Chooses a column and an optional search filter by the column's lower-cased name. Known
		/// text columns get text filters, known enum columns get enum filters, and the three
		/// template-based columns get no search filter. Every other name is treated as numeric and
		/// gets a digit filter under a title that may carry a suffix. If any step throws, both
		/// outputs are set to null, and the caller then skips the column and the filter.
		/// </summary>
		private void GetDataColumn(SqlColumn clm, out ExGridDataColumn column, out MSearchColumnType filter)
		{
			try
			{
				column = null;
				filter = null;
				string text = clm.Name.ToLower();
				if (text == TextResources.RCI7UiLdhuU(23938))
				{
					DataTemplate errorTemplate = null;
					// The cell template comes from this control's resources through InvokeHelper;
					// errorTemplate is read right after the call, so the action has to have
					// finished by then.
					InvokeHelper.Invoke(new Action(() =>
					{
						errorTemplate = (Resources[TextResources.RCI7UiLdhuU(462602)] as DataGridTemplateColumn).CellTemplate;
					}), null, true, DispatcherPriority.Normal);
					// The error column filters through the local ErrorFilter method, which turns
					// the chosen enum values into a LocalStatus condition.
					ExGridDataFilter errorFilter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, ErrorFilter);
					column = new ExGridDataColumn(clm.Name, clm, errorTemplate, false, true, errorFilter, null, 30.0, null, null);
				}
				else if (text == TextResources.RCI7UiLdhuU(11596))
				{
					DataTemplate tagTemplate = null;
					InvokeHelper.Invoke(new Action(() =>
					{
						tagTemplate = (Resources[TextResources.RCI7UiLdhuU(107674)] as DataGridTemplateColumn).CellTemplate;
					}), null, true, DispatcherPriority.Normal);
					// The tag column's enum filter is given no custom where-builder, unlike the
					// error column.
					ExGridDataFilter tagFilter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
					column = new ExGridDataColumn(clm.Name, clm, tagTemplate, false, true, tagFilter, null, 30.0, null, null);
				}
				else if (text == TextResources.RCI7UiLdhuU(19680)
					|| text == TextResources.RCI7UiLdhuU(19702)
					|| text == TextResources.RCI7UiLdhuU(24152)
					|| text == TextResources.RCI7UiLdhuU(24168)
					|| text == TextResources.RCI7UiLdhuU(24078)
					|| text == TextResources.RCI7UiLdhuU(24096)
					|| text == TextResources.RCI7UiLdhuU(19728)
					|| text == TextResources.RCI7UiLdhuU(25136)
					|| text == TextResources.RCI7UiLdhuU(138998)
					|| text == TextResources.RCI7UiLdhuU(109736)
					|| text == TextResources.RCI7UiLdhuU(102198)
					|| text == TextResources.RCI7UiLdhuU(109754)
					|| text == TextResources.RCI7UiLdhuU(141946)
					|| text == TextResources.RCI7UiLdhuU(139074)
					|| text == TextResources.RCI7UiLdhuU(142002)
					|| text == TextResources.RCI7UiLdhuU(139156)
					|| text == TextResources.RCI7UiLdhuU(142058)
					|| text == TextResources.RCI7UiLdhuU(140918))
				{
					// These names share the plain text column and a text search filter; adding a
					// text column means adding its name to this list.
					column = new ExGridDataColumn(clm, false, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Common);
					filter = new MSearchColumnType(clm, FilterEnum.Text, null, "", "", true);
				}
				else if (text == TextResources.RCI7UiLdhuU(58866))
				{
					// Same text handling as above, but this column is created with true as its
					// second argument and the bold template.
					column = new ExGridDataColumn(clm, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.GridDataColumnBold);
					filter = new MSearchColumnType(clm, FilterEnum.Text, null, "", "", true);
				}
				else if (text == TextResources.RCI7UiLdhuU(24188))
				{
					column = new ExGridDataColumn(clm, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null), null, null, null, null, ExTemplateType.Common);
					filter = new MSearchColumnType(clm, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
				}
				else if (text == TextResources.RCI7UiLdhuU(43052))
				{
					// The two-value enum list is used for both the grid filter and the
					// advanced-search filter, so both offer the same choices, with values 1 and 2.
					List<MEnumFilterItem> value = new List<MEnumFilterItem>
					{
						new MEnumFilterItem
						{
							Text = TextResources.RCI7UiLdhuU(41224),
							Value = 1L
						},
						new MEnumFilterItem
						{
							Text = TextResources.RCI7UiLdhuU(41232),
							Value = 2L
						}
					};
					column = new ExGridDataColumn(clm, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, value, null), null, null, null, null, ExTemplateType.Common);
					filter = new MSearchColumnType(clm, FilterEnum.Enum, value, "", "", true);
				}
				else if (text == TextResources.RCI7UiLdhuU(11606))
				{
					// EnumFilterManager.IdeaStatus() is called once for the column and once for
					// the filter, so each gets the list that call returns.
					column = new ExGridDataColumn(clm, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus(), null), null, null, null, null, ExTemplateType.Common);
					filter = new MSearchColumnType(clm, FilterEnum.Enum, EnumFilterManager.IdeaStatus(), "", "", true);
				}
				else if (text == TextResources.RCI7UiLdhuU(17904))
				{
					column = new ExGridDataColumn(clm, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Common);
					filter = new MSearchColumnType(clm, FilterEnum.Text, null, "", "", true);
				}
				else if (text == TextResources.RCI7UiLdhuU(140548))
				{
					DataTemplate dataTemplate = null;
					InvokeHelper.Invoke(new Action(() =>
					{
						dataTemplate = (Resources[TextResources.RCI7UiLdhuU(464988)] as DataGridTemplateColumn).CellTemplate;
					}), this, true, DispatcherPriority.Normal);
					// Template-only column: filter is null, so this column never reaches
					// filterlist.
					column = new ExGridDataColumn(clm, dataTemplate, false, true, null, null, null, null, null);
					filter = null;
				}
				else
				{
					// Fallback for all other names: treated as numeric. The title gets a suffix
					// chosen by the first of three name endings that matches, checked in order,
					// and the same title is used for both the column and its digit filter.
					string text6 = clm.Title;
					if (clm.Name.EndsWith(TextResources.RCI7UiLdhuU(19808)))
					{
						text6 += TextResources.RCI7UiLdhuU(19820);
					}
					else if (clm.Name.EndsWith(TextResources.RCI7UiLdhuU(19828)))
					{
						text6 += TextResources.RCI7UiLdhuU(19840);
					}
					else if (clm.Name.EndsWith(TextResources.RCI7UiLdhuU(19850)))
					{
						text6 += TextResources.RCI7UiLdhuU(19862);
					}
					column = new ExGridDataColumn(clm, text6, false, true, new ExGridDataFilterDigit(null), null, null, null, null, ExTemplateType.Common);
					filter = new MSearchColumnType(clm, FilterEnum.Digits, null, text6, "", true);
				}
			}
			catch (Exception exception)
			{
				column = null;
				filter = null;
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(19872), exception);
			}
		}

		/// <summary>
		/// Turns the error column's enum filter into a condition on LocalStatus. One selected value
		/// is parsed as an int: 0 keeps rows whose LocalStatus is non-empty, not null and not equal
		/// to a fixed resource string, and 1 keeps rows where it is any of those three. Two
		/// selected values OR both conditions together. No value list, or any other count, leaves
		/// num at 0 and gives the non-empty condition. On an exception the builder built so far is
		/// logged and returned.
		/// </summary>
		private WhereBuilder ErrorFilter(SqlColumn clm, MSearchFilter filter)
		{
			WhereBuilder val = new WhereBuilder();
			try
			{
				MSearchFilterItem filterItem = filter.FilterItem;
				int? num = 0;
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
				{
					WhereBuilder val3 = Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus != "" & Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus != TextResources.RCI7UiLdhuU(8914) & Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus != new Value(null);
					WhereBuilder val4 = Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus == "" | Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus == TextResources.RCI7UiLdhuU(8914) | Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus == new Value(null);
					val = val3 | val4;
					// Setting num to null here stops the num == 0 and num == 1 checks below from
					// replacing the combined condition.
					num = null;
				}
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
				{
					// A value that cannot be parsed becomes 0, so it selects the non-empty
					// condition.
					num = MyConvert.ToInt(filterItem.ValueList[0], 0);
				}
				if (num == 0)
				{
					val = Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus != "" & Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus != TextResources.RCI7UiLdhuU(8914) & Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus != new Value(null);
				}
				if (num == 1)
				{
					val = Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus == "" | Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus == TextResources.RCI7UiLdhuU(8914) | Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus == new Value(null);
				}
				return val;
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(24202), exception);
				return val;
			}
		}

		/// <summary>
		/// InitializeComponent must run first because JwControlEvent and the cache set-up use the
		/// named XAML elements. The two key columns set the order that Convert and
		/// GroupSelectedKeys read: Key[0] is the idea id.
		/// </summary>
		public SEMSeniorNebulaBannerControl()
		{
			InitializeComponent();
			searchCache = new Prilarix.Data.V3.SearchCache(CreateCommand(), new Column[2]
			{
				Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId,
				Prilarix.Data.V3.HuiChuan.Account.AccountId
			});
			JwControlEvent();
		}

		/// <summary>
		/// Wires every user action to its handler, plugs BuildSearchIndexes into both of the grid's
		/// search callbacks, loads the search templates in the background, primes the AutoEdit
		/// panel with no selection, and binds each shortcut for which a hotkey is configured.
		/// </summary>
		private void JwControlEvent()
		{
			Button_Add.Click += Button_Add_Click;
			Button_Export.Click += Button_Export_Click;
			ButtonBoxItem_Delete.Click += Delete_Click;
			ButtonBoxItem_DeleteReAdd.Click += DeleteReAdd_Click;
			Button_Restore.Click += Button_Restore_Click;
			Button_Copy.Click += Button_Copy_Click;
			Button_Paste.Click += Button_Paste_Click;
			Button_Cut.Click += Button_Cut_Click;
			ButtonBoxItem_WordEdit.Click += WordEdit_Click;
			ButtonBoxItem_UrlEdit.Click += UrlEdit_Click;
			Button_AddBatch.Click += Button_AddBatch_Click;
			ButtonBoxItem_AddUrlParam.Click += AddUrlParam_Click;
			ButtonBoxItem_DeleteUrlParam.Click += DeleteUrlParam_Click;
			JwButtonBoxItem_Upload.Click += Upload_Click;
			JwDataGrid_SEMSeniorNebulaBanner.GetSearchIndex = pars => BuildSearchIndexes(pars);
			// LoadData builds the indexes again for each load and asks the cache for items, so
			// tree and filter changes take effect on the next grid refresh.
			JwDataGrid_SEMSeniorNebulaBanner.LoadData = pars => searchCache.GetIndexs<SEMSeniorNebulaBannerItem>(BuildSearchIndexes(pars));
			JwDataGrid_SEMSeniorNebulaBanner.SearchWatermark = TextResources.RCI7UiLdhuU(24260);
			// The number is appended as text to the resource string, not added to it.
			JwDataGrid_SEMSeniorNebulaBanner.SearchUnique = TextResources.RCI7UiLdhuU(147348) + 307;
			JwDataGrid_SEMSeniorNebulaBanner.SelectedKeysChanged += OnSelectedKeysChanged;
			JwDataGrid_SEMSeniorNebulaBanner.ColumnHeaderChanged += OnColumnHeaderChanged;
			JwDataGrid_SEMSeniorNebulaBanner.TrackingFilterEvent += OnTrackingFilter;
			JwDataGrid_SEMSeniorNebulaBanner.TrackingSortChangedEvent += OnTrackingSortChanged;
			JwDataGrid_SEMSeniorNebulaBanner.TrackingTextSearchEvent += OnTrackingTextSearch;
			JwComboBoxSearch_AdvSearch.SelectedValuePath = TextResources.RCI7UiLdhuU(20006);
			JwComboBoxSearch_AdvSearch.DisplayMemberPath = TextResources.RCI7UiLdhuU(20018);
			JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
			JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
			JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
			JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
			LoadSearchTemplates();
			AutoEdit.SetControl(ELocalMateriayType.SEMNebula);
			AutoEdit.ChangedEvent += AutoEdit_Changed;
			AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
			AutoEdit.SetEditValue += AutoEdit_SetEditValue;
			AutoEdit.GetSize += GetSize;
			// LoadData(null) starts the edit panel with no selected rows.
			AutoEdit.LoadData(null);
			// Each shortcut block runs only when HotkeyManager returns a hotkey; without one, the
			// command binding and key binding stay unset and that shortcut does nothing.
			HotkeyModel hotkey = HotkeyManager.GetHotkey(TextResources.RCI7UiLdhuU(7548));
			if (hotkey != null)
			{
				SelectAllCommandBinding.Command = SelectAllCommand;
				SelectAllCommandBinding.Executed += SelectAll_Executed;
				SelectAllKeyBinding.Key = hotkey.Key;
				SelectAllKeyBinding.Modifiers = hotkey.Modifier;
				SelectAllKeyBinding.Command = SelectAllCommandBinding.Command;
			}
			hotkey = HotkeyManager.GetHotkey(TextResources.RCI7UiLdhuU(7570));
			if (hotkey != null)
			{
				AddIdeaCommandBinding.Command = AddIdeaCommand;
				AddIdeaCommandBinding.Executed += AddIdea_Executed;
				AddIdeaKeyBinding.Key = hotkey.Key;
				AddIdeaKeyBinding.Modifiers = hotkey.Modifier;
				AddIdeaKeyBinding.Command = AddIdeaCommandBinding.Command;
			}
			hotkey = HotkeyManager.GetHotkey(TextResources.RCI7UiLdhuU(7650));
			if (hotkey != null)
			{
				AddBatchCommandBinding.Command = AddBatchCommand;
				AddBatchCommandBinding.Executed += AddBatch_Executed;
				AddBatchKeyBinding.Key = hotkey.Key;
				AddBatchKeyBinding.Modifiers = hotkey.Modifier;
				AddBatchKeyBinding.Command = AddBatchCommandBinding.Command;
			}
			hotkey = HotkeyManager.GetHotkey(TextResources.RCI7UiLdhuU(7670));
			if (hotkey != null)
			{
				DeleteReAddCommandBinding.Command = DeleteReAddCommand;
				DeleteReAddCommandBinding.Executed += DeleteReAdd_Executed;
				DeleteReAddKeyBinding.Key = hotkey.Key;
				DeleteReAddKeyBinding.Modifiers = hotkey.Modifier;
				DeleteReAddKeyBinding.Command = DeleteReAddCommandBinding.Command;
			}
			hotkey = HotkeyManager.GetHotkey(TextResources.RCI7UiLdhuU(7580));
			if (hotkey != null)
			{
				DeleteCommandBinding.Command = DeleteCommand;
				DeleteCommandBinding.Executed += Delete_Executed;
				DeleteKeyBinding.Key = hotkey.Key;
				DeleteKeyBinding.Modifiers = hotkey.Modifier;
				DeleteKeyBinding.Command = DeleteCommandBinding.Command;
			}
			hotkey = HotkeyManager.GetHotkey(TextResources.RCI7UiLdhuU(7596));
			if (hotkey != null)
			{
				RestoreCommandBinding.Command = RestoreCommand;
				RestoreCommandBinding.Executed += Restore_Executed;
				RestoreKeyBinding.Key = hotkey.Key;
				RestoreKeyBinding.Modifiers = hotkey.Modifier;
				RestoreKeyBinding.Command = RestoreCommandBinding.Command;
			}
			hotkey = HotkeyManager.GetHotkey(TextResources.RCI7UiLdhuU(7614));
			if (hotkey != null)
			{
				CopyCommandBinding.Command = CopyCommand;
				CopyCommandBinding.Executed += Copy_Executed;
				CopyKeyBinding.Key = hotkey.Key;
				CopyKeyBinding.Modifiers = hotkey.Modifier;
				CopyKeyBinding.Command = CopyCommandBinding.Command;
			}
			hotkey = HotkeyManager.GetHotkey(TextResources.RCI7UiLdhuU(7626));
			if (hotkey != null)
			{
				PasteCommandBinding.Command = PasteCommand;
				PasteCommandBinding.Executed += Paste_Executed;
				PasteKeyBinding.Key = hotkey.Key;
				PasteKeyBinding.Modifiers = hotkey.Modifier;
				PasteKeyBinding.Command = PasteCommandBinding.Command;
			}
			hotkey = HotkeyManager.GetHotkey(TextResources.RCI7UiLdhuU(7640));
			if (hotkey != null)
			{
				CutCommandBinding.Command = CutCommand;
				CutCommandBinding.Executed += Cut_Executed;
				CutKeyBinding.Key = hotkey.Key;
				CutKeyBinding.Modifiers = hotkey.Modifier;
				CutKeyBinding.Command = CutCommandBinding.Command;
			}
		}

		/// <summary>
		/// Saves the grid's current columns under the SEMNebulaBanner configuration each time the
		/// header changes, so GetDataGridColumn can read the saved layout on the next build.
		/// </summary>
		private void OnColumnHeaderChanged()
		{
			try
			{
				ClientSettings.SaveGridColumns(ColumnConfigEnum.SEMNebulaBanner, JwDataGrid_SEMSeniorNebulaBanner.Columns);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(20046), exception);
			}
		}

		/// <summary>
		/// The shortcut handlers reuse the click handlers with null sender and arguments, which
		/// those handlers do not read, and log any exception that escapes them.
		/// </summary>
		private void AddIdea_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Add_Click(null, null);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(exception);
			}
		}

		private void AddBatch_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_AddBatch_Click(null, null);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(exception);
			}
		}

		private void DeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				DeleteReAdd_Click(null, null);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(exception);
			}
		}

		private void Copy_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Copy_Click(null, null);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(exception);
			}
		}

		private void Cut_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Cut_Click(null, null);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(exception);
			}
		}

		private void Delete_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Delete_Click(null, null);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(exception);
			}
		}

		private void Paste_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Paste_Click(null, null);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(exception);
			}
		}

		private void Restore_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				Button_Restore_Click(null, null);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(exception);
			}
		}

		private void SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				JwDataGrid_SEMSeniorNebulaBanner.SelectAll();
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(exception);
			}
		}

		/// <summary>
		/// Query behind the grid: the display columns of the editor table, inner-joined through
		/// idea, plan, plan editor, group, group editor and account, so a row missing any link in
		/// that chain is left out. Report statistics come in by a left join, so ideas without
		/// statistics still appear, with empty statistics columns.
		/// </summary>
		private Command CreateCommand()
		{
			Command val = Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Select(BSEMSeniorNebulaBanner.DisplayColumn.Values.ToArray());
			val.InnerJoin(Prilarix.Data.V3.HuiChuan.IdeaList, new ColumnPair(Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId));
			val.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanList, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.PlanId, Prilarix.Data.V3.HuiChuan.PlanList.PlanId));
			val.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanEditor, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId));
			val.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupList, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.GroupId, Prilarix.Data.V3.HuiChuan.GroupList.GroupId));
			val.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupEditor, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.GroupId, Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId));
			val.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
			val.LeftJoin(Prilarix.Data.V3.HuiChuan.IdeaList, Prilarix.Data.V3.HuiChuan.IdeaReportStatis, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaReportStatis.IdeaId));
			return val;
		}

		/// <summary>
		/// Opens the batch-add dialog for this material type in idea tree mode. It first checks
		/// ClientSettings.w1o7CaPYBp() and does nothing when that returns false, then records the
		/// click through TrackingManager.
		/// </summary>
		private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!ClientSettings.w1o7CaPYBp())
				{
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1004000L, TextResources.RCI7UiLdhuU(109908), ELocalMateriayType.SEMNebula.GetAttachBinderData() ?? "");
				ModuleBatchAddAction moduleBatchAddAction = new ModuleBatchAddAction();
				moduleBatchAddAction.SetType(ELocalMateriayType.SEMNebula, EExBatchTreeType.Idea, EPlanBatchAddType.Normal, true);
				ShellWindow.PopupShowDialog(TextResources.RCI7UiLdhuU(147396), moduleBatchAddAction, Window.GetWindow(this));
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(66942), exception);
			}
		}

		/// <summary>
		/// Needs at least one selected row; the upload window receives GetSelectedIds as a
		/// delegate, not a ready-made list, and reads the selection through it.
		/// </summary>
		private void Upload_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (JwDataGrid_SEMSeniorNebulaBanner.SelectedCount == 0)
				{
					MessagePrompt.ShowPrompt(TextResources.RCI7UiLdhuU(20202), TextResources.RCI7UiLdhuU(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1001000L, TextResources.RCI7UiLdhuU(24492), ELocalMateriayType.SEMNebula.GetAttachBinderData());
				UploadWindow uploadWindow = new UploadWindow(GetSelectedIds, ELocalMateriayType.SEMNebula, false);
				ShellWindow.PopupShowDialog(TextResources.RCI7UiLdhuU(22976), uploadWindow, Window.GetWindow(this));
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(24506), exception);
			}
		}

		/// <summary>
		/// Opens the add dialog, which saves through AddNew; the grid is refreshed only when the
		/// dialog returns true.
		/// </summary>
		private void Button_Add_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1003000L, TextResources.RCI7UiLdhuU(24906), ELocalMateriayType.SEMNebula.GetAttachBinderData());
				AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.SEMNebula, AddNew);
				autoAdd.GetSize += GetSize;
				if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMNebula.GetAttachBinderData() + TextResources.RCI7UiLdhuU(21854), autoAdd, Window.GetWindow(this)))
				{
					FreshControl();
				}
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(24932), exception);
			}
		}

		/// <summary>
		/// Answers a size request with a one-item list holding the given size, so (300, 250) gives
		/// one Size of 300 by 250.
		/// </summary>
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
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(71220), exception);
				return null;
			}
		}

		/// <summary>
		/// Maps the dialog's column values to editor columns by exact, case-sensitive name and
		/// passes them to BSEMSeniorNebulaBanner.AddNew with the plan id, idea map and progress.
		/// Names with no matching column are logged and dropped, and the add still goes ahead with
		/// the rest.
		/// </summary>
		private bool AddNew(long planid, Dictionary<long, List<long>> ideaList, Dictionary<string, object> columnDatas, Progress prog)
		{
			Dictionary<SqlColumn, object> val = new Dictionary<SqlColumn, object>();
			List<Column> list = Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.GetColumns().ToList();
			foreach (string item in columnDatas.Keys)
			{
				string propertyName = item;
				Column val2 = list.Find((Column a) => a.Name.Equals(propertyName));
				if (val2 is null)
				{
					LogSource.Logger.Error(TextResources.RCI7UiLdhuU(138460) + propertyName + TextResources.RCI7UiLdhuU(138478));
				}
				else
				{
					val[(SqlColumn)val2] = columnDatas[propertyName];
				}
			}
			return BSEMSeniorNebulaBanner.AddNew(planid, ideaList, val, prog);
		}

		/// <summary>
		/// Exports the grid's rows, and ExportConvert turns each cell into its exported value.
		/// </summary>
		public void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ExportHelper.Export(JwDataGrid_SEMSeniorNebulaBanner, TextResources.RCI7UiLdhuU(147416), ExportConvert);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(24878), exception);
			}
		}

		/// <summary>
		/// Turns a raw cell into an export value. An empty cell becomes a fixed resource string.
		/// Tag, status, pause and show-mode codes become their descriptions, and a tag of 0 becomes
		/// null. Some listed columns are formatted as numbers and others kept as raw text. Bool
		/// zero and double zero both export as the empty-cell string. Other doubles are shown as
		/// percentages when the title contains either of two resource strings, otherwise as plain
		/// doubles.
		/// </summary>
		private object ExportConvert(DataReaderItem item, SqlColumn clm)
		{
			try
			{
				string text = (string)item[clm];
				if (text == null || string.IsNullOrEmpty(text))
				{
					return TextResources.RCI7UiLdhuU(19576);
				}
				// The column name is preferred; the alias is used when the name is null or empty.
				string text2 = clm.Name?.ToLower();
				if (string.IsNullOrEmpty(text2))
				{
					text2 = clm.AsName.ToLower();
				}
				if (text2 == TextResources.RCI7UiLdhuU(11596))
				{
					int tag = MyConvert.ToInt(text, 0);
					if (tag == 0)
					{
						return null;
					}
					return ((ETagType)tag).ToDesc();
				}
				if (text2 == TextResources.RCI7UiLdhuU(11606))
				{
					return ((EIdeaStatus)MyConvert.ToInt(text, 0)).ToDesc();
				}
				if (text2 == TextResources.RCI7UiLdhuU(24188))
				{
					return CommonTypeManager.GetPauseDesc(text);
				}
				if (text2 == TextResources.RCI7UiLdhuU(43052))
				{
					return ((EShowMode)MyConvert.ToInt(text, 0)).ToDesc();
				}
				if (text2 == TextResources.RCI7UiLdhuU(58866)
					|| text2 == TextResources.RCI7UiLdhuU(17904)
					|| text2 == TextResources.RCI7UiLdhuU(109754))
				{
					return ExportHelper.GetNumContent(text);
				}
				if (text2 == TextResources.RCI7UiLdhuU(24168)
					|| text2 == TextResources.RCI7UiLdhuU(24096)
					|| text2 == TextResources.RCI7UiLdhuU(19702)
					|| text2 == TextResources.RCI7UiLdhuU(109736)
					|| text2 == TextResources.RCI7UiLdhuU(102198))
				{
					return text.ToString();
				}
				// Only reached by columns not matched by name above, so these type checks never
				// apply to the named columns.
				if (clm.Column.Type == DataType.Bool && MyConvert.ToInt(text, 0) == 0)
				{
					return TextResources.RCI7UiLdhuU(19576);
				}
				if (clm.Column.Type == DataType.Double)
				{
					double num = MyConvert.ToDouble(text, 0.0);
					if (num == 0.0)
					{
						return TextResources.RCI7UiLdhuU(19576);
					}
					if (clm.Title.IndexOf(TextResources.RCI7UiLdhuU(110212)) >= 0 || clm.Title.IndexOf(TextResources.RCI7UiLdhuU(44312)) >= 0)
					{
						return Prilarix.Control.DisplayHelper.DoublePercent(num);
					}
					return Prilarix.Control.DisplayHelper.Double(num);
				}
				return text;
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(110220), exception);
				return 0;
			}
		}

		/// <summary>
		/// Needs a selection. The delete manager gets the count and a delegate for the selected
		/// ids, and calls BSEMSeniorNebulaBanner.DeleteSEMSeniorNebulaBanner to do the delete.
		/// </summary>
		private void Delete_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = JwDataGrid_SEMSeniorNebulaBanner.SelectedCount;
				if (selectedCount == 0)
				{
					MessagePrompt.ShowPrompt(TextResources.RCI7UiLdhuU(20202), TextResources.RCI7UiLdhuU(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1005000L, TextResources.RCI7UiLdhuU(24716), ELocalMateriayType.SEMNebula.GetAttachBinderData());
				Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.Delete(GetSelectedIds, selectedCount, ELocalMateriayType.SEMNebula, BSEMSeniorNebulaBanner.DeleteSEMSeniorNebulaBanner);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(24730), exception);
			}
		}

		/// <summary>
		/// Same flow as delete, but it goes through the manager's DeleReAdd entry with the matching
		/// business method.
		/// </summary>
		private void DeleteReAdd_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = JwDataGrid_SEMSeniorNebulaBanner.SelectedCount;
				if (selectedCount == 0)
				{
					MessagePrompt.ShowPrompt(TextResources.RCI7UiLdhuU(20202), TextResources.RCI7UiLdhuU(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1005001L, TextResources.RCI7UiLdhuU(24354), ELocalMateriayType.SEMNebula.GetAttachBinderData());
				Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.DeleReAdd(GetSelectedIds, selectedCount, ELocalMateriayType.SEMNebula, BSEMSeniorNebulaBanner.DeleteReAddSEMSeniorNebulaBanner);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(24372), exception);
			}
		}

		/// <summary>
		/// Restores the selected rows through the restore manager and passes RefreshData so the
		/// manager can reload the grid afterwards.
		/// </summary>
		private void Button_Restore_Click(object sender, RoutedEventArgs e)
		{
			int selectedCount = JwDataGrid_SEMSeniorNebulaBanner.SelectedCount;
			if (selectedCount == 0)
			{
				MessagePrompt.ShowPrompt(TextResources.RCI7UiLdhuU(20202), TextResources.RCI7UiLdhuU(9114), false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1009000L, TextResources.RCI7UiLdhuU(24702), ELocalMateriayType.SEMNebula.GetAttachBinderData());
			Prilarix.HuiChuan.Client.Controls.CommandManager.RestoreManager.Restore(GetSelectedIds, selectedCount, ELocalMateriayType.SEMNebula, BSEMSeniorNebulaBanner.ResotreSEMSeniorNebulaBanner, RefreshData);
		}

		/// <summary>
		/// Copies the selection as grid search keys together with Convert, which turns the keys
		/// into per-database id lists, and passes the columns that BSEMSeniorNebulaBanner marks for
		/// copy.
		/// </summary>
		private void Button_Copy_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedCount = JwDataGrid_SEMSeniorNebulaBanner.SelectedCount;
				if (selectedCount == 0)
				{
					MessagePrompt.ShowPrompt(TextResources.RCI7UiLdhuU(20202), TextResources.RCI7UiLdhuU(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1006000L, TextResources.RCI7UiLdhuU(24650), ELocalMateriayType.SEMNebula.GetAttachBinderData());
				Prilarix.HuiChuan.Client.Controls.CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, BSEMSeniorNebulaBanner.mCopyColumn, ELocalMateriayType.SEMNebula, CopyCutPasteType.Copy, BSEMSeniorNebulaBanner.Copy);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(24664), exception);
			}
		}

		/// <summary>
		/// Acts only when the stored clipboard model is of this material type, so content copied
		/// from another view is ignored. The paste dialog does its work through
		/// BatchCopy_ClickSubmit, and the grid refreshes only if the dialog returns true.
		/// </summary>
		private void Button_Paste_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMNebula)
				{
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1008000L, TextResources.RCI7UiLdhuU(24566), ELocalMateriayType.SEMNebula.GetAttachBinderData());
				ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
				moduleBatchCopy.setmdeliveryMode(1);
				moduleBatchCopy.SetType(ELocalMateriayType.SEMNebula, ELocalMateriayType.SEMNebulaPicture);
				moduleBatchCopy.ClickSubmit += BatchCopy_ClickSubmit;
				if (ShellWindow.PopupShowDialog(TextResources.RCI7UiLdhuU(147432), moduleBatchCopy, Window.GetWindow(this)))
				{
					TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1008001L, TextResources.RCI7UiLdhuU(67072), ELocalMateriayType.SEMNebula.GetAttachBinderData());
					RefreshData();
				}
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(24592), exception);
			}
		}

		/// <summary>
		/// Called when the paste dialog is submitted. It reads the chosen targets from the dialog,
		/// converts the clipboard model's keys into per-database idea ids and lets the paste
		/// manager write them with BSEMSeniorNebulaBanner.Paste. The dialog's own result is
		/// returned unchanged.
		/// </summary>
		private IResult BatchCopy_ClickSubmit(UserControlPopup.ButtonType button, UserControlPopup content)
		{
			ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)content;
			Dictionary<long, Dictionary<long, List<long>>> data = moduleBatchCopy.Result.Data;
			CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
			Dictionary<long, List<long>> ideaids = Convert(model.Indexs);
			Prilarix.HuiChuan.Client.Controls.CommandManager.PasteManager.PasteIdea(TextResources.RCI7UiLdhuU(147432), ideaids, data, model, BSEMSeniorNebulaBanner.Paste);
			return moduleBatchCopy.Result;
		}

		/// <summary>
		/// Same as copy but marks the clipboard entry as Cut; what happens to the source rows is up
		/// to the managers that later use the clipboard model.
		/// </summary>
		private void Button_Cut_Click(object sender, RoutedEventArgs e)
		{
			int selectedCount = JwDataGrid_SEMSeniorNebulaBanner.SelectedCount;
			if (selectedCount == 0)
			{
				MessagePrompt.ShowPrompt(TextResources.RCI7UiLdhuU(20202), TextResources.RCI7UiLdhuU(9114), false);
				return;
			}
			TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1007000L, TextResources.RCI7UiLdhuU(24442), ELocalMateriayType.SEMNebula.GetAttachBinderData());
			Prilarix.HuiChuan.Client.Controls.CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, BSEMSeniorNebulaBanner.mCopyColumn, ELocalMateriayType.SEMNebula, CopyCutPasteType.Cut, BSEMSeniorNebulaBanner.Copy);
		}

		/// <summary>
		/// Maps each word-edit mode to its business method, so the dialog can run the one the user
		/// picks. RefreshAndReloadEdit is passed to it, and any settings the dialog returns are
		/// kept for the next time it opens.
		/// </summary>
		private void WordEdit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedIndex = GetSelectedCount();
				if (selectedIndex == 0)
				{
					MessagePrompt.ShowPrompt(TextResources.RCI7UiLdhuU(20202), TextResources.RCI7UiLdhuU(9114), false);
					return;
				}
				Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> dictionary = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
				{
					{
						EWordEditType.Common,
						BSEMSeniorNebulaBanner.WordEditCommon
					},
					{
						EWordEditType.Replace,
						BSEMSeniorNebulaBanner.WordEditReplace
					},
					{
						EWordEditType.Insert,
						BSEMSeniorNebulaBanner.WordEditInsert
					},
					{
						EWordEditType.Delete,
						BSEMSeniorNebulaBanner.WordEditDelete
					}
				};
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1010000L, TextResources.RCI7UiLdhuU(66198), TextResources.RCI7UiLdhuU(137932) + ELocalMateriayType.SEMNebula.GetAttachBinderData());
				ModuleWordEdit moduleWordEdit = new ModuleWordEdit(ELocalMateriayType.SEMNebula, selectedIndex, GetSelectedIds, dictionary, RefreshAndReloadEdit, mWordEdit);
				ShellWindow.PopupShowDialog(TextResources.RCI7UiLdhuU(147448), moduleWordEdit, Window.GetWindow(this));
				if (moduleWordEdit.Result.Data != null)
				{
					mWordEdit = moduleWordEdit.Result.Data;
				}
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(66654), exception);
			}
		}

		/// <summary>
		/// URL edit runs through a single business method and keeps the returned settings in
		/// mURLEdit the same way.
		/// </summary>
		private void UrlEdit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int selectedIndex = GetSelectedCount();
				if (selectedIndex == 0)
				{
					MessagePrompt.ShowPrompt(TextResources.RCI7UiLdhuU(66596), TextResources.RCI7UiLdhuU(9114), false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1010000L, TextResources.RCI7UiLdhuU(66198), TextResources.RCI7UiLdhuU(137720) + ELocalMateriayType.SEMNebula.GetAttachBinderData());
				Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleURLEdit moduleURLEdit = new Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleURLEdit(ELocalMateriayType.SEMNebula, selectedIndex, GetSelectedIds, BSEMSeniorNebulaBanner.UrlEdit, RefreshAndReloadEdit, mURLEdit);
				ShellWindow.PopupShowDialog(TextResources.RCI7UiLdhuU(147468), moduleURLEdit, Window.GetWindow(this));
				if (moduleURLEdit.Result.Data != null)
				{
					mURLEdit = moduleURLEdit.Result.Data;
				}
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(110030), exception);
			}
		}

		/// <summary>
		/// Runs only when ClientSettings.w1o7CaPYBp() returns true. If the parameter dialog returns
		/// true, the edit manager adds the entered parameters to the selected rows, a second
		/// tracking call records completion, and the grid refreshes.
		/// </summary>
		private void AddUrlParam_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!ClientSettings.w1o7CaPYBp())
				{
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1012000L, TextResources.RCI7UiLdhuU(66514), ELocalMateriayType.SEMNebula.GetAttachBinderData() ?? "");
				string caption = TextResources.RCI7UiLdhuU(66536);
				ModuleUrlParam content = new ModuleUrlParam();
				if (ShellWindow.PopupShowDialog(caption, content, Window.GetWindow(this)))
				{
					Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.AddPara(GetSelectedCount(), GetSelectedIds, RefreshAndReloadEdit, content.Result.Data, BSEMSeniorNebulaBanner.AddPara);
					TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1012002L, TextResources.RCI7UiLdhuU(66350), ELocalMateriayType.SEMNebula.GetAttachBinderData() ?? "");
					FreshControl();
				}
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(66552), exception);
			}
		}

		/// <summary>
		/// Has no selection check here; the current count and id delegate go to the edit manager,
		/// and two tracking calls surround it.
		/// </summary>
		private void DeleteUrlParam_Click(object sender, RoutedEventArgs e)
		{
			TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1012001L, TextResources.RCI7UiLdhuU(66328), ELocalMateriayType.SEMNebula.GetAttachBinderData() ?? "");
			Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.DeletePara(GetSelectedCount(), GetSelectedIds, RefreshAndReloadEdit, BSEMSeniorNebulaBanner.DeletePara);
			TrackingManager.ClickAsync(ETrackCode.SEMNebula, 1012002L, TextResources.RCI7UiLdhuU(66350), ELocalMateriayType.SEMNebula.GetAttachBinderData() ?? "");
		}

		public override void RefreshData()
		{
			JwDataGrid_SEMSeniorNebulaBanner.ToRefreshData();
		}

		/// <summary>
		/// Refreshes the grid, then reloads the edit panel with the selected keys so it shows the
		/// values just written.
		/// </summary>
		private void RefreshAndReloadEdit()
		{
			FreshControl();
			AutoEdit.LoadData(JwDataGrid_SEMSeniorNebulaBanner.GetSelectedKeysList());
		}

		/// <summary>
		/// Builds one SearchIndex per left-tree item, each pointed at the database for that item's
		/// account. Plan ids and first-level group ids are ORed together, and the grid filter is
		/// then ANDed on. For example, Ids {5, 6} and FirstLevelIds {9} give PlanId in (5, 6) or
		/// GroupId in (9), and then the grid filter. A tree item with no ids uses the grid filter
		/// alone, or no condition at all. Failures are logged and return null.
		/// </summary>
		private SearchIndex[] BuildSearchIndexes(ExGridDataCondition pars)
		{
			try
			{
				List<SearchIndex> list = new List<SearchIndex>();
				foreach (MLeftTreeFilter selectTreeItem in SelectTreeItems)
				{
					SearchIndex val = new SearchIndex();
					val.Index = DBKeyHelper.GetDBIndex(selectTreeItem.accId);
					if (selectTreeItem.Ids != null && selectTreeItem.Ids.Count > 0)
					{
						val.Where = (WhereBuilder)(Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == selectTreeItem.Ids.ToArray());
					}
					if (selectTreeItem.FirstLevelIds != null && selectTreeItem.FirstLevelIds.Count > 0)
					{
						if (val.Where == null)
						{
							val.Where = (WhereBuilder)(Prilarix.Data.V3.HuiChuan.IdeaList.GroupId == selectTreeItem.FirstLevelIds.ToArray());
						}
						else
						{
							val.Where.Or(Prilarix.Data.V3.HuiChuan.IdeaList.GroupId == selectTreeItem.FirstLevelIds.ToArray());
						}
					}
					if (pars != null && pars.Where != null)
					{
						if (val.Where == null)
						{
							// The grid's builder is copied rather than shared, so each index owns
							// its own condition.
							val.Where = pars.Where.Copy();
						}
						else
						{
							val.Where.And(pars.Where);
						}
					}
					list.Add(val);
					// Statistics for this database index are reported as each index is built.
					DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.IdeaReportStatis, val.Index);
				}
				// The sort is stored on the shared cache, not on each index, so every index uses
				// the grid's current sort.
				searchCache.Sort = pars.Sort;
				return list.ToArray();
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(20370), exception);
				return null;
			}
		}

		/// <summary>
		/// Selection changes reload the edit panel with the new keys, so it always shows the rows
		/// currently selected.
		/// </summary>
		private void OnSelectedKeysChanged(List<string> ls)
		{
			AutoEdit.LoadData(ls);
		}

		/// <summary>
		/// Flattens the grouped selection into one SelectedIndex per platform and database id,
		/// which the edit manager uses to write batch edits.
		/// </summary>
		private List<SelectedIndex<long>> GetSelectedIndexes()
		{
			List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
			try
			{
				foreach (KeyValuePair<int, Dictionary<long, List<long>>> item in GroupSelectedKeys(JwDataGrid_SEMSeniorNebulaBanner.GetSelectedKeys()))
				{
					foreach (KeyValuePair<long, List<long>> item2 in item.Value)
					{
						list.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
					}
				}
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(20434), exception);
			}
			return list;
		}

		/// <summary>
		/// Groups selected keys as platform, then database id, then idea ids parsed from Key[0].
		/// For example, keys (plat 1, id 7, "10") and (plat 1, id 7, "11") give {1: {7: [10, 11]}}.
		/// A key that cannot be parsed is stored as 0, and an empty selection gives an empty map.
		/// </summary>
		private Dictionary<int, Dictionary<long, List<long>>> GroupSelectedKeys(List<Prilarix.Data.V3.SearchKey> ls)
		{
			Dictionary<int, Dictionary<long, List<long>>> dictionary = new Dictionary<int, Dictionary<long, List<long>>>();
			SearchKey[] array = ls.ToArray();
			if (array == null || array.Length == 0)
			{
				return dictionary;
			}
			foreach (SearchKey val in array)
			{
				int plat = val.DBIndex.Plat;
				long id = val.DBIndex.ID;
				long @long = MyConvert.ToLong((string)val.Key[0], 0L);
				if (!dictionary.ContainsKey(plat))
				{
					dictionary[plat] = new Dictionary<long, List<long>>();
				}
				if (!dictionary[plat].ContainsKey(id))
				{
					dictionary[plat][id] = new List<long>();
				}
				dictionary[plat][id].Add(@long);
			}
			return dictionary;
		}

		private int GetSelectedCount()
		{
			return JwDataGrid_SEMSeniorNebulaBanner.SelectedCount;
		}

		private List<Prilarix.Data.V3.SearchKey> GetSelectedKeys()
		{
			return JwDataGrid_SEMSeniorNebulaBanner.GetSelectedKeys();
		}

		/// <summary>
		/// Handed to the upload, delete, restore and edit helpers as a delegate. It reads the grid
		/// selection through InvokeHelper and then groups it with Convert.
		/// </summary>
		private Dictionary<long, List<long>> GetSelectedIds()
		{
			List<Prilarix.Data.V3.SearchKey> _Keys = new List<SearchKey>();
			InvokeHelper.Invoke(new Action(() =>
			{
				_Keys = JwDataGrid_SEMSeniorNebulaBanner.GetSelectedKeys();
			}), null, true, DispatcherPriority.Normal);
			return Convert(_Keys);
		}

		/// <summary>
		/// Groups keys by database id and casts Key[0] to long, so three keys on database 7 with
		/// ideas 1, 2, 3 give {7: [1, 2, 3]}. Unlike GroupSelectedKeys, it does not split by
		/// platform.
		/// </summary>
		private Dictionary<long, List<long>> Convert(List<Prilarix.Data.V3.SearchKey> aKeys)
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
		/// Rebuilds the columns from the current configuration, replaces them in the grid and
		/// reloads the data; this also rebuilds filterlist.
		/// </summary>
		internal void ResetColumns()
		{
			try
			{
				int num;
				List<ExGridDataColumn> dataGridColumn = GetDataGridColumn(out num);
				JwDataGrid_SEMSeniorNebulaBanner.ResetColumn(searchCache, dataGridColumn, num);
				RefreshData();
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(25180), exception);
			}
		}

		private void FreshControl()
		{
			JwDataGrid_SEMSeniorNebulaBanner.FreshChontrol();
		}

		/// <summary>
		/// The tracking handlers only report grid search, sort and filter use; the sort handler
		/// adds the column's sort name when the event carries one.
		/// </summary>
		private void OnTrackingTextSearch(object el)
		{
			TrackingManager.ClickAsync(ETrackCode.BID, 2001001L, TextResources.RCI7UiLdhuU(21154), TextResources.RCI7UiLdhuU(16706));
		}

		private void OnTrackingSortChanged(object el)
		{
			string text = string.Empty;
			if (el is Prilarix.Control.JwDataGridColumnSort jwDataGridColumnSort)
			{
				text = jwDataGridColumnSort.ColumnSortName;
			}
			TrackingManager.ClickAsync(ETrackCode.BID, 2003001L, TextResources.RCI7UiLdhuU(21178) + text + TextResources.RCI7UiLdhuU(21188), TextResources.RCI7UiLdhuU(16706));
		}

		private void OnTrackingFilter(object el)
		{
			if (el is ExGridDataColumn exGridDataColumn)
			{
				TrackingManager.ClickAsync(ETrackCode.BID, 2002001L, TextResources.RCI7UiLdhuU(21202) + exGridDataColumn.ColumnName + TextResources.RCI7UiLdhuU(21188), TextResources.RCI7UiLdhuU(16706));
			}
		}

		/// <summary>
		/// Applies a saved template as the grid's custom filter when its border is clicked. A
		/// template with no usable conditions is ignored, and the current filter stays as it is.
		/// </summary>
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
			WhereBuilder val = GetAdvSearchWhere(mAdvSearchTemplateItem.Conditions);
			if (val.WhereCount <= 0)
			{
				return;
			}
			JwDataGrid_SEMSeniorNebulaBanner.SetFilterCustomWhere(TextResources.RCI7UiLdhuU(21212), mAdvSearchTemplateItem.TemplateName, val);
		}

		/// <summary>
		/// ANDs together the where-builders of all conditions that produce at least one clause. A
		/// null or empty list, or conditions that all come back empty, give an empty builder.
		/// </summary>
		public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
		{
			WhereBuilder val = new WhereBuilder();
			if (conditions == null || conditions.Count <= 0)
			{
				return val;
			}
			foreach (MAdvSearchColumnCondition condition in conditions)
			{
				WhereBuilder val2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
				if (val2.WhereCount > 0)
				{
					val.And(val2);
				}
			}
			return val;
		}

		/// <summary>
		/// Opens the advanced-search dialog on an existing template, using the current filterlist
		/// as the columns it can search; saving comes back through OnAdvSearchSaved.
		/// </summary>
		private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
				{
					return;
				}
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(SearchUnique, filterlist, OnAdvSearchSaved, mAdvSearchTemplateItem);
				ShellWindow.PopupShowDialog(TextResources.RCI7UiLdhuU(21224), moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(SearchUnique + TextResources.RCI7UiLdhuU(21236), exception);
			}
		}

		/// <summary>
		/// After confirmation, reloads this user's templates, removes the one whose UUID matches
		/// the clicked item, saves the list and reloads the combo box. If no UUID matches, the list
		/// is saved back unchanged.
		/// </summary>
		private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
				{
					return;
				}
				if (JwMessageBox.Show(TextResources.RCI7UiLdhuU(21336) + mAdvSearchTemplateItem.TemplateName + TextResources.RCI7UiLdhuU(21354), TextResources.RCI7UiLdhuU(9114), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(SearchUnique, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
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
					AdvSearchManager.SaveTemplates(SearchUnique, DataCache.UserId, searchTemplates);
					LoadSearchTemplates();
				}
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(SearchUnique + TextResources.RCI7UiLdhuU(21362), exception);
			}
		}

		private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
		{
			try
			{
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(SearchUnique, filterlist, OnAdvSearchSaved, null);
				ShellWindow.PopupShowDialog(TextResources.RCI7UiLdhuU(21224), moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(SearchUnique + TextResources.RCI7UiLdhuU(21466), exception);
			}
		}

		/// <summary>
		/// Reloads the template list, then applies the saved template's filter and refreshes the
		/// grid. Unlike a click on a template, this applies the filter even when the template has
		/// no usable conditions.
		/// </summary>
		private void OnAdvSearchSaved(MAdvSearchTemplateItem MAdvSearchTemplateItem)
		{
			LoadSearchTemplates();
			if (MAdvSearchTemplateItem == null)
			{
				return;
			}
			WhereBuilder val = GetAdvSearchWhere(MAdvSearchTemplateItem.Conditions);
			JwDataGrid_SEMSeniorNebulaBanner.SetFilterCustomWhere(TextResources.RCI7UiLdhuU(21212), MAdvSearchTemplateItem.TemplateName, val);
			RefreshData();
		}

		/// <summary>
		/// Loads templates on a pool thread and assigns them to the combo box through BeginInvoke,
		/// so the combo box is only touched through the dispatcher.
		/// </summary>
		private void LoadSearchTemplates()
		{
			ThreadPoolHelper.Work(() =>
			{
				MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(SearchUnique, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
				InvokeHelper.BeginInvoke(new Action(() =>
				{
					JwComboBoxSearch_AdvSearch.ItemsSource = templates;
				}), this, true, DispatcherPriority.Normal);
			}, "");
		}

		/// <summary>
		/// Attaches a filter for one plan, whose id comes from kv.Tag and whose label comes from
		/// kv.Key. A tag that is missing, not a number, or not positive adds no filter.
		/// </summary>
		internal void FilterByPlan(KeyValueItem kv)
		{
			try
			{
				long num = MyConvert.ToLong(kv.Tag, 0L);
				if (num > 0)
				{
					string key = kv.Key;
					WhereBuilder val = new WhereBuilder();
					val.And(Prilarix.Data.V3.HuiChuan.PlanList.PlanId == (Value)num);
					JwDataGrid_SEMSeniorNebulaBanner.SetFilterAttach(SearchUnique + TextResources.RCI7UiLdhuU(25206), TextResources.RCI7UiLdhuU(25232), key, val);
				}
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(25240), exception);
			}
		}

		/// <summary>
		/// Loads one row into the edit panel. ide must be two parts split on '_': the first picks
		/// the database and the second is the idea id, so "12_345" reads idea 345 from the database
		/// for 12. Input without exactly two parts is ignored. If the query does not return exactly
		/// one row, the panel is cleared. State values are shown as status descriptions and all
		/// other columns as strings. RepeatTag and LocalStatus are selected as well, to set the
		/// panel's error display.
		/// </summary>
		private void AutoEdit_SetEditValue(string ide)
		{
			try
			{
				if (mColumnName == null)
				{
					InitColumnNames();
				}
				// The two extra columns are only for SetError; they are not part of the values
				// list, so the values keep the order of mColumnName.
				List<SqlColumn> list = mColumnName.Values.ToList();
				list.Add((SqlColumn)Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.RepeatTag);
				list.Add((SqlColumn)Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus);
				Command val = Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Select(list.ToArray());
				string[] array = ide.Split('_');
				if (array == null || array.Length != 2)
				{
					return;
				}
				long num = MyConvert.ToLong(array[0], 0L);
				long num2 = MyConvert.ToLong(array[1], 0L);
				val.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == (Value)num2);
				DataReader val2 = val.ExecuteDataReader(DBKeyHelper.GetDBIndex(num));
				if (val2.Read().Count() != 1)
				{
					AutoEdit.SetClear();
					return;
				}
				DataReaderItem val3 = val2.Read().First();
				List<string> list2 = new List<string>();
				foreach (SqlColumn value in mColumnName.Values)
				{
					if (value.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.State.Name))
					{
						object obj = val3[value.Column];
						list2.Add((obj == null) ? TextResources.RCI7UiLdhuU(19576) : ((EIdeaStatus)MyConvert.ToInt(obj, 0)).ToDesc());
					}
					else
					{
						list2.Add((string)val3[value.Column]);
					}
				}
				AutoEdit.ApplyValues(list2);
				AutoEdit.SetError((long?)val3[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.RepeatTag], (string)val3[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus]);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(138642), exception);
			}
		}

		/// <summary>
		/// Sends per-row values for one field to the batch edit manager. It does nothing when there
		/// is no data or name, or when the field map has not been built yet. An unknown field is
		/// logged and skipped.
		/// </summary>
		private void AutoEdit_DicValueChanged(string name, Dictionary<long, string> data)
		{
			try
			{
				if (mColumnName == null || data == null || data.Count == 0 || string.IsNullOrEmpty(name))
				{
					return;
				}
				string name2 = ControlHelper.GetName(name);
				if (!mColumnName.TryGetValue(name2, out SqlColumn value))
				{
					LogSource.Logger.Error(TextResources.RCI7UiLdhuU(138670) + name2 + TextResources.RCI7UiLdhuU(138478));
					return;
				}
				Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.EditBatchMethod(value.Column, data, GetSelectedCount, GetSelectedIndexes, RefreshAndReloadEdit, BSEMSeniorNebulaBanner.UpdataEditor, JwDataGrid_SEMSeniorNebulaBanner.GetSelectedKeys);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(138700), exception);
			}
		}

		/// <summary>
		/// Sends a single edited field value to the edit manager. Unchanged data is ignored. An
		/// empty value while more than one row is selected is also ignored, so clearing the field
		/// does not write an empty value to every selected row. An unknown field is logged and
		/// skipped.
		/// </summary>
		private void AutoEdit_Changed(string name, JwReturnData data)
		{
			try
			{
				if (mColumnName == null)
				{
					InitColumnNames();
				}
				if (!data.IsChanged)
				{
					return;
				}
				if (string.IsNullOrEmpty(data.Value) && GetSelectedCount() > 1)
				{
					return;
				}
				string name2 = ControlHelper.GetName(name);
				if (!mColumnName.TryGetValue(name2, out SqlColumn value))
				{
					LogSource.Logger.Error(TextResources.RCI7UiLdhuU(138670) + name2 + TextResources.RCI7UiLdhuU(138478));
					return;
				}
				Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.EditorMethod(value.Column, data.Value, GetSelectedCount, GetSelectedIndexes, RefreshAndReloadEdit, BSEMSeniorNebulaBanner.UpdataEditor, JwDataGrid_SEMSeniorNebulaBanner.GetSelectedKeys);
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(22006), exception);
			}
		}

		/// <summary>
		/// Builds mColumnName from the labels the edit panel reads, keeping only labels that
		/// exactly match an editor table column name. If this throws, the map may be left partly
		/// filled.
		/// </summary>
		private void InitColumnNames()
		{
			try
			{
				List<string> list = AutoEdit.ReadFileLabels();
				mColumnName = new Dictionary<string, SqlColumn>();
				List<Column> list2 = Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.GetColumns().ToList();
				foreach (string item in list)
				{
					string propertyName = item;
					Column val = list2.Find((Column a) => a.Name.Equals(propertyName));
					if (val is not null)
					{
						mColumnName[propertyName] = (SqlColumn)val;
					}
				}
			}
			catch (Exception exception)
			{
				LogSource.Logger.Error(TextResources.RCI7UiLdhuU(138734), exception);
			}
		}

		/// <summary>
		/// Fills the eight column configuration groups and starts filterlist empty, so the
		/// advanced-search dialogs get an empty list rather than null before any columns are built.
		/// </summary>
		static SEMSeniorNebulaBannerControl()
		{
			columnconfigenum = new List<ColumnConfigEnum>
			{
				ColumnConfigEnum.SEMNebulaBanner,
				ColumnConfigEnum.CreativeColumn1,
				ColumnConfigEnum.CreativeColumn2,
				ColumnConfigEnum.CreativeColumn3,
				ColumnConfigEnum.CreativeColumn4,
				ColumnConfigEnum.CreativeColumn5,
				ColumnConfigEnum.CreativeColumn6,
				ColumnConfigEnum.CreativeColumn7
			};
			filterlist = new List<MSearchColumnType>();
		}
	}
}
