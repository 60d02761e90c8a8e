/*
 * Lists SEM senior card rows in a WPF grid, joining each card to its idea, plan, plan editor,
 * group, group editor, account and report statistics, and runs add, batch add, delete, restore,
 * copy, cut, paste, upload, export, text edit, link edit and URL-parameter edits on the selected
 * rows. The constructor builds a SearchCache around the joined query and then wires buttons,
 * hotkeys, grid callbacks, the advanced-search combo and the AutoEdit side editor. The grid pulls
 * rows through GetSearchIndex and LoadData. Both call GetIndex, which turns the left-tree
 * selection plus the grid's own condition into one SearchIndex per account database. A selected
 * row comes back as a SearchKey whose DBIndex.ID is the account id and whose Key[0] is the idea
 * id, and most actions pass the selection on to BSEMSeniorCard methods as a dictionary from
 * account id to idea ids. After an edit, EditCompleted refreshes the grid and reloads AutoEdit so
 * both show the saved values.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.Login.V3;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using TrackingHandler = Prilarix.Control.TrackingHandler;
using Logger = Prilarix.HuiChuan.Client.LogManager;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 组件-资源
    /// </summary>
    public partial class SEMSeniorCardControl : MainControlContent
    {


        #region 字段

        /// <summary>
        /// 上传列集合
        /// </summary>
        static readonly List<ColumnConfigEnum> mColConfigList = new List<ColumnConfigEnum> {
                         ColumnConfigEnum.ChuangyiYouyongCard,//组件与资源列表

                         ColumnConfigEnum.SEMSeniorCardWithResultColumn1,
                         ColumnConfigEnum.SEMSeniorCardWithResultColumn2,
                         ColumnConfigEnum.SEMSeniorCardWithResultColumn3,
                         ColumnConfigEnum.SEMSeniorCardWithResultColumn4,
                         ColumnConfigEnum.SEMSeniorCardWithResultColumn5,
                         ColumnConfigEnum.SEMSeniorCardWithResultColumn6,
                         ColumnConfigEnum.SEMSeniorCardWithResultColumn7
        };
        /// <summary>
        /// 搜索过滤器对象集合
        /// </summary>
        static List<MSearchColumnType> mSearchFilters = new List<MSearchColumnType>();

        /// <summary>
        /// 数据缓存
        /// </summary>
        SearchCache mSearchCache;

        /// <summary>
        /// 视图单位KeyName
        /// </summary>
        readonly string mSearchKeyName = "SearchKey_SEMSeniorCardControl";

        /// <summary>
        /// One private RoutedCommand per hotkey action. InitEvent attaches each one to its XAML
        /// CommandBinding and KeyBinding, but only when HotkeyManager defines a key for that
        /// action.
        /// </summary>
        RoutedCommand DeleteReAddCommand = new RoutedCommand();
        RoutedCommand SelectAllCommand = new RoutedCommand();
        RoutedCommand AddCommand = new RoutedCommand();
        RoutedCommand AddBatchCommand = new RoutedCommand();
        RoutedCommand PasteCommand = new RoutedCommand();
        RoutedCommand CutCommand = new RoutedCommand();
        RoutedCommand CopyCommand = new RoutedCommand();
        RoutedCommand DeleteCommand = new RoutedCommand();
        RoutedCommand RestoreCommand = new RoutedCommand();

        /// <summary>
        /// 搜索条件列名集合
        /// </summary>
        Dictionary<string, SqlColumn> mFilterColumns;

        /// <summary>
        /// 上次文字编辑设置
        /// </summary>
        WordEditModel mWordEditModel;

        /// <summary>
        /// 上次链接编辑设置
        /// </summary>
        URLEditModel mUrlEditModel;

        #endregion


        #region 构造函数

        public SEMSeniorCardControl()
        {

            // InitializeComponent has to run first, because InitEvent hooks handlers onto named
            // XAML elements that only exist afterwards.
            InitializeComponent();

            // The cache runs the joined query from GetCommand and keys rows by IdeaId within each
            // AccountId. This is why selected keys later give the account id from DBIndex.ID and
            // the idea id from Key[0]. The cache is created before InitEvent, so InitGridColoumn
            // and ResetColumn can hand it to the grid.
            mSearchCache = new SearchCache(GetCommand(),
                HuiChuan.SEMSeniorCardEditor.IdeaId,
                HuiChuan.Account.AccountId);

            InitEvent();


        }


        /// <summary>
        /// 初始化相关事件
        /// </summary>
        void InitEvent()
        {
            /// 添加按钮
            Button_Add.Click += this.AddButton_Click;
            /// 导出
            this.Button_Export.Click += Button_Export_Click;

            /// 删除
            this.ButtonBoxItem_Delete.Click += this.DeleteButton_Click;
            //删除并重新添加
            this.ButtonBoxItem_DeleteReAdd.Click += this.DeleteReAddButton_Click;
            /// 还原
            Button_Restore.Click += this.RestoreButton_Click;
            /// 复制
            Button_Copy.Click += this.CopyButton_Click;
            /// 粘贴
            Button_Paste.Click += this.PasteButton_Click;
            /// 剪切
            Button_Cut.Click += this.CutButton_Click;

            // The word-edit and link-edit items open dialogs that start from the settings last
            // kept in mWordEditModel and mUrlEditModel.
            this.BoxItem_WordEdit.Click += this.BoxItem_WordEdit_Click;
            this.BoxItem_UrlEdit.Click += this.BoxItem_UrlEdit_Click;

            /// 批量添加
            this.Button_AddBatch.Click += this.AddBatchButton_Click;
            // Parameter add and delete and upload act on the current grid selection, which they
            // read through GetSelectedDictionary.
            this.ButtonBoxItem_AddPara.Click += this.ButtonBoxItem_AddPara_Click;
            this.ButtonBoxItem_DeletePara.Click += this.ButtonBoxItem_DeletePara_Click;
            this.JwButtonBoxItem_Upload.Click += this.ButtonBoxItem_Upload_Click;

            /// 数据展示对象
            this.JwDataGrid_SEMSeniorCard.GetSearchIndex = this.GetSearchIndex;
            // The grid calls back into GetSearchIndex and LoadData, and both rebuild their indexes
            // from the left tree through GetIndex on every call, so a change in the tree selection
            // shows up on the next load.
            this.JwDataGrid_SEMSeniorCard.LoadData = this.LoadData;
            this.JwDataGrid_SEMSeniorCard.SearchWatermark = "模糊索引：资源名称";
            // SearchUnique is a different key from mSearchKeyName. mSearchKeyName is the key under
            // which advanced-search templates and the plan filter are stored.
            this.JwDataGrid_SEMSeniorCard.SearchUnique = $"SearchKey_SEMCreateCardControl_{307}";
            /// 处理选择项更新事件
            this.JwDataGrid_SEMSeniorCard.SelectedKeysChanged += this.JwDataGrid_SEMSeniorCard_SelectedKeysChanged;
            /// 处理列择项更新事件
            this.JwDataGrid_SEMSeniorCard.ColumnHeaderChanged += this.ColumnHeaderChanged;
            /// 条件搜索埋点
            this.JwDataGrid_SEMSeniorCard.TrackingFilterEvent += new TrackingHandler(JwDataGrid_SEMSeniorCard_TrackingFilterEvent);
            /// 排序属性
            this.JwDataGrid_SEMSeniorCard.TrackingSortChangedEvent += new TrackingHandler(JwDataGrid_SEMSeniorCard_TrackingSortChangedEvent);
            /// 模糊搜索属性
            this.JwDataGrid_SEMSeniorCard.TrackingTextSearchEvent += new TrackingHandler(JwDataGrid_SEMSeniorCard_TrackingTextSearchEvent);

            // Templates are shown by TemplateName and identified by UUID, the same field the
            // delete handler uses to find the stored entry.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";

            // The item and its add, edit and delete buttons pass the template through the sender's
            // Tag, and each handler casts it back to MAdvSearchTemplateItem.
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick; ;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick; ;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick; ;

            // Templates load on a pool thread, so the combo may stay empty for a moment after
            // construction.
            LoadAdvSearchTemplates();// 绑定搜索模板


            // AutoEdit is the side editor. Its events send single-value edits, per-row dictionary
            // edits and requests to show one row back to this control, and AutoEdit_GetSize
            // answers its size queries.
            this.AutoEdit.SetControl(ELocalMateriayType.SEMSeniorCard);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            // Starting with a null key list leaves the editor with no row loaded until the grid
            // selection changes.
            this.AutoEdit.LoadData(null);




            //全选
            HotkeyModel hotkey = null;
            // Each block below follows one pattern. It looks up a named hotkey and, only if one
            // exists, binds the private command to its handler and to the hotkey's key and
            // modifiers. If the hotkey is missing, that binding keeps whatever the XAML set.
            hotkey = HotkeyManager.GetHotkey("SelectAll");
            if (hotkey != null)
            {
                // The KeyBinding is given the same command instance as the CommandBinding, which
                // is what routes the key press to the Executed handler.
                this.SelectAllCommandBinding.Command = SelectAllCommand;
                this.SelectAllCommandBinding.Executed += SelectAllCommandBinding_Executed;

                this.SelectAllKeyBinding.Key = hotkey.Key;
                this.SelectAllKeyBinding.Modifiers = hotkey.Modifier;
                this.SelectAllKeyBinding.Command = this.SelectAllCommandBinding.Command;
            }

            //添加
            hotkey = HotkeyManager.GetHotkey("Add");
            if (hotkey != null)
            {
                this.AddCommandBinding.Command = AddCommand;
                this.AddCommandBinding.Executed += AddCommandBinding_Executed;

                this.AddKeyBinding.Key = hotkey.Key;
                this.AddKeyBinding.Modifiers = hotkey.Modifier;
                this.AddKeyBinding.Command = this.AddCommandBinding.Command;
            }

            //批量添加
            hotkey = HotkeyManager.GetHotkey("AddBatch");
            if (hotkey != null)
            {
                this.AddBatchCommandBinding.Command = AddBatchCommand;
                this.AddBatchCommandBinding.Executed += AddBatchCommandBinding_Executed;

                this.AddBatchKeyBinding.Key = hotkey.Key;
                this.AddBatchKeyBinding.Modifiers = hotkey.Modifier;
                this.AddBatchKeyBinding.Command = this.AddBatchCommandBinding.Command;
            }

            //删除并重新添加
            hotkey = HotkeyManager.GetHotkey("DeleteReAdd");
            if (hotkey != null)
            {
                this.DeleteReAddCommandBinding.Command = DeleteReAddCommand;
                this.DeleteReAddCommandBinding.Executed += DeleteReAddCommandBinding_Executed;

                this.DeleteReAddKeyBinding.Key = hotkey.Key;
                this.DeleteReAddKeyBinding.Modifiers = hotkey.Modifier;
                this.DeleteReAddKeyBinding.Command = this.DeleteReAddCommandBinding.Command;
            }

            //删除
            hotkey = HotkeyManager.GetHotkey("Delete");
            if (hotkey != null)
            {
                this.DeleteCommandBinding.Command = DeleteCommand;
                this.DeleteCommandBinding.Executed += DeleteCommandBinding_Executed;

                this.DeleteKeyBinding.Key = hotkey.Key;
                this.DeleteKeyBinding.Modifiers = hotkey.Modifier;
                this.DeleteKeyBinding.Command = this.DeleteCommandBinding.Command;
            }

            //还原
            hotkey = HotkeyManager.GetHotkey("Restore");
            if (hotkey != null)
            {
                this.RestoreCommandBinding.Command = RestoreCommand;
                this.RestoreCommandBinding.Executed += RestoreCommandBinding_Executed;

                this.RestoreKeyBinding.Key = hotkey.Key;
                this.RestoreKeyBinding.Modifiers = hotkey.Modifier;
                this.RestoreKeyBinding.Command = this.RestoreCommandBinding.Command;
            }

            //复制
            hotkey = HotkeyManager.GetHotkey("Copy");
            if (hotkey != null)
            {
                this.CopyCommandBinding.Command = CopyCommand;
                this.CopyCommandBinding.Executed += CopyCommandBinding_Executed;

                this.CopyKeyBinding.Key = hotkey.Key;
                this.CopyKeyBinding.Modifiers = hotkey.Modifier;
                this.CopyKeyBinding.Command = this.CopyCommandBinding.Command;
            }
            //粘贴
            hotkey = HotkeyManager.GetHotkey("Paste");
            if (hotkey != null)
            {
                this.PasteCommandBinding.Command = PasteCommand;
                this.PasteCommandBinding.Executed += PasteCommandBinding_Executed;

                this.PasteKeyBinding.Key = hotkey.Key;
                this.PasteKeyBinding.Modifiers = hotkey.Modifier;
                this.PasteKeyBinding.Command = this.PasteCommandBinding.Command;
            }

            //剪切
            hotkey = HotkeyManager.GetHotkey("Cut");
            if (hotkey != null)
            {
                this.CutCommandBinding.Command = CutCommand;
                this.CutCommandBinding.Executed += CutCommandBinding_Executed;

                this.CutKeyBinding.Key = hotkey.Key;
                this.CutKeyBinding.Modifiers = hotkey.Modifier;
                this.CutKeyBinding.Command = this.CutCommandBinding.Command;
            }

            // Size requests from the side editor get the same single-size answer as the add
            // dialog.
            this.AutoEdit.GetSize += AutoEdit_GetSize;
        }

    

        #endregion

        #region 数据展示列表初始化
        /// <summary>
        /// 初始化数据展示列表
        /// </summary>
        public void InitGridColoumn()
        {
            // Column building can fail on missing config or resources. The failure is logged, and
            // the grid is then left without an InitDataGrid call rather than having the exception
            // passed to the caller.
            try
            {

                List<ExGridDataColumn> list = GetDataGridColumn(out int fixedColumnCount);

                // The default order is EditorTag, descending.
                ExGridDataSort sort = new ExGridDataSort(HuiChuan.SEMSeniorCardEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);

                // The frozen count from GetDataGridColumn tells the grid how many leading columns
                // to pin. The cache built in the constructor becomes the grid's data source, and
                // column widths are bounded by the 120 and 2000 arguments.
                this.JwDataGrid_SEMSeniorCard.InitDataGrid(this.mSearchCache, list, aDefaultColumnSort: sort, aFrozenColumnCount: fixedColumnCount, aMinWidth: 120, aMaxWidth: 2000);
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// Builds the visible columns in a fixed order: LocalStatus first, EditorTag second, then
        /// every configured column that BSEMSeniorCard.DisplayColumn knows, in config order and
        /// with its saved width. It also rebuilds the static mSearchFilters list used by advanced
        /// search. Because the list is static, every instance of this control sees the filters from
        /// the most recent build.
        /// </summary>
        private List<ExGridDataColumn> GetDataGridColumn(out int fixedColumnCount)
        {
            int i;
            // Reads the saved settings, such as column name, width and fixed flag, for every group
            // in mColConfigList.
            List<ExColumnConfigModel> cfgList = ColumnConfigHelper.GetColumnConfig(mColConfigList, out i);

            List<ExGridDataColumn> listColumn = new List<ExGridDataColumn>();
            mSearchFilters = new List<MSearchColumnType>();

            ExGridDataColumn col;
            MSearchColumnType col2;
            // LocalStatus and EditorTag are placed first whatever the config says. Their search
            // filter output, col2, is not collected.
            GetDataGridColumn(HuiChuan.SEMSeniorCardEditor.LocalStatus, out col, out col2);
            if (col != null)
            {
                // Inserting at positions 0 and 1 keeps these two columns ahead of every configured
                // column added below.
                listColumn.Insert(0, col);
            }

            GetDataGridColumn(HuiChuan.SEMSeniorCardEditor.EditorTag, out col, out col2);
            if (col != null)
            {
                listColumn.Insert(1, col);
            }

            // The count starts at 3 and gains one for each configured column that is marked fixed
            // and also found in DisplayColumn. For example, two such columns give 5 frozen
            // columns.
            fixedColumnCount = 3;
            foreach (ExColumnConfigModel cfg in cfgList)
            {
                SqlColumn column;
                // The lookup uses the lower-cased config name, so DisplayColumn keys must be lower
                // case. Names that are not found are skipped silently and never count as fixed.
                if (BSEMSeniorCard.DisplayColumn.TryGetValue(cfg.ColumnName.ToLower(), out column))
                {
                    ExGridDataColumn dataGridColumn;
                    MSearchColumnType searchFilter;
                    GetDataGridColumn(column, out dataGridColumn, out searchFilter);
                    if (dataGridColumn != null)
                    {
                        // The saved width from the config replaces whatever width the column
                        // factory set.
                        dataGridColumn.Width = cfg.Width;
                        listColumn.Add(dataGridColumn);
                    }
                    if (searchFilter != null)
                    {
                        // Only columns whose switch branch produced a search filter become
                        // available in advanced search.
                        mSearchFilters.Add(searchFilter);
                    }

                    if (cfg.IsFixed)
                    {//如果是固定列
                        fixedColumnCount++;
                    }
                }
            }
            return listColumn;
        }

        /// <summary>
        /// Chooses a cell template, a grid filter and an advanced-search filter for a column,
        /// matching on its lower-cased name. The template columns state, sem_tag, result and
        /// result_rerange leave aSearchParam null, so they never appear in advanced search. The
        /// listed word columns get text filters, and any other name falls through to the default
        /// branch and is treated as a number. Both outputs are set to null at the start and again
        /// on any exception, so callers can test for null.
        /// </summary>
        private void GetDataGridColumn(SqlColumn aColumn, out ExGridDataColumn aGridColumn, out MSearchColumnType aSearchParam)
        {
            try
            {
                aGridColumn = null;
                aSearchParam = null;

                // Matching on the lower-cased name makes these case labels case-insensitive
                // against the column's real name.
                switch (aColumn.Name.ToLower())
                {
                    case "state":
                        DataTemplate tempalte = null;

                        // The DataTemplate is read from this control's XAML resources inside
                        // InvokeHelper.Invoke, and the captured local is used right after the
                        // call. Building the column therefore depends on the delegate having run
                        // by then.
                        InvokeHelper.Invoke(() =>
                        {
                            var col = this.Resources["ForStateColumn"] as System.Windows.Controls.DataGridTemplateColumn;
                            var template = col.CellTemplate;
                            tempalte = template;
                        }, null, true, DispatcherPriority.Normal);


                        // The state column uses an enum filter whose predicate is ErrorFilter
                        // below, so the chosen filter values become a LocalStatus condition rather
                        // than a plain equality test. The column is given 30 as its last argument.
                        aGridColumn = new ExGridDataColumn(aColumn.Name, aColumn, tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, ErrorFilter), null, 30);
                        break;
                    case "sem_tag":
                        DataTemplate tempalte2 = null;

                        InvokeHelper.Invoke(() =>
                        {

                            var col = this.Resources["ForTagColumn"] as System.Windows.Controls.DataGridTemplateColumn;
                            var template = col.CellTemplate;
                            tempalte2 = template;
                        }, null, true, DispatcherPriority.Normal);


                        // sem_tag uses the shared tag enum filter and no custom predicate.
                        aGridColumn = new ExGridDataColumn(aColumn.Name, aColumn, tempalte2, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter), null, 30);
                        break;
                    case "word_left_1":
                    case "word_mid_1":
                    case "word_right_1":
                    case "word_left_2":
                    case "word_mid_2":
                    case "word_right_2":
                    case "word_left_3":
                        // These word columns show plain text cells with a text filter and offer
                        // text matching in advanced search.
                        aGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterText());
                        aSearchParam = new MSearchColumnType(aColumn, FilterEnum.Text);
                        break;

                    // word_left_1_sp differs from the plain word columns in its second flag and
                    // its DataGridTextBox2 template, and it still gets a text search filter.
                    case "word_left_1_sp":
                        //此处不用挂载筛选列表text搜索
                        aGridColumn = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterText(), templateType: ExTemplateType.DataGridTextBox2);
                        aSearchParam = new MSearchColumnType(aColumn, FilterEnum.Text);
                        break;
                    case "pause":
                        // The pause column reuses the shared pause enum list for both the grid
                        // filter and advanced search.
                        aGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        aSearchParam = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case "show_mode":
                        // The show-mode choices are fixed here: value 1 is shown as 轮替 and value 2
                        // as 优选. The same list feeds both the grid and advanced search.
                        List<MEnumFilterItem> showModes = new List<MEnumFilterItem>();
                        showModes.Add(new MEnumFilterItem() { Text = "轮替", Value = 1 });
                        showModes.Add(new MEnumFilterItem() { Text = "优选", Value = 2 });
                        aGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, showModes));
                        aSearchParam = new MSearchColumnType(aColumn, FilterEnum.Enum, showModes);
                        break;
                    case "idea_state":
                        // EnumFilterManager.IdeaStatus() is called once for the grid filter and
                        // once for advanced search.
                        aGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        aSearchParam = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                        break;
                    case "word_mid_1_sp":
                        aGridColumn = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterText());
                        aSearchParam = new MSearchColumnType(aColumn, FilterEnum.Text);
                        break;
                    case "result":
                        DataTemplate dataTemplate1 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            var col = this.Resources["ResultTemplateColumn"] as System.Windows.Controls.DataGridTemplateColumn;
                            dataTemplate1 = col.CellTemplate;
                        }, this, true, DispatcherPriority.Normal);
                        // result and result_rerange show template cells with no filter argument
                        // and no advanced-search entry.
                        aGridColumn = new ExGridDataColumn(aColumn, dataTemplate1, false, true);
                        aSearchParam = null;
                        break;
                    case "result_rerange":

                        DataTemplate dataTemplate2 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            var col = this.Resources["ResultRerangeTemplateColumn"] as System.Windows.Controls.DataGridTemplateColumn;
                            dataTemplate2 = col.CellTemplate;
                        }, this, true, DispatcherPriority.Normal);
                        aGridColumn = new ExGridDataColumn(aColumn, dataTemplate2, false, true);
                        aSearchParam = null;

                        break;
                    case "word_mid_3":
                    case "word_right_3":
                    case "word_left_4":
                    case "word_mid_4":
                    case "word_right_4":
                    case "word_left_5":
                    case "word_mid_5":
                    case "word_right_5":
                    case "word_right_1_sp":
                    case "word_left_2_sp":
                    case "word_mid_2_sp":
                    case "word_right_2_sp":
                    case "word_left_3_sp":
                        aGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterText());
                        aSearchParam = new MSearchColumnType(aColumn, FilterEnum.Text);
                        break;

                    default:
                        // In the default branch the column is treated as a number with a digit
                        // filter, and a suffix chosen by name ending tells similar columns apart.
                        // For example, a column titled X and named foo_price is shown as X(价格).
                        // EndsWith runs on the original name, not the lower-cased one, so this
                        // match is case-sensitive.
                        string title = aColumn.Title;
                        if (aColumn.Name.EndsWith("_price"))
                        {
                            title += "(价格)";
                        }
                        else if (aColumn.Name.EndsWith("_deeplink"))
                        {
                            title += "(deeplink)";
                        }
                        else if (aColumn.Name.EndsWith("_tmplink"))
                        {
                            title += "(临时测试链接)";
                        }

                        aGridColumn = new ExGridDataColumn(aColumn, title, false
                            , true, new ExGridDataFilterDigit());
                        // The same suffixed title is passed to the advanced-search filter, so the
                        // grid and the search dialog show the same label.
                        aSearchParam = new MSearchColumnType(aColumn, FilterEnum.Digital, null, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure neither a column nor a filter is produced, and the caller then skips
                // this column.
                aGridColumn = null;
                aSearchParam = null;
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 条件过滤按钮点击对象
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aFilter"></param>
        /// <returns></returns>
        WhereBuilder ErrorFilter(SqlColumn aColumn, MSearchFilter aFilter)
        {
            // Turns the state column's enum filter selection into a condition on LocalStatus.
            // Value 0 means LocalStatus is set (not empty, not "0" and not null) and value 1 means
            // it is unset. Picking both values ORs the two conditions, so every row matches. For
            // example, ["1"] gives the unset condition and ["0"] gives the set condition.
            WhereBuilder builderAll = new WhereBuilder();
            WhereBuilder builderA = new WhereBuilder();

            WhereBuilder builderB = new WhereBuilder();
            try
            {
                MSearchFilterItem item = aFilter.FilterItem;
                // state starts at 0, so a null ValueList, or one with any count other than 1 or 2,
                // falls through to the "LocalStatus is set" condition.
                int? state = 0;
                if (item.ValueList != null && item.ValueList.Count == 2)
                {
                    builderA = HuiChuan.SEMSeniorCardEditor.LocalStatus != "" & HuiChuan.SEMSeniorCardEditor.LocalStatus != "0" & HuiChuan.SEMSeniorCardEditor.LocalStatus != new Value(null);
                    builderB = HuiChuan.SEMSeniorCardEditor.LocalStatus == "" | HuiChuan.SEMSeniorCardEditor.LocalStatus == "0" | HuiChuan.SEMSeniorCardEditor.LocalStatus == new Value(null);
                    builderAll = builderA | builderB;
                    // Setting state to null keeps the single-value branches below from overwriting
                    // the combined condition.
                    state = null;
                }
                if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    // A value that does not parse becomes 0 by default and so selects the "set"
                    // condition. A number other than 0 or 1 matches neither branch and returns the
                    // empty builder created above.
                    state = MyConvert.ToInt(item.ValueList[0], 0);
                }
                if (state == 0)
                {
                    builderAll = HuiChuan.SEMSeniorCardEditor.LocalStatus != "" & HuiChuan.SEMSeniorCardEditor.LocalStatus != "0" & HuiChuan.SEMSeniorCardEditor.LocalStatus != new Value(null);
                }
                if (state == 1)
                {
                    builderAll = HuiChuan.SEMSeniorCardEditor.LocalStatus == "" | HuiChuan.SEMSeniorCardEditor.LocalStatus == "0" | HuiChuan.SEMSeniorCardEditor.LocalStatus == new Value(null);
                }
                return builderAll;
            }
            catch (Exception ex)
            {
                // On error, the builder built so far is returned, which may still be the empty
                // initial one.
                Logger.Error("error！", ex);
                return builderAll;
            }
        }

        /// <summary>
        /// 列头变化时保存列配置
        /// </summary>
        private void ColumnHeaderChanged()
        {
            try
            {
                // Saves the grid's current columns under ChuangyiYouyongCard only, the first group
                // in mColConfigList. The other groups are read when building columns but are not
                // written here.
                ControlCommonHelper.SaveColumnConfig(ColumnConfigEnum.ChuangyiYouyongCard, this.JwDataGrid_SEMSeniorCard.Columns);
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }
        #endregion


        #region 快捷键

        private void AddCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Hotkey handlers reuse the button handlers and pass a null sender and null args,
                // so those handlers must not read either parameter. Each call is wrapped so that a
                // failure is logged instead of escaping the command routing.
                AddButton_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void AddBatchCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                AddBatchButton_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void DeleteReAddCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                DeleteReAddButton_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void CopyCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                CopyButton_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void CutCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                CutButton_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void DeleteCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                DeleteButton_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void PasteCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                PasteButton_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void RestoreCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RestoreButton_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Select-all has no button counterpart and acts on the grid directly.
        /// </summary>
        private void SelectAllCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.JwDataGrid_SEMSeniorCard.SelectAll();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        #endregion


        #region 数据获取

        /// <summary>
        /// 构建查询命令
        /// </summary>
        /// <returns></returns>
        private Command GetCommand()
        {
            // Selects every DisplayColumn from the editor table and joins upward through idea,
            // plan, plan editor, group, group editor and account. The inner joins drop any card
            // whose chain of rows is incomplete. Report statistics are left-joined from IdeaList,
            // so cards without a statistics row still appear, with no statistics values.
            Command command = HuiChuan.SEMSeniorCardEditor.Select(BSEMSeniorCard.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorCardEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
            command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            command.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId));
            return command;
        }

        /// <summary>
        /// 获取搜索条件
        /// </summary>
        /// <param name="aCondition"></param>
        /// <returns></returns>
        SearchIndex[] GetSearchIndex(ExGridDataCondition aCondition)
        {
            // The grid calls this to learn which databases and conditions to search. It shares
            // GetIndex with LoadData, so both use the same tree selection and grid condition.
            return GetIndex(aCondition);
        }

        /// <summary>
        /// 获取数据对象
        /// </summary>
        /// <param name="aCondition"></param>
        /// <returns></returns>
        IJwDataGridItem[] LoadData(ExGridDataCondition aCondition)
        {
            // GetIndex also stores the grid's sort in mSearchCache as a side effect, so the sort
            // is in place before GetIndexs reads the rows.
            IJwDataGridItem[] datas = this.mSearchCache.GetIndexs<SEMSeniorCardItem>(GetIndex(aCondition));

            return datas;
        }

        /// <summary>
        /// 根据左侧树选择项生成搜索索引
        /// </summary>
        /// <param name="aCondition"></param>
        /// <returns></returns>
        private SearchIndex[] GetIndex(ExGridDataCondition aCondition)
        {
            try
            {
                // Builds one SearchIndex per left-tree selection entry, each pointing at the
                // database of that entry's account.
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (MLeftTreeFilter filter in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(filter.accId);
                    if (filter.Ids != null && filter.Ids.Count > 0)
                    {
                        // Plan ids and first-level ids from the tree filter on PlanId and GroupId
                        // and are combined with Or, so a row matches if its plan or its group was
                        // picked. For example, plans 5 and 6 plus group 2 select rows with PlanId
                        // in (5, 6) or GroupId 2.
                        index.Where = (WhereBuilder)(HuiChuan.IdeaList.PlanId == filter.Ids.ToArray());
                    }
                    if (filter.FirstLevelIds != null && filter.FirstLevelIds.Count > 0)
                    {
                        if (index.Where == null)
                        {
                            index.Where = (WhereBuilder)(HuiChuan.IdeaList.GroupId == filter.FirstLevelIds.ToArray());
                        }
                        else
                        {
                            index.Where.Or(HuiChuan.IdeaList.GroupId == filter.FirstLevelIds.ToArray());
                        }
                    }
                    // The grid's own filter is then joined with And. When the tree gave no
                    // condition, a Copy is stored, so each index gets its own builder instead of
                    // sharing the grid's instance.
                    if (aCondition != null && aCondition.Where != null)
                    {
                        if (index.Where == null)
                        {
                            index.Where = aCondition.Where.Copy();
                        }
                        else
                        {
                            index.Where.And(aCondition.Where);
                        }
                    }
                    // An entry with no ids and no grid condition is still added, with a null
                    // Where.
                    list.Add(index);
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, index.Index);
                }
                // Sort is assigned only after the loop. A failure anywhere, including a null
                // aCondition, is logged and null is returned to the grid.
                mSearchCache.Sort = aCondition.Sort;
                return list.ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
                return null;
            }
        }
        #endregion


        #region 按钮操作

        /// <summary>
        /// 批量添加
        /// </summary>
        private void AddBatchButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch add is gated on ControlCommonHelper.CheckPermission, which the single add
                // below does not call.
                if (!ControlCommonHelper.CheckPermission())
                {
                    return;
                }
                // The ?? "" gives the tracking call an empty label when the binder description is
                // null.
                TrackingManager.ClickAsync(ETrackCode.Button, 1004000, "批量添加", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData() ?? "");
                ModuleBatchAddAction module = new ModuleBatchAddAction();
                // Sets up the dialog for this material type over an idea tree, in normal batch-add
                // mode.
                module.SetType(ELocalMateriayType.SEMSeniorCard, EExBatchTreeType.Idea, EPlanBatchAddType.Normal, true);
                ShellWindow.PopupShowDialog("批量添加", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 上传
        /// </summary>
        private void ButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload needs at least one selected row. The window receives
                // GetSelectedDictionary as a delegate rather than a ready dictionary.
                if (this.JwDataGrid_SEMSeniorCard.SelectedCount == 0)
                {
                    MessageHelper.ShowMessage("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1001000, "上传", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
                UploadWindow uploadWindow = new UploadWindow(GetSelectedDictionary, ELocalMateriayType.SEMSeniorCard, false);
                ShellWindow.PopupShowDialog("上传", uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Button, 1003000, "添加", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
                // The add dialog is handed AddNewItem as its save callback, and the grid is
                // refreshed only when the dialog returns true.
                AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.SEMSeniorCard, AddNewItem);
                autoAdd.GetSize += AutoEdit_GetSize;
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMSeniorCard.GetAttachBinderData() + "-添加", autoAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// Returns one size equal to the requested width and height. Null comes back only if
        /// building the list throws.
        /// </summary>
        private List<Size> AutoEdit_GetSize(double aWidth, double aHeight)
        {
            try
            {
                return new List<Size>() { new Size() { Width = aWidth, Height = aHeight } };
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
                return null;
            }
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        private bool AddNewItem(long aAccountId, Dictionary<long, List<long>> aIds, Dictionary<string, object> aValues, Progress aProgress)
        {
            // Maps the dialog's field names to editor columns by exact, case-sensitive name before
            // calling BSEMSeniorCard.AddNew. A name with no matching column is logged and dropped.
            // For example, {word_left_1: "a", foo: 1} saves only word_left_1 when no editor column
            // is named foo.
            Dictionary<SqlColumn, object> values = new Dictionary<SqlColumn, object>();
            List<Column> columns = HuiChuan.SEMSeniorCardEditor.GetColumns().ToList();
            foreach (string item in aValues.Keys)
            {
                Column column = columns.Find(c => c.Name.Equals(item));
                if (column is null)
                {
                    Logger.Error("未找到字段[" + item + "]");
                }
                else
                {
                    values[(SqlColumn)column] = aValues[item];
                }
            }
            // The account id, the id map and the progress object are passed through unchanged, and
            // AddNew's result becomes the dialog's result.
            return BSEMSeniorCard.AddNew(aAccountId, aIds, values, aProgress);
        }

        /// <summary>
        /// 导出
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetExportValue is passed in as the per-cell formatter, and "组件-资源" is passed as
                // the export's name.
                ExportHelper.Export(this.JwDataGrid_SEMSeniorCard, "组件-资源", GetExportValue);
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 导出单元格内容
        /// </summary>
        private object GetExportValue(DataReaderItem aItem, SqlColumn aColumn)
        {
            try
            {
                // The cell is cast to string, so every exported value must arrive as a string or
                // null. Null or empty becomes "-".
                string value = (string)aItem[aColumn];
                if (value == null || string.IsNullOrEmpty(value))
                {
                    return "-";
                }
                // A column without a Name falls back to its lower-cased AsName.
                string name = aColumn.Name?.ToLower();
                if (string.IsNullOrEmpty(name))
                {
                    name = aColumn.AsName.ToLower();
                }
                switch (name)
                {
                    case "sem_tag":
                        // Tag 0 means no tag and exports as null rather than "-". Any other value
                        // exports as the ETagType description.
                        int tag = MyConvert.ToInt(value, 0);
                        if (tag == 0)
                        {
                            return null;
                        }
                        return CommonEnumExtensions.ToDesc((ETagType)tag);
                    case "idea_state":
                        // Idea status and show mode are exported as enum descriptions, with an
                        // unparsable value treated as 0. Pause text comes from CommonTypeManager.
                        return CommonEnumExtensions.ToDesc((EIdeaStatus)MyConvert.ToInt(value, 0));
                    case "pause":
                        return QuaveNor.CommonTypeManager.GetPauseDesc(value);
                    case "show_mode":
                        return CommonEnumExtensions.ToDesc((EShowMode)MyConvert.ToInt(value, 0));
                    case "word_left_1_sp":
                    case "word_mid_1_sp":
                    case "word_left_4":
                        // These three columns go through ExportHelper.GetNumContent. The next
                        // group is exported as the raw text.
                        return ExportHelper.GetNumContent(value);
                    case "word_left_2":
                    case "word_right_2":
                    case "word_mid_1":
                    case "word_mid_4":
                    case "word_right_4":
                        return value.ToString();
                    default:
                        // For the remaining columns, an integer 0 and a double 0 both export as
                        // "-". A double whose title contains 率 or 比 is formatted as a percentage
                        // and any other double as a plain number; for example, 0.25 in a column
                        // titled with 率 goes to DoublePercent. Everything else is exported
                        // unchanged.
                        if (aColumn.Column.Type == DataType.Int && MyConvert.ToInt(value, 0) == 0)
                        {
                            return "-";
                        }
                        if (aColumn.Column.Type == DataType.Double)
                        {
                            double number = MyConvert.ToDouble(value, 0d);
                            if (number == 0d)
                            {
                                return "-";
                            }
                            if (aColumn.Title.IndexOf("率") >= 0 || aColumn.Title.IndexOf("比") >= 0)
                            {
                                return DisplayHelper.DoublePercent(number);
                            }
                            return DisplayHelper.Double(number);
                        }
                        return value;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
                // If formatting fails, the number 0 is exported for that cell.
                return 0;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Delete, delete-and-re-add, restore, copy and cut all require a selection. Each
                // passes the count and GetSelectedDictionary to a shared manager together with the
                // matching BSEMSeniorCard method.
                int count = this.JwDataGrid_SEMSeniorCard.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowMessage("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1005000, "删除", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
                DeleteManager.Delete(GetSelectedDictionary, count, ELocalMateriayType.SEMSeniorCard, BSEMSeniorCard.DeleteSEMSeniorCard);
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 删除并重新添加
        /// </summary>
        private void DeleteReAddButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = this.JwDataGrid_SEMSeniorCard.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowMessage("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1005001, "删除并重新添加", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
                // Uses the same selection delegate as delete, but DeleteManager.DeleReAdd is given
                // BSEMSeniorCard.DeleteReAddSEMSeniorCard.
                DeleteManager.DeleReAdd(GetSelectedDictionary, count, ELocalMateriayType.SEMSeniorCard, BSEMSeniorCard.DeleteReAddSEMSeniorCard);
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        private void RestoreButton_Click(object sender, RoutedEventArgs e)
        {
            int count = this.JwDataGrid_SEMSeniorCard.SelectedCount;
            if (count == 0)
            {
                MessageHelper.ShowMessage("请选择要操作的数据", "提示", false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.Button, 1009000, "还原", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
            // Restore also passes RefreshData to RestoreManager.Restore.
            RestoreManager.Restore(GetSelectedDictionary, count, ELocalMateriayType.SEMSeniorCard, BSEMSeniorCard.ResotreSEMSeniorCard, RefreshData);
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = this.JwDataGrid_SEMSeniorCard.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowMessage("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1006000, "复制", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
                // Copy passes GetSelectedKeys together with Convert rather than a ready
                // dictionary, and BSEMSeniorCard.mCopyColumn names the copied columns. Cut below
                // makes the same call with CopyCutPasteType.Cut.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BSEMSeniorCard.mCopyColumn, ELocalMateriayType.SEMSeniorCard, CopyCutPasteType.Copy, BSEMSeniorCard.Copy);
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void PasteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Paste continues only when the clipboard model holds this control's material
                // type. Any other type returns without a message.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMSeniorCard)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1008000, "粘贴", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
                ModuleBatchCopy module = new ModuleBatchCopy();
                // The dialog is configured with delivery mode 1 and an idea target type, and its
                // submit goes to ModuleBatchCopy_ClickSubmit. RefreshData runs only after the
                // dialog is confirmed.
                module.setmdeliveryMode(1);
                module.SetType(ELocalMateriayType.SEMSeniorCard, ELocalMateriayType.Idea);
                module.ClickSubmit += ModuleBatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog("粘贴", module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.Button, 1008001, "粘贴-确定", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType aType, UserControlPopup aPopup)
        {
            // Runs on submit. The targets are the dialog result's nested id dictionary, and the
            // sources are the stored clipboard keys reduced by Convert to account id mapped to
            // idea ids. Both go to PasteManager.PasteIdea along with BSEMSeniorCard.Paste. The
            // dialog result is returned unchanged.
            ModuleBatchCopy module = (ModuleBatchCopy)aPopup;
            Dictionary<long, Dictionary<long, List<long>>> targets = module.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> sources = Convert(model.Indexs);
            PasteManager.PasteIdea("粘贴组件", sources, targets, model, BSEMSeniorCard.Paste);
            return module.Result;
        }

        /// <summary>
        /// 剪切
        /// </summary>
        private void CutButton_Click(object sender, RoutedEventArgs e)
        {
            int count = this.JwDataGrid_SEMSeniorCard.SelectedCount;
            if (count == 0)
            {
                MessageHelper.ShowMessage("请选择要操作的数据", "提示", false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.Button, 1007000, "剪切", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
            CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BSEMSeniorCard.mCopyColumn, ELocalMateriayType.SEMSeniorCard, CopyCutPasteType.Cut, BSEMSeniorCard.Copy);
        }

        /// <summary>
        /// 文字编辑
        /// </summary>
        private void BoxItem_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Word and link edits check the selection through GetSelectedCount, which reads
                // the same grid count as the handlers above.
                int count = GetSelectedCount();
                if (count == 0)
                {
                    MessageHelper.ShowMessage("请选择要操作的数据", "提示", false);
                    return;
                }
                // Maps each of the four text-edit modes to its BSEMSeniorCard method. The dialog
                // receives this map along with the selection delegate, EditCompleted and the
                // previous settings.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> actions = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    { EWordEditType.Common, BSEMSeniorCard.WordEditCommon },
                    { EWordEditType.Replace, BSEMSeniorCard.WordEditReplace },
                    { EWordEditType.Insert, BSEMSeniorCard.WordEditInsert },
                    { EWordEditType.Delete, BSEMSeniorCard.WordEditDelete }
                };
                TrackingManager.ClickAsync(ETrackCode.Button, 1010000, "高级编辑", "文字编辑-" + ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
                ModuleWordEdit module = new ModuleWordEdit(ELocalMateriayType.SEMSeniorCard, count, GetSelectedDictionary, actions, EditCompleted, mWordEditModel);
                ShellWindow.PopupShowDialog("文字编辑", module, Window.GetWindow(this));
                // A non-null result is kept so the next word edit starts from these settings. A
                // dialog that returns no data leaves the older settings in place.
                if (module.Result.Data != null)
                {
                    mWordEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 链接编辑
        /// </summary>
        private void BoxItem_UrlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = GetSelectedCount();
                if (count == 0)
                {
                    MessageHelper.ShowMessage("请选择要编辑的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1010000, "高级编辑", "链接编辑-" + ELocalMateriayType.SEMSeniorCard.GetAttachBinderData());
                // The link editor has a single update method, BSEMSeniorCard.UrlEdit, rather than
                // a mode map.
                ModuleURLEdit module = new ModuleURLEdit(ELocalMateriayType.SEMSeniorCard, count, GetSelectedDictionary, BSEMSeniorCard.UrlEdit, EditCompleted, mUrlEditModel);
                ShellWindow.PopupShowDialog("链接编辑", module, Window.GetWindow(this));
                // As with word edit, the last non-null link settings are kept for the next dialog.
                if (module.Result.Data != null)
                {
                    mUrlEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 添加URL参数
        /// </summary>
        private void ButtonBoxItem_AddPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ControlCommonHelper.CheckPermission())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1012000, "添加参数", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData() ?? "");
                string title = "添加URL参数";
                ModuleUrlParam module = new ModuleUrlParam();
                // Parameters are applied only when the dialog returns true, using its Result.Data,
                // and FreshControl runs afterward.
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    EditManager.AddPara(GetSelectedCount(), GetSelectedDictionary, EditCompleted, module.Result.Data, BSEMSeniorCard.AddPara);
                    TrackingManager.ClickAsync(ETrackCode.Button, 1012002, "参数-完成", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData() ?? "");
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 删除URL参数
        /// </summary>
        private void ButtonBoxItem_DeletePara_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Button, 1012001, "删除参数", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData() ?? "");
            // Deleting parameters opens no dialog here. EditManager.DeletePara gets the count, the
            // selection delegate, EditCompleted and BSEMSeniorCard.DeletePara.
            EditManager.DeletePara(GetSelectedCount(), GetSelectedDictionary, EditCompleted, BSEMSeniorCard.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.Button, 1012002, "参数-完成", ELocalMateriayType.SEMSeniorCard.GetAttachBinderData() ?? "");
        }

        #endregion


        #region 数据刷新与选择

        public override void RefreshData()
        {
            this.JwDataGrid_SEMSeniorCard.ToRefreshData();
        }

        /// <summary>
        /// 编辑完成后刷新
        /// </summary>
        private void EditCompleted()
        {
            // After an edit, the grid is refreshed and AutoEdit reloads the selected keys so the
            // side editor shows the saved values.
            FreshControl();
            this.AutoEdit.LoadData(this.JwDataGrid_SEMSeniorCard.GetSelectedKeysList());
        }

        private void JwDataGrid_SEMSeniorCard_SelectedKeysChanged(List<string> aKeys)
        {
            // The side editor follows the grid selection.
            this.AutoEdit.LoadData(aKeys);
        }

        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            // Flattens the grouped selection into one SelectedIndex per platform and account.
            // Errors are logged and whatever was collected so far is returned.
            List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
            try
            {
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> plat in GroupSelectedKeys(this.JwDataGrid_SEMSeniorCard.GetSelectedKeys()))
                {
                    foreach (KeyValuePair<long, List<long>> account in plat.Value)
                    {
                        list.Add(new SelectedIndex<long>(plat.Key, account.Key, account.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
            return list;
        }

        private Dictionary<int, Dictionary<long, List<long>>> GroupSelectedKeys(List<SearchKey> aKeys)
        {
            // Groups the selected keys by DBIndex.Plat, then by account id from DBIndex.ID, and
            // collects idea ids parsed from Key[0], using 0 for values that do not parse. For
            // example, keys (plat 1, acc 10, id 100), (1, 10, 101) and (1, 11, 200) give {1: {10:
            // [100, 101], 11: [200]}}.
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keys = aKeys.ToArray();
            // An empty selection returns an empty dictionary.
            if (keys == null || keys.Length == 0)
            {
                return result;
            }
            foreach (SearchKey key in keys)
            {
                int plat = key.DBIndex.Plat;
                long accountId = key.DBIndex.ID;
                long id = MyConvert.ToLong(key.Key[0], 0L);
                if (!result.ContainsKey(plat))
                {
                    result[plat] = new Dictionary<long, List<long>>();
                }
                if (!result[plat].ContainsKey(accountId))
                {
                    result[plat][accountId] = new List<long>();
                }
                // Duplicates are kept, and ids stay in selection order.
                result[plat][accountId].Add(id);
            }
            return result;
        }

        private int GetSelectedCount()
        {
            return this.JwDataGrid_SEMSeniorCard.SelectedCount;
        }

        private List<SearchKey> GetSelectedKeys()
        {
            return this.JwDataGrid_SEMSeniorCard.GetSelectedKeys();
        }

        private Dictionary<long, List<long>> GetSelectedDictionary()
        {
            // The grid is read inside InvokeHelper.Invoke and the result is used right after the
            // call, so this relies on the delegate having finished. The managers and dialogs above
            // receive this method as a delegate.
            List<SearchKey> keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                keys = this.JwDataGrid_SEMSeniorCard.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);
            return Convert(keys);
        }

        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keys by account id into lists of idea ids, keeping order and duplicates. For
            // example, (10, 100), (10, 101) and (11, 200) give {10: [100, 101], 11: [200]}. Unlike
            // GroupSelectedKeys it ignores the platform and unboxes Key[0] with a cast, so Key[0]
            // must hold a boxed long.
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                dic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return dic;
        }

        public void ResetColumn()
        {
            try
            {
                // Rebuilds the columns from the saved config, swaps them into the grid with the
                // new frozen count and reloads the data. This also rebuilds the static
                // mSearchFilters list.
                List<ExGridDataColumn> list = GetDataGridColumn(out int fixedColumnCount);

                this.JwDataGrid_SEMSeniorCard.ResetColumn(this.mSearchCache, list, fixedColumnCount);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        private void FreshControl()
        {
            this.JwDataGrid_SEMSeniorCard.FreshChontrol();
        }

        #endregion


        #region 埋点

        private void JwDataGrid_SEMSeniorCard_TrackingTextSearchEvent(object aParam)
        {
            // These handlers only report grid usage. The sort handler reports an empty name when
            // its parameter is not a JwDataGridColumnSort.
            TrackingManager.ClickAsync(ETrackCode.DataGrid, 2001001, "模糊搜索", "组件-资源");
        }

        private void JwDataGrid_SEMSeniorCard_TrackingSortChangedEvent(object aParam)
        {
            string sortName = string.Empty;
            JwDataGridColumnSort sort = aParam as JwDataGridColumnSort;
            if (sort != null)
            {
                sortName = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.DataGrid, 2003001, "排序[" + sortName + "]", "组件-资源");
        }

        private void JwDataGrid_SEMSeniorCard_TrackingFilterEvent(object aParam)
        {
            // A filter event is reported only when its parameter is an ExGridDataColumn.
            ExGridDataColumn column = aParam as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2002001, "条件筛选[" + column.ColumnName + "]", "组件-资源");
            }
        }

        #endregion


        #region 高级搜索

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            // The clicked item's Border carries its template in Tag. A template whose conditions
            // build no clause is ignored instead of being applied as an empty filter.
            System.Windows.Controls.Border border = sender as System.Windows.Controls.Border;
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
            {
                return;
            }
            // The filter is set under the "高级搜索" label with the template's name as its text.
            this.JwDataGrid_SEMSeniorCard.SetFilterCustomWhere("高级搜索", template.TemplateName, where);
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the clause of every condition that produced one. Null or empty
            // conditions give an empty builder, and callers check its WhereCount.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder item = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (item.WhereCount > 0)
                {
                    where.And(item);
                }
            }
            return where;
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the advanced-search dialog on an existing template, with the same filters
                // and AdvSearchSaved callback that Add uses.
                System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
                MAdvSearchTemplateItem template = null;
                if (button != null)
                {
                    template = button.Tag as MAdvSearchTemplateItem;
                }
                if (template == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(mSearchKeyName, mSearchFilters, AdvSearchSaved, template);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(mSearchKeyName + "_ButtonEditClick", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
                MAdvSearchTemplateItem template = null;
                if (button != null)
                {
                    template = button.Tag as MAdvSearchTemplateItem;
                }
                if (template == null)
                {
                    return;
                }
                if (JwMessageBox.Show("确定删除模板[" + template.TemplateName + "]吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The list is reloaded from storage and the entry is matched by UUID, so the
                    // removal works on the stored copy rather than the instance bound to the
                    // combo. The list is saved even when no match is found, and the combo is then
                    // reloaded.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(mSearchKeyName, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem found = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (template.UUID == item.UUID)
                        {
                            found = item;
                            break;
                        }
                    }
                    if (found != null)
                    {
                        templates.Remove(found);
                    }
                    AdvSearchManager.SaveTemplates(mSearchKeyName, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                    LoadAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(mSearchKeyName + "_ButtonDeleteClick", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                // A null template opens the dialog for a new one. mSearchFilters is filled by
                // GetDataGridColumn; before that runs, the dialog gets an empty list.
                module.IniAdvSearch(mSearchKeyName, mSearchFilters, AdvSearchSaved, null);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(mSearchKeyName + "_ButtonAddClick", ex);
            }
        }

        /// <summary>
        /// 高级搜索模板保存后
        /// </summary>
        private void AdvSearchSaved(MAdvSearchTemplateItem aTemplate)
        {
            // The combo is reloaded first. A saved template is then applied at once as the grid's
            // custom filter and the data refreshed. Unlike clicking an item, this applies the
            // template even when it builds no clause.
            LoadAdvSearchTemplates();
            if (aTemplate == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(aTemplate.Conditions);
            this.JwDataGrid_SEMSeniorCard.SetFilterCustomWhere("高级搜索", aTemplate.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 加载高级搜索模板列表
        /// </summary>
        private void LoadAdvSearchTemplates()
        {
            // Templates are fetched on a pool thread and assigned to the combo through
            // BeginInvoke, because ItemsSource belongs to the UI thread.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(mSearchKeyName, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true, DispatcherPriority.Normal);
            }, "");

        }

        /// <summary>
        /// 按计划过滤
        /// </summary>
        internal void SetPlanFilter(KeyValueItem aItem)
        {
            try
            {
                // The plan id comes from the item's Tag, and a missing or non-positive id leaves
                // the filters unchanged. Otherwise the plan is attached as a named filter under
                // mSearchKeyName + "_Plan", labelled with the item's Key.
                long planId = MyConvert.ToLong(aItem.Tag, 0L);
                if (planId > 0)
                {
                    string planName = aItem.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(HuiChuan.PlanList.PlanId == (Value)planId);
                    this.JwDataGrid_SEMSeniorCard.SetFilterAttach(mSearchKeyName + "_Plan", "计划", planName, where);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        #endregion


        #region 自动编辑

        private void AutoEdit_SetEditValue(string aKey)
        {
            try
            {
                // Loads one row into the side editor, building the column map on first use.
                if (mFilterColumns == null)
                {
                    InitFilterColumns();
                }
                // Besides the editable columns, RepeatTag and LocalStatus are read for the
                // editor's error display.
                List<SqlColumn> columns = mFilterColumns.Values.ToList();
                columns.Add(HuiChuan.SEMSeniorCardEditor.RepeatTag);
                columns.Add(HuiChuan.SEMSeniorCardEditor.LocalStatus);
                Command command = HuiChuan.SEMSeniorCardEditor.Select(columns.ToArray());
                // The key has the form "accountId_ideaId". For example, "12_345" queries idea 345
                // in account 12's database. A key with any other number of parts returns without
                // changing the editor.
                string[] keys = aKey.Split('_');
                if (keys == null || keys.Length != 2)
                {
                    return;
                }
                long accountId = MyConvert.ToLong(keys[0], 0L);
                long ideaId = MyConvert.ToLong(keys[1], 0L);
                command.WhereBuilder = (WhereBuilder)(HuiChuan.SEMSeniorCardEditor.IdeaId == (Value)ideaId);
                DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                // Any result other than exactly one row clears the editor.
                if (reader.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                DataReaderItem item = reader.Read().First();
                List<string> values = new List<string>();
                foreach (SqlColumn column in mFilterColumns.Values)
                {
                    // State is shown as its EIdeaStatus description, or "-" when null. Other
                    // columns are cast to string, so they must hold strings or null.
                    if (column.Column.Name.Equals(HuiChuan.SEMSeniorCardEditor.State.Name))
                    {
                        object state = item[column.Column];
                        values.Add(state == null ? "-" : CommonEnumExtensions.ToDesc((EIdeaStatus)MyConvert.ToInt(state, 0)));
                    }
                    else
                    {
                        values.Add((string)item[column.Column]);
                    }
                }
                this.AutoEdit.SetValues(values);
                // The repeat tag and local status go to SetError, so the editor can show this
                // row's error state.
                this.AutoEdit.SetError((long?)item[HuiChuan.SEMSeniorCardEditor.RepeatTag], (string)item[HuiChuan.SEMSeniorCardEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        private void AutoEdit_DicValueChanged(string aName, Dictionary<long, string> aValues)
        {
            try
            {
                // Applies per-row values, given as a dictionary keyed by long, to one column
                // through EditManager.EditBatchMethod. Unlike the other AutoEdit handlers it does
                // not build mFilterColumns, so it does nothing until one of them has run.
                if (mFilterColumns == null || aValues == null || aValues.Count == 0 || string.IsNullOrEmpty(aName))
                {
                    return;
                }
                // ControlHelper.GetName turns the editor's field name into the key used in
                // mFilterColumns. Unknown names are logged and ignored.
                string name = ControlHelper.GetName(aName);
                SqlColumn column;
                if (!mFilterColumns.TryGetValue(name, out column))
                {
                    Logger.Error("未找到列[" + name + "]");
                    return;
                }
                EditManager.EditBatchMethod(column.Column, aValues, GetSelectedCount, GetSelectedIndexs, EditCompleted, BSEMSeniorCard.UpdataEditor, this.JwDataGrid_SEMSeniorCard.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        private void AutoEdit_ChangedEvent(string aName, JwReturnData aData)
        {
            try
            {
                // Handles single-value edits from the side editor, building the column map on
                // first use.
                if (mFilterColumns == null)
                {
                    InitFilterColumns();
                }
                if (!aData.IsChanged)
                {
                    return;
                }
                // An empty value is ignored when several rows are selected, so clearing a field
                // only takes effect on a single row.
                if (string.IsNullOrEmpty(aData.Value) && GetSelectedCount() > 1)
                {
                    return;
                }
                string name = ControlHelper.GetName(aName);
                SqlColumn column;
                if (!mFilterColumns.TryGetValue(name, out column))
                {
                    Logger.Error("未找到列[" + name + "]");
                    return;
                }
                // EditManager receives the column, the new value, the selection delegates and
                // BSEMSeniorCard.UpdataEditor, plus EditCompleted to refresh afterward.
                EditManager.EditorMethod(column.Column, aData.Value, GetSelectedCount, GetSelectedIndexs, EditCompleted, BSEMSeniorCard.UpdataEditor, this.JwDataGrid_SEMSeniorCard.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        /// <summary>
        /// 初始化编辑列
        /// </summary>
        private void InitFilterColumns()
        {
            try
            {
                // Keeps only the editor field names that exactly match a column of the editor
                // table. If this fails part way, the map is left partly filled but non-null, so
                // the lazy checks above will not rebuild it.
                List<string> names = this.AutoEdit.GetColumnNames();
                mFilterColumns = new Dictionary<string, SqlColumn>();
                List<Column> columns = HuiChuan.SEMSeniorCardEditor.GetColumns().ToList();
                foreach (string name in names)
                {
                    Column column = columns.Find(c => c.Name.Equals(name));
                    if (column is not null)
                    {
                        mFilterColumns[name] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MethodInfo.GetCurrentMethod().ToString(), ex);
            }
        }

        #endregion


    }
}
