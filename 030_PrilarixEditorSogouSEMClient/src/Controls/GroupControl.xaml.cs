/*
 * Shows the account's ad groups in a grid and runs batch actions on them, with a side editor
 * panel, a toolbar, a context menu, hotkeys and saved advanced-search templates. The constructor
 * wires the events, builds a SearchCache over a query that joins group, plan, account, editor and
 * report tables, and then builds the grid columns. When the grid loads rows it calls back into
 * SearchDataIndex, which turns each selected tree item and the grid's own filter into one
 * SearchIndex per account table; the last condition is kept so that batch actions can rebuild the
 * same targets. Selection changes feed the GroupEdit panel. Price edit, word edit, copy, cut,
 * paste, delete, restore, upload and export take their targets from the grid's selected keys,
 * grouped by database index through SelectedIndexList. GetExColumns also fills the static
 * MSearchColumns list, which the advanced-search dialog reads.
 */
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls;
using Prilarix.Editor.SogouSEM.Client.Controls.Add;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Client.Converter;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Export;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using static Prilarix.Data.V3.Sem;
// The client's advanced-search popup stands under the VelsalixSEM namespace.
using ModuleAdvSearch = Prilarix.Editor.VelsalixSEM.Client.Controls.ModuleAdvSearch;
using User = QuaveNor.Ellanix.V4.User;
using CustomProgressRunHelper = Prilarix.Editor.SogouSEM.Client.Controls.Progress.CustomProgress;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        #region 属性列表 +List<ColumnConfigEnum> _DataGridColumnConfig
        /// <summary>
        /// The three column-config groups passed to ColumnConfigHelper.GetColumnConfig. The
        /// configuration that call returns decides which columns appear, in what order, at what
        /// width and which of them are fixed.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _DataGridColumnConfig = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.报表,
            ColumnConfigEnum.属性,
            ColumnConfigEnum.基础,
        };
        #region -static List<MSearchColumnType> MSearchColumns
        /// <summary>
        /// Column descriptors offered to the advanced-search dialog. LoadDataGridColumns rebuilds
        /// the list from the GetExColumns results, and ModuleAdvSearch.IniAdvSearch receives it
        /// whenever a template is added or edited. Until columns have been loaded, the list is
        /// empty.
        /// </summary>
        private static List<MSearchColumnType> MSearchColumns = new List<MSearchColumnType>();
        #endregion
        #region -static List<string> HideFiledColumn
        /// <summary>
        /// Lower-cased names of the group name and group id columns. The configuration loop in
        /// LoadDataGridColumns skips any configured column whose lower-cased name is in this list,
        /// so neither becomes a grid column or an advanced-search field that way.
        /// </summary>
        private static List<string> HideFiledColumn = new List<string> {
            GroupList.Groupname.Name.ToLower(),
            GroupList.Groupid.Name.ToLower(),
        };
        #endregion
        #region -static List<string> PercentFiledColumn
        /// <summary>
        /// Lower-cased names of report ratio columns. In the default branch of GetExColumns, a
        /// column whose lower-cased name is listed here gets KeyWords.百分比类型 as its search type
        /// string instead of an empty one.
        /// </summary>
        private static List<string> PercentFiledColumn = new List<string>
        {
            Sem.GroupReportConvertStatis.CTR.Name.ToLower(),
            Sem.GroupReportConvertStatis.ITR.Name.ToLower(),
            Sem.GroupReportConvertStatis.CAR.Name.ToLower(),
            Sem.GroupReportConvertStatis.WSR.Name.ToLower(),
        };
        #endregion
        #region -string _SearchPageId
        /// <summary>
        /// Key under which this page's advanced-search templates are loaded, saved and deleted. It
        /// is also passed to the search dialog and appears in log text and in the worker name used
        /// by InitDataGrid.
        /// </summary>
        private readonly string _SearchPageId = "GroupAdvSearch";
        #endregion
        #region -SearchCache _SearchCache
        /// <summary>
        /// Query cache behind the grid, created once in the constructor from GetCommand. Its key
        /// columns are AccountId and GroupId in that order, so position 1 of every SearchKey holds
        /// the group id that SelectedIndexList reads back.
        /// </summary>
        private Prilarix.Data.V3.SearchCache _SearchCache = null;
        #endregion
        #region -ExGridDataCondition _Condition
        /// <summary>
        /// Last condition the grid handed to SearchDataIndex. GroupEdit_GetExSelectedKey replays
        /// it, so batch operations work on the same filtered set the grid is showing.
        /// </summary>
        private ExGridDataCondition _Condition = null;
        #endregion
        #region -WordEditModel _WordEditModel
        /// <summary>
        /// Settings returned by the previous word-edit dialog. They are handed to the next
        /// ModuleWordEdit so it opens with the values the user last submitted.
        /// </summary>
        private WordEditModel _WordEditModel = null;
        #endregion
        #region -Action AKeyWordAdd
        /// <summary>
        /// Callback subscribed to GroupAdd.AKeywordAdd each time the add dialog opens. It stays
        /// null until the host assigns it, and subscribing null adds nothing.
        /// </summary>
        public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AKeyWordAdd = null;
        #endregion
        #region -Action<KeyValueItem> ClickGroupNameEvent
        /// <summary>
        /// Raised on a double-click over a row. It carries the row's group id in Tag and its group
        /// name in Key.
        /// </summary>
        public Action<KeyValueItem> ClickGroupNameEvent = null;
        #endregion
        #region -string _null
        /// <summary>
        /// Text written in export cells when a lookup finds nothing or when a numeric value equals
        /// zero.
        /// </summary>
        private const string _null = "-";
        #endregion
        #endregion
        #region +GroupControl 构造函数
        /// <summary>
        /// The order of steps matters here. Init needs the controls created by InitializeComponent.
        /// InitDataGrid passes _SearchCache to the grid and calls LoadDataGridColumns, so the cache
        /// must be built before it runs.
        /// </summary>
        public GroupControl()
        {
            InitializeComponent();
            Init();
            // The key columns are listed AccountId first and GroupId second. SelectedIndexList
            // reads Key[1] as the group id, so changing this order changes what every batch action
            // targets.
            _SearchCache = new Prilarix.Data.V3.SearchCache(GetCommand(), new Prilarix.Data.V3.Column[] { Sem.Account.AccountId, Sem.GroupList.GroupId });
            _SearchCache.IsOpenNewConnGetCount = true;
            InitDataGrid();
        }
        #endregion
        #region +void Init 初始化控件
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void Init()
        {
            // Both upload entries open the same UploadWindow for groups. This one passes true as
            // the window's last argument, while LoadFirstButton_Click passes false. Each handler
            // refuses to open the window when nothing is selected.
            JwButtonBoxItem_UploadAll.Click += Button_Ctrl_Upload_Click;
            JwButtonBoxItem_Upload.Click += LoadFirstButton_Click;
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            JwButtonBoxItem_Delete.Click += Button_Ctrl_Delete_Click;
            JwButtonBoxItem_DeleteReAdd.Click += ButotnDeleteReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_WordEdit.Click += ButtonWordEdit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_EditPrice.Click += ButtonEditPrice_Click;

            // The grid fetches rows through LoadData and builds its per-account indexes through
            // GetSearchIndex. Both go through SearchDataIndex, which also records the condition
            // used by later batch actions.
            JwDataGrid_Group.SelectedKeysChanged += JwDataGridPortrait_SelectedKeysChanged;
            JwDataGrid_Group.SelectedCountChanged += JwDataGridPortrait_SelectedCountChanged;
            JwDataGrid_Group.LoadData += new ExGridData.LoadDataDelegate(JwDataGrid_LoadData);
            JwDataGrid_Group.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(SearchDataIndex);
            JwDataGrid_Group.SearchWatermark = "请输入需要查询的信息";
            // Identifier the grid uses for its text search, formed from the control's Name and a
            // fixed number.
            JwDataGrid_Group.SearchUnique = string.Format("{0}_{1}", this.Name, 156);
            JwDataGrid_Group.TrackingFilterEvent += JwDataGridPortrait_TrackingFilterEvent;
            JwDataGrid_Group.TrackingSortChangedEvent += JwDataGridPortrait_TrackingSortChangedEvent;
            JwDataGrid_Group.TrackingTextSearchEvent += JwDataGridPortrait_TrackingTextSearchEvent;
            JwDataGrid_Group.MouseDoubleClick += JwDataGrid_Group_MouseDoubleClick;

            // The editor panel does not track the selection itself. It pulls the targets and the
            // selected count through these callbacks and uses RefreshGrid to ask for a grid reload
            // after it saves.
            GroupEdit.GetExSelectedKey += GroupEdit_GetExSelectedKey;
            GroupEdit.GetSelectedCount += GroupEdit_GetSelectedCount;
            this.GroupEdit.RefreshGrid += RefreshGridData;
            //高级搜索控件的初始化
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            // Templates bind by TemplateName as their value and show Name as their text. The four
            // handlers apply, add, delete and edit templates, and InitAdvSearchList loads the list
            // in the background.
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "Name";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            //初始化高级搜索下拉列表。
            InitAdvSearchList();
            //菜单事件
            Menu_Copy.Click += Button_Copy_Click;
            // Menu entries reuse the toolbar handlers. Their sender is not a JwButtonImage, so
            // Copy and Cut started from the menu pass 0 as their last argument instead of 100.
            Menu_Cut.Click += Button_Cut_Click;
            Menu_Paste.Click += Button_Paste_Click;
            Menu_Delete.Click += Button_Ctrl_Delete_Click;
            Menu_DeleteReAdd.Click += ButotnDeleteReAdd_Click;
            Menu_Restore.Click += Button_Restore_Click;
            Menu_Upload.Click += LoadFirstButton_Click;
            Menu_Export.Click += Button_Export_Click;
            Menu_SelectAll.Click += Menu_SelectAll_Click;

            Menu_CopyName.Click += Button_CopyName_Click;
            // Every hotkey block follows one pattern. It looks up the configured key by name; if a
            // key is configured, it gives the command binding one of the private RoutedCommand
            // fields, attaches the Executed handler, and points the key binding at the same
            // command with that key and its modifiers. When no key is configured, this code leaves
            // the binding pair unassigned.
            var key = HotkeyManager.GetHotkey(
                HotKeyHelper.选中所有.ToString());
            if (key != null)
            {
                // Each RoutedCommand field only links a key binding to its command binding. The
                // Executed subscription, not the field's name, decides which handler runs.
                this.OKeyCommandSelectedAll.Command = this.B美容_PhotoCommand;
                this.OKeyCommandSelectedAll.Executed += OKeyCommandSelectedAll_Executed;
                this.SelectedAllKeyBind.Key = key.Key;
                this.SelectedAllKeyBind.Modifiers = key.Modifier;
                this.SelectedAllKeyBind.Command = this.OKeyCommandSelectedAll.Command;
            }
            key = HotkeyManager.GetHotkey(
                HotKeyHelper.新增.ToString());
            if (key != null)
            {
                this.OKeyCommandAdd.Command = this.B美容_PaintCommand;
                this.OKeyCommandAdd.Executed += OKeyCommandAdd_Executed;
                this.AddKeyBind.Key = key.Key;
                this.AddKeyBind.Modifiers = key.Modifier;
                this.AddKeyBind.Command = this.OKeyCommandAdd.Command;
            }
            key = HotkeyManager.GetHotkey(
                HotKeyHelper.复制.ToString());
            if (key != null)
            {
                this.OKeyCommandCopy.Command = this.OKeyCommandCopyCommand;
                this.OKeyCommandCopy.Executed += OKeyCommandCopy_Executed;
                this.CopyKeyBind.Key = key.Key;
                this.CopyKeyBind.Modifiers = key.Modifier;
                this.CopyKeyBind.Command = this.OKeyCommandCopy.Command;
            }
            key = HotkeyManager.GetHotkey(
                HotKeyHelper.粘贴.ToString());
            if (key != null)
            {
                this.PasteOKeyCommand.Command = this.OKeyCommandPasteCommand;
                this.PasteOKeyCommand.Executed += PasteOKeyCommand_Executed;
                this.PasteKeyBind.Key = key.Key;
                this.PasteKeyBind.Modifiers = key.Modifier;
                this.PasteKeyBind.Command = this.PasteOKeyCommand.Command;
            }
            key = HotkeyManager.GetHotkey(
                HotKeyHelper.剪切.ToString());
            if (key != null)
            {
                this.CutOKeyCommand.Command = this.OKeyCommandCutCommand;
                this.CutOKeyCommand.Executed += CutOKeyCommand_Executed;
                this.CutKeyBind.Key = key.Key;
                this.CutKeyBind.Modifiers = key.Modifier;
                this.CutKeyBind.Command = this.CutOKeyCommand.Command;
            }
            key = HotkeyManager.GetHotkey(
               HotKeyHelper.删除.ToString());
            if (key != null)
            {
                this.DeleteOKeyCommand.Command = this.OKeyCommandDeleteCommand;
                this.DeleteOKeyCommand.Executed += DeleteOKeyCommand_Executed;
                this.DeleteKeyBind.Key = key.Key;
                this.DeleteKeyBind.Modifiers = key.Modifier;
                this.DeleteKeyBind.Command = this.DeleteOKeyCommand.Command;
            }
            key = HotkeyManager.GetHotkey(
               HotKeyHelper.恢复.ToString());
            if (key != null)
            {
                this.RestoreOKeyCommand.Command = this.B美容_Edit3Command;
                this.RestoreOKeyCommand.Executed += RestoreOKeyCommand_Executed;
                this.RestoreKeyBind.Key = key.Key;
                this.RestoreKeyBind.Modifiers = key.Modifier;
                this.RestoreKeyBind.Command = this.RestoreOKeyCommand.Command;
            }
            key = HotkeyManager.GetHotkey(
               HotKeyHelper.批量新增.ToString());
            if (key != null)
            {
                this.OKeyCommandBatchAdd.Command = this.B美容_MakeupCommand;
                this.OKeyCommandBatchAdd.Executed += OKeyCommandBatchAdd_Executed;
                this.BatchAddKeyBind.Key = key.Key;
                this.BatchAddKeyBind.Modifiers = key.Modifier;
                this.BatchAddKeyBind.Command = this.OKeyCommandBatchAdd.Command;
            }
            // The bisection-delete hotkey runs ButotnDeleteReAdd_Click, the same handler used by
            // the delete-and-re-add button and menu entry.
            key = HotkeyManager.GetHotkey(
                HotKeyHelper.二分法删除.ToString());
            if (key != null)
            {
                this.OKeyCommandBisectionDelete.Command = this.B美容_BodygroomingCommand;
                this.OKeyCommandBisectionDelete.Executed += OKeyCommandBisectionDelete_Executed;
                this.BisectionDelete.Key = key.Key;
                this.BisectionDelete.Modifiers = key.Modifier;
                this.BisectionDelete.Command = this.OKeyCommandBisectionDelete.Command;
            }

        }
        #endregion

        #region 快捷键处理
        /// <summary>
        /// Hotkey handlers call the click handlers with a null sender and null args. Handlers that
        /// branch on the sender type (copy and cut) therefore take their non-button path, and
        /// Button_Add_Click receives a null preset dictionary. Any exception is logged so it does
        /// not propagate out of the command routing.
        /// </summary>
        private void OKeyCommandAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private void OKeyCommandCopy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private void CutOKeyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private void DeleteOKeyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Ctrl_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private void PasteOKeyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private void RestoreOKeyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Select-all calls the grid directly rather than going through a click handler, just as
        /// Menu_SelectAll_Click does.
        /// </summary>
        private void OKeyCommandSelectedAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.JwDataGrid_Group.SetSelectedAll();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private void OKeyCommandBatchAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Starts the delete-and-re-add flow for the current selection.
        /// </summary>
        private void OKeyCommandBisectionDelete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButotnDeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        #endregion

        #region DataGrid处理

        #region -RoutedCommand B美容_PhotoCommand = new RoutedCommand();
        /// <summary>
        /// Private routed commands that exist only to pair the KeyBindings with the CommandBindings
        /// set up in Init. Each field is used by a single hotkey.
        /// </summary>
        private RoutedCommand B美容_PhotoCommand = new RoutedCommand();
        #endregion
        #region -RoutedCommand B美容_PaintCommand = new RoutedCommand();
        private RoutedCommand B美容_PaintCommand = new RoutedCommand();
        #endregion
        #region -RoutedCommand OKeyCommandCopyCommand = new RoutedCommand();
        private RoutedCommand OKeyCommandCopyCommand = new RoutedCommand();
        #endregion
        #region -RoutedCommand OKeyCommandPasteCommand = new RoutedCommand();
        private RoutedCommand OKeyCommandPasteCommand = new RoutedCommand();
        #endregion
        #region -RoutedCommand OKeyCommandCutCommand = new RoutedCommand();
        private RoutedCommand OKeyCommandCutCommand = new RoutedCommand();
        #endregion
        #region -RoutedCommand OKeyCommandDeleteCommand = new RoutedCommand();
        private RoutedCommand OKeyCommandDeleteCommand = new RoutedCommand();
        #endregion
        #region -RoutedCommand B美容_Edit3Command = new RoutedCommand();
        private RoutedCommand B美容_Edit3Command = new RoutedCommand();
        #endregion
        #region -RoutedCommand B美容_MakeupCommand = new RoutedCommand();
        private RoutedCommand B美容_MakeupCommand = new RoutedCommand();
        #endregion
        #region -RoutedCommand B美容_BodygroomingCommand = new RoutedCommand();
        private RoutedCommand B美容_BodygroomingCommand = new RoutedCommand();
        #endregion
        #region -MEditPriceItem MEditPriceItem_Cache
        /// <summary>
        /// Price settings from the last submit in the bid dialog. They are assigned after each
        /// submit and loaded into the next ModuleBid, so the dialog reopens with the previous
        /// choice.
        /// </summary>
        private MEditPriceItem MEditPriceItem_Cache = null;
        #endregion
        #region +void InitDataGrid 插入支持Jw特性的列。注意：这里处理好后，其他控件才可以调用。
        /// <summary>
        /// 插入支持Jw特性的列。注意：这里处理好后，其他控件才可以调用。
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                // LoadDataGridColumns sets this through its out parameter to the number of frozen
                // leading columns.
                int FixedColumnCount = 0;
                //初始化列。
                var List = LoadDataGridColumns(out FixedColumnCount);
                //默认排序，默认按照第一个排序。没有数据。
                var DefaultSort = new ExGridDataSort(Sem.GroupList.GroupId,
                    ListSortDirection.Descending);
                // The grid receives the cache, the column list, a default sort of GroupId
                // descending (newest ids first) and the frozen column count. Other controls depend
                // on the grid being set up here.
                this.JwDataGrid_Group.InitDataGrid(_SearchCache, List, DefaultSort, FixedColumnCount, 120, 50, 800);
                ThreadPoolHelper.Work(() =>
                 {
                 }, _SearchPageId + $".{MethodInfo.GetCurrentMethod().Name}");
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region +List<ExGridDataColumn> LoadDataGridColumns 初始化列
        /// <summary>
        /// 初始化列
        /// </summary>
        private List<ExGridDataColumn> LoadDataGridColumns(out int intFixedCount)
        {
            // The count returned through the out parameter by ColumnConfigHelper is overwritten
            // further down. Only the configured column list from this call is used.
            var columns = ColumnConfigHelper.GetColumnConfig(_DataGridColumnConfig, out intFixedCount);
            // The list is cleared first so that repeated loads, such as those from
            // ResetDataGridColumn, do not append duplicate search descriptors.
            MSearchColumns.Clear();
            List<ExGridDataColumn> Result = new List<ExGridDataColumn>();

            // LocalStatus goes to slot 0 and Tag to slot 1, ahead of every configured column.
            // Their search descriptors are not added to MSearchColumns, so neither can be searched
            // in the advanced-search dialog.
            GetExColumns(GroupEditor.LocalStatus, out var exColumn, out var msearchColumn);//放在第一位
            if (exColumn != null)
            {
                Result.Insert(0, exColumn);
            }
            GetExColumns(GroupEditor.Tag, out exColumn, out msearchColumn);//放在第二位
            if (exColumn != null)
            {
                Result.Insert(1, exColumn);
            }
            // The frozen count starts at 3 and grows by one for each configured column that is
            // displayed and marked IsFixed. For example, two such fixed columns give 5.
            intFixedCount = 3;
            foreach (var column in columns)
            {
                SqlColumn value;
                // Hidden columns are skipped, and so is any configured column missing from
                // BGroup.DisplayColumn. GetCommand selects exactly DisplayColumn.Values, so every
                // column that gets through has data in the query.
                if (HideFiledColumn.Contains(column.ColumnName.ToLower())) { }
                else if (BGroup.DisplayColumn.TryGetValue(column.ColumnName.ToLower(), out value))
                {
                    GetExColumns(value.Column, out exColumn, out msearchColumn);
                    if (msearchColumn != null)
                    {
                        // MSearchColumns is static and shared by all instances; each column load
                        // clears it and adds its entries again.
                        MSearchColumns.Add(msearchColumn);
                    }
                    if (exColumn != null)
                    {
                        // The width comes from the user's column configuration and replaces any
                        // width set while the column was built.
                        exColumn.Width = new DataGridLength(column.Width);
                        Result.Add(exColumn);
                    }
                    // The fixed count follows the configuration flag even when GetExColumns
                    // returned no grid column for this entry.
                    if (column.IsFixed)
                    {
                        intFixedCount = intFixedCount + 1;
                    }
                }
            }
            return Result;
        }
        #endregion
        #region +void GetExColumns 把Column转换成ExGridDataColumn
        /// <summary>
        /// 把Column转换成ExGridDataColumn
        /// </summary>
        private void GetExColumns(Prilarix.Data.V3.Column column, out ExGridDataColumn dataColumn,
            out MSearchColumnType msearchType)
        {
            try
            {
                // Both outputs start as null. The early return for a missing status filter, and
                // any path that does not assign them, therefore yields no column and no search
                // descriptor.
                dataColumn = null;
                msearchType = null;
                // Picks the cell template, the grid filter type and the advanced-search type by
                // column name, comparing column.Name against the Sem.Tables *_Name constants.
                // Names not listed fall through to the default branch.
                switch (column.Name)
                {
                    case Sem.Tables.GroupEditor.IsMobileDelay_Name:
                        // The cell template is read from this control's resources inside
                        // InvokeHelper.Invoke and captured in the local before the column is
                        // built. The single-choice filter offers the
                        // CommonFilterHelper.ErrorFilter items, and
                        // GroupEditor_LocalStatus_UploadFilter turns the user's choice into SQL.
                        DataTemplate errorTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            errorTemplate = (this.Resources["ErrorTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
                        }, null, true);
                        dataColumn = new ExGridDataColumn(
                            (SqlColumn)column,
                            errorTemplate,
                            false, true,
                            new ExGridDataFilter(JwDataGridFilterType.单选,
                            CommonFilterHelper.ErrorFilter,
                            new ExGridDataFilterCustomDelegate(GroupEditor_LocalStatus_UploadFilter)), null, 30);
                        break;
                    case Sem.Tables.GroupEditor.IsPcDelay_Name:
                        // Same pattern using TagTemplateColumn and the tag filter items. It has no
                        // custom where builder and no advanced-search entry.
                        DataTemplate tagTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            tagTemplate = (this.Resources["TagTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
                        }, null, true);
                        dataColumn = new ExGridDataColumn(
                           (SqlColumn)column, tagTemplate, false, true,
                           new ExGridDataFilter(JwDataGridFilterType.单选, CommonFilterHelper.TagFilter), null, 30);
                        break;
                    case Sem.Tables.GroupList.RepeatTag_Name:
                        // Shown through PlatformConverter, with no grid filter and no
                        // advanced-search entry.
                        dataColumn = new ExGridDataColumn((SqlColumn)column, false, true,
                            null, new PlatformConverter());
                        break;
                    case Sem.Tables.GroupList.MaxPrice_Name:
                    case Sem.Tables.GroupEditor.Online_Name:
                    case Sem.Tables.GroupEditor.Offline_Name:
                        // These amount columns get a numeric range filter in the grid and a
                        // decimal field in advanced search.
                        dataColumn = new ExGridDataColumn((SqlColumn)column, false, true,
                           new ExGridDataFilter(JwDataGridFilterType.范围,
                           null, null));
                        msearchType = new MSearchColumnType(column,
                                Prilarix.ExControl.FilterEnum.Decimal, null, "", "", false);
                        break;
                    case Sem.Tables.GroupEditor.Status_Name:
                    case Sem.Tables.GroupEditor.OfflineIsMobile_Name:
                    case Sem.Tables.GroupEditor.OfflineReason_Name:
                        dataColumn = new ExGridDataColumn((SqlColumn)column, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.范围, null, null));
                        msearchType = new MSearchColumnType(column,
                                Prilarix.ExControl.FilterEnum.Decimal, null, "", "", false);
                        break;
                    case Sem.Tables.GroupEditor.Pause_Name:
                        dataColumn = new ExGridDataColumn((SqlColumn)column, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.范围, null, null));
                        msearchType = new MSearchColumnType(column,
                                Prilarix.ExControl.FilterEnum.Decimal, null, "", "", false);
                        break;
                    case Sem.Tables.GroupEditor.DataUploadStatus_Name:
                        // A range filter whose where clause comes from
                        // GroupEditor_IsMobileDelay_Filter, which matches values wrapped in
                        // commas.
                        dataColumn = new ExGridDataColumn((SqlColumn)column, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.范围, null, GroupEditor_IsMobileDelay_Filter));
                        msearchType = new MSearchColumnType(column,
                                Prilarix.ExControl.FilterEnum.Decimal, null, "", "", true);
                        break;
                    case Sem.Tables.GroupEditor.LocalStatus_Name:
                        dataColumn = new ExGridDataColumn((SqlColumn)column, true, true,
                            new ExGridDataFilter(JwDataGridFilterType.范围, null, null));
                        msearchType = new MSearchColumnType(column,
                                Prilarix.ExControl.FilterEnum.Decimal, null, "", "", true);
                        break;
                    case Sem.Tables.GroupList.Pause_Name:
                        // Fixed yes/no choice list, where 0 shows as 否 and 1 as 是. The same list
                        // feeds both the grid's single-choice filter and the Int advanced-search
                        // field.
                        var filterItem = new List<MEnumFilterItem>();
                        filterItem.Add(new MEnumFilterItem()
                        {
                            Text = "否",
                            Value = 0,
                        });
                        filterItem.Add(new MEnumFilterItem()
                        {
                            Text = "是",
                            Value = 1,
                        });
                        dataColumn = new ExGridDataColumn((SqlColumn)column, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.单选, filterItem, null));
                        msearchType = new MSearchColumnType(column,
                                Prilarix.ExControl.FilterEnum.Int, filterItem, "", "", true);
                        break;
                    case Sem.Tables.GroupReportConvertStatis.CTR_Name:
                    case Sem.Tables.GroupReportConvertStatis.ITR_Name:
                    case Sem.Tables.GroupReportConvertStatis.CAR_Name:
                    case Sem.Tables.GroupReportConvertStatis.ART_Name:
                    case Sem.Tables.GroupReportConvertStatis.FER_Name:
                    case Sem.Tables.GroupReportConvertStatis.ACP_Name:
                    case Sem.Tables.GroupReportConvertStatis.Avg_Name:
                    case Sem.Tables.GroupReportConvertStatis.WSR_Name:
                        // Report ratio columns get a text filter and a string search field,
                        // keeping the column's own title.
                        dataColumn = new ExGridDataColumn((SqlColumn)column, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.文本),
                            null);
                        msearchType = new MSearchColumnType(column,
                                FilterEnum.String, null, "", "", false);
                        break;
                    case Sem.Tables.GroupList.Status_Name:
                        // The status choices come from CommonFilterHelper for the group material
                        // type. If none are available, the method logs and returns, leaving both
                        // outputs null, so the status column is left out of the grid.
                        var filter = CommonFilterHelper.GetFilter(EMaterialType.组);
                        if (filter == null)
                        {
                            Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}:加载推广计划的设备数据在加载高级筛选时出现了Null异常");
                            return;
                        }
                        DataTemplate statusTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            statusTemplate = (this.Resources["StatusTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
                        }, null, true);
                        // When the grid filters, GroupEditor_Device_Filter expands each chosen
                        // status text into the status codes it stands for.
                        dataColumn = new ExGridDataColumn((SqlColumn)column, statusTemplate,
                            false, true,
                            new ExGridDataFilter(JwDataGridFilterType.单选, filter,
                            new ExGridDataFilterCustomDelegate(GroupEditor_Device_Filter)));
                        msearchType = new MSearchColumnType(column,
                                Prilarix.ExControl.FilterEnum.Int, filter, "", "", true);
                        break;
                    default:
                        // Any other column gets a unit appended to its title based on the end of
                        // its name. The report suffix is checked first, then impression count,
                        // then cost, so only the first suffix that matches is applied.
                        var title = column.Title;
                        if (column.Name.EndsWith(KeyWords.报表后缀))
                        {
                            title = title + KeyWords.百分比;
                        }
                        else if (column.Name.EndsWith(KeyWords.展现量))
                        {
                            title = title + KeyWords.万;
                        }
                        else if (column.Name.EndsWith(KeyWords.花费))
                        {
                            title = title + KeyWords.元;
                        }
                        var msearch = "";
                        if (PercentFiledColumn.Contains(column.Name.ToLower()))
                        {
                            msearch = KeyWords.百分比类型;
                        }
                        // The title built above is used both for the grid header and for the
                        // search descriptor, so both show the same unit.
                        dataColumn = new ExGridDataColumn((SqlColumn)column, title, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.文本),
                            null);
                        msearchType = new MSearchColumnType(column,
                                Prilarix.ExControl.FilterEnum.String, null, title, msearch, true);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are reset, so the caller skips this column instead of
                // using one that was only partly built.
                dataColumn = null;
                msearchType = null;
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion

        #region +WhereBuilder GroupEditor_IsMobileDelay_Filter 适配端口过滤
        /// <summary>
        /// 适配端口过滤
        /// </summary>
        private WhereBuilder GroupEditor_IsMobileDelay_Filter(SqlColumn column, MSearchFilter item)
        {
            // Builds a where clause from patterns made by wrapping each chosen value in commas.
            // For example, the value 3 becomes ",3,", so the match is against a delimited entry
            // rather than a bare number.
            WhereBuilder where = new WhereBuilder();
            try
            {
                var mColumn = column.Column;
                var mItem = item.FilterItem;
                switch (mItem.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.@in:
                    case EFilterSign.包含:
                        // Equal, in and contains all send the ",value," patterns through the
                        // column's * operator.
                        List<Value> Values = new List<Value>();
                        foreach (var value in mItem.ValueList)
                        {
                            Values.Add("," + value.ToString() + ",");
                        }
                        where.And(mColumn * Values.ToArray());
                        break;
                    case EFilterSign.不等于:
                    case EFilterSign.no_in:
                    case EFilterSign.not_include:
                        // The negated signs send the same patterns through the ^ operator instead.
                        List<Value> Values2 = new List<Value>();
                        foreach (var value in mItem.ValueList)
                        {
                            Values2.Add("," + value.ToString() + ",");
                        }
                        where.And(mColumn ^ Values2.ToArray());
                        break;
                    case EFilterSign.不匹配:
                        // 不匹配 uses a leading comma and a trailing %, so 7 gives ",7%". 必须包含 below
                        // wraps the value as "%,7,%".
                        List<Value> Values3 = new List<Value>();
                        foreach (var value in mItem.ValueList)
                        {
                            Values3.Add("," + value.ToString() + "%");
                        }
                        where.And(mColumn * Values3.ToArray());
                        break;
                    case EFilterSign.必须包含:
                        List<Value> Values4 = new List<Value>();
                        foreach (var value in mItem.ValueList)
                        {
                            Values4.Add("%," + value.ToString() + ",%");
                        }
                        where.And(mColumn * Values4.ToArray());
                        break;
                    // Blank means an empty string, null or "0". Not-empty requires the value to
                    // differ from all three.
                    case EFilterSign.空白:
                        where.And(mColumn == "" | mColumn == new Value(null) | mColumn == "0");
                        break;
                    case EFilterSign.非空:
                        where.And(mColumn != "" & mColumn != new Value(null) & mColumn != "0");
                        break;
                }
                // Signs not handled above leave the builder empty, which adds no restriction.
                return where;
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
                return where;
            }
        }
        #endregion
        #region +WhereBuilder GroupEditor_LocalStatus_UploadFilter 处理列表中的问题列表。
        /// <summary>
        /// 处理列表中的问题列表。
        /// </summary>
        private WhereBuilder GroupEditor_LocalStatus_UploadFilter(SqlColumn column, MSearchFilter item)
        {
            // Turns the single-choice problem filter into a condition over GroupEditor.LocalStatus
            // and GroupEditor.RepeatTag instead of over the column passed in.
            WhereBuilder where = new WhereBuilder();
            try
            {
                var mItem = item.FilterItem;
                // Two chosen values means both options are on. Null is returned and no restriction
                // is added.
                if (mItem.ValueList != null && mItem.ValueList.Count == 2)
                {
                    return null;
                }
                // With no chosen value, intValue stays 0 and the first branch applies.
                var intValue = 0;
                if (mItem.ValueList != null && mItem.ValueList.Count > 0)
                {
                    intValue = MyConvert.ToInt(mItem.ValueList[0]);
                }
                // Value 0 selects rows with a problem: LocalStatus other than empty, "0" or null,
                // or else RepeatTag non-zero and non-null. Any other value selects the opposite:
                // LocalStatus empty, "0" or null, together with RepeatTag 0 or null.
                if (intValue == 0)
                {
                    where = GroupEditor.LocalStatus != "" &
                        GroupEditor.LocalStatus != "0" &
                        GroupEditor.LocalStatus != new Value(null);
                    where.Or(GroupEditor.RepeatTag != 0 &
                        GroupEditor.RepeatTag != new Value(null));
                }
                else
                {
                    where = GroupEditor.LocalStatus == "" |
                        GroupEditor.LocalStatus == "0" |
                        GroupEditor.LocalStatus == new Value(null);
                    where.And(GroupEditor.RepeatTag == 0 | GroupEditor.RepeatTag == new Value(null));
                }
                return where;
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
                return where;
            }
        }
        #endregion
        #region +WhereBuilder GroupEditor_Device_Filter 状态过滤
        /// <summary>
        /// 状态过滤
        /// </summary>
        private WhereBuilder GroupEditor_Device_Filter(SqlColumn column, MSearchFilter item)
        {
            WhereBuilder where = new WhereBuilder();
            try
            {
                var mColumn = column.Column;
                var mItem = item.FilterItem;
                var FilterItems = new List<long>();
                // Only the GroupList status column is handled. Any other column gets an empty
                // builder back.
                if (mColumn.Name.ToLower() == Sem.Tables.GroupList.Status_Name)
                {
                    // TextList and ValueList are read at the same index, so the two lists must be
                    // the same length. A text that CommonFilterHelper.GetCode maps to codes adds
                    // all of those codes; otherwise the item's numeric value is used directly.
                    for (int i = 0; i < mItem.ValueList.Count; i++)
                    {
                        var value1 = mItem.TextList[i];
                        var list = CommonFilterHelper.GetCode(EMaterialType.组, value1);
                        if (list != null)
                        {
                            FilterItems.AddRange(list);
                        }
                        else
                        {
                            FilterItems.Add(MyConvert.ToInt(mItem.ValueList[i]));
                        }
                    }
                }
                else
                {
                    return where;
                }
                // An empty code list is replaced by a one-element list, so the generated
                // comparison always has at least one value.
                if (FilterItems.Count <= 0)
                {
                    FilterItems = new List<long> { 999999 };
                }
                // Equal, in and contains produce column == codes. The negated signs produce column
                // != codes. Any other sign adds nothing.
                switch (mItem.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.@in:
                    case EFilterSign.包含:
                        List<Value> Values = new List<Value>();
                        foreach (var value in FilterItems)
                        {
                            Values.Add(new Value(value));
                        }
                        where.And(mColumn == Values.ToArray());
                        break;
                    case EFilterSign.不等于:
                    case EFilterSign.no_in:
                    case EFilterSign.not_include:
                        List<Value> Values2 = new List<Value>();
                        foreach (var value in FilterItems)
                        {
                            Values2.Add(new Value(value));
                        }
                        where.And(mColumn != Values2.ToArray());
                        break;
                }
                return where;
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
                return where;
            }
        }
        #endregion

        #region +void RefreshData 刷新页面
        /// <summary>
        /// 刷新页面
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload, which comes back through JwDataGrid_LoadData and
            // SearchDataIndex.
            this.JwDataGrid_Group.ToRefreshData();
        }
        #endregion
        #region -GroupItem[] JwDataGrid_LoadData 刷新表格的数据，从服务器上面获取。
        /// <summary>
        /// 刷新表格的数据，从服务器上面获取。
        /// </summary>
        private GroupItem[] JwDataGrid_LoadData(ExGridDataCondition dataCondition)
        {
            // The grid's condition becomes one search index per selected account, and the cache
            // returns the matching rows typed as GroupItem.
            return _SearchCache.GetIndexs<GroupItem>(SearchDataIndex(dataCondition));
        }
        #endregion
        #region -Command GetCommand
        private Prilarix.Data.V3.Command GetCommand()
        {
            // Selects the BGroup.DisplayColumn columns, the same set LoadDataGridColumns checks,
            // so every grid column has a source. The inner joins keep only groups that have a
            // plan, a plan editor row, an account and a group editor row. The report table is
            // left-joined so that groups without report data still appear.
            var cmd = Sem.GroupList.Select(BGroup.DisplayColumn.Values.ToArray());
            cmd.InnerJoin(Sem.PlanList, Sem.PlanEditor, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
            cmd.InnerJoin(Sem.PlanList, Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            cmd.InnerJoin(Sem.GroupList, Sem.PlanList, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId));
            cmd.InnerJoin(Sem.GroupList, Sem.GroupEditor, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            cmd.LeftJoin(Sem.GroupList, Sem.GroupReportConvertStatis, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupReportConvertStatis.GroupId));
            return cmd;
        }
        #endregion
        #region DataGrid操作

        /// <summary>
        /// Called by the grid and by GroupEdit_GetExSelectedKey. For each entry of SelectTreeItems
        /// it builds one SearchIndex holding the account's table index, a copy of the grid's where,
        /// and a clause limiting rows to the item's group ids or plan ids.
        /// </summary>
        private SearchIndex[] SearchDataIndex(ExGridDataCondition condition)
        {
            try
            {
                // Kept so that later batch actions can rebuild exactly these indexes.
                _Condition = condition;
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (var treeItem in SelectTreeItems)
                {
                    SearchIndex item = new SearchIndex();
                    item.Index = DBKeyHelper.GetTableIndex(treeItem.accId);
                    if (_Condition != null && _Condition.Where != null)
                    {
                        // The condition is copied so that the And below extends this index's copy
                        // and not the grid's own where object.
                        item.Where = _Condition.Where.Copy();
                    }
                    WhereBuilder whereBuilder = null;
                    if (treeItem.Ids != null && treeItem.Ids.Count > 0)
                    {
                        // Group ids and plan ids are joined with OR, and the result is ANDed with
                        // the grid's where. For example, an item with groups {5} and plans {9}
                        // gives (GroupId in 5 or PlanId in 9) and the grid filter.
                        whereBuilder = (WhereBuilder)(Sem.GroupList.GroupId == treeItem.Ids.ToArray());
                    }

                    if (treeItem.FirstLevelIds != null && treeItem.FirstLevelIds.Count > 0)
                    {
                        if (whereBuilder == null)
                        {
                            whereBuilder = (WhereBuilder)(Sem.GroupList.PlanId == treeItem.FirstLevelIds.ToArray());
                        }
                        else
                        {
                            whereBuilder.Or(Sem.GroupList.PlanId == treeItem.FirstLevelIds.ToArray());
                        }
                    }
                    if (item.Where == null)
                    {
                        item.Where = whereBuilder;
                    }
                    else
                    {
                        item.Where.And(whereBuilder);
                    }
                    list.Add(item);
                    DBKeyHelper.ReportStatis(Sem.GroupReportConvertStatis, item.Index);
                }
                // The grid's current sort is pushed into the cache on every call, so loaded rows
                // follow the latest sort.
                _SearchCache.Sort = condition.Sort;
                return list.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
                // On failure the error is logged and null is returned in place of the index list.
                return null;
            }
        }
        #endregion
        #region +void ResetDataGridColumn 初始化列
        /// <summary>
        /// 初始化列
        /// </summary>
        internal void ResetDataGridColumn()
        {
            try
            {
                int FixedColumnCount = 0;
                //初始化列。
                var List = LoadDataGridColumns(out FixedColumnCount);
                // Rebuilds the columns from the current configuration, which also rebuilds
                // MSearchColumns, then reloads the rows. No default sort is passed here, unlike
                // InitDataGrid.
                this.JwDataGrid_Group.ResetColumn(_SearchCache, List, null, FixedColumnCount);
                this.JwDataGrid_Group.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region +void RefreshGridData 刷新Grid
        /// <summary>
        /// 刷新Grid
        /// </summary>
        private void RefreshGridData()
        {
            // Posted through InvokeHelper.BeginInvoke so that workers such as the price edit can
            // call it. The editor panel is reloaded only when exactly one row is selected.
            InvokeHelper.BeginInvoke(() =>
            {
                try
                {
                    JwDataGrid_Group.FreshChontrol();
                    if (GroupEdit_GetSelectedCount() == 1)
                    {
                        GroupEdit.LoadData(JwDataGrid_Group.GetSelectedKeysList(), false);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
                }
            }, null, true);
        }
        #endregion
        #region +void Button_Export_Click 点击导出逻辑
        /// <summary>
        /// 点击导出逻辑
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only selected rows are exported. With nothing selected, an error is shown and
                // the method stops.
                var _Keys = this.JwDataGrid_Group.GetSelectedKeys();
                if (_Keys == null || _Keys.Count == 0)
                {
                    JwMessageBox.ShowError(KeyWords.导出计划,
                       KeyWords.Error_没有选中, false);
                    return;
                }
                #region 数据分析
                //分析时间
                TrackingManager.ClickAsync(ETrackCode.Cmp, 1012000, "组|导出", "1009000");
                #endregion
                var FileName = string.Empty;
                var ExportPath = AppConfig.Method.GetExportPathEvent();
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = ExportPath;
                // The suggested file name comes from FileHelper for the remembered export folder.
                // The folder the user picks is stored back for the next export.
                saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(ExportPath, "组导出", ".csv");
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "Excel (.csv)|*.csv";
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo FileInfo = new FileInfo(saveFileDialog.FileName);
                AppConfig.Method.SetExportPathEvent(FileInfo.DirectoryName);
                FileName = saveFileDialog.FileName;
                var ColumnsList = new List<ExGridDataColumn>();
                var ExGridDataColumns = this.JwDataGrid_Group.GetJwColumns();
                if (ExGridDataColumns == null || ExGridDataColumns.Count <= 0)
                {
                    return;
                }
                // Exports the visible columns in grid order, except Tag and LocalStatus.
                foreach (var column in ExGridDataColumns)
                {
                    if (column.Visibility == Visibility.Visible &&
                        !column.Column.Name.ToLower().Equals(GroupEditor.Tag.Name.ToLower()) &&
                        !column.Column.Name.ToLower().Equals(GroupEditor.LocalStatus.Name.ToLower()))
                    {
                        ColumnsList.Add(column);
                    }
                }
                var title = "组导出";
                // Writing runs inside the progress helper. The file is created or overwritten and
                // written with the system default encoding, and CsvHelper uses the invariant
                // culture.
                CustomProgressRunHelper.Run(title, "导出", (progress) =>
                 {
                     int Count = _Keys.Count;
                     // 已读数量
                     int iRead = 0;
                     progress.ReportProgress(0, Count);
                     //已成功导出数量
                     int iSuccess = 0;

                     using (FileStream stream = new FileStream(FileName, FileMode.Create))
                     using (StreamWriter writer = new StreamWriter(stream, System.Text.Encoding.Default))
                     using (var csv = new CsvHelper.CsvWriter(writer, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture)))
                     {
                         if (ColumnsList == null || ColumnsList.Count == 0)
                         {
                             return;
                         }
                         foreach (var column in ColumnsList)
                         {
                             var columnTitle = column.ColumnTitle;
                             ELocalMateriayType type;
                             // The header text comes from ExportHelper when the column's table is
                             // in its map. Otherwise the grid title is used.
                             if (ExportHelper.TableNameTypes.TryGetValue(column.Column.Column.Table.GetTableName(), out type))
                             {
                                 columnTitle = ExportHelper.GetTitle(type, column.Column);
                             }
                             csv.WriteField(columnTitle);
                         }
                         csv.NextRecord();

                         // Rows are fetched from the grid by the selected keys. Every row read is
                         // counted as a success, so the failure count passed to Output is the
                         // selected count minus the rows written.
                         foreach (var row in this.JwDataGrid_Group.GetDataRow(_Keys.ToArray()))
                         {
                             iRead = iRead + 1;
                             iSuccess = iSuccess + 1;
                             foreach (var column in ColumnsList)
                             {
                                 // Null cells become empty fields. Every other value goes through
                                 // GetColumnValue, which may turn it into "-".
                                 var value = (object)row[column.Column];
                                 if (value == null)
                                 {
                                     csv.WriteField(string.Empty);
                                     continue;
                                 }
                                 var resultColumnValue = this.GetColumnValue(column.Column.Column, value);
                                 csv.WriteField(resultColumnValue);
                             }
                             progress.ReportProgress(iRead, Count, iSuccess);
                             csv.NextRecord();
                         }
                     }
                     progress.Output(iSuccess, Count - iSuccess, FileName, title, "组导出导出成功");
                     #region 数据分析
                     //分析时间
                     TrackingManager.ClickAsync(ETrackCode.Cmp, 1012001, "组|导出成功", "1009000");
                     #endregion
                 });

            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        /// <summary>
        /// Converts a raw cell value into export text, switching on the lower-cased column name. If
        /// a conversion throws, the raw value is returned unchanged.
        /// </summary>
        private object GetColumnValue(Prilarix.Data.V3.Column column, object value)
        {
            string strColmnName = string.Empty;
            try
            {
                if (value == null)
                {
                    return _null;
                }
                strColmnName = column.Name.ToLower();
                switch (strColmnName)
                {
                    case Sem.Tables.GroupList.Platform_Name:
                        // The platform code is looked up in EnumFilterManager.PlatformName, and an
                        // unknown code gives "-".
                        return EnumFilterManager.PlatformName.TryGetValue(MyConvert.ToInt(value), out var outresult) ? outresult : _null;
                    case Sem.Tables.GroupList.Status_Name:
                        {
                            // The status code is resolved through StatusManager for the group
                            // material type, and an unknown code gives "-".
                            var status = StatusManager.GetStatus(EPlatform.Sogou, EMaterialType.组, MyConvert.ToInt(value));
                            return status == null ? _null : status.Name;
                        }
                    case Sem.Tables.GroupList.Pause_Name:
                        return CommonTypeManager.GetPauseDesc(value);
                    case Sem.Tables.GroupList.RepeatTag_Name:
                        {
                            // A positive integer without a leading zero, such as "3" or "+3", is
                            // written as 否 followed by the text, so "3" becomes 否3. "0" and any
                            // other text are written unchanged.
                            var regex = new Regex(@"^\+?[1-9][0-9]*$");
                            if (regex.IsMatch(value.ToString()))
                            {
                                return "否" + value.ToString();
                            }
                            return value.ToString();
                        }
                    case Sem.Tables.GroupList.MaxPrice_Name:
                    case Sem.Tables.GroupEditor.Online_Name:
                    case Sem.Tables.GroupEditor.Offline_Name:
                        {
                            var doubleResult = MyConvert.ToDouble(value);
                            // A zero price or amount prints "-". Any other value is formatted by
                            // DisplayHelper.Double.
                            return doubleResult == 0 ? _null : DisplayHelper.Double(doubleResult);
                        }
                    default:
                        {
                            // For other Double columns a zero prints "-". Values of any other type
                            // are returned as they are.
                            if (column.Type == Prilarix.Data.V3.DataType.Double)
                            {
                                var doubleValue = MyConvert.ToDouble(value);

                                // Double columns whose title contains 率 are formatted as
                                // percentages.
                                if (column.Title.IndexOf("率") >= 0)
                                {
                                    return doubleValue == 0 ? _null : DisplayHelper.DoublePercent(doubleValue);
                                }
                                else
                                {
                                    return doubleValue == 0 ? _null : DisplayHelper.Double(doubleValue);
                                }
                            }
                            return value;
                        }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}：服务器返回{strColmnName}", ex);
                return value;
            }
        }
        /// <summary>
        /// Formats a number with two decimals and a percent sign; for example, 0.5 gives "0.50%".
        /// </summary>
        private string PercentConvert(object value)
        {
            return MyConvert.ToDouble(value).ToString("0.00") + "%";
        }
        #region -int GroupEdit_GetSelectedCount 记录选中的组数量
        /// <summary>
        /// 记录选中的组数量
        /// </summary>
        private int GroupEdit_GetSelectedCount()
        {
            // Count reported by the grid. It is also handed to dialogs and managers as a callback,
            // so they read the count at the time they need it.
            return this.JwDataGrid_Group.SelectedCount;
        }
        #endregion
        #region -List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GroupEdit_GetExSelectedKeys 获得组编辑界面需要的筛选数据
        /// <summary>
        /// 获得组编辑界面需要的筛选数据
        /// </summary>
        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GroupEdit_GetExSelectedKeys()
        {
            // Groups the selected keys by database index into SelectedIndex entries. If an error
            // occurs, the entries built so far are returned.
            List<QuaveNor.Ellanix.V4.SelectedIndex<long>> list = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
            try
            {
                var dic = SelectedIndexList(JwDataGrid_Group.GetSelectedKeys());
                foreach (var item in dic)
                {
                    list.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(
                        2,
                        item.Key,
                        item.Value));
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
            return list;
        }
        #endregion
        #region +void JwDataGridPortrait_SelectedKeysChanged 改变选中
        /// <summary>
        /// 改变选中
        /// </summary>
        /// <param name="selectedKeys"></param>
        private void JwDataGridPortrait_SelectedKeysChanged(List<string> selectedKeys)
        {
            try
            {
                // The editor is given null and an empty list when nothing is selected, false and
                // the single key when one row is selected, and true with an empty list when
                // several rows are selected.
                bool? bIsMulti = null;
                var FilterData = new List<string>();
                if (this.JwDataGrid_Group.HasSelected)
                {
                    if (this.JwDataGrid_Group.SelectedOne)
                    {
                        bIsMulti = false;
                        FilterData = this.JwDataGrid_Group.GetSelectedKeysList();
                    }
                    else
                    {
                        bIsMulti = true;
                    }
                    if (!GroupEdit.IsEnabled)
                    {
                        GroupEdit.IsEnabled = true;
                    }
                }
                GroupEdit.LoadData(FilterData, bIsMulti);
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}:", ex);
            }
        }
        #endregion
        #region +void JwDataGridPortrait_SelectedCountChanged 当选中数量改变后禁用编辑界面
        /// <summary>
        /// 当选中数量改变后禁用编辑界面
        /// </summary>
        private void JwDataGridPortrait_SelectedCountChanged(int count, int Selected)
        {
            // A count of zero disables and clears the panel. Any selection enables it again.
            if (count <= 0)
            {
                GroupEdit.IsEnabled = false;
                GroupEdit.LoadData(new List<string>(), null);
            }
            else
            {
                GroupEdit.IsEnabled = true;
            }
        }
        #endregion
        #region -GroupItem GetSelectedData 获得选中项的组数据
        /// <summary>
        /// 获得选中项的组数据
        /// </summary>
        private GroupItem GetSelectedData()
        {
            // Returns row data only when exactly one row is selected. ButtonEditPrice_Click uses
            // it to prefill the price.
            if (GroupEdit_GetSelectedCount() != 1)
            {
                return null;
            }
            var data = this.JwDataGrid_Group.GetSelectedData();
            return data as GroupItem;
        }
        #endregion
        #region -GetExSelectedModel GroupEdit_GetExSelectedKey 获得组编辑界面需要的筛选数据(方法1)
        /// <summary>
        /// 获得组编辑界面需要的筛选数据(方法1)
        /// </summary>
        private GetExSelectedModel GroupEdit_GetExSelectedKey()
        {
            // GetDic starts out empty so that the loop below runs safely when no keys are found.
            GetExSelectedModel GetSearhedDic = new GetExSelectedModel()
            {
                GetDic = new Dictionary<long, List<long>>()
            };
            try
            {
                List<Prilarix.Data.V3.SearchKey> Keys = new List<Prilarix.Data.V3.SearchKey>();
                //先研究是否可以选中所有
                if (this.JwDataGrid_Group.TotalCount < this.JwDataGrid_Group.MaxDisplay
                    || this.JwDataGrid_Group.IsSelectedAll == false)
                {
                    // If the result is under the display limit or select-all is off, the
                    // explicitly selected keys are sent. Otherwise select-all is on over a larger
                    // result, so the keys the user deselected are sent instead, marked with
                    // IsExceptSelected true.
                    GetSearhedDic.IsExceptSelected = false;
                    Keys = JwDataGrid_Group.GetSelectedKeys();
                    // Both branches rebuild the indexes from the last grid condition, so the batch
                    // covers the same filtered rows the grid shows.
                    GetSearhedDic.mIndexs = SearchDataIndex(_Condition).ToList();
                }
                else
                {
                    GetSearhedDic.IsExceptSelected = true;
                    Keys = JwDataGrid_Group.GetExceptSelectedKeys();
                    GetSearhedDic.mIndexs = SearchDataIndex(_Condition).ToList();
                }
                if (Keys != null && Keys.Count > 0)
                {
                    GetSearhedDic.GetDic = SelectedIndexList(Keys);
                }
                // GetSelected holds the same content as GetDic, in SelectedIndex form.
                GetSearhedDic.GetSelected = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
                foreach (var item in GetSearhedDic.GetDic.Keys)
                {
                    GetSearhedDic.GetSelected.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(
                        2,
                        item,
                        GetSearhedDic.GetDic[item]));
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
            return GetSearhedDic;
        }
        #endregion
        #region -SelectedIndex List
        /// <summary>
        /// Groups search keys by database index ID, taking Key[1] as the group id according to the
        /// cache's key columns. For example, keys (index 1, group 10), (index 1, group 11) and
        /// (index 2, group 20) give {1: [10, 11], 2: [20]}. Duplicate keys are kept.
        /// </summary>
        private Dictionary<long, List<long>> SelectedIndexList(List<SearchKey> Keys)
        {
            Dictionary<long, List<long>> DicTemp = new Dictionary<long, List<long>>();
            for (int i = 0; i < Keys.Count; i++)
            {
                if (!DicTemp.ContainsKey(Keys[i].DBIndex.ID))
                {
                    DicTemp[Keys[i].DBIndex.ID] = new List<long>();
                }
                DicTemp[Keys[i].DBIndex.ID].Add((long)Keys[i].Key[1]);
            }
            return DicTemp;
        }
        #endregion
        #region -List<SearchKey> GetGridSelectedKeys 获取表格选中的键
        /// <summary>
        /// 获取表格选中的键
        /// </summary>
        private List<SearchKey> GetGridSelectedKeys()
        {
            return JwDataGrid_Group.GetSelectedKeys();
        }
        #endregion
        #region +void JwDataGrid_Group_MouseDoubleClick 双击打开组
        /// <summary>
        /// 双击打开组
        /// </summary>
        void JwDataGrid_Group_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Uses the grid's selected row. Anything that is not a GroupItem, including having
                // no selection, is ignored.
                var selectData = JwDataGrid_Group.GetSelectedData();

                GroupItem groupItem = selectData as GroupItem;
                if (groupItem == null)
                {
                    return;
                }

                ClickGroupNameEvent?.Invoke(new KeyValueItem
                {
                    Tag = groupItem.groupid,
                    Key = groupItem.groupname,
                });
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region +ListBox_MouseLeftButtonUp_Unselect
        private void ListBox_MouseLeftButtonUp_Unselect(object sender, MouseButtonEventArgs e)
        {
            JwDataGrid_Group.Focus();
        }
        #endregion

        #region +void ButtonEditPrice 批量修改出价
        /// <summary>
        /// 批量修改出价
        /// </summary>
        private void ButtonEditPrice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GroupEdit_GetSelectedCount() == 0)
                {
                    JwMessageBox.ShowError("批量修改出价",
                 "请选择修改的组。", false);
                    return;
                }
                // The price starts at 0 and is prefilled from maxprice only when exactly one row
                // is selected and its price is positive.
                var price = 0.0;
                var itemData = GetSelectedData();
                if (itemData != null && MyConvert.ToDouble(itemData.maxprice) > 0)
                {
                    price = MyConvert.ToDouble(itemData.maxprice);
                }
                ModuleBid EditPrice = new ModuleBid();
                EditPrice.DescText = "注意：出价的范围由推广计划层级出价决定，设置后会覆盖创意层级和关键词层级的出价。";
                EditPrice.Width = 340;
                EditPrice.Height = 100;
                EditPrice.ItemsText = "价格";
                if (MEditPriceItem_Cache != null)
                {
                    // Restores the last submitted price settings into the dialog.
                    EditPrice.SetValue(MEditPriceItem_Cache);
                }
                EditPrice.ClickSubmit += EditPrice_ClickSubmit;
                EditPrice.SetShow(GroupEdit_GetSelectedCount,
                    EEditPriceType.Append, price, 0.01M);
                ShellWindow.PopupShowDialog("批量修改出价", EditPrice, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}：服务器返回", ex);
            }
        }
        #endregion
        #region -IResult EditPrice_ClickSubmit
        /// <summary>
        /// Queues the price change on the thread pool and returns the dialog result without
        /// waiting. Each account index is updated through BGroup.EditPrice, and the affected plans
        /// and groups are then bolded in the tree.
        /// </summary>
        private IResult EditPrice_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup sender)
        {
            ModuleBid module = (ModuleBid)sender;
            try
            {
                var itemPrice = module.Result.Data;
                // Plan ids and group ids that were changed, keyed by database index ID. The
                // parallel loop fills them concurrently, and they are used afterwards to set the
                // tree font.
                ConcurrentDictionary<long, List<long>> PlanIds = new ConcurrentDictionary<long, List<long>>();
                ConcurrentDictionary<long, List<long>> GroupIds = new ConcurrentDictionary<long, List<long>>();
                ThreadPoolHelper.Work(() =>
                {
                    var title = "批量修改出价";
                    var _Progress = new Prilarix.Common.Progress(title, null);
                    CustomProgressRunHelper.Run(_Progress, title,
                        "批量修改出价",
                        (progress) =>
                        {
                            // The targets are read inside the worker, so they reflect the
                            // selection and condition at the moment the work starts.
                            var fc = GroupEdit_GetExSelectedKey();
                            // Up to four indexes are processed at once. After a cancel, the
                            // remaining iterations return without doing any work.
                            Parallel.ForEach(fc.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                                (item) =>
                                {
                                    if (_Progress.IsCancel)
                                    {
                                        return;
                                    }
                                    List<long> PlanSelectedIds = null;
                                    List<long> GroupSelectedIds = null;
                                    BGroup.EditPrice(_Progress, item.Index.ID, fc,
                                    itemPrice, out PlanSelectedIds, out GroupSelectedIds);
                                    // Each index's results are stored under its ID. If an ID
                                    // repeats, TryAdd keeps the first result.
                                    PlanIds.TryAdd(item.Index.ID, PlanSelectedIds);
                                    GroupIds.TryAdd(item.Index.ID, GroupSelectedIds);
                                });
                            progress.ReportProgressFinish();
                            CommandManager.DeleteManager.SetTreeFont(ELocalMateriayType.推广计划, PlanIds, FontWeights.Bold);
                            CommandManager.DeleteManager.SetTreeFont(ELocalMateriayType.组, GroupIds, FontWeights.Bold);
                            RefreshGridData();
                        });
                }, "");
                // This is stored right after the work is queued, before it finishes.
                MEditPriceItem_Cache = itemPrice;
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
            return module.Result;
        }
        #endregion

        #region +void Button_AddBatch_Click ＋批量添加
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleBatchAdd moduleBatchAdd = new ModuleBatchAdd();
                // Opens the batch-new dialog set to create groups.
                moduleBatchAdd.SetType(ELocalMateriayType.组, EExBatchTreeType.新建);
                ShellWindow.PopupShowDialog("批量新增", moduleBatchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region -void ButtonWordEdit_Click 批量改词
        /// <summary>
        /// 批量改词
        /// </summary>
        private void ButtonWordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GroupEdit_GetSelectedCount() == 0)
                {
                    JwMessageBox.ShowError(KeyWords.批量改词,
                       KeyWords.Error_没有选中, false);
                    return;
                }
                // The dialog receives the selection callback, the refresh, the count callback and
                // the last settings. After PopupShowDialog returns, non-null settings are kept for
                // the next time.
                ModuleWordEdit moduleWordEdit = new ModuleWordEdit(ELocalMateriayType.组,
                    GroupEdit_GetExSelectedKey, RefreshGridData, GroupEdit_GetSelectedCount, _WordEditModel);
                ShellWindow.PopupShowDialog(KeyWords.批量改词, moduleWordEdit, Window.GetWindow(this));
                if (moduleWordEdit.GetValue().Data != null)
                {
                    _WordEditModel = moduleWordEdit.GetValue().Data;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region -void Button_Cut_Click 剪切
        /// <summary>
        /// 剪切
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            var selectCount = this.JwDataGrid_Group.SelectedCount;
            if (selectCount == 0)
            {
                JwMessageBox.ShowError(KeyWords.批量改词,
                   KeyWords.Error_没有选中, false);
                return;
            }
            // The toolbar button passes 100 as the last argument. Menu items and hotkeys pass 0.
            if (sender is JwButtonImage)
            {
                CommandManager.CopyManager.CutGroup(
                GetGridSelectedKeys,
                SelectedIndexList,
                selectCount, 100);
            }
            else
            {
                CommandManager.CopyManager.CutGroup(
                GetGridSelectedKeys,
                SelectedIndexList,
                selectCount, 0);
            }
        }
        #endregion
        #region -void Button_Paste_Click 粘贴
        /// <summary>
        /// 粘贴
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Paste runs only when the clipboard model holds groups. The dialog asks for
                // target plans, because groups are pasted under plans.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.组)
                {
                    return;
                }
                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
                moduleBatchCopy.SetType(ELocalMateriayType.组, ELocalMateriayType.推广计划);
                moduleBatchCopy.ClickSubmit += BatchCopy_ClickSubmit;
                ShellWindow.PopupShowDialog("粘贴", moduleBatchCopy, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region -IResult BatchCopy_ClickSubmit 粘贴到选择的推广计划
        /// <summary>
        /// 粘贴到选择的推广计划
        /// </summary>
        private IResult BatchCopy_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup sender)
        {
            ModuleBatchCopy module = (ModuleBatchCopy)sender;
            // Maps each target account to its chosen plans. The source groups come from the
            // clipboard model's indexes.
            var targetParent = module.Result.Data;
            var data = CopyCutPasteHelper.GetModel();
            ThreadPoolHelper.Work(() =>
            {
                var sourceDic = SelectedIndexList(data.Indexs);
                var title = "粘贴";
                var _Progress = new Prilarix.Common.Progress(title, null);
                CustomProgressRunHelper.Run(_Progress, title, "粘贴", (progress) =>
                {
                    // The total work is (groups + their ideas and keywords) × target plans. For
                    // example, 2 groups holding 3 ideas and 5 keywords, pasted into 4 plans, give
                    // (2 + 8) × 4 = 40.
                    int sourceCount = 0;
                    foreach (var item in sourceDic)
                    {
                        sourceCount += item.Value.Count;
                        sourceCount += GetChildCount(item.Key, item.Value);
                    }
                    int targetCount = 0;
                    foreach (var item in targetParent)
                    {
                        targetCount += item.Value.Count;
                    }
                    int totalCount = sourceCount * targetCount;
                    progress.ReportProgress(0, totalCount);
                    _Progress.SetValue(0);
                    _Progress.TotalValue = totalCount;
                    // Up to four accounts are pasted in parallel. Each account gets the source
                    // groups under its listed plan ids, using the edit type stored by the copy or
                    // cut.
                    Parallel.ForEach(targetParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                        (accountId) =>
                        {
                            if (_Progress.IsCancel)
                            {
                                return;
                            }
                            var planIds = targetParent[accountId].Keys.ToList();
                            BGroup.Paste(_Progress, accountId, planIds, data.EditType, sourceDic);
                        });
                    // After a cancel, completion is not reported to the progress.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    progress.ReportProgressFinish();
                });
                // Once the progress run returns, the group views of the target accounts are
                // refreshed through DeleteManager.Refresh. This happens even after a cancel.
                InvokeHelper.Invoke(() =>
                {
                    CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.组, targetParent.Keys.ToList());
                }, null, true);
            }, "");
            // Returns the dialog result at once, without waiting for the worker.
            return module.Result;
        }
        #endregion
        #region +void Button_CopyName_Click 复制名称
        /// <summary>
        /// 复制名称
        /// </summary>
        private void Button_CopyName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectCount = this.JwDataGrid_Group.SelectedCount;
                if (selectCount == 0)
                {
                    JwMessageBox.ShowError(KeyWords.批量改词,
                       KeyWords.Error_没有选中, false);
                    return;
                }
                // Copying names is limited to 5000 groups per run. This call passes true as its
                // flag where Button_Copy_Click passes false.
                if (selectCount > 5000)
                {
                    JwMessageBox.ShowError("复制限制操作单次最大允许5000个组", KeyWords.批量改词, false);
                    return;
                }
                CommandManager.CopyManager.CopyGroup(
                    GetGridSelectedKeys,
                    SelectedIndexList,
                    selectCount, true, 0);
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region +void Button_Copy_Click 复制
        /// <summary>
        /// 复制
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectCount = this.JwDataGrid_Group.SelectedCount;
                if (selectCount == 0)
                {
                    JwMessageBox.ShowError(KeyWords.批量改词,
                       KeyWords.Error_没有选中, false);
                    return;
                }
                if (sender is JwButtonImage)
                {
                    CommandManager.CopyManager.CopyGroup(
                    GetGridSelectedKeys,
                    SelectedIndexList,
                    selectCount, false, 100);
                }
                else
                {
                    CommandManager.CopyManager.CopyGroup(
                    GetGridSelectedKeys,
                    SelectedIndexList,
                    selectCount, false, 0);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region +void Button_Restore_Click 撤销操作
        /// <summary>
        /// 撤销操作
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectCount = this.JwDataGrid_Group.SelectedCount;
                if (selectCount == 0)
                {
                    JwMessageBox.ShowError(KeyWords.批量改词,
                       KeyWords.Error_没有选中, false);
                    return;
                }
                // The checkbox is shown inside the confirmation box. Its state is read afterwards
                // and passed on as isSkip.
                CheckBox chkSkipErrorReport = new CheckBox { Content = "跳过有报表数据的项" };
                var Result = JwMessageBox.Show("撤销操作会清空本地的推广计划，创意，关键词数据重新从服务器获取（本地未上传的计划、创意、关键词会丢失）。\r\n\r\n确定撤销操作吗？",
                                  "提示", JwMessageBoxButton.YesNo,
                                  chkSkipErrorReport);
                var isSkip = (bool)chkSkipErrorReport.IsChecked;
                if (Result == MessageBoxResult.Yes)
                {
                    // Restore receives the target model built at this point. Delete and
                    // delete-and-re-add receive the callback instead.
                    CommandManager.RestoreManager.RestoreGroup(
                     GroupEdit_GetExSelectedKey(), selectCount, isSkip);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region +void ButotnDeleteReAdd_Click 删除并重新添加
        /// <summary>
        /// 删除并重新添加
        /// </summary>
        private void ButotnDeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectCount = this.JwDataGrid_Group.SelectedCount;
                if (selectCount == 0)
                {
                    JwMessageBox.ShowError(KeyWords.批量改词,
                       KeyWords.Error_没有选中, false);
                    return;
                }
                // The callback itself is passed, not its result, so DeleteManager builds the
                // targets when it needs them.
                CommandManager.DeleteManager.DeleReAddGroup(GroupEdit_GetExSelectedKey, selectCount);
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region +void Button_Ctrl_Delete_Click 删除
        /// <summary>
        /// 删除
        /// </summary>
        private void Button_Ctrl_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectCount = this.JwDataGrid_Group.SelectedCount;
                if (selectCount == 0)
                {
                    JwMessageBox.ShowError(KeyWords.批量改词,
                       KeyWords.Error_没有选中, false);
                    return;
                }
                // Deleting requires a Yes in the confirmation box.
                if (JwMessageBox.Show("确定删除选中项吗？",
                      "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    CommandManager.DeleteManager.DeleteGroup(GroupEdit_GetExSelectedKey, selectCount);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region +void Button_Add_Click 添加
        /// <summary>
        /// 添加
        /// </summary>
        public void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When called from a button, the sender is a control, so the cast yields null. A
                // caller can instead pass a preset nested id dictionary as the sender.
                GroupAdd add = new GroupAdd(sender as ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>);
                add.AKeywordAdd += AKeyWordAdd;
                ShellWindow.PopupShowDialog("添加组", add, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion

        #region +void LoadFirstButton_Click 上传事件
        /// <summary>
        /// 上传事件
        /// </summary>
        private void LoadFirstButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.JwDataGrid_Group.SelectedCount == 0)
                {
                    JwMessageBox.ShowError(KeyWords.上传操作,
                       KeyWords.Error_没有选中, false);
                    return;
                }
                // The false flag here is the only difference from Button_Ctrl_Upload_Click. Both
                // give UploadWindow the UploadDel callback to collect their targets.
                UploadWindow uploadWindow = new UploadWindow(UploadDel, ELocalMateriayType.组, false);
                ShellWindow.PopupShowDialog("上传信息", uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region +void Button_Ctrl_Upload_Click 上传事件
        /// <summary>
        /// 上传事件
        /// </summary>
        private void Button_Ctrl_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.JwDataGrid_Group.SelectedCount == 0)
                {
                    JwMessageBox.ShowError(KeyWords.上传操作,
                       KeyWords.Error_没有选中, false);
                    return;
                }
                UploadWindow uploadWindow = new UploadWindow(UploadDel, ELocalMateriayType.组, true);
                ShellWindow.PopupShowDialog("上传信息", uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion
        #region -Dictionary<long, List<long>> UploadDel
        /// <summary>
        /// Reads the selected keys through InvokeHelper.Invoke so it can be called from a worker,
        /// then groups them by database index.
        /// </summary>
        private Dictionary<long, List<long>> UploadDel()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_Group.GetSelectedKeys();
            }, null, true);
            return SelectedIndexList(_Keys);
        }
        #endregion

        #region +void Menu_SelectAll_Click 全选
        /// <summary>
        /// 全选
        /// </summary>
        private void Menu_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            this.JwDataGrid_Group.SetSelectedAll();
        }
        #endregion

        #region [track] 2001 列表查询
        private void JwDataGridPortrait_TrackingTextSearchEvent(object column)
        {
            TrackingManager.ClickAsync(ETrackCode.Grid, 2001000, "组|文本搜索", "5002000");
        }
        #endregion
        #region [track] 2005 列表排序
        private void JwDataGridPortrait_TrackingSortChangedEvent(object column)
        {
            // The sort name stays empty when the argument is not a JwDataGridColumnSort.
            string sortName = string.Empty;
            var dataGridColumnSort = column as JwDataGridColumnSort;
            if (dataGridColumnSort != null)
                sortName = dataGridColumnSort.ColumnSortName;

            TrackingManager.ClickAsync(ETrackCode.Grid, 2005000, "组|列表排序=" + sortName, "5002000");
        }
        #endregion
        #region [track] 2002 列表筛选
        private void JwDataGridPortrait_TrackingFilterEvent(object column)
        {
            // Only filter events that carry an ExGridDataColumn are tracked.
            ExGridDataColumn exGridDataColumn = column as ExGridDataColumn;
            if (exGridDataColumn != null)
                TrackingManager.ClickAsync(ETrackCode.Grid, 2002000, "组|列表筛选=" + exGridDataColumn.ColumnName, "5002000");
        }
        #endregion

        #endregion

        #region 高级搜索

        #region +void InitAdvSearchList 初始化高级搜索
        /// <summary>
        /// 初始化高级搜索
        /// </summary>
        private void InitAdvSearchList()
        {
            // Templates are loaded on a pool thread. FillAdvSearch then posts the list to the
            // combo box.
            ThreadHelper.Pool(FillAdvSearch, "");
        }
        #endregion
        #region +void FillAdvSearch 绑定数据
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void FillAdvSearch()
        {
            // Loads this page's templates for the current user, then assigns ItemsSource through
            // BeginInvoke.
            var MSearchTemplates = AdvSearchManager.GetSearchTemplates(_SearchPageId, User.UserId, Sem.DataBase);
            InvokeHelper.BeginInvoke(() =>
                        {
                            this.JwComboBoxSearch_AdvSearch.ItemsSource = MSearchTemplates;
                        }, this, true);
        }
        #endregion
        #region +void AdvSearchStart_TemplateClick 设置了高级搜索后，更新数据
        /// <summary>
        /// 设置了高级搜索后，更新数据
        /// </summary>
        private void AdvSearchStart_TemplateClick(MAdvSearchTemplateItem item)
        {
            // Called by the search dialog. It reloads the template list first, and a null item
            // only triggers that reload. Unlike the combo-box click, an empty condition is still
            // applied.
            InitAdvSearchList();
            if (item == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_Group.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);
            this.RefreshData();
        }
        #endregion
        #region +WhereBuilder GetAdvSearchWhere 调用高级搜索，创建条件
        /// <summary>
        /// 调用高级搜索，创建条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs every condition of a template into a single builder. A null or empty list gives
            // an empty builder.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var condition in conditions)
            {
                var MColumn = condition.Column;
                // The two ECommon id columns are matched with comma-wrapped patterns and strings.
                // Every other column goes through AdvSearchManager.FilterValue.
                if (condition.Column.Name.ToLower() == ECommon._2401已上传组ID.ToString() ||
                    condition.Column.Name.ToLower() == ECommon._2501问题组ID.ToString())
                {
                    switch (condition.Filter.FilterSign)
                    {
                        case EFilterSign.不匹配:
                            List<Value> Values = new List<Value>();
                            foreach (var value in condition.Filter.ValueList)
                            {
                                Values.Add("," + value.ToString() + "%");
                            }
                            where.And(MColumn * Values.ToArray());
                            break;
                        case EFilterSign.必须包含:
                            List<Value> Values2 = new List<Value>();
                            foreach (var value in condition.Filter.ValueList)
                            {
                                Values2.Add("%," + value.ToString() + ",%");
                            }
                            where.And(MColumn * Values2.ToArray());
                            break;
                        case EFilterSign.空白:
                            where.And(MColumn == "" | MColumn == new Value(null) | MColumn == "0");
                            break;
                        case EFilterSign.非空:
                            where.And(MColumn != "" & MColumn != new Value(null) & MColumn != "0");
                            break;
                        case EFilterSign.等于:
                            // The values are serialized with MyJson, joined with commas and
                            // wrapped in commas. Values that serialize to 3 and 5 give ",3,5,",
                            // which is then compared by equality.
                            string strOR = string.Empty;
                            if (condition.Filter.ValueList.Count > 1)
                            {
                                foreach (var value in condition.Filter.ValueList)
                                {
                                    strOR += MyJson.SerializeObject(value) + ",";
                                }
                                strOR = strOR.Remove(strOR.Length - 1);
                            }
                            else
                            {
                                strOR = MyJson.SerializeObject(condition.Filter.ValueList[0]);
                            }
                            strOR = "," + strOR + ",";
                            where.And(MColumn == strOR);
                            break;
                        case EFilterSign.不等于:
                            // Same construction as the equal case, compared with != instead.
                            string strNOR = string.Empty;
                            if (condition.Filter.ValueList.Count > 1)
                            {
                                foreach (var value in condition.Filter.ValueList)
                                {
                                    strNOR += MyJson.SerializeObject(value) + ",";
                                }
                                strNOR = strNOR.Remove(strNOR.Length - 1);
                            }
                            else
                            {
                                strNOR = MyJson.SerializeObject(condition.Filter.ValueList[0]);
                            }
                            strNOR = "," + strNOR + ",";
                            where.And(MColumn != strNOR);
                            break;
                        default:
                            {
                                // Other signs fall back to the standard filter, and an empty
                                // result is skipped.
                                var wheretemp = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                                if (wheretemp.WhereCount > 0)
                                {
                                    where.And(wheretemp);
                                }
                                continue;
                            }
                    }
                }
                else
                {
                    //搜索是否为空的条件
                    if (condition.Column.Type == Prilarix.Data.V3.DataType.String)
                    {
                        // For string columns, blank and not-empty are rewritten in place as equal
                        // to "" and not equal to "" before the standard filter runs. This changes
                        // the template's own condition object.
                        if (condition.Filter.FilterSign == EFilterSign.空白 || condition.Filter.FilterSign == EFilterSign.非空)
                        {
                            if (condition.Filter.FilterSign == EFilterSign.空白)
                            {
                                condition.Filter.FilterSign = EFilterSign.等于;
                                condition.Filter.TextList = new List<string>() { "" };
                                condition.Filter.ValueList = new List<object>() { "" };
                            }
                            if (condition.Filter.FilterSign == EFilterSign.非空)
                            {
                                condition.Filter.FilterSign = EFilterSign.不等于;
                                condition.Filter.TextList = new List<string>() { "" };
                                condition.Filter.ValueList = new List<object>() { "" };
                            }
                        }
                    }
                    var wheretemp = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                    if (wheretemp.WhereCount > 0)
                    {
                        where.And(wheretemp);
                    }
                }
            }
            return where;
        }
        #endregion

        #region +void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown 使用高级搜索
        /// <summary>
        /// 使用高级搜索
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem Item = null;
            var Border = sender as Border;
            if (Border != null)
            {
                // The template item is carried in the clicked border's Tag. A condition that turns
                // out empty changes nothing.
                Item = Border.Tag as MAdvSearchTemplateItem;
            }
            if (Item == null) { return; }
            var Where = GetAdvSearchWhere(Item.Conditions);
            if (Where.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Group.SetFilterCustomWhere("AdvSearch", Item.TemplateName, Where);
            RefreshData();
        }
        #endregion
        #region +void JwComboBoxSearch_AdvSearch_ButtonEditClick 编辑高级搜索
        /// <summary>
        /// 编辑高级搜索
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem Item;
            try
            {
                var Button = sender as System.Windows.Controls.Button;
                if (Button != null)
                {
                    // The template to edit comes from the button's Tag. The dialog gets
                    // MSearchColumns, which is filled only once columns have been loaded.
                    Item = Button.Tag as MAdvSearchTemplateItem;
                    if (Item == null) { return; }
                }
                else { return; }
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(_SearchPageId,
                    MSearchColumns, AdvSearchStart_TemplateClick, Item);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}:{_SearchPageId}{ex}", ex);
            }
        }
        #endregion
        #region +void JwComboBoxSearch_AdvSearch_ButtonDeleteClick 删除高级搜索
        /// <summary>
        /// 删除高级搜索
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem Item;
            try
            {
                var Button = sender as System.Windows.Controls.Button;
                if (Button != null)
                {
                    Item = Button.Tag as MAdvSearchTemplateItem;
                    if (Item == null) { return; }
                }
                else
                {
                    return;
                }
                var result = JwMessageBox.Show("确认要删除高级搜索滤镜：" + Item.TemplateName + "吗？", "提示", JwMessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage, the one with the same UUID is removed,
                    // and the list is saved back and reloaded into the combo box. If no UUID
                    // matches, the list is saved unchanged.
                    var Templates = AdvSearchManager.GetSearchTemplates(_SearchPageId, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem ItemDelete = null;
                    foreach (var itemTemp in Templates)
                    {
                        if (Item.UUID == itemTemp.UUID)
                        {
                            ItemDelete = itemTemp;
                            break;
                        }
                    }
                    if (ItemDelete != null)
                    {
                        Templates.Remove(ItemDelete);
                    }
                    AdvSearchManager.SaveTemplates(_SearchPageId, User.UserId, Templates);
                    InitAdvSearchList();
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}:{_SearchPageId}{ex}", ex);
            }
        }
        #endregion
        #region +void JwComboBoxSearch_AdvSearch_ButtonAddClick 添加高级搜索
        /// <summary>
        /// 添加高级搜索
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // A new template is created by passing no item.
                moduleAdvSearch.IniAdvSearch(_SearchPageId,
                    MSearchColumns, AdvSearchStart_TemplateClick, null);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"{LogPrefixType}.{MethodInfo.GetCurrentMethod().Name}:{_SearchPageId}{ex}", ex);
            }
        }
        #endregion

        #endregion

        #region -int GetChildCount 获取组下的创意和关键词数量
        /// <summary>
        /// 获取组下的创意和关键词数量
        /// </summary>
        private int GetChildCount(long accountId, List<long> groupIds)
        {
            // Counts the ideas plus keywords that belong to the given groups in that account's
            // table index. BatchCopy_ClickSubmit adds this to the paste progress total.
            int totalCount = 0;
            Prilarix.Data.V3.Command cmd = Sem.IdeaList.SelectCount();
            cmd.WhereBuilder = (WhereBuilder)(Sem.IdeaList.GroupId == groupIds.ToArray());
            totalCount += cmd.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
            Prilarix.Data.V3.Command cmd1 = Sem.KeywordList.SelectCount();
            cmd1.WhereBuilder = (WhereBuilder)(Sem.KeywordList.GroupId == groupIds.ToArray());
            totalCount = totalCount + cmd1.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
            return totalCount;
        }
        #endregion
    }
}
