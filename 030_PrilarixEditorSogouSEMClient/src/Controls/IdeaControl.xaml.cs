/*
 * Hosts the editable grid of idea rows for the accounts chosen in the tree, and wires toolbar
 * buttons, context-menu items and configurable hotkeys to one shared set of handlers. The
 * constructor builds a SearchCache over a joined select command. The grid then asks LoadListData
 * and JwDataGrid_Idea_GetSearchIndex for per-account SearchIndex arrays built by GetSearchIndexs,
 * which also records the latest grid condition in mGridDataCondition. Batch actions receive
 * GetExSelectedModel and GetSelectedCount as delegates, so the selection is read when the action
 * runs. Export writes selected rows to CSV, and saved advanced-search templates become custom
 * where clauses applied to the grid.
 */
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.Add;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Client.Converter;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Export;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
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
using System.Windows.Threading;
using Window = System.Windows.Window;
// The client's advanced-search popup stands under the VelsalixSEM namespace.
using ModuleAdvSearch = Prilarix.Editor.VelsalixSEM.Client.Controls.ModuleAdvSearch;
using EIdeaStatus = Prilarix.Editor.SogouSEM.Common.EIdeaStatus;
using TrackingHandler = Prilarix.Control.TrackingHandler;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class IdeaControl : MainControlContent
    {
        /// <summary>
        /// Key under which advanced-search templates are loaded, saved and passed to
        /// ModuleAdvSearch; it also prefixes the background column-config job name and several log
        /// messages.
        /// </summary>
        private readonly string ControlID = "IdeaControl";
        #region Local
        /// <summary>
        /// Categories handed to ColumnConfigHelper.GetColumnConfig in InitDataGridColumn. The
        /// configs that come back decide which columns follow the two leading ones, with what
        /// width, and whether each counts as fixed.
        /// </summary>
        private static readonly List<ColumnConfigEnum> DataGridConfig = new List<ColumnConfigEnum>() { ColumnConfigEnum.customConverter, ColumnConfigEnum.customTemplates, ColumnConfigEnum.NormalCustomLocalColumn };
        /// <summary>
        /// Lower-cased names of the LocalStatus and Tag columns. InitDataGridColumn always inserts
        /// these two itself at the front, so its loop skips them in the user config to keep them
        /// from being added twice.
        /// </summary>
        private static List<string> ignoreColumnName = new List<string> { Sem.IdeaEditor.LocalStatus.Name.ToLower(), Sem.IdeaEditor.Tag.Name.ToLower() };
        /// <summary>
        /// Lower-cased statistic column names. In the default branch of GetExGridDataColumn a match
        /// passes the style string "Black" to the search entry. The comparison uses
        /// column.Name.ToLower(), so entries must stay lower case.
        /// </summary>
        private static List<string> ctrBold = new List<string> { Sem.IdeaReportConvertStatis.CTR.Name.ToLower(), Sem.IdeaReportConvertStatis.ITR.Name.ToLower(), Sem.IdeaReportConvertStatis.CAR.Name.ToLower(), Sem.IdeaReportConvertStatis.WSR.Name.ToLower() };
        /// <summary>
        /// Static and shared by all instances. Every column build, including Refresh, clears it
        /// and adds its filters again.
        /// </summary>
        private static List<MSearchColumnType> CurrentFilterItems = new List<MSearchColumnType>();

        /// <summary>
        /// Built once in the constructor. GetSearchIndexs overwrites its Sort on every query, and
        /// LoadListData asks it for the rows of each built index.
        /// </summary>
        private SearchCache _searchCache;
        /// <summary>
        /// Last condition the grid passed to GetSearchIndexs. GetExSelectedModel rebuilds the
        /// per-account indexes from it, so batch actions work on the same filter the grid last
        /// loaded with. It stays null until the first load.
        /// </summary>
        private ExGridDataCondition mGridDataCondition;
        /// <summary>
        /// Data last returned by the URL edit dialog. It is passed back into ModuleURLEdit on the
        /// next open and left unchanged when the dialog returns no data.
        /// </summary>
        private URLEditModel _urlEditModel;
        /// <summary>
        /// Same role as _urlEditModel, for the word edit dialog opened by Button_WordEdit_Click.
        /// </summary>
        private WordEditModel _wordEditModel;
        public Func<List<long>> GetSelectAccountID;

        /// <summary>
        /// One RoutedCommand per hotkey. InitEvent assigns each to its CommandBinding and
        /// KeyBinding only when HotkeyManager has a hotkey of that name.
        /// </summary>
        private RoutedCommand _createCommand = new RoutedCommand();
        private RoutedCommand _copyCommand = new RoutedCommand();
        private RoutedCommand _cutCommand = new RoutedCommand();
        private RoutedCommand _deleteCommand = new RoutedCommand();
        private RoutedCommand _pasteCommand = new RoutedCommand();
        private RoutedCommand _restoreCommand = new RoutedCommand();
        private RoutedCommand _selectAllCommand = new RoutedCommand();
        private RoutedCommand _batchAddCommand = new RoutedCommand();
        private RoutedCommand _deleReAddCommand = new RoutedCommand();
        #endregion

        public IdeaControl()
        {
            // Order matters. InitEvent registers the LoadData and GetSearchIndex callbacks before
            // InitDataGrid hands the cache to the grid, and the cache must exist before
            // InitDataGrid because InitDataGrid passes it in.
            InitializeComponent();
            InitEvent();
            // AccountId and IdeaId form each row key, in that order. ExSelectedKeyCast depends on
            // IdeaId being second. GetSelectCommand is evaluated only here, so the joined select
            // is fixed for the control's lifetime.
            _searchCache = new SearchCache(GetSelectCommand(), new Column[] { Sem.Account.AccountId, Sem.IdeaList.IdeaId });
            _searchCache.IsOpenNewConnGetCount = true;
            InitDataGrid();
        }

        private void InitEvent()
        {
            // Buttons, their drop-down items and their context-menu twins are routed to the same
            // handlers, so each action behaves the same from every entry point.
            JwButtonBoxItem_Upload.Click += new RoutedEventHandler(ComboBoxItem_Upload_Click);
            Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
            Button_Export.Click += new RoutedEventHandler(Button_Export_Click);
            ComboBoxItem_Delete.Click += new RoutedEventHandler(Button_Delete_Click);
            ComboBoxItem_DeleReAdd.Click += new RoutedEventHandler(Button_DeleReAdd_Click);
            Button_Restore.Click += new RoutedEventHandler(Button_Restore_Click);
            Button_Copy.Click += new RoutedEventHandler(Button_Copy_Click);
            Button_Paste.Click += new RoutedEventHandler(Button_Paste_Click);
            Button_Cut.Click += new RoutedEventHandler(Button_Cut_Click);
            ComboBoxItem_WordEdit.Click += new RoutedEventHandler(Button_WordEdit_Click);
            ComboBoxItem_UrlEdit.Click += new RoutedEventHandler(Button_UrlEdit_Click);
            Button_AddBatch.Click += new RoutedEventHandler(Button_SetKeyWords_Click);
            Button_SetTrackUrl.Click += new RoutedEventHandler(Button_SetTrackUrl_Click);
            ComboBoxItem_AddParameter.Click += new RoutedEventHandler(Button_AddParameter_Click);
            ComboBoxItem_ClearParameter.Click += new RoutedEventHandler(Button_ClearParameter_Click);
            JwDataGrid_Idea.SelectedKeysChanged += new Action<List<string>>(JwDataGrid_Idea_SelectedKeysChanged);
            JwDataGrid_Idea.SelectedCountChanged += new Action<int, int>(JwDataGrid_Idea_SelectedCountChanged);
            JwDataGrid_Idea.LoadData += new ExGridData.LoadDataDelegate(LoadListData);
            JwDataGrid_Idea.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(JwDataGrid_Idea_GetSearchIndex);
            JwDataGrid_Idea.SearchWatermark = "搜索创意";
            JwDataGrid_Idea.SearchUnique = "IdeaControl" + 156.ToString();
            JwDataGrid_Idea.TrackingFilterEvent += new TrackingHandler(JwDataGrid_Idea_TrackingFilterEvent);
            JwDataGrid_Idea.TrackingSortChangedEvent += new TrackingHandler(JwDataGrid_Idea_TrackingSortChangedEvent);
            JwDataGrid_Idea.TrackingTextSearchEvent += new TrackingHandler(JwDataGrid_Idea_TrackingTextSearchEvent);
            // IdeaEdit pulls the selection model and count through these delegates and calls
            // LoadOrRefresh through RefreshGrid.
            IdeaEdit.GetExSelectedKey += new Func<GetExSelectedModel>(GetExSelectedModel);
            IdeaEdit.GetSelectedCount += new Func<int>(GetSelectedCount);
            IdeaEdit.RefreshGrid += new Action(LoadOrRefresh);
            // The advanced-search combo identifies templates by UUID and shows TemplateName.
            // InitAdvSearch then fills it in the background.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(ComboBox_AdvSearch_Selected);
            JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(ComboBox_AdvSearch_ButtonAddClick);
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(ComboBox_AdvSearch_ButtonDeleteClick);
            JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(ComboBox_AdvSearch_ButtonEditClick);
            InitAdvSearch();
            Menu_Copy.Click += new RoutedEventHandler(Button_Copy_Click);
            Menu_Cut.Click += new RoutedEventHandler(Button_Cut_Click);
            Menu_Paste.Click += new RoutedEventHandler(Button_Paste_Click);
            Menu_Delete.Click += new RoutedEventHandler(Button_Delete_Click);
            Menu_DeleteReAdd.Click += new RoutedEventHandler(Button_DeleReAdd_Click);
            Menu_Restore.Click += new RoutedEventHandler(Button_Restore_Click);
            Menu_Upload.Click += new RoutedEventHandler(ComboBoxItem_Upload_Click);
            Menu_Export.Click += new RoutedEventHandler(Button_Export_Click);
            Menu_SelectAll.Click += new RoutedEventHandler(Menu_SelectAll_Click);
            Menu_CopyName.Click += new RoutedEventHandler(Menu_CopyName_Click);

            // Each block below binds one hotkey name. When GetHotkey returns null, the
            // CommandBinding and KeyBinding keep their existing settings and no Executed handler
            // is attached, so that action gets no hotkey from this code. Otherwise the key and
            // modifier come from the hotkey settings and the binding fires the matching *_Executed
            // handler.
            HotkeyModel hotkey = null;
            hotkey = HotkeyManager.GetHotkey("SelectAll");
            if (hotkey != null)
            {
                CommandBinding_SelectAll.Command = _selectAllCommand;
                CommandBinding_SelectAll.Executed += new ExecutedRoutedEventHandler(SelectAllCommand_Executed);
                KeyBinding_SelectAll.Key = hotkey.Key;
                KeyBinding_SelectAll.Modifiers = hotkey.Modifier;
                KeyBinding_SelectAll.Command = CommandBinding_SelectAll.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Create");
            if (hotkey != null)
            {
                CommandBinding_Create.Command = _createCommand;
                CommandBinding_Create.Executed += new ExecutedRoutedEventHandler(CreateCommand_Executed);
                KeyBinding_Create.Key = hotkey.Key;
                KeyBinding_Create.Modifiers = hotkey.Modifier;
                KeyBinding_Create.Command = CommandBinding_Create.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Delete");
            if (hotkey != null)
            {
                CommandBinding_Delete.Command = _deleteCommand;
                CommandBinding_Delete.Executed += new ExecutedRoutedEventHandler(DeleteCommand_Executed);
                KeyBinding_Delete.Key = hotkey.Key;
                KeyBinding_Delete.Modifiers = hotkey.Modifier;
                KeyBinding_Delete.Command = CommandBinding_Delete.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Restore");
            if (hotkey != null)
            {
                CommandBinding_Restore.Command = _restoreCommand;
                CommandBinding_Restore.Executed += new ExecutedRoutedEventHandler(RestoreCommand_Executed);
                KeyBinding_Restore.Key = hotkey.Key;
                KeyBinding_Restore.Modifiers = hotkey.Modifier;
                KeyBinding_Restore.Command = CommandBinding_Restore.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Copy");
            if (hotkey != null)
            {
                CommandBinding_Copy.Command = _copyCommand;
                CommandBinding_Copy.Executed += new ExecutedRoutedEventHandler(CopyCommand_Executed);
                KeyBinding_Copy.Key = hotkey.Key;
                KeyBinding_Copy.Modifiers = hotkey.Modifier;
                KeyBinding_Copy.Command = CommandBinding_Copy.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Paste");
            if (hotkey != null)
            {
                CommandBinding_Paste.Command = _pasteCommand;
                CommandBinding_Paste.Executed += new ExecutedRoutedEventHandler(PasteCommand_Executed);
                KeyBinding_Paste.Key = hotkey.Key;
                KeyBinding_Paste.Modifiers = hotkey.Modifier;
                KeyBinding_Paste.Command = CommandBinding_Paste.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Cut");
            if (hotkey != null)
            {
                CommandBinding_Cut.Command = _cutCommand;
                CommandBinding_Cut.Executed += new ExecutedRoutedEventHandler(CutCommand_Executed);
                KeyBinding_Cut.Key = hotkey.Key;
                KeyBinding_Cut.Modifiers = hotkey.Modifier;
                KeyBinding_Cut.Command = CommandBinding_Cut.Command;
            }
            hotkey = HotkeyManager.GetHotkey("BatchAdd");
            if (hotkey != null)
            {
                CommandBinding_BatchAdd.Command = _batchAddCommand;
                CommandBinding_BatchAdd.Executed += new ExecutedRoutedEventHandler(BatchAddCommand_Executed);
                KeyBinding_BatchAdd.Key = hotkey.Key;
                KeyBinding_BatchAdd.Modifiers = hotkey.Modifier;
                KeyBinding_BatchAdd.Command = CommandBinding_BatchAdd.Command;
            }
            hotkey = HotkeyManager.GetHotkey("DeleReAdd");
            if (hotkey != null)
            {
                CommandBinding_DeleReAdd.Command = _deleReAddCommand;
                CommandBinding_DeleReAdd.Executed += new ExecutedRoutedEventHandler(DeleReAddCommand_Executed);
                KeyBinding_DeleReAdd.Key = hotkey.Key;
                KeyBinding_DeleReAdd.Modifiers = hotkey.Modifier;
                KeyBinding_DeleReAdd.Command = CommandBinding_DeleReAdd.Command;
            }
        }

        #region Hotkey
        private void CreateCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The hotkey handlers call the click handlers with a null sender and null args. Any
            // branch that tests the sender type therefore takes its else path; for example, Copy
            // and Cut then pass 0 instead of 100. Exceptions are logged instead of escaping the
            // command routing.
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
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
                Log.Error(ex);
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
                Log.Error(ex);
            }
        }

        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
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
                Log.Error(ex);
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
                Log.Error(ex);
            }
        }

        private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Selects every row directly on the grid, the same as Menu_SelectAll_Click, with
                // no count limit.
                JwDataGrid_Idea.SetSelectedAll();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void BatchAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_SetKeyWords_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void DeleReAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        #endregion

        #region Model
        #region DataGrid
        private void InitDataGrid()
        {
            try
            {
                // Builds the columns first, then gives the grid the cache, the columns, a default
                // sort by IdeaId descending and the fixed-column count. A failure anywhere here is
                // only logged.
                int count;
                var exGridDataColumns = InitDataGridColumn(out count);
                var sort = new ExGridDataSort(Sem.IdeaList.IdeaId, ListSortDirection.Descending);
                JwDataGrid_Idea.InitDataGrid(_searchCache, exGridDataColumns, sort, count, 120, 50, 2000);
                ThreadPoolHelper.Work(new Action(InitColumnConfig), ControlID + "ColumnConfig");
            }
            catch (Exception ex)
            {
                Log.Error("初始化列控件显示错误", ex);
            }
        }

        private void InitColumnConfig()
        {
        }

        /// <summary>
        /// 属性
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> InitDataGridColumn(out int FixedCount)
        {
            // Returned only when column building throws: an empty list, with FixedCount still at
            // 0.
            List<ExGridDataColumn> exGridDataColumns = new List<ExGridDataColumn>();
            FixedCount = 0;
            try
            {
                // 加载自定义样式
                int fixedColumn;
                var columnConfigs = Common.ColumnConfigHelper.GetColumnConfig(DataGridConfig, out fixedColumn);
                // Cleared on every build, so the advanced-search column list holds only the
                // filters of the columns built this time.
                CurrentFilterItems.Clear();
                // 全局初始化必要字段
                var defaultList = new List<ExGridDataColumn>();
                ExGridDataColumn tmpcol;
                MSearchColumnType tmpfilter;
                // LocalStatus and Tag are always placed first, at positions 0 and 1, ahead of the
                // user's columns. Neither branch yields a search filter, so they never reach
                // CurrentFilterItems.
                GetExGridDataColumn(Sem.IdeaEditor.LocalStatus, out tmpcol, out tmpfilter);
                if (tmpcol != null)
                {
                    defaultList.Insert(0, tmpcol);
                }
                GetExGridDataColumn(Sem.IdeaEditor.Tag, out tmpcol, out tmpfilter);
                if (tmpcol != null)
                {
                    defaultList.Insert(1, tmpcol);
                }
                int fixedCount = 3;

                // 初始化用户配置字段
                foreach (var item in columnConfigs)
                {
                    // Config rows for the two leading columns are skipped so they are not added a
                    // second time.
                    if (ignoreColumnName.Contains(item.ColumnName.ToLower()))
                    {
                        continue;
                    }

                    SqlColumn cache;
                    // Config names are matched case-insensitively against BIdea.DisplayColumn. A
                    // name with no entry there is dropped, so a saved column the select command
                    // does not load never reaches the grid.
                    if (!BIdea.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out cache))
                    {
                        continue;
                    }
                    ExGridDataColumn column;
                    MSearchColumnType filter;
                    GetExGridDataColumn(cache.Column, out column, out filter);
                    // The filter is collected even when no grid column comes back for it. Each
                    // column takes the width saved in the user's config.
                    if (filter != null)
                    {
                        CurrentFilterItems.Add(filter);
                    }
                    if (column != null)
                    {
                        column.Width = item.Width;
                        defaultList.Add(column);
                    }
                    // IsFixed is counted for every config entry that got this far, whether or not
                    // a column was produced for it. Example: the starting value of 3 plus two
                    // fixed entries gives FixedCount 5.
                    if (item.IsFixed)
                    {
                        fixedCount++;
                    }
                }
                FixedCount = fixedCount;
                return defaultList;
            }
            catch (Exception ex)
            {
                Log.Error("初始化DataGrid列配置错误", ex);
                return exGridDataColumns;
            }
        }

        private void GetExGridDataColumn(Column column, out ExGridDataColumn reult, out MSearchColumnType filterColumn)
        {
            // Both outputs start null. They stay null for any name whose branch returns early or
            // throws, so callers null-check each one.
            reult = null;
            filterColumn = null;
            try
            {
                string columnName = column.Name;
                // The switch is on the exact, case-sensitive column name. Branches that need a
                // cell template read it from this control's Resources through InvokeHelper.Invoke,
                // so the lookup runs through the dispatcher.
                switch (columnName)
                {
                    case "LocalStatus":
                        {
                            DataTemplate _template = null;
                            // The template is copied out of a DataGridTemplateColumn resource. The
                            // lambda assigns it and the code uses it right after the call, which
                            // relies on Invoke having run the delegate by then.
                            InvokeHelper.Invoke(new Action(() =>
                            {
                                var obj = this.Resources["_TemplateIdeaStatus"];
                                _template = (obj as DataGridTemplateColumn).CellTemplate;
                            }), null, true, DispatcherPriority.Normal);

                            // A no-window filter over the shared error filter items. When values
                            // are selected, ErrorFilterEvent builds the where clause instead of a
                            // plain value match.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.NoWindow, Common.CommonFilterHelper.ErrorFilter
                                , new ExGridDataFilterCustomDelegate(ErrorFilterEvent));
                            reult = new ExGridDataColumn((SqlColumn)column, _template, false, true, filter, null, 30);
                        }
                        break;
                    case "Tag":
                        {
                            DataTemplate _template = null;
                            InvokeHelper.Invoke(new Action(() =>
                            {
                                var obj = this.Resources["_TemplateTag"];
                                _template = (obj as DataGridTemplateColumn).CellTemplate;
                            }), null, true, DispatcherPriority.Normal);

                            // Tag gets a no-window filter over CommonFilterHelper.TagFilter, with
                            // no custom delegate and no advanced-search entry.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.NoWindow, Common.CommonFilterHelper.TagFilter, null);
                            reult = new ExGridDataColumn((SqlColumn)column, _template, false, true, filter, null, 30);
                        }
                        break;
                    case "PlatformCode"://平台
                        {
                            // Platform codes are shown through PlatformConverter. This column has
                            // neither a grid filter nor a search entry.
                            reult = new ExGridDataColumn(
                                (SqlColumn)column,
                                false, true, null, new PlatformConverter());
                        }
                        break;
                    case "DeletionStatus":
                        {
                            // DeletionStatus and the pause, history and maturity group get a
                            // normal grid filter and a Normal search entry. They differ from
                            // ValideIgnoreStatus only in the last MSearchColumnType flag, false
                            // here and true there.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Normal, null, null);
                            reult = new ExGridDataColumn((SqlColumn)column, false, true, filter);
                            filterColumn = new MSearchColumnType(column, FilterEnum.Normal, null, "", "", false);
                        }
                        break;
                    case "PauseStatus":
                    case "HistoryStatus":
                    case "MaturityStatus":
                        {
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Normal, null, null);

                            reult = new ExGridDataColumn((SqlColumn)column, false, true, filter);
                            filterColumn = new MSearchColumnType(column, FilterEnum.Normal, null, "", "", false);
                        }
                        break;
                    case "ValideIgnoreStatus":
                        {
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Normal, null, null);
                            reult = new ExGridDataColumn((SqlColumn)column, false, true, filter);
                            filterColumn = new MSearchColumnType(column, FilterEnum.Normal, null, "", "", true);
                        }
                        break;
                    case "LocalValideIgnoreStatus":
                        {
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Normal, null, null);
                            // Same as ValideIgnoreStatus except that the second ExGridDataColumn
                            // argument is true.
                            reult = new ExGridDataColumn((SqlColumn)column, true, true, filter);
                            filterColumn = new MSearchColumnType(column, FilterEnum.Normal, null, "", "", true);
                        }
                        break;
                    case "LocalOrderBy":
                        {
                            // Two fixed choices, with values 0 and 1, serve both the grid's
                            // no-window filter and an Include search entry, so both filter paths
                            // offer the same list.
                            List<MEnumFilterItem> showTypelist = new List<MEnumFilterItem>();
                            showTypelist.Add(new MEnumFilterItem() { Text = "否", Value = 0L });
                            showTypelist.Add(new MEnumFilterItem() { Text = "是", Value = 1L });
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.NoWindow, showTypelist, null);
                            reult = new ExGridDataColumn((SqlColumn)column, false, true, filter);
                            filterColumn = new MSearchColumnType(column, FilterEnum.Include, showTypelist, "", "", true);
                        }
                        break;
                    case "Status":
                        {
                            // Status choices come from CommonFilterHelper for the Idea type. When
                            // that returns null, the method logs and returns with both outputs
                            // null, which leaves Status out of the grid and out of advanced
                            // search. Otherwise StatusFilterCustom turns the chosen entries into
                            // status codes.
                            List<MEnumFilterItem> showTypelist = Common.CommonFilterHelper.GetFilter(QuaveNor.EMaterialType.Idea);
                            if (showTypelist == null)
                            {
                                Log.Error("不更新创意状态");
                                return;
                            }
                            DataTemplate _template = null;
                            InvokeHelper.Invoke(new Action(() =>
                            {
                                var obj = this.Resources["_TemplateAdvIdeaStatus"];
                                _template = (obj as DataGridTemplateColumn).CellTemplate;
                            }), null, true, DispatcherPriority.Normal);
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.NoWindow, showTypelist, StatusFilterCustom);
                            reult = new ExGridDataColumn((SqlColumn)column, _template, false, true, filter);

                            filterColumn = new MSearchColumnType(column, FilterEnum.Include, showTypelist, "", "", true);
                        }

                        break;
                    default:
                        {
                            // Every other column gets a text filter and a Text search entry. A
                            // name ending in ExceptMobile, Xiaoerding or MobileAdd gets a title
                            // suffix; the checks run in that order and the first match wins. The
                            // suffixed title is used for both the column and the search entry.
                            string title = column.Title;
                            if (column.Name.EndsWith("ExceptMobile"))
                            {
                                title += "(非移动)";
                            }
                            else if (column.Name.EndsWith("Xiaoerding"))
                            {
                                title += "(小额顶)";
                            }
                            else if (column.Name.EndsWith("MobileAdd"))
                            {
                                title += "(移动加价)";
                            }
                            string str = "";
                            if (ctrBold.Contains(column.Name.ToLower()))
                            {
                                str = "Black";
                            }
                            reult = new ExGridDataColumn((SqlColumn)column, title, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.Text, null, null));
                            filterColumn = new MSearchColumnType(column, FilterEnum.Text, null, title, str, true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error("初始化DataGrid列配置错误", ex);
            }
        }

        /// <summary>
        /// 也过滤一部分创意未创建，杀毒拒绝不显示创意
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder ErrorFilterEvent(SqlColumn column, MSearchFilter filter)
        {
            // Custom where builder for the LocalStatus filter. An empty or missing value list
            // counts as 0, as does a first value that does not convert to an int.
            WhereBuilder where = new WhereBuilder();
            try
            {
                var columnInfo = column.Column;
                var filterItem = filter.FilterItem;
                // Exactly two values means both choices are selected, and null is returned instead
                // of a builder.
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    return null;
                }
                int value = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count > 0)
                {
                    value = MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                // Value 0 keeps rows whose LocalStatus is set to something other than empty or
                // "0", or whose RepeatTag is non-zero. Any other value keeps rows where both are
                // unset. By De Morgan the second clause is the negation of the first, provided Or
                // and And combine with the whole builder so far. Example: value 1 with LocalStatus
                // null and RepeatTag 0 matches the second clause.
                if (value == 0)//等于0，无异常时显示
                {
                    where = ((Sem.IdeaEditor.LocalStatus != "") & (Sem.IdeaEditor.LocalStatus != "0") & (Sem.IdeaEditor.LocalStatus != new Value(null)));
                    where.Or((Sem.IdeaEditor.RepeatTag != 0) & (Sem.IdeaEditor.RepeatTag != new Value(null)));
                }
                else//等于非0
                {
                    where = ((Sem.IdeaEditor.LocalStatus == "") | (Sem.IdeaEditor.LocalStatus == "0") | (Sem.IdeaEditor.LocalStatus == new Value(null)));
                    where.And((Sem.IdeaEditor.RepeatTag == 0) | (Sem.IdeaEditor.RepeatTag == new Value(null)));
                }
                return where;
            }
            catch (Exception ex)
            {
                Log.Error("MainControl", ex);
                // If building throws, the builder returned is whatever was assigned before the
                // exception, at worst the empty one from the start.
                return where;
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder StatusFilterCustom(SqlColumn column, MSearchFilter filter)
        {
            WhereBuilder where = new WhereBuilder();
            try
            {
                var columnInfo = column.Column;
                // TextList is indexed in step with ValueList, so it must have at least as many
                // entries as ValueList.
                var filterItem = filter.FilterItem;

                bool isInclude = (filterItem.FilterSign == EFilterSign.Include || filterItem.FilterSign == EFilterSign.NotInclude);
                List<long> values = new List<long>();
                for (int i = 0; i < filterItem.ValueList.Count; i++)
                {
                    // Each choice's text is first looked up with GetCode, which can expand one
                    // displayed choice into several codes. Only when that returns null is the
                    // choice's own value converted to an int, with 0 on failure. Example: texts A
                    // and B with values 1 and 2, where A maps to [3, 4] and B has no mapping, give
                    // codes [3, 4, 2].
                    string text = filterItem.TextList[i];
                    var list = CommonFilterHelper.GetCode(EMaterialType.Idea, text);
                    if (list != null)
                    {
                        values.AddRange(list);
                    }
                    else
                    {
                        values.Add(MyConvert.ToInt(filterItem.ValueList[i], 0));
                    }
                }
                // An empty code list is replaced by one fixed code, so the clause always has a
                // value to compare against.
                if (values.Count <= 0)
                {
                    values = new List<long> { 999999 };
                }
                // Equal, Include and IsNoNull all become column == codes. NotEqual, NotInclude and
                // IsNull become column != codes. Any other sign returns the empty builder and adds
                // no condition.
                switch (filterItem.FilterSign)
                {
                    case EFilterSign.Equal://等于
                    case EFilterSign.Include://属于
                    case EFilterSign.IsNoNull:
                        {
                            List<Value> col = new List<Value>();
                            foreach (var item in values)
                            {
                                col.Add(new Value(item));
                            }
                            where.And(columnInfo == col.ToArray());
                        }
                        break;
                    case EFilterSign.NotEqual://不等于
                    case EFilterSign.NotInclude://不属于
                    case EFilterSign.IsNull:
                        {
                            List<Value> col = new List<Value>();
                            foreach (var item in values)
                            {
                                col.Add(new Value(item));
                            }
                            where.And(columnInfo != col.ToArray());
                        }
                        break;
                    default:
                        return where;
                }
                return where;
            }
            catch (Exception ex)
            {
                Log.Error("MainControl", ex);
                return where;
            }
        }
        /// <summary>
        /// 查询创意
        /// </summary>
        /// <param name="ideaInfo">查询条件</param>
        /// <returns></returns>
        private IdeaItem[] LoadListData(ExGridDataCondition ideaInfo)
        {
            // The grid's LoadData callback. It builds the per-account indexes for the condition
            // and lets the cache fetch the matching rows as IdeaItem objects.
            IdeaItem[] indexs = _searchCache.GetIndexs<IdeaItem>(GetSearchIndexs(ideaInfo));
            return indexs;
        }

        private SearchIndex[] JwDataGrid_Idea_GetSearchIndex(ExGridDataCondition info)
        {
            // Gives the grid the same per-account indexes that LoadListData uses, so searches and
            // loads see identical conditions. It also updates mGridDataCondition as a side effect.
            return GetSearchIndexs(info);
        }

        public override void RefreshData()
        {
            // Asks the grid to reload; the rows come back through LoadListData.
            JwDataGrid_Idea.ToRefreshData();
        }

        #endregion


        /// <summary>
        /// 查询条件
        /// </summary>
        /// <returns></returns>
        private Command GetSelectCommand()
        {
            // Selects every BIdea.DisplayColumn column from the idea list, joined up through group
            // and plan to account. The inner joins drop any idea that lacks its editor row, group,
            // group editor, plan, plan editor or account. The statistics table is left-joined, so
            // ideas with no statistics still appear, with empty values in those columns.
            Command command = Sem.IdeaList.Select(BIdea.DisplayColumn.Values.ToArray());

            command.InnerJoin(Sem.IdeaList, Sem.IdeaEditor, new ColumnPair(Sem.IdeaList.IdeaId, Sem.IdeaEditor.IdeaId));
            command.InnerJoin(Sem.IdeaList, Sem.GroupList, new ColumnPair(Sem.IdeaList.GroupId, Sem.GroupList.GroupId));
            command.InnerJoin(Sem.GroupList, Sem.PlanList, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId));
            command.InnerJoin(Sem.GroupList, Sem.GroupEditor, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            command.InnerJoin(Sem.PlanList, Sem.PlanEditor, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
            command.InnerJoin(Sem.PlanList, Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            //加载统计
            command.LeftJoin(Sem.IdeaList,
                Sem.IdeaReportConvertStatis,
                new ColumnPair(Sem.IdeaList.IdeaId, Sem.IdeaReportConvertStatis.IdeaId));
            return command;
        }


        /// <summary>
        /// 拼接各账户的查询条件
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition info)
        {
            // Builds one SearchIndex per selected tree item. Each gets its account's database
            // index, a copy of the grid's where clause so per-account additions never alter the
            // shared condition, and a clause limiting rows to the item's groups, its plans, or
            // either when both are set. Example: groups [7] and plans [2, 3] give GroupId in (7)
            // OR PlanId in (2, 3), then ANDed with the grid's where. Any exception is logged and
            // null is returned to the caller.
            try
            {
                // Stored before the loop so that GetExSelectedModel can later rebuild the same
                // indexes for batch actions.
                mGridDataCondition = info;
                List<SearchIndex> result = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetTableIndex(item.accId);//拿到数据库分库ID。
                    if (mGridDataCondition != null && mGridDataCondition.Where != null)
                    {
                        index.Where = mGridDataCondition.Where.Copy();
                    }
                    WhereBuilder wherein = null;
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        wherein = Sem.IdeaList.GroupId == item.Ids.ToArray();
                    }

                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (wherein == null)
                        {
                            wherein = Sem.IdeaList.PlanId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            wherein.Or(Sem.IdeaList.PlanId == item.FirstLevelIds.ToArray());
                        }
                    }

                    if (index.Where == null)
                    {
                        index.Where = wherein;
                    }
                    else
                    {
                        index.Where.And(wherein);
                    }

                    result.Add(index);
                    DBKeyHelper.ReportStatis(Sem.IdeaReportConvertStatis, index.Index);
                }

                // The cache's sort is replaced by the condition's sort on every call, before the
                // indexes are returned.
                _searchCache.Sort = info.Sort;
                return result.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("创意条件拼接", ex);
                return null;
            }
        }
        #endregion

        #region Edit
        /// <summary>
        /// 刷新列表并重新加载批量修改栏
        /// </summary>
        private void LoadOrRefresh()
        {
            // FreshChontrol only queues the grid refresh, so the reload below runs before it. With
            // exactly one row selected, the edit panel reloads that row as a single-row edit; with
            // zero or several rows it is left as it is.
            FreshChontrol();
            if (GetSelectedCount() == 1)
            {
                IdeaEdit.LoadData(JwDataGrid_Idea.GetSelectedKeysList(), false);
            }
        }
        #endregion

        #region JwDataGrid_Idea
        private void JwDataGrid_Idea_SelectedKeysChanged(List<string> list)
        {
            try
            {
                // isMulRow is null when nothing is selected, false for one row (whose keys are
                // passed) and true for several (an empty key list is passed). The edit panel is
                // enabled whenever something is selected.
                bool? isMulRow = null;

                var selectedkeys = new List<string>();
                if (JwDataGrid_Idea.HasSelected)
                {
                    if (JwDataGrid_Idea.SelectedOne)
                    {
                        isMulRow = false;
                        selectedkeys = JwDataGrid_Idea.GetSelectedKeysList();
                    }
                    else
                    {
                        isMulRow = true;
                    }

                    if (!IdeaEdit.IsEnabled)
                    {
                        IdeaEdit.IsEnabled = true;
                    }
                }

                IdeaEdit.LoadData(selectedkeys, isMulRow);

            }
            catch (Exception ex)
            {
                Log.Error("编辑创意DataGrid选择状态", ex);
            }
        }

        private void JwDataGrid_Idea_SelectedCountChanged(int selectCount, int stataCount)
        {
            // A count of zero disables the edit panel and clears it with an empty list and a null
            // mode. Any positive count only enables it and leaves the loading to
            // SelectedKeysChanged.
            if (selectCount <= 0)
            {
                IdeaEdit.IsEnabled = false;
                IdeaEdit.LoadData(new List<string>(), null);
            }
            else
            {
                IdeaEdit.IsEnabled = true;
            }
        }

        private int GetSelectedCount()
        {
            return JwDataGrid_Idea.SelectedCount;
        }

        private bool HasSelected()
        {
            return JwDataGrid_Idea.HasSelected;
        }

        private void JwDataGrid_Idea_MouseDown(object sender, MouseButtonEventArgs e)
        {
            JwDataGrid_Idea.Focus();
        }
        #endregion

        #region 导出
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export covers only the selected rows. With none selected, a toast is shown and
                // no file is written.
                var _Keys = this.JwDataGrid_Idea.GetSelectedKeys();
                if (_Keys == null || _Keys.Count == 0)
                {
                    MToast.Show("0条被选中", "删除提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Product, 1012000, "导出按钮", AppConfig.Method.GetUserIDEvent());
                // The dialog starts in the last export directory and suggests a name built by
                // FileHelper.FileAttachNum_FileName from the base name and .csv. The chosen file's
                // directory is saved back for the next export.
                var path = AppConfig.Method.GetExportPathEvent();
                var _FileName = string.Empty;
                var sfd = new Microsoft.Win32.SaveFileDialog();
                sfd.InitialDirectory = path;
                sfd.FileName = FileHelper.FileAttachNum_FileName(path, "创意导出", ".csv");
                sfd.DefaultExt = ".csv";
                sfd.Filter = "csv文件(*.csv)|*.csv";
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() == false)
                    return;

                System.IO.FileInfo fi = new System.IO.FileInfo(sfd.FileName);
                AppConfig.Method.SetExportPathEvent(fi.DirectoryName);
                _FileName = sfd.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                var _cc = this.JwDataGrid_Idea.GetJwColumns();
                if (_cc == null && _cc.Count <= 0)
                {
                    return;
                }
                // Only visible grid columns are exported, in grid order, and Tag and LocalStatus
                // are always left out.
                foreach (var item in _cc)
                {
                    if (item.Visibility == Visibility.Visible && !item.Column.Name.ToLower().Equals(Sem.IdeaEditor.Tag.Name.ToLower()) && !item.Column.Name.ToLower().Equals(Sem.IdeaEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(item);
                    }
                }
                var _title = "创意导出";
                // The file is written inside CustomProgress.ShowWindow's callback, which reports
                // progress after each row.
                Controls.Progress.CustomProgress.ShowWindow(_title, "状态", (progress) =>
                {
                    int total = _Keys.Count;
                    int error = 0;
                    progress.ReportProgress(0, total);
                    int _num = 0;
                    using (FileStream fscsv = new FileStream(_FileName, FileMode.Create))
                    {
                        using (StreamWriter sw = new StreamWriter(fscsv, Encoding.Default))
                        {
                            // The invariant culture keeps CsvHelper's own formatting independent
                            // of the user's locale. Most cells are already strings by the time
                            // they reach the writer.
                            using (CsvHelper.CsvWriter csv = new CsvHelper.CsvWriter(sw, new CsvConfiguration(CultureInfo.InvariantCulture)))
                            {
                                //获取表头
                                if (_ColumnsList == null || _ColumnsList.Count == 0)
                                {
                                    return;
                                }
                                foreach (var item in _ColumnsList)
                                {
                                    // A header comes from ExportHelper.GetTitle when the column's
                                    // table maps to a material type, so exported headers can
                                    // differ from the grid titles. Otherwise the grid title is
                                    // used.
                                    string title = item.ColumnTitle;
                                    Prilarix.Editor.SogouSEM.Model.ELocalMateriayType eLocalMateriayType;
                                    if (ExportHelper.TableNameTypes.TryGetValue(item.Column.Column.Table.GetTableName(), out eLocalMateriayType))
                                    {
                                        title = ExportHelper.GetTitle(eLocalMateriayType, item.Column);
                                    }
                                    csv.WriteField(title);
                                }
                                csv.NextRecord();
                                // Rows come from the grid for the selected keys. A null cell is
                                // written as an empty field directly; every other value goes
                                // through GetDataGridValue.
                                foreach (var item in JwDataGrid_Idea.GetDataRow(_Keys.ToArray()))
                                {
                                    _num++;
                                    error++;

                                    foreach (ExGridDataColumn column in _ColumnsList)
                                    {
                                        var value = item[column.Column];
                                        if (value == null)
                                        {
                                            csv.WriteField(string.Empty);
                                            continue;
                                        }
                                        var toExcel = GetDataGridValue(column.Column.Column, value);
                                        csv.WriteField(toExcel);
                                    }
                                    progress.ReportProgress(_num, total, error);
                                    csv.NextRecord();
                                }
                            }
                        }
                    }
                    progress.ShowResult(error, total - error, _FileName, _title, "状态");
                    TrackingManager.ClickAsync(ETrackCode.Product, 1012001, "导出执行", AppConfig.Method.GetUserIDEvent());

                }, null);
            }
            catch (Exception ex)
            {
                Log.Error("导出精简版", ex);
            }
        }

        /// <summary>
        /// Turns a raw cell into export text based on the lower-cased column name: lookup tables
        /// for platform and status, a pause description for LocalOrderBy, and number formatting in
        /// which zero becomes the blank marker. Columns that match no case and are not Double come
        /// back unchanged, and so does the raw value when formatting throws.
        /// </summary>
        private object GetDataGridValue(Column column, object value)
        {
            try
            {
                if (value == null)
                {
                    return "[空白]";
                }
                string columnName = column.Name.ToLower();
                switch (columnName)
                {
                    // An unknown platform code exports as the blank marker, the same as a null
                    // value.
                    case "platformcode"://平台
                        {
                            int code = MyConvert.ToInt(value, 0);
                            string name;
                            if (EnumFilterManager.PlatformName.TryGetValue(code, out name))
                            {
                                return name;
                            }

                            return "[空白]";
                        }
                    case "status":
                        {
                            return Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData((EIdeaStatus)MyConvert.ToInt(value, 0));
                        }
                    case "localorderby":
                        {
                            return QuaveNor.CommonTypeManager.GetPauseDesc(value);
                        }
                    case "title":
                    case "localvalideignorestatus":
                        {
                            // A value that starts with '=' followed by one or more characters
                            // outside 0x00–0xFF gets a leading tab, so the cell no longer starts
                            // with '='. Example: '=' followed by Chinese text becomes tab, '=',
                            // text, while '=abc' is unchanged because a, b and c are in range.
                            Regex r = new Regex("^[=][^\x00-\xff]+");
                            if (r.IsMatch(value.ToString()))
                            {
                                return "\t" + value.ToString();
                            }
                            return value.ToString();
                        }
                    case "deletionstatus":
                    case "planrules":
                    case "pausestatus":
                    case "historystatus":
                    case "maturitystatus":
                        {
                            // For these status-like columns, a numeric 0 exports as the blank
                            // marker, and so does an unparsable value, since conversion falls back
                            // to 0. Other values are formatted by DisplayHelper.Double.
                            var getValue = MyConvert.ToDouble(value, 0);
                            if (getValue == 0)
                            {
                                return "[空白]";
                            }
                            return Prilarix.Control.DisplayHelper.Double(getValue);
                        }
                    default:
                        {
                            // Double columns whose title contains either of the two rate words are
                            // formatted as percentages; others are formatted as plain numbers.
                            // Zero gives the blank marker in both cases. Example: 0.25 in a rate
                            // column goes to DisplayHelper.DoublePercent.
                            if (column.Type == DataType.Double)
                            {
                                var getValue = MyConvert.ToDouble(value, 0);
                                if (column.Title.IndexOf("点击率") >= 0 || column.Title.IndexOf("转换率") >= 0)
                                {
                                    if (getValue == 0)
                                    {
                                        return "[空白]";
                                    }
                                    return Prilarix.Control.DisplayHelper.DoublePercent(getValue);
                                }
                                else
                                {
                                    if (getValue == 0)
                                    {
                                        return "[空白]";
                                    }
                                    return Prilarix.Control.DisplayHelper.Double(getValue);
                                }
                            }
                        }
                        break;
                }
                return value;
            }
            catch (Exception ex)
            {
                Log.Error("DataGrid", ex);
                return value;
            }
        }
        #endregion

        private string GetMoney(object value)
        {
            var getValue = Prilarix.Common.MyConvert.ToDouble(value, 0);
            return getValue.ToString("#0.00") + "%";
        }
        #region DataGridOption

        private List<SelectedIndex<long>> GetDataGridSelectedList()
        {
            List<SelectedIndex<long>> keyAndAccID = new List<SelectedIndex<long>>();
            try
            {
                foreach (var key in ExSelectedKeyCast(JwDataGrid_Idea.GetSelectedKeys()))
                {
                    keyAndAccID.Add(new SelectedIndex<long>(2, key.Key, key.Value, 0L));
                }
            }
            catch (Exception ex)
            {
                Log.Error("获取KeyID", ex);
            }
            return keyAndAccID;
        }
        /// <summary>
        /// list-key 集合
        /// </summary>
        /// <param name="selectedKeys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> ExSelectedKeyCast(List<SearchKey> selectedKeys)
        {
            // Groups the selected keys by database index ID and takes Key[1], the IdeaId under the
            // cache's key order (AccountId, IdeaId). Example: keys (db 3, idea 10), (db 3, idea
            // 11) and (db 5, idea 20) give {3: [10, 11], 5: [20]}. Duplicate keys stay duplicated.
            // The cast unboxes, so the key value must be a boxed long, and a null list throws.
            Dictionary<long, List<long>> keyAndAccID = new Dictionary<long, List<long>>();
            for (int index = 0; index < selectedKeys.Count; index++)
            {
                if (!keyAndAccID.ContainsKey(selectedKeys[index].DBIndex.ID))
                {
                    keyAndAccID[selectedKeys[index].DBIndex.ID] = new List<long>();
                }
                keyAndAccID[selectedKeys[index].DBIndex.ID].Add((long)selectedKeys[index].Key[1]);
            }
            return keyAndAccID;
        }
        /// <summary>
        /// 获取选中
        /// </summary>
        private Dictionary<long, List<long>> GetDataGridFilterList()
        {
            // Handed to UploadWindow as a delegate, so the selection is read when the window asks
            // for it, not when the button is pressed. The read goes through InvokeHelper.Invoke,
            // and the result is used right after the call returns.
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(new Action(() =>
            {
                _Keys = JwDataGrid_Idea.GetSelectedKeys();
            }), null, true, DispatcherPriority.Normal);

            return ExSelectedKeyCast(_Keys);
        }

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_Idea.GetSelectedKeys();
        }
        #endregion

        #region Button
        private void Button_ClearParameter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Needs a selection. ParaEditManager receives delegates for the selection model
                // and count, plus LoadOrRefresh for the refresh.
                if (!HasSelected())
                {
                    MToast.Show("请先选择创意", "删除提示", false);
                    return;
                }
                ParaEditManager.ClearParameter(new Func<GetExSelectedModel>(GetExSelectedModel), new Func<int>(GetSelectedCount), ELocalMateriayType.Idea, new Action(LoadOrRefresh));
            }
            catch (Exception ex)
            {
                Log.Error("清除追踪参数错误", ex);
            }
        }

        private void Button_AddParameter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected())
                {
                    JwMessageBox.Show("请先选择创意");
                    return;
                }
                string title = "批量追踪参数";
                ModuleUrlParam module = new ModuleUrlParam();
                // isSuccess starts true and is changed only by AddParameter, so cancelling the
                // dialog never shows the tip. When AddParameter sets it to false, TrackParaTip is
                // shown modally, centered on the main window.
                bool isSuccess = true;
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    ParaEditManager.AddParameter(new Func<GetExSelectedModel>(GetExSelectedModel), new Func<int>(GetSelectedCount), ELocalMateriayType.Idea, new Action(LoadOrRefresh), module.Result.Data, ref isSuccess);
                    FreshChontrol();
                }
                if (!isSuccess)
                {
                    new TrackParaTip() { Owner = Application.Current.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner }.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Log.Error("批量追踪参数错误", ex);
            }
        }

        private void Button_SetTrackUrl_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 批量设置关键词
        /// </summary>
        private void Button_SetKeyWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the batch-add dialog for ideas over an ad-group tree. Unlike the other
                // batch actions it needs no selection, and the dialog result is not checked.
                ModuleBatchAdd module = new ModuleBatchAdd();
                module.SetType(ELocalMateriayType.Idea, EExBatchTreeType.Adgroup);
                ShellWindow.PopupShowDialog("批量设置关键词", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("批量设置关键词错误", ex);
            }
        }

        private void Button_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected())
                {
                    MToast.Show("0条被选中", "删除提示", false);
                    return;
                }
                // The previous dialog data is passed in. The returned data replaces it only when
                // non-null, so a dialog that returns nothing keeps the earlier values for the next
                // open. The module receives the selection delegates and LoadOrRefresh.
                ModuleWordEdit module = new ModuleWordEdit(ELocalMateriayType.Idea, new Func<GetExSelectedModel>(GetExSelectedModel), new Action(LoadOrRefresh), new Func<int>(GetSelectedCount), _wordEditModel);
                ShellWindow.PopupShowDialog("批量修改文字", module, Window.GetWindow(this));
                if (module.GetValue().Data != null)
                {
                    _wordEditModel = module.GetValue().Data;
                }
            }
            catch (Exception ex)
            {
                Log.Error("批量修改文字错误", ex);
            }
        }

        private void Button_UrlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected())
                {
                    MToast.Show("请先选择创意", "删除提示", false);
                    return;
                }
                // Same pattern as the word edit: the previous URL model goes in, and non-null
                // returned data replaces it.
                ModuleURLEdit module = new ModuleURLEdit(ELocalMateriayType.Idea, new Func<GetExSelectedModel>(GetExSelectedModel), new Action(LoadOrRefresh), new Func<int>(GetSelectedCount), _urlEditModel);
                ShellWindow.PopupShowDialog("批量追踪/着陆", module, Window.GetWindow(this));
                if (module.GetValue().Data != null)
                {
                    _urlEditModel = module.GetValue().Data;
                }
            }
            catch (Exception ex)
            {
                Log.Error("批量追踪/着陆错误", ex);
            }
        }

        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Zero rows, or more than 5000, stop with a toast before CopyManager is called.
                // The last argument is 100 when the sender is a JwButtonImage and 0 otherwise,
                // including for the null sender from the hotkey path.
                int count = GetSelectedCount();
                if (count == 0)
                {
                    MToast.Show("0条被选中", "删除提示", false);
                    return;
                }
                if (count > 5000)
                {
                    MToast.Show("不支持大于5000条的数据复制，请分批操作", "删除提示", false);
                    return;
                }
                if (sender is JwButtonImage)
                {
                    CopyManager.CutIdea(new Func<List<SearchKey>>(GetSelectedKeys), new Func<List<SearchKey>, Dictionary<long, List<long>>>(ExSelectedKeyCast), count, 100);
                }
                else
                {
                    CopyManager.CutIdea(new Func<List<SearchKey>>(GetSelectedKeys), new Func<List<SearchKey>, Dictionary<long, List<long>>>(ExSelectedKeyCast), count, 0);
                }
            }
            catch (Exception ex)
            {
                Log.Error("剪切创意错误", ex);
            }
        }

        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Paste proceeds only when the clipboard model holds ideas; anything else returns
                // silently. The dialog picks target groups, ModuleBatchCopy_ClickSubmit runs the
                // paste on submit, and a true dialog result triggers RefreshData.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.Idea)
                {
                    return;
                }
                ModuleBatchCopy module = new ModuleBatchCopy();
                module.SetType(ELocalMateriayType.Idea, ELocalMateriayType.Group);
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ModuleBatchCopy_ClickSubmit);
                if (ShellWindow.PopupShowDialog("粘贴创意", module, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log.Error("粘贴创意错误", ex);
            }
        }

        private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            // Reads the target map (accounts, each with group entries and their lists) and the
            // clipboard model. It then queues the paste on ThreadPoolHelper and returns
            // module.Result at once, without waiting for the paste to finish.
            ModuleBatchCopy module = (ModuleBatchCopy)popup;
            var _TargetParent = module.Result.Data;
            var data = CopyCutPasteHelper.GetModel();
            ThreadPoolHelper.Work(new Action(() =>
            {
                try
                {
                    var _SourceDic = ExSelectedKeyCast(data.Indexs);
                    string title = "粘贴创意";
                    var _Progress = new Prilarix.Common.Progress(title, null);
                    Controls.Progress.CustomProgress.ShowWindow(_Progress, title, "粘贴", (customProgress) =>
                    {
                        int sourceCount = 0;
                        foreach (var list in _SourceDic.Values)
                        {
                            sourceCount += list.Count;
                        }
                        int targetCount = 0;
                        foreach (var account in _TargetParent)
                        {
                            foreach (var group in account.Value)
                            {
                                targetCount += group.Value.Count;
                            }
                        }
                        // The progress total is source count times target count. Example: 3 copied
                        // ideas and target lists holding 2 and 1 entries give 3 × 3 = 9 steps.
                        int total = sourceCount * targetCount;
                        customProgress.ReportProgress(0, total);
                        _Progress.TotalValue = total;
                        _Progress.SetValue(0);
                        // Accounts are pasted in parallel, at most four at a time. Each one checks
                        // the shared cancel flag before starting, and a cancelled run skips
                        // Finish.
                        Parallel.ForEach(_TargetParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (item) =>
                        {
                            if (_Progress.IsCancel)
                            {
                                return;
                            }
                            var target = _TargetParent[item];
                            BIdea.Paste(_Progress, item, target, data.EditType, _SourceDic);
                        });
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        customProgress.Finish();
                    }, null);
                    // Afterwards, DeleteManager.Refresh, if set, runs on the dispatcher with the
                    // target account IDs. This also happens after a cancel, because the cancel
                    // return only leaves the progress callback.
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        DeleteManager.Refresh?.Invoke(ELocalMateriayType.Idea, _TargetParent.Keys.ToList());
                    }), null, true, DispatcherPriority.Normal);
                }
                catch (Exception ex)
                {
                    Log.Error("粘贴创意执行错误", ex);
                }
            }), "");
            return module.Result;
        }

        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same limits and sender test as Cut. Menu_CopyName_Click calls the same CopyIdea
                // method with the boolean flag set to true.
                int count = JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    MToast.Show("0条被选中", "删除提示", false);
                    return;
                }
                if (count > 5000)
                {
                    MToast.Show("不支持大于5000条的数据复制，请分批操作", "删除提示", false);
                    return;
                }
                if (sender is JwButtonImage)
                {
                    CopyManager.CopyIdea(new Func<List<SearchKey>>(GetSelectedKeys), new Func<List<SearchKey>, Dictionary<long, List<long>>>(ExSelectedKeyCast), count, false, 100);
                }
                else
                {
                    CopyManager.CopyIdea(new Func<List<SearchKey>>(GetSelectedKeys), new Func<List<SearchKey>, Dictionary<long, List<long>>>(ExSelectedKeyCast), count, false, 0);
                }
            }
            catch (Exception ex)
            {
                Log.Error("批量复制名字", ex);
            }
        }

        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected())
                {
                    MToast.Show("0条被选中", "删除提示", false);
                    return;
                }
                // Asks for confirmation first. The selection model is built once, here, instead of
                // being passed as a delegate, and RefreshData is passed as the refresh callback.
                if (JwMessageBox.Show("是否恢复选中的创意？", "恢复提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    RestoreManager.RestoreIdea(GetExSelectedModel(), new Func<int>(GetSelectedCount), new Action(RefreshData));
                }
            }
            catch (Exception ex)
            {
                Log.Error("恢复创意错误", ex);
            }
        }

        private void Button_DeleReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected())
                {
                    MToast.Show("0条被选中", "删除提示", false);
                    return;
                }
                // Unlike delete, this path asks for no confirmation here; the manager reads the
                // selection through the delegates.
                DeleteManager.DeleReAddIdea(new Func<GetExSelectedModel>(GetExSelectedModel), new Func<int>(GetSelectedCount));
            }
            catch (Exception ex)
            {
                Log.Error("删除并新建创意错误", ex);
            }
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected())
                {
                    MToast.Show("0条被选中", "删除提示", false);
                    return;
                }
                // The manager receives delegates, so the selection and count are read when it
                // runs, after the confirmation.
                if (JwMessageBox.Show("是否删除选中的创意？", "删除提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    DeleteManager.DeleteIdea(new Func<GetExSelectedModel>(GetExSelectedModel), new Func<int>(GetSelectedCount));
                }
            }
            catch (Exception ex)
            {
                Log.Error("删除创意错误", ex);
            }
        }

        public void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a ConcurrentDictionary sender reaches IdeaAdd as data. A button sender, or
                // the null from the hotkey handler, passes null. The grid is refreshed only when
                // the dialog returns true.
                IdeaAdd module = new IdeaAdd(sender as ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>);
                if (ShellWindow.PopupShowDialog("新建单个创意", module, Window.GetWindow(this)))
                {
                    FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                Log.Error("新建创意错误", ex);
            }
        }

        private void ComboBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload needs a selection now, but the window reads the selected keys later
                // through GetDataGridFilterList.
                if (!HasSelected())
                {
                    MToast.Show("0条被选中", "删除提示", false);
                    return;
                }
                UploadWindow window = new UploadWindow(new Func<Dictionary<long, List<long>>>(GetDataGridFilterList), ELocalMateriayType.Idea, false);
                ShellWindow.PopupShowDialog("全局上传", window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("创意上传错误", ex);
            }
        }
        #endregion

        #region ContextMenu
        #region 批量选择
        private void Menu_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            JwDataGrid_Idea.SetSelectedAll();
        }

        #endregion

        private void Menu_CopyName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same zero and 5000 limits as Copy, then CopyIdea with the boolean flag set to
                // true and a last argument of 0.
                var count = JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    MToast.Show("0条被选中", "删除提示", false);
                    return;
                }
                else if (count > 5000)
                {
                    MToast.Show("不支持大于5000条的数据复制，请分批操作", "删除提示", false);
                    return;
                }
                CopyManager.CopyIdea(new Func<List<SearchKey>>(GetSelectedKeys), new Func<List<SearchKey>, Dictionary<long, List<long>>>(ExSelectedKeyCast), count, true, 0);
            }
            catch (Exception ex)
            {
                Log.Error("批量复制名字", ex);
            }
        }
        #endregion

        #region public
        /// <summary>
        /// Rebuilds the columns from the current config, which also refills the shared
        /// CurrentFilterItems, then resets the grid's columns with no sort argument and reloads the
        /// data.
        /// </summary>
        internal void Refresh()
        {
            try
            {
                int FixedCount;
                var exGridDataColumns = InitDataGridColumn(out FixedCount);
                JwDataGrid_Idea.ResetColumn(_searchCache, exGridDataColumns, null, FixedCount);
                JwDataGrid_Idea.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("创意Refresh", ex);
            }
        }
        #endregion

        #region DataGrid

        /// <summary>
        /// Queues JwDataGrid_Idea.FreshChontrol on the dispatcher with BeginInvoke and returns at
        /// once, so callers cannot count on the grid being refreshed yet. Errors inside the queued
        /// work are logged.
        /// </summary>
        void FreshChontrol()
        {
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                try
                {
                    JwDataGrid_Idea.FreshChontrol();
                }
                catch (Exception ex)
                {
                    Log.Error("刷新相关操作UI", ex);
                }
            }), null, true, DispatcherPriority.Normal);
        }
        #endregion

        /// <summary>
        /// Builds the selection handed to batch actions. When the grid holds fewer rows than
        /// MaxDisplay, or select-all is off, it sends the selected keys. Otherwise it sends the
        /// keys left out of select-all with IsExceptSelected set, to be read against the query
        /// indexes. Example: with 3000 rows, a MaxDisplay of 2000 and select-all on minus 5
        /// unticked rows, those 5 keys are sent. Both paths rebuild the indexes from
        /// mGridDataCondition.
        /// </summary>
        private GetExSelectedModel GetExSelectedModel()
        {
            GetExSelectedModel result = new GetExSelectedModel();
            result.GetDic = new Dictionary<long, List<long>>();
            try
            {

                List<SearchKey> _Keys = new List<SearchKey>();
                if (
                    JwDataGrid_Idea.TotalCount < JwDataGrid_Idea.MaxDisplay ||
                    JwDataGrid_Idea.IsSelectedAll == false
                 )
                {
                    result.IsExceptSelected = false;
                    _Keys = JwDataGrid_Idea.GetSelectedKeys();
                    result.mIndexs = GetSearchIndexs(mGridDataCondition).ToList();
                }
                else
                {
                    result.IsExceptSelected = true;
                    _Keys = JwDataGrid_Idea.GetExceptSelectedKeys();
                    result.mIndexs = GetSearchIndexs(mGridDataCondition).ToList();
                }

                // On an exception before this point GetDic stays empty, and GetSelected may stay
                // null because it is assigned only below.
                if (_Keys != null && _Keys.Count > 0)
                {
                    result.GetDic = ExSelectedKeyCast(_Keys);//key-dic 
                }
                result.GetSelected = new List<SelectedIndex<long>>();
                // One SelectedIndex per database index, each carrying that index's idea IDs from
                // GetDic.
                foreach (var item in result.GetDic.Keys)
                {
                    result.GetSelected.Add(new SelectedIndex<long>(2, item, result.GetDic[item], 0L));
                }

            }
            catch (Exception ex)
            {
                Log.Error("批量编辑", ex);
            }
            return result;
        }

        #region 埋点
        private void JwDataGrid_Idea_TrackingTextSearchEvent(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.Search, 2001000, "JwDataGrid_Idea-文本框搜索", AppConfig.Method.GetUserIDEvent());
        }

        private void JwDataGrid_Idea_TrackingSortChangedEvent(object sender)
        {
            // The column name is filled only when the sender is a JwDataGridColumnSort; otherwise
            // the click is still tracked, with an empty name.
            string columName = string.Empty;
            if (sender is JwDataGridColumnSort)
            {
                columName = ((JwDataGridColumnSort)sender).ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Search, 2005000, "JwDataGrid_Idea-表头点击：" + columName, AppConfig.Method.GetUserIDEvent());
        }

        private void JwDataGrid_Idea_TrackingFilterEvent(object sender)
        {
            // Only filter events raised by an ExGridDataColumn are tracked.
            ExGridDataColumn column = sender as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.Search, 2002000, "JwDataGrid_Idea-表头筛选搜索：" + column.ColumnName, AppConfig.Method.GetUserIDEvent());
            }
        }
        #endregion

        /// <summary>
        /// Applies a saved template picked from the combo. The template comes from the clicked
        /// Border's Tag. A template whose conditions produce no clause is ignored; otherwise its
        /// clause becomes the grid's AdvSearch custom filter, labelled with the template name, and
        /// the data reloads.
        /// </summary>
        private void ComboBox_AdvSearch_Selected(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            var border = sender as Border;
            if (border != null)
            {
                template = border.Tag as MAdvSearchTemplateItem;
            }
            if (template == null)
            {
                return;
            }

            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
                return;
            JwDataGrid_Idea.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
            RefreshData();
        }


        /// <summary>
        /// ANDs together one clause per condition from AdvSearchManager.FilterValue and skips
        /// conditions that produce none. Null or empty input gives an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new Data.V3.WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var condition in conditions)
            {
                // For Foreign columns, the case-insensitive include and not-include signs are
                // rewritten in place to Include and NotInclude with one-element text and value
                // lists. The template's own condition objects are therefore changed and keep the
                // rewritten form afterwards.
                if (condition.Column.Type == Data.V3.DataType.Foreign)
                {
                    if (condition.Filter.FilterSign == EFilterSign.NoCaseInclude || condition.Filter.FilterSign == EFilterSign.NotNoCaseInclude)
                    {
                        if (condition.Filter.FilterSign == EFilterSign.NoCaseInclude)
                        {
                            condition.Filter.FilterSign = EFilterSign.Include;
                            condition.Filter.TextList = new List<string> { "" };
                            condition.Filter.ValueList = new List<object> { "" };
                        }
                        if (condition.Filter.FilterSign == EFilterSign.NotNoCaseInclude)
                        {
                            condition.Filter.FilterSign = EFilterSign.NotInclude;
                            condition.Filter.TextList = new List<string> { "" };
                            condition.Filter.ValueList = new List<object> { "" };
                        }
                    }
                }
                WhereBuilder columnwhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (columnwhere.WhereCount > 0)
                {
                    where.And(columnwhere);
                }
            }
            return where;
        }

        private void ComboBox_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the advanced-search editor for the template on the clicked button's Tag.
                // It offers the current CurrentFilterItems and passes advSearchShowAction as the
                // module's callback.
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                MAdvSearchTemplateItem template = button.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(ControlID, CurrentFilterItems, advSearchShowAction, template);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(ControlID + "编辑自定义搜索错误", ex);
            }
        }

        private void ComboBox_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                MAdvSearchTemplateItem info = button.Tag as MAdvSearchTemplateItem;
                if (info == null)
                {
                    return;
                }

                // After confirmation, the templates are reloaded from storage, the first one with
                // the same UUID is removed, and the list is saved back even when no match was
                // found. The combo is then reloaded.
                if (JwMessageBox.Show("是否确认删除 " + info.TemplateName + " 此查询?", "删除提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(ControlID, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem delModel = null;
                    foreach (var item in templates)
                    {
                        if (info.UUID == item.UUID)
                        {
                            delModel = item;
                            break;
                        }
                    }
                    if (delModel != null)
                    {
                        templates.Remove(delModel);
                    }

                    AdvSearchManager.SaveTemplates(ControlID, QuaveNor.Ellanix.V4.User.UserId, templates);
                    InitAdvSearch();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ControlID + "删除自定义搜索错误", ex);
            }
        }

        private void ComboBox_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same editor as in the edit handler, but with no template, so it starts a new
                // one.
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(ControlID, CurrentFilterItems, advSearchShowAction, null);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(ControlID + "新增高级搜索错误", ex);
            }
        }

        private void advSearchShowAction(MAdvSearchTemplateItem template)
        {
            // Callback handed to ModuleAdvSearch. The combo is always reloaded. When a template is
            // given, its clause is applied even if it is empty, unlike in
            // ComboBox_AdvSearch_Selected, and the data reloads.
            InitAdvSearch();
            if (template == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = GetAdvSearchWhere(template.Conditions);
            JwDataGrid_Idea.SetFilterCustomWhere("AdvSearch", template.TemplateName, advSearchWhere);
            RefreshData();
        }

        private void InitAdvSearch()
        {
            // Loads the templates on a pool thread and assigns them to the combo through the
            // dispatcher, so the list appears after this method returns. A later call simply
            // replaces ItemsSource.
            ThreadHelper.Pool(new Action(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(ControlID, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(new Action(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }), this, true, DispatcherPriority.Normal);
            }), "");
        }
    }
}
