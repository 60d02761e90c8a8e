/*
 * Backs a WPF control that lists senior goldenzone creatives in a data grid and runs edit, copy,
 * delete and upload actions on the selected rows. The constructor builds a SearchCache around one
 * joined select command. InitEvent then wires the buttons, the grid callbacks, the AutoEdit side
 * panel, the advanced-search template combo and the configurable hotkeys. Whenever the grid needs
 * rows it calls GetCommand, which turns the left-tree selection and the grid's own filter into one
 * SearchIndex per tree item. Action handlers read the selection lazily through delegates such as
 * GetSeletedIdeaIds, which group idea ids by account, and pass them to manager classes together
 * with BSEMSeniorGoldenzone callbacks. EditorColumnDic maps AutoEdit control names to editor
 * columns and is built on first use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    // ThreadPoolHelper is the LanmeNia one.
    using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

    /// <summary>
    /// Interaction logic for SEMSeniorGoldenzoneControl.xaml
    /// </summary>
    public partial class SEMSeniorGoldenzoneControl : MainControlContent
    {
        /// <summary>
        /// Column-config keys handed to ColumnConfigHelper.GetColumnConfig. The saved width and
        /// fixed flag of each configured column come back through this list, and GetGridColumns
        /// uses them to order and size the grid columns.
        /// </summary>
        static readonly List<ColumnConfigEnum> ColoumEnums = new List<ColumnConfigEnum>()
        { ColumnConfigEnum.Creative,ColumnConfigEnum.Title,ColumnConfigEnum.Desc1,ColumnConfigEnum.Desc2,ColumnConfigEnum.Url,ColumnConfigEnum.MobileUrl,ColumnConfigEnum.ClickMonitorUrl,ColumnConfigEnum.ShowMonitorUrl };
        /// <summary>
        /// Static, so every instance of this control shares it. GetGridColumns replaces it on each
        /// rebuild, and the advanced-search dialogs receive whatever list the most recent rebuild
        /// produced.
        /// </summary>
        private static List<MSearchColumnType> MSearchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// Localization ids. GetDataColumn compares a column's lowercased name with the localized
        /// string of each id, and any match gets a plain text filter and an input-type search
        /// entry.
        /// </summary>
        private static readonly int[] TextColumnNameIds = { 109736, 102198, 109754, 148492, 140612, 148504, 140646, 148536, 140680, 148568, 148600, 140714, 148612, 140748, 148644, 140782, 148676, 148708, 140816, 148720, 140850, 148752, 140884, 148784 };

        /// <summary>
        /// Created once in the constructor and handed to the grid. GetCommand overwrites its Sort
        /// on every load, so the sort used is always the one from the latest grid condition.
        /// </summary>
        private SearchCache DataInfo;
        /// <summary>
        /// Key under which advanced-search templates are loaded and saved for the current user. It
        /// also prefixes the account filter-attach key and several log messages.
        /// </summary>
        private readonly string RootName = "SEMSeniorGoldenzone.Windows.AdvancbrilaViaTemplate";
        /// <summary>
        /// Stays null until GetAutoEditColumDic runs. OnChangedEvent and SetValue build it on
        /// demand, while AutoEdit_DicValueChanged simply returns while it is still null.
        /// </summary>
        private Dictionary<string, SqlColumn> EditorColumnDic;
        #region Command

        /// <summary>
        /// Each routed command below is bound to its key gesture in InitEvent, but only when
        /// HotkeyManager returns a hotkey for that command's name.
        /// </summary>
        private RoutedCommand NewCmd = new RoutedCommand();

        private RoutedCommand NewBatchCmd = new RoutedCommand();

        private RoutedCommand NewPasteCmd = new RoutedCommand();

        private RoutedCommand NewCopyCmd = new RoutedCommand();

        private RoutedCommand NewCut = new RoutedCommand();

        private RoutedCommand NewDeleteCmd = new RoutedCommand();

        private RoutedCommand NewRestoreCmd = new RoutedCommand();

        private RoutedCommand NewBatchReAddCmd = new RoutedCommand();

        private RoutedCommand NewCtrlACmd = new RoutedCommand();
        #endregion Command


        /// <summary>
        /// Holds the last non-null result of the word-edit dialog and is passed back into the next
        /// dialog, so the dialog reopens with the settings used before.
        /// </summary>
        WordEditModel wordEditModel = null;
        /// <summary>
        /// Holds the last non-null result of the URL-edit dialog, kept the same way as
        /// wordEditModel for the next opening.
        /// </summary>
        URLEditModel URLModel = null;
        /// <summary>
        /// Builds the columns, sets the default sort to EditorTag descending and hands the columns,
        /// the sort and the fixed-column count to the grid. Any failure is logged and not rethrown,
        /// so the grid can stay uninitialized without the caller knowing.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                List<ExGridDataColumn> Columns = GetGridColumns(out var _placeindex);
                var Sort = new ExGridDataSort(SEMSeniorGoldenzoneEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Content.InitDataGrid(DataInfo, Columns, Sort, _placeindex, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(19634), ex);
            }
        }

        /// <summary>
        /// Column order is local status first, editor tag second, then the configured columns in
        /// the order GetColumnConfig returns them. The out value is the number of leading columns
        /// the grid keeps fixed.
        /// </summary>
        private List<ExGridDataColumn> GetGridColumns(out int _placeindex)
        {
            _placeindex = 0;
            var enums = ColumnConfigHelper.GetColumnConfig(ColoumEnums, out _placeindex);
            var Columns = new List<ExGridDataColumn>();
            // The static list is replaced with a new one rather than cleared. Code that still
            // holds the old list keeps its old contents.
            MSearchColumnTypes = new List<MSearchColumnType>();
            // The search type is discarded, so the status and tag columns never appear in the
            // advanced-search column list.
            var LocalStatus = GetDataColumn((SqlColumn)SEMSeniorGoldenzoneEditor.LocalStatus, out _);
            if (LocalStatus !=null)
            {
                Columns.Insert(0, LocalStatus);
            }
            var EditorTag = GetDataColumn((SqlColumn)SEMSeniorGoldenzoneEditor.EditorTag, out _);
            if (EditorTag != null)
            {
                Columns.Insert(1, EditorTag);
            }
            // The value set by GetColumnConfig is overwritten here. The count restarts at 3 and
            // each fixed config entry adds one, so two fixed entries give 5.
            _placeindex = 3;
            foreach (var config in enums)
            {
                // The lookup uses the lowercased config name. A configured name that DisplayColumn
                // doesn't contain is skipped entirely, including its fixed flag.
                if (BSEMSeniorGoldenzone.DisplayColumn.TryGetValue(config.ColumnName.ToLower(),out SqlColumn column))
                {
                    var Column = GetDataColumn(column, out var MSearchColumnType);
                    
                    if (Column != null)
                    {
                        
                        // The saved config width overrides the width the column was created with.
                        Column.Width = config.Width;
                        Columns.Add(Column);
                    }
                    // Checked separately from the column itself. The scene-word column is added to
                    // the grid but gets no search type, so it can't be chosen in advanced search.
                    if (MSearchColumnType != null)
                    {
                        MSearchColumnTypes.Add(MSearchColumnType);
                    }
                    // This counts toward the fixed columns even when GetDataColumn returned null
                    // and no column was added.
                    if (config.IsFixed)
                    {
                        _placeindex++;
                    }
                }    
            }


            return Columns;
        }
        /// <summary>
        /// Picks the cell template, filter and search type from the column's lowercased name. Any
        /// exception is logged and both the column and the search type come back null, which
        /// callers treat as "skip".
        /// </summary>
        private ExGridDataColumn GetDataColumn(SqlColumn col, out MSearchColumnType MSearchColumnType)
        {
            ExGridDataColumn dataColumn = null;
            try
            {
                // Set inside the try so every case that doesn't assign a search type returns null.
                // The catch sets it again because the out parameter must be assigned on every
                // path.
                MSearchColumnType = null;
                
                switch (col.Name.ToLower())
                {
                    case "localstatus":
                        {
                            DataTemplate _tempalte = null;
                            // Resources is read through InvokeHelper.Invoke with a dispatcher
                            // priority, the same pattern this class uses wherever it reads
                            // Resources or the grid selection from code that may run off the UI
                            // thread.
                            InvokeHelper.Invoke(new Action(() =>
                            {
                                // The local-status column takes its cell template from the
                                // resource keyed EditorTag.
                                _tempalte = (Resources["EditorTag"] as DataGridTemplateColumn).CellTemplate;
                            }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
                            // A multiple-choice filter built from CommonFilterHelper.ErrorFilter.
                            // IsMultipleCondition1 turns the ticked items into a where clause. The
                            // column is 30 wide.
                            dataColumn = new ExGridDataColumn(col.Name, col, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Multiple, CommonFilterHelper.ErrorFilter, IsMultipleCondition1), width: 30);
                        }
                        break;
                    case "editortag":
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(new Action(() =>
                            {
                                // The editor-tag column takes its cell template from the resource
                                // keyed TagType.
                                _tempalte = (Resources["TagType"] as DataGridTemplateColumn).CellTemplate;
                            }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
                            // Unlike local status, this filter passes no custom where builder, so
                            // the ticked TagFilter items are applied by the filter itself.
                            dataColumn = new ExGridDataColumn(col.Name, col, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Multiple, CommonFilterHelper.TagFilter), width: 30);
                        }
                        break;
                    case "pausestatus":
                        // The grid filter and the advanced-search entry both use
                        // EnumFilterManager.Pause, so they offer the same choices.
                        dataColumn = new ExGridDataColumn(col, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        MSearchColumnType = new MSearchColumnType(col, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case "ideatype":
                        {
                            // Two fixed options with values 1 and 2. The same list instance feeds
                            // both the grid filter and the search type. On export the stored value
                            // is shown through EShowMode.
                            List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                            list.Add(new MEnumFilterItem() { Text = MyLocalization.GetString(41224), Value = 1 });
                            list.Add(new MEnumFilterItem() { Text = MyLocalization.GetString(41232), Value = 2 });
                            dataColumn = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Multiple, list));
                            MSearchColumnType = new MSearchColumnType(col, FilterEnum.Enum, list);
                        }
                        break;
                    case "ideastatus":
                        // IdeaStatus() is called once for the filter and once for the search type,
                        // so each gets its own result.
                        dataColumn = new ExGridDataColumn(col, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        MSearchColumnType = new MSearchColumnType(col, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                        break;
                    case "title":
                        // Same text filter and input search as the description and URL columns,
                        // and differs from them only in its first boolean argument.
                        dataColumn = new ExGridDataColumn(col, true, true, new ExGridDataFilterText());
                        MSearchColumnType = new MSearchColumnType(col, FilterEnum.Input);
                        break;
                    // The name is compared with a string looked up at run time, so this can't be a
                    // constant label. A matching column gets a text filter and the Number
                    // template.
                    case var numberName when numberName == MyLocalization.GetString(58866):
                        dataColumn = new ExGridDataColumn(col, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Number);
                        MSearchColumnType = new MSearchColumnType(col, FilterEnum.Input);
                        break;
                    case "desc1":
                    case "desc2":
                    case "url":
                    case "mobileurl":
                    case "clickmonitorurl":
                    case "showmonitorurl":
                        dataColumn = new ExGridDataColumn(col, false, true, new ExGridDataFilterText());
                        MSearchColumnType = new MSearchColumnType(col, FilterEnum.Input);
                        break;
                    // Scene word uses a custom cell template, has no filter, and sets its search
                    // type to null explicitly.
                    case "sceneword":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(new Action(() =>
                            {
                                dataTemplate = (Resources["SceneWord"] as DataGridTemplateColumn).CellTemplate;
                            }), this, true, System.Windows.Threading.DispatcherPriority.Normal);
                            dataColumn = new ExGridDataColumn(col, dataTemplate, false, true);
                            MSearchColumnType = null;
                        }
                        break;
                    case "preview":
                    // Shares its body with the literal "preview" case. Any then calls GetString
                    // for each id in turn and stops at the first localized name equal to the
                    // column name.
                    case var textName when TextColumnNameIds.Any(id => textName == MyLocalization.GetString(id)):
                        dataColumn = new ExGridDataColumn(col, false, true, new ExGridDataFilterText());
                        MSearchColumnType = new MSearchColumnType(col, FilterEnum.Input);
                        break;
                    // Every unmatched column is treated as numeric, with a digit filter and a
                    // digit search entry.
                    default:
                        string title = col.Title;
                        // The suffix checks use col.Name as stored, not the lowercased value from
                        // the switch, and they are case-sensitive. Only the first matching ending
                        // adds a suffix: a name ending in "click" gets the string for 19820 and
                        // nothing else.
                        if (col.Name.EndsWith("click"))
                        {
                            title += MyLocalization.GetString(19820);
                        }
                        else if (col.Name.EndsWith("cost"))
                        {
                            title += MyLocalization.GetString(19840);
                        }
                        else if (col.Name.EndsWith("conversion"))
                        {
                            title += MyLocalization.GetString(19862);
                        }
                        dataColumn = new ExGridDataColumn(col, title, false, true, new ExGridDataFilterDigit());
                        // The suffixed title is passed to the search type as well, so advanced
                        // search shows the same label as the grid header.
                        MSearchColumnType = new MSearchColumnType(col, FilterEnum.Digit, null, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                dataColumn = null;
                MSearchColumnType = null;
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(19872), ex);
            }
            return dataColumn;
        }

        /// <summary>
        /// Builds the where clause for the local-status filter. Two selected values give the union
        /// of "has a status" and "has no status". One value of 0 gives "has a status" and one value
        /// of 1 gives "has no status". An exception returns whatever Where held at that point.
        /// </summary>
        private WhereBuilder IsMultipleCondition1(SqlColumn arg1, MSearchFilter arg2)
        {
            WhereBuilder Where = new WhereBuilder();
            WhereBuilder nullWhere = new WhereBuilder();
            try
            {
                Column column = arg1.Column;
                MSearchFilterItem filter = arg2.FilterItem;
                // Starts at 0, so a null, empty or longer ValueList still takes the value-0
                // branch. For example, with no ValueList the result is "has a status". An
                // unparsable single value also becomes 0 through MyConvert.ToInt's default.
                int? value = 0;
                if (filter.ValueList != null && filter.ValueList.Count == 2)
                {
                    // "Has a status" here means not empty, not the localized marker string and not
                    // null. The & and | operators combine conditions into AND and OR clauses of
                    // the query builder.
                    var IsTrueWhere = SEMSeniorGoldenzoneEditor.LocalStatus != String.Empty & SEMSeniorGoldenzoneEditor.LocalStatus != MyLocalization.GetString(8914) & SEMSeniorGoldenzoneEditor.LocalStatus != new Value(null);
                    nullWhere = SEMSeniorGoldenzoneEditor.LocalStatus == String.Empty | SEMSeniorGoldenzoneEditor.LocalStatus == MyLocalization.GetString(8914) | SEMSeniorGoldenzoneEditor.LocalStatus == new Value(null);
                    Where = IsTrueWhere | nullWhere;
                    // Null is a sentinel. Both value checks below need a non-null value, so the
                    // union built here is what gets returned.
                    value = null;
                }
                else if (filter.ValueList != null && filter.ValueList.Count == 1)
                {
                    value = MyConvert.ToInt(filter.ValueList[0], 0);
                }
                // Only a single selected value of 0, or the initial 0 left when no list is
                // present, reaches this branch.
                if (value == 0 && value != null)
                {
                    Where = SEMSeniorGoldenzoneEditor.LocalStatus != String.Empty & SEMSeniorGoldenzoneEditor.LocalStatus != MyLocalization.GetString(8914) & SEMSeniorGoldenzoneEditor.LocalStatus != new Value(null);
                }
                // Only reached when a single selected value parses to 1. Any other single value,
                // such as 2, leaves Where as the empty builder.
                if (value == 1 && value != null)
                {
                    Where = SEMSeniorGoldenzoneEditor.LocalStatus == String.Empty | SEMSeniorGoldenzoneEditor.LocalStatus == MyLocalization.GetString(8914) | SEMSeniorGoldenzoneEditor.LocalStatus == new Value(null);
                }

                return Where;
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(24202), ex);
                return Where;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because InitEvent uses the named XAML elements.
        /// DataInfo is created before InitEvent wires the grid callbacks that read it. The cache is
        /// keyed on IdeaId and the account id.
        /// </summary>
        public SEMSeniorGoldenzoneControl()
        {
            InitializeComponent();
            // The command from GetShoppingCommandTemp becomes the base select of the cache.
            // GetCommand later adds the per-tree-item where clauses on top of it.
            DataInfo = new SearchCache(GetShoppingCommandTemp(), SEMSeniorGoldenzoneEditor.IdeaId, Prilarix.Data.V3.HuiChuan.Account.AccountId);
            InitEvent();

        }

        /// <summary>
        /// Wires every UI callback once at construction. Calling it again would attach each handler
        /// a second time.
        /// </summary>
        private void InitEvent()
        {
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            JwButtonBoxItem_Delete.Click += JwButtonBoxItem_Delete_Click; ;
            JwButtonBoxItem_ReAdd.Click += JwButtonBoxItem_ReAdd_Click; ;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            Button_WordEdit.Click += Button_WordEdit_Click;
            Button_URLEdit.Click += Button_URLEdit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            Button_AddPara.Click += Button_Add_Click_Para;
            Button_DelPara.Click += Button_Del_Click_Para;
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;

            // Both the index lookup and the row load go through GetCommand. LoadData then asks the
            // shared cache for rows matching those indices.
            JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Content.LoadData = condition => DataInfo.GetIndexs<SEMSeniorGoldenzoneItem>(GetCommand(condition));
            JwDataGrid_Content.SearchWatermark = MyLocalization.GetString(24260);
            JwDataGrid_Content.SearchUnique = "SEMSeniorGoldenzoneControl" + 307;
            JwDataGrid_Content.SelectedKeysChanged += OnJwDataGrid_Content_SelectedKeysChanged;
            JwDataGrid_Content.ColumnHeaderChanged += JwDataGrid_Content_OnColumnHeaderChanged;
            JwDataGrid_Content.TrackingFilterEvent += ActionTrackingFilterEvent;
            JwDataGrid_Content.TrackingSortChangedEvent += ActionTrackingSortChangedEvent;
            JwDataGrid_Content.TrackingTextSearchEvent += ActionTrackingTextSearchEvent;
            // These paths match the UUID and TemplateName properties of the MAdvSearchTemplateItem
            // objects that LoadAdvTemplate puts in the combo.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_OnBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_OnAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_OnButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_OnButtonEditClick;
            // Runs on a pool thread, so the template combo is filled some time after construction
            // returns.
            LoadAdvTemplate();
            //AutoEdit
            AutoEdit.SetControl(ELocalMateriayType.SEMSeniorGoldenzone);
            AutoEdit.ChangedEvent += OnChangedEvent;
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            AutoEdit.SetEditValue += SetValue;
            AutoEdit.GetSize += GetSize;
            AutoEdit.LoadData(null);

            #region command  按键操作
            // Each block below follows the same rule. A missing hotkey leaves the XAML binding and
            // gesture untouched, so that shortcut does nothing. A found hotkey puts the same
            // RoutedCommand on both the binding and the key gesture, which ties the key press to
            // the Executed handler.
            HotkeyModel ctrlAKeyHotkey = null;
            ctrlAKeyHotkey = HotkeyManager.GetHotkey("NewCtrlACmd");
            if (ctrlAKeyHotkey != null)
            {
                CtrlABinding.Command = NewCtrlACmd;
                CtrlABinding.Executed += new ExecutedRoutedEventHandler(ctrlA_Executed);
                this.ctrlA.Key = ctrlAKeyHotkey.Key;
                this.ctrlA.Modifiers = ctrlAKeyHotkey.Modifier;
                this.ctrlA.Command = CtrlABinding.Command;
            }

            HotkeyModel newKeyHotkey = null;
            newKeyHotkey = HotkeyManager.GetHotkey("newCmd");
            if (newKeyHotkey != null)
            {
                NewBinding.Command = NewCmd;
                NewBinding.Executed += new ExecutedRoutedEventHandler(New_Executed);
                this.NewCommand.Key = newKeyHotkey.Key;
                this.NewCommand.Modifiers = newKeyHotkey.Modifier;
                this.NewCommand.Command = NewBinding.Command;
            }

            HotkeyModel newDeleteCmdKeyHotkey = null;
            newDeleteCmdKeyHotkey = HotkeyManager.GetHotkey("NewDeleteCmd");
            if (newDeleteCmdKeyHotkey != null)
            {
                DeleteBinding.Command = NewDeleteCmd;
                DeleteBinding.Executed += new ExecutedRoutedEventHandler(Delete_Executed);
                this.DeleteCmd.Key = newDeleteCmdKeyHotkey.Key;
                this.DeleteCmd.Modifiers = newDeleteCmdKeyHotkey.Modifier;
                this.DeleteCmd.Command = DeleteBinding.Command;
            }

            HotkeyModel newBatchCmdKeyHotkey = null;
            newBatchCmdKeyHotkey = HotkeyManager.GetHotkey("NewBatchCmd");
            if (newBatchCmdKeyHotkey != null)
            {
                BatchBinding.Command = NewBatchCmd;
                BatchBinding.Executed += new ExecutedRoutedEventHandler(Batch_Executed);
                this.BatchCmd.Key = newBatchCmdKeyHotkey.Key;
                this.BatchCmd.Modifiers = newBatchCmdKeyHotkey.Modifier;
                this.BatchCmd.Command = BatchBinding.Command;
            }

            HotkeyModel newReAddCmdKeyHotkey = null;
            // The re-add hotkey is looked up by a localized string, while the other lookups use
            // literal names.
            newReAddCmdKeyHotkey = HotkeyManager.GetHotkey(MyLocalization.GetString(7670));
            if (newReAddCmdKeyHotkey != null)
            {
                ReAddBinding.Command = NewBatchReAddCmd;
                ReAddBinding.Executed += new ExecutedRoutedEventHandler(ReAdd_Executed);
                this.ReAddCmd.Key = newReAddCmdKeyHotkey.Key;
                this.ReAddCmd.Modifiers = newReAddCmdKeyHotkey.Modifier;
                this.ReAddCmd.Command = ReAddBinding.Command;
            }

            HotkeyModel newRestoreCmdKeyHotkey = null;
            newRestoreCmdKeyHotkey = HotkeyManager.GetHotkey("NewRestoreCmd");
            if (newRestoreCmdKeyHotkey != null)
            {
                RestoreBinding.Command = NewRestoreCmd;
                RestoreBinding.Executed += new ExecutedRoutedEventHandler(Restore_Executed);
                this.RestoreCmd.Key = newRestoreCmdKeyHotkey.Key;
                this.RestoreCmd.Modifiers = newRestoreCmdKeyHotkey.Modifier;
                this.RestoreCmd.Command = RestoreBinding.Command;
            }

            HotkeyModel CopyCmdKeyHotkey = null;
            CopyCmdKeyHotkey = HotkeyManager.GetHotkey("NewCopyCmd");
            if (CopyCmdKeyHotkey != null)
            {
                CopyBinding.Command = NewCopyCmd;
                CopyBinding.Executed += new ExecutedRoutedEventHandler(Copy_Executed);
                this.CopyCmd.Key = CopyCmdKeyHotkey.Key;
                this.CopyCmd.Modifiers = CopyCmdKeyHotkey.Modifier;
                this.CopyCmd.Command = CopyBinding.Command;
            }


            HotkeyModel newCutKeyHotkey = null;
            // The cut hotkey is looked up under "NewCutCmd", although the command field is named
            // NewCut.
            newCutKeyHotkey = HotkeyManager.GetHotkey("NewCutCmd");
            if (newCutKeyHotkey != null)
            {
                CutBinding.Command = NewCut;
                CutBinding.Executed += new ExecutedRoutedEventHandler(Cut_Executed);
                this.CutCmd.Key = newCutKeyHotkey.Key;
                this.CutCmd.Modifiers = newCutKeyHotkey.Modifier;
                this.CutCmd.Command = CutBinding.Command;
            }

            HotkeyModel newPasteKeyHotkey = null;
            newPasteKeyHotkey = HotkeyManager.GetHotkey("NewPasteCmd");
            if (newPasteKeyHotkey != null)
            {
                PasteBinding.Command = NewPasteCmd;
                PasteBinding.Executed += new ExecutedRoutedEventHandler(Paste_Executed);
                this.PasteCmd.Key = newPasteKeyHotkey.Key;
                this.PasteCmd.Modifiers = newPasteKeyHotkey.Modifier;
                this.PasteCmd.Command = PasteBinding.Command;
            }
            #endregion command

        }

        /// <summary>
        /// Persists column order and widths under ColumnConfigEnum.Creative. That key is in
        /// ColoumEnums, so the next GetGridColumns reads these saved settings back.
        /// </summary>
        private void JwDataGrid_Content_OnColumnHeaderChanged()
        {
            try
            {
                GridConfigUtils.SaveGridConfig(ColumnConfigEnum.Creative, JwDataGrid_Content.Columns);
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(20046), ex);
            }
        }
        #region Key
        /// <summary>
        /// Each key handler forwards to the matching button handler with null sender and arguments,
        /// which those handlers never read. The catch matters most for the restore and cut
        /// handlers, which have no try of their own.
        /// </summary>
        private void New_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(ex);
            }
        }
        private void Batch_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(ex);
            }
        }
        private void ReAdd_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                JwButtonBoxItem_ReAdd_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(ex);
            }
        }
        private void Paste_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(ex);
            }
        }
        private void Copy_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(ex);
            }
        }
        private void Cut_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(ex);
            }
        }
        private void Delete_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                JwButtonBoxItem_Delete_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(ex);
            }
        }
        private void Restore_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(ex);
            }
        }
        /// <summary>
        /// Selects every row the grid currently shows.
        /// </summary>
        private void ctrlA_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                JwDataGrid_Content.SelectAll();
            }
            catch (System.Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(ex);
            }
        }
        #endregion Key
        /// <summary>
        /// Selects every display column from the editor table and inner-joins the chain idea, plan,
        /// plan editor, group, group editor and account. An idea missing any of those parent rows
        /// is left out. Report statistics are left-joined, so ideas without statistics still
        /// appear.
        /// </summary>
        private Command GetShoppingCommandTemp()
        {
            var Command = SEMSeniorGoldenzoneEditor.Select(BSEMSeniorGoldenzone.DisplayColumn.Values.ToArray());
            Command.InnerJoin(IdeaList,
                new ColumnPair(SEMSeniorGoldenzoneEditor.IdeaId, IdeaList.IdeaId)
            );
            Command.InnerJoin(PlanList,
                new ColumnPair(IdeaList.PlanId, PlanList.PlanId)
            );
            Command.InnerJoin(PlanEditor,
                new ColumnPair(PlanList.PlanId, PlanEditor.PlanId)
            );
            Command.InnerJoin(GroupList,
                new ColumnPair(PlanList.GroupId, GroupList.GroupId)
            );
            Command.InnerJoin(GroupEditor,
               new ColumnPair(GroupList.GroupId, GroupEditor.GroupId)
            );
            Command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account,
                new ColumnPair(GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId)
            );
            Command.LeftJoin(IdeaList, IdeaReportStatis,
                new ColumnPair(IdeaList.IdeaId, IdeaReportStatis.IdeaId)
            );
            return Command;
        }

        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Returns silently when the user isn't authorized. Any message is left to
                // BaseAuthManager.
                if (!BaseAuthManager.IsAuthToOperate())
                {
                    return;
                }

                // The ?? string.Empty keeps the tracking call from receiving null when no binder
                // data is attached.
                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.批量添加创意标记已添加弹窗, MyLocalization.GetString(109908),
                    ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData() ?? string.Empty
                );

                ModuleBatchAddAction moduleBatchAdd = new ModuleBatchAddAction();
                moduleBatchAdd.SetType(ELocalMateriayType.SEMSeniorGoldenzone, EExBatchTreeType.Plan);
                // The dialog result is not checked and nothing is refreshed here.
                ShellWindow.PopupShowDialog(FunctionName.M_批量添加创意, moduleBatchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(66942), ex);
            }
        }

        /// <summary>
        /// Opens the single-add dialog. Its callback converts the dialog's column-name map into
        /// editor columns and hands them to BSEMSeniorGoldenzone.AddNew. The grid is refreshed only
        /// when the dialog returns true.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.添加金字塔, MyLocalization.GetString(24906),
                            ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData()
                        );
                Controls.AutoAdd Add = new AutoAdd(
                    ELocalMateriayType.SEMSeniorGoldenzone,
                     delegate(long aid, Dictionary<long, List<long>> dic,
                        Dictionary<string, object> datalist, Progress progress)
                    {
                        Dictionary<SqlColumn, object> datas = new Dictionary<SqlColumn, object>();
                        var cols = SEMSeniorGoldenzoneEditor.GetColumns().ToList();
                        foreach (var item in datalist.Keys)
                        {
                            // Names are matched exactly and case-sensitively. A name without a
                            // matching editor column is logged and skipped, so the rest of the row
                            // is still added.
                            Column col = cols.Find(a => a.Name.Equals(item));
                            if (col is null)
                            {
                                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(138460) + item + MyLocalization.GetString(138478));
                                continue;
                            }
                            // Indexing assigns rather than adds, so if two names map to the same
                            // column the later value replaces the earlier one.
                            datas[(SqlColumn)col] = datalist[item];

                        }
                        return BSEMSeniorGoldenzone.AddNew(aid, dic, datas, progress);
                    }
                );
                Add.GetSize += GetSize;
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData() + MyLocalization.GetString(21854), Add, Window.GetWindow(this)))
                {
                    FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(24932), ex);
            }
        }

        /// <summary>
        /// Wraps the given width and height in a one-element list; for example (800, 600) gives a
        /// single 800 by 600 Size. A negative value makes the Size setter throw, and the method
        /// then logs and returns null.
        /// </summary>
        private List<Size> GetSize(double a, double b)
        {
            try
            {
                return new List<Size>()
                {
                    new Size()
                    {
                        Width = a,
                        Height = b
                    }
                };
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(71220), ex);
                return null;
            }
        }

        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload needs at least one selected row; otherwise a warning is shown and nothing
                // else happens.
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    JwMessageBox.Show(FunctionName.M_无选择数据, FunctionName.M_警告, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.点击上传按钮, MyLocalization.GetString(24492),
                    ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData()
                );
                // GetSeletedIdeaIds is passed as a delegate, so the selected ids are read when the
                // upload window asks for them, not when it is created.
                UploadWindow UploadWindow = new Controls.Upload.UploadWindow(GetSeletedIdeaIds, ELocalMateriayType.SEMSeniorGoldenzone, false);
                ShellWindow.PopupShowDialog(ModuleName.M_Upload, UploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(24506), ex);
            }
        }


        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetColumnValue formats each exported cell.
                ExportHelper.Export(JwDataGrid_Content, MyLocalization.GetString(148922), GetColumnValue);
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(24878), ex);
            }
        }

        /// <summary>
        /// Turns a raw cell into its export text. Empty text becomes the placeholder string for
        /// 19576. Named columns are mapped to descriptions, zero numbers become the placeholder,
        /// and doubles are formatted as plain or percent. A cell value that isn't a string makes
        /// the cast throw, and the method then logs and returns 0.
        /// </summary>
        private object GetColumnValue(DataReaderItem item, SqlColumn col)
        {
            try
            {
                var content = (string)item[col];
                if (content == null ||string.IsNullOrEmpty(content))
                {
                    return MyLocalization.GetString(19576);
                }

                // Falls back to AsName when the column has no Name.
                var name = col.Name?.ToLower();
                if (string.IsNullOrEmpty(name))
                {
                    name = col.AsName.ToLower();
                }
                switch (name)
                {
                    case "editortag":
                        {
                            // A tag of 0, including unparsable text, exports as null (a blank
                            // cell) rather than the placeholder.
                            var Tag = MyConvert.ToInt(content, 0);
                            if (Tag ==0)
                            {
                                return null;
                            }
                            return ((ETagType)Tag).ToDesc();
                        }
                    case "ideastatus":
                        {
                            // Unparsable status text becomes 0 before it is cast to EIdeaStatus.
                            return ((EIdeaStatus)MyConvert.ToInt(content, 0)).ToDesc();
                        }
                    case "pausestatus":
                        {
                            return SDK.CommonTypeManager.GetPauseDesc(content);
                        }
                    case "ideatype":
                        {
                            return ((EShowMode)MyConvert.ToInt(content, 0)).ToDesc();
                        }
                    // These guards compare with localized strings looked up per cell. The numeric
                    // guard is tested before the text guard, so the numeric one wins when both
                    // match.
                    case var numberName when new[] { 58866, 17904, 109754 }.Any(id => numberName == MyLocalization.GetString(id)):
                        {
                            return ExportHelper.GetNumContent(content);
                        }
                    case var textName when new[] { 24168, 24096, 19702, 109736, 102198 }.Any(id => textName == MyLocalization.GetString(id)):
                        {
                            return content.ToString();
                        }
                }

                // Integer columns with value 0 or unparsable text show the placeholder. For
                // example "0" gives the placeholder and "12" falls through and is returned as
                // "12".
                if (col.Column.Type == DataType.Integer && MyConvert.ToInt(content, 0) == 0)
                {
                    return MyLocalization.GetString(19576);
                }
                if (col.Column.Type == DataType.Double)
                {
                    var val = MyConvert.ToDouble(content, 0);
                    if (val == 0)
                    {
                        return MyLocalization.GetString(19576);
                    }
                    // A non-zero double whose title contains either localized marker is shown as a
                    // percent, so 0.25 goes through DoublePercent. Other doubles go through
                    // DisplayHelper.Double.
                    if (col.Title.IndexOf(MyLocalization.GetString(110212)) >= 0 || col.Title.IndexOf(MyLocalization.GetString(44312)) >= 0)
                    {
                        return DisplayHelper.DoublePercent(val);
                    }
                    return DisplayHelper.Double(val);
                }
                return content;
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(110220), ex);
                return 0;
            }
        }

        private void JwButtonBoxItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The count is read once and passed on, so DeleteManager receives the count as it
                // was when the button was clicked.
                int _SelectedCount = JwDataGrid_Content.SelectedCount;
                if (_SelectedCount == 0)
                {
                    JwMessageBox.Show(FunctionName.M_无选择数据, FunctionName.M_警告, false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.点击删除创意按钮, MyLocalization.GetString(24716),
                    ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData()
                );

                // DeleteManager receives the id delegate and the business delete method. This
                // handler does no refresh of its own.
                DeleteManager.Delete(GetSeletedIdeaIds, _SelectedCount, ELocalMateriayType.SEMSeniorGoldenzone,
                    BSEMSeniorGoldenzone.DeleteSeniorGoldenzone);
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(24730), ex);
            }
        }

        private void JwButtonBoxItem_ReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int _SelectedCount = JwDataGrid_Content.SelectedCount;
                if (_SelectedCount == 0)
                {
                    JwMessageBox.Show(FunctionName.M_无选择数据, FunctionName.M_警告, false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.点击删除重审创意按钮, MyLocalization.GetString(24354),
                   ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData()
                );


                // Same flow as delete but through DeleReAdd with the re-add business method.
                DeleteManager.DeleReAdd(GetSeletedIdeaIds, _SelectedCount, ELocalMateriayType.SEMSeniorGoldenzone,
                     BSEMSeniorGoldenzone.DeleteReAddSeniorGoldenzone);
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(24372), ex);
            }
        }

        /// <summary>
        /// Unlike most handlers this one has no try, so exceptions go to the caller. For hotkeys
        /// that caller is Restore_Executed, which logs them.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            int _SelectedCount = JwDataGrid_Content.SelectedCount;
            if (_SelectedCount == 0)
            {
                JwMessageBox.Show(FunctionName.M_无选择数据, FunctionName.M_警告, false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.点击还原创意按钮, MyLocalization.GetString(24702),
                 ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData()
             );

            // RefreshData is passed as the completion callback, so the grid reloads after the
            // restore.
            RestoreManager.Restore(GetSeletedIdeaIds, _SelectedCount, ELocalMateriayType.SEMSeniorGoldenzone,
                BSEMSeniorGoldenzone.RestoreSeniorGoldenzone, RefreshData);
        }

        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int _SelectedCount = JwDataGrid_Content.SelectedCount;
                if (_SelectedCount == 0)
                {
                    JwMessageBox.Show(FunctionName.M_无选择数据, FunctionName.M_警告, false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.点击复制创意按钮, MyLocalization.GetString(24650),
                   ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData()
                );

                // The copy stores keys through GetSeletedKeys and converts them with Convert,
                // limited to BSEMSeniorGoldenzone.mCopyColumn. The copy-type argument is what
                // separates copy from cut.
                CopyManager.CopyMateriay(GetSeletedKeys, Convert, _SelectedCount, BSEMSeniorGoldenzone.mCopyColumn, ELocalMateriayType.SEMSeniorGoldenzone, CopyCutPasteType.复制, BSEMSeniorGoldenzone.Copy);
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(24664), ex);
            }
        }

        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var _copyCutPasteModel = CopyCutPasteHelper.GetModel();
                // Paste only continues when the clipboard model holds this material type. Any
                // other type returns without a message.
                if (_copyCutPasteModel.DataType != ELocalMateriayType.SEMSeniorGoldenzone)
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.点击粘贴创意按钮, MyLocalization.GetString(24566),
                   ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData()
               );

                ModuleBatchCopy debatchPasteForm = new Controls.Modules.ModuleBatchCopy();
                debatchPasteForm.setmdeliveryMode(1);
                // Targets are chosen in a plan tree. The actual paste runs in
                // DebatchPasteForm_ClickSubmit when the dialog is submitted.
                debatchPasteForm.SetType(ELocalMateriayType.SEMSeniorGoldenzone, ELocalMateriayType.Plan);
                debatchPasteForm.ClickSubmit += DebatchPasteForm_ClickSubmit;
                if (ShellWindow.PopupShowDialog(FunctionName.M_批量粘贴创意, debatchPasteForm,
                        Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.粘贴创意成功, TrackingFunction.TreeMenuButtonActionSuccess,
                            ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData()
                        );
                    // Reloads the grid only when the dialog reports success.
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(24592), ex);
            }
        }

        /// <summary>
        /// Runs the paste when the batch-paste dialog is submitted and returns the dialog's own
        /// result. The cast assumes the popup is the ModuleBatchCopy created in Button_Paste_Click.
        /// </summary>
        private IResult DebatchPasteForm_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup item)
        {
            var modulePopupResult = (ModuleBatchCopy)item;
            var batchCopyMateriaylModel = modulePopupResult.Result.Data;
            var _copyCutPasteModel = CopyCutPasteHelper.GetModel();
            // The keys come from the clipboard model, meaning the rows captured by copy or cut,
            // not the current grid selection.
            var toKeys = Convert(_copyCutPasteModel.Indexs);
            CommandManager.PasteManager.PasteIdea(FunctionName.M_批量粘贴创意, toKeys, batchCopyMateriaylModel, _copyCutPasteModel,
                BSEMSeniorGoldenzone.Paste);
            return modulePopupResult.Result;
        }

        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int _SelectedCount = JwDataGrid_Content.SelectedCount;
            if (_SelectedCount == 0)
            {
                JwMessageBox.Show(FunctionName.M_无选择数据, FunctionName.M_警告, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.点击剪切创意按钮, MyLocalization.GetString(24442),
                ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData()
           );

            // Same call as copy apart from the copy-type value, so cut and copy differ only in how
            // that value is handled later.
            CopyManager.CopyMateriay(GetSeletedKeys, Convert, _SelectedCount, BSEMSeniorGoldenzone.mCopyColumn, ELocalMateriayType.SEMSeniorGoldenzone, CopyCutPasteType.剪切, BSEMSeniorGoldenzone.Copy);
        }

        private void Button_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The count is checked here and read again when the dialog is built; both reads
                // see the same selection.
                int count = SelectedCount();
                if (count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show(FunctionName.M_无选择数据, FunctionName.M_警告, false);
                    return;
                }
                // Maps each word-edit mode to the business method that applies it. The dialog
                // picks the entry that matches the mode the user chooses.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> dic = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
            {
                {EWordEditType.Common,BSEMSeniorGoldenzone.WordEditCommon },
                {EWordEditType.Replace,BSEMSeniorGoldenzone.WordEditReplace },
                {EWordEditType.Insert,BSEMSeniorGoldenzone.WordEditInsert},
                {EWordEditType.Remove,BSEMSeniorGoldenzone.WordEditDelete }
            };
                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.打开批量操作, TrackingFunction.ClickEditTab,
                     TrackingFunctionContent.EditTab + ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData());
                Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleWordEdit modulePopupWordEdit = new Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleWordEdit(
                    ELocalMateriayType.SEMSeniorGoldenzone, SelectedCount(),
                            GetSeletedIdeaIds, dic, Refresh_AutoEdit_Data, this.wordEditModel);
                ShellWindow.PopupShowDialog(FunctionName.M_模块创意批量文字编辑, modulePopupWordEdit,
                    System.Windows.Window.GetWindow(this));
                // Only a non-null result replaces the stored model, so cancelling keeps the
                // previous settings for next time.
                if (modulePopupWordEdit.Result.Data != null)
                {
                    this.wordEditModel = modulePopupWordEdit.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(66654), ex);
            }
        }

        private void Button_URLEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = this.SelectedCount();
                if (count == 0)
                {
                    // The empty-selection warning uses a localized message rather than the shared
                    // no-data constant used by other handlers.
                    Prilarix.Control.JwMessageBox.Show(MyLocalization.GetString(66596), FunctionName.M_警告, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.打开批量操作, TrackingFunction.ClickEditTab,
                     MyLocalization.GetString(137720) + ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData());
                Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleURLEdit modulePopupURLEdit = new Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleURLEdit(
                    ELocalMateriayType.SEMSeniorGoldenzone, SelectedCount(),
                    GetSeletedIdeaIds, BSEMSeniorGoldenzone.UrlEdit, Refresh_AutoEdit_Data, this.URLModel);
                ShellWindow.PopupShowDialog(FunctionName.M_模块创意批量URL编辑, modulePopupURLEdit,
                    System.Windows.Window.GetWindow(this));
                if (modulePopupURLEdit.Result.Data != null)
                {
                    this.URLModel = modulePopupURLEdit.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(110030), ex);
            }
        }

        private void Button_Add_Click_Para(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!BaseAuthManager.IsAuthToOperate())
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.创意跟踪参数添加,
                        TrackingFunction.BeginSetTrackPara, ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData() ?? ""
                    );
                ModuleUrlParam moduleExtendAdd = new ModuleUrlParam();
                // Tracking parameters are added only when the dialog returns true, using the
                // dialog's result data. The grid is refreshed afterwards.
                if (ShellWindow.PopupShowDialog(FunctionName.M_追踪参数编辑, moduleExtendAdd, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.创意跟踪参数提交,
                        TrackingFunction.SettrackParaSubmit, ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData() ?? ""

                    );
                    CommandManager.EditManager.AddPara(SelectedCount(), GetSeletedIdeaIds, Refresh_AutoEdit_Data,
                        moduleExtendAdd.Result.Data, BSEMSeniorGoldenzone.AddPara);
                    FreshChontrol();
                }

            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(66552), ex);
            }
        }

        /// <summary>
        /// Has no auth or selection check and no try. DeletePara receives the count and id delegate
        /// as they are, and the submit event is tracked right after the call returns.
        /// </summary>
        private void Button_Del_Click_Para(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.创意跟踪参数删除,
                TrackingFunction.BeginDeleteTrackPara, ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData() ?? "");
            CommandManager.EditManager.DeletePara(SelectedCount(), GetSeletedIdeaIds, Refresh_AutoEdit_Data, BSEMSeniorGoldenzone.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.网页点击, (long)TrackingUserControl.创意跟踪参数提交,
               TrackingFunction.SettrackParaSubmit, ELocalMateriayType.SEMSeniorGoldenzone.GetAttachBinderData() ?? ""
           );
        }

        /// <summary>
        /// Asks the grid to reload, which goes back through GetCommand and the shared cache.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// Passed as a callback to the edit managers. It repaints the grid and reloads the AutoEdit
        /// panel with the current selection.
        /// </summary>
        private void Refresh_AutoEdit_Data()
        {
            FreshChontrol();
            this.AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            return GetCommand(condition);
        }

        #region SelectTreeItem

        /// <summary>
        /// 选择的叶子节点 
        /// </summary>
        public List<Model.MLeftTreeFilter> SelectTreeItems { get; set; } = new List<Model.MLeftTreeFilter>();
        
         
        /// <summary>
        /// Builds one SearchIndex per selected tree item, using the database index of that item's
        /// account. Plan ids form the base condition, group ids are combined with Or, and the
        /// grid's own condition is combined with And. With no tree items selected the result is an
        /// empty array. Errors are logged and return null.
        /// </summary>
        private SearchIndex[] GetCommand(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> indexs = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        searchIndex.Where = (IdeaList.PlanId == item.Ids.ToArray());
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (searchIndex.Where == null)
                        {
                            // Taken when the item has group ids but no plan ids, so the group
                            // condition becomes the whole Where.
                            searchIndex.Where = (IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                        else
                        {
                            searchIndex.Where.Or(IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    if (condition != null && condition.Where != null)
                    {
                        if (searchIndex.Where == null)
                        {
                            // A copy is used so the grid's own condition object is never used as
                            // this index's Where.
                            searchIndex.Where = condition.Where.Copy();
                        }
                        else
                        {
                            searchIndex.Where.And(condition.Where);
                        }
                    }
                    indexs.Add(searchIndex);
                    DBKeyHelper.ReportStatis(IdeaReportStatis, searchIndex.Index);  
                }
                // Written on every call, so the last condition's sort is the one the cache
                // applies.
                DataInfo.Sort = condition.Sort;
                return indexs.ToArray();
                
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(20370), ex);
                return null;
            }
        }

        /// <summary>
        /// Reads all rows matching the given cache's current indices. Errors are logged and null is
        /// returned.
        /// </summary>
        private SEMSeniorGoldenzoneItem[] LoadData(SearchCache command)
        {
            try
            {
                return command.GetIndexs<SEMSeniorGoldenzoneItem>();
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(20402), ex);
                return null;
            }
        }

        #endregion

        #region AutoEdit Service
        /// <summary>
        /// Each selection change reloads the AutoEdit panel with the new keys.
        /// </summary>
        private void OnJwDataGrid_Content_SelectedKeysChanged(List<string> keys)
        {
            this.AutoEdit.LoadData(keys);
        }

        /// <summary>
        /// Flattens the selection into one SelectedIndex per platform and account. For example keys
        /// (1,10,100), (1,10,101) and (1,11,200) give (1,10,[100,101]) and (1,11,[200]). Errors are
        /// logged and the entries built so far are returned.
        /// </summary>
        private List<SDK.Ellanix.SelectedIndex<long>> GetSelectedKeys()
        {
            List<SDK.Ellanix.SelectedIndex<long>> indexs = new List<SDK.Ellanix.SelectedIndex<long>>();
            try
            {
                var dic = GetSearchKey(JwDataGrid_Content.GetSelectedKeys());
                foreach (var plat in dic)
                {
                    foreach (var acc in plat.Value)
                    {
                        indexs.Add(new SDK.Ellanix.SelectedIndex<long>(plat.Key, acc.Key, acc.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(20434), ex);
            }
            return indexs;

        }


        /// <summary>
        /// Groups selected keys by platform, then by account, collecting the first key part parsed
        /// as a long. An unparsable part becomes 0.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GetSearchKey(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> dic = new Dictionary<int, Dictionary<long, List<long>>>();
            var kys = keys.ToArray();
            if (kys == null || kys.Length == 0)
            {
                return dic;
            }

            foreach (var item in kys)
            {
                int plat = item.DBIndex.Plat;
                long accId = item.DBIndex.ID;
                long id = MyConvert.ToLong((string)item.Key[0], 0L);

                if (!dic.ContainsKey(plat))
                {
                    dic[plat] = new Dictionary<long, List<long>>();
                }
                if (!dic[plat].ContainsKey(accId))
                {
                    dic[plat][accId] = new List<long>();
                }
                dic[plat][accId].Add(id);
            }

            return dic;
        }

        private int SelectedCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// Returns null unless exactly one key is selected. The as-cast also yields null when that
        /// key isn't an item of this type.
        /// </summary>
        private SEMSeniorGoldenzoneItem GetSeletedIdea()
        {
            var _SelectedKeys = JwDataGrid_Content.GetSelectedKeys();
            if (_SelectedKeys == null || _SelectedKeys.Count != 1)
            {
                return null;
            }
            return (object)_SelectedKeys[0] as SEMSeniorGoldenzoneItem;
        }

        /// <summary>
        /// Returns null rather than an empty list when nothing is selected. Each entry goes through
        /// an as-cast, so the list can hold nulls.
        /// </summary>
        private List<SEMSeniorGoldenzoneItem> GetSeletedIdeas()
        {
            var _SelectedKeys = JwDataGrid_Content.GetSelectedKeys();
            var _SelectedIndexs = new List<SEMSeniorGoldenzoneItem>();
            if (_SelectedKeys == null || _SelectedKeys.Count == 0)
            {
                return null;
            }

            foreach (var item in _SelectedKeys)
            {
                _SelectedIndexs.Add((object)item as SEMSeniorGoldenzoneItem);
            }

            return _SelectedIndexs;
        }

        private List<SearchKey> GetSeletedKeys()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// The selection is read through InvokeHelper, so this delegate can be called by managers
        /// and windows from outside the UI thread.
        /// </summary>
        private Dictionary<long, List<long>> GetSeletedIdeaIds()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(new Action(() =>
            {
                _Keys = JwDataGrid_Content.GetSelectedKeys();
            }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups keys by account id alone, ignoring the platform, and casts the first key part to
        /// long. A key listed twice adds its id twice. For example keys (acc 10, 100), (acc 10,
        /// 101) give {10: [100, 101]}.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> _Indexs = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!_Indexs.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    _Indexs[aKeys[i].DBIndex.ID] = new List<long>();
                }
                _Indexs[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return _Indexs;
        }

        /// <summary>
        /// Rebuilds the columns, which also replaces MSearchColumnTypes, then resets the grid to
        /// them and reloads its rows.
        /// </summary>
        internal void DataRefresh()
        {
            try
            {
                List<ExGridDataColumn> Columns = GetGridColumns(out var _placeindex);
                JwDataGrid_Content.ResetColumn(DataInfo, Columns, _placeindex);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(25180), ex);
            }
        }
        private void FreshChontrol()
        {
            JwDataGrid_Content.FreshChontrol();
        }

        #endregion

        #region 高级自定义配置

        private void ActionTrackingTextSearchEvent(object textsearch)
        {
            TrackingManager.ClickAsync(ETrackCode.网页操作, (long)TrackingUserControl.表格文本搜索,
                TrackingFunction.TextSearch, TrackingFunctionContent.ClickBegainSearch);
        }

        private void ActionTrackingSortChangedEvent(object column)
        {
            string columnname = string.Empty;
            // Any other object leaves the name empty, and the sort event is still tracked.
            if (column is JwDataGridColumnSort)
            {
                columnname = (column as JwDataGridColumnSort).ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.网页操作, (long)TrackingUserControl.表格点击排序,
                TrackingFunction.SortColumn + columnname + TrackingFunctionContent.Column,
                TrackingFunctionContent.ClickBegainSearch);
        }

        private void ActionTrackingFilterEvent(object column)
        {
            // Only ExGridDataColumn filters are tracked; any other object is ignored.
            if (column is ExGridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.网页操作, (long)TrackingUserControl.表格点击筛选,
                    TrackingFunction.ClickFilter + (column as ExGridDataColumn).ColumnName + TrackingFunctionContent.Column,
                    TrackingFunctionContent.ClickBegainSearch);
            }
        }

        private void LoadAdvTemplate()
        {
            // The templates are fetched on a pool thread and assigned to the combo through
            // BeginInvoke. Every save or delete calls this again, so the combo shows the stored
            // list as of the latest completed fetch.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(RootName, Prilarix.Data.V3.Ellanix.DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(new Action(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }), this, true, System.Windows.Threading.DispatcherPriority.Normal);
            }, string.Empty);
        }

        internal void SelectPlatAcount_OnButtonClick(KeyValueItem keyValueItem)
        {
            try
            {
                // An empty, unparsable or non-positive Tag gives 0 or less, and the click is then
                // ignored.
                long AccountId = MyConvert.ToLong(keyValueItem.Tag, 0);
                if (AccountId > 0)
                {
                    string AccountName = keyValueItem.Key;
                    var where = new WhereBuilder();
                    where.And(Prilarix.Data.V3.HuiChuan.Account.AccountId == AccountId);
                    // Attaches an account-equality filter labelled with the account name, keyed by
                    // RootName plus a localized suffix.
                    JwDataGrid_Content.SetFilterAttach(RootName + MyLocalization.GetString(25206), MyLocalization.GetString(25232), AccountName, where);
                }
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(25240), ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_OnBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem advSearchTemplateItem = null;
            if (sender is System.Windows.Controls.Border border)
            {
                // The template item rides on the clicked Border's Tag. Clicks on anything else
                // return early.
                advSearchTemplateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (advSearchTemplateItem == null)
            {
                return;
            }
            var searchCondition = GetAdvSearchWhere(advSearchTemplateItem.Conditions);
            // A template whose conditions produce no clauses leaves the grid filter unchanged.
            if (searchCondition.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Content.SetFilterCustomWhere(MyLocalization.GetString(21212), advSearchTemplateItem.TemplateName, searchCondition);
        }

        /// <summary>
        /// ANDs together the clause of every condition that yields at least one clause and skips
        /// the rest. Three conditions where one yields nothing give the AND of the other two. A
        /// null or empty list gives an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var condition in conditions)
            {
                var tempWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (tempWhere.WhereCount > 0)
                {
                    where.And(tempWhere);
                }
            }
            return where;
        }

        private void JwComboBoxSearch_AdvSearch_OnButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem advSearchTemplateItem;
                if (button != null)
                {
                    advSearchTemplateItem = button.Tag as MAdvSearchTemplateItem;
                    if (advSearchTemplateItem == null)
                        return;
                }
                else
                    return;

                ModuleAdvSearch popupAdvSearch = new ModuleAdvSearch();
                // The dialog gets the MSearchColumnTypes from the latest column build, plus
                // EditAdvTemplateInfo to call after saving.
                popupAdvSearch.IniAdvSearch(RootName, MSearchColumnTypes, EditAdvTemplateInfo, advSearchTemplateItem);
                ShellWindow.PopupShowDialog(FunctionName.M_高级搜索编辑模板, popupAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(RootName + MyLocalization.GetString(21236), ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_OnButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem advSearchTemplateItem;
                if (button != null)
                {
                    advSearchTemplateItem = button.Tag as MAdvSearchTemplateItem;
                    if (advSearchTemplateItem == null)
                        return;
                }
                else
                    return;

                if (JwMessageBox.Show(MyLocalization.GetString(21336) + advSearchTemplateItem.TemplateName + MyLocalization.GetString(21354),
                        FunctionName.M_警告, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage rather than taken from the combo, and
                    // the match is made by UUID. If no match is found, the unchanged list is still
                    // saved and reloaded.
                    var Templates = AdvSearchManager.GetSearchTemplates(RootName, Prilarix.Data.V3.Ellanix.DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem _editTemplateItem = null;
                    foreach (var template in Templates)
                    {
                        if (advSearchTemplateItem.UUID == template.UUID)
                        {
                            _editTemplateItem = template;
                            break;
                        }
                    }
                    if (_editTemplateItem != null)
                    {
                        Templates.Remove(_editTemplateItem);
                    }
                    AdvSearchManager.SaveTemplates(RootName, Prilarix.Data.V3.Ellanix.DataCache.UserId, Templates);
                    LoadAdvTemplate();
                }

            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(RootName + MyLocalization.GetString(21362), ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_OnAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch popupAdvSearch = new ModuleAdvSearch();
                // Passing null as the template opens the dialog for a new template.
                popupAdvSearch.IniAdvSearch(RootName, MSearchColumnTypes, EditAdvTemplateInfo, null);
                ShellWindow.PopupShowDialog(FunctionName.M_高级搜索编辑模板, popupAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(RootName + MyLocalization.GetString(21466), ex);
            }
        }

        /// <summary>
        /// Called by the advanced-search dialog after a save. It always reloads the combo, then
        /// applies the saved template's filter and reloads the grid. A null template only reloads
        /// the combo.
        /// </summary>
        private void EditAdvTemplateInfo(MAdvSearchTemplateItem searchTemplateItem)
        {
            LoadAdvTemplate();
            if (searchTemplateItem == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(searchTemplateItem.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere(MyLocalization.GetString(21212), searchTemplateItem.TemplateName, where);
            RefreshData();
        }

        #endregion

        /// <summary>
        /// 给列表中选择的添加设置
        /// </summary>
        /// <param name="Column"></param>
        /// <param name="data"></param>
        private void AutoEdit_DicValueChanged(string Column, Dictionary<long, string> data)
        {
            try
            {
                // Applies a per-row value map from the AutoEdit panel to the selected rows. It
                // returns early on a missing map, empty data or no column name. Nothing here
                // builds EditorColumnDic, so this depends on an earlier OnChangedEvent or SetValue
                // having built it.
                if (EditorColumnDic == null || data == null || data.Count == 0 || string.IsNullOrEmpty(Column))
                {
                    return;
                }
                // The panel's control name is normalized by ControlHelper.GetName before the
                // lookup, because EditorColumnDic is keyed by that normalized name.
                var name = Prilarix.HuiChuan.Client.ControlHelper.GetName(Column);
                if (!EditorColumnDic.TryGetValue(name, out var _Column))
                {
                    Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(138670) + name + MyLocalization.GetString(138478));


                    return;
                }

                // The managers get delegates for the count and keys, so they read the selection
                // when they run. Refresh_AutoEdit_Data reloads the grid and panel afterwards.
                CommandManager.EditManager.EditBatchMethod(_Column.Column, data, SelectedCount, GetSelectedKeys, Refresh_AutoEdit_Data, BSEMSeniorGoldenzone.UpdataEditor, JwDataGrid_Content.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(138700), ex);
            }
        }
        /// <summary>
        /// 给列表中选择的添加设置
        /// </summary>
        /// <param name="Column"></param>
        /// <param name="data"></param>
        private void OnChangedEvent(string Column, Prilarix.ExControl.Models.JwReturnData data)
        {
            try
            {
                // The map is built on first use here, before the change checks below.
                if (EditorColumnDic == null)
                {
                    GetAutoEditColumDic();
                }
                // Unchanged values are ignored, so re-entering the same value writes nothing.
                if (!data.IsChanged)
                {
                    return;
                }
                // An empty value is written only with a single row selected. With 3 rows selected
                // an empty value is skipped; with 1 row selected it clears that row's field.
                if (string.IsNullOrEmpty(data.Value) && SelectedCount() > 1)
                {
                    return;
                }

                var name = Prilarix.HuiChuan.Client.ControlHelper.GetName(Column);
                if (!EditorColumnDic.TryGetValue(name, out var _Column))
                {
                    Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(138670) + name + MyLocalization.GetString(138478));
                    return;
                }

                CommandManager.EditManager.EditorMethod(_Column.Column, data.Value, SelectedCount, GetSelectedKeys, Refresh_AutoEdit_Data, BSEMSeniorGoldenzone.UpdataEditor, JwDataGrid_Content.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(22006), ex);
            }
        }

        /// <summary>
        /// 获取控件和列名对应列表
        /// </summary>
        private void GetAutoEditColumDic()
        {
            try
            {
                // Maps each AutoEdit style name to the editor column with exactly that name; names
                // without a column are left out. On an exception the partly filled map stays
                // assigned.
                List<string> CotrlNames = AutoEdit.GetStyleNames();
                EditorColumnDic = new Dictionary<string, SqlColumn>();
                var cols = SEMSeniorGoldenzoneEditor.GetColumns().ToList();
                foreach (var item in CotrlNames)
                {
                    Column col = cols.Find(a => a.Name.Equals(item));
                    if (col is not null)
                    {
                        EditorColumnDic[item] = (SqlColumn)col;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(138734), ex);
            }
        }
        #region 自动填充设置
        /// <summary>
        /// Fills the AutoEdit panel for one row. The name must be "plat_id", so "2_123456" reads
        /// IdeaId 123456 from the database index for platform 2. A name without exactly two parts
        /// returns with the panel unchanged, and zero or several rows clear it.
        /// </summary>
        private void SetValue(string name)
        {
            try
            {
                if (EditorColumnDic == null)
                {
                    GetAutoEditColumDic();
                }
                var cols = EditorColumnDic.Values.ToList();

                // RepeatTag and LocalStatus are added to the select only for SetError. They are
                // never put in the control values.
                cols.Add((SqlColumn)SEMSeniorGoldenzoneEditor.RepeatTag);
                cols.Add((SqlColumn)SEMSeniorGoldenzoneEditor.LocalStatus);

                var where = SEMSeniorGoldenzoneEditor.Select(cols.ToArray());
                var str = name.Split('_');
                if (str == null || str.Length != 2)
                {
                    return;
                }
                var Plat = MyConvert.ToLong(str[0], 0);
                var AdvisersId = MyConvert.ToLong(str[1], 0);
                where.WhereBuilder = (SEMSeniorGoldenzoneEditor.IdeaId == AdvisersId);
                DataReader reader = where.ExecuteDataReader(DBKeyHelper.GetDBIndex(Plat));
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                var editor = reader.Read().First();


                List<string> ControlValues = new List<string>();
                // One value per mapped column, in the dictionary's enumeration order, which
                // AutoSetEdit receives as given.
                foreach (var item in EditorColumnDic.Values)
                {
                    // The state column is shown as its status description, and a null state
                    // becomes the placeholder string for 19576.
                    if (item.Column.Name.Equals(SEMSeniorGoldenzoneEditor.State.Name))
                    {
                        var str1 = editor[item.Column];
                        ControlValues.Add(str1 == null ? MyLocalization.GetString(19576) : ((EIdeaStatus)MyConvert.ToInt(str1, 0)).ToDesc());
                        continue;
                    }
                    ControlValues.Add((string)editor[item.Column]);
                }
                AutoEdit.AutoSetEdit(ControlValues);

              
                // The repeat tag is cast to long? and the local status to string before both are
                // passed to the panel's error display.
                AutoEdit.SetError((long?)editor[SEMSeniorGoldenzoneEditor.RepeatTag], (string)editor[SEMSeniorGoldenzoneEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Log.HuiChuanLog.LogDebug.Error(MyLocalization.GetString(138642), ex);
            }
            return;
        }
        #endregion
    }
}
