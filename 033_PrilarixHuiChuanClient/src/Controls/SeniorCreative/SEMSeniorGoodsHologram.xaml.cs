/*
 * Drives a WPF screen for the SEMSeniorGoodsHologram material type. It shows a grid of editor rows
 * joined to idea, plan, group, account and report tables, with toolbar actions, hotkeys, saved
 * combined searches and an inline auto-edit panel. The constructor builds a SearchCache from
 * Command() and wires the buttons, grid callbacks, search box, auto-edit panel and hotkeys in
 * RelateEvent; InitGridColoumn must then run to create the columns, which also refills the static
 * SelectSearch list that the advanced-search dialogs read. The grid pulls rows through LoadData
 * and GetSearchIndex, which both turn SelectTreeItems and the grid's own filter into one
 * SearchIndex per account database. Most toolbar actions check the selection, send a tracking
 * click, then give a shared manager a selection source and a BSEMSeniorGoodsHologram method, while
 * auto-edit changes map control names to editor columns through the lazily built batchInfo.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Controls.Modules;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;


namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// SEMSeniorGoodsHologram.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorGoodsHologramControl : MainControlContent
    {
        #region 定义参数
        /// <summary>
        /// Default column list handed to ColumnConfigHelper.GetColumnConfig in GetColums. Its first
        /// entry, IdeaSEMSeniorGoodsHologram, is the same value that
        /// JwDataGrid_SEMSeniorGoodsHologram_ColumnHeaderChanged passes when it saves the grid's
        /// column layout, so the saved layout and this default list share one key.
        /// </summary>
        private static readonly List<ColumnConfigEnum> DefaultColumnConfig = new List<ColumnConfigEnum> { ColumnConfigEnum.IdeaSEMSeniorGoodsHologram, ColumnConfigEnum.AccGroPla, ColumnConfigEnum.Title, ColumnConfigEnum.Image1, ColumnConfigEnum.Image2, ColumnConfigEnum.Cost, ColumnConfigEnum.CostToday, ColumnConfigEnum.CostYesterday };

        /// <summary>
        /// 选择搜索列
        /// </summary>
        private static List<MSearchColumnType> SelectSearch = new List<MSearchColumnType>();

        /// <summary>
        /// 数据搜索
        /// </summary>
        private SearchCache MSearchCache;

        /// <summary>
        /// 场景类型
        /// </summary>
        private readonly string scenarioType;

        /// <summary>
        /// 本次自动编辑数据列
        /// </summary>
        private Dictionary<string, SqlColumn> batchInfo;

        /// <summary>
        /// Private routed commands, one per hotkey action. RelateEvent attaches each one to its
        /// command binding and key binding only when HotkeyManager returns a setting for that
        /// action, so an action with no configured hotkey keeps a command that nothing triggers.
        /// </summary>
        private RoutedCommand click_Add = new RoutedCommand();
        private RoutedCommand click_AddBatch = new RoutedCommand();
        private RoutedCommand click_DeleReAdd = new RoutedCommand();
        private RoutedCommand click_Copy = new RoutedCommand();
        private RoutedCommand click_Cut = new RoutedCommand();
        private RoutedCommand click_Delete = new RoutedCommand();
        private RoutedCommand click_Paste = new RoutedCommand();
        private RoutedCommand click_Restore = new RoutedCommand();
        private RoutedCommand click_SelectAll = new RoutedCommand();

        /// <summary>
        /// 文本编辑Model-->用于保存之前编辑留下的值
        /// </summary>
        private WordEditModel wordEditModel;

        /// <summary>
        /// Url编辑Model-->用于保存之前编辑留下的值
        /// </summary>
        private URLEditModel uRLEditModel;

        /// <summary>
        /// Passed unchanged as the business-type argument of the three grid-usage tracking calls
        /// for text search, sort and filter near the end of the class.
        /// </summary>
        private const string TrackingBusinessType = "?";
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化列
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                // GetColums also rebuilds the static SelectSearch list, so after this call the
                // advanced-search dialogs offer the columns of the current configuration;
                // fixedCount comes back as 3 plus the number of configured fixed columns found in
                // DisplayColumn.
                List<ExGridDataColumn> columns = GetColums(out int fixedCount);
                // The grid starts sorted in descending order on the editor Tag column.
                ExGridDataSort sort = new ExGridDataSort(SEMSeniorGoodsHologramEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                // MSearchCache must already exist here, which is why InitGridColoumn can only be
                // called after the constructor has run. The grid receives the columns, the initial
                // sort and the fixed-column count, together with three numeric settings passed as
                // they stand.
                JwDataGrid_SEMSeniorGoodsHologram.InitDataGrid(this.MSearchCache, columns, sort, fixedCount, 120, 50, 2000);
            }
            catch (Exception e)
            {
                // Any exception from building or installing the columns is logged and swallowed,
                // so the caller gets no sign that initialization failed.
                this.Log4Net.Error(MResources.InitColumnError, e);
            }
        }

        /// <summary>
        /// 获取下列
        /// </summary>
        /// <param name="fixedCount">固定列计数</param>
        /// <returns>列</returns>
        private List<ExGridDataColumn> GetColums(out int fixedCount)
        {
            //取得所有显示列
            List<ExColumnConfigModel> list = ColumnConfigHelper.GetColumnConfig(SEMSeniorGoodsHologramControl.DefaultColumnConfig, out int configFixedCount);
            // SelectSearch is static, so every instance of this control shares the list built by
            // the latest call. Replacing it here, rather than clearing and adding, means a second
            // call discards the earlier entries instead of adding duplicates.
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            SelectSearch = new List<MSearchColumnType>();
            // The local-status and Tag columns go through the same CreateColumn switch as
            // configured columns, but their search outputs are dropped, so neither appears in
            // SelectSearch or in the advanced-search dialogs.
            CreateColumn(SEMSeniorGoodsHologramEditor.LocalStatus, out ExGridDataColumn statusColumn, out MSearchColumnType statusSearch);
            if (statusColumn != null)
            {
                //存储状态列，最前列
                columns.Insert(0, statusColumn);
            }
            // Inserted at index 1, directly after the status column, so these two columns lead the
            // grid ahead of every configured column added by the loop below.
            CreateColumn(SEMSeniorGoodsHologramEditor.EditorTag, out ExGridDataColumn tagColumn, out MSearchColumnType tagSearch);
            if (tagColumn != null)
            {
                //推广状态列
                columns.Insert(1, tagColumn);
            }
            // The count starts at 3, and each configured column that is marked IsFixed and found
            // in DisplayColumn adds one; for example two such fixed columns give 5. A config entry
            // missing from DisplayColumn adds nothing even when it is marked fixed.
            fixedCount = 3;
            foreach (ExColumnConfigModel item in list)
            {
                // The lookup uses the lowercased config name, so only a lowercase key in
                // DisplayColumn can match. An entry with no match is skipped entirely: no column,
                // no search entry and no fixed count.
                if (BSEMSeniorGoodsHologram.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    CreateColumn(sqlColumn, out ExGridDataColumn column, out MSearchColumnType search);
                    if (column != null)
                    {
                        // The width stored in the column configuration overrides the width
                        // CreateColumn gave the column.
                        column.Width = item.Width;
                        columns.Add(column);
                    }
                    // Column and search entry are added independently: title, image1, image2 and
                    // showmode produce a column but no search entry, so they show in the grid but
                    // cannot be picked in the advanced search.
                    if (search != null)
                    {
                        SelectSearch.Add(search);
                    }
                    if (item.IsFixed)
                    {
                        fixedCount++;
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// 创建列及搜索列
        /// </summary>
        /// <param name="sqlColumn">SQL列</param>
        /// <param name="column">列</param>
        /// <param name="search">搜索</param>
        private void CreateColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType search)
        {
            // Both outputs start null and only the matching case sets them, so a name not listed
            // falls to the default branch and still gets a digit-filtered column. A thrown
            // exception sets both back to null, which the callers' null checks turn into a skipped
            // column and a skipped search entry.
            try
            {
                column = null;
                search = null;
                // The switch compares the lowercased name, so configured names match regardless of
                // case; the EndsWith checks in the default branch use the original name and are
                // case-sensitive.
                switch (sqlColumn.Name.ToLower())
                {
                    case "title":
                        DataTemplate _tempalte = null;
                        // The cell template is read from this control's Resources inside
                        // InvokeHelper.Invoke and handed out through the captured local. The cast
                        // requires the resource under that key to be a DataGridTemplateColumn,
                        // otherwise the catch below drops the column.
                        InvokeHelper.Invoke(() => _tempalte = ((DataGridTemplateColumn)Resources["titleTemplateColumn"]).CellTemplate);
                        // The title column uses a combo-box filter listing
                        // CommonFilterHelper.ErrorFilter items, and ErrorFilterWhere turns the
                        // chosen item into a condition on the LocalStatus column rather than on
                        // the title text itself.
                        column = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.ComboBox, CommonFilterHelper.ErrorFilter, ErrorFilterWhere), null, 30);
                        break;
                    case "image1":
                    case "image2":
                        // Both image columns share one template and a combo-box filter over
                        // CommonFilterHelper.TagFilter with no custom where builder, and neither
                        // of them gets a search entry.
                        _tempalte = null;
                        InvokeHelper.Invoke(() => _tempalte = ((DataGridTemplateColumn)Resources["imageTemplateColumn"]).CellTemplate);
                        column = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.ComboBox, CommonFilterHelper.TagFilter, null), null, 30);
                        break;
                    // All four text-filtered columns here, repeatnumber, tag, approveresult and
                    // showurl, register their search entry with FilterEnum.ApproveResult.
                    case "repeatnumber":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        search = new MSearchColumnType(sqlColumn, FilterEnum.ApproveResult);
                        break;
                    case "tag":
                        // Tag is the only column here that passes ExTemplateType.Tag, leaving the
                        // four preceding optional arguments at null and their defaults.
                        column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null, default, default, default, ExTemplateType.Tag);
                        search = new MSearchColumnType(sqlColumn, FilterEnum.ApproveResult);
                        break;
                    case "state":
                        // State uses EnumFilterManager.Pause both for the grid filter and for the
                        // search entry, so the two lists offer the same choices.
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        search = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case "story":
                        // The story list is built on each call and the same instance is shared by
                        // the grid filter and the search entry, with value 1 for the story item
                        // and 2 for the scene item.
                        var story = new List<MEnumFilterItem>
                        {
                            new MEnumFilterItem
                            {
                                Text = MResources.Story, Value = 1
                            },
                            new MEnumFilterItem
                            {
                                Text = MResources.Scene, Value = 2
                            }
                        };
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.ComboBox, story));
                        search = new MSearchColumnType(sqlColumn, FilterEnum.Enum, story);
                        break;
                    case "status":
                        // EnumFilterManager.IdeaStatus() is called twice, once for the grid filter
                        // and once for the search entry.
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        search = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                        break;
                    case "approveresult":
                        column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                        search = new MSearchColumnType(sqlColumn, FilterEnum.ApproveResult);
                        break;
                    case "showmode":
                        DataTemplate dataTemplate = null;
                        // Unlike the other template lookups this Invoke call also passes this; the
                        // showmode column gets neither a filter nor a search entry.
                        InvokeHelper.Invoke(() => dataTemplate = ((DataGridTemplateColumn)Resources["showModeTemplateColumn"]).CellTemplate, this);
                        column = new ExGridDataColumn(sqlColumn, dataTemplate, false, true);
                        break;
                    case "showurl":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        search = new MSearchColumnType(sqlColumn, FilterEnum.ApproveResult);
                        break;
                    default:
                        // Default branch: every other column is treated as numeric with a digit
                        // filter, and its title gains a suffix chosen by the name's ending. For
                        // example a column titled X whose name ends in payconversion becomes
                        // X(成交)ROI. The checks run in order and only the first matching ending
                        // adds a suffix.
                        string columnTitle = sqlColumn.Title;
                        if (sqlColumn.Name.EndsWith("showrect"))
                        {
                            columnTitle += "(显示)率";
                        }
                        else if (sqlColumn.Name.EndsWith("costconversion"))
                        {
                            columnTitle += "(消耗)ROI";
                        }
                        else if (sqlColumn.Name.EndsWith("payconversion"))
                        {
                            columnTitle += "(成交)ROI";
                        }
                        column = new ExGridDataColumn(sqlColumn, columnTitle, false, true, new ExGridDataFilterDigit());
                        // The search entry receives the suffixed title as its display text, so the
                        // advanced-search list shows the same header as the grid.
                        search = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, columnTitle);
                        break;
                }
            }
            catch (Exception e)
            {
                column = null;
                search = null;
                Log4Net.Error(MResources.InitColumnError, e);
            }
        }

        /// <summary>
        /// 本地状态筛选条件
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="filterItem">筛选项</param>
        /// <returns>Prilarix.Data.V3.WhereBuilder</returns>
        private WhereBuilder ErrorFilterWhere(SqlColumn column, MSearchFilter filterItem)
        {
            // Builds a condition on LocalStatus from the combo-box choice, treating an empty
            // string, the text null and a database null all as an empty status. whereEmpty is the
            // result returned, while whereError is only used to build the two-item case.
            var whereEmpty = new WhereBuilder();
            var whereError = new WhereBuilder();
            try
            {
                var filter = filterItem.FilterItem;
                // value starts at 0, so a null value list, or one with neither one nor two items,
                // ends up with the non-empty condition below.
                int? value = 0;
                // Two selected items: the result is the non-empty condition OR the empty
                // condition, which together match every status, and value becomes null so neither
                // check below replaces it.
                if (filter.ValueList != null && filter.ValueList.Count == 2)
                {
                    WhereBuilder where = SEMSeniorGoodsHologramEditor.LocalStatus != "" & SEMSeniorGoodsHologramEditor.LocalStatus != "null" & SEMSeniorGoodsHologramEditor.LocalStatus != new Value(null);
                    whereError = SEMSeniorGoodsHologramEditor.LocalStatus == "" | SEMSeniorGoodsHologramEditor.LocalStatus == "null" | SEMSeniorGoodsHologramEditor.LocalStatus == new Value(null);
                    whereEmpty = where | whereError;
                    value = null;
                }
                // One selected item: its value is parsed as an int with 0 as the fallback, so a
                // non-numeric value behaves like 0.
                if (filter.ValueList != null && filter.ValueList.Count == 1)
                {
                    value = filter.ValueList[0].ToInt(0);
                }
                // Value 0 keeps rows whose status has content and value 1 keeps rows whose status
                // is empty; any other number, for example 2, leaves the fresh WhereBuilder created
                // at the top.
                if (value == 0)
                {
                    whereEmpty = SEMSeniorGoodsHologramEditor.LocalStatus != "" & SEMSeniorGoodsHologramEditor.LocalStatus != "null" & SEMSeniorGoodsHologramEditor.LocalStatus != new Value(null);
                }
                if (value == 1)
                {
                    whereEmpty = SEMSeniorGoodsHologramEditor.LocalStatus == "" | SEMSeniorGoodsHologramEditor.LocalStatus == "null" | SEMSeniorGoodsHologramEditor.LocalStatus == new Value(null);
                }
            }
            catch (Exception e)
            {
                // On an exception the builder as built so far is returned after logging.
                Log4Net.Error("", e);
            }
            return whereEmpty;
        }
        #endregion

        #region 构造
        /// <summary>
        /// SEMSeniorGoodsHologram
        /// </summary>
        public SEMSeniorGoodsHologramControl()
        {
            // scenarioType is set first because RelateEvent, called below, already starts the
            // template load that reads it, and as a readonly field it can only be set here.
            scenarioType = QuaveNor.CommonTypeManager.GetScenarioType((int)EEditorEngineType.SEMSeniorGoodsHologram);
            // InitializeComponent must run before RelateEvent, which subscribes to the named
            // controls that it creates.
            InitializeComponent();
            // The cache receives the joined query from Command() plus the idea-id and account-id
            // columns. No columns are created here, so InitGridColoumn has to be called
            // afterwards.
            MSearchCache = new SearchCache(Command(), IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.Account.AccountId);
            RelateEvent();
        }

        /// <summary>
        /// 关联事件
        /// </summary>
        private void RelateEvent()
        {
            // Toolbar buttons are wired directly to their handlers; the hotkey handlers further
            // down call these same methods with null arguments.
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            JwButtonBoxItem_Delete.Click += JwButtonBoxItem_Delete_Click;
            JwButtonBoxItem_DeleReAdd.Click += JwButtonBoxItem_DeleReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_WordEdit.Click += JwButtonBoxItem_WordEdit_Click;
            JwButtonBoxItem_UrlEdit.Click += JwButtonBoxItem_UrlEdit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_AddPara.Click += JwButtonBoxItem_AddPara_Click;
            JwButtonBoxItem_DeletePara.Click += JwButtonBoxItem_DeletePara_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            // 【列表】
            JwDataGrid_SEMSeniorGoodsHologram.GetSearchIndex = GetSearchIndex;
            // The grid pulls rows through LoadData and search indexes through GetSearchIndex. Both
            // callbacks build their indexes with CreatbrilaViaIndexs, so tree selection and grid
            // filters are combined the same way for each of them.
            JwDataGrid_SEMSeniorGoodsHologram.LoadData = LoadData;
            JwDataGrid_SEMSeniorGoodsHologram.SearchWatermark = MResources.SEMSeniorGoodsHologramSeach;
            JwDataGrid_SEMSeniorGoodsHologram.SearchUnique = Unique.GoodsHologramSearchHistory + 307;
            // A selection change reloads the auto-edit panel with the new keys, and a header
            // change saves the column layout.
            JwDataGrid_SEMSeniorGoodsHologram.SelectedKeysChanged += JwDataGrid_SEMSeniorGoodsHologram_SelectedKeysChanged;
            JwDataGrid_SEMSeniorGoodsHologram.ColumnHeaderChanged += JwDataGrid_SEMSeniorGoodsHologram_ColumnHeaderChanged;
            // These three tracking handlers only send usage clicks and do not change the grid.
            JwDataGrid_SEMSeniorGoodsHologram.TrackingFilterEvent += JwDataGrid_SEMSeniorGoodsHologram_TrackingFilterEvent;
            JwDataGrid_SEMSeniorGoodsHologram.TrackingSortChangedEvent += JwDataGrid_SEMSeniorGoodsHologram_SortChangedEvent;
            JwDataGrid_SEMSeniorGoodsHologram.TrackingTextSearchEvent += JwDataGrid_SEMSeniorGoodsHologram_TextSearchEvent;

            // 【组合搜索】
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            // Templates are shown by TemplateName and identified by UUID, the same field the
            // delete handler compares when removing a template.
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Starts loading the saved templates through ThreadPoolHelper; the combo box gets its
            // items when LoadAdvSearchTemplates finishes.
            RefreshAdvSearch();

            // The auto-edit panel is set to this material type before its events are attached; the
            // column names it reports later feed InitBatchInfo.
            this.AutoEdit.SetControl(ELocalMateriayType.SEMSeniorGoodsHologram);
            this.AutoEdit.ChangedEvent += UcLocaleAutoEdit_ValueChanged;
            this.AutoEdit.DicValueChanged += UcLocaleAutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += UcLocaleAutoEdit_SetEditValue;
            // The panel's size request is answered by GetWindowSize, which returns the requested
            // size unchanged.
            this.AutoEdit.GetSize += GetWindowSize;
            // The first load passes no keys, matching the empty selection at start-up.
            AutoEdit.LoadData(null);

            #region 快捷键
            // Each hotkey block below follows one pattern: look up the configured key by action
            // name, and only when one exists point the command binding at the private
            // RoutedCommand, attach its Executed handler, and give the key binding the key, the
            // modifiers and the same command. A missing setting leaves that key binding untouched.
            HotkeyModel hk = null;
            // 全选
            hk = HotkeyManager.GetHotkey("Screen_Select_All");
            if (hk != null)
            {
                click_SelectAll_Command.Command = click_SelectAll;
                click_SelectAll_Command.Executed += click_SelectAll_Executed;

                // Key and modifiers come from the HotkeyModel returned above rather than from a
                // fixed gesture.
                click_SelectAll_Key.Key = hk.Key;
                click_SelectAll_Key.Modifiers = hk.Modifier;
                click_SelectAll_Key.Command = click_SelectAll_Command.Command;
            }
            // 新增
            hk = HotkeyManager.GetHotkey("Radar_Add");
            // The action name passed to GetHotkey decides which configured key runs which handler,
            // so changing a name moves the action to another setting.
            if (hk != null)
            {
                click_Add_Command.Command = click_Add;
                click_Add_Command.Executed += click_Add_Executed;

                click_Add_Key.Key = hk.Key;
                click_Add_Key.Modifiers = hk.Modifier;
                click_Add_Key.Command = click_Add_Command.Command;
            }
            //批量添加
            hk = HotkeyManager.GetHotkey("Radar_BatchAdd");
            if (hk != null)
            {
                click_AddBatch_Command.Command = click_AddBatch;
                click_AddBatch_Command.Executed += click_AddBatch_Executed;

                click_AddBatch_Key.Key = hk.Key;
                click_AddBatch_Key.Modifiers = hk.Modifier;
                click_AddBatch_Key.Command = click_AddBatch_Command.Command;
            }
            //删除重加
            hk = HotkeyManager.GetHotkey("Radar_Copy");
            if (hk != null)
            {
                click_DeleReAdd_Command.Command = click_DeleReAdd;
                click_DeleReAdd_Command.Executed += click_DeleReAdd_Executed;

                click_DeleReAdd_Key.Key = hk.Key;
                click_DeleReAdd_Key.Modifiers = hk.Modifier;
                click_DeleReAdd_Key.Command = click_DeleReAdd_Command.Command;
            }
            //删除
            hk = HotkeyManager.GetHotkey("Radar_Paste");
            if (hk != null)
            {
                click_Delete_Command.Command = click_Delete;
                click_Delete_Command.Executed += click_Delete_Executed;

                click_Delete_Key.Key = hk.Key;
                click_Delete_Key.Modifiers = hk.Modifier;
                click_Delete_Key.Command = click_Delete_Command.Command;
            }
            //恢复
            hk = HotkeyManager.GetHotkey("Radar_Delete");
            if (hk != null)
            {
                click_Restore_Command.Command = click_Restore;
                click_Restore_Command.Executed += click_Restore_Executed;

                click_Restore_Key.Key = hk.Key;
                click_Restore_Key.Modifiers = hk.Modifier;
                click_Restore_Key.Command = click_Restore_Command.Command;
            }
            //复制
            hk = HotkeyManager.GetHotkey("Radar_Restore");
            if (hk != null)
            {
                click_Copy_Command.Command = click_Copy;
                click_Copy_Command.Executed += click_Copy_Executed;
                click_Copy_Key.Key = hk.Key;
                click_Copy_Key.Modifiers = hk.Modifier;
                click_Copy_Key.Command = click_Copy_Command.Command;
            }
            //粘贴
            hk = HotkeyManager.GetHotkey("Radar_PasteData");
            if (hk != null)
            {
                click_Paste_Command.Command = click_Paste;
                click_Paste_Command.Executed += click_Paste_Executed;
                click_Paste_Key.Key = hk.Key;
                click_Paste_Key.Modifiers = hk.Modifier;
                click_Paste_Key.Command = click_Paste_Command.Command;
            }
            //剪切
            hk = HotkeyManager.GetHotkey("Radar_Cut");
            if (hk != null)
            {
                click_Cut_Command.Command = click_Cut;
                click_Cut_Command.Executed += click_Cut_Executed;
                click_Cut_Key.Key = hk.Key;
                click_Cut_Key.Modifiers = hk.Modifier;
                click_Cut_Key.Command = click_Cut_Command.Command;
            }
            #endregion
        }

        /// <summary>
        /// JwDataGrid_SEMSeniorGoodsHologram_ColumnHeaderChanged
        /// </summary>
        private void JwDataGrid_SEMSeniorGoodsHologram_ColumnHeaderChanged()
        {
            try
            {
                // Writes the current Columns collection under IdeaSEMSeniorGoodsHologram, the
                // first entry of the DefaultColumnConfig list that GetColums hands to
                // GetColumnConfig.
                ColumnConfigHelper.SaveDataGridColumsConfig(ColumnConfigEnum.IdeaSEMSeniorGoodsHologram, JwDataGrid_SEMSeniorGoodsHologram.Columns);
            }
            catch (Exception e)
            {
                // A failed save is only logged, and the grid keeps its current columns.
                Log4Net.Error(MResources.ColumnsInitError, e);
            }
        }
        #endregion

        #region 页面按键事件

        /// <summary>
        /// Hotkey entry points: each one forwards to the matching toolbar handler with a null
        /// sender and null arguments, which none of those handlers read, and logs any exception
        /// that escapes.
        /// </summary>
        private void click_Add_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                Log4Net.Error(ex);
            }
        }

        private void click_AddBatch_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Batch add through the hotkey goes through the same CanOpenWindow check as the
                // toolbar button.
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                Log4Net.Error(ex);
            }
        }

        private void click_DeleReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem_DeleReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                Log4Net.Error(ex);
            }
        }

        private void click_Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Copy through the hotkey runs the same selection check and tracking as the
                // toolbar button.
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                Log4Net.Error(ex);
            }
        }

        private void click_Cut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Button_Cut_Click has no try/catch of its own, so when cut is started from the
                // hotkey this catch is the one that logs its failures.
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                Log4Net.Error(ex);
            }
        }

        private void click_Delete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Delete through the hotkey shows the same prompt as the toolbar item when no row
                // is selected.
                JwButtonBoxItem_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                Log4Net.Error(ex);
            }
        }

        private void click_Paste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Paste through the hotkey does nothing unless the clipboard model holds this
                // material type.
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                Log4Net.Error(ex);
            }
        }

        private void click_Restore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Button_Restore_Click has no try/catch of its own, so this catch logs restore
                // failures started from the hotkey.
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                Log4Net.Error(ex);
            }
        }

        private void click_SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Select all acts on the grid directly instead of through a toolbar handler.
                JwDataGrid_SEMSeniorGoodsHologram.SelectAll();
            }
            catch (Exception ex)
            {
                Log4Net.Error(ex);
            }
        }
        #endregion

        #region 绑定属性
        /// <summary>
        /// 命令键<see cref="Prilarix.Data.V3.Command"/>。
        /// </summary>
        /// <returns>返回Command值</returns>
        private Prilarix.Data.V3.Command Command()
        {
            // Selects the DisplayColumn values from the editor table, the same map that GetColums
            // uses to accept configured columns.
            Prilarix.Data.V3.Command command = SEMSeniorGoodsHologramEditor.Select(BSEMSeniorGoodsHologram.DisplayColumn.Values.ToArray());  //查询
            // The inner joins require each editor row to have a matching idea, plan, plan editor,
            // group, group editor and account row; a row missing any of these links is left out of
            // the results.
            command.InnerJoin(IdeaList, new ColumnPair(SEMSeniorGoodsHologramEditor.IdeaId, IdeaList.IdeaId));
            command.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
            command.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
            command.InnerJoin(GroupList, new ColumnPair(PlanList.GroupId, GroupList.GroupId));
            command.InnerJoin(GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            // Report statistics are left-joined, so ideas without a statistics row still appear,
            // with null report values.
            command.LeftJoin(IdeaList, IdeaReportStatis, new ColumnPair(IdeaList.IdeaId, IdeaReportStatis.IdeaId));

            return command;
        }
        #endregion

        #region 基本操作
        /// <summary>
        /// 批量添加Click事件，批量添加计划
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // CanOpenWindow decides whether another dialog may open; when it returns false the
                // click is ignored without any message.
                if (!ControlClickCounter.CanOpenWindow())
                {
                    return;
                }
                // The ?? keeps the tracking argument non-null when no attach binder text exists
                // for this type.
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1004000L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram) ?? "");
                ModuleBatchAddAction window = new ModuleBatchAddAction();
                window.SetType(ELocalMateriayType.SEMSeniorGoodsHologram, EExBatchTreeType.Group, EPlanBatchAddType.WebQrcode, true);
                ShellWindow.PopupShowDialog(Unique.Judgment.HuiChuan.AddIdeaBatch, window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.AddBatchError, ex);
            }
        }

        /// <summary>
        /// Button_Upload_Click事件，上传Excel文件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload needs at least one selected row. FunGetGroup is passed as a delegate
                // rather than a snapshot, so the window gets the grouped selection from the grid
                // at each call.
                if (JwDataGrid_SEMSeniorGoodsHologram.SelectedCount == 0)
                {
                    JwTipsHelper.Show(MResources.GroupFilterEmpty, MResources.PromptInfo, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1001000L, MResources.TrackingOption, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
                UploadWindow window = new UploadWindow(FunGetGroup, ELocalMateriayType.SEMSeniorGoodsHologram, false);
                ShellWindow.PopupShowDialog(Unique.SEMGoodsHologram.Upload, window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.UploadError, ex);
            }
        }

        /// <summary>
        /// 新建Click事件，用户创建新的单元
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unlike batch add, single add has no CanOpenWindow check.
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1003000L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
                AutoAdd window = new AutoAdd(ELocalMateriayType.SEMSeniorGoodsHologram, Add);
                window.GetSize += GetWindowSize;
                // The dialog key joins the type's attach binder text with MResources.Add; the grid
                // is redrawn only when the dialog returns true.
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram) + MResources.Add, window, Window.GetWindow(this)))
                {
                    RefreshControl();
                }
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.AddError, ex);
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="accId">AccountId值</param>
        /// <param name="query">查询</param>
        /// <param name="addRow">addRow值</param>
        /// <param name="loadProgress">loadProgress值</param>
        /// <returns>bool值</returns>
        private bool Add(long accId, Dictionary<long, List<long>> query, Dictionary<string, object> addRow, Progress loadProgress)
        {
            // Translates the dialog's name-keyed row into editor columns. Names are matched
            // against SEMSeniorGoodsHologramEditor.GetColumns() with case-sensitive Equals,
            // unknown names are logged and dropped, and the rest go to AddNew. For example a row
            // with keys title and foo keeps only the title value if foo matches no editor column.
            Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
            List<Column> list = SEMSeniorGoodsHologramEditor.GetColumns().ToList();
            foreach (string item in addRow.Keys)
            {
                Column column = list.Find((Column _) => _.Name.Equals(item));
                if (column is null)
                {
                    Log4Net.Error("Error 列名未找到" + item + MResources.ColumnNameNotFoundError);
                    continue;
                }
                dictionary[column] = addRow[item];
            }
            // The result of AddNew is passed back to AutoAdd unchanged, together with the account
            // id, the query map and the progress reporter it received.
            return BSEMSeniorGoodsHologram.AddNew(accId, query, dictionary, loadProgress);
        }

        /// <summary>
        /// 自动获取窗口大小
        /// </summary>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <returns>窗口大小</returns>
        private List<Size> GetWindowSize(double width, double height)
        {
            try
            {
                // Returns a one-element list holding exactly the requested size; for example 800
                // by 600 gives a single 800 by 600 entry. A negative dimension makes the Size
                // setter throw, which ends in the catch and returns null.
                return new List<Size> { new Size { Width = width, Height = height } };
            }
            catch (Exception e)
            {
                Log4Net.Error(MResources.TesterSuggestionNotFound, e);
                return null;
            }
        }

        /// <summary>
        /// 导出Click事件，将选中的数据导出到Excel文件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ExportHelper writes the grid with GetDisPlayValueByExport as the formatter that
                // turns stored values into export text.
                ExportHelper.Export(JwDataGrid_SEMSeniorGoodsHologram, MResources.ExportFileName, GetDisPlayValueByExport);
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.ExportColumnTypeConversionError, ex);
            }
        }

        /// <summary>
        /// 获取DisPlayValueByExport
        /// </summary>
        /// <param name="item">item值</param>
        /// <param name="column">列</param>
        /// <returns>Object值</returns>
        private object GetDisPlayValueByExport(DataReaderItem item, SqlColumn column)
        {
            try
            {
                // Each cell is read as a string; a null or empty value becomes MResources.Nothing
                // before any column-specific formatting.
                string value = (string)item[column];
                object ret;
                if (value == null || string.IsNullOrEmpty(value))
                {
                    ret = MResources.Nothing;
                }
                else
                {
                    // The switch key is the lowercased column name, falling back to AsName when
                    // the name is missing or empty.
                    string text = column.Name?.ToLower();
                    if (string.IsNullOrEmpty(text))
                    {
                        text = column.AsName.ToLower();
                    }
                    switch (text)
                    {
                        // Tag value 0 exports as null and any other value as its ETagType
                        // description; for example stored text 0 yields null.
                        case "tag":
                            {
                                int tagType = value.ToInt();
                                ret = ((tagType != 0) ? ((ETagType)tagType).ToDesc() : null);
                                break;
                            }
                        case "approveresult":
                            ret = ((EIdeaStatus)value.ToInt()).ToDesc();
                            break;
                        case "state":
                            // State passes the raw text to CommonTypeManager.GetPauseDesc for its
                            // description.
                            ret = QuaveNor.CommonTypeManager.GetPauseDesc(value);
                            break;
                        case "showmode":
                            ret = ((EShowMode)value.ToInt()).ToDesc();
                            break;
                        // Only a column named exactly showrect reaches this case; columns whose
                        // names merely end in showrect fall to the default branch.
                        case "showrect":
                            ret = ExportHelper.GetNumContent(value);
                            break;
                        case "image1":
                        case "image2":
                            // Image columns export their stored text unchanged.
                            ret = value.ToString();
                            break;
                        default:
                            // Default: a Bool column holding 0 exports as Nothing. A Double column
                            // exports Nothing for 0, a percentage when its title contains
                            // MResources.Rate or PercentChar, and a plain number otherwise; for
                            // example 0.25 in a rate column goes through DoublePercent, while 12.5
                            // in another column goes through Double. Other types export the raw
                            // text.
                            if (column.Column.Type == DataType.Bool && value.ToInt() == 0)
                            {
                                ret = MResources.Nothing;
                                break;
                            }
                            if (column.Column.Type == DataType.Double)
                            {
                                double doubleValue = value.ToDouble();
                                if (doubleValue == 0.0)
                                {
                                    ret = MResources.Nothing;
                                    break;
                                }
                                if (column.Title.IndexOf(MResources.Rate) >= 0 || column.Title.IndexOf(MResources.PercentChar) >= 0)
                                {
                                    ret = DisplayHelper.DoublePercent(doubleValue);
                                    break;
                                }
                                ret = DisplayHelper.Double(doubleValue);
                                break;
                            }
                            ret = value;
                            break;
                    }
                }
                return ret;
            }
            catch (Exception e)
            {
                Log4Net.Error(MResources.TypeConversionError, e);
                // A conversion failure makes this cell export as the integer 0 instead of stopping
                // the export.
                return 0;
            }
        }

        /// <summary>
        /// 删除Click事件，删除选中的数据
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void JwButtonBoxItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Delete, delete-and-re-add, restore, copy and cut share one shape: stop with a
                // prompt when nothing is selected, send a tracking click, then give the shared
                // manager the selected count, a selection source and the matching
                // BSEMSeniorGoodsHologram method.
                var selectedCount = JwDataGrid_SEMSeniorGoodsHologram.SelectedCount;
                if (selectedCount == 0)
                {
                    JwTipsHelper.Show(MResources.PleaseSelectDataRow, MResources.PromptInfo, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1005000L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
                DeleteManager.Delete(FunGetGroup, selectedCount, ELocalMateriayType.SEMSeniorGoodsHologram, BSEMSeniorGoodsHologram.DeleteSEMSeniorGoodsHologram);
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.DeleteError, ex);
            }
        }

        /// <summary>
        /// 删除重加Click事件，用于删除并重新添加选中的数据
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void JwButtonBoxItem_DeleReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedCount = JwDataGrid_SEMSeniorGoodsHologram.SelectedCount;
                if (selectedCount == 0)
                {
                    JwTipsHelper.Show(MResources.PleaseSelectDataRow, MResources.PromptInfo, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1005001L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
                // Same flow as delete, but through DeleteManager.DeleReAdd with
                // DeleteReAddSEMSeniorGoodsHologram as the business method.
                DeleteManager.DeleReAdd(FunGetGroup, selectedCount, ELocalMateriayType.SEMSeniorGoodsHologram, BSEMSeniorGoodsHologram.DeleteReAddSEMSeniorGoodsHologram);
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.DeleteError, ex);
            }
        }

        /// <summary>
        /// 恢复Click事件，恢复删除的数据
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            // This handler has no try/catch, so exceptions from the restore manager reach the
            // caller. RefreshData is passed as the manager's refresh callback.
            var selectedCount = JwDataGrid_SEMSeniorGoodsHologram.SelectedCount;
            if (selectedCount == 0)
            {
                JwTipsHelper.Show(MResources.PleaseSelectDataRow, MResources.PromptInfo, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.btn_new, 1009000L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
            RestoreManager.Restore(FunGetGroup, selectedCount, ELocalMateriayType.SEMSeniorGoodsHologram, BSEMSeniorGoodsHologram.ResotreSEMSeniorGoodsHologram, RefreshData);
        }

        /// <summary>
        /// 复制Click事件，复制选中的数据
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedCount = JwDataGrid_SEMSeniorGoodsHologram.SelectedCount;
                if (selectedCount == 0)
                {
                    JwTipsHelper.Show(MResources.PleaseSelectDataRow, MResources.PromptInfo, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1006000L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
                // Copy and cut make the same call and differ only in CopyCutPasteType. GetKeys
                // supplies the raw selected keys and Convert groups them by account id.
                CopyManager.CopyMateriay(GetKeys, Convert, selectedCount, BSEMSeniorGoodsHologram.mCopyColumn, ELocalMateriayType.SEMSeniorGoodsHologram, CopyCutPasteType.Copy, BSEMSeniorGoodsHologram.Copy);
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.CopyError, ex);
            }
        }

        /// <summary>
        /// 粘贴Click事件，粘贴剪切板数据
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A clipboard model of another material type makes paste return without a message.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMSeniorGoodsHologram)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1008000L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
                ModuleBatchCopy copyWindow = new ModuleBatchCopy();
                copyWindow.setmdeliveryMode(1);
                copyWindow.SetType(ELocalMateriayType.SEMSeniorGoodsHologram, ELocalMateriayType.Group);
                copyWindow.ClickSubmit += CopyWindow_ClickSubmit;
                // The paste itself runs in CopyWindow_ClickSubmit; when the dialog returns true a
                // second tracking click is sent and the grid data is refreshed.
                if (ShellWindow.PopupShowDialog(Unique.SEMIdeaClassic.Copy, copyWindow, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.btn_new, 1008001L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.PasteError, ex);
            }
        }

        /// <summary>
        /// CopyWindow_ClickSubmit事件
        /// </summary>
        /// <param name="pressedButton">按下Button值</param>
        /// <param name="pressedWindow">按下Window值</param>
        /// <returns>结果</returns>
        private IResult CopyWindow_ClickSubmit(UserControlPopup.ButtonType pressedButton, UserControlPopup pressedWindow)
        {
            // Runs when the copy dialog is submitted. The window's nested dictionary result gives
            // the paste targets, the clipboard indexes are grouped by account with Convert, and
            // PasteManager.PasteIdea carries out the paste with BSEMSeniorGoodsHologram.Paste.
            ModuleBatchCopy window = (ModuleBatchCopy)pressedWindow;
            Dictionary<long, Dictionary<long, List<long>>> paste = window.Result.Data;
            CopyCutPasteModel copy = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> copyIndex = Convert(copy.Indexs);

            PasteManager.PasteIdea(Unique.SEMIdeaClassic.Copy, copyIndex, paste, copy, BSEMSeniorGoodsHologram.Paste);
            // The window's own Result is returned to the popup unchanged.
            return window.Result;
        }

        /// <summary>
        /// 剪切Click事件，剪切选中的数据
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            // Cut has no try/catch, so failures from CopyManager propagate to the caller.
            var selectedCount = JwDataGrid_SEMSeniorGoodsHologram.SelectedCount;
            if (selectedCount == 0)
            {
                JwTipsHelper.Show(MResources.PleaseSelectDataRow, MResources.PromptInfo, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.btn_new, 1007000L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
            CopyManager.CopyMateriay(GetKeys, Convert, selectedCount, BSEMSeniorGoodsHologram.mCopyColumn, ELocalMateriayType.SEMSeniorGoodsHologram, CopyCutPasteType.Cut, BSEMSeniorGoodsHologram.Copy);
        }

        /// <summary>
        /// 文本编辑Click事件，编辑文本
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void JwButtonBoxItem_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selected count comes from WindowGetCheckedRowCount, which reads the grid's
                // SelectedCount like the other handlers.
                int selectedCount = WindowGetCheckedRowCount();
                if (selectedCount == 0)
                {
                    JwTipsHelper.Show(MResources.PleaseSelectDataRow, MResources.PromptInfo, false);
                    return;
                }
                // Maps each word-edit mode to its business method, so the window picks the action
                // by mode and gets the selection through FunGetGroup.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> actionDic = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                {
                    {
                        EWordEditType.Common,
                        BSEMSeniorGoodsHologram.WordEditCommon
                    },
                    {
                        EWordEditType.Replace,
                        BSEMSeniorGoodsHologram.WordEditReplace
                    },
                    {
                        EWordEditType.Insert,
                        BSEMSeniorGoodsHologram.WordEditInsert
                    },
                    {
                        EWordEditType.Delete,
                        BSEMSeniorGoodsHologram.WordEditDelete
                    }
                };
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1010000L, MResources.TrackingConditionName, MResources.Nothing + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
                // wordEditModel carries the earlier values into the window, and RefreshByWordEdit
                // is the callback that redraws the grid and reloads the edit panel.
                ModuleWordEdit window = new ModuleWordEdit(ELocalMateriayType.SEMSeniorGoodsHologram, selectedCount, FunGetGroup, actionDic, RefreshByWordEdit, wordEditModel);
                ShellWindow.PopupShowDialog(Unique.SEMIdeaClassic.WordEdit, window, Window.GetWindow(this));
                // The stored model is replaced only when the window returns non-null data;
                // otherwise the earlier values stay for the next opening.
                if (window.Result.Data != null)
                {
                    wordEditModel = window.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.TitleChangeError, ex);
            }
        }

        /// <summary>
        /// Url编辑Click事件，编辑Url
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void JwButtonBoxItem_UrlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedCount = WindowGetCheckedRowCount();
                if (selectedCount == 0)
                {
                    JwTipsHelper.Show(MResources.PleaseSelectDataRow, MResources.PromptInfo, false);
                    return;
                }
                // URL edit sends the same tracking code as word edit.
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1010000L, MResources.TrackingConditionName, MResources.Nothing + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram));
                // A single UrlEdit method takes the place of the per-mode map used by word edit,
                // and uRLEditModel is kept the same way as wordEditModel.
                ModuleURLEdit window = new ModuleURLEdit(ELocalMateriayType.SEMSeniorGoodsHologram, selectedCount, FunGetGroup, BSEMSeniorGoodsHologram.UrlEdit, RefreshByWordEdit, uRLEditModel);
                ShellWindow.PopupShowDialog(Unique.SEM.UrlEdit, window, Window.GetWindow(this));
                if (window.Result.Data != null)
                {
                    uRLEditModel = window.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.UrlModificationError, ex);
            }
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void JwButtonBoxItem_AddPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same CanOpenWindow check as batch add: a false result ignores the click
                // silently.
                if (!ControlClickCounter.CanOpenWindow())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.btn_new, 1012000L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram) ?? "");
                string unique = Unique.SEMIdea.AddPara;
                ModuleUrlParam window = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(unique, window, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.btn_new, 1012002L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram) ?? "");
                    // Parameters are applied only when the dialog returns true.
                    // EditManager.AddPara receives the current row count, the account grouping,
                    // the refresh callback and window.Result.Data, and RefreshControl then redraws
                    // the grid once more.
                    CommandManager.EditManager.AddPara(WindowGetCheckedRowCount(), FunGetGroup, RefreshByWordEdit, window.Result.Data, BSEMSeniorGoodsHologram.AddPara);
                    RefreshControl();
                }
            }
            catch (Exception ex)
            {
                Log4Net.Error(MResources.AddParaError, ex);
            }
        }

        /// <summary>
        /// 删除参数
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参数</param>
        private void JwButtonBoxItem_DeletePara_Click(object sender, RoutedEventArgs e)
        {
            // Delete parameters opens no dialog and makes no selection check here; the selected
            // count is passed to EditManager.DeletePara, and a tracking click is sent both before
            // and after the call.
            TrackingManager.ClickAsync(ETrackCode.btn_new, 1012001L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram) ?? "");
            CommandManager.EditManager.DeletePara(WindowGetCheckedRowCount(), FunGetGroup, RefreshByWordEdit, BSEMSeniorGoodsHologram.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.btn_new, 1012002L, MResources.TrackingConditionName, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorGoodsHologram) ?? "");
        }
        #endregion

        #region 刷新
        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to refresh its data. It is the callback for restore, and it also
            // follows paste, saved searches and column resets, while RefreshControl below only
            // calls FreshChontrol.
            JwDataGrid_SEMSeniorGoodsHologram.ToRefreshData();
        }

        /// <summary>
        /// 更新编辑数据
        /// </summary>
        private void RefreshByWordEdit()
        {
            RefreshControl();
            // Reloading the auto-edit panel with the current keys makes it read values for the
            // rows still selected after the edit.
            AutoEdit.LoadData(JwDataGrid_SEMSeniorGoodsHologram.GetSelectedKeysList());
        }

        /// <summary>
        /// 刷新列表控件
        /// </summary>
        private void RefreshControl()
        {
            JwDataGrid_SEMSeniorGoodsHologram.FreshChontrol();
        }
        #endregion

        #region 取得数据
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="a">a参数</param>
        /// <returns>搜索索引</returns>
        private Prilarix.Data.V3.SearchIndex[] GetSearchIndex(Prilarix.ExControl.ExGridDataCondition a)
        {
            // Built by the same method LoadData uses, so both grid callbacks combine the tree
            // selection and the grid filter in the same way.
            return CreatbrilaViaIndexs(a);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="a">a参数</param>
        /// <returns>控制列表</returns>
        private IJwDataGridItem[] LoadData(Prilarix.ExControl.ExGridDataCondition a)
        {
            // Each index selects one account database, and the cache returns the matching rows as
            // SEMSeniorGoodsHologramItem entries.
            var items = MSearchCache.GetIndexs<SEMSeniorGoodsHologramItem>(CreatbrilaViaIndexs(a));
            return items;
        }

        /// <summary>
        /// 创建SearchIndex数组
        /// </summary>
        /// <param name="a">a参数</param>
        /// <returns>数组<see cref="Prilarix.Data.V3.SearchIndex"/>。</returns>
        private SearchIndex[] CreatbrilaViaIndexs(Prilarix.ExControl.ExGridDataCondition a)
        {
            try
            {
                // Builds one SearchIndex per entry of SelectTreeItems. Its database comes from the
                // entry's account id, its where clause starts from the plan ids, adds the group
                // ids with Or, and then takes the grid filter with And. For example plans 1 and 2,
                // group 5 and grid filter F give PlanId in (1, 2), then Or GroupId in (5), then
                // And F.
                List<SearchIndex> searchIndexs = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    var searchIndex = new SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);

                    // An entry with neither plan ids nor group ids still has a null Where at the
                    // grid-filter step.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        searchIndex.Where = IdeaList.PlanId == item.Ids.ToArray();
                    }

                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (searchIndex.Where == null)
                        {
                            searchIndex.Where = IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            searchIndex.Where.Or(IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }

                    // When the tree adds no condition, the grid filter's Copy() becomes the where
                    // clause; otherwise the grid filter is added to the existing builder with And.
                    if (a != null && a.Where != null)
                    {
                        if (searchIndex.Where == null)
                        {
                            searchIndex.Where = a.Where.Copy();
                        }
                        else
                        {
                            searchIndex.Where.And(a.Where);
                        }
                    }

                    searchIndexs.Add(searchIndex);
                    // ReportStatis is called with the report table for each index's database.
                    DBKeyHelper.ReportStatis(IdeaReportStatis, searchIndex.Index);
                }
                // The grid's sort is stored on the shared cache, so the sort of the latest call
                // applies to the following GetIndexs calls.
                MSearchCache.Sort = a.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                // Any failure is logged and null is returned in place of the index array.
                Log4Net.Error(MResources.UsedAccountsNotSelected, ex);
                return null;
            }
        }

        /// <summary>
        /// 获取全部列表元素
        /// </summary>
        /// <param name="aCache">搜索快照</param>
        /// <returns>列表控件元素[]</returns>
        private SEMSeniorGoodsHologramItem[] GetAllItems(SearchCache aCache)
        {
            try
            {
                return aCache.GetIndexs<SEMSeniorGoodsHologramItem>(new SearchIndex[] { });
            }
            catch (Exception e)
            {
                Log4Net.Error(MResources.UsedAccountNotSelected, e);
                return null;
            }
        }

        /// <summary>
        /// 选中项变化时加载自动编辑数据
        /// </summary>
        /// <param name="aNames">选中键值</param>
        private void JwDataGrid_SEMSeniorGoodsHologram_SelectedKeysChanged(List<string> aNames)
        {
            // Keys of the newly selected rows go straight to the auto-edit panel.
            AutoEdit.LoadData(aNames);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns>键值数组</returns>
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            // Flattens GroupKeysByPlatform into one SelectedIndex per platform and account; for
            // example {1: {10: [5, 6]}} becomes one entry (1, 10, [5, 6]). On an error the entries
            // added so far are returned.
            List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
            try
            {
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> item in GroupKeysByPlatform(JwDataGrid_SEMSeniorGoodsHologram.GetSelectedKeys()))
                {
                    foreach (KeyValuePair<long, List<long>> item2 in item.Value)
                    {
                        list.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
                    }
                }
            }
            catch (Exception e)
            {
                Log4Net.Error(MResources.ExceptionOccurred, e);
            }
            return list;
        }

        /// <summary>
        /// 按平台、账户分组键值
        /// </summary>
        /// <param name="aKeys">a键名</param>
        /// <returns>dic字典</returns>
        private Dictionary<int, Dictionary<long, List<long>>> GroupKeysByPlatform(List<SearchKey> aKeys)
        {
            // Groups keys by platform, then by account id, keeping duplicate ids and input order;
            // for example keys (1, 10, "5"), (1, 10, "6") and (1, 11, "7") give {1: {10: [5, 6],
            // 11: [7]}}.
            Dictionary<int, Dictionary<long, List<long>>> dictionary = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keys = aKeys.ToArray();
            // ToArray never returns null, so the length check is what returns an empty map when
            // nothing is selected.
            if (keys == null || keys.Length == 0)
            {
                return dictionary;
            }
            foreach (SearchKey key in keys)
            {
                int plat = key.DBIndex.Plat;
                long accountId = key.DBIndex.ID;
                // Key[0] is cast to string and parsed, with 0 as the fallback for text that is not
                // a number.
                long id = MyConvert.ToLong((string)key.Key[0], 0L);
                if (!dictionary.ContainsKey(plat))
                {
                    dictionary[plat] = new Dictionary<long, List<long>>();
                }
                if (!dictionary[plat].ContainsKey(accountId))
                {
                    dictionary[plat][accountId] = new List<long>();
                }
                dictionary[plat][accountId].Add(id);
            }
            return dictionary;
        }

        /// <summary>
        /// DataGridSearchStringValue_Action
        /// </summary>
        /// <param name="aNames">名有效查询为0的字符</param>
        private void DataGridSearchStringValue_Action(List<string> aNames)
        {
        }

        /// <summary>
        /// WindowGetCheckedRowCount
        /// </summary>
        /// <returns>windowGetCheckedRowCount</returns>
        private int WindowGetCheckedRowCount()
        {
            // This count is passed as a delegate in several places, so the managers read
            // SelectedCount when they call it, not when the handler started.
            return JwDataGrid_SEMSeniorGoodsHologram.SelectedCount;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns><see cref="SEMSeniorGoodsHologramItem"/>。</returns>
        private SEMSeniorGoodsHologramItem GetSelectedItem()
        {
            List<SearchKey> keys = JwDataGrid_SEMSeniorGoodsHologram.GetSelectedKeys();
            // Returns null unless exactly one key is selected; the key is cast with as, so a key
            // of another type also yields null.
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as SEMSeniorGoodsHologramItem;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns><see cref="SEMSeniorGoodsHologramItem"/>。</returns>
        private List<SEMSeniorGoodsHologramItem> GetSelectedItems()
        {
            List<SearchKey> keys = JwDataGrid_SEMSeniorGoodsHologram.GetSelectedKeys();
            List<SEMSeniorGoodsHologramItem> lstResult = new List<SEMSeniorGoodsHologramItem>();
            // No selection returns null rather than an empty list, and keys that are not
            // SEMSeniorGoodsHologramItem are added as null entries.
            if (keys == null || keys.Count == 0)
            {
                return null;
            }
            foreach (SearchKey item in keys)
            {
                lstResult.Add(item as SEMSeniorGoodsHologramItem);
            }
            return lstResult;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns>键值</returns>
        private List<SearchKey> GetKeys()
        {
            // Raw selected keys for CopyManager, which groups them with Convert.
            return JwDataGrid_SEMSeniorGoodsHologram.GetSelectedKeys();
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns>dic字典</returns>
        private Dictionary<long, List<long>> FunGetGroup()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            // The grid is read inside InvokeHelper.Invoke, which writes the captured list; it
            // starts as an empty list, so Convert never receives a null list from here.
            InvokeHelper.Invoke(() => _Keys = JwDataGrid_SEMSeniorGoodsHologram.GetSelectedKeys());
            return Convert(_Keys);
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="aKeys">a键名</param>
        /// <returns>dic字典</returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dictionary = new Dictionary<long, List<long>>();
            // Groups keys by DBIndex.ID only, ignoring the platform; for example keys (10, 5),
            // (10, 6) and (11, 7) give {10: [5, 6], 11: [7]}. Key[0] is unboxed with a (long)
            // cast, so it must hold a boxed long or the cast throws.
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
        #endregion

        #region 按钮列表
        /// <summary>
        /// 重置列
        /// </summary>
        internal void ResetGridColumn()
        {
            try
            {
                // Rebuilds the columns and SelectSearch from the current configuration, replaces
                // the grid's columns against the same cache, and then refreshes the data.
                List<ExGridDataColumn> columns = GetColums(out int fixedCount);
                JwDataGrid_SEMSeniorGoodsHologram.ResetColumn(MSearchCache, columns, fixedCount);
                RefreshData();
            }
            catch (Exception e)
            {
                Log4Net.Error(MResources.InitColumnError, e);
            }
        }
        #endregion

        private void JwDataGrid_SEMSeniorGoodsHologram_TextSearchEvent(object a)
        {
            // Records only that a text search took place; the search text itself is not sent.
            TrackingManager.ClickAsync(ETrackCode.DataGridUse, 2001001L, MResources.DataGridUseOptions, TrackingBusinessType);
        }

        private void JwDataGrid_SEMSeniorGoodsHologram_SortChangedEvent(object a)
        {
            // Records the column name when the argument is a JwDataGridColumnSort and an empty
            // name otherwise.
            string arg = string.Empty;
            if (a is JwDataGridColumnSort jwDataGridColumnSort)
            {
                arg = jwDataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.DataGridUse, 2003001L, MResources.ListSort + arg + MResources.Column, TrackingBusinessType);
        }

        private void JwDataGrid_SEMSeniorGoodsHologram_TrackingFilterEvent(object a)
        {
            // A filter click is tracked only when the argument is an ExGridDataColumn; any other
            // argument sends nothing.
            if (a is ExGridDataColumn exGridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.DataGridUse, 2002001L, MResources.ListFilter + exGridDataColumn.ColumnName + MResources.Column, TrackingBusinessType);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked template travels in the Border's Tag; a template whose conditions build
            // no clauses leaves the current grid filter untouched.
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
                    // The label 组合查询 is the same one AdvSearchSaved passes to
                    // SetFilterCustomWhere, so both entry points set the custom filter under that
                    // label.
                    JwDataGrid_SEMSeniorGoodsHologram.SetFilterCustomWhere("组合查询", mAdvSearchTemplateItem.TemplateName, advSearchWhere);
                }
            }
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the clause built for each condition by AdvSearchManager.FilterValue,
            // skipping conditions that yield no clauses; a null or empty list returns the fresh
            // builder unchanged.
            WhereBuilder whereBuilder = new WhereBuilder();
            if (conditions != null && conditions.Count > 0)
            {
                foreach (MAdvSearchColumnCondition condition in conditions)
                {
                    WhereBuilder whereBuilder2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                    if (whereBuilder2.WhereCount > 0)
                    {
                        whereBuilder.And(whereBuilder2);
                    }
                }
            }
            return whereBuilder;
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a Button carrying a MAdvSearchTemplateItem in its Tag proceeds; anything
                // else returns silently.
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
                {
                    return;
                }
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // The dialog offers the columns in the static SelectSearch, so it lists columns
                // only after GetColums has run, and it gets AdvSearchSaved as its callback.
                moduleAdvSearch.IniAdvSearch(scenarioType, SelectSearch, AdvSearchSaved, mAdvSearchTemplateItem);
                ShellWindow.PopupShowDialog("advsearch_", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log4Net.Error(scenarioType + "组合查询分类编辑按钮事件Exception", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
                {
                    return;
                }
                // Deletion asks for confirmation, reloads the stored templates, removes the one
                // with the same UUID and saves the whole list back; when no UUID matches, the list
                // is saved unchanged.
                if (JwMessageBox.Show(MResources.DoYouWantToDeleteTheCombinationQuery + mAdvSearchTemplateItem.TemplateName + "选择的筛选条件嘛?", MResources.PromptInfo, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(scenarioType, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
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
                    AdvSearchManager.SaveTemplates(scenarioType, Prilarix.Data.V3.Ellanix.DataCache.UserId, searchTemplates);
                    // The combo box is reloaded from storage after saving.
                    RefreshAdvSearch();
                }
            }
            catch (Exception ex)
            {
                Log4Net.Error(scenarioType + "组合查询分类删除按钮事件Exception", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // A null template opens the dialog for a new one, with the same columns and
                // callback as edit.
                moduleAdvSearch.IniAdvSearch(scenarioType, SelectSearch, AdvSearchSaved, null);
                ShellWindow.PopupShowDialog("advsearch_", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log4Net.Error(scenarioType + "组合查询分类添加按钮事件Exception", ex);
            }
        }

        private void AdvSearchSaved(MAdvSearchTemplateItem templateItem)
        {
            // Reloads the template list, then for a non-null template applies its conditions as
            // the grid's custom filter and refreshes the data. Unlike the item click, a template
            // whose conditions yield no clauses is still applied here.
            RefreshAdvSearch();
            if (templateItem != null)
            {
                WhereBuilder advSearchWhere = GetAdvSearchWhere(templateItem.Conditions);
                JwDataGrid_SEMSeniorGoodsHologram.SetFilterCustomWhere("组合查询", templateItem.TemplateName, advSearchWhere);
                RefreshData();
            }
        }

        private void RefreshAdvSearch()
        {
            // Hands the template load to ThreadPoolHelper.Work; both the query and the ItemsSource
            // update happen in LoadAdvSearchTemplates.
            ThreadPoolHelper.Work(LoadAdvSearchTemplates, "");
        }

        private void LoadAdvSearchTemplates()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(scenarioType, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
            // The query runs in the worker, and the combo-box assignment is queued back through
            // InvokeHelper.BeginInvoke against this control.
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }

        internal void FilterByPlan(KeyValueItem aItem)
        {
            try
            {
                // Tag is parsed as a plan id with 0 as the fallback, so zero, negative or
                // non-numeric tags add no filter. A valid id attaches the condition PlanId equal
                // to that id, labelled with the item's Key.
                long num = MyConvert.ToLong(aItem.Tag, 0L);
                if (num > 0)
                {
                    string key = aItem.Key;
                    WhereBuilder whereBuilder = new WhereBuilder();
                    whereBuilder.And(PlanList.PlanId == new Value(num));
                    JwDataGrid_SEMSeniorGoodsHologram.SetFilterAttach(scenarioType + "计划来源", "层级选择", key, whereBuilder);
                }
            }
            catch (Exception e)
            {
                Log4Net.Error(MResources.TreeFilterError, e);
            }
        }

        /// <summary>
        /// 设置自动编辑控件的值
        /// </summary>
        /// <param name="a">账户Id_创意Id</param>
        private void UcLocaleAutoEdit_SetEditValue(string a)
        {
            try
            {
                // batchInfo is built on first use from the panel's column names.
                if (this.batchInfo == null)
                {
                    this.InitBatchInfo();
                }

                // RepeatTag and LocalStatus are added to the query only for SetError; they are not
                // part of the option list.
                var col = batchInfo.Values.ToList();
                col.Add(SEMSeniorGoodsHologramEditor.RepeatTag);
                col.Add(SEMSeniorGoodsHologramEditor.LocalStatus);

                var cmd = SEMSeniorGoodsHologramEditor.Select(col.ToArray());

                // a must split on an underscore into exactly two parts, read as the account id and
                // the idea id. For example 12_345 queries idea 345 in the database for account 12;
                // any other shape returns without touching the panel.
                string[] split = a.Split('_');
                if (split == null || split.Length != 2)
                {
                    return;
                }

                long accId = split[0].ToLong();
                long ideaId = split[1].ToLong();

                cmd.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ideaId;

                var data = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

                // Any result other than exactly one row clears the panel.
                if (data.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }

                var single = data.Read().First();
                List<string> options = new List<string>();
                // Options follow the order of batchInfo.Values. The State column is shown as its
                // EIdeaStatus description, or as Nothing when it is null, and each other column is
                // cast to string.
                foreach (var item in this.batchInfo.Values)
                {
                    if (item.Column.Name.Equals(SEMSeniorGoodsHologramEditor.State.Name))
                    {
                        object tt = single[item.Column];
                        options.Add(tt == null ? MResources.Nothing : ((EIdeaStatus)tt.ToInt()).ToDesc());
                    }
                    else
                    {
                        options.Add((string)single[item.Column]);
                    }
                }

                this.AutoEdit.SetValues(options);
                this.AutoEdit.SetError((long?)single[SEMSeniorGoodsHologramEditor.RepeatTag], (string)single[SEMSeniorGoodsHologramEditor.LocalStatus]);
            }
            catch (Exception e)
            {
                this.Log4Net.Error(MResources.ResponseEffectMethodSetEditorError, e);
            }
        }

        /// <summary>
        /// 批量值变化
        /// </summary>
        /// <param name="a">控件名</param>
        /// <param name="b">各项的值</param>
        private void UcLocaleAutoEdit_DicValueChanged(string a, Dictionary<long, string> b)
        {
            try
            {
                // Unlike the other two auto-edit handlers this one does not build batchInfo, so it
                // returns until SetEditValue or ValueChanged has run once; an empty value map or
                // an empty name also returns.
                if (this.batchInfo == null || b == null || b.Count == 0 || string.IsNullOrEmpty(a))
                {
                    return;
                }

                // ControlHelper.GetName turns the control name into the column name used as the
                // batchInfo key.
                string name = ControlHelper.GetName(a);

                if (!this.batchInfo.TryGetValue(name, out SqlColumn col))
                {
                    this.Log4Net.Error(MResources.ColumnNameNotFound + name + MResources.ColumnNameNotFoundError);
                    return;
                }

                // The per-row values in b go to EditBatchMethod with delegates for the row count,
                // the platform and account grouping, the refresh and the key list, so the manager
                // reads the selection when it runs; UpdataEditor performs the write.
                CommandManager.EditManager.EditBatchMethod(col.Column, b, this.WindowGetCheckedRowCount, this.GetSelectedIndexs, this.RefreshControl,
                    BSEMSeniorGoodsHologram.UpdataEditor,
                    this.JwDataGrid_SEMSeniorGoodsHologram.GetSelectedKeys);
            }
            catch (Exception e)
            {
                this.Log4Net.Error(MResources.TipMethodSetEditorProblem, e);
            }
        }

        /// <summary>
        /// 值变化
        /// </summary>
        /// <param name="a">控件名</param>
        /// <param name="b">返回值</param>
        private void UcLocaleAutoEdit_ValueChanged(string a, Prilarix.ExControl.Models.JwReturnData b)
        {
            try
            {
                if (this.batchInfo == null)
                {
                    this.InitBatchInfo();
                }
                if (!b.IsChanged)
                {
                    return;
                }

                // An empty value is ignored when more than one row is selected, so clearing a
                // field writes only for a single row; for example three selected rows and a
                // cleared box change nothing.
                if (string.IsNullOrEmpty(b.Value) && this.WindowGetCheckedRowCount() > 1)
                {
                    return;
                }

                string name = ControlHelper.GetName(a);

                if (!this.batchInfo.TryGetValue(name, out SqlColumn col))
                {
                    this.Log4Net.Error(MResources.ColumnNameNotFound + name + MResources.ColumnNameNotFoundError);
                    return;
                }

                // The single value goes to EditorMethod with the same delegates and the same
                // UpdataEditor writer as the batch path.
                CommandManager.EditManager.EditorMethod(col.Column, b.Value, 
                    this.WindowGetCheckedRowCount, this.GetSelectedIndexs, this.RefreshControl,
                    BSEMSeniorGoodsHologram.UpdataEditor, 
                    this.JwDataGrid_SEMSeniorGoodsHologram.GetSelectedKeys);
            }
            catch (Exception e)
            {
                this.Log4Net.Error(MResources.ItemChangedToDo, e);
            }
        }

        /// <summary>
        /// 初始化自动编辑数据列
        /// </summary>
        private void InitBatchInfo()
        {
            try
            {
                // Maps each panel column name to the editor column with exactly the same name;
                // names with no match are left out, so later lookups for them log
                // ColumnNameNotFound.
                List<string> item = this.AutoEdit.GetColumnNames();
                // The map is assigned before the loop, and callers rebuild only when batchInfo is
                // null, so if the loop fails part-way the partial map stays in use.
                this.batchInfo = new Dictionary<string, SqlColumn>();
                var columns = SEMSeniorGoodsHologramEditor.GetColumns().ToList();
                foreach (var item2 in item)
                {
                    var col = columns.Find(_ => _.Name.Equals(item2));

                    if (col is not null)
                    {
                        this.batchInfo[item2] = (SqlColumn)col;
                    }
                }
            }
            catch (Exception e)
            {
                this.Log4Net.Error(MResources.InitializationError, e);
            }
        }
    }
}
