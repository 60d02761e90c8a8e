/*
 * Shows the keywords of the accounts chosen in the left tree in a data grid, and routes the grid's
 * selection into batch editing, copy, paste, delete, restore, upload and export actions. The grid
 * is fed by a SearchCache built on a multi-table join. The grid calls back into GetSearchIndexes
 * with its current condition, and that method stores the condition in sqlCondition. Later handlers
 * reuse the stored condition, so they act on whatever filter and sort the grid last loaded with.
 * Grid columns and the static advanced-search field list are rebuilt together from the saved
 * column configuration. Toolbar buttons, context-menu items and optional hotkeys call the same
 * handlers. Advanced-search templates are loaded on a pool thread and applied as a named custom
 * filter on the grid.
 */
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
#pragma warning disable CS8600
#pragma warning disable CS8602
namespace Prilarix.HuiChuan.Client.Controls
{
    using CsvHelper;
    using CsvHelper.Configuration;
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.ExControl;
    using Prilarix.HuiChuan.Bll;
    using Prilarix.HuiChuan.Client.Common;
    using Prilarix.HuiChuan.Client.Controls.Keyword;
    using Prilarix.HuiChuan.Client.Controls.Models;
    using Prilarix.HuiChuan.Client.Controls.Modules;
    using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
    using Prilarix.HuiChuan.Client.Controls.Upload;
    using Prilarix.HuiChuan.Client.ImportExport.Export;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using QuaveNor.Ellanix;
    using Prilarix.LanmeNia;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using Log = Prilarix.Common.Log;
    using InvokeHelper = Prilarix.Control.InvokeHelper;
    using ColumnConfigEnum = Prilarix.HuiChuan.ColumnConfigEnum;
    using ModuleSeniorUpdate = Prilarix.LanmeNia.Client.Controls.Modules.ModuleSeniorUpdate;

    /// <summary>
    /// 关键词控件
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {
        /// <summary>
        /// 显示数据列表
        /// </summary>
        private static readonly List<ColumnConfigEnum> DisPlayData = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.KeywordControl,
            ColumnConfigEnum.Head1,
            ColumnConfigEnum.Head2,
            ColumnConfigEnum.Head3,
            ColumnConfigEnum.Head4,
        };

        /// <summary>
        /// Advanced-search fields that match the grid columns, refilled by every GetColumns call.
        /// The field is static, so all KeywordControl instances share it, and template dialogs
        /// receive the list from the most recent column build.
        /// </summary>
        private static List<MSearchColumnType> BSearchFilter = new List<MSearchColumnType>();
        /// <summary>
        /// Fixed to "keyword" in the constructor. It is the storage key for search templates, the
        /// prefix of the folder filter name, and the prefix of several log messages.
        /// </summary>
        private readonly string SearchKey;
        /// <summary>
        /// 数据视图
        /// </summary>
        private SearchCache DataView;

        /// <summary>
        /// 查询条件
        /// </summary>
        private ExGridDataCondition sqlCondition;

        /// <summary>
        /// 切换文件夹桥梁
        /// </summary>
        public Action<string> FilterHeaderCloseAction;

        /// <summary>
        /// 模板设置url
        /// </summary>
        private MConditionTemplate tempUrlInfo;

        /// <summary>
        /// url编辑
        /// 记忆上次编辑
        /// </summary>
        private URLEditModel urlEditModel;

        /// <summary>
        /// 记忆上次出价
        /// </summary>
        private MEditPriceItem itemPrice;

        /// <summary>
        /// 关键词编辑
        /// </summary>
        private WordEditModel wordEditModel;

        /// <summary>
        /// 元素高亮的字段
        /// </summary>
        private static List<string> HighlightColumns = new List<string>()
        {
            HuiChuan.KeywordEditor.EditorTag.Name,
            HuiChuan.KeywordEditor.LocalStatus.Name
        };

        /// <summary>
        /// 快捷键命令
        /// </summary>
        private RoutedCommand AddCommand = new RoutedCommand();
        /// <summary>
        /// Each RoutedCommand is attached to its XAML command binding and key binding only when
        /// InitRelationship finds a configured hotkey for it; otherwise it stays unbound.
        /// </summary>
        private RoutedCommand BatchAddCommand = new RoutedCommand();
        private RoutedCommand DeleteReAddCommand = new RoutedCommand();
        private RoutedCommand CopyCommand = new RoutedCommand();
        private RoutedCommand CutCommand = new RoutedCommand();
        private RoutedCommand DeleteCommand = new RoutedCommand();
        private RoutedCommand PasteCommand = new RoutedCommand();
        private RoutedCommand RestoreCommand = new RoutedCommand();
        private RoutedCommand SelectAllCommand = new RoutedCommand();

        /// <summary>
        /// 
        /// </summary>
        public KeywordControl()
        {
            // SearchKey is readonly, so it can only be set here. It must hold its value before
            // BindEvents calls LoadSearchTemplates, which reads it.
            SearchKey = "keyword";
            // Must be non-null before the grid first asks for data, because GetSearchIndexes
            // iterates it. With an empty list no search index is produced, so the grid loads no
            // rows until tree items are set.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Has to run before the lines below, because they use named XAML elements such as
            // JwDataGrid_Keyword and the control's Resources.
            InitializeComponent();

            // The cache's key columns are KeywordId then AccountId. Convert later reads Key[0] of
            // each selected key as a long id, so keep this order in step with it.
            DataView = new SearchCache(CreatbrilaViaCommand(), new Column[] { HuiChuan.KeywordEditor.KeywordId, HuiChuan.Account.AccountId });
            // Columns are built before events are bound, so the grid exists when its callbacks and
            // event handlers are assigned.
            InitDataGrid();
            // Wires buttons, menus, grid callbacks, hotkeys and the template combo, and starts the
            // first template load.
            BindEvents();
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitDataGrid()
        {
            // Any failure while building columns is only logged, which leaves the grid without its
            // columns rather than failing construction.
            try
            {
                // displayIndex comes back from GetColumns as 3 plus the number of fixed configured
                // columns. It is passed straight to the grid.
                List<ExGridDataColumn> columns = GetColumns(out int displayIndex);
                // The default sort is the editor tag column, descending.
                ExGridDataSort sort = new ExGridDataSort(HuiChuan.KeywordEditor.EditorTag, ListSortDirection.Descending);
                // The grid receives the cache, the column list, the default sort and the display
                // index together; the last three numeric arguments are passed through unchanged.
                JwDataGrid_Keyword.InitDataGrid<ExGridDataColumn>(DataView, columns, sort, displayIndex, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                Log.Error("关键词初始化列表", ex);
            }
        }

        /// <summary>
        /// 获得列表列
        /// </summary>
        /// <param name="displayIndex"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumns(out int displayIndex)
        {
            // Reads the saved column configuration for the keys in DisPlayData; the second out
            // value is discarded.
            List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(DisPlayData, out int _);
            // Replaced rather than cleared, so repeated builds from RefreshColumns do not
            // accumulate duplicate search fields.
            BSearchFilter = new List<MSearchColumnType>();
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();

            // The local status column is always placed first. CreateColumn never sets a search
            // field for this column name, so statusSearch stays null here.
            CreateColumn(HuiChuan.KeywordEditor.LocalStatus, out ExGridDataColumn statusColumn, out MSearchColumnType statusSearch);
            if (statusColumn != null)
            {
                // Inserting at 0 on the still-empty list makes it the leftmost column.
                columns.Insert(0, statusColumn);
            }
            if (statusSearch != null)
            {
                BSearchFilter.Add(statusSearch);
            }

            CreateColumn(HuiChuan.KeywordEditor.EditorTag, out ExGridDataColumn tagColumn, out MSearchColumnType tagSearch);
            if (tagColumn != null)
            {
                // Inserting at index 1 relies on the status column already being at index 0, so
                // that the tag column ends up second.
                columns.Insert(1, tagColumn);
            }
            if (tagSearch != null)
            {
                BSearchFilter.Add(tagSearch);
            }

            // Counting starts at 3 and grows by one per fixed configured column; for example, two
            // fixed columns in the configuration give 5.
            displayIndex = 3;
            // Configured columns follow in saved order. Each is added only when its lowercased
            // name is a key of BKeyword.DisplayColumn, so unknown names are skipped along with
            // their fixed flag.
            foreach (ExColumnConfigModel config in configs)
            {
                if (BKeyword.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    CreateColumn(sqlColumn, out ExGridDataColumn column, out MSearchColumnType search);
                    if (column != null)
                    {
                        // The saved width overrides whatever width CreateColumn produced.
                        column.Width = config.Width;
                        columns.Add(column);
                        // A search field is registered only when its grid column was also created.
                        if (search != null)
                        {
                            BSearchFilter.Add(search);
                        }
                    }
                    // The fixed count increases even if CreateColumn returned no column, as long
                    // as the name was found in DisplayColumn.
                    if (config.IsFixed)
                    {
                        displayIndex++;
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// 创建列和查询字段
        /// </summary>
        /// <param name="column"></param>
        /// <param name="gridColumn"></param>
        /// <param name="searchColumn"></param>
        private void CreateColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            // Wraps the whole build so a failure on one column yields two null outputs instead of
            // an exception that would abort GetColumns.
            try
            {
                // Both out parameters start as null. Branches that set only the grid column, such
                // as local status and editor tag, leave no search field.
                gridColumn = null;
                searchColumn = null;
                // Dispatches on the lowercased column name. Any name not listed falls through to
                // the generic numeric column built after the switch.
                switch (column.Name.ToLower())
                {
                    case "localstatus":
                        {
                            DataTemplate template = null;
                            // The cell template is read from the XAML resources inside
                            // InvokeHelper.Invoke. It is used right after the call, so the invoke
                            // has to finish synchronously for template to be non-null.
                            InvokeHelper.Invoke(() =>
                            {
                                template = (this.Resources["LocalStatusColumn"] as DataGridTemplateColumn).CellTemplate;
                            });
                            // An enum filter with the shared error items, whose SQL is built by
                            // ErrorFilterWhere instead of the grid's default enum handling.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, ErrorFilterWhere);
                            gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30, null, null);
                            return;
                        }
                    case "editortag":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (this.Resources["EditorTagColumn"] as DataGridTemplateColumn).CellTemplate;
                            });
                            // The tag column uses the shared tag items and passes no custom where
                            // builder, so the grid's own enum filtering applies.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
                            gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30, null, null);
                            return;
                        }
                    // Plain text columns get a text filter in the grid and a Text-type field in
                    // advanced search.
                    case "accountname":
                    case "planname":
                    case "groupname":
                    case "destinationurl":
                    case "mobiledestinationurl":
                    case "monitorurl":
                    case "mobilemonitorurl":
                    case "keywordtag":
                    case "remark":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        return;
                    // The pause column uses the shared pause enum for both the grid filter and the
                    // advanced-search field.
                    case "pause":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
                        return;
                    case "price":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterDigit(null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, "", "", true);
                        return;
                    // Status shows labelled choices with the stored codes 0, 1, 2 and 7. Its
                    // advanced-search field is Digit, so templates compare the raw code
                    // numerically.
                    case "status":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem() { Text = "有效", Value = 0L });
                            items.Add(new MEnumFilterItem() { Text = "暂停", Value = 1L });
                            items.Add(new MEnumFilterItem() { Text = "审核中", Value = 2L });
                            items.Add(new MEnumFilterItem() { Text = "审核拒绝", Value = 7L });
                            gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, null));
                            searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, "", "", true);
                            return;
                        }
                    // Match type is handled like status: labelled enum choices for the grid with
                    // codes 0, 1, 2, 8 and 9, and a Digit field for advanced search.
                    case "matchtype":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem() { Text = "精确匹配", Value = 0L });
                            items.Add(new MEnumFilterItem() { Text = "短语匹配", Value = 1L });
                            items.Add(new MEnumFilterItem() { Text = "广泛匹配", Value = 2L });
                            items.Add(new MEnumFilterItem() { Text = "智能匹配", Value = 8L });
                            items.Add(new MEnumFilterItem() { Text = "智能短语", Value = 9L });
                            gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, null));
                            searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, "", "", true);
                            return;
                        }
                    // Both keyword text columns differ from the other text columns only in the
                    // second constructor argument, which is true here.
                    case "originalkeyword":
                    case "keyword":
                        gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        return;
                }

                // Generic numeric column. The unit suffix is chosen from the end of the column
                // name with a case-sensitive EndsWith, so "ClickRate" gets "(%)" while "TotalCost"
                // and "AvgPrice" get "(元)".
                string title = column.Title;
                if (column.Name.EndsWith("Rate"))
                {
                    title += "(%)";
                }
                else if (column.Name.EndsWith("Cost"))
                {
                    title += "(元)";
                }
                else if (column.Name.EndsWith("Price"))
                {
                    title += "(元)";
                }
                // The suffixed title is used for both the grid header and the search field, so the
                // two always show the same text.
                gridColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null));
                searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
            }
            catch (Exception ex)
            {
                // On failure both outputs are null. GetColumns then skips the column but still
                // counts it as fixed if configured so.
                gridColumn = null;
                searchColumn = null;
                Log.Error("关键词创建列", ex);
            }
        }

        /// <summary>
        /// 错误列的筛选条件
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder ErrorFilterWhere(SqlColumn column, MSearchFilter filter)
        {
            // Created outside the try, so the catch can return whatever was built before the
            // exception.
            WhereBuilder where = new WhereBuilder();
            try
            {
                // The selected enum values of the error filter drive which branch is taken.
                MSearchFilterItem item = filter.FilterItem;
                List<object> values = item.ValueList;
                int value = 0;
                // When exactly two values are selected, the method returns null instead of a
                // condition.
                if (values != null && values.Count == 2)
                {
                    return null;
                }
                // A null or empty list leaves value at 0. Otherwise the first entry is converted
                // to int, and 0 is the fallback for values that do not convert.
                if (values != null && values.Count > 0)
                {
                    value = MyConvert.ToInt(values[0], 0);
                }

                // Value 0 matches rows with a problem: a LocalStatus that is not empty, "正常" or
                // null, or else a RepeatTag that is neither 0 nor null. Any other value matches
                // rows where both hold. For example, LocalStatus "正常" with RepeatTag 1 is matched
                // only by the value 0 branch.
                if (value == 0)
                {
                    where.And(HuiChuan.KeywordEditor.LocalStatus != "" & HuiChuan.KeywordEditor.LocalStatus != "正常" & HuiChuan.KeywordEditor.LocalStatus != new Value(null));
                    where.Or(HuiChuan.KeywordEditor.RepeatTag != (Value)0 & HuiChuan.KeywordEditor.RepeatTag != new Value(null));
                }
                else
                {
                    where.And(HuiChuan.KeywordEditor.LocalStatus == "" | HuiChuan.KeywordEditor.LocalStatus == "正常" | HuiChuan.KeywordEditor.LocalStatus == new Value(null));
                    where.And(HuiChuan.KeywordEditor.RepeatTag == (Value)0 | HuiChuan.KeywordEditor.RepeatTag == new Value(null));
                }
                // The built condition goes back to the grid's filter pipeline.
                return where;
            }
            catch (Exception ex)
            {
                // Errors are logged and the partly built where is returned, which may have no
                // conditions.
                Log.Error("关键词错误筛选", ex);
                return where;
            }
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvents()
        {
            //新增
            Button_Add.Click += Button_Add_Click;

            //导出
            Button_Export.Click += Export_Click;

            //删除
            ButtonItem_Delete.Click += DeleteButton_Click;

            //删除重加
            ButtonItem_DeleteReAdd.Click += Menu_DeleteReAdd_Click;

            //还原
            Button_Restore.Click += Restore;

            //复制
            Button_Copy.Click += Copy;

            //粘贴
            Button_Paste.Click += Paste;

            //剪切
            Button_Cut.Click += Cut;

            //修改关键词
            ButtonItem_WordEdit.Click += ButtonBatchWord_Click;

            //批量新增
            Button_AddBatch.Click += ButtonBatchCopy_Click;

            //批量出价
            ButtonItem_BatchBid.Click += ButtonBatchPrice_Click;

            //批量修改URL
            ButtonItem_UrlEdit.Click += MenuItem_URLEditBatch_Click;

            //监控URL
            Button_SetTrackUrl.Click += ButtonSetTrackUrl_Click;

            //批量URL参数
            ButtonItem_AddUrlParam.Click += ButtonAddPara_Click;

            //删除URL参数
            ButtonItem_DeleteUrlParam.Click += ButtonDeletePara_Click;

            //高级调节
            ButtonItem_SeniorUpdate.Click += ResourcesManagement_Click;

            //高级替换
            ButtonItem_SeniorReplace.Click += SeniorReplace_Click;

            //上传
            JwButtonBoxItem_Upload.Click += ButtonUpload_Click;

            // Both grid callbacks lead into GetSearchIndexes, so each grid load also refreshes
            // sqlCondition and the cache sort.
            JwDataGrid_Keyword.GetSearchIndex = GetSearchIndexes;
            JwDataGrid_Keyword.LoadData = DataGridDataLoading;
            JwDataGrid_Keyword.SearchWatermark = "请输入关键词或者URL查询";
            // Evaluates to "Keyword307" and is used as the grid's search identity.
            JwDataGrid_Keyword.SearchUnique = "Keyword" + 307.ToString();
            // Header edits such as reorder or resize are persisted through
            // JwDataGrid_ColumnHeaderChanged.
            JwDataGrid_Keyword.ColumnHeaderChanged += JwDataGrid_ColumnHeaderChanged;

            // The edit panel is reloaded with the selected key strings each time the selection
            // changes.
            JwDataGrid_Keyword.SelectedKeysChanged += JwDataGrid_SelectedKeysChanged;

            // The edit panel pulls selection data through these callbacks when it needs them.
            // After it edits rows, it calls back RefreshSelection.
            this.KeywordEdit.GetSelectedKey += GetBatchKeywordId;
            this.KeywordEdit.GetExSelectedModel += GetBatchKeywordId2;
            this.KeywordEdit.GetSelectedGroupIds += GetSelectedGroupIds;
            this.KeywordEdit.GetSelectedPlanIds += GetSelectedPlanIds;
            this.KeywordEdit.GetSelectedCount += SelectedCount;
            this.KeywordEdit.RefreshGrid += RefreshSelection;
            // Enables the edit panel only while at least one row is selected.
            JwDataGrid_Keyword.SelectedCountChanged += JwDataGrid_Keyword_SelectedCountChanged;
            JwDataGrid_Keyword.FilterHeaderCloseEvent += JwDataGrid_FilterHeaderClose;
            // These three events only send usage tracking for filter, sort and text search.
            JwDataGrid_Keyword.TrackingFilterEvent += DataGrid_KeywordLoading_TrackingFilterEvent;
            JwDataGrid_Keyword.TrackingSortChangedEvent += DataGrid_KeywordLoading_TrackingSortChangedEvent;
            JwDataGrid_Keyword.TrackingTextSearchEvent += JwDataGrid_Keyword_TrackingTextSearchEvent;

            //高级查询
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            // Templates are both identified and displayed by TemplateName.
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            // Clicking a template row applies that template as the grid's advanced-search filter.
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += BorderMouseDown;

            //添加查询
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += ButtonAdd_Click;
            // Delete and edit receive the template through the clicked button's Tag.
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += ButtonDelete_Click;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += ButtonEdit_Click;
            // Starts the first asynchronous load of saved templates into the combo.
            LoadSearchTemplates();

            // Hotkeys are bound once here. A second call would add a second Executed handler to
            // each binding.
            this.InitRelationship();

            //右键菜单
            Menu_Copy.Click += Copy;
            // Context-menu items share handlers with the toolbar; the handlers use `sender is
            // MenuItem` to choose which tracking event to send.
            Menu_Cut.Click += Cut;
            Menu_Paste.Click += Paste;
            Menu_Delete.Click += DeleteButton_Click;
            Menu_DeleteReAdd.Click += Menu_DeleteReAdd_Click;
            Menu_Restore.Click += Restore;
            Menu_Upload.Click += ButtonUpload_Click;
            Menu_Export.Click += Export_Click;
            // Select-all from the menu goes through a handler that also sends tracking, unlike the
            // hotkey path.
            Menu_SelectAll.Click += Menu_SelectAll_Click;

            //复制选中名称
            Menu_CopyName.Click += CopyName_Click;
        }

        /// <summary>
        /// 绑定快捷键
        /// </summary>
        private void InitRelationship()
        {
            // One variable is reused by every lookup below. Each block reassigns it before testing
            // it for null.
            HotkeyModel model = null;
            // Every block follows the same pattern. When a hotkey is configured, it sets the
            // command binding's command, attaches an Executed handler, then copies the key and
            // modifiers onto the matching key binding that uses the same command.
            if (true)
            {
                // A null result means no hotkey is configured, and the select-all bindings are
                // left untouched.
                model = HotkeyManager.GetHotkey(HotkeyManager.S_Rel_Exe_AccCen);
                if (model != null)
                {
                    this.CommandBinding_SelectAll.Command = this.SelectAllCommand;
                    // The hotkey calls the grid's SelectAll directly, so no tracking event is
                    // sent, and exceptions are logged instead of reaching the input system.
                    this.CommandBinding_SelectAll.Executed += (a, b) =>
                    {
                        try
                        {
                            this.JwDataGrid_Keyword.SelectAll();
                        }
                        catch (Exception ex) { Log.Error(ex); }
                    };
                    // The key and modifiers come from the stored hotkey model, so user changes to
                    // hotkey settings take effect the next time this control is built.
                    this.KeyBinding_SelectAll.Key = model.Key;
                    this.KeyBinding_SelectAll.Modifiers = model.Modifier;
                    this.KeyBinding_SelectAll.Command = this.CommandBinding_SelectAll.Command;
                }
            }

            if (true)
            {
                model = HotkeyManager.GetHotkey(HotkeyManager.S_Rel_Exe_AddKeyword);
                if (model != null)
                {
                    this.CommandBinding_Add.Command = this.AddCommand;
                    this.CommandBinding_Add.Executed += (a, b) =>
                    {
                        try
                        {
                            // Handlers invoked from hotkeys get a null sender. Their `sender is
                            // MenuItem` checks are false, so the toolbar tracking branch is used.
                            Button_Add_Click(null, null);
                        }
                        catch (Exception ex) { Log.Error(ex); }
                    };
                    this.KeyBinding_Add.Key = model.Key;
                    this.KeyBinding_Add.Modifiers = model.Modifier;
                    this.KeyBinding_Add.Command = this.CommandBinding_Add.Command;
                }
            }

            if (true)
            {
                model = HotkeyManager.GetHotkey(HotkeyManager.S_Rel_Exe_BatchAddKeyword);
                if (model != null)
                {
                    this.CommandBinding_BatchAdd.Command = this.BatchAddCommand;
                    this.CommandBinding_BatchAdd.Executed += (a, b) =>
                    {
                        try
                        {
                            // Opens the batch add dialog exactly as the toolbar button does.
                            ButtonBatchCopy_Click(null, null);
                        }
                        catch (Exception ex) { Log.Error(ex); }
                    };
                    this.KeyBinding_BatchAdd.Key = model.Key;
                    this.KeyBinding_BatchAdd.Modifiers = model.Modifier;
                    this.KeyBinding_BatchAdd.Command = this.CommandBinding_BatchAdd.Command;
                }
            }

            if (true)
            {
                model = HotkeyManager.GetHotkey(HotkeyManager.S_Rel_Exe_BatchDelKeyword);
                if (model != null)
                {
                    this.CommandBinding_DeleteReAdd.Command = this.DeleteReAddCommand;
                    this.CommandBinding_DeleteReAdd.Executed += (a, b) =>
                    {
                        try
                        {
                            // Delete-and-re-add via hotkey runs the same selection and range
                            // checks as the menu item.
                            Menu_DeleteReAdd_Click(null, null);
                        }
                        catch (Exception ex) { Log.Error(ex); }
                    };
                    this.KeyBinding_DeleteReAdd.Key = model.Key;
                    this.KeyBinding_DeleteReAdd.Modifiers = model.Modifier;
                    this.KeyBinding_DeleteReAdd.Command = this.CommandBinding_DeleteReAdd.Command;
                }
            }

            if (true)
            {
                model = HotkeyManager.GetHotkey(HotkeyManager.S_Rel_Exe_BatchRestoreKeyword);
                if (model != null)
                {
                    this.CommandBinding_Delete.Command = this.DeleteCommand;
                    this.CommandBinding_Delete.Executed += (a, b) =>
                    {
                        try
                        {
                            // The delete command runs DeleteButton_Click with null arguments.
                            DeleteButton_Click(null, null);
                        }
                        catch (Exception ex) { Log.Error(ex); }
                    };
                    this.KeyBinding_Delete.Key = model.Key;
                    this.KeyBinding_Delete.Modifiers = model.Modifier;
                    this.KeyBinding_Delete.Command = this.CommandBinding_Delete.Command;
                }
            }

            if (true)
            {
                model = HotkeyManager.GetHotkey(HotkeyManager.S_Rel_Exe_BatchSetUrlKeyword);
                if (model != null)
                {
                    this.CommandBinding_Restore.Command = this.RestoreCommand;
                    this.CommandBinding_Restore.Executed += (a, b) =>
                    {
                        try
                        {
                            // The restore command runs Restore with null arguments.
                            Restore(null, null);
                        }
                        catch (Exception ex) { Log.Error(ex); }
                    };
                    this.KeyBinding_Restore.Key = model.Key;
                    this.KeyBinding_Restore.Modifiers = model.Modifier;
                    this.KeyBinding_Restore.Command = this.CommandBinding_Restore.Command;
                }
            }

            if (true)
            {
                model = HotkeyManager.GetHotkey(HotkeyManager.S_Rel_Exe_BatchSetWordKeyword);
                if (model != null)
                {
                    this.CommandBinding_Copy.Command = this.CopyCommand;
                    this.CommandBinding_Copy.Executed += (a, b) =>
                    {
                        try
                        {
                            // The copy command runs Copy with null arguments, so copying still
                            // requires a selection and passes the range check.
                            Copy(null, null);
                        }
                        catch (Exception ex) { Log.Error(ex); }
                    };
                    this.KeyBinding_Copy.Key = model.Key;
                    this.KeyBinding_Copy.Modifiers = model.Modifier;
                    this.KeyBinding_Copy.Command = this.CommandBinding_Copy.Command;
                }
            }

            if (true)
            {
                model = HotkeyManager.GetHotkey(HotkeyManager.S_Rel_Exe_BatchSetUrlKeyword);
                if (model != null)
                {
                    this.CommandBinding_Paste.Command = this.PasteCommand;
                    this.CommandBinding_Paste.Executed += (a, b) =>
                    {
                        try
                        {
                            // The paste command runs Paste with null arguments. Paste returns
                            // silently when the clipboard model is not keyword data.
                            Paste(null, null);
                        }
                        catch (Exception ex) { Log.Error(ex); }
                    };
                    this.KeyBinding_Paste.Key = model.Key;
                    this.KeyBinding_Paste.Modifiers = model.Modifier;
                    this.KeyBinding_Paste.Command = this.CommandBinding_Paste.Command;
                }
            }

            if (true)
            {
                model = HotkeyManager.GetHotkey(HotkeyManager.S_Rel_Exe_BatchModifyBidUrlKeyword);
                if (model != null)
                {
                    this.CommandBinding_Cut.Command = this.CutCommand;
                    this.CommandBinding_Cut.Executed += (a, b) =>
                    {
                        try
                        {
                            // The cut command runs Cut with null arguments.
                            Cut(null, null);
                        }
                        catch (Exception ex) { Log.Error(ex); }
                    };
                    this.KeyBinding_Cut.Key = model.Key;
                    this.KeyBinding_Cut.Modifiers = model.Modifier;
                    this.KeyBinding_Cut.Command = this.CommandBinding_Cut.Command;
                }
            }
        }


        /// <summary>
        /// 获得选中数据模型
        /// </summary>
        private GetExSelectedModel GetBatchKeywordId2()
        {
            // Builds the selection model from the grid together with the indexes of the last
            // stored condition. The grid must have loaded at least once for sqlCondition to be
            // meaningful.
            return GetSelectKeyHelper.getExSelectedKeys(JwDataGrid_Keyword, GetSearchIndexes(sqlCondition));
        }

        /// <summary>
        ///切换文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwDataGrid_FilterHeaderClose(object a, RoutedEventArgs b)
        {
            // Forwards the sender's string form to the owner's action; nothing happens when no
            // action is assigned.
            try
            {
                FilterHeaderCloseAction?.Invoke(a.ToString());
            }
            catch (Exception ex)
            {
                Log.Error("切换文件夹", ex);
            }
        }

        /// <summary>
        /// 列表列头发生变化
        /// </summary>
        private void JwDataGrid_ColumnHeaderChanged()
        {
            try
            {
                // Saves the current grid columns under the same configuration key that GetColumns
                // reads back, so the layout survives rebuilds and restarts.
                AcResultHelper.SaveColumnConfig(ColumnConfigEnum.KeywordControl, JwDataGrid_Keyword.Columns);
            }
            catch (Exception ex)
            {
                Log.Error("关键词JwDataGrid_ColumnHeaderChanged%%%", ex);
            }
        }

        /// <summary>
        /// 选中数量
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwDataGrid_Keyword_SelectedCountChanged(int a, int b)
        {
            // Only the first argument, the selected count, is checked; zero or a negative value
            // disables the edit panel.
            if (a <= 0)
            {
                KeywordEdit.IsEnabled = false;
            }
            else
            {
                KeywordEdit.IsEnabled = true;
            }
        }

        /// <summary>
        /// 高级调节
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResourcesManagement_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The senior update module receives RefreshSelection and calls it back after it
                // changes data.
                ModuleSeniorUpdate module = new ModuleSeniorUpdate(ELocalMateriayType.KEYWORD, RefreshSelection);
                ShellWindow.PopupShowDialog("高级调整", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("高级调节", ex);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Sends menu tracking, then selects every row in the grid.
            TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleTrackingType.全选.GetDescription());
            JwDataGrid_Keyword.SelectAll();
        }

        /// <summary>
        /// 复制选中名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The count is taken before any dialog or copy starts, and the checks below depend
                // on it.
                int count = this.JwDataGrid_Keyword.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                // Selections of more than 5000 rows are refused with a message and nothing is
                // copied.
                if (count > 5000)
                {
                    MessageHelper.ShowMessage("复制数量不能大于10000行！", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleCopyKind_.复制名称.GetDescription());

                // Passes GetSelectedKeys and Convert as delegates, so CopyManager collects the
                // keys and groups them by account itself.
                CommandManager.CopyManager.CopyKeyword(GetSelectedKeys, Convert, count, true);
            }
            catch (Exception ex)
            {
                Log.Error("复制", ex);
            }
        }

        /// <summary>
        /// 高级替换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeniorReplace_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty selection stops here with a message, before any tracking or dialog.
                int count = SelectedCount();
                if (count == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1010000L, ModuleTrackingType.批量修改.GetDescription(), "高级替换");
                // The replace module gets the selector delegate, the grid and the indexes of the
                // last stored condition, so it resolves the selection itself, possibly across all
                // matching rows.
                ModuleSeniorReplace module = new ModuleSeniorReplace(ELocalMateriayType.KEYWORD, count, GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Keyword, GetSearchIndexes(sqlCondition), BKeyword.SeniorReplaceName, RefreshSelection);
                ShellWindow.PopupShowDialog("高级替换", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("高级替换", ex);
            }
        }

        /// <summary>
        /// 关键词高级修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBatchWord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // The range check runs first, so users outside range never see the no-selection
                // message.
                int count = SelectedCount();
                if (count == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1010000L, ModuleTrackingType.批量修改.GetDescription(), ModuleModificationType.修改关键词.GetDescription());

                // Maps each word-edit mode to the BKeyword worker that performs it. Every worker
                // takes a progress object, a long, the selection model and an extra object
                // argument.
                Dictionary<EWordEditType, Action<Progress, long, GetExSelectedModel, object>> dic = new Dictionary<EWordEditType, Action<Progress, long, GetExSelectedModel, object>>()
                {
                    {EWordEditType.公共关键词技巧,BKeyword.WordEditCommon },
                    {EWordEditType.批量替换,BKeyword.WordEditReplace },
                    {EWordEditType.批量插入,BKeyword.WordEditInsert },
                    {EWordEditType.批量删除,BKeyword.WordEditDelete },
                };

                // The last word-edit settings are passed in so the dialog can start from the
                // previous choices.
                ModuleWordEdit module = new ModuleWordEdit(ELocalMateriayType.KEYWORD, count, GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Keyword, GetSearchIndexes(sqlCondition), dic, RefreshSelection, wordEditModel);
                ShellWindow.PopupShowDialog("关键词-高级修改", module, Window.GetWindow(this));
                // The settings are remembered only when the dialog produced data, so a cancel
                // keeps the previous ones.
                if (module.Result.Data != null)
                {
                    wordEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Log.Error("关键词批量修改", ex);
            }
        }

        /// <summary>
        /// 删除菜单栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // Uses the grid's count directly rather than SelectedCount; both read the same
                // property.
                int selectCount = this.JwDataGrid_Keyword.SelectedCount;
                if (selectCount == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }
                // A MenuItem sender counts as the context-menu path. A toolbar button or the null
                // sender from a hotkey counts as the other path.
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleDeleteType.删除.GetDescription());
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1005000L, ModuleTrackingType.删除右键.GetDescription(), null);
                }

                // DeleteManager resolves the selection through the delegate with the stored search
                // indexes, and deletes through BKeyword.DeleteKeyword_New.
                CommandManager.DeleteManager.Delete_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Keyword, GetSearchIndexes(sqlCondition), selectCount, ELocalMateriayType.KEYWORD, BKeyword.DeleteKeyword_New);
            }
            catch (Exception ex)
            {
                Log.Error("DeleteButton_Click", ex);
            }
        }

        /// <summary>
        /// 删除重加菜单栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // Delete-and-re-add uses the same guards as delete: range check, then a non-empty
                // selection.
                int selectCount = this.JwDataGrid_Keyword.SelectedCount;
                if (selectCount == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleDelReAddType.删除重加.GetDescription());
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1005001L, ModuleTrackingType.删除重加右键.GetDescription(), null);
                }

                // Same call shape as delete, with the re-add worker BKeyword.DeleteReAddKeyword.
                CommandManager.DeleteManager.DeleReAdd_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Keyword, GetSearchIndexes(sqlCondition), selectCount, ELocalMateriayType.KEYWORD, BKeyword.DeleteReAddKeyword);
            }
            catch (Exception ex)
            {
                Log.Error("删除重加菜单栏", ex);
            }
        }

        /// <summary>
        /// 批量新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBatchCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch add needs no selection and has no range check; it only sends tracking and
                // opens the dialog.
                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1004000L, ModuleTrackingType.批量按钮.GetDescription(), null);
                ModuleBatchAddAction moduleBatchAdd = new ModuleBatchAddAction();
                // Configures the dialog for keyword data and a keyword tree, with the batch-add
                // mode and flag shown here.
                moduleBatchAdd.SetType(ELocalMateriayType.KEYWORD, EExBatchTreeType.KEYWORD, EPlanBatchAddType.更新单元名称, true);

                ShellWindow.PopupShowDialog("关键词批量新增", moduleBatchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("关键词批量新增", ex);
            }
        }

        /// <summary>
        /// 批量修改URL菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_URLEditBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang())
                {
                    return;
                }

                // The URL editor follows the same guards as the other batch edits: range check,
                // then a non-empty selection.
                int count = SelectedCount();
                if (count == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1010000L, ModuleTrackingType.批量修改.GetDescription(), ModuleModificationType.URL编辑.GetDescription());
                // The editor receives the previous URL edit model so the last input is prefilled.
                // It calls RefreshSelection when it finishes.
                ModuleURLEdit module = new ModuleURLEdit(ELocalMateriayType.KEYWORD, count, GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Keyword, GetSearchIndexes(sqlCondition),
                    BKeyword.UrlEdit, RefreshSelection, urlEditModel);
                ShellWindow.PopupShowDialog("URL编辑", module, Window.GetWindow(this));
                // As with word edits, a cancelled dialog leaves the remembered URL model
                // unchanged.
                if (module.Result.Data != null)
                {
                    urlEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Log.Error("关键词批量修改", ex);
            }
        }


        /// <summary>
        /// 批量出价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBatchPrice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // An empty selection is rejected here, so BidSubmit can assume there are rows to
                // change.
                int count = SelectedCount();
                if (count == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1010000L, ModuleTrackingType.批量修改.GetDescription(), ModuleModificationType.批量修改.GetDescription());
                // The bid dialog has a fixed size, and its hint text lists the add, subtract and
                // percentage adjustment modes.
                ModuleBid module = new ModuleBid()
                {
                    DescText = "",
                    Width = 340,
                    Height = 100,
                    ItemsText = "添加(+)，减少(-)，百分比（%）"
                };

                // Prefills the dialog with the last submitted bid change, if there is one.
                if (null != itemPrice)
                {
                    module.SetValue(itemPrice);
                }

                // The work starts from BidSubmit when the dialog is submitted, not after
                // PopupShowDialog returns.
                module.ClickSubmit += BidSubmit;
                ShellWindow.PopupShowDialog("批量出价", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("批量出价", ex);
            }
        }

        /// <summary>
        /// 批量出价提交
        /// </summary>
        /// <param name="type"></param>
        /// <param name="pop"></param>
        /// <returns></returns>
        private IResult BidSubmit(UserControlPopup.ButtonType type, UserControlPopup pop)
        {
            // The popup is always a ModuleBid here, because only ButtonBatchPrice_Click attaches
            // this handler.
            ModuleBid mod = (ModuleBid)pop;
            try
            {
                // The bid change is captured before the background work starts, so the worker uses
                // this value even if the dialog changes later.
                MEditPriceItem price = mod.Result.Data;
                // The price update runs on a pool thread, which keeps the dialog responsive while
                // the progress window runs.
                ThreadPoolHelper.Work(() =>
                {
                    string title = "批量出价";
                    Progress p = new Progress(title, null);
                    AcResultHelper.RunProgress(p, title, "正在操作", customProgress =>
                    {
                        // The selection is resolved inside the worker from the grid and the stored
                        // condition, so it reflects the grid state at run time rather than at
                        // click time.
                        GetExSelectedModel _Dic = GetSelectKeyHelper.getExSelectedKeys(this.JwDataGrid_Keyword, GetSearchIndexes(sqlCondition));
                        // The total for the progress display is the grid's selected count, not the
                        // number of index entries processed below.
                        int count = this.JwDataGrid_Keyword.SelectedCount;
                        customProgress.ReportProgress(0, count);
                        p.TotalValue = count;
                        p.SetValue(0);

                        // Processes up to four index entries at a time, calling BKeyword.EditPrice
                        // once per entry.
                        Parallel.ForEach(_Dic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (item) =>
                        {
                            // Cancellation is only checked before an entry starts. An entry that
                            // is already running finishes its EditPrice call.
                            if (p.IsCancel)
                            {
                                return;
                            }
                            BKeyword.EditPrice(p, item.Index.ID, _Dic, price);
                        });

                        // Marks the progress as complete after every parallel branch has returned.
                        customProgress.Complete();

                        // The success tracking event is sent only when the progress ended in the
                        // Success state.
                        if (p.State == ProgressState.Success)
                        {
                            TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1010000L, ModularEnum.账户中心.GetDescription(), ModuleModificationType.批量修改.GetDescription());
                        }
                        // After the edit, the op codes and the edit panel are refreshed with the
                        // current selection.
                        this.RefreshSelection();
                    }, null, 0);
                }, "");
                // Stored as soon as the work is scheduled, so the next dialog is prefilled with
                // this change even if the background run fails.
                itemPrice = price;
            }
            catch (Exception ex)
            {
                Log.Error("批量修改出价", ex);
            }

            // Returns the dialog's own result to the popup framework whether or not scheduling
            // succeeded.
            return mod.Result;
        }

        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Restore(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // Restore is guarded by the range check and a non-empty selection, like delete.
                int selectCount = this.JwDataGrid_Keyword.SelectedCount;
                if (selectCount == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleRestore_.还原.GetDescription());
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1009000L, ModuleTrackingType.还原.GetDescription(), null);
                }

                // RestoreManager resolves the selection like the delete path and restores through
                // BKeyword.RestoreKeyword.
                CommandManager.RestoreManager.Restore_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Keyword, GetSearchIndexes(sqlCondition), selectCount, ELocalMateriayType.KEYWORD, BKeyword.RestoreKeyword);
            }
            catch (Exception ex)
            {
                Log.Error("恢复", ex);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cut(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cut needs a non-empty selection; it does not run the range check that Copy runs.
                int selectCount = this.JwDataGrid_Keyword.SelectedCount;
                if (selectCount == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }


                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleCopyKind_.剪切.GetDescription());
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1007000L, ModuleTrackingType.剪切右键.GetDescription(), null);
                }


                // Same call as Copy except for the cut type. CopyManager gathers keys and groups
                // them by account through the two delegates.
                CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectCount, BKeyword.mCopyColumn, ELocalMateriayType.KEYWORD, CopyCutPasteType.剪切, BKeyword.Copy);
            }
            catch (Exception ex)
            {
                Log.Error("关键词批量修改", ex);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Paste(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // Pastes only keyword clipboard data; any other type returns without a message or
                // tracking.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.KEYWORD)
                {
                    return;
                }

                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleCopyKind_.粘贴.GetDescription());
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1008000L, ModuleTrackingType.粘贴右键.GetDescription(), null);
                }

                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
                moduleBatchCopy.setmdeliveryMode(1);
                // The paste dialog is set up for keyword data with plans as the destination level.
                moduleBatchCopy.SetType(ELocalMateriayType.KEYWORD, ELocalMateriayType.PLAN);
                // The paste itself happens in PasteSubmit when the dialog is submitted.
                moduleBatchCopy.ClickSubmit += PasteSubmit;
                // A true result means the dialog completed, so success tracking is sent and the
                // grid reloads.
                if (ShellWindow.PopupShowDialog("粘贴", moduleBatchCopy, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1008001L, "粘贴成功", null);
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log.Error("粘贴", ex);
            }
        }

        /// <summary>
        /// 粘贴方法
        /// </summary>
        /// <param name="type"></param>
        /// <param name="pop"></param>
        /// <returns></returns>
        private IResult PasteSubmit(UserControlPopup.ButtonType type, UserControlPopup pop)
        {
            ModuleBatchCopy module = (ModuleBatchCopy)pop;
            // The dialog's destinations are a nested dictionary of long keys down to lists of long
            // ids.
            Dictionary<long, Dictionary<long, List<long>>> copyDestinations = module.Result.Data;
            CopyCutPasteModel cutPasteModel = CopyCutPasteHelper.GetModel();
            // Source ids come from the stored clipboard model and are grouped by account through
            // Convert, not taken from the current grid selection.
            Dictionary<long, List<long>> ideaIdsSource = Convert(cutPasteModel.Indexs);
            // PasteManager receives sources, destinations, the clipboard model and BKeyword.Paste
            // as the worker.
            CommandManager.PasteManager.PasteIdea("粘贴", ideaIdsSource, copyDestinations, cutPasteModel, BKeyword.Paste);
            // The dialog's result is handed back to the popup.
            return module.Result;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Copy(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // Copy is guarded by the range check and a non-empty selection.
                int selectCount = this.JwDataGrid_Keyword.SelectedCount;
                if (selectCount == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleCopyKind_.复制.GetDescription());
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1006000L, ModuleTrackingType.复制右键.GetDescription(), null);
                }

                // Records a copy of the selected keywords with BKeyword.mCopyColumn as the copied
                // columns.
                CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectCount, BKeyword.mCopyColumn, ELocalMateriayType.KEYWORD, CopyCutPasteType.复制, BKeyword.Copy);
            }
            catch (Exception ex)
            {
                Log.Error("复制", ex);
            }
        }

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload requires the range check and at least one selected row.
                if (!AcResultHelper.CheckCenterOutRang()) return;

                if (JwDataGrid_Keyword.SelectedCount == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleTrackingType.上传.GetDescription());
                }
                else
                {
                    //上传点击数
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1001000L, ModuleTrackingType.上传右键.GetDescription(), null);
                }

                // The window gets GetSelectedIdsOnUi, so it can ask for the ids from any thread,
                // with the grid read through InvokeHelper.
                UploadWindow window = new UploadWindow(GetSelectedIdsOnUi, ELocalMateriayType.KEYWORD, false);
                ShellWindow.PopupShowDialog("上传", window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("上传", ex);
            }
        }

        /// <summary>
        /// 设置监控URL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSetTrackUrl_Click(object sender, RoutedEventArgs e)
        {
            // This handler has no try block, so exceptions thrown here reach the caller.
            int count = SelectedCount();
            if (count <= 0)
            {
                JwMessageBox.Show("没有选中任何数据");
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1011000L, ModuleTrackingType.合同人群定向.GetDescription(), null);

            string titleName = "设置合同人群定向";
            // The previous settings are passed in so the dialog opens with them.
            SetTrackUrl popup = new SetTrackUrl(ELocalMateriayType.KEYWORD, tempUrlInfo);
            if (ShellWindow.PopupShowDialog(titleName, popup, Window.GetWindow(this)))
            {
                // Runs only when the dialog returns true. The selection is resolved by EditManager
                // with the stored search indexes.
                CommandManager.EditManager.SetTrackUrl(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Keyword, GetSearchIndexes(sqlCondition), count, ELocalMateriayType.KEYWORD, popup.Result.Data, RefreshSelection);
                // Remembered after the call, so the next dialog starts from these settings.
                tempUrlInfo = popup.Result.Data;
                // The completion tracking event is sent only when the dialog state is OK.
                if (popup.Result.State == MWindowResultStateEnum.OK)
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1011001L, ModuleTrackingType.合同人群定向.GetDescription(), null);
                }
                RefreshExControl();
            }
        }

        /// <summary>
        /// 批量URL参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAddPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // SelectedCount is read once for the guard and again for the call below. A
                // selection change while the dialog is open changes the count passed.
                if (SelectedCount() < 1)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1012000L, ModuleTrackingType.批量URL参数.GetDescription(), null);

                ModuleUrlParam module = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog("批量URL参数", module, Window.GetWindow(this)))
                {
                    // EditManager applies the dialog's parameters through BKeyword.AddPara and
                    // refreshes through RefreshSelection.
                    CommandManager.EditManager.AddPara(SelectedCount(), GetSelectKeyHelper.getExSelectedKeys,
                        JwDataGrid_Keyword, GetSearchIndexes(sqlCondition), RefreshSelection, module.Result.Data, BKeyword.AddPara);

                    if (module.Result.State == MWindowResultStateEnum.OK)
                    {
                        TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1012002L, ModuleTrackingType.还原成功.GetDescription(), null);
                    }
                    // Op codes are refreshed once more after the batch call returns.
                    RefreshExControl();
                }
            }
            catch (Exception ex)
            {
                Log.Error("批量URL参数", ex);
            }
        }

        /// <summary>
        /// 批量删除URL参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDeletePara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // Deleting URL parameters opens no dialog; it starts right after the guards.
                if (SelectedCount() < 1)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1012001L, ModuleTrackingType.批量删除.GetDescription(), null);

                // The explicit Func wrapper pins BKeyword.DeletePara to the overload taking a
                // long, the selection model and a progress object, returning int.
                CommandManager.EditManager.DeletePara(SelectedCount(), GetSelectKeyHelper.getExSelectedKeys,
                    JwDataGrid_Keyword, GetSearchIndexes(sqlCondition), RefreshSelection,
                    new Func<long, GetExSelectedModel, Progress, int>(BKeyword.DeletePara));

                // This tracking event is sent after the call returns, whatever the outcome of the
                // delete.
                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1012002L, ModuleTrackingType.还原成功.GetDescription(), null);
            }
            catch (Exception ex)
            {
                Log.Error("批量删除", ex);
            }
        }

        /// <summary>
        /// 新增关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tracking is sent before the range check, so a click is counted even when the
                // check then stops it.
                TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1003000L, "新增", null);

                //防越界
                if (!AcResultHelper.CheckCenterOutRang()) return;

                // Adding a keyword needs no selection; it only opens the add dialog.
                KeywordAdd module = new KeywordAdd();
                ShellWindow.PopupShowDialog("新增关键词", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("新增关键词", ex);
            }
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload, which goes back through DataGridDataLoading and
            // GetSearchIndexes.
            this.JwDataGrid_Keyword.ToRefreshData();
        }

        /// <summary>
        /// 刷新操作码及编辑区
        /// </summary>
        private void RefreshSelection()
        {
            // Op codes are refreshed first, then the edit panel is reloaded with the grid's
            // current selected-key list.
            RefreshExControl();
            KeywordEdit.LoadData(this.JwDataGrid_Keyword.GetSelectedKeysList());
        }

        /// <summary>
        /// 按账户归类选中的ID
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keyword ids by account index id. For example, keys (account 5, id 10), (5,
            // 11) and (7, 3) give {5: [10, 11], 7: [3]}. Duplicates are kept.
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();

            // A null or empty input returns an empty dictionary, never null.
            if (aKeys == null || aKeys.Count == 0) return dic;

            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Unboxes Key[0] to long. A key whose first value is not a boxed long throws
                // InvalidCastException.
                dic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }

            return dic;
        }

        /// <summary>
        /// 在界面线程获取选中的ID
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetSelectedIdsOnUi()
        {
            // Starts as an empty list so Convert still gets a list if the invoked delegate does
            // not assign one.
            List<SearchKey> _Keys = new List<SearchKey>();
            // The grid is read through InvokeHelper.Invoke; the grouping then runs on the calling
            // thread.
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_Keyword.GetSelectedKeys();
            });
            return Convert(_Keys);
        }

        /// <summary>
        /// 获得选中的键
        /// </summary>
        private List<SearchKey> GetSelectedKeys()
        {
            // Reads the grid without InvokeHelper, so callers must already be on the thread that
            // owns the grid.
            return this.JwDataGrid_Keyword.GetSelectedKeys();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndexes(ExGridDataCondition condition)
        {
            try
            {
                // Storing the condition is a side effect that every batch handler depends on. They
                // pass sqlCondition back in, which stores the same object again.
                sqlCondition = condition;
                List<SearchIndex> lIndex = new List<SearchIndex>();
                // One SearchIndex is built for each selected tree item, so two selected accounts
                // produce two indexes.
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    // Maps the item's account id to its database index.
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (sqlCondition != null && sqlCondition.Where != null)
                    {
                        // The grid's where is copied for each index, so the tree restrictions
                        // added below do not change the shared condition or the other indexes.
                        index.Where = sqlCondition.Where.Copy();
                    }

                    WhereBuilder where = null;
                    // Plan and group restrictions are combined with Or. For example, Ids [1, 2]
                    // and FirstLevelIds [9] give PlanId in (1, 2) OR GroupId in (9). An item with
                    // neither keeps where null.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        where = KeywordList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (where == null)
                        {
                            where = KeywordList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            where.Or(KeywordList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }

                    // With no grid filter the tree restriction is used alone; otherwise it is
                    // And-ed onto the copied grid filter.
                    if (index.Where == null)
                    {
                        index.Where = where;
                    }
                    else
                    {
                        index.Where.And(where);
                    }

                    lIndex.Add(index);
                    // Called for each index with the report statistics table that
                    // CreatbrilaViaCommand left-joins.
                    DBKeyHelper.ReportStatis(KeywordReportConvertStatis, index.Index);
                }

                // The sort is taken from the condition, so a null condition throws here, is caught
                // below, and makes the method return null.
                this.DataView.Sort = condition.Sort;
                // When the grid sorts by a column named RepeatTag, the editor table's RepeatTag
                // column is added to the cache sort with the same direction.
                SqlColumnSort item2 = condition.Sort.Items.Find(p => p.SqlColumn.Name == "RepeatTag");
                if (item2 != null)
                {
                    this.DataView.Sort.AddValue(new SqlColumnSort(HuiChuan.KeywordEditor.RepeatTag, item2.Sort));
                }

                return lIndex.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("KeywordControl_GetSearchIndexes", ex);
                // On error the grid receives null instead of an index array.
                return null;
            }
        }

        /// <summary>
        /// 列表加载数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] DataGridDataLoading(ExGridDataCondition condition)
        {
            // Stores the condition and builds the indexes, then reads the matching KeywordItem
            // rows from the cache.
            IJwDataGridItem[] items = DataView.GetIndexs<KeywordItem>(GetSearchIndexes(condition));
            return items;
        }

        /// <summary>
        /// 获得数据
        /// </summary>
        /// <param name="dataView"></param>
        /// <returns></returns>
        private KeywordItem[] GetKeywordIndex(SearchCache dataView)
        {
            try
            {
                // Reads rows with the cache's existing state, passing no indexes, and returns null
                // when the read throws.
                return dataView.GetIndexs<KeywordItem>();
            }
            catch (Exception ex)
            {
                Log.Error("KeywordControl_DataGridDataLoading", ex);
                return null;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export requires the range check and a non-empty selection.
                if (!AcResultHelper.CheckCenterOutRang()) return;

                int count = SelectedCount();
                if (count == 0)
                {
                    MessageHelper.ShowMessage("没有选中任何数据", "提示", false);
                    return;
                }

                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1014000L, ModuleTrackingType.菜单.GetDescription(), ModuleTrackingType.导出.GetDescription());
                }
                else
                {
                    //菜单栏关键词导出点击量
                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1002000L, ModularEnum.关键词.GetDescription(), null);
                }

                // The dialog starts in the last export folder. The folder chosen below is saved
                // back, so the next export opens there.
                string exportPath = AppConfig.Method.GetExportPathEvent();
                string fileName = string.Empty;

                //修改命名
                Microsoft.Win32.SaveFileDialog ofd = new Microsoft.Win32.SaveFileDialog
                {
                    InitialDirectory = exportPath,
                    FileName = FileHelper.FileAttachNum_FileName(exportPath, "关键词", "csv"),
                    DefaultExt = "csv",
                    Filter = "csv文件(*.csv) | *.csv",
                    RestoreDirectory = true
                };

                // Cancelling the save dialog ends the export without writing anything.
                if (ofd.ShowDialog() == false) return;

                FileInfo fi = new FileInfo(ofd.FileName);
                AppConfig.Method.SetExportPathEvent(fi.DirectoryName);

                fileName = ofd.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> list = this.JwDataGrid_Keyword.GetJwColumns();
                // A grid without columns ends the export silently after the file name was chosen
                // and the folder saved.
                if (null == list || list.Count <= 0) return;
                // Only visible columns are exported, and the editor tag and local status columns
                // are left out by a case-insensitive name match.
                foreach (ExGridDataColumn col in list)
                {
                    //导出时不需要导出标签和状态
                    if (col.Visibility == Visibility.Visible
                        && !col.Column.Name.ToLower().Equals(HuiChuan.KeywordEditor.EditorTag.Name.ToLower())
                        && !col.Column.Name.ToLower().Equals(HuiChuan.KeywordEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(col);
                    }
                }

                string title = "关键词";
                // The writing runs inside the progress runner, so the counts and file name are
                // captured as locals for the callback.
                AcResultHelper.RunProgress(title, "正在导出", progress =>
                {
                    // _Count_1 is the number of selected rows and _Count_2 the number of rows
                    // written; their difference is reported as not exported.
                    int _Count_1 = count;
                    int _Count_2 = 0;
                    progress.ReportProgress(0, _Count_1);

                    //记录记录行数
                    int n = 0;

                    // Invariant culture fixes the CSV number and date formatting regardless of the
                    // user's locale.
                    CsvConfiguration csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture);
                    // The handler logs the exception message and returns false.
                    csvConfig.ReadingExceptionOccurred += CsvReadingException;

                    // FileMode.Create replaces an existing file of the same name. Encoding.Default
                    // depends on the runtime and system code page.
                    using (FileStream fs = new FileStream(fileName, FileMode.Create))
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    using (CsvWriter writer = new CsvWriter(sw, csvConfig))
                    {
                        //生成title写进去
                        if (_ColumnsList == null || _ColumnsList.Count == 0) return;
                        // The header row holds one title per exported column from
                        // GetTitleIgnoreReport.
                        foreach (ExGridDataColumn col in _ColumnsList)
                        {
                            writer.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.KEYWORD, col));
                        }

                        writer.NextRecord();

                        // Rows are read from the grid for the selected keys at the time the loop
                        // starts, in the grid's returned order.
                        foreach (DataReaderItem reader in this.JwDataGrid_Keyword.GetDataRow(this.JwDataGrid_Keyword.GetSelectedKeys().ToArray()))
                        {
                            n++;
                            _Count_2++;

                            foreach (ExGridDataColumn col in _ColumnsList)
                            {
                                // A null value is written as an empty field, so every row keeps
                                // the same number of fields as the header.
                                object value = reader[col.Column];
                                if (value == null)
                                {
                                    writer.WriteField(string.Empty);
                                }
                                else
                                {
                                    // For the price column, a keyword price that parses to 0 is
                                    // replaced with the plan's bid. For example, price "0" and bid
                                    // 1.5 export 1.5. The price value is cast to string, so a
                                    // non-string value throws.
                                    if (col.Column.Column.Name.ToString().Equals("price")
                                        && MyConvert.ToDouble((string)reader[HuiChuan.KeywordEditor.Price], 0) == 0)
                                    {
                                        value = reader[PlanEditorBidType.Bid].ToString();
                                    }
                                    // GetKeywordContent formats each value for its column before
                                    // it is written.
                                    string content = AccountExportHelper.GetKeywordContent(col.Column.Column, value);
                                    writer.WriteField(content);
                                }
                            }
                            // Progress shows rows processed so far against the selected total.
                            progress.ReportProgress(n, _Count_1, _Count_2);

                            writer.NextRecord();
                        }
                    }

                    // For example, 100 selected rows with 98 written report 98 done and 2 not
                    // exported, along with the file path.
                    progress.ExportComplete(_Count_2, _Count_1 - _Count_2, fileName, title, "1.100");

                    TrackingManager.ClickAsync(ETrackCode.单功能操作统计, 1002003L, ModuleTrackingType.导出.GetDescription(), null);
                }, null, 0);
            }
            catch (Exception ex)
            {
                Log.Error("导出", ex);
            }
        }

        /// <summary>
        /// csv读取异常
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private bool CsvReadingException(ReadingExceptionOccurredArgs a)
        {
            // Logs the message and returns false.
            Log.Error(a.Exception.Message); return false;
        }

        /// <summary>
        /// 列表查询命令
        /// </summary>
        /// <returns></returns>
        private Command CreatbrilaViaCommand()
        {
            // Selects every column in BKeyword.DisplayColumn from the keyword list. The inner
            // joins drop any keyword lacking an editor row, plan, group, account, plan editor, bid
            // type or group editor row.
            Command command = KeywordList.Select(BKeyword.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.KeywordEditor, new ColumnPair[] { new ColumnPair(KeywordList.KeywordId, HuiChuan.KeywordEditor.KeywordId) });
            command.InnerJoin(KeywordList, PlanList, new ColumnPair[] { new ColumnPair(KeywordList.PlanId, PlanList.PlanId) });
            command.InnerJoin(PlanList, GroupList, new ColumnPair[] { new ColumnPair(PlanList.GroupId, GroupList.GroupId) });
            command.InnerJoin(GroupList, HuiChuan.Account, new ColumnPair[] { new ColumnPair(GroupList.AccountId, HuiChuan.Account.AccountId) });
            command.InnerJoin(PlanList, PlanEditor, new ColumnPair[] { new ColumnPair(PlanList.PlanId, PlanEditor.PlanId) });
            command.InnerJoin(PlanList, PlanEditorBidType, new ColumnPair[] { new ColumnPair(PlanList.PlanId, PlanEditorBidType.PlanId) });
            // The group editor is joined through the plan's GroupId, not the keyword's.
            command.InnerJoin(PlanList, GroupEditor, new ColumnPair[] { new ColumnPair(PlanList.GroupId, GroupEditor.GroupId) });
            // The report statistics join is a left join, so keywords without report rows still
            // appear, with empty statistic columns.
            command.LeftJoin(KeywordList, KeywordReportConvertStatis, new ColumnPair[] { new ColumnPair(KeywordList.KeywordId, KeywordReportConvertStatis.KeywordId) });
            return command;
        }

        /// <summary>
        /// 选中数量
        /// </summary>
        /// <returns></returns>
        private int SelectedCount()
        {
            // Reads the grid's count directly; used by handlers and by the edit panel callback.
            return JwDataGrid_Keyword.SelectedCount;
        }

        /// <summary>
        /// 获得选择的的关键词ID
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetBatchKeywordId()
        {
            List<SelectedIndex<long>> res = new List<SelectedIndex<long>>();
            try
            {
                // Groups the selection by account, then wraps each account's id list in a
                // SelectedIndex with the constant 8 as its first argument.
                Dictionary<long, List<long>> dic = Convert(JwDataGrid_Keyword.GetSelectedKeys());
                foreach (KeyValuePair<long, List<long>> item in dic)
                {
                    res.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                // On error the entries gathered so far are returned, possibly none.
                Log.Error("获得选择的关键词ID", ex);
            }

            return res;
        }

        /// <summary>
        /// 获得单元ID
        /// </summary>
        /// <returns></returns>
        private ConcurrentDictionary<long, List<long>> GetSelectedGroupIds()
        {
            ConcurrentDictionary<long, List<long>> res = new ConcurrentDictionary<long, List<long>>();
            try
            {
                // Group ids are read from each selected key's GroupEditor.GroupId value.
                List<SearchKey> items = JwDataGrid_Keyword.GetSelectedKeys();
                Dictionary<long, HashSet<long>> accDic = new Dictionary<long, HashSet<long>>();

                // An empty selection returns an empty dictionary, never null.
                if (items == null || items.Count == 0) return res;

                for (int i = 0; i < items.Count; i++)
                {
                    if (!accDic.ContainsKey(items[i].DBIndex.ID))
                    {
                        accDic[items[i].DBIndex.ID] = new HashSet<long>();
                    }
                    // A HashSet per account drops repeats. For example, three keywords in account
                    // 5 with groups 9, 9 and 10 give {5: [9, 10]}. The value must be a boxed long.
                    accDic[items[i].DBIndex.ID].Add((long)items[i][GroupEditor.GroupId]);
                }

                foreach (KeyValuePair<long, HashSet<long>> item in accDic)
                {
                    // Sets are converted to lists. TryAdd cannot fail here because the source
                    // dictionary keys are already unique.
                    res.TryAdd(item.Key, item.Value.ToList());
                }
            }
            catch (Exception ex)
            {
                Log.Error("账户中心筛选出价白名单 GetSelectedGroupIds", ex);
            }

            return res;
        }

        /// <summary>
        /// 获得计划ID
        /// </summary>
        /// <returns></returns>
        private ConcurrentDictionary<long, List<long>> GetSelectedPlanIds()
        {
            ConcurrentDictionary<long, List<long>> res = new ConcurrentDictionary<long, List<long>>();
            try
            {
                // Same pattern as GetSelectedGroupIds, reading PlanEditor.PlanId from each
                // selected key.
                List<SearchKey> items = JwDataGrid_Keyword.GetSelectedKeys();
                Dictionary<long, HashSet<long>> accDic = new Dictionary<long, HashSet<long>>();

                if (items == null || items.Count == 0) return res;

                for (int i = 0; i < items.Count; i++)
                {
                    if (!accDic.ContainsKey(items[i].DBIndex.ID))
                    {
                        accDic[items[i].DBIndex.ID] = new HashSet<long>();
                    }
                    // Plan ids repeat across keywords of the same plan, and the set keeps one per
                    // account.
                    accDic[items[i].DBIndex.ID].Add((long)items[i][PlanEditor.PlanId]);
                }

                foreach (KeyValuePair<long, HashSet<long>> item in accDic)
                {
                    res.TryAdd(item.Key, item.Value.ToList());
                }
            }
            catch (Exception ex)
            {
                Log.Error("账户中心筛选出价白名单 GetSelectedPlanIds", ex);
            }

            return res;
        }

        /// <summary>
        /// 选中项变化
        /// </summary>
        /// <param name="a"></param>
        private void JwDataGrid_SelectedKeysChanged(List<string> a)
        {
            try
            {
                // Receives the new selection as strings straight from the grid event and passes
                // them to the edit panel unchanged.
                KeywordEdit.LoadData(a);
            }
            catch (Exception ex)
            {
                Log.Error("关键词", ex);
            }
        }

        /// <summary>
        /// 获得选中的第一根数据
        /// </summary>
        /// <returns></returns>
        private KeywordItem GetSelectedKeyword()
        {
            // Returns a row only when exactly one is selected, and null for zero or several.
            List<SearchKey> items = JwDataGrid_Keyword.GetSelectedKeys();
            if (null == items || items.Count != 1)
                return null;
            // The `as` cast yields null when the selected key is not a KeywordItem.
            return (object)items[0] as KeywordItem;
        }

        /// <summary>
        /// 获得选中的创意 返回null就是没有选中任何数据
        /// </summary>
        /// <returns></returns>
        private List<IdeaItem> GetSelectedIdeas()
        {
            // Returns null, not an empty list, when nothing is selected.
            List<SearchKey> items = JwDataGrid_Keyword.GetSelectedKeys();
            List<IdeaItem> items2 = new List<IdeaItem>();
            if (null == items || items.Count == 0)
                return null;
            foreach (SearchKey model in items)
            {
                // Each key is cast with `as`, so keys that are not IdeaItem become null entries in
                // the list.
                items2.Add((object)model as IdeaItem);
            }
            return items2;
        }

        /// <summary>
        /// 刷新列表列头
        /// </summary>
        internal void RefreshColumns()
        {
            try
            {
                // Rebuilding columns also rebuilds the static BSearchFilter, so later template
                // dialogs see the new fields.
                List<ExGridDataColumn> columns = this.GetColumns(out int displayIndex);
                // The grid keeps the same cache and gets the new columns and display index.
                this.JwDataGrid_Keyword.ResetColumn<ExGridDataColumn>(DataView, columns, displayIndex);

                // Reloads rows so the new columns are filled.
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("列表列头reset", ex);
            }
        }

        /// <summary>
        /// 刷新操作码
        /// </summary>
        private void RefreshExControl()
        {
            // Refreshes the grid's op-code display only; rows are not reloaded.
            this.JwDataGrid_Keyword.FreshChontrol();
        }

        //********************Track埋点******************//

        private void JwDataGrid_Keyword_TrackingTextSearchEvent(object a)
        {
            // Sends one tracking event per text search, ignoring the argument.
            TrackingManager.ClickAsync(ETrackCode.功能栏操作统计, 2001001L, ModuleName_.关键词搜索, null);
        }

        private void DataGrid_KeywordLoading_TrackingSortChangedEvent(object a)
        {
            // The sort column name is added to the tracking label. When the argument is not a
            // JwDataGridColumnSort, the name is empty.
            string key = string.Empty;
            JwDataGridColumnSort sort = a as JwDataGridColumnSort;
            if (null != sort)
            {
                key = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.功能栏操作统计, 2003001L, ModuleName_.关键词排序 + key + ModuleName_.排序右键, null);

        }

        private void DataGrid_KeywordLoading_TrackingFilterEvent(object a)
        {
            // Filter tracking is sent only when the argument is an ExGridDataColumn, with its
            // column name in the label.
            ExGridDataColumn col = a as ExGridDataColumn;
            if (null != col)
            {
                TrackingManager.ClickAsync(ETrackCode.功能栏操作统计, 2002001L, ModuleName_.关键词筛选 + col.ColumnName + ModuleName_.排序右键, null);
            }
        }

        private void BorderMouseDown(object a, RoutedEventArgs b)
        {
            // The clicked row carries its template in the Border's Tag. Any other sender or a
            // missing Tag does nothing.
            MAdvSearchTemplateItem item = null;
            Border border = a as Border;
            if (null != border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null) return;

            WhereBuilder where = this.GetAdvSearchWhere(item.Conditions);
            // A template that yields no conditions is ignored, and the current filter is kept.
            if (where.WhereCount <= 0)
            {
                return;
            }

            // Applied under the "AdvSearch" filter key, the same key AdvSearchSaved uses.
            this.JwDataGrid_Keyword.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);
        }

        /// <summary>
        /// 高级查询条件转换为where语句
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Null or empty input returns an empty builder, which callers test through WhereCount.
            WhereBuilder where = new WhereBuilder();
            if (null == conditions || conditions.Count <= 0) return where;

            foreach (MAdvSearchColumnCondition item in conditions)
            {
                // Price and keyword get special handling that also checks the plan bid. Every
                // other column goes through AdvSearchManager.FilterValue.
                switch (item.Column.Name.ToString().ToLower())
                {
                    case "price":
                        // For price, the plan bid stands in when the keyword price is 0, in the
                        // equal and greater-than branches.
                        switch (item.Filter.FilterSign)
                        {
                            // `|` binds looser than `&`, so this reads as column = v OR (bid = v
                            // AND column = 0). For example, v = 2 matches price 2, and price 0 on
                            // a plan with bid 2.
                            case EFilterSign.等于:
                                List<Value> valueList3 = new List<Value>();
                                valueList3.Add(new Value(item.Filter.ValueList[0]));
                                where.And((WhereBuilder)(item.Column == valueList3.ToArray())
                                    | PlanEditorBidType.Bid == valueList3.ToArray() & item.Column == (Value)0);
                                break;
                            // Not-equal requires both the keyword price and the plan bid to differ
                            // from the value.
                            case EFilterSign.不等于:
                                List<Value> valueList = new List<Value>();
                                valueList.Add(new Value(item.Filter.ValueList[0]));
                                where.And(item.Column != valueList.ToArray()
                                    & PlanEditorBidType.Bid != valueList.ToArray());
                                break;
                            // Uses exclusive bounds from ValueList[0] and ValueList[1], so the
                            // filter needs two values. For example, 1 to 3 matches price 2 but not
                            // price 3.
                            case EFilterSign.范围:
                                List<Value> valueList4 = new List<Value>();
                                valueList4.Add(new Value(item.Filter.ValueList[0]));
                                WhereBuilder rangeWhere = new WhereBuilder();
                                rangeWhere.Or(item.Column > (Value)item.Filter.ValueList[0].ToString()
                                    & item.Column < (Value)item.Filter.ValueList[1].ToString());
                                // The second alternative matches keywords with price 0 whose plan
                                // bid lies strictly inside the range.
                                rangeWhere.Or(PlanEditorBidType.Bid > (Value)item.Filter.ValueList[0].ToString()
                                    & PlanEditorBidType.Bid < (Value)item.Filter.ValueList[1].ToString()
                                    & item.Column == (Value)0);
                                where.And(rangeWhere);
                                break;
                            // Greater-than matches the keyword price, or the plan bid when the
                            // keyword price is 0.
                            case EFilterSign.大于:
                                List<Value> valueList5 = new List<Value>();
                                valueList5.Add(new Value(item.Filter.ValueList[0]));
                                WhereBuilder greaterWhere = new WhereBuilder();
                                greaterWhere.Or((item.Column > (Value)item.Filter.ValueList[0].ToString()));
                                greaterWhere.Or(PlanEditorBidType.Bid > (Value)item.Filter.ValueList[0].ToString()
                                    & item.Column == (Value)0);
                                where.And(greaterWhere);
                                break;
                            // Same as greater-than, with inclusive comparisons.
                            case EFilterSign.大于等于:
                                List<Value> valueList6 = new List<Value>();
                                valueList6.Add(new Value(item.Filter.ValueList[0]));
                                WhereBuilder greaterEqualWhere = new WhereBuilder();
                                greaterEqualWhere.Or((item.Column >= (Value)item.Filter.ValueList[0].ToString()));
                                greaterEqualWhere.Or(PlanEditorBidType.Bid >= (Value)item.Filter.ValueList[0].ToString()
                                    & item.Column == (Value)0);
                                where.And(greaterEqualWhere);
                                break;
                            // Less-than requires both the keyword price and the plan bid to be
                            // below the value, with no fallback for a zero price.
                            case EFilterSign.小于:
                                List<Value> valueList7 = new List<Value>();
                                valueList7.Add(new Value(item.Filter.ValueList[0]));
                                where.And(item.Column < (Value)item.Filter.ValueList[0].ToString()
                                    & PlanEditorBidType.Bid < (Value)item.Filter.ValueList[0].ToString());
                                break;
                            // Same as less-than, with inclusive comparisons.
                            case EFilterSign.小于等于:
                                List<Value> valueList8 = new List<Value>();
                                valueList8.Add(new Value(item.Filter.ValueList[0]));
                                where.And(item.Column <= (Value)item.Filter.ValueList[0].ToString()
                                    & PlanEditorBidType.Bid <= (Value)item.Filter.ValueList[0].ToString());
                                break;
                            // Multi-select becomes equal-to-empty and filter-unknown becomes
                            // not-equal-to-empty. The change is written into the passed condition
                            // object, so the template item is changed too.
                            case EFilterSign.多选:
                            case EFilterSign.过滤未知:
                                if (item.Filter.FilterSign == EFilterSign.多选)
                                {
                                    item.Filter.FilterSign = EFilterSign.等于;
                                    item.Filter.TextList = new List<string>() { "" };
                                    item.Filter.ValueList = new List<object>() { "" };
                                }
                                if (item.Filter.FilterSign == EFilterSign.过滤未知)
                                {
                                    item.Filter.FilterSign = EFilterSign.不等于;
                                    item.Filter.TextList = new List<string>() { "" };
                                    item.Filter.ValueList = new List<object>() { "" };
                                }

                                // If the rewritten filter yields no condition, `continue` moves to
                                // the next template condition without adding anything.
                                WhereBuilder whereCharacter3 = AdvSearchManager.FilterValue(item.Column, item.Filter);
                                if (whereCharacter3.WhereCount <= 0)
                                {
                                    continue;
                                }
                                where.And(whereCharacter3);
                                break;
                        }
                        break;
                    case "keyword":
                        // The keyword column's sign handling follows the price column, except for
                        // the added fuzzy match branch.
                        switch (item.Filter.FilterSign)
                        {
                            // Each value adds a `*` condition with a %value% pattern through
                            // where.Or, so fuzzy matches are Or-ed with everything already in the
                            // builder.
                            case EFilterSign.模糊匹配:
                                List<Value> valueList2 = new List<Value>();
                                foreach (object keywords in item.Filter.ValueList)
                                {
                                    where.Or(item.Column * string.Format("%{0}%", keywords));
                                }
                                break;
                            case EFilterSign.等于:
                                List<Value> valueList3 = new List<Value>();
                                valueList3.Add(new Value(item.Filter.ValueList[0]));
                                where.And((WhereBuilder)(item.Column == valueList3.ToArray())
                                    | PlanEditorBidType.Bid == valueList3.ToArray() & item.Column == (Value)0);
                                break;
                            case EFilterSign.不等于:
                                List<Value> valueList = new List<Value>();
                                valueList.Add(new Value(item.Filter.ValueList[0]));
                                where.And(item.Column != valueList.ToArray()
                                    & PlanEditorBidType.Bid != valueList.ToArray());
                                break;
                            // Unlike price, these range clauses are Or-ed straight into the
                            // accumulated builder rather than grouped first.
                            case EFilterSign.范围:
                                List<Value> valueList4 = new List<Value>();
                                valueList4.Add(new Value(item.Filter.ValueList[0]));
                                where.Or(item.Column > (Value)item.Filter.ValueList[0].ToString()
                                    & item.Column < (Value)item.Filter.ValueList[1].ToString());
                                where.Or(PlanEditorBidType.Bid > (Value)item.Filter.ValueList[0].ToString()
                                    & PlanEditorBidType.Bid < (Value)item.Filter.ValueList[1].ToString()
                                    & item.Column == (Value)0);
                                break;
                            // The greater-than and greater-or-equal clauses are also Or-ed into
                            // the accumulated builder.
                            case EFilterSign.大于:
                                List<Value> valueList5 = new List<Value>();
                                valueList5.Add(new Value(item.Filter.ValueList[0]));
                                where.Or((item.Column > (Value)item.Filter.ValueList[0].ToString()));
                                where.Or(PlanEditorBidType.Bid > (Value)item.Filter.ValueList[0].ToString()
                                    & item.Column == (Value)0);
                                break;
                            case EFilterSign.大于等于:
                                List<Value> valueList6 = new List<Value>();
                                valueList6.Add(new Value(item.Filter.ValueList[0]));
                                where.Or((item.Column >= (Value)item.Filter.ValueList[0].ToString()));
                                where.Or(PlanEditorBidType.Bid >= (Value)item.Filter.ValueList[0].ToString()
                                    & item.Column == (Value)0);
                                break;
                            // Assigns a new builder to where, so conditions added by earlier
                            // template entries are replaced by this one.
                            case EFilterSign.小于:
                                List<Value> valueList7 = new List<Value>();
                                valueList7.Add(new Value(item.Filter.ValueList[0]));
                                where = item.Column < (Value)item.Filter.ValueList[0].ToString()
                                    & PlanEditorBidType.Bid < (Value)item.Filter.ValueList[0].ToString();
                                break;
                            // Also replaces the accumulated builder, with inclusive comparisons.
                            case EFilterSign.小于等于:
                                List<Value> valueList8 = new List<Value>();
                                valueList8.Add(new Value(item.Filter.ValueList[0]));
                                where = item.Column <= (Value)item.Filter.ValueList[0].ToString()
                                    & PlanEditorBidType.Bid <= (Value)item.Filter.ValueList[0].ToString();
                                break;
                            // Rewritten in place exactly as for price before FilterValue builds
                            // the condition.
                            case EFilterSign.多选:
                            case EFilterSign.过滤未知:
                                if (item.Filter.FilterSign == EFilterSign.多选)
                                {
                                    item.Filter.FilterSign = EFilterSign.等于;
                                    item.Filter.TextList = new List<string>() { "" };
                                    item.Filter.ValueList = new List<object>() { "" };
                                }
                                if (item.Filter.FilterSign == EFilterSign.过滤未知)
                                {
                                    item.Filter.FilterSign = EFilterSign.不等于;
                                    item.Filter.TextList = new List<string>() { "" };
                                    item.Filter.ValueList = new List<object>() { "" };
                                }

                                WhereBuilder whereCharacter3 = AdvSearchManager.FilterValue(item.Column, item.Filter);
                                if (whereCharacter3.WhereCount <= 0)
                                {
                                    continue;
                                }
                                where.And(whereCharacter3);
                                break;
                        }
                        break;
                    default:
                        // URL columns get the same in-place rewrite of multi-select and
                        // filter-unknown into comparisons with an empty string.
                        if (item.Column.Type == DataType.Url
                            && (item.Filter.FilterSign == EFilterSign.多选
                            || item.Filter.FilterSign == EFilterSign.过滤未知))
                        {
                            if (item.Filter.FilterSign == EFilterSign.多选)
                            {
                                item.Filter.FilterSign = EFilterSign.等于;
                                item.Filter.TextList = new List<string>() { "" };
                                item.Filter.ValueList = new List<object>() { "" };
                            }
                            if (item.Filter.FilterSign == EFilterSign.过滤未知)
                            {
                                item.Filter.FilterSign = EFilterSign.不等于;
                                item.Filter.TextList = new List<string>() { "" };
                                item.Filter.ValueList = new List<object>() { "" };
                            }

                            // An empty result skips this condition through `continue`; otherwise
                            // it is And-ed in and the switch ends.
                            WhereBuilder whereCharacter2 = AdvSearchManager.FilterValue(item.Column, item.Filter);
                            if (whereCharacter2.WhereCount <= 0)
                            {
                                continue;
                            }
                            where.And(whereCharacter2);
                            break;
                        }

                        // Every other column is And-ed in only when FilterValue yields at least
                        // one condition.
                        WhereBuilder temp = AdvSearchManager.FilterValue(item.Column, item.Filter);
                        if (temp.WhereCount > 0)
                        {
                            where.And(temp);
                        }

                        break;
                }
            }

            // The combined builder goes to the grid as a custom filter.
            return where;
        }


        /// <summary>
        /// 转换为关键词编辑模型
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private QuaveNor.Feed.Lanmenia.Model.KeywordEdit[] ToKeywordEdits(List<ModuleKeywordEdit> a)
        {
            // Copies eight fields from each module edit into the Lanmenia edit model, keeping
            // input order.
            List<QuaveNor.Feed.Lanmenia.Model.KeywordEdit> list = new List<QuaveNor.Feed.Lanmenia.Model.KeywordEdit>();
            foreach (ModuleKeywordEdit item in a)
            {
                list.Add(new QuaveNor.Feed.Lanmenia.Model.KeywordEdit()
                {
                    DestinationUrl = item.DestinationUrl,
                    Keyword = item.Keyword,
                    Pause = item.Pause,
                    MatchType = item.MatchType,
                    Price = item.Price,
                    PlanId = item.PlanId,
                    GroupId = item.GroupId,
                    KeywordId = item.KeywordId
                });
            }
            return list.ToArray();
        }


        /// <summary>
        /// 转换为暂停/启用的关键词编辑模型
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private QuaveNor.Feed.Lanmenia.Model.KeywordEdit[] ToPauseKeywordEdits(List<long> a, bool b)
        {
            // Only Pause and KeywordId are set, and b gives the same pause flag to every id in the
            // list.
            List<QuaveNor.Feed.Lanmenia.Model.KeywordEdit> list = new List<QuaveNor.Feed.Lanmenia.Model.KeywordEdit>();
            foreach (long item in a)
            {
                list.Add(new QuaveNor.Feed.Lanmenia.Model.KeywordEdit()
                {
                    Pause = b,
                    KeywordId = item,
                });
            }
            return list.ToArray();
        }


        /// <summary>
        /// 编辑查询模版
        /// </summary>
        private void ButtonEdit_Click(object a, RoutedEventArgs args)
        {
            try
            {
                // The template comes from the clicked button's Tag; any other sender returns
                // without opening the dialog.
                MAdvSearchTemplateItem item = null;
                Button border = a as Button;
                if (null != border)
                {
                    item = border.Tag as MAdvSearchTemplateItem;
                }
                if (item == null) return;
                var module = new ModuleAdvSearch();
                // Passing the existing item opens the dialog in edit mode. It uses the current
                // static BSearchFilter and AdvSearchSaved as the save callback.
                module.IniAdvSearch(SearchKey, BSearchFilter, new Action<MAdvSearchTemplateItem>(AdvSearchSaved), item);
                ShellWindow.PopupShowDialog("高级查询", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(SearchKey + "控件_查询按钮-编辑", ex);
            }
        }

        /// <summary>
        /// 删除查询模版
        /// </summary>
        private void ButtonDelete_Click(object a, RoutedEventArgs b)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                Button border = a as Button;
                if (null != border)
                {
                    item = border.Tag as MAdvSearchTemplateItem;
                }
                if (item == null) return;
                // Nothing changes unless the user confirms with Yes.
                if (JwMessageBox.Show("是否删除 “" + item.TemplateName + "” " + "查询模版", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The list is re-read from storage rather than taken from the combo, so the
                    // deletion is based on the saved state.
                    MSearchTemplates temps = AdvSearchManager.GetSearchTemplates(SearchKey, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem found = null;
                    foreach (MAdvSearchTemplateItem template in temps)
                    {
                        // Templates are matched by UUID, not by name, so templates with the same
                        // name are told apart.
                        if (item.UUID == template.UUID)
                        {
                            found = template;
                            break;
                        }
                    }
                    if (found != null)
                    {
                        temps.Remove(found);
                    }

                    // The list is saved even when no UUID matched, writing it back unchanged.
                    AdvSearchManager.SaveTemplates(SearchKey, DataCache.UserId, temps);

                    // Reloads the combo asynchronously after the save.
                    LoadSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                Log.Error(SearchKey + "控件_查询按钮-删除", ex);
            }
        }

        /// <summary>
        /// 添加查询模版
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void ButtonAdd_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // A null item opens the dialog to create a new template.
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(SearchKey, BSearchFilter, new Action<MAdvSearchTemplateItem>(AdvSearchSaved), null);
                ShellWindow.PopupShowDialog("高级查询", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(SearchKey + "控件_包含高级查询", ex);
            }
        }

        /// <summary>
        /// 查询模版保存后应用查询
        /// </summary>
        /// <param name="item"></param>
        private void AdvSearchSaved(MAdvSearchTemplateItem item)
        {
            // The combo is reloaded first, so a saved template appears even when no item is passed
            // back.
            LoadSearchTemplates();

            if (item == null) return;
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            // The saved template's where is applied under the "AdvSearch" key, and the grid then
            // reloads.
            this.JwDataGrid_Keyword.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);

            RefreshData();
        }

        /// <summary>
        /// 加载查询模版
        /// </summary>
        private void LoadSearchTemplates()
        {
            // Runs the template load on a pool thread; the combo is updated later on the UI
            // thread.
            ThreadPoolHelper.Work(LoadSearchTemplatesWorker, "");
        }

        /// <summary>
        /// 按文件夹筛选
        /// </summary>
        /// <param name="a"></param>
        internal void FilterByFolder(KeyValueItem a)
        {
            try
            {
                // A tag that does not convert gives 0. Zero or a negative tag is ignored and the
                // current filter is kept.
                long tag = MyConvert.ToLong(a.Tag, 0);
                if (tag > 0)
                {
                    string menuTitle = a.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(PlanList.PlanId == (Value)tag);
                    // Attached under the name "keyword文件夹", so it restricts the grid to keywords
                    // of the plan whose id equals the tag.
                    this.JwDataGrid_Keyword.SetFilterAttach(this.SearchKey + "文件夹", "账户中心", menuTitle, where);
                }
            }
            catch (Exception ex)
            {
                Log.Error("账户中心账户文件夹菜单", ex);
            }
        }

        /// <summary>
        /// 获取查询模版
        /// </summary>
        private void LoadSearchTemplatesWorker()
        {
            // Reads the user's templates for this control's key off the UI thread.
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(SearchKey, DataCache.UserId, DataBase);
            // ItemsSource is set through BeginInvoke, so the combo is updated on the UI thread
            // after this worker returns.
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            });
        }
    }
}
#pragma warning restore CS8600
#pragma warning restore CS8602
