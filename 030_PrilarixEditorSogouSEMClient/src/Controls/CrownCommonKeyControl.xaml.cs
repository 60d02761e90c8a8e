/*
 * Shows phrase keyword records in a paged grid and runs batch actions on the selected rows: add,
 * delete, delete and re-add, restore, copy, cut, paste, upload, CSV export, parameter and URL
 * edits, and saved advanced searches. The constructor wires buttons, menu items and configurable
 * hotkeys, then builds a SearchCache over the joined query from CreateCommond and hands it, with
 * the columns from GetColumns and GetGridColumn, to the grid. On each load the grid calls
 * JwDataGrid_Content_GetSearchIndex, which turns every selected tree item into one per-account
 * SearchIndex and remembers the grid's condition in mOSearchCondition. Batch actions receive
 * CrownCommonKeyEdit_GetExSelectedKey as a delegate, which rebuilds those indexes from the
 * remembered condition and returns either the selected keys or the excepted keys. GetColumns also
 * refills the static MSearchColumnTypeList, which the advanced-search popup receives as its list
 * of searchable columns.
 */
using EPlatform = Prilarix.Common.EPlatform;
using EnumExtensions = Prilarix.Common.Extensions.EnumExtensions;
using CustomProgress = Prilarix.Editor.SogouSEM.Client.Controls.Progress.CustomProgress;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.Add;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Edit;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Client.Converter;
using Prilarix.Common.Extensions;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Export;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using CsvHelper;
using CsvHelper.Configuration;
using System;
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
using System.Windows.Data;
using System.Windows.Input;
using static Prilarix.Data.V3.Sem;
// The client's advanced-search popup stands under the VelsalixSEM namespace.
using ModuleAdvSearch = Prilarix.Editor.VelsalixSEM.Client.Controls.ModuleAdvSearch;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class CrownCommonKeyControl : MainControlContent
    {
        /// <summary>
        /// Used as the job key prefix for the background column work and as the key under which
        /// advanced-search templates are loaded, saved and deleted, so add, edit and delete all
        /// work on the same template set.
        /// </summary>
        readonly string strRepeatSeachUnique = "";

        /// <summary>
        /// Built once in the constructor and shared by InitDataGrid, ResetColumns and
        /// JwDataGrid_Content_LoadData; its Sort is overwritten each time search indexes are built.
        /// </summary>
        SearchCache mSearchCache;
        /// <summary>
        /// Holds the condition from the grid's most recent search-index request; it is null until
        /// the grid first asks for data, and CrownCommonKeyEdit_GetExSelectedKey reuses it so batch
        /// actions see the same filter the user sees.
        /// </summary>
        ExGridDataCondition mOSearchCondition;

        public Func<List<long>> GetSelectAccountID;

        /// <summary>
        /// Each command is attached to its command binding only when HotkeyManager returns a hotkey
        /// for the matching name, so an unconfigured hotkey leaves its binding with no command.
        /// </summary>
        RoutedCommand myAddCommand = new RoutedCommand();
        RoutedCommand myCopyCommand = new RoutedCommand();
        RoutedCommand myCutCommand = new RoutedCommand();
        RoutedCommand myDeleteCommand = new RoutedCommand();
        RoutedCommand myPasteCommand = new RoutedCommand();
        RoutedCommand myRestoreCommand = new RoutedCommand();
        RoutedCommand mySelectAllCommand = new RoutedCommand();
        RoutedCommand myUploadCommand = new RoutedCommand();

        #region 加载列

        /// <summary>
        /// InitializeComponent must run first because InitButton attaches handlers to XAML
        /// elements, and the cache must exist before LoadExGridColumns because InitDataGrid
        /// receives it; the two key columns, account id then editor id, define each row's
        /// SearchKey, and GetSelectedKeysDic takes the second key part as the record id.
        /// </summary>
        public CrownCommonKeyControl()
        {
            InitializeComponent();
            InitButton();
            mSearchCache = new SearchCache(CreateCommond(), new Column[] { Sem.Account.AccountId, CrownCommonKeyEditor.Id });
            mSearchCache.IsOpenNewConnGetCount = true;
            LoadExGridColumns();
        }

        /// <summary>
        /// Wires every toolbar button, grid event, side-panel callback, advanced-search combo
        /// event, context menu item and hotkey; the context menu items reuse the toolbar handlers,
        /// so a change to a handler affects both entry points.
        /// </summary>
        void InitButton()
        {
            #region 按钮事件

            this.JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;
            this.Button_Add.Click += Button_Add_Click;
            this.Button_Export.Click += Button_Export_Click;

            this.JwButtonBoxItem_Delete.Click += JwButtonBoxItem_Delete_Click;
            this.JwButtonBoxItem_DeleteReAdd.Click += JwButtonBoxItem_DeleteReAdd_Click;
            this.Button_Restore.Click += Button_Restore_Click;

            this.Button_Copy.Click += Button_Copy_Click;
            this.Button_Paste.Click += Button_Paste_Click;
            this.Button_Cut.Click += Button_Cut_Click;
            this.JwButtonBoxItem_AddParameter.Click += JwButtonBoxItem_AddParameter_Click;
            this.JwButtonBoxItem_UrlEdit.Click += JwButtonBoxItem_UrlEdit_Click;

            this.Button_AddBatch.Click += JwButtonBoxItem_AddBatch_Click;
            this.Button_SetTrackUrl.Click += Button_SetTrackUrl_Click;
            this.JwButtonBoxItem_UrlParameter.Click += JwButtonBoxItem_UrlParameter_Click;
            this.JwButtonBoxItem_CopyParameter.Click += JwButtonBoxItem_CopyParameter_Click;

            this.JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            this.JwDataGrid_Content.SelectedCountChanged += JwDataGrid_Content_SelectedCountChanged;
            // Combining with + keeps any handler already on LoadData and appends this one; for a
            // delegate that returns a value, the caller receives the result of the last handler in
            // the list.
            JwDataGrid_Content.LoadData = JwDataGrid_Content.LoadData + JwDataGrid_Content_LoadData;
            // Plain assignment, unlike LoadData, so this replaces any search-index handler set
            // before.
            this.JwDataGrid_Content.GetSearchIndex = JwDataGrid_Content_GetSearchIndex;
            this.JwDataGrid_Content.SearchWatermark = "输入名称，查找物料";
            // The number is converted and appended, so the grid's search key is the fixed text
            // CrownCommonKey156.
            this.JwDataGrid_Content.SearchUnique = "CrownCommonKey" + 156.ToString();
            this.JwDataGrid_Content.TrackingFilterEvent += TrackFilterPVEvent;
            this.JwDataGrid_Content.TrackingSortChangedEvent += TrackSortChangedPVEvent;
            this.JwDataGrid_Content.TrackingTextSearchEvent += TrackTextSearchCountPVEvent;
            // The side edit panel pulls the selection model and count from this control and asks
            // it to refresh the grid after an edit, so these handlers must stay valid while the
            // panel is in use.
            CrownCommonKeyEdit.GetExSelectedKey += CrownCommonKeyEdit_GetExSelectedKey;
            CrownCommonKeyEdit.GetSelectedCount += CrownCommonKeyEdit_GetSelectedCount;
            CrownCommonKeyEdit.RefreshGrid += CrownCommonKeyEdit_RefreshGrid;

            #endregion

            #region 高级搜索事件

            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Starts an asynchronous template load, so the combo's items appear after the
            // constructor has returned.
            InitExGridData_AdvSearch();

            #endregion

            #region 右键

            this.Menu_Copy.Click += Button_Copy_Click;
            this.Menu_Cut.Click += Button_Cut_Click;
            this.Menu_Paste.Click += Button_Paste_Click;
            this.Menu_Delete.Click += JwButtonBoxItem_Delete_Click;
            this.Menu_DeleteReAdd.Click += JwButtonBoxItem_DeleteReAdd_Click;
            this.Menu_Restore.Click += Button_Restore_Click;
            this.Menu_Upload.Click += JwButtonBoxItem_Upload_Click;
            this.Menu_SelectAll.Click += Menu_SelectAll_Click;
            #endregion

            #region 快捷键

            // Reused for each hotkey lookup in turn; when a lookup returns null the block is
            // skipped and that key combination stays inactive.
            HotkeyModel _Key = null;

            _Key = HotkeyManager.GetHotkey("DataGridSelectAll");
            if (_Key != null)
            {
                SelectAllComand.Command = mySelectAllCommand;
                SelectAllComand.Executed += SelectAllComand_Executed;
                SelectAllKeyBinding.Key = _Key.Key;
                SelectAllKeyBinding.Modifiers = _Key.Modifier;
                SelectAllKeyBinding.Command = SelectAllComand.Command;
            }

            _Key = HotkeyManager.GetHotkey("Add");
            if (_Key != null)
            {
                AddComand.Command = myAddCommand;
                AddComand.Executed += AddComand_Executed;
                AddKeyBinding.Key = _Key.Key;
                AddKeyBinding.Modifiers = _Key.Modifier;
                AddKeyBinding.Command = AddComand.Command;
            }

            _Key = HotkeyManager.GetHotkey("Delete");
            if (_Key != null)
            {
                DeleteComand.Command = myDeleteCommand;
                DeleteComand.Executed += DeleteComand_Executed; ;
                DeleteKeyBinding.Key = _Key.Key;
                DeleteKeyBinding.Modifiers = _Key.Modifier;
                DeleteKeyBinding.Command = DeleteComand.Command;
            }

            _Key = HotkeyManager.GetHotkey("Restore");
            if (_Key != null)
            {
                RestoreComand.Command = myRestoreCommand;
                RestoreComand.Executed += RestoreComand_Executed;
                RestoreKeyBinding.Key = _Key.Key;
                RestoreKeyBinding.Modifiers = _Key.Modifier;
                RestoreKeyBinding.Command = RestoreComand.Command;
            }

            _Key = HotkeyManager.GetHotkey("Copy");
            if (_Key != null)
            {
                CopyComand.Command = myCopyCommand;
                CopyComand.Executed += CopyComand_Executed;
                CopyKeyBinding.Key = _Key.Key;
                CopyKeyBinding.Modifiers = _Key.Modifier;
                CopyKeyBinding.Command = CopyComand.Command;
            }

            _Key = HotkeyManager.GetHotkey("Cut");
            if (_Key != null)
            {
                CutComand.Command = myCutCommand;
                CutComand.Executed += CutComand_Executed;
                CutKeyBinding.Key = _Key.Key;
                CutKeyBinding.Modifiers = _Key.Modifier;
                CutKeyBinding.Command = CutComand.Command;
            }

            _Key = HotkeyManager.GetHotkey("Paste");
            if (_Key != null)
            {
                PasteComand.Command = myPasteCommand;
                PasteComand.Executed += PasteComand_Executed;
                PasteKeyBinding.Key = _Key.Key;
                PasteKeyBinding.Modifiers = _Key.Modifier;
                PasteKeyBinding.Command = PasteComand.Command;
            }

            _Key = HotkeyManager.GetHotkey("Upload");
            if (_Key != null)
            {
                UploadComand.Command = myUploadCommand;
                UploadComand.Executed += UploadComand_Executed;
                UploadKeyBinding.Key = _Key.Key;
                UploadKeyBinding.Modifiers = _Key.Modifier;
                UploadKeyBinding.Command = UploadComand.Command;
            }
            #endregion

        }

        #region 快捷键事件

        /// <summary>
        /// Hotkey handlers call the click handlers with a null sender; for copy and cut this means
        /// the sender is not a JwButtonImage, so those calls take the branch that passes 0 as the
        /// last argument.
        /// </summary>
        void AddComand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        void CopyComand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        void CutComand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        void DeleteComand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem_Delete_Click(null, null);
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        void PasteComand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        void RestoreComand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        /// <summary>
        /// Selects every row directly on the grid instead of going through a click handler, which
        /// is the same action the context-menu Select All item performs.
        /// </summary>
        void SelectAllComand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Content.SetSelectedAll();
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        void UploadComand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem_Upload_Click(null, null);
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        #endregion

        /// <summary>
        /// 加载ColumsArgs
        /// </summary>
        void LoadExGridColumns()
        {
            // Gets the columns and fixed-column count from GetColumns, sets the default sort to
            // editor Id descending, initialises the grid with the cache and three size values,
            // then queues LoadExGridColumnsWork on the thread pool; any exception is logged and
            // the grid stays uninitialised.
            try
            {
                int mFixedColumnCount;
                //加载列
                var c = GetColumns(out mFixedColumnCount);
                var v = new ExGridDataSort(CrownCommonKeyEditor.Id, ListSortDirection.Descending);
                //显示列
                JwDataGrid_Content.InitDataGrid(mSearchCache, c, v, mFixedColumnCount, 120 * 1.0, 50 * 1.0, 2000 * 1.0);
                ThreadPoolHelper.Work(LoadExGridColumnsWork, strRepeatSeachUnique + "_LoadExGridColumns");
            }
            catch (Exception ex)
            { log.Error("加载列时发生错误.", ex); } 
        }

        void LoadExGridColumnsWork()
        {
        }

        /// <summary>
        /// The single configuration category passed to ColumnConfigHelper; the returned entries
        /// decide which configured columns appear, in what order, at what width and whether they
        /// are fixed.
        /// </summary>
        static readonly List<ColumnConfigEnum> ColumnList = new List<ColumnConfigEnum>() { ColumnConfigEnum.高级人群 };

        /// <summary>
        /// 筛选项的 乾坤字段 是备注和状态这两个时
        /// 将筛选的MSearchColumnType 除外不加入
        /// </summary>
        static List<string> FilterExToList = new List<string>() 
        { 
            "tag",
            "localstatus",
        };

        /// <summary>
        /// 以字符串方式保存Cell格式
        /// </summary>
        static List<string> CellFormatColumns = new List<string>()
        {
            IdeaReportConvertStatis.CTR.Name.ToLower(),
            IdeaReportConvertStatis.ITR.Name.ToLower(),
            IdeaReportConvertStatis.CAR.Name.ToLower(),
            IdeaReportConvertStatis.WSR.Name.ToLower()
        };

        /// <summary>
        /// Empty until GetColumns runs; the add and edit template popups receive this list instance
        /// itself.
        /// </summary>
        static List<MSearchColumnType> MSearchColumnTypeList = new List<MSearchColumnType>();

        /// <summary>
        /// 获取column
        /// </summary>
        /// <param name="fixedCount"></param>
        List<ExGridDataColumn> GetColumns(out int fixedCount)
        {
            // Stays an empty list and fixedCount stays 0 if anything throws before the end of the
            // try block, so the caller then builds a grid with no columns.
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            fixedCount = 0;
            try
            {
                var columnConfig = ColumnConfigHelper.GetColumnConfig(ColumnList, out int columnCount);
                List<ExGridDataColumn> newList = new List<ExGridDataColumn>();
                // Cleared before rebuilding so repeated calls, such as from ResetColumns, do not
                // append duplicate search types.
                MSearchColumnTypeList.Clear();

                {
                    ExGridDataColumn column;
                    MSearchColumnType searchCol;
                    // LocalStatus is inserted at position 0 and Tag at position 1, so when both
                    // are built they always lead the grid; neither case sets a search type, so
                    // neither is offered in advanced search.
                    GetGridColumn(CrownCommonKeyEditor.LocalStatus, out column, out searchCol);
                    if (column != null)
                        newList.Insert(0, column);
                    GetGridColumn(CrownCommonKeyEditor.Tag, out column, out searchCol);
                    if (column != null)
                        newList.Insert(1, column);
                }

                // The fixed-column count starts at 3 and grows by one for each fixed configuration
                // entry found in DisplayColumn; with two such fixed entries fixedCount ends as 5.
                int index = 3;
                foreach (var item in columnConfig)
                {
                    if (!FilterExToList.Contains(item.ColumnName.ToLower()))
                    {
                        SqlColumn sqlColumn;
                        // DisplayColumn is looked up with the lower-cased name, so it matches only
                        // if its keys are lower case; configured names it lacks are skipped
                        // entirely, including for the fixed count.
                        if (BCrownCommonKey.DisplayColumn.TryGetValue(item.ColumnName.ToLower(),out sqlColumn))
                        {
                            ExGridDataColumn column;
                            MSearchColumnType searchCol;
                            GetGridColumn(sqlColumn.Column, out column, out searchCol);

                            // MSearchColumnTypeList is static and is rebuilt on every call, so
                            // it is shared by all instances of this control and by ResetColumns.
                            if (searchCol != null)
                                MSearchColumnTypeList.Add(searchCol);

                            if (column != null)
                            {
                                // The width comes from the user's column configuration and
                                // overrides whatever GetGridColumn set.
                                column.Width = item.Width;
                                newList.Add(column);
                            }

                            // Counted once DisplayColumn has the name, even when GetGridColumn
                            // returned no column for it.
                            if (item.IsFixed)
                                index++;
                        }
                    }
                }
                fixedCount = index;
                columns = newList;
                return columns;
            }
            catch (Exception ex)
            { log.Error("加载列时发生错误.", ex); }
            return columns;
        }

        /// <summary>
        /// Matches the lower-cased column name to a grid column (b) with its cell template, filter
        /// and converter, and to an advanced-search type (d); both start null, so an exception, or
        /// a case that builds no search type, leaves the column out of advanced search.
        /// </summary>
        void GetGridColumn(Column a, out ExGridDataColumn b, out MSearchColumnType d)
        {
            b = null;
            d = null;
            try
            {
                string name = a.Name.ToLower();
                switch (name)
                {
                    #region 自定义列
                    case "localstatus":
                        DataTemplate __Status = null;
                        // The cell template is taken from a DataGridTemplateColumn resource
                        // declared in the XAML; if the resource is missing the cast yields null,
                        // the property access throws, the catch logs it and b stays null, so
                        // GetColumns skips the column.
                        InvokeHelper.Invoke(() => { __Status = (this.Resources["LocalStatus"] as DataGridTemplateColumn).CellTemplate; }, null);
                        // Multi-select filter whose choices come from
                        // CommonFilterHelper.ErrorFilter; FilterValue_LocalStatus turns the picked
                        // values into the query condition.
                        var filter_Status = new ExGridDataFilter(JwDataGridFilterType.MultSelect, CommonFilterHelper.ErrorFilter, FilterValue_LocalStatus);
                        b = new ExGridDataColumn((SqlColumn)a, __Status, false, true, filter_Status, null, 30);
                        break;
                    case "tag":
                        DataTemplate __Tag = null;
                        InvokeHelper.Invoke(() => { __Tag = (this.Resources["Tag"] as DataGridTemplateColumn).CellTemplate; }, null);
                        // No custom filter delegate is given here, so the grid applies the Tag
                        // choices with its own default handling.
                        var filter_Tag = new ExGridDataFilter(JwDataGridFilterType.MultSelect , CommonFilterHelper.TagFilter);
                        b = new ExGridDataColumn((SqlColumn)a, __Tag, false, true, filter_Tag, null, 30);
                        break;
                    case "advancedlistid":
                        DataTemplate __AdvancedList = null;
                        InvokeHelper.Invoke(() => { __AdvancedList = (this.Resources["AdvancedList"] as DataGridTemplateColumn).CellTemplate; },this);
                        // Shown with a template but given no filter and no search type, so it is
                        // not filterable in the grid nor offered in advanced search.
                        b = new ExGridDataColumn((SqlColumn)a, __AdvancedList, false, true, null);
                        d = null;
                        break;
                    case "status":
                        // The same item list feeds both the grid's multi-select filter and the
                        // advanced-search enum type, so the two lists of choices always match.
                        var statusItems = new List<MEnumFilterItem>();
                        statusItems.Add(new MEnumFilterItem() { Text = "有效", Value = 95L });
                        statusItems.Add(new MEnumFilterItem() { Text = "审核中", Value = 93L });
                        statusItems.Add(new MEnumFilterItem() { Text = "审核拒绝", Value = 94L });
                        statusItems.Add(new MEnumFilterItem() { Text = "其他", Value = 1000L });
                        DataTemplate __PlatformStatus = null;
                        InvokeHelper.Invoke(() => { __PlatformStatus = (this.Resources["Status"] as DataGridTemplateColumn).CellTemplate; }, null);
                        // FilterValue_Status receives the picked text and values and may widen
                        // each one to several codes before building the query.
                        var filter_PlatformStatus = new ExGridDataFilter(JwDataGridFilterType.MultSelect, statusItems, FilterValue_Status);
                        b = new ExGridDataColumn((SqlColumn)a, __PlatformStatus, false, true, filter_PlatformStatus);
                        d = new MSearchColumnType(a, FilterEnum.ENUM, statusItems, "", "", true);
                        break;
                    case "pausedesc":
                        var pauseItems = new List<MEnumFilterItem>();
                        pauseItems.Add(new MEnumFilterItem() { Text = "启用", Value = 0L });
                        pauseItems.Add(new MEnumFilterItem() { Text = "暂停", Value = 1L });
                        b = new ExGridDataColumn((SqlColumn)a, false, true, new ExGridDataFilter(JwDataGridFilterType.MultSelect, pauseItems), null);
                        d = new MSearchColumnType(a, FilterEnum.ENUM, pauseItems, "", "", true);
                        break;
                    #endregion 自定义列
                    #region 字符串搜索
                    case "optimizationtarget":
                        // Displayed through PlatformConverter with no filter and no search type,
                        // so it can be neither filtered nor searched.
                        b = new ExGridDataColumn((SqlColumn)a, false, true, null, new PlatformConverter());
                        break;
                    case "frequency":
                        // Text filter in the grid and STRING in advanced search; compared with the
                        // id cases below, the last search-type flag is false here.
                        b = new ExGridDataColumn((SqlColumn)a, false, true, new ExGridDataFilter(JwDataGridFilterType.TextFilter), null);
                        d = new MSearchColumnType(a, FilterEnum.STRING, null, "", "", false);
                        break;
                    case "planname":
                    case "groupname":
                    case "accountname":
                        b = new ExGridDataColumn((SqlColumn)a, false, true, new ExGridDataFilter(JwDataGridFilterType.TextFilter), null);
                        d = new MSearchColumnType(a, FilterEnum.STRING, null, "", "", false);
                        break;
                    case "optimizationtargetid":
                        b = new ExGridDataColumn((SqlColumn)a, false, true, new ExGridDataFilter(JwDataGridFilterType.TextFilter), null);
                        d = new MSearchColumnType(a, FilterEnum.STRING, null, "", "", true);
                        break;
                    #endregion
                    #region 整数搜索
                    case "id":
                    case "platansearchversion":
                    case "parentid":
                    case "groupid":
                    case "planid":
                    case "accountid":
                    case "serverstatus":
                    case "parentserverstatus":
                    case "serverstatuscode":
                    case "parentserverstatuscode":
                        // Id and status-code columns are built with the first flag true and are
                        // searched as STRING with the last flag true, unlike the name columns
                        // above.
                        b = new ExGridDataColumn((SqlColumn)a, true, true, new ExGridDataFilter(JwDataGridFilterType.TextFilter), null);
                        d = new MSearchColumnType(a, FilterEnum.STRING, null, "", "", true);
                        break;
                    case "localnegativeid":
                        b = new ExGridDataColumn((SqlColumn)a, true, true, new ExGridDataFilter(JwDataGridFilterType.TextFilter), null);
                        d = new MSearchColumnType(a, FilterEnum.STRING, null, "", "", true);
                        break;
                    #endregion
                    // Any column not listed above becomes a numeric input-filter column searched
                    // as INT, and its title gets a unit suffix chosen by a case-sensitive ending
                    // of its name.
                    default:
                        string key = a.Title;
                        // Only the first matching ending is used: TIP, then CTR, then CPC; for
                        // example a column named AvgCPC with title X is shown as X（元）, and a name
                        // ending in lower-case cpc gets no suffix.
                        if (a.Name.EndsWith("TIP"))
                            key += "（千次展现）";
                        else if (a.Name.EndsWith("CTR"))
                            key += "（%）";
                        else if (a.Name.EndsWith("CPC"))
                            key += "（元）";
                        string desc = "";
                        if (CellFormatColumns.Contains(a.Name.ToLower()))
                            desc = "文本型数字";
                        b = new ExGridDataColumn((SqlColumn)a, key, false, true, new ExGridDataFilter(JwDataGridFilterType.Input));
                        d = new MSearchColumnType(a, FilterEnum.INT, null, key, desc, true);
                        break;
                }
               
            }
            catch (Exception ex)
            { 
                log.Error("获取DataGridColumns时发生错误.", ex); 
            }
        }

        /// <summary>
        /// Builds the local-status condition from the first picked value; two picked values return
        /// null, so no local-status condition is built, and a missing or unparsable value counts as
        /// 0.
        /// </summary>
        WhereBuilder FilterValue_LocalStatus(SqlColumn a, MSearchFilter b)
        {
            WhereBuilder where = new WhereBuilder();
            try
            {
                var item = b.FilterItem;
                if (item.ValueList != null && item.ValueList.Count == 2)
                    return null;

                int value = 0;
                if (item.ValueList != null && item.ValueList.Count > 0)
                    value = MyConvert.ToInt(item.ValueList[0], 0);

                // Value 0 selects rows whose LocalStatus is neither empty, "[]" nor null, or whose
                // RepeatStatus is neither 0 nor null; any other value selects rows where
                // LocalStatus is empty, "[]" or null and RepeatStatus is also 0 or null, so the
                // two branches are exact complements.
                if (value == 0)
                {
                    where = CrownCommonKeyEditor.LocalStatus != "" & CrownCommonKeyEditor.LocalStatus != "[]" & CrownCommonKeyEditor.LocalStatus != new Value(null);
                    where.Or(CrownCommonKeyEditor.RepeatStatus != (Value)0 & CrownCommonKeyEditor.RepeatStatus != new Value(null));
                }
                else
                {
                    where = CrownCommonKeyEditor.LocalStatus == "" | CrownCommonKeyEditor.LocalStatus == "[]" | CrownCommonKeyEditor.LocalStatus == new Value(null);
                    where.And(CrownCommonKeyEditor.RepeatStatus == (Value)0 | CrownCommonKeyEditor.RepeatStatus == new Value(null));
                }
                return where;
            }
            catch (Exception ex)
            {
                log.Error("本地状态筛选时发生错误", ex);
                return where;
            }
        }

        /// <summary>
        /// Collects status codes for each picked item and builds an IN or NOT IN condition on the
        /// filtered column; TextList and ValueList are read with the same index, so TextList must
        /// have at least as many entries as ValueList.
        /// </summary>
        WhereBuilder FilterValue_Status(SqlColumn a, MSearchFilter b)
        {
            WhereBuilder where = new WhereBuilder();
            try
            {
                Column column = a.Column;
                var item = b.FilterItem;

                List<long> codes = new List<long>();
                for (int i = 0; i < item.ValueList.Count; i++)
                {
                    string text = item.TextList[i];
                    // A text that CommonFilterHelper maps to a code list is widened to all of
                    // those codes; otherwise the item's own value is parsed, with 0 for unparsable
                    // input.
                    var list = CommonFilterHelper.GetCode(EMaterialType.关键词, text);
                    if (list != null)
                        codes.AddRange(list);
                    else
                        codes.Add(MyConvert.ToInt(item.ValueList[i], 0));
                }
                // With nothing picked, a one-element code list is used so the IN or NOT IN clause
                // always has a value.
                if (codes.Count <= 0)
                    codes = new List<long>() { 999999L };

                // Equal, Contain and BeginWith all become IN; the three negative signs become NOT
                // IN; any other sign returns an empty condition.
                switch (item.FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Contain:
                    case EFilterSign.BeginWith:
                        var inValues = new List<Value>();
                        foreach (var code in codes)
                            inValues.Add(new Value(code));
                        where.And(column == inValues.ToArray());
                        break;
                    case EFilterSign.NotContain:
                    case EFilterSign.NotBeginWith:
                    case EFilterSign.NotEqual:
                        var notInValues = new List<Value>();
                        foreach (var code in codes)
                            notInValues.Add(new Value(code));
                        where.And(column != notInValues.ToArray());
                        break;
                    default:
                        return where;
                }
                return where;
            }
            catch (Exception ex)
            {
                log.Error("状态筛选时发生错误", ex);
                return where;
            }
        }

        #endregion

        /// <summary>
        /// Asks the grid to reload, which runs the grid's data loading and therefore
        /// JwDataGrid_Content_LoadData again.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        CrownCommonKeyItem[] JwDataGrid_Content_LoadData(ExGridDataCondition a)
        {
            return mSearchCache.GetIndexs<CrownCommonKeyItem>(JwDataGrid_Content_GetSearchIndex(a));
        }

        /// <summary>
        /// Selects the display columns starting from AdvancedStylesList and inner joins the editor
        /// row by Id, then group, plan, group editor, plan editor and account; because every join
        /// is inner, a record is listed only when all of these related rows exist.
        /// </summary>
        Command CreateCommond()
        {
            var _cmd = AdvancedStylesList.Select(BCrownCommonKey.DisplayColumn.Values.ToArray());
            _cmd.InnerJoin(AdvancedStylesList, CrownCommonKeyEditor, new ColumnPair(AdvancedStylesList.Id, CrownCommonKeyEditor.Id));
            _cmd.InnerJoin(AdvancedStylesList, GroupList, new ColumnPair(AdvancedStylesList.GroupId, GroupList.GroupId));
            _cmd.InnerJoin(GroupList, PlanList, new ColumnPair(GroupList.PlanId, PlanList.PlanId));
            _cmd.InnerJoin(GroupList, GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
            _cmd.InnerJoin(PlanList, PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
            _cmd.InnerJoin(PlanList, Sem.Account, new ColumnPair(PlanList.AccountId, Sem.Account.AccountId));
            return _cmd;
        }

        /// <summary>
        /// Makes one SearchIndex per selected tree item, pointing at that account's table index;
        /// the grid's condition is copied so the per-item group and plan restrictions do not change
        /// the shared condition, and the cache sort is set from the same condition.
        /// </summary>
        SearchIndex[] JwDataGrid_Content_GetSearchIndex(ExGridDataCondition a)
        {
            try
            {
                mOSearchCondition = a;

                var indexs = new List<SearchIndex>();

                foreach (var item in SelectTreeItems)
                {
                    var index = new SearchIndex();
                    index.Index = DBKeyHelper.GetTableIndex(item.accId);
                    if (mOSearchCondition != null && mOSearchCondition.Where != null)
                        index.Where = mOSearchCondition.Where.Copy();
                    
                    WhereBuilder w = null;
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        // Group ids and plan ids are ORed; for example group ids 11 and 12 with
                        // plan id 5 give GroupId IN (11, 12) OR PlanId IN (5), which is then ANDed
                        // onto the copied grid condition.
                        w = (WhereBuilder)(AdvancedStylesList.GroupId == item.Ids.ToArray());
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (w == null)
                            w = (WhereBuilder)(AdvancedStylesList.PlanId == item.FirstLevelIds.ToArray());
                        else
                            w.Or(AdvancedStylesList.PlanId == item.FirstLevelIds.ToArray());
                    }

                    if (index.Where == null)
                        index.Where = w;
                    else
                        index.Where.And(w);

                    indexs.Add(index);
                }

                // a.Sort is read even when a is null; the resulting exception is caught and the
                // method returns null.
                mSearchCache.Sort = a.Sort;


                return indexs.ToArray();
            }
            catch (Exception ex)

            {
                // Returns null on failure, so callers that call ToList on the result, such as
                // CrownCommonKeyEdit_GetExSelectedKey, end up in their own catch.
                log.Error("获取SearchIndex失败", ex);
                return null;
            }
        }

        #region 左侧列表 筛选

        /// <summary>
        /// Refreshes the visible rows and, when exactly one row is selected, reloads the side edit
        /// panel for it so it shows values saved by the last edit.
        /// </summary>
        void CrownCommonKeyEdit_RefreshGrid()
        {
            RowStatusChanged();
            if (CrownCommonKeyEdit_GetSelectedCount() == 1)
            {
                CrownCommonKeyEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList(), false);
            }
        }

        #endregion

        #region 导出
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Only the rows selected at click time are exported; the key list is captured here
                // and used later inside the queued work.
                List<SearchKey> _Keys = JwDataGrid_Content.GetSelectedKeys();

                if (_Keys == null || _Keys.Count == 0)
                {
                    JwMessageBox.Show("未选中数据，请选择", "提示");
                    return;
                }


                TrackingManager.ClickAsync(ETrackCode.导出, 1012000, "乾坤导出", "/Page/CrownCommonKeyControl/Click/Button_Export_Click");


                // The starting folder comes from the last export location, and the chosen folder
                // is written back after the dialog so the next export opens there.
                var path = AppConfig.Method.GetExportPathEvent();


                var _FileName = string.Empty;

                Microsoft.Win32.SaveFileDialog basicDialog = new Microsoft.Win32.SaveFileDialog();

                basicDialog.InitialDirectory = path;
                // FileHelper supplies a default file name based on 短语管理 that is numbered for the
                // export folder.
                basicDialog.FileName = FileHelper.FileAttachNum_FileName(path, "短语管理", ".csv");
                basicDialog.DefaultExt = ".csv";
                basicDialog.Filter = "CSV文件|*.csv";
                basicDialog.RestoreDirectory = true;

                if (basicDialog.ShowDialog() == false)
                    return;
                var fileInfo = new FileInfo(basicDialog.FileName);
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);

                //获取选择的列
                _FileName = basicDialog.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                var showcolumns = JwDataGrid_Content.GetJwColumns();
                if (showcolumns == null || showcolumns.Count <= 0)
                {
                    return;
                }

                // Only visible columns are written, and Tag and LocalStatus are always dropped
                // because their cells are templates rather than exportable values.
                foreach (var item in showcolumns)
                {
                    if (item.Visibility == Visibility.Visible
                        && !item.Column.Name.ToLower().Equals(CrownCommonKeyEditor.Tag.Name.ToLower())
                        && !item.Column.Name.ToLower().Equals(CrownCommonKeyEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(item);
                    }
                }
                var _title = "短语管理";
                
                    // The file writing runs as a queued operation with a progress window; the
                    // columns and keys are built on the calling thread before it is queued.
                    WindowOperationQueueManager.AddOperateUiNoDialog(_title, "正在整理。。。", (CustomProgress a) =>
                  {

                      int total = _Keys.Count;
                      int success = 0;

                      a.ReportProgress(0, total);

                      int columnCnt = 0;
                      using (var os = new FileStream(_FileName, FileMode.Create))
                      {
                          // Writes with the process default encoding through CsvHelper using
                          // invariant culture, so number formatting does not follow the user's
                          // regional settings.
                          using (StreamWriter sw = new StreamWriter(os, Encoding.Default))
                          {
                              using (var exportExcel = new CsvWriter(sw, new CsvConfiguration(CultureInfo.InvariantCulture)))
                              {
                                  #region 写头部
                                  // With no exportable column the file has already been created,
                                  // so it is left empty and no completion is reported.
                                  if (_ColumnsList == null || _ColumnsList.Count == 0)
                                      return;
                                  

                                  foreach (var item in _ColumnsList)
                                  {
                                      var col = item.ColumnTitle;
                                      ELocalMateriayType type;
                                      // When the column's table is known to ExportHelper the
                                      // header uses its export title; otherwise the grid's column
                                      // title is written.
                                      if (ExportHelper.TableNameTypes.TryGetValue(item.Column.Column.Table.GetTableName(), out type))
                                      {
                                          col = ExportHelper.GetTitle(type, item.Column);
                                      }
                                      exportExcel.WriteField(col);
                                  }
                                  exportExcel.NextRecord();
                                  #endregion

                                  //逐个写入
                                  foreach (var item in JwDataGrid_Content.GetDataRow(_Keys.ToArray()))
                                  {
                                      // Both counters rise once per row returned by GetDataRow, so
                                      // the failure count reported at the end is the number of
                                      // selected keys that produced no row; for 10 keys and 8 rows
                                      // the result reads 8 succeeded and 2 failed.
                                      columnCnt++;
                                      success++;
                                      foreach (var col in _ColumnsList)
                                      {
                                          object obj = item[col.Column];
                                          if (obj == null)
                                          {
                                              // Null cells become empty fields here, so
                                              // ObjToString never sees null from this loop.
                                              exportExcel.WriteField(string.Empty);
                                              continue;
                                          }

                                          //写入结果
                                          var _value = ObjToString(col.Column.Column, obj);
                                          
                                              exportExcel.WriteField(_value);

                                      }
                                      a.ReportProgress(columnCnt, total, success);
                                      exportExcel.NextRecord();
                                  }
                              }
                          }
                      }

                      a.ReportComplete(success, total - success, _FileName, _title, "更新成功{0}条，失败{1}条。");

                      TrackingManager.ClickAsync(ETrackCode.导出, 1012001, "乾坤导出成功", "/Page/CrownCommonKeyControl/Click/Button_Export_Click");

                  });
            }
            catch (Exception ex)
            {
                log.Error("乾坤导出发生错误", ex);
            }

        }

        /// <summary>
        /// Formats one cell value for CSV by lower-cased column name; on any exception the raw
        /// value is returned unchanged so the export carries on.
        /// </summary>
        object ObjToString(Column s, object b)
        {
            string name;
            try
            {
                if (b == null)
                    return "--";
                name = s.Name.ToLower();
                switch (name)
                {
                    case "optimizationtarget":
                        // Platform codes are looked up in EnumFilterManager.PlatformName; an
                        // unknown code, or an unparsable value read as 0 and not found, is written
                        // as --.
                        var pt = MyConvert.ToInt(b, 0);
                        string result;
                        if (EnumFilterManager.PlatformName.TryGetValue(pt, out result))
                        {
                            return result;
                        }
                        return "--";
                    case "status":
                        var _StatusId = MyConvert.ToInt(b, 0);
                        // Looks the status name up for the phrase material type on the search
                        // device; an unknown code becomes --.
                        var _mStatus = QuaveNor.SEM.StatusManager.GetStatus(EPlatform.搜狗, EMaterialType.短语, _StatusId, EDevice.搜索端);
                        if (_mStatus == null) return "--";
                        return _mStatus.Name;
                        
                    case "pausedesc":
                        return CommonTypeManager.GetPauseDesc(b);
                    case "optimizationtargetid":
                    case "localnegativeid":
                        // Values made only of digits get a leading apostrophe so spreadsheet
                        // programs keep them as text, for example 12345678901234567 becomes
                        // '12345678901234567 and keeps every digit; other values are written as
                        // they are.
                        var re = new Regex("^[0-9]+$");
                        if (re.IsMatch(b.ToString()))
                        {
                            return "'" + b.ToString();
                        }
                        return b.ToString();

                    case "click":
                    case "ctr":
                    case "conversion":
                    case "exposuretraffic":
                    case "clicktraffic":
                        // For these metrics 0, including unparsable input, is written as -- and
                        // any other value goes through DisplayHelper.Double.
                        double d = MyConvert.ToDouble(b, 0);
                        if (d == 0)
                            return "--";
                        return DisplayHelper.Double(d);
                    default:

                        if (s.Type == DataType.Float)
                        {
                            double t = MyConvert.ToDouble(b, 0);
                            // Float columns whose title contains "rate" are written as
                            // percentages, and others as plain numbers. Zero becomes "--" in both
                            // cases.
                            if (s.Title.IndexOf("率") >= 0)
                            {
                                if (t == 0)
                                    return "--";
                                return DisplayHelper.DoublePercent(t);
                            }
                            else
                            {
                                if (t == 0)
                                    return "--";
                                return DisplayHelper.Double(t);
                            }
                        }
                        // Non-float columns not named above are returned as the original object
                        // and written by CsvHelper as such.
                        return b;
                }
            }
            catch (Exception ex)
            {
                log.Error("导出时发生错误", ex);
                return b;
            }
            
        }

        #endregion
        #region 上传

        /// <summary>
        /// Opens the upload window for the phrase keyword type; it receives the key-dictionary
        /// method as a delegate rather than the keys, so the selection is read whenever the window
        /// calls it.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected_JwDataGrid())
                {
                    JwMessageBox.Show("未选中数据，请选择",  "提示");
                    return;
                }
                var _UploadWindow = new UploadWindow(JwDataGrid_Content_GetSelectedKeysDic, ELocalMateriayType.短语关键词, false);
                ShellWindow.PopupShowDialog("上传", _UploadWindow, Window.GetWindow(this));


            }
            catch (Exception ex)
            {
                log.Error("打开上传窗口时发生错误", ex);
            }
        }

        /// <summary>
        /// 选择设置协助URL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SetTrackUrl_Click(object sender, RoutedEventArgs e)
        {

        }

        #endregion

        #region 添加按钮

        /// <summary>
        /// Opens the add dialog with no source data; only a true dialog result triggers
        /// RowStatusChanged, which refreshes the visible rows rather than reloading the data.
        /// </summary>
        public void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //打开添加窗口
                CrownCommonKeyAdd page = new CrownCommonKeyAdd(null);
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.短语关键词) + " - 添加", page, System.Windows.Window.GetWindow(this)))
                {
                    RowStatusChanged();
                }
            }
            catch (Exception ex)
            {
                log.Error("打开添加窗口时发生错误", ex);
            }
        }

        #endregion

        #region 删除按钮事件

        /// <summary>
        /// Asks for confirmation, then hands DeleteManager the selection-model delegate, the
        /// current selected count, the material type and the delete operation.
        /// </summary>
        private void JwButtonBoxItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected_JwDataGrid())
                {
                    JwMessageBox.Show("未选中数据，请选择", "提示");
                    return;
                }
                if (JwMessageBox.Show("是否删除选中的数据？", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }
                DeleteManager.Delete(CrownCommonKeyEdit_GetExSelectedKey, CrownCommonKeyEdit_GetSelectedCount(), ELocalMateriayType.短语关键词, BCrownCommonKey.Delete);
            }
            catch (Exception ex)
            {
                log.Error("删除乾坤物料发生错误", ex);
            }
        }

        /// <summary>
        /// Runs without a confirmation prompt, and passes the count as a delegate instead of the
        /// value, so DeleteManager reads it when it needs it.
        /// </summary>
        void JwButtonBoxItem_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected_JwDataGrid())
                {
                    JwMessageBox.Show("未选中数据，请选择",  "提示");
                    return;
                }
                DeleteManager.DeleReAdd(CrownCommonKeyEdit_GetExSelectedKey, CrownCommonKeyEdit_GetSelectedCount, ELocalMateriayType.短语关键词, BCrownCommonKey.DeleteReAdd);
            }
            catch (Exception ex)
            {
                log.Error("删除重新添加发生错误", ex);
            }
        }

        /// <summary>
        /// Unlike delete, the selection model is built here before RestoreManager runs, while the
        /// count is still passed as a delegate.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected_JwDataGrid())
                {
                    JwMessageBox.Show("未选中数据，请选择",  "提示");
                    return;
                }
                if (JwMessageBox.Show("是否还原选中的数据？", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }

                RestoreManager.Restore(CrownCommonKeyEdit_GetExSelectedKey(), CrownCommonKeyEdit_GetSelectedCount, ELocalMateriayType.短语关键词, BCrownCommonKey.Restore);
            }
            catch (Exception ex)
            {
                log.Error("还原乾坤物料发生错误", ex);
            }

        }

        #endregion

        #region 复制粘贴

        /// <summary>
        /// Refuses an empty selection and anything over 5000 rows, so 5000 proceeds and 5001 is
        /// refused; the toolbar button passes 100 as the last argument, while menu items and the
        /// hotkey pass 0.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("未选中数据，请选择", "提示");
                    return;
                }
                else
                {
                    if (count > 5000)
                    {
                        JwMessageBox.Show("单次复制最多5000条", "提示");
                        return;
                    }

                    if (sender is JwButtonImage)
                    {
                        CopyManager.Copy(JwDataGrid_Content_GetSelectedKeys,
                        GetSelectedKeysDic, count,
                    ELocalMateriayType.短语关键词, BCrownCommonKey.mCopyColumns, BCrownCommonKey.Copy
                       , false,
                        100
                        );
                    }
                    else
                    {
                        CopyManager.Copy(JwDataGrid_Content_GetSelectedKeys,
                       GetSelectedKeysDic, count,
                        ELocalMateriayType.短语关键词, BCrownCommonKey.mCopyColumns, BCrownCommonKey.Copy
                       , false, 
                        0
                       );
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error("复制乾坤物料发生错误", ex);
            }
        }

        /// <summary>
        /// Uses the same 5000-row limit, message and sender test as copy, with the count read
        /// through CrownCommonKeyEdit_GetSelectedCount, which returns the same grid value.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = CrownCommonKeyEdit_GetSelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show("未选中数据，请选择", "提示");
                    return;
                }
                else
                {
                    if (count > 5000)
                    {
                        JwMessageBox.Show("单次复制最多5000条", "提示");
                        return;
                    }

                    if (sender is JwButtonImage)
                    {
                        CopyManager.Cut(JwDataGrid_Content_GetSelectedKeys,
                        GetSelectedKeysDic, count,
                    ELocalMateriayType.短语关键词, BCrownCommonKey.mCopyColumns, BCrownCommonKey.Copy,
                        100
                        );
                    }
                    else
                    {
                        CopyManager.Cut(JwDataGrid_Content_GetSelectedKeys,
                       GetSelectedKeysDic, count,
                        ELocalMateriayType.短语关键词, BCrownCommonKey.mCopyColumns, BCrownCommonKey.Copy,
                        0
                       );
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error("复制乾坤物料发生错误", ex);
            }
            
        }

        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Returns silently unless the clipboard model holds phrase keywords, so data cut
                // or copied from another material type is ignored here.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.短语关键词) return;

                ModuleBatchCopy _Page = new ModuleBatchCopy();
                // Pastes phrase keywords under chosen target groups; the submit handler does the
                // copying, and a true dialog result reloads the grid.
                _Page.SetType(ELocalMateriayType.短语关键词, ELocalMateriayType.推广组);
                _Page.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ContentButtonClickEvnet_Paste);

                if (ShellWindow.PopupShowDialog("批量批量复制", _Page, Window.GetWindow(this)))
                {
                    RefreshData();
                }

                
            }
            catch (Exception ex)
            { log.Error("批量复制数据时发生错误", ex); }
        }

        /// <summary>
        /// Reads the chosen targets and the clipboard model, starts the copy on a pool thread and
        /// returns the dialog result at once without waiting for the copy to finish.
        /// </summary>
        private IResult ContentButtonClickEvnet_Paste(UserControlPopup.ButtonType buttonType, UserControlPopup content)
        {
            ModuleBatchCopy win = (ModuleBatchCopy)content;
            var _TargetParent = win.Result.Data;
            var data = CopyCutPasteHelper.GetModel();
            ThreadPoolHelper.Work(() =>
            {
                try
                {

                    // Source keys are grouped by account database index into record-id lists, the
                    // same shape GetSelectedKeysDic builds from grid selections.
                    var _SourceDic = GetSelectedKeysDic(data.Indexs);
                    string strTitle = "批量批量复制";
                    var _Progress = new Prilarix.Common.Progress(strTitle, null);
                    WindowOperationQueueManager.AddOperateUi(_Progress, strTitle, "正在复制物料……", (CustomProgress customProgress) =>
                     {
                         //先算总数量
                         int sourceCount = 0;
                         foreach (var item in _SourceDic.Values)
                         {
                             sourceCount += item.Count;
                         }
                         int targetCount = 0;
                         foreach (var item in _TargetParent)
                         {
                             foreach (var item2 in item.Value)
                             {
                                 targetCount += item2.Value.Count;
                             }
                         }

                         // Progress is counted as every source row times every target id; for 3
                         // source rows and targets holding 2 and 4 ids the total is 3 × 6 = 18.
                         var totalCount = sourceCount * targetCount;

                         customProgress.ReportProgress(0, totalCount);
                         _Progress.TotalValue = totalCount;
                         _Progress.SetValue(0);

                         // Up to four target keys are pasted at once; each worker checks for
                         // cancel before starting, and after a cancel ReportComplete is skipped.
                         Parallel.ForEach(_TargetParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (a) =>
                         {
                             if (_Progress.IsCancel)
                                 return;
                             var dicList = _TargetParent[a];
                             BCrownCommonKey.Paste(_Progress, a, dicList, data.EditType, _SourceDic);
                         });

                         if (_Progress.IsCancel)
                             return;

                         customProgress.ReportComplete();
                     });

                    // DeleteManager.Refresh, when set, is raised on the UI thread with the target
                    // keys once AddOperateUi has returned.
                    InvokeHelper.Invoke(() =>
                    {
                        DeleteManager.Refresh?.Invoke(ELocalMateriayType.短语关键词, _TargetParent.Keys.ToList());
                    }, null);
                }
                catch (Exception ex)
                { log.Error("批量复制数据时发生错误", ex); }
                    }, "");

            return win.Result;
        }

        #endregion

        #region 批量添加参数
        /// <summary>
        /// Opens the batch parameter editor for the selection; the last returned model is kept so
        /// the next opening starts from the values used before.
        /// </summary>
        private void JwButtonBoxItem_AddParameter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected_JwDataGrid())
                {
                    JwMessageBox.Show("未选中数据，请选择",  "提示");
                    return;
                }

                ModuleWordEdit _ModuleWordEdit = new ModuleWordEdit(
                    ELocalMateriayType.短语关键词,
                    CrownCommonKeyEdit_GetExSelectedKey,
                    RowStatusChanged,
                    CrownCommonKeyEdit_GetSelectedCount,
                    WordEditModel);

                ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.短语关键词) + " - 添加参数", _ModuleWordEdit, Window.GetWindow(this));

                // The stored model is replaced only when the dialog returns data, so a cancelled
                // dialog keeps the earlier values.
                if (_ModuleWordEdit.GetValue().Data != null)
                {
                    WordEditModel = _ModuleWordEdit.GetValue().Data;
                }

            }
            catch (Exception ex)
            {
                log.Error("打开批量修改参数窗口时发生错误", ex);
            }
        }
        /// <summary>
        /// Null until the parameter dialog first returns data; it lives as long as this control.
        /// </summary>
        WordEditModel WordEditModel = null;
        #endregion

        #region URL编辑

        /// <summary>
        /// Same pattern as the parameter editor: it edits the selection and keeps the last returned
        /// URL model for the next opening.
        /// </summary>
        private void JwButtonBoxItem_UrlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected_JwDataGrid())
                {
                    JwMessageBox.Show("未选中数据，请选择", "提示");
                    return;
                }

                ModuleURLEdit _ModuleURLEdit = new ModuleURLEdit(
                    ELocalMateriayType.短语关键词,
                    CrownCommonKeyEdit_GetExSelectedKey,
                    RowStatusChanged,
                    CrownCommonKeyEdit_GetSelectedCount,
                    URLEditModel);

                ShellWindow.PopupShowDialog("批量修改URL属性", _ModuleURLEdit, Window.GetWindow(this));

                if (_ModuleURLEdit.GetValue().Data != null)
                {
                    URLEditModel = _ModuleURLEdit.GetValue().Data;
                }

            }
            catch (Exception ex)
            {
                log.Error("打开URL编辑时发生错误", ex);
            }
        }
        /// <summary>
        /// Null until the URL dialog first returns data.
        /// </summary>
        URLEditModel URLEditModel = null;

        #endregion

        #region URL参数

        private void JwButtonBoxItem_UrlParameter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected_JwDataGrid())
                {
                    JwMessageBox.Show("未选中数据，请选择");
                    return;
                }

                string title = "添加URL参数";
                ModuleUrlParam _ModuleUrlParam = new ModuleUrlParam();
                // Starts true and is changed only through the ref argument of AddParameter, so
                // cancelling the dialog never shows the tip window.
                bool isSuccess = true;
                if (ShellWindow.PopupShowDialog(title, _ModuleUrlParam, Window.GetWindow(this)))
                {
                    ParaEditManager.AddParameter(CrownCommonKeyEdit_GetExSelectedKey, CrownCommonKeyEdit_GetSelectedCount,
                        ELocalMateriayType.短语关键词, CrownCommonKeyEdit_RefreshGrid, _ModuleUrlParam.Result.Data, ref isSuccess);
                    RowStatusChanged();
                }

                if (!isSuccess)
                {
                    // Shown modally and centred on the application's main window rather than on
                    // this control's window.
                    new TrackParaTip()
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    }.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                log.Error("添加URL参数时发生错误", ex);
            }
        }

        #endregion

        #region JwDataGrid_Content_SelectedKeysChanged

        /// <summary>
        /// With no selection the panel gets an empty list and a null flag; with one row it gets
        /// that row's key and false; with several rows it gets an empty list and true; any
        /// selection also enables the panel.
        /// </summary>
        void JwDataGrid_Content_SelectedKeysChanged(List<string> Keys)
        {
            try
            {
                bool? _IsKeywordChinese = null;
                var selectList = new List<string>();
                if (JwDataGrid_Content.HasSelected)
                {
                    if (JwDataGrid_Content.SelectedOne)
                    {
                        _IsKeywordChinese = false;
                        selectList = JwDataGrid_Content.GetSelectedKeysList();
                    }
                    else
                    {
                        _IsKeywordChinese = true;
                    }
                    if (CrownCommonKeyEdit.IsEnabled != true)
                    {
                        CrownCommonKeyEdit.IsEnabled = true;
                    }
                }
                CrownCommonKeyEdit.LoadData(selectList, _IsKeywordChinese);
            }
            catch (Exception ex)

            {
                log.Error("选择物料变更时发生错误", ex);
            }
        }

        /// <summary>
        /// A change that adds nothing disables the side panel and clears it, however many rows were
        /// removed.
        /// </summary>
        void JwDataGrid_Content_SelectedCountChanged(int _Add, int _Remove)
        {
            if (_Add <= 0)
            {
                CrownCommonKeyEdit.IsEnabled = false;
                CrownCommonKeyEdit.LoadData(new List<string>(), null);
            }
            else
            {
                CrownCommonKeyEdit.IsEnabled = true;
            }
        }

        #endregion

        #region 选中数据

        int CrownCommonKeyEdit_GetSelectedCount()
        {
            return this.JwDataGrid_Content.SelectedCount;
        }

        bool HasSelected_JwDataGrid()
        {
            return JwDataGrid_Content.HasSelected;
        }

        void Menu_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            JwDataGrid_Content.SetSelectedAll();
        }

        /// <summary>
        /// Groups keys by database index id into lists of record ids, keeping duplicates and order;
        /// keys (7,100), (7,101) and (9,200) give {7:[100,101], 9:[200]}; the second key part is
        /// unboxed to long, so it must hold a boxed long.
        /// </summary>
        Dictionary<long, List<long>> GetSelectedKeysDic(List<SearchKey> keys)
        {
            var dic = new Dictionary<long, List<long>>();
            for (int i = 0; i < keys.Count; i++)
            {
                if (!dic.ContainsKey(keys[i].DBIndex.ID))
                    dic[keys[i].DBIndex.ID] = new List<long>();
                dic[keys[i].DBIndex.ID].Add((long)keys[i].Key[1]);
            }
            return dic;
        }

        /// <summary>
        /// Reads the selection inside InvokeHelper.Invoke, so it can be handed as a delegate to
        /// windows that call it outside the UI thread.
        /// </summary>
        Dictionary<long, List<long>> JwDataGrid_Content_GetSelectedKeysDic()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() => { _Keys = JwDataGrid_Content.GetSelectedKeys(); }, null);
            return GetSelectedKeysDic(_Keys);
        }

        List<SearchKey> JwDataGrid_Content_GetSelectedKeys()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// Builds the selection model batch managers use: the search indexes from the last grid
        /// condition, a dictionary of account to record ids, and one SelectedIndex per account
        /// built from that dictionary.
        /// </summary>
        GetExSelectedModel CrownCommonKeyEdit_GetExSelectedKey()
        {
            var model = new GetExSelectedModel();
            model.GetDic = new Dictionary<long, List<long>>();
            try
            {
                List<SearchKey> keys = new List<SearchKey>();
                // When the result has at least MaxDisplay rows and IsSelectedAll is true or null,
                // the model switches to except mode and carries the excepted keys instead of the
                // selected ones, leaving the managers to work out the rows from the indexes.
                if (JwDataGrid_Content.TotalCount >= JwDataGrid_Content.MaxDisplay && JwDataGrid_Content.IsSelectedAll != false)
                {
                    model.IsExceptSelected = true;
                    keys = JwDataGrid_Content.GetExceptSelectedKeys();
                    model.mIndexs = JwDataGrid_Content_GetSearchIndex(mOSearchCondition).ToList();
                }
                else
                {
                    model.IsExceptSelected = false;
                    keys = JwDataGrid_Content.GetSelectedKeys();
                    model.mIndexs = JwDataGrid_Content_GetSearchIndex(mOSearchCondition).ToList();
                }

                if (keys != null && keys.Count > 0)
                {
                    model.GetDic = GetSelectedKeysDic(keys);
                }

                model.GetSelected = new List<SelectedIndex<long>>();
                foreach (var accId in model.GetDic.Keys)
                {
                    model.GetSelected.Add(new SelectedIndex<long>(2, accId, model.GetDic[accId], 0L));
                }
            }
            catch (Exception ex)
            {
                // After a failure the partly built model is still returned, with an empty
                // dictionary unless it was filled before the error.
                log.Error("获取选中数据时发生错误", ex);
            }
            return model;
        }

        /// <summary>
        /// Queues the visible-row refresh on the UI thread without waiting, so it can be called
        /// from worker callbacks; errors are logged inside the queued action.
        /// </summary>
        void RowStatusChanged()
        {
            InvokeHelper.BeginInvoke(() =>
            {
                try
                {
                    JwDataGrid_Content.FreshChontrol();
                }
                catch (Exception ex)
                {
                    log.Error("刷新数据时发生错误", ex);
                }
            }, null);
        }

        /// <summary>
        /// Rebuilds the columns and the static advanced-search list from the current configuration,
        /// resets the grid's columns with no sort argument and reloads the data.
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                int fixedCount;
                var columns = GetColumns(out fixedCount);
                JwDataGrid_Content.ResetColumn(mSearchCache, columns, null, fixedCount);
                JwDataGrid_Content.ToRefreshData();
            }
            catch (Exception ex)
            {
                log.Error("重置列时发生错误", ex);
            }
        }

        #endregion

        /// <summary>
        /// Needs no selection; it opens batch add for phrase keywords over the account and group
        /// tree and does not refresh the grid afterwards.
        /// </summary>
        private void JwButtonBoxItem_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleBatchAdd page = new ModuleBatchAdd();
                page.SetType(ELocalMateriayType.短语关键词, EExBatchTreeType.AccountGroup);
                ShellWindow.PopupShowDialog("批量添加", page, Window.GetWindow(this)); 
            }
            catch (Exception ex)
            { log.Error("打开批量添加窗口时发生错误", ex); }
        }
        #region 复制参数

        /// <summary>
        /// ParaEditManager gets CrownCommonKeyEdit_RefreshGrid as its callback, so the grid and the
        /// single-row side panel refresh after the copy.
        /// </summary>
        private void JwButtonBoxItem_CopyParameter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelected_JwDataGrid())
                {
                    JwMessageBox.Show("未选中数据，请选择", "提示");
                    return;
                }
                ParaEditManager.CopyParameter(CrownCommonKeyEdit_GetExSelectedKey, CrownCommonKeyEdit_GetSelectedCount, ELocalMateriayType.短语关键词, CrownCommonKeyEdit_RefreshGrid);
            }

            catch (Exception ex)
            {
                log.Error("乾坤物料复制参数发生错误", ex);
            }
        }

        #endregion

        #region 埋点

        /// <summary>
        /// Sends a browse event with a fixed code each time a text search runs.
        /// </summary>
        void TrackTextSearchCountPVEvent(object a)
        {
            TrackingManager.ClickAsync(ETrackCode.浏览, 2001000, "乾坤搜索", "/Page/CrownCommonKeyControl/Click/Button_Export_Click");
        }

        /// <summary>
        /// The sort column's name is appended to the event text when the argument is a
        /// JwDataGridColumnSort; otherwise the name part is empty.
        /// </summary>
        void TrackSortChangedPVEvent(object a)
        {
            string sortName = string.Empty;
            var sort = a as JwDataGridColumnSort;
            if (sort != null)
                sortName = sort.ColumnSortName;
            TrackingManager.ClickAsync(ETrackCode.浏览, 2005000, "乾坤排序：" + sortName, "/Page/CrownCommonKeyControl/Click/Button_Export_Click");
        }

        /// <summary>
        /// Only filters raised with an ExGridDataColumn are tracked; any other argument sends
        /// nothing.
        /// </summary>
        void TrackFilterPVEvent(object a)
        {
            var column = a as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.浏览, 2002000, "乾坤筛选：" + column.ColumnName, "/Page/CrownCommonKeyControl/Click/Button_Export_Click");
            }
        }

        #endregion

        #region 高级搜索

        /// <summary>
        /// Applies the clicked template, found in the Border's Tag, as the grid's custom filter
        /// named by the template and reloads; a template whose conditions produce no clause is
        /// ignored and the current filter stays.
        /// </summary>
        void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            var border = sender as Border;
            if (border != null)
                item = border.Tag as MAdvSearchTemplateItem;
            if (item == null)
                return;

            var where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0)
                return;

            JwDataGrid_Content.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// ANDs together the clauses AdvSearchManager builds for each condition, skipping
        /// conditions that produce none; null or empty input returns an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;

            foreach (var condition in conditions)
            {
                if (condition.Column.Type == DataType.String)
                {
                    // On string columns, IsNull becomes Equal to "" and IsNotNull becomes NotEqual
                    // to ""; this changes the template's condition objects in place, so a later
                    // call on the same template sees Equal or NotEqual.
                    if (condition.Filter.FilterSign == EFilterSign.IsNull || condition.Filter.FilterSign == EFilterSign.IsNotNull)
                    {
                        if (condition.Filter.FilterSign == EFilterSign.IsNull)
                        {
                            condition.Filter.FilterSign = EFilterSign.Equal;
                            condition.Filter.TextList = new List<string>() { "" };
                            condition.Filter.ValueList = new List<object>() { "" };
                        }
                        if (condition.Filter.FilterSign == EFilterSign.IsNotNull)
                        {
                            condition.Filter.FilterSign = EFilterSign.NotEqual;
                            condition.Filter.TextList = new List<string>() { "" };
                            condition.Filter.ValueList = new List<object>() { "" };
                        }
                    }
                }
                var w = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (w.WhereCount > 0)
                    where.And(w);
            }
            return where;
        }

        /// <summary>
        /// Opens the search popup loaded with the template from the button's Tag; saving calls
        /// AdvSearchSaved, which reloads the combo and applies the result.
        /// </summary>
        void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null)
                    return;
                var item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;

                ModuleAdvSearch page = new ModuleAdvSearch();
                page.IniAdvSearch(strRepeatSeachUnique, MSearchColumnTypeList, AdvSearchSaved, item);
                ShellWindow.PopupShowDialog("高级搜索", page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error(strRepeatSeachUnique + "编辑高级搜索时发生错误", ex);
            }
        }

        /// <summary>
        /// After confirmation it reloads the whole stored template list, removes the first entry
        /// with the same UUID, saves the list back and reloads the combo; if no UUID matches, the
        /// unchanged list is saved.
        /// </summary>
        void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null)
                    return;
                var item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;

                if (JwMessageBox.Show("确定删除模板【" + item.TemplateName + "】吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(strRepeatSeachUnique, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem found = null;
                    foreach (var template in templates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            found = template;
                            break;
                        }
                    }
                    if (found != null)
                        templates.Remove(found);

                    AdvSearchManager.SaveTemplates(strRepeatSeachUnique, User.UserId, templates);
                    InitExGridData_AdvSearch();
                }
            }
            catch (Exception ex)
            {
                log.Error(strRepeatSeachUnique + "删除高级搜索时发生错误", ex);
            }
        }

        /// <summary>
        /// A null template opens the popup for a new search over the current search columns.
        /// </summary>
        void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch page = new ModuleAdvSearch();
                page.IniAdvSearch(strRepeatSeachUnique, MSearchColumnTypeList, AdvSearchSaved, null);
                ShellWindow.PopupShowDialog("高级搜索", page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error(strRepeatSeachUnique + "添加高级搜索时发生错误", ex);
            }
        }

        /// <summary>
        /// Reloads the combo first, then applies the saved template even when its condition is
        /// empty, unlike a click on a combo item, which ignores empty ones.
        /// </summary>
        void AdvSearchSaved(MAdvSearchTemplateItem item)
        {
            InitExGridData_AdvSearch();
            if (item == null)
                return;

            var where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// Fetches the templates on a pool thread and assigns them to the combo through
        /// BeginInvoke, so until that runs the combo keeps showing its previous items.
        /// </summary>
        void InitExGridData_AdvSearch()
        {
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(strRepeatSeachUnique, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }

        #endregion
    }
}
