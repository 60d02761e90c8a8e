/*
 * Runs a WPF grid screen over the SEMSeniorProductDetailsEditor table. It builds the grid's
 * columns and filters from saved column settings and database column metadata, and it feeds the
 * grid through a SearchCache whose query joins the editor rows to idea, plan, group, account and
 * report-statistics tables. The grid pulls rows through the GetSearchIndex and LoadData callbacks,
 * which turn the current tree selection plus the grid's own filter into one search index per
 * account. Toolbar buttons and hotkeys share one set of click handlers, which pass selected-row
 * delegates such as GetIds to the BSEMSeniorProductDetails business methods and shared managers.
 * The AutoEdit panel follows the grid selection, and its edits reach editor-table columns through
 * dBEditColumnDic, which is built lazily on first use.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Prilarix.Data.V3.HuiChuan;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
	/// <summary>
	/// SEMSeniorProductDetailsControl.xaml 的交互逻辑
	/// </summary>
	public partial class SEMSeniorProductDetailsControl : MainControlContent
	{
		/// <summary>
		/// Title shown on every message box this control raises.
		/// </summary>
		private const string TipTitle = "提示";
		/// <summary>
		/// Shared prompt for every action that needs at least one selected row; only the URL edit
		/// uses its own wording.
		/// </summary>
		private const string NoSelectionTip = "请先选择要操作的数据！";
		/// <summary>
		/// Placeholder text used by ExportValue for null, empty or zero cells and by
		/// autoEdit_SetEditValue when the state column holds null.
		/// </summary>
		private const string EmptyText = "-";
		/// <summary>
		/// The LocalStatus value that, together with empty string and null, counts as "no local
		/// error" in LocalErrorWhere and LocalNoErrorWhere.
		/// </summary>
		private const string NoErrorStatus = "0";

		/// <summary>
		/// Created once in the constructor from CreateCommand; InitGridColoumn, LoadData and
		/// DataGrid_ResetColumn all use it, so none of them may run before construction finishes.
		/// </summary>
		private SearchCache searchCache;
		/// <summary>
		/// Static, so every instance of this control shares one list; each LoadColumn call replaces
		/// it, and the advanced-search dialogs of all instances then see the column set from the
		/// most recent load.
		/// </summary>
		private static List<MSearchColumnType> advSearchColumns = new List<MSearchColumnType>();
		/// <summary>
		/// Maps AutoEdit column names to editor-table columns; it stays null until GetDBEditColumn
		/// runs, which the edit handlers trigger on demand.
		/// </summary>
		private Dictionary<string, SqlColumn> dBEditColumnDic;
		/// <summary>
		/// Settings returned by the last word-edit dialog, handed back to the next ModuleWordEdit
		/// so it reopens with them; _urlEditModel does the same for the URL dialog.
		/// </summary>
		private WordEditModel _wordEditModel;
		private URLEditModel _urlEditModel;

		/// <summary>
		/// Each hotkey gets its own RoutedCommand instance, which InitControlEvent uses to link one
		/// CommandBinding with one KeyBinding; the commands hold no logic of their own.
		/// </summary>
		private readonly RoutedCommand _addCommand = new RoutedCommand();
		private readonly RoutedCommand _batchAddCommand = new RoutedCommand();
		private readonly RoutedCommand _reAddCommand = new RoutedCommand();
		private readonly RoutedCommand _copyCommand = new RoutedCommand();
		private readonly RoutedCommand _cutCommand = new RoutedCommand();
		private readonly RoutedCommand _deleteCommand = new RoutedCommand();
		private readonly RoutedCommand _pasteCommand = new RoutedCommand();
		private readonly RoutedCommand _restoreCommand = new RoutedCommand();
		private readonly RoutedCommand _selectAllCommand = new RoutedCommand();

		#region 列表相关
		/// <summary>
		/// Public entry that builds the columns and hands them to the grid together with
		/// searchCache; any failure is only logged, so the grid is left uninitialised rather than
		/// throwing to the caller.
		/// </summary>
		public void InitGridColoumn()
		{
			try
			{
				List<ExGridDataColumn> columns = LoadColumn(out int fiexedColumnsCount);
				// Rows start sorted by EditorTag in descending order.
				ExGridDataSort defaultSort = new ExGridDataSort(SEMSeniorProductDetailsEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
				JwDataGrid_SEMSeniorProductDetails.InitDataGrid(searchCache, columns, defaultSort, fiexedColumnsCount, 120, 50, 2000);
			}
			catch (Exception ex)
			{
				Log.Error("列表初始化失败！", ex);
			}
		}
		/// <summary>
		/// Column-config ids passed to ColumnConfigHelper.GetColumnConfig; the order and widths it
		/// returns decide which database columns appear after the two leading status columns.
		/// </summary>
		static readonly List<ColumnConfigEnum> columnIds = new List<ColumnConfigEnum> {
			ColumnConfigEnum.SEMSeniorProductDetails,
			ColumnConfigEnum.PlanName,
            ColumnConfigEnum.GroupName,
			ColumnConfigEnum.ProductName,
			ColumnConfigEnum.RobotCreativityStatus,
			ColumnConfigEnum.RobotCreativityStatusTags,
			ColumnConfigEnum.RobotCreativityStatusIntegrity,
			ColumnConfigEnum.RobotCreativityStatusAcc,
		};
		/// <summary>
		/// Builds the ordered grid columns and refills the static advSearchColumns list.
		/// LocalStatus and EditorTag are placed first, then every saved config whose name matches a
		/// DisplayColumn entry. Only the config-driven columns contribute to the advanced-search
		/// list; the search items made for the two leading columns are discarded.
		/// </summary>
		private List<ExGridDataColumn> LoadColumn(out int fiexedColumnsCount)
		{
			List<ExColumnConfigModel> columnConfigs = ColumnConfigHelper.GetColumnConfig(columnIds, out fiexedColumnsCount);
			List<ExGridDataColumn> dataColumns = new List<ExGridDataColumn>();
			// Reset before the loop, so a column that disappears from the saved config also
			// disappears from advanced search.
			advSearchColumns = new List<MSearchColumnType>();

			// LocalStatus goes at position 0 and EditorTag at position 1, ahead of every
			// configured column.
			GetGridFilter(SEMSeniorProductDetailsEditor.LocalStatus, out ExGridDataColumn localColumn, out MSearchColumnType localOperyed);
			if (localColumn != null)
            {
				dataColumns.Insert(0, localColumn);
			}
			GetGridFilter(SEMSeniorProductDetailsEditor.EditorTag, out ExGridDataColumn pushColumn, out MSearchColumnType pushVopeyed);
			if (pushColumn != null)
			{
				dataColumns.Insert(1, pushColumn);
			}
			// The fixed count from GetColumnConfig is replaced: it restarts at 3 and grows by one
			// for each matched config marked fixed. For example, two fixed configs that both match
			// DisplayColumn give 5.
			fiexedColumnsCount = 3;
			foreach (ExColumnConfigModel config in columnConfigs)
			{
				// Matching uses the lowercased config name as the key; a config with no
				// DisplayColumn entry is skipped completely, including its fixed flag.
				if (BSEMSeniorProductDetails.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out SqlColumn column))
				{
					// A null dataColumn means either that GetGridFilter failed or that the column
					// has no grid form; the search item is checked separately because some cases
					// create only the grid column.
					GetGridFilter(column, out ExGridDataColumn dataColumn, out MSearchColumnType operyed);
					if (dataColumn != null)
					{
						// The saved width overrides whatever width GetGridFilter chose.
						dataColumn.Width = config.Width;
						dataColumns.Add(dataColumn);
					}
					if (operyed != null)
					{
						advSearchColumns.Add(operyed);
					}
					if (config.IsFixed)
					{
						fiexedColumnsCount++;
					}
				}
			}
			return dataColumns;
		}

		/// <summary>
		/// 根据数据库元数据获取列表列的设置
		/// </summary>
		/// <param name="sqlColumn"></param>
		/// <returns></returns>
		private void GetGridFilter(SqlColumn sqlColumn, out ExGridDataColumn dataColumn, out MSearchColumnType operyed)
		{
			// Picks the grid column type and the optional advanced-search type from the lowercased
			// column name. Template columns borrow CellTemplates from XAML resources, enum columns
			// get fixed item lists, and any unlisted name falls to a numeric column. On any
			// exception both outputs are reset to null, so callers only need null checks.
			try
			{
				dataColumn = null;
				operyed = null;
				string name = sqlColumn.Name.ToLower();

				// Matching is on the lowercased name, so case differences in the metadata still
				// reach the intended case.
				switch (name)
				{
					case "idea_name":        //创意名称
                        {
							DataTemplate _tempalte = null;
							// The template is read inside InvokeHelper.Invoke and used straight
							// after the call, so this relies on Invoke having run the delegate
							// before it returns.
							InvokeHelper.Invoke(() =>
							{
								_tempalte = (Resources["IdeaNameTemplate"] as DataGridTemplateColumn).CellTemplate;
							});
							// The idea-name column gets an enum filter whose items come from
							// CommonFilterHelper.ErrorFilter and whose WHERE is built by this
							// class's ErrorFilter. It creates no advanced-search entry.
							dataColumn = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.EnumFilter, CommonFilterHelper.ErrorFilter, ErrorFilter), null, 30);
							break;
						}
					case "project_tag":       //推标
						{
							DataTemplate _tempalte = null;
							InvokeHelper.Invoke(() =>
							{
								_tempalte = (Resources["ExistStatisTemplate"] as DataGridTemplateColumn).CellTemplate;
							});
							// An enum filter from CommonFilterHelper.TagFilter with a null
							// where-builder callback, so the grid's default enum handling applies;
							// it has no advanced-search entry either.
							dataColumn = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.EnumFilter, CommonFilterHelper.TagFilter, null), null, 30);
							break;
						}
					case "idea_tag":
						{
							dataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(), null);
							operyed = new MSearchColumnType(sqlColumn, FilterEnum.Text);
							break;
						}
					case "local_state":
					case "local_plan_state":
                        {
							// Both local state columns share one configuration, using the
							// FilterItemManage template type and a text search.
							dataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.FilterItemManage);
							operyed = new MSearchColumnType(sqlColumn, FilterEnum.Text);
							break;
						}					
					case "pause":
                        {
							dataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null);
							operyed = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.Pause);
							break;
						}
					case "never_show_flag":
						{
							// Local two-item enum (values 1 and 2). The same list object backs
							// both the grid filter and the advanced-search item, so they always
							// offer the same choices.
							List<MEnumFilterItem> list = new List<MEnumFilterItem>();
							list.Add(new MEnumFilterItem { Text = "标准", Value = 1L });
							list.Add(new MEnumFilterItem { Text = "专家", Value = 2L });
							dataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.EnumFilter, list), null);
							operyed = new MSearchColumnType(sqlColumn, FilterEnum.Enum, list);
							break;
						}
					case "idea_status":
                        {
							// EnumFilterManager.IdeaStatus() is called once for the grid filter
							// and once for the search item.
							dataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()), null);
							operyed = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
							break;
						}
					case "local_error_info":   //中文说明
						{
							dataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null);
							operyed = new MSearchColumnType(sqlColumn, FilterEnum.Text);
							break;
						}
					case "local_error_code":   //错误码
						{
							DataTemplate dataTemplate = null;
							InvokeHelper.Invoke(() =>
							{
								// This lookup passes the control to Invoke, unlike the other
								// template reads in this switch.
								dataTemplate = (Resources["ErrorCode"] as DataGridTemplateColumn).CellTemplate;

							},this);
							// The error-code column has a template but no filter object and no
							// advanced-search item.
							dataColumn = new ExGridDataColumn(sqlColumn, dataTemplate, false, true, null);
							break;
						}
					case "order_no":
						{
							dataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(), null);
							operyed = new MSearchColumnType(sqlColumn, FilterEnum.Text);

							break;
						}
					// Every other column is treated as numeric. Names ending in _cost, _account or
					// _deposit get DataCache.CashSeparator appended in brackets: a column titled T
					// named x_cost becomes "T(" + separator + ")". The suffix check is
					// case-sensitive because it uses the original Name.
					default:
						{
							string title = sqlColumn.Title;
							if (sqlColumn.Name.EndsWith("_cost"))
							{
								title += "(" + DataCache.CashSeparator + ")";
							}
							else if (sqlColumn.Name.EndsWith("_account"))
							{
								title += "(" + DataCache.CashSeparator + ")";
							}
							else if (sqlColumn.Name.EndsWith("_deposit"))
							{
								title += "(" + DataCache.CashSeparator + ")";
							}
							dataColumn = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit());
							// The adjusted title is passed to the search item as well, so advanced
							// search shows the same label as the grid header.
							operyed = new MSearchColumnType(sqlColumn, FilterEnum.Number, null, title, "");
							break;
						}
				}
			}
			catch (Exception ex)
			{
                Log.Error($"获取列表设置失败！", ex);
				dataColumn = null;
				operyed = null;
			}
		}
		/// <summary>
		/// Turns the idea-name enum filter into a WHERE on LocalStatus. Two selected values give
		/// error OR no-error, which covers every row. One value is parsed: 0 gives error rows and 1
		/// gives no-error rows. A null list, or any other count, leaves value at 0 and so gives
		/// error rows. A single value other than 0 or 1 returns the empty builder.
		/// </summary>
		private WhereBuilder ErrorFilter(SqlColumn column,MSearchFilter filter)
		{
			WhereBuilder result = new WhereBuilder();
            try
            {
                MSearchFilterItem filterItem = filter.FilterItem;
				// Starts at 0, so with no usable selection the filter falls through to the error
				// condition.
				int? value = 0;
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
				{
					result = LocalErrorWhere() | LocalNoErrorWhere();
					// Cleared so that neither check below overwrites the combined condition.
					value = null;
				}
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
				{
					value = MyConvert.ToInt(filterItem.ValueList[0]);
				}
				if (value == 0)
				{
					result = LocalErrorWhere();
				}
				if (value == 1)
				{
					result = LocalNoErrorWhere();
				}
                return result;
            }
            catch (Exception ex)
            {
                // Any exception returns the builder as it stood, which may still be empty.
                Log.Error($"", ex);
				return result;
            }
        }
		/// <summary>
		/// A row has a local error only when LocalStatus is not empty, not NoErrorStatus and not
		/// null; the overloaded &amp; operator joins these into one condition.
		/// </summary>
		private WhereBuilder LocalErrorWhere()
		{
			return SEMSeniorProductDetailsEditor.LocalStatus != "" & SEMSeniorProductDetailsEditor.LocalStatus != NoErrorStatus & SEMSeniorProductDetailsEditor.LocalStatus != new Value(null);
		}
		private WhereBuilder LocalNoErrorWhere()
		{
			// The complement of LocalErrorWhere: empty, NoErrorStatus or null, joined with |, so
			// every row matches exactly one of the two.
			return SEMSeniorProductDetailsEditor.LocalStatus == "" | SEMSeniorProductDetailsEditor.LocalStatus == NoErrorStatus | SEMSeniorProductDetailsEditor.LocalStatus == new Value(null);
		}
		#endregion

		/// <summary>
		/// Used as the key for saved advanced-search templates, the grid's SearchUnique id and the
		/// plan-filter name, so changing it detaches templates already saved under the old value.
		/// </summary>
		private readonly string _windowName = "SEMSeniorProductDetailsControl";
        public SEMSeniorProductDetailsControl()
		{
			// Must come first, because the named XAML controls used below exist only after it
			// runs.
			InitializeComponent();
			// The cache runs CreateCommand's query and identifies rows by IdeaId plus AccountId;
			// this is why each selected key carries an id at Key[0] and an account in DBIndex.
			searchCache = new SearchCache(CreateCommand(), new Column[] { SEMSeniorProductDetailsEditor.IdeaId, Data.V3.HuiChuan.Account.AccountId });
            // Wiring runs after searchCache exists, because it installs LoadData, which reads the
            // cache.
            InitControlEvent();
		}

		#region init control data
        /// <summary>
        /// Connects buttons, grid callbacks, tracking, advanced search and AutoEdit, then binds
        /// hotkeys. A hotkey is bound only when HotkeyManager returns a definition for it; in that
        /// case the command is assigned to both the CommandBinding and the KeyBinding so the key
        /// fires the same handler as the button.
        /// </summary>
        private void InitControlEvent()
        {
            Button_Add.Click += ButtonOpenEditor_SEMKeyWords_Click;
            Button_Export.Click += Button_Export_Click;
            //edit
            CB4.Click += ButtonWordEdit_Click;
            CB5.Click += ButtonUrlEdit_Click;
            Button_AddBatch.Click += ButtonBatchAdd_SEMKeyWords_Click;
            CB1.Click += ButtonDelete_SEMKeyWords_Click;
            TSSelectItem.Click += ButtonReAdd_SEMKeyWords_Click;
            Button_Restore.Click += ButtonRestoreMaterial_SEMKeyWords_Click;
           Button_Copy.Click += ButtonCopyMaterial_SEMKeyWords_Click;
            Button_Paste.Click += ButtonPasteMaterial_SEMKeyWords_Click;
            Button_Cut.Click += ButtonCutMaterial_SEMKeyWords_Click;
            Button_UrlParamBatchEdit.Click += Button_UrlParamBatchEdit_Click;
            Button_UrlParamBatchDelete.Click += Button_UrlParamBatchDelete_Click;
            JwButtonBoxItem_Upload.Click += Button_Upload_SEMKeyWords_Click;
         
            //datagrid
            JwDataGrid_SEMSeniorProductDetails.GetSearchIndex = GetSearchIndex;
            // The grid calls back into LoadData whenever it needs rows; GetSearchIndex is
            // installed above so the grid can also request the raw indices.
            JwDataGrid_SEMSeniorProductDetails.LoadData = LoadData;

            JwDataGrid_SEMSeniorProductDetails.SearchWatermark = $"关键词、{Constants.IdeaName}";
            // Built from _windowName, so it changes together with that name.
            JwDataGrid_SEMSeniorProductDetails.SearchUnique = $"{_windowName}307";
            // Selection changes drive the AutoEdit panel.
            JwDataGrid_SEMSeniorProductDetails.SelectedKeysChanged += JwDataGrid_SEMIdeaDetails_SelectedKeysChanged;
            // Column reorders or resizes are persisted straight away.
            JwDataGrid_SEMSeniorProductDetails.ColumnHeaderChanged += DataGrid_ColumnHeaderChanged;

            //tracking
            JwDataGrid_SEMSeniorProductDetails.TrackingFilterEvent += DataGrid_TrackingFilterEvent;
            JwDataGrid_SEMSeniorProductDetails.TrackingSortChangedEvent += DataGrid_TrackingSortChangedEvent;
            JwDataGrid_SEMSeniorProductDetails.TrackingTextSearchEvent += DataGrid_TrackingTextSearchEvent;

            //advsearch
            JwComboBoxSearch_AdvSearch.SelectedValuePath = @"UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = @"TemplateName";
            // Template items show the UUID as value and TemplateName as text; the four events
            // below apply, add, delete and edit templates.
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Loads on a worker thread, so the combo box fills later, after the constructor
            // returns.
            LoadAdvSearchTemplate();

            //autoedit
            AutoEdit.SetControl(ELocalMateriayType.SEMSeniorProductDetails);
            // AutoEdit raises single-value edits, batch edits, requests to fill its fields and
            // size queries; each maps to a handler below.
            AutoEdit.ChangedEvent += autoEdit_ChangedEvent;
            AutoEdit.DicValueChanged += autoEdit_DicValueChanged;
            AutoEdit.SetEditValue += autoEdit_SetEditValue;
            AutoEdit.GetSize += GetSize;
            // Called with null, so the panel starts with no selected rows.
            AutoEdit.LoadData(null);

            // Each block below follows one pattern: look up the hotkey, and only if one is
            // defined, assign the private RoutedCommand, attach the Executed handler and copy the
            // key and modifiers.
            var popup = HotkeyManager.GetHotkey(HotkeyManager.PopupWindowSelectedAll);
            if (popup != null)
            {
                CB_SelectAll.Command = _selectAllCommand;
                CB_SelectAll.Executed += CB_SelectAll_Executed;
                KB_SelectAll.Key = popup.Key;
                KB_SelectAll.Modifiers = popup.Modifier;
                KB_SelectAll.Command = CB_SelectAll.Command;
            }
          
            //excel
            var addmaterial1 = HotkeyManager.GetHotkey(HotkeyManager.AddMaterial);
            if (addmaterial1 != null)
            {
                CB_Add1.Command = _addCommand;
                CB_Add1.Executed += CB_Add1_Executed;
                KB_Add1.Key = addmaterial1.Key;
                KB_Add1.Modifiers = addmaterial1.Modifier;
                KB_Add1.Command = CB_Add1.Command;
            }


            //batch add
            var batchadd = HotkeyManager.GetHotkey(HotkeyManager.BatchAdd);
            if (batchadd != null)
            {
                CB_BatchAdd.Command = _batchAddCommand;
                CB_BatchAdd.Executed += CB_BatchAdd_Executed;
                KB_BatchAdd.Key = batchadd.Key;
                KB_BatchAdd.Modifiers = batchadd.Modifier;
                KB_BatchAdd.Command = CB_BatchAdd.Command;
            }


            //delete
            var deleteHotkey = HotkeyManager.GetHotkey(HotkeyManager.DeleteMaterial);
            if (deleteHotkey != null)
            {
                CB_Delete.Command = _deleteCommand;
                CB_Delete.Executed += CB_C_Delete_Executed;
                KB_Delete.Key = deleteHotkey.Key;
                KB_Delete.Modifiers = deleteHotkey.Modifier;
                KB_Delete.Command = CB_Delete.Command;
            }

            //copy
            var copyHotkey = HotkeyManager.GetHotkey(HotkeyManager.CopyMaterial);
            if (copyHotkey != null)
            {
                CB_Copy.Command = _copyCommand;
                CB_Copy.Executed += CB_Copy_Executed;
                KB_Copy.Key = copyHotkey.Key;
                KB_Copy.Modifiers = copyHotkey.Modifier;
                KB_Copy.Command = CB_Copy.Command;
            }


            //paste
            var pasteHotkey = HotkeyManager.GetHotkey(HotkeyManager.PasteMaterial);
            if (pasteHotkey != null)
            {
                CB_Paste.Command = _pasteCommand;
                CB_Paste.Executed += CB_Paste_Executed;
                KB_Paste.Key = pasteHotkey.Key;
                KB_Paste.Modifiers = pasteHotkey.Modifier;
                KB_Paste.Command = CB_Paste.Command;
            }


            //cut
            var cutHotkey = HotkeyManager.GetHotkey(HotkeyManager.CutMaterial);
            if (cutHotkey != null)
            {
                CB_Cut.Command = _cutCommand;
                CB_Cut.Executed += CB_Cut_Executed;
                KB_Cut.Key = cutHotkey.Key;
                KB_Cut.Modifiers = cutHotkey.Modifier;
                KB_Cut.Command = CB_Cut.Command;
            }

            //Restore
            var Restore = HotkeyManager.GetHotkey(HotkeyManager.ReStore);
            if (Restore != null)
            {
                TS1.Command = _restoreCommand;
                TS1.Executed += CB_Restore_Executed;
                KB_Restore.Key = Restore.Key;
                KB_Restore.Modifiers = Restore.Modifier;
                KB_Restore.Command = TS1.Command;
            }

            //TS
            var reAdd = HotkeyManager.GetHotkey(HotkeyManager.ReAdd);
            if (reAdd != null)
            {
                DeleteAdd.Command = _reAddCommand;
                DeleteAdd.Executed += CB_ReAdd_Executed;
                KB_ReAdd.Key = reAdd.Key;
                KB_ReAdd.Modifiers = reAdd.Modifier;
                KB_ReAdd.Command = DeleteAdd.Command;
            }
        }

        /// <summary>
        /// Saves the grid's current columns under the same config id that LoadColumn reads, so the
        /// layout survives a reload.
        /// </summary>
        private void DataGrid_ColumnHeaderChanged()
        {
            try
            {
                ControlCommonHelper.SaveColumnConfig(ColumnConfigEnum.SEMSeniorProductDetails, JwDataGrid_SEMSeniorProductDetails.Columns);
            }
            catch (Exception ex)
            {
                Log.Error("保存列设置失败！", ex);
            }
        }

        #region hotkey
        /// <summary>
        /// Every hotkey handler below forwards to the matching button handler with null sender and
        /// args, which those handlers never read, and logs any exception instead of letting it
        /// escape the command route.
        /// </summary>
        private void CB_Add1_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonOpenEditor_SEMKeyWords_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CB_BatchAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonBatchAdd_SEMKeyWords_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CB_ReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonReAdd_SEMKeyWords_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CB_Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonCopyMaterial_SEMKeyWords_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CB_Cut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonCutMaterial_SEMKeyWords_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CB_C_Delete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonDelete_SEMKeyWords_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CB_Paste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonPasteMaterial_SEMKeyWords_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CB_Restore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonRestoreMaterial_SEMKeyWords_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CB_SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_SEMSeniorProductDetails.SelectAll();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// Builds the query behind searchCache. It selects every DisplayColumn from the editor
        /// table and inner-joins idea, plan, plan editor, group, group editor and account, so an
        /// editor row missing any of these links is left out.
        /// </summary>
        private Prilarix.Data.V3.Command CreateCommand()
        {
            Prilarix.Data.V3.Command command = SEMSeniorProductDetailsEditor.Select(BSEMSeniorProductDetails.DisplayColumn.Values.ToArray());
            // Join order matters: each join uses a key from a table joined before it, such as
            // PlanList.GroupId to reach GroupList.
            command.InnerJoin(IdeaList, new[] { new ColumnPair(SEMSeniorProductDetailsEditor.IdeaId, IdeaList.IdeaId) });
            command.InnerJoin(PlanList, new[] { new ColumnPair(IdeaList.PlanId, PlanList.PlanId) });
            command.InnerJoin(PlanEditor, new[] { new ColumnPair(PlanList.PlanId, PlanEditor.PlanId) });
            command.InnerJoin(GroupList, new[] { new ColumnPair(PlanList.GroupId, GroupList.GroupId) });
            command.InnerJoin(GroupEditor, new[] { new ColumnPair(GroupList.GroupId, GroupEditor.GroupId) });
            command.InnerJoin(Data.V3.HuiChuan.Account, new[] { new ColumnPair(GroupList.AccountId, Data.V3.HuiChuan.Account.AccountId) });
            // A left join keeps ideas that have no report statistics; their statistic columns come
            // back empty instead of the row being dropped.
            command.LeftJoin(IdeaList, IdeaReportStatis, new[] { new ColumnPair(IdeaList.IdeaId, IdeaReportStatis.IdeaId) });
            return command;
        }

        #region button
        private void ButtonBatchAdd_SEMKeyWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch add is gated on a permission check and, unlike single add, does not
                // refresh the grid when the dialog closes.
                if (!ControlCommonHelper.CheckPermission())
                    return;
                TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1004000L, "批量添加", "高级创意产品详情");
                ModuleBatchAddAction batchAdd = new ModuleBatchAddAction();
                batchAdd.SetType(ELocalMateriayType.SEMSeniorProductDetails, EExBatchTreeType.Idea, EPlanBatchAddType.Normal, true);
                // The dialog is set up for this material type over an idea tree in normal
                // batch-add mode.
                ShellWindow.PopupShowDialog("批量添加", batchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("批量添加失败！", ex);
            }
        }

        private void Button_Upload_SEMKeyWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog gets the GetIds delegate rather than a fixed list, so it reads the
                // selection itself when it needs it.
                if (JwDataGrid_SEMSeniorProductDetails.SelectedCount == 0)
                {
                    MessageHelper.Show(NoSelectionTip, TipTitle, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1001000L, "上传", "高级创意产品详情");
                UploadWindow upload = new UploadWindow(GetIds, ELocalMateriayType.SEMSeniorProductDetails, false);
                ShellWindow.PopupShowDialog("上传", upload, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("上传失败！", ex);
            }
        }

        private void ButtonOpenEditor_SEMKeyWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1003000L, "添加", "高级创意产品详情");
                // AutoAdd calls AddNewItem back to save each entry; the grid is refreshed only
                // when the dialog returns true.
                AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.SEMSeniorProductDetails, AddNewItem);
                autoAdd.GetSize += GetSize;
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMSeniorProductDetails.GetAttachBinderData() + "添加", autoAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                Log.Error("添加失败！", ex);
            }
        }

        /// <summary>
        /// Saves values from the add dialog. Field names are matched exactly, case included,
        /// against the editor table's columns; unknown names are logged and skipped rather than
        /// failing the whole add. The mapped values, the target account and the id map go to
        /// BSEMSeniorProductDetails.AddNew, whose result is returned unchanged.
        /// </summary>
        private bool AddNewItem(long accountId, Dictionary<long, List<long>> ids, Dictionary<string, object> values, Progress progress)
        {
            Dictionary<SqlColumn, object> columnValues = new Dictionary<SqlColumn, object>();
            List<Column> columnList = SEMSeniorProductDetailsEditor.GetColumns().ToList();
            foreach (string item in values.Keys)
            {
                // Find returns the first column whose Name equals the key, so a different letter
                // case counts as no match.
                Column column = columnList.Find((a) => a.Name.Equals(item));
                if (column is null)
                {
                    Log.Error($"数据表中当前列不存在！[{item}]");
                }
                else
                {
                    // The cast assumes every column from GetColumns is a SqlColumn.
                    columnValues[(SqlColumn)column] = values[item];
                }
            }
            return BSEMSeniorProductDetails.AddNew(accountId, ids, columnValues, progress);
        }

        /// <summary>
        /// Answers size queries from AutoEdit and AutoAdd with a single size equal to the requested
        /// width and height.
        /// </summary>
        private List<Size> GetSize(double width, double height)
        {
            try
            {
                return new List<Size> { new Size { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                Log.Error("获取尺寸失败！", ex);
                return null;
            }
        }

        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ExportValue formats each cell while the grid is written out.
                ExportHelper.Export(JwDataGrid_SEMSeniorProductDetails, "高级创意产品详情", ExportValue);
            }
            catch (Exception ex)
            {
                Log.Error("导出失败！", ex);
            }
        }

        /// <summary>
        /// Formats one cell for export. Null or empty text becomes "-". Known enum columns become
        /// their descriptions, integer 0 becomes "-", and doubles are either "-" for zero, a
        /// percentage when the title contains 率 or %, or a plain number. Any exception makes the
        /// cell 0.
        /// </summary>
        private object ExportValue(DataReaderItem item, SqlColumn column)
        {
            try
            {
                // The raw value is cast to string, so any other stored type ends in the catch and
                // exports as 0.
                string value = (string)item[column];
                if (value == null || string.IsNullOrEmpty(value))
                    return EmptyText;
                // Falls back to AsName for computed columns that have no Name.
                string name = column.Name?.ToLower();
                if (string.IsNullOrEmpty(name))
                    name = column.AsName.ToLower();
                switch (name)
                {
                    case "project_tag":
                        {
                            int tag = MyConvert.ToInt(value);
                            // A zero tag returns null rather than EmptyText, so the cell is left
                            // blank instead of showing "-".
                            if (tag == 0)
                                return null;
                            return ((ETagType)tag).ToDesc();
                        }
                    case "idea_status":
                        return ((EIdeaStatus)MyConvert.ToInt(value)).ToDesc();
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);
                    case "never_show_flag":
                        return ((EShowMode)MyConvert.ToInt(value)).ToDesc();
                    case "local_state":
                    case "local_error_info":
                        // Both columns are passed to ExportHelper.GetNumContent, while
                        // local_error_code is not in this switch and falls through to the type
                        // checks below.
                        return ExportHelper.GetNumContent(value);
                }
                // Applies only to columns not handled in the switch. For example, an Int column
                // holding "0" exports as "-".
                if (column.Column.Type == DataType.Int && MyConvert.ToInt(value) == 0)
                    return EmptyText;
                if (column.Column.Type == DataType.Double)
                {
                    double number = MyConvert.ToDouble(value);
                    if (number == 0d)
                        return EmptyText;
                    // The percentage choice depends only on the column title; a Double value of
                    // "0.25" in a column whose title contains % goes through
                    // DisplayHelper.DoublePercent.
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("%") >= 0)
                        return DisplayHelper.DoublePercent(number);
                    return DisplayHelper.Double(number);
                }
                return value;
            }
            catch (Exception ex)
            {
                Log.Error("导出数据转换失败！", ex);
                return 0;
            }
        }

        private void ButtonDelete_SEMKeyWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorProductDetails.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.Show(NoSelectionTip, TipTitle, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1005000L, "删除", "高级创意产品详情");
                // DeleteManager gets the count for its prompt and GetIds to collect the rows, with
                // BSEMSeniorProductDetails.DeleteSEMSeniorProductDetails doing the deletion.
                DeleteManager.Delete(GetIds, count, ELocalMateriayType.SEMSeniorProductDetails, BSEMSeniorProductDetails.DeleteSEMSeniorProductDetails);
            }
            catch (Exception ex)
            {
                Log.Error("删除失败！", ex);
            }
        }

        private void ButtonReAdd_SEMKeyWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorProductDetails.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.Show(NoSelectionTip, TipTitle, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1005001L, "删除并重新添加", "高级创意产品详情");
                // Same flow as delete, with the delete-and-re-add business method.
                DeleteManager.DeleReAdd(GetIds, count, ELocalMateriayType.SEMSeniorProductDetails, BSEMSeniorProductDetails.DeleteReAddSEMSeniorProductDetails);
            }
            catch (Exception ex)
            {
                Log.Error("删除并重新添加失败！", ex);
            }
        }

        /// <summary>
        /// This handler has no try/catch, so exceptions reach whoever called it; the hotkey path
        /// logs them in CB_Restore_Executed. RefreshData is passed so the grid reloads after
        /// restoring.
        /// </summary>
        private void ButtonRestoreMaterial_SEMKeyWords_Click(object sender, RoutedEventArgs e)
        {
            int count = JwDataGrid_SEMSeniorProductDetails.SelectedCount;
            if (count == 0)
            {
                MessageHelper.Show(NoSelectionTip, TipTitle, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1009000L, "还原", "高级创意产品详情");
            RestoreManager.Restore(GetIds, count, ELocalMateriayType.SEMSeniorProductDetails, BSEMSeniorProductDetails.ResotreSEMSeniorProductDetails, RefreshData);
        }

        private void ButtonCopyMaterial_SEMKeyWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorProductDetails.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.Show(NoSelectionTip, TipTitle, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1006000L, "复制", "高级创意产品详情");
                // CopyManager gets the selected keys and Convert, so it can build the
                // account-to-id map itself, plus the copy columns and the Copy type; cut differs
                // only in passing Cut.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BSEMSeniorProductDetails.mCopyColumn, ELocalMateriayType.SEMSeniorProductDetails, CopyCutPasteType.Copy, BSEMSeniorProductDetails.Copy);
            }
            catch (Exception ex)
            {
                Log.Error("复制失败！", ex);
            }
        }

        private void ButtonPasteMaterial_SEMKeyWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
                // The stored clipboard model must hold this material type; anything copied from
                // another screen is ignored without a message.
                if (model.DataType != ELocalMateriayType.SEMSeniorProductDetails)
                    return;
                // Tracking fires only when the clipboard holds rows, but the dialog opens even
                // when it is empty.
                if (model.Indexs.Count > 0)
                {
                    TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1008000L, "粘贴", "高级创意产品详情");
                }
                ModuleBatchCopy batchCopy = new ModuleBatchCopy();
                batchCopy.setmdeliveryMode(1);
                batchCopy.SetType(ELocalMateriayType.SEMSeniorProductDetails, ELocalMateriayType.Idea);
                // The paste itself runs in BatchCopy_ClickSubmit while the dialog is still open;
                // this method only tracks success and refreshes after a true result.
                batchCopy.ClickSubmit += BatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog("粘贴", batchCopy, Window.GetWindow(this)))
                {
                    if (batchCopy.Result.State == EResultState.Success)
                    {
                        TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1008001L, "粘贴成功", "高级创意产品详情");
                    }
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log.Error("粘贴失败！", ex);
            }
        }

        /// <summary>
        /// Runs when the paste dialog is submitted. It reads the chosen targets, nested as two
        /// levels of long keys mapping to id lists, from the dialog, re-reads the clipboard, groups
        /// its rows by account with Convert, and hands both to PasteManager.PasteIdea. The dialog's
        /// own Result is returned, so success reflects the target selection and not the paste
        /// outcome.
        /// </summary>
        private IResult BatchCopy_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            ModuleBatchCopy batchCopy = (ModuleBatchCopy)popup;
            Dictionary<long, Dictionary<long, List<long>>> targets = batchCopy.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> sources = Convert(model.Indexs);
            PasteManager.PasteIdea("粘贴", sources, targets, model, BSEMSeniorProductDetails.Paste);
            return batchCopy.Result;
        }

        /// <summary>
        /// Same as copy with CopyCutPasteType.Cut, and like restore it has no try/catch of its own.
        /// </summary>
        private void ButtonCutMaterial_SEMKeyWords_Click(object sender, RoutedEventArgs e)
        {
            int count = JwDataGrid_SEMSeniorProductDetails.SelectedCount;
            if (count == 0)
            {
                MessageHelper.Show(NoSelectionTip, TipTitle, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1007000L, "剪切", "高级创意产品详情剪切");
            CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BSEMSeniorProductDetails.mCopyColumn, ELocalMateriayType.SEMSeniorProductDetails, CopyCutPasteType.Cut, BSEMSeniorProductDetails.Copy);
        }

        private void ButtonWordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = GetSelectedCount();
                if (count == 0)
                {
                    MessageHelper.Show(NoSelectionTip, TipTitle, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1010000L, "高级编辑", "文字编辑");
                // Each word-edit mode maps to one business method, and the dialog calls the one
                // the user picks.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> editActions = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                {
                    { EWordEditType.Common, BSEMSeniorProductDetails.WordEditCommon },
                    { EWordEditType.Replace, BSEMSeniorProductDetails.WordEditReplace },
                    { EWordEditType.Insert, BSEMSeniorProductDetails.WordEditInsert },
                    { EWordEditType.Delete, BSEMSeniorProductDetails.WordEditDelete },
                };
                // FreshNextMateriaty is the after-edit callback, so the grid and AutoEdit reload
                // once edits finish.
                ModuleWordEdit wordEdit = new ModuleWordEdit(ELocalMateriayType.SEMSeniorProductDetails, count, GetIds, editActions, FreshNextMateriaty, _wordEditModel);
                ShellWindow.PopupShowDialog("文字编辑", wordEdit, Window.GetWindow(this));
                // Settings are kept only when the dialog returns data, so cancelling keeps the
                // previous settings for the next opening.
                if (wordEdit.Result.Data != null)
                {
                    _wordEditModel = wordEdit.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Log.Error("文字编辑失败！", ex);
            }
        }

        private void ButtonUrlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = GetSelectedCount();
                if (count == 0)
                {
                    MessageHelper.Show("请先选择要编辑链接的数据！", TipTitle, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1010000L, "高级编辑", "链接编辑");
                // Same shape as word edit, with a single URL-edit method and its own remembered
                // settings in _urlEditModel.
                ModuleURLEdit urlEdit = new ModuleURLEdit(ELocalMateriayType.SEMSeniorProductDetails, count, GetIds, BSEMSeniorProductDetails.UrlEdit, FreshNextMateriaty, _urlEditModel);
                ShellWindow.PopupShowDialog("链接编辑", urlEdit, Window.GetWindow(this));
                if (urlEdit.Result.Data != null)
                {
                    _urlEditModel = urlEdit.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Log.Error("链接编辑失败！", ex);
            }
        }

        private void Button_UrlParamBatchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ControlCommonHelper.CheckPermission())
                    return;
                // Permission is checked before selection, so a user without permission gets no
                // selection prompt.
                if (GetSelectedCount() < 1)
                {
                    MessageHelper.Show(NoSelectionTip, TipTitle, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1012000L, "批量添加参数", "高级创意产品详情");
                string title = "批量添加参数";
                ModuleUrlParam urlParam = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(title, urlParam, Window.GetWindow(this)))
                {
                    // The selection count is read again after the dialog closes, and the entered
                    // parameters come from urlParam.Result.Data.
                    EditManager.AddPara(GetSelectedCount(), GetIds, FreshNextMateriaty, urlParam.Result.Data, BSEMSeniorProductDetails.AddPara);
                    // Success tracking depends on the dialog's result state, not on what AddPara
                    // reports.
                    if (urlParam.Result.State == EResultState.Success)
                    {
                        TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1012002L, "参数修改成功", "高级创意产品详情");
                    }
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                Log.Error("批量添加参数失败！", ex);
            }
        }

        /// <summary>
        /// Runs without a permission check or a dialog.
        /// </summary>
        private void Button_UrlParamBatchDelete_Click(object sender, RoutedEventArgs e)
        {
            if (GetSelectedCount() == 0)
            {
                MessageHelper.Show(NoSelectionTip, TipTitle, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1012001L, "批量删除参数", "高级创意产品详情");
            EditManager.DeletePara(GetSelectedCount(), GetIds, FreshNextMateriaty, BSEMSeniorProductDetails.DeletePara);
            // Success tracking fires right after DeletePara returns, whatever its outcome.
            TrackingManager.ClickAsync(ETrackCode.HuichenMaterial, 1012002L, "参数修改成功", "高级创意产品详情");
        }

        /// <summary>
        /// Asks the grid to reload, which ends in GetSearchIndex and LoadData.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_SEMSeniorProductDetails.ToRefreshData();
        }
        #endregion

        #region advsearch

        /// <summary>
        /// 开发读取保存的筛选模板
        /// </summary>
        private void LoadAdvSearchTemplate()
        {
            // Templates are read for this window name and user on a pool thread; the combo box is
            // updated through BeginInvoke so the assignment runs back on the control.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(_windowName, DataCache.UserId, Data.V3.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked button must carry its template in Tag; anything else is ignored.
                if (!(sender is Button btn))
                    return;
                if (!(btn.Tag is MAdvSearchTemplateItem templateItem))
                    return;

                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                // LoadAdvSearch is the save callback, so the list refreshes and the edited
                // template is applied once saved.
                advSearch.IniAdvSearch(_windowName, advSearchColumns, LoadAdvSearch, templateItem);
                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{_windowName}：编辑筛选模板失败！", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button btn))
                    return;
                if (!(btn.Tag is MAdvSearchTemplateItem templateItem))
                    return;

                // Only a Yes answer deletes the template.
                if (JwMessageBox.Show("确认删除筛选模板：" + templateItem.TemplateName + " 吗？", TipTitle, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are read fresh from storage and matched by UUID, because the
                    // button's Tag object is not part of the newly read list.
                    var templates = AdvSearchManager.GetSearchTemplates(_windowName, DataCache.UserId, Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem sameTemplate = null;
                    foreach (var item in templates)
                    {
                        if (templateItem.UUID == item.UUID)
                        {
                            sameTemplate = item;
                            break;
                        }
                    }
                    // If no UUID matches, the unchanged list is saved back and reloaded.
                    if (sameTemplate != null)
                    {
                        templates.Remove(sameTemplate);

                    }
                    AdvSearchManager.SaveTemplates(_windowName, DataCache.UserId, templates);
                    LoadAdvSearchTemplate();
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{_windowName}：删除筛选模板失败！", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(_windowName, advSearchColumns, LoadAdvSearch, null);
                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{_windowName}：新建筛选模板失败！", ex);
            }
        }

        /// <summary>
        /// Callback after the advanced-search dialog saves. The combo box is always reloaded so new
        /// or changed templates show up. A non-null template is also turned into a custom WHERE,
        /// attached to the grid and followed by a reload.
        /// </summary>
        private void LoadAdvSearch(MAdvSearchTemplateItem templateItem)
        {
            LoadAdvSearchTemplate();
            if (templateItem == null)
                return;
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            JwDataGrid_SEMSeniorProductDetails.SetFilterCustomWhere("广告创意", templateItem.TemplateName, where);
            RefreshData();
        }

        internal void SetPlanFilter(KeyValueItem item)
        {
            try
            {
                // The plan id is read from Tag; zero or a negative value leaves the current filter
                // untouched.
                long planId = MyConvert.ToLong(item.Tag);
                if (planId > 0)
                {
                    string planName = item.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(PlanList.PlanId == planId);
                    // The attach key is fixed for this control, and the key item's text is used as
                    // the label shown for the filter.
                    JwDataGrid_SEMSeniorProductDetails.SetFilterAttach(_windowName + "_PlanFilter", "计划", planName, where);
                }
            }
            catch (Exception ex)
            {
                Log.Error("设置计划筛选失败！", ex);
            }
        }

        #endregion
        #endregion
        #region cache
        /// <summary>
        /// Turns the tree selection plus the grid condition into one SearchIndex per selected
        /// account. Plan ids from Ids give the first condition and group ids from FirstLevelIds are
        /// added with Or. The grid's WHERE is then added with And, or copied in when nothing else
        /// was set. An entry with no ids and no grid WHERE leaves Where null for that account.
        /// </summary>
        SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> indexs = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    // The database index comes from the tree item's account, so each account is
                    // searched in its own store.
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                        index.Where = IdeaList.PlanId == item.Ids.ToArray();
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (index.Where == null)
                        {
                            index.Where = IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            // For example, Ids {10, 11} and FirstLevelIds {5} give PlanId in (10,
                            // 11) with GroupId in (5) added by Or.
                            index.Where.Or(IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    if (condition != null && condition.Where != null)
                    {
                        // Copy is taken so that later And calls on this index do not change the
                        // grid's own condition, which the next account reuses.
                        if (index.Where == null)
                            index.Where = condition.Where.Copy();
                        else
                            index.Where.And(condition.Where);
                    }
                    indexs.Add(index);
                    // Called for every index built, before the rows are loaded.
                    DBKeyHelper.ReportStatis(Data.V3.HuiChuan.IdeaReportStatis, index.Index);
                }

                // Runs after the loop and reads condition.Sort without the null check used above,
                // so a null condition ends in the catch and returns null.
                searchCache.Sort = condition.Sort;
                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
                return null;
            }
        }

        /// <summary>
        /// Row source for the grid: it builds the indices and lets searchCache load
        /// SEMSeniorProductDetailsItem rows for them.
        /// </summary>
        IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            IJwDataGridItem[] items = searchCache.GetIndexs<SEMSeniorProductDetailsItem>(GetSearchIndex(condition));
            return items;
        }

        #endregion
        #region 选择发生变化事件
        /// <summary>
        /// 当前选择项目发生变化
        /// </summary>
        private void JwDataGrid_SEMIdeaDetails_SelectedKeysChanged(List<string> Keys)
        {
            // The panel gets the new keys so it can show or clear the values of the current
            // selection.
            AutoEdit.LoadData(Keys);
        }
        #endregion

        #region IJwDataGrid_ColumnChange
        /// <summary>
        /// Flattens the grouped selection into one SelectedIndex per platform and account pair,
        /// each carrying that account's id list. On an exception it logs and returns the entries
        /// gathered so far.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectIndexs()
        {
            List<SelectedIndex<long>> indexs = new List<SelectedIndex<long>>();
            try
            {
                var dicSec = GroupDBKeys(JwDataGrid_SEMSeniorProductDetails.GetSelectedKeys());
                foreach (var dic in dicSec)
                {
                    foreach (var item in dic.Value)
                    {
                        indexs.Add(new SelectedIndex<long>(dic.Key, item.Key, item.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }

            return indexs;
        }

        /// <summary>
        /// Groups selected keys by platform and then by account. For example, keys (plat 1, account
        /// 100, "7"), (1, 100, "8") and (2, 200, "9") give {1: {100: [7, 8]}, 2: {200: [9]}}.
        /// Key[0] is read as a string and parsed to long, and duplicates are kept.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupDBKeys(List<SearchKey> searchKeys)
        {
            Dictionary<int, Dictionary<long, List<long>>> idsDic = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] searchs = searchKeys.ToArray();

            if (searchs == null || searchs.Length == 0)
                return idsDic;
            foreach (var search in searchs)
            {
                int plat = search.DBIndex.Plat;
                long accountId = search.DBIndex.ID;
                long id = MyConvert.ToLong((string)search.Key[0]);
                if (!idsDic.ContainsKey(plat))
                {
                    idsDic[plat] = new Dictionary<long, List<long>>();
                }
                if (!idsDic[plat].ContainsKey(accountId))
                {
                    idsDic[plat][accountId] = new List<long>();
                }

                idsDic[plat][accountId].Add(id);
            }
            return idsDic;
        }

        #region search menu
        /// <summary>
        /// Live count from the grid; several managers take this method as a delegate so they can
        /// read the count themselves.
        /// </summary>
        private int GetSelectedCount()
        {
            return JwDataGrid_SEMSeniorProductDetails.SelectedCount;
        }

        #endregion

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_SEMSeniorProductDetails.GetSelectedKeys();
        }

        /// <summary>
        /// Collects the selected rows as account-to-id lists; the grid read runs inside
        /// InvokeHelper.Invoke, and Convert only runs after Invoke has returned.
        /// </summary>
        private Dictionary<long, List<long>> GetIds()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_SEMSeniorProductDetails.GetSelectedKeys();
            });

            return Convert(_Keys);
        }
        /// <summary>
        /// Groups keys by DBIndex.ID alone, ignoring the platform. For example, keys (100, 7),
        /// (100, 8) and (200, 9) give {100: [7, 8], 200: [9]}. Key[0] is unboxed directly as long,
        /// so a key holding any other type throws.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dicKeys = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dicKeys.ContainsKey(aKeys[i].DBIndex.ID))
                    dicKeys[aKeys[i].DBIndex.ID] = new List<long>();
                dicKeys[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return dicKeys;
        }

        /// <summary>
        /// Rebuilds the columns from the current saved config, swaps them into the grid and
        /// reloads, for use after column settings change elsewhere.
        /// </summary>
        internal void DataGrid_ResetColumn()
        {
            try
            {
                List<ExGridDataColumn> columns = LoadColumn(out int fiexedColumnsCount);
                JwDataGrid_SEMSeniorProductDetails.ResetColumn(searchCache, columns, fiexedColumnsCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error($"列表重新初始化失败！", ex);
            }
        }
        /// <summary>
        /// After-edit callback: refreshes the grid, then reloads AutoEdit with the grid's current
        /// selection so the panel shows the updated values.
        /// </summary>
        private void FreshNextMateriaty()
        {
            FreshControl();
            AutoEdit.LoadData(JwDataGrid_SEMSeniorProductDetails.GetSelectedKeysList());
        }

        private void FreshControl()
        {
            JwDataGrid_SEMSeniorProductDetails.FreshChontrol();
        }

        private void DataGrid_TrackingTextSearchEvent(object obj)
        {
            // Tracking names carry the runtime type name, so a subclass reports under its own
            // name.
            TrackingManager.ClickAsync(ETrackCode.HuichenCommon, 2001001L, $"{this.GetType().Name}：文字搜索", "");
        }
        private void DataGrid_TrackingSortChangedEvent(object obj)
        {
            // Stays empty when the event object is not a JwDataGridColumnSort.
            string sortColumnName = string.Empty;
            if (obj is JwDataGridColumnSort columnSort)
            {
                sortColumnName = columnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.HuichenCommon, 2003001L, $"{this.GetType().Name}：列表排序-{sortColumnName}", "");
        }
        private void DataGrid_TrackingFilterEvent(object obj)
        {
            // Only column filters raised as ExGridDataColumn are tracked; other objects are
            // ignored.
            if (obj is  ExGridDataColumn exgriddatacolumn)
            {
                TrackingManager.ClickAsync(ETrackCode.HuichenCommon, 2002001L, $"{this.GetType().Name}：{exgriddatacolumn.ColumnName}-列筛选", "");
            }
        }
        #region Advsearch
        /// <summary>
        /// Applies a template picked from the combo box. The template travels in the Border's Tag,
        /// and a template whose conditions build no WHERE is ignored. Unlike LoadAdvSearch, this
        /// does not call RefreshData itself.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem filter = null;
            if (sender is Border border)
            {
                filter = border.Tag as MAdvSearchTemplateItem;
            }
            if (filter == null)
                return;
            var where = GetAdvSearchWhere(filter.Conditions);
            if (where.WhereCount <= 0)
                return;
            JwDataGrid_SEMSeniorProductDetails.SetFilterCustomWhere("广告创意", filter.TemplateName, where);
        }
        /// <summary>
        /// ANDs together every condition that produces a WHERE and skips those that produce none; a
        /// null or empty list returns an empty builder whose WhereCount is 0.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;
            foreach (var condition in conditions)
            {
                WhereBuilder tmpwhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (tmpwhere.WhereCount > 0)
                    where.And(tmpwhere);
            }
            return where;
        }
        #endregion
        #endregion
        #region autoedit

        /// <summary>
        /// Fills AutoEdit for one row. txt must be "account_id", for example "123_456" gives
        /// account 123 and idea 456. The row is read from that account's store. Exactly one match
        /// fills the fields in dictionary order and sets the error marks; zero or several matches
        /// clear the panel. Exceptions are logged only.
        /// </summary>
        private void autoEdit_SetEditValue(string txt)
        {
            try
            {
               
                // Built lazily the first time the panel asks for values.
                if (dBEditColumnDic == null)
                    GetDBEditColumn();
                var list = dBEditColumnDic.Values.ToList();
                // RepeatTag and LocalStatus are read only for SetError and are not among the edit
                // fields.
                list.Add(SEMSeniorProductDetailsEditor.RepeatTag);
                list.Add(SEMSeniorProductDetailsEditor.LocalStatus);

                // The command is built before the key is checked, so badly formed text still does
                // this work before returning.
                Prilarix.Data.V3.Command cmd = SEMSeniorProductDetailsEditor.Select(list.ToArray());
                // Anything other than exactly two parts, such as "123" or "1_2_3", returns without
                // clearing the panel.
                string[] args = txt.Split('_');
                if (args == null || args.Length != 2)
                    return;
                long accWithPlat = MyConvert.ToLong(args[0]);
                long id = MyConvert.ToLong(args[1]);
                cmd.WhereBuilder = (SEMSeniorProductDetailsEditor.IdeaId == id);
                var rd = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accWithPlat));
                // Not exactly one row, either none or duplicates, clears the panel instead of
                // showing partial values.
                if (rd.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                DataReaderItem item = rd.Read().First();
                List<string> keyValuePairs = new List<string>();

                foreach (var dbcolumn in dBEditColumnDic.Values)
                {
                    // The state column is shown as its EIdeaStatus description, with "-" for null;
                    // every other column is cast to string.
                    if (dbcolumn.Column.Name.Equals(SEMSeniorProductDetailsEditor.State.Name))
                    {
                        object ostate = item[dbcolumn.Column];
                        keyValuePairs.Add(ostate == null ? EmptyText : ((EIdeaStatus)MyConvert.ToInt(ostate)).ToDesc());
                    }
                    else
                    {
                        keyValuePairs.Add((string)item[dbcolumn.Column]);

                    }
                }

                AutoEdit.SetValue(keyValuePairs);
                // The casts assume RepeatTag holds a long or null and LocalStatus a string or
                // null.
                AutoEdit.SetError((long?)item[SEMSeniorProductDetailsEditor.RepeatTag], (string)item[SEMSeniorProductDetailsEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }
        /// <summary>
        /// Applies a batch edit where each selected id gets its own value. It returns silently if
        /// the column map has not been built yet or the key or values are empty, and logs when the
        /// key maps to no editor-table column.
        /// </summary>
        private void autoEdit_DicValueChanged(string editkey, Dictionary<long, string> values)
        {
            try
            {
                if (dBEditColumnDic == null || values == null || values.Count == 0 || string.IsNullOrEmpty(editkey))
                    return;
                // The AutoEdit key is reduced with ControlHelper.GetName to the database column
                // name used as the dictionary key.
                string key = ControlHelper.GetName(editkey);
                if(!dBEditColumnDic.TryGetValue(key, out var column))
                {
                    Log.Error($"数据表中当前列不存在！[{key}]");
                    return;
                }
                // EditManager gets delegates for the count, indices, refresh and selected keys, so
                // it reads the selection when it runs; UpdataEditor writes the values.
                EditManager.EditBatchMethod(column.Column, values, GetSelectedCount, GetSelectIndexs, FreshNextMateriaty, BSEMSeniorProductDetails.UpdataEditor, JwDataGrid_SEMSeniorProductDetails.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }

        }

        /// <summary>
        /// Applies one value to all selected rows through EditManager.EditorMethod. Unchanged
        /// values are ignored, and an empty value is applied only when one row is selected: with
        /// three rows selected and an empty value nothing happens.
        /// </summary>
        private void autoEdit_ChangedEvent(string key, JwReturnData jwReturnData)
        {
            try
            {
                // Built before the other checks, so even an unchanged event fills the map.
                if (dBEditColumnDic == null)
                    GetDBEditColumn();
                if (!jwReturnData.IsChanged)
                    return;
                // Keeps an empty value from overwriting a field across several rows at once.
                if (string.IsNullOrEmpty(jwReturnData.Value) && GetSelectedCount() > 1)
                    return;
                string columnKey = ControlHelper.GetName(key);
                if(!dBEditColumnDic.TryGetValue(columnKey, out var column))
                {
                    Log.Error($"数据表中当前列不存在！[{columnKey}]");
                    return;
                }
                // The same delegate set as the batch handler, with a single value instead of a
                // per-id dictionary.
                EditManager.EditorMethod(column.Column, jwReturnData.Value, GetSelectedCount, GetSelectIndexs, FreshNextMateriaty, BSEMSeniorProductDetails.UpdataEditor, JwDataGrid_SEMSeniorProductDetails.GetSelectedKeys);

            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }

        }


        /// <summary>
        /// Maps each AutoEdit column name to the editor-table column with exactly that Name. Names
        /// without a match are left out, so later edits on them log a missing-column error. The
        /// dictionary is created before the loop, so an exception during the loop leaves it partly
        /// filled rather than null.
        /// </summary>
        private void GetDBEditColumn()
        {
            try
            {
                List<string> columns = AutoEdit.GetEditColumnDBNames();
                dBEditColumnDic = new Dictionary<string, SqlColumn>();
                List<Column> columnList = SEMSeniorProductDetailsEditor.GetColumns().ToList();
                foreach (var item in columns)
                {
                    Column column = columnList.Find((a) => a.Name.Equals(item));
                    if (column is not null)
                        dBEditColumnDic[item] = (SqlColumn)column;
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }


        #endregion
    }
}
