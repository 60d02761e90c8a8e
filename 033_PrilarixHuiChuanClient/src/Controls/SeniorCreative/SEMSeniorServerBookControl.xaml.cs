/*
 * Drives a WPF grid page that lists SEM server-book rows for the accounts, plans and groups picked
 * in the left tree, and routes toolbar buttons and hotkeys to add, delete, restore, copy, paste,
 * edit, upload and export actions. The constructor builds a SearchCache from a joined query and
 * wires the grid's GetSearchIndex and LoadData callbacks. Those callbacks turn tree selections and
 * grid filters into per-account SearchIndex queries. Selections flow out through
 * CreateAccountMethod, Convert and GetSelectedKeysList as account-to-id maps handed to the
 * business layer, and several actions then refresh the grid. InitGridColoumn must run after
 * construction to build the columns, which also fills the static mSearchColumn list read by the
 * advanced-search popups. The AutoEdit side panel reads and writes single fields of the selection
 * through the lazily built EditorColumns map.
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
using System.Windows.Input;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// SEMSeniorServerBookControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorServerBookControl : MainControlContent
    {
        #region 全局变量

        /// <summary>
        /// Column-config keys handed to ColumnConfigHelper.GetColumnConfig. Each returned model is
        /// matched by its lowercased ColumnName against Bll.BSEMSeniorServerBook.DisplayColumn, and
        /// a config with no match produces no grid column.
        /// </summary>
        private static readonly List<ColumnConfigEnum> GridColumnConfigEnum = new List<ColumnConfigEnum> {
            ColumnConfigEnum.SEMSeniorServerBookIDColumn,
            ColumnConfigEnum.SEMSeniorServerBookTitleColumn,
            ColumnConfigEnum.SEMSeniorServerBookUrlColumn,
            ColumnConfigEnum.SEMSeniorServerBookMobileUrlColumn,
            ColumnConfigEnum.SEMSeniorServerBookIShowColumn,
            ColumnConfigEnum.SEMSeniorServerBookPauseColumn,
            ColumnConfigEnum.SEMSeniorServerBookQualityColumn,
            ColumnConfigEnum.SEMSeniorServerBookTagColumn,
        };

        /// <summary>
        /// Query cache shared by the grid callbacks; created once in the constructor from
        /// CreateCommand. GetSearchIndexs overwrites its Sort with the grid's current sort on each
        /// call.
        /// </summary>
        private SearchCache Cache;

        /// <summary>
        /// Key under which advanced-search templates are loaded and saved for the current user, and
        /// under which template filters are set on the grid; the plan-name watermark filter appends
        /// a suffix to it.
        /// </summary>
        private readonly string SearchKey = "pkrc-mri-hcsm-seo";

        /// <summary>
        /// Static, so every instance of this control shares it. CreateDataColumns replaces it each
        /// time it runs, and the advanced-search popups read whatever the last build produced,
        /// which is an empty list until columns have been built.
        /// </summary>
        private static List<MSearchColumnType> mSearchColumn = new List<MSearchColumnType>();

        /// <summary>
        /// Maps AutoEdit field names to editor-table columns. It stays null until AutoEditInit runs
        /// on the first SetEditValue or AutoEdit_ChangedEvent, and BatchUpdata does nothing while
        /// it is null.
        /// </summary>
        private Dictionary<string, SqlColumn> EditorColumns;

        /// <summary>
        /// 处理复制命令
        /// </summary>
        private RoutedCommand routedCopyCommand = new RoutedCommand();

        /// <summary>
        /// 处理粘贴命令
        /// </summary>
        private RoutedCommand routedPasteCommand = new RoutedCommand();

        /// <summary>
        /// 处理剪切命令
        /// </summary>
        private RoutedCommand routedCutCommand = new RoutedCommand();

        /// <summary>
        /// 处理删除命令
        /// </summary>
        private RoutedCommand routedDeleteCommand = new RoutedCommand();

        /// <summary>
        /// 处理恢复命令
        /// </summary>
        private RoutedCommand routedRestoreCommand = new RoutedCommand();

        /// <summary>
        /// 处理批量添加命令
        /// </summary>
        private RoutedCommand routedBatchAddCommand = new RoutedCommand();

        /// <summary>
        /// 处理添加命令
        /// </summary>
        private RoutedCommand routedAddCommand = new RoutedCommand();
        
        /// <summary>
        /// 处理全选命令
        /// </summary>
        private RoutedCommand routedAllSelectCommand = new RoutedCommand();

        /// <summary>
        /// 处理删除重加命令
        /// </summary>
        private RoutedCommand routedDeleteReAddCommand = new RoutedCommand();

        /// <summary>
        /// Settings from the last text-replace popup; passed back into ModuleWordEdit on the next
        /// open and replaced only when that popup returns non-null data.
        /// </summary>
        private WordEditModel wordEditModel;

        /// <summary>
        /// Same reuse rule as wordEditModel, for the URL-replace popup.
        /// </summary>
        private URLEditModel uRLEditModel;

        #endregion



        #region 初始化DataGrid

        /// <summary>
        /// 初始化表格
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                // configWidth comes back from CreateDataColumns as 3 plus the number of matched
                // fixed configs, not as the value ColumnConfigHelper produced.
                List<ExGridDataColumn> columns = CreateDataColumns(out int configWidth);

                // Default sort is by EditorTag, descending.
                ExGridDataSort sort =
                  new ExGridDataSort(HuiChuan.SEMSeniorServerBookEditor.EditorTag, ListSortDirection.Descending);

                // Depends on Cache from the constructor; any exception in this method is logged
                // and not rethrown.
                this.JwDataGrid_SEMSeniorServerBook.InitDataGrid(Cache, columns, sort, configWidth, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error("处理当前用户操作初始化DataGrid列报错", ex);
            }
        }

        /// <summary>
        /// 创建表格列
        /// </summary>
        private List<ExGridDataColumn> CreateDataColumns(out int configWidth)
        {
            // Loads the column configs (name, width, fixed flag) for GridColumnConfigEnum; the out
            // width it sets is overwritten further down.
            List<ExColumnConfigModel> models = ColumnConfigHelper.GetColumnConfig(GridColumnConfigEnum, out configWidth);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // Reset on every build so repeated calls, such as from ResetColoumn, do not accumulate
            // search columns.
            mSearchColumn = new List<MSearchColumnType>();
            ExGridDataColumn column;
            MSearchColumnType mSearch;

            // LocalStatus and EditorTag are inserted ahead of the configured columns at positions
            // 0 and 1 when FilterCreate returns a column for them. Their mSearch outputs are not
            // added to mSearchColumn here.
            FilterCreate(HuiChuan.SEMSeniorServerBookEditor.LocalStatus, out column, out mSearch);
            if (column != null)
            {
                columns.Insert(0, column);
            }

            FilterCreate(HuiChuan.SEMSeniorServerBookEditor.EditorTag, out column, out mSearch);
            if (column != null)
            {
                columns.Insert(1, column);
            }

            // Replaces the value GetColumnConfig returned. The count starts at 3 and grows by one
            // for each fixed config that matches a display column; for example, two matched fixed
            // configs give 5.
            configWidth = 3;

            foreach (ExColumnConfigModel item in models)
            {
                // The lookup uses the lowercased config name, so it only hits lowercase
                // DisplayColumn keys. A config with no key is skipped entirely, including its
                // fixed flag.
                if (Bll.BSEMSeniorServerBook.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn objColumn))
                {
                    FilterCreate(objColumn, out column, out mSearch);
                    if (column != null)
                    {
                        // The saved width overrides any width FilterCreate set, such as the 30
                        // used for the tag and localerror columns.
                        column.Width = item.Width;

                        columns.Add(column);
                    }

                    if (mSearch != null)
                    {
                        mSearchColumn.Add(mSearch);
                    }

                    if (item.IsFixed)
                    {
                        configWidth++;
                    }
                }
            }

            return columns;
        }

        /// <summary>
        /// 列创建
        /// <para>param name="column">数据库列</para>
        /// <para>param name="gridDataColumn">新建列</para>
        /// </summary>
        private void FilterCreate(SqlColumn column, out ExGridDataColumn gridDataColumn, out MSearchColumnType mSearchColumn)
        {
            try
            {
                gridDataColumn = null;
                mSearchColumn = null;

                // The switch compares the lowercased name. The unit-suffix checks in the default
                // branch use the original Name with case-sensitive EndsWith.
                string columnName = column.Name.ToLower();

                switch (columnName)
                {
                    // Error column: its cell template is read from the UpdataColumn resource
                    // inside InvokeHelper.Invoke. The checkbox filter passes CustomWhere, so the
                    // ticked boxes become LocalStatus conditions instead of matches on this
                    // column's own value.
                    case "localerror":
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (Resources["UpdataColumn"] as DataGridTemplateColumn).CellTemplate;
                            });
                            gridDataColumn = new ExGridDataColumn(column.Name, column, _tempalte,
                                                                  false, true,
                                                                  new ExGridDataFilter(JwDataGridFilterType.CheckBoxAll,
                                                                                        CommonFilterHelper.ErrorFilter,
                                                                                        CustomWhere),
                                                                  width: 30);
                            break;
                        }
                    // Tag column: TagColumn template and a checkbox filter fed by
                    // CommonFilterHelper.TagFilter. No search column is produced, so tag is not
                    // offered in advanced search.
                    case "tag":
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (Resources["TagColumn"] as DataGridTemplateColumn).CellTemplate;
                            });
                            gridDataColumn = new ExGridDataColumn(column.Name, column, _tempalte,
                                                                  false, true,
                                                                  new ExGridDataFilter(JwDataGridFilterType.CheckBoxAll,
                                                                                      CommonFilterHelper.TagFilter),
                                                                  width: 30);
                            break;
                        }
                    // Plain text columns get a text grid filter plus a text entry for advanced
                    // search.
                    case "ideaid":
                    case "planname":
                    case "groupname":
                    case "accountname":
                    case "title":
                    case "localcurrentedit_session_view":
                    case "localcurrentedit_view":
                        {
                            gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                            mSearchColumn = new MSearchColumnType(column, FilterEnum.Text);
                            break;
                        }
                    // Same as the plain text group, but with a read-only template and the second
                    // constructor flag set to true.
                    case "repeattag":
                        {
                            gridDataColumn = new ExGridDataColumn(column, true, true,
                                                                  new ExGridDataFilterText(),
                                                                  templateType: ExTemplateType.ReadOnly);

                            mSearchColumn = new MSearchColumnType(column, FilterEnum.Text);
                            break;
                        }
                    // Pause uses the shared EnumFilterManager.Pause items for both the grid filter
                    // and the advanced-search entry.
                    case "pause":
                    {
                        ExGridDataColumn gridDataColumn1 = new ExGridDataColumn(column, false, true,
                                                              new ExGridDataFilterEnum(
                                                                  EnumFilterManager.Pause));
                        gridDataColumn = gridDataColumn1;
                        mSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                        }
                    // Show mode builds its own two-item list, mapping PC to 1 and Mobile to 2. The
                    // same list instance backs the grid checkbox filter and the search column, and
                    // GetExportValue maps stored numbers back through EShowMode.
                    case "showmode":
                    {
                        List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                            list.Add(new MEnumFilterItem{ Text=EShowMode.PC.ToDesc(), Value = 1 });
                            list.Add(new MEnumFilterItem { Text =EShowMode.Mobile.ToDesc(), Value = 2 });

                            ExGridDataColumn gridDataColumn1 = new ExGridDataColumn(column, false, true,
                                                              new ExGridDataFilter(JwDataGridFilterType.CheckBoxAll, list));

                        gridDataColumn = gridDataColumn1;
                        mSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, list);
                            break;
                        }
                    case "ideastate":
                        {
                            // EnumFilterManager.IdeaStatus() is called twice, once for the grid
                            // filter and once for the search column.
                            ExGridDataColumn gridDataColumn1 = new ExGridDataColumn(column, false, true,
                                                                  new ExGridDataFilterEnum(
                                                                      EnumFilterManager.IdeaStatus()));
                            gridDataColumn = gridDataColumn1;
                            mSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                            break;
                        }
                    case "localstatus":
                    case "url":
                    case "mobileurl":
                        {
                            // Text-filtered like the plain group, but with the second constructor
                            // flag set to true.
                            gridDataColumn = new ExGridDataColumn(column, true, true,
                                                   new ExGridDataFilterText());
                            mSearchColumn = new MSearchColumnType(column, FilterEnum.Text);
                            break;
                        }
                    case "localpara":
                        {
                            // Parameter column: UrlParColumn template, looked up with this control
                            // passed to InvokeHelper. It gets no filter argument and no search
                            // column.
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(() =>
                            {
                                dataTemplate = (Resources["UrlParColumn"] as DataGridTemplateColumn).CellTemplate;
                            },this);

                            gridDataColumn = new ExGridDataColumn(column, dataTemplate, false, true);
                            break;
                        }
                    case "localmobileurl":
                    case "localurl":
                    case "localmobilestate":
                    case "localstate":
                    case "localid":
                    case "localmid":
                    case "localtitle":
                    case "localidea_title":
                    case "localmobilequality":
                    case "localquality":
                        {
                            // Local columns get a text filter and a text search entry, the same as
                            // the first plain group.
                            gridDataColumn = new ExGridDataColumn(column, false, true,
                                                       new ExGridDataFilterText());
                            mSearchColumn = new MSearchColumnType(column, FilterEnum.Text);
                            break;
                        }
                    // Any other column is treated as numeric, with a digit filter. A unit suffix
                    // is appended to the title by name ending, checked in the order Price, Time,
                    // Rate. For example, a column named ClickRate gets its Title plus (%), and
                    // that suffixed title is also used for the search column; a name matching none
                    // keeps its Title unchanged.
                    default:
                        {
                            string columnTitle = column.Title;
                            if (column.Name.EndsWith("Price"))
                            {
                                columnTitle += "(元)";
                            }
                            else if (column.Name.EndsWith("Time"))
                            {
                                columnTitle += "(秒)";
                            }
                            else if (column.Name.EndsWith("Rate"))
                            {
                                columnTitle += "(%)";
                            }

                            gridDataColumn = new ExGridDataColumn(column,columnTitle, false, true, 
                                                   new ExGridDataFilterDigit());
                            mSearchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, columnTitle);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs are null, so the caller adds neither a grid column
                // nor a search column.
                gridDataColumn = null;
                mSearchColumn = null;

                LogHelper.LogObj.Error("处理当前用户操作初始化DataGrid列报错", ex);
            }
        }

        /// <summary>
        /// 显示列自定义筛选处理
        /// <para>param name="column">数据库列</para>
        /// <para>param name="filter">筛选条件</para>
        /// </summary>
        private WhereBuilder CustomWhere(SqlColumn column, MSearchFilter filter)
        {
            // Turns the error-column checkbox choice into a LocalStatus condition. Value 0 keeps
            // rows whose LocalStatus is set; value 1 keeps rows whose LocalStatus is empty, the
            // text null, or a database NULL.
            WhereBuilder emptyWhere = new WhereBuilder();
            WhereBuilder errorWhere = new WhereBuilder();
            WhereBuilder notErrorWhere = new WhereBuilder();
            try
            {
                var keyColumn = column.Column;
                var filterItem = filter.FilterItem;

                int? val = 0;

                // Both boxes ticked: the two opposite conditions are OR-ed together, covering both
                // the set and the unset cases.
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    errorWhere = HuiChuan.SEMSeniorServerBookEditor.LocalStatus == "" |
                                 HuiChuan.SEMSeniorServerBookEditor.LocalStatus == "null" |
                                 HuiChuan.SEMSeniorServerBookEditor.LocalStatus == new Value(null);

                    notErrorWhere = HuiChuan.SEMSeniorServerBookEditor.LocalStatus != "" &
                                    HuiChuan.SEMSeniorServerBookEditor.LocalStatus != "null" &
                                    HuiChuan.SEMSeniorServerBookEditor.LocalStatus != new Value(null);
                    return notErrorWhere | errorWhere;
                }

                // One box ticked: its value is parsed with ToInt, falling back to 0. With no list,
                // or a count other than 1 or 2, val stays 0 and the set-LocalStatus condition is
                // returned.
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    val = filterItem.ValueList[0].ToInt(0);
                }
                // For example, ValueList ["1"] gives val 1 and the unset condition below, while
                // ["0"] or an unparsable entry gives val 0 and this condition.
                if (val == 0)
                {
                    return HuiChuan.SEMSeniorServerBookEditor.LocalStatus != "" &
                           HuiChuan.SEMSeniorServerBookEditor.LocalStatus != "null" &
                           HuiChuan.SEMSeniorServerBookEditor.LocalStatus != new Value(null);
                }

                if (val == 1)
                {
                    return HuiChuan.SEMSeniorServerBookEditor.LocalStatus == "" |
                           HuiChuan.SEMSeniorServerBookEditor.LocalStatus == "null" |
                           HuiChuan.SEMSeniorServerBookEditor.LocalStatus == new Value(null);
                }

                // Any other single value, such as 2, returns an empty WhereBuilder.
                return emptyWhere;
            }
            catch (Exception ex)
            {
                // Failures are logged and fall back to the empty builder.
                LogHelper.LogObj.Error(nameof(CustomWhere), ex);
                return emptyWhere;
            }
        }

        #endregion

        /// <summary>
        /// InitializeComponent must come first, because InitCommandBinding reads the named XAML
        /// controls. Cache must exist before InitGridColoumn or LoadData touch it.
        /// </summary>
        public SEMSeniorServerBookControl()
        {
            InitializeComponent();

            // The cache wraps CreateCommand's joined query and is given the editor IdeaId and
            // Account AccountId columns.
            Cache = new SearchCache(CreateCommand(),
                                     HuiChuan.SEMSeniorServerBookEditor.IdeaId, HuiChuan.Account.AccountId);

            this.InitCommandBinding();
        }

        /// <summary>
        /// 事件绑定
        /// </summary>
        private void InitCommandBinding()
        {
#region 控件事件

            // Every handler here ignores its arguments, so the button lambdas and the hotkey
            // bindings below both call the same methods with nulls.
            this.Button_Add.Click += (_ctrl, _rout) => { Button_Add_Click(null, null); };
            this.Button_Export.Click += this.Button_Export_Click;
            this.Button_Delete.Click += (_ctrl, _rout) => { Button_Delete_Click(null, null); };
            this.Button_DeleteReAdd.Click += (_ctrl, _rout) => { Button_DeleteReAdd_Click(null, null); };
            this.Button_Restore.Click += (_ctrl, _rout) => { Button_Restore_Click(null, null); };
            this.Button_Copy.Click += (_ctrl, _rout) => { Button_Copy_Click(null, null); };
            this.Button_Paste.Click += (_ctrl, _rout) => { Button_Paste_Click(null, null); };
            this.Button_Cut.Click += (_ctrl, _rout) => { Button_Cut_Click(null, null); };
            this.Button_WordEdit.Click += (_ctrl, _rout) => { Button_WordEdit_Click(null, null); };
            this.Button_URLEdit.Click += (_ctrl, _rout) => { Button_URLEdit_Click(null, null); };
            this.Button_AddBatch.Click += (_ctrl, _rout) => { Button_AddBatch_Click(null, null); };
            this.Button_AddPara.Click += (_ctrl, _rout) => { Button_AddPara_Click(null, null); };
            this.Button_DeletePara.Click += (_ctrl, _rout) => { Button_DeletePara_Click(null, null); };
            this.JwButtonBoxItem_Upload.Click += (_ctrl, _rout) => { Upload_Click(null, null); };
            // The grid pulls data through these two callbacks: GetSearchIndex builds the
            // per-account queries, and LoadData runs them against Cache.
            this.JwDataGrid_SEMSeniorServerBook.GetSearchIndex = GetSearchIndex;
            this.JwDataGrid_SEMSeniorServerBook.LoadData = LoadData;
            this.JwDataGrid_SEMSeniorServerBook.SearchWatermark = "设置跟踪URL如有异常,请清空本地跟踪URL模板";
            this.JwDataGrid_SEMSeniorServerBook.SearchUnique = "pkrc-mri-hcsm-" + 307.ToString();
            // A selection change reloads the AutoEdit panel with the selected key strings.
            this.JwDataGrid_SEMSeniorServerBook.SelectedKeysChanged += OnSelectionChanged;
            // Column header changes are persisted through ClientHelper.SaveColumnConfig.
            this.JwDataGrid_SEMSeniorServerBook.ColumnHeaderChanged += JwDataGrid_SEMSeniorServerBook_ColumnHeaderChanged;
            
            // These three handlers only send tracking clicks.
            this.JwDataGrid_SEMSeniorServerBook.TrackingFilterEvent += JwDataGrid_SEMSeniorServerBook_TrackingFilterEvent;
            this.JwDataGrid_SEMSeniorServerBook.TrackingSortChangedEvent += JwDataGrid_SEMSeniorServerBook_TrackingSortChangedEvent;
            this.JwDataGrid_SEMSeniorServerBook.TrackingTextSearchEvent += JwDataGrid_SEMSeniorServerBook_TrackingTextSearchEvent;

            // Template items bind UUID as the value and TemplateName as the display text. The four
            // handlers apply, add, delete and edit templates.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Loads templates on a worker thread; the combo box stays empty until the BeginInvoke
            // in LoadAdvSearchTemplates fills it.
            InitAdvSearch();

            // AutoEdit is configured for SEMActivity. Its change events write edits back through
            // EditManager, SetEditValue fills it from the database for a single key, and
            // LoadData(null) starts it with no selection.
            this.AutoEdit.SetControl(ELocalMateriayType.SEMActivity);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += BatchUpdata;
            this.AutoEdit.SetEditValue += SetEditValue;

            this.AutoEdit.LoadData(null);

            #endregion

            #region 快捷键

            // Each hotkey is bound only when HotkeyManager has an entry for its name. Otherwise
            // the CommandBinding and KeyBinding keep their XAML settings and no Executed handler
            // is attached.
            HotkeyModel hotkeyModel = null;
            hotkeyModel = HotkeyManager.GetHotkey("SelectAll");
            if (hotkeyModel != null)
            {
                CommandBinding_SelectAll.Command = this.routedAllSelectCommand;
                CommandBinding_SelectAll.Executed += CommandBinding_SelectAll_Executed;

                KeyBinding_SelectAll.Key = hotkeyModel.Key;
                KeyBinding_SelectAll.Modifiers = hotkeyModel.Modifier;
                KeyBinding_SelectAll.Command = CommandBinding_SelectAll.Command;
            }

            hotkeyModel = HotkeyManager.GetHotkey("Add");
            if (hotkeyModel != null)
            {
                CommandBinding_Add.Command = this.routedAddCommand;
                CommandBinding_Add.Executed += CommandBinding_Add_Executed;

                KeyBinding_Add.Key = hotkeyModel.Key;
                KeyBinding_Add.Modifiers = hotkeyModel.Modifier;
                KeyBinding_Add.Command = CommandBinding_Add.Command;
            }

            hotkeyModel = HotkeyManager.GetHotkey("AddBatch");
            if (hotkeyModel != null)
            {
                CommandBinding_AddBatch.Command = this.routedBatchAddCommand;
                CommandBinding_AddBatch.Executed += CommandBinding_AddBatch_Executed;

                KeyBinding_AddBatch.Key = hotkeyModel.Key;
                KeyBinding_AddBatch.Modifiers = hotkeyModel.Modifier;
                KeyBinding_AddBatch.Command = CommandBinding_AddBatch.Command;
            }

            hotkeyModel = HotkeyManager.GetHotkey("DeleteReAdd");
            if (hotkeyModel != null)
            {
                CommandBinding_DeleteReAdd.Command = this.routedDeleteReAddCommand;
                CommandBinding_DeleteReAdd.Executed += CommandBinding_DeleteReAdd_Executed;

                KeyBinding_DeleteReAdd.Key = hotkeyModel.Key;
                KeyBinding_DeleteReAdd.Modifiers = hotkeyModel.Modifier;
                KeyBinding_DeleteReAdd.Command = CommandBinding_DeleteReAdd.Command;
            }

            hotkeyModel = HotkeyManager.GetHotkey("Delete");
            if (hotkeyModel != null)
            {
                CommandBinding_Delete.Command = this.routedDeleteCommand;
                CommandBinding_Delete.Executed += CommandBinding_Delete_Executed;

                KeyBinding_Delete.Key = hotkeyModel.Key;
                KeyBinding_Delete.Modifiers = hotkeyModel.Modifier;
                KeyBinding_Delete.Command = CommandBinding_Delete.Command;
            }

            hotkeyModel = HotkeyManager.GetHotkey("Restore");
            if (hotkeyModel != null)
            {
                CommandBinding_Restore.Command = this.routedRestoreCommand;
                CommandBinding_Restore.Executed += CommandBinding_Restore_Executed;

                KeyBinding_Restore.Key = hotkeyModel.Key;
                KeyBinding_Restore.Modifiers = hotkeyModel.Modifier;
                KeyBinding_Restore.Command = CommandBinding_Restore.Command;
            }

            hotkeyModel = HotkeyManager.GetHotkey("Copy");
            if (hotkeyModel != null)
            {
                CommandBinding_Copy.Command = this.routedCopyCommand;
                CommandBinding_Copy.Executed += CommandBinding_Copy_Executed;

                KeyBinding_Copy.Key = hotkeyModel.Key;
                KeyBinding_Copy.Modifiers = hotkeyModel.Modifier;
                KeyBinding_Copy.Command = CommandBinding_Copy.Command;
            }

            hotkeyModel = HotkeyManager.GetHotkey("Paste");
            if (hotkeyModel != null)
            {
                CommandBinding_Paste.Command = this.routedPasteCommand;
                CommandBinding_Paste.Executed += CommandBinding_Paste_Executed;

                KeyBinding_Paste.Key = hotkeyModel.Key;
                KeyBinding_Paste.Modifiers = hotkeyModel.Modifier;
                KeyBinding_Paste.Command = CommandBinding_Paste.Command;
            }

            hotkeyModel = HotkeyManager.GetHotkey("Cut");
            if (hotkeyModel != null)
            {
                CommandBinding_Cut.Command = this.routedCutCommand;
                CommandBinding_Cut.Executed += CommandBinding_Cut_Executed;

                KeyBinding_Cut.Key = hotkeyModel.Key;
                KeyBinding_Cut.Modifiers = hotkeyModel.Modifier;
                KeyBinding_Cut.Command = CommandBinding_Cut.Command;
            }

            #endregion

            // GetSize is attached last and returns the requested size as a one-item list.
            this.AutoEdit.GetSize += GetSize;
        }

        /// <summary>
        /// Saves the grid's current columns under SEMSeniorServerBookIDColumn, the first key of
        /// GridColumnConfigEnum; failures are only logged.
        /// </summary>
        private void JwDataGrid_SEMSeniorServerBook_ColumnHeaderChanged()
        {
            try
            {
                ClientHelper.SaveColumnConfig(ColumnConfigEnum.SEMSeniorServerBookIDColumn, JwDataGrid_SEMSeniorServerBook.Columns);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error("保存列配置报错", ex);
            }
        }

        /// <summary>
        /// Each CommandBinding_*_Executed handler below forwards to the matching button handler and
        /// logs exceptions, so none escape the routed command.
        /// </summary>
        private void CommandBinding_Add_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(ex);
            }
        }

        private void CommandBinding_AddBatch_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(ex);
            }
        }

        private void CommandBinding_DeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(ex);
            }
        }

        private void CommandBinding_Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(ex);
            }
        }

        private void CommandBinding_Cut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(ex);
            }
        }

        private void CommandBinding_Delete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(ex);
            }
        }

        private void CommandBinding_Paste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(ex);
            }
        }

        private void CommandBinding_Restore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(ex);
            }
        }

        /// <summary>
        /// Select-all has no button handler and calls the grid directly.
        /// </summary>
        private void CommandBinding_SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_SEMSeniorServerBook.SelectAll();
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(ex);
            }
        }

        /// <summary>
        /// Builds the base query: the display columns of the editor table, inner-joined through
        /// idea, plan, plan editor, group, group editor and account. An editor row therefore
        /// appears only when every link in that chain exists.
        /// </summary>
        private Command CreateCommand()
        {
            Command command = HuiChuan.SEMSeniorServerBookEditor.Select(Bll.BSEMSeniorServerBook.DisplayColumn.Values.ToArray());

            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorServerBookEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
            command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            // Report statistics are left-joined from IdeaList, so rows without statistics still
            // appear, with null statistic values.
            command.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis,
                             new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId));

            return command;
        }

        /// <summary>
        /// Wraps the requested size in a one-element list; used as the GetSize callback for
        /// AutoEdit and for the add popup.
        /// </summary>
        private List<Size> GetSize(double width, double height)
        {
            try
            {
                return new List<Size> { new Size { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(GetSize), ex);
                return null;
            }
        }

        /// <summary>
        /// Sends a tracking click, then opens AutoAdd with AddMethod as its save callback. The grid
        /// is refreshed only when the dialog returns true.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1003000, "创作中心点击新增",
                     Constants.XIAOLU_VERSION);

                AutoAdd popup = new AutoAdd(ELocalMateriayType.SEMActivity, AddMethod);
                popup.GetSize += GetSize;
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMActivity.GetAttachBinderData() + "添加",
                                                     popup, Window.GetWindow(this)))
                {
                    FreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error("处理当前用户操作新增点击事件报错", ex);
            }
        }

        /// <summary>
        /// Converts the popup's name-keyed values into SqlColumn-keyed values for
        /// Bll.BSEMSeniorServerBook.AddNew. Names are matched with case-sensitive string.Equals
        /// against the editor table's columns. An unmatched key is logged and skipped rather than
        /// failing the add; for example, data with two real column names and one unknown name sends
        /// two entries. accId, dic and progress pass through untouched, and AddNew's bool becomes
        /// the popup's result.
        /// </summary>
        private bool AddMethod(long accId, Dictionary<long, List<long>> dic, Dictionary<string, object> data, Prilarix.Common.Progress progress)
        {
            Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
            List<Column> list = HuiChuan.SEMSeniorServerBookEditor.GetColumns().ToList();

            foreach (string item in data.Keys)
            {
                var column = list.Find((x) => x.Name.Equals(item));

                if (column is null)
                {
                    LogHelper.LogObj.Error($"无效列 {item}");
                    continue;
                }

                keyValuePairs[(SqlColumn)column] = data[item];
            }

            bool result = Bll.BSEMSeniorServerBook.AddNew(accId, dic, keyValuePairs, progress);

            return result;
        }

        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid under the name 海绵地址, formatting each cell through
                // GetExportValue.
                ExportHelper.Export(JwDataGrid_SEMSeniorServerBook, "海绵地址", GetExportValue);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(Button_Export), ex);
            }
        }

        /// <summary>
        /// Formats one exported cell. The raw value is cast to string first, so every branch works
        /// on text. Null or empty text becomes the placeholder 未知 before any column-specific rule
        /// applies.
        /// </summary>
        private object GetExportValue(DataReaderItem dataReader, SqlColumn column)
        {
            try
            {
                string val = (string)dataReader[column];
                if (val == null|| string.IsNullOrEmpty(val))
                {
                    return "未知";
                }

                // A column without a Name falls back to its AsName for the switch.
                string columnName = column.Name?.ToLower();
                if (string.IsNullOrEmpty(columnName))
                {
                    columnName = column.AsName.ToLower();
                }

                switch (columnName)
                {
                    // Tag: 0 or unparsable text exports as null, a blank cell. Any other number
                    // exports as its ETagType description.
                    case "tag":
                        {
                            int type = val.ToInt(0);
                            if (type == 0)
                            {
                                return null;
                            }
                            else
                            {
                               return ((ETagType)type).ToDesc();
                            }
                        }
                    // Enum columns export descriptions; unparsable text maps to enum value 0.
                    case "ideastate":
                        {
                            return ((EIdeaStatus)val.ToInt(0)).ToDesc();
                        }
                    case "pause":
                        {
                            return CommonTypeManager.GetPauseDesc(val);                          
                        }
                    case "showmode":
                        {
                            return ((EShowMode)val.ToInt(0)).ToDesc();
                        }
                    case "repeattag":
                        {
                            return ExportHelper.GetNumContent(val);
                        }
                    // URL and local text columns export the raw string.
                    case "url":
                    case "mobileurl":
                    case "localurl":
                    case "localmobileurl":
                    case "localstatus":
                    case "localmobilestate":
                    case "localstate":
                    case "localid":
                    case "localmid":
                    case "localerrortype":
                    case "localerrortext":
                    case "localidea_title":
                    case "localmobilequality":
                    case "localquality":                    
                        {
                            return val;
                        }
                    case "localtitle":
                    case "localpara":
                        {
                            return val.ToString();
                        }
                    // Other columns: Int zero and Decimal zero export as the placeholder. A
                    // decimal whose Title contains 比 or 率 is formatted as a percentage, and any
                    // other decimal as a plain double. For example, Decimal text 0.25 with 率 in
                    // the Title goes to DisplayHelper.DoublePercent(0.25), while the same text on
                    // another Decimal column goes to DisplayHelper.Double. Non-zero Int values and
                    // other types export unchanged.
                    default:
                        {
                            if (column.Column.Type == DataType.Int && val.ToInt(0) == 0)
                            {
                                return "未知";
                            }

                            if (column.Column.Type == DataType.Decimal)
                            {
                                var db = val.ToDouble(0);

                                if (db == 0)
                                {
                                    return "未知";
                                }

                                if(column.Title.IndexOf("比") >= 0 ||
                                  column.Title.IndexOf("率") >= 0 )
                                {
                                    return DisplayHelper.DoublePercent(db);
                                }

                                return DisplayHelper.Double(db);
                            }

                            return val;
                        }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(GetExportValue), ex);
                // A failing cell exports 0 instead of aborting the export.
                return 0;
            }
        }

        /// <summary>
        /// Warns and stops when nothing is selected. DeleteManager receives CreateAccountMethod
        /// instead of a key list, so it reads the selection itself when it runs. It also receives
        /// the count and the Bll delete method.
        /// </summary>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorServerBook.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1005000, "创作中心点击删除",
                                      Constants.XIAOLU_VERSION);

                DeleteManager.Delete(CreateAccountMethod, count,
                                     ELocalMateriayType.SEMActivity, Bll.BSEMSeniorServerBook.DeleteSEMSeniorServerBook);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(Button_Delete), ex);
            }
        }

        /// <summary>
        /// Same guard as Delete, routed to DeleteManager.DeleReAdd with the Bll delete-and-re-add
        /// method.
        /// </summary>
        private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var count = JwDataGrid_SEMSeniorServerBook.SelectedCount;

                if (count == 0)
                {
                    MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1005001, "创作中心点击删除重加",
                                      Constants.XIAOLU_VERSION);
                DeleteManager.DeleReAdd(CreateAccountMethod, count, ELocalMateriayType.SEMActivity,
                                        Bll.BSEMSeniorServerBook.DeleteReAddSEMSeniorServerBook);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(Button_DeleteReAdd), ex);
            }
        }

        /// <summary>
        /// Has no try/catch of its own; when triggered by hotkey, CommandBinding_Restore_Executed
        /// logs anything that escapes. RestoreManager receives RefreshData as its refresh callback.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            var count = JwDataGrid_SEMSeniorServerBook.SelectedCount;

            if (count == 0)
            {
                MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1009000, "创作中心点击回收站恢复",
                              Constants.XIAOLU_VERSION);

            RestoreManager.Restore(CreateAccountMethod, count, ELocalMateriayType.SEMActivity,
                                   Bll.BSEMSeniorServerBook.ResotreSEMSeniorServerBook, RefreshData);
        }

        /// <summary>
        /// CopyManager receives GetSelectedSearchKeys and Convert as callbacks rather than data,
        /// plus the Bll copy column set and Copy method. The Copy type is the only argument that
        /// differs from Button_Cut_Click.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorServerBook.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1006000, "创作中心点击复制",
                     Constants.XIAOLU_VERSION);

                CopyManager.CopyMateriay(GetSelectedSearchKeys, Convert, count,
                                         Bll.BSEMSeniorServerBook.mCopyColumn,
                                         ELocalMateriayType.SEMActivity, CopyCutPasteType.Copy,
                                         Bll.BSEMSeniorServerBook.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(Button_Copy), ex);
            }
        }

        /// <summary>
        /// Acts only when the stored copy/cut model holds SEMActivity data; anything else returns
        /// silently. The batch-paste tracking click fires only when the model has stored indexes.
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var model = CopyCutPasteHelper.GetModel();
                if (model.DataType != ELocalMateriayType.SEMActivity)
                {
                    return;
                }

                if (model.Indexs.Count > 0)
                {
                    TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1008000, "创作中心点击批量全局粘贴",
                          Constants.XIAOLU_VERSION);
                }

                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
                // Delivery mode 1 and the SEMActivity and SEMEntity types configure the
                // target-picker popup; ModuleBatchCopy_ClickSubmit performs the actual paste.
                moduleBatchCopy.setmdeliveryMode(1);
                moduleBatchCopy.SetType(ELocalMateriayType.SEMActivity, ELocalMateriayType.SEMEntity);
                moduleBatchCopy.ClickSubmit += ModuleBatchCopy_ClickSubmit;
                // On a true dialog result the grid refreshes. The extra success click is sent only
                // when the popup state is Success.
                if (ShellWindow.PopupShowDialog("粘贴", moduleBatchCopy, Window.GetWindow(this)))
                {
                    if (moduleBatchCopy.Result.State == Prilarix.Common.EPopupSubmge.Success)
                    {
                        TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1008001, "粘贴创新",
                              Constants.XIAOLU_VERSION);
                    }

                    RefreshData();
                }

            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(Button_Paste), ex);
            }
        }

        /// <summary>
        /// Runs when the paste popup submits. The popup's target map, nested by two long keys down
        /// to id lists, is the destination. The stored model's Indexs, grouped by account through
        /// Convert, are the source. Both go to PasteManager.PasteIdea with
        /// Bll.BSEMSeniorServerBook.Paste, and the popup's own Result is returned.
        /// </summary>
        private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType e, UserControlPopup owner)
        {
            ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)owner;

            Dictionary<long, Dictionary<long, List<long>>> result = moduleBatchCopy.Result.Data;

            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();

            Dictionary<long, List<long>> dic = Convert(model.Indexs);

            PasteManager.PasteIdea("粘贴", dic, result, model,
                     Bll.BSEMSeniorServerBook.Paste);

            return moduleBatchCopy.Result;
        }

        /// <summary>
        /// Same flow as Copy but with CopyCutPasteType.Cut, and with no try/catch of its own.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int count = JwDataGrid_SEMSeniorServerBook.SelectedCount;
            if (count == 0)
            {
                MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1007000, "创作中心点击剪切",
                               Constants.XIAOLU_VERSION);

            CopyManager.CopyMateriay(GetSelectedSearchKeys, Convert, count, Bll.BSEMSeniorServerBook.mCopyColumn,
                                     ELocalMateriayType.SEMActivity, CopyCutPasteType.Cut,Bll.BSEMSeniorServerBook.Copy);
        }

        /// <summary>
        /// The map ties each EWordEditType the popup can choose to its Bll method, each taking
        /// progress, an account id, an id list and the edit value. The popup gets the selection
        /// through CreateAccountMethod and RefreshAndReloadEditor as its refresh callback. Its
        /// Result.Data, when non-null, is kept in wordEditModel to prefill the next open.
        /// </summary>
        private void Button_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = SelectCount();
                if (count == 0)
                {
                    MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1010000, "创作中心点击文字批量修改",
                                       Constants.XIAOLU_VERSION);

                Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>> _Methods = new Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>>()
                {
                    { EWordEditType.Common,Bll.BSEMSeniorServerBook.WordEditCommon},
                    {EWordEditType.Replace,Bll.BSEMSeniorServerBook.WordEditReplace},
                    {EWordEditType.Insert,Bll.BSEMSeniorServerBook.WordEditInsert},
                    {EWordEditType.Delete,Bll.BSEMSeniorServerBook.WordEditDelete},
                };
                
                ModuleWordEdit popup = new ModuleWordEdit(ELocalMateriayType.SEMActivity, count,
                                                          CreateAccountMethod, _Methods, RefreshAndReloadEditor, wordEditModel);

                ShellWindow.PopupShowDialog("海绵文本替换", popup, Window.GetWindow(this));

                if (popup.Result.Data != null)
                {
                    wordEditModel = popup.Result.Data;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(Button_WordEdit), ex);
            }
        }

        /// <summary>
        /// Same flow as text editing, with the single Bll.BSEMSeniorServerBook.UrlEdit method; the
        /// last popup data is kept in uRLEditModel.
        /// </summary>
        private void Button_URLEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = SelectCount();
                if (count == 0)
                {
                    MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1010000, "创作中心点击文字批量修改",
                                       Constants.XIAOLU_VERSION);

                ModuleURLEdit popup = new ModuleURLEdit(ELocalMateriayType.SEMActivity, count, CreateAccountMethod,
                                                        Bll.BSEMSeniorServerBook.UrlEdit, RefreshAndReloadEditor, uRLEditModel);

                ShellWindow.PopupShowDialog("海绵URL替换", popup, Window.GetWindow(this));

                if (popup.Result.Data != null)
                {
                    uRLEditModel = popup.Result.Data;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(Button_URLEdit), ex);
            }
        }

        /// <summary>
        /// Requires a selection; the upload window reads that selection through
        /// CreateAccountMethod.
        /// </summary>
        private void Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (JwDataGrid_SEMSeniorServerBook.SelectedCount == 0)
                {
                    MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1001000, "创作中心点击本地上传",
                                       Constants.XIAOLU_VERSION);

                UploadWindow popup = new UploadWindow(CreateAccountMethod, ELocalMateriayType.SEMActivity,false);
                ShellWindow.PopupShowDialog("本地上传", popup, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(Upload_Click), ex);
            }
        }

        /// <summary>
        /// Needs the client to be online but no selection. The batch popup is set to group
        /// selection with no plan batch type.
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClientHelper.CheckOnline())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1004000, "批量新建推广计划-通用页",
                               Constants.XIAOLU_VERSION);

                ModuleBatchAddAction popup = new ModuleBatchAddAction();
                popup.SetType(ELocalMateriayType.SEMActivity, EExBatchTreeType.GroupSelect, EPlanBatchAddType.None, true);
                ShellWindow.PopupShowDialog("海绵地址批量创建", popup, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error("批量创建创新点击事件报错", ex);
            }
        }

        /// <summary>
        /// Checks online state, then the selection. AddPara runs only when the parameter dialog
        /// returns true, using the popup's data. The extra tracking click also needs a Success
        /// state, and FreshData runs after the edit in either case.
        /// </summary>
        private void Button_AddPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClientHelper.CheckOnline())
                {
                    return;
                }

                var count = SelectCount();
                if (count < 1)
                {
                    MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1012000, "创作中心点击添加参数",
                     Constants.XIAOLU_VERSION);

                string title = "设置"; ModuleUrlParam popup = new ModuleUrlParam();

                if (ShellWindow.PopupShowDialog(title, popup, Window.GetWindow(this)))
                {
                    CommandManager.EditManager.AddPara(count, CreateAccountMethod, RefreshAndReloadEditor, popup.Result.Data,Bll.BSEMSeniorServerBook.AddPara);

                    if (popup.Result.State == Prilarix.Common.EPopupSubmge.Success)
                    {
                        TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1012002, "设置URL参数",
                             Constants.XIAOLU_VERSION);
                    }

                    FreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error("处理创新参数新增点击事件报错", ex);
            }
        }

        /// <summary>
        /// Clears parameters on the selection with no online check here. It then sends the same
        /// tracking code as setting parameters.
        /// </summary>
        private void Button_DeletePara_Click(object sender, RoutedEventArgs e)
        {
            var count = SelectCount();
            if (count == 0)
            {
                MessageHelper.ShowWarning("请先选中待操作数据", "警告", false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1012001, "创作中心点击清空参数",
                   Constants.XIAOLU_VERSION);

            CommandManager.EditManager.DeletePara(count, CreateAccountMethod,RefreshAndReloadEditor, Bll.BSEMSeniorServerBook.DeletePara);

            TrackingManager.ClickAsync(ETrackCode.CreativeCenter, 1012002, "设置URL参数",
                 Constants.XIAOLU_VERSION);
        }

        /// <summary>
        /// 处理刷新
        /// </summary>
        public override void RefreshData()
        {
            // Full grid reload, used after restore, paste, column reset and advanced-search saves.
            this.JwDataGrid_SEMSeniorServerBook.ToRefreshData();
        }

        /// <summary>
        /// Calls FreshData first, then reloads AutoEdit with the selection the grid still holds.
        /// </summary>
        private void RefreshAndReloadEditor()
        {
            FreshData();
            this.AutoEdit.LoadData(this.JwDataGrid_SEMSeniorServerBook.GetSelectedKeysList());
        }

        /// <summary>
        /// Grid callback; delegates to GetSearchIndexs.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            return GetSearchIndexs(condition);
        }

        /// <summary>
        /// Builds one SearchIndex per left-tree item, each pointed at that item's account database
        /// through DBKeyHelper.GetDBIndex. The where is PlanId in item.Ids, OR-ed with GroupId in
        /// item.FirstLevelIds, then AND-ed with the grid's filter. For example, Ids [10, 11],
        /// FirstLevelIds [5] and grid filter F give PlanId in (10, 11) or GroupId in (5), combined
        /// with F. An item with neither list gets only F, or no where at all. No tree items give an
        /// empty array.
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> indexs = new List<SearchIndex>();
                
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);

                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        searchIndex.Where = HuiChuan.IdeaList.PlanId == item.Ids.ToArray();
                    }

                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (searchIndex.Where == null)
                        {
                            searchIndex.Where = HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            searchIndex.Where.Or(HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }

                    if (condition != null && condition.Where != null)
                    {
                        if (searchIndex.Where == null)
                        {
                            // Copied so each index owns its own builder instead of sharing the
                            // grid's condition object.
                            searchIndex.Where = condition.Where.Copy();
                        }
                        else
                        {
                            searchIndex.Where.And(condition.Where);
                        }
                    }

                    indexs.Add(searchIndex);

                    // Registers the report-statistics table for this index, once per tree item.
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, searchIndex.Index);
                }

                // The grid's sort is stored on the shared Cache, which LoadData then uses; this
                // line runs even when there are no tree items.
                Cache.Sort = condition.Sort;

                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                // Errors return null rather than an empty array.
                LogHelper.LogObj.Error(nameof(GetSearchIndexs), ex);
                return null;
            }
        }

        /// <summary>
        /// Grid callback: rebuilds the indexes and fetches typed rows from Cache with them.
        /// </summary>
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            var list = GetSearchIndexs(condition);
            IJwDataGridItem[] items = Cache.GetIndexs<SEMSeniorServerBookItem>(list);
            return items;
        }

        private SEMSeniorServerBookItem[] LoadData(SearchCache cache)
        {
            try
            {
                return cache.GetIndexs<SEMSeniorServerBookItem>();
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(LoadData), ex);
                return null;
            }
        }

        /// <summary>
        /// Passes the grid's selected key strings to the AutoEdit panel.
        /// </summary>
        private void OnSelectionChanged(List<string> dic)
        {
            this.AutoEdit.LoadData(dic);
        }

        /// <summary>
        /// Flattens the nested map from GetSelectedKeyDic into one SelectedIndex per (Plat,
        /// account) pair, holding all of that pair's ids. For example, keys (1, 7, 100), (1, 7,
        /// 101) and (1, 8, 200) give [(1, 7, [100, 101]), (1, 8, [200])]. On error, the entries
        /// collected so far are returned.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedKeysList()
        {
            List<SelectedIndex<long>> Indexs = new List<SelectedIndex<long>>();

            try
            {
                var dataGridDic = GetSelectedKeyDic(this.JwDataGrid_SEMSeniorServerBook.GetSelectedKeys());

                foreach (var item in dataGridDic)
                {
                    foreach (var item1 in item.Value)
                    {
                        Indexs.Add(new SelectedIndex<long>(item.Key, item1.Key, item1.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(GetSelectedKeysList), ex);
            }

            return Indexs;
        }

        /// <summary>
        /// Groups the selected keys by DBIndex.Plat, then by DBIndex.ID, collecting the first key
        /// part. That part is cast to string and parsed, so unparsable text becomes 0. Duplicate
        /// ids are kept.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GetSelectedKeyDic(List<SearchKey> aKeys)
        {
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();

            SearchKey[] searchItems = aKeys.ToArray();

            if (searchItems == null || searchItems.Length == 0)
            {
                return result;
            }

            foreach (var item in searchItems)
            {
                var tempId = item.DBIndex.Plat;
                var accIds = item.DBIndex.ID;
                var ids = ((string)item.Key[0]).ToLong(0);

                if (!result.ContainsKey(tempId))
                {
                    result[tempId] = new Dictionary<long, List<long>>();
                }

                if (!result[tempId].ContainsKey(accIds))
                {
                    result[tempId][accIds] = new List<long>();
                }

                result[tempId][accIds].Add(ids);
            }

            return result;
        }

        private void WatermarkChanged(List<string> arg)
        {

        }

        private int SelectCount()
        {
            return JwDataGrid_SEMSeniorServerBook.SelectedCount;
        }

        /// <summary>
        /// Returns null unless exactly one key is selected.
        /// </summary>
        private SEMSeniorServerBookItem SelectItem()
        {
            var indexKeys = JwDataGrid_SEMSeniorServerBook.GetSelectedKeys();

            if (indexKeys == null || indexKeys.Count != 1)
            {
                return null;
            }

            return indexKeys[0] as SEMSeniorServerBookItem;
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is selected.
        /// </summary>
        private List<SEMSeniorServerBookItem> GetSelectedKeys()
        {
            var indexKeys = JwDataGrid_SEMSeniorServerBook.GetSelectedKeys();

            List<SEMSeniorServerBookItem> items = new List<SEMSeniorServerBookItem>();

            if (indexKeys == null || indexKeys.Count == 0)
            {
                return null;
            }

            foreach (var item in indexKeys)
            {
                items.Add(item as SEMSeniorServerBookItem);
            }

            return items;
        }

        private List<SearchKey> GetSelectedSearchKeys()
        {
            return JwDataGrid_SEMSeniorServerBook.GetSelectedKeys();
        }

        /// <summary>
        /// Reads the grid selection inside InvokeHelper.Invoke and groups it by account with
        /// Convert. The managers call it to get the selection at the moment they run.
        /// </summary>
        private Dictionary<long, List<long>> CreateAccountMethod()
        {
            List<SearchKey> keys = new List<SearchKey>();

            InvokeHelper.Invoke(() =>
            {
                keys = JwDataGrid_SEMSeniorServerBook.GetSelectedKeys();
            });

            return Convert(keys);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID, the account, into lists of the first key part unboxed as
        /// long. For example, keys (7, 100), (7, 101) and (8, 200) give {7: [100, 101], 8: [200]}.
        /// Empty input gives an empty map, and duplicates are kept.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!result.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    result[aKeys[i].DBIndex.ID] = new List<long>();
                }

                result[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the columns and mSearchColumn from the current column config, swaps them into
        /// the grid with the same Cache, then reloads the data.
        /// </summary>
        internal void ResetColoumn()
        {
            try
            {
                List<ExGridDataColumn> columns = CreateDataColumns(out int configWidth);
                
                JwDataGrid_SEMSeniorServerBook.ResetColumn(Cache, columns, configWidth);

                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error("处理当前用户操作重置DataGrid列报错", ex);
            }
        }

        private void FreshData()
        {
            // Grid update used after add, parameter changes and field edits; the other paths use
            // RefreshData.
            JwDataGrid_SEMSeniorServerBook.FreshChontrol();
        }

        private void JwDataGrid_SEMSeniorServerBook_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.ExGridOperator, 2001001, "海绵地址-点击文字搜索");
        }

        /// <summary>
        /// The tracked name is the sorted column's name, or empty when the argument is not a
        /// JwDataGridColumnSort.
        /// </summary>
        private void JwDataGrid_SEMSeniorServerBook_TrackingSortChangedEvent(object obj)
        {
            string trackName = string.Empty;
            if (obj is JwDataGridColumnSort jwDataGridColumnSort)
            {
                trackName = jwDataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.ExGridOperator, 2003001, $"海绵地址-点击{trackName}排序");
        }

        /// <summary>
        /// Only filter events that carry an ExGridDataColumn are tracked.
        /// </summary>
        private void JwDataGrid_SEMSeniorServerBook_TrackingFilterEvent(object obj)
        {
            if (obj is ExGridDataColumn exGrid)
            {
                TrackingManager.ClickAsync(ETrackCode.ExGridOperator, 2002001, $"海绵地址-点击{exGrid.ColumnName}筛选");
            }
        }

        /// <summary>
        /// Applies a clicked template, taken from the Border's Tag, by AND-ing its conditions. A
        /// template with no usable condition is ignored, and the current filter stays as it was.
        /// </summary>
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

            this.JwDataGrid_SEMSeniorServerBook.SetFilterCustomWhere(SearchKey, item.TemplateName, where);
        }

        /// <summary>
        /// ANDs the where of every condition that yields at least one clause. Null or empty input,
        /// or conditions that all yield nothing, give an empty builder with WhereCount 0.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (var item in conditions)
            {
                var wh = AdvSearchManager.FilterValue(item.Column, item.Filter);

                if (wh.WhereCount > 0)
                {
                    where.And(wh);
                }
            }
            
            return where;
        }

        /// <summary>
        /// Edit needs a Button whose Tag is a template. The popup is preloaded with that template
        /// and with mSearchColumn, which is empty until the grid columns have been built.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!((sender is Button) && (sender as Button).Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }

                ModuleAdvSearch popup = new ModuleAdvSearch();
                popup.IniAdvSearch(SearchKey, mSearchColumn, SaveCallback, item);
                ShellWindow.PopupShowDialog("高级搜索", popup, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(SearchKey + "->编辑选中的模板报错", ex);
            }
        }

        /// <summary>
        /// After a Yes, the templates are reloaded from storage, the one with the same UUID is
        /// removed, the list is saved back and the combo box is reloaded. When no UUID matches, the
        /// list is still saved unchanged.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!((sender is Button) && (sender as Button).Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }

                if (JwMessageBox.Show("是否删除模板 " + item.TemplateName + "", "警告", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(SearchKey,
                                                                                    DataCache.UserId,
                                                                                    HuiChuan.DataBase);

                    MAdvSearchTemplateItem delItem = null;

                    foreach (MAdvSearchTemplateItem temp in templates)
                    {
                        if (item.UUID == temp.UUID)
                        {
                            delItem = temp;
                            break;
                        }
                    }
                    if (delItem != null)
                    {
                        templates.Remove(delItem);
                    }

                    AdvSearchManager.SaveTemplates(SearchKey,
                                                            DataCache.UserId,
                                                            templates);

                    InitAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(SearchKey + "->删除选中的模板报错", ex);
            }
        }

        /// <summary>
        /// A new template uses the same popup with no item.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch popup = new ModuleAdvSearch();
                popup.IniAdvSearch(SearchKey, mSearchColumn, SaveCallback, null);
                ShellWindow.PopupShowDialog("高级搜索", popup, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(SearchKey + "->新建模板报错", ex);
            }
        }

        /// <summary>
        /// Reloads the template list first; a null item stops there. Otherwise the saved template
        /// is applied as the grid's custom filter and the grid refreshes. Unlike a click on a
        /// template, an empty where is still applied here.
        /// </summary>
        private void SaveCallback(MAdvSearchTemplateItem item)
        {
            InitAdvSearch();

            if (item == null)
            {
                return;
            }

            WhereBuilder where = GetAdvSearchWhere(item.Conditions);

            this.JwDataGrid_SEMSeniorServerBook.SetFilterCustomWhere(SearchKey, item.TemplateName, where);

            RefreshData();
        }

        private void InitAdvSearch()
        {
            // Runs LoadAdvSearchTemplates through ThreadPoolHelper.
            ThreadPoolHelper.Work(LoadAdvSearchTemplates, "");
        }

        /// <summary>
        /// Loads on the worker thread, then sets ItemsSource through BeginInvoke on this control,
        /// so the combo box updates asynchronously.
        /// </summary>
        private void LoadAdvSearchTemplates()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(SearchKey,
                                                                                            DataCache.UserId,
                                                                                            HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }

        /// <summary>
        /// Treats item.Tag as a plan id. A value that is not positive, including unparsable text
        /// that becomes 0, is ignored. Otherwise a PlanList.PlanId filter is attached under
        /// SearchKey plus a fixed suffix, with item.Key as the watermark.
        /// </summary>
        internal void AdvSearchWatermarkChanged(KeyValueItem item)
        {
            try
            {
                long planId = item.Tag.ToLong(0);

                if (planId > 0)
                {
                    string watermark = item.Key;

                    WhereBuilder where = new WhereBuilder();

                    where.And(HuiChuan.PlanList.PlanId == planId);

                    this.JwDataGrid_SEMSeniorServerBook.SetFilterAttach(SearchKey + "广告计划名称",
                                                             "高级搜索新建", watermark, where);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error($"广告计划名称->修改水印失败", ex);
            }
        }

        /// <summary>
        /// Fills the AutoEdit panel for one row. The key has the form accountId_ideaId; for
        /// example, 7_100 queries IdeaId 100 in account 7's database. A key that does not split
        /// into exactly two parts does nothing. A query that does not return exactly one row clears
        /// the panel.
        /// </summary>
        private void SetEditValue(string column)
        {
            try
            {
                if (this.EditorColumns == null)
                {
                    AutoEditInit();
                }

                List<SqlColumn> SqlColumns = EditorColumns.Values.ToList();

                // RepeatTag and LocalStatus are selected as well, for SetError, but they are not
                // part of the values list.
                SqlColumns.Add(HuiChuan.SEMSeniorServerBookEditor.RepeatTag);
                SqlColumns.Add(HuiChuan.SEMSeniorServerBookEditor.LocalStatus);

                Command command = HuiChuan.SEMSeniorServerBookEditor.Select(SqlColumns.ToArray());

                string[] keyValue = column.Split('_');

                if (keyValue == null || keyValue.Length != 2)
                {
                    return;
                }

                long accId = keyValue[0].ToLong(0);

                long IdeaId = keyValue[1].ToLong(0);

                command.WhereBuilder = HuiChuan.SEMSeniorServerBookEditor.IdeaId == IdeaId;

                var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

                if (reader.Read().Count() != 1)
                {                 
                    this.AutoEdit.SetClear();
                    return;
                }

                var item = reader.Read().First();

                List<string> items = new List<string>();

                // Values follow EditorColumns order, which comes from the names AutoEdit reported.
                // State is shown as its EIdeaStatus description, or the placeholder when null;
                // every other column is shown as its string value.
                foreach (var column1 in EditorColumns.Values)
                {
                    if (column1.Column.Name.Equals(HuiChuan.SEMSeniorServerBookEditor.State.Name))
                    {
                        var value = item[column1.Column];

                        items.Add(value.Value == null ? "未知" : ((EIdeaStatus)value.ToInt(0)).ToDesc());
                    }
                    else
                    {
                        items.Add((string)item[column1.Column]);
                    }
                }

                this.AutoEdit.SetValue(items);

                // The error display receives RepeatTag as a nullable long and LocalStatus as text.
                this.AutoEdit.SetError((long?)item[HuiChuan.SEMSeniorServerBookEditor.RepeatTag], (string)item[HuiChuan.SEMSeniorServerBookEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(nameof(SetEditValue), ex);
            }
        }

        /// <summary>
        /// Applies per-row values from the AutoEdit panel, passing dic on unchanged. Returns
        /// silently when EditorColumns is not built yet, when dic is null or empty, or when the
        /// column is empty.
        /// </summary>
        private void BatchUpdata(string column, Dictionary<long, string> dic)
        {
            try
            {
                if (this.EditorColumns == null || dic == null || dic.Count == 0 || string.IsNullOrEmpty(column))
                {
                    return;
                }

                // ControlHelper.GetName turns the panel's column id into an EditorColumns key; an
                // unknown key is logged and stops the update.
                string name = ControlHelper.GetName(column);

                if (!EditorColumns.TryGetValue(name, out SqlColumn value))
                {
                    LogHelper.LogObj.Error($"BatchUpdata->无效列->{name}");
                    return;
                }

                // EditManager receives the count, selection and key callbacks,
                // RefreshAndReloadEditor as its refresh callback, and
                // Bll.BSEMSeniorServerBook.UpdataEditor.
                CommandManager.EditManager.EditBatchMethod(value.Column, dic,
                                                            SelectCount,
                                                            this.GetSelectedKeysList,
                                                            RefreshAndReloadEditor,
                                                            Bll.BSEMSeniorServerBook.UpdataEditor,
                                                            this.JwDataGrid_SEMSeniorServerBook.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error("单元格置为空失败或单元格内容更改失败", ex);
            }
        }

        /// <summary>
        /// Applies one value to the selection. Unchanged values are ignored. An empty value is
        /// dropped when more than one row is selected, so a blank is written only when at most one
        /// row is selected.
        /// </summary>
        private void AutoEdit_ChangedEvent(string column, JwReturnData data)
        {
            try
            {
                if (this.EditorColumns == null)
                {
                    AutoEditInit();
                }

                if (data.IsChanged == false)
                {
                    return;
                }

                if (string.IsNullOrEmpty(data.Value) && this.SelectCount() > 1)
                {
                    return;
                }

                string name = ControlHelper.GetName(column);

                if (!EditorColumns.TryGetValue(name, out SqlColumn value))
                {
                    LogHelper.LogObj.Error($"BatchUpdata->无效列->{name}");
                    return;
                }

                CommandManager.EditManager.EditorMethod(value.Column, data.Value,
                                                          SelectCount,
                                                          this.GetSelectedKeysList,
                                                          RefreshAndReloadEditor,
                                                          Bll.BSEMSeniorServerBook.UpdataEditor,
                                                          this.JwDataGrid_SEMSeniorServerBook.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error("BatchUpdata", ex);
            }
        }

        /// <summary>
        /// Maps each field name AutoEdit reports to the editor-table column with exactly that name.
        /// Names with no column are left out, so later lookups for them log an invalid-column
        /// error. On an exception, the map may be only partly filled.
        /// </summary>
        private void AutoEditInit()
        {
            try
            {
                List<string> list = this.AutoEdit.GetNames();

                this.EditorColumns = new Dictionary<string, SqlColumn>();

                List<Column> columns = HuiChuan.SEMSeniorServerBookEditor.GetColumns().ToList();

                foreach (var item in list)
                {
                    var column = columns.Find((x) => x.Name.Equals(item));

                    if (column is not null)
                    {
                        this.EditorColumns[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error("AutoEditInit", ex);
            }
        }


    }
}
