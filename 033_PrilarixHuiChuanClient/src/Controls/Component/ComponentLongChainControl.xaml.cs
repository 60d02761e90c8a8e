/*
 * Runs a grid page for component long-chain records and their batch operations. The grid's rows
 * come from a SearchCache whose query selects the editor table's display columns, inner-joins the
 * component list and account tables, and left-joins report statistics. When the grid needs data it
 * calls GetSearchIndexs and LoadData, which turn the left-tree account picks and the grid's
 * current condition into one database index per account. Toolbar buttons open dialogs or
 * CommandManager helpers that run BComponentLongChain methods over a selection dictionary built by
 * SelectedIndexs. The side editor (AutoEdit) is filled from one selected record and writes edits
 * back through the same selection. The shared state is the static DataGridColumnAdvType list, the
 * cache, the last search condition and the lazily built control-to-column map.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentLongChainControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentLongChainControl : MainControlContent
    {
        #region 字段

        /// <summary>
        /// Column config keys handed to ColumnConfigHelper.GetColumnConfig. The configs it returns
        /// decide which BComponentLongChain.DisplayColumn entries appear in the grid, in what
        /// order, how wide, and whether each one adds to the frozen column count.
        /// </summary>
        private static readonly List<ColumnConfigEnum> InitColumnList = new List<ColumnConfigEnum> {
            ColumnConfigEnum.ComponentLongChainListName,
            ColumnConfigEnum.ComponentLongChainListStatus,
            ColumnConfigEnum.ComponentLongChainCategory,
            ColumnConfigEnum.ComponentLongChainTag,
            ColumnConfigEnum.ComponentLongChainCategoryCn,
            ColumnConfigEnum.ComponentLongChainTotalDosage,
            ColumnConfigEnum.ComponentLongChainTimelessDosage,
            ColumnConfigEnum.ComponentLongChainYearsDosage
        };

        /// <summary>
        /// Search column types offered by the advanced search dialogs. It is static, so every
        /// instance shares it. GetColumns and GetAB2Columns each replace it with a new list rather
        /// than clearing it, so the last instance to build columns decides what the dialogs show.
        /// </summary>
        private static List<MSearchColumnType> DataGridColumnAdvType = new List<MSearchColumnType>();

        /// <summary>
        /// Key under which AdvSearchManager loads and saves this page's search templates for the
        /// current user. It also prefixes log messages and the plan filter's attach key in
        /// FilterByPlan.
        /// </summary>
        private readonly string tableName = "searchtemplate_component";
        /// <summary>
        /// Created in the constructor from GetIndexCommand, keyed by component id and account id.
        /// Its Sort is overwritten on every GetSearchIndexs call, so it always follows the grid's
        /// latest sort.
        /// </summary>
        private SearchCache cache;
        /// <summary>
        /// Last condition the grid passed to GetSearchIndexs. Its Where is copied onto every
        /// per-account index built in that call.
        /// </summary>
        private ExGridDataCondition SearchCondition;
        /// <summary>
        /// Material type passed to every dialog, editor, tracking label and copy helper on this
        /// page. Paste refuses the clipboard unless its DataType equals this value.
        /// </summary>
        private ELocalMateriayType materiaType = ELocalMateriayType.组合;
        /// <summary>
        /// Maps editor control names to editor table columns. It stays null until
        /// InitAutoControlColumn runs on the first SetEditValue or ChangedEvent; DicValueChanged
        /// returns early while it is still null.
        /// </summary>
        private Dictionary<string, SqlColumn> AutoControlColumn;
        #endregion

        #region 公开方法

        /// <summary>初始化表格列的内容
        /// <para>1、初始化表格的列</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitGridColoumn()
        {
            try
            {
                int FixedColumnCount;
                List<ExGridDataColumn> columns;
                columns = GetColumns(out FixedColumnCount);
                // Sorts newest-first by the editor tag column by default. The grid receives the
                // shared cache, so rows and sort state stay with it. Any exception during column
                // building is logged and leaves the grid uninitialized.
                var sort = new ExGridDataSort(ComponentLongChainEditor.EditorTag, ListSortDirection.Descending);
                this.JwDataGrid_Content.InitDataGrid(cache, columns, sort, FixedColumnCount, 100, 50, 2000);
            }
            catch (Exception ex)
            {

                this.Logger().Error(CommonHelper.GetMessages(19634), ex);
            }
        }
        /// <summary>
        /// Builds the grid columns and rebuilds DataGridColumnAdvType as a side effect. The local
        /// status column goes at position 0 and the editor tag column at position 1. Configured
        /// display columns follow in config order. Example: configs A (fixed) and B (not fixed),
        /// both found in DisplayColumn, give columns [status, tag, A, B] and FixedColumnCount 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> GetColumns(out int FixedColumnCount)
        {
            //显示列
            int ShowWidth;
            List<ExColumnConfigModel> displayColumns = ColumnConfigHelper.GetColumnConfig(InitColumnList, out ShowWidth);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // A fresh list on every call keeps repeated builds (FirstIni) from piling up duplicate
            // search types. Any list already handed to an open dialog keeps its old contents.
            DataGridColumnAdvType = new List<MSearchColumnType>();

            ExGridDataColumn columnStatus;
            MSearchColumnType typeStatus;
            // Status is built first so the later Insert calls can place it ahead of every
            // configured column, whatever order the configs arrive in.
            GetColumnsDetail(ComponentLongChainEditor.LocalStatus, out columnStatus, out typeStatus);
            if (columnStatus != null)
            {
                columns.Insert(0, columnStatus);
            }
            if (typeStatus != null)
            {
                DataGridColumnAdvType.Add(typeStatus);
            }

            ExGridDataColumn columnEditorTag;
            MSearchColumnType typeEditorTag;
            GetColumnsDetail(ComponentLongChainEditor.EditorTag, out columnEditorTag, out typeEditorTag);
            if (columnEditorTag != null)
            {
                // Index 1 puts the editor tag right after the status column. This relies on the
                // status column having been inserted at index 0 just before.
                columns.Insert(1, columnEditorTag);
            }
            if (typeEditorTag != null)
            {
                DataGridColumnAdvType.Add(typeEditorTag);
            }

            // Starts at three frozen columns and grows by one per config marked IsFixed. A config
            // whose name is missing from DisplayColumn hits the continue first and so never adds
            // to the count.
            FixedColumnCount = 3;//列表默认冻结的列数，根据自己需求添加。0和1状态 和编辑工具  固定3列  再加上列表的列数
            foreach (ExColumnConfigModel config in displayColumns)
            {
                SqlColumn column;
                // Config names are lowercased before lookup, so DisplayColumn must be keyed by
                // lowercase names. Configs with no match are skipped silently.
                if (!BComponentLongChain.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out column))
                    continue;
                ExGridDataColumn Column;
                MSearchColumnType Type;
                GetColumnsDetail(column, out Column, out Type);
                if (Column != null)
                {
                    // The user's saved width replaces any width GetColumnsDetail set, including
                    // the fixed 30 of the template columns.
                    Column.Width = config.Width;
                    columns.Add(Column);
                }
                if (Type != null)
                {
                    DataGridColumnAdvType.Add(Type);
                }
                if (config.IsFixed)
                {
                    FixedColumnCount++;
                }
            }
            return columns;
        }
        /// <summary>
        /// Chooses a grid column and an optional search type from the column's lowercase name. The
        /// two template cases (componentlevel and componenttag) set only the grid column, so those
        /// columns never appear in advanced search. The named text and enum cases set both. Every
        /// other name falls to the numeric default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetColumnsDetail(SqlColumn column, out ExGridDataColumn resultColumn, out MSearchColumnType type)
        {
            try
            {
                // Both outputs start as null, so any case that assigns only one of them leaves the
                // other null. Callers treat a null as "skip this output".
                resultColumn = null;
                type = null;

                string colName = column.Name.ToLower();
                switch (colName)
                {
                    case "componentlevel":
                        DataTemplate _templateCL = null;
                        // The cell template comes from a XAML resource read through
                        // InvokeHelper.Invoke. The captured local is read straight after the call,
                        // so this step expects the resource lookup to have finished by then. A
                        // missing resource or a wrong resource type throws here, which the catch
                        // turns into null outputs.
                        InvokeHelper.Invoke(() => _templateCL = (this.Resources["CLTemplate"] as DataGridTemplateColumn).CellTemplate);
                        // The filter pairs CommonFilterHelper.ErrorFilter with WhereQResult. The
                        // grid's filter picks are therefore turned into a where clause by
                        // GetWhereResult instead of a plain value match.
                        resultColumn = new ExGridDataColumn(column.Name
                            , column
                            , _templateCL
                            , false
                            , true
                            , new ExGridDataFilter(JwDataGridFilterType.Filter, CommonFilterHelper.ErrorFilter, WhereQResult)
                            , width: 30
                            );
                        break;
                    case "componenttag":
                        DataTemplate _templateTag = null;
                        InvokeHelper.Invoke(() => _templateTag = (this.Resources["LocalTag"] as DataGridTemplateColumn).CellTemplate);
                        resultColumn = new ExGridDataColumn(column.Name
                            , column
                            , _templateTag
                            , false
                            , true
                            , filter: new ExGridDataFilter(JwDataGridFilterType.Filter, CommonFilterHelper.TagFilter)
                            , converter: null
                            , width: 30
                            );
                        break;
                    // All of these names share one setup: a free-text filter in the grid and a
                    // matching Text search type with no value list, so advanced search can filter
                    // them the same way.
                    case "bingtuisosscategory":
                    case "bingtuisossidea":
                    case "bingtuisossimg":
                    case "bingtuisossplan":
                    case "bingtuisossgif":
                    case "bingtuisossvideos":
                    case "bingtuisossaccall":
                    case "feedconvextag":
                    case "accountmediastatus":
                        resultColumn = new ExGridDataColumn(column
                               , false
                               , true
                               , new ExGridDataFilterText()
                               , null
                               );
                        type = new MSearchColumnType(column
                            , FilterEnum.Text
                            , null
                            , "");
                        break;
                    // Set up like the text group, but with the second flag true and cells rendered
                    // with the URL template type.
                    case "bingtuisossideacategory":
                        resultColumn = new ExGridDataColumn(column
                               , true
                               , true
                               , new ExGridDataFilterText()
                               , null
                               , null
                               , null
                               ,null
                               , ExTemplateType.URL
                               );
                        type = new MSearchColumnType(column
                            , FilterEnum.Text
                            , null
                            , "");
                        break;
                    case "bindtype":
                        // EnumFilterManager.BindLevel() is called once for the grid filter and
                        // again for the search type. Each therefore receives its own result rather
                        // than a shared instance.
                        resultColumn = new ExGridDataColumn(column
                              , true
                              , true
                              , new ExGridDataFilterEnum(EnumFilterManager.BindLevel())
                              , null
                              );
                        type = new MSearchColumnType(column
                             , FilterEnum.Enum
                             , EnumFilterManager.BindLevel()
                             , "");
                        break;
                    case "pause":
                        resultColumn = new ExGridDataColumn(column
                              , false
                              , true
                              , new ExGridDataFilterEnum(EnumFilterManager.Pause)
                              , null
                              );
                        type = new MSearchColumnType(column
                             , FilterEnum.Enum
                             , EnumFilterManager.Pause
                             , "");
                        break;
                    case "componentstatus":
                        resultColumn = new ExGridDataColumn(column
                              , false
                              , true
                              , new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus())
                              , null
                              );
                        type = new MSearchColumnType(column
                             , FilterEnum.Enum
                             , EnumFilterManager.ComponentStatus()
                             , "");
                        break;
                    // Any column not named above gets a numeric filter. Names ending in one of the
                    // three listed suffixes get "（日）" appended to their title. Example: Title "A"
                    // on a name ending "_点击" becomes "A（日）". The same adjusted title goes into the
                    // search type, so grid headers and search labels match.
                    default:
                        string title = column.Title;
                        if (column.Name.EndsWith("_曝光"))
                        {
                            title += "（日）";
                        }
                        else if (column.Name.EndsWith("_消费"))
                        {
                            title += "（日）";
                        }
                        else if (column.Name.EndsWith("_点击"))
                        {
                            title += "（日）";
                        }
                        resultColumn = new ExGridDataColumn(column, title
                    , false
                    , true
                    , new ExGridDataFilterDigit()
                    , null
                    );
                        type = new MSearchColumnType(column
                            , FilterEnum.Digit
                            , null
                            , title
                            , ""
                            );
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs are reset. The callers' null checks then drop the
                // column from the grid and from the search types instead of adding a half-built
                // entry.
                resultColumn = null;
                type = null;
                this.Logger().Error(CommonHelper.GetMessages(19872), ex);
            }
        }
        /// <summary>
        /// Adapter with the callback shape that ExGridDataFilter expects. It passes only the
        /// filter's single FilterItem on to GetWhereResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder WhereQResult(SqlColumn column, MSearchFilter filter)
        {
            MSearchFilterItem item = filter.FilterItem;
            return GetWhereResult(column, item);
        }
        /// <summary>
        /// Turns the status filter's picked values into a where on LocalStatus. Trace: with two
        /// values picked, where becomes (not empty and not "0" and not null) OR (empty or "0" or
        /// null), and value becomes null so nothing more is added. One value "1" adds only the
        /// second group. One value "0", a value that cannot be parsed, or no values at all leaves
        /// value at 0 and adds only the first group. Any other single integer returns an empty
        /// where.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder GetWhereResult(SqlColumn column, MSearchFilterItem item)
        {
            WhereBuilder where = new WhereBuilder();
            WhereBuilder tempWhere0 = new WhereBuilder();
            WhereBuilder tempWhere1 = new WhereBuilder();
            try
            {
                // Starting at 0 rather than null means an empty or null ValueList still reaches
                // the value==0 branch below.
                int? value = 0;
                if (item.ValueList != null && item.ValueList.Count == 2)
                {
                    tempWhere0 = ComponentLongChainEditor.LocalStatus != "" & ComponentLongChainEditor.LocalStatus != "0" & ComponentLongChainEditor.LocalStatus != new Value(null);
                    tempWhere1 = ComponentLongChainEditor.LocalStatus == "" | ComponentLongChainEditor.LocalStatus == "0" | ComponentLongChainEditor.LocalStatus == new Value(null);
                    where = tempWhere0 | tempWhere1;
                    value = null;
                }
                if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    // MyConvert.ToInt falls back to 0, so text that cannot be parsed behaves like
                    // a "0" pick.
                    value = MyConvert.ToInt(item.ValueList[0], 0);
                }
                if (value == 0 && value != null)
                {
                    where.And((ComponentLongChainEditor.LocalStatus != "" & ComponentLongChainEditor.LocalStatus != "0" & ComponentLongChainEditor.LocalStatus != new Value(null)));
                }
                if (value == 1 && value != null)
                {
                    where.And(ComponentLongChainEditor.LocalStatus == "" | ComponentLongChainEditor.LocalStatus == "0" | ComponentLongChainEditor.LocalStatus == new Value(null));
                }
                return where;
            }
            catch (Exception ex)
            {
                // A failure part-way returns whatever where was built so far, possibly empty,
                // instead of throwing into the grid.
                this.Logger().Error(CommonHelper.GetMessages(24202), ex);
            }
            return where;
        }
        /// <summary>
        /// Rebuilds DataGridColumnAdvType from BIdea.DisplayColumn instead of this page's columns.
        /// Only search types are kept; the grid columns GetColumnsDetail builds along the way are
        /// discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetAB2Columns()
        {
            try
            {
                DataGridColumnAdvType = new List<MSearchColumnType>();

                foreach (var item in BIdea.DisplayColumn)
                {
                    ExGridDataColumn Column;
                    MSearchColumnType Type;
                    GetColumnsDetail(item.Value, out Column, out Type);
                    if (Type != null)
                    {
                        DataGridColumnAdvType.Add(Type);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(19898), ex);
            }
        }
        #endregion

        #region 构造
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentLongChainControl()
        {
            // SelectTreeItems starts empty, so a search run before any left-tree pick yields zero
            // indexes and no rows.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The cache's key columns are component id and account id, so one component under two
            // accounts gives two distinct rows.
            cache = new SearchCache(GetIndexCommand(), new Column[] { ComponentLongChainEditor.ComponentID, Data.V3.HuiChuan.Account.AccountId });
            RegisterViewEvent();
        }
        /// <summary>
        /// Wires toolbar buttons, grid callbacks and advanced-search combo events, then starts the
        /// template load and sets up the side editor. The grid pulls data only through
        /// GetSearchIndexs and LoadData, so both must be assigned before the grid first refreshes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterViewEvent()
        {
            this.Button_Add.Click += new RoutedEventHandler(AddItem_Click);
            this.Button_Export.Click += new RoutedEventHandler(ExportToCSV_Click);
            this.JwButtonBoxItem_Delete.Click += new RoutedEventHandler(Bath_Delete);
            this.JwButtonBoxItem_DeleteReAdd.Click += new RoutedEventHandler(Bath_DeleteReAdd);
            this.Button_Restore.Click += new RoutedEventHandler(Bath_Restore);
            this.Button_Copy.Click += new RoutedEventHandler(Copy);
            this.Button_Paste.Click += new RoutedEventHandler(Paste);
            this.Button_Cut.Click += new RoutedEventHandler(Cut);
            this.JwButtonBoxItem_WordEdit.Click += new RoutedEventHandler(Word_Click);
            this.Button_AddBatch.Click += new RoutedEventHandler(Test_Click);
            this.JwButtonBoxItem_UrlEdit.Click += new RoutedEventHandler(UrlAdd_Click);
            this.JwButtonBoxItem_Upload.Click += new RoutedEventHandler(Upload);
            this.JwDataGrid_Content.GetSearchIndex = GetSearchIndexs;//绑定外部获取搜索文件索引的方法
            this.JwDataGrid_Content.LoadData = LoadData;//绑定外部加载数据的方法 
            this.JwDataGrid_Content.SearchWatermark = "实时搜索是，以此处内容为优先，即支持横向搜索。";
            // Concatenating the number turns it into text, so the key is the full type name with
            // 307 appended. The grid uses this string to tell this search apart.
            this.JwDataGrid_Content.SearchUnique = "Prilarix.HuiChuan.Client.Controls.Component.ComponentLongChainControl" + 307;
            this.JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            this.JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilterEvent;
            this.JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChangedEvent;
            this.JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearchEvent;
            // These paths name MAdvSearchTemplateItem properties. UUID is also what the delete
            // handler matches on.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonAddClick);
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonDeleteClick);
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonEditClick);
            // Runs in the background, so the combo may still be empty right after construction.
            IniAdvTemplate();

            //编辑器
            this.AutoEdit.SetControl(this.materiaType);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            this.AutoEdit.LoadData(null);
        }
        /// <summary>
        /// Rows need both a matching component list record and an account record, because both are
        /// inner joins. Report statistics are left-joined, so components without stats still
        /// appear, with null stats columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command GetIndexCommand()
        {
            Command query = ComponentLongChainEditor.Select(BComponentLongChain.DisplayColumn.Values.ToArray());
            query.InnerJoin(ComponentList, new ColumnPair(ComponentLongChainEditor.ComponentID, ComponentList.ComponentId));
            query.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId));
            query.LeftJoin(ComponentReportStatis, new ColumnPair(ComponentList.ComponentId, ComponentReportStatis.ComponentId));
            return query;
        }
        #region 右键菜单事件
        /// <summary>
        /// Opens the advanced search dialog pre-filled with the clicked template. The sender must
        /// be a Button whose Tag holds the template; anything else returns silently.
        /// AdvSearchChanged receives the saved result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button))
                {
                    return;
                }
                MAdvSearchTemplateItem item = (sender as Button).Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(tableName, DataGridColumnAdvType, AdvSearchChanged, item);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                this.Logger().Error(tableName + "编辑搜索按钮事件出现错误：", ex);
            }
        }
        /// <summary>
        /// Asks for confirmation, reloads the current user's templates from storage and removes the
        /// one with the same UUID. It then saves and refreshes the combo. Matching is by UUID
        /// rather than by reference because the freshly loaded list holds different objects from
        /// the combo's Tag. When nothing matches, the list is saved unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button))
                {
                    return;
                }
                MAdvSearchTemplateItem item = (sender as Button).Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                if (JwMessageBox.Show("确定要删除搜索方案“" + item.TemplateName + "”吗？", "", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(tableName, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem itemRe = null;
                    foreach (MAdvSearchTemplateItem item1 in templates)
                    {
                        if (item.UUID == item1.UUID)
                        {

                            itemRe = item1;
                            break;
                        }
                    }
                    if (itemRe != null)
                        templates.Remove(itemRe);
                    AdvSearchManager.SaveTemplates(tableName, DataCache.UserId, templates);
                    IniAdvTemplate();
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(tableName + "编辑删除按钮事件出现错误：", ex);
            }
        }
        /// <summary>
        /// Same dialog as edit, but with no template passed, so it opens blank.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(tableName, DataGridColumnAdvType, AdvSearchChanged);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                this.Logger().Error(tableName + "添加搜索按钮事件出现错误：", ex);
            }
        }
        /// <summary>
        /// Called by the dialog when it finishes. The combo is reloaded even when item is null, so
        /// a save or delete made inside the dialog still shows. A non-null template replaces the
        /// custom filter under the advanced-search key and refreshes, even when its where is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearchChanged(MAdvSearchTemplateItem item)
        {
            IniAdvTemplate();
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere("高级搜索", item.TemplateName, where);
            RefreshData();
        }
        /// <summary>
        /// The template read runs on a worker via ThreadPoolHelper.Work. Only the ItemsSource
        /// assignment is posted back through BeginInvoke, so the storage read stays off the calling
        /// thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IniAdvTemplate()
        {
            ThreadPoolHelper.Work(Ini);
            void Ini()
            {
                var templates = AdvSearchManager.GetSearchTemplates(this.tableName, DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(() => { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }, this);

            }

        }
        /// <summary>
        /// Applies the clicked template's where under the same advanced-search key AdvSearchChanged
        /// uses, so it replaces the previous template filter. A template whose conditions produce
        /// no clauses leaves the current filter untouched. Unlike AdvSearchChanged, this handler
        /// does not call RefreshData itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border)
            {
                item = (sender as Border).Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Content.SetFilterCustomWhere("高级搜索", item.TemplateName, where);

        }
        /// <summary>
        /// 按条件获取高级搜索where条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                if (condition.Column.Type == DataType.NVarChar)
                {
                    if (condition.Filter.FilterSign == EFilterSign.NOTIS || condition.Filter.FilterSign == EFilterSign.ISNOTCONTAIN)
                    {
                        if (condition.Filter.FilterSign == EFilterSign.NOTIS)//"不等于"
                        {
                            condition.Filter.FilterSign = EFilterSign.EQUAL;
                            condition.Filter.TextList = new List<string>() { "" };
                            condition.Filter.ValueList = new List<object>() { "" };
                        }
                        if (condition.Filter.FilterSign == EFilterSign.ISNOTCONTAIN)//“不包含“
                        {
                            condition.Filter.FilterSign = EFilterSign.NOTEQUAL;
                            condition.Filter.TextList = new List<string>() { "" };
                            condition.Filter.ValueList = new List<object>() { "" };

                        }
                        // Clauses that produce nothing are skipped, so one empty condition does
                        // not weaken the AND of the others.
                        WhereBuilder tempWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                        if (tempWhere.WhereCount <= 0)
                            continue;
                        where.And(tempWhere);
                        continue;
                    }
                }
                // Every other column type, and NVarChar with any other sign, goes straight to
                // AdvSearchManager.FilterValue unchanged.
                WhereBuilder tempWhere1 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (tempWhere1.WhereCount > 0)
                {
                    where.And(tempWhere1);
                }
            }
            return where;
        }

        /// <summary>
        /// 修复批量编辑的时候，有没有刷新最新的数据到界面上
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FirstIni()
        {
            try
            {
                // Rebuilding columns also rebuilds DataGridColumnAdvType. ResetColumn reuses the
                // same cache, so the existing rows and keys stay valid before the refresh.
                int FixedColumnCount;
                List<ExGridDataColumn> columns;
                columns = GetColumns(out FixedColumnCount);
                this.JwDataGrid_Content.ResetColumn(cache, columns, FixedColumnCount);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(25180), ex);
            }
        }
        /// <summary>
        /// 更新方法，供所有界面调用更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Refresh()
        {
            this.JwDataGrid_Content.FreshChontrol();
        }
        #endregion
        #region 打点
        /// <summary>
        /// Each tracking handler sends a fixed toolbar-click code asynchronously. The sort handler
        /// appends the sorted column's name only when it receives a JwDataGridColumnSort. The
        /// filter handler reports only when it receives an ExGridDataColumn and otherwise sends
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Content_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 2001001, CommonHelper.GetMessages(21154), CommonHelper.GetMessages(118986));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Content_TrackingSortChangedEvent(object obj)
        {
            string desc = string.Empty;
            if (obj is JwDataGridColumnSort sortinfo)
            {
                desc = sortinfo.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 2003001, CommonHelper.GetMessages(21178) + desc + CommonHelper.GetMessages(21188), CommonHelper.GetMessages(118986));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Content_TrackingFilterEvent(object obj)
        {
            if (obj is ExGridDataColumn filterinfo)
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 2002001, CommonHelper.GetMessages(21202) + filterinfo.ColumnName + CommonHelper.GetMessages(21188), CommonHelper.GetMessages(118986));
            }
        }
        #endregion
        #endregion

        #region 事件处理
        #region 编辑栏右键菜单
        /// <summary>
        /// Opens the URL edit dialog for the selected rows. The dialog gets SelectedIndexs as a
        /// delegate, so it reads the selection when it runs rather than now. UpDateOrRefresh runs
        /// after the edits. Tracking is sent before the selection check, so even a refused click is
        /// counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UrlAdd_Click(object obj, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1010000, CommonHelper.GetMessages(66198), CommonHelper.GetMessages(137720) + materiaType.GetAttachBinderData());
                int count = SelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show("请选择一个或一个以上的数据后再进行操作", "选择数据错误", JwMessageBoxButton.OK);
                    return;
                }
                ModuleURLEdit module = new ModuleURLEdit(materiaType, count, SelectedIndexs, BComponentLongChain.UrlEdit, UpDateOrRefresh, null);
                ShellWindow.PopupShowDialog(materiaType.GetAttachBinderData() + CommonHelper.GetMessages(156350), module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(110030), ex);
            }
        }
        /// <summary>
        /// Every editor button click opens the bind-type editor. The handler passes the current
        /// selection count, the selection delegate and BComponentLongChain.UpdateBindType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_JwButtonClick(string name)
        {
            try
            {
                CommandManager.EditManager.ShowEditBindType(SelectedCount(), materiaType, UpDateOrRefresh, Window.GetWindow(this), SelectedIndexs, BComponentLongChain.UpdateBindType);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(144114), ex);
            }
        }
        #endregion
        #region 左侧搜索命令接口
        /// <summary>
        /// Builds one SearchIndex per left-tree item from that item's account id, and gives each
        /// the grid condition's Where when there is one. Example: three accounts picked give three
        /// indexes sharing one where; picking the same account twice gives two identical indexes.
        /// ReportStatis is called for the report statistics table on each index before it is
        /// queried. A null condition gets through the loop but throws at condition.Sort, which is
        /// logged and returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            try
            {
                SearchCondition = condition;
                List<SearchIndex> List = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (SearchCondition != null && SearchCondition.Where != null)
                    {
                        index.Where = SearchCondition.Where;
                    }
                    List.Add(index);
                    DBKeyHelper.ReportStatis(ComponentReportStatis, index.Index);
                }
                this.cache.Sort = condition.Sort;
                return List.ToArray();
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(20370), ex);
                return null;
            }
        }
        /// <summary>
        /// Every load goes through GetSearchIndexs, so SearchCondition and the cache sort are
        /// refreshed before the cache reads ComponentLongChainItem rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            IJwDataGridItem[] items = cache.GetIndexs<ComponentLongChainItem>(GetSearchIndexs(condition));
            return items;
        }
        #endregion
        #region 表格点击事件
        /// <summary>
        /// Groups the selected keys by database index using Convert. Each group is wrapped as a
        /// SelectedIndex&lt;long&gt; with the constant 8 as its first argument. A failure is logged
        /// and returns the groups added so far, possibly none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SelectedIndex<long>> GetAllSelectedKey()
        {

            List<SelectedIndex<long>> List = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in Convert(this.JwDataGrid_Content.GetSelectedKeys()))
                {
                    List.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(20434), ex);
            }
            return List;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> keys)
        {
            try
            {
                // Hands the new key list to the side editor so it can show the selected record or
                // records.
                this.AutoEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(155684), ex);
            }
        }
        #endregion
        #region 表格右键菜单方法

        /// <summary>
        /// 按当前所选的情况返回对应的行数
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int SelectedCount()
        {
            return this.JwDataGrid_Content.SelectedCount;
        }
        /// <summary>
        /// 返回当前所选的具体的物料
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentLongChainItem GetSelectedLocalMateriay()
        {
            var list = this.JwDataGrid_Content.GetSelectedKeys();
            if (list == null || list.Count != 1)
                return null;
            return (object)list[0] as ComponentLongChainItem;
        }
        /// <summary>
        /// 返回当前所选的具体的物料
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ComponentLongChainItem> GetSelectedLocalMateriayList()
        {
            var list = this.JwDataGrid_Content.GetSelectedKeys();
            List<ComponentLongChainItem> temp = new List<ComponentLongChainItem>();
            // An empty selection returns null, not an empty list. Any key that is not a
            // ComponentLongChainItem is added as a null entry.
            if (list == null || list.Count == 0)
                return null;
            foreach (var item in list)
            {
                temp.Add((object)item as ComponentLongChainItem);
            }
            return temp;
        }

        /// <summary>
        /// 返回当前所选的多条物料
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SearchKey> DefaultCopyMethod()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }
        /// <summary>
        /// 当前所选的物料的Index对应的字典
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> SelectedIndexs()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() => { _Keys = this.JwDataGrid_Content.GetSelectedKeys(); });
            return Convert(_Keys);
        }
        /// <summary>
        /// Groups keys by database index id and takes the first key part as the record id. Example:
        /// keys (index 5, 101), (index 5, 102) and (index 7, 201) give {5: [101, 102], 7: [201]}.
        /// Duplicates stay duplicated, and order within a group follows input order. The (long)
        /// cast unboxes, so a first key part that is not a boxed long throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> SourceDic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!SourceDic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    SourceDic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                SourceDic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return SourceDic;
        }
        #endregion
        #endregion

        #region 更新和重新配置
        /// <summary>刷新表格数据
        /// <para>1、数据的更新：程序刷新数据表格内容</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            this.JwDataGrid_Content.ToRefreshData();
        }
        /// <summary>
        /// Callback for edit dialogs. It refreshes the grid and then reloads the side editor with
        /// the current selection, so the editor shows the values just written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpDateOrRefresh()
        {
            Refresh();
            this.AutoEdit.LoadData(this.JwDataGrid_Content.GetSelectedKeysList());
        }

        #endregion

        #region 方法
        /// <summary>
        /// Requires a login and a non-empty selection. It then opens the upload window with the
        /// selection delegate and material type, passing false as its third argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Upload(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1001000, CommonHelper.GetMessages(24492), materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                if (this.JwDataGrid_Content.SelectedCount == 0)
                {
                    JwMessageBox.Show(CommonHelper.GetMessages(20202), CommonHelper.GetMessages(9114), JwMessageBoxButton.OK);
                    return;
                }
                UploadWindow window = new UploadWindow(SelectedIndexs, materiaType, false);
                ShellWindow.PopupShowDialog(CommonHelper.GetMessages(22976), window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(24506), ex);
            }
        }
        /// <summary>
        /// Opens the batch-add dialog and needs no selection. The tree and plan batch types are
        /// passed as their enum defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Test_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1004000, CommonHelper.GetMessages(66906), materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                ModuleBatchAddAction module = new ModuleBatchAddAction();
                module.SetType(materiaType, default(EExBatchTreeType), default(EPlanBatchAddType), true);
                ShellWindow.PopupShowDialog(CommonHelper.GetMessages(155560), module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(66942), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Word_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1010000, CommonHelper.GetMessages(66198), CommonHelper.GetMessages(137932) + materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                int count = SelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show(CommonHelper.GetMessages(20202), CommonHelper.GetMessages(9114), JwMessageBoxButton.OK);
                    return;
                }
                // Maps each word edit mode to the BComponentLongChain method that performs it.
                // Each delegate takes a progress object, a long and a List<long>, the same shape
                // as one entry of the SelectedIndexs dictionary, plus an extra argument from the
                // dialog.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> methods = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    { EWordEditType.Common, BComponentLongChain.WordEditCommon },
                    { EWordEditType.Replace, BComponentLongChain.WordEditReplace },
                    { EWordEditType.Insert, BComponentLongChain.WordEditInsert },
                    { EWordEditType.Delete, BComponentLongChain.WordEditDelete }
                };
                ModuleWordEdit module = new ModuleWordEdit(materiaType, count, SelectedIndexs, methods, UpDateOrRefresh, null);
                ShellWindow.PopupShowDialog(CommonHelper.GetMessages(155580), module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(66654), ex);
            }
        }
        /// <summary>
        /// Identical to Copy except for CopyCutPasteType.Cut. Both hand CopyManager the same copy
        /// method and column set; only the recorded type differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Cut(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1007000, CommonHelper.GetMessages(24442), materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(CommonHelper.GetMessages(20202), CommonHelper.GetMessages(9114), JwMessageBoxButton.OK);
                    return;
                }
                CommandManager.CopyManager.CopyMateriay(DefaultCopyMethod, Convert, count, BComponentLongChain.mCopyColumn, materiaType, CopyCutPasteType.Cut, BComponentLongChain.Copy);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(24456), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Paste(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1008000, CommonHelper.GetMessages(24566), materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                // The clipboard must hold data of this page's material type. Otherwise the click
                // returns with no message.
                if (CopyCutPasteHelper.GetModel().DataType != materiaType)
                    return;
                ModuleBatchCopy module = new ModuleBatchCopy();
                // Sets delivery mode 1 and accounts as the target type, so paste targets are
                // picked at account level. PasteSubmit does the actual work when the dialog is
                // submitted.
                module.setmdeliveryMode(1);
                module.SetType(materiaType, ELocalMateriayType.账户);
                module.ClickSubmit += PasteSubmit;
                if (ShellWindow.PopupShowDialog(CommonHelper.GetMessages(155600), module, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1008001, CommonHelper.GetMessages(67072), materiaType.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(24592), ex);
            }
        }
        /// <summary>
        /// Pastes the clipboard's records into every chosen target, running one progress step per
        /// target key. The source dictionary comes from Convert over the clipboard indexes. Total
        /// progress is source key count × target count; for example, 4 copied rows pasted into 3
        /// targets gives 12. Each step reports Success once BComponentLongChain.Paste returns. A
        /// run state of 0 returns the dialog's own result; otherwise the progress result goes back
        /// to the dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult PasteSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            ModuleBatchCopy module = (ModuleBatchCopy)popup;
            Dictionary<long, Dictionary<long, List<long>>> target = module.Result.Data;
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> sourceDic = Convert(data.Indexs);
            string title = CommonHelper.GetMessages(155600);
            Progress pasteProgress = new Progress(title, null);
            int total = data.Indexs.Count * target.Keys.Count;
            pasteProgress.TotalValue = total;
            pasteProgress.SetValue(0);
            IResult result = ShellWindow.RunProgress(target.Keys.ToList(), item => new Progress
            {
                StartRunFunction = (p, parent) =>
                {
                    BComponentLongChain.Paste(item, data.EditType, sourceDic, pasteProgress);
                    return ProgressState.Success;
                }
            }, title, "");
            if (result.State == 0)
            {
                return module.Result;
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Copy(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1006000, CommonHelper.GetMessages(24650), materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(CommonHelper.GetMessages(20202), CommonHelper.GetMessages(9114), JwMessageBoxButton.OK);
                    return;
                }
                CommandManager.CopyManager.CopyMateriay(DefaultCopyMethod, Convert, count, BComponentLongChain.mCopyColumn, materiaType, CopyCutPasteType.Copy, BComponentLongChain.Copy);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(24664), ex);
            }
        }
        /// <summary>
        /// Needs a login and a selection. It passes RefreshData so the grid reloads after
        /// restoring. Delete and DeleteReAdd pass no refresh callback here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Bath_Restore(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1009000, CommonHelper.GetMessages(24702), materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(CommonHelper.GetMessages(20202), CommonHelper.GetMessages(9114), JwMessageBoxButton.OK);
                    return;
                }
                CommandManager.RestoreManager.Restore(SelectedIndexs, count, materiaType, BComponentLongChain.Restore, RefreshData);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(67128), ex);
            }
        }
        /// <summary>
        /// Needs a login and a selection. It then delegates to DeleteManager.DeleReAdd with
        /// BComponentLongChain.DeleteReAdd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Bath_DeleteReAdd(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1005001, CommonHelper.GetMessages(24354), materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(CommonHelper.GetMessages(20202), CommonHelper.GetMessages(9114), JwMessageBoxButton.OK);
                    return;
                }
                CommandManager.DeleteManager.DeleReAdd(SelectedIndexs, count, materiaType, BComponentLongChain.DeleteReAdd);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(24372), ex);
            }
        }
        /// <summary>
        /// Needs a login and a selection. It then delegates to DeleteManager.Delete with
        /// BComponentLongChain.Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Bath_Delete(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1005000, CommonHelper.GetMessages(24716), materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(CommonHelper.GetMessages(20202), CommonHelper.GetMessages(9114), JwMessageBoxButton.OK);
                    return;
                }
                CommandManager.DeleteManager.Delete(SelectedIndexs, count, materiaType, BComponentLongChain.Delete);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(24730), ex);
            }
        }
        /// <summary>
        /// Opens the add dialog with AddNew as its save callback. The grid is refreshed only when
        /// the dialog returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.工具栏按钮点击, 1003000, CommonHelper.GetMessages(67208), materiaType.GetAttachBinderData());
                if (!ShellWindow.CheckHasLogined())
                    return;
                ComponentAutoAdd module = new ComponentAutoAdd(materiaType, AddNew);
                if (ShellWindow.PopupShowDialog(materiaType.GetAttachBinderData() + CommonHelper.GetMessages(21854), module, Window.GetWindow(this)))
                {
                    Refresh();
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(24932), ex);
            }
        }
        /// <summary>
        /// Turns the add dialog's values into editor column values and saves them for one account.
        /// Names are matched to editor columns with exact, case-sensitive Equals; unknown names are
        /// logged and dropped. bindType sets the level and the bindings: 0 gives level 1 with the
        /// account id; 1 gives level 2 with a JSON list of the bindings keys; 2 gives level 3 with
        /// all value lists flattened. Example: {10: [1, 2], 11: null, 12: [3]} stores [10, 11, 12]
        /// for type 1 and [1, 2, 3] for type 2. Any other bindType adds neither column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AddNew(long accountId, Dictionary<long, List<long>> bindings, Dictionary<string, object> values, int bindType)
        {
            Dictionary<SqlColumn, object> editorValues = new Dictionary<SqlColumn, object>();
            List<Column> columns = ComponentLongChainEditor.GetColumns().ToList();
            foreach (string item in values.Keys)
            {
                Column column = columns.Find(x => x.Name.Equals(item));
                if (column is null)
                {
                    this.Logger().Error(CommonHelper.GetMessages(138460) + item + CommonHelper.GetMessages(138478));
                }
                else
                {
                    editorValues[(SqlColumn)column] = values[item];
                }
            }
            switch (bindType)
            {
                // These use Add rather than the indexer, so values must not already contain
                // ComponentLevel or ComponentBindings; a duplicate key throws ArgumentException.
                case 0:
                    editorValues.Add(ComponentLongChainEditor.ComponentLevel, 1);
                    editorValues.Add(ComponentLongChainEditor.ComponentBindings, accountId);
                    break;
                case 1:
                    editorValues.Add(ComponentLongChainEditor.ComponentLevel, 2);
                    editorValues.Add(ComponentLongChainEditor.ComponentBindings, MyJson.SerializeObject(bindings.Keys.ToList(), ""));
                    break;
                case 2:
                    editorValues.Add(ComponentLongChainEditor.ComponentLevel, 3);
                    List<long> ids = new List<long>();
                    foreach (List<long> list in bindings.Values)
                    {
                        if (list != null)
                        {
                            ids.AddRange(list);
                        }
                    }
                    editorValues.Add(ComponentLongChainEditor.ComponentBindings, MyJson.SerializeObject(ids, ""));
                    break;
            }
            return BComponentLongChain.AddNew(accountId, editorValues);
        }
        /// <summary>
        /// Needs a login and a selection. It asks for a file path starting from the last export
        /// folder and saves the chosen folder for next time. It exports only visible columns,
        /// leaving out the editor tag and local status columns, and runs the write under a custom
        /// progress. A cancelled dialog or a grid with no columns stops before anything is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportToCSV_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ShellWindow.CheckHasLogined())
                    return;
                int count = SelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show(CommonHelper.GetMessages(20202), CommonHelper.GetMessages(9114), JwMessageBoxButton.OK);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.导出点击, 1012000, CommonHelper.GetMessages(24790), CommonHelper.GetMessages(118986));
                string path = AppConfig.Method.GetExportPathEvent();
                string fileName = string.Empty;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = path;
                dialog.FileName = FileHelper.FileAttachNum_FileName(path, CommonHelper.GetMessages(24804), CommonHelper.GetMessages(24820));
                dialog.DefaultExt = CommonHelper.GetMessages(24820);
                dialog.Filter = CommonHelper.GetMessages(24832);
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == false)
                    return;
                FileInfo file = new FileInfo(dialog.FileName);
                AppConfig.Method.SetExportPathEvent(file.DirectoryName);
                fileName = dialog.FileName;
                List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> columns = this.JwDataGrid_Content.GetJwColumns();
                if (columns == null || columns.Count <= 0)
                    return;
                foreach (ExGridDataColumn column in columns)
                {
                    if (column.Visibility == Visibility.Visible
                        && !column.Column.Name.ToLower().Equals(ComponentLongChainEditor.EditorTag.Name.ToLower())
                        && !column.Column.Name.ToLower().Equals(ComponentLongChainEditor.LocalStatus.Name.ToLower()))
                    {
                        columnsList.Add(column);
                    }
                }
                string title = CommonHelper.GetMessages(155664);
                ShellWindow.ShowCustomProgress(title, CommonHelper.GetMessages(24864), progress => ExportToCSV(progress, count, fileName, columnsList, title), null, 0);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(24878), ex);
            }
        }
        /// <summary>
        /// Writes a header row and then one CSV row per selected record. Cell text comes from
        /// AccountExportHelper, and null cells are written as empty fields. FileMode.Create
        /// overwrites an existing file. total is the selection count taken at click time and
        /// success counts rows actually returned by GetDataRow, so failures reported are total
        /// minus the rows written. An empty column list returns after the file is created but
        /// before the header, so ReportFinish is not called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportToCSV(CustomProgress progress, int count, string fileName, List<ExGridDataColumn> columnsList, string title)
        {
            int total = count;
            int success = 0;
            progress.ReportProgress(0, total);
            int index = 0;
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
            using (CsvWriter csv = new CsvWriter(writer, CSVConfig.GetConfig(CommonHelper.GetMessages(8942))))
            {
                if (columnsList == null || columnsList.Count == 0)
                    return;
                foreach (ExGridDataColumn column in columnsList)
                {
                    csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(materiaType, column));
                }
                csv.NextRecord();
                foreach (DataReaderItem row in this.JwDataGrid_Content.GetDataRow(this.JwDataGrid_Content.GetSelectedKeys().ToArray()))
                {
                    index++;
                    success++;
                    foreach (ExGridDataColumn column in columnsList)
                    {
                        object value = row[column.Column];
                        if (value == null)
                        {
                            csv.WriteField(string.Empty);
                        }
                        else
                        {
                            string content = AccountExportHelper.GetIdeaContent((SqlColumn)column.Column.Column, value);
                            csv.WriteField(content);
                        }
                    }
                    progress.ReportProgress(index, total, success);
                    csv.NextRecord();
                }
            }
            progress.ReportFinish(success, total - success, fileName, title, CommonHelper.GetMessages(208958));
            TrackingManager.ClickAsync(ETrackCode.导出点击, 1012001, CommonHelper.GetMessages(25072), CommonHelper.GetMessages(118986));
        }
        /// <summary>
        /// Parses the item's Tag as a plan id; zero, a negative number or text that cannot be
        /// parsed does nothing. Otherwise it attaches a filter where plan id equals that value,
        /// keyed by tableName plus a message, with item.Key as the display text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FilterByPlan(KeyValueItem item)
        {
            try
            {
                long planId = MyConvert.ToLong(item.Tag, 0);
                if (planId > 0)
                {
                    string key = item.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(PlanList.PlanId == (Value)planId);
                    this.JwDataGrid_Content.SetFilterAttach(tableName + CommonHelper.GetMessages(25206), CommonHelper.GetMessages(118986), key, where);
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(25240), ex);
            }
        }
        /// <summary>
        /// Fills the side editor from one record. key must be "accountId_componentId"; for example,
        /// "123_456" reads component 456 from account 123's database index, and any key without
        /// exactly two parts returns. If the query does not find exactly one row the editor is
        /// cleared. Values are produced in AutoControlColumn's enumeration order, one per mapped
        /// control, then LocalStatus is shown as the editor's first error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_SetEditValue(string key)
        {
            try
            {
                if (AutoControlColumn == null)
                {
                    InitAutoControlColumn();
                }
                List<SqlColumn> columns = AutoControlColumn.Values.ToList();
                // These two are added to the query only because the level display and the error
                // text need them. They are not among the values sent to the editor.
                columns.Add(ComponentLongChainEditor.LocalStatus);
                columns.Add(ComponentLongChainEditor.ComponentBindings);
                Command query = ComponentLongChainEditor.Select(columns.ToArray());
                string[] keys = key.Split('_');
                if (keys == null || keys.Length != 2)
                    return;
                long accountId = MyConvert.ToLong(keys[0], 0);
                long componentId = MyConvert.ToLong(keys[1], 0);
                query.WhereBuilder = (WhereBuilder)(ComponentLongChainEditor.ComponentID == (Value)componentId);
                DataReader reader = query.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                if (reader.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                DataReaderItem row = reader.Read().First();
                List<string> values = new List<string>();
                foreach (SqlColumn column in AutoControlColumn.Values)
                {
                    if (column.Column.Name.Equals(ComponentLongChainEditor.Status.Name))
                    {
                        object value = row[column.Column];
                        // A null status shows a fixed message. Otherwise the stored number is cast
                        // to EComponentStatus and shown by its display text.
                        values.Add(value == null ? CommonHelper.GetMessages(19576) : ((EComponentStatus)MyConvert.ToInt(value, 0)).GetAttachBinderData());
                    }
                    else if (column.Column.Name.Equals(ComponentLongChainEditor.ComponentLevel.Name))
                    {
                        // The cast unboxes, so the stored level must be a boxed int. Level 1 shows
                        // the account bind text and level 0 a fixed message. Any other level shows
                        // how many ids are in the JSON bindings, for example "3" with level 2's
                        // display text, or a fixed message when the list is empty.
                        int level = (int)row[column.Column];
                        if (level == 1)
                        {
                            values.Add(EComponentBindLevel.Account.GetAttachBinderData());
                        }
                        else if (level == 0)
                        {
                            values.Add(CommonHelper.GetMessages(155764));
                        }
                        else
                        {
                            List<long> bindings = MyJson.Deserialize<List<long>>((string)row[ComponentLongChainEditor.ComponentBindings], new List<long>());
                            if (bindings.Count == 0)
                            {
                                values.Add(CommonHelper.GetMessages(70538));
                            }
                            else
                            {
                                values.Add(string.Format(CommonHelper.GetMessages(155786), bindings.Count, ((EComponentBindLevel)level).GetAttachBinderData()));
                            }
                        }
                    }
                    else
                    {
                        // Every other mapped column is cast straight to string, so those columns
                        // must hold strings or null.
                        values.Add((string)row[column.Column]);
                    }
                }
                this.AutoEdit.SetValues(values);
                this.AutoEdit.SetError(0, (string)row[ComponentLongChainEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(138642), ex);
            }
        }
        /// <summary>
        /// Applies per-record values (record id to text) for one control as a batch edit over the
        /// current selection. It ignores the event until AutoControlColumn has been built, or when
        /// the values or control name are empty. A control with no mapped column is logged and
        /// skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_DicValueChanged(string controlName, Dictionary<long, string> values)
        {
            try
            {
                if (AutoControlColumn == null || values == null || values.Count == 0 || string.IsNullOrEmpty(controlName))
                    return;
                string name = ControlHelper.GetName(controlName);
                SqlColumn column;
                if (!AutoControlColumn.TryGetValue(name, out column))
                {
                    this.Logger().Error(CommonHelper.GetMessages(138670) + name + CommonHelper.GetMessages(138478));
                    return;
                }
                CommandManager.EditManager.EditBatchMethod(column.Column, values, SelectedCount, GetAllSelectedKey, UpDateOrRefresh, BComponentLongChain.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(138700), ex);
            }
        }
        /// <summary>
        /// Applies a single edited value to every selected record through EditManager.EditorMethod.
        /// Events that report no change are ignored. An empty value is ignored when more than one
        /// row is selected, so clearing a field only takes effect for a single record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_ChangedEvent(string controlName, JwReturnData data)
        {
            try
            {
                if (AutoControlColumn == null)
                {
                    InitAutoControlColumn();
                }
                if (!data.IsChanged)
                    return;
                if (string.IsNullOrEmpty(data.Value) && SelectedCount() > 1)
                    return;
                string name = ControlHelper.GetName(controlName);
                SqlColumn column;
                if (!AutoControlColumn.TryGetValue(name, out column))
                {
                    this.Logger().Error(CommonHelper.GetMessages(138670) + name + CommonHelper.GetMessages(138478));
                    return;
                }
                CommandManager.EditManager.EditorMethod(column.Column, data.Value, SelectedCount, GetAllSelectedKey, UpDateOrRefresh, BComponentLongChain.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(22006), ex);
            }
        }
        /// <summary>
        /// Maps each editor control name to the editor table column with exactly the same name;
        /// names without a match are left out, and later lookups for them log and return. The map
        /// is assigned before the loop, so an exception part-way leaves it partly filled and
        /// non-null, and it is not rebuilt afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitAutoControlColumn()
        {
            try
            {
                List<string> names = this.AutoEdit.GetControlNames();
                AutoControlColumn = new Dictionary<string, SqlColumn>();
                List<Column> columns = ComponentLongChainEditor.GetColumns().ToList();
                foreach (string item in names)
                {
                    Column column = columns.Find(x => x.Name.Equals(item));
                    if (column is not null)
                    {
                        AutoControlColumn[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(CommonHelper.GetMessages(138734), ex);
            }
        }
        #endregion
    }
}
