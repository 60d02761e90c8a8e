/*
 * Shows highlight component editor rows in a WPF data grid, backed by a SearchCache over one
 * joined query: the editor table inner-joined to the component list and account tables, and
 * left-joined to report statistics. Grid columns come from the user's column configuration,
 * filtered to names in BComponentHighLights.DisplayColumn. CreateColumn also produces search
 * descriptors, which feed the advanced search dialogs through the static SearchColumn list. Each
 * grid load calls GetSearchIndexs, which builds one SearchIndex per left-tree item and carries the
 * grid's current where clause and sort. Most toolbar handlers log a tracking click, check
 * OperationHelper.CanOperate and require a selection, then pass the selected keys to a manager
 * along with a BComponentHighLights callback. The HighLightsEdit panel is reloaded whenever the
 * selection changes or a refresh callback fires.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Login.V3;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Helpers;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Tables = Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentHighLights.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentHighLights : MainControlContent
    {
        /// <summary>
        /// Column identifiers handed to ColumnConfigHelper.GetColumnConfig in GetColoumn. A
        /// returned config only becomes a grid column when its lowercased name is a key in
        /// BComponentHighLights.DisplayColumn.
        /// </summary>
        private static readonly List<ColumnConfigEnum> Columns4 = new List<ColumnConfigEnum>() {
            ColumnConfigEnum.ComponentTagSerialNumberTagSn,//标记号
            ColumnConfigEnum.AccountAccountName,//账户名称
            ColumnConfigEnum.ComponentKey,//关键词
            ColumnConfigEnum.ComponentReasonKey,//关键词
            ColumnConfigEnum.PlatformRegionRegionName,//地区
            ColumnConfigEnum.Creative_title,//标题
            ColumnConfigEnum.Creative_description,//描述
            ColumnConfigEnum.ComponentReportStatisCost//消费

        };
        /// <summary>
        /// Key under which advanced search templates are loaded and saved for this grid. It is also
        /// the prefix of the plan filter key in SetPlanFilter and appears in log messages.
        /// </summary>
        private readonly string AdvSearchType = "ComponentHighLights";
        private Dictionary<string, SqlColumn> AdvSearchColumn;
        /// <summary>
        /// 缓存
        /// </summary>
        private SearchCache Cache;

        /// <summary>
        /// Holds the last condition the grid passed to GetSearchIndexs. It is overwritten on every
        /// load.
        /// </summary>
        private ExGridDataCondition ExGridDataCondition;
        /// <summary>
        /// Material type for this grid. It is passed to tracking, upload, copy, delete and restore
        /// helpers, and Paste_Click compares it with the clipboard model's DataType.
        /// </summary>
        private ELocalMateriayType EData = ELocalMateriayType.ComponentHighLight;
        /// <summary>
        /// Search descriptors shown by the advanced search dialogs. GetColoumn and InitSearchColumn
        /// rebuild it. Because it is static, every instance of this control shares it, so the
        /// instance that built columns last decides what all the dialogs offer.
        /// </summary>
        private static List<MSearchColumnType> SearchColumn = new List<MSearchColumnType>();

        public ComponentHighLights()
        {
            // Starts empty, so a grid load that happens before any tree selection yields no search
            // indexes and therefore no rows.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The cache wraps the joined query from GetCmd, keyed by the editor's ComponentID and
            // the account's AccountId.
            Cache = new SearchCache(GetCmd(), Tables.ComponentHighlightsEditor.ComponentID, Tables.Account.AccountId);
            // Must come after InitializeComponent, because it attaches handlers to named controls
            // that only exist once the XAML is loaded.
            InitializeControlBinder();
        }

        #region 列
        public void InitGridColoumn()
        {
            // Any exception is logged and swallowed, which leaves the grid without columns.
            try
            {
                var result = GetColoumn(out int treeIndex);
                // The default order is descending on the editor tag column.
                ExGridDataSort sort = new ExGridDataSort(Tables.ComponentHighlightsEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Content.InitDataGrid(Cache, result, sort, treeIndex, 100, 50, 2000);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("InitGridColoumn", ex);
            }
        }

        private List<ExGridDataColumn> GetColoumn(out int treeIndex)
        {
            // configIndex is not used further. The configs keep the user's order, and that order
            // becomes the order of the columns after the two leading ones.
            List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(Columns4, out int configIndex);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // Reset so that descriptors from an earlier build do not pile up when ResetGridColumn
            // calls this again.
            SearchColumn = new List<MSearchColumnType>();

            // The local status column always goes first. Its CreateColumn case sets no search
            // descriptor, so statusSearch comes back null.
            CreateColumn((SqlColumn)Tables.ComponentHighlightsEditor.LocalStatus, out ExGridDataColumn statusColumn, out MSearchColumnType statusSearch);
            if (statusColumn != null)
            {
                columns.Insert(0, statusColumn);
            }
            if (statusSearch != null)
            {
                SearchColumn.Add(statusSearch);
            }

            // Insert at index 1 relies on the status column already sitting at index 0. An empty
            // list would make Insert throw, and the catch in the caller would log it.
            CreateColumn((SqlColumn)Tables.ComponentHighlightsEditor.EditorTag, out ExGridDataColumn tagColumn, out MSearchColumnType tagSearch);
            if (tagColumn != null)
            {
                columns.Insert(1, tagColumn);
            }
            if (tagSearch != null)
            {
                SearchColumn.Add(tagSearch);
            }

            // treeIndex starts at 3 and grows by one for each fixed config that matched a display
            // column. For example, two fixed matches give 5. The value is handed to InitDataGrid
            // or ResetColumn.
            treeIndex = 3;
            foreach (var config in configs)
            {
                // Lookup uses the lowercased config name. A config without a matching display
                // column is skipped entirely, including its IsFixed flag.
                if (BComponentHighLights.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out SqlColumn column))
                {
                    CreateColumn(column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn);
                    if (gridColumn != null)
                    {
                        // The width saved in the user's column config overrides whatever width
                        // CreateColumn gave.
                        gridColumn.Width = config.Width;
                        columns.Add(gridColumn);
                    }
                    if (searchColumn != null)
                    {
                        SearchColumn.Add(searchColumn);
                    }
                    if (config.IsFixed)
                    {
                        treeIndex++;
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// Chooses the cell template, filter and search descriptor from the lowercased column name.
        /// Any name not listed falls to the numeric default, so every column gets some grid column
        /// unless an exception occurs.
        /// </summary>
        private void CreateColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            try
            {
                // Both outputs start as null, so the status and tag cases, which set only
                // gridColumn, leave searchColumn null.
                gridColumn = null;
                searchColumn = null;
                switch (column.Name.ToLower())
                {
                    case "localstatus":
                        {
                            DataTemplate template = null;
                            // The template is read from the control's Resources inside
                            // InvokeHelper.Invoke and copied out through the captured local. If
                            // the resource key is missing or is not a DataGridTemplateColumn, the
                            // cast yields null, .CellTemplate throws, and the catch below resets
                            // both outputs.
                            InvokeHelper.Invoke(() =>
                            {
                                template = (Resources["ErrorColumn"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true);
                            // An enum filter over CommonFilterHelper.ErrorFilter. Choices made in
                            // it are turned into SQL by GetErrorFilterWhere rather than by the
                            // default filter logic.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, GetErrorFilterWhere);
                            gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30);
                            break;
                        }
                    case "editortag":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (Resources["TagColumn"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true);
                            // The tag column uses the tag enum filter with no custom where
                            // builder.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
                            gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30);
                            break;
                        }
                    // All these names share a text filter in the grid and a text descriptor in
                    // advanced search.
                    case "accountname":
                    case "componentkey":
                    case "componentreasonkey":
                    case "regionname":
                    case "title":
                    case "description":
                    case "componentname":
                    case "highlights":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        break;
                    case "tagsn":
                        gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        break;
                    // Same as the text columns, except the cell uses the multi-line template.
                    case "componentcontent":
                        gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.MultiLine);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        break;
                    // BindLevel is called once for the grid filter and once for the search
                    // descriptor, so each gets the list that its own call returns.
                    case "componentlevel":
                        gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel(), null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.BindLevel(), "", "", true);
                        break;
                    case "pause":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
                        break;
                    case "componentstatus":
                        gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus(), null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.ComponentStatus(), "", "", true);
                        break;
                    // Any other column is treated as numeric. The title gets a unit suffix from
                    // the case-sensitive end of the column name: Cost or Price add (元) and Rate
                    // adds (%). For example, a column named ClickRate with title T is shown as
                    // T(%), while a name ending in lowercase rate keeps T unchanged.
                    default:
                        string title = column.Title;
                        if (column.Name.EndsWith("Cost"))
                        {
                            title += "(元)";
                        }
                        else if (column.Name.EndsWith("Rate"))
                        {
                            title += "(%)";
                        }
                        else if (column.Name.EndsWith("Price"))
                        {
                            title += "(元)";
                        }
                        gridColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null));
                        // Here the suffixed title is also passed to the search descriptor, so
                        // advanced search shows the same unit as the grid.
                        searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs are nulled. Callers test for null and simply skip
                // the column.
                gridColumn = null;
                searchColumn = null;
                AppLog.Log.Error("CreateColumn", ex);
            }
        }

        /// <summary>
        /// Adapts the filter callback signature by passing only the filter's single item on to
        /// BuildErrorWhere.
        /// </summary>
        private WhereBuilder GetErrorFilterWhere(SqlColumn column, MSearchFilter filter)
        {
            MSearchFilterItem filterItem = filter.FilterItem;
            return BuildErrorWhere(column, filterItem);
        }

        /// <summary>
        /// Maps the error filter choice to SQL. A value of 0 keeps rows whose LocalStatus is
        /// neither empty, "[]" nor null, and a value of 1 keeps rows where it is one of those. Two
        /// selected values build error OR empty, which matches every row, and set value to null so
        /// that neither branch below adds anything. A null or empty ValueList leaves value at 0, so
        /// only error rows are shown.
        /// </summary>
        private WhereBuilder BuildErrorWhere(SqlColumn column, MSearchFilterItem filterItem)
        {
            WhereBuilder where = new WhereBuilder();
            WhereBuilder emptyWhere = new WhereBuilder();
            try
            {
                int? value = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    WhereBuilder errorWhere = Tables.ComponentHighlightsEditor.LocalStatus != "" & Tables.ComponentHighlightsEditor.LocalStatus != "[]" & Tables.ComponentHighlightsEditor.LocalStatus != new Value(null);
                    emptyWhere = Tables.ComponentHighlightsEditor.LocalStatus == "" | Tables.ComponentHighlightsEditor.LocalStatus == "[]" | Tables.ComponentHighlightsEditor.LocalStatus == new Value(null);
                    where = errorWhere | emptyWhere;
                    value = null;
                }
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    // A single choice is parsed with 0 as the fallback, so text that does not
                    // parse also selects error rows. For example, ["1"] gives 1 and the
                    // empty-status condition, while a value such as 2 adds nothing and returns an
                    // empty where.
                    value = MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                if (value == 0)
                {
                    where.And(Tables.ComponentHighlightsEditor.LocalStatus != "" & Tables.ComponentHighlightsEditor.LocalStatus != "[]" & Tables.ComponentHighlightsEditor.LocalStatus != new Value(null));
                }
                if (value == 1)
                {
                    where.And(Tables.ComponentHighlightsEditor.LocalStatus == "" | Tables.ComponentHighlightsEditor.LocalStatus == "[]" | Tables.ComponentHighlightsEditor.LocalStatus == new Value(null));
                }
                return where;
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("BuildErrorWhere", ex);
                // Whatever conditions were built before the exception are returned, possibly none,
                // so the filter then does not narrow the rows.
                return where;
            }
        }

        /// <summary>
        /// Rebuilds the shared SearchColumn from BIdea.DisplayColumn instead of the highlight
        /// display columns. Only the search descriptors are kept, and the grid columns that
        /// CreateColumn makes are discarded.
        /// </summary>
        private void InitSearchColumn()
        {
            try
            {
                SearchColumn = new List<MSearchColumnType>();
                foreach (var item in BIdea.DisplayColumn)
                {
                    CreateColumn(item.Value, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn);
                    if (searchColumn != null)
                    {
                        SearchColumn.Add(searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("InitSearchColumn", ex);
            }
        }
        #endregion

        #region 事件注册
        /// <summary>
        /// Wires the buttons, grid callbacks, advanced search combo box and editor panel.
        /// IniAdvSearch is started last, once the combo box's paths and handlers are set.
        /// </summary>
        private void InitializeControlBinder()
        {
            Button_Add.Click += Add_Click;

            Button_Export.Click += Export_Click;
            Button_Delete.Click += Delete_Click;
            Button_DeleReAdd.Click += DeleReAdd_Click;
            Button_Restore.Click += Restore_Click;
            Button_Copy.Click += Copy_Click;
            Button_Paste.Click += Paste_Click;
            Button_Cut.Click += Cut_Click;
            Button_WordEdit.Click += WordEdit_Click;
            Button_AddBatch.Click += AddBatch_Click;
            JwButtonBoxItem_Upload.Click += Upload_Click;

            // Both callbacks go through GetSearchIndexs, so every load or index request records
            // the grid's condition and sort before any query runs.
            JwDataGrid_Content.GetSearchIndex = condition => GetSearchIndexs(condition);
            // The argument GetSearchIndexs(condition) is evaluated before GetIndexs runs. That way
            // Cache.Sort already holds the condition's sort when the cache queries.
            JwDataGrid_Content.LoadData = condition => Cache.GetIndexs<ComponentHighLightsItem>(GetSearchIndexs(condition));
            JwDataGrid_Content.SearchWatermark = LanguageHelper.StringReplace(LocalMenu_Idea.Search, LocalMenu_Idea.Creative);
            JwDataGrid_Content.SearchUnique = "ControlPlan_Idea_Search" + 307;
            JwDataGrid_Content.SelectedKeysChanged += OnSelectedKeysChanged;
            JwDataGrid_Content.TrackingFilterEvent += TrackFilter;
            JwDataGrid_Content.TrackingSortChangedEvent += TrackSort;
            JwDataGrid_Content.TrackingTextSearchEvent += TrackTextSearch;

            // Templates bind by UUID and show their TemplateName. AdvSearchDelete_Click matches
            // templates by this same UUID.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearchItem_MouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearchAdd_Click;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearchDelete_Click;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearchEdit_Click;
            IniAdvSearch();
            // The editor panel pulls the selection and count from this control and calls back into
            // it to refresh the grid and itself after edits.
            HighLightsEdit.GetSelectedKey += GetSelectedIndexs;
            HighLightsEdit.GetSelectedCount += GetSelectedCount;
            HighLightsEdit.RefreshGrid += RefreshGridAndEditor;
            HighLightsEdit.BidingRelation.Click += BidingRelation_Click;
         
            // Edits made in the panel are carried out by BComponentHighLights.UpdataEditor. This
            // is a delegate combination, so handlers attached earlier also stay attached.
            HighLightsEdit.mEditMethod += BComponentHighLights.UpdataEditor;
            HighLightsEdit.SetTable(Tables.ComponentHighlightsEditor);
        }

        /// <summary>
        /// Builds the cached query. The inner joins drop editor rows that have no component list
        /// row or no account row. The left join keeps components that have no statistics row, with
        /// null statistics values.
        /// </summary>
        private Command GetCmd()
        {
            Command command = Tables.ComponentHighlightsEditor.Select(BComponentHighLights.DisplayColumn.Values.ToArray());
            command.InnerJoin(Tables.ComponentList, new ColumnPair(Tables.ComponentHighlightsEditor.ComponentID, Tables.ComponentList.ComponentId));
            command.InnerJoin(Tables.Account, new ColumnPair(Tables.ComponentList.AccountId, Tables.Account.AccountId));
            command.LeftJoin(Tables.ComponentReportStatis, new ColumnPair(Tables.ComponentList.ComponentId, Tables.ComponentReportStatis.ComponentId));
            // GetSqlText is called for a DB index derived from a fixed id, and its return value is
            // not kept.
            command.GetSqlText(DBKeyHelper.GetDBIndex(210812805L));
            return command;
        }

        #region 绑定关系

        /// <summary>
        /// Opens the bind-type editor. It passes the selection count, a delegate for the selected
        /// keys grouped by DB index id, and BComponentHighLights.UpdateBindType as the save step,
        /// and refreshes the grid and editor afterwards.
        /// </summary>
        public void BidingRelation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EditManager.ShowEditBindType(GetSelectedCount(), ELocalMateriayType.ComponentHighLight, RefreshGridAndEditor, Window.GetWindow(this), GetSelectedDic, BComponentHighLights.UpdateBindType);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(LocalMenu_Structure.Table_Id, ex);
            }
        }
        /// <summary>
        /// Makes the same call as BidingRelation_Click and does not read its string argument.
        /// </summary>
        private void EditBindType(string obj)
        {
            try
            {
                EditManager.ShowEditBindType(GetSelectedCount(), ELocalMateriayType.ComponentHighLight, RefreshGridAndEditor, Window.GetWindow(this), GetSelectedDic, BComponentHighLights.UpdateBindType);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(LocalMenu_Structure.Table_Id, ex);
            }
        }

        #endregion

        /// <summary>
        /// 复制上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Like the other toolbar handlers, the click is tracked before the CanOperate
                // gate, so blocked and empty-selection clicks are tracked too.
                TrackingManager.ClickAsync(ETrackCode.Plan, 1001000L, "复制修改上传计划", EData.GetAttachBinderData());
                if (!OperationHelper.CanOperate())
                {
                    return;
                }

                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    PopupMessagBox.Show(MessageNotice.notseeditemssupport, MessageNotice.titile, false);
                    return;
                }

                // GetSelectedDic is passed as a method group, so the window reads the selection
                // when it calls the delegate, not when it is constructed.
                UploadWindow uploadWindow = new UploadWindow(GetSelectedDic, EData, false);               
                ShellWindow.PopupShowDialog(LocalMenu_Idea.Upload, uploadWindow, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                AppLog.Log.Error("复制上传", ex);
            }
        }

        private void AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch add does not need a selection. It opens the batch-add module on the unit
                // tree in one-to-many mode.
                TrackingManager.ClickAsync(ETrackCode.Plan, 1004000L, "全平台新建关键词", EData.GetAttachBinderData());
                if (!OperationHelper.CanOperate())
                {
                    return;
                }

                //单位树启用单位选择
                ModuleBatchAddAction moduleBatchAddKeyWord = new ModuleBatchAddAction();
                moduleBatchAddKeyWord.SetType(EData, EExBatchTreeType.UnitTree, EPlanBatchAddType.OneToMore, true);
                ShellWindow.PopupShowDialog(BatchAdd.ComponentHighLightPopupShowTitle, moduleBatchAddKeyWord, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(LocalMenu_Structure.Table_Id, ex);
            }
        }

        private void WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1010000L, "智能编辑", EData.GetAttachBinderData());
                if (!OperationHelper.CanOperate())
                {
                    return;
                }

                int count = GetSelectedCount();
                if (count == 0)
                {
                    PopupMessagBox.Show(MessageNotice.notseeditemssupport, MessageNotice.titile, false);
                    return;
                }


                // Maps each word-edit mode to its BComponentHighLights handler. ModuleWordEdit
                // calls the handler for the mode the user picks, passing a progress object, an id
                // and a list of ids.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> smodify = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>();
                smodify.Add(EWordEditType.Attach, BComponentHighLights.WordEditCommon);
                smodify.Add(EWordEditType.Replace, BComponentHighLights.WordEditReplace);
                smodify.Add(EWordEditType.Insert, BComponentHighLights.WordEditInsert);
                smodify.Add(EWordEditType.Delete, BComponentHighLights.WordEditDelete);



                // The module gets the count taken at click time and the GetSelectedDic delegate,
                // and it refreshes the grid and editor when done.
                ModuleWordEdit moduleWordEdit = new ModuleWordEdit(EData, count, GetSelectedDic, smodify,
                    RefreshGridAndEditor, null);
                ShellWindow.PopupShowDialog("智能编辑", moduleWordEdit, Window.GetWindow(this));

            }
            catch (Exception ex)
            {

                AppLog.Log.Error(LocalMenu_Structure.Table_Id, ex);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1007000L, "剪切", EData.GetAttachBinderData());
                if (!OperationHelper.CanOperate())
                {
                    return;
                }


                // Cut reads the count straight from the grid, while WordEdit and Export go through
                // GetSelectedCount. Both give the same value.
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    PopupMessagBox.Show(MessageNotice.notseeditemssupport, MessageNotice.titile, false);
                    return;
                }

                // Cut and Copy differ only in the CopyCutPasteType flag. GetSelectedKeys and
                // Convert are passed as delegates together with the columns BComponentHighLights
                // copies.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BComponentHighLights.mCopyColumn,
                   EData, CopyCutPasteType.cut, BComponentHighLights.Copy);

            }
            catch (Exception ex)
            {
                AppLog.Log.Error("剪切", ex);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1008000L, "粘贴", EData.GetAttachBinderData());


                if (!OperationHelper.CanOperate())
                {
                    return;
                }

                // Pasting is a silent no-op unless the clipboard model was filled from this same
                // material type.
                if (CopyCutPasteHelper.GetModel().DataType != EData)
                {
                    return;
                }

                ModuleBatchCopy modulebatchCopy = new ModuleBatchCopy();
                modulebatchCopy.setmdeliveryMode(1);
                // The paste targets plans. PasteSubmit receives the chosen plan ids when the
                // dialog is submitted.
                modulebatchCopy.SetType(EData, ELocalMateriayType.Plan);
                modulebatchCopy.ClickSubmit += PasteSubmit;

                // The grid is refreshed and the save is tracked only when the dialog reports
                // success.
                if (ShellWindow.PopupShowDialog(LocalMenu_Idea.BatchCopy, modulebatchCopy, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.Plan, 1008001L, "粘贴保存点击", EData.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(LocalMenu_Structure.Table_Id, ex);
            }

        }

        /// <summary>
        /// Pastes every clipboard row into every chosen target. One shared Progress is sized at
        /// rows times targets, for example 3 copied rows into 4 plans gives a total of 12.
        /// OperationHelper.Process runs a child Progress per target, and each child calls
        /// BComponentHighLights.Paste with all source rows and then ends.
        /// </summary>
        private IResult PasteSubmit(UserControlPopup.ButtonType obj, UserControlPopup modulepopup)
        {
            ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)modulepopup;
            var planResult = moduleBatchCopy.Result.Data;
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            // The clipboard keys are grouped by DB index id, in the same shape as GetSelectedDic
            // returns.
            var copySource = Convert(data.Indexs);

            string txt = LocalMenu_Idea.BatchCopy;
            var progress = new Progress(txt, null);
            int total = data.Indexs.Count * planResult.Keys.Count;
            progress.TotalValue = total;
            progress.SetValue(0.0);

            IResult result = OperationHelper.Process(planResult.Keys.ToList(), item =>
            {
                return new Prilarix.Common.Progress { StartRunFunction = (p, parent) => {
                    BComponentHighLights.Paste(item, data.EditType, copySource, progress);
                    return Prilarix.Common.ProgressState.End;
                } };

            }, txt, "");
            // On success the dialog's own result is returned, so the caller sees the plan result.
            // Otherwise the process result carries the failure.
            if (result.State == EnumState.Success)
            {
                return moduleBatchCopy.Result;
            }
            return result;
        }
        #endregion
        #region 按钮事件

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1006000L, "复制", EData.GetAttachBinderData());
                if (!OperationHelper.CanOperate())
                {
                    return;
                }


                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    PopupMessagBox.Show(MessageNotice.notseeditemssupport, MessageNotice.titile, false);
                    return;
                }

                // Same call as Cut_Click with the copy flag. Copying does not refresh the grid.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BComponentHighLights.mCopyColumn,
                    EData, CopyCutPasteType.copy, BComponentHighLights.Copy);

            }
            catch (Exception ex)
            {
                AppLog.Log.Error(LocalMenu_Structure.Table_Id, ex);
            }

        }


        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1009000L, "还原", EData.GetAttachBinderData());
                if (!OperationHelper.CanOperate())
                {
                    return;
                }


                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    PopupMessagBox.Show(MessageNotice.notseeditemssupport, MessageNotice.titile, false);
                    return;
                }


                // Restore gets RefreshData as its completion callback, so the grid reloads after
                // the restore.
                RestoreManager.Restore(GetSelectedDic, count, EData, BComponentHighLights.Restore, RefreshData);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("还原", ex);
            }
        }

        /// <summary>
        /// 删除重建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1005001L, "删除重建", EData.GetAttachBinderData());
                if (!OperationHelper.CanOperate())
                {
                    return;
                }


                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    PopupMessagBox.Show(MessageNotice.notseeditemssupport, MessageNotice.titile, false);
                    return;
                }

                // DeleteManager receives the selection delegate, the click-time count, the
                // material type and the rebuild handler.
                DeleteManager.DeleReAdd(GetSelectedDic, count, EData, BComponentHighLights.DeleteReAdd);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("删除重建", ex);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1005000L, "删除", EData.GetAttachBinderData());
                if (!OperationHelper.CanOperate())
                {
                    return;
                }


                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    PopupMessagBox.Show(MessageNotice.notseeditemssupport, MessageNotice.titile, false);
                    return;
                }

                // Plain delete goes through the same manager with BComponentHighLights.Delete as
                // the handler.
                DeleteManager.Delete(GetSelectedDic, count, EData, BComponentHighLights.Delete);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("删除", ex);
            }


        }
        /// <summary>
        /// 新增按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 1003000L, "新增关键词", EData.GetAttachBinderData());
                if (!OperationHelper.CanOperate())
                {
                    return;
                }
               
                // The add dialog calls SaveComponent for each item it creates. The grid control is
                // refreshed only when the dialog returns true.
                ComponentAutoAdd componentAutoAdd = new ComponentAutoAdd(EData, SaveComponent);
                if (ShellWindow.PopupShowDialog(EData.GetAttachBinderData() + "新增", componentAutoAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("新增关键词", ex);
            }
        }
        /// <summary>
        /// Turns dialog values into editor column values. Each key in arg3 is matched to an editor
        /// table column by exact, case-sensitive name, and keys with no match are logged and
        /// skipped. k picks the binding level: 0 gives level 1 with the single item id, 1 gives
        /// level 2 with dic's keys serialized by MyJson, and 2 gives level 3 with all ids from
        /// dic's lists flattened and serialized. Any other k adds no level or binding. The method
        /// returns true in every case.
        /// </summary>
        private bool SaveComponent(long item, Dictionary<long, List<long>> dic, Dictionary<string, object> arg3, int k)
        {
            Dictionary<SqlColumn, object> sValues = new Dictionary<SqlColumn, object>();
            List<Column> columns = Tables.ComponentHighlightsEditor.GetColumns().ToList();
            foreach (var key in arg3.Keys)
            {
                Column c = columns.Find(x => x.Name.Equals(key));
                if (c is null)
                {
                    AppLog.Log.Error("没有在DisplayColumn找到" + key);
                    continue;
                }
                sValues[(SqlColumn)c] = arg3[key];
            }
            switch (k)
            {
                case 0:
                    // Dictionary.Add throws if arg3 already supplied ComponentLevel or
                    // ComponentBindings under their column names, because those keys were set in
                    // the loop above.
                    sValues.Add((SqlColumn)Tables.ComponentHighlightsEditor.ComponentLevel, 1);
                    sValues.Add((SqlColumn)Tables.ComponentHighlightsEditor.ComponentBindings, item);
                    break;
                case 1:
                    sValues.Add((SqlColumn)Tables.ComponentHighlightsEditor.ComponentLevel, 2);
                    sValues.Add((SqlColumn)Tables.ComponentHighlightsEditor.ComponentBindings, MyJson.SerializeObject(dic.Keys.ToList()));
                    break;
                case 2:
                    sValues.Add((SqlColumn)Tables.ComponentHighlightsEditor.ComponentLevel, 3);
                    List<long> Keyword = new List<long>();
                    // Null lists are skipped. For example, dic {10:[1,2], 11:null} with k 2
                    // serializes the list 1,2.
                    foreach (List<long> ulist in dic.Values)
                    {
                        if (ulist != null)
                        {
                            Keyword.AddRange(ulist);
                        }
                    }
                    sValues.Add((SqlColumn)Tables.ComponentHighlightsEditor.ComponentBindings, MyJson.SerializeObject(Keyword));
                    break;
            }

            return true;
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
                TrackingManager.ClickAsync(ETrackCode.Export, 1002000L, "导出", "亮点组件");
                if (!OperationHelper.CanOperate())
                {
                    return;
                }

                int count = GetSelectedCount();
                if (count == 0)
                {
                    PopupMessagBox.Show(MessageNotice.notseeditemssupport, MessageNotice.titile, false);
                    return;
                }

                // A second tracking call is made once a selection exists, under a different code
                // and category from the first.
                TrackingManager.ClickAsync(ETrackCode.Export, 1012000L, "导出", "创意管理");
                string exportPath = AppConfig.Method.GetExportPathEvent();
                string fileName = string.Empty;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = exportPath;
                // The suggested name comes from FileHelper for the last export directory, the base
                // name 亮点组件 and the csv extension.
                dialog.FileName = FileHelper.FileAttachNum_FileName(exportPath, "亮点组件", "csv");
                dialog.DefaultExt = "csv";
                dialog.Filter = "CSV文件|*.csv";
                dialog.RestoreDirectory = true;
                // ShowDialog returns a nullable bool. Only an explicit false, meaning cancel,
                // stops the export here.
                if (dialog.ShowDialog() == false)
                {
                    return;
                }

                FileInfo fileInfo = new FileInfo(dialog.FileName);
                // The chosen directory is stored as the next export starting point before anything
                // is written.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                fileName = dialog.FileName;
                List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> columns = JwDataGrid_Content.GetJwColumns();
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }
                // Only visible columns are exported, and the tag and local status columns are
                // always left out, compared by lowercased name.
                foreach (var column in columns)
                {
                    if (column.Visibility == Visibility.Visible
                        && !column.Column.Name.ToLower().Equals(Tables.ComponentHighlightsEditor.EditorTag.Name.ToLower())
                        && !column.Column.Name.ToLower().Equals(Tables.ComponentHighlightsEditor.LocalStatus.Name.ToLower()))
                    {
                        columnsList.Add(column);
                    }
                }

                string title = "亮点组件";
                // The export runs under a progress window. The count taken at click time becomes
                // the expected total.
                OperationHelper.RunProgress(title, "正在导出", progress => ExportSelected(progress, count, fileName, columnsList, title), null, 0);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("导出", ex);
            }
        }

        /// <summary>
        /// Writes a header row of export titles, then one row per selected grid row, and reports
        /// progress after each row. success always equals the number of rows returned. If the grid
        /// returns fewer rows than count, the difference is reported as failures. For example,
        /// count 10 with 8 rows returned reports 8 successes and 2 failures.
        /// </summary>
        private void ExportSelected(CustomProgress progress, int count, string fileName, List<ExGridDataColumn> columnsList, string title)
        {
            int total = count;
            int success = 0;
            progress.ReportProgress(0, total);
            int index = 0;
            // FileMode.Create overwrites an existing file, so the file is truncated even if the
            // method returns early below.
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                // Text is written with Encoding.Default, whose code page depends on the runtime
                // and the machine.
                using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
                {
                    using (CsvWriter csv = new CsvWriter(writer, CSVConfig.GetConfig(",")))
                    {
                        // With no columns the method leaves an empty file and returns without
                        // reporting completion.
                        if (columnsList == null || columnsList.Count == 0)
                        {
                            return;
                        }
                        foreach (var column in columnsList)
                        {
                            csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.ComponentHighLight, column));
                        }
                        csv.NextRecord();
                        foreach (DataReaderItem row in JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray()))
                        {
                            index++;
                            success++;
                            foreach (var column in columnsList)
                            {
                                // Values are read by the grid column. Null becomes an empty field,
                                // and anything else is formatted by AccountExportHelper for the
                                // underlying SqlColumn.
                                object value = row[column.Column];
                                if (value == null)
                                {
                                    csv.WriteField(string.Empty);
                                }
                                else
                                {
                                    csv.WriteField(AccountExportHelper.GetIdeaContent((SqlColumn)column.Column.Column, value));
                                }
                            }
                            progress.ReportProgress(index, total, success);
                            csv.NextRecord();
                        }
                    }
                }
            }
            progress.ReportComplete(success, total - success, fileName, title, "导出完成");
            TrackingManager.ClickAsync(ETrackCode.Export, 1012001L, "导出完成", "创意管理");
        }

       
        #region 按钮共用的方法
        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            // Reloads through the grid, which calls LoadData and therefore GetSearchIndexs again.
            JwDataGrid_Content.ToRefreshData();
        }
        #endregion
        #endregion


        /// <summary>
        /// Refreshes the grid first, then reloads the editor panel with the grid's current selected
        /// keys.
        /// </summary>
        private void RefreshGridAndEditor()
        {
            FreshControl();
            HighLightsEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// 完整查询
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition obj)
        {
            // Builds one SearchIndex per left-tree item. Each index takes the item's account DB
            // index and the grid's current where, so every account is queried with the same
            // filter. A null condition gets past the where check but fails at obj.Sort, which is
            // logged and returns null.
            try
            {

                ExGridDataCondition = obj;
            
                List<SearchIndex> Sindexs = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex sindex = new SearchIndex();
                    sindex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (ExGridDataCondition != null && ExGridDataCondition.Where != null)
                    {
                        sindex.Where = ExGridDataCondition.Where;
                    }
                    Sindexs.Add(sindex);
                    // DBKeyHelper.ReportStatis is called for the statistics table on every index
                    // before the query runs.
                    DBKeyHelper.ReportStatis(Tables.ComponentReportStatis, sindex.Index);
                }
                Cache.Sort = obj.Sort;

                return Sindexs.ToArray();
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("IdeaShuaXinShuJu", ex);
                return null;
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> selectedIndexList = new List<SelectedIndex<long>>();
            try
            {
                // Flattens the nested grouping into one SelectedIndex per platform and DB id, each
                // carrying its list of row ids.
                var sDic = GroupSelectedKeys(JwDataGrid_Content.GetSelectedKeys());
                foreach (var item in sDic)
                {
                    foreach (var item2 in item.Value)
                    {
                        selectedIndexList.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
                    }
                }


            }
            catch (Exception ex)
            {
                AppLog.Log.Error("SelectedDbIndexAndKeys", ex);
            }
            return selectedIndexList;
        }

        /// <summary>
        /// Groups keys by platform, then by DB id. Each key's first value is cast to string and
        /// parsed, with 0 as the fallback. For example, (plat 1, db 5, "7"), (1, 5, "8") and (2, 9,
        /// "3") give {1: {5: [7, 8]}, 2: {9: [3]}}.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupSelectedKeys(List<SearchKey> arrKeys)
        {
            Dictionary<int, Dictionary<long, List<long>>> dic = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] kList = arrKeys.ToArray();
            if (kList == null || kList.Length == 0)
            {
                return dic;
            }

            foreach (var key in kList)
            {
                int plat = key.DBIndex.Plat;
                long dbId = key.DBIndex.ID;
                long id = MyConvert.ToLong((string)key.Key[0], 0);
                if (!dic.ContainsKey(plat))
                {
                    dic[plat] = new Dictionary<long, List<long>>();
                }
                if (!dic[plat].ContainsKey(dbId))
                {
                    dic[plat][dbId] = new List<long>();
                }
                dic[plat][dbId].Add(id);
            }
            return dic;
        }
        /// <summary>
        /// 选中key改变触发
        /// </summary>
        /// <param name="obj"></param>
        private void OnSelectedKeysChanged(List<string> obj)
        {
            try
            {
                // The editor panel is reloaded with the new selection. Failures are only logged,
                // so the grid stays usable.
                HighLightsEdit.LoadData(obj);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("picSelectKey1", ex);
            }
        }
        /// <summary>
        /// 获取数量
        /// </summary>
        /// <returns></returns>
        private int GetSelectedCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }
        private ComponentHighLightsItem GetSelectedItem()
        {
            List<SearchKey> s = JwDataGrid_Content.GetSelectedKeys();
            // Returns null unless exactly one row is selected.
            if (s == null || s.Count != 1) return null;
            return s[0] as ComponentHighLightsItem;
        }
        //获取Items
        private List<ComponentHighLightsItem> GetSelectedItems()
        {
            List<SearchKey> s = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentHighLightsItem> list = new List<ComponentHighLightsItem>();
            // No selection returns null rather than an empty list. A key that is not a
            // ComponentHighLightsItem adds a null entry.
            if (s == null || s.Count == 0) return null;
            foreach (var item in s)
            {
                list.Add(item as ComponentHighLightsItem);
            }
            return list;
        }
        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }
        private Dictionary<long, List<long>> GetSelectedDic()
        {

            List<SearchKey> _Keys = new List<SearchKey> { };
            // This is the delegate handed to the upload, delete, restore, bind and word-edit
            // helpers. It reads the grid's keys inside InvokeHelper.Invoke and groups them with
            // Convert.
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_Content.GetSelectedKeys();

            }, null, true);
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups row ids by DB index id only, ignoring platform. For example, keys (db 5, 7), (5,
        /// 8) and (9, 3) give {5: [7, 8], 9: [3]}. Key[0] is unboxed as long, so it must hold a
        /// boxed long.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> kValue = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!kValue.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    kValue[aKeys[i].DBIndex.ID] = new List<long>();
                }
                kValue[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }

            return kValue;

        }
        #region 备查表
        /// <summary>
        /// Rebuilds the columns from the current user configuration, applies them to the existing
        /// grid and cache, then reloads the data.
        /// </summary>
        internal void ResetGridColumn()
        {
            try
            {
                var result = GetColoumn(out int treeIndex);
                JwDataGrid_Content.ResetColumn(Cache, result, treeIndex);
                RefreshData();
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(LocalMenu_Structure.Backup_Table, ex);
            }
        }

        private void FreshControl()
        {
            JwDataGrid_Content.FreshChontrol();
        }
        /// <summary>
        /// 全文搜索跟踪
        /// </summary>
        /// <param name="obj"></param>
        private void TrackTextSearch(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.Plan, 2001001L, "全局搜索", "创意管理");
        }

        /// <summary>
        /// 排序跟踪
        /// </summary>
        /// <param name="obj"></param>
        private void TrackSort(object obj)
        {
            string columnName = string.Empty;
            if (obj is JwDataGridColumnSort column)
            {
                columnName = column.ColumnSortName;
            }
            // The column name is empty when the event argument is not a JwDataGridColumnSort.
            TrackingManager.ClickAsync(ETrackCode.Plan, 2003001L, "排序按照" + columnName, "创意管理");
        }

        /// <summary>
        /// 筛选跟踪
        /// </summary>
        /// <param name="obj"></param>
        private void TrackFilter(object obj)
        {
            // Only filters raised on an ExGridDataColumn are tracked.
            if (obj is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 2002001L, "筛选按照" + column.ColumnName, "创意管理");
            }
        }
        #endregion

        #region 高级筛选
        /// <summary>
        /// Applies a saved template when its row is clicked. The template comes from the clicked
        /// Border's Tag, and a template whose conditions build no where clause is ignored.
        /// </summary>
        private void AdvSearchItem_MouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null) return;
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0) return;
            // Uses the literal key "AdvSearchType", the same key AdvSearchSaved uses, not the
            // field's value.
            JwDataGrid_Content.SetFilterCustomWhere("AdvSearchType", item.TemplateName, where);
        }
        
        /// <summary>
        /// ANDs together the where clause of every condition, skipping conditions that build
        /// nothing. Date conditions with AgeUnEqual become AgeEqualNull, and those with AgeEqual
        /// become AgeUnEqualNull, each with a single empty text and value. This rewrites the
        /// template's condition objects in place, so on later calls the rewritten sign no longer
        /// matches and the condition goes through the general path.
        /// </summary>
        public  WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) return where;
            foreach (var item in conditions)
            {
                var c = item.Column.Name.ToString().ToLower();

                if (item.Column.Type == DataType.MDate)
                {
                    if (item.Filter.FilterSign == EFilterSign.AgeUnEqual || item.Filter.FilterSign == EFilterSign.AgeEqual)
                    {
                        // The rewritten sign is no longer AgeEqual, so the next line cannot swap
                        // the same condition back.
                        if (item.Filter.FilterSign == EFilterSign.AgeUnEqual) { item.Filter.FilterSign = EFilterSign.AgeEqualNull; item.Filter.TextList = new List<string> { "" }; item.Filter.ValueList = new List<object> { "" }; }

                        if (item.Filter.FilterSign == EFilterSign.AgeEqual) { item.Filter.FilterSign = EFilterSign.AgeUnEqualNull; item.Filter.TextList = new List<string> { "" }; item.Filter.ValueList = new List<object> { "" }; }
                        var whereDate = AdvSearchManager.FilterValue(item.Column, item.Filter);
                        if (whereDate.WhereCount > 0)
                        {
                            where.And(whereDate);
                        }
                        continue;
                    }


                }
                var whe = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (whe.WhereCount > 0)
                {
                    where.And(whe);
                }
            }
            return where;
        }


        private void AdvSearchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The edit and delete buttons carry their template in Tag. Any other sender or tag
                // is ignored.
                if (!(sender is Button button)) return;
                if (!(button.Tag is MAdvSearchTemplateItem item)) return;

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Opens the dialog pre-filled with the chosen template, the shared SearchColumn
                // list and AdvSearchSaved as the save callback.
                moduleAdvSearch.IniAdvSearch(AdvSearchType, SearchColumn, AdvSearchSaved, item);
                ShellWindow.PopupShowDialog(LocalMenu_Idea.Screening, moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(AdvSearchType + "按钮事件异常", ex);
            }

        }

        //删除
        private void AdvSearchDelete_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                if (!(sender is Button button)) return;
                if (!(button.Tag is MAdvSearchTemplateItem item)) return;

                if (JwMessageBox.Show(LocalMenu_Idea.ScreeningTitile1 + item.TemplateName + LocalMenu_Idea.ScreeningTitile2, MessageNotice.titile, JwMessageBoxButton.OkCancel) == MessageBoxResult.OK)
                {
                    // Templates are re-read from the store, so the removal is matched by UUID
                    // rather than by object identity with the clicked item.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(AdvSearchType, DataCache.UserId, Tables.DataBase);

                    MAdvSearchTemplateItem delItem = null;
                    foreach (var template in templates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            delItem = template;
                            break;
                        }
                    }
                    if (delItem != null) templates.Remove(delItem);
                    // The list is saved even when no UUID matched. The combo box is then reloaded
                    // from the store.
                    AdvSearchManager.SaveTemplates(AdvSearchType, DataCache.UserId, templates);

                    IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(AdvSearchType + "删除异常", ex);
            }
        }


        private void AdvSearchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // A null template opens the dialog for a new one.
                moduleAdvSearch.IniAdvSearch(AdvSearchType, SearchColumn, AdvSearchSaved, null);
                ShellWindow.PopupShowDialog(LocalMenu_Idea.Screening, moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(AdvSearchType + "新增异常", ex);
            }
        }
        /// <summary>
        /// Reloads the template list, then applies the saved template at once. Unlike a click, an
        /// empty where is still applied before the refresh.
        /// </summary>
        private void AdvSearchSaved(MAdvSearchTemplateItem item)
        {
            IniAdvSearch();
            if (item == null) return;
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere("AdvSearchType", item.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 高级查询
        /// </summary>
        private void IniAdvSearch()
        {
            // Templates are read on a worker thread. ItemsSource is set through
            // InvokeHelper.BeginInvoke, so the combo box is filled asynchronously after the read.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(AdvSearchType, DataCache.UserId, Tables.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true);
            }, "");

        }

        internal void SetPlanFilter(KeyValueItem obj)
        {
            try
            {
                // The plan id comes from the item's Tag. A value that does not parse gives 0, and
                // 0 or a negative id adds no filter.
                long PlanId = MyConvert.ToLong(obj.Tag, 0);

                if (PlanId > 0)
                {
                    string FilterName = obj.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(Tables.PlanList.PlanId == PlanId);
                    // The filter is attached under the key ComponentHighLightsPlanId, with the
                    // item's Key as its display name.
                    JwDataGrid_Content.SetFilterAttach(AdvSearchType + "PlanId", LocalMenu_Idea.SetPlanIdFilter, FilterName, where);
                }
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(LocalMenu_Idea.planfiltersearch, ex);
            }
        }
        #endregion
    }

}
