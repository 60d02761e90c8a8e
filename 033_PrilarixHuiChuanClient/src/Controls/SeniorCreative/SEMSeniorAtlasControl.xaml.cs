/*
 * Shows rows of the SEMSeniorAtlasEditor table in a WPF data grid, with a side editor (AutoEdit)
 * and toolbar commands to add, batch add, upload, copy, cut, paste, edit words and URLs, set
 * tracking parameters, delete, re-add, restore and export. The constructor builds a SearchCache
 * from QueryCommand and wires the events, and InitGridColoumn must then be called to build the
 * columns, which also fills the shared list of columns offered to advanced search. When the grid
 * loads, GetIndex turns the selected tree items and the grid's filter into one SearchIndex per
 * item, and the cache returns the matching rows. Selection changes feed AutoEdit, whose edits are
 * written back through BSEMSeniorAtlas and followed by FreshAndReloadEdit. Most commands first
 * require a selected row and post a tracking click, then hand a selection callback and a
 * BSEMSeniorAtlas method to a shared manager.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using DbHuiChuan = Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    public partial class SEMSeniorAtlasControl : MainControlContent
    {
        /// <summary>
        /// Default column set passed to ColumnConfigHelper.GetColumnConfig when the columns are
        /// built. Because it is static, every instance of this control shares the same list.
        /// </summary>
        private static List<ColumnConfigEnum> _defaultColumns = new() { ColumnConfigEnum.GridColumnOperate, ColumnConfigEnum.IdeaStatusTitle, ColumnConfigEnum.ErrorReason, ColumnConfigEnum.AccountName, ColumnConfigEnum.PlanName, ColumnConfigEnum.GroupName, ColumnConfigEnum.RepeatTag, ColumnConfigEnum.JwSET_SiteLinkText8070 };
        /// <summary>
        /// Static, so it is shared across instances. GetcolumnCount replaces it on each call with
        /// the searchable columns it builds, and the advanced-search dialogs read it. It therefore
        /// stays empty until a column build has run.
        /// </summary>
        private static List<MSearchColumnType> _CanSearchColumns = new();
        /// <summary>
        /// Row cache created in the constructor from QueryCommand and keyed by IdeaId and
        /// AccountId. InitGridColoumn, ResetDataGridColumn and the load callback all use it, so
        /// they depend on the constructor having run first.
        /// </summary>
        private readonly SearchCache _cache;
        /// <summary>
        /// Advanced-search domain key. It selects the saved template set, and the custom filter key
        /// is formed as Attach_ followed by this value.
        /// </summary>
        private readonly string _AdvType = TemplateAdvDomain.SEMSeniorAtlas;
        /// <summary>
        /// Maps AutoEdit key names to editor columns. It stays null until CreateColumnDic runs on
        /// the first OnSetEditValue or OnControlChanged call, and OnControlDicValueChanged returns
        /// early while it is still null.
        /// </summary>
        private Dictionary<string, SqlColumn> _ColumnsDic;
        /// <summary>
        /// Commands that BindHotkey attaches to key gestures in InitEvents. A command stays unbound
        /// when its hotkey is not configured.
        /// </summary>
        private RoutedCommand _addCommand = new RoutedCommand();
        private RoutedCommand _addBatchCommand = new RoutedCommand();
        private RoutedCommand _reAddCommand = new RoutedCommand();
        private RoutedCommand _copyCommand = new RoutedCommand();
        private RoutedCommand _cutCommand = new RoutedCommand();
        private RoutedCommand _deleteCommand = new RoutedCommand();
        private RoutedCommand _pasteCommand = new RoutedCommand();
        private RoutedCommand _restoreCommand = new RoutedCommand();
        private RoutedCommand _selectAllCommand = new RoutedCommand();
        /// <summary>
        /// Last settings returned by the word and URL edit dialogs, passed back in when the dialog
        /// is opened again. They change only when a dialog returns non-null data.
        /// </summary>
        private WordEditModel _wordEditModel;
        private URLEditModel _urlEditModel;
        #region grid

        /// <summary>
        /// Builds the columns and the frozen-column count, then initialises the grid with the cache
        /// and a descending sort on EditorTag. Any failure is logged and leaves the grid
        /// uninitialised.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                var columns = GetcolumnCount(out var fixCount);
                var sort = new ExGridDataSort(DbHuiChuan.SEMSeniorAtlasEditor.EditorTag, ListSortDirection.Descending);
                JwDataGrid_SEMSeniorAtlas.InitDataGrid(_cache, columns, sort, fixCount, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("初始化表格失败", ex);
            }

        }

        /// <summary>
        /// Returns the grid columns in display order and, through fixCount, the number of leading
        /// columns that stay frozen. Each configured column whose lower-cased name is in
        /// BSEMSeniorAtlas.DisplayColumn follows the LocalStatus and EditorTag columns. Configured
        /// names missing from DisplayColumn are skipped. fixCount starts at 3 and grows by one for
        /// each fixed configured column, so two fixed configured columns give 5.
        /// </summary>
        private List<ExGridDataColumn> GetcolumnCount(out int fixCount)
        {
            var configData = ColumnConfigHelper.GetColumnConfig(_defaultColumns, out _);
            var columns = new List<ExGridDataColumn>();
            // Reset here so that the static search list holds only the columns built by this call.
            // Each searchable column then adds its MSearchColumnType below.
            _CanSearchColumns = new List<MSearchColumnType>();

            // LocalStatus and EditorTag are placed ahead of the configured columns at positions 0
            // and 1. Their search types are discarded, so they never appear in advanced search.
            GetColumn(DbHuiChuan.SEMSeniorAtlasEditor.LocalStatus, out var localstatuscolumn, out _);
            if (localstatuscolumn != null)
            {
                columns.Insert(0, localstatuscolumn);
            }
            GetColumn(DbHuiChuan.SEMSeniorAtlasEditor.EditorTag, out var editcolumn, out _);
            if (editcolumn != null)
            {
                columns.Insert(1, editcolumn);
            }
            fixCount = 3;
            foreach (var item in configData)
            {
                // The lookup uses the lower-cased config name, so DisplayColumn keys are matched
                // in lower case. A fixed column that is not found here adds nothing to fixCount.
                if (Bll.BSEMSeniorAtlas.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var sqlcolumn))
                {
                    GetColumn(sqlcolumn, out var column, out var ecolumn);
                    if (column != null)
                    {
                        // The width saved in the column configuration overrides whatever GetColumn
                        // set.
                        column.Width = item.Width;
                        columns.Add(column);
                    }
                    if (ecolumn != null)
                    {
                        _CanSearchColumns.Add(ecolumn);
                    }
                    if (item.IsFixed)
                    {
                        fixCount++;
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// Chooses the cell template, filter and search type from the column's lower-cased name.
        /// Both outputs start as null. ecolumn stays null for operation, tag, repeattag and the two
        /// template site link columns. Any exception sets both outputs to null after logging, so
        /// callers must check each one for null.
        /// </summary>
        private void GetColumn(SqlColumn column, out ExGridDataColumn gColumn, out MSearchColumnType ecolumn)
        {
            try
            {
                gColumn = null;
                ecolumn = null;

                var columnname = column.Name.ToLower();
                switch (columnname)
                {
                    case "operation":
                        {
                            DataTemplate template = null;
                            // The resource lookup goes through InvokeHelper so that it runs on the
                            // dispatcher. The captured template is used on the next line, so the
                            // lambda must have completed by the time Invoke returns. A missing
                            // resource, or one that is not a DataGridTemplateColumn, throws here
                            // and ends in the catch below.
                            InvokeHelper.Invoke(new Action(() => { template = (Resources["GridColumnOperateTemplate"] as DataGridTemplateColumn).CellTemplate; }), null, true, DispatcherPriority.Normal);

                            // The operation column uses a custom filter whose choices come from
                            // CommonFilterHelper.ErrorFilter. CreateWhere turns the chosen values
                            // into a where clause.
                            gColumn = new ExGridDataColumn(column.Name, column, template, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.ErrorFilter, CreateWhere), default, 30);
                        }
                        break;
                    case "tag":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(new Action(() => { template = (Resources["PauseIdeaStatusTemplate"] as DataGridTemplateColumn).CellTemplate; }), null, true, DispatcherPriority.Normal);
                            // The tag column's custom filter uses the TagFilter choices and has no
                            // where factory, unlike the operation column.
                            gColumn = new ExGridDataColumn(column.Name, column, template, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.TagFilter, null), default, 30);
                        }
                        break;
                    // Plain text columns get a text filter in the grid and a text search type in
                    // advanced search.
                    case "title":
                    case "detailinfo":
                    case "url":
                    case "mobileurl":
                    case "planname":
                    case "groupname":
                    case "accountname":
                        {
                            gColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(), null);
                            ecolumn = new MSearchColumnType(column, FilterEnum.MSearchText);
                        }
                        break;
                    case "jwset_sitelink":
                        {
                            // Uses the same text filter and search as the plain text columns. The
                            // first flag is true, as for remark, and the cell uses the Check
                            // template type.
                            gColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, default, default, default, ExTemplateType.Check);
                            ecolumn = new MSearchColumnType(column, FilterEnum.MSearchText);
                        }
                        break;
                    case "ispause":
                        {
                            gColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null);
                            ecolumn = new MSearchColumnType(column, FilterEnum.MSearchEnum, EnumFilterManager.Pause);
                        }
                        break;
                    case "showmode":
                        {
                            // Show mode has a fixed two-item list with values 1 and 2, which the
                            // grid filter and the advanced search both use. GetExportValue renders
                            // the same values through EShowMode.
                            List<MEnumFilterItem> enumsShuang = new();
                            enumsShuang.Add(new MEnumFilterItem() { Text = "文字", Value = 1 });
                            enumsShuang.Add(new MEnumFilterItem() { Text = "图片", Value = 2 });

                            gColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, enumsShuang), null);
                            ecolumn = new MSearchColumnType(column, FilterEnum.MSearchEnum, enumsShuang);
                        }
                        break;
                    case "ideastatus":
                        {
                            // EnumFilterManager.IdeaStatus() is called twice: once for the grid
                            // filter and once for the search type.
                            gColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()), null);
                            ecolumn = new MSearchColumnType(column, FilterEnum.MSearchEnum, EnumFilterManager.IdeaStatus());
                        }
                        break;
                    case "remark":
                        {
                            gColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null);
                            ecolumn = new MSearchColumnType(column, FilterEnum.MSearchText);
                        }
                        break;
                    // Template-only columns have no grid filter and no advanced-search entry, so
                    // ecolumn is set to null explicitly.
                    case "repeattag":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(new Action(() => { template = (Resources["RepeatGridTemplate"] as DataGridTemplateColumn).CellTemplate; }), this, true, DispatcherPriority.Normal);

                            gColumn = new ExGridDataColumn(column, template, false, true, null, null);
                            ecolumn = null;
                        }
                        break;
                    case "jwset_sitelink30949":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(new Action(() => { template = (Resources["Jw_SiteLink30Template"] as DataGridTemplateColumn).CellTemplate; }), this, true, DispatcherPriority.Normal);

                            gColumn = new ExGridDataColumn(column, template, false, true, null, null);
                            ecolumn = null;
                        }
                        break;
                    case "jwset_sitelink113930":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(new Action(() => { template = (Resources["Jw_SiteLink130Template"] as DataGridTemplateColumn).CellTemplate; }), this, true, DispatcherPriority.Normal);

                            gColumn = new ExGridDataColumn(column, template, false, true, null, null);
                            ecolumn = null;
                        }
                        break;
                    // These site link columns are shown as plain text, with a text filter and text
                    // search.
                    case "adsitelink10940":
                    case "adsitelink20942":
                    case "adsitelink30948":
                    case "sitelink10941":
                    case "sitelinktext8070":
                        {
                            gColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(), null);
                            ecolumn = new MSearchColumnType(column, FilterEnum.MSearchText);
                        }
                        break;
                    // Any other name is treated as numeric, with a digit filter, a digit search
                    // and the title as the display name. A name ending in one of the three
                    // suffixes below gets text appended to the title. For example, a column titled
                    // T and named x_dysis2 is shown as T followed by 2天后.
                    default:
                        {
                            var asName = column.Title;
                            if (column.Name.EndsWith("dysis1_1"))
                            {
                                asName += "1_1天后";
                            }
                            else if (column.Name.EndsWith("dysis2"))
                            {
                                asName += "2天后";
                            }
                            else if (column.Name.EndsWith("dysis3"))
                            {
                                asName += "3天后";
                            }
                            gColumn = new ExGridDataColumn(column, asName, false, true, new ExGridDataFilterDigit(), null);
                            ecolumn = new MSearchColumnType(column, FilterEnum.MSearchDigit, null, asName, "");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The outputs are reset here because an exception can leave one of them already
                // assigned.
                gColumn = null;
                ecolumn = null;
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("构建搜索", ex);
            }


        }


        /// <summary>
        /// Custom where for the operation column filter, built on LocalStatus. An empty string, the
        /// text null and a null value all count as no status. One selected value 0, or a value
        /// count other than one or two, leaves enumInt at 0 and selects rows that have a status.
        /// One value 1 selects rows without a status. Two values give the OR of both cases, which
        /// matches every row, and set enumInt to null so that neither later branch overrides it.
        /// </summary>
        private WhereBuilder CreateWhere(SqlColumn column, MSearchFilter filter)
        {
            var w = new WhereBuilder();
            WhereBuilder localStatusWhere, temp = new();
            var localStatus = DbHuiChuan.SEMSeniorAtlasEditor.LocalStatus;
            try
            {
                var filterItem = filter.FilterItem;
                int? enumInt = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    localStatusWhere = localStatus != "" & localStatus != "null" & localStatus != new Value(null);
                    temp = localStatus == "" | localStatus == "null" | localStatus == new Value(null);


                    w = localStatusWhere | temp;
                    enumInt = null;
                }
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    // A single value other than 0 or 1 matches neither branch below, so the empty
                    // builder created at the top is returned.
                    enumInt = filterItem.ValueList[0].ToInt();
                }
                if (enumInt == 0)
                {
                    w = localStatus != "" & localStatus != "null" & localStatus != new Value(null);
                }
                if (enumInt == 1)
                {
                    w = localStatus == "" | localStatus == "null" | localStatus == new Value(null);
                }
                return w;
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("创建搜索Where异常", ex);
                return w;
            }

        }
        #endregion
        /// <summary>
        /// Creates the cache before InitEvents, because the load callback wired there reads it. The
        /// grid columns are not built here; InitGridColoumn builds them.
        /// </summary>
        public SEMSeniorAtlasControl()
        {
            InitializeComponent();
            _cache = new SearchCache(QueryCommand(), DbHuiChuan.SEMSeniorAtlasEditor.IdeaId, DbHuiChuan.Account.AccountId);
            InitEvents();
        }

        /// <summary>
        /// Wires the buttons, the grid callbacks, tracking, the advanced-search combo, AutoEdit and
        /// the hotkeys. It also starts a background load of the saved search templates.
        /// </summary>
        private void InitEvents()
        {


            Button_Add.Click += Button_Add_Click;

            Button_Export.Click += Button_Export_Click;


            Button_Delete.Click += Button_Delete_Click;
            Button_ReAdd.Click += Button_ReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            Button_WordEdit.Click += Button_WordEdit_Click;
            Button_URLEdit.Click += Button_URLEdit_Click;

            Button_AddBatch.Click += Button_AddBatch_Click;
            Button_AddPara.Click += Button_AddPara_Click;
            Button_DeletePara.Click += Button_DeletePara_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;


            // The grid calls these back, first to get the per-database search indexes and then to
            // fetch the rows for them.
            JwDataGrid_SEMSeniorAtlas.GetSearchIndex = JwDataGrid_SEMSeniorAtlas_GetSearchIndex;
            JwDataGrid_SEMSeniorAtlas.LoadData = JwDataGrid_SEMSeniorAtlas_LoadData;

            JwDataGrid_SEMSeniorAtlas.SearchWatermark = "输入计划、组、创意标题、文件、模板ID查询";
            JwDataGrid_SEMSeniorAtlas.SearchUnique = "Prilarix.HuiChuan.Client.Controls.SeniorCreative.SEMSeniorAtlasControl" + 307.ToString();


            // Selection changes go straight to AutoEdit, so the editor shows the selected rows.
            JwDataGrid_SEMSeniorAtlas.SelectedKeysChanged += JwDataGrid_SEMSeniorAtlas_SelectedKeysChanged;

            // Column header changes are saved through PermissionHelper.SaveColumnConfig.
            JwDataGrid_SEMSeniorAtlas.ColumnHeaderChanged += JwDataGrid_SEMSeniorAtlas_ColumnHeaderChanged;


            // The filter tracking handler posts a click only when its argument is an
            // ExGridDataColumn and ignores any other argument.
            JwDataGrid_SEMSeniorAtlas.TrackingFilterEvent += (a) =>
            {
                if (a is ExGridDataColumn column)
                {
                    TrackingManager.ClickAsync(ETrackCode.Datagrid, 2002001, $"搜索：{column.ColumnName}方式", "SEMSeniorAtlasControl");
                }
            };
            JwDataGrid_SEMSeniorAtlas.TrackingSortChangedEvent += (a) =>
            {
                // SortName stays empty when the argument is not a JwDataGridColumnSort, and the
                // click is tracked anyway.
                string SortName = string.Empty;
                if (a is JwDataGridColumnSort)
                {
                    SortName = ((JwDataGridColumnSort)a).ColumnSortName;
                }
                TrackingManager.ClickAsync(ETrackCode.Datagrid, 2003001, $"排序：{SortName}方式", "SEMSeniorAtlasControl");
            };
            JwDataGrid_SEMSeniorAtlas.TrackingTextSearchEvent += (a) =>
            {
                TrackingManager.ClickAsync(ETrackCode.Datagrid, 2001001, "搜索框搜索", "SEMSeniorAtlasControl");
            };
            // The value and display paths match the UUID and TemplateName properties of
            // MAdvSearchTemplateItem, which is the type the combo handlers read from button and
            // border tags.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;

            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Loads the saved templates on a worker thread. The combo is filled later on the
            // dispatcher.
            ExecuteLoadAdvSearch();


            // The editor is set to this material type and its events are attached before the first
            // LoadData call. Passing null starts the editor with no selected rows.
            AutoEdit.SetControl(ELocalMateriayType.SEMSeniorAtlas);
            AutoEdit.ChangedEvent += OnControlChanged;
            AutoEdit.DicValueChanged += OnControlDicValueChanged;
            AutoEdit.SetEditValue += OnSetEditValue;
            AutoEdit.GetSize += UpdataSize;
            AutoEdit.LoadData(null);

            // Each hotkey runs the same handler as its button, with a null sender and null args.
            // ExecuteHotkey wraps it so that exceptions are logged instead of escaping the
            // command.
            BindHotkey("SelectAll", CommandBinding_SelectAll, _selectAllCommand, (s, e) => ExecuteHotkey(() => JwDataGrid_SEMSeniorAtlas.SelectAll()), KeyBinding_SelectAll);
            BindHotkey("Add", CommandBinding_Add, _addCommand, (s, e) => ExecuteHotkey(() => Button_Add_Click(null, null)), KeyBinding_Add);
            BindHotkey("BatchAdd", CommandBinding_AddBatch, _addBatchCommand, (s, e) => ExecuteHotkey(() => Button_AddBatch_Click(null, null)), KeyBinding_AddBatch);
            BindHotkey("DeleteReAdd", CommandBinding_ReAdd, _reAddCommand, (s, e) => ExecuteHotkey(() => Button_ReAdd_Click(null, null)), KeyBinding_ReAdd);
            BindHotkey("Delete", CommandBinding_Delete, _deleteCommand, (s, e) => ExecuteHotkey(() => Button_Delete_Click(null, null)), KeyBinding_Delete);
            BindHotkey("Restore", CommandBinding_Restore, _restoreCommand, (s, e) => ExecuteHotkey(() => Button_Restore_Click(null, null)), KeyBinding_Restore);
            BindHotkey("Copy", CommandBinding_Copy, _copyCommand, (s, e) => ExecuteHotkey(() => Button_Copy_Click(null, null)), KeyBinding_Copy);
            BindHotkey("Paste", CommandBinding_Paste, _pasteCommand, (s, e) => ExecuteHotkey(() => Button_Paste_Click(null, null)), KeyBinding_Paste);
            BindHotkey("Cut", CommandBinding_Cut, _cutCommand, (s, e) => ExecuteHotkey(() => Button_Cut_Click(null, null)), KeyBinding_Cut);
        }

        /// <summary>
        /// Looks up the named hotkey. When none is configured, it returns without touching either
        /// binding, and the command gets no key gesture. Otherwise it attaches the command and its
        /// handler to the CommandBinding. It then points the KeyBinding at the same command with
        /// the configured key and modifiers.
        /// </summary>
        private void BindHotkey(string hotkeyName, CommandBinding commandBinding, RoutedCommand command, ExecutedRoutedEventHandler executed, KeyBinding keyBinding)
        {
            HotkeyModel hotkey = HotkeyManager.GetHotkey(hotkeyName);
            if (hotkey == null)
            {
                return;
            }
            commandBinding.Command = command;
            commandBinding.Executed += executed;
            keyBinding.Key = hotkey.Key;
            keyBinding.Modifiers = hotkey.Modifier;
            keyBinding.Command = commandBinding.Command;
        }

        /// <summary>
        /// Logs any exception thrown by the action. Cut and Restore rely on this when called by
        /// hotkey, because they have no try/catch of their own.
        /// </summary>
        private void ExecuteHotkey(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Size callback for AutoEdit and AutoAdd. It returns a one-item list holding the given
        /// width and height unchanged.
        /// </summary>
        private List<Size> UpdataSize(double width, double height)
        {
            try
            {
                return new List<Size>() { new Size() { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("获取尺寸异常", ex);
                return null;
            }
        }

        /// <summary>
        /// Saves the current grid columns under the GridColumnOperate key. A failure is only
        /// logged.
        /// </summary>
        private void JwDataGrid_SEMSeniorAtlas_ColumnHeaderChanged()
        {
            try
            {
                Common.PermissionHelper.SaveColumnConfig(ColumnConfigEnum.GridColumnOperate, JwDataGrid_SEMSeniorAtlas.Columns);
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("保存列配置异常", ex);
            }
        }

        /// <summary>
        /// Query behind the cache. It selects every DisplayColumn value from the editor table,
        /// inner joins the idea, plan, plan editor, group, group editor and account tables, and
        /// left joins the idea report statistics. The inner joins drop editor rows that lack any of
        /// these links. The left join keeps ideas that have no statistics row. Groups are reached
        /// through PlanList.GroupId and the account through GroupList.AccountId.
        /// </summary>
        private Command QueryCommand()
        {
            var command = DbHuiChuan.SEMSeniorAtlasEditor.Select(Bll.BSEMSeniorAtlas.DisplayColumn.Values.ToArray());
            command.InnerJoin(DbHuiChuan.IdeaList, new ColumnPair(DbHuiChuan.SEMSeniorAtlasEditor.IdeaId, DbHuiChuan.IdeaList.IdeaId));
            command.InnerJoin(DbHuiChuan.PlanList, new ColumnPair(DbHuiChuan.IdeaList.PlanId, DbHuiChuan.PlanList.PlanId));
            command.InnerJoin(DbHuiChuan.PlanEditor, new ColumnPair(DbHuiChuan.PlanList.PlanId, DbHuiChuan.PlanEditor.PlanId));
            command.InnerJoin(DbHuiChuan.GroupList, new ColumnPair(DbHuiChuan.PlanList.GroupId, DbHuiChuan.GroupList.GroupId));
            command.InnerJoin(DbHuiChuan.GroupEditor, new ColumnPair(DbHuiChuan.GroupList.GroupId, DbHuiChuan.GroupEditor.GroupId));
            command.InnerJoin(DbHuiChuan.Account, new ColumnPair(DbHuiChuan.GroupList.AccountId, DbHuiChuan.Account.AccountId));
            command.LeftJoin(DbHuiChuan.IdeaList, DbHuiChuan.IdeaReportStatis, new ColumnPair(DbHuiChuan.IdeaList.IdeaId, DbHuiChuan.IdeaReportStatis.IdeaId));
            return command;
        }

        /// <summary>
        /// Applies a saved template when its item border is clicked. The template comes from the
        /// border's Tag. A template whose conditions produce no where leaves the current filter as
        /// it is.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            var whereBuilder = GetAdvSearchWhere(item.Conditions);
            if (whereBuilder.WhereCount <= 0)
            {
                return;
            }
            // The filter key depends only on _AdvType, so every template is applied under the same
            // key.
            JwDataGrid_SEMSeniorAtlas.SetFilterCustomWhere($"Attach_{_AdvType}", item.TemplateName, whereBuilder);
        }

        /// <summary>
        /// ANDs together the conditions that yield a non-empty where and skips the others. Null or
        /// empty input returns an empty builder. For example, conditions A (empty result), B and C
        /// give B AND C.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var whereBuilder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return whereBuilder;
            }
            foreach (var condition in conditions)
            {
                var where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount > 0)
                {
                    whereBuilder.And(where);
                }
            }
            return whereBuilder;
        }

        /// <summary>
        /// After confirmation, deletes a template by reloading the stored list, removing the first
        /// entry with the same UUID, saving the list and reloading the combo. If no entry matches,
        /// the unchanged list is still saved.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is not Button b)
                {
                    return;
                }
                if (b.Tag is not MAdvSearchTemplateItem item)
                {
                    return;
                }
                if (Prilarix.Control.JwMessageBox.Show($"确定要删除 {item.TemplateName} 标签吗?", "提示", Prilarix.Control.JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The list is read again from storage rather than taken from the combo, so the
                    // save below writes the stored set minus one entry.
                    var templates = AdvSearchManager.GetSearchTemplates(_AdvType, DataCache.UserId, DbHuiChuan.DataBase);

                    MAdvSearchTemplateItem DelItem = null;
                    foreach (var template in templates)
                    {

                        if (item.UUID == template.UUID)
                        {
                            DelItem = template;
                            break;
                        }
                    }
                    if (DelItem != null)
                    {
                        templates.Remove(DelItem);
                    }
                    AdvSearchManager.SaveTemplates(_AdvType, DataCache.UserId, templates);
                    ExecuteLoadAdvSearch();
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error(_AdvType + "删除搜索", ex);
            }
        }

        /// <summary>
        /// Opens the advanced-search dialog for a new template with the current searchable columns.
        /// AdvSearchCallBack reloads the templates and applies the result.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {

            try
            {
                ModuleAdvSearch mAd = new ModuleAdvSearch();
                mAd.IniAdvSearch(_AdvType, _CanSearchColumns, AdvSearchCallBack, null);
                ShellWindow.PopupShowDialog("高级搜索", mAd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error(_AdvType + "添加高级搜索", ex);
            }
        }
        /// <summary>
        /// Opens the same dialog as add, seeded with the template taken from the button's Tag.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is not Button b)
                {
                    return;
                }
                if (b.Tag is not MAdvSearchTemplateItem item)
                {
                    return;
                }

                ModuleAdvSearch mAd = new ModuleAdvSearch();
                mAd.IniAdvSearch(_AdvType, _CanSearchColumns, AdvSearchCallBack, item);
                ShellWindow.PopupShowDialog("高级搜索", mAd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error($"{_AdvType}编辑高级搜索", ex);
            }
        }


        /// <summary>
        /// Reloads the combo on every callback. For a non-null template, it then sets the
        /// template's where as the custom filter and refreshes the grid. Unlike the border click,
        /// this path applies an empty where as well.
        /// </summary>
        private void AdvSearchCallBack(MAdvSearchTemplateItem item)
        {
            ExecuteLoadAdvSearch();
            if (item == null) { return; }
            var whereBuilder = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_SEMSeniorAtlas.SetFilterCustomWhere($"Attach_{_AdvType}", item.TemplateName, whereBuilder);
            RefreshData();
        }

        /// <summary>
        /// Only starts the work item. The combo is updated in LoadAdvSearchDatasAcync.
        /// </summary>
        private void ExecuteLoadAdvSearch()
        {
            ThreadPoolHelper.Work(LoadAdvSearchDatasAcync, "");
        }

        /// <summary>
        /// Attaches a filter taken from a key/value item. Tag is parsed as a long with 0 as the
        /// default, and only a positive result is applied, as PlanList.PlanId equal to that value
        /// under the item's Key. Other Tag values leave the filter unchanged.
        /// </summary>
        internal void SetAdvIndex(Prilarix.Common.KeyValueItem a)
        {
            try
            {
                long accountId = a.Tag.ToLong(0);

                if (accountId > 0)
                {
                    var Key = a.Key;
                    WhereBuilder whereBuilder = new WhereBuilder();
                    whereBuilder.And(DbHuiChuan.PlanList.PlanId == accountId);
                    JwDataGrid_SEMSeniorAtlas.SetFilterAttach(_AdvType + "_Attach", "Attach", Key, whereBuilder);
                }

            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("SetAdvIndex队列处理异常", ex);
            }
        }

        #region AutoEdit

        /// <summary>
        /// Fills the editor for one row. value has the form plat_id; for example, 3_1001 gives
        /// platform 3 and idea id 1001. The row is read from that platform's database, and the
        /// editor is cleared unless exactly one row comes back. Each mapped column is then passed
        /// as text. State becomes its EIdeaStatus description, or a dash when it is null.
        /// </summary>
        private void OnSetEditValue(string value)
        {
            try
            {
                if (_ColumnsDic == null)
                {
                    CreateColumnDic();
                }

                // RepeatTag and LocalStatus are added to the select only for SetError; they are
                // not part of the edit values.
                var columns = _ColumnsDic.Values.ToList();
                columns.Add(DbHuiChuan.SEMSeniorAtlasEditor.RepeatTag);
                columns.Add(DbHuiChuan.SEMSeniorAtlasEditor.LocalStatus);

                var command = DbHuiChuan.SEMSeniorAtlasEditor.Select(columns.ToArray());

                string[] values = value.Split('_');
                // Split never returns null, so only the length test matters. For example, 3_10_1
                // has three parts and is ignored.
                if (values == null || values.Length != 2)
                {
                    return;
                }

                var plat = values[0].ToLong();
                var indexvalue = values[1].ToLong();


                command.WhereBuilder = DbHuiChuan.SEMSeniorAtlasEditor.IdeaId == indexvalue;

                var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(plat));
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                var readItem = reader.Read().First();

                List<string> list = new();
                // The values follow the enumeration order of _ColumnsDic, and the editor receives
                // them as a positional list.
                foreach (var item in _ColumnsDic.Values)
                {
                    if (item.Column.Name.Equals(DbHuiChuan.SEMSeniorAtlasEditor.State.Name))
                    {
                        var o = readItem[item.Column];
                        list.Add(o.Value == null ? "-" : ((EIdeaStatus)o.ToInt()).ToDesc());
                    }
                    else
                    {
                        list.Add((string)readItem[item.Column]);
                    }
                }
                AutoEdit.SetValues(list);
                AutoEdit.SetError((long?)readItem[DbHuiChuan.SEMSeniorAtlasEditor.RepeatTag], (string)readItem[DbHuiChuan.SEMSeniorAtlasEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("DW暂存表设置赋值异常:", ex);
            }
        }
        /// <summary>
        /// Assigns a different value to each row; dicValues is keyed by long ids. Unlike
        /// OnControlChanged, this handler does not build _ColumnsDic, so it returns early until
        /// that has happened. Key names with no mapped column are logged and ignored.
        /// EditManager.EditBatchMethod performs the edit, using BSEMSeniorAtlas.UpdataEditor as the
        /// writer.
        /// </summary>
        private void OnControlDicValueChanged(string key, Dictionary<long, string> dicValues)
        {
            try
            {
                if (_ColumnsDic == null || dicValues == null || dicValues.Count == 0 || string.IsNullOrEmpty(key)) { return; }
                string KeyName = ControlHelper.GetName(key);
                if (!_ColumnsDic.TryGetValue(KeyName, out var column))
                {
                    Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("DW暂存表找不到字段：" + KeyName);
                    return;
                }
                CommandManager.EditManager.EditBatchMethod(column.Column, dicValues, GetSelectedCount, GetSelectedIndexs, FreshAndReloadEdit, Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.UpdataEditor, JwDataGrid_SEMSeniorAtlas.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("DW暂存表字段不支持批量赋值:", ex);
            }
        }
        /// <summary>
        /// Writes one edited value to the selected rows. Unchanged values are skipped. An empty
        /// value is also skipped when more than one row is selected, so clearing a field applies
        /// only to a single selection. The key is mapped to a column through ControlHelper.GetName
        /// and _ColumnsDic, and EditManager.EditorMethod does the write and calls
        /// FreshAndReloadEdit.
        /// </summary>
        private void OnControlChanged(string key, JwReturnData value)
        {
            try
            {
                if (_ColumnsDic == null)
                {
                    CreateColumnDic();
                }

                if (!value.IsChanged)
                {
                    return;
                }

                if (string.IsNullOrEmpty(value.Value) && GetSelectedCount() > 1) { return; }

                string KeyName = ControlHelper.GetName(key);
                if (!_ColumnsDic.TryGetValue(KeyName, out var column))
                {
                    Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("DW暂存表找不到字段：" + KeyName);
                    return;
                }
                CommandManager.EditManager.EditorMethod(column.Column, value.Value, GetSelectedCount, GetSelectedIndexs, FreshAndReloadEdit, Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.UpdataEditor, JwDataGrid_SEMSeniorAtlas.GetSelectedKeys);

            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("DW暂存表修改赋值异常:", ex);
            }
        }

        /// <summary>
        /// Maps each AutoEdit key to the editor column with exactly the same name, using a
        /// case-sensitive Equals. Keys without a matching column are left out. If an exception
        /// occurs midway, the dictionary keeps the entries added so far and is not rebuilt, because
        /// callers build it only while it is null.
        /// </summary>
        private void CreateColumnDic()
        {
            try
            {
                List<string> keys = AutoEdit.GetEditKeys();
                _ColumnsDic = new Dictionary<string, SqlColumn>();
                var ss = DbHuiChuan.SEMSeniorAtlasEditor.GetColumns().ToList();
                foreach (var item in keys)
                {
                    var column = ss.Find(a => a.Name.Equals(item));
                    if (column is not null)
                    {
                        _ColumnsDic[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("DW暂存表CreateColumnDic异常", ex);
            }

        }
        #endregion
        #region base override

        public override void RefreshData()
        {
            JwDataGrid_SEMSeniorAtlas.ToRefreshData();
        }

        /// <summary>
        /// After an edit, the grid is refreshed and AutoEdit is reloaded with the keys still
        /// selected, so both show the written values.
        /// </summary>
        private void FreshAndReloadEdit()
        {
            FreshControl();
            AutoEdit.LoadData(JwDataGrid_SEMSeniorAtlas.GetSelectedKeysList());
        }

        private void FreshControl()
        {
            JwDataGrid_SEMSeniorAtlas.FreshChontrol();
        }
        #endregion
        #region Data
        /// <summary>
        /// Grid callback for the search indexes; it delegates to GetIndex.
        /// </summary>
        private SearchIndex[] JwDataGrid_SEMSeniorAtlas_GetSearchIndex(ExGridDataCondition dataCondition)
        {
            return GetIndex(dataCondition);
        }

        /// <summary>
        /// Computes the indexes again with GetIndex and has the cache return the matching rows as
        /// SEMSeniorAtlasItem.
        /// </summary>
        private IJwDataGridItem[] JwDataGrid_SEMSeniorAtlas_LoadData(ExGridDataCondition dataCondition)
        {
            var animations = _cache.GetIndexs<SEMSeniorAtlasItem>(GetIndex(dataCondition));
            return animations;
        }

        /// <summary>
        /// Reads the templates off the UI thread and assigns the ItemsSource on the dispatcher
        /// through BeginInvoke.
        /// </summary>
        private void LoadAdvSearchDatasAcync()
        {
            var templates = AdvSearchManager.GetSearchTemplates(_AdvType, DataCache.UserId, DbHuiChuan.DataBase);
            InvokeHelper.BeginInvoke(new Action(() => { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }), this, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Builds one SearchIndex per selected tree item, each aimed at that account's database. A
        /// row matches when its plan id is in Ids or its group id is in FirstLevelIds, and the
        /// grid's own where, when present, is ANDed on. When both id lists are empty, only the
        /// grid's where applies, or no where at all. If anything throws, null is returned.
        /// </summary>
        private SearchIndex[] GetIndex(ExGridDataCondition dataCondition)
        {
            try
            {
                List<SearchIndex> indexs = new();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        index.Where = DbHuiChuan.IdeaList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (index.Where == null)
                        {
                            index.Where = DbHuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            index.Where.Or(DbHuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    if (dataCondition != null && dataCondition.Where != null)
                    {
                        if (index.Where == null)
                        {
                            index.Where = dataCondition.Where.Copy();
                        }
                        else
                        {
                            index.Where.And(dataCondition.Where);
                        }
                    }
                    indexs.Add(index);
                    // ReportStatis is called with the statistics table and each index built.
                    DBKeyHelper.ReportStatis(DbHuiChuan.IdeaReportStatis, index.Index);
                }
                // The grid's sort is stored on the cache, which orders the rows it returns.
                _cache.Sort = dataCondition.Sort;

                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("获取搜索条件失败", ex);
                return null;
            }
        }

        private void JwDataGrid_SEMSeniorAtlas_SelectedKeysChanged(List<string> obj)
        {
            AutoEdit.LoadData(obj);
        }
        #endregion
        #region Event

        /// <summary>
        /// Flattens the selected keys into one SelectedIndex per platform and account, each
        /// carrying that account's id list. Errors are logged, and whatever was collected before
        /// the error is returned.
        /// </summary>
        List<SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> indexs = new();
            try
            {
                var plans = ConvertTo(JwDataGrid_SEMSeniorAtlas.GetSelectedKeys());
                foreach (var plan in plans)
                {
                    foreach (var idete in plan.Value)
                    {
                        indexs.Add(new SelectedIndex<long>(plan.Key, idete.Key, idete.Value));

                    }
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("获取选中的行", ex);
            }
            return indexs;
        }

        /// <summary>
        /// Groups keys by platform and then by account, parsing the first key part as text into a
        /// long. For example, keys (plat 1, acc 10, "5"), (1, 10, "6") and (2, 20, "7") give {1:
        /// {10: [5, 6]}, 2: {20: [7]}}. An empty list returns an empty dictionary, and duplicate
        /// ids are kept.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> ConvertTo(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> dics = new Dictionary<int, Dictionary<long, List<long>>>();
            var ks = keys.ToArray();
            if (ks == null || ks.Length == 0)
            {
                return dics;
            }
            foreach (var key in ks)
            {
                int plat = key.DBIndex.Plat;
                long accId = key.DBIndex.ID;
                long id = ((string)key.Key[0]).ToLong();
                if (!dics.ContainsKey(plat))
                {
                    dics[plat] = new Dictionary<long, List<long>>();
                }
                if (!dics[plat].ContainsKey(accId))
                {
                    dics[plat][accId] = new List<long>();
                }
                dics[plat][accId].Add(id);
            }

            return dics;
        }

        /// <summary>
        /// Rebuilds the columns and the shared search list, resets the grid with them and reloads
        /// the rows.
        /// </summary>
        internal void ResetDataGridColumn()
        {
            try
            { 
                var columns = GetcolumnCount(out var fixCount);
                JwDataGrid_SEMSeniorAtlas.ResetColumn(_cache, columns, fixCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("初始化表格失败", ex);
            }

        }

        /// <summary>
        /// The count is read directly from the grid without a dispatcher call, unlike GetIdxs.
        /// </summary>
        private int GetSelectedCount()
        {
            return JwDataGrid_SEMSeniorAtlas.SelectedCount;
        }
        #endregion
        #region Command Event


        /// <summary>
        /// Copy and cut read the selection directly, without the dispatcher call that GetIdxs
        /// makes.
        /// </summary>
        private List<SearchKey> GetCopyIdxs()
        {
            return JwDataGrid_SEMSeniorAtlas.GetSelectedKeys();
        }

        /// <summary>
        /// Reads the selection through InvokeHelper so that the read runs on the dispatcher, then
        /// groups it by account with Convert. It is passed as a callback to the edit, upload,
        /// delete and restore managers.
        /// </summary>
        private Dictionary<long, List<long>> GetIdxs()
        {
            List<SearchKey> keys = new();
            InvokeHelper.Invoke(new Action(() =>
            {
                keys = JwDataGrid_SEMSeniorAtlas.GetSelectedKeys();

            }), null, true, DispatcherPriority.Normal);

            return Convert(keys);
        }

        /// <summary>
        /// Groups keys by account id (DBIndex.ID) only, ignoring the platform, and casts the first
        /// key part to long directly. For example, keys (acc 10, 5), (10, 6) and (20, 7) give {10:
        /// [5, 6], 20: [7]}. Duplicate ids are kept.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> values = new();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!values.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    values[aKeys[i].DBIndex.ID] = new List<long>();
                }
                values[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return values;
        }
        #endregion
        #region 新建创意

        /// <summary>
        /// Opens the AutoAdd dialog for this material type with AddNew as the save callback. The
        /// grid is refreshed only when the dialog returns true.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1003000, "新建物料", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());

                var module = new AutoAdd(ELocalMateriayType.SEMSeniorAtlas, AddNew);
                module.GetSize += UpdataSize;
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData() + "新建", module, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("新建物料失败", ex);
            }
        }

        /// <summary>
        /// Matches field names from the add dialog to editor columns by exact name. Names without a
        /// column are logged and dropped. BSEMSeniorAtlas.AddNew then writes the rows, and its
        /// result is returned to the dialog.
        /// </summary>
        private bool AddNew(long accountId, Dictionary<long, List<long>> indexs, Dictionary<string, object> values, Prilarix.Common.Progress progress)
        {
            var columnValues = new Dictionary<SqlColumn, object>();
            var columns = DbHuiChuan.SEMSeniorAtlasEditor.GetColumns().ToList();
            foreach (var item in values.Keys)
            {
                var column = columns.Find(a => a.Name.Equals(item));
                if (column is null)
                {
                    Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("新建物料找不到字段：" + item);
                }
                else
                {
                    columnValues[(SqlColumn)column] = values[item];
                }
            }
            return Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.AddNew(accountId, indexs, columnValues, progress);
        }

        /// <summary>
        /// Stops when WarnIfOffline returns false, then opens the batch-add dialog in multi-select
        /// tree mode. Nothing is refreshed here after the dialog closes.
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Common.PermissionHelper.WarnIfOffline())
                {
                    return;
                }

                // 跟踪批量新建创意点击（区域编码1004000，区域名称：批量新建物料）
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1004000, "批量新建物料", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData() ?? "");

                var module = new ModuleBatchAddAction();

                module.SetType(ELocalMateriayType.SEMSeniorAtlas, EExBatchTreeType.MultiSelect, EPlanBatchAddType.Default, true);
                ShellWindow.PopupShowDialog("批量新建物料", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("批量新建物料失败", ex);
            }
        }
        #endregion

        #region  上传素材
        /// <summary>
        /// Requires a selection. The upload window receives GetIdxs as a callback rather than a key
        /// list, so it reads the selection itself.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorAtlas.SelectedCount;
                if (count == 0)
                {
                    MessageWindow.Show("您需要选中一个创意", "提示", false);
                    return;
                }
                // 跟踪上传视频素材点击（区域编码1001000，区域名称：上传素材）
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1001000, "上传素材", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());

                UploadWindow module = new UploadWindow(GetIdxs, ELocalMateriayType.SEMSeniorAtlas, false);
                ShellWindow.PopupShowDialog("视频素材上传", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("上传素材", ex);
            }
        }
        #endregion
        #region 复制、剪切、粘贴

        /// <summary>
        /// Requires a selection, then passes the selection reader, the account grouping, the count,
        /// the copy columns and BSEMSeniorAtlas.Copy to CopyManager, marked as a copy.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorAtlas.SelectedCount;
                if (count == 0)
                {
                    MessageWindow.Show("您需要选中一个创意", "提示", false);
                    return;
                }
                // 跟踪复制点击（区域编码1006000，区域名称：复制）
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1006000, "复制", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());

                CommandManager.CopyManager.CopyMateriay(
                    GetCopyIdxs,
                    Convert,
                    count,
                    BSEMSeniorAtlas.mCopyColumn,
                    ELocalMateriayType.SEMSeniorAtlas, CopyCutPasteType.Copy, Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.Copy);
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("复制", ex);
            }
        }

        /// <summary>
        /// Runs only when the stored copy model holds this material type; otherwise it returns
        /// silently. PasteModule_ClickSubmit handles the paste dialog's submit. Success is tracked
        /// and the grid refreshed only when the dialog returns true.
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMSeniorAtlas)
                {
                    return;
                }
                // 跟踪粘贴点击（区域编码1008000，区域名称：粘贴）
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1008000, "粘贴", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());

                var module = new ModuleBatchCopy();
                module.setmdeliveryMode(1);
                module.SetType(ELocalMateriayType.SEMSeniorAtlas, ELocalMateriayType.PlanManager);
                module.ClickSubmit += PasteModule_ClickSubmit;

                if (ShellWindow.PopupShowDialog("粘贴", module, Window.GetWindow(this)))
                {
                    // 跟踪粘贴成功（区域编码1008001，区域名称：粘贴成功）
                    TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1008001, "粘贴成功", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("创意复制", ex);
            }
        }



        /// <summary>
        /// Submit handler for the paste dialog. The targets come from the dialog result and the
        /// sources are the copied keys grouped by account. PasteManager.PasteIdea applies
        /// BSEMSeniorAtlas.Paste, and the dialog result is returned unchanged to the popup.
        /// </summary>
        private IResult PasteModule_ClickSubmit(UserControlPopup.ButtonType arg1, UserControlPopup arg2)
        {
            var module = (ModuleBatchCopy)arg2;
            var resultPlans = module.Result.Data;
            var model = CopyCutPasteHelper.GetModel();
            //旧(计划、组、创意)
            var copyedPlans = Convert(model.Indexs);
            PasteManager.PasteIdea(
            "粘贴",
            copyedPlans,
            resultPlans,
            model,
            Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.Paste);
            return module.Result;
        }

        /// <summary>
        /// Works like copy but marks the operation as a cut, and has no try/catch of its own.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int count = JwDataGrid_SEMSeniorAtlas.SelectedCount;
            if (count == 0)
            {
                MessageWindow.Show("您需要选中一个创意", "提示", false);
                return;
            }
            // 跟踪剪切点击（区域编码1007000，区域名称：剪切）
            TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1007000, "剪切", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());

            CommandManager.CopyManager.CopyMateriay(
                    GetCopyIdxs,
                    Convert,
                    count,
                    BSEMSeniorAtlas.mCopyColumn,
                    ELocalMateriayType.SEMSeniorAtlas, CopyCutPasteType.Cut, Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.Copy);
        }
        #endregion

        #region 编辑文字
        /// <summary>
        /// Maps each word edit type to its BSEMSeniorAtlas method. It opens the dialog with the
        /// selection callback and the last saved settings, and keeps the settings the dialog
        /// returns for the next opening.
        /// </summary>
        private void Button_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var count = GetSelectedCount();
                if (count == 0)
                {
                    MessageWindow.Show("您需要选中一个创意", "提示", false);
                    return;
                }
                var dic = new Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>>() {
                        {EWordEditType.ToAfter,Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.WordEditCommon},
                        {EWordEditType.RePlace,Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.WordEditReplace},
                        {EWordEditType.ToNone,Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.WordEditInsert},
                        {EWordEditType.Delete,Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.WordEditDelete} };
                // 跟踪文字编辑点击（区域编码1010000，区域名称：编辑（物料名称））
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1010000, "编辑", "文字编辑" + ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());

                Controls.SeniorEditor.ModuleWordEdit module = new Controls.SeniorEditor.ModuleWordEdit(ELocalMateriayType.SEMSeniorAtlas, count, GetIdxs, dic, FreshAndReloadEdit, _wordEditModel);
                ShellWindow.PopupShowDialog("文字编辑", module, Window.GetWindow(this));
                // PopupShowDialog's return value is not used; the settings are taken from
                // module.Result however the dialog was closed.
                if (module.Result.Data != null)
                {
                    _wordEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("文字编辑", ex);
            }
        }
        #endregion
        #region URL编辑
        /// <summary>
        /// URL编辑
        /// </summary>
        private void Button_URLEdit_Click(object sender, RoutedEventArgs e)
        {
            // Follows the same flow as word edit, with BSEMSeniorAtlas.UrlEdit as the single edit
            // method and _urlEditModel as the remembered settings.
            try
            {
                var count = GetSelectedCount();
                if (count == 0)
                {
                    MessageWindow.Show("您需要选中一个创意", "提示", false);
                    return;
                }
                // 跟踪URL编辑点击（区域编码1010000，区域名称：编辑（物料名称））
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1010000, "编辑", "URL编辑" + ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());

                Controls.SeniorEditor.ModuleURLEdit module = new Controls.SeniorEditor.ModuleURLEdit(ELocalMateriayType.SEMSeniorAtlas, count, GetIdxs, Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.UrlEdit, FreshAndReloadEdit, _urlEditModel);
                ShellWindow.PopupShowDialog("URL编辑", module, Window.GetWindow(this));
                if (module.Result.Data != null)
                {
                    _urlEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("URL编辑", ex);
            }
        }
        #endregion
        #region 追踪宏
        /// <summary>
        /// After the offline check, opens the tracking parameter dialog. Only when it returns true
        /// are the parameters applied to the selection through EditManager.AddPara, followed by a
        /// grid refresh. The selected count is read at the moment of the call.
        /// </summary>
        private void Button_AddPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Common.PermissionHelper.WarnIfOffline())
                {
                    return;
                }

                // 跟踪追踪宏设置点击（区域编码1012000，区域名称：新增追踪宏）
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1012000, "新增追踪宏", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData() ?? "");

                string modulename = "追踪宏设置";

                var module = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(modulename, module, Window.GetWindow(this)))
                {
                    Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.AddPara(
                        GetSelectedCount(),
                        GetIdxs,
                        FreshAndReloadEdit,
                        module.Result.Data,
                        Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.AddPara);
                    // 跟踪设置追踪宏成功（区域编码1012002，区域名称：追踪宏成功）
                    TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1012002, "追踪宏成功", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData() ?? "");
                    FreshControl();
                }

            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("追踪宏设置：", ex);
            }
        }

        /// <summary>
        /// Has no offline check, selection test or try/catch of its own. EditManager.DeletePara
        /// receives the count, the selection callback, the refresh callback and
        /// BSEMSeniorAtlas.DeletePara.
        /// </summary>
        private void Button_DeletePara_Click(object sender, RoutedEventArgs e)
        {
            // 跟踪删除追踪宏点击（区域编码1012001，区域名称：删除追踪宏）
            TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1012001, "删除追踪宏", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData() ?? "");

            CommandManager.EditManager.DeletePara(
                GetSelectedCount(),
                GetIdxs,
                FreshAndReloadEdit,
            Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.DeletePara);
            // 跟踪追踪宏成功（区域编码1012002，区域名称：追踪宏成功）
            TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1012002, "追踪宏成功", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData() ?? "");
        }
        #endregion

        #region 删除、还原

        /// <summary>
        /// Requires a selection. DeleteManager receives the account-grouped selection callback, the
        /// count and BSEMSeniorAtlas.DeleteSEMSeniorAtlas.
        /// </summary>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorAtlas.SelectedCount;
                if (count == 0)
                {
                    MessageWindow.Show("您需要选中一个创意", "提示", false);
                    return;
                }
                // 跟踪删除指定创意点击（区域编码1005000，区域名称：删除）
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1005000, "删除", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorAtlas));
                DeleteManager.Delete(
                    GetIdxs,
                    count,
                    ELocalMateriayType.SEMSeniorAtlas,
                    Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.DeleteSEMSeniorAtlas);
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("删除指定创意", ex);
            }
        }


        /// <summary>
        /// Requires a selection. DeleteManager.DeleReAdd receives the same selection callback and
        /// count with BSEMSeniorAtlas.DeleteReAddSEMSeniorAtlas.
        /// </summary>
        private void Button_ReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorAtlas.SelectedCount;
                if (count == 0)
                {
                    MessageWindow.Show("您需要选中一个创意", "提示", false);
                    return;
                }
                // 跟踪删除重建创意点击（区域编码1005001，区域名称：删除重建）
                TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1005001, "删除重建", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());

                DeleteManager.DeleReAdd(
                     GetIdxs,
                     count,
                     ELocalMateriayType.SEMSeniorAtlas,
                     Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.DeleteReAddSEMSeniorAtlas);
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("删除重建", ex);
            }
        }




        /// <summary>
        /// Has no try/catch here. The restore manager receives RefreshData as a callback in
        /// addition to the selection and BSEMSeniorAtlas.ResotreSEMSeniorAtlas.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            int count = JwDataGrid_SEMSeniorAtlas.SelectedCount;
            if (count == 0)
            {
                MessageWindow.Show("您需要选中一个创意", "提示", false);
                return;
            }
            // 跟踪还原删除创意点击（区域编码1009000，区域名称：还原）
            TrackingManager.ClickAsync(ETrackCode.SeniorMaterial, 1009000, "还原", ELocalMateriayType.SEMSeniorAtlas.GetAttachBinderData());

            Prilarix.HuiChuan.Client.Controls.CommandManager.RestoreManager.Restore(
                GetIdxs,
                count,
                ELocalMateriayType.SEMSeniorAtlas,
                Prilarix.HuiChuan.Bll.BSEMSeniorAtlas.ResotreSEMSeniorAtlas, RefreshData);
        }
        #endregion
        #region 外链相关
        /// <summary>
        /// Exports the grid's data through ExportHelper and converts each cell with GetExportValue.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Client.Common.ExportHelper.Export(JwDataGrid_SEMSeniorAtlas, "DW数据", GetExportValue);
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("把数据导出到Excle表", ex);
            }
        }

        /// <summary>
        /// Converts a cell to its exported form. Missing text becomes a dash. The switch uses the
        /// lower-cased column name, or AsName when the name is empty. Enum columns become
        /// descriptions, some text columns go through GetNumContent or are returned as text, and
        /// all others are handled by data type. Any exception returns 0.
        /// </summary>
        private object GetExportValue(DataReaderItem item, SqlColumn column)
        {
            try
            {
                var value = (string)item[column];
                if (value == null || string.IsNullOrEmpty(value))
                {
                    return "-";
                }

                var name = column.Name?.ToLower();
                if (string.IsNullOrEmpty(name))
                {
                    name = column.AsName.ToLower();
                }

                switch (name)
                {
                    case "tag":
                        int tagtype = value.ToInt();
                        // A tag of 0 exports as null rather than as a description.
                        if (tagtype == 0) { return null; }
                        return ((ETagType)tagtype).ToDesc();
                    case "ideastatus":
                        return ((EIdeaStatus)value.ToInt()).ToDesc();
                    case "ispause":
                        return QuaveNor.CommonTypeManager.GetPauseDesc(value);
                    case "showmode":
                        return ((EShowMode)value.ToInt()).ToDesc();
                    case "jwset_sitelink":
                    case "remark":
                    case "sitelinktext8070":
                        return Prilarix.HuiChuan.Client.Common.ExportHelper.GetNumContent(value);
                    case "detailinfo":
                    case "url":
                    case "groupname":
                    case "adsitelink10940":
                    case "adsitelink20942":
                        return value.ToString();
                    default:
                        // A numeric zero exports as a dash. A double whose title contains 率 or %
                        // is formatted as a percentage; for example, 0.25 in such a column goes to
                        // DoublePercent, and other doubles go to Double. Any other type is
                        // returned as its text.
                        if (column.Column.Type == DataType.Int && value.ToInt() == 0) { return "-"; }
                        if (column.Column.Type == DataType.Double)
                        {
                            var dVal = value.ToDouble();
                            if (dVal == 0) { return "-"; }
                            if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("%") >= 0)
                            {
                                return Prilarix.Control.DisplayHelper.DoublePercent(dVal);
                            }
                            return Prilarix.Control.DisplayHelper.Double(dVal);
                        }
                        return value;
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("导出数据转换异常", ex);
                return 0;
            }
        }

        #endregion
    }
}
