/*
 * Shows and edits idea rows from the SEMSeniorPanoramaEditor table in a WPF data grid, joined up
 * through plans, groups and accounts, with a left-joined report table. The constructor builds a
 * SearchCache from GetCommand. It then wires the buttons, the grid callbacks, the advanced-search
 * combo box, the AutoEdit side panel and any configured hotkeys, and InitGridColoumn later builds
 * the columns from saved column config. When the grid loads, GetSearchIndexs turns the selected
 * tree items and the grid's filter into one SearchIndex per tree item, and the shared cache
 * returns SEMSeniorPanoramaItem rows. The button and hotkey handlers pass the current selection,
 * grouped by database ID through GetIndexs or Convert, to the shared managers together with a
 * BSEMSeniorPanorama operation, and then refresh the grid.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using TrackingHandler = Prilarix.Control.TrackingHandler;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class SEMSeniorPanoramaControl : MainControlContent
    {
        #region Members
        /// <summary>
        /// Column-config keys that are passed together to ColumnConfigHelper.GetColumnConfig. The
        /// first is this grid's own layout key, the same key ColumnHeaderChanged saves under, and
        /// the rest are the report-period entries.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigEnum_SEM = new List<ColumnConfigEnum>() { ColumnConfigEnum.SEMSeniorPanorama, ColumnConfigEnum.ReportToday, ColumnConfigEnum.ReportYesterday, ColumnConfigEnum.ReportLast7Days, ColumnConfigEnum.ReportLast14Days, ColumnConfigEnum.ReportLast30Days, ColumnConfigEnum.ReportThisMonth, ColumnConfigEnum.ReportLastMonth };
        /// <summary>
        /// Static, so every instance shares it. Each call to GetDataGridColumn(out) replaces it,
        /// and the advanced-search dialogs read it to learn which columns can be searched and with
        /// which filter kind.
        /// </summary>
        private static List<MSearchColumnType> MSearchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// Built in the constructor from GetCommand, keyed by IdeaId and AccountId. Grid setup,
        /// ResetColumn and the load callback all use this one cache, and GetSearchIndexs stores the
        /// grid's current sort on it.
        /// </summary>
        private SearchCache _SearchCache;
        /// <summary>
        /// Menu full name that keys the stored advanced-search templates and prefixes the related
        /// log messages. It is set before InitializeComponent so it is ready when the constructor
        /// binds templates.
        /// </summary>
        private readonly string TempName_AdvSearch;
        /// <summary>
        /// Maps each AutoEdit property name to its editor-table column. It stays null until
        /// AutoInitEditorColumnName runs on the first change or value-load event from AutoEdit.
        /// </summary>
        private Dictionary<string, SqlColumn> AutoEditColumnName = null;
        /// <summary>
        /// Last non-null results of the word-edit and URL-edit dialogs, passed back in when those
        /// dialogs are opened again so they start from the previous input.
        /// </summary>
        private WordEditModel _WordEditModel;
        private URLEditModel _URLEditModel;
        #endregion Members

        #region 右键菜单
        /// <summary>
        /// Commands for the hotkey bindings. Each one is attached to its CommandBinding and
        /// KeyBinding only when HotkeyManager returns a hotkey for the matching key name.
        /// </summary>
        RoutedCommand SelectAllCommand = new RoutedCommand();
        RoutedCommand PasteCommand = new RoutedCommand();
        RoutedCommand CopyCommand = new RoutedCommand();
        RoutedCommand CutCommand = new RoutedCommand();
        RoutedCommand RestoreCommand = new RoutedCommand();
        RoutedCommand DelCommand = new RoutedCommand();
        RoutedCommand AddCommand = new RoutedCommand();
        RoutedCommand EditCommand = new RoutedCommand();
        RoutedCommand RefreshCommand = new RoutedCommand();
        #endregion 右键菜单



        #region Init Grid Coloumn
        /// <summary>
        /// Builds the columns and the fixed-column count from saved config, then initialises the
        /// grid with the shared cache and a default descending sort on EditorTag. A failure is only
        /// logged, which leaves the grid uninitialised.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int totalwidth;
                var columns = GetDataGridColumn(out totalwidth);
                var sort = new ExGridDataSort(HuiChuan.SEMSeniorPanoramaEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                // The shared _SearchCache goes in here, so the constructor must have created it
                // before this call.
                JwDataGrid_SEMSeniorPanorama.InitDataGrid(_SearchCache, columns, sort, totalwidth, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0004.T(), ex);
            }
        }
        /// <summary>
        /// LocalStatus and EditorTag are placed first whatever the saved config says. After them
        /// comes each config entry whose lowercase name is a key of
        /// BSEMSeniorPanorama.DisplayColumn, in config order and with its saved width. fixedCount
        /// starts at 3 and rises by one per fixed config entry, so two fixed entries give 5.
        /// </summary>
        private List<ExGridDataColumn> GetDataGridColumn(out int fixedCount)
        {
            var columnConfig = ColumnConfigHelper.GetColumnConfig(ColumnConfigEnum_SEM, out var _);
            var gridColumns = new List<ExGridDataColumn>();
            // Reset here so the advanced-search column list always matches the columns just built,
            // not an earlier layout.
            MSearchColumnTypes = new List<MSearchColumnType>();

            // The status and tag columns bypass the config loop, so they add nothing to
            // MSearchColumnTypes even when they have a search type.
            var (gridColumnLocalStatus, searchColumnTypeLocalStatus) =
                this.GetDataGridColumn(HuiChuan.SEMSeniorPanoramaEditor.LocalStatus);
            if (gridColumnLocalStatus != null)
            {
                gridColumns.Insert(0, gridColumnLocalStatus);
            }

            var (gridColumnEditorTag, searchColumnTypeEditorTag) =
                this.GetDataGridColumn(HuiChuan.SEMSeniorPanoramaEditor.EditorTag);
            if (gridColumnEditorTag != null)
            {
                gridColumns.Insert(1, gridColumnEditorTag);
            }

            // Baseline count of fixed columns before any fixed config entries are added.
            fixedCount = 3;
            foreach (var item in columnConfig)
            {
                // A config entry with no DisplayColumn match is skipped, so a saved name that is
                // no longer displayable produces no column.
                if (!BSEMSeniorPanorama.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var a))
                {
                    continue;
                }
                // Either part may be null: several column kinds have no search type, and a failed
                // build returns both parts as null.
                var (gridColumn, searchColumnType) = this.GetDataGridColumn(a);

                if (gridColumn != null)
                {
                    // The width saved in the column config replaces whatever width the builder
                    // gave the column.
                    gridColumn.Width = item.Width;
                    gridColumns.Add(gridColumn);
                }
                if (searchColumnType != null)
                {
                    MSearchColumnTypes.Add(searchColumnType);
                }

                if (item.IsFixed)
                {
                    fixedCount++;
                }
            }

            return gridColumns;
        }

        /// <summary>
        /// Chooses the cell template and filter kind from the column's lowercase name, and returns
        /// an advanced-search type for columns that can be searched. account_id, tag and
        /// create_time take cell templates from the control's resources and get no search type.
        /// Text columns get text filters; pause, show_mode and local_state get enum filters; any
        /// other name is treated as numeric. An exception is logged and returns (null, null), which
        /// the caller skips.
        /// </summary>
        private (ExGridDataColumn, MSearchColumnType) GetDataGridColumn(SqlColumn column)
        {
            try
            {
                ExGridDataColumn dataColumn = null;
                MSearchColumnType searchColumnType = null;

                // Lowercased once so that every case label below must be written in lower case.
                string name = column.Name.ToLower();

                switch (name)
                {
                    case "account_id":
                        DataTemplate _tempalte = null;
                        // The template is read from Resources inside InvokeHelper.Invoke. The
                        // column's error filter gets its where clause from ErrorFilter in this
                        // class.
                        InvokeHelper.Invoke(() => _tempalte = (Resources[Globalization.CS.ComboBox_Account_DataGridTemplate.T()] as DataGridTemplateColumn).CellTemplate);
                        dataColumn = new ExGridDataColumn(column.Name, column,
                            _tempalte, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.WordFilterUp, CommonFilterHelper.ErrorFilter, this.ErrorFilter), null, 30);
                        break;
                    case "tag":
                        DataTemplate dataTemplate = null;
                        // Same resource pattern as account_id, but the filter comes from
                        // CommonFilterHelper.TagFilter.
                        InvokeHelper.Invoke(() => dataTemplate = (Resources[Globalization.CS.datagridtemplatecolunm_tag.T()] as DataGridTemplateColumn).CellTemplate);
                        dataColumn = new ExGridDataColumn(column.Name, column,
                            dataTemplate, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.WordFilterUp, CommonFilterHelper.TagFilter), null, 30);
                        break;
                    case "response_page":
                    case "backup_url":
                    case "click_url":
                    case "anchor_content":
                    case "mon_marketing_name":
                    case "wk_marketing_name":
                        // Plain text columns: a text filter in the grid and a text condition in
                        // advanced search.
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        searchColumnType = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "marketing_name":
                        // marketing_name is the only column here shown with the Link template.
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Link);
                        searchColumnType = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "pause":
                        // The grid filter and the search type share EnumFilterManager.Pause, so
                        // both offer the same pause choices.
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        searchColumnType = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case "show_mode":
                        // show_mode gets its own two-item enum list with values 1 and 2. The same
                        // list object feeds both the grid filter and the advanced search.
                        var enums = new List<MEnumFilterItem>();
                        enums.Add(new MEnumFilterItem() { Text = Globalization.CS.HH0202.T(), Value = 1L });
                        enums.Add(new MEnumFilterItem() { Text = Globalization.CS.HH0203.T(), Value = 2L });
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.WordFilterUp, enums));
                        searchColumnType = new MSearchColumnType(column, FilterEnum.Enum, enums);
                        break;
                    case "local_state":
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        searchColumnType = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                        break;
                    case "local_local_id":
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                        searchColumnType = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "create_time":
                        DataTemplate dataTemplate3 = null;
                        // create_time is shown through a resource template but is left out of
                        // advanced search, so searchColumnType stays null.
                        InvokeHelper.Invoke(() => dataTemplate3 = (Resources["datagridtemplatecolunm_createtime"] as DataGridTemplateColumn).CellTemplate, this);
                        dataColumn = new ExGridDataColumn(column, dataTemplate3, false, true);
                        searchColumnType = null;
                        break;
                    case "planid":
                    case "groupid":
                    case "server_account_id":
                    case "planname":
                    case "groupname":
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        searchColumnType = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    // Any other column is treated as numeric with a digit filter. Its title gets
                    // one of three localized suffixes, chosen by how the column name ends. The
                    // checks run in order, so only the first match applies.
                    default:
                    {
                        var title = column.Title;
                        if (column.Name.EndsWith(Globalization.Word.kpijpflzw08rKj7dowdkw.T()))
                        {
                            title += Globalization.CS.HH0030.T();
                        }
                        else if (column.Name.EndsWith(Globalization.Word.iJ1QUuP8OSrQqHfqMZ3ICw.T()))
                        {
                            title += Globalization.CS.HH0031.T();
                        }
                        else if (column.Name.EndsWith(Globalization.Word.lpItTucJLUKvR008l2jf4A.T()))
                        {
                            title += Globalization.CS.HH0028.T();
                        }

                        dataColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit());
                        // The extended title is also given to the search type, so the grid header
                        // and the advanced-search list show the same label.
                        searchColumnType = new MSearchColumnType(column, FilterEnum.Number, null, title);
                        break;
                    }
                }

                return (dataColumn, searchColumnType);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0384.T(), ex);
                return (null, null);
            }
        }
        #endregion Init Grid Coloumn

        #region Error Filter
        /// <summary>
        /// Builds the where clause for the account column's error filter from the LocalStatus
        /// field. With a single value, 0 keeps rows whose status is not empty, not the localized
        /// marker value and not null, and 1 keeps rows whose status is one of those three. With two
        /// values both groups are ORed, so no row is excluded. If an exception occurs it is logged
        /// and the clause built so far is returned.
        /// </summary>
        private WhereBuilder ErrorFilter(SqlColumn column, MSearchFilter mFilter)
        {
            var where = new WhereBuilder();
            var whereAll = new WhereBuilder();
            var nullWhere = new WhereBuilder();
            try
            {
                var columnName = column.Column;
                var filter = mFilter.FilterItem;
                // Starts at 0, so a null value list or a count other than 1 or 2 falls through to
                // the clause for a non-empty status.
                int? errorCode = 0;
                if ((filter.ValueList != null) && (filter.ValueList.Count == 2))
                {
                    // Status that is present: not empty, not the localized marker and not null.
                    whereAll = (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus != "") &
                           (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus != Globalization.CS.reompayALEaTS2DdKsnq1A.T()) &
                           (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus != new Data.V3.Value(null));

                    // Status that is absent: the exact complement of whereAll, so whereAll |
                    // nullWhere covers every row.
                    nullWhere = (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus == "") |
                                 (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus == Globalization.CS.reompayALEaTS2DdKsnq1A.T()) |
                                 (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus == new Data.V3.Value(null));

                    where = whereAll | nullWhere;
                    // Null makes both later checks fail, which keeps the combined clause from
                    // being overwritten.
                    errorCode = null;
                }
                if ((filter.ValueList != null)&& (filter.ValueList.Count == 1))
                {
                    // A single value that converts to something other than 0 or 1, such as 2,
                    // matches neither branch below and leaves where empty.
                    errorCode = MyConvert.ToInt(filter.ValueList[0]);
                }

                if (errorCode == 0)
                {
                    where = (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus != "") &
                       (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus != Globalization.CS.reompayALEaTS2DdKsnq1A.T()) &
                       (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus != new Data.V3.Value(null));
                }
                if (errorCode == 1)
                {
                    where = (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus == "") |
                              (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus == Globalization.CS.reompayALEaTS2DdKsnq1A.T()) |
                              (HuiChuan.SEMSeniorPanoramaEditor.LocalStatus == new Data.V3.Value(null));
                }
                return where;
            }
            catch (Exception e)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0385.T(), e);
                return where;
            }
        }

        #endregion Error Filter

        /// <summary>
        /// The order of steps matters. TempName_AdvSearch must be set before the event wiring binds
        /// templates, InitializeComponent must create the named controls that the wiring touches,
        /// and _SearchCache must exist before InitGridColoumn or any grid load uses it.
        /// </summary>
        public SEMSeniorPanoramaControl()
        {
            this.TempName_AdvSearch = MenuInfo.SEMSeniorCreative.MenuFullName;
            InitializeComponent();
            // Rows in the cache are identified by the editor's IdeaId together with the account
            // ID.
            _SearchCache = new SearchCache(GetCommand(), HuiChuan.SEMSeniorPanoramaEditor.IdeaId, HuiChuan.Account.AccountId);
            JwButton_SEMSeniorPanoramaEvent();
        }

        /// <summary>
        /// Wires every toolbar button; the grid's data, selection, header and tracking callbacks;
        /// the advanced-search combo box; and the AutoEdit panel. It then binds each hotkey that
        /// HotkeyManager provides.
        /// </summary>
        private void JwButton_SEMSeniorPanoramaEvent()
        {
            Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
            Button_Export.Click += new RoutedEventHandler(Button_Export_Click);
            ButtonItem_Delete.Click += new RoutedEventHandler(Button_Delete_Click);
            ButtonItem_DeleReAdd.Click += new RoutedEventHandler(Button_DeleReAdd_Click);
            Button_Restore.Click += new RoutedEventHandler(Button_Restore_Click);
            Button_Copy.Click += new RoutedEventHandler(Button_Copy_Click);
            Button_Paste.Click += new RoutedEventHandler(Button_Paste_Click);
            Button_Cut.Click += new RoutedEventHandler(Button_Cut_Click);
            ButtonItem_WordEdit.Click += new RoutedEventHandler(Button_WordEdit_Click);
            ButtonItem_URLEdit.Click += new RoutedEventHandler(Button_URLEdit_Click);
            Button_AddBatch.Click += new RoutedEventHandler(Button_AddBatch_Click);
            ButtonItem_AddPara.Click += new RoutedEventHandler(Button_SetTrackUrl_Click);
            ButtonItem_DeletePara.Click += new RoutedEventHandler(Button_DeletePara_Click);
            JwButtonBoxItem_Upload.Click += new RoutedEventHandler(JwButtonBoxItem_Upload_Click);
            // The grid pulls its data through these two delegates. Both go through
            // GetSearchIndexs, so the indexes and the loaded rows follow the same filter.
            JwDataGrid_SEMSeniorPanorama.GetSearchIndex = this.JwDataGrid_GetSearchIndex;
            JwDataGrid_SEMSeniorPanorama.LoadData = this.JwDataGrid_LoadData;
            JwDataGrid_SEMSeniorPanorama.SearchWatermark = Globalization.CS.hl2DFlBiFUyozrrtxU14pQ.T();
            JwDataGrid_SEMSeniorPanorama.SearchUnique = Globalization.CS.HH0032.T() + 307.ToString();
            JwDataGrid_SEMSeniorPanorama.SelectedKeysChanged += new Action<List<string>>(JwDataGrid_SEMSeniorPanorama_SelectedKeysChanged);
            JwDataGrid_SEMSeniorPanorama.ColumnHeaderChanged += new Action(JwDataGrid_SEMSeniorPanorama_ColumnHeaderChanged);
            this.JwDataGrid_SEMSeniorPanorama.TrackingFilterEvent += new TrackingHandler(this.Tracking_Filter);
            this.JwDataGrid_SEMSeniorPanorama.TrackingSortChangedEvent += new TrackingHandler(this.Tracking_SortChanged);
            this.JwDataGrid_SEMSeniorPanorama.TrackingTextSearchEvent += new TrackingHandler(this.Tracking_TextSearch);

            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = Globalization.Word.kVNx1LmLM0au4tsbTQFiVw.T();
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = Globalization.Word.eYCYd2eNUUmKBD2MnOdfJg.T();
            // Template rows and their add, delete and edit buttons carry the
            // MAdvSearchTemplateItem in Tag, and the handlers below read it from there.
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ButtonAddClick);
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ButtonDeleteClick);
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ButtonEditClick);
            this.BindingSearchTemplate();
            // Configures AutoEdit for this material type. Its change, per-row change, value-load
            // and size events all come back to handlers in this class.
            AutoEdit.SetControl(ELocalMateriayType.xinhuichuanSEMSearchResultPanorama);
            AutoEdit.ChangedEvent += new Action<string, JwReturnData>(AutoEdit_ChangedEvent);
            AutoEdit.DicValueChanged += new Action<string, Dictionary<long, string>>(AutoEdit_DicValueChanged);
            AutoEdit.SetEditValue += new Action<string>(this.AutoEdit_SetEditValue);
            AutoEdit.GetSize += this.GetSize;

            // The first load passes null keys, before any grid row is selected.
            AutoEdit.LoadData(null);

            // Each hotkey block runs only when HotkeyManager has an entry for that key name.
            // Without one, the command binding and key binding are left unset.
            HotkeyModel item = null;
            item = HotkeyManager.GetHotkey(Globalization.CS.keySelectAll.T());
            if (item != null)
            {
                this.CommandBinding_SelectAll.Command = SelectAllCommand;
                this.CommandBinding_SelectAll.Executed += this.SelectAllCommand_Executed;
                this.KeyBinding_SelectAll.Key = item.Key;
                this.KeyBinding_SelectAll.Modifiers = item.Modifier;
                this.KeyBinding_SelectAll.Command = this.CommandBinding_SelectAll.Command;
            }
            item = HotkeyManager.GetHotkey(Globalization.CS.keyPaste.T());
            if (item != null)
            {
                this.CommandBinding_Paste.Command = PasteCommand;
                this.CommandBinding_Paste.Executed += this.PasteCommand_Executed;
                this.KeyBinding_Paste.Key = item.Key;
                this.KeyBinding_Paste.Modifiers = item.Modifier;
                this.KeyBinding_Paste.Command = this.CommandBinding_Paste.Command;
            }
            item = HotkeyManager.GetHotkey(Globalization.CS.keyCopy.T());
            if (item != null)
            {
                this.CommandBinding_Copy.Command = CopyCommand;
                this.CommandBinding_Copy.Executed += this.CopyCommand_Executed;
                this.KeyBinding_Copy.Key = item.Key;
                this.KeyBinding_Copy.Modifiers = item.Modifier;
                this.KeyBinding_Copy.Command = this.CommandBinding_Copy.Command;
            }
            item = HotkeyManager.GetHotkey(Globalization.CS.keyCut.T());
            if (item != null)
            {
                this.CommandBinding_Cut.Command = CutCommand;
                this.CommandBinding_Cut.Executed += this.CutCommand_Executed;
                this.KeyBinding_Cut.Key = item.Key;
                this.KeyBinding_Cut.Modifiers = item.Modifier;
                this.KeyBinding_Cut.Command = this.CommandBinding_Cut.Command;
            }
            item = HotkeyManager.GetHotkey(Globalization.CS.keyDelete.T());
            if (item != null)
            {
                this.CommandBinding_Delete.Command = DelCommand;
                this.CommandBinding_Delete.Executed += this.DelCommand_Executed;
                this.KeyBinding_Delete.Key = item.Key;
                this.KeyBinding_Delete.Modifiers = item.Modifier;
                this.KeyBinding_Delete.Command = this.CommandBinding_Delete.Command;
            }
            item = HotkeyManager.GetHotkey(Globalization.CS.keyRecover.T());
            if (item != null)
            {
                this.CommandBinding_Restore.Command = RestoreCommand;
                this.CommandBinding_Restore.Executed += this.RestoreCommand_Executed;
                this.KeyBinding_Restore.Key = item.Key;
                this.KeyBinding_Restore.Modifiers = item.Modifier;
                this.KeyBinding_Restore.Command = this.CommandBinding_Restore.Command;
            }
            item = HotkeyManager.GetHotkey(Globalization.CS.keyAdd.T());
            if (item != null)
            {
                this.CommandBinding_Add.Command = AddCommand;
                this.CommandBinding_Add.Executed += this.AddCommand_Executed;
                this.KeyBinding_Add.Key = item.Key;
                this.KeyBinding_Add.Modifiers = item.Modifier;
                this.KeyBinding_Add.Command = this.CommandBinding_Add.Command;
            }
            item = HotkeyManager.GetHotkey(Globalization.CS.keyBatchAdd.T());
            if (item != null)
            {
                this.CommandBinding_Edit.Command = EditCommand;
                this.CommandBinding_Edit.Executed += this.EditCommand_Executed;
                this.KeyBinding_Edit.Key = item.Key;
                this.KeyBinding_Edit.Modifiers = item.Modifier;
                this.KeyBinding_Edit.Command = this.CommandBinding_Edit.Command;
            }
            item = HotkeyManager.GetHotkey(Globalization.CS.keyRefresh.T());
            if (item != null)
            {
                this.CommandBinding_Refresh.Command = RefreshCommand;
                this.CommandBinding_Refresh.Executed += this.RefreshCommand_Executed;
                this.KeyBinding_Refresh.Key = item.Key;
                this.KeyBinding_Refresh.Modifiers = item.Modifier;
                this.KeyBinding_Refresh.Command = this.CommandBinding_Refresh.Command;
            }
        }
        /// <summary>
        /// Saves the grid's current columns under the SEMSeniorPanorama config key whenever the
        /// header layout changes, so GetDataGridColumn rebuilds the same layout later. Failures are
        /// only logged.
        /// </summary>
        private void JwDataGrid_SEMSeniorPanorama_ColumnHeaderChanged()
        {
            try
            {
                ColumnConfigHelper.SaveColumnConfig(ColumnConfigEnum.SEMSeniorPanorama, this.JwDataGrid_SEMSeniorPanorama.Columns);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0004.T(), ex);
            }

        }

        /// <summary>
        /// Query used by the search cache. It selects every DisplayColumn value from the editor
        /// table and inner-joins the idea, plan, plan-editor, group, group-editor and account rows,
        /// so an editor row missing any link in that chain is not returned.
        /// </summary>
        private Command GetCommand()
        {
            var command = HuiChuan.SEMSeniorPanoramaEditor.Select(BSEMSeniorPanorama.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorPanoramaEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
            command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            // The group join goes through PlanList.GroupId, so each plan row points to its group.
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            // A left join on IdeaId, so ideas with no report statistics still appear, with empty
            // report columns.
            command.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId));
            return command;
        }

        /// <summary>
        /// Opens the AutoAdd dialog, whose submit calls AddNewItem. The grid is refreshed only when
        /// the dialog returns true.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Button, 1003000, Globalization.CS.ButtonName_Add.T(), MenuInfo.SEMSeniorCreative.MenuName);
                var module = new AutoAdd(ELocalMateriayType.xinhuichuanSEMSearchResultPanorama, AddNewItem);
                module.GetSize += GetSize;
                if (ShellWindow.PopupShowDialog(Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(ELocalMateriayType.xinhuichuanSEMSearchResultPanorama) + Globalization.CS.HH0054.T(), module, Window.GetWindow(this)))
                {
                    this.FreshControl();
                }
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0056.T(), ex);
            }
        }

        /// <summary>
        /// Maps the dialog's values to editor-table columns by matching each key against the column
        /// Name. A key with no matching column is logged and dropped, and the rest go to
        /// BSEMSeniorPanorama.AddNew with the account and selection. Its return value becomes this
        /// method's result.
        /// </summary>
        private bool AddNewItem(long accountId, Dictionary<long, List<long>> indexs, Dictionary<string, object> values, Prilarix.Common.Progress progress)
        {
            var data = new Dictionary<SqlColumn, object>();
            var columns = HuiChuan.SEMSeniorPanoramaEditor.GetColumns().ToList();
            foreach (var item in values.Keys)
            {
                var column = columns.Find(a => a.Name.Equals(item));
                if (column is null)
                {
                    MyLog.GetLogger().Error(Globalization.CS.HH0053.T() + item + Globalization.CS.HH0048.T());
                }
                else
                {
                    data[(SqlColumn)column] = values[item];
                }
            }
            return BSEMSeniorPanorama.AddNew(accountId, indexs, data, progress);
        }

        /// <summary>
        /// Returns the requested size as the only list item. AutoAdd and AutoEdit subscribe to this
        /// through their GetSize events.
        /// </summary>
        private List<Size> GetSize(double width, double height)
        {
            try
            {
                return new List<Size>() { new Size() { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0055.T(), ex);
                return null;
            }
        }

        /// <summary>
        /// Exports the grid's data, with GetExportValue turning each cell into its exported value.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.Export(this.JwDataGrid_SEMSeniorPanorama, Globalization.CS.HH0033.T(), this.GetExportValue);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0004.T(), ex);
            }
        }
        /// <summary>
        /// A null or empty cell exports as a localized placeholder word. tag, local_state and
        /// show_mode export their enum descriptions, pause uses CommonTypeManager.GetPauseDesc, and
        /// marketing_name, local_local_id and groupname go through ExportHelper.GetNumContent. Any
        /// exception is logged and the cell exports as 0.
        /// </summary>
        private object GetExportValue(DataReaderItem dataItem, SqlColumn sqlColumnConfig)
        {
            try
            {
                // The value is read as a string first, so every case below parses from text
                // through MyConvert.
                string dataValue = (string)dataItem[sqlColumnConfig];
                if (dataValue == null || string.IsNullOrEmpty(dataValue))
                {
                    return Globalization.Word.iWJFq2X9AEWETG7KMVMpjQ.T();
                }
                // A column without a Name falls back to its AsName for the switch.
                string columnName = sqlColumnConfig.Name?.ToLower();
                if (string.IsNullOrEmpty(columnName))
                {
                    columnName = sqlColumnConfig.AsName.ToLower();
                }
                switch (columnName)
                {
                    case "tag":
                        int t = MyConvert.ToInt(dataValue);
                        // A tag of 0 exports as null, not as the placeholder used for empty cells.
                        if (t == 0)
                        {
                            return null;
                        }
                        else
                        {
                            return ((ETagType)t).ToDesc();
                        }
                    case "local_state":
                        return ((EIdeaStatus)MyConvert.ToInt(dataValue)).ToDesc();
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(dataValue);
                    case "show_mode":
                        return ((EShowMode)MyConvert.ToInt(dataValue)).ToDesc();
                    case "marketing_name":
                    case "local_local_id":
                    case "groupname":
                        return ExportHelper.GetNumContent(dataValue);
                    case "response_page":
                    case "backup_url":
                    case "click_url":
                    case "planid":
                    case "planname":
                        return dataValue.ToString();
                    default:
                        // For all other columns, a BOOL with value 0 and a DOUBLE with value 0
                        // both export as the placeholder word.
                        if (sqlColumnConfig.Column.Type == DataType.BOOL && MyConvert.ToInt(dataValue) == 0)
                        {
                            return Globalization.Word.iWJFq2X9AEWETG7KMVMpjQ.T();
                        }
                        else if (sqlColumnConfig.Column.Type == DataType.DOUBLE)
                        {
                            double num = MyConvert.ToDouble(dataValue);
                            if (num == 0)
                            {
                                return Globalization.Word.iWJFq2X9AEWETG7KMVMpjQ.T();
                            }
                            else if ((sqlColumnConfig.Title.IndexOf(Globalization.Word.MUUqqg7LsEmh4NOdhezPlg.T()) >= 0) ||
                                (sqlColumnConfig.Title.IndexOf(Globalization.Word.Z5ODh8JblUyVLyhWYQsJwQ.T()) >= 0))
                            {
                                return DisplayHelper.DoublePercent(num);
                            }
                            else
                            {
                                return DisplayHelper.Double(num);
                            }
                        }
                        return dataValue;
                }
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0386.T(), ex);
                return 0;
            }
        }
        /// <summary>
        /// Requires at least one selected row. DeleteManager receives GetIndexs as a callback
        /// rather than a prepared map, along with the selected count and the BSEMSeniorPanorama
        /// delete method.
        /// </summary>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int num = this.JwDataGrid_SEMSeniorPanorama.SelectedCount;
                if (num == 0)
                {
                    MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1005000, Globalization.CS.ButtonName_Delete.T(), MenuInfo.SEMSeniorCreative.MenuName);
                Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.Delete(GetIndexs, num,
                    ELocalMateriayType.xinhuichuanSEMSearchResultPanorama,
                    BSEMSeniorPanorama.DeleteSEMSeniorPanorama);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0387.T(), ex);
            }
        }
        /// <summary>
        /// Same guard and flow as delete, but it hands DeleteReAddSEMSeniorPanorama to
        /// DeleteManager.DeleReAdd.
        /// </summary>
        private void Button_DeleReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int num = this.JwDataGrid_SEMSeniorPanorama.SelectedCount;
                if (num == 0)
                {
                    MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1005001, Globalization.CS.ButtonName_DeleReAdd.T(), MenuInfo.SEMSeniorCreative.MenuName);
                Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.DeleReAdd(GetIndexs, num,
                    ELocalMateriayType.xinhuichuanSEMSearchResultPanorama,
                    BSEMSeniorPanorama.DeleteReAddSEMSeniorPanorama);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0388.T(), ex);
            }
        }
        /// <summary>
        /// Has no try/catch, so an exception from the manager reaches the caller. RefreshData is
        /// passed so RestoreManager can refresh the grid when it is done.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            int num = this.JwDataGrid_SEMSeniorPanorama.SelectedCount;
            if (num == 0)
            {
                MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.Button, 1009000, Globalization.CS.ButtonName_Restore.T(), MenuInfo.SEMSeniorCreative.MenuName);
            Prilarix.HuiChuan.Client.Controls.CommandManager.RestoreManager.Restore(GetIndexs, num,
                ELocalMateriayType.xinhuichuanSEMSearchResultPanorama,
                BSEMSeniorPanorama.ResotreSEMSeniorPanorama,
                this.RefreshData);
        }
        /// <summary>
        /// CopyManager receives GetSelectedKeys and Convert to read the selection and group it by
        /// database ID, plus the columns listed in BSEMSeniorPanorama.mCopyColumn. The Copy mode is
        /// what separates this from cut.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int num = this.JwDataGrid_SEMSeniorPanorama.SelectedCount;
                if (num == 0)
                {
                    MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1006000, Globalization.CS.ButtonName_Copy.T(), MenuInfo.SEMSeniorCreative.MenuName);
                Prilarix.HuiChuan.Client.Controls.CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, num,
                    BSEMSeniorPanorama.mCopyColumn,
                    ELocalMateriayType.xinhuichuanSEMSearchResultPanorama,
                    CopyCutPasteType.Copy,
                    BSEMSeniorPanorama.Copy);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0389.T(), ex);
            }
        }
        /// <summary>
        /// Same call as copy but with CopyCutPasteType.Cut, and without a try/catch.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int num = this.JwDataGrid_SEMSeniorPanorama.SelectedCount;
            if (num == 0)
            {
                MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.Button, 1007000, Globalization.CS.ButtonName_Cut.T(), MenuInfo.SEMSeniorCreative.MenuName);
            Prilarix.HuiChuan.Client.Controls.CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, num,
                BSEMSeniorPanorama.mCopyColumn,
                ELocalMateriayType.xinhuichuanSEMSearchResultPanorama,
                CopyCutPasteType.Cut,
                BSEMSeniorPanorama.Copy);
        }
        /// <summary>
        /// Reads the shared copy/cut model and returns silently when it holds another material
        /// type. The batch-copy dialog's submit runs Dialog_PageType2, which does the actual paste.
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var model = Prilarix.HuiChuan.Common.CopyCutPasteHelper.GetModel();
                if (model.DataType != ELocalMateriayType.xinhuichuanSEMSearchResultPanorama)
                {
                    return;
                }
                // The paste tracking event is sent only when the model actually holds copied
                // indexes.
                if (model.Indexs.Count > 0)
                {
                    TrackingManager.ClickAsync(ETrackCode.Button, 1008000, Globalization.CS.ButtonName_Paste.T(), MenuInfo.SEMSeniorCreative.MenuName);
                }

                var dialog = new ModuleBatchCopy();
                dialog.setmdeliveryMode(1);
                dialog.SetType(ELocalMateriayType.xinhuichuanSEMSearchResultPanorama, ELocalMateriayType.CancelAccount);
                dialog.ClickSubmit += Dialog_PageType2;

                if (ShellWindow.PopupShowDialog(Globalization.CS.CopyConfirm.T(), dialog, Window.GetWindow(this)))
                {
                    if (dialog.Result.State == ResultState.Success)
                    {
                        TrackingManager.ClickAsync(ETrackCode.Button, 1008001, Globalization.CS.DetailCopyConfirm.T(), MenuInfo.SEMSeniorCreative.MenuName);
                    }
                    // Runs after the dialog returns true, whether or not the result state is
                    // Success.
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0390.T(), ex);
            }
        }

        /// <summary>
        /// Submit handler for the paste dialog. It reads the chosen targets and the copy model,
        /// groups the copied keys by database ID with Convert, and lets PasteManager paste them
        /// with BSEMSeniorPanorama.Paste. The dialog's own Result goes back to the popup.
        /// </summary>
        private IResult Dialog_PageType2(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            var dialog = (ModuleBatchCopy)popup;
            var targets = dialog.Result.Data;
            var model = Prilarix.HuiChuan.Common.CopyCutPasteHelper.GetModel();
            var indexs = Convert(model.Indexs);
            CommandManager.PasteManager.PasteIdea(Globalization.CS.CopyConfirm.T(), indexs, targets, model, BSEMSeniorPanorama.Paste);
            return dialog.Result;
        }


        #region Batch Edit
        /// <summary>
        /// Proceeds only if the permission check passes. The batch-add dialog is shown without a
        /// grid refresh afterwards.
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Prilarix.HuiChuan.Client.Controls.RightRegion.PermissionHelper.Instance.CheckAndTips())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1004000, Globalization.CS.ButtonName_BatchAdd.T(), MenuInfo.SEMSeniorCreative.MenuName);
                var module = new ModuleBatchAddAction();
                module.SetType(ELocalMateriayType.xinhuichuanSEMSearchResultPanorama, EExBatchTreeType.Unit, EPlanBatchAddType.AddIdea, true);
                ShellWindow.PopupShowDialog(Globalization.CS.BatchAdd.T(), module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0004.T(), ex);
            }
        }
        /// <summary>
        /// Upload needs a selection. UploadWindow takes GetIndexs so it can fetch the selected
        /// indexes itself.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.JwDataGrid_SEMSeniorPanorama.SelectedCount == 0)
                {
                    MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1001000, Globalization.CS.ButtonName_BatchUpload.T(), MenuInfo.SEMSeniorCreative.MenuName);
                var module = new UploadWindow(GetIndexs, ELocalMateriayType.xinhuichuanSEMSearchResultPanorama, false);

                ShellWindow.PopupShowDialog(Globalization.CS.uploadMaterialay.T(), module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0004.T(), ex);
            }
        }

        /// <summary>
        /// Gives ModuleWordEdit one BSEMSeniorPanorama method per word-edit mode, along with
        /// GetIndexs, RefreshAfterEdit and the previously stored model.
        /// </summary>
        private void Button_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var num = GetSelectedCount();
                if (num == 0)
                {
                    MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1010000, Globalization.CS.batchEditor.T(), Globalization.CS.HH0057.T());
                var methods = new Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>>()
                {
                    { EWordEditType.Common,BSEMSeniorPanorama.WordEditCommon},
                    { EWordEditType.Change,BSEMSeniorPanorama.WordEditReplace},
                    { EWordEditType.Prefix,BSEMSeniorPanorama.WordEditInsert},
                    { EWordEditType.Subfix,BSEMSeniorPanorama.WordEditDelete}
                };
                var module = new Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleWordEdit(ELocalMateriayType.xinhuichuanSEMSearchResultPanorama, num, this.GetIndexs, methods, this.RefreshAfterEdit, _WordEditModel);
                ShellWindow.PopupShowDialog(Globalization.CS.batchEditor.T(), module, Window.GetWindow(this));
                // Stores the dialog's model only when it is non-null, so cancelling keeps the
                // earlier input for next time.
                if (module.Result.Data != null)
                {
                    _WordEditModel = module.Result.Data;
                }
            }
            catch (Exception e1)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0004.T(), e1);
            }
        }
        /// <summary>
        /// Same flow as word edit, using ModuleURLEdit with BSEMSeniorPanorama.UrlEdit and its own
        /// stored model.
        /// </summary>
        private void Button_URLEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var num = GetSelectedCount();
                if (num == 0)
                {
                    MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1010000, Globalization.CS.batchEditor.T(), Globalization.CS.HH0058.T());
                var module = new ModuleURLEdit(ELocalMateriayType.xinhuichuanSEMSearchResultPanorama, num, GetIndexs, BSEMSeniorPanorama.UrlEdit, RefreshAfterEdit, _URLEditModel);
                ShellWindow.PopupShowDialog(Globalization.CS.batchEditor.T(), module, Window.GetWindow(this));
                if (module.Result.Data != null)
                {
                    _URLEditModel = module.Result.Data;
                }
            }
            catch (Exception e1)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0391.T(), e1);
            }
        }
        /// <summary>
        /// After the permission check and a non-empty selection, shows the URL-parameter dialog.
        /// When it returns true, EditManager.AddPara applies module.Result.Data to the selection
        /// with BSEMSeniorPanorama.AddPara.
        /// </summary>
        private void Button_SetTrackUrl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Prilarix.HuiChuan.Client.Controls.RightRegion.PermissionHelper.Instance.CheckAndTips())
                {
                    return;
                }
                if (this.GetSelectedCount() < 1)
                {
                    MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1012000, Globalization.CS.SetTrackUrl.T(), MenuInfo.SEMSeniorCreative.MenuName);

                var title = Globalization.CS.SetTrackUrl.T();
                var module = new Prilarix.HuiChuan.Client.Controls.Modules.ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    CommandManager.EditManager.AddPara(this.GetSelectedCount(), this.GetIndexs, RefreshAfterEdit, module.Result.Data, BSEMSeniorPanorama.AddPara);
                    // The submit tracking event fires only for a Success state, while the refresh
                    // below runs either way.
                    if (module.Result.State == ResultState.Success)
                    {
                        TrackingManager.ClickAsync(ETrackCode.Button, 1012002, Globalization.CS.SetTrackUrlSubmit.T(), MenuInfo.SEMSeniorCreative.MenuName);
                    }

                    this.FreshControl();
                }
            }
            catch (Exception e1)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0392.T(), e1);
            }
        }
        /// <summary>
        /// Runs EditManager.DeletePara on the selection with no dialog of its own and no try/catch.
        /// It sends the delete tracking event before the call and the submit event after it.
        /// </summary>
        private void Button_DeletePara_Click(object sender, RoutedEventArgs e)
        {
            if (GetSelectedCount() == 0)
            {
                MyMessageBox.Show(Globalization.CS.noSelectedData.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.Button, 1012001, Globalization.CS.DeleteTrackUrl.T(), MenuInfo.SEMSeniorCreative.MenuName);
            CommandManager.EditManager.DeletePara(this.GetSelectedCount(), this.GetIndexs, RefreshAfterEdit, BSEMSeniorPanorama.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.Button, 1012002, Globalization.CS.SetTrackUrlSubmit.T(), MenuInfo.SEMSeniorCreative.MenuName);
        }
        #endregion Batch Edit

        /// <summary>
        /// Reloads the grid through ToRefreshData. Restore, paste, ResetColumn and saved searches
        /// call this.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_SEMSeniorPanorama.ToRefreshData();
        }
        #region Auto Edit
        /// <summary>
        /// Callback after edits. It refreshes the grid, then reloads AutoEdit with the keys that
        /// are still selected so the side panel shows the new values.
        /// </summary>
        private void RefreshAfterEdit()
        {
            this.FreshControl();
            AutoEdit.LoadData(JwDataGrid_SEMSeniorPanorama.GetSelectedKeysList());
        }
        #endregion Auto Edit

        /// <summary>
        /// Builds one SearchIndex per selected tree item, at the database index for that item's
        /// account. Plan IDs and group IDs are ORed, then ANDed with the grid's own filter. For
        /// example, plans 11 and 12, group 7 and a name filter give (PlanId matches 11,12 OR
        /// GroupId matches 7) AND the name filter. Errors are logged and return null.
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            try
            {
                var searchIndexs = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    var index = new SearchIndex();
                    // Each tree item's account decides which database this index reads from.
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        index.Where = HuiChuan.IdeaList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (index.Where == null)
                        {
                            index.Where = HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            // Or and And change index.Where in place, which is why their results
                            // are not assigned.
                            index.Where.Or(HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    if (condition != null && condition.Where != null)
                    {
                        if(index.Where == null)
                        {
                            // Copied so that each index holds its own builder and later changes to
                            // it leave the grid's condition unchanged.
                            index.Where = condition.Where.Copy();
                        }
                        else {
                            index.Where.And(condition.Where);
                        }     
                    }
                    searchIndexs.Add(index);
                    // ReportStatis is called with the report table and each index as it is added.
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, index.Index);
                }

                // The grid's sort is kept on the shared cache, which then applies it when loading.
                _SearchCache.Sort = condition.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0393.T(), ex);
                return null;
            }
        }

        private SearchIndex[] JwDataGrid_GetSearchIndex(ExGridDataCondition condition)
        {
            return GetSearchIndexs(condition);
        }

        /// <summary>
        /// Loads rows through the shared cache as SEMSeniorPanoramaItem, building the indexes again
        /// from the same condition.
        /// </summary>
        private IJwDataGridItem[] JwDataGrid_LoadData(ExGridDataCondition condition)
        {
            IJwDataGridItem[] items = _SearchCache.GetIndexs<SEMSeniorPanoramaItem>(GetSearchIndexs(condition));
            return items;
        }

        /// <summary>
        /// Every selection change reloads AutoEdit with the new keys, which leads to
        /// AutoEdit_SetEditValue.
        /// </summary>
        private void JwDataGrid_SEMSeniorPanorama_SelectedKeysChanged(List<string> obj)
        {
            this.AutoEdit.LoadData(obj);
        }
        #region Selected
        /// <summary>
        /// Flattens the platform, database ID and idea ID nesting from GroupSelectedKeys into one
        /// SelectedIndex per platform and database pair. On error, the part of the list built so
        /// far is returned.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            var result = new List<SelectedIndex<long>>();
            try
            {
                var indexs = GroupSelectedKeys(JwDataGrid_SEMSeniorPanorama.GetSelectedKeys());
                foreach (var item in indexs)
                {
                    foreach (var item2 in item.Value)
                    {
                        result.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0395.T(), ex);
            }
            return result;
        }
        /// <summary>
        /// Groups the selected keys by DBIndex.Plat, then by DBIndex.ID, and collects each key's
        /// first part as a long. Keys (plat 1, ID 5, 100), (1, 5, 101) and (1, 6, 200) give {1: {5:
        /// [100, 101], 6: [200]}}. An empty selection gives an empty map.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupSelectedKeys(List<SearchKey> selectedKeys)
        {
            var result = new Dictionary<int, Dictionary<long, List<long>>>();

            var items = selectedKeys.ToArray();
            if (items == null || items.Length == 0)
            {
                return result;
            }
            foreach (var item in items)
            {
                var plat = item.DBIndex.Plat;
                var id = item.DBIndex.ID;

                // MyConvert.ToLong parses the first key part, whatever type it holds.
                long _id = MyConvert.ToLong(item.Key[0]);

                if (!result.ContainsKey(plat))
                {
                    result[plat] = new Dictionary<long, List<long>>();
                }
                if (!result[plat].ContainsKey(id))
                {
                    result[plat][id] = new List<long>();
                }
                result[plat][id].Add(_id);
            }
            return result;
        }

        private int GetSelectedCount()
        {
            return this.JwDataGrid_SEMSeniorPanorama.SelectedCount;
        }

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_SEMSeniorPanorama.GetSelectedKeys();
        }
        /// <summary>
        /// Reads the grid selection inside InvokeHelper.Invoke, then groups it with Convert. The
        /// managers receive this method as a callback and call it when they need the selection.
        /// </summary>
        private Dictionary<long, List<long>> GetIndexs()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() => _Keys = JwDataGrid_SEMSeniorPanorama.GetSelectedKeys());
            return Convert(_Keys);
        }
        /// <summary>
        /// Groups keys by DBIndex.ID alone, without the platform level. Key[0] must hold a boxed
        /// long for the direct cast. Keys (5, 100), (5, 101) and (6, 200) give {5: [100, 101], 6:
        /// [200]}.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            var indexs = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!indexs.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    indexs[aKeys[i].DBIndex.ID] = new List<long>();
                }
                indexs[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return indexs;
        }
        #endregion Selected
        #region Reset Column

        /// <summary>
        /// Rebuilds the columns from the current saved config, resets them on the grid with the
        /// shared cache and the new fixed count, then reloads the data.
        /// </summary>
        internal void ResetColumn()
        {
            try
            {
                int num;
                var columns = this.GetDataGridColumn(out num);
                JwDataGrid_SEMSeniorPanorama.ResetColumn(_SearchCache, columns, num);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0396.T(), ex);
            }
        }


        #endregion Reset Column
        #region Refresh
        /// <summary>
        /// Redraws the grid through FreshChontrol. The add, set-track-URL and after-edit flows call
        /// this.
        /// </summary>
        private void FreshControl()
        {
            this.JwDataGrid_SEMSeniorPanorama.FreshChontrol();
        }
        #endregion

        #region Tracking
        /// <summary>
        /// Page tracking event for a text search. The argument is not used.
        /// </summary>
        private void Tracking_TextSearch(object pp123)
        {
            TrackingManager.ClickAsync(ETrackCode.Page, 2001001, Globalization.CS.HH0034.T(), Globalization.Word.qjILL3JouEaLpLPaVk4yIA.T());
        }

        /// <summary>
        /// Puts the sorted column's name in the tracking text, or an empty name when the argument
        /// is not a JwDataGridColumnSort.
        /// </summary>
        private void Tracking_SortChanged(object p312)
        {
            string cce = String.Empty;
            JwDataGridColumnSort sortConfig = p312 as JwDataGridColumnSort;
            if (sortConfig != null)
            {
                cce = sortConfig.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Page, 2003001, Globalization.CS.HH0035.T() + cce + Globalization.CS.HH0036.T(), Globalization.Word.qjILL3JouEaLpLPaVk4yIA.T());
        }

        /// <summary>
        /// Tracks a filter change only when the argument is an ExGridDataColumn. Anything else
        /// sends nothing.
        /// </summary>
        private void Tracking_Filter(object pp123)
        {
            ExGridDataColumn column = pp123 as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.Page, 2002001, Globalization.CS.HH0037.T() + column.ColumnName + Globalization.CS.HH0036.T(), Globalization.Word.qjILL3JouEaLpLPaVk4yIA.T());
            }
        }
        #endregion Tracking
        #region AdvSearch

        /// <summary>
        /// Applies a saved template when its row is clicked. The template comes from the clicked
        /// Border's Tag, and a template whose conditions produce no clauses is ignored.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object dd123, RoutedEventArgs dd32)
        {
            MAdvSearchTemplateItem templateItem = null;
            Border border = dd123 as Border;
            if (border != null)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (templateItem == null)
            {
                return;
            }
            var where = this.GetAdvSearchWhere(templateItem.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            this.JwDataGrid_SEMSeniorPanorama.SetFilterCustomWhere(Globalization.CS.HH0038.T(), templateItem.TemplateName, where);
        }
        /// <summary>
        /// ANDs together the where clause of each condition from AdvSearchManager.FilterValue,
        /// skipping any that have no clauses. Null or empty conditions give an empty builder, which
        /// callers detect through WhereCount.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var item in conditions)
            {
                var wb = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (wb.WhereCount > 0)
                {
                    where.And(wb);
                }
            }
            return where;
        }

        /// <summary>
        /// Opens the advanced-search editor on the template in the button's Tag, with the current
        /// search column types. AdvSearchSaved runs when the editor saves.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object dd123, RoutedEventArgs dd32)
        {
            try
            {
                Button btn = dd123 as Button;
                MAdvSearchTemplateItem templateItem;
                if (btn != null)
                {
                    templateItem = btn.Tag as MAdvSearchTemplateItem;
                    if (templateItem != null)
                    {
                        var module = new ModuleAdvSearch();
                        module.IniAdvSearch(this.TempName_AdvSearch, MSearchColumnTypes, this.AdvSearchSaved, templateItem);
                        ShellWindow.PopupShowDialog(Globalization.Word.ARvWtQHWOku3DwnYD9kPIg.T(), module, Window.GetWindow(this));
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(TempName_AdvSearch + Globalization.CS.HH0040.T(), ex);
            }
        }

        /// <summary>
        /// After the user confirms, reloads the stored templates and removes the one whose UUID
        /// matches the clicked template. The list is saved even when no match is found, and the
        /// combo box is then rebound.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object dd123, RoutedEventArgs dd32)
        {
            try
            {
                Button btn = dd123 as Button;
                MAdvSearchTemplateItem templateItem;
                if (btn != null)
                {
                    templateItem = btn.Tag as MAdvSearchTemplateItem;
                    if (templateItem != null)
                    {
                        if (JwMessageBox.Show(Globalization.CS.HH0041.T() + templateItem.TemplateName + Globalization.CS.HH0042.T(), Globalization.Word.kYy1gbVj8UO8GR1oh48DQg.T(), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            var templates = AdvSearchManager.GetSearchTemplates(this.TempName_AdvSearch, DataCache.UserId, HuiChuan.DataBase);
                            MAdvSearchTemplateItem removeItem = null;
                            foreach (var item in templates)
                            {
                                if (templateItem.UUID == item.UUID)
                                {
                                    removeItem = item;
                                    break;
                                }
                            }
                            if (removeItem != null)
                            {
                                templates.Remove(removeItem);
                            }
                            AdvSearchManager.SaveTemplates(this.TempName_AdvSearch, DataCache.UserId, templates);
                            BindingSearchTemplate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(TempName_AdvSearch + Globalization.CS.HH0044.T(), ex);
            }
        }

        /// <summary>
        /// Opens the same editor with no template, so a new one can be created.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object dd123, RoutedEventArgs dd32)
        {
            try
            {
                var module = new ModuleAdvSearch();
                module.IniAdvSearch(this.TempName_AdvSearch, MSearchColumnTypes, this.AdvSearchSaved, null);
                ShellWindow.PopupShowDialog(Globalization.Word.ARvWtQHWOku3DwnYD9kPIg.T(), module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(TempName_AdvSearch + Globalization.CS.HH0046.T(), ex);
            }
        }

        /// <summary>
        /// Called after a template is saved. It always rebinds the list, and when a template is
        /// passed it applies that template's where as the custom filter and reloads.
        /// </summary>
        private void AdvSearchSaved(MAdvSearchTemplateItem templateTtem)
        {
            this.BindingSearchTemplate();
            if (templateTtem == null)
            {
                return;
            }
            var where = this.GetAdvSearchWhere(templateTtem.Conditions);
            this.JwDataGrid_SEMSeniorPanorama.SetFilterCustomWhere(Globalization.CS.HH0038.T(), templateTtem.TemplateName, where);
            this.RefreshData();
        }

        /// <summary>
        /// Hands the template load to ThreadPoolHelper.Work. LoadSearchTemplates then assigns
        /// ItemsSource through InvokeHelper.BeginInvoke at Normal dispatcher priority.
        /// </summary>
        private void BindingSearchTemplate()
        {
            ThreadPoolHelper.Work(this.LoadSearchTemplates, "");
        }

        private void LoadSearchTemplates()
        {
            var templates = AdvSearchManager.GetSearchTemplates(this.TempName_AdvSearch, DataCache.UserId, HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(() => this.JwComboBoxSearch_AdvSearch.ItemsSource = templates, this, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Attaches a plan filter. The item's Tag must convert to a plan ID above 0, otherwise
        /// nothing happens, and the item's Key is shown as the filter's name.
        /// </summary>
        internal void SetPlanFilter(KeyValueItem item)
        {
            try
            {
                long planId = MyConvert.ToLong(item.Tag);
                if (planId > 0)
                {
                    string name = item.Key;
                    var where = new WhereBuilder();
                    where.And(HuiChuan.PlanList.PlanId == planId);
                    this.JwDataGrid_SEMSeniorPanorama.SetFilterAttach(this.TempName_AdvSearch + Globalization.CS.HH0397.T(), Globalization.CS.HH0398.T(), name, where);
                }
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0399.T(), ex);
            }
        }

        #endregion
        #region Auto Edit

        /// <summary>
        /// Applies a single-field edit from AutoEdit to the selection. The control name is mapped
        /// through ControlHelper.GetName to an editor column, an unknown name is logged, and
        /// EditManager receives the selection and refresh callbacks plus
        /// BSEMSeniorPanorama.UpdataEditor.
        /// </summary>
        private void AutoEdit_ChangedEvent(string name, JwReturnData e)
        {
            try
            {
                if (AutoEditColumnName == null)
                {
                    AutoInitEditorColumnName();
                }
                if (!e.IsChanged)
                {
                    return;
                }
                // An empty value is not applied when more than one row is selected. With a single
                // row, an empty value goes through.
                if (string.IsNullOrEmpty(e.Value) && GetSelectedCount() > 1)
                {
                    return;
                }
                var columnName = ControlHelper.GetName(name);
                if (!AutoEditColumnName.TryGetValue(columnName, out var sqlColumnConfig))
                {
                    MyLog.GetLogger().Error(Globalization.CS.HH0047.T() + columnName + Globalization.CS.HH0048.T());
                    return;
                }
                CommandManager.EditManager.EditorMethod(sqlColumnConfig.Column, e.Value, GetSelectedCount, GetSelectedIndexs, RefreshAfterEdit, BSEMSeniorPanorama.UpdataEditor, this.JwDataGrid_SEMSeniorPanorama.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0049.T(), ex);
            }
        }
        /// <summary>
        /// Per-row edit, where dicValue holds a value for each long key. Unlike the single-value
        /// handler it never builds AutoEditColumnName itself, so it does nothing until that map
        /// exists. An empty map or an empty name is also ignored.
        /// </summary>
        private void AutoEdit_DicValueChanged(string name, Dictionary<long, string> dicValue)
        {
            try
            {
                if (AutoEditColumnName == null || dicValue == null || dicValue.Count == 0 || string.IsNullOrEmpty(name))
                {
                    return;
                }
                var columnName = ControlHelper.GetName(name);
                if (!AutoEditColumnName.TryGetValue(columnName, out var sqlColumnConfig))
                {
                    MyLog.GetLogger().Error(Globalization.CS.HH0047.T() + columnName + Globalization.CS.HH0048.T());
                    return;
                }
                CommandManager.EditManager.EditBatchMethod(sqlColumnConfig.Column, dicValue, GetSelectedCount, GetSelectedIndexs, RefreshAfterEdit, BSEMSeniorPanorama.UpdataEditor, this.JwDataGrid_SEMSeniorPanorama.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0050.T(), ex);
            }
        }

        /// <summary>
        /// Loads one row into AutoEdit. The key must be two parts joined by an underscore: "2_9001"
        /// reads IdeaId 9001 from the database index for platform 2, and any other shape returns
        /// without changes. If the query does not return exactly one row, the editor is cleared.
        /// </summary>
        private void AutoEdit_SetEditValue(string key)
        {
            try
            {
                if (AutoEditColumnName == null)
                {
                    AutoInitEditorColumnName();
                }
                var columns = AutoEditColumnName.Values.ToList();
                // RepeatTag and LocalStatus are read only for SetError and are not among the
                // values shown for editing.
                columns.Add((SqlColumn)HuiChuan.SEMSeniorPanoramaEditor.RepeatTag);
                columns.Add((SqlColumn)HuiChuan.SEMSeniorPanoramaEditor.LocalStatus);

                Command command = HuiChuan.SEMSeniorPanoramaEditor.Select(columns.ToArray());
                var item = key.Split('_');
                if (item == null || item.Length != 2)
                {
                    return;
                }
                var plat = MyConvert.ToLong(item[0]);
                var id = MyConvert.ToLong(item[1]);
                command.WhereBuilder = HuiChuan.SEMSeniorPanoramaEditor.IdeaId == id;
                DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(plat));
                if (dataReader.Read().Count<DataReaderItem>() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                var dataReaderItem = dataReader.Read().First();
                var dicValue = new List<string>();
                foreach (var property in AutoEditColumnName.Values)
                {
                    if (property.Column.Name.Equals(HuiChuan.SEMSeniorPanoramaEditor.State.Name))
                    {
                        var cok = dataReaderItem[property.Column];
                        // The state column is shown as its EIdeaStatus description, or as the
                        // placeholder word when it is null. Every other column is shown as a
                        // string.
                        dicValue.Add(cok.Value == null ? Globalization.Word.iWJFq2X9AEWETG7KMVMpjQ.T() : ((EIdeaStatus)MyConvert.ToInt(cok)).ToDesc());
                    }
                    else
                    {
                        dicValue.Add((string)dataReaderItem[property.Column]);
                    }
                }
                AutoEdit.SetValue(dicValue);
                this.AutoEdit.SetError((long?)dataReaderItem[HuiChuan.SEMSeniorPanoramaEditor.RepeatTag],
                    (string)dataReaderItem[HuiChuan.SEMSeniorPanoramaEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0051.T(), ex);
            }
        }

        /// <summary>
        /// Builds AutoEditColumnName from the properties AutoEdit exposes, keeping only names that
        /// match an editor-table column. On error the map may be left partly filled.
        /// </summary>
        private void AutoInitEditorColumnName()
        {
            try
            {
                var editColumn = this.AutoEdit.GetPropertys();
                AutoEditColumnName = new Dictionary<string, SqlColumn>();
                var columns = HuiChuan.SEMSeniorPanoramaEditor.GetColumns().ToList();
                foreach (var item in editColumn)
                {
                    var column = columns.Find(a => a.Name.Equals(item));
                    if (column is not null)
                    {
                        AutoEditColumnName[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(Globalization.CS.HH0052.T(), ex);
            }
        }
        #endregion Auto Edit

        #region window
        /// <summary>
        /// Select-all hotkey: selects every grid row.
        /// </summary>
        private void SelectAllCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_SEMSeniorPanorama.SelectAll();
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(ex);
            }
        }

        private void PasteCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(ex);
            }
        }

        private void CopyCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(ex);
            }
        }

        private void CutCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_DeleReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(ex);
            }
        }

        private void AddCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(ex);
            }
        }

        private void RefreshCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(ex);
            }
        }

        /// <summary>
        /// Delete hotkey: runs Button_Delete_Click with null sender and arguments, so it keeps the
        /// same selection guard.
        /// </summary>
        private void DelCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(ex);
            }
        }

        private void EditCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(ex);
            }
        }
        /// <summary>
        /// Restore hotkey: runs Button_Restore_Click. Its own exceptions are caught here, because
        /// that handler has no try/catch.
        /// </summary>
        private void RestoreCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                MyLog.GetLogger().Error(ex);
            }
        }
        #endregion
    }

}
