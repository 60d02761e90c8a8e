/*
 * Drives a WPF page that lists iOS-app components for the accounts picked in the left tree, with a
 * toolbar, single-column filters, saved advanced-search templates and a side editor (AutoEdit).
 * The grid calls back into GetIosSearchIndex and LoadData. These turn each selected account into a
 * database index that shares one WHERE clause, then query the join built by DefaultCommand through
 * the shared SearchCache. Selected rows come back as SearchKey lists, which Convert groups by
 * database index; that grouping feeds the copy, paste, delete, restore, batch-edit and
 * app-replacement callbacks handed to the CommandManager helpers and BComponentIosApp. Editor
 * edits reach columns through m_EditorColumn, which is filled on first use, and new components go
 * through ComponentAutoAdd, whose picked apps wait in AppInfo until NewCreated builds each
 * account's column values.
 */
using Account = QuaveNor.Feed.Lanmenia.Account;
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using TrackingHandler = Prilarix.Control.TrackingHandler;
using ShellMessageBox = global::MessageHelper;
using HuiChuanDb = Prilarix.Data.V3.HuiChuan;
using Prilarix.Common.Extensions;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentIosAppControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentIosAppControl : MainControlContent
    {
        #region 变量

        /// <summary>
        /// Key under which advanced-search templates for this page are loaded, saved and deleted;
        /// it also prefixes the attached plan filter key in CopyToPlanEvent and the grid's
        /// SearchUnique value.
        /// </summary>
        private readonly string Template_advSearch = JwLibraryConfiguration.IosApp;

        /// <summary>
        /// 记录当前要显示的列情况
        /// </summary>
        private static readonly List<ColumnConfigEnum> m_columnConfigType = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.组件IOS应用_ID,
            ColumnConfigEnum.组件IOS应用_组件ID,
            ColumnConfigEnum.组件IOS应用_IOS应用包_Key,
            ColumnConfigEnum.组件IOS应用_IOS应用_名称,
            ColumnConfigEnum.组件IOS应用_IOS应用_图标,
            ColumnConfigEnum.组件IOS应用_IOS应用_下载URL,
            ColumnConfigEnum.组件IOS应用_绑定关系,
            ColumnConfigEnum.组件IOS应用_组件状态
        };

        /// <summary>
        /// Maps AutoEdit control names to the matching ComponentIosAppEditor columns. It stays null
        /// until IniEditorColumn runs, which SetEditValue and SetEditorData trigger on first use;
        /// SetEditorDicValueChanged does not build it and simply returns while it is still null.
        /// </summary>
        private Dictionary<string, SqlColumn> m_EditorColumn;

        /// <summary>
        /// 上次搜索
        /// </summary>
        private SearchCache m_search;

        /// <summary>
        /// Static, so it is shared by every instance of this control. Each GetColumns call replaces
        /// it with the search types of the columns just built, and the advanced-search dialogs read
        /// whatever the latest call produced.
        /// </summary>
        private static List<MSearchColumnType> m_MSearchColumnTypes = new List<MSearchColumnType>();


        #region 条件搜索

        /// <summary>
        /// Last condition the grid passed to GetIosSearchIndex; its Where is copied onto every
        /// per-account search index.
        /// </summary>
        private ExGridDataCondition gridDataCondition;

        /// <summary>
        /// 素材类型
        /// </summary>
        private ELocalMateriayType _localMateriayType = ELocalMateriayType.组件IOS应用;
        /// <summary>
        /// Apps picked per account id in the add dialog. ComponentAutoAdd_GetApp reads it to
        /// prefill each account's app editor, and MenuItem_Click resets it to an empty dictionary
        /// after the dialog closes.
        /// </summary>
        private Dictionary<long, ModuleAndroidIOSAppItem> AppInfo = new Dictionary<long, ModuleAndroidIOSAppItem>();

        #endregion

        #endregion


        #region 列

        /// <summary>
        /// 初始化表格
        /// </summary>
        public void InitGridColoumn()
        {
            // Any failure while building columns or initialising the grid is only logged, leaving
            // the grid as it was.
            try
            {
                // The fixed-column count comes back through columncount and is passed to
                // InitDataGrid along with the columns.
                List<ExGridDataColumn> columns = GetColumns(out int columncount);

                // The default sort is EditorTag, descending.
                ExGridDataSort sort = new ExGridDataSort(ComponentIosAppEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);

                // m_search must already exist, so this has to run after the constructor.
                this.JwDataGrid_Content.InitDataGrid(m_search, columns, sort, columncount);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(19634), error);
            }
        }

        /// <summary>
        /// Builds the grid columns: LocalStatus first, EditorTag second, then each configured
        /// column that BComponentIosApp.DisplayColumn knows. It also rebuilds the shared
        /// m_MSearchColumnTypes list so that only columns with a search type can be used in
        /// advanced search.
        /// </summary>
        private List<ExGridDataColumn> GetColumns(out int columncount)
        {
            // The columncount returned here is overwritten below, so only the list of models is
            // used.
            List<ExColumnConfigModel> models = ColumnConfigHelper.GetColumnConfig(m_columnConfigType, out columncount);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // Replaces the static list before filling it, so the search types always match this
            // build of the columns.
            m_MSearchColumnTypes = new List<MSearchColumnType>();

            // LocalStatus goes to position 0 and EditorTag to position 1, ahead of all configured
            // columns.
            GetColumnAndSearchType(ComponentIosAppEditor.LocalStatus, out ExGridDataColumn column1, out MSearchColumnType type1);
            if (column1 != null)
            {
                columns.Insert(0, column1);
            }
            if (type1 != null)
            {
                m_MSearchColumnTypes.Add(type1);
            }

            // Insert(1, …) needs at least one item in the list, so this relies on the LocalStatus
            // column having been created just before.
            GetColumnAndSearchType(ComponentIosAppEditor.EditorTag, out ExGridDataColumn column2, out MSearchColumnType type2);
            if (column2 != null)
            {
                columns.Insert(1, column2);
            }
            if (type2 != null)
            {
                m_MSearchColumnTypes.Add(type2);
            }

            // Counting starts at 3 and adds one for each configured column marked fixed; for
            // example, two fixed models give columncount = 5.
            columncount = 3;
            foreach (var model in models)
            {
                // DisplayColumn is looked up by the lower-cased config name; config entries with
                // no match are skipped, so they add neither a column nor a fixed count.
                if (BComponentIosApp.DisplayColumn.TryGetValue(model.ColumnName.ToLower(), out SqlColumn sqlcolumn))
                {
                    this.GetColumnAndSearchType(sqlcolumn, out ExGridDataColumn column, out MSearchColumnType type);
                    if (column != null)
                    {
                        column.Width = model.Width;
                        columns.Add(column);
                    }
                    if (type != null)
                    {
                        m_MSearchColumnTypes.Add(type);
                    }
                    // Only matched models raise the fixed count, even when GetColumnAndSearchType
                    // returned no grid column for them.
                    if (model.IsFixed)
                        columncount++;
                }
            }

            return columns;
        }

        /// <summary>
        /// Picks the grid column type, its filter and its advanced-search type from the lower-cased
        /// column name. Unknown names fall through to a numeric (digit) filter. On any exception
        /// both outputs are null, so the caller skips the column.
        /// </summary>
        private void GetColumnAndSearchType(SqlColumn column, out ExGridDataColumn jwcolumn, out MSearchColumnType type)
        {
            try
            {
                jwcolumn = null;
                type = null;
                // The switch compares against lower-case literals, so column names match
                // regardless of their case.
                string colunname = column.Name.ToLower();
                switch (colunname)
                {
                    // The bind-type and signal columns use cell templates from this control's
                    // resources and custom enum filters. They get no MSearchColumnType, so they
                    // are not offered in advanced search.
                    case "componentlevel":
                        DataTemplate _tempalte = null;
                        // The template is read inside InvokeHelper.Invoke, as for the other
                        // resource templates in this method.
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte = (this.Resources[LibraryConfiguration.CellTemplateBindType] as DataGridTemplateColumn).CellTemplate;
                        });
                        // Filtering on this column goes through ErrorFilterData, which turns the
                        // selected filter values into LocalStatus conditions.
                        jwcolumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.自定义枚举, CommonFilterHelper.ErrorFilter, ErrorFilterData), width: 30);
                        break;
                    case "signals":
                        DataTemplate _tempalte2 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte2 = (this.Resources[LibraryConfiguration.CellTemplateSignal] as DataGridTemplateColumn).CellTemplate;
                        });
                        jwcolumn = new ExGridDataColumn(column.Name, column, _tempalte2, false, true, new ExGridDataFilter(JwDataGridFilterType.自定义枚举, CommonFilterHelper.TagFilter), width: 30);
                        break;
                    // Identifier columns get a text filter in the grid and a Text search type in
                    // advanced search.
                    case "componentid":
                    case "id":
                    case "streamid":
                        jwcolumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        type = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "appdownloadurl":
                    case "writedate":
                    case "appid":
                    case "creator":
                        jwcolumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        type = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    // The icon column shows an image template and has no search type, so it cannot
                    // be filtered from advanced search.
                    case "appicon":
                        DataTemplate dataTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate = (this.Resources["PropertyCellTemplateImage"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        jwcolumn = new ExGridDataColumn(column, dataTemplate, false, true);
                        // Set to null explicitly; the icon column is kept out of
                        // m_MSearchColumnTypes.
                        type = null;
                        break;
                    case "id_account":
                    case "streamname":
                    case "ostypename":
                    case "appidtype":
                    case "leveltypename":
                    case "advpromotiontypename":
                        jwcolumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        type = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "accountname":
                        jwcolumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), templateType: ExTemplateType.Text);
                        type = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    // Bind level and both status columns use enum filters, built from the same
                    // EnumFilterManager source for the grid and for advanced search.
                    case "bindlevel":
                        jwcolumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()));
                        type = new MSearchColumnType(column, FilterEnum.Enum12, EnumFilterManager.BindLevel());
                        break;
                    case "componentstatus":
                        jwcolumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        type = new MSearchColumnType(column, FilterEnum.Enum12, EnumFilterManager.Pause);
                        break;
                    case "localstatus":
                        jwcolumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()));
                        type = new MSearchColumnType(column, FilterEnum.Enum12, EnumFilterManager.ComponentStatus());
                        break;
                    // Any other column is treated as numeric and gets a digit filter. Its title
                    // may gain a suffix so that key and id columns are told apart.
                    default:
                        string _title = column.Title;
                        // EndsWith is case-sensitive, which is why "Id" and "id" are checked
                        // separately. For example, a column named "AccountId" with title T becomes
                        // "TID", while a name ending in "ID" gets no suffix.
                        if (column.Name.EndsWith("Key"))
                        {
                            _title += "Key";
                        }
                        else if (column.Name.EndsWith("Id"))
                        {
                            _title += "ID";
                        }
                        else if (column.Name.EndsWith("id"))
                        {
                            _title += "ID";
                        }
                        // The suffixed title is used both as the grid header and as the
                        // advanced-search display title.
                        jwcolumn = new ExGridDataColumn(column, _title, false, true, new ExGridDataFilterDigit());
                        type = new MSearchColumnType(column, FilterEnum.Digit, null, _title);
                        break;

                }
            }
            catch (Exception error)
            {
                // Both outputs are reset because an out parameter may not stay unassigned when the
                // catch path returns.
                jwcolumn = null;
                type = null;
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(19872), error);
            }
        }

        /// <summary>
        /// 组件状态过滤
        /// </summary>
        private WhereBuilder ErrorFilterData(SqlColumn column, MSearchFilter filter)
        {
            // Adapter that lets the grid's custom filter delegate reach ErrorWhere with only the
            // filter item.
            var filterItem = filter.FilterItem;
            return ErrorWhere(column, filterItem);
        }

        /// <summary>
        /// Turns the bind-type filter values into LocalStatus conditions. Two values give
        /// "non-empty OR empty", which matches every row. One value parsed as 0 requires
        /// LocalStatus to be non-empty, and one value of 1 requires it to be empty, NullString or
        /// null. A null list, or one with another count, leaves type at 0, so the non-empty
        /// condition is added.
        /// </summary>
        private WhereBuilder ErrorWhere(SqlColumn column, MSearchFilterItem filterItem)
        {
            var _where = new WhereBuilder();

            var where1 = new WhereBuilder();
            var where2 = new WhereBuilder();
            try
            {
                var colunname = column.Column;
                int? type = 0;
                // Selecting both enum entries is treated as no restriction: the two opposite
                // conditions are ORed and type is cleared, so neither single-value branch below
                // runs.
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    where1 = ComponentIosAppEditor.LocalStatus != "" &
                        ComponentIosAppEditor.LocalStatus != NullString &
                        ComponentIosAppEditor.LocalStatus != (string)null;
                    where2 = ComponentIosAppEditor.LocalStatus == "" |
                        ComponentIosAppEditor.LocalStatus == NullString |
                        ComponentIosAppEditor.LocalStatus == (string)null;


                    // where1 and where2 only feed this combined condition; the result is an OR of
                    // "has a status" and "has no status".
                    _where = where1 | where2;
                    type = null;
                }
                // A single value goes through MyConvert.ToInt with 0 as the fallback, so a value
                // that does not parse selects the non-empty case.
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    type = MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                // For an int? equal to 0 the null test is already implied; the condition keeps
                // rows whose LocalStatus holds any text other than NullString.
                if (type == 0 && type != null)
                {
                    _where.And(ComponentIosAppEditor.LocalStatus != "" &
                        ComponentIosAppEditor.LocalStatus != NullString &
                        ComponentIosAppEditor.LocalStatus != (string)null);
                }
                // Value 1 keeps rows whose LocalStatus is empty, NullString or null.
                if (type == 1 && type != null)
                {
                    _where.And(ComponentIosAppEditor.LocalStatus == "" |
                        ComponentIosAppEditor.LocalStatus == NullString |
                        ComponentIosAppEditor.LocalStatus == (string)null);
                }
                return _where;

            }
            catch (Exception e)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(24202), e);
                return _where;
            }
        }

        #endregion

        /// <summary>
        /// SelectTreeItems starts as an empty list so that GetIosSearchIndex can loop over it
        /// before any tree selection. m_search is built after InitializeComponent from
        /// DefaultCommand, keyed by ComponentID and AccountId, and AddEvent then wires the controls
        /// and starts the template load.
        /// </summary>
        public ComponentIosAppControl()
        {
            // Must be set before any grid callback runs, because GetIosSearchIndex iterates it
            // without a null check.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // 生成查询
            m_search = new SearchCache(DefaultCommand(), new Column[] { ComponentIosAppEditor.ComponentID, HuiChuanDb.Account.AccountId });

            // Every handler is attached only here, so this call must come after
            // InitializeComponent has created the named controls.
            this.AddEvent();
        }

        /// <summary>
        /// Subscribes the toolbar, grid, advanced-search combo and AutoEdit events, sets the grid's
        /// data delegates, then starts the template load and the first empty editor load.
        /// </summary>
        private void AddEvent()
        {
            #region 工具栏

            // 工具栏新增
            this.Button_Add.Click += new RoutedEventHandler(MenuItem_Click);

            // 工具栏导出
            this.Button_Export.Click += new RoutedEventHandler(Button_Export_Click);

            // 工具栏删除
            this.MenuItem_Disable_Delete.Click += new RoutedEventHandler(MenuItem_Disable_Click);

            // 工具栏再次添加
            this.MenuItem_Enabled_Delete.Click += new RoutedEventHandler(MenuItem_Enabled_Click);

            // 工具栏恢复默认
            this.Button_Restore.Click += new RoutedEventHandler(MenuItem_Recovery_Click);

            // 工具栏复制
            this.Button_Copy.Click += new RoutedEventHandler(MenuItem_Copy_Click);

            // 工具栏粘贴
            this.Button_Paste.Click += new RoutedEventHandler(MenuItem_Patse_Click);

            // 工具栏批量剪切
            this.Button_Cut.Click += new RoutedEventHandler(MenuItem_Cut_Click);

            // 工具栏查找替换
            this.MenuItem_Edit_ComponentStatus.Click += new RoutedEventHandler(MenuItem_Edit_ComponentStatus_Click);

            // 工具栏批量新增
            this.Button_AddBatch.Click += new RoutedEventHandler(MenuItem_BatchAdd_Click);

            // 工具栏批量上传
            this.JwButtonBoxItem_Upload.Click += new RoutedEventHandler(MenuItem_BatchUpdata_Click);

            #endregion

            #region 列表

            // The grid calls GetSearchIndex for the per-account indexes and LoadData for the rows;
            // both go through GetIosSearchIndex, which also records the sort on m_search.
            this.JwDataGrid_Content.GetSearchIndex = GetIosSearchIndex;

            // LoadData runs whenever the sort or filter changes and returns the rows read through
            // m_search.
            this.JwDataGrid_Content.LoadData = LoadData;

            this.JwDataGrid_Content.SearchWatermark = "请输入组件ID、组件名称 等进行搜索";

            // The string is concatenated with the number, giving a per-page key for the grid's
            // text search.
            this.JwDataGrid_Content.SearchUnique = JwLibraryConfiguration.IosApp + 307;

            // Each change of selection reloads AutoEdit with the newly selected keys.
            this.JwDataGrid_Content.SelectedKeysChanged += new Action<List<string>>(JwDataGrid_Content_SelectedKeysChanged);

            // 单击搜索
            JwDataGrid_Content.TrackingFilterEvent += new TrackingHandler(JwDataGrid_Content_TrackingFilterEvent);

            // 排序
            JwDataGrid_Content.TrackingSortChangedEvent += new TrackingHandler(JwDataGrid_Content_TrackingSortChangedEvent);

            // 数据搜索
            JwDataGrid_Content.TrackingTextSearchEvent += new TrackingHandler(JwDataGrid_Content_TrackingTextSearchEvent);

            #endregion

            #region 高级搜索

            // Combo items are MAdvSearchTemplateItem objects: UUID is the value and TemplateName
            // the displayed text.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            // item 点击
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            // 新建模板
            JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonAddClick);
            // 删除
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonDeleteClick);
            // 编辑
            JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonEditClick);

            // Loads the templates in the background; the combo stays empty until the UI update is
            // dispatched.
            IniAdvSearchTemplates();

            #endregion

            // The editor is set up for the iOS-app material type before its events are hooked up.
            this.AutoEdit.SetControl(_localMateriayType);
            this.AutoEdit.ChangedEvent += SetEditorData;
            this.AutoEdit.DicValueChanged += SetEditorDicValueChanged;
            this.AutoEdit.SetEditValue += SetEditValue;
            this.AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            this.AutoEdit.GetSize += new Func<double, double, List<Size>>(SiteID_GetSize);
            this.AutoEdit.GetApp += new Func<Dictionary<long, Dictionary<string, object>>>(AutoEdit_GetApp);
            this.AutoEdit.SelecteApps += new Action<Dictionary<long, ModuleAndroidIOSAppItem>>(AutoEdit_SelecteApps);
            this.AutoEdit.TypeChangedEvent += new Action<int>(AutoEdit_TypeChangedEvent);
            // A null key list loads the editor with no selected rows.
            this.AutoEdit.LoadData(null);
        }

        #region 工具栏

        /// <summary>
        /// Base query for the grid: it selects the display columns, inner-joins ComponentList on
        /// component id and Account on account id, and left-joins ComponentReportStatis. Rows
        /// without statistics still appear, while rows with no matching component-list or account
        /// row are dropped.
        /// </summary>
        private Command DefaultCommand()
        {
            var command = ComponentIosAppEditor.Select(BComponentIosApp.DisplayColumn.Values.ToArray());
            // This inner join makes ComponentList.AccountId available for the Account join that
            // follows.
            command.InnerJoin(HuiChuanDb.ComponentList, new ColumnPair(ComponentIosAppEditor.ComponentID, HuiChuanDb.ComponentList.ComponentId));
            command.InnerJoin(HuiChuanDb.Account, new ColumnPair(HuiChuanDb.ComponentList.AccountId, HuiChuanDb.Account.AccountId));
            // A left join keeps components that have no report row; their statistic columns come
            // back empty.
            command.LeftJoin(ComponentReportStatis, new ColumnPair(HuiChuanDb.ComponentList.ComponentId, ComponentReportStatis.ComponentId));
            return command;
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        private void AutoEdit_JwButtonClick(string guid)
        {
            try
            {
                // The dialog receives the selected-row count, BindTypeHandle for the grouped keys,
                // BComponentIosApp.UpdateBindType to do the update and RefreshData2 to reload the
                // grid and editor afterwards.
                CommandManager.EditManager.ShowEditBindType(GetSelectedRowsCount(), _localMateriayType, RefreshData2, Window.GetWindow(this), this.BindTypeHandle, BComponentIosApp.UpdateBindType);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(144114), error);
            }
        }

        /// <summary>
        /// 批量上传
        /// </summary>
        private void MenuItem_BatchUpdata_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tracking is sent before the authority check, so it is recorded even when the
                // user may not continue.
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1001000L, LibraryConfiguration.IosApp, this._localMateriayType.GetAttachBinderData());
                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    ShellMessageBox.ShowWarning("列表没有选中任何数据", "提示", false);
                    return;
                }
                // UploadWindow pulls the grouped selected keys itself through BindTypeHandle when
                // it needs them.
                var aUploadWindow = new UploadWindow(BindTypeHandle, this._localMateriayType);
                ShellWindow.PopupShowDialog(LibraryConfiguration.UploadWindow, aUploadWindow, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(24506), error);
            }

        }

        /// <summary>
        /// 组件库批量新增
        /// </summary>
        private void MenuItem_BatchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 埋点
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1004000L, LibraryConfiguration.ComponentLibilary, this._localMateriayType.GetAttachBinderData());

                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                // Batch add does not need a grid selection; accounts are chosen inside the dialog.
                ModuleBatchAddAction aBatchAddAction = new ModuleBatchAddAction();
                aBatchAddAction.SetType(_localMateriayType, EExBatchTreeType.全部正常, EPlanBatchAddType.选择账户);
                ShellWindow.PopupShowDialog(LibraryConfiguration.ModuleBatchAddAction, aBatchAddAction, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(66942), error);
            }
        }

        /// <summary>
        /// 查找替换
        /// </summary>
        private void MenuItem_Edit_ComponentStatus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 埋点
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1010000L, LibraryConfiguration.IosApp, "批量面板" + _localMateriayType.GetAttachBinderData());
                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                int count = GetSelectedRowsCount();
                if (count == 0)
                {
                    ShellMessageBox.ShowWarning("列表没有选中任何数据", "提示", false);
                    return;
                }
                // One BComponentIosApp worker per edit mode; the dialog calls the entry for the
                // mode the user picks.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> dic = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    {EWordEditType.通用,BComponentIosApp.WordEditCommon},
                    {EWordEditType.替换,BComponentIosApp.WordEditReplace },
                    {EWordEditType.插入,BComponentIosApp.WordEditInsert },
                    {EWordEditType.删除,BComponentIosApp.WordEditDelete }
                };
                // RefreshData2 runs after the edit, reloading the grid and the editor for the same
                // selection.
                var model = new ModuleWordEdit(_localMateriayType, count, BindTypeHandle, dic, RefreshData2);
                ShellWindow.PopupShowDialog(LibraryConfiguration.ModuleWordEdit, model, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(66654), error);
            }

        }

        /// <summary>
        /// 剪切
        /// </summary>
        private void MenuItem_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 埋点
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1007000L, LibraryConfiguration.IosApp, this._localMateriayType.GetAttachBinderData());

                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    ShellMessageBox.ShowWarning("列表没有选中任何数据", "提示", false);
                    return;
                }
                // Cut and copy share CopyMateriay and differ only in the CopyCutPasteType passed.
                // GetKeys supplies the raw selection and Convert groups it by database index.
                CommandManager.CopyManager.CopyMateriay(GetKeys, Convert, count, BComponentIosApp.mCopyColumn, this._localMateriayType, CopyCutPasteType.剪切, BComponentIosApp.Copy);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(24456), error);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void MenuItem_Patse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 埋点
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1008000L, LibraryConfiguration.IosApp, this._localMateriayType.GetAttachBinderData());
                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                // Paste is ignored without a message when the clipboard holds a different material
                // type.
                if (CopyCutPasteHelper.GetModel().DataType != this._localMateriayType)
                {
                    return;
                }
                var aBatchCopy = new ModuleBatchCopy();
                // Mode 1 is the mode for several targets, as the inline comment states.
                aBatchCopy.setmdeliveryMode(1);//多投
                aBatchCopy.SetType(_localMateriayType);
                aBatchCopy.ClickSubmit += delegate (UserControlPopup.ButtonType s, UserControlPopup t)
                {
                    var batchCopy = (ModuleBatchCopy)t;
                    Dictionary<long, Dictionary<long, List<long>>> allIndex = batchCopy.Result.Data;
                    var data = CopyCutPasteHelper.GetModel();
                    // The clipboard keys are grouped again by database index; each target's Paste
                    // call receives the same grouping.
                    var _SourceDic = Convert(data.Indexs);
                    string _msg = LibraryConfiguration.ModuleBatchCopy;
                    var _Progress = new Progress(_msg);
                    // Progress total = number of copied keys × number of target accounts; for
                    // example, 4 copied rows pasted into 3 targets gives 12.
                    int _maxCount = data.Indexs.Count * allIndex.Keys.Count;
                    _Progress.TotalValue = _maxCount;
                    _Progress.SetValue(0);
                    // One child progress runs per target key, each calling BComponentIosApp.Paste
                    // with the shared parent progress and the clipboard's edit type.
                    var _result = ThreadPoolHelper.WorkProgresss(allIndex.Keys.ToList(), (item) =>
                    {
                        var _childProgress = new Progress() { StartRunFunction = (p, parent) =>
                            {
                                BComponentIosApp.Paste(item, data.EditType, _SourceDic, _Progress);
                                return ProgressState.完成;
                            }
                        };
                        return _childProgress;
                    }, _msg, "");
                    // On success the dialog gets the user's own selection result; otherwise it
                    // gets the failed worker result.
                    if (_result.State == ResultState.Success)
                    {
                        return batchCopy.Result;
                    }
                    else
                    {
                        return _result;
                    }
                };
                // The grid is refreshed and success is tracked only when the dialog reports it was
                // confirmed.
                if (ShellWindow.PopupShowDialog(LibraryConfiguration.ModuleBatchCopy, aBatchCopy, Window.GetWindow(this)))
                {
                    this.RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.批量面板, 1008001L, LibraryConfiguration.IosApp, this._localMateriayType.GetAttachBinderData());
                }
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(24592), error);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void MenuItem_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 埋点
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1006000L, LibraryConfiguration.IosApp, this._localMateriayType.GetAttachBinderData());

                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    ShellMessageBox.ShowWarning("列表没有选中任何数据", "提示", false);
                    return;
                }
                // Same flow as cut, but marked as a copy, so the source rows remain.
                CommandManager.CopyManager.CopyMateriay(GetKeys, Convert, count, BComponentIosApp.mCopyColumn, this._localMateriayType, CopyCutPasteType.复制, BComponentIosApp.Copy);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(24664), error);
            }

        }

        /// <summary>
        /// 恢复
        /// </summary>
        private void MenuItem_Recovery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 埋点
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1009000L, LibraryConfiguration.IosApp, this._localMateriayType.GetAttachBinderData());

                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    ShellMessageBox.ShowWarning("列表没有选中任何数据", "提示", false);
                    return;
                }
                // Restore uses the grouped selection from BindTypeHandle and refreshes the grid
                // when done.
                CommandManager.RestoreManager.Restore(this.BindTypeHandle, count, this._localMateriayType, BComponentIosApp.Restore, RefreshData);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(67128), error);
            }

        }

        /// <summary>
        /// 删除-再次添加
        /// </summary>
        private void MenuItem_Enabled_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 埋点
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1005001L, LibraryConfiguration.IosApp, _localMateriayType.GetAttachBinderData());
                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    ShellMessageBox.ShowWarning("列表没有选中任何数据", "提示", false);
                    return;
                }
                // Re-adds rows that were deleted, using the same grouping callback as delete.
                CommandManager.DeleteManager.DeleReAdd(this.BindTypeHandle, count, this._localMateriayType, BComponentIosApp.DeleteReAdd);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(24372), error);
            }

        }

        /// <summary>
        /// 删除
        /// </summary>
        private void MenuItem_Disable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 埋点
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1005000L, LibraryConfiguration.IosApp, this._localMateriayType.GetAttachBinderData());

                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    ShellMessageBox.ShowWarning("列表没有选中任何数据", "提示", false);
                    return;
                }
                // Delete passes only BindTypeHandle and the count; the manager fetches the
                // selected keys itself.
                CommandManager.DeleteManager.Delete(BindTypeHandle, count, this._localMateriayType, BComponentIosApp.Delete);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(24730), error);
            }
        }

        /// <summary>
        /// 创建新组件
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 埋点
                TrackingManager.ClickAsync(ETrackCode.批量面板, 1003000L, LibraryConfiguration.IosApp, this._localMateriayType.GetAttachBinderData());
                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                // NewCreated is called back by the dialog to insert one component for an account.
                ComponentAutoAdd aComponentAutoAdd = new ComponentAutoAdd(_localMateriayType, NewCreated);
                aComponentAutoAdd.GetSize += new Func<double, double, List<Size>>(SiteID_GetSize);
                // Per-account app editors are built on demand from AppInfo.
                aComponentAutoAdd.GetApp += new Func<List<long>, Dictionary<long, Dictionary<string, object>>>(ComponentAutoAdd_GetApp);
                // The dialog reports the picked apps back, and they replace AppInfo.
                aComponentAutoAdd.SetSelecteApps += new Action<Dictionary<long, ModuleAndroidIOSAppItem>>(ComponentAutoAdd_SetSelecteApps);
                if (ShellWindow.PopupShowDialog(_localMateriayType.GetAttachBinderData() + "新增", aComponentAutoAdd, Window.GetWindow(this)))
                {
                    this.FreshControl();
                }
                // Cleared whether or not the dialog was confirmed, so the next add dialog opens
                // without earlier app picks.
                AppInfo = new Dictionary<long, ModuleAndroidIOSAppItem>();
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(24932), error);
            }
        }

        /// <summary>
        /// Returns a single size built from the given width and height.
        /// </summary>
        private List<Size> SiteID_GetSize(double arg1, double arg2)
        {
            try
            {
                return new List<Size> { new Size() { Width = arg1, Height = arg2 } };
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(71220), error);
                return null;
            }
        }

        /// <summary>
        /// Builds one app editor per account id, labelled "name(id)". The app-type box is fixed to
        /// the account's industry id and disabled, and the editor is prefilled from AppInfo. An
        /// account missing from AppInfo gets a null item from TryGetValue.
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> ComponentAutoAdd_GetApp(List<long> arg)
        {
            try
            {
                Dictionary<long, Dictionary<string, object>> keyValuePairs = new Dictionary<long, Dictionary<string, object>>();
                foreach (var item in arg)
                {
                    var _AccName = BAccount.GetAccountName(item);
                    ModuleAndroidIOSApp aModuleAndroidIOSApp = new ModuleAndroidIOSApp();
                    aModuleAndroidIOSApp.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    // BAccount.GetObject must return an account here; the catch logs any failure
                    // and returns null for the whole map.
                    aModuleAndroidIOSApp.JwGroupBox_AppType.SetSelectedByKey(BAccount.GetObject(item).IndustryId.ToString());
                    aModuleAndroidIOSApp.JwGroupBox_AppType.IsEnabled = false;
                    aModuleAndroidIOSApp.SetAccId(item, EObjectiveType.APP下载);
                    // The return value is ignored; a missing account leaves
                    // aModuleAndroidIOSAppItem null, and that null is passed to SetValue.
                    AppInfo.TryGetValue(item, out ModuleAndroidIOSAppItem aModuleAndroidIOSAppItem);
                    aModuleAndroidIOSApp.SetValue(aModuleAndroidIOSAppItem, true);
                    // Each account maps to a one-entry dictionary whose key is the display label
                    // and whose value is the editor control.
                    keyValuePairs[item] = new Dictionary<string, object>()
                    {
                        {_AccName+"("+item.ToString()+")", aModuleAndroidIOSApp }
                    };
                }
                return keyValuePairs;
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(138756), error);
                return null;
            }

        }

        /// <summary>
        /// Replaces the reference held in AppInfo; the caller's dictionary is used as is.
        /// </summary>
        private void ComponentAutoAdd_SetSelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> arg)
        {
            AppInfo = arg;
        }

        /// <summary>
        /// Builds the column values for one new component in account aID and inserts it through
        /// BComponentIosApp.AddNew. App fields come from the Appid entry, other fields come from
        /// aItems, and type sets the bind level (0 account, 1 plan, 2 unit) and the bindings value.
        /// </summary>
        private bool NewCreated(long aID, Dictionary<long, List<long>> aIndex, Dictionary<string, object> aItems, int type)
        {
            var dictionary = new Dictionary<SqlColumn, object>();

            var columns = ComponentIosAppEditor.GetColumns().ToList();
            // The Appid entry holds a serialized IosAppSelectorModel rather than a plain value, so
            // it is handled separately from the other items.
            if (aItems.TryGetValue(ComponentIosAppEditor.Appid.Name, out object app))
            {
                // If deserialization yields null, no app columns are set here at all.
                var appM = MyJson.Deserialize<IosAppSelectorModel>(app);
                if (appM != null)
                {
                    if (appM.ColumnDic != null)
                    {
                        // Template path: each ColumnDic key that names a real column is copied,
                        // and unknown names are logged and skipped.
                        foreach (var item in appM.ColumnDic.Keys)
                        {
                            Column column = columns.Find((a) =>
                            {
                                return a.Name.Equals(item);
                            });

                            if (column is null)
                            {
                                EllaNixCommExceptionLog.Log.Error("应用模版:" + item + "在复制时，不存在!");
                                continue;
                            }
                            else
                            {
                                dictionary[column] = appM.ColumnDic[item];
                                // A per-account URL in MuiltyUrlDic for aID replaces the template
                                // value of that column.
                                if (appM.MuiltyUrlDic != null && appM.MuiltyUrlDic.TryGetValue(item, out Dictionary<long, string> urlDic))
                                {
                                    if (urlDic.TryGetValue(aID, out string _Url))
                                    {
                                        dictionary[column] = _Url;
                                    }
                                }
                            }
                        }
                    }
                    else if (appM.AppInfoDic != null)
                    {
                        // App-picker path: the picked app for this account is looked up by aID,
                        // and its appKey is stored as the Appid value.
                        if (appM.AppInfoDic.TryGetValue(aID, out ModuleAndroidIOSAppItem value) && value != null)
                        {
                            dictionary[ComponentIosAppEditor.Appid] = value.appKey;
                            Command command = MaterialIosApp.Select();
                            command.WhereBuilder = MaterialIosApp.AppId == value.appKey;
                            // The query runs against aID's own database index.
                            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aID));
                            // When no material row exists, the name comes from the picked app and
                            // the icon and download URL are set to null.
                            if (reader.Count == 0)
                            {
                                dictionary[ComponentIosAppEditor.Appname] = value.appName;
                                dictionary[ComponentIosAppEditor.Apppic] = null;
                                dictionary[ComponentIosAppEditor.Appdownloadurl] = null;
                            }
                            // Each returned row overwrites the same three columns, so with several
                            // rows the last one wins.
                            foreach (var item in reader.Read())
                            {
                                dictionary[ComponentIosAppEditor.Appname] = item[MaterialIosApp.AppName];
                                dictionary[ComponentIosAppEditor.Apppic] = item[MaterialIosApp.AppIcon];
                                dictionary[ComponentIosAppEditor.Appdownloadurl] = item[MaterialIosApp.IosDownloadUrl];
                            }
                        }
                        else
                        {
                            // No app picked for this account: all three app columns are stored as
                            // null.
                            dictionary[ComponentIosAppEditor.Appname] = null;
                            dictionary[ComponentIosAppEditor.Apppic] = null;
                            dictionary[ComponentIosAppEditor.Appdownloadurl] = null;
                        }
                    }
                    else
                    {
                        // The model has neither ColumnDic nor AppInfoDic, so the app columns are
                        // null.
                        dictionary[ComponentIosAppEditor.Appname] = null;
                        dictionary[ComponentIosAppEditor.Apppic] = null;
                        dictionary[ComponentIosAppEditor.Appdownloadurl] = null;
                    }
                }
            }

            // The remaining items are copied by exact column name; entries that run later
            // overwrite app values set above for the same column.
            foreach (var item in aItems.Keys)
            {
                Column column = columns.Find((a) =>
                {
                    return a.Name.Equals(item);
                });

                if (column is null)
                {
                    EllaNixCommExceptionLog.Log.Error("应用模版:" + item + "在复制时，不存在!");
                    continue;
                }
                else
                {
                    // The raw Appid item is skipped here because its contents were already
                    // unpacked above.
                    if (item.Equals(ComponentIosAppEditor.Appid.Name))
                    {
                        continue;
                    }
                    dictionary[column] = aItems[item];
                }
            }
            // Dictionary.Add throws if the column is already present, so aItems must not carry
            // ComponentLevel or ComponentBindings itself.
            switch (type)
            {
                // Account level binds to the account id itself.
                case 0:
                    dictionary.Add(ComponentIosAppEditor.ComponentLevel, (int)EComponentBindLevel.账户);
                    dictionary.Add(ComponentIosAppEditor.ComponentBindings, aID);
                    break;
                // Plan level stores the serialized list of aIndex keys; for example, aIndex
                // {100:[1,2], 101:null} gives [100,101].
                case 1:
                    dictionary.Add(ComponentIosAppEditor.ComponentLevel, (int)EComponentBindLevel.单计划);
                    dictionary.Add(ComponentIosAppEditor.ComponentBindings, MyJson.SerializeObject(aIndex.Keys.ToList()));
                    break;
                // Unit level flattens all value lists and skips null ones; the same example gives
                // [1,2].
                case 2:
                    dictionary.Add(ComponentIosAppEditor.ComponentLevel, (int)EComponentBindLevel.单单元);
                    List<long> info = new List<long>();
                    // Unit ids are taken in the order the aIndex values are enumerated, and
                    // repeats are kept.
                    foreach (var item in aIndex.Values)
                    {
                        if (item != null)
                        {
                            info.AddRange(item);
                        }
                    }
                    dictionary.Add(ComponentIosAppEditor.ComponentBindings, MyJson.SerializeObject(info));
                    break;
                default:
                    break;
            }

            // The bool returned by AddNew goes back to ComponentAutoAdd as this account's result.
            return BComponentIosApp.AddNew(aID, dictionary);
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unlike the other toolbar handlers, export checks authority and selection before
                // tracking.
                if (!UserInfoHelper.CheckAuthority())
                {
                    return;
                }
                // The selected-row count becomes the progress total in the export worker.
                int index = GetSelectedRowsCount();
                if (index == 0)
                {
                    ShellMessageBox.ShowWarning("列表没有选中任何数据", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.用户行为_数据管理, 1012000L, LibraryConfiguration.IosApp, "导出Excel");

                // The last export folder is offered first, and the chosen folder is saved back
                // below for next time.
                string exportPath = AppConfig.Method.GetExportPathEvent();

                var _FileName = string.Empty;
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog
                {
                    InitialDirectory = exportPath,
                    FileName = FileHelper.FileAttachNum_FileName(exportPath, LibraryConfiguration.IosApp, ".csv"),
                    DefaultExt = ".csv",
                    Filter = LibraryConfiguration.Csv,
                    RestoreDirectory = true
                };
                // Returns when the dialog is cancelled, so no file is created.
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
                // Only the directory is remembered, not the file name.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);

                _FileName = saveFileDialog.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> _columns = this.JwDataGrid_Content.GetJwColumns();

                if (_columns == null || _columns.Count <= 0)
                {
                    return;
                }

                foreach (ExGridDataColumn item in _columns)
                {
                    // Only visible columns are exported, and the EditorTag and LocalStatus columns
                    // are always left out; names are compared in lower case.
                    if (item.Visibility == Visibility.Visible && !item.Column.Name.ToLower().Equals(ComponentIosAppEditor.EditorTag.Name.ToLower()) && !item.Column.Name.ToLower().Equals(ComponentIosAppEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(item);
                    }
                }

                var _title = LibraryConfiguration.ExportText;

                // The CSV is written inside the progress runner with the captured file name, the
                // column list and the selected count.
                ThreadPoolHelper.RunCustomProgress(_title, LibraryConfiguration.ExportProgress, (CustomProgress) =>
                {
                    int _totalCount = index;//总数量
                    int _exportCount = 0;//导出数量
                    int i = 0;

                    CustomProgress.ReportProgress(0, _totalCount);

                    // FileMode.Create replaces an existing file of the same name.
                    using (FileStream fs = new FileStream(_FileName, FileMode.Create))
                    {
                        // The text is written in Encoding.Default, the system's default code page.
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                        {
                            using (var csvWriter = new CsvHelper.CsvWriter(sw, CSVConfig.GetConfig(",")))
                            {
                                #region 写列头

                                // If no columns qualified, the created file is left empty and
                                // ExportFinish is never reached.
                                if (_ColumnsList == null || _ColumnsList.Count == 0)
                                {
                                    return;
                                }

                                foreach (ExGridDataColumn model in _ColumnsList)
                                {
                                    csvWriter.WriteField(AccountExportHelper.GetTitleIgnoreReport(this._localMateriayType, model));
                                }
                                csvWriter.NextRecord();//当前写完表的一行后写一行

                                #endregion

                                #region 写数据

                                // Rows are fetched for the selected keys, and cells are written in
                                // the same column order as the header.
                                foreach (var model in JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray()))
                                {
                                    ++_exportCount;
                                    ++i;

                                    foreach (ExGridDataColumn mode in _ColumnsList)
                                    {
                                        object _model = model[mode.Column];
                                        // A null cell is written as an empty field; every other
                                        // value is formatted by GetIdeaContent for its column.
                                        if (_model == null)
                                        {
                                            csvWriter.WriteField(string.Empty);
                                        }
                                        else
                                        {
                                            string _modelValue = AccountExportHelper.GetIdeaContent(mode.Column.Column, _model);
                                            csvWriter.WriteField(_modelValue);
                                        }

                                    }

                                    //更新进度条
                                    CustomProgress.ReportProgress(_exportCount, _totalCount, i);
                                    csvWriter.NextRecord();
                                }

                                #endregion
                            }
                        }
                    }

                    // Reports i rows written and total minus i not written; for example, 10
                    // selected and 10 written gives (10, 0).
                    CustomProgress.ExportFinish(i, _totalCount - i, _FileName, _title, LibraryConfiguration.ExportFinishText);
                    TrackingManager.ClickAsync(ETrackCode.用户行为_数据管理, 1012001L, LibraryConfiguration.IosApp, "导出Excel成功");
                });
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(24878), error);
            }

        }

        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            // Reloads the grid data only; the editor keeps its current contents.
            this.JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// Refreshes the grid control and then reloads AutoEdit for the current selection, so the
        /// editor shows the values just changed.
        /// </summary>
        private void RefreshData2()
        {
            this.FreshControl();
            this.AutoEdit.LoadData(this.JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        private void FreshControl()
        {
            // Refreshes the grid control without rebuilding its columns.
            this.JwDataGrid_Content.FreshChontrol();
        }
        #endregion

        #region 搜索条件

        /// <summary>
        /// 获取搜索索引
        /// </summary>
        private SearchIndex[] GetIosSearchIndex(ExGridDataCondition aSearchCondition)
        {
            // Returns one search index per account in SelectTreeItems, each pointing at that
            // account's database and sharing the grid's Where. With no accounts selected it
            // returns an empty array; on any error it returns null.
            try
            {
                //搜索条件
                this.gridDataCondition = aSearchCondition;

                // 为搜索添加索引
                List<SearchIndex> dbIndexs = new List<SearchIndex>();
                // The loop follows the tree selection, so changing SelectTreeItems changes which
                // databases are queried.
                foreach (var item in this.SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    // The same Where instance is given to every index, so all accounts are
                    // filtered the same way.
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (this.gridDataCondition != null && this.gridDataCondition.Where != null)
                    {
                        index.Where = this.gridDataCondition.Where;
                    }
                    dbIndexs.Add(index);
                    // Called for each account's index, in the same order as the indexes are added.
                    DBKeyHelper.ReportStatis(ComponentReportStatis, index.Index);
                }
                // The sort is saved on the shared SearchCache, so the next GetIndexs call uses it.
                m_search.Sort = aSearchCondition.Sort;
                return dbIndexs.ToArray();
            }
            catch (Exception error)
            {
                // The null returned here is passed straight to GetIndexs by LoadData.
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(20370), error);
                return null;
            }
        }

        /// <summary>
        /// Sort、Where变化引起数据重新加载
        /// </summary>
        /// <param name="aSearchCondition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition aSearchCondition)
        {
            // Builds the indexes first, which also stores the sort, and then reads the rows as
            // ComponentIosAppItem.
            IJwDataGridItem[] result = this.m_search.GetIndexs<ComponentIosAppItem>(GetIosSearchIndex(aSearchCondition));
            return result;
        }
        #endregion

        #region 行菜单

        /// <summary>
        /// Wraps each database group from Convert into a SelectedIndex&lt;long&gt;. Errors are
        /// logged and give a partial or empty list, never null.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedKeys4()
        {
            List<SelectedIndex<long>> indexs = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in Convert(JwDataGrid_Content.GetSelectedKeys()))
                {
                    // The group key is passed second; AutoEdit_GetApp later reads it back as
                    // accId.
                    indexs.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(20434), error);
            }

            return indexs;
        }

        /// <summary>
        /// Called from the grid's selection-changed event and reloads the editor with the new keys.
        /// </summary>
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> obj)
        {
            try
            {
                this.AutoEdit.LoadData(obj);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(155684), error);
            }
        }

        /// <summary>
        /// 获取多选行数
        /// </summary>
        private int GetSelectedRowsCount()
        {
            // Passed to the edit managers as a callback, so they read the count at the time they
            // need it.
            return this.JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// Returns the grid's selection unchanged; CopyManager groups it later through Convert.
        /// </summary>
        private List<SearchKey> GetKeys()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }
        /// <summary>
        /// 以数据库分组
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keys by database index id, keeping the first key part of each. For example,
            // (db 3, 10), (db 3, 11), (db 5, 20) gives {3:[10,11], 5:[20]}. Key[0] must be a boxed
            // long, because the cast unboxes it.
            Dictionary<long, List<long>> dicIndex = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dicIndex.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dicIndex[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Duplicates are kept and the selection order is preserved within each group.
                dicIndex[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return dicIndex;
        }
        /// <summary>
        /// 获取选中项的Key加上账户加上计划
        /// </summary>
        private Dictionary<long, List<long>> BindTypeHandle()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            // The keys are read inside InvokeHelper.Invoke because managers and worker code call
            // this callback, for example AutoEdit_SelecteApps.
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_Content.GetSelectedKeys();
            });
            return Convert(_Keys);
        }
        #endregion

        #region 重新加载数据

        /// <summary>
        /// 重置表格
        /// </summary>
        internal void ReloadGrid()
        {
            try
            {
                // Rebuilds the columns, which also resets m_MSearchColumnTypes, then swaps them
                // into the grid and reloads the data.
                List<ExGridDataColumn> columns = GetColumns(out int columncount);
                JwDataGrid_Content.ResetColumn(m_search, columns, columncount);
                this.RefreshData();
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(25180), error);
            }
        }

        #endregion

        /// <summary>
        /// Sends a tracking event on each text search; the search text is not included.
        /// </summary>
        private void JwDataGrid_Content_TrackingTextSearchEvent(object temp)
        {
            TrackingManager.ClickAsync(ETrackCode.批量面板, 2001001L, LibraryConfiguration.Search,
                JwLibraryConfiguration.NotComponent);
        }

        /// <summary>
        /// The column name is taken when the argument is a JwDataGridColumnSort and stays empty
        /// otherwise.
        /// </summary>
        private void JwDataGrid_Content_TrackingSortChangedEvent(object temp)
        {
            string name = string.Empty;
            var _columnSort = temp as JwDataGridColumnSort;
            if (_columnSort != null)
            {
                name = _columnSort.ColumnSortName;
            }
            // The sort-direction label in the event text is fixed and does not depend on the
            // actual direction.
            TrackingManager.ClickAsync(ETrackCode.批量面板, 2003001L, LibraryConfiguration.Sort + ":" + name + "【降序排序】",
                JwLibraryConfiguration.NotComponent);
        }

        /// <summary>
        /// Only filter events carrying an ExGridDataColumn are tracked; other arguments are
        /// ignored.
        /// </summary>
        private void JwDataGrid_Content_TrackingFilterEvent(object temp)
        {
            var _columnSort = temp as ExGridDataColumn;
            if (_columnSort != null)
            {
                TrackingManager.ClickAsync(ETrackCode.批量面板, 2002001L, LibraryConfiguration.Filter +
                ":" + _columnSort.ColumnName + "【单击搜索】", JwLibraryConfiguration.NotComponent);
            }
        }

        #region 条件搜索管理

        /// <summary>
        /// Clicking a template applies its conditions as the grid's advanced-search filter. A
        /// template whose conditions produce no WHERE terms is ignored, so the current filter
        /// stays.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem searchTemplateItem = null;
            Border button = sender as Border;
            if (button != null)
            {
                searchTemplateItem = button.Tag as MAdvSearchTemplateItem;
            }
            if (searchTemplateItem == null)
                return;
            // The conditions are rebuilt every time the template is clicked.
            WhereBuilder where = GetAdvSearchWhere(searchTemplateItem.Conditions);
            // An empty builder means nothing is applied and no refresh happens.
            if (where.WhereCount <= 0)
                return;
            JwDataGrid_Content.SetFilterCustomWhere(JwLibraryConfiguration.AdvSearch, searchTemplateItem.TemplateName, where);
        }

        /// <summary>
        /// ANDs the non-empty WHERE of every condition; null or empty conditions give an empty
        /// builder. For int columns, the numeric equal/not-equal signs are rewritten on the
        /// condition objects themselves to plain equal/not-equal with a single empty value before
        /// filtering.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder builder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return builder;

            foreach (var item in conditions)
            {
                string name = item.Column.Name.ToString().ToLower();
                // The rewrite changes the template's own Filter objects, so later reads of the
                // same template see the converted sign.
                if (item.Column.Type == DataType.Int)
                {
                    // After this the sign is 等于 with TextList and ValueList each holding one empty
                    // string.
                    if (item.Filter.FilterSign == EFilterSign.等于数字)
                    {
                        item.Filter.FilterSign = EFilterSign.等于;
                        item.Filter.TextList = new List<string>() { "" };
                        item.Filter.ValueList = new List<object>() { "" };
                    }
                    if (item.Filter.FilterSign == EFilterSign.不等于数字)
                    {
                        item.Filter.FilterSign = EFilterSign.不等于;
                        item.Filter.TextList = new List<string>() { "" };
                        item.Filter.ValueList = new List<object>() { "" };
                    }
                    var wherediff = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (wherediff.WhereCount <= 0)
                        continue;

                    builder.And(wherediff);
                    continue;
                }
                // Non-int columns are filtered as stored, and only conditions that produce terms
                // are added.
                var where = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (where.WhereCount > 0)
                    builder.And(where);
            }
            return builder;
        }

        /// <summary>
        /// 编辑模板
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template comes from the Tag of the clicked button; anything else returns
                // with nothing done.
                Button button = sender as Button;
                MAdvSearchTemplateItem searchTemplateItem;
                if (button != null)
                {
                    searchTemplateItem = button.Tag as MAdvSearchTemplateItem;
                    if (searchTemplateItem == null)
                        return;
                }
                else
                    return;
                // Opens the editor on the existing template; AdvSearchNewComplete reloads the list
                // and applies the template when the dialog saves.
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(this.Template_advSearch, m_MSearchColumnTypes, AdvSearchNewComplete, searchTemplateItem);
                ShellWindow.PopupShowDialog(LibraryConfiguration.ModuleAdvSearch, moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(this.Template_advSearch + KeyManager.LoadExceptionErrorInfo(21236), error);
            }
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem searchTemplateItem;
                if (button != null)
                {
                    searchTemplateItem = button.Tag as MAdvSearchTemplateItem;
                    if (searchTemplateItem == null)
                        return;
                }
                else
                    return;
                // Deletion happens only after the user answers Yes.
                if (JwMessageBox.Show("您确定要删除" + searchTemplateItem.TemplateName + "这个条件搜索模板吗?", "提示", JwMessageBoxButton.YesNo) ==
                    MessageBoxResult.Yes)
                {
                    // The list is reloaded from storage rather than taken from the combo, and the
                    // template is matched by UUID.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.Template_advSearch,
                        DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem searchTemplateItemRemove = null;
                    // Only the first template with that UUID is removed.
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (searchTemplateItem.UUID == item.UUID)
                        {
                            searchTemplateItemRemove = item;
                            break;
                        }
                    }
                    if (searchTemplateItemRemove != null)
                    {
                        templates.Remove(searchTemplateItemRemove);
                    }
                    // Saved even when nothing matched, and the combo is then reloaded.
                    AdvSearchManager.SaveTemplates(this.Template_advSearch, DataCache.UserId, templates);
                    IniAdvSearchTemplates();
                }
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(this.Template_advSearch + KeyManager.LoadExceptionErrorInfo(21362), error);
            }
        }

        /// <summary>
        /// Opens an empty template editor for this page, using the search types from the last
        /// column build.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(this.Template_advSearch, m_MSearchColumnTypes, AdvSearchNewComplete);
                ShellWindow.PopupShowDialog(LibraryConfiguration.ModuleAdvSearch, moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(this.Template_advSearch + KeyManager.LoadExceptionErrorInfo(21466), error);
            }
        }

        /// <summary>
        /// 创建模板高级搜索模板回调
        /// </summary>
        /// <param name="searchTemplateItem"></param>
        private void AdvSearchNewComplete(MAdvSearchTemplateItem searchTemplateItem)
        {
            // The combo is reloaded even when no template is passed back.
            IniAdvSearchTemplates();
            if (searchTemplateItem == null)
                return;
            // Unlike a click on an item, the WHERE is applied even when empty, and the grid is
            // refreshed afterwards.
            WhereBuilder where = GetAdvSearchWhere(searchTemplateItem.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere(JwLibraryConfiguration.AdvSearch, searchTemplateItem.TemplateName,
                where);
            RefreshData();
        }

        /// <summary>
        /// 初始化模板管理
        /// </summary>
        private void IniAdvSearchTemplates()
        {
            // Templates are loaded off the calling thread; only the ItemsSource assignment is sent
            // back through BeginInvoke.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(this.Template_advSearch, DataCache.UserId, DataBase);
                // BeginInvoke does not wait, so the combo fills some time after this method
                // returns.
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            });
        }
        #endregion

        #region 复制到计划
        /// <summary>
        /// Filters the grid to one plan. item.Tag is parsed as the plan id, and a value of 0 or
        /// less, or one that does not parse, is ignored. item.Key becomes the filter's display
        /// name.
        /// </summary>
        internal void CopyToPlanEvent(KeyValueItem item)
        {
            try
            {
                // MyConvert.ToLong falls back to 0, which the check below rejects.
                long id = MyConvert.ToLong(item.Tag, 0);
                if (id > 0)
                {
                    string name = item.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(HuiChuanDb.PlanList.PlanId == id);
                    // The attached filter's key is Template_advSearch followed by "组件".
                    JwDataGrid_Content.SetFilterAttach(Template_advSearch + "组件", LibraryConfiguration.Plan, name, where);
                }
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(25240), error);
            }
        }
        #endregion

        #region 更新素材库
        /// <summary>
        /// 项目选择变化
        /// </summary>
        /// <param name="obj"></param>
        private void SetEditValue(string obj)
        {
            try
            {
                // Fills the control-name map on first use.
                if (m_EditorColumn == null)
                {
                    IniEditorColumn(); // 初样赋值
                }
                List<SqlColumn> _columns = m_EditorColumn.Values.ToList();
                // These columns get no display string in the loop below; EditorTag, icon and URL
                // are packed into the Appid JSON instead.
                List<string> _skipColumns = new List<string>()
                {
                    ComponentIosAppEditor.EditorTag.Name,
                    ComponentIosAppEditor.Apppic.Name,
                    ComponentIosAppEditor.Appdownloadurl.Name,
                    ComponentIosAppEditor.MaterialLibRelations.Name
                };

                // Adds the columns needed for the Appid JSON, the error text and the binding count
                // to the editor columns. _columns is a copy made by ToList, so m_EditorColumn is
                // unchanged.
                _columns.Add(ComponentIosAppEditor.EditorTag);
                _columns.Add(ComponentIosAppEditor.LocalStatus);
                _columns.Add(ComponentIosAppEditor.ComponentBindings);
                var _Command = ComponentIosAppEditor.Select(_columns.ToArray());

                // obj must look like "accountId_componentId"; for example, "123_456" reads
                // component 456 in account 123's database. Any other number of parts returns
                // without clearing the editor.
                string[] values = obj.Split(new char[] { '_' });
                if (values == null || values.Length != 2)
                    return;

                long _accID = MyConvert.ToLong(values[0], 0);
                long _Key = MyConvert.ToLong(values[1], 0);
                _Command.WhereBuilder = ComponentIosAppEditor.ComponentID == _Key;



                // The query runs in the account's database and matches on the component id.
                var reader = _Command.ExecuteDataReader(DBKeyHelper.GetDBIndex(_accID));
                // The editor is cleared unless exactly one row comes back.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                var _Item = reader.Read().First();
                List<string> _Values = new List<string>();

                // Builds one display string per editor column, in the order of
                // m_EditorColumn.Values.
                foreach (var item1 in m_EditorColumn.Values)
                {
                    // A null status shows a tips text; any other value is shown as its
                    // EComponentStatus text.
                    if (item1.Column.Name.Equals(ComponentIosAppEditor.Status.Name))
                    {
                        var _aValue = _Item[item1.Column];
                        _Values.Add(_aValue.Value == null ? LoadingUI.Tips原生.Text : ((EComponentStatus)MyConvert.ToInt(_aValue, 0)).GetAttachBinderData());
                    }
                    else if (item1.Column.Name.Equals(ComponentIosAppEditor.ComponentLevel.Name))
                    {
                        // Level 0 shows "没有" and level 1 the account text. Other levels show the
                        // count of bound ids; for example, bindings [7,8,9] give "3个" followed by
                        // the level's text.
                        var aValue = (int)_Item[item1.Column];
                        if (aValue == 0)
                        {
                            _Values.Add("没有");
                        }
                        else if (aValue == 1)
                        {
                            _Values.Add(EComponentBindLevel.账户.GetAttachBinderData());
                        }
                        else
                        {
                            // The bindings string is deserialized with an empty list as the
                            // fallback, and an empty list shows "当前账户".
                            var model = MyJson.Deserialize<List<long>>((string)_Item[ComponentIosAppEditor.ComponentBindings], new List<long>());
                            if (model.Count == 0)
                            {
                                _Values.Add("当前账户");
                            }
                            else
                                _Values.Add(string.Format("{0}个{1}", model.Count, ((EComponentBindLevel)aValue).GetAttachBinderData()));
                        }

                    }
                    else if (!_skipColumns.Contains(item1.Column.Name))
                    {
                        Dictionary<string, string> aParams = new Dictionary<string, string>();
                        // The Appid column is shown as JSON holding EditorTag, name, icon,
                        // download URL and app id, so the app editor gets all of them in one
                        // value.
                        if (item1.Column.Name.Equals(ComponentIosAppEditor.Appid.Name))
                        {
                            aParams[ComponentIosAppEditor.EditorTag.Name] = (string)_Item[ComponentIosAppEditor.EditorTag];
                            aParams[ComponentIosAppEditor.Appname.Name] = (string)_Item[ComponentIosAppEditor.Appname];
                            aParams[ComponentIosAppEditor.Apppic.Name] = (string)_Item[ComponentIosAppEditor.Apppic];
                            aParams[ComponentIosAppEditor.Appdownloadurl.Name] = (string)_Item[ComponentIosAppEditor.Appdownloadurl];
                            aParams[ComponentIosAppEditor.Appid.Name] = (string)_Item[ComponentIosAppEditor.Appid];
                            _Values.Add(MyJson.SerializeObject(aParams));
                        }
                        else
                        {
                            _Values.Add((string)_Item[item1.Column]);
                        }


                    }
                }
                // The strings are passed in loop order, followed by the row's LocalStatus as error
                // text.
                AutoEdit.SetData(_Values);
                AutoEdit.SetError(0, (string)_Item[ComponentIosAppEditor.LocalStatus]);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(138642), error);
            }
        }

        /// <summary>
        /// Applies a value per key from a dictionary to the selected rows through EditBatchMethod.
        /// Empty or null input, or a map that has not been built yet, returns quietly.
        /// </summary>
        private void SetEditorDicValueChanged(string Tag, Dictionary<long, string> dic)
        {
            try
            {
                // m_EditorColumn is not built here, so this only works once SetEditValue or
                // SetEditorData has run.
                if (m_EditorColumn == null || dic == null || dic.Count == 0 || string.IsNullOrEmpty(Tag))
                {
                    return;
                }
                // The control tag is turned into a control name, which must be a key in
                // m_EditorColumn.
                var _name = ControlHelper.GetName(Tag);
                if (!m_EditorColumn.TryGetValue(_name, out SqlColumn sqlcolumn))
                {
                    EllaNixCommExceptionLog.Log.Error("未找到" + _name + "对应Column");
                    return;
                }

                // The edit manager reads the count and the grouped keys through the callbacks,
                // writes with UpdataEditor and then runs RefreshData2.
                CommandManager.EditManager.EditBatchMethod(sqlcolumn.Column, dic, GetSelectedRowsCount, GetSelectedKeys4, RefreshData2, BComponentIosApp.UpdataEditor);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(138700), error);
            }
        }

        /// <summary>
        /// 编辑值变化
        /// </summary>
        private void SetEditorData(string key, JwReturnData data)
        {
            try
            {
                // Fills the control-name map on first use.
                if (m_EditorColumn == null)
                {
                    IniEditorColumn(); // 初样赋值
                }
                // Events with no real change are ignored.
                if (!data.IsChanged)
                    return;
                // An empty value is applied only when at most one row is selected, so clearing a
                // field never spreads over several rows.
                if (string.IsNullOrEmpty(data.Value))
                {
                    if (GetSelectedRowsCount() > 1)
                        return;
                }
                String _name = ControlHelper.GetName(key);
                if (!m_EditorColumn.TryGetValue(_name, out SqlColumn sqlcolumn))
                {
                    EllaNixCommExceptionLog.Log.Error("未找到" + _name + "对应Column");
                    return;
                }

                // Same edit path as the dictionary version, but one value goes to every selected
                // row.
                CommandManager.EditManager.EditorMethod(sqlcolumn.Column, data.Value, GetSelectedRowsCount, GetSelectedKeys4, RefreshData2, BComponentIosApp.UpdataEditor);
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(22006), error);
            }
        }

        /// <summary>
        /// Maps each AutoEdit control name that exactly matches a ComponentIosAppEditor column name
        /// (case-sensitive) to that column. Names with no match get no entry, so edits to those
        /// controls are logged as missing.
        /// </summary>
        private void IniEditorColumn()
        {
            try
            {
                var _Contorl = AutoEdit.GetControlNames();

                m_EditorColumn = new Dictionary<string, SqlColumn>();

                var aColumns = ComponentIosAppEditor.GetColumns().ToList();
                // Rebuilt from scratch each time, so a later call drops entries for controls that
                // were removed.
                foreach (var item in _Contorl)
                {
                    Column _Column = aColumns.Find((a) =>
                    {
                        return a.Name.Equals(item);
                    });
                    // The matching column is cast to SqlColumn, so every match must be a SqlColumn
                    // at runtime.
                    if (_Column is not null)
                    {
                        m_EditorColumn[item] = (SqlColumn)_Column;
                    }
                }
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(138734), error);
            }
        }

        /// <summary>
        /// 应用板块
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, Dictionary<string, object>> AutoEdit_GetApp()
        {
            try
            {
                // Uses the grouped selection; each group key serves as accId.
                var keys = GetSelectedKeys4();
                if (keys == null)
                    return null;
                Dictionary<long, Dictionary<string, object>> keyValuePairs = new Dictionary<long, Dictionary<string, object>>();
                Dictionary<long, string> NameDic = new Dictionary<long, string>();
                foreach (var item in keys)
                {
                    // Account names are cached per accId within this call, so each account is
                    // looked up once.
                    if (!NameDic.TryGetValue(item.accId, out string name))
                    {
                        name = BAccount.GetAccountName(item.accId);
                        NameDic[item.accId] = name;
                    }

                    // Only the first selected component in each group is read, so it stands for
                    // the group.
                    var _ReaderItem = BComponentIosApp.GetIOSApps(item.accId, item.keys[0]);
                    if (_ReaderItem != null)
                    {
                        ModuleAndroidIOSApp aModuleAndroidIOSApp = new ModuleAndroidIOSApp();
                        aModuleAndroidIOSApp.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                        aModuleAndroidIOSApp.SetAccId(item.accId, QuaveNor.Feed.Lanmenia.EObjectiveType.APP下载);
                        // The second argument is true only when EditorTag parses to 1.
                        aModuleAndroidIOSApp.SetValue(ToAppItem(_ReaderItem), MyConvert.ToInt((string)_ReaderItem.Value[ComponentIosAppEditor.EditorTag]) == 1);
                        aModuleAndroidIOSApp.JwGroupBox_AppType.SetSelectedByKey(BAccount.GetObject(item.accId).IndustryId.ToString());
                        aModuleAndroidIOSApp.JwGroupBox_AppType.IsEnabled = false;
                        // Keyed by accId, so a later group with the same accId replaces the
                        // earlier entry.
                        keyValuePairs[item.accId] = new Dictionary<string, object>()
                        {
                            {name+"("+item.accId.ToString()+")", aModuleAndroidIOSApp }
                        };
                    }

                }
                return keyValuePairs;
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(44038), error);
                return null;
            }

        }

        /// <summary>
        /// Copies the app id, icon, name and download URL of one component row into a
        /// ModuleAndroidIOSAppItem. It returns null for no row, or when a cast fails, such as Appid
        /// not being a boxed long.
        /// </summary>
        private ModuleAndroidIOSAppItem ToAppItem(DataReaderItem? aItem)
        {
            try
            {
                // An empty nullable gives null, which SetValue receives as "no app".
                if (!aItem.HasValue)
                {
                    return null;
                }
                ModuleAndroidIOSAppItem aModuleAndroidIOSAppItem = new ModuleAndroidIOSAppItem();
                var item = aItem.Value;

                var materialLibs = MyJson.Deserialize<List<MaterialLibRelationVo>>((string)item[ComponentIosAppEditor.MaterialLibRelations], new List<MaterialLibRelationVo>()).Find((a) =>
                {
                    return a.LibType == 3;
                });

                // The Appid value is cast straight to long, so the column must hold a boxed long.
                aModuleAndroidIOSAppItem.appKey = (long)item[ComponentIosAppEditor.Appid];
                aModuleAndroidIOSAppItem.appLogo = (string)item[ComponentIosAppEditor.Apppic];
                aModuleAndroidIOSAppItem.appName = (string)item[ComponentIosAppEditor.Appname];
                aModuleAndroidIOSAppItem.downloadUrl = (string)item[ComponentIosAppEditor.Appdownloadurl];

                return aModuleAndroidIOSAppItem;
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(44062), error);
                return null;
            }



        }

        /// <summary>
        /// 批量更新应用
        /// </summary>
        private void AutoEdit_SelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> obj)
        {
            var appInfo = obj;
            try
            {
                object _lock = new object();
                // The selection is grouped by database index; obj must hold an entry for every
                // group key, because the indexer below throws on a missing key.
                var key = BindTypeHandle();
                if (key == null)
                {
                    return;
                }
                string _Title = "写入数据";
                ThreadPoolHelper.RunCustomProgress(_Title, "正在写入数据", (customProgress) =>
                {
                    customProgress.ReportProgress(0, key.Count);
                    int _Count = 0;
                    var _Progress = new Progress(_Title);
                    // Groups are processed in parallel; once cancelled, groups not yet started
                    // return right away.
                    Parallel.ForEach(key, (item) =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        AndroidAndIOSAppModel model = new AndroidAndIOSAppModel();
                        // A null app for a group skips that group and leaves its rows unchanged.
                        if (appInfo[item.Key] == null)
                        {
                            return;
                        }
                        // Copies every app field from the picked item into the model sent to
                        // AppChanged.
                        model.appKey = appInfo[item.Key].appKey;
                        model.packageKey = appInfo[item.Key].packageKey;
                        model.appName = appInfo[item.Key].appName;
                        model.appLogo = appInfo[item.Key].appLogo;
                        model.downloadUrl = appInfo[item.Key].downloadUrl;
                        model.versionName = appInfo[item.Key].versionName;
                        model.developer = appInfo[item.Key].developer;
                        model.privacy = appInfo[item.Key].privacy;
                        model.permission = appInfo[item.Key].permission;
                        // AppChanged updates this group's rows, and its returned count is summed
                        // under the lock because groups run at the same time.
                        int count = BComponentIosApp.AppChanged(item.Key, item.Value, model, _Progress);
                        lock (_lock)
                        {
                            _Count += count;
                        }
                    });
                    // When cancelled, Finish is not called.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customProgress.Finish();
                }, null, 100);
                // Called right after RunCustomProgress is handed the work, to reload the grid and
                // the editor.
                RefreshData2();
            }
            catch (Exception error)
            {
                EllaNixCommExceptionLog.Log.Error(KeyManager.LoadExceptionErrorInfo(138772), error);
            }
        }

        /// <summary>
        /// Type 0 clears MaterialLibRelations on every selected row by writing an empty string
        /// through the normal editor path; other values do nothing.
        /// </summary>
        private void AutoEdit_TypeChangedEvent(int arg)
        {
            if (arg == 0)
            {
                CommandManager.EditManager.EditorMethod(ComponentIosAppEditor.MaterialLibRelations, string.Empty, GetSelectedRowsCount, GetSelectedKeys4, RefreshData2, BComponentIosApp.UpdataEditor);
            }
        }
        #endregion

    }
}
