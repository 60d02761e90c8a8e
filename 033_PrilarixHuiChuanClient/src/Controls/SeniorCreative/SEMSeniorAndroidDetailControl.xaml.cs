/*
 * Shows a grid of Android-app creative detail rows and lets the user edit them. The rows come from
 * SEMSeniorAndroidDetailEditor joined to its idea, plan, group, account and report tables, and
 * only accounts chosen in the left tree are loaded. Toolbar buttons, and hotkeys that call the
 * same handlers, run add, batch add, upload, export, delete, restore, copy, cut, paste and text or
 * URL edits through BSEMSeniorAndroidDetail. The AutoEdit panel loads the selected row and writes
 * field or app changes back to every selected row. The constructor creates searchCache from
 * GetSelectCommand, but InitGridColoumn must still be called to build the columns.
 * searchColumnTypes is filled by GetColumn and read by the advanced-search dialogs, and dicColumn
 * is built lazily from AutoEdit's field names.
 */
#region
using Account = QuaveNor.Feed.Lanmenia.Account;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using HuiChuanDb = Prilarix.Data.V3.HuiChuan;
using AndroidAppSelectorModel = Prilarix.LanmeNia.Client.Controls.Edit.AndroidAppSelectorModel;

#endregion



namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// SEMSeniorAndroidDetailControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorAndroidDetailControl : MainControlContent
    {
        #region
        /// <summary>
        /// Column layout keys passed to ColumnConfigHelper.GetColumnConfig. The first entry is the
        /// same key SaveFiltersColumn writes the live grid layout to. So a layout the user changed
        /// is read back on the next GetColumn call, and the other entries act as the default set of
        /// columns.
        /// </summary>
        private static readonly List<ColumnConfigEnum> prefSettingColumn = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.SEMSeniorAndroiDetailGridColumn,
            ColumnConfigEnum.Title,
            ColumnConfigEnum.Description1,
            ColumnConfigEnum.Description2,
            ColumnConfigEnum.ClickUrl,
            ColumnConfigEnum.TrackingUrl,
            ColumnConfigEnum.MonitorImpression,
            ColumnConfigEnum.MonitorClick
        };
        #endregion

        #region
        /// <summary>
        /// Static, so every instance of this control shares it. GetColumn replaces it on each call,
        /// and it then holds search metadata only for configured columns that produced a column
        /// type. The advanced-search add and edit dialogs receive whatever the most recent
        /// GetColumn left here.
        /// </summary>
        private static List<MSearchColumnType> searchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// Built once in the constructor from GetSelectCommand and keyed by IdeaId and
        /// Account.AccountId. InitGridColoumn and ResetColumn hand it to the grid,
        /// GetSEMSeniorAndroidDetailItems reads rows from it, and SetCommonWhere sets its Sort
        /// before each query.
        /// </summary>
        private Prilarix.Data.V3.SearchCache searchCache;

        /// <summary>
        /// Storage key for this control's advanced-search templates, used by load, save and delete.
        /// It is also the prefix of the id of the attached plan filter set in
        /// SetFilterAttachByAllSelect.
        /// </summary>
        private readonly string moudleKey = "SEMSeniorAndroidDetailControl";

        /// <summary>
        /// Maps AutoEdit field names to table columns. It stays null until InitDicColumn runs,
        /// which happens on the first AutoEdit_SetEditValue or AutoEdit_ChangedEvent.
        /// AutoEdit_DicValueChanged does nothing while it is still null.
        /// </summary>
        private Dictionary<string, SqlColumn> dicColumn;

        /// <summary>
        /// One RoutedCommand per shortcut. InitEvents attaches each one to its CommandBinding and
        /// KeyBinding only when HotkeyManager returns a hotkey for it; otherwise it stays unused.
        /// </summary>
        private RoutedCommand addCommand = new RoutedCommand();
        private RoutedCommand batchAddCommand = new RoutedCommand();
        private RoutedCommand deleteReAddCommand = new RoutedCommand();
        private RoutedCommand copyCommand = new RoutedCommand();
        private RoutedCommand cutCommand = new RoutedCommand();
        private RoutedCommand deleteCommand = new RoutedCommand();
        private RoutedCommand pasteCommand = new RoutedCommand();
        private RoutedCommand restoreCommand = new RoutedCommand();
        private RoutedCommand selectAllCommand = new RoutedCommand();

        /// <summary>
        /// Last data returned by the word-edit and URL-edit dialogs. Each is passed into the next
        /// dialog of the same kind so that dialog opens with the previous entries. A dialog that
        /// returns null data leaves the stored model unchanged.
        /// </summary>
        private WordEditModel wordModel;
        private URLEditModel urlModel;
        #endregion

        #region Column Init
        /// <summary>
        /// Builds the columns and hands them to the grid with searchCache, a descending sort on
        /// EditorTag and the frozen column count from GetColumn. The numeric arguments are passed
        /// through unchanged. A failure is logged and not rethrown, so the grid stays
        /// uninitialised.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int frozenCount;
                List<ExGridDataColumn> listscoe = GetColumn(out frozenCount);
                var sort = new ExGridDataSort(SEMSeniorAndroidDetailEditor.EditorTag, ListSortDirection.Descending);

                JwDataGrid_SEMSeniorAndroidDetail.InitDataGrid(searchCache, listscoe, sort, frozenCount, 120, 50, 2000);

            }
            catch (Exception ex)
            {

                log.Error(MultiLangManager.Get(19634), ex);
            }
        }

        /// <summary>
        /// Builds the grid columns in a fixed order. LocalStatus goes at index 0 and EditorTag at
        /// index 1, then every configured column whose name is in
        /// BSEMSeniorAndroidDetail.DisplayColumn is appended in configuration order. On the way it
        /// rebuilds the static searchColumnTypes and counts the frozen columns.
        /// </summary>
        private List<ExGridDataColumn> GetColumn(out int frozenCount)
        {
            int frozenCountTemp;
            var configs = ColumnConfigHelper.GetColumnConfig(prefSettingColumn, out frozenCountTemp);

            var result = new List<ExGridDataColumn>();
            // A new list each time, so search metadata from a previous column layout never
            // survives a ResetColumn.
            searchColumnTypes = new List<MSearchColumnType>();
            ExGridDataColumn templeColumn;
            MSearchColumnType columnType;
            // The column type produced for LocalStatus and EditorTag is discarded, so neither
            // column is offered in advanced search.
            GetDataGridColumn(SEMSeniorAndroidDetailEditor.LocalStatus, out templeColumn,
                out columnType);
            if (templeColumn != null)
            {
                result.Insert(0, templeColumn);
            }
            GetDataGridColumn(SEMSeniorAndroidDetailEditor.EditorTag, out templeColumn,
               out columnType);
            if (templeColumn != null)
            {
                result.Insert(1, templeColumn);
            }
            // The count starts at 3 for the leading columns and rises by one for each configured
            // column marked fixed. For example, two fixed configured columns give 5.
            frozenCount = 3;
            foreach (var item in configs)
            {
                SqlColumn tempColumn;
                // The configured name is lower-cased before the lookup. A name missing from
                // DisplayColumn is skipped completely, including its width and fixed flag, so it
                // does not add to frozenCount.
                if (BSEMSeniorAndroidDetail.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out tempColumn))
                {

                    GetDataGridColumn(tempColumn, out templeColumn, out columnType);
                    if (templeColumn != null)
                    {
                        // The width saved in the column configuration overrides any width set by
                        // GetDataGridColumn.
                        templeColumn.Width = item.Width;
                        result.Add(templeColumn);
                    }
                    if (columnType != null)
                    {
                        searchColumnTypes.Add(columnType);
                    }
                    if (item.IsFixed)
                    {
                        frozenCount++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Picks the kind of grid column and search type from the lower-cased column name. Template
        /// cases use cell templates from the control's resources, enum cases use multi-select
        /// filters, text cases use text filters, and any other name is treated as a number with a
        /// digit filter. Both out values are set to null first, and again if anything throws, so
        /// callers check each for null before using it.
        /// </summary>
        private void GetDataGridColumn(SqlColumn column, out ExGridDataColumn dataGridcolumn, out MSearchColumnType columnType)
        {
            try
            {
                dataGridcolumn = null;
                columnType = null;
                switch (column.Name.ToLower())
                {
                    #region Template
                    // The state column draws its cell with the JwDataGridStateEnum template. Its
                    // custom-condition filter is turned into SQL by GetEditorError, and its fixed
                    // width is 30. columnType stays null, so the column is not offered in advanced
                    // search.
                    case "state":

                        DataTemplate _tempalte = null;
                        // The resource lookup goes through InvokeHelper so it runs on the
                        // control's dispatcher. _tempalte is read straight after the call, so the
                        // code relies on the invoke having finished by then.
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte =
                           (Resources["JwDataGridStateEnum"] as DataGridTemplateColumn).CellTemplate;
                        }, null, true, DispatcherPriority.Normal);

                        dataGridcolumn = new ExGridDataColumn(
                            column.Name,
                            column,
                            _tempalte,
                            false,
                            true,
                            new ExGridDataFilter(JwDataGridFilterType.CustomCondition, CommonFilterHelper.ErrorFilter, GetEditorError),
                            null,
                            30);
                        break;

                    // The local status column uses the JwDataGridTag template with
                    // CommonFilterHelper.TagFilter and no condition callback. Like state, it has
                    // width 30 and no search type.
                    case "localstatus":
                        DataTemplate _itempalte = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _itempalte =
                           (Resources["JwDataGridTag"] as DataGridTemplateColumn).CellTemplate;
                        }, null, true, DispatcherPriority.Normal);

                        dataGridcolumn = new ExGridDataColumn(
                            column.Name,
                            column,
                            _itempalte,
                            false,
                            true,
                            new ExGridDataFilter(JwDataGridFilterType.CustomCondition, CommonFilterHelper.TagFilter, null),
                            null,
                            30);
                        break;

                    // Each app column gets its own cell template and no filter, and columnType
                    // stays null. None of these columns can be searched, neither from the grid
                    // header nor in advanced search.
                    case "apppic":
                        dataGridcolumn = new ExGridDataColumn(column, GetCellTemplate("JwDataGridAppPic"), false, true, null);
                        columnType = null;
                        break;
                    case "appdownloadurl":
                        dataGridcolumn = new ExGridDataColumn(column, GetCellTemplate("JwDataGridDownloadUrl"), false, true, null);
                        columnType = null;
                        break;
                    case "appdetailurl":
                        dataGridcolumn = new ExGridDataColumn(column, GetCellTemplate("JwDataGridDetailUrl"), false, true, null);
                        columnType = null;
                        break;
                    case "appprivacy":
                        dataGridcolumn = new ExGridDataColumn(column, GetCellTemplate("JwDataGridPrivacy"), false, true, null);
                        columnType = null;
                        break;
                    case "apppermission":
                        dataGridcolumn = new ExGridDataColumn(column, GetCellTemplate("JwDataGridPermission"), false, true, null);
                        columnType = null;
                        break;
                    case "appversionname":
                        dataGridcolumn = new ExGridDataColumn(column, GetCellTemplate("JwDataGridVersionName"), false, true, null);
                        columnType = null;
                        break;
                    case "appdeveloper":
                        dataGridcolumn = new ExGridDataColumn(column, GetCellTemplate("JwDataGridDeveloper"), false, true, null);
                        columnType = null;
                        break;
                    #endregion

                    #region Enum
                    // The grid filter and the advanced-search type both take their choices from
                    // EnumFilterManager.Pause, so the two lists match.
                    case "pause":
                        dataGridcolumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        columnType = new MSearchColumnType(column,
                        FilterEnum.MultiSelect, EnumFilterManager.Pause);
                        break;
                    // Share mode has two choices, value 1 and value 2. The same list object backs
                    // the grid header filter and the advanced-search multi-select, so both offer
                    // the same values.
                    case "sharemode":
                        var shareModeItems = new List<MEnumFilterItem>
                        {
                            new MEnumFilterItem()
                            {
                                Text = LabelTextConverter.DisplaySharedActivity, Value = 1
                            },
                            new MEnumFilterItem()
                            {
                                Text = LabelTextConverter.DisplayIndependenceActivity, Value = 2
                            }
                        };
                        dataGridcolumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.CustomCondition, shareModeItems, null));
                        columnType = new MSearchColumnType(column,
                            FilterEnum.MultiSelect, shareModeItems);
                        break;
                    case "trackstate":
                        // IdeaStatus() is called once for the grid filter and once for the search
                        // type, giving each its own item list.
                        dataGridcolumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        columnType = new MSearchColumnType(column,
                       FilterEnum.MultiSelect, EnumFilterManager.IdeaStatus());
                        break;
                    #endregion

                    #region Text
                    // Both monitor columns get a text filter and free-text search. Only the
                    // impression column also gets the Link template type.
                    case "monitorimpression":
                        dataGridcolumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Link);
                        columnType = new MSearchColumnType(column, FilterEnum.Input);
                        break;
                    case "monitorclick":
                        dataGridcolumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                        columnType = new MSearchColumnType(column, FilterEnum.Input);
                        break;
                    // Plain text columns share one treatment: a text header filter and a free-text
                    // input in advanced search.
                    case "groupid":
                    case "planid":
                    case "publicnotescustom":
                    case "aliasname":
                    case "pvov":
                    case "aliasid":
                    case "appidentifier":
                    case "hotbatch":
                    case "testcase":
                    case "developer":
                    case "version":
                    case "packagename":
                    case "appversion":
                    case "showfloatwindow":
                    case "downtype":
                    case "behavior":
                    case "jump":
                    case "source":
                    case "appname":
                        dataGridcolumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        columnType = new MSearchColumnType(column, FilterEnum.Input);

                        break;
                    #endregion

                    // Any name not listed above becomes a numeric column. The suffix checks are
                    // case-sensitive and run in order. For example, "StartDate" gets "(date)",
                    // "EndDatetime" gets "(datetime)" because it does not end with "Date", and a
                    // name ending in "Duration" with a capital D gets no suffix. The changed title
                    // is used for both the grid header and the search type.
                    default:
                        var titleName = column.Title;
                        if (column.Name.EndsWith("Date"))
                        {
                            titleName += "(date)";
                        }
                        else if (column.Name.EndsWith("Datetime"))
                        {
                            titleName += "(datetime)";
                        }
                        else if (column.Name.EndsWith("duration"))
                        {
                            titleName += "(duration)";
                        }
                        dataGridcolumn = new ExGridDataColumn(column, titleName, false, true, new ExGridDataFilterDigit());
                        columnType = new MSearchColumnType(column,
                      FilterEnum.Digit, null, titleName);
                        break;
                }
            }
            catch (Exception ex)
            {
                dataGridcolumn = null;
                columnType = null;
                log.Error(MultiLangManager.Get(19872), ex);
            }
        }

        /// <summary>
        /// Reads the CellTemplate of the DataGridTemplateColumn stored under key in this control's
        /// resources, running the read on the control's dispatcher. The resource must be a
        /// DataGridTemplateColumn, otherwise the cast gives null and reading CellTemplate throws.
        /// </summary>
        private DataTemplate GetCellTemplate(string key)
        {
            DataTemplate dataTemplate = null;
            InvokeHelper.Invoke(() =>
            {
                dataTemplate = (Resources[key] as DataGridTemplateColumn).CellTemplate;
            }, this, true, DispatcherPriority.Normal);
            return dataTemplate;
        }

        /// <summary>
        /// Turns the state column's header filter into a condition on LocalStatus. Value 0 selects
        /// rows whose LocalStatus is set to something other than empty or "未上传". Value 1 selects
        /// rows whose LocalStatus is empty, "未上传" or null.
        /// </summary>
        private WhereBuilder GetEditorError(SqlColumn column, MSearchFilter item)
        {

            WhereBuilder where = new WhereBuilder();
            WhereBuilder success = new WhereBuilder();
            try
            {
                MSearchFilterItem data = item.FilterItem;
                // value starts at 0, so a ValueList that is null or has neither one nor two
                // entries falls through to the value-0 condition.
                int? value = 0;
                if (data.ValueList != null && data.ValueList.Count == 2)
                {

                    // With both choices ticked, the two opposite conditions are joined with Or, so
                    // every row matches. value is then set to null so neither single-choice branch
                    // below replaces that result.
                    WhereBuilder error1 = SEMSeniorAndroidDetailEditor.LocalStatus != "" &
                    SEMSeniorAndroidDetailEditor.LocalStatus != "未上传" & SEMSeniorAndroidDetailEditor.LocalStatus != new Value(null);
                    success = SEMSeniorAndroidDetailEditor.LocalStatus == "" | SEMSeniorAndroidDetailEditor.LocalStatus == "未上传" | SEMSeniorAndroidDetailEditor.LocalStatus == new Value(null);
                    where = error1 | success;
                    value = null;
                }
                if (data.ValueList != null && data.ValueList.Count == 1)
                {
                    // A single choice is parsed to an int and checked against 0 and 1. Any other
                    // number leaves where empty.
                    value = MyConvert.ToInt(data.ValueList[0]);
                }
                if (value == 0 & value != null)
                {
                    where = SEMSeniorAndroidDetailEditor.LocalStatus != "" &
                    SEMSeniorAndroidDetailEditor.LocalStatus != "未上传" & SEMSeniorAndroidDetailEditor.LocalStatus != new Value(null);
                }
                if (value == 1 & value != null)
                {
                    where = SEMSeniorAndroidDetailEditor.LocalStatus == "" | SEMSeniorAndroidDetailEditor.LocalStatus == "未上传" | SEMSeniorAndroidDetailEditor.LocalStatus == new Value(null);
                }
                // The returned builder is empty when a single value other than 0 or 1 arrives. If
                // an exception occurs, the builder built so far is returned.
                return where;

            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(24202), ex);
                return where;
            }

        }
        #endregion

        /// <summary>
        /// SelectTreeItems must exist before any search, because SetCommonWhere loops over it.
        /// searchCache is created after InitializeComponent, then InitEvents connects the named
        /// controls that InitializeComponent creates. Grid columns are not built here;
        /// InitGridColoumn does that.
        /// </summary>
        public SEMSeniorAndroidDetailControl()
        {
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            searchCache = new SearchCache(GetSelectCommand(), SEMSeniorAndroidDetailEditor.IdeaId, HuiChuanDb.Account.AccountId);

            this.InitEvents();
        }

        /// <summary>
        /// Connects the toolbar buttons, the grid callbacks, the advanced-search combo box, the
        /// AutoEdit panel and the optional hotkeys. It calls BindSearchTemp and
        /// AutoEdit.LoadData(null) once while doing so.
        /// </summary>
        private void InitEvents()
        {
            this.Button_Add.Click += Button_Add_Click;
            this.Button_Export.Click += Button_Export_Click;
            this.ButtonBoxItem_Delete.Click += btnDelete_Click;
            this.ButtonBoxItem_DeleteReAdd.Click += btnDeleteReAdd_Click;
            this.Button_Restore.Click += btnRestore_Click;
            this.Button_Copy.Click += btnCopy_Click;
            this.Button_Paste.Click += btnPaste_Click;
            this.Button_Cut.Click += btnCut_Click;
            this.ButtonBoxItem_WordEdit.Click += ButtonSetClickUrl_Click;
            this.ButtonBoxItem_UrlEdit.Click += ButtonSetTrackUrl_Click;
            this.Button_AddBatch.Click += Button_AddBatch_Click;
            this.ButtonBoxItem_AddParameter.Click += AddParameterReplace_Click;
            this.ButtonBoxItem_ClearParameter.Click += RemoveParaneterRelace_Click;

            this.JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            // The grid gets its search indexes and its row data through these two delegates. Both
            // go through SetCommonWhere, so they use the same left-tree and filter conditions.
            this.JwDataGrid_SEMSeniorAndroidDetail.GetSearchIndex = GetSearchIndex;
            this.JwDataGrid_SEMSeniorAndroidDetail.LoadData = GetSEMSeniorAndroidDetailItems;

            JwDataGrid_SEMSeniorAndroidDetail.SearchWatermark = MultiLangManager.Get(24260);
            JwDataGrid_SEMSeniorAndroidDetail.SearchUnique = "SEMSeniorAndroidDetail_Search_" + 307.ToString();
            JwDataGrid_SEMSeniorAndroidDetail.SelectedKeysChanged += JwDataGrid_SEMSeniorAndroidDetail_SelectedKeysChanged;

            // Every column header change is saved at once under the layout key that GetColumn
            // reads back through prefSettingColumn.
            JwDataGrid_SEMSeniorAndroidDetail.ColumnHeaderChanged += SaveFiltersColumn;

            JwDataGrid_SEMSeniorAndroidDetail.TrackingFilterEvent += TrackingFiter;
            JwDataGrid_SEMSeniorAndroidDetail.TrackingSortChangedEvent += TrackingSort;

            JwDataGrid_SEMSeniorAndroidDetail.TrackingTextSearchEvent += JwDataGrid_SEMSeniorAndroidDetail_TrackingTextSearchEvent;

            // These paths match MAdvSearchTemplateItem's UUID and TemplateName. The delete handler
            // compares UUID values in the same way.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Loads the saved templates on a worker thread and fills the combo box later. The list
            // may still be empty when InitEvents returns.
            BindSearchTemp();

            // The material type is set before the handlers and the first LoadData. The first
            // LoadData passes null because nothing is selected yet.
            this.AutoEdit.SetControl(ELocalMateriayType.SEMSeniorAndroidDetail);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.GetSize += this.GetSize;
            // GetAndroidApp builds app pickers preset from the selected rows. SelecteApps then
            // sends the chosen apps to SelectedAppClick.
            this.AutoEdit.GetApp += this.GetAndroidApp;
            this.AutoEdit.SelecteApps += this.SelectedAppClick;
            this.AutoEdit.TypeChangedEvent += this.UpdateType;
            this.AutoEdit.LoadData(null);

            // Each block below looks up a hotkey by its localised name. When one is configured,
            // the block binds its RoutedCommand to both the CommandBinding and the KeyBinding with
            // that key and modifier. A missing hotkey leaves the shortcut unbound, while the
            // matching toolbar button still works.
            HotkeyModel hotkey = null;
            hotkey = HotkeyManager.GetHotkey(MultiLangManager.Get(7548));
            if (hotkey != null)
            {
                CommandSelectAll.Command = selectAllCommand;
                CommandSelectAll.Executed += CommandSelectAll_Executed;
                KeySelectAll.Key = hotkey.Key;
                KeySelectAll.Modifiers = hotkey.Modifier;
                KeySelectAll.Command = CommandSelectAll.Command;
            }
            hotkey = HotkeyManager.GetHotkey(MultiLangManager.Get(7570));
            if (hotkey != null)
            {
                CommandAdd.Command = addCommand;
                CommandAdd.Executed += CommandAdd_Executed;
                KeyAdd.Key = hotkey.Key;
                KeyAdd.Modifiers = hotkey.Modifier;
                KeyAdd.Command = CommandAdd.Command;
            }

            hotkey = HotkeyManager.GetHotkey(MultiLangManager.Get(7650));
            if (hotkey != null)
            {
                CommandBatchAdd.Command = batchAddCommand;
                CommandBatchAdd.Executed += CommandBatchAdd_Executed;
                KeyBatchAdd.Key = hotkey.Key;
                KeyBatchAdd.Modifiers = hotkey.Modifier;
                KeyBatchAdd.Command = CommandBatchAdd.Command;
            }

            hotkey = HotkeyManager.GetHotkey(MultiLangManager.Get(7670));
            if (hotkey != null)
            {
                CommandDeleteReAdd.Command = deleteReAddCommand;
                CommandDeleteReAdd.Executed += CommandDeleteReAdd_Executed;
                KeyDeleteReAdd.Key = hotkey.Key;
                KeyDeleteReAdd.Modifiers = hotkey.Modifier;
                KeyDeleteReAdd.Command = CommandDeleteReAdd.Command;
            }

            hotkey = HotkeyManager.GetHotkey(MultiLangManager.Get(7580));
            if (hotkey != null)
            {
                CommandDelete.Command = deleteCommand;
                CommandDelete.Executed += CommandDelete_Executed;
                KeyDelete.Key = hotkey.Key;
                KeyDelete.Modifiers = hotkey.Modifier;
                KeyDelete.Command = CommandDelete.Command;
            }

            hotkey = HotkeyManager.GetHotkey(MultiLangManager.Get(7596));
            if (hotkey != null)
            {
                CommandRestore.Command = restoreCommand;
                CommandRestore.Executed += CommandRestore_Executed;
                KeyRestore.Key = hotkey.Key;
                KeyRestore.Modifiers = hotkey.Modifier;
                KeyRestore.Command = CommandRestore.Command;
            }

            hotkey = HotkeyManager.GetHotkey(MultiLangManager.Get(7614));
            if (hotkey != null)
            {
                CommandCopy.Command = copyCommand;
                CommandCopy.Executed += CommandCopy_Executed;
                KeyCopy.Key = hotkey.Key;
                KeyCopy.Modifiers = hotkey.Modifier;
                KeyCopy.Command = CommandCopy.Command;
            }

            hotkey = HotkeyManager.GetHotkey(MultiLangManager.Get(7626));
            if (hotkey != null)
            {
                CommandPaste.Command = pasteCommand;
                CommandPaste.Executed += CommandPaste_Executed;
                KeyPaste.Key = hotkey.Key;
                KeyPaste.Modifiers = hotkey.Modifier;
                KeyPaste.Command = CommandPaste.Command;
            }
            hotkey = HotkeyManager.GetHotkey(MultiLangManager.Get(7640));
            if (hotkey != null)
            {
                CommandCut.Command = cutCommand;
                CommandCut.Executed += CommandCut_Executed;
                KeyCut.Key = hotkey.Key;
                KeyCut.Modifiers = hotkey.Modifier;
                KeyCut.Command = CommandCut.Command;
            }
        }

        /// <summary>
        /// Saves the current column order and widths under the layout key that the next GetColumn
        /// reads. Errors are logged only, so a failed save does not interrupt the user's column
        /// change.
        /// </summary>
        private void SaveFiltersColumn()
        {
            try
            {
                ColumnConfigHelper.Write(ColumnConfigEnum.SEMSeniorAndroiDetailGridColumn,
                JwDataGrid_SEMSeniorAndroidDetail.Columns);
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(20046), ex);
            }
        }

        /// <summary>
        /// Each Executed handler calls the matching click handler with null sender and arguments,
        /// which those handlers never read. Each wrapper also logs any exception the click handler
        /// lets through.
        /// </summary>
        private void CommandAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void CommandBatchAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void CommandDeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.btnDeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void CommandCopy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.btnCopy_Click(null, null);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void CommandCut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.btnCut_Click(null, null);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void CommandDelete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.btnDelete_Click(null, null);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void CommandPaste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.btnPaste_Click(null, null);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// btnRestore_Click has no try block of its own, so this wrapper's catch is the only place
        /// a restore failure is logged when the hotkey starts it.
        /// </summary>
        private void CommandRestore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.btnRestore_Click(null, null);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Select all has no toolbar handler and selects every grid row directly. The grid's
        /// SelectedKeysChanged then reloads AutoEdit.
        /// </summary>
        private void CommandSelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_SEMSeniorAndroidDetail.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Builds the query behind searchCache. It selects every display column, then inner-joins
        /// idea, plan, plan editor, group, group editor and account in a chain, so a row appears
        /// only when every level exists. The report statistics table is left-joined, so rows
        /// without statistics still appear with empty statistic columns.
        /// </summary>
        private Command GetSelectCommand()
        {
            Command command = SEMSeniorAndroidDetailEditor.Select(BSEMSeniorAndroidDetail.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuanDb.IdeaList, new ColumnPair(SEMSeniorAndroidDetailEditor.IdeaId, HuiChuanDb.IdeaList.IdeaId));
            command.InnerJoin(HuiChuanDb.PlanList, new ColumnPair(HuiChuanDb.IdeaList.PlanId, HuiChuanDb.PlanList.PlanId));
            command.InnerJoin(PlanEditor, new ColumnPair(HuiChuanDb.PlanList.PlanId, PlanEditor.PlanId));
            command.InnerJoin(HuiChuanDb.GroupList, new ColumnPair(HuiChuanDb.PlanList.GroupId, HuiChuanDb.GroupList.GroupId));
            command.InnerJoin(GroupEditor, new ColumnPair(HuiChuanDb.GroupList.GroupId, GroupEditor.GroupId));
            command.InnerJoin(HuiChuanDb.Account, new ColumnPair(HuiChuanDb.GroupList.AccountId, HuiChuanDb.Account.AccountId));
            // IdeaReportStatis has to be registered for each account database. SetCommonWhere does
            // this through DBKeyHelper.ReportStatis for every index it builds.
            command.LeftJoin(HuiChuanDb.IdeaList, IdeaReportStatis, new ColumnPair(HuiChuanDb.IdeaList.IdeaId, IdeaReportStatis.IdeaId));
            return command;
        }

        #region Event

        /// <summary>
        /// Opens the batch-add dialog at idea-tree level for this material type. It returns at once
        /// when ControlHelper.IsCanEdit is false.
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ControlHelper.IsCanEdit())
                {
                    return;
                }
                ModuleBatchAddAction module = new ModuleBatchAddAction();
                TrackingManager.ClickAsync(ETrackCode.Material, 1004000, MultiLangManager.Get(109908), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail) ?? "");
                module.SetType(ELocalMateriayType.SEMSeniorAndroidDetail, EExBatchTreeType.Idea, EPlanBatchAddType.Normal, true);
                ShellWindow.PopupShowDialog(MultiLangManager.Get(149704), module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(66942), ex);
            }
        }

        /// <summary>
        /// Opens the AutoAdd dialog, which saves through ExeSeniorAndroidDetail. The dialog asks
        /// for image sizes through GetSize and for per-account app pickers through
        /// GetAndroidAppByAccounts. The grid is refreshed only when the dialog returns true.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Material, 1003000, "素材添加", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));

                AutoAdd window = new AutoAdd(ELocalMateriayType.SEMSeniorAndroidDetail, this.ExeSeniorAndroidDetail);
                window.GetSize += this.GetSize;
                window.GetApp += this.GetAndroidAppByAccounts;
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail) + MultiLangManager.Get(21854), window, Window.GetWindow(this)))
                {
                    this.FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(24932), ex);
            }
        }

        /// <summary>
        /// Returns a one-item list holding exactly the requested width and height, so only that one
        /// image size is accepted.
        /// </summary>
        private List<System.Windows.Size> GetSize(double width, double height)
        {
            try
            {
                List<System.Windows.Size> sizeList = new List<System.Windows.Size>
            {
                new System.Windows.Size()
                {
                    Width = width,
                    Height = height
                }
            };

                return sizeList;
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(71220), ex);
                return null;
            }
        }

        /// <summary>
        /// Turns the AutoAdd property dictionary, keyed by column name, into column-to-value pairs
        /// and saves them with BSEMSeniorAndroidDetail.AddNew. The Appid entry is deserialised into
        /// an AndroidAppSelectorModel, which supplies the app columns. Every other entry is then
        /// copied over by name. Because both steps write into the same dictionary, a plain property
        /// with the same column name overrides an app value.
        /// </summary>
        private bool ExeSeniorAndroidDetail(long accId, Dictionary<long, List<long>> aIdeaList, Dictionary<string, object> dicProperty, Progress progress)
        {
            Dictionary<SqlColumn, object> dicColumnValue = new Dictionary<SqlColumn, object>();

            var columns = SEMSeniorAndroidDetailEditor.GetColumns().ToList();
            if (dicProperty.TryGetValue(SEMSeniorAndroidDetailEditor.Appid.Name, out object appObj))
            {
                // If the model carries ColumnDic, every key is mapped by exact column name.
                // Otherwise the nine app fields come from the AppInfoDic entry for this accId.
                // With neither, no app columns are set.
                var model = MyJson.Deserialize<AndroidAppSelectorModel>(appObj);
                if (model != null)
                {
                    if (model.ColumnDic != null)
                    {

                        foreach (var item in model.ColumnDic.Keys)
                        {
                            var obj = columns.Find(a => a.Name.Equals(item));
                            if (obj is null)
                            {
                                log.Error(MultiLangManager.Get(138460) + item + MultiLangManager.Get(138478));
                                continue;
                            }
                            dicColumnValue[(SqlColumn)obj] = model.ColumnDic[item];

                            // A per-account value replaces the shared one. For example, with
                            // ColumnDic[K] = "a" and MuiltyUrlDic[K] = {5: "b"}, account 5 stores
                            // "b" for column K and account 7 stores "a".
                            if (model.MuiltyUrlDic != null && model.MuiltyUrlDic.TryGetValue(item, out var dic))
                            {
                                if (dic.TryGetValue(accId, out var value))
                                {
                                    dicColumnValue[(SqlColumn)obj] = value;
                                }
                            }

                        }
                    }
                    else
                    {
                        if (model.AppInfoDic != null && model.AppInfoDic.TryGetValue(accId, out var appObject) && appObject != null)
                        {

                            dicColumnValue[SEMSeniorAndroidDetailEditor.Appid] = appObject.appKey;
                            dicColumnValue[SEMSeniorAndroidDetailEditor.Channelid] = appObject.packageKey;
                            dicColumnValue[SEMSeniorAndroidDetailEditor.Appname] = appObject.appName;
                            dicColumnValue[SEMSeniorAndroidDetailEditor.Apppic] = appObject.appLogo;
                            dicColumnValue[SEMSeniorAndroidDetailEditor.Appdownloadurl] = appObject.downloadUrl;
                            dicColumnValue[SEMSeniorAndroidDetailEditor.Appdeveloper] = appObject.developer;
                            dicColumnValue[SEMSeniorAndroidDetailEditor.Appversionname] = appObject.versionName;
                            dicColumnValue[SEMSeniorAndroidDetailEditor.Apppermission] = appObject.permission;
                            dicColumnValue[SEMSeniorAndroidDetailEditor.Appprivacy] = appObject.privacy;
                        }
                    }
                }
            }

            foreach (var property in dicProperty.Keys)
            {
                // Appid is skipped here because its JSON has already been turned into separate app
                // columns above. Copying it again would store the serialised model itself.
                if (property.Equals(SEMSeniorAndroidDetailEditor.Appid.Name))
                {
                    continue;
                }
                // Names are compared exactly. A property with no matching column is logged and
                // dropped, and the other columns are still saved.
                var obj = columns.Find(a => a.Name.Equals(property));
                if (obj is null)
                {
                    log.Error(MultiLangManager.Get(138460) + property + MultiLangManager.Get(138478));
                    continue;
                }
                dicColumnValue[(SqlColumn)obj] = dicProperty[property];
            }
            return BSEMSeniorAndroidDetail.AddNew(accId, aIdeaList, dicColumnValue, progress);
        }

        /// <summary>
        /// Requires at least one selected row. UploadWindow receives GetSelectAccountDB as a
        /// callback rather than a fixed selection, so it reads the selection grouped by account.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
           try
            {
                if (this.JwDataGrid_SEMSeniorAndroidDetail.SelectedCount == 0)
                {
                    JwMessageBoxHelper.Show(MultiLangManager.Get(20202), MultiLangManager.Get(9114), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Material, 1001000, "素材上传", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));

                var upload = new UploadWindow(GetSelectAccountDB, ELocalMateriayType.SEMSeniorAndroidDetail, false);
                ShellWindow.PopupShowDialog(MultiLangManager.Get(22976), upload, Window.GetWindow(this));
            }
            catch (Exception ex)
            {

                log.Error(MultiLangManager.Get(24506), ex);
            }

        }

        /// <summary>
        /// Exports the grid through ExportHelper and formats each cell with GetExportContent.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.Export(JwDataGrid_SEMSeniorAndroidDetail, MultiLangManager.Get(149724), GetExportContent);
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(24878), ex);
            }
        }

        /// <summary>
        /// Turns one stored cell value into export text. An empty or null value becomes a
        /// placeholder text. Status and mode columns become enum descriptions, monitor and rate
        /// columns are formatted as numbers, and the listed text columns are returned unchanged.
        /// Other Int or Double columns equal to 0 become the placeholder, and Double columns are
        /// formatted as percentages when their title contains either of two localised markers. An
        /// exception makes the cell 0.
        /// </summary>
        private object GetExportContent(DataReaderItem row, SqlColumn column)
        {
            try
            {
                string content = (string)row[column];
                if (content == null || string.IsNullOrEmpty(content))
                {
                    return MultiLangManager.Get(19576);
                }
                // Columns without a Name are matched by their AsName, so aliased expression
                // columns still reach the switch.
                string localobjecvalue = column.Name?.ToLower();
                if (string.IsNullOrEmpty(localobjecvalue))
                {
                    localobjecvalue = column.AsName.ToLower();
                }
                switch (localobjecvalue)
                {
                    case "localstatus":
                        {
                            int value = MyConvert.ToInt(content);
                            // Empty text has already been turned into the placeholder above, so
                            // null is returned only for a stored value that converts to 0.
                            if (value == 0)
                            {
                                return null;
                            }
                            return ((ETagType)value).ToDesc();
                        }
                    case "trackstate":
                        return ((EIdeaStatus)MyConvert.ToInt(content)).ToDesc();
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(content);
                    case "sharemode":
                        return ((EShowMode)MyConvert.ToInt(content)).ToDesc();
                    case "monitorimpression":
                    case "monitorclick":
                    case "bidconvertrate":
                        return ExportHelper.GetNumContent(content);
                    case "aliasname":
                    case "aliasid":
                    case "planid":
                    case "source":
                    case "appname":
                        return content.ToString();
                }
                // Only types not handled in the switch get here. For example, an Int column
                // holding "0" becomes the placeholder, while one holding "7" is returned as "7".
                if (column.Column.Type == DataType.Int && MyConvert.ToInt(content) == 0)
                {
                    return MultiLangManager.Get(19576);
                }
                if (column.Column.Type == DataType.Double)
                {
                    double localdouble2 = MyConvert.ToDouble(content);
                    if (localdouble2 == 0.0)
                    {
                        return MultiLangManager.Get(19576);
                    }
                    // For example, a Double column holding 0.25 whose title contains either marker
                    // is written through DisplayHelper.DoublePercent; without the marker it uses
                    // DisplayHelper.Double.
                    if (column.Title.IndexOf(MultiLangManager.Get(110212)) >= 0 || column.Title.IndexOf(MultiLangManager.Get(44312)) >= 0)
                    {
                        return DisplayHelper.DoublePercent(localdouble2);
                    }
                    return DisplayHelper.Double(localdouble2);
                }
                return content;
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(110220), ex);
                return 0;
            }
        }

        /// <summary>
        /// Stops with a message when nothing is selected. Otherwise DeleteManager receives the
        /// selection callback, the count and the BLL delete method, and does the delete itself.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = this.JwDataGrid_SEMSeniorAndroidDetail.SelectedCount;

                if (selectedCount == 0)
                {
                    JwMessageBoxHelper.Show(MultiLangManager.Get(20202), MultiLangManager.Get(9114), false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Material, 1005000, "素材删除", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));
                DeleteManager.Delete(GetSelectAccountDB, selectedCount, ELocalMateriayType.SEMSeniorAndroidDetail, BSEMSeniorAndroidDetail.DeleteSeniorAndroidDetail);
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(24730), ex);
            }
        }

        /// <summary>
        /// Same selection check as delete, but runs DeleteManager.DeleReAdd with the BLL
        /// delete-and-re-add method.
        /// </summary>
        private void btnDeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = this.JwDataGrid_SEMSeniorAndroidDetail.SelectedCount;

                if (selectedCount == 0)
                {
                    JwMessageBoxHelper.Show(MultiLangManager.Get(20202), MultiLangManager.Get(9114), false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Material, 1005001, "素材删除重添", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));
                DeleteManager.DeleReAdd(GetSelectAccountDB, selectedCount, ELocalMateriayType.SEMSeniorAndroidDetail, BSEMSeniorAndroidDetail.DeleteReAddSeniorAndroidDetail);
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(24372), ex);
            }
        }

        /// <summary>
        /// Passes RefreshData to RestoreManager so the grid can be reloaded after the restore.
        /// There is no try block here, so exceptions go to the caller.
        /// </summary>
        private void btnRestore_Click(object sender, RoutedEventArgs e)
        {
            int selectedCount = this.JwDataGrid_SEMSeniorAndroidDetail.SelectedCount;
            if (selectedCount == 0)
            {
                JwMessageBoxHelper.Show(MultiLangManager.Get(20202), MultiLangManager.Get(9114), false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.Material, 1009000, "素材恢复", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));
            RestoreManager.Restore(GetSelectAccountDB, selectedCount, ELocalMateriayType.SEMSeniorAndroidDetail, BSEMSeniorAndroidDetail.RestoreSeniorAndroidDetail, this.RefreshData);
        }

        /// <summary>
        /// Puts the selected rows on the shared clipboard model in continue-copy mode.
        /// GetSelectedKeys supplies the keys, Convert groups them by account, and
        /// BSEMSeniorAndroidDetail.mCopyColumn lists the columns that are copied.
        /// </summary>
        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = this.JwDataGrid_SEMSeniorAndroidDetail.SelectedCount;

                if (selectedCount == 0)
                {
                    JwMessageBoxHelper.Show(MultiLangManager.Get(20202), MultiLangManager.Get(9114), false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Material, 1006000, "素材复制", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));

                CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, BSEMSeniorAndroidDetail.mCopyColumn, ELocalMateriayType.SEMSeniorAndroidDetail, CopyCutPasteType.ContinueCopyPaste, BSEMSeniorAndroidDetail.Copy);
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(24664), ex);
            }
        }

        /// <summary>
        /// Does nothing unless the clipboard model holds this material type, so content copied from
        /// another grid is ignored without a message. The paste target is chosen at idea level in
        /// ModuleBatchCopy, and the paste itself runs in Module_ClickSubmit. The grid is refreshed
        /// only when the dialog returns true.
        /// </summary>
        private void btnPaste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMSeniorAndroidDetail)
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Material, 1008000, "素材粘贴", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));

                ModuleBatchCopy module = new ModuleBatchCopy();
                module.setmdeliveryMode(1);
                module.SetType(ELocalMateriayType.SEMSeniorAndroidDetail, ELocalMateriayType.Idea);

                module.ClickSubmit += Module_ClickSubmit;

                if (ShellWindow.PopupShowDialog(MultiLangManager.Get(149758), module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.Material, 1008001, "素材粘贴成功", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(24592), ex);
            }
        }

        /// <summary>
        /// Runs when the paste dialog is submitted. It reads the chosen targets from the dialog
        /// result, regroups the clipboard keys by account with Convert and passes both to
        /// PasteManager.PasteIdea with the BLL paste method. The dialog's own result is returned so
        /// the dialog can close with it.
        /// </summary>
        private IResult Module_ClickSubmit(UserControlPopup.ButtonType flag, UserControlPopup sender)
        {
            ModuleBatchCopy module = (ModuleBatchCopy)sender;

            Dictionary<long, Dictionary<long, List<long>>> pRetModel1 = module.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            var indexs = Convert(model.Indexs);

            PasteManager.PasteIdea(MultiLangManager.Get(149758), indexs, pRetModel1, model, BSEMSeniorAndroidDetail.Paste);
            return module.Result;
        }

        /// <summary>
        /// Uses the same copy path as btnCopy_Click but in Cut mode. There is no try block, so
        /// exceptions go to the caller.
        /// </summary>
        private void btnCut_Click(object sender, RoutedEventArgs e)
        {
            int selectedCount = this.JwDataGrid_SEMSeniorAndroidDetail.SelectedCount;
            if (selectedCount == 0)
            {
                JwMessageBoxHelper.Show(MultiLangManager.Get(20202), MultiLangManager.Get(9114), false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.Material, 1007000, MultiLangManager.Get(24442), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));
            CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, BSEMSeniorAndroidDetail.mCopyColumn, ELocalMateriayType.SEMSeniorAndroidDetail, CopyCutPasteType.Cut, BSEMSeniorAndroidDetail.Copy);
        }

        /// <summary>
        /// Maps each word-edit kind to its BLL method, and the dialog calls the method for the kind
        /// the user picks. RefreshSelected is passed as the callback that reloads the grid and the
        /// AutoEdit panel. The dialog is seeded with wordModel.
        /// </summary>
        private void ButtonSetClickUrl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = this.GetSelectCount();
                if (selectedCount == 0)
                {
                    JwMessageBoxHelper.Show(MultiLangManager.Get(20202), MultiLangManager.Get(9114), false);
                    return;
                }

                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> methohdMaps = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                {
                    {EWordEditType.Common,BSEMSeniorAndroidDetail.WordEditCommon },
                    {EWordEditType.Replace,BSEMSeniorAndroidDetail.WordEditReplace },
                    {EWordEditType.Insert,BSEMSeniorAndroidDetail.WordEditInsert },
                    {EWordEditType.Delete,BSEMSeniorAndroidDetail.WordEditDelete }
                };
                TrackingManager.ClickAsync(ETrackCode.Material, 1010000, MultiLangManager.Get(66198), MultiLangManager.Get(137932) + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));

                var module = new ModuleWordEdit(ELocalMateriayType.SEMSeniorAndroidDetail, selectedCount, GetSelectAccountDB, methohdMaps, this.RefreshSelected, this.wordModel);
                ShellWindow.PopupShowDialog(MultiLangManager.Get(149792), module, Window.GetWindow(this));
                if (module.Result.Data != null)
                {
                    this.wordModel = module.Result.Data;
                }

            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(66654), ex);
            }

        }

        /// <summary>
        /// The URL edit works like the word edit but with a single BLL method,
        /// BSEMSeniorAndroidDetail.UrlEdit, and the stored urlModel.
        /// </summary>
        private void ButtonSetTrackUrl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = this.GetSelectCount();
                if (selectedCount == 0)
                {
                    JwMessageBoxHelper.Show(MultiLangManager.Get(66596), MultiLangManager.Get(9114), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Material, 1010000, MultiLangManager.Get(66198), MultiLangManager.Get(137720) + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail));
                var module = new ModuleURLEdit(ELocalMateriayType.SEMSeniorAndroidDetail, selectedCount, GetSelectAccountDB, BSEMSeniorAndroidDetail.UrlEdit, this.RefreshSelected, this.urlModel);
                ShellWindow.PopupShowDialog(MultiLangManager.Get(149830), module, Window.GetWindow(this));
                if (module.Result.Data != null)
                {
                    this.urlModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(110030), ex);
            }
        }

        /// <summary>
        /// After the edit-permission check, opens the URL-parameter dialog. Only when it returns
        /// true are the entered parameters added to the selection through EditManager.AddPara, and
        /// the grid is then refreshed.
        /// </summary>
        private void AddParameterReplace_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ControlHelper.IsCanEdit())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Material, 1012000, "素材添加URL", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail) ?? "");

                string title = MultiLangManager.Get(66536);
                var module = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.Material, 1012002, MultiLangManager.Get(66350), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail) ?? "");
                    CommandManager.EditManager.AddPara(GetSelectCount(), GetSelectAccountDB, this.RefreshSelected, module.Result.Data, BSEMSeniorAndroidDetail.AddPara);
                    FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(66552), ex);
            }
        }

        /// <summary>
        /// Clears URL parameters on the current selection right away, without a dialog or a
        /// selection check here. The second tracking call follows the delete.
        /// </summary>
        private void RemoveParaneterRelace_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Material, 1012001, "素材清空URL", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail) ?? "");

            CommandManager.EditManager.DeletePara(GetSelectCount(), GetSelectAccountDB, this.RefreshSelected, BSEMSeniorAndroidDetail.DeletePara);

            TrackingManager.ClickAsync(ETrackCode.Material, 1012002, MultiLangManager.Get(66350), EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAndroidDetail) ?? "");
        }
        #endregion

        #region Data
        /// <summary>
        /// Asks the grid to reload. The grid gets the rows again through the GetSearchIndex and
        /// LoadData delegates set in InitEvents.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_SEMSeniorAndroidDetail.ToRefreshData();
        }

        /// <summary>
        /// Refreshes the grid first, then reloads AutoEdit with the selected keys so the panel
        /// shows the values that were just saved.
        /// </summary>
        private void RefreshSelected()
        {
            FreshChontrol();
            this.AutoEdit.LoadData(JwDataGrid_SEMSeniorAndroidDetail.GetSelectedKeysList());
        }

        /// <summary>
        /// Builds one SearchIndex per left-tree item, pointed at that item's account database. Plan
        /// ids and group ids are combined with Or on the same builder, then the grid's filter is
        /// added with And. For example, plan ids [11,12], group ids [3] and filter F give PlanId in
        /// (11,12) Or GroupId in (3), then And F. No tree items give an empty array, so no rows are
        /// loaded.
        /// </summary>
        private SearchIndex[] SetCommonWhere(ExGridDataCondition filterItem)
        {
            try
            {
                List<SearchIndex> searchIndexs = new List<SearchIndex>();

                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        index.Where = HuiChuanDb.IdeaList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (index.Where == null)
                        {
                            index.Where = HuiChuanDb.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            index.Where.Or(HuiChuanDb.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    if (filterItem != null && filterItem.Where != null)
                    {
                        if (index.Where == null)
                        {
                            // Copied so that each index owns its builder. Later And calls on
                            // index.Where then never change the grid's own filter object.
                            index.Where = filterItem.Where.Copy();
                        }
                        else
                        {
                            index.Where.And(filterItem.Where);
                        }
                    }
                    searchIndexs.Add(index);
                    // Registers the report statistics table for this database, which the left join
                    // in GetSelectCommand needs.
                    DBKeyHelper.ReportStatis(IdeaReportStatis, index.Index);
                }
                // The grid's sort is stored on the cache before the indexes are returned, so the
                // next GetIndexs call uses it.
                searchCache.Sort = filterItem.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(20370), ex);
                return null;
            }
        }

        /// <summary>
        /// Asks the cache for items with an empty index array. Exceptions are logged and give null.
        /// </summary>
        private SEMSeniorAndroidDetailItem[] GetAllItems(SearchCache cache)
        {
            try
            {
                return cache.GetIndexs<SEMSeniorAndroidDetailItem>(Array.Empty<SearchIndex>());
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(20402), ex);
                return null;
            }
        }

        /// <summary>
        /// Every selection change reloads AutoEdit with the new keys, which leads back to
        /// AutoEdit_SetEditValue for the row shown.
        /// </summary>
        private void JwDataGrid_SEMSeniorAndroidDetail_SelectedKeysChanged(List<string> keys)
        {
            this.AutoEdit.LoadData(keys);
        }

        /// <summary>
        /// Flattens GroupByPlat into one SelectedIndex per platform and account pair. For example,
        /// ids 10 and 11 from account 5 and id 20 from account 8, all on platform 1, give
        /// (1,5,[10,11]) and (1,8,[20]). If an error occurs, the entries added so far are returned.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();
            try
            {
                foreach (var plat in GroupByPlat(JwDataGrid_SEMSeniorAndroidDetail.GetSelectedKeys()))
                {
                    foreach (var account in plat.Value)
                    {
                        result.Add(new SelectedIndex<long>(plat.Key, account.Key, account.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(20434), ex);
            }
            return result;
        }

        /// <summary>
        /// Groups selected keys by platform, then by account id. Each key's first part is cast to
        /// string and parsed as a long, defaulting to 0. Duplicates are kept, and an empty key list
        /// gives an empty dictionary.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupByPlat(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keyArray = keys.ToArray();
            if (keyArray == null || keyArray.Length == 0)
            {
                return result;
            }
            foreach (SearchKey key in keyArray)
            {
                int plat = key.DBIndex.Plat;
                long accId = key.DBIndex.ID;
                long id = MyConvert.ToLong((string)key.Key[0], 0);
                if (!result.ContainsKey(plat))
                {
                    result[plat] = new Dictionary<long, List<long>>();
                }
                if (!result[plat].ContainsKey(accId))
                {
                    result[plat][accId] = new List<long>();
                }
                result[plat][accId].Add(id);
            }
            return result;
        }

        private int GetSelectCount()
        {
            return JwDataGrid_SEMSeniorAndroidDetail.SelectedCount;
        }

        /// <summary>
        /// Returns an item only when exactly one row is selected. The as cast gives null when that
        /// key is not a SEMSeniorAndroidDetailItem.
        /// </summary>
        private SEMSeniorAndroidDetailItem GetSelectedItem()
        {
            List<SearchKey> keys = JwDataGrid_SEMSeniorAndroidDetail.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as SEMSeniorAndroidDetailItem;
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is selected. Keys of another type are
        /// added as null entries.
        /// </summary>
        private List<SEMSeniorAndroidDetailItem> GetSelectedItems()
        {
            List<SearchKey> keys = JwDataGrid_SEMSeniorAndroidDetail.GetSelectedKeys();
            List<SEMSeniorAndroidDetailItem> items = new List<SEMSeniorAndroidDetailItem>();
            if (keys == null || keys.Count == 0)
            {
                return null;
            }
            foreach (SearchKey key in keys)
            {
                items.Add(key as SEMSeniorAndroidDetailItem);
            }
            return items;
        }

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_SEMSeniorAndroidDetail.GetSelectedKeys();
        }

        /// <summary>
        /// Reads the selected keys through InvokeHelper on the dispatcher and groups them with
        /// Convert. The local list is read after the call, so the code relies on the invoke having
        /// finished by then.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectAccountDB()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_SEMSeniorAndroidDetail.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID. The first key part is unboxed as a long, so it must hold a
        /// boxed long or the cast throws. For example, keys (5,10), (5,11) and (8,20) give
        /// {5:[10,11], 8:[20]}.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!result.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    result[aKeys[i].DBIndex.ID] = new List<long>();
                }
                result[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the columns, which also rebuilds searchColumnTypes and the frozen count. It
        /// then resets the grid on the same searchCache and reloads the rows.
        /// </summary>
        internal void ResetColumn()
        {
            try
            {
                int frozenCount;
                List<ExGridDataColumn> columns = GetColumn(out frozenCount);
                JwDataGrid_SEMSeniorAndroidDetail.ResetColumn(searchCache, columns, frozenCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(25180), ex);
            }
        }

        private void FreshChontrol()
        {
            JwDataGrid_SEMSeniorAndroidDetail.FreshChontrol();
        }

        /// <summary>
        /// The grid's search index callback. It gives the same indexes SetCommonWhere builds for
        /// loading rows.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition filterItem)
        {
            return SetCommonWhere(filterItem);
        }

        /// <summary>
        /// Loads the grid rows from searchCache for the indexes SetCommonWhere builds. A null index
        /// array from a SetCommonWhere failure is passed on unchanged.
        /// </summary>
        private IJwDataGridItem[] GetSEMSeniorAndroidDetailItems(ExGridDataCondition filterItem)
        {

            IJwDataGridItem[] indexs = searchCache.GetIndexs<SEMSeniorAndroidDetailItem>(SetCommonWhere(filterItem));
            return indexs;
        }
        #endregion

        #region Tracking
        /// <summary>
        /// Records a use of the grid's free-text search box. The search parameter is not read.
        /// </summary>
        private void JwDataGrid_SEMSeniorAndroidDetail_TrackingTextSearchEvent(object param)
        {
            TrackingManager.ClickAsync(ETrackCode.FiterTextUseTime, 2001001, "素材自定义搜索框使用", MultiLangManager.Get(16706));
        }

        /// <summary>
        /// Records a sort change. The column name is left empty when the argument is not a
        /// JwDataGridColumnSort.
        /// </summary>
        private void TrackingSort(object param)
        {
            string sortName = string.Empty;
            if (param is JwDataGridColumnSort sort)
            {
                sortName = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.FiterTextUseTime, 2003001, MultiLangManager.Get(21178) + sortName + MultiLangManager.Get(21188), MultiLangManager.Get(16706));
        }

        /// <summary>
        /// Records a header filter only when the argument is an ExGridDataColumn. Any other
        /// argument is ignored without tracking.
        /// </summary>
        private void TrackingFiter(object param)
        {
            if (param is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.FiterTextUseTime, 2002001, MultiLangManager.Get(21202) + column.ColumnName + MultiLangManager.Get(21188), MultiLangManager.Get(16706));
            }
        }
        #endregion

        #region AdvSearch
        /// <summary>
        /// Applies a saved template when its entry is clicked. The template comes from the clicked
        /// Border's Tag. A template whose conditions produce no WHERE clause is ignored, so
        /// clicking it leaves the current filter in place.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            if (sender is Border border)
            {
                template = border.Tag as MAdvSearchTemplateItem;
            }
            if (template == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_SEMSeniorAndroidDetail.SetFilterCustomWhere(MultiLangManager.Get(21212), template.TemplateName, where);
        }

        /// <summary>
        /// Joins the filter of every condition with And, skipping conditions whose filter is empty.
        /// For example, conditions A, B and C where B produces nothing give A And C. A null or
        /// empty list gives an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder filter = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (filter.WhereCount > 0)
                {
                    where.And(filter);
                }
            }
            return where;
        }

        /// <summary>
        /// Opens the advanced-search dialog on an existing template, taken from the clicked
        /// button's Tag. The dialog gets the search column metadata from the most recent GetColumn,
        /// and OnAdvSearchSaved is its save callback.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem template = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(moudleKey, searchColumnTypes, OnAdvSearchSaved, template);
                ShellWindow.PopupShowDialog(MultiLangManager.Get(21224), module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error(moudleKey + MultiLangManager.Get(21236), ex);
            }
        }

        /// <summary>
        /// After the user confirms, the template list is read again from storage and the first
        /// entry with the same UUID is removed. The list is saved back and the combo box is
        /// rebound. If no UUID matches, the list is saved unchanged.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem template = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }
                if (JwMessageBox.Show(MultiLangManager.Get(21336) + template.TemplateName + MultiLangManager.Get(21354), MultiLangManager.Get(9114), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(moudleKey, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (template.UUID == item.UUID)
                        {
                            removeItem = item;
                            break;
                        }
                    }
                    if (removeItem != null)
                    {
                        templates.Remove(removeItem);
                    }
                    AdvSearchManager.SaveTemplates(moudleKey, DataCache.UserId, templates);
                    BindSearchTemp();
                }
            }
            catch (Exception ex)
            {
                log.Error(moudleKey + MultiLangManager.Get(21362), ex);
            }
        }

        /// <summary>
        /// Opens the same dialog as edit, with no template, so the user starts a new one.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(moudleKey, searchColumnTypes, OnAdvSearchSaved, null);
                ShellWindow.PopupShowDialog(MultiLangManager.Get(21224), module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error(moudleKey + MultiLangManager.Get(21466), ex);
            }
        }

        /// <summary>
        /// Rebinds the combo box after a save, then applies the saved template as the grid's custom
        /// filter and reloads. A null template only rebinds.
        /// </summary>
        private void OnAdvSearchSaved(MAdvSearchTemplateItem template)
        {
            BindSearchTemp();
            if (template == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            JwDataGrid_SEMSeniorAndroidDetail.SetFilterCustomWhere(MultiLangManager.Get(21212), template.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// Reads the templates on a worker thread and assigns them to the combo box through
        /// BeginInvoke on the dispatcher. The list therefore appears after this method has
        /// returned.
        /// </summary>
        private void BindSearchTemp()
        {
            ThreadPoolHelper.Work(delegate ()
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(moudleKey, DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(delegate ()
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true, DispatcherPriority.Normal);
            }, "");
        }

        /// <summary>
        /// Attaches a plan filter taken from a key-value item: Tag holds the plan id and Key holds
        /// the text shown to the user. A Tag that does not convert to a positive id is ignored. The
        /// filter id is moudleKey followed by "_PlanName", and the label is the literal Chinese
        /// text in the call.
        /// </summary>
        internal void SetFilterAttachByAllSelect(Prilarix.Common.KeyValueItem obj)
        {
            try
            {
                long selectedId = MyConvert.ToLong(obj.Tag);
                if (selectedId <= 0)
                {
                    return;
                }
                string key = obj.Key;
                WhereBuilder where = new WhereBuilder();
                where.And(HuiChuanDb.PlanList.PlanId == selectedId);

                JwDataGrid_SEMSeniorAndroidDetail.SetFilterAttach(moudleKey + "_" + "PlanName", "计划名称", key, where);
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(25240), ex);
            }
        }
        #endregion

        #region AutoEdit
        /// <summary>
        /// Loads one row into AutoEdit. The key must be "accId_ideaId"; for example "12_345" reads
        /// idea 345 from account 12's database, while "12_3_4" returns before any query. If
        /// anything other than exactly one row comes back, the panel is cleared. Values are
        /// collected in dicColumn's order. State becomes its status description, and the app detail
        /// columns are left out because they are carried inside the Appid value.
        /// </summary>
        private void AutoEdit_SetEditValue(string key)
        {
            try
            {
                if (dicColumn == null)
                {
                    InitDicColumn();
                }
                List<SqlColumn> columns = dicColumn.Values.ToList();
                // These four columns are read even when AutoEdit does not edit them, because the
                // error display and the Appid JSON below need them.
                columns.Add((SqlColumn)SEMSeniorAndroidDetailEditor.RepeatTag);
                columns.Add((SqlColumn)SEMSeniorAndroidDetailEditor.LocalStatus);
                columns.Add((SqlColumn)SEMSeniorAndroidDetailEditor.EditorTag);
                columns.Add((SqlColumn)SEMSeniorAndroidDetailEditor.Appid);
                List<string> appColumns = new List<string>
                {
                    SEMSeniorAndroidDetailEditor.Appname.Name,
                    SEMSeniorAndroidDetailEditor.Apppic.Name,
                    SEMSeniorAndroidDetailEditor.Appdownloadurl.Name,
                    SEMSeniorAndroidDetailEditor.Appdetailurl.Name,
                    SEMSeniorAndroidDetailEditor.Appversionname.Name,
                    SEMSeniorAndroidDetailEditor.Appdeveloper.Name,
                    SEMSeniorAndroidDetailEditor.Appprivacy.Name,
                    SEMSeniorAndroidDetailEditor.Apppermission.Name,
                    SEMSeniorAndroidDetailEditor.MaterialLibRelations.Name,
                    SEMSeniorAndroidDetailEditor.EditorTag.Name
                };
                Command command = SEMSeniorAndroidDetailEditor.Select(columns.ToArray());
                string[] keys = key.Split('_');
                if (keys == null || keys.Length != 2)
                {
                    return;
                }
                long accId = MyConvert.ToLong(keys[0], 0);
                long ideaId = MyConvert.ToLong(keys[1], 0);
                command.WhereBuilder = SEMSeniorAndroidDetailEditor.IdeaId == ideaId;
                DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
                if (reader.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                DataReaderItem row = reader.Read().First();
                List<string> values = new List<string>();
                foreach (SqlColumn column in dicColumn.Values)
                {
                    if (column.Column.Name.Equals(SEMSeniorAndroidDetailEditor.State.Name))
                    {
                        object state = row[column.Column];
                        values.Add(state == null ? MultiLangManager.Get(19576) : ((EIdeaStatus)MyConvert.ToInt(state, 0)).ToDesc());
                    }
                    else if (!appColumns.Contains(column.Column.Name))
                    {
                        // Appid is turned into a JSON object of EditorTag and the app fields.
                        // Channelid is added only when the MaterialLibRelations JSON has an entry
                        // with LibType 2 and a non-zero LibId.
                        if (column.Column.Name.Equals(SEMSeniorAndroidDetailEditor.Appid.Name))
                        {
                            Dictionary<string, string> appValues = new Dictionary<string, string>();
                            appValues[SEMSeniorAndroidDetailEditor.EditorTag.Name] = (string)row[SEMSeniorAndroidDetailEditor.EditorTag];
                            appValues[SEMSeniorAndroidDetailEditor.Appname.Name] = (string)row[SEMSeniorAndroidDetailEditor.Appname];
                            appValues[SEMSeniorAndroidDetailEditor.Apppic.Name] = (string)row[SEMSeniorAndroidDetailEditor.Apppic];
                            appValues[SEMSeniorAndroidDetailEditor.Appdownloadurl.Name] = (string)row[SEMSeniorAndroidDetailEditor.Appdownloadurl];
                            appValues[SEMSeniorAndroidDetailEditor.Appdetailurl.Name] = (string)row[SEMSeniorAndroidDetailEditor.Appdetailurl];
                            appValues[SEMSeniorAndroidDetailEditor.Appversionname.Name] = (string)row[SEMSeniorAndroidDetailEditor.Appversionname];
                            appValues[SEMSeniorAndroidDetailEditor.Appdeveloper.Name] = (string)row[SEMSeniorAndroidDetailEditor.Appdeveloper];
                            appValues[SEMSeniorAndroidDetailEditor.Appprivacy.Name] = (string)row[SEMSeniorAndroidDetailEditor.Appprivacy];
                            appValues[SEMSeniorAndroidDetailEditor.Apppermission.Name] = (string)row[SEMSeniorAndroidDetailEditor.Apppermission];
                            MaterialLibRelationVo relation = MyJson.Deserialize<List<MaterialLibRelationVo>>(row[SEMSeniorAndroidDetailEditor.MaterialLibRelations], new List<MaterialLibRelationVo>()).Find(a => a.LibType == 2);
                            if (relation != null && relation.LibId != 0)
                            {
                                appValues[SEMSeniorAndroidDetailEditor.Channelid.Name] = MyConvert.ToString(relation.LibId);
                            }
                            values.Add(MyJson.SerializeObject(appValues, ""));
                        }
                        else
                        {
                            values.Add((string)row[column.Column]);
                        }
                    }
                }
                this.AutoEdit.SetValues(values);
                // RepeatTag and LocalStatus go to SetError after the values, so the panel can show
                // the row's repeat and status error.
                this.AutoEdit.SetError((long?)row[SEMSeniorAndroidDetailEditor.RepeatTag], (string)row[SEMSeniorAndroidDetailEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(138642), ex);
            }
        }

        /// <summary>
        /// Handles an AutoEdit change that carries one value per account. The field name goes
        /// through ControlHelper.GetName, and EditManager.EditBatchMethod applies the values to the
        /// selection. It does nothing while dicColumn has not been built yet, or when the name or
        /// values are empty.
        /// </summary>
        private void AutoEdit_DicValueChanged(string name, Dictionary<long, string> values)
        {
            try
            {
                if (dicColumn == null || values == null || values.Count == 0 || string.IsNullOrEmpty(name))
                {
                    return;
                }
                string columnName = ControlHelper.GetName(name);
                SqlColumn column;
                if (!dicColumn.TryGetValue(columnName, out column))
                {
                    log.Error(MultiLangManager.Get(138670) + columnName + MultiLangManager.Get(138478));
                    return;
                }
                CommandManager.EditManager.EditBatchMethod(column.Column, values, GetSelectCount, GetSelectedIndexs, RefreshSelected, BSEMSeniorAndroidDetail.UpdataEditor, JwDataGrid_SEMSeniorAndroidDetail.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(138700), ex);
            }
        }

        /// <summary>
        /// Handles a single-value AutoEdit change. Unchanged data is ignored, and an empty value is
        /// ignored when more than one row is selected, so a blank field never overwrites several
        /// rows at once. Appid changes are not written here; app choices arrive through
        /// SelectedAppClick instead. Every other known column is written to the whole selection
        /// through EditManager.EditorMethod.
        /// </summary>
        private void AutoEdit_ChangedEvent(string name, JwReturnData data)
        {
            try
            {
                if (dicColumn == null)
                {
                    InitDicColumn();
                }
                if (!data.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(data.Value) && GetSelectCount() > 1)
                {
                    return;
                }
                string columnName = ControlHelper.GetName(name);
                SqlColumn column;
                if (!dicColumn.TryGetValue(columnName, out column))
                {
                    log.Error(MultiLangManager.Get(138670) + columnName + MultiLangManager.Get(138478));
                    return;
                }
                if (column.Name.Equals(SEMSeniorAndroidDetailEditor.Appid.Name))
                {
                    return;
                }
                CommandManager.EditManager.EditorMethod(column.Column, data.Value, GetSelectCount, GetSelectedIndexs, RefreshSelected, BSEMSeniorAndroidDetail.UpdataEditor, JwDataGrid_SEMSeniorAndroidDetail.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(22006), ex);
            }
        }

        /// <summary>
        /// Maps each AutoEdit field name to the table column with exactly that Name. Names without
        /// a matching column are left out, so later lookups for them log an error and stop.
        /// </summary>
        private void InitDicColumn()
        {
            try
            {
                List<string> names = this.AutoEdit.GetEditNames();
                dicColumn = new Dictionary<string, SqlColumn>();
                var columns = SEMSeniorAndroidDetailEditor.GetColumns().ToList();
                foreach (var item in names)
                {
                    var column = columns.Find(a => a.Name.Equals(item));
                    if (column is not null)
                    {
                        dicColumn[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(138734), ex);
            }
        }

        /// <summary>
        /// Builds one app picker per selected account for the AutoEdit panel. Each picker is preset
        /// from the app row of that account's first selected idea, and the EditorTag value 1
        /// becomes the flag passed with it. The result is keyed by account id, and its single entry
        /// is labelled with the account name and id. Account names are looked up once per account
        /// in each call.
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> GetAndroidApp()
        {
            try
            {
                List<SelectedIndex<long>> indexs = GetSelectedIndexs();
                if (indexs == null)
                {
                    return null;
                }
                var result = new Dictionary<long, Dictionary<string, object>>();
                var accountNames = new Dictionary<long, string>();
                foreach (SelectedIndex<long> index in indexs)
                {
                    string accountName;
                    if (!accountNames.TryGetValue(index.accId, out accountName))
                    {
                        accountName = BAccount.GetAccountName(index.accId, true);
                        accountNames[index.accId] = accountName;
                    }
                    // Only index.keys[0] is read, so when several ideas of one account are
                    // selected, the picker shows the first idea's app.
                    DataReaderItem? app = BSEMSeniorAndroidDetail.GetAndroidApps(index.accId, index.keys[0]);
                    if (app.HasValue)
                    {
                        ModuleAndroidIOSApp module = new ModuleAndroidIOSApp();
                        module.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                        module.SetAccId(index.accId, EObjectiveType.AndroidApp);
                        module.SetValue(GetAppItem(app, index.accId), MyConvert.ToInt((string)app.Value[SEMSeniorAndroidDetailEditor.EditorTag], 0) == 1);
                        module.JwGroupBox_AppType.SetSelectedByKey(new string[] { MultiLangManager.Get(984) });
                        module.JwGroupBox_AppType.IsEnabled = false;
                        result[index.accId] = new Dictionary<string, object>
                        {
                            { accountName + MultiLangManager.Get(7756) + index.accId.ToString() + MultiLangManager.Get(7762), module }
                        };
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(44038), ex);
                return null;
            }
        }

        /// <summary>
        /// Turns an app row into a ModuleAndroidIOSAppItem. packageKey comes from the
        /// MaterialLibRelations entry with LibType 2. appKey is found by looking up that package
        /// key in MaterialAndroidAppChannelPackage in the account's database, defaulting to 0.
        /// Without such a relation both keys are 0, and the string fields are copied straight from
        /// the row.
        /// </summary>
        private ModuleAndroidIOSAppItem GetAppItem(DataReaderItem? app, long accId)
        {
            try
            {
                if (!app.HasValue)
                {
                    return null;
                }
                ModuleAndroidIOSAppItem appItem = new ModuleAndroidIOSAppItem();
                DataReaderItem row = app.Value;
                MaterialLibRelationVo relation = MyJson.Deserialize<List<MaterialLibRelationVo>>((string)row[SEMSeniorAndroidDetailEditor.MaterialLibRelations], new List<MaterialLibRelationVo>()).Find(a => a.LibType == 2);
                long appKey = 0;
                if (relation != null)
                {
                    Command command = MaterialAndroidAppChannelPackage.Select(new SqlColumn[] { (SqlColumn)MaterialAndroidAppChannelPackage.AppId });
                    command.WhereBuilder = MaterialAndroidAppChannelPackage.PackageKey == relation.LibId;
                    appKey = MyConvert.ToLong(command.ExecuteScalar(DBKeyHelper.GetDBIndex(accId)), 0);
                }
                appItem.appKey = appKey;
                appItem.packageKey = relation == null ? 0 : relation.LibId;
                appItem.appLogo = (string)row[SEMSeniorAndroidDetailEditor.Apppic];
                appItem.appName = (string)row[SEMSeniorAndroidDetailEditor.Appname];
                appItem.developer = (string)row[SEMSeniorAndroidDetailEditor.Appdeveloper];
                appItem.downloadUrl = (string)row[SEMSeniorAndroidDetailEditor.Appdownloadurl];
                appItem.packageName = (string)row[SEMSeniorAndroidDetailEditor.Packagename];
                appItem.permission = (string)row[SEMSeniorAndroidDetailEditor.Apppermission];
                appItem.privacy = (string)row[SEMSeniorAndroidDetailEditor.Appprivacy];
                appItem.versionName = (string)row[SEMSeniorAndroidDetailEditor.Appversionname];
                appItem.updateTime = (string)row[SEMSeniorAndroidDetailEditor.UpdateTime];
                return appItem;
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(44062), ex);
                return null;
            }
        }

        /// <summary>
        /// Builds an empty app picker for each account chosen in the AutoAdd dialog, keyed and
        /// labelled like GetAndroidApp but with no preset values.
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> GetAndroidAppByAccounts(List<long> accIds)
        {
            try
            {
                var result = new Dictionary<long, Dictionary<string, object>>();
                foreach (long accId in accIds)
                {
                    string accountName = BAccount.GetAccountName(accId, true);
                    ModuleAndroidIOSApp module = new ModuleAndroidIOSApp();
                    module.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    module.JwGroupBox_AppType.SetSelectedByKey(new string[] { MultiLangManager.Get(984) });
                    module.JwGroupBox_AppType.IsEnabled = false;
                    module.SetAccId(accId, EObjectiveType.AndroidApp);
                    result[accId] = new Dictionary<string, object>
                    {
                        { accountName + MultiLangManager.Get(7756) + accId.ToString() + MultiLangManager.Get(7762), module }
                    };
                }
                return result;
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(138756), ex);
                return null;
            }
        }

        /// <summary>
        /// Writes the chosen app to each selected account's ideas in parallel under a progress
        /// dialog. appInfo must have an entry for every selected account, because the lookups below
        /// index it directly. Each account's call to BSEMSeniorAndroidDetail.AppChanged returns a
        /// count, which is added up under a lock. After the dialog, RefreshSelected reloads the
        /// grid and the AutoEdit panel.
        /// </summary>
        private void SelectedAppClick(Dictionary<long, ModuleAndroidIOSAppItem> appInfo)
        {
            try
            {
                string _lock = MultiLangManager.Get(138772);
                Dictionary<long, List<long>> key = GetSelectAccountDB();
                if (key == null)
                {
                    return;
                }
                string _Title = MultiLangManager.Get(138798);
                ControlHelper.ShowProgress(_Title, MultiLangManager.Get(40650), customprogress =>
                {
                    customprogress.ReportProgress(0, key.Count);
                    int _Count = 0;
                    Progress _Progress = new Progress(_Title, null);
                    Parallel.ForEach(key, item =>
                    {
                        // Cancellation is checked before each account starts. Accounts already
                        // being processed finish, and customprogress.Complete is then skipped.
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        AndroidAndIOSAppModel model = new AndroidAndIOSAppModel();
                        model.appKey = appInfo[item.Key].appKey;
                        model.packageKey = appInfo[item.Key].packageKey;
                        model.appName = appInfo[item.Key].appName;
                        model.appLogo = appInfo[item.Key].appLogo;
                        model.downloadUrl = appInfo[item.Key].downloadUrl;
                        model.versionName = appInfo[item.Key].versionName;
                        model.developer = appInfo[item.Key].developer;
                        model.privacy = appInfo[item.Key].privacy;
                        model.permission = appInfo[item.Key].permission;
                        int changed = BSEMSeniorAndroidDetail.AppChanged(item.Key, item.Value, model, _Progress);
                        lock (_lock)
                        {
                            _Count += changed;
                        }
                    });
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customprogress.Complete();
                }, null, 100);
                RefreshSelected();
            }
            catch (Exception ex)
            {
                log.Error(MultiLangManager.Get(138772), ex);
            }
        }

        /// <summary>
        /// App type 0 clears MaterialLibRelations on every selected row with an empty value. Any
        /// other type does nothing here.
        /// </summary>
        private void UpdateType(int type)
        {
            if (type == 0)
            {
                CommandManager.EditManager.EditorMethod(SEMSeniorAndroidDetailEditor.MaterialLibRelations, "", GetSelectCount, GetSelectedIndexs, RefreshSelected, BSEMSeniorAndroidDetail.UpdataEditor, null);
            }
        }
        #endregion
    }
}
