/*
 * Drives a WPF page that lists creative sub-link records in a large paged grid and lets the user
 * add, edit, delete, restore, copy, paste, upload and search them. The constructor builds a
 * SearchCache over one joined query keyed by idea id and account id, then wires the buttons, grid
 * delegates, the Auto edit panel, advanced-search templates and hotkeys. When the grid loads,
 * GetLoadByIndexDelegate turns each selected left-tree account into a SearchIndex, and rows are
 * then read from the shared cache. Grid selections become account-id to idea-id dictionaries,
 * which the delete, restore, copy, upload and bulk-edit helpers read through callbacks.
 * InitGridColoumn must run before the grid shows data, and ColSchGridColumn also refills the
 * static column list that advanced search uses.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Control;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.Data.V3.Ellanix;
using System.Linq;
using Prilarix.HuiChuan.Helper;
using Prilarix.ExControl.Models;
using System.Collections.Generic;
using QuaveNor;
using QuaveNor.Ellanix;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// SEMSeniorCardSubChainControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorCardSubChainControl : MainControlContent
    {
        /// <summary>
        /// Shared row cache that the grid reads from. InitDataGrid and ResetColumn receive it, and
        /// GetLoadByIndexDelegate overwrites its Sort on every index request, so the most recent
        /// grid condition decides the order.
        /// </summary>
        private SearchCache _SEMSeniorCardSubChainHomePageCache;
        /// <summary>
        /// Tag passed to SetFilterCustomWhere. Both the quick-click template path and the
        /// post-dialog path use this same tag for advanced-search filters.
        /// </summary>
        private const string C_大事务查询标志 = "SEMSeniorCardSubChain";
        //高级查找模板标识
        private readonly string _AdvSearchKey = "SEMSeniorCardSubChainAdvSearch";
        //列配置
        static List<ColumnConfigEnum> _ColumnConfigEnum = new List<ColumnConfigEnum>() { ColumnConfigEnum.创意子链接列配置, ColumnConfigEnum.创意子链接账户列配置, ColumnConfigEnum.创意子链接计划列配置, ColumnConfigEnum.创意子链接单元列配置, ColumnConfigEnum.创意子链接日期列配置, ColumnConfigEnum.创意子链接创意列配置, ColumnConfigEnum.创意子链接状态列配置, ColumnConfigEnum.创意子链接其他列配置 };
        /// <summary>
        /// Static, so every instance of the control shares it. ColSchGridColumn replaces it with a
        /// new list on each call, and ModuleAdvSearch is given whatever list is current at that
        /// moment. The list stays empty until columns have been built at least once.
        /// </summary>
        static List<MSearchColumnType> MSearchConfigColumn = new System.Collections.Generic.List<MSearchColumnType>();
        //Auto编辑控件名与列的对应
        private Dictionary<string, SqlColumn> _AutoEditColumns;
        /// <summary>
        /// One RoutedCommand per hotkey action. BindHotkey connects each one to its CommandBinding
        /// and KeyBinding only when a hotkey is configured under the matching name.
        /// </summary>
        private RoutedCommand _AddCommand = new RoutedCommand();
        private RoutedCommand _BatchAddCommand = new RoutedCommand();
        private RoutedCommand _DeleteNoReCommand = new RoutedCommand();
        private RoutedCommand _CopyCommand = new RoutedCommand();
        private RoutedCommand _CutCommand = new RoutedCommand();
        private RoutedCommand _DeleteToRecycleCommand = new RoutedCommand();
        private RoutedCommand _PasteCommand = new RoutedCommand();
        private RoutedCommand _RestoreCommand = new RoutedCommand();
        private RoutedCommand _SelectAllCommand = new RoutedCommand();
        /// <summary>
        /// Passed back into ModuleWordEdit on the next open. It is replaced only when the dialog
        /// returns non-null data, so a run that returns no data keeps the earlier values.
        /// </summary>
        WordEditModel WordEdit = null;//翔电编辑窗体,重开后还原数据
        /// <summary>
        /// Handled the same way for ModuleURLEdit: it is passed in when the dialog opens and
        /// overwritten only when Result.Data is non-null.
        /// </summary>
        URLEditModel URlEdit = null;//URl编辑窗体,重开后还原数据

        /// <summary>
        /// InitializeComponent must run first, because the cache setup and ListeningMenuButtonEvent
        /// both reach named XAML controls and resources. The query command is built once here and
        /// reused for every later load.
        /// </summary>
        public SEMSeniorCardSubChainControl()
        {
            InitializeComponent();
            // The key columns are IdeaId followed by AccountId. Convert and DicSplitPlat read
            // Key[0] of each selected SearchKey as the idea id, and take the account from
            // DBIndex.ID.
            _SEMSeniorCardSubChainHomePageCache = new SearchCache(QueryCommandMethod(), new Column[] { HuiChuan.SEMSeniorCardSubChainEditor.IdeaId, HuiChuan.Account.AccountId });
            ListeningMenuButtonEvent();
        }

        #region 表格列
        /// <summary>
        /// 初始化表格列
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                // Builds the column list and the frozen-header count together. The same call also
                // refills the static advanced-search column list as a side effect.
                List<ExGridDataColumn> list = ColSchGridColumn(out int headerNumber);
                // Default sort is the editor tag column, descending.
                ExGridDataSort sort = new ExGridDataSort(HuiChuan.SEMSeniorCardSubChainEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                // Hands the grid its cache, columns, default sort and the header count computed by
                // ColSchGridColumn.
                JwDataGrid_SEMSeniorCardSubChain.InitDataGrid<ExGridDataColumn>(_SEMSeniorCardSubChainHomePageCache, list, sort, headerNumber, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the grid can remain uninitialised
                // without the caller being told.
                LogHelper.Error("创意子链接数据表格初始化失败", ex);
            }
        }

        /// <summary>
        /// Reads the saved column configuration for all eight ColumnConfigEnum groups. The status
        /// and tag columns are placed first, then every configured column that exists in
        /// BSEMSeniorCardSubChain.DisplayColumn is added in configuration order, using the saved
        /// width. Each column that has a search form is also added to MSearchConfigColumn.
        /// </summary>
        private List<ExGridDataColumn> ColSchGridColumn(out int headerNumber)
        {
            List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(_ColumnConfigEnum, out int configNumber);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // Starting a fresh list keeps repeated calls from InitGridColoumn and Fresh from
            // adding duplicate search columns.
            MSearchConfigColumn = new List<MSearchColumnType>();

            // CreateColumn never sets a search column for localstatus or editortag, so these two
            // are never offered in advanced search.
            CreateColumn(HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus, out ExGridDataColumn statusColumn, out MSearchColumnType statusSearch);
            if (statusColumn != null) { columns.Insert(0, statusColumn); }
            CreateColumn(HuiChuan.SEMSeniorCardSubChainEditor.EditorTag, out ExGridDataColumn tagColumn, out MSearchColumnType tagSearch);
            if (tagColumn != null) { columns.Insert(1, tagColumn); }

            // Starts at 3 and grows by one for each configuration entry marked IsFixed. For
            // example, two fixed entries give 5.
            headerNumber = 3;
            foreach (ExColumnConfigModel config in configs)
            {
                // The lookup uses the lower-cased configured name. A configuration entry with no
                // matching display column is skipped without logging.
                if (!BSEMSeniorCardSubChain.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out SqlColumn column)) { continue; }
                CreateColumn(column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn);
                if (gridColumn != null)
                {
                    // The width saved in the configuration replaces whatever width the column was
                    // created with.
                    gridColumn.Width = config.Width;
                    columns.Add(gridColumn);
                }
                // Added independently of the grid column. The url and subchainlist columns produce
                // a grid column but no search column.
                if (searchColumn != null) { MSearchConfigColumn.Add(searchColumn); }
                if (config.IsFixed) { headerNumber++; }
            }
            return columns;
        }

        /// <summary>
        /// Reads a DataGridTemplateColumn from this control's Resources through InvokeHelper and
        /// returns its CellTemplate via the captured local. If the key is missing or the resource
        /// is of another type, the property access throws. CreateColumn catches that and turns it
        /// into a null column.
        /// </summary>
        private DataTemplate GetCellTemplate(string key, DispatcherObject dispatcher)
        {
            DataTemplate template = null;
            InvokeHelper.Invoke(new Action(() => { template = (Resources[key] as DataGridTemplateColumn).CellTemplate; }), dispatcher, true, DispatcherPriority.Normal);
            return template;
        }

        /// <summary>
        /// Chooses the column type from the lower-cased column name. Status and tag get templated
        /// cells with enum filters. Identifiers, names and sub-link fields become text columns.
        /// Pause, show mode and state become enum columns. Url and subchainlist use templates with
        /// no filter. Any name not listed falls through to a numeric metric column.
        /// </summary>
        private void CreateColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            try
            {
                gridColumn = null;
                searchColumn = null;
                switch (column.Name.ToLower())
                {
                    // Uses the custom LocalStatusFilter callback for filtering, unlike the tag
                    // column, which passes null. Both templated status-like columns are created
                    // with a width of 30.
                    case "localstatus":
                        {
                            DataTemplate template = GetCellTemplate("LocalStatusTemplateColumn", null);
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, LocalStatusFilter);
                            gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30, null, null);
                            return;
                        }
                    case "editortag":
                        {
                            DataTemplate template = GetCellTemplate("TagTemplateColumn", null);
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
                            gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30, null, null);
                            return;
                        }
                    case "accountname":
                    case "planname":
                    case "groupname":
                    case "ideatitle":
                    case "ideadesc":
                    case "username":
                    case "ideaname":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Normal);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        return;
                    // Differs from the plain text columns only in the second constructor argument
                    // being true and in using ExTemplateType.Copy.
                    case "ideaid":
                        gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Copy);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        return;
                    case "pause":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null), null, null, null, null, ExTemplateType.Normal);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
                        return;
                    // The filter items carry the long values 1 and 2. These are the same numbers
                    // that ExportValue converts through EShowMode when exporting.
                    case "showmode":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem() { Text = "优选", Value = 1L });
                            items.Add(new MEnumFilterItem() { Text = "轮替", Value = 2L });
                            gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, null), null, null, null, null, ExTemplateType.Normal);
                            searchColumn = new MSearchColumnType(column, FilterEnum.Enum, items, "", "", true);
                            return;
                        }
                    case "state":
                        // EnumFilterManager.IdeaStatus() is called separately for the grid filter
                        // and for the search column, so each one gets its own result.
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus(), null), null, null, null, null, ExTemplateType.Normal);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.IdeaStatus(), "", "", true);
                        return;
                    case "accountid":
                        gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Normal);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        return;
                    case "url":
                        {
                            // Template-only column with no grid filter and no search entry, so
                            // URLs cannot be chosen in advanced search.
                            DataTemplate template = GetCellTemplate("UrlTemplateColumn", this);
                            gridColumn = new ExGridDataColumn(column, template, false, true, null, null, null, null, null);
                            searchColumn = null;
                            return;
                        }
                    case "subchainlist":
                        {
                            DataTemplate template = GetCellTemplate("SubChainListTemplateColumn", this);
                            gridColumn = new ExGridDataColumn(column, template, false, true, null, null, null, null, null);
                            searchColumn = null;
                            return;
                        }
                    // Plain text columns. Each gets a text grid filter and a text search entry,
                    // exactly like the name columns above.
                    case "catalog":
                    case "subchaintitle1":
                    case "title":
                    case "description":
                    case "subchaintitle2":
                    case "subchainurl1":
                    case "subchainurl2":
                    case "subchainurl3":
                    case "subchainurl4":
                    case "subchaintitle3":
                    case "subchaintitle4":
                    case "subchaintitle5":
                    case "mobilesubchainurl1":
                    case "mobilesubchainurl2":
                    case "mobilesubchainurl3":
                    case "mobilesubchainurl4":
                    case "subchainurl5":
                    case "monitorparam":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Normal);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        return;
                }

                // Fallback for every unlisted name: the column is treated as a numeric statistic,
                // and a period label is appended based on the name suffix. For example, a name
                // ending in "_week" gets "(近7日)" added to its title.
                string title = column.Title;
                if (column.Name.EndsWith("_today")) { title += "(今日)"; }
                else if (column.Name.EndsWith("_yesterday")) { title += "(昨日)"; }
                else if (column.Name.EndsWith("_week")) { title += "(近7日)"; }
                // The suffixed title is used for both the grid column and the search entry, so the
                // period label also shows in advanced search.
                gridColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null), null, null, null, null, ExTemplateType.Normal);
                searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
            }
            catch (Exception ex)
            {
                // Both outputs are cleared on failure, so ColSchGridColumn skips this column
                // instead of adding a half-built one.
                gridColumn = null;
                searchColumn = null;
                LogHelper.Error("创意子链接表格列创建失败", ex);
            }
        }

        /// <summary>
        /// 本地状态过滤
        /// </summary>
        private WhereBuilder LocalStatusFilter(SqlColumn column, MSearchFilter filter)
        {
            WhereBuilder where = new WhereBuilder();
            var localStatus = HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus;
            try
            {
                MSearchFilterItem filterItem = filter.FilterItem;
                // Value 0 selects error rows, meaning LocalStatus is not empty, not "0" and not
                // null. Value 1 selects normal rows, which are the complement. If the value list
                // is null or empty, status stays 0, so only error rows pass. A single value that
                // does not parse becomes 0. A single value other than 0 or 1 returns the empty
                // WhereBuilder.
                int? status = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    // With both options ticked, the result is the union of the error and normal
                    // conditions.
                    WhereBuilder errorWhere = localStatus != "" & localStatus != "0" & localStatus != new Value(null);
                    WhereBuilder normalWhere = localStatus == "" | localStatus == "0" | localStatus == new Value(null);
                    where = errorWhere | normalWhere;
                    // Setting status to null stops both of the checks below from overwriting the
                    // union just built.
                    status = null;
                }
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    status = MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                if (status == 0)
                {
                    where = localStatus != "" & localStatus != "0" & localStatus != new Value(null);
                }
                if (status == 1)
                {
                    where = localStatus == "" | localStatus == "0" | localStatus == new Value(null);
                }
                return where;
            }
            catch (Exception ex)
            {
                LogHelper.Error("本地状态过滤失败", ex);
                // On an exception, whatever condition had been built so far is returned.
                return where;
            }
        }
        #endregion

        #region 点击事件
        /// <summary>
        /// Called once, from the constructor. It subscribes every toolbar and menu handler, gives
        /// the grid its index and load delegates, starts the background template load, prepares the
        /// Auto edit panel and binds the hotkeys.
        /// </summary>
        private void ListeningMenuButtonEvent()
        {            
            this.Button_Add.Click += new System.Windows.RoutedEventHandler(Button_Add_Click);
            this.Button_Export.Click += new System.Windows.RoutedEventHandler(Button_Export_Click);
            this.JwButtonBoxItem_DeleteToRecycle.Click += new System.Windows.RoutedEventHandler(JwButtonBoxItem_DeleteToRecycle_Click);
            this.JwButtonBoxItem_DeleteNoRe.Click += new System.Windows.RoutedEventHandler(JwButtonBoxItem_DeleteNoRe_Click);
            this.Button_Restore.Click += new System.Windows.RoutedEventHandler(Button_Restore_Click);
            this.Button_Copy.Click += new System.Windows.RoutedEventHandler(Button_Copy_Click);
            this.Button_Paste.Click += new System.Windows.RoutedEventHandler(Button_Past_Click);
            this.Button_Cut.Click += new System.Windows.RoutedEventHandler(Button_Cut_Click);
            this.JwButtonBoxItem_WordEdit.Click += new System.Windows.RoutedEventHandler(JwButtonBoxItem_WordEdit_Click);
            this.JwButtonBoxItem_URlEdit.Click += new System.Windows.RoutedEventHandler(JwButtonBoxItem_URlEdit_Click);
            this.Button_AddBatch.Click += new System.Windows.RoutedEventHandler(JwButtonBoxItem_BatchAdd_Click);
            this.JwButtonBoxItem_AddPara.Click += new System.Windows.RoutedEventHandler(JwButtonBoxItem_AddPara_Click);
            this.JwButtonBoxItem_RemovePara.Click += new System.Windows.RoutedEventHandler(JwButtonBoxItem_RemovePara_Click);

            this.JwButtonBoxItem_Upload.Click += new System.Windows.RoutedEventHandler(JwButtonBoxItem_Upload_Click);

            // GetSearchIndex and LoadData both call GetLoadByIndexDelegate. Each call rebuilds the
            // indexes from the current left-tree selection and resets the cache sort.
            JwDataGrid_SEMSeniorCardSubChain.GetSearchIndex = (condition) => GetLoadByIndexDelegate(condition);
            JwDataGrid_SEMSeniorCardSubChain.LoadData = (condition) => _SEMSeniorCardSubChainHomePageCache.GetIndexs<SEMSeniorCardSubChainItem>(GetLoadByIndexDelegate(condition));
            JwDataGrid_SEMSeniorCardSubChain.SearchWatermark = "请输入关键词搜索";
            JwDataGrid_SEMSeniorCardSubChain.SearchUnique = "SEMSeniorCardSubChainControl" + 307.ToString();
            JwDataGrid_SEMSeniorCardSubChain.SelectedKeysChanged += JwDataGrid_SEMSeniorCardSubChain_SelectedKeysChanged;
            JwDataGrid_SEMSeniorCardSubChain.ColumnHeaderChanged += JwDataGrid_SEMSeniorCardSubChain_ColumnHeaderChanged;
            JwDataGrid_SEMSeniorCardSubChain.TrackingFilterEvent += JwDataGrid_SEMSeniorCardSubChain_TrackingFilterEvent;
            JwDataGrid_SEMSeniorCardSubChain.TrackingSortChangedEvent += JwDataGrid_SEMSeniorCardSubChain_TrackingSortChangedEvent;
            JwDataGrid_SEMSeniorCardSubChain.TrackingTextSearchEvent += JwDataGrid_SEMSeniorCardSubChain_TrackingTextSearchEvent;

            // These paths name the UUID and TemplateName properties of MAdvSearchTemplateItem,
            // which the delete handler also matches on.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwButtonBoxItem_AdvSearchAdd_Click;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwButtonBoxItem_AdvSearchDelete_Click;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwButtonBoxItem_AdvSearch_Click;
            GetAdvSearchList();

            // The material type is set before the events are subscribed and before LoadData(null)
            // fills the panel for the first time with no selection.
            this.AutoEdit.SetControl(ELocalMateriayType.创意子链接);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.LoadData(null);

            // Each line binds one hotkey. A hotkey that has no configuration under that name stays
            // unbound.
            BindHotkey("全选", CommandBinding_SelectAll, _SelectAllCommand, HotKey_SelectAll_Executed, KeyBinding_SelectAll);
            BindHotkey("新增", CommandBinding_Add, _AddCommand, HotKey_Add_Executed, KeyBinding_Add);
            BindHotkey("批量添加", CommandBinding_BatchAdd, _BatchAddCommand, HotKey_BatchAdd_Executed, KeyBinding_BatchAdd);
            BindHotkey("彻底删除", CommandBinding_DeleteNoRe, _DeleteNoReCommand, HotKey_DeleteNoRe_Executed, KeyBinding_DeleteNoRe);
            BindHotkey("删除", CommandBinding_DeleteToRecycle, _DeleteToRecycleCommand, HotKey_DeleteToRecycle_Executed, KeyBinding_DeleteToRecycle);
            BindHotkey("还原", CommandBinding_Restore, _RestoreCommand, HotKey_Restore_Executed, KeyBinding_Restore);
            BindHotkey("复制", CommandBinding_Copy, _CopyCommand, HotKey_Copy_Executed, KeyBinding_Copy);
            BindHotkey("粘贴", CommandBinding_Paste, _PasteCommand, HotKey_Paste_Executed, KeyBinding_Paste);
            BindHotkey("剪切", CommandBinding_Cut, _CutCommand, HotKey_Cut_Executed, KeyBinding_Cut);

            this.AutoEdit.GetSize += GetSize;
        }

        /// <summary>
        /// Fetches the configured key and modifier by name. If nothing is configured, it returns
        /// before touching the binding, so neither the command nor the Executed handler is
        /// attached.
        /// </summary>
        private void BindHotkey(string hotkeyName, CommandBinding commandBinding, RoutedCommand command, ExecutedRoutedEventHandler executed, KeyBinding keyBinding)
        {
            HotkeyModel hotkey = HotkeyManager.GetHotkey(hotkeyName);
            if (hotkey == null) { return; }
            commandBinding.Command = command;
            commandBinding.Executed += executed;
            keyBinding.Key = hotkey.Key;
            keyBinding.Modifiers = hotkey.Modifier;
            // The KeyBinding reuses the same command object as the CommandBinding, so pressing the
            // key routes to the Executed handler attached above.
            keyBinding.Command = commandBinding.Command;
        }

        /// <summary>
        /// Saves the grid's current columns under 创意子链接列配置 each time the headers change. Errors are
        /// only logged.
        /// </summary>
        private void JwDataGrid_SEMSeniorCardSubChain_ColumnHeaderChanged()
        {
            try
            {
                CommonHelper.SaveColumnConfig(ColumnConfigEnum.创意子链接列配置, JwDataGrid_SEMSeniorCardSubChain.Columns);
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意子链接列配置保存失败", ex);
            }
        }

        #region 快捷键
        /// <summary>
        /// Each hotkey handler calls its toolbar handler with a null sender and null event args.
        /// None of those handlers reads either argument.
        /// </summary>
        private void HotKey_Add_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Add_Click(null, null); }
            catch (Exception ex) { LogHelper.Error(ex); }
        }

        private void HotKey_BatchAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { JwButtonBoxItem_BatchAdd_Click(null, null); }
            catch (Exception ex) { LogHelper.Error(ex); }
        }

        private void HotKey_DeleteNoRe_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { JwButtonBoxItem_DeleteNoRe_Click(null, null); }
            catch (Exception ex) { LogHelper.Error(ex); }
        }

        private void HotKey_Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Copy_Click(null, null); }
            catch (Exception ex) { LogHelper.Error(ex); }
        }

        private void HotKey_Cut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Cut_Click(null, null); }
            catch (Exception ex) { LogHelper.Error(ex); }
        }

        private void HotKey_DeleteToRecycle_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { JwButtonBoxItem_DeleteToRecycle_Click(null, null); }
            catch (Exception ex) { LogHelper.Error(ex); }
        }

        private void HotKey_Paste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Past_Click(null, null); }
            catch (Exception ex) { LogHelper.Error(ex); }
        }

        private void HotKey_Restore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Restore_Click(null, null); }
            catch (Exception ex) { LogHelper.Error(ex); }
        }

        private void HotKey_SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Select-all works directly on the grid, with no toolbar counterpart.
            try { JwDataGrid_SEMSeniorCardSubChain.SelectAll(); }
            catch (Exception ex) { LogHelper.Error(ex); }
        }
        #endregion

        /// <summary>
        /// Selects every display column from the editor table. Inner joins chain it to idea, plan,
        /// plan editor, group, group editor and account, so a row appears only when every link
        /// exists. The report statistics table is left-joined, so ideas without statistics still
        /// appear, with empty metric columns.
        /// </summary>
        private Command QueryCommandMethod()
        {
            Command command = HuiChuan.SEMSeniorCardSubChainEditor.Select(BSEMSeniorCardSubChain.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair[] { new ColumnPair(HuiChuan.SEMSeniorCardSubChainEditor.IdeaId, HuiChuan.IdeaList.IdeaId) });
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId) });
            command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair[] { new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId) });
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair[] { new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId) });
            command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair[] { new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId) });
            command.InnerJoin(HuiChuan.Account, new ColumnPair[] { new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId) });
            command.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId) });
            return command;
        }

        /// <summary>
        /// Does nothing unless CommonHelper.ApplyShareGroup returns true. It then records a
        /// tracking click and opens ModuleBatchAddAction configured for sub-links on the idea tree.
        /// </summary>
        private void JwButtonBoxItem_BatchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CommonHelper.ApplyShareGroup())
                {
                    return;
                }
                TrackingManager.ClickAsync(
                    ETrackCode.操作_大事务, 1004000, "创意子链接批量添加开始", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接) ?? "");
                ModuleBatchAddAction module = new ModuleBatchAddAction();
                module.SetType(ELocalMateriayType.创意子链接, EExBatchTreeType.Idea, EPlanBatchAddType.Normal, true);
                ShellWindow.PopupShowDialog("批量添加创意子链接", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量添加窗口创建失败", ex);
            }
        }

        /// <summary>
        /// Returns a single-entry list that echoes the requested width and height. On an exception
        /// it returns null.
        /// </summary>
        private List<Size> GetSize(double width, double height)
        {
            try
            {
                return new List<Size>() { new Size() { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取窗口尺寸失败", ex);
                return null;
            }
        }

        /// <summary>
        /// Opens AutoAdd with AddNew as its save callback. The grid columns are redrawn only when
        /// the dialog reports true.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(
                    ETrackCode.操作_大事务, 1003000, "创意子链接新增", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));
                AutoAdd module = new AutoAdd(ELocalMateriayType.创意子链接, AddNew);
                module.GetSize += GetSize;
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接) + "新增", module, Window.GetWindow(this)))
                {
                    CheckColumnShow();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("新增窗口创建失败", ex);
            }
        }

        /// <summary>
        /// Maps each entry of values to an editor column with the same name, using a case-sensitive
        /// ordinal comparison. Any key with no matching column is logged and dropped. The remaining
        /// entries, together with the account and parent ids, go to BSEMSeniorCardSubChain.AddNew,
        /// whose result is returned unchanged.
        /// </summary>
        private bool AddNew(long accountId, Dictionary<long, List<long>> parents, Dictionary<string, object> values, Progress progress)
        {
            Dictionary<SqlColumn, object> data = new Dictionary<SqlColumn, object>();
            List<Column> columns = HuiChuan.SEMSeniorCardSubChainEditor.GetColumns().ToList();
            foreach (string item in values.Keys)
            {
                Column column = columns.Find(x => x.Name.Equals(item));
                if (column is null)
                {
                    LogHelper.Error("新增未找到字段[" + item + "]");
                }
                else
                {
                    data[column] = values[item];
                }
            }
            return BSEMSeniorCardSubChain.AddNew(accountId, parents, data, progress);
        }

        /// <summary>
        /// Exports the grid's data under the sheet name 创意子链接, passing ExportValue as the converter
        /// for each cell.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.Export(JwDataGrid_SEMSeniorCardSubChain, "创意子链接", ExportValue);
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意子链接导出失败", ex);
            }
        }

        /// <summary>
        /// Converts one cell to its export text. Empty or null becomes "--". Tag, state and show
        /// mode become enum descriptions, pause uses CommonTypeManager, and ids go through
        /// GetNumContent. Name and text columns pass through unchanged. The name falls back to
        /// AsName when Name is empty. If any step throws, for example when the cell value is not a
        /// string, the result is 0.
        /// </summary>
        private object ExportValue(DataReaderItem row, SqlColumn column)
        {
            try
            {
                string value = (string)row[column];
                if (string.IsNullOrEmpty(value)) { return "--"; }
                string name = column.Name?.ToLower();
                if (string.IsNullOrEmpty(name)) { name = column.AsName.ToLower(); }

                switch (name)
                {
                    case "editortag":
                        int tag = MyConvert.ToInt(value, 0);
                        // A tag of 0, or one that does not parse, exports as null rather than
                        // "--".
                        if (tag == 0) { return null; }
                        return ((ETagType)tag).ToDesc();
                    case "state":
                        return ((EIdeaStatus)MyConvert.ToInt(value, 0)).ToDesc();
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);
                    case "showmode":
                        return ((EShowMode)MyConvert.ToInt(value, 0)).ToDesc();
                    case "ideaid":
                    case "accountid":
                    case "planid":
                        return ExportHelper.GetNumContent(value);
                    case "ideaname":
                    case "ideadesc":
                    case "planname":
                    case "title":
                    case "description":
                        return value.ToString();
                }

                // Zero values in numeric columns export as "--". For example, an Int column
                // holding "0" gives "--".
                if (column.Column.Type == DataType.Int && MyConvert.ToInt(value, 0) == 0) { return "--"; }
                if (column.Column.Type == DataType.Double)
                {
                    double number = MyConvert.ToDouble(value, 0d);
                    if (number == 0d) { return "--"; }
                    // A Double column whose title contains 率 or % is exported as a percentage. For
                    // example, "0.25" in such a column goes through DoublePercent, while any other
                    // Double column uses DisplayHelper.Double.
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("%") >= 0)
                    {
                        return DisplayHelper.DoublePercent(number);
                    }
                    return DisplayHelper.Double(number);
                }
                return value;
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意子链接导出数据转换失败", ex);
                return 0;
            }
        }

        /// <summary>
        /// Requires a selection. The selection is passed as a delegate, so RestoreManager reads it
        /// when needed, and RefreshData is called back once the restore finishes.
        /// </summary>
        private void Button_Restore_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            int selectCount = JwDataGrid_SEMSeniorCardSubChain.SelectedCount;
            if (selectCount == 0) { IMPrompt.ShowInformationWindow("请先选择数据", "111", errorlog: false); return; }
            TrackingManager.ClickAsync(ETrackCode.操作_大事务, 1009000, "SEMSeniorCardSubChain还原", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));

            RestoreManager.Restore(() => { return GetSelectedDictionary(); }, selectCount, ELocalMateriayType.创意子链接
                , (x, list, progress) => BSEMSeniorCardSubChain.ResotreSEMSeniorCardSubChain(x, list, progress)
                , RefreshData);
        }

        /// <summary>
        /// Permanent deletion. It follows the same selection check and lazy-selection pattern as
        /// Restore, but calls DeleteManager.DeleReAdd and passes no refresh callback.
        /// </summary>
        private void JwButtonBoxItem_DeleteNoRe_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorCardSubChain.SelectedCount;
                if (count == 0)
                {
                    IMPrompt.ShowInformationWindow("请先选择数据", "111", errorlog: false);
                    return;
                }
                TrackingManager.ClickAsync(
                  ETrackCode.操作_大事务, 1005001, "创意子链接彻底删除",
                  EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));

                DeleteManager.DeleReAdd(() => { return GetSelectedDictionary(); }, count, ELocalMateriayType.创意子链接, (x, list, progress) =>
                 BSEMSeniorCardSubChain.DeleteReAddSEMSeniorCardSubChain(x, list, progress));
            }
            catch (Exception ex)
            {
                LogHelper.Error("彻底删除执行失败", ex);
            }
        }

        /// <summary>
        /// 删除到回收站
        /// </summary>
        private void JwButtonBoxItem_DeleteToRecycle_Click(object param0, RoutedEventArgs param1)
        {
            try
            {
                // Recycle-bin deletion. It uses the same pattern as permanent deletion, with its
                // own tracking code and BSEMSeniorCardSubChain.DeleteSEMSeniorCardSubChain.
                int count = JwDataGrid_SEMSeniorCardSubChain.SelectedCount;
                if (count == 0)
                {
                    IMPrompt.ShowInformationWindow("请先选择数据", "111", errorlog: false);
                    return;
                }
                TrackingManager.ClickAsync(
                   ETrackCode.操作_大事务, 1005000, "创意子链接删除到回收站",
                   EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));
                DeleteManager.Delete(() => { return GetSelectedDictionary(); }, count, ELocalMateriayType.创意子链接, (x, list, progress) =>
                 BSEMSeniorCardSubChain.DeleteSEMSeniorCardSubChain(x, list, progress));
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除到回收站执行失败", ex);
            }
        }

        /// <summary>
        /// Hands CopyManager the raw selected keys, Convert to group them by account, and the copy
        /// column set, all under CopyCutPasteType.Copy.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectCount = JwDataGrid_SEMSeniorCardSubChain.SelectedCount;
                if (selectCount == 0) { IMPrompt.ShowInformationWindow("请先选择数据", "111", errorlog: false); return; }
                TrackingManager.ClickAsync(ETrackCode.操作_大事务, 1006000, "SEMSeniorCardSubChain复制", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));

                CopyManager.CopyMateriay(() => { return GetSelectedKeysList(); }, Convert, selectCount, BSEMSeniorCardSubChain.mCopyColumn
                    , ELocalMateriayType.创意子链接, CopyCutPasteType.Copy, (list, dic, progress) => BSEMSeniorCardSubChain.Copy(list, dic, progress));
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意子链接复制失败", ex);
            }
        }

        /// <summary>
        /// Runs only when the clipboard model holds sub-link data. The actual paste happens in
        /// ModuleBatchCopy_ClickSubmit, and the grid reloads only when the dialog returns true.
        /// </summary>
        private void Button_Past_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.创意子链接)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.操作_大事务, 1008000, "SEMSeniorCardSubChain粘贴", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));
                ModuleBatchCopy module = new ModuleBatchCopy();
                module.setmdeliveryMode(1);
                // The sub-link is the source type and the creative is the target type, so the
                // dialog asks for target ideas.
                module.SetType(ELocalMateriayType.创意子链接, ELocalMateriayType.创意);
                module.ClickSubmit += ModuleBatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog("粘贴创意子链接", module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.操作_大事务, 1008001, "SEMSeniorCardSubChain粘贴完成", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意子链接粘贴失败", ex);
            }
        }

        /// <summary>
        /// Reads the target tree picked in the dialog, shaped as an outer long key, then account,
        /// then ids. It groups the clipboard's stored keys by account with Convert and runs
        /// PasteIdea with BSEMSeniorCardSubChain.Paste. The module's Result is returned to the
        /// popup.
        /// </summary>
        private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            ModuleBatchCopy module = (ModuleBatchCopy)(object)popup;
            Dictionary<long, Dictionary<long, List<long>>> targets = module.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> sources = Convert(model.Indexs);
            PasteManager.PasteIdea("粘贴创意子链接", sources, targets, model, BSEMSeniorCardSubChain.Paste);
            return module.Result;
        }

        /// <summary>
        /// Same path as Copy, except it uses CopyCutPasteType.Cut and its own tracking code.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int selectCount = JwDataGrid_SEMSeniorCardSubChain.SelectedCount;
            if (selectCount == 0) { IMPrompt.ShowInformationWindow("请先选择数据", "111", errorlog: false); return; }
            TrackingManager.ClickAsync(ETrackCode.操作_大事务, 1007000, "SEMSeniorCardSubChain剪切", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));

            CopyManager.CopyMateriay(() => { return GetSelectedKeysList(); }, Convert, selectCount, BSEMSeniorCardSubChain.mCopyColumn
                , ELocalMateriayType.创意子链接, CopyCutPasteType.Cut, (list,dic,progress)=> BSEMSeniorCardSubChain.Copy(list,dic,progress));
        }

        #region 右键操作
        /// <summary>
        /// Builds the table that maps each word-edit mode to the BLL action that runs it. The
        /// dialog receives the count, a lazy selection getter, refresh, and the state from the
        /// previous run.
        /// </summary>
        private void JwButtonBoxItem_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectCount = GetSelectedCount();
                if (selectCount == 0)
                {
                    IMPrompt.ShowInformationWindow("请先选择数据", "111", errorlog: false);
                    return;
                }
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> _Solve = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>();
                _Solve.Add(EWordEditType.通配符替换, BSEMSeniorCardSubChain.WordEditCommon);
                _Solve.Add(EWordEditType.批量替换, BSEMSeniorCardSubChain.WordEditReplace);
                _Solve.Add(EWordEditType.域前插入, BSEMSeniorCardSubChain.WordEditInsert);
                _Solve.Add(EWordEditType.域后插入, BSEMSeniorCardSubChain.WordEditDelete);
                TrackingManager.ClickAsync(
                    ETrackCode.操作_大事务, 1010000, "高级编辑开始", "批量修改" + EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));
                // The selection is passed as a lambda, so the dialog reads the grid selection when
                // it runs rather than when it opens.
                ModuleWordEdit module = new ModuleWordEdit(ELocalMateriayType.创意子链接, selectCount, () => GetSelectedDictionary(), _Solve, refresh, WordEdit);
                ShellWindow.PopupShowDialog("批量修改", module, Window.GetWindow(this));
                if (module.Result.Data != null) { WordEdit = module.Result.Data; }
            }
            catch (Exception ex)
            {
                LogHelper.Error("翔电编辑窗口创建失败", ex);
            }
        }


        /// <summary>
        /// Same flow as word edit, with a single BLL.UrlEdit action and the URL state kept in
        /// URlEdit.
        /// </summary>
        private void JwButtonBoxItem_URlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectCount = GetSelectedCount();
                if (selectCount == 0)
                {
                    IMPrompt.ShowInformationWindow("请先选择要调整的数据", "111", errorlog: false);
                    return;
                }
                TrackingManager.ClickAsync(
                  ETrackCode.操作_大事务, 1010000, "高级编辑开始", "URL调整" + EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));
                ModuleURLEdit module = new ModuleURLEdit(ELocalMateriayType.创意子链接, selectCount, () => GetSelectedDictionary(), BSEMSeniorCardSubChain.UrlEdit, refresh, this.URlEdit);
                ShellWindow.PopupShowDialog("URL调整", module, Window.GetWindow(this));
                if (module.Result.Data != null) { this.URlEdit = module.Result.Data; }
            }
            catch (Exception ex)
            {
                LogHelper.Error("URL调整窗口创建失败", ex);
            }

        }


        /// <summary>
        /// Gated by ApplyShareGroup. After the parameter dialog returns true, EditManager.AddPara
        /// receives the count read immediately, a lazy selection getter, refresh and the chosen
        /// parameters.
        /// </summary>
        private void JwButtonBoxItem_AddPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CommonHelper.ApplyShareGroup())
                {
                    return;
                }
                TrackingManager.ClickAsync(
                       ETrackCode.操作_大事务, 1012000, "创意子链接批量添加监测参数开始", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接) ?? ""
                       );
                string prompt = "添加监测参数";
                ModuleUrlParam module = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(prompt, module, Window.GetWindow(this)))
                {
                    EditManager.AddPara(GetSelectedCount(), () => { return GetSelectedDictionary(); }, refresh, module.Result.Data, (x, list, Model, progress) => BSEMSeniorCardSubChain.AddPara(x, list, Model, progress));
                    TrackingManager.ClickAsync(
                       ETrackCode.操作_大事务, 1012002, "创意子链接批量添加监测参数结束", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接) ?? ""
                       );

                    CheckColumnShow();//检查列是否显示
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("监测参数添加窗口创建失败", ex);
            }
        }

        /// <summary>
        /// Unlike AddPara, it opens no dialog and checks no share group. It calls
        /// EditManager.DeletePara directly and sends the end tracking code, shared with AddPara,
        /// once that call returns.
        /// </summary>
        private void JwButtonBoxItem_RemovePara_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(
                   ETrackCode.操作_大事务, 1012001, "创意子链接批量删除监测参数开始", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接) ?? ""
                   );
            EditManager.DeletePara(GetSelectedCount(), () => { return GetSelectedDictionary(); }, refresh, (x, list, progress) => BSEMSeniorCardSubChain.DeletePara(x, list, progress));
            TrackingManager.ClickAsync(
                   ETrackCode.操作_大事务, 1012002, "创意子链接批量删除监测参数结束", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接) ?? ""
                   );
        }
        #endregion

        //刷新
        public override void RefreshData()
        {//toolbar刷新
            // Used by the toolbar and after Restore, Paste, Fresh and a saved advanced search.
            JwDataGrid_SEMSeniorCardSubChain.ToRefreshData();
        }

        /// <summary>
        /// Callback handed to the edit helpers. It redraws the grid columns and reloads the Auto
        /// edit panel with the current selection.
        /// </summary>
        private void refresh()
        {
            CheckColumnShow();//检查列是否显示
            this.AutoEdit.LoadData(JwDataGrid_SEMSeniorCardSubChain.GetSelectedKeysList());
        }


        #endregion

        #region 数据加载

        /// <summary>
        /// Builds one SearchIndex per left-tree entry. The database index comes from the account
        /// id. A plan-id condition is combined by Or with a group-id condition, and the grid's own
        /// condition is then joined by And. An entry with no plan ids, no group ids and no grid
        /// condition gets no Where, which covers the whole account. The grid sort is stored on the
        /// shared cache, and each index also updates the idea report statistics for its database.
        /// </summary>
        private SearchIndex[] GetLoadByIndexDelegate(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> indexList = new List<SearchIndex>();
                List<MLeftTreeFilter> item = SelectTreeItems;
                foreach (MLeftTreeFilter twc in item)
                {
                    SearchIndex childIndex = new SearchIndex();
                    childIndex.Index = DBKeyHelper.GetDBIndex(twc.accId);
                    //计划条件
                    if (twc.Ids != null && twc.Ids.Count > 0)
                    {
                        // Compares PlanId against the whole plan id array.
                        childIndex.Where = HuiChuan.IdeaList.PlanId == twc.Ids.ToArray();
                    }
                    //单元条件
                    if (twc.FirstLevelIds != null && twc.FirstLevelIds.Count > 0)
                    {
                        if (childIndex.Where == null)
                        {
                            childIndex.Where = HuiChuan.IdeaList.GroupId == twc.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            childIndex.Where.Or(HuiChuan.IdeaList.GroupId == twc.FirstLevelIds.ToArray());
                        }
                    }
                    //补充查询条件
                    if (condition != null && condition.Where != null)
                    {
                        if (childIndex.Where == null)
                        {
                            // The grid condition is copied before being stored. Later And calls
                            // then change only this entry's Where and never the shared condition
                            // that the next account reuses.
                            childIndex.Where = condition.Where.Copy();
                        }
                        else
                        {
                            childIndex.Where.And(condition.Where);
                        }
                    }
                    
                    indexList.Add(childIndex);
                    //更新报告索引
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, childIndex.Index);
                }
                //共用缓存
                _SEMSeniorCardSubChainHomePageCache.Sort = condition.Sort;
                // Empty when no tree items are selected. Any exception is logged and returns null.
                return indexList.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意子链接数据库加载数据失败", ex);
                return null;
            }
        }

        private SEMSeniorCardSubChainItem[] GetLoadByData(SearchCache rlHomePageCache)
        {
            try
            {
                return rlHomePageCache.GetIndexs<SEMSeniorCardSubChainItem>();
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意子链接列表缓存查询失败", ex);
                return null;
            }
        }


        /// <summary>
        /// 大表格所选项默认关联auto显示详情
        /// </summary>
        /// <param name="accIds">选项Keys</param>
        private void JwDataGrid_SEMSeniorCardSubChain_SelectedKeysChanged(List<string> accIds)
        {
            this.AutoEdit.LoadData(accIds);
        }

        /// <summary>
        /// 选中项id
        /// </summary>
        private List<SelectedIndex<long>> GetAccIds()
        {
            // Flattens DicSplitPlat's plat, account and id grouping into SelectedIndex entries. On
            // failure it returns whatever was collected so far, possibly an empty list.
            List<SelectedIndex<long>> React = new List<SelectedIndex<long>>();
            try
            {
                Dictionary<int, Dictionary<long, List<long>>> selectedIndex = DicSplitPlat(JwDataGrid_SEMSeniorCardSubChain.GetSelectedKeys());
                foreach (var item in selectedIndex)
                {
                    foreach (var child in item.Value)
                    {
                        React.Add(new SelectedIndex<long>(item.Key, child.Key, child.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("选中id失败", ex);
            }
            return React;
        }

        private void AutoSelect(List<string> MItems)
        {
        }


        /// <summary>
        /// Groups the selected keys by plat and then by account. For example, keys (plat 1, account
        /// 5, "7"), (plat 1, account 5, "8") and (plat 2, account 9, "3") give {1:{5:[7,8]},
        /// 2:{9:[3]}}. Key[0] is read as a string, and a value that does not parse becomes idea id
        /// 0.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> DicSplitPlat(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> React = new Dictionary<int, Dictionary<long, List<long>>>();

            SearchKey[] _data = keys.ToArray();
            if (_data == null || _data.Length == 0) { return React; }

            foreach (SearchKey sKey in _data)
            {
                int _plat = sKey.DBIndex.Plat;
                long _accId = sKey.DBIndex.ID;
                long _ideaId = MyConvert.ToLong((string)sKey.Key[0], 0);
                if (!React.ContainsKey(_plat))
                    React[_plat] = new Dictionary<long, List<long>>();
                if (!React[_plat].ContainsKey(_accId))
                    React[_plat][_accId] = new List<long>();
                React[_plat][_accId].Add(_ideaId);
            }
            return React;
        }

        /// <summary>
        /// Requires a selection. UploadWindow receives GetSelectedDictionary as a method group, so
        /// it reads the selection itself.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object param0, RoutedEventArgs param1)
        {
            try
            {
                if (JwDataGrid_SEMSeniorCardSubChain.SelectedCount == 0)
                {
                    IMPrompt.ShowInformationWindow("请先选择数据", "111", errorlog: false); return;
                }
                TrackingManager.ClickAsync(
                 ETrackCode.操作_大事务, 1001000, "开始上传", EnumExtensions.GetAttachBinderData(ELocalMateriayType.创意子链接));

                UploadWindow upload = new UploadWindow(GetSelectedDictionary, ELocalMateriayType.创意子链接, false);
                ShellWindow.PopupShowDialog("数据上传", upload, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("上传窗口创建失败", ex);
            }
        }
        #endregion

        #region 表格数据菜单/右键菜单调用方法

        private int GetSelectedCount()
        {
            return JwDataGrid_SEMSeniorCardSubChain.SelectedCount;
        }

        /// <summary>
        /// Returns null unless exactly one key is selected. The as cast also gives null when the
        /// key is not a SEMSeniorCardSubChainItem.
        /// </summary>
        private SEMSeniorCardSubChainItem GetSelectedItem()
        {
            List<SearchKey> Keys = JwDataGrid_SEMSeniorCardSubChain.GetSelectedKeys();
            if (Keys == null || Keys.Count != 1) { return null; }
            return (object)Keys[0] as SEMSeniorCardSubChainItem;
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is selected.
        /// </summary>
        private List<SEMSeniorCardSubChainItem> GetSelectedItems()
        {
            List<SearchKey> Keys = JwDataGrid_SEMSeniorCardSubChain.GetSelectedKeys();
            List<SEMSeniorCardSubChainItem> List = new List<SEMSeniorCardSubChainItem>();
            if (Keys == null || Keys.Count == 0) { return null; }
            foreach (var item in Keys)
            {
                List.Add((object)item as SEMSeniorCardSubChainItem);
            }
            return List;
        }

        private List<SearchKey> GetSelectedKeysList()
        {
            List<SearchKey> Keys = JwDataGrid_SEMSeniorCardSubChain.GetSelectedKeys();
            return Keys;
        }

        /// <summary>
        /// Reads the grid selection inside InvokeHelper.Invoke and groups it with Convert. This
        /// getter is the form handed to the delete, restore, edit, URL and upload helpers.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedDictionary()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(new Action(() =>
            {_Keys = JwDataGrid_SEMSeniorCardSubChain.GetSelectedKeys();}), null, true, DispatcherPriority.Normal);
            return Convert(_Keys);
        }
        /// <summary>
        /// Groups keys by DBIndex.ID into account to idea-id lists, keeping duplicates. For
        /// example, (account 5, 7), (account 5, 8) and (account 9, 3) give {5:[7,8], 9:[3]}. Key[0]
        /// is unboxed straight to long, so it must hold a boxed long.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> React = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!React.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    React[aKeys[i].DBIndex.ID] = new List<long>();
                }
                React[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return React;
        }
        #endregion

        /// <summary>
        /// 刷新列
        /// </summary>
        internal void Fresh()
        {
            try
            {
                // Rebuilds the column set from the saved configuration, which also refills the
                // static search column list. It resets the grid's columns against the same cache
                // and then reloads the data.
                List<ExGridDataColumn> list = ColSchGridColumn(out int headerNumber);
                JwDataGrid_SEMSeniorCardSubChain.ResetColumn<ExGridDataColumn>(_SEMSeniorCardSubChainHomePageCache, list, headerNumber);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意子链接数据表格初始化列失败", ex);
            }
        }
        #region  Auto编辑
        #region 和其他Auto编辑相同的操作

        /// <summary>
        /// Called after add, after adding parameters and on every refresh, so the visible columns
        /// follow data or configuration changes.
        /// </summary>
        private void CheckColumnShow()
        {
            JwDataGrid_SEMSeniorCardSubChain.FreshChontrol();
        }

        /// <summary>
        /// 加载单条数据到Auto编辑
        /// </summary>
        private void AutoEdit_SetEditValue(string key)
        {
            try
            {
                // The key is expected as "account_idea". For example, "123_456" selects idea 456
                // from the database that belongs to account 123. Any other shape returns without
                // touching the panel. A result that is not exactly one row clears the panel.
                // Otherwise, one value per mapped column is pushed, with State converted to its
                // description, followed by the repeat tag and local status for the error display.
                if (_AutoEditColumns == null)
                {
                    InitAutoEditColumns();
                }
                List<SqlColumn> columns = _AutoEditColumns.Values.ToList();
                // RepeatTag and LocalStatus are added to the query only, so they feed SetError but
                // are not among the values shown in the panel.
                columns.Add(HuiChuan.SEMSeniorCardSubChainEditor.RepeatTag);
                columns.Add(HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus);
                Command command = HuiChuan.SEMSeniorCardSubChainEditor.Select(columns.ToArray());
                string[] keys = key.Split('_');
                if (keys == null || keys.Length != 2) { return; }
                long accountId = MyConvert.ToLong(keys[0], 0);
                long ideaId = MyConvert.ToLong(keys[1], 0);
                command.WhereBuilder = HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == ideaId;
                DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                if (reader.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                DataReaderItem row = reader.Read().First();
                List<string> values = new List<string>();
                foreach (SqlColumn column in _AutoEditColumns.Values)
                {
                    if (column.Column.Name.Equals(HuiChuan.SEMSeniorCardSubChainEditor.State.Name))
                    {
                        object state = row[column.Column];
                        // A null state shows as "--". Any other state goes through EIdeaStatus to
                        // its description.
                        values.Add(state == null ? "--" : ((EIdeaStatus)MyConvert.ToInt(state, 0)).ToDesc());
                    }
                    else
                    {
                        values.Add((string)row[column.Column]);
                    }
                }
                this.AutoEdit.SetValues(values);
                this.AutoEdit.SetError((long?)row[HuiChuan.SEMSeniorCardSubChainEditor.RepeatTag], (string)row[HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Auto编辑加载数据失败", ex);
            }
        }

        /// <summary>
        /// Per-row edit, where the values dictionary carries one new string per row id. It returns
        /// quietly when the column map is not built yet or the input is empty.
        /// ControlHelper.GetName turns the control name into the map key, and
        /// EditManager.EditBatchMethod writes the values through UpdataEditor.
        /// </summary>
        private void AutoEdit_DicValueChanged(string controlName, Dictionary<long, string> values)
        {
            try
            {
                if (_AutoEditColumns == null || values == null || values.Count == 0 || string.IsNullOrEmpty(controlName)) { return; }
                string name = ControlHelper.GetName(controlName);
                if (!_AutoEditColumns.TryGetValue(name, out SqlColumn column))
                {
                    LogHelper.Error("Auto编辑未找到字段[" + name + "]");
                    return;
                }
                EditManager.EditBatchMethod(column.Column, values, GetSelectedCount, GetAccIds, refresh, BSEMSeniorCardSubChain.UpdataEditor, JwDataGrid_SEMSeniorCardSubChain.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Auto编辑批量修改失败", ex);
            }
        }

        /// <summary>
        /// Single-value edit from the Auto panel. Unchanged data is ignored. An empty value with
        /// more than one row selected is also dropped instead of being written to every selected
        /// row. Otherwise EditManager.EditorMethod applies the value to the selection.
        /// </summary>
        private void AutoEdit_ChangedEvent(string controlName, JwReturnData data)
        {
            try
            {
                if (_AutoEditColumns == null)
                {
                    InitAutoEditColumns();
                }
                if (!data.IsChanged) { return; }
                if (string.IsNullOrEmpty(data.Value) && GetSelectedCount() > 1) { return; }
                string name = ControlHelper.GetName(controlName);
                if (!_AutoEditColumns.TryGetValue(name, out SqlColumn column))
                {
                    LogHelper.Error("Auto编辑未找到字段[" + name + "]");
                    return;
                }
                EditManager.EditorMethod(column.Column, data.Value, GetSelectedCount, GetAccIds, refresh, BSEMSeniorCardSubChain.UpdataEditor, JwDataGrid_SEMSeniorCardSubChain.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Auto编辑修改失败", ex);
            }
        }

        /// <summary>
        /// Keeps only the control names that exactly match an editor column name. The dictionary is
        /// assigned before the loop, so a failure leaves it non-null but possibly partial, and the
        /// lazy callers will not rebuild it.
        /// </summary>
        private void InitAutoEditColumns()
        {
            try
            {
                List<string> names = this.AutoEdit.GetControlNames();
                _AutoEditColumns = new Dictionary<string, SqlColumn>();
                List<Column> columns = HuiChuan.SEMSeniorCardSubChainEditor.GetColumns().ToList();
                foreach (string item in names)
                {
                    Column column = columns.Find(x => x.Name.Equals(item));
                    if (column is not null)
                    {
                        _AutoEditColumns[item] = column;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Auto编辑列初始化失败", ex);
            }
        }

        #endregion

        #region 数据表格change
        /// <summary>
        /// Records one tracking click for each text search. The event argument is not used.
        /// </summary>
        private void JwDataGrid_SEMSeniorCardSubChain_TrackingTextSearchEvent(object param0)
        {
            //记录文本搜索
            TrackingManager.ClickAsync(ETrackCode.资源维度_小事务, 2001001, "文本搜索框", string.Empty);
        }

        private void JwDataGrid_SEMSeniorCardSubChain_TrackingSortChangedEvent(object param0)
        {
            string sortString = string.Empty;
            // The sort column's name goes into the tracking label. If the argument is not a
            // JwDataGridColumnSort, the name is left empty.
            JwDataGridColumnSort sortColumn = param0 as JwDataGridColumnSort;
            if (sortColumn != null) { sortString = sortColumn.ColumnSortName; }
            TrackingManager.ClickAsync(ETrackCode.资源维度_小事务, 2003001, "文本搜索排序:" + sortString + "按钮", string.Empty);
        }

        private void JwDataGrid_SEMSeniorCardSubChain_TrackingFilterEvent(object param0)
        {
            // Tracks only when the argument is an ExGridDataColumn. Anything else is ignored
            // silently.
            ExGridDataColumn filterColumn = param0 as ExGridDataColumn;
            if (filterColumn != null) { TrackingManager.ClickAsync(ETrackCode.资源维度_小事务, 2002001, "列过滤:" + filterColumn.ColumnName + "按钮", string.Empty); }
        }
        #endregion
        #endregion

        #region 高级查找
        /// <summary>
        /// 高级查找下拉框快速点击搜索
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object param0, RoutedEventArgs param1)
        {
            // The template comes from the clicked Border's Tag. A template whose conditions
            // produce no clause is ignored. Otherwise the filter is applied under C_大事务查询标志 with
            // the template name, and unlike GetCurrentAdvSearch, RefreshData is not called here.
            MAdvSearchTemplateItem _SelectedItem = null;
            Border item = param0 as Border;
            if (item != null) { _SelectedItem = item.Tag as MAdvSearchTemplateItem; }
            if (_SelectedItem == null) { return; }

            WhereBuilder _whereBuilder = GetAdvSearchWhere(_SelectedItem.Conditions);
            if (_whereBuilder.WhereCount <= 0) { return; }

            //设置自定义查询
            JwDataGrid_SEMSeniorCardSubChain.SetFilterCustomWhere(C_大事务查询标志, _SelectedItem.TemplateName, _whereBuilder);
        }

        /// <summary>
        /// Joins each condition's clause with And and skips any clause that has no conditions. A
        /// null or empty list gives an empty builder with WhereCount 0. For example, with two
        /// conditions of which one yields nothing, the result holds only the other clause.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder _WhereBuilder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) { return _WhereBuilder; }

            foreach (var item in conditions)
            {
                WhereBuilder subWhereBuilder = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (subWhereBuilder.WhereCount > 0) { _WhereBuilder.And(subWhereBuilder); }
            }
            return _WhereBuilder;
        }

        private void JwButtonBoxItem_AdvSearch_Click(object param0, RoutedEventArgs param1)
        {
            try
            {
                var button = param0 as Button;
                MAdvSearchTemplateItem item;
                // The template to edit comes from the clicked Button's Tag. The dialog gets the
                // static search columns, so they must already have been built by ColSchGridColumn.
                if (button == null || (item = button.Tag as MAdvSearchTemplateItem) == null) { return; }
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(_AdvSearchKey, MSearchConfigColumn, GetCurrentAdvSearch, item);

                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(_AdvSearchKey + "高级搜索修改失败", ex);
            }
        }

        /// <summary>
        /// 删除高级查找
        /// </summary>
        private void JwButtonBoxItem_AdvSearchDelete_Click(object param0, RoutedEventArgs param1)
        {
            try
            {
                var button = param0 as Button;
                MAdvSearchTemplateItem item;
                if (button == null || (item = button.Tag as MAdvSearchTemplateItem) == null) { return; }

                var btResult = JwMessageBox.Show("确定要删除模板【" + item.TemplateName + "】吗？", "111", JwMessageBoxButton.OkCancel);
                // Deletion proceeds when the OK button is confirmed.
                if (btResult == MessageBoxResult.OK)
                {
                    // Reloads the stored templates rather than using the combo's items, removes
                    // the first one with a matching UUID, and saves the list even when no match
                    // was found. The combo is then reloaded in the background.
                    var templates = AdvSearchManager.GetSearchTemplates(_AdvSearchKey, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem searchTemplateItem = null;
                    foreach (MAdvSearchTemplateItem it in templates)
                    {
                        if (item.UUID == it.UUID)
                        {
                            searchTemplateItem = it;
                            break;
                        }
                    }
                    if (searchTemplateItem != null) { templates.Remove(searchTemplateItem); }
                    AdvSearchManager.SaveTemplates(_AdvSearchKey, DataCache.UserId, templates);
                    GetAdvSearchList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(_AdvSearchKey + "删除高级搜索模板失败", ex);
            }
        }

        /// <summary>
        /// 添加高级查找
        /// </summary>
        private void JwButtonBoxItem_AdvSearchAdd_Click(object param0, RoutedEventArgs param1)
        {
            try
            {
                // Same dialog as editing, but passes a null template so the user starts a new one.
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(_AdvSearchKey, MSearchConfigColumn, GetCurrentAdvSearch, null);

                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(_AdvSearchKey + "高级搜索添加失败", ex);
            }
        }

        /// <summary>
        /// Callback from ModuleAdvSearch after a save. It reloads the template list and, when a
        /// template is given, applies its condition and reloads the grid. An empty condition is
        /// still applied here.
        /// </summary>
        private void GetCurrentAdvSearch(MAdvSearchTemplateItem currentSelectedItem)
        {
            GetAdvSearchList();

            if (currentSelectedItem == null) { return; }

            WhereBuilder where = GetAdvSearchWhere(currentSelectedItem.Conditions);
            JwDataGrid_SEMSeniorCardSubChain.SetFilterCustomWhere(C_大事务查询标志, currentSelectedItem.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 加载用户设置的高级搜索
        /// </summary>
        private void GetAdvSearchList()
        {
            // Fetches templates on a thread-pool thread, then assigns ItemsSource through
            // BeginInvoke on this control's dispatcher, because the combo is a UI element.
            ThreadPoolHelper.Work(delegate ()
            {
                var templates = AdvSearchManager.GetSearchTemplates(_AdvSearchKey, DataCache.UserId, HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(new Action(delegate () { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }), this, true, DispatcherPriority.Normal);
            }, "");
        }
        #endregion

        #region 树节点点击
        internal void JwTreeView_LeftTreeControl_TreeEvent(KeyValueItem item)
        {
            try
            {
                // The tree item's Tag is read as a plan id. A value that is non-positive or does
                // not parse is ignored. Otherwise a PlanList.PlanId filter is attached under a key
                // built from _AdvSearchKey, labelled 计划 and titled with the item's Key.
                long aid = MyConvert.ToLong(item.Tag, 0);
                if (aid > 0)
                {
                    string title = item.Key;
                    WhereBuilder wb = new WhereBuilder();
                    wb.And(HuiChuan.PlanList.PlanId == aid);

                    JwDataGrid_SEMSeniorCardSubChain.SetFilterAttach(_AdvSearchKey + ":" + "左侧管理树计划", "计划", title, wb);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("左侧管理树计划查询失败", ex);
            }
        }
        #endregion
    }
}
